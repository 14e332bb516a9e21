/*
 * Shows the arena state held by PvPManager and passes the player's button presses to it. OnShow
 * subscribes to three client events (state change, enemy info ready, kill score change), asks the
 * server for the kill count, and draws the current kills and state at once. OnClose removes the
 * same three handlers, so the two must stay paired. The state decides which of the match button,
 * cancel button and confirm block is visible, and Update copies the manager's confirm countdown
 * into its label every frame. The button handlers only call PvPManager and wait for its events to
 * redraw.
 */
using UnityEngine;
using FenteDex;
using Common;

/// <summary>
/// 竞技场面板: the arena's kills, the match request and its cancel, then the entry confirm (with
/// its countdown) and the opponent the server names, as PvPManager's state says.
/// </summary>
public class CArenaPanel : GameUIPanelBase
{
    UILabel m_KillsLabel = null;
    UILabel m_EnemyLabel = null;
    GameObject m_MatchBtnGo = null;
    GameObject m_CancelBtnGo = null;
    GameObject m_ConfirmGo = null;
    UILabel m_LeftTimeLabel = null;

    void Awake()
    {
        // All widgets live under Anchor/Window; if it is missing, no field is set and every later
        // null check skips its widget.
        GameObject windowObj = ObjectCommon.GetChild(this.gameObject, "Anchor/Window", false);
        if (windowObj == null)
            return;
        UIButton closeBtn = ObjectCommon.GetChildUIButton(windowObj, "close");
        if (closeBtn != null)
            EventDelegate.Set(closeBtn.onClick, this.OnClickCloseBtn);
        m_KillsLabel = ObjectCommon.GetChildUILabel(windowObj, "kills");
        m_EnemyLabel = ObjectCommon.GetChildUILabel(windowObj, "enemy");
        UIButton matchBtn = ObjectCommon.GetChildUIButton(windowObj, "match");
        if (matchBtn != null)
        {
            m_MatchBtnGo = matchBtn.gameObject;
            EventDelegate.Set(matchBtn.onClick, this.OnClickMatchBtn);
        }
        UIButton cancelBtn = ObjectCommon.GetChildUIButton(windowObj, "cancel");
        if (cancelBtn != null)
        {
            m_CancelBtnGo = cancelBtn.gameObject;
            EventDelegate.Set(cancelBtn.onClick, this.OnClickCancelBtn);
        }
        m_ConfirmGo = ObjectCommon.GetChild(windowObj, "lv1", false);
        if (m_ConfirmGo != null)
        {
            UIButton okBtn = ObjectCommon.GetChildUIButton(m_ConfirmGo, "b1");
            if (okBtn != null)
                EventDelegate.Set(okBtn.onClick, this.OnClickOkInBtn);
            UIButton refuseBtn = ObjectCommon.GetChildUIButton(m_ConfirmGo, "b2");
            if (refuseBtn != null)
                EventDelegate.Set(refuseBtn.onClick, this.OnClickCancelInBtn);
            m_LeftTimeLabel = ObjectCommon.GetChildUILabel(m_ConfirmGo, "rl");
        }
    }

    public override void OnShow(object showParam = null)
    {
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPVPStateChanged, this.OnStateChanged);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPVPEnemyInfoReady, this.OnEnemyInfoReady);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEBattleScoreChanged, this.OnKillsChanged);
        Singleton<PvPManager>.GetInstance().SendGetPvPKills();
        // Drawn once from the values already held, because the kills reply and any state change
        // can arrive after the window opens.
        this.OnKillsChanged(null);
        this.OnStateChanged(null);
    }

    public override void OnClose()
    {
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPVPStateChanged, this.OnStateChanged);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPVPEnemyInfoReady, this.OnEnemyInfoReady);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEBattleScoreChanged, this.OnKillsChanged);
    }

    public override void OnRemove()
    {
        m_KillsLabel = null;
        m_EnemyLabel = null;
        m_MatchBtnGo = null;
        m_CancelBtnGo = null;
        m_ConfirmGo = null;
        m_LeftTimeLabel = null;
    }

    void Update()
    {
        float leftTime = Singleton<PvPManager>.GetInstance().mConfirmLeftTime;
        // The label is written only while time is left, so at zero it keeps the last number shown.
        // With 4.2 seconds left it shows 5 because of the ceiling.
        if (m_LeftTimeLabel != null && leftTime > 0f)
            m_LeftTimeLabel.text = Mathf.CeilToInt(leftTime).ToString();
    }

    private void OnStateChanged(ClientEvent eve)
    {
        EPVPState state = Singleton<PvPManager>.GetInstance().mPersonPVPState;
        // The match's confirm starts its 30 seconds when the server's match arrives.
        if (state == EPVPState.EConfirming && Singleton<PvPManager>.GetInstance().mConfirmLeftTime <= 0f)
            Singleton<PvPManager>.GetInstance().ResetLeftTime();
        // Each group follows one state: match only in EFree, cancel in EMatching or EMatchingSpan,
        // and confirm only in EConfirming. Any other state hides all three.
        if (m_MatchBtnGo != null)
            m_MatchBtnGo.SetActive(state == EPVPState.EFree);
        if (m_CancelBtnGo != null)
            m_CancelBtnGo.SetActive(state == EPVPState.EMatching || state == EPVPState.EMatchingSpan);
        if (m_ConfirmGo != null)
            m_ConfirmGo.SetActive(state == EPVPState.EConfirming);
    }

    private void OnEnemyInfoReady(ClientEvent eve)
    {
        // Builds the name, a space, the level and the localized Lvl string, so a level 25 enemy
        // shows its name followed by 25 and that suffix.
        if (m_EnemyLabel != null)
            m_EnemyLabel.text = Singleton<PvPManager>.GetInstance().mEnemyName + " " + Singleton<PvPManager>.GetInstance().mEnemyLevel + T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl");
    }

    private void OnKillsChanged(ClientEvent eve)
    {
        if (m_KillsLabel != null)
            m_KillsLabel.text = Singleton<PvPManager>.GetInstance().c_Kills.ToString();
    }

    private void OnClickMatchBtn()
    {
        Singleton<PvPManager>.GetInstance().AskMatchPVP();
    }

    private void OnClickCancelBtn()
    {
        Singleton<PvPManager>.GetInstance().CancelMatchPVP();
    }

    private void OnClickOkInBtn()
    {
        Singleton<PvPManager>.GetInstance().ConfirmEnterPVP();
    }

    private void OnClickCancelInBtn()
    {
        Singleton<PvPManager>.GetInstance().CancelEnterPVP();
    }

    private void OnClickCloseBtn()
    {
        // Closes by name through the UI manager's rollback path rather than hiding itself.
        GameUIManager.instance.CloseWindowToRollback("arena_panel");
    }
}
