// Stand-in for the game engine's object model: Object with the engine's null rules, GameObject,
// Component, Transform, Behaviour and MonoBehaviour. The frame loop that drives them is Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !IsNull(o);
		public override bool Equals(object other) => other is Object o ? this == o : other == null && destroyed;
		public override int GetHashCode() => base.GetHashCode();
		/// <summary>
		/// Gives only the name, while Unity also appends the type in parentheses.
		/// </summary>
		public override string ToString() => name;

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Instantiate((Object)original, position, rotation);

		/// <summary>A clone of the GameObject (or of a component's GameObject) with copies of its components.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			if (IsNull(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original is Component c ? c.gameObject : (GameObject)original;
			var clone = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
			clone.activeSelfField = source.activeSelf;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.transform.localScale = source.transform.localScale;
			// Only the source's own components are copied, and only shallowly, so its children are
			// not cloned; Unity clones the whole hierarchy and points references within it at the
			// copies.
			foreach (var comp in source.components.Where(x => !(x is Transform)))
			{
				var copy = (Component)comp.MemberwiseClone();
				copy.awoken = copy.started = copy.destroyed = false;
				clone.Attach(copy);
			}
			return original is Component oc ? clone.GetComponent(oc.GetType()) : clone;
		}

		public static void Destroy(Object obj) => Destroy(obj, 0f);
		public static void Destroy(Object obj, float t)
		{
			if (!IsNull(obj))
				Engine.ScheduleDestroy(obj, t);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component c ? c.gameObject : target as GameObject;
			if (go != null)
				go.transform.root.gameObject.persistent = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfField = true;
		internal bool persistent;
		/// <summary>
		/// Any string is accepted as a tag here, unlike Unity, which throws when the tag is not
		/// defined.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => activeSelfField;
		public bool activeInHierarchy => !destroyed && activeSelfField && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (value == activeSelfField)
				return;
			activeSelfField = value;
			if (value && activeInHierarchy)
				Engine.AwakeTree(this);
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (!(c is Transform) && activeInHierarchy)
				Engine.AwakeLater(c);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			return c;
		}

		public T GetComponent<T>() => (T)(object)components.FirstOrDefault(c => c is T && !c.destroyed);
		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type && !c.destroyed);
		public bool CompareTag(string t) => tag == t;

		/// <summary>Calls the method of that name on every script of this object; logs an error when none has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			object[] args = value == null ? new object[0] : new[] { value };
			bool received = false;
			foreach (var c in components.OfType<MonoBehaviour>().ToList())
				received |= Engine.Call(c, methodName, args);
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>The first active object of that name; "A/B/C" names a child by its parents.</summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Trim('/').Split('/');
			foreach (var go in Engine.Live.Where(g => g.activeInHierarchy && g.name == path[path.Length - 1]))
			{
				Transform t = go.transform;
				int i = path.Length - 2;
				for (; i >= 0 && t.parent != null && t.parent.gameObject.name == path[i]; i--)
					t = t.parent;
				if (i < 0)
					return go;
			}
			return null;
		}

		public static GameObject FindWithTag(string tag) => Engine.Live.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
	}

	public class Component : Object
	{
		internal bool awoken, started;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public Component GetComponent(string type) => gameObject.GetComponent(type);
		public bool CompareTag(string t) => gameObject.CompareTag(t);
		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
	}

	public class Transform : Component
	{
		Transform parentField;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>Setting the parent keeps the world position, as the engine does.</summary>
		public Transform parent
		{
			get => parentField;
			set { Vector3 p = position; parentField = value; position = p; }
		}
		public Transform root => parentField == null ? this : parentField.root;
		public Vector3 position
		{
			// Adds the parent's position only, ignoring its rotation and scale, unlike Unity,
			// which applies the parent's full transform.
			get => parentField == null ? localPosition : parentField.position + localPosition;
			set => localPosition = parentField == null ? value : value - parentField.position;
		}
		public Vector3 right => rotation * Vector3.right;
		public void Translate(Vector3 translation) => position += rotation * translation;
		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal double resumeAt;
		internal int resumeFrame;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) => Engine.ScheduleInvoke(this, methodName, time);
		public void CancelInvoke(string methodName) => Engine.CancelInvoke(this, methodName);
		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public static void print(object message) => Debug.Log(message);
	}
}
