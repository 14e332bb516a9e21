/*
 * Shows the two camps of the player's current battle side by side, with buttons to enter, watch,
 * open help or exit. OnReflectionInit wires the buttons and blanks the labels, and each OnShow
 * redraws from CrossGroupManager's battle info through FlushUIPanel. A side with no camp or a camp
 * id of 0 shows the RoundBye text instead of its details. No event handler is registered, so the
 * labels change only when the panel is shown.
 */
using ZentaRix;
using Common;
using UnityEngine;
using FenteDex;
using T3StringManager;

public class CSpanBattleVSPanel : GameUIPanelBase 
{
    public UIButton m_ExitBtn = null;
    public UIButton m_EnterBtn = null;
    public UIButton m_WatchBtn = null;
    public UIButton m_TipsBtn = null;
    public UILabel m_LeftServerLab = null;
    public UILabel m_LeftGuildLab = null;
    public UILabel m_LeftCapacityLab = null;
    public UILabel m_RightServerLab = null;
    public UILabel m_RightGuildLab = null;
    public UILabel m_RightCapacityLab = null;
    
    public override void OnReflectionInit()
    {
        base.OnStart();

        if (null != m_ExitBtn)
        {
            EventDelegate.Set(m_ExitBtn.onClick, OnExitBtnClick);
        }
        
        if (null != m_EnterBtn)
        {
            EventDelegate.Set(m_EnterBtn.onClick, OnEnterBtnClick);
        }

        if (null != m_WatchBtn)
        {
            EventDelegate.Set(m_WatchBtn.onClick, OnWatchBtnClick);
        }

        if (null != m_TipsBtn)
        {
            EventDelegate.Set(m_TipsBtn.onClick, OnTipsBtnClick);
        }

        if (null != m_LeftServerLab)
        {
            m_LeftServerLab.text = string.Empty;
        }

        if (null != m_LeftGuildLab)
        {
            m_LeftGuildLab.text = string.Empty;
        }

        if (null != m_LeftCapacityLab)
        {
            m_LeftCapacityLab.text = string.Empty;
        }

        if (null != m_RightServerLab)
        {
            m_RightServerLab.text = string.Empty;
        }

        if (null != m_RightGuildLab)
        {
            m_RightGuildLab.text = string.Empty;
        }

        if (null != m_RightCapacityLab)
        {
            m_RightCapacityLab.text = string.Empty;
        }
    }
    
    public override void OnShow(object showParam = null)
    {
       // Redraws on every show, since no event updates this panel.
       FlushUIPanel();
    }

    /// <summary>
    /// Nothing to release here, as OnShow registers no handler.
    /// </summary>
    public override void OnClose()
    {
    }

    public override void OnRemove()
    {
        m_ExitBtn = null;
        m_EnterBtn = null;
        m_WatchBtn = null;
        m_TipsBtn = null;
        m_LeftServerLab = null;
        m_LeftGuildLab = null;
        m_LeftCapacityLab = null;
        m_RightServerLab = null;
        m_RightGuildLab = null;
        m_RightCapacityLab = null;
    }
    
    /// <summary>
    /// Closes the panel named bangpaizhan_panel, and only when it is visible.
    /// </summary>
    void OnExitBtnClick()
    {
        if (GameUIManager.instance.IsPanelVisible("bangpaizhan_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("bangpaizhan_panel");
        }
    }

    void OnEnterBtnClick()
    {
        // With no battle info, the join request is still sent, with battle ID 0.
        ulong battleID = 0;
        PBBattle battleData = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetMyBattleInfo();

        if (null != battleData)
        {
            battleID = battleData.battle_id;
        }

        FenteDex.Singleton<CrossGroupManager>.GetInstance().SendJoinBattleRequest(battleID);
    }

    void OnWatchBtnClick()
    {
        // With no battle info, Watch sends nothing.
        PBBattle battleData = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetMyBattleInfo();

        if (null != battleData)
        {
            FenteDex.Singleton<CrossGroupManager>.GetInstance().OnWatchBattleRequest(battleData.battle_id);
        }
    }

    void OnTipsBtnClick()
    { 
        // Opens the help window with index 0.
        FenteDex.Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("spanbattlehelp_panel", 0);
    }

    void FlushUIPanel()
    {
        PBBattle battleData = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetMyBattleInfo();

        if (null == battleData)
        {
            return;
        }

        // All six labels must exist; if any is missing, none is updated.
        if (null == m_LeftServerLab || null == m_LeftGuildLab || null == m_LeftCapacityLab || null == m_RightServerLab || null == m_RightGuildLab || null == m_RightCapacityLab)
        {
            return;
        }

        // A side counts as empty when camp_a or its camp is null or the id is 0: it shows
        // RoundBye, and the server and power labels are blank.
        if (null == battleData.camp_a || null == battleData.camp_a.camp || 0 == battleData.camp_a.camp.id)
        {
            m_LeftServerLab.text = string.Empty;
            m_LeftGuildLab.text = StringManagerParser.instance().GetStaticStringVal("RoundBye");
            m_LeftCapacityLab.text = string.Empty;
        }
        else
        {
            // Server key is externGWId / 10; the guild format gets name as argument 0 and level as
            // argument 1, and the power format gets battle_score.
            m_LeftServerLab.text = string.Format(StringManagerParser.instance().GetStaticStringVal("SpanBattle_Server_Name"), FenteDex.Singleton<ServiceManager>.GetInstance().GetServerNameByGWID((int)(battleData.camp_a.camp.externGWId / 10)));
            m_LeftGuildLab.text = string.Format(StringManagerParser.instance().GetStaticStringVal("SpanBattle_Guild_Name"), battleData.camp_a.camp.name, battleData.camp_a.camp.level);
            m_LeftCapacityLab.text = string.Format(StringManagerParser.instance().GetStaticStringVal("SpanBattle_Guild_Power"), battleData.camp_a.camp.battle_score);
        }
        
        // Same rules for the right side, using camp_b.
        if (null == battleData.camp_b || null == battleData.camp_b.camp || 0 == battleData.camp_b.camp.id)
        {
            m_RightServerLab.text = string.Empty;
            m_RightGuildLab.text = StringManagerParser.instance().GetStaticStringVal("RoundBye");
            m_RightCapacityLab.text = string.Empty;
        }
        else
        {
            m_RightServerLab.text = string.Format(StringManagerParser.instance().GetStaticStringVal("SpanBattle_Server_Name"), FenteDex.Singleton<ServiceManager>.GetInstance().GetServerNameByGWID((int)(battleData.camp_b.camp.externGWId / 10)));
            m_RightGuildLab.text = string.Format(StringManagerParser.instance().GetStaticStringVal("SpanBattle_Guild_Name"), battleData.camp_b.camp.name, battleData.camp_b.camp.level);
            m_RightCapacityLab.text = string.Format(StringManagerParser.instance().GetStaticStringVal("SpanBattle_Guild_Power"), battleData.camp_b.camp.battle_score);
        }
    }
}
