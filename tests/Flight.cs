using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The in-flight scene that the gui1 tests share: the player's jet with its guided launcher, one
/// enemy jet, the voice object, and the HUD object holding Timer and gui1 with their panels.
/// </summary>
public class Flight
{
	public static readonly string[] Order = { "menu2", "store", "selection scene", "mission2", "Scene1d", "Scene2d",
		"Scene3d", "Scene4d", "Scene5d", "Scene6d", "AdScene", "VRDemoScene", "VRDemoScene1", "VRDemoScene2" };

	public gui1 Gui;
	public Timer Timer;
	public GameObject Player, Enemy, Missile;
	public JetController Jet;
	/// <summary>In the VR demo levels, the waypoint mover that carries the player.</summary>
	public hoMove1 Mover;
	public WeaponLauncher Guided;
	public CommandSounds Voice;

	/// <summary>Opens level with these objects and runs one frame, so every Start has run.</summary>
	public Flight(string level, float gameTime = 120f, int guidedMissiles = 2)
	{
		Host.BuildScenes.AddRange(Order);
		Host.Open(level);
		Player = new GameObject("Jet") { tag = "Player" };
		Player.transform.position = new Vector3(0f, 500f, 0f);
		Jet = Player.AddComponent<JetController>();
		Jet.sp = 200f;
		if (level.StartsWith("VRDemoScene"))
		{
			Mover = new GameObject("Mover").AddComponent<hoMove1>();
			Player.transform.parent = Mover.transform;
		}
		Player.AddComponent<Animator>();
		Missile = new GameObject("GuidedMissile");
		GameObject launcher = new GameObject("Launcher") { tag = "guided" };
		launcher.transform.parent = Player.transform;
		Guided = launcher.AddComponent<WeaponLauncher>();
		Guided.Missile = Missile;
		Enemy = new GameObject("Enemy") { tag = "EnemyJet" };
		GameObject cva = new GameObject("Voice") { tag = "cva" };
		cva.AddComponent<AudioSource>();
		Voice = cva.AddComponent<CommandSounds>();
		Voice.OneMinute = new AudioClip("one minute");
		Voice.ThirtySeconds = new AudioClip("thirty seconds");
		Voice.TenSeconds = new AudioClip("ten seconds");
		Voice.OneTarget = new AudioClip("one target");
		Voice.Complete = new AudioClip("mission complete");

		GameObject hud = new GameObject("HUD");
		hud.SetActive(false);
		Timer = hud.AddComponent<Timer>();
		Timer.gameTime = Timer.RemainingTime = gameTime;
		Timer.mins = Text("mins");
		Timer.secs = Text("secs");
		Timer.MilliSecs = Text("millis");
		hud.AddComponent<CameraSwitch>();
		hud.AddComponent<FireController1>();
		hud.AddComponent<Booster1>();
		Gui = hud.AddComponent<gui1>();
		Gui.eventSystem = new GameObject("EventSystem").transform;
		Gui.VReventSystem = new GameObject("VREventSystem").transform;
		Gui.MC = Scenes.Panel("MissionComplete panel");
		Gui.MF = Scenes.Panel("MissionFailed panel");
		Gui.speedText = Text("speed");
		Gui.AltitudeText = Text("altitude");
		Gui.Altmeter = new GameObject("Altmeter");
		Gui.Speedmeter = new GameObject("Speedmeter");
		GameObject pauseCanvas = Scenes.Panel("PauseCanvas");
		Gui.PauseMenu = Scenes.Panel("PauseMenu");
		Gui.PauseMenu.transform.parent = pauseCanvas.transform;
		Gui.GuidedFire = Button("GuidedFire");
		Gui.GuidedFireFiller = Button("GuidedFireFiller");
		Gui.GMissileBundle = Scenes.Panel("GMissileBundle");
		Gui.MissileBundle = Scenes.Panel("MissileBundle");
		Gui.BoostBundle = Scenes.Panel("BoostBundle");
		Gui.guidedMissileNum = guidedMissiles;
		Gui.Filler = new GameObject("Filler").AddComponent<Animator>();
		Gui.TopBar = new GameObject("TopBar");
		hud.SetActive(true);
		Host.Step();
	}

	public static Text Text(string name) { return new GameObject(name).AddComponent<Text>(); }

	public static Button Button(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<Image>();
		return go.AddComponent<Button>();
	}
}
