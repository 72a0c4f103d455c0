// A plain stand-in for the Unity engine (see README): vectors, rotations, Mathf and Random.
using N = System.Numerics;

namespace UnityEngine {

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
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

		internal N.Vector3 Num { get { return new N.Vector3 (x, y, z); } }
		internal static Vector3 From (N.Vector3 v) { return new Vector3 (v.X, v.Y, v.Z); }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return From (a.Num + b.Num); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return From (a.Num - b.Num); }
		public static Vector3 operator * (Vector3 a, float d) { return From (a.Num * d); }

		public static float Distance (Vector3 a, Vector3 b) {
			return N.Vector3.Distance (a.Num, b.Num);
		}

		/// <summary>t is kept in 0..1.</summary>
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			return From (N.Vector3.Lerp (a.Num, b.Num, Mathf.Clamp01 (t)));
		}
	}

	public struct Quaternion {
		N.Quaternion q;

		Quaternion (N.Quaternion q) {
			this.q = q;
		}

		public static Quaternion identity { get { return new Quaternion (N.Quaternion.Identity); } }

		/// <summary>Degrees; turns about z, then x, then y.</summary>
		public static Quaternion Euler (float x, float y, float z) {
			const float rad = System.MathF.PI / 180f;
			return new Quaternion (N.Quaternion.CreateFromYawPitchRoll (y * rad, x * rad, z * rad));
		}

		/// <summary>Turns +z to forward, with y up.</summary>
		public static Quaternion LookRotation (Vector3 forward) {
			N.Vector3 f = N.Vector3.Normalize (forward.Num);
			N.Vector3 r = N.Vector3.Normalize (N.Vector3.Cross (N.Vector3.UnitY, f));
			N.Vector3 u = N.Vector3.Cross (f, r);
			return new Quaternion (N.Quaternion.CreateFromRotationMatrix (new N.Matrix4x4 (r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1)));
		}

		public static Vector3 operator * (Quaternion rotation, Vector3 point) {
			return Vector3.From (N.Vector3.Transform (point.Num, rotation.q));
		}
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) {
			return value < min ? min : value > max ? max : value;
		}

		public static float Clamp01 (float value) {
			return Clamp (value, 0, 1);
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		/// <summary>The top is excluded.</summary>
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}

		/// <summary>Both ends are included.</summary>
		public static float Range (float min, float max) {
			// Unity can return any float in the range. This stub returns only one of 1,000,001
			// evenly spaced values, in steps of a millionth of max minus min.
			return min + (max - min) * random.Next (0, 1000001) / 1000000f;
		}
	}
}
