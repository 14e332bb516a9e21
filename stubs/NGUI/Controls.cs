// Stand-in for NGUI (Tasharen's UI widget library): buttons, toggles, sliders, inputs, popup lists, scroll views,
// grids and the UI camera. Written from the callers. NGUI's input sends OnClick/OnPress... to the object;
// the controls answer those by changing their state and running their EventDelegate lists.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();
	public UIEventListener.VoidDelegate onDoubleClick;

	// optional click throttle: with mEditorStartInterval on, clicks closer than mClickIntervalTime
	// seconds to the last accepted one are dropped (mClickIntervalKey names the game's notice for it)
	public bool mEditorStartInterval = false;
	public float mClickIntervalTime = 0f;
	public string mClickIntervalKey = "";
	[System.NonSerialized] float mLastClickTime = -1f;

	bool mIsEnabled = true;
	string mNormalSprite, mHoverSprite, mPressedSprite, mDisabledSprite;

	// the sprite the button shows its state on: the one on the button's own object
	UISprite stateSprite { get { return GetComponent<UISprite>(); } }

	void ShowState()
	{
		UISprite sp = stateSprite;
		if (sp == null) return;
		string name = mIsEnabled ? mNormalSprite : mDisabledSprite;
		if (!string.IsNullOrEmpty(name)) sp.spriteName = name;
	}

	public string normalSprite
	{
		get { if (mNormalSprite == null) { UISprite sp = stateSprite; mNormalSprite = sp != null ? sp.spriteName : ""; } return mNormalSprite; }
		set { mNormalSprite = value; if (mIsEnabled) ShowState(); }
	}
	public string hoverSprite { get { return mHoverSprite ?? ""; } set { mHoverSprite = value; } }
	public string pressedSprite { get { return mPressedSprite ?? ""; } set { mPressedSprite = value; } }
	public string disabledSprite { get { return mDisabledSprite ?? ""; } set { mDisabledSprite = value; if (!mIsEnabled) ShowState(); } }

	// a disabled button ignores clicks and shows its disabled sprite
	public bool isEnabled
	{
		get { return enabled && mIsEnabled; }
		set
		{
			if (mIsEnabled == value) return;
			if (mNormalSprite == null) { _ = normalSprite; }
			mIsEnabled = value;
			ShowState();
		}
	}

	protected virtual void OnClick()
	{
		if (!isEnabled) return;
		if (mEditorStartInterval && mClickIntervalTime > 0f)
		{
			float now = Time.realtimeSinceStartup;
			if (mLastClickTime >= 0f && now - mLastClickTime < mClickIntervalTime) return;
			mLastClickTime = now;
		}
		EventDelegate.Execute(onClick);
	}

	protected virtual void OnDoubleClick()
	{
		if (isEnabled && onDoubleClick != null) onDoubleClick(gameObject);
	}
}

public class UIImageButton : MonoBehaviour
{
}

public class UIButtonScale : MonoBehaviour
{
}

// a check box, or a radio button when group is not 0 (turning one on turns the others of the group off).
// Until the toggle starts, a value set only becomes its start value; on Start it takes that value and
// announces it through onChange; afterwards every value set runs onChange (an unchanged value too,
// except from inside the toggle's own onChange).
public class UIToggle : MonoBehaviour
{
	static List<UIToggle> list = new List<UIToggle>();

	public int group = 0;
	public bool startsActive = false;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	// runtime state, not copied to clones (they start again)
	[System.NonSerialized] bool mIsActive = false;
	[System.NonSerialized] bool mStarted = false;
	[System.NonSerialized] bool mNotifying = false;

	public UIToggle() { list.Add(this); }

	public bool value { get { return mIsActive; } set { Set(value); } }

	public void Set(bool state)
	{
		if (!mStarted)
		{
			mIsActive = state;
			startsActive = state;
			return;
		}
		if (mIsActive == state) return;
		mIsActive = state;
		if (state) TurnOffGroup();
		Notify();
	}

	void Notify()
	{
		bool before = mNotifying;
		mNotifying = true;
		try { EventDelegate.Execute(onChange); }
		finally { mNotifying = before; }
	}

	void TurnOffGroup()
	{
		if (group == 0) return;
		UIToggle[] all = list.ToArray();
		for (int i = 0; i < all.Length; ++i)
			if (all[i] != this && all[i].group == group && all[i].mIsActive) all[i].Set(false);
	}

