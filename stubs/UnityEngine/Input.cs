// Stand-in for UnityEngine (Unity's engine API): input; no keyboard, mouse or touch here, so nothing is ever pressed. Written from the callers.
using System;

namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0,
		Escape = 27,
		BackQuote = 96,
		Joystick1Button0 = 350,
		Joystick1Button1 = 351,
		Joystick1Button2 = 352,
		Joystick1Button3 = 353,
		Joystick1Button4 = 354,
		Joystick1Button5 = 355,
		Joystick1Button6 = 356,
		Joystick1Button7 = 357,
		Joystick1Button8 = 358,
		Joystick1Button9 = 359,
		Joystick1Button10 = 360,
		Joystick1Button11 = 361
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Vector3.zero; } }
		public static int touchCount { get { return 0; } }

		public static Touch GetTouch(int index)
		{
			throw new ArgumentException("Index out of bounds.");
		}

		public static bool GetKeyDown(KeyCode key) { return false; }
		public static bool GetKeyDown(string name) { return false; }
		public static bool GetMouseButtonUp(int button) { return false; }
	}
}
