// Stand-in for the Unity engine (UnityEngine.dll): only the members that this project's code calls, with no frame loop and no renderer.
// Whoever plays the engine's part sends Start, Update and OnGUI with GameObject.SendMessage; the console is the screen.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// Only a null check; Unity also gives false for a destroyed object.
		/// </summary>
		public static implicit operator bool (Object obj) {
			return obj != null;
		}

		/// <summary>
		/// Removes at once and only GameObjects; Unity also destroys components, after the current
		/// frame.
		/// </summary>
		public static void Destroy (Object obj) {
			GameObject.objects.Remove (obj as GameObject);
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> objects = new List<GameObject> ();
		public string name;
		public Transform transform = new Transform ();
		List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			objects.Add (this);
		}

		public static GameObject Find (string name) {
			return objects.Find (obj => obj.name == name);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public GUITexture guiTexture { get { return components.OfType<GUITexture> ().FirstOrDefault (); } }
		public AudioSource audio { get { return components.OfType<AudioSource> ().FirstOrDefault (); } }

		// Calls the method on each component that has it, private ones too.
		public void SendMessage (string methodName, object value = null) {
			// A method that no component has is skipped silently; Unity logs an error by default.
			foreach (Component component in components)
				component.Call (methodName, value);
		}
	}

	public class Transform {
		public Vector3 position;
	}

	public class Component : Object {
		public GameObject gameObject;

		internal object Call (string methodName, object value) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return null;
			return method.Invoke (this, method.GetParameters ().Length == 0 ? null : new[] { value });
		}
	}

	public class MonoBehaviour : Component {
		// With no clock the method runs at once, so there is nothing left for CancelInvoke.
		public void Invoke (string methodName, float time) {
			Call (methodName, null);
		}

		public void CancelInvoke (string methodName) {
		}

		// Runs the coroutine through: its waits have no frames to wait for.
		public void StartCoroutine (string methodName) {
			IEnumerator routine = (IEnumerator)Call (methodName, null);
			while (routine.MoveNext ()) {
			}
		}

		public static void print (object message) {
			Debug.Log (message);
		}
	}

	public class GUITexture : Component {
		public Rect pixelInset;
		public Texture texture;

		// Its place in the viewport (0..1) times the screen's size, plus its pixel inset.
		public Rect GetScreenRect () {
			Vector3 position = gameObject.transform.position;
			return new Rect (position.x * Screen.width + pixelInset.x, position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class AudioSource : Component {
		public bool isPlaying;

		/// <summary>
		/// isPlaying never turns false here; Unity's does when the clip ends.
		/// </summary>
		public void Play () {
			isPlaying = true;
		}
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
		public Texture2D (int width, int height) {
		}
	}

	public class Font : Object {
	}

	public class WaitForSeconds {
		public WaitForSeconds (float seconds) {
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString () {
			return string.Format ("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height);
		}
	}

	public struct Matrix4x4 {
		public float m00, m11;

		public static Matrix4x4 Scale (Vector3 vector) {
			return new Matrix4x4 { m00 = vector.x, m11 = vector.y };
		}
	}

	public struct Color {
		public float r, g, b, a;
		public static Color white = new Color { r = 1, g = 1, b = 1, a = 1 };
	}

	public enum FontStyle { Normal, Bold }

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public int fontSize;
		public FontStyle fontStyle;
		public Font font;
		public GUIStyleState normal = new GUIStyleState ();
	}

	public class GUI {
		public static Matrix4x4 matrix;

		public static void Label (Rect position, string text, GUIStyle style) {
			Debug.Log (text);
		}
	}

	public class Screen {
		public static int width = 1280;
		public static int height = 800;
	}

	public class Time {
		public static float time;
	}

	public class Mathf {
		public static float Abs (float f) {
			return System.Math.Abs (f);
		}
	}

	public class Debug {
		public static void Log (object message) {
			System.Console.WriteLine (message);
		}
	}

	// Set by whoever plays the player.
	public class Input {
		public static bool mouseButtonDown;
		public static Vector2 mousePosition;

		/// <summary>
		/// Ignores the button number, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown (int button) {
			return mouseButtonDown;
		}
	}

	public class Application {
		public static string loadedLevelName;

		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Debug.Log ("LoadLevel: " + name);
		}
	}

	// Kept in a file in the working folder, so that they last from one run to the next, as on a device.
	public class PlayerPrefs {
		const string file = "PlayerPrefs.txt";

		public static int GetInt (string key) {
			int value;
			return Load ().TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			Dictionary<string, int> prefs = Load ();
			prefs[key] = value;
			File.WriteAllLines (file, prefs.Select (pref => pref.Key + "=" + pref.Value));
		}

		static Dictionary<string, int> Load () {
			if (!File.Exists (file))
				return new Dictionary<string, int> ();
			return File.ReadAllLines (file).Select (line => line.Split ('=')).ToDictionary (pair => pair[0], pair => int.Parse (pair[1]));
		}
	}
}
