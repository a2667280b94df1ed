// Plain stand-in for Unity (not the engine): the frame loop that plays the engine's part, and the
// engine services the scripts call (Time, Input, PlayerPrefs, Application, Debug).
// Host is the stand-in's own: a run or a test drives frames, input and scene building through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		internal class PendingInvoke { public MonoBehaviour owner; public string method; public double due; public float rate; }
		internal class PendingDestroy { public Object target; public double due; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<PendingDestroy> destroys = new List<PendingDestroy>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static string pendingLevel;
		internal static double time, realtime;
		internal static int frame;
		internal static readonly HashSet<string> held = new HashSet<string>(), pressed = new HashSet<string>(),
			released = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();

		/// <summary>Scene names by build index.</summary>
		public static readonly List<string> BuildScenes = new List<string>();
		/// <summary>Called with a scene's name when it loads, to create that scene's objects.</summary>
		public static Action<string> SceneBuilder;
		/// <summary>What Debug.Log and print were given, in order.</summary>
		public static readonly List<string> Log = new List<string>();
		public static readonly List<string> OpenedURLs = new List<string>();
		public static bool Quitted;
		public static string[] Joysticks = new string[0];
		public static Vector3 MousePosition, Acceleration;

		public static void Press(KeyCode key) { pressed.Add(key.ToString()); }
		/// <summary>Holds a named button ("Fire1", "joystick button 1", "mouse 0") until Release.</summary>
		public static void Hold(string button) { if (held.Add(button)) pressed.Add(button); }
		public static void Release(string button) { if (held.Remove(button)) released.Add(button); }

		/// <summary>Loads a scene at once, as the engine opens the first scene.</summary>
		public static void Open(string scene) { pendingLevel = scene; LoadPending(); }

		public static void Run(float seconds, float frameSeconds = 0.02f)
		{
			for (int i = (int)Math.Round(seconds / frameSeconds); i > 0; i--) Step(frameSeconds);
		}

		/// <summary>One frame of the given real seconds.</summary>
		public static void Step(float seconds = 0.02f)
		{
			frame++;
			realtime += seconds;
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			down.UnionWith(pressed); up.UnionWith(released);
			pressed.Clear(); released.Clear();

			foreach (MonoBehaviour b in behaviours.ToList())
				if (b.live && !b.started && !b.destroyed) { b.started = true; b.Call("Start"); }
			// FixedUpdate runs exactly once per Step here, with the frame's own deltaTime, unlike
			// Unity, which calls it on its fixed timestep zero or more times a frame.
			Each("FixedUpdate");
			Each("Update");
			RunInvokes();
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); continue; }
				bool ready = c.frame < frame && (c.waiting is WaitForSeconds ? time >= c.resumeAt
					: c.waiting is AsyncOperation op ? op.isDone : true);
				if (ready && !Advance(c)) coroutines.Remove(c);
			}
			Each("LateUpdate");
			foreach (AsyncOperation op in loads.ToList())
			{
				// Progress grows by a quarter each Step, so a load started in one frame is done in
				// the fourth Step's load pass, unlike Unity, where progress follows the real
				// loading work.
				op.progress = Mathf.Min(1f, op.progress + 0.25f);
				if (op.progress >= 1f) { loads.Remove(op); pendingLevel = op.level; op.isDone = true; }
			}
			foreach (PendingDestroy d in destroys.Where(d => d.due <= time).ToList())
			{
				destroys.Remove(d);
				if (d.target is GameObject g) g.Teardown();
				else if (!d.target.destroyed) ((Component)d.target).Teardown();
			}
			LoadPending();
			down.Clear(); up.Clear();
		}

		static void Each(string method)
		{
			foreach (MonoBehaviour b in behaviours.ToList())
				if (b.live && b.started && !b.destroyed) b.Call(method);
		}

		static void RunInvokes()
		{
			PendingInvoke next;
			while ((next = invokes.Where(i => i.due <= time).OrderBy(i => i.due).FirstOrDefault()) != null)
			{
				if (next.rate > 0f) next.due += next.rate; else invokes.Remove(next);
				if (next.owner.destroyed) invokes.Remove(next);
				else next.owner.Call(next.method);
			}
		}

		internal static bool Advance(Coroutine c)
		{
			c.frame = frame;
			if (!c.routine.MoveNext()) return false;
			c.waiting = c.routine.Current;
			if (c.waiting is WaitForSeconds w) c.resumeAt = time + w.seconds;
			return true;
		}

		static void LoadPending()
		{
			if (pendingLevel == null) return;
			string level = pendingLevel;
			pendingLevel = null;
			foreach (GameObject g in objects.ToList()) if (g.transform.parent == null) g.Teardown();
			Application.loadedLevelName = level;
			Application.loadedLevel = BuildScenes.IndexOf(level);
			SceneBuilder?.Invoke(level);
		}

		/// <summary>Forgets every object, time, prefs, input and the loaded level.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
			objects.Clear(); behaviours.Clear(); invokes.Clear(); coroutines.Clear(); destroys.Clear(); loads.Clear();
			pendingLevel = null;
			time = realtime = 0; frame = 0;
			Time.timeScale = 1f; Time.deltaTime = 0f;
			held.Clear(); pressed.Clear(); released.Clear(); down.Clear(); up.Clear();
			Joysticks = new string[0]; MousePosition = Acceleration = Vector3.zero;
			PlayerPrefs.prefs.Clear();
			BuildScenes.Clear(); SceneBuilder = null;
			Application.loadedLevelName = ""; Application.loadedLevel = -1;
			Log.Clear(); OpenedURLs.Clear(); Quitted = false;
			AudioSource.playedAtPoint.Clear();
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Host.time; } }
		public static float realtimeSinceStartup { get { return (float)Host.realtime; } }
	}

	/// <summary>
	/// Only these four keys exist here, unlike Unity's full KeyCode list.
	/// </summary>
	public enum KeyCode { None, Escape, L, M }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Host.down.Contains(key.ToString()); }
		public static bool anyKeyDown { get { return Host.down.Count > 0; } }
		public static bool GetButton(string name) { return Host.held.Contains(name); }
		public static bool GetButtonDown(string name) { return Host.down.Contains(name); }
		public static bool GetButtonUp(string name) { return Host.up.Contains(name); }
		public static bool GetMouseButton(int button) { return GetButton("mouse " + button); }
		public static bool GetMouseButtonDown(int button) { return GetButtonDown("mouse " + button); }
		public static bool GetMouseButtonUp(int button) { return GetButtonUp("mouse " + button); }
		public static Vector3 mousePosition { get { return Host.MousePosition; } }
		public static Vector3 acceleration { get { return Host.Acceleration; } }
		public static string[] GetJoystickNames() { return Host.Joysticks.ToArray(); }
	}

	/// <summary>Kept in memory only.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		/// <summary>
		/// Does nothing here, unlike Unity, which writes the prefs to disk.
		/// </summary>
		public static void Save() { }
	}

	public class AsyncOperation
	{
		internal string level;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>A device build: not the editor. Quit and OpenURL are kept in Host.</summary>
	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel { get; internal set; } = -1;
		public static bool isEditor { get { return false; } }

		/// <summary>Done at the end of the frame.</summary>
		public static void LoadLevel(string name) { Host.pendingLevel = name; }
		public static void LoadLevel(int index) { LoadLevel(Host.BuildScenes[index]); }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation { level = name };
			Host.loads.Add(op);
			return op;
		}

		public static void Quit() { Host.Quitted = true; }
		public static void OpenURL(string url) { Host.OpenedURLs.Add(url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Log.Add(message == null ? "Null" : message.ToString()); }
		/// <summary>
		/// Draws nothing here, unlike Unity, which draws the line in the editor's Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public static class Screen
	{
		/// <summary>
		/// Only stored here; unlike setting it in Unity, it changes no device's screen dimming.
		/// </summary>
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class SystemInfo
	{
		/// <summary>
		/// Always false here, unlike Unity, which reports whether the device has a gyroscope.
		/// </summary>
		public static bool supportsGyroscope { get { return false; } }
	}
}
