/*
 * Sets up a team application panel whose only wired control is the close button "Btn0" under
 * "Anchor/Window", which closes "team_apply_panel" through CloseWindowToRollback; OnShow, OnClose
 * and OnRemove do nothing.
 */
using UnityEngine;
using Common;
using ZentaRix;
using FenteDex;

public class CTeamApplyPanel : GameUIPanelBase
{
    #region init ui
    private void Awake()
    {
        GameObject win = ObjectCommon.GetChild(gameObject, @"Anchor/Window", false);
        if (null == win)
        {
            Debug.LogError("can't find win obj in TeamInvitePanel");
            return;
        }

        // close btn
        UIButton closeBtn = ObjectCommon.GetChildComponent<UIButton>(win, @"Btn0");
        if (null != closeBtn)
        {
            EventDelegate.Add(closeBtn.onClick, OnClickCloseBtn);
        }
    }
    #endregion

    #region ui event
    public override void OnShow(object showParam = null)
    {
    }

    public override void OnClose()
    {
    }

    public override void OnRemove()
    {
    }

    void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("team_apply_panel");
    }
    #endregion
}
