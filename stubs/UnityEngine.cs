// Stand-in for the Unity engine: only the members that the scripts call, plus what a host needs to drive them.
// It renders and plays nothing; where the engine would load a level, save a screenshot or show the
// activity indicator, it prints one line saying so.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Texture { }
	public class Texture2D : Texture { }
	public class AudioClip { }

	public class AudioSource {
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { }
	}

	public class GUIStyleState {
		public Texture2D background;
	}

	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
	}

	public class GUISkin {
		public GUIStyle[] customStyles;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString () { return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
		// angle in degrees
		public static Quaternion AngleAxis (float angle, Vector3 axis) {
			float n = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			float half = angle * (float)Math.PI / 360, s = (float)Math.Sin(half) / n;
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		}
		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		// Rotates v: v + 2w(q x v) + 2q x (q x v)
		public static Vector3 operator * (Quaternion q, Vector3 v) {
			float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
			return new Vector3(
				v.x + q.w * tx + q.y * tz - q.z * ty,
				v.y + q.w * ty + q.z * tx - q.x * tz,
				v.z + q.w * tz + q.x * ty - q.y * tx);
		}
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector3 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) { return value < min ? min : value > max ? max : value; }
	}

	public static class Screen {
		public static int width = 1280, height = 720;
	}

	public static class Time {
		public static float timeScale = 1;
		// The host counts the frames it plays
		public static int frameCount;
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	// Keeps its values in a text file of KEY=VALUE lines in the working folder
	public static class PlayerPrefs {
		public static string path = "PlayerPrefs.txt";
		static Dictionary<string, string> Load () {
			var values = new Dictionary<string, string>();
			if (File.Exists(path))
				foreach (var line in File.ReadAllLines(path)) {
					var pair = line.Split('=', 2);
					if (pair.Length == 2) values[pair[0].Trim()] = pair[1].Trim();
				}
			return values;
		}
		public static bool HasKey (string key) { return Load().ContainsKey(key); }
		public static int GetInt (string key) {
			string value;
			return Load().TryGetValue(key, out value) ? int.Parse(value, CultureInfo.InvariantCulture) : 0;
		}
		public static void SetInt (string key, int value) {
			var values = Load();
			values[key] = value.ToString(CultureInfo.InvariantCulture);
			File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	// The project ships no art
	public static class Resources {
		public static object Load (string path) { return null; }
	}

	public static class GUI {
		public static void DrawTexture (Rect position, Texture image) { }
		public static void Box (Rect position, string text, GUIStyle style) { }
		// True when this frame's click falls inside position
		public static bool Button (Rect position, Texture image, GUIStyle style) { return Input.click.HasValue && position.Contains(Input.click.Value); }
	}

	public static class Application {
		public static void LoadLevel (string name) { Console.WriteLine("Loading level " + name); }
		public static void CaptureScreenshot (string filename, int superSize) { Console.WriteLine("Screenshot saved to " + filename); }
	}

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld {
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) { Console.WriteLine("Activity indicator style: " + style); }
		public static void StartActivityIndicator () { Console.WriteLine("Activity indicator started"); }
		public static void StopActivityIndicator () { Console.WriteLine("Activity indicator stopped"); }
	}

	public class WaitForSeconds {
		public WaitForSeconds (float seconds) { }
	}

	public enum KeyCode { C, P, Q, E, Home, LeftShift, RightShift, LeftAlt, RightAlt }

	// Answers from per-frame state that the host sets
	public static class Input {
		public static HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		// This frame's mouse click in GUI space (origin top left), if any
		public static Vector3? click;
		// Keys held this frame; those not held in the frame before are pressed in it
		public static void SetKeys (IEnumerable<KeyCode> keys) {
			pressed = new HashSet<KeyCode>(keys);
			pressed.ExceptWith(held);
			held = new HashSet<KeyCode>(keys);
		}
		public static bool GetKey (KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown (KeyCode key) { return pressed.Contains(key); }
		public static float GetAxisRaw (string axisName) {
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}
	}

	public class Transform {
		public Vector3 position;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 forward { get { return localRotation * new Vector3(0, 0, 1); } }
		public Vector3 right { get { return localRotation * new Vector3(1, 0, 0); } }
		public Vector3 up { get { return localRotation * Vector3.up; } }
	}

	public class GameObject {
		public Transform transform = new Transform();
		internal List<Component> components = new List<Component>();
		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			// As Unity's serializer does, each GUIStyle field gets an instance
			foreach (var field in typeof(T).GetFields())
				if (field.FieldType == typeof(GUIStyle)) field.SetValue(component, new GUIStyle());
			components.Add(component);
			return component;
		}
		public T GetComponent<T> () where T : Component { return components.OfType<T>().FirstOrDefault(); }
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
		// Calls the method of that name, public or not, on each component of the object
		public void SendMessage (string methodName) {
			foreach (var component in gameObject.components) {
				var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) method.Invoke(component, null);
			}
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class Camera : Behaviour {
		public float depth;
	}

	public class MonoBehaviour : Behaviour {
		// Runs the routine up to its first yield
		public void StartCoroutine (IEnumerator routine) { routine.MoveNext(); }
	}
}
