/*
 * Sets up a team-join panel when Unity calls Awake: it finds the window under "Anchor/Window",
 * hides a template row beneath it, and hooks the "Btn0" and "Btn1" buttons to click handlers.
 * Close goes back through the game UI manager's rollback, and OnRemove clears the template
 * reference.
 */
using UnityEngine;

public class CTeamJoinPanel : GameUIPanelBase
{
    private GameObject m_Template = null;

    public CTeamJoinPanel() { }

    private void Awake()
    {
        GameObject win_obj = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (null == win_obj)
        {
            Debug.LogError("can't find win obj in TeamJoinPanel");
            // Returning here leaves the template unset and neither button hooked up.
            return;
        }

        m_Template = ObjectCommon.GetChild(win_obj, "LIst/Tasble/template", false);
        if (m_Template != null)
        {
            // Hidden so the template row itself does not show.
            m_Template.SetActive(false);
        }

        UIButton btn_close = ObjectCommon.GetChildComponent<UIButton>(win_obj, "Btn0");
        if (null != btn_close)
        {
            EventDelegate.Add(btn_close.onClick, OnClickCloseBtn);
        }
        UIButton btn_quick = ObjectCommon.GetChildComponent<UIButton>(win_obj, "Btn1");
        if (null != btn_quick)
        {
            EventDelegate.Add(btn_quick.onClick, OnClickQuickBtn);
        }
    }

    public override void OnShow(object showParam = null) { }

    public override void OnClose()
    {
    }

    public override void OnRemove()
    {
        m_Template = null;
    }

    void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("team_join_panel");
    }

    void OnClickQuickBtn()
    {

    }
}
