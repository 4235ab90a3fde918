// A stand-in for Unity's engine (UnityEngine), no part of this project's code:
// only the members that the scripts in src/Assets and the host in example/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string tag;
		public bool active = true;
		public readonly Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		// Unity's messaging: calls the method, private ones too, on each component that has it
		public void SendMessage(string method, object value) {
			foreach (Component c in components.ToArray()) {
				MethodInfo m = Method(c, method);
				// A component without the method is skipped silently in this stub, while Unity's
				// SendMessage by default logs an error when nothing receives it.
				if (m != null) m.Invoke(c, new object[] { value });
			}
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			// An undefined tag gives an empty array in this stub; Unity throws for a tag not
			// defined in the project.
			return scene.Where(g => g.active && g.tag == tag).ToArray();
		}

		internal static MethodInfo Method(Component c, string method) {
			return c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;

		public void Rotate(Vector3 eulers) {
			// Angles are added componentwise with no wrap, so -10 stays -10; Unity's eulerAngles
			// always reads back within 0 to 360, and Rotate turns about local axes.
			eulerAngles = new Vector3(eulerAngles.x + eulers.x, eulerAngles.y + eulers.y, eulerAngles.z + eulers.z);
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	// a named blank placeholder: no pixels
	public class Texture : Object {
	}

	public class TextMesh : Component {
		public string text;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 down { get { return new Vector3(0, -1, 0); } }

		public static Vector3 operator *(Vector3 v, float f) {
			return new Vector3(v.x * f, v.y * f, v.z * f);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public override string ToString() {
			return "(" + x.ToString("0.##") + "," + y.ToString("0.##") + "," + z.ToString("0.##") + ")";
		}
	}

	public enum KeyCode { Q, W, E, R, T, A, S, D, F }

	public static class Input {
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		// the device's tilt, set by the host
		public static Vector3 acceleration { get; set; }

		// the host presses a key for the next frame
		public static void PressKey(KeyCode key) { pressed.Add(key); }

		public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class Screen {
		// set by the host
		public static int height { get; set; }
	}

	// the Unity player's loop, run by the host
	public static class Player {
		public static void NewScene() {
			GameObject.scene.Clear();
		}

		public static void Frame(float deltaTime) {
			Time.deltaTime = deltaTime;
			// Only Update and LateUpdate run in this stub; Unity also calls Awake and Start before
			// a script's first Update.
			Call("Update");
			Call("LateUpdate");
			Input.pressed.Clear();
		}

		static void Call(string message) {
			foreach (GameObject g in GameObject.scene.ToArray()) {
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray()) {
					MethodInfo m = GameObject.Method(b, message);
					if (g.active && b.enabled && m != null) m.Invoke(b, null);
				}
			}
		}
	}
}
