// A plain stand-in for the Unity engine (see README): 2D boxes, bodies, queries and trigger contacts.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public struct LayerMask {
		static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };
		public int value;

		public static implicit operator int (LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask (int value) { return new LayerMask { value = value }; }

		/// <summary>Unity's built-in numbers, and a fixed number from 8 up for each other name.</summary>
		public static int NameToLayer (string layerName) {
			if (!names.Contains (layerName)) {
				names.Add (layerName);
			}
			return names.IndexOf (layerName);
		}
	}

	/// <summary>A box of its size at its object's position, solid or a trigger.</summary>
	public class Collider2D : Behaviour {
		public bool isTrigger;
		public Vector2 size = new Vector2 (1, 1);

		internal static Collider2D[] All () {
			return GameObject.Components<Collider2D> ().Where (c => c.enabled).ToArray ();
		}

		internal bool Overlaps (Vector3 at, Collider2D other) {
			Vector3 o = other.transform.position;
			return System.Math.Abs (at.x - o.x) < (size.x + other.size.x) / 2 && System.Math.Abs (at.y - o.y) < (size.y + other.size.y) / 2;
		}

		internal float Distance (Vector2 point) {
			Vector3 c = transform.position;
			float dx = System.Math.Max (System.Math.Abs (point.x - c.x) - size.x / 2, 0);
			float dy = System.Math.Max (System.Math.Abs (point.y - c.y) - size.y / 2, 0);
			return (float)System.Math.Sqrt (dx * dx + dy * dy);
		}
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float gravityScale = 1;
		Vector2 force;

		public void AddForce (Vector2 force) {
			this.force = this.force + force;
		}

		/// <summary>
		/// Forces and gravity change the velocity, and the velocity moves the body. A solid body that
		/// would come to overlap another solid collider stops on it along y.
		/// </summary>
		internal void Move (float deltaTime) {
			velocity = velocity + (force + new Vector2 (0, -9.81f * gravityScale)) * deltaTime;
			force = new Vector2 ();
			Vector3 p = transform.position;
			p.x += velocity.x * deltaTime;
			float y = p.y + velocity.y * deltaTime;
			Collider2D own = gameObject.GetComponent<Collider2D> ();
			Collider2D block = own && own.enabled && !own.isTrigger ? Collider2D.All ().FirstOrDefault (c => c.gameObject != gameObject && !c.isTrigger
				&& own.Overlaps (new Vector3 (p.x, y, 0), c) && !own.Overlaps (p, c)) : null;
			if (block) {
				float reach = (own.size.y + block.size.y) / 2;
				p.y = block.transform.position.y + (velocity.y < 0 ? reach : -reach);
				velocity.y = 0;
			} else {
				p.y = y;
			}
			transform.position = p;
		}
	}

	public struct RaycastHit2D {
		public Collider2D collider;

		/// <summary>True when it hit.</summary>
		public static implicit operator bool (RaycastHit2D hit) { return hit.collider; }
	}

	public static class Physics2D {
		static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)> ();

		/// <summary>The first active collider on a layer in the mask within radius of point.</summary>
		public static Collider2D OverlapCircle (Vector2 point, float radius, int layerMask) {
			return Collider2D.All ().FirstOrDefault (c => (layerMask & 1 << c.gameObject.layer) != 0 && c.Distance (point) <= radius);
		}

		/// <summary>The first collider on a layer in the mask that the segment crosses.</summary>
		public static RaycastHit2D Linecast (Vector2 start, Vector2 end, int layerMask) {
			RaycastHit2D hit = new RaycastHit2D ();
			float nearest = float.MaxValue;
			foreach (Collider2D c in Collider2D.All ().Where (c => (layerMask & 1 << c.gameObject.layer) != 0)) {
				Vector3 o = c.transform.position;
				float t0 = 0, t1 = 1;
				if (Clip (start.x, end.x - start.x, o.x - c.size.x / 2, o.x + c.size.x / 2, ref t0, ref t1)
				    && Clip (start.y, end.y - start.y, o.y - c.size.y / 2, o.y + c.size.y / 2, ref t0, ref t1) && t0 < nearest) {
					nearest = t0;
					hit.collider = c;
				}
			}
			return hit;
		}

		static bool Clip (float p, float d, float low, float high, ref float t0, ref float t1) {
			if (System.Math.Abs (d) < 1e-6f) {
				return p >= low && p <= high;
			}
			float a = (low - p) / d, b = (high - p) / d;
			t0 = System.Math.Max (t0, System.Math.Min (a, b));
			t1 = System.Math.Min (t1, System.Math.Max (a, b));
			return t0 <= t1;
		}

		/// <summary>
		/// Moves the bodies, then tells both objects when two colliders, one a trigger and one of the
		/// objects with a Rigidbody2D, begin or stop overlapping.
		/// </summary>
		internal static void Step (float deltaTime) {
			foreach (Rigidbody2D body in GameObject.Components<Rigidbody2D> ()) {
				body.Move (deltaTime);
			}
			Collider2D[] all = Collider2D.All ();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)> ();
			for (int i = 0; i < all.Length; i++) {
				for (int j = i + 1; j < all.Length; j++) {
					Collider2D a = all [i], b = all [j];
					if (a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger) && a.Overlaps (a.transform.position, b)
					    && (a.gameObject.GetComponent<Rigidbody2D> () != null || b.gameObject.GetComponent<Rigidbody2D> () != null)) {
						now.Add ((a, b));
					}
				}
			}
			foreach ((Collider2D a, Collider2D b) in now.Where (p => !contacts.Contains (p)).ToArray ()) {
				a.gameObject.Message ("OnTriggerEnter2D", b);
				b.gameObject.Message ("OnTriggerEnter2D", a);
			}
			foreach ((Collider2D a, Collider2D b) in contacts.Where (p => !now.Contains (p)).ToArray ()) {
				a.gameObject.Message ("OnTriggerExit2D", b);
				b.gameObject.Message ("OnTriggerExit2D", a);
			}
			contacts = now;
		}
	}
}
