// Stand-in for the Unity engine: adding components, Awake/OnEnable/OnDisable as objects come and go, prefab emulation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	internal static class Lifecycle
	{
		internal static readonly Assembly StandIns = typeof(Lifecycle).Assembly;

		internal static Type FindType(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(name) ?? a.GetType("UnityEngine." + name);
				if (t != null) return t;
			}
			return null;
		}

		internal static Component Create(GameObject go, Type type)
		{
			Component c = (Component)RuntimeHelpers.GetUninitializedObject(type);
			c.go = go;
			ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (ctor != null)
			{
				try
				{
					ctor.Invoke(c, null);
				}
				catch (TargetInvocationException e)
				{
					Debug.LogException(e.InnerException ?? e);
				}
			}
			c.go = go;
			return c;
		}

		internal static Component Add(GameObject go, Type type, bool placeholders)
		{
			if (go == null || go.destroyed) return null;
			if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type == typeof(Transform))
			{
				Debug.LogError("AddComponent: can't add component of type " + type);
				return null;
			}
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				foreach (Type t in new Type[] { req.m_Type0, req.m_Type1, req.m_Type2 })
				{
					if (t != null && go.Find(t) == null) Add(go, t, placeholders);
				}
			}
			Component c = Create(go, type);
			go.components.Add(c);
			if (Engine.building && !go.template)
			{
				Engine.built.Add(c);
				return c;
			}
			// Unity leaves a newly added component's unset serialized reference fields null; with
			// placeholders true, this stub fills them, possibly creating child objects and
			// components.
			if (placeholders) FillPlaceholders(c);
			if (go.activeInHierarchy && !c.destroyed) Wake(c);
			return c;
		}

		// Awake, then OnEnable if enabled.
		internal static void Wake(Component c)
		{
			if (!c.awoken)
			{
				c.awoken = true;
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null) Messages.Call(b, "Awake");
			}
			if (c.destroyed || !c.go.activeInHierarchy) return;
			Behaviour beh = c as Behaviour;
			if (beh != null && beh.enabledFlag) Enable(beh);
		}

		static void Enable(Behaviour beh)
		{
			MonoBehaviour b = beh as MonoBehaviour;
			if (b == null || b.running) return;
			b.running = true;
			Messages.Call(b, "OnEnable");
		}

		internal static void Disable(Behaviour beh)
		{
			MonoBehaviour b = beh as MonoBehaviour;
			if (b == null || !b.running) return;
			b.running = false;
			Messages.Call(b, "OnDisable");
		}

		internal static void EnabledChanged(Behaviour beh)
		{
			if (beh.destroyed || !beh.awoken || beh.go == null || !beh.go.activeInHierarchy || Engine.building) return;
			if (beh.enabledFlag) Enable(beh);
			else Disable(beh);
		}

		// The object (and what is active under it) has just become active in the hierarchy.
		internal static void Activated(GameObject go)
		{
			if (Engine.building) return;
			foreach (Component c in go.components.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy) return;
				if (!c.destroyed && !(c is Transform)) Wake(c);
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				if (child.go.selfActive && !child.destroyed && go.activeInHierarchy) Activated(child.go);
			}
		}

		// The object (and what was active under it) has just become inactive.
		internal static void Deactivated(GameObject go)
		{
			if (Engine.building) return;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null) continue;
				Engine.StopCoroutines(b, null, null, null);
				Disable(b);
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				if (child.go.selfActive) Deactivated(child.go);
			}
		}

		internal static void MarkTemplate(GameObject go)
		{
			go.template = true;
			foreach (Transform child in go.transform.children) MarkTemplate(child.go);
		}

		// Serialized fields as Unity sees them: public or [SerializeField], not static, not [NonSerialized].
		internal static bool IsSerialized(FieldInfo f)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) return false;
			if (f.IsPublic) return true;
			return f.IsDefined(typeof(SerializeField), true);
		}

		static bool IsEngineBase(Type t)
		{
			return t == null || t == typeof(MonoBehaviour) || t == typeof(Behaviour) || t == typeof(Component) || t == typeof(Object) || t == typeof(object);
		}

		internal static IEnumerable<FieldInfo> OwnFields(Type type)
		{
			for (Type t = type; !IsEngineBase(t); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					yield return f;
				}
			}
		}

		// Prefab emulation: each unset serialized field of a component or GameObject type gets what a prefab would have
		// set there: a blank placeholder child named after the field, carrying a new component of the field's type;
		// or the component of that type that the object itself or an ancestor already carries.
		internal static void FillPlaceholders(Component c)
		{
			if (c.GetType().Assembly == StandIns) return;
			Engine.BuildPrefabPart(c);
			foreach (FieldInfo f in OwnFields(c.GetType()))
			{
				if (!IsSerialized(f)) continue;
				Type ft = f.FieldType;
				if (ft != typeof(GameObject) && !typeof(Component).IsAssignableFrom(ft)) continue;
				if (c.destroyed || c.go.destroyed) return;
				if ((Object)f.GetValue(c) || Engine.LeftEmpty(c.GetType(), f.Name)) continue;
				Object value = null;
				if (ft == typeof(GameObject))
				{
					value = PlaceholderChild(c.go, f.Name);
				}
				else if (ft == typeof(Transform))
				{
					value = PlaceholderChild(c.go, f.Name).transform;
				}
				else
				{
					for (Transform t = c.go.transform; t != null && value == null; t = t.parentTransform)
					{
						value = t.go.Find(ft);
					}
					if (value == null && !ft.IsAbstract && ft != typeof(MonoBehaviour) && ft != typeof(Behaviour) && ft != typeof(Component))
					{
						value = PlaceholderChild(c.go, f.Name).AddComponent(ft);
					}
				}
				if (value != null) f.SetValue(c, value);
			}
		}

		internal static GameObject PlaceholderChild(GameObject parent, string name)
		{
			GameObject child = new GameObject(name, parent.template);
			child.placeholder = true;
			child.transform.SetParent(parent.transform, false);
			return child;
		}
	}
}