	void Start()
	{
		if (mStarted) return;
		mStarted = true;
		mIsActive = startsActive;
		if (mIsActive) TurnOffGroup();
		Notify();
	}

	void OnDestroy() { list.Remove(this); }

	// a click flips a check box and turns a radio button on
	protected virtual void OnClick()
	{
		if (!enabled) return;
		if (group != 0 && mIsActive) return;
		Set(!mIsActive);
	}
}

public class UIProgressBar : MonoBehaviour
{
	public List<EventDelegate> onChange = new List<EventDelegate>();

	float mValue = 1f;

	// 0..1; a change runs onChange
	public float value
	{
		get { return mValue; }
		set
		{
			value = Mathf.Clamp01(value);
			if (mValue == value) return;
			mValue = value;
			EventDelegate.Execute(onChange);
		}
	}
}

public class UISlider : UIProgressBar
{
	public delegate void OnDragFinished();

	public OnDragFinished onDragFinished;

	// the thumb was let go
	protected virtual void OnPress(bool isPressed)
	{
		if (!isPressed && enabled && onDragFinished != null) onDragFinished();
	}

	// dragged along: the value moves by the part of the widget's width the finger went over
	protected virtual void OnDrag(Vector2 delta)
	{
		UIWidget widget = GetComponent<UIWidget>();
		if (enabled && widget != null && widget.width > 0) value += delta.x / widget.width;
	}
}

public class UIInput : MonoBehaviour
{
	public enum KeyboardType { Default, NumbersAndPunctuation, Number }

	// the input whose onChange is running
	public static UIInput current;

	public UILabel label;
	public KeyboardType keyboardType = KeyboardType.Default;
	public int characterLimit = 0;
	public bool isSelected;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	string mValue = "";
	string mDefaultText;

	// shown in the label while the value is empty
	public string defaultText
	{
		get { if (mDefaultText == null) mDefaultText = label != null ? label.text : ""; return mDefaultText; }
		set { mDefaultText = value ?? ""; UpdateLabel(); }
	}

	// the typed text (cut to characterLimit); a change runs onChange with current set to this input,
	// unless an onChange is running already (NGUI's ExecuteOnChange: a value set there runs none)
	public string value
	{
		get { return mValue; }
		set
		{
			value = value ?? "";
			if (characterLimit > 0 && value.Length > characterLimit) value = value.Substring(0, characterLimit);
			if (mValue == value) return;
			if (mDefaultText == null) { _ = defaultText; }
			mValue = value;
			UpdateLabel();
			if (current != null) return;
			current = this;
			try { EventDelegate.Execute(onChange); }
			finally { current = null; }
		}
	}

	void UpdateLabel()
	{
		if (label != null) label.text = string.IsNullOrEmpty(mValue) ? defaultText : mValue;
	}
}

public class UIPopupList : MonoBehaviour
{
	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();

	string mSelected;
	[System.NonSerialized] bool mNotifying;

	// the chosen item; setting it runs onChange (an unchanged value too, except from inside onChange)
	public string value
	{
		get { return mSelected; }
		set
		{
			if (mSelected == value && mNotifying) return;
			mSelected = value;
			bool before = mNotifying;
			mNotifying = true;
			try { EventDelegate.Execute(onChange); }
			finally { mNotifying = before; }
		}
	}

	public void Clear() { items.Clear(); }

	public void AddItem(string text) { items.Add(text); }

	// as NGUI's: with nothing chosen at the start, the first item is chosen
	void Start()
	{
		if (string.IsNullOrEmpty(mSelected) && items.Count > 0) value = items[0];
	}
}

// scrolls by moving its panel's transform and the panel's clip offset the other way
public class UIScrollView : MonoBehaviour
{
	public enum Movement { Horizontal, Vertical }

	public delegate void OnDragNotification();

	public Movement movement = Movement.Horizontal;
	public bool restrictWithinPanel = true;
	public OnDragNotification onDragStarted;

	// where the scroll view sits in its parent
	public Vector3 LocalPosition { get { return transform.localPosition; } set { transform.localPosition = value; } }

