// Stand-in for UnityEngine (Unity's engine API): Object, its null rules, Instantiate and Destroy. Written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

	public class Object
	{
		static int s_nextId;
		int m_id = ++s_nextId;
		string m_name;
		// set once the object is gone; == null is true from then on
		internal bool m_destroyed;

		public virtual string name { get { return m_name ?? string.Empty; } set { m_name = value; } }
		public HideFlags hideFlags { get; set; }

		public int GetInstanceID() { return m_id; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object other)
		{
			if (other == null) return IsNull(this);
			Object o = other as Object;
			return !ReferenceEquals(o, null) && this == o;
		}
		public override int GetHashCode() { return m_id; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		// copy for Instantiate of a non-scene object (material, texture, ...): a new id, same contents
		internal virtual Object CloneObject()
		{
			// MemberwiseClone is shallow, so the copy shares arrays, lists and class-typed field
			// values with the original. Unity's Instantiate gives a copied ScriptableObject its
			// own serialized copies of these.
			Object c = (Object)MemberwiseClone();
			c.m_id = ++s_nextId;
			c.m_destroyed = false;
			return c;
		}

		// a GameObject (or a component's GameObject) is copied with its children and components, then woken
		public static Object Instantiate(Object original)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject srcGo = original as GameObject;
			Component srcComp = original as Component;
			if (srcComp != null) srcGo = srcComp.gameObject;
			if (srcGo == null)
			{
				Object o = original.CloneObject();
				o.name = original.name + "(Clone)";
				return o;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject clone = Cloner.CloneTree(srcGo, map);
			clone.name = srcGo.name + "(Clone)";
			Cloner.CopyFields(map);
			EngineLoop.Activate(clone);
			return srcComp != null ? map[srcComp] : clone;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			EngineLoop.ScheduleDestroy(obj, t);
		}

		public static void DestroyObject(Object obj) { Destroy(obj, 0f); }

		public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }

		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
		{
			if (IsNull(obj)) return;
			// allowDestroyingAssets is ignored here, so any object is destroyed. Unity refuses to
			// destroy an asset unless that argument is true, and logs an error instead.
			EngineLoop.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (go == null && target is Component) go = ((Component)target).gameObject;
			// A child object silently makes its whole root survive here. Unity logs a warning that
			// DontDestroyOnLoad only works for root GameObjects or for components on root
			// GameObjects.
			if (go != null) go.transform.root.gameObject.m_dontDestroyOnLoad = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in GameObject.s_live.ToArray())
			{
				if (go.m_destroyed || !go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.m_components)
					if (type.IsInstanceOfType(c) && !c.m_destroyed) found.Add(c);
			}
			Array a = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) a.SetValue(found[i], i);
			return (Object[])a;
		}
	}

	// Instantiate's copying: the GameObject tree with its components, then the components' serialized fields,
	// with references into the copied tree pointed at the copies
	static class Cloner
	{
		static readonly MethodInfo s_memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		internal static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.name, false);
			go.tag = src.tag;
			go.layer = src.layer;
			go.m_activeSelf = src.m_activeSelf;
			map[src] = go;
			map[src.transform] = go.transform;
			Transform st = src.transform, ct = go.transform;
			ct.m_localPosition = st.m_localPosition;
			ct.m_localRotation = st.m_localRotation;
			ct.m_localScale = st.m_localScale;
			foreach (Component c in src.m_components)
			{
				if (c is Transform || c.m_destroyed) continue;
				Component copy = go.AddComponentInternal(c.GetType());
				if (c is Behaviour) ((Behaviour)copy).m_enabled = ((Behaviour)c).m_enabled;
				map[c] = copy;
			}
			foreach (Transform child in st.m_children)
			{
				if (child.gameObject.m_destroyed) continue;
				GameObject cc = CloneTree(child.gameObject, map);
				cc.transform.m_parent = ct;
				ct.m_children.Add(cc.transform);
			}
			return go;
		}

		internal static void CopyFields(Dictionary<Object, Object> map)
		{
			foreach (KeyValuePair<Object, Object> kv in map)
			{
				if (kv.Key is GameObject || kv.Key is Transform) continue;
				for (Type t = kv.Key.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
					CopyDeclared(t, kv.Key, kv.Value, map, 0);
			}
		}

		// the fields t declares that Unity would serialize: the game's public or [SerializeField] fields of serializable
		// types; of the stand-ins (this assembly) every field holding something serializable or a stand-in's own holder
		static void CopyDeclared(Type t, object from, object to, Dictionary<Object, Object> map, int depth)
		{
			bool engine = t.Assembly == typeof(Object).Assembly;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (f.IsLiteral || f.IsNotSerialized || !SerializableType(f.FieldType, 0, engine)) continue;
				if (!engine && (f.IsInitOnly || !f.IsPublic && !HasSerializeField(f))) continue;
				f.SetValue(to, Copy(f.GetValue(from), map, depth));
			}
		}

		static bool HasSerializeField(FieldInfo f)
		{
			return f.IsDefined(typeof(SerializeField), false);
		}

		static bool SerializableType(Type t, int depth, bool engine)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
			if (typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && depth == 0 && SerializableType(t.GetElementType(), 1, engine);
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return depth == 0 && SerializableType(t.GetGenericArguments()[0], 1, engine);
			if (t.Assembly == typeof(object).Assembly || typeof(Delegate).IsAssignableFrom(t) || t.IsInterface) return false;
			if (t.IsValueType && t.Namespace == "UnityEngine") return true;
			if (engine && t.Assembly == typeof(Object).Assembly) return true;
			return t.IsSerializable && !t.IsAbstract;
		}

		static object Copy(object v, Dictionary<Object, Object> map, int depth)
		{
			// A null field of a serializable class stays null in the copy. Unity's serializer
			// fills such a field with a new default instance instead.
			if (v == null) return null;
			Object uo = v as Object;
			if (!ReferenceEquals(uo, null))
			{
				Object c;
				return map.TryGetValue(uo, out c) ? c : uo;
			}
			Type t = v.GetType();
			if (t.IsValueType || v is string) return v;
			if (v is Array)
			{
				Array a = (Array)v;
				Array n = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(Copy(a.GetValue(i), map, depth), i);
				return n;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList l = (IList)v, n = (IList)Activator.CreateInstance(t);
				foreach (object e in l) n.Add(Copy(e, map, depth));
				return n;
			}
			// a serializable class is copied too, down to Unity's depth limit
			if (depth >= 7) return null;
			object o = t.Assembly == typeof(Object).Assembly || t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null
				? s_memberwiseClone.Invoke(v, null) : Activator.CreateInstance(t, true);
			for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
				CopyDeclared(bt, v, o, map, depth + 1);
			return o;
		}
	}
}
