// Stand-in for the Unity engine: Instantiate's copy of an object tree with its components and their serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Cloner
	{
		internal static Object Clone(Object original, Transform parent, bool worldSpace, Vector3? position, Quaternion? rotation)
		{
			if (!original)
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			GameObject srcRoot = original as GameObject;
			if (srcRoot == null && original is Component) srcRoot = ((Component)original).gameObject;
			if (srcRoot == null)
			{
				Object copy = original.Copy();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = CopyTree(srcRoot, map);
			foreach (KeyValuePair<Object, Object> pair in new List<KeyValuePair<Object, Object>>(map))
			{
				Component from = pair.Key as Component;
				if (from != null && !(from is Transform)) CopyFields(from, pair.Value, map, 0);
			}
			root.name = srcRoot.name + "(Clone)";
			Transform rt = root.transform;
			if (parent != null && !parent.destroyed)
			{
				rt.parentTransform = parent;
				parent.children.Add(rt);
				if (!parent.go.template) Unmark(root);
				if (worldSpace && !position.HasValue)
				{
					rt.position = srcRoot.transform.position;
					rt.rotation = srcRoot.transform.rotation;
				}
			}
			else
			{
				Unmark(root);
				Engine.AddRoot(root);
			}
			if (position.HasValue) rt.position = position.Value;
			if (rotation.HasValue) rt.rotation = rotation.Value;
			// While a scene builder runs, the copy's components are only queued here and wake once
			// the whole scene is built, whereas Unity wakes an active instantiated object's
			// components during Instantiate itself.
			if (!root.template)
			{
				if (Engine.building)
				{
					QueueAll(root);
				}
				else if (root.activeInHierarchy)
				{
					Lifecycle.Activated(root);
				}
			}
			Object result;
			map.TryGetValue(original, out result);
			return result;
		}

		static void Unmark(GameObject go)
		{
			go.template = false;
			foreach (Transform child in go.transform.children) Unmark(child.go);
		}

		static void QueueAll(GameObject go)
		{
			foreach (Component c in go.components)
			{
				if (!(c is Transform)) Engine.built.Add(c);
			}
			foreach (Transform child in go.transform.children) QueueAll(child.go);
		}

		static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject dst = new GameObject(src.name, true);
			dst.selfActive = src.selfActive;
			dst.layer = src.layer;
			dst.tag = src.tag;
			dst.placeholder = src.placeholder;
			dst.hideFlags = src.hideFlags;
			map[src] = dst;
			Transform st = src.transform, dt = dst.transform;
			map[st] = dt;
			dt.localPosition = st.localPosition;
			dt.localRotation = st.localRotation;
			dt.localScale = st.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component copy = Lifecycle.Create(dst, c.GetType());
				dst.components.Add(copy);
				Behaviour b = c as Behaviour;
				if (b != null) ((Behaviour)copy).enabledFlag = b.enabledFlag;
				map[c] = copy;
			}
			foreach (Transform child in src.transform.children)
			{
				if (child.destroyed) continue;
				GameObject childCopy = CopyTree(child.go, map);
				childCopy.transform.parentTransform = dt;
				dt.children.Add(childCopy.transform);
			}
			return dst;
		}

		// Which fields a copy carries: Unity's serialized fields; the stand-ins' own components carry all their state.
		static bool Copies(FieldInfo f, bool standIn)
		{
			if (f.IsStatic || f.IsLiteral || f.IsNotSerialized) return false;
			if (typeof(Delegate).IsAssignableFrom(f.FieldType)) return false;
			if (!standIn && !Lifecycle.IsSerialized(f)) return false;
			return Serializable(f.FieldType, 0);
		}

		static bool Serializable(Type t, int depth)
		{
			if (depth > 8) return false;
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal)) return true;
			if (typeof(Object).IsAssignableFrom(t)) return true;
			if (typeof(Delegate).IsAssignableFrom(t)) return false;
			if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType(), depth + 1);
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0], depth + 1);
			if (t.IsValueType) return true;
			return t.IsSerializable && !t.IsAbstract && !typeof(IEnumerable).IsAssignableFrom(t);
		}

		internal static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth)
		{
			Type type = from.GetType();
			bool standIn = type.Assembly == Lifecycle.StandIns;
			foreach (FieldInfo f in Lifecycle.OwnFields(type))
			{
				if (!Copies(f, standIn)) continue;
				f.SetValue(to, CopyValue(f.GetValue(from), map, depth));
			}
		}

		static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
		{
			// A null non-Object field stays null in the copy here, whereas Unity's serializer
			// gives a serializable plain class field a fresh default instance.
			if (v == null) return null;
			Object o = v as Object;
			if ((object)o != null)
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			Type t = v.GetType();
			if (t.IsValueType || t == typeof(string)) return v;
			if (depth > 7) return null;
			if (t.IsArray)
			{
				Array src = (Array)v;
				Array dst = Array.CreateInstance(t.GetElementType(), src.Length);
				for (int i = 0; i < src.Length; i++) dst.SetValue(CopyValue(src.GetValue(i), map, depth + 1), i);
				return dst;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList src = (IList)v;
				IList dst = (IList)Activator.CreateInstance(t);
				foreach (object item in src) dst.Add(CopyValue(item, map, depth + 1));
				return dst;
			}
			if (!Serializable(t, 0)) return null;
			object copy;
			try
			{
				copy = Activator.CreateInstance(t, true);
			}
			catch (MissingMethodException)
			{
				copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
			}
			CopyFields(v, copy, map, depth + 1);
			return copy;
		}
	}
}
