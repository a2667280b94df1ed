using System;
using UnityEngine;

/// <summary>
/// Does the engine's part: opens the first scene and runs frames until the main menu is up,
/// printing each scene as it opens and the menu's saved settings.
/// </summary>
public static class Program {

	public static int Main () {
		Host.SceneBuilder = Scenes.Build;
		Host.BuildScenes.AddRange (Scenes.Order);
		Host.Open (Scenes.Order [0]);
		string shown = null;
		while (Time.time < 20f) {
			if (Application.loadedLevelName != shown) {
				shown = Application.loadedLevelName;
				Console.WriteLine ("{0,6:F2} s  scene \"{1}\"", Time.time, shown);
			}
			Host.Step (0.02f);
			if (shown == "menu2") {
				Console.WriteLine ("Main menu: sound {0:F2}, music {1:F2}", PlayerPrefs.GetFloat ("sound"), PlayerPrefs.GetFloat ("music"));
				return 0;
			}
		}
		Console.WriteLine ("The main menu did not open.");
		return 1;
	}
}
