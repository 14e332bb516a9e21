using UnityEngine;

/// <summary>
/// The on-screen joystick window ("rocker_panel", a part of main_interface_panel; its stick at
/// Anchor/Window/Rocker, the thumb "ss1" on it). The stick takes the finger as NGUI passes it on:
/// while it is pressed each drag moves the thumb with the finger (no farther than the stick's
/// radius), and each frame the thumb is off the centre its offset goes to the user's movement input
/// as the joystick's axis (up is forward); on release the thumb goes back and the user stops.
/// SetTipsForXJSB shows or hides the gamepad button hint ("tip" child) of the stick, like the other
/// HUD windows do for their buttons.
/// </summary>
public class CUIJoyStickPanel : GameUIPanelBase
{
    private const float StickRadius = 60f;

    private static readonly string[] mTipsForXJSB =
    {
        "Anchor/Window/Rocker/tip"
    };

    private GameObject mThumb;
    private bool mPressed;
    private Vector2 mOffset = Vector2.zero;

    public override void OnReflectionInit()
    {
        GameObject rocker = ObjectCommon.GetChild(gameObject, "Anchor/Window/Rocker", false);
        if (rocker == null)
        {
            return;
        }
        mThumb = ObjectCommon.GetChild(rocker, "ss1", false);
        UIEventListener listener = UIEventListener.Get(rocker);
        listener.onPress = OnRockerPress;
        listener.onDrag = OnRockerDrag;
    }

    public override void OnClose()
    {
        if (mPressed)
        {
            OnRockerPress(null, false);
        }
    }

    private void OnRockerPress(GameObject go, bool isPressed)
    {
        mPressed = isPressed;
        mOffset = Vector2.zero;
        PlaceThumb();
        if (!isPressed)
        {
            AIController.StopUserCurBehaviour();
        }
    }

    private void OnRockerDrag(GameObject go, Vector2 delta)
    {
        if (!mPressed)
        {
            return;
        }
        mOffset += delta;
        if (mOffset.magnitude > StickRadius)
        {
            mOffset = mOffset.normalized * StickRadius;
        }
        PlaceThumb();
    }

    private void PlaceThumb()
    {
        if (mThumb != null)
        {
            mThumb.transform.localPosition = new Vector3(mOffset.x, mOffset.y, 0f);
        }
    }

    private void Update()
    {
        CustomJoystickInput input = CustomManager.GetInstance().CustomJoystickInput;
        if (!mPressed || mOffset == Vector2.zero || input == null)
        {
            return;
        }
        MovingJoystick move = new MovingJoystick();
        move.joystickAxis = mOffset / StickRadius;
        input.OnJoystickMove(move);
    }

    public void SetTipsForXJSB(bool state)
    {
        for (int i = 0; i < mTipsForXJSB.Length; i++)
        {
            GameObject go = ObjectCommon.GetChild(gameObject, mTipsForXJSB[i], false);
            if (go != null)
            {
                go.SetActive(state);
            }
        }
    }
}
