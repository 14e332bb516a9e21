using UnityEngine;

/// <summary>
/// The on-screen joystick window ("rocker_panel", its stick at Anchor/Window/Rocker). Here: the
/// gamepad side the gamepad settings use. SetTipsForXJSB shows or hides the gamepad button hint
/// ("tip" child) of the stick, like the other HUD windows do for their buttons.
/// </summary>
public class CUIJoyStickPanel : GameUIPanelBase
{
    private static readonly string[] mTipsForXJSB =
    {
        "Anchor/Window/Rocker/tip"
    };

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
