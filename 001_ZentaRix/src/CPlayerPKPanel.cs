/*
 * Shows the outcome of a player challenge. On each show it reads the other player's name and the
 * result from PvPManager, then shows either the win object or the lose object. The close button
 * goes back through the window rollback.
 */
using UnityEngine;
using FenteDex;

/// <summary>
/// 挑战结果面板 (player_pk_panel, opened by PvPManager.OnPkPlayerResult on the server's
/// MSG_PlayerPKResult_Notice): the challenged or challenging player (pkPlayerName) and whether
/// the user won (pkResult), as PvPManager keeps them.
/// </summary>
public class CPlayerPKPanel : GameUIPanelBase
{
    UILabel m_NameLabel = null;
    GameObject m_WinGo = null;
    GameObject m_LoseGo = null;

    void Awake()
    {
        GameObject windowObj = ObjectCommon.GetChild(this.gameObject, "Anchor/Window", false);
        if (windowObj == null)
            return;
        UIButton closeBtn = ObjectCommon.GetChildUIButton(windowObj, "close");
        if (closeBtn != null)
            EventDelegate.Set(closeBtn.onClick, this.OnClickCloseBtn);
        m_NameLabel = ObjectCommon.GetChildUILabel(windowObj, "name");
        m_WinGo = ObjectCommon.GetChild(windowObj, "win", false);
        m_LoseGo = ObjectCommon.GetChild(windowObj, "lose", false);
    }

    public override void OnShow(object showParam = null)
    {
        // Any nonzero result counts as a win. For example, 1 shows the win object and 0 shows the
        // lose object.
        bool isWin = Singleton<PvPManager>.GetInstance().pkResult != 0;
        if (m_NameLabel != null)
            m_NameLabel.text = Singleton<PvPManager>.GetInstance().pkPlayerName;
        if (m_WinGo != null)
            m_WinGo.SetActive(isWin);
        if (m_LoseGo != null)
            m_LoseGo.SetActive(!isWin);
    }

    public override void OnClose()
    {
    }

    public override void OnRemove()
    {
        m_NameLabel = null;
        m_WinGo = null;
        m_LoseGo = null;
    }

    private void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("player_pk_panel");
    }
}
