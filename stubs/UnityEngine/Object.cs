// A stand-in for the Unity engine: objects, components and transforms, written from the calls
// that the game's scripts make. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Copies the object with its children and components into the scene; references inside
		/// the copy point into the copy.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			var copies = new Dictionary<Object, Object> ();
			var copy = original.Copy (null, copies);
			foreach (var component in copies.Values.OfType<Component> ())
				component.Relink (copies);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		// Takes effect at the end of the frame, with the object's children.
		public static void Destroy (GameObject obj)
		{
			Engine.destroyed.Add (obj);
		}

		public static T[] FindObjectsOfType<T> () where T : Component
		{
			return Engine.Active ().SelectMany (o => o.components.OfType<T> ()).ToArray ();
		}

		public static T FindObjectOfType<T> () where T : Component
		{
			return FindObjectsOfType<T> ().FirstOrDefault ();
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;
		internal readonly List<Component> components = new List<Component> ();
		internal bool inScene = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		// A prefab and its children stay out of the scene: no frame runs them, no search finds them.
		internal bool InScene {
			get { return transform.parent == null ? inScene : transform.parent.gameObject.InScene; }
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T> () where T : class
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T) Add (new T ());
		}

		public Component AddComponent (Type type)
		{
			return Add ((Component) Activator.CreateInstance (type));
		}

		Component Add (Component component)
		{
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public static GameObject Find (string name)
		{
			return Engine.Active ().FirstOrDefault (o => o.name == name);
		}

		/// <summary>
		/// Any tag gives the matching objects or an empty array in this stub, unlike Unity, which
		/// throws for a tag that is not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.Active ().Where (o => o.tag == tag).ToArray ();
		}

		internal GameObject Copy (Transform parent, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject (parent == null ? name + "(Clone)" : name) { tag = tag, activeSelf = activeSelf };
			copies [this] = copy;
			copies [transform] = copy.transform;
			if (parent != null)
				copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			foreach (var component in components.Skip (1))
				copies [component] = copy.Add (component.Clone ());
			foreach (var child in transform.children)
				child.gameObject.Copy (copy.transform, copies);
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}

		internal virtual Component Clone ()
		{
			// A shallow copy of every field, private ones included, so a list or array field is
			// shared with the original; Unity's Instantiate copies serialized fields by value
			// instead.
			return (Component) MemberwiseClone ();
		}

		// Points the copy's references to objects of the copied tree at their copies.
		internal void Relink (Dictionary<Object, Object> copies)
		{
			for (var type = GetType (); type != typeof (Component); type = type.BaseType)
				foreach (var field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (field.GetValue (this) is Object value && copies.TryGetValue (value, out var copy))
						field.SetValue (this, copy);
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			// Keeps localPosition, so the world position moves with the new parent, and stays in
			// the old parent's children; Unity keeps the world position and takes the child from
			// its old parent.
			set {
				parentTransform = value;
				value.children.Add (this);
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse (parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value; }
		}

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		internal override Component Clone ()
		{
			var copy = (MonoBehaviour) base.Clone ();
			copy.started = false;
			return copy;
		}
	}
}
