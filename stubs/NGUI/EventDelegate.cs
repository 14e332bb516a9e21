// Stand-in for NGUI (Tasharen's UI widget library): EventDelegate lists, UIEventListener and BetterList. Written from the callers.
using System.Collections.Generic;
using UnityEngine;

// One callback in a widget's list (onClick, onChange, onFinished...). The game's NGUI binds plain
// callbacks and callbacks that carry an int or ulong given when the delegate was set.
public class EventDelegate
{
	public delegate void Callback();
	public delegate void CallbackByParameter(int param);
	public delegate void CallbackByParameterEx(ulong param);

	Callback mCallback;
	CallbackByParameter mIntCallback;
	int mIntParam;
	CallbackByParameterEx mULongCallback;
	ulong mULongParam;

	public EventDelegate(Callback call) { mCallback = call; }
	public EventDelegate(CallbackByParameter call, int param) { mIntCallback = call; mIntParam = param; }
	public EventDelegate(CallbackByParameterEx call, ulong param) { mULongCallback = call; mULongParam = param; }

	public bool isValid { get { return mCallback != null || mIntCallback != null || mULongCallback != null; } }

	public void Execute()
	{
		if (mCallback != null) mCallback();
		else if (mIntCallback != null) mIntCallback(mIntParam);
		else if (mULongCallback != null) mULongCallback(mULongParam);
	}

	bool Calls(Callback call) { return mCallback != null && mCallback.Equals(call); }

	// runs every delegate of the list, over a copy so a callback may change the list
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null || list.Count == 0) return;
		EventDelegate[] copy = list.ToArray();
		for (int i = 0; i < copy.Length; ++i)
			if (copy[i] != null) copy[i].Execute();
	}

	// Set replaces what the list held by the one callback
	public static EventDelegate Set(List<EventDelegate> list, Callback callback) { return Replace(list, new EventDelegate(callback)); }
	public static EventDelegate Set(List<EventDelegate> list, CallbackByParameter callback, int param) { return Replace(list, new EventDelegate(callback, param)); }
	public static EventDelegate Set(List<EventDelegate> list, CallbackByParameterEx callback, ulong param) { return Replace(list, new EventDelegate(callback, param)); }

	static EventDelegate Replace(List<EventDelegate> list, EventDelegate del)
	{
		if (list == null) return null;
		list.Clear();
		list.Add(del);
		return del;
	}

	// Add appends the callback unless the list already calls it
	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return null;
		for (int i = 0; i < list.Count; ++i)
			if (list[i] != null && list[i].Calls(callback)) return list[i];
		EventDelegate del = new EventDelegate(callback);
		list.Add(del);
		return del;
	}
}

// Per-object event hooks: NGUI's input sends OnClick/OnPress/OnDrag... to the object and the
// listener passes them to its delegates with the object.
public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);

	public VoidDelegate onClick;
	public VoidDelegate onDoubleClick;
	public BoolDelegate onPress;
	public VectorDelegate onDrag;
	public VoidDelegate onDragEnd;

	protected virtual void OnClick() { if (onClick != null) onClick(gameObject); }
	protected virtual void OnDoubleClick() { if (onDoubleClick != null) onDoubleClick(gameObject); }
	protected virtual void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
	protected virtual void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }
	protected virtual void OnDragEnd() { if (onDragEnd != null) onDragEnd(gameObject); }

	// the object's listener, added when it has none
	public static UIEventListener Get(GameObject go)
	{
		if (go == null) return null;
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}

// NGUI's growable list: the items live in buffer[0..size).
public class BetterList<T>
{
	public T[] buffer = new T[0];
	public int size = 0;

	public T this[int i] { get { return buffer[i]; } set { buffer[i] = value; } }

	public void Add(T item)
	{
		if (size == buffer.Length) System.Array.Resize(ref buffer, size == 0 ? 8 : size * 2);
		buffer[size++] = item;
	}

	public bool Contains(T item)
	{
		return System.Array.IndexOf(buffer, item, 0, size) >= 0;
	}

	public bool Remove(T item)
	{
		int i = System.Array.IndexOf(buffer, item, 0, size);
		if (i < 0) return false;
		--size;
		System.Array.Copy(buffer, i + 1, buffer, i, size - i);
		buffer[size] = default(T);
		return true;
	}

	public void Clear() { System.Array.Clear(buffer, 0, size); size = 0; }
}
