using System;
using UnityEngine;

/// <summary>
/// The battle HUD window ("battle_interface_panel"). Here: the gamepad side the new-player guide
/// and the gamepad settings use. SetJoystickGuide makes one gamepad button finish the current guide
/// step (the callback runs once, on the first press of that button); ClearJoystickGuide drops it.
/// SetTipsForXJSB shows or hides the gamepad button hints ("tip" children) of the skill buttons.
/// </summary>
public class CBattleInterfacePanel : GameUIPanelBase
{
    private static readonly string[] mTipsForXJSB =
    {
        "BRAnchor/Window/skill/tip",
        "BRAnchor/Window/attack/tip"
    };

    private bool mHasGuideButton = false;
    private GameSirController.ButtonName mGuideButton;
    private Action mGuideCallback = null;

    public void SetJoystickGuide(GameSirController.ButtonName buttonName, Action onPressed)
    {
        ClearJoystickGuide();
        mHasGuideButton = true;
        mGuideButton = buttonName;
        mGuideCallback = onPressed;
        GameSirController.Instance.OnGamepadButtonDown += OnGamepadButtonDown;
    }

    public void ClearJoystickGuide()
    {
        if (mHasGuideButton)
        {
            GameSirController.Instance.OnGamepadButtonDown -= OnGamepadButtonDown;
        }
        mHasGuideButton = false;
        mGuideCallback = null;
    }

    private void OnGamepadButtonDown(GameSirController.ButtonEventArgs args)
    {
        if (!mHasGuideButton || args == null || args.buttonName != mGuideButton)
        {
            return;
        }
        Action callback = mGuideCallback;
        ClearJoystickGuide();
        if (callback != null)
        {
            callback();
        }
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

    public override void OnRemove()
    {
        ClearJoystickGuide();
    }
}
