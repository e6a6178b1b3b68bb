/*
 * Stand-in for the Unity engine: Component, Transform and the built-in components the scripts use.
 * Positions compose through parents by offset and scale (the scripts never rotate). Renderers,
 * colliders, animations and cameras only hold their state: nothing is drawn, no physics runs, and
 * Animation/Animator record the clip they were asked to play. Sound is a device: nothing is
 * heard; each clip that is played is printed.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }

		public Transform transform { get { return owner.transform; } }

		public override string name { get { return owner.name; } set { owner.name = value; } }

		public string tag { get { return owner.tag; } set { owner.tag = value; } }

		public T GetComponent<T>() { return owner.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (this is MonoBehaviour mb) mb.EnabledChanged();
			}
		}
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				Vector3 worldScale = lossyScale;
				bool before = gameObject.activeInHierarchy;
				SetParentLocal(value);
				position = world;
				Vector3 ps = value == null ? Vector3.one : value.lossyScale;
				localScale = new Vector3(Div(worldScale.x, ps.x), Div(worldScale.y, ps.y), Div(worldScale.z, ps.z));
				Runtime.ActiveChanged(gameObject, before);
			}
		}

		static float Div(float a, float b) { return b == 0 ? a : a / b; }

		internal void SetParentLocal(Transform value)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			else Runtime.roots.Remove(this);
			parentTransform = value;
			if (value != null) value.children.Add(this);
			else Runtime.roots.Add(this);
		}

		public Vector3 lossyScale
		{
			get
			{
				if (parentTransform == null) return localScale;
				Vector3 p = parentTransform.lossyScale;
				return new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
			}
		}

		public Vector3 position
		{
			get
			{
				if (parentTransform == null) return localPosition;
				Vector3 s = parentTransform.lossyScale;
				return parentTransform.position + new Vector3(s.x * localPosition.x, s.y * localPosition.y, s.z * localPosition.z);
			}
			set
			{
				if (parentTransform == null) { localPosition = value; return; }
				Vector3 s = parentTransform.lossyScale;
				Vector3 d = value - parentTransform.position;
				localPosition = new Vector3(Div(d.x, s.x), Div(d.y, s.y), Div(d.z, s.z));
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		public Transform Find(string path)
		{
			Transform current = this;
			foreach (string part in path.Split('/'))
			{
				Transform next = null;
				foreach (Transform child in current.children)
					if (child.name == part) { next = child; break; }
				if (next == null) return null;
				current = next;
			}
			return current;
		}

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}

	public class Renderer : Component
	{
		public int sortingOrder;
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			if (clip != null) Debug.Log("[sound] play " + clip.name + (loop ? " (loop)" : ""));
		}

		public void Stop()
		{
			if (isPlaying && clip != null) Debug.Log("[sound] stop " + clip.name);
			isPlaying = false;
		}

		public void Pause()
		{
			if (isPlaying && clip != null) Debug.Log("[sound] pause " + clip.name);
			isPlaying = false;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Debug.Log("[sound] " + clip.name);
		}
	}

	public class Animation : Component
	{
		public string lastPlayed;

		/// <summary>
		/// Always reports success and only records the name, whereas Unity's Animation.Play returns
		/// false when no such clip exists.
		/// </summary>
		public bool Play(string animation) { lastPlayed = animation; return true; }
	}

	public class Animator : Behaviour
	{
		public string lastPlayed;

		public void Play(string stateName) { lastPlayed = stateName; }
	}

	public class BoxCollider : Component
	{
		public bool enabled = true;
	}

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }

		public GameObject gameObject { get; }

		public Transform transform { get { return gameObject.transform; } }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main
		{
			get
			{
				foreach (Camera c in Runtime.AllActive<Camera>())
					if (c.enabled && c.tag == "MainCamera") return c;
				return null;
			}
		}

		float Aspect { get { return (float)Screen.width / Screen.height; } }

		/// <summary>
		/// Treats every camera as orthographic and unrotated, applying only the viewport rect,
		/// whereas Unity uses the camera's real projection. Example: on a 1000×500 screen with a
		/// full rect, size 5 and the camera at the origin, the point (750, 250) gives vx 0.5 and
		/// world x 0.5×5×2 = 5.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float vx = (p.x / Screen.width - rect.x) / rect.width * 2f - 1f;
			float vy = (p.y / Screen.height - rect.y) / rect.height * 2f - 1f;
			return new Vector3(c.x + vx * orthographicSize * Aspect, c.y + vy * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float vx = ((p.x - c.x) / (orthographicSize * Aspect) + 1f) / 2f;
			float vy = ((p.y - c.y) / orthographicSize + 1f) / 2f;
			return new Vector3((rect.x + vx * rect.width) * Screen.width, (rect.y + vy * rect.height) * Screen.height, p.z - c.z);
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The required type is ignored, so adding a component here adds nothing else, whereas
		/// Unity adds the required component too.
		/// </summary>
		public RequireComponent(Type requiredComponent) { }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
