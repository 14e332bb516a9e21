using System;
using UnityEngine;

/// <summary>
/// Owns the player's movement input: one CustomJoystickInput object kept across scenes, made at
/// start-up, and the choice between tap-to-move and the virtual joystick.
/// </summary>
public class CustomManager : Singleton<CustomManager>
{
    private const string TouchMoveKey = "T3SS.PLAYERTOUCHMOVE";

    private CustomJoystickInput mJoystickInput;

    /// <summary>
    /// The joystick and touch input; null until Init has run.
    /// </summary>
    public CustomJoystickInput CustomJoystickInput
    {
        get { return mJoystickInput; }
    }

    /// <summary>
    /// Makes the input object once and applies the stored movement choice. Repeated calls keep the
    /// existing object.
    /// </summary>
    public void Init()
    {
        if (mJoystickInput == null)
        {
            GameObject go = new GameObject("CustomJoystickInput");
            UnityEngine.Object.DontDestroyOnLoad(go);
            mJoystickInput = go.AddComponent<CustomJoystickInput>();
            mJoystickInput.UpdateScreen(Screen.width, Screen.height);
        }
        mJoystickInput.SetTouchMove(SysSetPlayerPrefsManager.Instance.GetSysConfigBool(TouchMoveKey));
    }

    /// <summary>
    /// true: tapping the ground moves the user; false: the virtual joystick does. The choice is
    /// stored, given to the user controller and to the input object.
    /// </summary>
    public void SetTouchMove(bool isTouch)
    {
        SysSetPlayerPrefsManager.Instance.SetSysConfigBool(TouchMoveKey, isTouch);
        FenteDex.UserController.GetInstance().IsTouchMove = isTouch;
        if (mJoystickInput != null)
        {
            mJoystickInput.SetTouchMove(isTouch);
        }
    }
}
