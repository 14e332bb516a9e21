// Stand-in for UnityEngine (Unity's engine API): the player loop that calls the scripts' messages
// (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnDisable, OnDestroy) by reflection, runs coroutines
// and Invoke, and destroys at the end of the frame. Written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		const int PhaseFixed = 0, PhaseUpdate = 1, PhaseCoroutines = 2, PhaseEndOfFrame = 3;

		// every script that has had its Awake, in Awake order
		static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		static readonly List<Invocation> s_invokes = new List<Invocation>();
		static readonly List<KeyValuePair<Object, float>> s_pendingDestroy = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<(Type, string, Type), MethodInfo> s_methods = new Dictionary<(Type, string, Type), MethodInfo>();

		static int s_frame;
		static bool s_quitSent;
		// frame * 4 + phase: when each coroutine last ran, so a wait ends no earlier than Unity's would
		static int s_stamp = PhaseEndOfFrame;

		// One frame: time moves on by 1/targetFrameRate (1/30 s when unset), then Start for new scripts,
		// FixedUpdate, Update, Invoke, coroutines, LateUpdate, end-of-frame coroutines, and pending Destroys;
		// after Application.Quit, OnApplicationQuit once.
		public static void RunFrame()
		{
			int rate = Application.targetFrameRate;
			// The step is set by the target frame rate alone, whereas Unity's frame time follows
			// how long the frame really took.
			Time.Advance(rate > 0 ? 1f / rate : 1f / 30f);
			s_frame++;

			s_stamp = s_frame * 4 + PhaseFixed;
			RunStarts();
			// Exactly one FixedUpdate runs per frame here, whereas Unity runs as many fixed steps
			// as fit into the elapsed time, which can be none or several.
			Broadcast("FixedUpdate");
			Resume(PhaseFixed);

			s_stamp = s_frame * 4 + PhaseUpdate;
			RunStarts();
			Broadcast("Update");
			RunInvokes();

			s_stamp = s_frame * 4 + PhaseCoroutines;
			Resume(PhaseCoroutines);
			Broadcast("LateUpdate");

			s_stamp = s_frame * 4 + PhaseEndOfFrame;
			Resume(PhaseEndOfFrame);
			RunDestroys();
			s_behaviours.RemoveAll(b => b.m_destroyed);
			GameObject.s_live.RemoveAll(g => g.m_destroyed);
			QuitIfAsked();
		}

		static void QuitIfAsked()
		{
			if (Application.isPlaying || s_quitSent) return;
			s_quitSent = true;
			foreach (MonoBehaviour mb in s_behaviours.ToArray())
				if (!mb.m_destroyed) Message(mb, "OnApplicationQuit");
		}

		// frames in a row, each no earlier than its time as the player paces them (so answers from the
		// network arrive within the frames they would); stops early once Application.Quit has been called
		public static void Run(int frames)
		{
			System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
			float start = Time.time;
			for (int i = 0; i < frames && Application.isPlaying; i++)
			{
				RunFrame();
				int ahead = (int)((Time.time - start) * 1000 - clock.ElapsedMilliseconds);
				if (ahead > 0) System.Threading.Thread.Sleep(ahead);
			}
			QuitIfAsked();
		}

		static bool Live(MonoBehaviour mb) { return !mb.m_destroyed && mb.m_onEnableCalled; }

		static void RunStarts()
		{
			foreach (MonoBehaviour mb in s_behaviours.ToArray())
			{
				if (mb.m_started || !Live(mb)) continue;
				mb.m_started = true;
				IEnumerator routine = Message(mb, "Start") as IEnumerator;
				if (routine != null) StartCoroutine(mb, routine, "Start");
			}
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour mb in s_behaviours.ToArray())
				if (mb.m_started && Live(mb)) Message(mb, message);
		}

		// ---- messages

		static object Message(MonoBehaviour mb, string message)
		{
			MethodInfo m = FindMessage(mb.GetType(), message);
			return m == null ? null : Call(mb, m, null);
		}

		// the script's own method of that name without parameters, private ones and those of base scripts too
		internal static MethodInfo FindMessage(Type type, string name)
		{
			var key = (type, name, typeof(void));
			MethodInfo found;
			if (s_methods.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == 0) { found = m; break; }
			s_methods[key] = found;
			return found;
		}

		// for SendMessage and StartCoroutine(string, value): a method taking the value, else one taking nothing
		internal static MethodInfo FindMethod(Type type, string name, object value)
		{
			var key = (type, name, value == null ? null : value.GetType());
			MethodInfo found;
			if (s_methods.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name || m.IsGenericMethodDefinition) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) { found = m; break; }
				}
			if (found == null) found = FindMessage(type, name);
			s_methods[key] = found;
			return found;
		}

		// a script's exception is logged and the loop goes on, as in Unity
		internal static object Call(MonoBehaviour mb, MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(mb, args);
			}
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException ?? e);
				return null;
			}
		}

		static void LogException(Exception e)
		{
			Debug.LogException(e);
		}

		// ---- activation

		internal static void Added(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || !c.m_gameObject.activeInHierarchy) return;
			Awake(mb);
			if (mb.m_enabled && !mb.m_destroyed && mb.m_gameObject.activeInHierarchy && !mb.m_onEnableCalled) Enable(mb);
		}

		static void Awake(MonoBehaviour mb)
		{
			mb.m_awoken = true;
			s_behaviours.Add(mb);
			Message(mb, "Awake");
		}

		static void Enable(MonoBehaviour mb)
		{
			mb.m_onEnableCalled = true;
			Message(mb, "OnEnable");
		}

		static void Disable(MonoBehaviour mb)
		{
			mb.m_onEnableCalled = false;
			Message(mb, "OnDisable");
		}

		// a fresh Instantiate copy: Awake and OnEnable for what is active
		internal static void Activate(GameObject go)
		{
			if (go.activeInHierarchy) WalkActivate(go);
		}

		internal static void ActivityChanged(GameObject go, bool wasActive)
		{
			bool now = go.activeInHierarchy;
			if (now == wasActive) return;
			if (now) WalkActivate(go);
			else WalkDeactivate(go);
		}

		static void WalkActivate(GameObject go)
		{
			foreach (Component c in go.m_components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.m_destroyed || !go.activeInHierarchy) continue;
				if (!mb.m_awoken) Awake(mb);
				if (mb.m_enabled && !mb.m_destroyed && !mb.m_onEnableCalled && go.activeInHierarchy) Enable(mb);
			}
			foreach (Transform t in go.transform.m_children.ToArray())
				if (t.m_gameObject.m_activeSelf && !t.m_gameObject.m_destroyed) WalkActivate(t.m_gameObject);
		}

		static void WalkDeactivate(GameObject go)
		{
			foreach (Component c in go.m_components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null) continue;
				if (mb.m_onEnableCalled) Disable(mb);
				StopCoroutines(mb, null);
			}
			foreach (Transform t in go.transform.m_children.ToArray())
				if (t.m_gameObject.m_activeSelf) WalkDeactivate(t.m_gameObject);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null || !mb.m_awoken || mb.m_destroyed || !mb.m_gameObject.activeInHierarchy) return;
			if (mb.m_enabled && !mb.m_onEnableCalled) Enable(mb);
			else if (!mb.m_enabled && mb.m_onEnableCalled) Disable(mb);
		}

		// ---- destroying

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			s_pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		static void RunDestroys()
		{
			float now = Time.time;
			KeyValuePair<Object, float>[] due = s_pendingDestroy.FindAll(p => p.Value <= now).ToArray();
			s_pendingDestroy.RemoveAll(p => p.Value <= now);
			foreach (KeyValuePair<Object, float> p in due) DestroyNow(p.Key);
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.m_destroyed) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				List<GameObject> tree = new List<GameObject>();
				Collect(go, tree);
				foreach (GameObject g in tree)
					foreach (Component c in g.m_components.ToArray())
						if (c is MonoBehaviour && ((MonoBehaviour)c).m_onEnableCalled) Disable((MonoBehaviour)c);
				foreach (GameObject g in tree)
					foreach (Component c in g.m_components.ToArray())
						if (c is MonoBehaviour && ((MonoBehaviour)c).m_awoken && !c.m_destroyed) Message((MonoBehaviour)c, "OnDestroy");
				Transform t = go.transform;
				if (t.m_parent != null) t.m_parent.m_children.Remove(t);
				t.m_parent = null;
				foreach (GameObject g in tree)
				{
					foreach (Component c in g.m_components) Gone(c);
					g.m_destroyed = true;
				}
				return;
			}
			Component comp = obj as Component;
			if (comp != null)
			{
				if (comp is Transform)
				{
					Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
					return;
				}
				MonoBehaviour mb = comp as MonoBehaviour;
				if (mb != null)
				{
					if (mb.m_onEnableCalled) Disable(mb);
					if (mb.m_awoken) Message(mb, "OnDestroy");
				}
				if (comp.m_gameObject != null) comp.m_gameObject.m_components.Remove(comp);
				Gone(comp);
				return;
			}
			obj.m_destroyed = true;
		}

		static void Collect(GameObject go, List<GameObject> tree)
		{
			tree.Add(go);
			foreach (Transform t in go.transform.m_children) Collect(t.m_gameObject, tree);
		}

		static void Gone(Component c)
		{
			c.m_destroyed = true;
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			StopCoroutines(mb, null);
			s_invokes.RemoveAll(i => i.owner == mb);
		}

		// ---- coroutines

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string methodName)
		{
			if (routine == null) throw new NullReferenceException("StartCoroutine: routine is null");
			if (mb.m_destroyed || mb.m_gameObject == null || !mb.m_gameObject.activeInHierarchy)
			{
				// This stub logs a warning here, whereas Unity reports this as an error; in both,
				// no coroutine starts and null is returned.
				Debug.LogWarning("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(mb, routine, methodName);
			s_coroutines.Add(c);
			Step(c);
			return c;
		}

		// runs the routine to its next yield and notes what it waits for
		static void Step(Coroutine c)
		{
			c.m_stamp = s_stamp;
			c.m_child = null;
			bool more;
			try
			{
				more = c.m_routine.MoveNext();
			}
			catch (Exception e)
			{
				LogException(e);
				more = false;
			}
			if (c.m_done) return;
			if (!more)
			{
				Finish(c);
				return;
			}
			object y = c.m_routine.Current;
			c.m_wait = y;
			if (y is WaitForSeconds) c.m_until = Time.time + ((WaitForSeconds)y).m_seconds;
			else if (y is Coroutine) c.m_child = (Coroutine)y;
			else if (y is IEnumerator && !(y is IWaitable))
			{
				Coroutine child = new Coroutine(c.m_owner, (IEnumerator)y, null);
				s_coroutines.Add(child);
				c.m_child = child;
				Step(child);
			}
		}

		static void Finish(Coroutine c)
		{
			c.m_done = true;
			s_coroutines.Remove(c);
		}

		static bool Ready(Coroutine c, int phase)
		{
			object w = c.m_wait;
			if (w is WaitForEndOfFrame) return phase == PhaseEndOfFrame;
			if (w is WaitForFixedUpdate) return phase == PhaseFixed;
			if (phase != PhaseCoroutines) return false;
			if (c.m_child != null) return c.m_child.m_done;
			if (c.m_stamp >= s_frame * 4) return false;
			if (w is WaitForSeconds) return Time.time >= c.m_until;
			if (w is IWaitable) return !((IWaitable)w).keepWaiting;
			return true;
		}

		static void Resume(int phase)
		{
			bool again = true;
			for (int pass = 0; again && pass < 100; pass++)
			{
				again = false;
				foreach (Coroutine c in s_coroutines.ToArray())
				{
					if (c.m_done) continue;
					// a parent whose child ended in this pass goes on in the next pass
					if (pass > 0 && c.m_child == null) continue;
					if (c.m_stamp >= s_stamp && c.m_child == null) continue;
					if (!Ready(c, phase)) continue;
					Step(c);
					again = true;
				}
			}
		}

		// the owner's coroutines started from that routine, that Coroutine or that method name (all when all are null)
		internal static void StopCoroutines(MonoBehaviour mb, object which)
		{
			foreach (Coroutine c in s_coroutines.ToArray())
			{
				if (c.m_owner != mb) continue;
				if (which == null || which == c || which == c.m_routine || (which is string && (string)which == c.m_methodName))
					Finish(c);
			}
		}

		// ---- Invoke

		internal sealed class Invocation
		{
			internal MonoBehaviour owner;
			internal string name;
			internal MethodInfo method;
			internal float time;
			internal float rate;
		}

		internal static void Invoke(MonoBehaviour mb, string name, float delay, float rate)
		{
			MethodInfo m = FindMessage(mb.GetType(), name);
			if (m == null)
			{
				Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + name + " couldn't be called.");
				return;
			}
			s_invokes.Add(new Invocation { owner = mb, name = name, method = m, time = Time.time + delay, rate = rate });
		}

		internal static void CancelInvoke(MonoBehaviour mb, string name)
		{
			s_invokes.RemoveAll(i => i.owner == mb && (name == null || i.name == name));
		}

		internal static bool IsInvoking(MonoBehaviour mb, string name)
		{
			return s_invokes.Exists(i => i.owner == mb && (name == null || i.name == name));
		}

		static void RunInvokes()
		{
			float now = Time.time;
			foreach (Invocation i in s_invokes.ToArray())
			{
				if (i.time > now || !s_invokes.Contains(i)) continue;
				if (i.owner.m_destroyed) { s_invokes.Remove(i); continue; }
				if (i.rate > 0f) i.time += i.rate;
				else s_invokes.Remove(i);
				Call(i.owner, i.method, null);
			}
		}
	}
}
