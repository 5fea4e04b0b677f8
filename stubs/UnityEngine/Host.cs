// Stand-in for the engine's player loop. Host is the stand-in's own API (not Unity's): the
// example and the tests use it to register the build's scenes, make prefabs, run frames and
// send what the engine would (messages, contacts). It calls the scripts' messages by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;
		internal Coroutine waitingFor;
		internal bool done;
		internal int steppedFrame;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Host
	{
		public const float FrameTime = 0.02f, FixedStep = 0.02f;

		static readonly List<GameObject> live = new List<GameObject>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static (string name, Action build)[] scenes = new (string, Action)[0];
		static int pendingLevel = -1;
		static bool loading;
		static double fixedAccumulator;
		static GameObject mouseTarget;

		internal static double time;
		public static int frameCount { get; private set; }

		sealed class Invocation { public MonoBehaviour owner; public string method; public double at; public float rate; }

		/// <summary>Forgets every object and clears time, input and saved keys: a fresh start of the player.</summary>
		public static void Reset()
		{
			live.Clear(); toDestroy.Clear(); coroutines.Clear(); invokes.Clear();
			pendingLevel = -1; loading = false; fixedAccumulator = 0; mouseTarget = null;
			time = 0; frameCount = 0; Time.timeScale = 1; Time.deltaTime = 0;
			Input.Reset(); PlayerPrefs.DeleteAll(); Application.Reset(); Resources.Clear();
		}

		/// <summary>The build's scene list: index i is built by the i-th builder when it loads.</summary>
		public static void SetScenes(params (string name, Action build)[] list) { scenes = list; }

		/// <summary>A prefab: kept out of the scene, sent no messages, not seen by Find.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, true); }

		/// <summary>A child object under parent, a prefab part when parent is one.</summary>
		public static GameObject Child(GameObject parent, string name)
		{
			GameObject child = new GameObject(name, parent.isPrefab);
			child.transform.parent = parent.transform;
			return child;
		}

		/// <summary>Loads scene index now, as the player does at start.</summary>
		public static void LoadScene(int index) { pendingLevel = index; ProcessLoad(); }

		/// <summary>Runs count frames of FrameTime real seconds each.</summary>
		public static void Frames(int count) { for (int i = 0; i < count; i++) Frame(); }

		/// <summary>Runs frames for the given real seconds.</summary>
		public static void Seconds(float seconds) { Frames((int)Math.Ceiling(seconds / FrameTime - 1e-4)); }

		/// <summary>Sends a message to every script of the object, as a physics contact or an animation event would.</summary>
		public static void Send(Component target, string message, object value = null) { target.gameObject.SendMessage(message, value); }

		public static IEnumerable<GameObject> Live() { return live.ToList(); }

		public static void Frame()
		{
			frameCount++;
			MouseMessages();
			fixedAccumulator += FrameTime * Time.timeScale;
			while (fixedAccumulator >= FixedStep - 1e-6)
			{
				fixedAccumulator -= FixedStep;
				Time.deltaTime = FixedStep;
				RunStarts();
				Broadcast("FixedUpdate", true);
			}
			Time.deltaTime = FrameTime * Time.timeScale;
			time += Time.deltaTime;
			RunStarts();
			Broadcast("Update", true);
			RunStarts();
			RunCoroutines();
			RunInvokes();
			// OnGUI runs once per frame here, while Unity calls it at least twice per frame, once
			// for layout and once for repaint, and again for each input event.
			Broadcast("OnGUI", true);
			FlushDestroys();
			ProcessLoad();
			Input.EndFrame();
		}

		/// <summary>Destroys what was marked this frame; a load's own OnLevelWasLoaded destroys go with it.</summary>
		static void FlushDestroys()
		{
			foreach (Object o in toDestroy.ToList()) DestroyNow(o);
			toDestroy.Clear();
		}

		internal static void Register(GameObject go) { live.Add(go); }

		internal static void Added(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && !loading && !c.gameObject.isPrefab && c.gameObject.activeInHierarchy) Wake(mb);
		}

		internal static void WakeTree(GameObject go)
		{
			if (loading || go.isPrefab || !go.activeInHierarchy) return;
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList()) if (!mb.awoken) Wake(mb);
			foreach (Transform child in go.transform) WakeTree(child.gameObject);
		}

		static void Wake(MonoBehaviour mb)
		{
			mb.awoken = true;
			Call(mb, "Awake");
			Call(mb, "Main");
		}

		static bool Runs(MonoBehaviour mb) { return mb.Alive && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy; }

		static List<MonoBehaviour> Behaviours() { return Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList(); }

		static void RunStarts()
		{
			foreach (MonoBehaviour mb in Behaviours())
				if (!mb.started && Runs(mb)) { mb.started = true; Call(mb, "Start"); }
		}

		/// <summary>Sends the message to every running script; the updates only reach scripts that have started.</summary>
		static void Broadcast(string message, bool update, params object[] args)
		{
			foreach (MonoBehaviour mb in Behaviours()) if (Runs(mb) && (mb.started || !update)) Call(mb, message, args);
		}

		/// <summary>Calls a message on one script, private ones too; a message that returns IEnumerator runs as a coroutine.</summary>
		public static object Call(MonoBehaviour mb, string message, params object[] args)
		{
			MethodInfo m = Find(mb.GetType(), message, args.Length);
			if (m == null) return null;
			object result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : args);
			IEnumerator routine = result as IEnumerator;
			if (routine != null) return StartCoroutine(mb, routine);
			return result;
		}

		static MethodInfo Find(Type type, string name, int argCount)
		{
			if (methods.TryGetValue((type, name + argCount), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
			{
				MethodInfo[] candidates = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name).ToArray();
				found = candidates.FirstOrDefault(m => m.GetParameters().Length == argCount) ?? candidates.FirstOrDefault(m => m.GetParameters().Length == 0);
			}
			return methods[(type, name + argCount)] = found;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			Step(co);
			if (!co.done) coroutines.Add(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			co.steppedFrame = frameCount;
			co.waitingFor = null;
			if (!co.routine.MoveNext()) { co.done = true; return; }
			object current = co.routine.Current;
			WaitForSeconds wait = current as WaitForSeconds;
			if (wait != null) co.resumeAt = time + wait.seconds - 1e-5;
			else if (current is IEnumerator) co.waitingFor = StartCoroutine(co.owner, (IEnumerator)current);
			else if (current is Coroutine) co.waitingFor = (Coroutine)current;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToList())
			{
				if (!co.owner.Alive || !co.owner.gameObject.activeInHierarchy) co.done = true;
				if (co.done || co.steppedFrame == frameCount || co.resumeAt > time) continue;
				if (co.waitingFor != null && !co.waitingFor.done) continue;
				Step(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float rate)
		{
			invokes.Add(new Invocation { owner = owner, method = method, at = time + delay - 1e-5, rate = rate });
		}

		static void RunInvokes()
		{
			foreach (Invocation inv in invokes.ToList())
			{
				if (!inv.owner.Alive) { invokes.Remove(inv); continue; }
				if (inv.at > time) continue;
				if (inv.rate > 0) inv.at += inv.rate; else invokes.Remove(inv);
				Call(inv.owner, inv.method);
			}
		}

		/// <summary>A press over a collider sends OnMouseDown to its object; the release sends OnMouseUp to the same object.</summary>
		static void MouseMessages()
		{
			if (Input.GetMouseButtonDown(0) && Camera.main != null)
			{
				RaycastHit hit;
				mouseTarget = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, float.MaxValue) ? hit.collider.gameObject : null;
				if (mouseTarget != null) mouseTarget.SendMessage("OnMouseDown");
			}
			if (Input.GetMouseButtonUp(0) && mouseTarget != null)
			{
				GameObject target = mouseTarget;
				mouseTarget = null;
				target.SendMessage("OnMouseUp");
			}
		}

		internal static void Destroy(Object obj)
		{
			if (!ReferenceEquals(obj, null)) toDestroy.Add(obj);
		}

		/// <summary>
		/// Destroying sends no OnDestroy or OnDisable, which Unity sends to each script of the
		/// object. A destroyed component also stays in its object's list with only a flag set,
		/// while Unity removes it.
		/// </summary>
		static void DestroyNow(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null) { obj.destroyed = true; return; }
			foreach (Transform child in go.transform) DestroyNow(child.gameObject);
			go.destroyed = true;
			if (go.transform.parent != null) go.transform.parent = null;
			live.Remove(go);
		}

		internal static void LoadLevel(int index) { pendingLevel = index; }

		internal static int SceneIndex(string name) { return Array.FindIndex(scenes, s => s.name == name); }

		static void ProcessLoad()
		{
			if (pendingLevel < 0) return;
			int level = pendingLevel;
			pendingLevel = -1;
			foreach (GameObject go in Live().Where(g => !g.transform.root.gameObject.kept && g.transform.parent == null)) DestroyNow(go);
			coroutines.RemoveAll(c => !c.owner.Alive);
			Application.loadedLevel = level;
			loading = true;
			try { scenes[level].build(); }
			finally { loading = false; }
			foreach (GameObject go in Live()) WakeTree(go);
			Broadcast("OnLevelWasLoaded", false, level);
			FlushDestroys();
		}

		/// <summary>Copies the object with its children and components; references inside the copy point into the copy.</summary>
		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map);
			foreach (KeyValuePair<Object, Object> pair in map.ToList())
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			WakeTree(copy);
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name, false) { tag = source.tag, activeSelfValue = source.activeSelf };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.rotation = source.transform.rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Skip(1))
			{
				Component added = (Component)Activator.CreateInstance(c.GetType());
				added.gameObject = copy;
				copy.components.Add(added);
				map[c] = added;
			}
			foreach (Transform child in source.transform) CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static void CopyFields(Component source, Component copy, Dictionary<Object, Object> map)
		{
			// Every instance field declared below MonoBehaviour is copied, private and
			// non-serialized ones too. Unity's Instantiate copies only the serialized fields, and
			// the rest keep the values a new instance gets.
			for (Type t = source.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(copy, Remap(f.GetValue(source), map));
			if (source is Behaviour) ((Behaviour)copy).enabled = ((Behaviour)source).enabled;
			copy.Cloned();
		}

		/// <summary>
		/// Only engine objects and arrays of them are remapped. Any other reference, such as a list
		/// or an array of numbers, ends up shared between the original and the copy, while a Unity
		/// copy does not share such values with its original.
		/// </summary>
		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (!ReferenceEquals(o, null)) return map.TryGetValue(o, out Object mapped) ? mapped : o;
			Array array = value as Array;
			if (array == null || !typeof(Object).IsAssignableFrom(array.GetType().GetElementType())) return value;
			Array result = (Array)array.Clone();
			for (int i = 0; i < result.Length; i++) result.SetValue(Remap(result.GetValue(i), map), i);
			return result;
		}
	}
}
