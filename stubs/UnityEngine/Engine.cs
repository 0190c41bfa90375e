// Stand-in for the Unity engine: the frame loop (stand-in only), scene roots, scene loading, destruction,
// Invoke and coroutine scheduling. The start program and the tests drive it through RunFrame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> roots = new List<GameObject>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<Type, Action<Component>> prefabParts = new Dictionary<Type, Action<Component>>();
		static readonly HashSet<string> emptyFields = new HashSet<string>();
		static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static string pendingLevel;
		static AsyncOperation pendingOperation;
		internal static bool building;
		internal static List<Component> built = new List<Component>();
		static bool inFrame;

		class Invocation
		{
			internal MonoBehaviour owner;
			internal string method;
			internal float time;
			internal float repeat;
		}

		// Set by Application.Quit; the start program may end its loop on it.
		public static bool QuitRequested { get; set; }

		// Registers the builder that creates the root objects of the scene of that name.
		public static void RegisterScene(string sceneName, Action build)
		{
			scenes[sceneName] = build;
		}

		// What a prefab holds beyond single fields (the rows of children its arrays list), named by
		// the start program for a script type; built when the stand-in fills a new component's
		// unset fields, before it does.
		public static void RegisterPrefabPart(Type type, Action<Component> build)
		{
			prefabParts[type] = build;
		}

		// A field that the prefab leaves empty (a panel its script loads itself), named by the start
		// program: the stand-in puts no placeholder there.
		public static void LeaveEmpty(Type type, string field)
		{
			emptyFields.Add(type.FullName + "." + field);
		}

		internal static bool LeftEmpty(Type type, string field)
		{
			return emptyFields.Contains(type.FullName + "." + field);
		}

		internal static void BuildPrefabPart(Component c)
		{
			Action<Component> build;
			if (prefabParts.TryGetValue(c.GetType(), out build)) build(c);
		}

		// The scene's root objects, in creation order.
		public static IEnumerable<GameObject> AllObjects
		{
			get { return roots.ToArray(); }
		}

		// Runs one frame: Time, a pending scene load, Start, Update, Invoke, coroutines, LateUpdate,
		// end-of-frame coroutines, then the destroys that are due.
		public static void RunFrame(float deltaTime)
		{
			Time.Advance(deltaTime);
			inFrame = true;
			try
			{
				if (pendingLevel != null && (pendingOperation == null || pendingOperation.allowSceneActivation))
				{
					string level = pendingLevel;
					AsyncOperation op = pendingOperation;
					pendingLevel = null;
					pendingOperation = null;
					LoadNow(level);
					if (op != null) op.Finish();
				}
				List<MonoBehaviour> all = Behaviours();
				foreach (MonoBehaviour b in all)
				{
					if (!b.started && b.running && !b.destroyed) CallStart(b);
				}
				foreach (MonoBehaviour b in all)
				{
					if (b.started && b.running && !b.destroyed) Messages.Call(b, "Update");
				}
				RunInvokes();
				ResumeCoroutines(false);
				foreach (MonoBehaviour b in Behaviours())
				{
					if (b.started && b.running && !b.destroyed) Messages.Call(b, "LateUpdate");
				}
				ResumeCoroutines(true);
				RunDestroys();
			}
			finally
			{
				inFrame = false;
			}
		}

		// For tests: destroys every object, drops pending work, clears PlayerPrefs, Time and the loaded scene.
		public static void Reset()
		{
			// OnDestroy handlers may make new objects: those go too.
			for (int pass = 0; pass < 5 && roots.Count > 0; pass++)
			{
				foreach (GameObject go in roots.ToArray()) DestroyNow(go);
			}
			roots.Clear();
			pendingDestroys.Clear();
			invokes.Clear();
			coroutines.Clear();
			pendingLevel = null;
			pendingOperation = null;
			building = false;
			built.Clear();
			Resources.Clear();
			PlayerPrefs.DeleteAll();
			Time.Reset();
			QuitRequested = false;
			Application.loadedLevelName = "";
			Application.loadedLevel = 0;
		}

		static void CallStart(MonoBehaviour b)
		{
			b.started = true;
			MethodInfo m = Messages.FindMethod(b.GetType(), "Start", 0);
			if (m == null) return;
			IEnumerator routine = Messages.Call(b, m, null) as IEnumerator;
			if (routine != null) StartCoroutine(b, routine, null);
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in AllSceneObjects())
			{
				foreach (Component c in go.components)
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null) list.Add(b);
				}
			}
			return list;
		}

		// Roots

		internal static void AddRoot(GameObject go)
		{
			if (!roots.Contains(go)) roots.Add(go);
		}

		internal static void RemoveRoot(GameObject go)
		{
			roots.Remove(go);
		}

		internal static int RootIndex(GameObject go)
		{
			return roots.IndexOf(go);
		}

		// Every object in the scene, depth first, roots in creation order.
		internal static List<GameObject> AllSceneObjects()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject root in roots.ToArray()) Walk(root, list);
			return list;
		}

		static void Walk(GameObject go, List<GameObject> list)
		{
			if (go.destroyed) return;
			list.Add(go);
			foreach (Transform child in go.transform.children.ToArray()) Walk(child.go, list);
		}

		// Scenes

		internal static void RequestLoad(string level, AsyncOperation op)
		{
			pendingLevel = level;
			pendingOperation = op;
		}

		internal static bool HasScene(string level)
		{
			return scenes.ContainsKey(level);
		}

		internal static int SceneIndex(string level)
		{
			int i = 0;
			foreach (string name in scenes.Keys)
			{
				if (name == level) return i;
				i++;
			}
			return -1;
		}

		internal static string SceneName(int index)
		{
			int i = 0;
			foreach (string name in scenes.Keys)
			{
				if (i == index) return name;
				i++;
			}
			return null;
		}

		static void LoadNow(string level)
		{
			// The old roots are destroyed before the name is looked up, so a name with no
			// registered builder leaves the scene empty; Unity instead logs the error and keeps
			// the current scene.
			foreach (GameObject go in roots.ToArray())
			{
				if (!go.keepOnLoad) DestroyNow(go);
			}
			Action build;
			if (!scenes.TryGetValue(level, out build))
			{
				Debug.LogError("Level '" + level + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			Application.loadedLevelName = level;
			Application.loadedLevel = SceneIndex(level);
			Build(build);
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.awoken && !b.destroyed)
				{
					MethodInfo m = Messages.FindMethod(b.GetType(), "OnLevelWasLoaded", 1);
					if (m != null) Messages.Call(b, m, new object[] { Application.loadedLevel });
				}
			}
		}

		// Runs a scene builder; its components wake once the whole scene is built, as a loaded scene's do.
		static void Build(Action build)
		{
			building = true;
			built = new List<Component>();
			try
			{
				build();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
			finally
			{
				building = false;
			}
			List<Component> list = built;
			built = new List<Component>();
			foreach (Component c in list)
			{
				if (!c.destroyed) Lifecycle.FillPlaceholders(c);
			}
			foreach (Component c in list)
			{
				if (!c.destroyed && c.go.activeInHierarchy) Lifecycle.Wake(c);
			}
		}

		// Destruction

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			pendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		static void RunDestroys()
		{
			List<KeyValuePair<Object, float>> due = new List<KeyValuePair<Object, float>>();
			for (int i = 0; i < pendingDestroys.Count; i++)
			{
				if (pendingDestroys[i].Value <= Time.time)
				{
					due.Add(pendingDestroys[i]);
					pendingDestroys.RemoveAt(i);
					i--;
				}
			}
			foreach (KeyValuePair<Object, float> d in due) DestroyNow(d.Key);
		}

		internal static void DestroyNow(Object obj)
		{
			if ((object)obj == null || obj.destroyed) return;
			GameObject go = obj as GameObject;
			Component comp = obj as Component;
			// Destroying a Transform destroys its whole object here; Unity refuses to destroy a
			// Transform, logs an error and leaves the object as it is.
			if (comp is Transform) go = comp.gameObject;
			if (go != null)
			{
				if (go.activeInHierarchy) Lifecycle.Deactivated(go);
				DestroyTree(go);
				Transform p = go.transform.parentTransform;
				if (p != null) p.children.Remove(go.transform);
				roots.Remove(go);
				return;
			}
			if (comp != null)
			{
				Behaviour beh = comp as Behaviour;
				if (beh != null) Lifecycle.Disable(beh);
				MonoBehaviour b = comp as MonoBehaviour;
				if (b != null)
				{
					StopCoroutines(b, null, null, null);
					CancelInvoke(b, null);
					if (b.awoken) Messages.Call(b, "OnDestroy");
				}
				comp.destroyed = true;
				if (comp.go != null) comp.go.components.Remove(comp);
				return;
			}
			obj.destroyed = true;
		}

		static void DestroyTree(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null)
				{
					StopCoroutines(b, null, null, null);
					CancelInvoke(b, null);
					if (b.awoken && !b.destroyed) Messages.Call(b, "OnDestroy");
				}
			}
			foreach (Transform child in go.transform.children.ToArray()) DestroyTree(child.go);
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
		}

		// Invoke

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
		{
			Invocation inv = new Invocation();
			inv.owner = owner;
			inv.method = method;
			inv.time = Time.time + time;
			inv.repeat = repeat;
			invokes.Add(inv);
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			invokes.RemoveAll(i => i.owner == (object)owner && (method == null || i.method == method));
		}

		internal static bool IsInvoking(MonoBehaviour owner, string method)
		{
			return invokes.Exists(i => i.owner == (object)owner && (method == null || i.method == method));
		}

		static void RunInvokes()
		{
			foreach (Invocation inv in invokes.ToArray())
			{
				if (!invokes.Contains(inv)) continue;
				if (inv.owner.destroyed)
				{
					invokes.Remove(inv);
					continue;
				}
				if (inv.time > Time.time) continue;
				if (inv.repeat >= 0f) inv.time += Math.Max(inv.repeat, 0.0001f);
				else invokes.Remove(inv);
				MethodInfo m = Messages.FindMethod(inv.owner.GetType(), inv.method, 0);
				if (m == null) Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
				else Messages.Call(inv.owner, m, null);
			}
		}

		// Coroutines

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine();
			co.owner = owner;
			co.routine = routine;
			co.methodName = methodName;
			co.stack.Push(routine);
			coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, IEnumerator routine, Coroutine coroutine, string methodName)
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.owner != (object)owner) continue;
				if (routine != null && co.routine != routine) continue;
				if (coroutine != null && co != coroutine) continue;
				if (methodName != null && co.methodName != methodName) continue;
				co.done = true;
				coroutines.Remove(co);
			}
		}

		// Runs the coroutine until it waits on something or ends.
		static void Step(Coroutine co)
		{
			co.waitingOn = null;
			co.endOfFrame = false;
			while (!co.done)
			{
				IEnumerator top = co.stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e, co.owner);
					moved = false;
					co.stack.Clear();
				}
				if (co.done) return;
				if (!moved)
				{
					if (co.stack.Count > 0) co.stack.Pop();
					if (co.stack.Count == 0)
					{
						co.done = true;
						coroutines.Remove(co);
						return;
					}
					continue;
				}
				object y = top.Current;
				if (y is WaitForSeconds)
				{
					co.resumeFrame = Time.frameCount + 1;
					co.resumeTime = Time.time + ((WaitForSeconds)y).seconds;
					return;
				}
				co.resumeTime = 0f;
				if (y is WaitForEndOfFrame)
				{
					co.endOfFrame = true;
					co.resumeFrame = inFrame ? Time.frameCount : Time.frameCount + 1;
					return;
				}
				if (y is Coroutine || y is WWW || y is AsyncOperation || y is CustomYieldInstruction)
				{
					co.waitingOn = y;
					co.resumeFrame = Time.frameCount + 1;
					return;
				}
				if (y is IEnumerator)
				{
					co.stack.Push((IEnumerator)y);
					continue;
				}
				co.resumeFrame = Time.frameCount + 1;
				return;
			}
		}

		static bool Ready(Coroutine co, bool endOfFrame)
		{
			if (co.done || co.endOfFrame != endOfFrame || Time.frameCount < co.resumeFrame) return false;
			if (co.resumeTime > Time.time) return false;
			object w = co.waitingOn;
			if (w is Coroutine) return ((Coroutine)w).done;
			if (w is WWW) return ((WWW)w).isDone;
			if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
			if (w is CustomYieldInstruction) return !((CustomYieldInstruction)w).keepWaiting;
			return true;
		}

		static void ResumeCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.owner.destroyed)
				{
					co.done = true;
					coroutines.Remove(co);
					continue;
				}
				if (Ready(co, endOfFrame)) Step(co);
			}
		}
	}
}
