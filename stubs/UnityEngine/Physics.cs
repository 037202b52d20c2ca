// A stand-in for the Unity engine: a plain physics written from the calls that the game's scripts
// make, with box colliders, falling bodies that come to rest flat, triggers and a camera that looks
// straight down. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool isKinematic;
		public bool useGravity = true;
		public float mass = 1;
		internal Vector3 angularVelocity;

		public void AddForce (Vector3 force)
		{
			if (!isKinematic)
				velocity = velocity + force / mass;
		}

		public void AddForce (float x, float y, float z)
		{
			AddForce (new Vector3 (x, y, z));
		}

		public void AddTorque (float x, float y, float z)
		{
			if (!isKinematic)
				angularVelocity = angularVelocity + new Vector3 (x, y, z) / mass;
		}

		internal bool moving {
			get { return !isKinematic && velocity.magnitude != 0; }
		}
	}

	// A box of the given size around its object's world position.
	public class Collider : Component {
		public Vector3 size = Vector3.one;
		public bool isTrigger;

		internal float top {
			get { return transform.position.y + size.y / 2; }
		}

		internal bool Covers (Vector3 point, Vector3 area)
		{
			var p = transform.position;
			return Math.Abs (point.x - p.x) < (size.x + area.x) / 2 && Math.Abs (point.z - p.z) < (size.z + area.z) / 2;
		}

		internal bool Overlaps (Collider other)
		{
			var d = transform.position - other.transform.position;
			return Covers (other.transform.position, other.size) && Math.Abs (d.y) < (size.y + other.size.y) / 2;
		}
	}

	public struct Ray {
		public Vector3 origin;
		public Vector3 direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Collider collider;
	}

	// Looks straight down on the table: the screen point (x, y) is the world point (x, z).
	public class Camera : Component {
		public static Camera main {
			get { return GameObject.FindGameObjectsWithTag ("MainCamera").Select (o => o.GetComponent<Camera> ()).FirstOrDefault (); }
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			return new Ray (new Vector3 (position.x, transform.position.y, position.y), Vector3.down);
		}
	}

	public static class Physics {
		const float Gravity = 9.81f;
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		// Hits the highest collider that is not a trigger under the ray, which points straight down.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity)
		{
			hitInfo = new RaycastHit ();
			foreach (var c in Solids ())
				if (c.Covers (ray.origin, Vector3.zero) && c.top <= ray.origin.y && ray.origin.y - c.top <= maxDistance
					&& (hitInfo.collider == null || c.top > hitInfo.collider.top))
					hitInfo.collider = c;
			return hitInfo.collider != null;
		}

		static IEnumerable<Collider> Solids ()
		{
			return Object.FindObjectsOfType<Collider> ().Where (c => !c.isTrigger);
		}

		internal static void Reset ()
		{
			touching.Clear ();
		}

		internal static void Step (float dt)
		{
			var floors = Solids ().Where (c => c.GetComponent<Rigidbody> () == null).ToArray ();
			foreach (var body in Object.FindObjectsOfType<Rigidbody> ().Where (b => !b.isKinematic)) {
				var t = body.transform;
				var size = body.GetComponent<Collider> ()?.size ?? Vector3.zero;
				if (body.useGravity)
					body.velocity.y -= Gravity * dt;
				var next = t.position + body.velocity * dt;
				Collider floor = null;
				if (body.useGravity)
					foreach (var c in floors)
						if (c.Covers (next, size) && c.top <= t.position.y - size.y / 2 + 0.001f && c.top > next.y - size.y / 2
							&& (floor == null || c.top > floor.top))
							floor = c;
				if (floor != null) {
					// It comes to rest on top of the floor, still, with one face lying flat.
					next.y = floor.top + size.y / 2;
					body.velocity = Vector3.zero;
					body.angularVelocity = Vector3.zero;
					t.rotation = t.rotation.Flat ();
				} else {
					t.rotation = Quaternion.Euler (body.angularVelocity.x * dt * Mathf.Rad2Deg, body.angularVelocity.y * dt * Mathf.Rad2Deg, body.angularVelocity.z * dt * Mathf.Rad2Deg) * t.rotation;
				}
				t.position = next;
			}
			Touch ();
		}

		// OnTriggerEnter when two colliders of different objects begin to overlap and one of them is
		// a trigger, OnTriggerExit when they part.
		static void Touch ()
		{
			var colliders = Object.FindObjectsOfType<Collider> ();
			var now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++) {
					var a = colliders [i];
					var b = colliders [j];
					if ((a.isTrigger || b.isTrigger) && Root (a) != Root (b) && a.Overlaps (b))
						now.Add ((a, b));
				}
			foreach (var (a, b) in now.Where (pair => !touching.Contains (pair))) {
				Engine.Send (a.gameObject, "OnTriggerEnter", b);
				Engine.Send (b.gameObject, "OnTriggerEnter", a);
			}
			foreach (var (a, b) in touching.Where (pair => !now.Contains (pair) && Alive (pair.Item1) && Alive (pair.Item2))) {
				Engine.Send (a.gameObject, "OnTriggerExit", b);
				Engine.Send (b.gameObject, "OnTriggerExit", a);
			}
			touching.Clear ();
			touching.UnionWith (now);
		}

		static Transform Root (Collider c)
		{
			var t = c.transform;
			while (t.parent != null)
				t = t.parent;
			return t;
		}

		static bool Alive (Collider c)
		{
			return c.gameObject.InScene && c.gameObject.activeInHierarchy && Engine.objects.Contains (c.gameObject);
		}
	}
}
