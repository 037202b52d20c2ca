// A stand-in for the Unity engine: vectors, rotations and random numbers, written from the calls
// that the game's scripts make. Not Unity's code.
using System;

namespace UnityEngine {

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }
		public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 back { get { return new Vector3 (0, 0, -1); } }

		public float magnitude {
			get { return (float) Math.Sqrt (x * x + y * y + z * z); }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }

		internal static Vector3 Cross (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	public struct Quaternion {
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		// Turns z degrees about z, then x about x, then y about y, as Unity does.
		public static Quaternion Euler (float x, float y, float z)
		{
			return Turn (Vector3.up, y) * Turn (Vector3.right, x) * Turn (Vector3.forward, z);
		}

		static Quaternion Turn (Vector3 axis, float degrees)
		{
			var half = degrees * Mathf.Deg2Rad / 2;
			var s = (float) Math.Sin (half);
			return new Quaternion (axis.x * s, axis.y * s, axis.z * s, (float) Math.Cos (half));
		}

		public static Quaternion Inverse (Quaternion q)
		{
			return new Quaternion (-q.x, -q.y, -q.z, q.w);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			var u = new Vector3 (q.x, q.y, q.z);
			var t = 2 * Vector3.Cross (u, v);
			return v + q.w * t + Vector3.Cross (u, t);
		}

		// The same turn with each Euler angle rounded to a quarter-turn, so that one face lies flat.
		internal Quaternion Flat ()
		{
			var ex = Math.Asin (Math.Clamp (-2 * (y * z - w * x), -1, 1));
			var ey = Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
			var ez = Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
			return Euler (Quarter (ex), Quarter (ey), Quarter (ez));
		}

		static float Quarter (double radians)
		{
			return (float) Math.Round (radians * Mathf.Rad2Deg / 90) * 90;
		}
	}

	public static class Mathf {
		public const float Infinity = float.PositiveInfinity;
		public const float Deg2Rad = (float) Math.PI / 180;
		public const float Rad2Deg = 180 / (float) Math.PI;
	}

	public static class Random {
		static System.Random random = new System.Random ();

		public static void InitState (int seed)
		{
			random = new System.Random (seed);
		}

		// Leaves out max; the bounds may come either way round.
		public static int Range (int min, int max)
		{
			return min <= max ? min + random.Next (max - min) : min - random.Next (min - max);
		}

		// Keeps both bounds.
		public static float Range (float min, float max)
		{
			return min + (float) (random.Next () / (double) (int.MaxValue - 1)) * (max - min);
		}
	}
}
