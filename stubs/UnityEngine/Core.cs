// Stand-in for the Unity engine: objects, components, scripts and transforms. Plain code that
// lets the game's scripts run without the engine; only what the scripts and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Removal is immediate in this stub, whereas Unity destroys at the end of the frame. Here
		/// a destroyed object still tests true, while in Unity it tests false.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is Component c) c.gameObject.components.Remove(c);
			else if (obj is GameObject g) g.Remove();
		}

		public static implicit operator bool(Object o) => o is not null;
		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !ReferenceEquals(a, b);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public string tag { get; set; } = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>As in Unity, typeof(RectTransform) among the types gives the object a RectTransform.</summary>
		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			transform = types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() where T : Component => (T)components.FirstOrDefault(c => c is T);
		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();
		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
		public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

		Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>Calls the method on every script of the object; the value is converted to the parameter's type.</summary>
		public void SendMessage(string methodName, object value = null) => Engine.Send(this, methodName, value, true);

		public Animation animation => GetComponent<Animation>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public AudioSource audio => GetComponent<AudioSource>();

		/// <summary>
		/// Only exact names match in this stub, while Unity's GameObject.Find also takes paths with
		/// slashes.
		/// </summary>
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

		internal void Remove()
		{
			foreach (var child in transform.children.ToArray()) child.gameObject.Remove();
			transform.parent = null;
			Engine.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public Animation animation => gameObject.animation;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public AudioSource audio => gameObject.audio;
		public Collider collider => gameObject.GetComponent<Collider>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(string type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal readonly List<Coroutine> routines = new List<Coroutine>();

		/// <summary>Runs the routine to its first yield now; the engine resumes it on later frames.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { routine = routine, owner = this };
			routines.Add(c);
			c.Step();
			return c;
		}

		/// <summary>Starts the routine that the named method of this script returns; StopCoroutine can stop it by that name.</summary>
		public Coroutine StartCoroutine(string methodName)
		{
			var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			var c = StartCoroutine((IEnumerator)m.Invoke(this, null));
			c.name = methodName;
			return c;
		}

		/// <summary>Stops the running coroutines that were started by that method name, as Unity does.</summary>
		public void StopCoroutine(string methodName)
		{
			foreach (var c in routines) if (c.name == methodName) c.done = true;
		}

		public void StopAllCoroutines()
		{
			foreach (var c in routines) c.done = true;
		}

		/// <summary>Calls the method after the delay, in scaled time.</summary>
		public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.clock + time));
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal string name;
		internal bool done;
		internal double resumeAt;
		internal int frame;

		// The compiler names an iterator's class after its method: "<speeddown>d__9".
		internal string Method => routine.GetType().Name.Split('<', '>')[1];

		internal void Step()
		{
			frame = Engine.frameCount;
			bool more = false;
			try { more = routine.MoveNext(); }
			catch (Exception e) { Engine.Report(e, owner, Method); }
			if (!more) done = true;
			resumeAt = routine.Current is WaitForSeconds w ? Engine.clock + w.seconds : 0;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			// Scale is ignored here, while Unity's position also applies the parents' scale.
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 forward => rotation * Vector3.forward;
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public int GetSiblingIndex() => parent == null ? 0 : parent.children.IndexOf(this);

		/// <summary>Turns about the local axes.</summary>
		public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
	}

	public class RectTransform : Transform
	{
	}
}
