// Stand-in for the Unity engine: AndroidJavaObject and AndroidJavaClass (no Java here: calls are recorded, nothing runs).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		readonly Dictionary<string, object> fields = new Dictionary<string, object>();
		readonly List<string> calls = new List<string>();

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
		}

		public string className { get; private set; }

		// The methods called on this object, in order.

		public void Call(string methodName, params object[] args)
		{
			calls.Add(methodName);
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			calls.Add(methodName);
			return default(ReturnType);
		}

		public void CallStatic(string methodName, params object[] args)
		{
			calls.Add(methodName);
		}

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			calls.Add(methodName);
			return default(ReturnType);
		}

		public FieldType Get<FieldType>(string fieldName) { return Field<FieldType>(fieldName); }

		public void Set<FieldType>(string fieldName, FieldType val) { fields[fieldName] = val; }

		public FieldType GetStatic<FieldType>(string fieldName) { return Field<FieldType>(fieldName); }

		public void SetStatic<FieldType>(string fieldName, FieldType val) { fields[fieldName] = val; }

		// An object field nobody set is a Java object of that name (as currentActivity is).
		FieldType Field<FieldType>(string fieldName)
		{
			object v;
			if (!fields.TryGetValue(fieldName, out v))
			{
				if (!typeof(AndroidJavaObject).IsAssignableFrom(typeof(FieldType))) return default(FieldType);
				v = new AndroidJavaObject(className + "." + fieldName);
				fields[fieldName] = v;
			}
			return v is FieldType ? (FieldType)v : default(FieldType);
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
