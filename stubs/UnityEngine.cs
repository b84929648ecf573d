// A plain stand-in for the Unity engine: the members that the game calls, and its player loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {

	public class HideInInspector : Attribute {}

	public enum KeyCode { S }

	public struct Vector3 {
		public float x, y, z;
		public static readonly Vector3 zero;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float f) { return new Vector3 (a.x * f, a.y * f, a.z * f); }
		public static float Distance (Vector3 a, Vector3 b) { Vector3 d = a - b; return (float) Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z); }
		public override string ToString () { return $"({x:F2}, {y:F2}, {z:F2})"; }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		// A zero vector stays zero:
		public Vector2 normalized { get { float l = (float) Math.Sqrt (x * x + y * y); return l > 0 ? new Vector2 (x / l, y / l) : this; } }
	}

	public class Object {
		// Clones the component's object, with its position, active flag and components:
		public static T Instantiate<T> (T original) where T : MonoBehaviour {
			GameObject source = original.gameObject, copy = new GameObject (source.name + "(Clone)");
			copy.transform.position = source.transform.position;
			copy.activeSelf = source.activeSelf;
			T clone = null;
			foreach (MonoBehaviour m in PlayerLoop.scene.FindAll (c => c.gameObject == source)) {
				MonoBehaviour made = PlayerLoop.Add (copy, m.Clone ());
				if (m == original) clone = (T) made;
			}
			return clone;
		}

		public static void Destroy (GameObject obj) { PlayerLoop.scene.RemoveAll (c => c.gameObject == obj); }
	}

	public class GameObject : Object {
		public string name;
		public Transform transform = new Transform ();
		public bool activeSelf = true;
		public GameObject (string name) { this.name = name; }
		public void SetActive (bool value) { activeSelf = value; }
		public T AddComponent<T> () where T : MonoBehaviour, new () { return (T) PlayerLoop.Add (this, new T ()); }
	}

	public class Transform {
		public Vector3 position;
	}

	public class MonoBehaviour : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		internal MonoBehaviour Clone () { return (MonoBehaviour) MemberwiseClone (); }
	}

	public static class Random {
		static System.Random random = new System.Random ();
		// The int max is left out, the float max included:
		public static int Range (int min, int max) { return random.Next (min, max); }
		public static float Range (float min, float max) { return min + (max - min) * random.Next (16777217) / 16777216f; }
	}

	public static class Time {
		public static float time, deltaTime = 0.1f;
	}

	// The host sets the button, its screen point and the key pressed before each frame.
	public static class Input {
		public static bool held, wasHeld;
		public static Vector3 mousePosition;
		public static string key = "";
		public static bool GetMouseButtonDown (int button) { return held && !wasHeld; }
		public static bool GetMouseButton (int button) { return held; }
		public static bool GetMouseButtonUp (int button) { return wasHeld && !held; }
		public static bool GetKeyDown (KeyCode code) { return key == code.ToString (); }
	}

	// There is no renderer: a screenshot is a blank PNG placeholder.
	public static class ScreenCapture {
		public static void CaptureScreenshot (string filename) {
			File.WriteAllBytes (filename, Convert.FromHexString ("89504E470D0A1A0A0000000D49484452000000010000000108000000003A7E9B550000000A4944415478DA63F80F00010101001CB08C990000000049454E44AE426082"));
		}
	}

	// Unity's player loop: the scene's components, run one frame at a time.
	public static class PlayerLoop {
		public static List<MonoBehaviour> scene = new List<MonoBehaviour> ();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
		static int frames;

		// Loading a scene starts from an empty one:
		public static void Clear () {
			scene.Clear ();
			started.Clear ();
			frames = 0;
		}

		// Awake runs when a component is added:
		public static MonoBehaviour Add (GameObject obj, MonoBehaviour c) {
			c.gameObject = obj;
			scene.Add (c);
			Call (c, "Awake");
			return c;
		}

		// Start once, then Update, for the components of active objects; all Starts before the Updates.
		public static void Frame () {
			Time.time = frames++ / 10f;
			foreach (MonoBehaviour c in scene.ToArray ())
				if (c.gameObject.activeSelf && scene.Contains (c) && started.Add (c)) Call (c, "Start");
			foreach (MonoBehaviour c in scene.ToArray ())
				if (c.gameObject.activeSelf && scene.Contains (c)) Call (c, "Update");
			Input.wasHeld = Input.held;
		}

		static void Call (MonoBehaviour c, string name) {
			c.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, null);
		}
	}
}

namespace UnityEngine.UI {

	public class Text : MonoBehaviour {
		public string text;
	}
}
