// Stand-in for the Unity engine's player loop (scenes, messages, frames, coroutines, time, input, prefs), plainly kept, with the host calls the example and tests use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.02f;
		public static bool quit;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<GameObject> doomed = new List<GameObject> ();
		internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>> ();
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject> ();
		internal static int level, pending = -1, frame;
		static bool building, first;

		internal class Routine
		{
			public IEnumerator body;
			public float wait;
			public int frame;
		}

		// Host: scenes are numbered in the order they are added.
		public static void AddScene (string name, Action build)
		{
			scenes.Add (new KeyValuePair<string, Action> (name, build));
		}

		// Host: a prefab is an asset for Resources.Load, outside the scene.
		public static void AddPrefab (GameObject prefab)
		{
			foreach (GameObject go in Tree (prefab).ToList ()) {
				go.inScene = false;
				objects.Remove (go);
			}
			prefabs [prefab.name] = prefab;
		}

		public static void Boot ()
		{
			objects.Clear ();
			doomed.Clear ();
			PlayerPrefs.data.Clear ();
			Time.timeScale = 1;
			Input.queued.Clear ();
			Input.down.Clear ();
			Input.up.Clear ();
			Input.acceleration = Vector3.zero;
			quit = false;
			first = true;
			Load (0);
		}

		// Host: down and held on the next frame, up on the frame after.
		public static void Press (KeyCode key)
		{
			Input.queued.Add (key);
		}

		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round (seconds / Step); i > 0; i--)
				Frame ();
		}

		public static void Frame ()
		{
			frame++;
			Input.up = Input.down;
			Input.down = Input.queued;
			Input.queued = new HashSet<KeyCode> ();
			if (pending >= 0)
				Load (pending);
			List<Component> todo;
			while ((todo = Live ().Where (c => !c.started).ToList ()).Count > 0)
				foreach (Component c in todo)
					if (c.live && !c.started) {
						c.started = true;
						Send (c, "Start");
					}
			foreach (Component c in Live ().Where (c => c.started).ToList ())
				if (c.live)
					Send (c, "Update");
			foreach (Component c in Live ().ToList ())
				foreach (Routine r in c.routines.ToList ())
					if (c.live && r.frame != frame && (r.wait -= Time.deltaTime) <= 0)
						Resume (c, r);
			foreach (Component c in Live ().Where (c => c.started).ToList ())
				if (c.live)
					Send (c, "LateUpdate");
			foreach (GameObject go in doomed.ToList ()) {
				Deactivate (go);
				foreach (GameObject part in Tree (go).ToList ())
					Kill (part);
				go.transform.Attach (null);
			}
			doomed.Clear ();
		}

		// Host: any object of the scene by name, active or not.
		public static GameObject Named (string name)
		{
			return objects.FirstOrDefault (o => o.name == name);
		}

		public static IDictionary<string, object> Prefs { get { return PlayerPrefs.data; } }

		static void Load (int index)
		{
			pending = -1;
			foreach (GameObject go in objects.ToList ())
				Deactivate (go);
			foreach (GameObject go in objects.ToList ())
				Kill (go);
			doomed.Clear ();
			level = index;
			building = true;
			scenes [index].Value ();
			building = false;
			Console.WriteLine ("Loaded " + scenes [index].Key);
			foreach (GameObject go in objects.ToList ())
				Activate (go);
			if (!first)
				foreach (Component c in Live ().ToList ())
					Send (c, "OnLevelWasLoaded", index);
			first = false;
		}

		internal static IEnumerable<GameObject> Active ()
		{
			return objects.Where (o => o.activeInHierarchy);
		}

		static IEnumerable<Component> Live ()
		{
			return objects.SelectMany (o => o.components).Where (c => c.live);
		}

		static IEnumerable<GameObject> Tree (GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform)
				foreach (GameObject part in Tree (child.gameObject))
					yield return part;
		}

		static void Kill (GameObject go)
		{
			go.destroyed = go.transform.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
			objects.Remove (go);
		}

		internal static void Activate (GameObject root)
		{
			if (building || !root.inScene)
				return;
			foreach (GameObject go in Tree (root).ToList ())
				foreach (Component c in go.components.ToList ())
					if (go.activeInHierarchy && !c.live) {
						if (!c.awake) {
							c.awake = true;
							Send (c, "Awake");
						}
						c.live = true;
						Send (c, "OnEnable");
					}
		}

		internal static void Deactivate (GameObject root)
		{
			foreach (GameObject go in Tree (root).ToList ())
				foreach (Component c in go.components)
					if (c.live) {
						c.live = false;
						c.routines.Clear ();
						Send (c, "OnDisable");
					}
		}

		// Runs a coroutine to its next yield; WaitForSeconds counts scaled time, anything else waits a frame.
		internal static void Resume (Component c, Routine r)
		{
			c.routines.Remove (r);
			Guard (() => {
				if (!r.body.MoveNext ())
					return;
				WaitForSeconds wait = r.body.Current as WaitForSeconds;
				r.wait = wait == null ? 0 : wait.seconds;
				r.frame = frame;
				c.routines.Add (r);
			});
		}

		// A message is found by name, of any access; a script's exception is reported and the frame goes on.
		internal static void Send (Component c, string message, object arg = null)
		{
			Guard (() => {
				MethodInfo m = c.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null)
					m.Invoke (c, m.GetParameters ().Length == 0 ? null : new[] { arg });
			});
		}

		static void Guard (Action action)
		{
			try {
				action ();
			} catch (Exception e) {
				Exception cause = e is TargetInvocationException ? e.InnerException : e;
				Console.Error.WriteLine (cause.GetType ().Name + ": " + cause.Message);
			}
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float unscaledDeltaTime { get { return Engine.Step; } }
		/// <summary>
		/// Always 0.02 times timeScale here, a fixed step, whereas Unity's deltaTime is the
		/// measured time of the last frame.
		/// </summary>
		public static float deltaTime { get { return Engine.Step * timeScale; } }
	}

	public enum KeyCode
	{
		Escape, P
	}

	public static class Input
	{
		public static Vector3 acceleration;
		internal static HashSet<KeyCode> queued = new HashSet<KeyCode> (), down = new HashSet<KeyCode> (), up = new HashSet<KeyCode> ();

		public static bool GetKeyDown (KeyCode key)
		{
			return down.Contains (key);
		}

		public static bool GetKey (KeyCode key)
		{
			// True only on the frame the key goes down, unlike Unity, where GetKey stays true for
			// every frame the key is held.
			return down.Contains (key);
		}

		public static bool GetKeyUp (KeyCode key)
		{
			return up.Contains (key);
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> data = new Dictionary<string, object> ();

		static T Get<T> (string key, T defaultValue)
		{
			object value;
			return data.TryGetValue (key, out value) && value is T ? (T)value : defaultValue;
		}

		public static bool HasKey (string key) { return data.ContainsKey (key); }
		public static int GetInt (string key, int defaultValue = 0) { return Get (key, defaultValue); }
		public static float GetFloat (string key, float defaultValue = 0) { return Get (key, defaultValue); }
		public static string GetString (string key, string defaultValue = "") { return Get (key, defaultValue); }
		public static void SetInt (string key, int value) { data [key] = value; }
		public static void SetFloat (string key, float value) { data [key] = value; }
		public static void SetString (string key, string value) { data [key] = value; }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.level; } }
		public static string loadedLevelName { get { return Engine.scenes [Engine.level].Key; } }

		// The last call of a frame wins; the scene loads at the start of the next frame.
		public static void LoadLevel (int index)
		{
			Engine.pending = index;
		}

		public static void LoadLevel (string name)
		{
			Engine.pending = Engine.scenes.FindIndex (s => s.Key == name);
		}

		public static void OpenURL (string url)
		{
			// Only writes a line; Unity opens the address in a browser.
			Console.WriteLine ("OpenURL " + url);
		}

		public static void Quit ()
		{
			Engine.quit = true;
			// Only sets the flag that the console loop checks; Unity closes the application.
			Console.WriteLine ("Quit");
		}

		public static void CaptureScreenshot (string filename)
		{
			// Writes a line and saves no file, unlike Unity.
			Console.WriteLine ("CaptureScreenshot " + filename);
		}
	}

	public static class Resources
	{
		public static Object Load (string path)
		{
			GameObject prefab;
			// Looks a prefab up by its name alone and finds only those given to AddPrefab; Unity
			// loads any asset by its path under a Resources folder.
			return Engine.prefabs.TryGetValue (path, out prefab) ? prefab : null;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}
}
