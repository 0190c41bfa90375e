// Stand-in for the Unity engine: GameObject (name, active state, components, Find, messages).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool selfActive = true;
		internal bool keepOnLoad;
		// Not in the scene: a Resources template (and what hangs under it).
		internal bool template;
		// A blank placeholder: asking it for a component gives it that component.
		internal bool placeholder;
		Transform trans;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, false) { }

		public GameObject(string name, params Type[] components) : this(name, false)
		{
			foreach (Type t in components) AddComponent(t);
		}

		internal GameObject(string name, bool asTemplate)
		{
			this.name = name;
			template = asTemplate;
			trans = new Transform();
			trans.go = this;
			components.Add(trans);
			if (!template) Engine.AddRoot(this);
		}

		public Transform transform { get { return trans; } }

		public GameObject gameObject { get { return this; } }

		/// <summary>
		/// Any int is stored as the layer in this stub; Unity accepts only 0 to 31 and logs an
		/// error for any other value.
		/// </summary>
		public int layer { get; set; }

		/// <summary>
		/// Any string is stored as the tag in this stub; Unity throws when the tag is not one
		/// defined in its tag list.
		/// </summary>
		public string tag { get; set; } = "Untagged";

		public bool activeSelf { get { return selfActive; } }

		public bool activeInHierarchy
		{
			get
			{
				if (template || destroyed) return false;
				for (Transform t = trans; t != null; t = t.parentTransform)
				{
					if (!t.go.selfActive) return false;
				}
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (selfActive == value || destroyed) return;
			bool wasActive = activeInHierarchy;
			selfActive = value;
			bool nowActive = activeInHierarchy;
			if (!wasActive && nowActive) Lifecycle.Activated(this);
			else if (wasActive && !nowActive) Lifecycle.Deactivated(this);
		}

		public void SetActiveRecursively(bool state)
		{
			foreach (Transform t in trans.children.ToArray()) t.go.SetActiveRecursively(state);
			SetActive(state);
		}

		// Components

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			return Lifecycle.Add(this, componentType, true);
		}

		public Component AddComponent(string className)
		{
			Type t = Lifecycle.FindType(className);
			return t == null ? null : AddComponent(t);
		}

		internal Component Find(Type type)
		{
			foreach (Component c in components)
			{
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			}
			return null;
		}

		// A blank placeholder answers for the component its prefab would have carried.
		internal Component FindOrSupply(Type type)
		{
			Component c = Find(type);
			// Unity's GetComponent never adds a component and gives null when none is found; this
			// stub adds one, but only on a blank placeholder and only for a concrete Component
			// type.
			if (c == null && placeholder && !destroyed && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface)
			{
				c = AddComponent(type);
			}
			return c;
		}

		public T GetComponent<T>()
		{
			return (T)(object)FindOrSupply(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return FindOrSupply(type);
		}

		public Component GetComponent(string type)
		{
			Type t = Lifecycle.FindType(type);
			return t == null ? null : FindOrSupply(t);
		}

		public bool TryGetComponent<T>(out T component)
		{
			component = GetComponent<T>();
			return component != null;
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in components)
			{
				if (!c.destroyed && c is T) list.Add((T)(object)c);
			}
			return list.ToArray();
		}

		public Component[] GetComponents(Type type)
		{
			List<Component> list = new List<Component>();
			foreach (Component c in components)
			{
				if (!c.destroyed && type.IsInstanceOfType(c)) list.Add(c);
			}
			return list.ToArray();
		}

		public void GetComponents<T>(List<T> results)
		{
			results.Clear();
			results.AddRange(GetComponents<T>());
		}

		internal void Collect(Type type, bool includeInactive, List<Component> list)
		{
			if (!includeInactive && !activeInHierarchy) return;
			foreach (Component c in components)
			{
				if (!c.destroyed && type.IsInstanceOfType(c)) list.Add(c);
			}
			foreach (Transform child in trans.children.ToArray()) child.go.Collect(type, includeInactive, list);
		}

		internal Component InChildren(Type type, bool includeInactive)
		{
			List<Component> list = new List<Component>();
			Collect(type, includeInactive || template, list);
			if (list.Count > 0) return list[0];
			// When nothing turns up below, a placeholder puts the component on itself, so
			// GetComponentInChildren here can create a component, which Unity never does.
			if (placeholder) return FindOrSupply(type);
			return null;
		}

		public T GetComponentInChildren<T>() { return (T)(object)InChildren(typeof(T), false); }

		public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)InChildren(typeof(T), includeInactive); }

		public Component GetComponentInChildren(Type type) { return InChildren(type, false); }

		public Component GetComponentInChildren(Type type, bool includeInactive) { return InChildren(type, includeInactive); }

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<Component> list = new List<Component>();
			Collect(typeof(T), includeInactive || template, list);
			T[] result = new T[list.Count];
			for (int i = 0; i < list.Count; i++) result[i] = (T)(object)list[i];
			return result;
		}

		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
		{
			results.Clear();
			results.AddRange(GetComponentsInChildren<T>(includeInactive));
		}

		public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }

		public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }

		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			List<Component> list = new List<Component>();
			Collect(type, includeInactive || template, list);
			return list.ToArray();
		}

		internal List<Component> CollectUp(Type type, bool includeInactive)
		{
			List<Component> list = new List<Component>();
			for (Transform t = trans; t != null; t = t.parentTransform)
			{
				if (!includeInactive && !template && !t.go.activeInHierarchy) continue;
				foreach (Component c in t.go.components)
				{
					if (!c.destroyed && type.IsInstanceOfType(c)) list.Add(c);
				}
			}
			return list;
		}

		public T GetComponentInParent<T>() { return GetComponentInParent<T>(false); }

		public T GetComponentInParent<T>(bool includeInactive)
		{
			List<Component> list = CollectUp(typeof(T), includeInactive);
			return list.Count > 0 ? (T)(object)list[0] : default(T);
		}

		public Component GetComponentInParent(Type type)
		{
			List<Component> list = CollectUp(type, false);
			return list.Count > 0 ? list[0] : null;
		}

		public T[] GetComponentsInParent<T>() { return GetComponentsInParent<T>(false); }

		public T[] GetComponentsInParent<T>(bool includeInactive)
		{
			List<Component> list = CollectUp(typeof(T), includeInactive);
			T[] result = new T[list.Count];
			for (int i = 0; i < list.Count; i++) result[i] = (T)(object)list[i];
			return result;
		}

		// Messages

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }

		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = Messages.Send(this, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }

		public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }

		public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }

		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			bool received = Broadcast(methodName, parameter);
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
			}
		}

		bool Broadcast(string methodName, object parameter)
		{
			if (!activeInHierarchy) return false;
			bool received = Messages.Send(this, methodName, parameter);
			foreach (Transform child in trans.children.ToArray())
			{
				if (child.go.Broadcast(methodName, parameter)) received = true;
			}
			return received;
		}

		// Finding

		public static GameObject Find(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			bool anchored = name.StartsWith("/");
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject go in Engine.AllSceneObjects())
			{
				if (!go.activeInHierarchy || go.name != parts[parts.Length - 1]) continue;
				Transform t = go.trans;
				bool ok = true;
				for (int i = parts.Length - 2; i >= 0; i--)
				{
					t = t.parentTransform;
					if (t == null || t.go.name != parts[i]) { ok = false; break; }
				}
				if (ok && anchored && t.parentTransform != null) ok = false;
				if (ok) return go;
			}
			return null;
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}
}
