/*
 * Stand-in for the Unity engine: MonoBehaviour's life cycle (Awake and OnEnable on first
 * activation, Start before the first Update, OnDisable on deactivation), coroutines that run at
 * once up to their first yield and then wait frames or scaled seconds, and Invoke/InvokeRepeating
 * on scaled time. Messages are found by name, public or private, as Unity does.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly IEnumerator routine;
		internal readonly string methodName;
		internal float resumeAt;
		internal int resumeFrame;

		internal Coroutine(IEnumerator routine, string methodName)
		{
			this.routine = routine;
			this.methodName = methodName;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, onEnabled, started;
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal readonly List<Invocation> invokes = new List<Invocation>();

		internal sealed class Invocation
		{
			internal string method;
			internal float at, repeat;
		}

		internal void Activate()
		{
			if (!awoken)
			{
				awoken = true;
				Message("Awake", null);
			}
			if (enabled && !onEnabled && !destroyed && gameObject.activeInHierarchy)
			{
				onEnabled = true;
				Message("OnEnable", null);
			}
		}

		internal void Deactivate()
		{
			if (onEnabled)
			{
				onEnabled = false;
				Message("OnDisable", null);
			}
			coroutines.Clear();
		}

		internal void EnabledChanged()
		{
			if (!awoken || !gameObject.activeInHierarchy || Runtime.building) return;
			if (enabled) Activate();
			else if (onEnabled) { onEnabled = false; Message("OnDisable", null); }
		}

		internal bool Runs { get { return !destroyed && enabled && awoken && gameObject.activeInHierarchy; } }

		internal void Message(string methodName, object value)
		{
			MethodInfo m = FindMethod(GetType(), methodName);
			if (m == null) return;
			object[] args = m.GetParameters().Length == 1 ? new[] { value } : new object[0];
			object result;
			try { result = m.Invoke(this, args); }
			catch (TargetInvocationException e) { Runtime.Report(e.InnerException); return; }
			if (result is IEnumerator routine) Run(routine, methodName);
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		static MethodInfo FindMethod(Type type, string name)
		{
			MethodInfo found;
			if (!methods.TryGetValue((type, name), out found)) methods[(type, name)] = found = Lookup(type, name);
			return found;
		}

		static MethodInfo Lookup(Type type, string name)
		{
			for (; type != null && type != typeof(MonoBehaviour); type = type.BaseType)
			{
				foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1) return m;
			}
			return null;
		}

		public Coroutine StartCoroutine(IEnumerator routine) { return Run(routine, null); }

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = FindMethod(GetType(), methodName);
			return Run((IEnumerator)m.Invoke(this, new object[0]), methodName);
		}

		Coroutine Run(IEnumerator routine, string methodName)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.Log("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(routine, methodName);
			coroutines.Add(c);
			Step(c);
			return c;
		}

		internal void Step(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Runtime.Report(e); more = false; }
			if (!more)
			{
				coroutines.Remove(c);
				return;
			}
			// Only WaitForSeconds delays past the next frame. Any other yielded value, including a
			// Coroutine, resumes one frame later, whereas Unity waits for a yielded Coroutine to
			// finish.
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeAt = wait != null ? Time.time + wait.seconds : 0f;
			c.resumeFrame = Runtime.frame + 1;
		}

		internal void ResumeCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (destroyed || !gameObject.activeInHierarchy) return;
				if (!coroutines.Contains(c)) continue;
				if (Runtime.frame >= c.resumeFrame && Time.time >= c.resumeAt) Step(c);
			}
		}

		public void StopCoroutine(string methodName)
		{
			coroutines.RemoveAll(c => c.methodName == methodName);
		}

		public void Invoke(string methodName, float time)
		{
			invokes.Add(new Invocation { method = methodName, at = Time.time + time, repeat = -1f });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add(new Invocation { method = methodName, at = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			invokes.RemoveAll(i => i.method == methodName);
		}

		internal void RunInvokes()
		{
			foreach (Invocation i in invokes.ToArray())
			{
				if (destroyed) return;
				if (!invokes.Contains(i) || Time.time < i.at) continue;
				if (i.repeat > 0f) i.at += i.repeat;
				else invokes.Remove(i);
				Message(i.method, null);
			}
		}
	}
}
