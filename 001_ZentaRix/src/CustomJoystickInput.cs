using System;
using UnityEngine;

/// <summary>
/// Turns EasyTouch gestures and the EasyJoystick pad into the user's movement events: joystick
/// direction, tap, and long press (start, drag, end). The handlers are set by UserController and
/// the guide panel.
/// </summary>
public class CustomJoystickInput : MonoBehaviour
{
    public delegate void MoveDirectionHandler(Vector3 dir);
    public delegate void TouchUpHandler(Vector3 pos);
    public delegate void LongTapStartHandler(Vector3 pos);
    public delegate void LongTapMoveHandler(Vector3 pos, Vector3 startPos);
    public delegate void LongTapEndHandler(Vector3 pos, bool isOver);

    public MoveDirectionHandler OnMoveDirectionEvent;
    public TouchUpHandler OnTouchUpEvent;
    public LongTapStartHandler OnLongTapStartEvent;
    public LongTapMoveHandler OnLongTapMoveEvent;
    public LongTapEndHandler OnLongTapEndEvent;

    public EasyTouch easyTouch;
    public EasyJoystick easyJoystick;

    private bool mEnabled = true;
    private bool mTouchMove = false;
    private int mScreenWidth;
    private int mScreenHeight;
    private Vector3 mLongTapStartPos;

    void Awake()
    {
        easyTouch = gameObject.AddComponent<EasyTouch>();
        easyJoystick = gameObject.AddComponent<EasyJoystick>();
        EasyTouch.On_TouchUp += OnTouchUp;
        EasyTouch.On_LongTapStart += OnLongTapStart;
        EasyTouch.On_LongTap += OnLongTap;
        EasyTouch.On_LongTapEnd += OnLongTapEnd;
        EasyJoystick.On_JoystickMove += OnJoystickMove;
    }

    void OnDestroy()
    {
        EasyTouch.On_TouchUp -= OnTouchUp;
        EasyTouch.On_LongTapStart -= OnLongTapStart;
        EasyTouch.On_LongTap -= OnLongTap;
        EasyTouch.On_LongTapEnd -= OnLongTapEnd;
        EasyJoystick.On_JoystickMove -= OnJoystickMove;
    }

    /// <summary>
    /// Turns all touch input on or off (off while a scene loads). The joystick stays off in
    /// tap-to-move mode.
    /// </summary>
    public void EnableEasyTouch(bool enable)
    {
        mEnabled = enable;
        if (easyTouch != null)
        {
            easyTouch.enable = enable;
        }
        if (easyJoystick != null)
        {
            easyJoystick.enable = enable && !mTouchMove;
        }
    }

    /// <summary>
    /// In tap-to-move mode the joystick pad is off and the ground tap moves the user.
    /// </summary>
    public void SetTouchMove(bool isTouch)
    {
        mTouchMove = isTouch;
        if (easyJoystick != null)
        {
            easyJoystick.enable = mEnabled && !isTouch;
        }
    }

    /// <summary>
    /// The screen size after a resolution change; a long press that ends outside it is not over
    /// the screen.
    /// </summary>
    public void UpdateScreen(int width, int height)
    {
        mScreenWidth = width;
        mScreenHeight = height;
    }

    private void OnJoystickMove(MovingJoystick move)
    {
        if (!mEnabled || mTouchMove || OnMoveDirectionEvent == null)
            return;
        // The pad's up is forward on the ground.
        OnMoveDirectionEvent(new Vector3(move.joystickAxis.x, 0f, move.joystickAxis.y));
    }

    private void OnTouchUp(Gesture gesture)
    {
        if (!mEnabled || OnTouchUpEvent == null)
            return;
        OnTouchUpEvent(ToScreen(gesture));
    }

    private void OnLongTapStart(Gesture gesture)
    {
        if (!mEnabled)
            return;
        mLongTapStartPos = ToScreen(gesture);
        if (OnLongTapStartEvent != null)
            OnLongTapStartEvent(mLongTapStartPos);
    }

    private void OnLongTap(Gesture gesture)
    {
        if (!mEnabled || OnLongTapMoveEvent == null)
            return;
        OnLongTapMoveEvent(ToScreen(gesture), mLongTapStartPos);
    }

    private void OnLongTapEnd(Gesture gesture)
    {
        if (OnLongTapEndEvent == null)
            return;
        Vector3 pos = ToScreen(gesture);
        bool isOver = pos.x >= 0 && pos.y >= 0 && pos.x < mScreenWidth && pos.y < mScreenHeight;
        OnLongTapEndEvent(pos, isOver);
    }

    private static Vector3 ToScreen(Gesture gesture)
    {
        return new Vector3(gesture.position.x, gesture.position.y, 0f);
    }
}
