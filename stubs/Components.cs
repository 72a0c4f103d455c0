// A plain stand-in for the Unity engine (see README): camera, animator, sound and sprite components.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	/// <summary>Orthographic, 5 world units from centre to top edge, with the screen's aspect.</summary>
	public class Camera : Behaviour {
		const float size = 5;

		/// <summary>The active camera tagged "MainCamera".</summary>
		public static Camera main {
			get { return GameObject.scene.Where (g => g.Live && g.tag == "MainCamera").Select (g => g.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled); }
		}

		static Vector3 Half { get { return new Vector3 (size * Screen.width / Screen.height, size, 1); } }

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return ViewportToWorldPoint (new Vector3 (position.x / Screen.width, position.y / Screen.height, position.z));
		}

		public Vector3 WorldToViewportPoint (Vector3 position) {
			Vector3 d = position - transform.position;
			return new Vector3 (d.x / Half.x / 2 + 0.5f, d.y / Half.y / 2 + 0.5f, d.z);
		}

		public Vector3 ViewportToWorldPoint (Vector3 position) {
			return transform.position + new Vector3 ((position.x - 0.5f) * 2 * Half.x, (position.y - 0.5f) * 2 * Half.y, position.z);
		}
	}

	/// <summary>Keeps the parameters set on it.</summary>
	public class Animator : Behaviour {
		Dictionary<string, bool> values = new Dictionary<string, bool> ();

		public void SetTrigger (string name) {
			values [name] = true;
		}

		public void SetBool (string name, bool value) {
			values [name] = value;
		}

		/// <summary>Read-back for the host's part.</summary>
		public bool GetBool (string name) {
			bool value;
			return values.TryGetValue (name, out value) && value;
		}

		internal override Component Copy () {
			Animator a = (Animator)base.Copy ();
			a.values = new Dictionary<string, bool> (values);
			return a;
		}
	}

	/// <summary>A blank placeholder.</summary>
	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		/// <summary>There is no audio device, so it plays nothing.</summary>
		public void PlayOneShot (AudioClip clip) {
		}
	}

	public class SpriteRenderer : Behaviour {
		internal bool seen;
	}
}
