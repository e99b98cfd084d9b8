// Stand-in for the Unity engine: objects, components, game objects and transforms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Gone(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		// A destroyed object compares equal to null and tests false, as in the engine.
		public static implicit operator bool(Object o) { return !Gone(o); }
		public static bool operator ==(Object a, Object b)
		{
			if (Gone(a) || Gone(b)) return Gone(a) && Gone(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		internal Object Copy() { return (Object)MemberwiseClone(); }

		public static void Destroy(Object obj) { Engine.Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { Engine.Destroy(obj, t); }
		public static void DontDestroyOnLoad(Object target) { Engine.Keep(target); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Instantiate(original, position, rotation);
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		internal bool awake, started;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public Renderer renderer { get { return owner.renderer; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return owner.animation; } }
		public NetworkView networkView { get { return GetComponent<NetworkView>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return (T)owner.GetComponent(typeof(T)); }

		internal virtual void Cloned() { }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here, so switching it runs no OnEnable or OnDisable; in Unity, enabled is
		/// a property whose change calls them.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return StartCoroutine((IEnumerator)m.Invoke(this, null));
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;
		internal int readyFrame;
	}

	public enum PrimitiveType { Cube }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool prefab, kept;

		/// <summary>
		/// Any string is accepted as a tag in this stub, and FindWithTag just compares it; Unity
		/// rejects a tag that is not defined in the project.
		/// </summary>
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			Engine.Register(this);
			AddComponent(typeof(Transform));
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
		public Light light { get { return (Light)GetComponent(typeof(Light)); } }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		// The required components come first; the new one wakes at once unless a scene is being built.
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.owner = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}

		public static GameObject Find(string name) { return Engine.Find(o => o.name == name); }
		public static GameObject FindWithTag(string tag) { return Engine.Find(o => o.tag == tag); }

		/// <summary>
		/// Only a Renderer and a plain Collider are added here, whereas Unity gives a primitive a
		/// mesh filter, a mesh renderer and a collider of its shape.
		/// </summary>
		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			GameObject o = new GameObject(type.ToString());
			o.AddComponent(typeof(Renderer));
			o.AddComponent(typeof(Collider));
			return o;
		}
	}

	// No parent hierarchy: local values are the world ones.
	public class Transform : Component
	{
		public Vector3 position;
		Quaternion orientation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Quaternion rotation { get { return orientation; } set { orientation = value.Normalized(); } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
		public void Translate(Vector3 translation) { position += rotation * translation; }
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
		}
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.magnitude > 0) rotation = Quaternion.LookRotation(d);
		}
	}
}
