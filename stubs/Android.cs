// Stand-in for Unity's Android bridge and the activity that hosts the game: each call to the activity is printed and recorded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public static readonly List<string> Calls = new List<string>();
		static readonly AndroidJavaObject currentActivity = new AndroidJavaObject();

		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject
		{
			return fieldName == "currentActivity" ? (T)currentActivity : null;
		}

		public void Call(string methodName, params object[] args)
		{
			Calls.Add(methodName);
			Debug.Log("activity: " + methodName);
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }
	}
}
