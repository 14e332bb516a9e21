using System;
using BattleModule;
using Common;
using FenteDex;
using UnityEngine;

/// <summary>
/// The battle HUD window ("battle_interface_panel"). Here: the gamepad side the new-player guide
/// and the gamepad settings use. SetJoystickGuide makes one gamepad button finish the current guide
/// step (the callback runs once, on the first press of that button); ClearJoystickGuide drops it.
/// SetTipsForXJSB shows or hides the gamepad button hints ("tip" children) of the skill buttons.
/// Its shortcut buttons (skill/s0..s3 for skill slots 0..3, attack for the normal attack) take
/// their skills again each time SkillManager says the shortcuts changed (GEShortcutDBInitFinish).
/// </summary>
public class CBattleInterfacePanel : GameUIPanelBase
{
    private static readonly string[] mTipsForXJSB =
    {
        "BRAnchor/Window/skill/tip",
        "BRAnchor/Window/attack/tip"
    };

    private static readonly string[] mSkillButtons =
    {
        "BRAnchor/Window/skill/s0",
        "BRAnchor/Window/skill/s1",
        "BRAnchor/Window/skill/s2",
        "BRAnchor/Window/skill/s3",
        "BRAnchor/Window/attack"
    };

    private static readonly EmSkillSlot[] mSkillSlots =
    {
        EmSkillSlot.Skill1, EmSkillSlot.Skill2, EmSkillSlot.Skill3, EmSkillSlot.Skill4, EmSkillSlot.NormalAttack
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

    public override void OnShow(object showParam = null)
    {
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEShortcutDBInitFinish, OnShortcutChanged);
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEShortcutDBInitFinish, OnShortcutChanged);
        OnShortcutChanged(null);
    }

    private void OnShortcutChanged(ClientEvent eve)
    {
        for (int i = 0; i < mSkillButtons.Length; i++)
        {
            ShorttcutButton button = ObjectCommon.GetChildComponent<ShorttcutButton>(gameObject, mSkillButtons[i]);
            if (button != null)
            {
                button.ResetSkillSlot(mSkillSlots[i]);
                button.FlushSkillIconShow();
            }
        }
    }

    public override void OnRemove()
    {
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEShortcutDBInitFinish, OnShortcutChanged);
        ClearJoystickGuide();
    }
}
