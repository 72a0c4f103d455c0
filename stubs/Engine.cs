// A plain stand-in for the Unity engine (see README): the host's frames, time, touch input, the
// phone's screen, the application and PlayerPrefs.
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace UnityEngine {

	/// <summary>The host's part: runs frames and puts a touch down.</summary>
	public static class Engine {
		internal static int frame;
		static Vector2? touch;

		/// <summary>The touch lasts the next frame.</summary>
		public static void Touch (Vector2 screenPoint) {
			touch = screenPoint;
		}

		public static void Run (int frames, float frameLength = 0.02f) {
			for (int i = 0; i < frames; i++) {
				frame++;
				Time.deltaTime = frameLength;
				Input.touch = touch;
				touch = null;
				foreach (MonoBehaviour m in Scripts (m => !m.woke)) {
					m.woke = true;
					m.Call ("Awake");
					m.Call ("OnEnable");
				}
				foreach (MonoBehaviour m in Scripts (m => m.woke && !m.started)) {
					m.started = true;
					m.Call ("Start");
				}
				Send ("FixedUpdate");
				Physics2D.Step (frameLength);
				Send ("Update");
				foreach (MonoBehaviour m in Scripts (m => m.started)) {
					m.Resume (frameLength);
				}
				Visibility ();
				Input.touch = null;
			}
		}

		/// <summary>The enabled scripts of active objects, each checked again as it is reached.</summary>
		static IEnumerable<MonoBehaviour> Scripts (System.Func<MonoBehaviour, bool> which) {
			foreach (GameObject g in GameObject.scene.ToArray ()) {
				foreach (MonoBehaviour m in g.Scripts ()) {
					if (g.Live && m.enabled && which (m)) {
						yield return m;
					}
				}
			}
		}

		static void Send (string message) {
			foreach (MonoBehaviour m in Scripts (m => m.started)) {
				m.Call (message);
			}
		}

		/// <summary>Objects with an enabled SpriteRenderer hear when they come into or leave the main camera's view.</summary>
		static void Visibility () {
			Camera cam = Camera.main;
			foreach (GameObject g in GameObject.scene.ToArray ()) {
				SpriteRenderer r = g.GetComponent<SpriteRenderer> ();
				if (r == null || !g.Live || !r.enabled) {
					continue;
				}
				Vector3 v = cam ? cam.WorldToViewportPoint (g.transform.position) : new Vector3 (-1, -1, 0);
				bool seen = v.x >= 0 && v.x <= 1 && v.y >= 0 && v.y <= 1;
				if (seen != r.seen) {
					r.seen = seen;
					g.Message (seen ? "OnBecameVisible" : "OnBecameInvisible");
				}
			}
		}
	}

	public static class Time {
		/// <summary>The running frame's length in seconds.</summary>
		public static float deltaTime { get; internal set; }
	}

	public struct Touch {
		public Vector2 position;
	}

	/// <summary>The phone's touch screen; a touch is mouse button 0.</summary>
	public static class Input {
		internal static Vector2? touch;

		public static int touchCount { get { return touch.HasValue ? 1 : 0; } }
		public static Vector3 mousePosition { get { return touch.GetValueOrDefault (); } }

		public static Touch GetTouch (int index) {
			return new Touch { position = touch.Value };
		}

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && touch.HasValue;
		}
	}

	/// <summary>A phone held upright.</summary>
	public static class Screen {
		public static int width { get { return 1080; } }
		public static int height { get { return 1920; } }
	}

	public enum RuntimePlatform { Android }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application {
		static readonly List<string> levels = new List<string> ();

		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		/// <summary>Follows this machine's network state.</summary>
		public static NetworkReachability internetReachability {
			get { return NetworkInterface.GetIsNetworkAvailable () ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
		}

		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; }

		/// <summary>
		/// There are no scene files: a load records the level, numbered in the order names are first
		/// loaded, and the objects stay as they are.
		/// </summary>
		public static void LoadLevel (string name) {
			if (!levels.Contains (name)) {
				levels.Add (name);
			}
			loadedLevel = levels.IndexOf (name);
			loadedLevelName = name;
		}

		public static void LoadLevel (int index) {
			loadedLevel = index;
			loadedLevelName = levels.ElementAtOrDefault (index);
		}
	}

	/// <summary>Values by key, kept in memory for the run.</summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		static T Get<T> (string key, T defaultValue) {
			object value;
			return values.TryGetValue (key, out value) && value is T ? (T)value : defaultValue;
		}

		public static int GetInt (string key, int defaultValue) { return Get (key, defaultValue); }
		public static float GetFloat (string key, float defaultValue) { return Get (key, defaultValue); }
		public static string GetString (string key, string defaultValue) { return Get (key, defaultValue); }
		public static void SetInt (string key, int value) { values [key] = value; }
		public static void SetFloat (string key, float value) { values [key] = value; }
		public static void SetString (string key, string value) { values [key] = value; }

		/// <summary>The values are already kept for the run.</summary>
		public static void Save () { }
	}

	public static class Debug {
		public static void Log (object message) {
			System.Console.WriteLine (message);
		}
	}
}
