/*
 * Stand-in for the LeanTween tweening library: moveLocalX/moveLocalY really move an object's
 * localPosition over their time (after their delay, on scaled time or, with
 * setUseEstimatedTime, unscaled time), eased, driven each frame by the engine stand-in, and then
 * call their onComplete. A tween whose object is destroyed ends.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { linear, easeOutCubic, easeInCubic, easeInOutQuad }

public class LTDescr
{
	internal GameObject target;
	internal int axis;
	internal float to, from, time, delay, passed;
	internal bool started, useEstimatedTime;
	internal LeanTweenType ease = LeanTweenType.linear;
	internal Action onComplete;

	public LTDescr setEase(LeanTweenType easeType) { ease = easeType; return this; }

	public LTDescr setUseEstimatedTime(bool useEstimatedTime) { this.useEstimatedTime = useEstimatedTime; return this; }

	public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }

	public LTDescr setDelay(float delay) { this.delay = delay; return this; }

	internal float Eased(float t)
	{
		switch (ease)
		{
			case LeanTweenType.easeOutCubic: t -= 1f; return t * t * t + 1f;
			case LeanTweenType.easeInCubic: return t * t * t;
			case LeanTweenType.easeInOutQuad: return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
			default: return t;
		}
	}

	/// <summary>Advances the tween; true once it has ended.</summary>
	internal bool Update(float unscaled, float scaled)
	{
		if (target == null) return true;
		float dt = useEstimatedTime ? unscaled : scaled;
		if (!started)
		{
			delay -= dt;
			if (delay > 0f) return false;
			started = true;
			from = axis == 0 ? target.transform.localPosition.x : target.transform.localPosition.y;
			dt = -delay;
		}
		passed += dt;
		float t = time <= 0f ? 1f : Math.Min(1f, passed / time);
		Vector3 p = target.transform.localPosition;
		float v = from + (to - from) * Eased(t);
		if (axis == 0) p.x = v; else p.y = v;
		target.transform.localPosition = p;
		if (t < 1f) return false;
		if (onComplete != null) onComplete();
		return true;
	}
}

public static class LeanTween
{
	static readonly List<LTDescr> running = new List<LTDescr>();
	static bool hooked;

	public static LTDescr moveLocalX(GameObject gameObject, float to, float time) { return Add(gameObject, 0, to, time); }

	public static LTDescr moveLocalY(GameObject gameObject, float to, float time) { return Add(gameObject, 1, to, time); }

	static LTDescr Add(GameObject gameObject, int axis, float to, float time)
	{
		if (!hooked) { Runtime.tweens += Update; hooked = true; }
		LTDescr d = new LTDescr { target = gameObject, axis = axis, to = to, time = time };
		running.Add(d);
		return d;
	}

	static void Update(float unscaled, float scaled)
	{
		foreach (LTDescr d in running.ToArray())
			if (d.Update(unscaled, scaled)) running.Remove(d);
	}
}
