// Stand-in for EasyTouch (Hedgehog Team's touch and gesture asset for Unity). Written from the callers.
// There is no touch screen here, so no touch-down ever comes; the event holds its handlers.
using UnityEngine;

// one touch as EasyTouch reports it
public class Gesture
{
	public Vector2 position;
}

public class EasyTouch : MonoBehaviour
{
	public delegate void TouchDownHandler(Gesture gesture);

	public static event TouchDownHandler On_TouchDown;
}
