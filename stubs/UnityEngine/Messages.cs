// Stand-in for the Unity engine: finding and calling a script's message methods by name, as the engine does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Messages
	{
		static readonly Dictionary<(Type, string, int), MethodInfo> cache = new Dictionary<(Type, string, int), MethodInfo>();

		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		// The method of that name taking paramCount parameters (-1: any), any visibility, searched up the class chain.
		internal static MethodInfo FindMethod(Type type, string name, int paramCount)
		{
			var key = (type, name, paramCount);
			MethodInfo found;
			if (cache.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(Flags))
				{
					if (m.Name != name || m.IsGenericMethodDefinition) continue;
					if (paramCount >= 0 && m.GetParameters().Length != paramCount) continue;
					found = m;
					break;
				}
				if (found != null) break;
			}
			cache[key] = found;
			return found;
		}

		// Calls the message; an exception inside is logged and the engine goes on, as Unity does.
		internal static object Call(MonoBehaviour b, MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(b, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e, b);
			}
			catch (Exception e)
			{
				Debug.LogException(e, b);
			}
			return null;
		}

		internal static object Call(MonoBehaviour b, string name)
		{
			MethodInfo m = FindMethod(b.GetType(), name, 0);
			return m == null ? null : Call(b, m, null);
		}

		internal static object Call(MonoBehaviour b, string name, object arg)
		{
			MethodInfo m = FindMethod(b.GetType(), name, 1);
			if (m != null) return Call(b, m, new object[] { arg });
			return Call(b, name);
		}

		// SendMessage: every script on the object with a method of that name (none or one parameter).
		internal static bool Send(GameObject go, string name, object value)
		{
			if (go == null || !go.activeInHierarchy) return false;
			bool received = false;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null) continue;
				MethodInfo m = null;
				object[] args = null;
				MethodInfo one = FindMethod(b.GetType(), name, 1);
				if (one != null && (value == null ? !one.GetParameters()[0].ParameterType.IsValueType : one.GetParameters()[0].ParameterType.IsInstanceOfType(value)))
				{
					m = one;
					args = new object[] { value };
				}
				else
				{
					m = FindMethod(b.GetType(), name, 0);
				}
				if (m == null) continue;
				received = true;
				Call(b, m, args);
			}
			return received;
		}
	}
}
