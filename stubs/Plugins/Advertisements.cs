// Plain stand-in for the ad network's UnityEngine.Advertisements namespace (not rebuilt): gui1
// imports it and calls nothing in it.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
	}
}
