/*
 * Stand-in for the Unity engine (no Unity runs here): Object and GameObject with the semantics the
 * game's scripts rely on - destroyed objects compare equal to null, Instantiate copies a whole
 * object tree and re-points fields that referred inside the original, Destroy takes effect at the
 * end of the frame, Find looks over active objects only, SendMessage reaches private methods.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }

		public override int GetHashCode() { return base.GetHashCode(); }

		public override string ToString() { return name; }

		public static T Instantiate<T>(T original) where T : Object
		{
			// Only a GameObject can be cloned here. Given a component, go is null and the call
			// throws, whereas Unity clones that component's object.
			GameObject go = original as GameObject;
			return Copier.Copy(go, go.transform.position) as T;
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// The rotation argument is ignored, whereas Unity applies it.
			return Copier.Copy(original as GameObject, position) as T;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			// A component passed in schedules its whole GameObject for destruction, whereas Unity
			// destroys only that component.
			Runtime.ScheduleDestroy(obj as GameObject ?? (obj as Component).gameObject, Time.time + t);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component).gameObject;
			go.transform.root.gameObject.keepOnLoad = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		bool active = true;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Runtime.roots.Add(transform);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value || destroyed) return;
			bool before = activeInHierarchy;
			active = value;
			Runtime.ActiveChanged(this, before);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T t && !c.destroyed) return t;
			return default(T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.owner = this;
			components.Add(c);
			if (c is MonoBehaviour mb && activeInHierarchy && !Runtime.building) mb.Activate();
			return c;
		}

		public static GameObject Find(string name)
		{
			foreach (Transform root in Runtime.roots.ToArray())
			{
				GameObject found = FindActive(root, name);
				if (found != null) return found;
			}
			return null;
		}

		static GameObject FindActive(Transform t, string name)
		{
			if (t.destroyed || !t.gameObject.activeSelf) return null;
			if (t.name == name) return t.gameObject;
			foreach (Transform child in t)
			{
				GameObject found = FindActive(child, name);
				if (found != null) return found;
			}
			return null;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		public void SendMessage(string methodName, object value)
		{
			// A message that no script handles is dropped silently, whereas Unity's default
			// SendMessage logs an error.
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed) mb.Message(methodName, value);
		}
	}

	/// <summary>Deep copy of a GameObject tree, re-pointing references into the original at the copies.</summary>
	static class Copier
	{
		internal static GameObject Copy(GameObject original, Vector3 position)
		{
			var map = new Dictionary<Object, Object>();
			bool wasBuilding = Runtime.building;
			Runtime.building = true;
			GameObject copy = CopyTree(original, null, map);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			foreach (var pair in map)
				if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			Runtime.building = wasBuilding;
			if (!wasBuilding && copy.activeInHierarchy) Runtime.Activate(copy);
			return copy;
		}

		static GameObject CopyTree(GameObject from, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject to = new GameObject(from.name);
			to.tag = from.tag;
			if (!from.activeSelf) to.SetActive(false);
			if (parent != null) to.transform.SetParentLocal(parent);
			to.transform.localPosition = from.transform.localPosition;
			to.transform.localScale = from.transform.localScale;
			map[from] = to;
			map[from.transform] = to.transform;
			foreach (Component c in from.components)
			{
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.owner = to;
				to.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in from.transform) CopyTree(child.gameObject, to.transform, map);
			return to;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			bool engineType = !(from is MonoBehaviour) || from.GetType().Assembly == typeof(Object).Assembly;
			Type stop = from is MonoBehaviour ? typeof(MonoBehaviour) : typeof(Component);
			if (from is MonoBehaviour mb) ((MonoBehaviour)to).enabled = mb.enabled;
			for (Type type = from.GetType(); type != stop; type = type.BaseType)
			{
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Game scripts keep only their public fields. Private fields marked
					// SerializeField stay at their defaults, whereas Unity copies them.
					if (!engineType && !f.IsPublic) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
			}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue(o, out Object mapped)) return mapped;
			if (value is Array array)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			// Lists are shared rather than copied, whereas Unity gives the clone its own list.
			return value;
		}
	}
}
