// Stand-in for Unity's Object, GameObject, Component, Behaviour and MonoBehaviour: objects with tags and
// components, found by tag or name, copied by Instantiate, removed by Destroy at the end of the frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Keeps objects in Host.objects and finds them there. Unlike Unity, this stub sends no message
	/// when a component is added, an object or component is enabled or disabled, or an object is
	/// destroyed, so there is no Awake, OnEnable, OnDisable or OnDestroy.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		static int counter;
		internal readonly int id = ++counter;
		public virtual string name { get; set; }

		public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
		public static bool operator ==(Object a, Object b)
		{
			bool aliveA = a, aliveB = b;
			return aliveA && aliveB ? ReferenceEquals(a, b) : aliveA == aliveB;
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other ? this == other : o is null && !this;
		public override int GetHashCode() => id;
		public override string ToString() => name;

		internal static readonly Dictionary<Object, float> pendingDestroy = new Dictionary<Object, float>();

		// Done at the end of the frame; called again before then, the earliest due time stands.
		public static void Destroy(Object obj, float t = 0)
		{
			if (!obj) return;
			var due = Time.time + t;
			if (!pendingDestroy.TryGetValue(obj, out var before) || due < before) pendingDestroy[obj] = due;
		}

		internal static void DestroyDue()
		{
			var due = new List<Object>();
			foreach (var d in pendingDestroy) if (d.Value <= Time.time + 1e-4f) due.Add(d.Key);
			foreach (var o in due) { pendingDestroy.Remove(o); DestroyNow(o); }
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj is GameObject g)
			{
				foreach (var child in g.transform.children.ToArray()) DestroyNow(child.gameObject);
				foreach (var c in g.components) c.destroyed = true;
				g.transform.parent = null;
				Host.objects.Remove(g);
			}
			else if (obj is Component c && !(c is Transform)) c.gameObject.components.Remove(c);
			obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			var g = target as GameObject ?? (target as Component)?.gameObject;
			if (g) g.transform.root.gameObject.keptOnLoad = true;
		}

		// A copy of the object with its children and components; references to the original's own
		// objects and components point at the copy's.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var copy = Instantiate(original);
			var t = (copy as GameObject ?? (copy as Component).gameObject).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			var source = original as GameObject ?? (original as Component).gameObject;
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			CopyTree(source, null, map);
			foreach (var pair in map) if (pair.Value is Component k && !(k is Transform)) Remap(k, map);
			return (T)map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject(parent is null ? source.name + "(Clone)" : source.name) { tag = source.tag };
			g.SetActive(source.activeSelf);
			map[source] = g;
			map[source.transform] = g.transform;
			g.transform.parent = parent;
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localRotation = source.transform.localRotation;
			g.transform.localScale = source.transform.localScale;
			foreach (var c in source.components)
			{
				if (c is Transform) continue;
				// MemberwiseClone copies every field, including private and unserialized ones, and
				// shares lists and dictionaries unless Copied replaces them. Unity's Instantiate
				// copies only serialized fields.
				var k = (Component)c.MemberwiseClone();
				k.gameObject = g;
				k.Copied();
				g.components.Add(k);
				map[c] = k;
			}
			foreach (var child in source.transform.children) CopyTree(child.gameObject, g.transform, map);
			return g;
		}

		static void Remap(Component k, Dictionary<Object, Object> map)
		{
			for (var type = k.GetType(); type != typeof(Component); type = type.BaseType)
				foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.GetValue(k) is Object o && map.TryGetValue(o, out var copied)) f.SetValue(k, copied);
					else if (f.GetValue(k) is Object[] array && array.Length > 0)
					{
						var items = (Object[])array.Clone();
						for (int i = 0; i < items.Length; i++)
							if (!(items[i] is null) && map.TryGetValue(items[i], out var r)) items[i] = r;
						f.SetValue(k, items);
					}
				}
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keptOnLoad;
		bool active = true;
		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.objects.Add(this);
		}
		public GameObject() : this("New Game Object") { }

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (var c in components) if (c is T t) return t;
			return default;
		}
		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

		public static GameObject Find(string name) => Host.objects.Find(g => g.name == name && g.activeInHierarchy);
		/// <summary>
		/// An undefined tag simply finds nothing here, whereas Unity throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Host.objects.Find(g => g.tag == tag && g.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public Component GetComponent(string type) => gameObject.GetComponent(type);
		// A copy made by Instantiate gets its own collections here.
		internal virtual void Copied() { }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal override void Copied() => started = false;
	}
}
