/*
 * Waits for its button, then closes the visible "licence_panel" and opens
 * "service_bulletins_panel", passing along the string list this panel got in OnShow.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CLicencePanel : GameUIPanelBase
{
    UIButton mSureBtn;
    List<string> mShowPrams;

    public CLicencePanel()
    {

    }

    void Awake()
    {
        // If this child is missing, Awake returns before the button is wired, so clicks do
        // nothing.
        GameObject panel = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (panel == null)
            return;
            
        mSureBtn = ObjectCommon.GetChildUIButton(panel, "btn1");
        if (mSureBtn != null)
        {
            EventDelegate.Set(mSureBtn.onClick, OnBtnSure);
        }
        
    }

    public override void OnShow(System.Object showParam = null)
    {
        // A parameter that is not a List<string> becomes null, and OnBtnSure forwards that null.
        mShowPrams = showParam as List<string>;
    }

    public override void OnClose()
    {
        
    }

    public override void OnRemove()
    {
        mSureBtn = null;
        mShowPrams = null;
    }

    void OnBtnSure()
    {
        if (GameUIManager.instance.IsPanelVisible("licence_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("licence_panel");
        }

        // This runs whether or not "licence_panel" was closed.
        GameUIManager.instance.ShowWindow("service_bulletins_panel", true, mShowPrams, null);
    }
}
