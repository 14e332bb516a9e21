// Stand-in for UnityEngine (Unity's engine API): Java bridge; there is no Android here, so calls do nothing and return default, but for the pay SDK's class (its stand-in, OKSDK.cs, answers). Written from the callers.
using System;

namespace UnityEngine
{
	public class AndroidJavaException : Exception
	{
		public AndroidJavaException(string message) : base(message) { }
	}

	public class AndroidJavaObject : IDisposable
	{
		readonly string mClassName;

		public AndroidJavaObject(string className, params object[] args) { mClassName = className; }

		public void Call(string methodName, params object[] args)
		{
			if (mClassName == OKSDK.ClassName)
				OKSDK.Call(methodName, args);
		}
		public FieldType GetStatic<FieldType>(string fieldName) { return default(FieldType); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
