// Stand-in for Unity's object model: Object, GameObject, Component, Transform, Behaviour.
// Objects live in the running scene (see Engine.cs); a destroyed object compares equal to null.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objName;
		internal bool destroyed;
		public virtual string name { get => objName; set => objName = value; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
		public override bool Equals(object o) => o is Object ob ? this == ob : o is null && destroyed;
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name;

		public static T Instantiate<T>(T original) where T : Object => (T)Engine.Clone(original, null, null);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
			=> (T)Engine.Clone(original, position, rotation);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position, rotation);

		public static void Destroy(Object obj) => Engine.Destroy(obj, 0f);
		public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);

		/// <summary>
		/// Unity works only on a root object, or on a component of one, and warns otherwise. This
		/// stub marks the root of any object it is given.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool keepOnLoad;
		/// <summary>Set by the start on objects that stand for prefab assets: they are cloned, never run.</summary>
		public bool isPrefab;
		/// <summary>
		/// Any string is accepted as a tag here. Unity throws when a tag is set that the project
		/// does not define.
		/// </summary>
		public string tag = "Untagged";
		/// <summary>
		/// Unity allows layers from 0 to 31 only. Any int is kept here, and Physics2D shifts 1 by
		/// this value.
		/// </summary>
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Engine.Register(this);
		}

		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public bool activeSelf => activeSelfValue;
		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					if (!t.gameObject.activeSelfValue) return false;
				return true;
			}
		}

		internal bool IsLive => !destroyed && !transform.root.gameObject.isPrefab;

		public void SetActive(bool value)
		{
			if (activeSelfValue == value) return;
			var before = Engine.ActiveSet(this);
			activeSelfValue = value;
			Engine.ActivationChanged(before);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			if (type == typeof(Transform) || type == typeof(RectTransform))
			{
				if (type == typeof(RectTransform) && !(components[0] is RectTransform))
				{
					var old = transform;
					var rt = new RectTransform { gameObject = this };
					rt.CopyFrom(old);
					components[0] = rt;
				}
				return transform;
			}
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Engine.ComponentAdded(c);
			return c;
		}

		public T GetComponent<T>() => (T)(object)components.FirstOrDefault(c => c is T && !c.destroyed);
		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
		public T[] GetComponents<T>() => components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray();

		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy) return default;
			T own = GetComponent<T>();
			if (own != null && !(own is Object o && !o)) return own;
			foreach (Transform child in transform.children)
			{
				T found = child.gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return default;
		}

		public void SendMessage(string methodName) => SendMessage(methodName, null, true);
		public void SendMessage(string methodName, object value) => SendMessage(methodName, value, true);
		internal void SendMessage(string methodName, object value, bool hasValue)
		{
			bool received = false;
			foreach (var c in components.ToArray())
			{
				if (c.destroyed || !(c is MonoBehaviour mb)) continue;
				received |= Engine.Call(mb, methodName, value, hasValue);
			}
			if (!received)
				Debug.Log($"SendMessage {methodName} has no receiver! ({name})");
		}

		public static GameObject FindGameObjectWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get => go; internal set => go = value; }
		public Transform transform => go.transform;
		public string tag { get => go.tag; set => go.tag = value; }
		public override string name { get => go.name; set => go.name = value; }
		public T GetComponent<T>() => go.GetComponent<T>();
		public Component GetComponent(Type type) => go.GetComponent(type);
		public T[] GetComponents<T>() => go.GetComponents<T>();
		public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
		public void SendMessage(string methodName) => go.SendMessage(methodName);
		public void SendMessage(string methodName, object value) => go.SendMessage(methodName, value);
	}

	public class Behaviour : Component
	{
		bool enabledValue = true;
		public bool enabled
		{
			get => enabledValue;
			set
			{
				if (enabledValue == value) return;
				enabledValue = value;
				Engine.EnabledChanged(this);
			}
		}
	}

	public class Transform : Component
	{
		Transform parentValue;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal void CopyFrom(Transform o)
		{
			localPosition = o.localPosition; localRotation = o.localRotation; localScale = o.localScale;
			parentValue = o.parentValue;
			if (parentValue != null) parentValue.children[parentValue.children.IndexOf(o)] = this;
			children.AddRange(o.children);
			foreach (var c in children) c.parentValue = this;
		}

		public Transform parent { get => parentValue; set => SetParent(value, true); }
		public Transform root { get { var t = this; while (t.parentValue != null) t = t.parentValue; return t; } }

		/// <summary>
		/// With worldPositionStays, only position and rotation are kept here, and localScale is
		/// left unchanged. Unity also adjusts localScale so that the world scale stays about the
		/// same.
		/// </summary>
		public void SetParent(Transform p, bool worldPositionStays = true)
		{
			Vector3 wp = position; Quaternion wr = rotation;
			parentValue?.children.Remove(this);
			parentValue = p;
			p?.children.Add(this);
			if (worldPositionStays) { position = wp; rotation = wr; }
		}

		public Vector3 lossyScale => parentValue == null ? localScale : Vector3.Scale(parentValue.lossyScale, localScale);

		public Vector3 position
		{
			get => parentValue == null ? localPosition : parentValue.TransformPoint(localPosition);
			set => localPosition = parentValue == null ? value : parentValue.InverseTransformPoint(value);
		}

		public Quaternion rotation
		{
			get => parentValue == null ? localRotation : parentValue.rotation * localRotation;
			set => localRotation = parentValue == null ? value : Quaternion.Inverse(parentValue.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 right => rotation * Vector3.right;

		public Vector3 TransformPoint(Vector3 p) => rotation * Vector3.Scale(lossyScale, p) + position;
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
			return new Vector3(s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
		}

		public void Translate(float x, float y, float z = 0) => Translate(new Vector3(x, y, z));
		public void Translate(Vector3 t) => position += rotation * t;
		public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);

		/// <summary>
		/// Only direct children are searched, by exact name. Unity's Transform.Find also accepts a
		/// path such as "a/b" to reach deeper descendants.
		/// </summary>
		public Transform Find(string n) => children.FirstOrDefault(c => c.name == n);

		public void SetAsLastSibling()
		{
			if (parentValue == null) return;
			parentValue.children.Remove(this);
			parentValue.children.Add(this);
		}
	}

	public class RectTransform : Transform { }

	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class HideInInspector : Attribute { }
}
