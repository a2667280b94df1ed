using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the part of the scene files: creates the objects of the splash and main menu scenes with
/// the inspector fields their scripts use. Each scripted object is made inactive, set up, then
/// activated, so Awake sees its fields as Unity's loaded scene would.
/// </summary>
public static class Scenes {

	public static readonly string[] Order = { "Splash", "SplashNew", "menu2" };

	public static void Build (string scene) {
		if (scene == "Splash") {
			new GameObject ("Loader").AddComponent<Loader> ();
		} else if (scene == "SplashNew") {
			new GameObject ("Loader1").AddComponent<Loader1> ();
		} else if (scene == "menu2") {
			GameObject cam = new GameObject ("Main Camera");
			cam.tag = "MainCamera";
			cam.AddComponent<Camera> ();
			cam.AddComponent<AudioSource> ();

			MainMenuController menu = Scripted<MainMenuController> ("MainMenu");
			menu.Menu = new GameObject ("Menu");
			menu.Setting = Panel ("Setting");
			menu.morePanel = Panel ("More");
			menu.HelpScreen = Panel ("Help");
			menu.quitdialog = Panel ("QuitDialog");
			menu.soundButton = new GameObject ("SoundButton").AddComponent<Button> ();
			menu.soundButton.gameObject.AddComponent<Image> ();
			menu.S_on = new Sprite ("S_on");
			menu.S_off = new Sprite ("S_off");
			menu.click = new AudioClip ("click");
			menu.soundBar = new GameObject ("SoundBar").AddComponent<Image> ();
			menu.musicBar = new GameObject ("MusicBar").AddComponent<Image> ();
			menu.Soundaudio = new AudioSource[] {
				new GameObject ("ClickSource").AddComponent<AudioSource> (),
				new GameObject ("EngineSource").AddComponent<AudioSource> ()
			};
			menu.gameObject.SetActive (true);
		}
	}

	/// <summary>An inactive object holding T, for the caller to set up and activate.</summary>
	public static T Scripted<T> (string name) where T : MonoBehaviour, new() {
		GameObject go = Panel (name);
		return go.AddComponent<T> ();
	}

	/// <summary>A new inactive object.</summary>
	public static GameObject Panel (string name) {
		GameObject go = new GameObject (name);
		go.SetActive (false);
		return go;
	}
}
