// Stand-in for EasyTouch (Hedgehog Team's touch and gesture asset for Unity). Written from the callers.
// There is no touch screen here, so no gesture ever comes; the events hold their handlers. The joystick
// pad is held only by the host's drag command (Hold, Release).
using UnityEngine;

// one touch as EasyTouch reports it
public class Gesture
{
	public Vector2 position;
}

public class EasyTouch : MonoBehaviour
{
	public delegate void TouchDownHandler(Gesture gesture);
	public delegate void TouchUpHandler(Gesture gesture);
	public delegate void LongTapStartHandler(Gesture gesture);
	public delegate void LongTapHandler(Gesture gesture);
	public delegate void LongTapEndHandler(Gesture gesture);

	public static event TouchDownHandler On_TouchDown;
	public static event TouchUpHandler On_TouchUp;
	public static event LongTapStartHandler On_LongTapStart;
	public static event LongTapHandler On_LongTap;
	public static event LongTapEndHandler On_LongTapEnd;

	// whether touches are read at all
	public bool enable = true;

	// the camera gestures are picked through
	public Camera mainCamera;

	public void SetMainCamera(Camera cam)
	{
		mainCamera = cam;
	}
}

// the joystick's state as EasyJoystick reports it
public class MovingJoystick
{
	public Vector2 joystickAxis;
}

public class EasyJoystick : MonoBehaviour
{
	public delegate void JoystickMoveHandler(MovingJoystick move);

	public static event JoystickMoveHandler On_JoystickMove;

	// how far (pixels) the finger moves from the pad's centre for a full axis
	public const float ZoneRadius = 100f;

	// the finger's offset from where it pressed, while it holds the pad
	static Vector2? held;
	static int reported = -1;

	public bool enable = true;

	// the finger presses the pad (or moves on it) at offset pixels from where it pressed
	public static void Hold(Vector2 offset) { held = offset; }

	public static void Release() { held = null; }

	// true while a finger holds the joystick
	public bool onVirtualJoystick()
	{
		return enable && held.HasValue;
	}

	// each frame a held pad reports its axis (the offset over the zone's radius, at most 1 long),
	// once: there is one finger for all pads
	void Update()
	{
		if (!onVirtualJoystick() || held.Value == Vector2.zero || On_JoystickMove == null || reported == Time.frameCount) return;
		reported = Time.frameCount;
		MovingJoystick move = new MovingJoystick();
		Vector2 axis = held.Value / ZoneRadius;
		move.joystickAxis = axis.magnitude > 1f ? axis.normalized : axis;
		On_JoystickMove(move);
	}
}
