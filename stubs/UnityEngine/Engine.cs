// A stand-in for the Unity engine: the frame, scenes, input, the screen, prefs and the log, written
// from the calls that the game's scripts make, with the few members that the player needs to drive
// it. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<GameObject> destroyed = new List<GameObject> ();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		static string requested;

		public static string scene { get; private set; }
		public static bool quit { get; internal set; }

		public static void Register (string name, Action build)
		{
			scenes [name] = build;
		}

		// Clears the scene and builds the one registered under the name.
		public static void Load (string name)
		{
			objects.Clear ();
			destroyed.Clear ();
			Physics.Reset ();
			requested = null;
			quit = false;
			scene = name;
			scenes [name] ();
		}

		internal static void Request (string name)
		{
			if (scenes.ContainsKey (name))
				requested = name;
			else
				Console.Error.WriteLine ("Scene '" + name + "' couldn't be loaded: no scene is registered under that name.");
		}

		// Keeps a prefab and its children out of the scene.
		public static GameObject Prefab (GameObject root)
		{
			root.inScene = false;
			return root;
		}

		internal static GameObject[] Active ()
		{
			return objects.Where (o => o.InScene && o.activeInHierarchy).ToArray ();
		}

		static MonoBehaviour[] Scripts ()
		{
			return Object.FindObjectsOfType<MonoBehaviour> ();
		}

		// A script still to start, or a body that moves.
		public static bool busy {
			get { return Scripts ().Any (s => !s.started) || Object.FindObjectsOfType<Rigidbody> ().Any (b => b.moving); }
		}

		public static void Frame ()
		{
			var fresh = Scripts ().Where (s => !s.started).ToArray ();
			foreach (var script in fresh) {
				script.started = true;
				Send (script, "Awake");
			}
			foreach (var script in fresh)
				Send (script, "Start");
			Physics.Step (0.02f);
			foreach (var script in Scripts ().Where (s => s.started))
				if (script.gameObject.activeInHierarchy)
					Send (script, "Update");
			Input.Clear ();
			foreach (var obj in destroyed)
				Remove (obj);
			destroyed.Clear ();
			if (requested != null)
				Load (requested);
		}

		static void Remove (GameObject obj)
		{
			objects.Remove (obj);
			foreach (var child in obj.transform.children)
				Remove (child.gameObject);
		}

		internal static void Send (GameObject target, string message, params object[] args)
		{
			foreach (var script in target.components.OfType<MonoBehaviour> ())
				Send (script, message, args);
		}

		// Calls the script's method of that name, private or public, as Unity does.
		static void Send (MonoBehaviour script, string message, params object[] args)
		{
			var method = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, args.Select (a => a.GetType ()).ToArray ());
			try {
				method?.Invoke (script, args);
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine (e.InnerException);
			}
		}
	}

	public static class Application {
		public static void LoadLevel (string name)
		{
			Engine.Request (name);
		}

		public static void Quit ()
		{
			Engine.quit = true;
		}
	}

	public enum KeyCode {
		Escape = 27
	}

	// What the player put in, for one frame.
	public static class Input {
		public static Vector3 mousePosition;
		static KeyCode? key;
		static bool mouse;

		public static bool GetKeyDown (KeyCode key)
		{
			return Input.key == key;
		}

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && mouse;
		}

		public static void PressKey (KeyCode key)
		{
			Input.key = key;
		}

		public static void Click (float x, float y)
		{
			mousePosition = new Vector3 (x, y, 0);
			mouse = true;
		}

		internal static void Clear ()
		{
			key = null;
			mouse = false;
		}
	}

	public enum ScreenOrientation {
		LandscapeLeft = 3,
		Landscape = LandscapeLeft
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		public static ScreenOrientation orientation;
		public static int sleepTimeout;
	}

	// Kept in PlayerPrefs.txt in the working folder, one key=value a line.
	public static class PlayerPrefs {
		const string Path = "PlayerPrefs.txt";

		public static void SetInt (string key, int value)
		{
			var lines = File.Exists (Path) ? File.ReadAllLines (Path).Where (l => !l.StartsWith (key + "=")).ToList () : new List<string> ();
			lines.Add (key + "=" + value);
			File.WriteAllLines (Path, lines);
		}
	}

	public static class Debug {
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}
}
