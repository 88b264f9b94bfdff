// Stand-in for the Unity engine: only the members that are called. It renders nothing; Scene, a clock
// that the host steps, takes the place of Unity's player loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Scene {
		public static float time;
		public static List<GameObject> objects = new List<GameObject> ();
		internal static List<(MonoBehaviour script, string method, float time)> invokes = new List<(MonoBehaviour, string, float)> ();

		// Each step calls Start once before an active script's first Update, then Update, then the due Invokes.
		public static void Step (float seconds) {
			time += seconds;
			foreach (GameObject go in objects.ToArray ()) {
				foreach (MonoBehaviour script in go.scripts.ToArray ()) {
					if (!go.activeSelf || !objects.Contains (go)) {
						break;
					}
					if (!script.started) {
						script.started = true;
						Call (script, "Start");
					}
					Call (script, "Update");
				}
			}
			foreach (var invoke in invokes.ToArray ()) {
				if (invoke.time <= time) {
					invokes.Remove (invoke);
					if (objects.Contains (invoke.script.gameObject)) {
						Call (invoke.script, invoke.method);
					}
				}
			}
		}

		public static void Clear () {
			time = 0;
			objects.Clear ();
			invokes.Clear ();
		}

		internal static void Call (MonoBehaviour script, string methodName) {
			MethodInfo method = script.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke (script, null);
			}
		}
	}

	public class GameObject {
		public string name;
		public Transform transform = new Transform ();
		internal List<MonoBehaviour> scripts = new List<MonoBehaviour> ();

		public GameObject (string name) {
			this.name = name;
			Scene.objects.Add (this);
		}

		public bool activeSelf { get; private set; } = true;

		/// <summary>
		/// This stub only flips the flag, while Unity also calls OnEnable or OnDisable on the
		/// object's scripts.
		/// </summary>
		public void SetActive (bool value) {
			activeSelf = value;
		}

		/// <summary>
		/// When no script has the method, this stub does nothing, while Unity's SendMessage reports
		/// an error by default.
		/// </summary>
		public void SendMessage (string methodName) {
			foreach (MonoBehaviour script in scripts.ToArray ()) {
				Scene.Call (script, methodName);
			}
		}

		public T GetComponent<T> () where T : MonoBehaviour {
			return scripts.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : MonoBehaviour, new() {
			T script = new T ();
			script.gameObject = this;
			scripts.Add (script);
			Scene.Call (script, "Awake");
			return script;
		}
	}

	public class MonoBehaviour {
		public GameObject gameObject;
		internal bool started;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public void Invoke (string methodName, float time) {
			Scene.invokes.Add ((this, methodName, Scene.time + time));
		}

		/// <summary>
		/// This stub removes the object from the scene at once and leaves activeSelf unchanged,
		/// while Unity delays the actual destruction until after the current Update loop.
		/// </summary>
		public static void DestroyObject (GameObject obj) {
			Scene.objects.Remove (obj);
		}
	}

	public class Transform {
		public Vector3 position;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Color {
		public float r, g, b;

		public Color (float r, float g, float b) {
			this.r = r;
			this.g = g;
			this.b = b;
		}
	}

	public class Material {
		public Color color;
	}

	public class TextAsset {
		public byte[] bytes;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static bool HasKey (string key) {
			return prefs.ContainsKey (key);
		}

		public static int GetInt (string key) {
			return HasKey (key) ? (int)prefs [key] : 0;
		}

		public static float GetFloat (string key) {
			return HasKey (key) ? (float)prefs [key] : 0f;
		}

		public static void SetInt (string key, int value) {
			prefs [key] = value;
		}

		public static void SetFloat (string key, float value) {
			prefs [key] = value;
		}

		public static void DeleteAll () {
			prefs.Clear ();
		}
	}
}
