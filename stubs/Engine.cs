// Stand-in for the Unity engine's player loop, the host's side of the engine stand-in: the loaded
// scene's objects, the frames (Awake, Start, Update, coroutines, then animators), and LoadLevel at a
// frame's end.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		// The live objects of the loaded scene.
		public static List<GameObject> objects = new List<GameObject> ();
		// Builds the objects of a scene by name; the scene files' part.
		public static Action<string> buildScene;
		// Where the stand-ins' lines go.
		public static TextWriter output = Console.Out;
		public static bool quit;

		internal static float time;
		internal static float levelStart;
		internal static string levelToLoad;

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float resumeAt;
		}

		static List<Routine> routines = new List<Routine> ();
		static HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour> ();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();

		// A new start of the program: no objects, no routines, signed out, the prefs read from the file (none: empty).
		public static void Reset (string prefsFile) {
			foreach (GameObject obj in objects.ToArray ()) {
				Object.Destroy (obj);
			}
			routines.Clear ();
			awoken.Clear ();
			started.Clear ();
			time = 0;
			quit = false;
			levelToLoad = null;
			Social.Active = null;
			PlayerPrefs.Open (prefsFile);
		}

		// Every object not kept is destroyed, then the scene is built.
		public static void Load (string scene) {
			foreach (GameObject obj in objects.ToArray ()) {
				if (!obj.kept) {
					Object.Destroy (obj);
				}
			}
			Application.loadedLevelName = scene;
			levelStart = time;
			buildScene (scene);
		}

		// The host's events (a click) come after Start, before Update, as the UI's events do.
		public static void Frame (float deltaTime, Action events = null) {
			Time.deltaTime = deltaTime;
			time += deltaTime;
			foreach (MonoBehaviour script in All<MonoBehaviour> ()) {
				if (awoken.Add (script)) {
					Call (script, "Awake");
				}
			}
			foreach (MonoBehaviour script in All<MonoBehaviour> ()) {
				if (script != null && script.enabled && started.Add (script)) {
					Call (script, "Start");
				}
			}
			if (events != null) {
				events ();
			}
			foreach (MonoBehaviour script in All<MonoBehaviour> ()) {
				if (script != null && script.enabled) {
					Call (script, "Update");
				}
			}
			foreach (Routine routine in routines.ToArray ()) {
				if (time >= routine.resumeAt) {
					Step (routine);
				}
			}
			foreach (Animator animator in All<Animator> ()) {
				if (animator.enabled) {
					animator.Update (deltaTime);
				}
			}
			if (levelToLoad != null) {
				string scene = levelToLoad;
				levelToLoad = null;
				Load (scene);
			}
		}

		public static void Print (string line) {
			output.WriteLine (line);
		}

		// Runs to the first yield at once.
		internal static void StartRoutine (MonoBehaviour owner, IEnumerator steps) {
			Routine routine = new Routine { owner = owner, steps = steps };
			routines.Add (routine);
			Step (routine);
		}

		static void Step (Routine routine) {
			if (routine.owner == null || !routine.steps.MoveNext ()) {
				routines.Remove (routine);
				return;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.resumeAt = time + (wait == null ? 0 : wait.seconds);
		}

		// The loaded objects' components of that type, listed before any of them runs.
		static List<T> All<T> () {
			return objects.SelectMany (obj => obj.GetComponents<T> ()).ToList ();
		}

		static void Call (MonoBehaviour script, string name) {
			MethodInfo method = script.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke (script, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}
}
