// Plain stand-in for the device's share sheet (not rebuilt): it shares nothing and remembers what
// it was asked to share, so a run can see it.
using System.Collections.Generic;

public static class SocialNetworks
{
	public static readonly List<string> Shared = new List<string>();

	public static void ShareURL(string title, string url)
	{
		Shared.Add(title + " " + url);
	}
}
