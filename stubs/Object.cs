// A plain stand-in for the Unity engine (see README): objects, components, scripts and coroutines.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		internal virtual bool Alive { get { return true; } }

		/// <summary>A destroyed or missing object converts to false.</summary>
		public static implicit operator bool (Object obj) {
			return !ReferenceEquals (obj, null) && obj.Alive;
		}

		/// <summary>
		/// Copies the object and its components. Fields are copied, and those that point at the
		/// original's own object or components point at the copy's.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject (original.name + "(Clone)");
			copy.tag = original.tag;
			copy.layer = original.layer;
			copy.active = original.active;
			Dictionary<Object, Object> map = new Dictionary<Object, Object> { { original, copy }, { original.transform, copy.transform } };
			foreach (Component c in original.components.Skip (1)) {
				Component k = c.Copy ();
				k.gameObject = copy;
				copy.components.Add (k);
				map [c] = k;
			}
			foreach (Component k in copy.components) {
				for (System.Type t = k.GetType (); t != typeof(Component); t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						Object mapped;
						if (f.GetValue (k) is Object o && map.TryGetValue (o, out mapped)) {
							f.SetValue (k, mapped);
						}
					}
				}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>Takes the object out of the scene.</summary>
		public static void Destroy (GameObject obj) {
			obj.StopRoutines ();
			obj.destroyed = true;
			GameObject.scene.Remove (obj);
		}

		public static T FindObjectOfType<T> () where T : Object {
			return GameObject.Components<T> ().FirstOrDefault ();
		}
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		internal bool active = true;
		internal bool destroyed;

		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		internal override bool Alive { get { return !destroyed; } }
		internal bool Live { get { return active && !destroyed; } }
		public bool activeSelf { get { return active; } }

		public T AddComponent<T> () where T : Component, new () {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : class {
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>Deactivating stops the object's coroutines.</summary>
		public void SetActive (bool value) {
			if (!value) {
				StopRoutines ();
			}
			active = value;
		}

		public bool CompareTag (string value) {
			return tag == value;
		}

		public static GameObject FindGameObjectWithTag (string value) {
			return FindGameObjectsWithTag (value).FirstOrDefault ();
		}

		/// <summary>Read-back for the host's part: the active objects with this tag.</summary>
		public static GameObject[] FindGameObjectsWithTag (string value) {
			return scene.Where (g => g.active && g.tag == value).ToArray ();
		}

		/// <summary>The components of type T on active objects.</summary>
		internal static T[] Components<T> () {
			return scene.Where (g => g.Live).SelectMany (g => g.components).OfType<T> ().ToArray ();
		}

		internal IEnumerable<MonoBehaviour> Scripts () {
			return components.OfType<MonoBehaviour> ().ToArray ();
		}

		/// <summary>Calls the message on each script of the object while it stays active.</summary>
		internal void Message (string message, params object[] args) {
			foreach (MonoBehaviour m in Scripts ()) {
				if (Live) {
					m.Call (message, args);
				}
			}
		}

		internal void StopRoutines () {
			foreach (MonoBehaviour m in Scripts ()) {
				m.routines.Clear ();
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		internal override bool Alive { get { return gameObject; } }

		internal virtual Component Copy () {
			return (Component)MemberwiseClone ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		/// <summary>The object it hangs under. The stand-in keeps no hierarchy: positions are world positions.</summary>
		public Transform parent;

		/// <summary>Moves in local space, so a 180° turn about Y makes +x move left.</summary>
		public void Translate (float x, float y, float z) {
			position = position + rotation * new Vector3 (x, y, z);
		}

		public void Translate (Vector3 translation) {
			Translate (translation.x, translation.y, translation.z);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Behaviour {
		internal class Routine {
			public IEnumerator body;
			public float wait;
			public int frame;
		}

		static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo> ();
		internal bool woke;
		internal bool started;
		internal List<Routine> routines = new List<Routine> ();

		/// <summary>Runs the named IEnumerator method up to its first yield.</summary>
		public void StartCoroutine (string methodName) {
			Routine r = new Routine { body = (IEnumerator)Find (methodName).Invoke (this, BindingFlags.DoNotWrapExceptions, null, null, null), frame = Engine.frame };
			if (Step (r)) {
				routines.Add (r);
			}
		}

		static bool Step (Routine r) {
			if (!r.body.MoveNext ()) {
				return false;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.wait = wait == null ? 0 : wait.seconds;
			return true;
		}

		/// <summary>`null` resumes in the next frame, WaitForSeconds after its seconds of frames.</summary>
		internal void Resume (float deltaTime) {
			foreach (Routine r in routines.ToArray ()) {
				if (r.frame == Engine.frame || !routines.Contains (r)) {
					continue;
				}
				r.wait -= deltaTime;
				if (r.wait <= 0.0001f && !Step (r)) {
					routines.Remove (r);
				}
			}
		}

		MethodInfo Find (string name) {
			MethodInfo m;
			if (!methods.TryGetValue ((GetType (), name), out m)) {
				m = methods [(GetType (), name)] = GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			return m;
		}

		/// <summary>Calls the script's own method of that name, if it has one, as the engine does.</summary>
		internal void Call (string message, params object[] args) {
			MethodInfo m = Find (message);
			if (m != null) {
				m.Invoke (this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : args, null);
			}
		}

		internal override Component Copy () {
			MonoBehaviour m = (MonoBehaviour)base.Copy ();
			m.woke = m.started = false;
			m.routines = new List<Routine> ();
			return m;
		}
	}
}