	// back to the start: the panel's offset is undone
	public void ResetPosition()
	{
		UIPanel panel = GetComponent<UIPanel>();
		if (panel == null) return;
		SpringPanel sp = GetComponent<SpringPanel>();
		if (sp != null) sp.enabled = false;
		Vector2 offset = panel.clipOffset;
		Vector3 pos = transform.localPosition;
		pos.x += offset.x;
		pos.y += offset.y;
		transform.localPosition = pos;
		panel.clipOffset = Vector2.zero;
	}

	// no scroll bars are drawn, so none to move
	public void UpdateScrollbars(bool recalculateBounds) { }

	[System.NonSerialized] bool mDragging;

	protected virtual void OnPress(bool isPressed) { if (isPressed) mDragging = false; }

	// a drag moves the content along the scroll direction; the first drag of a press runs onDragStarted
	protected virtual void OnDrag(Vector2 delta)
	{
		if (!enabled) return;
		if (!mDragging)
		{
			mDragging = true;
			if (onDragStarted != null) onDragStarted();
		}
		if (movement == Movement.Horizontal) delta.y = 0f;
		else delta.x = 0f;
		Vector3 pos = transform.localPosition;
		pos.x += delta.x;
		pos.y += delta.y;
		transform.localPosition = pos;
		UIPanel panel = GetComponent<UIPanel>();
		if (panel != null) panel.clipOffset = panel.clipOffset - delta;
	}
}

public class UIDragScrollView : MonoBehaviour
{
}

// moves a panel towards target a bit each frame (strength: how fast), shifting its clip offset with it
public class SpringPanel : MonoBehaviour
{
	public Vector3 target = Vector3.zero;
	public float strength = 10f;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		Vector3 before = transform.localPosition;
		float t = strength > 0f ? 1f - (float)System.Math.Exp(-strength * Time.deltaTime) : 0f;
		Vector3 after = Vector3.Lerp(before, target, t);
		if ((target - after).sqrMagnitude < 0.01f)
		{
			after = target;
			enabled = false;
		}
		transform.localPosition = after;
		UIPanel panel = GetComponent<UIPanel>();
		if (panel != null)
		{
			Vector2 offset = panel.clipOffset;
			offset.x -= after.x - before.x;
			offset.y -= after.y - before.y;
			panel.clipOffset = offset;
		}
	}
}

public class UIGrid : MonoBehaviour
{
	// the grid's children, in order
	public List<Transform> GetChildList()
	{
		List<Transform> children = new List<Transform>();
		Transform t = transform;
		for (int i = 0; i < t.childCount; ++i) children.Add(t.GetChild(i));
		return children;
	}
}

public class UIPlaySound : MonoBehaviour
{
	// no audio is played here
	public void Play() { }
}

// plays the tweens on tweenTarget (its own object when unset)
public class UIPlayTween : MonoBehaviour
{
	public GameObject tweenTarget;

	public void Play(bool forward)
	{
		GameObject go = tweenTarget != null ? tweenTarget : gameObject;
		UITweener[] tweens = go.GetComponents<UITweener>();
		for (int i = 0; i < tweens.Length; ++i) tweens[i].Play(forward);
	}
}

// the camera UI events go through; the touch being handled and where the last ray hit
public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 pos;
		public GameObject pressed;
	}

	public delegate bool CanPress(int code, GameObject currentObj);

	static List<UICamera> list = new List<UICamera>();

	public static Camera currentCamera;
	public static MouseOrTouch currentTouch;
	public static int currentTouchID = -1;
	public static UICamera eventHandler;
	public static Vector3 lastWorldPosition = Vector3.zero;
	public static RaycastHit lastHit;

	public float rangeDistance = -1f;
	public int eventReceiverMask = -1;
	public CanPress onCanPress;

	// the camera of the first UI camera
	public static Camera mainCamera { get { return list.Count > 0 ? list[0].GetComponent<Camera>() : null; } }

	void Awake()
	{
		list.Add(this);
		if (eventHandler == null) eventHandler = this;
		if (currentCamera == null) currentCamera = GetComponent<Camera>();
	}

	void OnDestroy()
	{
		list.Remove(this);
		if (eventHandler == this) eventHandler = list.Count > 0 ? list[0] : null;
		if (currentCamera != null && currentCamera == GetComponent<Camera>()) currentCamera = mainCamera;
	}
}
