// Stand-in for the Unity engine (UnityEngine): the objects, components and values that the game's
// scripts use, computed plainly from what they are given. Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// Instantiate clones an object with its components and their field values.
		public static Object Instantiate (Object original) {
			Component part = original as Component;
			GameObject source = part is null ? (GameObject)original : part.gameObject;
			GameObject clone = new GameObject (source.name + "(Clone)");
			clone.components.Clear ();
			foreach (Component component in source.components) {
				Component copy = (Component)component.MemberwiseClone ();
				copy.gameObject = clone;
				clone.components.Add (copy);
			}
			// The clone gets no children, unlike Unity, which copies the whole hierarchy under the
			// original.
			clone.transform.children = new List<Transform> ();
			return part is null ? clone : clone.components[source.components.IndexOf (part)];
		}

		/// <summary>
		/// Destruction takes effect at once here, while Unity delays it until after the current
		/// frame's update loop.
		/// </summary>
		public static void Destroy (Object obj) {
			obj.destroyed = true;
			GameObject gameObject = obj as GameObject;
			if (gameObject is null) {
				if (obj is Component component) {
					component.gameObject.components.Remove (component);
				}
				return;
			}
			Engine.objects.Remove (gameObject);
			foreach (Component component in gameObject.components) {
				component.destroyed = true;
			}
		}

		public static void DontDestroyOnLoad (Object target) {
			GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
			gameObject.kept = true;
		}

		// As in Unity, a destroyed object equals null.
		public static bool operator == (Object a, Object b) {
			return a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object other) {
			return base.Equals (other);
		}

		public override int GetHashCode () {
			return base.GetHashCode ();
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		internal bool kept;

		// A new object lives in the loaded scene.
		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Transform transform {
			get { return (Transform)components[0]; }
		}

		// A Transform added (such as a RectTransform) takes the place of the object's transform.
		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			if (component is Transform && components.Count > 0) {
				components[0] = component;
			} else {
				components.Add (component);
			}
			return component;
		}

		public T GetComponent<T> () {
			return GetComponents<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}

		public static GameObject Find (string name) {
			return Engine.objects.Find (obj => obj.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> () {
			T found = GetComponent<T> ();
			foreach (Transform child in transform.children) {
				if (found == null) {
					found = child.GetComponentInChildren<T> ();
				}
			}
			return found;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine (IEnumerator routine) {
			Engine.StartRoutine (this, routine);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		internal List<Transform> children = new List<Transform> ();

		/// <summary>
		/// This only adds the child to the parent's list. Unity's SetParent also removes the child
		/// from any previous parent and records the new one.
		/// </summary>
		public void SetParent (Transform parent) {
			parent.children.Add (this);
		}
	}

	public class RectTransform : Transform {
	}

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Material : Object {
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}

	public struct Bounds {
		public Vector3 size;
	}

	// A blank placeholder: a name and a size in world units.
	public class Sprite : Object {
		public Bounds bounds;

		public Sprite (string name, float width, float height) {
			this.name = name;
			bounds.size = new Vector3 (width, height, 0);
		}
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class Canvas : Behaviour {
	}

	// Orthographic and centred on (0, 0); orthographicSize is half the view's height.
	public class Camera : Behaviour {
		float orthographicSize = 5;

		public static Camera main {
			get { return Engine.objects.Select (obj => obj.GetComponent<Camera> ()).FirstOrDefault (camera => camera != null); }
		}

		/// <summary>
		/// Ignores the camera's own position and always maps orthographically, whereas Unity uses
		/// the camera's transform and projection.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 point) {
			float halfWidth = orthographicSize * Screen.width / Screen.height;
			return new Vector3 ((point.x / Screen.width * 2 - 1) * halfWidth, (point.y / Screen.height * 2 - 1) * orthographicSize, point.z);
		}
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 480 by 800, unlike Unity, where these report the real window or display size.
		/// </summary>
		public static int width = 480;
		public static int height = 800;
	}

	public enum KeyCode {
		Escape = 27
	}

	public enum TouchPhase {
		Began,
		Moved,
		Ended
	}

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	// The host sets the keys held and the touches of the next frame.
	public static class Input {
		public static List<KeyCode> keys = new List<KeyCode> ();
		public static Touch[] touches = new Touch[0];

		public static int touchCount {
			get { return touches.Length; }
		}

		public static bool GetKey (KeyCode key) {
			return keys.Contains (key);
		}
	}

	public static class Time {
		public static float deltaTime;

		public static float timeSinceLevelLoad {
			get { return Engine.time - Engine.levelStart; }
		}
	}

	public static class Mathf {
		public static float Floor (float value) {
			return (float)Math.Floor (value);
		}

		public static int Min (int a, int b) {
			return Math.Min (a, b);
		}
	}

	public static class Random {
		static System.Random generator = new System.Random ();

		// max is excluded.
		public static int Range (int min, int max) {
			return generator.Next (min, max);
		}
	}

	// Kept in memory, and in a file where the host names one; a missing key reads 0.
	public static class PlayerPrefs {
		static Dictionary<string, string> values = new Dictionary<string, string> ();
		static string file;

		public static void Open (string path) {
			file = path;
			values.Clear ();
			if (path != null && File.Exists (path)) {
				foreach (string line in File.ReadAllLines (path)) {
					string[] pair = line.Split ('\t');
					values[pair[0]] = pair[1];
				}
			}
		}

		public static int GetInt (string key) {
			int value;
			int.TryParse (Get (key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
			return value;
		}

		public static float GetFloat (string key) {
			float value;
			float.TryParse (Get (key), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			Set (key, value.ToString (CultureInfo.InvariantCulture));
		}

		public static void SetFloat (string key, float value) {
			Set (key, value.ToString ("R", CultureInfo.InvariantCulture));
		}

		static string Get (string key) {
			string value;
			values.TryGetValue (key, out value);
			return value;
		}

		/// <summary>
		/// Rewrites the whole file on every set, whereas Unity writes prefs to disk on Save or at
		/// quit.
		/// </summary>
		static void Set (string key, string value) {
			values[key] = value;
			if (file != null) {
				Directory.CreateDirectory (Path.GetDirectoryName (Path.GetFullPath (file)));
				File.WriteAllLines (file, values.Select (pair => pair.Key + "\t" + pair.Value));
			}
		}
	}

	public static class Application {
		public static string loadedLevelName;

		// Carried out at the end of the frame.
		public static void LoadLevel (string name) {
			Engine.levelToLoad = name;
		}

		public static void Quit () {
			Engine.Print ("quit");
			Engine.quit = true;
		}

		/// <summary>
		/// Prints the address instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL (string url) {
			Engine.Print ("open " + url);
		}
	}

	public static class Handheld {
		public static void Vibrate () {
			Engine.Print ("vibrate");
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Engine.Print ("log: " + message);
		}
	}

	public struct AnimatorStateInfo {
		public float length;
	}

	// There are no clips: the animator keeps the last state played, and a state lasts what the scene gives.
	// As in Unity, a state played becomes the current one at the animator's next update.
	public class Animator : Behaviour {
		public string state;
		public Dictionary<string, float> lengths = new Dictionary<string, float> ();
		string played;

		public void Play (string stateName) {
			played = stateName;
		}

		public void Update (float deltaTime) {
			state = played ?? state;
			played = null;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layer) {
			float length;
			lengths.TryGetValue (state, out length);
			return new AnimatorStateInfo { length = length };
		}
	}

	public class AudioSource : Behaviour {
		public void Play () {
			if (enabled) {
				Engine.Print ("sound: " + gameObject.name);
			}
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}
