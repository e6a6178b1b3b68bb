/*
 * Stand-in for the Unity engine's Android Java bridge, and behind it for the game's Java side
 * "com.games.apps.main.MainPanelActivity" (Play sign-in and leaderboard, a sign-in service that is
 * not rebuilt): its static "ctx" is the activity, which reports the player signed in (isLogin) and
 * prints each score sent to submitScoreOnGBoard. Nothing here throws.
 */
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		protected readonly string className;

		public AndroidJavaObject(string className) { this.className = className; }

		public void Dispose() { }

		public void Call(string methodName, params object[] args)
		{
			if (methodName == "submitScoreOnGBoard")
				Debug.Log("[leaderboard] " + args[1] + ": score " + args[0] + " submitted");
		}

		public T Call<T>(string methodName, params object[] args)
		{
			if (methodName == "isLogin") return (T)(object)true;
			return default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		public T GetStatic<T>(string fieldName)
		{
			if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(className);
			return default(T);
		}
	}
}
