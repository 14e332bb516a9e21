// Stand-in for EasyTouch (Hedgehog Team's touch and gesture asset for Unity). Written from the callers.
// There is no touch screen here, so no touch ever comes; the events hold their handlers.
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

	public bool enable = true;

	// true while a finger holds the joystick; no finger ever does here
	public bool onVirtualJoystick()
	{
		return false;
	}
}
