/*
 * Stand-in for the Unity engine's player loop (not part of Unity's API): what the console player
 * and the tests call to drive the game. Scenes are registered as builder actions; a frame runs
 * pending Starts, FixedUpdate on scaled fixed steps, Update, invokes and coroutines, LateUpdate,
 * tweens, then the destroys and the scene load asked for during the frame.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Runtime
	{
		internal static readonly List<Transform> roots = new List<Transform>();
		internal static bool building;
		internal static int frame;
		internal static event Action<float, float> tweens;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<KeyValuePair<GameObject, float>> destroys = new List<KeyValuePair<GameObject, float>>();
		static string pendingScene;
		const float fixedStep = 0.02f;
		static float fixedTime;

		/// <summary>Exceptions thrown by the scripts: logged as Unity does, and the game goes on.</summary>
		public static readonly List<Exception> errors = new List<Exception>();

		internal static void Report(Exception e)
		{
			errors.Add(e);
			Debug.Log(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		/// <summary>Registers the builder of a scene: it creates the scene's objects, before any of them wakes.</summary>
		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		/// <summary>All root objects of the loaded scenes, active or not.</summary>
		public static GameObject[] Roots { get { return roots.ConvertAll(t => t.gameObject).ToArray(); } }

		/// <summary>Clears every object, the clock and the scene, as a fresh start of the game.</summary>
		public static void Reset()
		{
			foreach (GameObject go in Roots) Kill(go.transform);
			roots.Clear();
			destroys.Clear();
			pendingScene = null;
			Time.time = fixedTime = 0f;
			Time.timeScale = 1f;
			Application.loadedLevelName = null;
		}

		/// <summary>Runs frames of 1/50 s for the given game time.</summary>
		public static void Run(float seconds)
		{
			for (int i = 0, n = (int)Math.Round(seconds * 50f); i < n; i++) Step(0.02f);
		}

		public static void Step(float dt)
		{
			frame++;
			RunStarts();
			float scaled = dt * Time.timeScale;
			Time.time += scaled;
			Time.deltaTime = fixedStep;
			for (fixedTime += scaled; fixedTime >= fixedStep - 1e-5f; fixedTime -= fixedStep)
				foreach (MonoBehaviour mb in Running()) if (mb.Runs) mb.Message("FixedUpdate", null);
			Time.deltaTime = Time.smoothDeltaTime = dt * Time.timeScale;
			foreach (MonoBehaviour mb in Running()) if (mb.Runs) mb.Message("Update", null);
			foreach (MonoBehaviour mb in AllComponents<MonoBehaviour>()) mb.RunInvokes();
			foreach (MonoBehaviour mb in Running()) mb.ResumeCoroutines();
			foreach (MonoBehaviour mb in Running()) if (mb.Runs) mb.Message("LateUpdate", null);
			tweens?.Invoke(dt, dt * Time.timeScale);
			EndOfFrame();
		}

		static void RunStarts()
		{
			for (bool any = true; any;)
			{
				any = false;
				foreach (MonoBehaviour mb in Running())
				{
					if (mb.started || !mb.Runs) continue;
					mb.started = any = true;
					mb.Message("Start", null);
				}
			}
		}

		static List<MonoBehaviour> Running()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (MonoBehaviour mb in AllActive<MonoBehaviour>()) if (mb.Runs) list.Add(mb);
			return list;
		}

		internal static List<T> AllActive<T>() { return Collect<T>(true); }

		static List<T> AllComponents<T>() { return Collect<T>(false); }

		static List<T> Collect<T>(bool activeOnly)
		{
			List<T> list = new List<T>();
			foreach (Transform root in roots.ToArray()) Collect(root, activeOnly, list);
			return list;
		}

		static void Collect<T>(Transform t, bool activeOnly, List<T> list)
		{
			if (activeOnly && !t.gameObject.activeSelf) return;
			foreach (Component c in t.gameObject.components) if (c is T x && !c.destroyed) list.Add(x);
			foreach (Transform child in t.children.ToArray()) Collect(child, activeOnly, list);
		}

		internal static void LoadLevel(string name) { pendingScene = name; }

		static void EndOfFrame()
		{
			foreach (var d in destroys.ToArray())
			{
				if (Time.time + 1e-4f < d.Value) continue;
				destroys.Remove(d);
				if (d.Key.destroyed) continue;
				Transform t = d.Key.transform;
				if (t.gameObject.activeInHierarchy) Deactivate(t);
				Kill(t);
				t.SetParentLocal(null);
				roots.Remove(t);
			}
			if (pendingScene == null) return;
			string scene = pendingScene;
			pendingScene = null;
			foreach (GameObject go in Roots)
			{
				if (go.keepOnLoad) continue;
				if (go.activeInHierarchy) Deactivate(go.transform);
				Kill(go.transform);
				roots.Remove(go.transform);
			}
			LoadScene(scene);
		}

		/// <summary>Builds the named scene at once, then wakes its objects.</summary>
		public static void LoadScene(string name)
		{
			Application.loadedLevelName = name;
			int first = roots.Count;
			building = true;
			try { scenes[name](); }
			finally { building = false; }
			foreach (Transform root in roots.GetRange(first, roots.Count - first))
				if (root.gameObject.activeSelf) Activate(root.gameObject);
		}

		internal static void ScheduleDestroy(GameObject go, float at)
		{
			destroys.Add(new KeyValuePair<GameObject, float>(go, at));
		}

		static void Kill(Transform t)
		{
			foreach (Transform child in t.children.ToArray()) Kill(child);
			foreach (Component c in t.gameObject.components)
			{
				if (c is AudioSource a) a.Stop();
				c.destroyed = true;
			}
			t.gameObject.destroyed = true;
		}

		internal static void ActiveChanged(GameObject go, bool before)
		{
			if (building || before == go.activeInHierarchy) return;
			if (before) Deactivate(go.transform);
			else Activate(go);
		}

		internal static void Activate(GameObject go)
		{
			if (!go.activeInHierarchy || go.destroyed) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb) mb.Activate();
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf) Activate(child.gameObject);
		}

		static void Deactivate(Transform t)
		{
			foreach (Component c in t.gameObject.components.ToArray())
			{
				if (c is MonoBehaviour mb) mb.Deactivate();
				if (c is AudioSource a) a.Stop();
			}
			foreach (Transform child in t.children.ToArray())
				if (child.gameObject.activeSelf) Deactivate(child);
		}
	}
}
