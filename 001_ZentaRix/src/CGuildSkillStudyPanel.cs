/*
 * Drives the learn side of the guild skill window. On show it registers five client-event
 * handlers, and on close it removes them, with mEveListen keeping each handler from being added
 * twice. The learn tab fills a list view with one GuildSkill row per learn config from
 * GuildManager, shows the player's guild contribution and requests skill info. The study tab hides
 * this window's list and opens the separate guild_skill_research_panel instead. Learn and
 * skill-info events redraw the rows, money events redraw the contribution label, and a kick or a
 * destroyed guild closes both windows.
 */
using UnityEngine;
using System.Collections.Generic;
using FenteDex;
using Common;

class CGuildSkillStudyPanel:GameUIPanelBase
{
    private GameObject Window                   = null;
    private ExUITab m_LearnTab                  = null;
    private ExUITab m_StudyTab                  = null;
    private UIListView m_SkillList              = null;
    private List<GuildSkill> m_GuildSkillList   = new List<GuildSkill>() ;
    /// <summary>
    /// True while the handlers in SetEventListen are registered, so OnShow and OnClose can run
    /// repeatedly without adding a handler twice or removing one that was never added.
    /// </summary>
    private bool mEveListen = false;

    //贡献值数量
    private UILabel mMyNum                       = null;

    void Awake()
    {
        //学习技能窗口
        Window = ObjectCommon.GetChild(gameObject, "Anchor/Window", false );
        // The list, its close button and the contribution label all live under Anchor/Window; if
        // that child is missing, every lookup inside is skipped and those fields stay null.
        if (Window != null)
        {
            m_SkillList = ObjectCommon.GetChildComponent<UIListView>(Window, "list/ListView");
            UIButton closeBtn = ObjectCommon.GetChildUIButton(Window, "btn0");
            if (closeBtn != null)
            {
                // This btn0 closes only this window, while trAnchor/Btn0 bound below also closes
                // the research window first.
                EventDelegate.Set(closeBtn.onClick, OnClickClosetn);
            }

            mMyNum = ObjectCommon.GetChildUILabel(Window, "p2/$l2_1");
            UIButton btn = ObjectCommon.GetChildUIButton(Window, "p2");
            if (btn != null)
            {
                // The 17 reaches OnClickMoneyTipBtn as its index and is cast to TConsumeType
                // there.
                EventDelegate.Set(btn.onClick, OnClickMoneyTipBtn, 17);
            }
        }
        //学习技能Tab
        m_LearnTab = ObjectCommon.GetChildExUITab(gameObject, "rAnchor/Tab0");
        if (m_LearnTab != null)
        {
            m_LearnTab.OnClickHandler = OnTabLearn;
        }

        //研究技能Tab
        m_StudyTab = ObjectCommon.GetChildExUITab(gameObject, "rAnchor/Tab1");
        if (m_StudyTab != null)
        {
            m_StudyTab.OnClickHandler = OnTabStudy;
        }

        //关闭按钮
        UIButton btnClose = ObjectCommon.GetChildUIButton(gameObject, "trAnchor/Btn0");
        if (null != btnClose)
        {
            EventDelegate.Set(btnClose.onClick, OnClickClose);
        }
    }

    //------------------------------------------------------------------------------
    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);

        if (m_LearnTab != null)
        {
            // OnShow itself does not fill the list; only OnTabLearn calls PlushSkillList.
            m_LearnTab.pressed = true;
        }
    }

    //------------------------------------------------------------------------------
    public override void OnClose()
    {
        // After this the panel no longer reacts to guild, money or skill events until it is shown
        // again.
        SetEventListen(false);
    }

    //------------------------------------------------------------------------------
    public override void OnRemove()
    {
        Window = null;
        m_LearnTab = null;
        m_StudyTab = null;
        mMyNum = null;
        m_SkillList = null;
        m_GuildSkillList.Clear();
    }

    //------------------------------------------------------------------------------
    public override void GetRollbackdata(ref object data)
    {
    }

    //------------------------------------------------------------------------------
    void SetEventListen(bool bListen)
    {
        //如果值一样 无需注册
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildSkillLearn, OnGuildSkillLearn);
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEBeKickoutGuild, BeKickoutGuild);
            // Guild destruction goes to the same handler as being kicked, so either one closes
            // both skill windows.
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildDestroy, BeKickoutGuild);
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMoneyChanged, RefreshMoneyInfo);
            // Skill info is the reply path for the request sent from OnTabLearn, handled by
            // redrawing every row.
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildSkillInfo, RefreshGuildSkillInfo);
            mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildSkillLearn, OnGuildSkillLearn);
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEBeKickoutGuild, BeKickoutGuild);
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildDestroy, BeKickoutGuild);
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMoneyChanged, RefreshMoneyInfo);
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildSkillInfo, RefreshGuildSkillInfo);
            mEveListen = false;
        }
    }


    /// <summary>
    /// 填充技能列别
    /// </summary>
    public void PlushSkillList()
    {
        if (m_SkillList == null)
        {
            return;
        }
        //取出数据
        List<ZentaRix.PBSkillLearnCfg> skillLearnList = FenteDex.Singleton<GuildManager>.GetInstance().GetSkillLearnList();
        // With no config the method returns before Clear, so rows from an earlier fill stay and
        // the contribution label is not refreshed.
        if (skillLearnList == null ||skillLearnList.Count == 0)
        {
            return;
        }


        m_SkillList.Clear();
        // Only the row count is passed; each GuildSkill row reads its own entry from GuildManager
        // by its mIndex in OnInitItem.
        m_SkillList.AddItem<GuildSkill>(skillLearnList.Count, false);

        // The first row starts selected; a row draws its highlight when its mIndex equals
        // mSelectIndex.
        m_SkillList.SetSelectByIndex(0);

        //当前拥有贡献点
        UserEntity user = FenteDex.Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (user != null)
        {
            if (mMyNum != null)
            {
                mMyNum.text = user.GetGuildContribution().ToString();
            }           
        }
    }

    /// <summary>
    /// 点击关闭按钮触发[学习]
    /// </summary>
    void OnClickClosetn()
    {
        // Unlike OnClickClose, this leaves the research window as it is.
        GameUIManager.instance.CloseWindowToRollback("guild_skill_study_panel");
    }

    /// <summary>
    /// 点击金钱提示按钮
    /// </summary>
    /// <param name="index"></param>
    void OnClickMoneyTipBtn(int index)
    {
        // The index comes from the binding in Awake and is cast to TConsumeType without a check.
        FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().ShowMoneyTip((Common.TConsumeType)index);
    }

    /// <summary>
    /// 公会技能已经升级成功
    /// </summary>
    void OnGuildSkillLearn(ClientEvent eve )
    {
        if (m_SkillList != null)
        {
            // A learned level changes each row's level, cost and cap text, so every row is
            // redrawn, not just the learned one.
            m_SkillList.ChangeAllItem();
        }
        
    }

    /// <summary>
    /// 点击学习页签
    /// </summary>
    /// <param name="sender"></param>
    void OnTabLearn(ExUIWidget sender)
    {
        // The list is filled before the request is sent, so it first shows what GuildManager
        // already holds; the GEGuildSkillInfo handler redraws the rows when newer info arrives.
        PlushSkillList();
        if (Window != null)
        {
            Window.SetActive(true);
        }

        //发送请求公会技能信息
        T3MsgHandle.MsgGuild.SendGuildSkillInfoRequest();

        //关闭研究
        GameUIManager.instance.CloseWindowToRollback("guild_skill_research_panel");
    }

    /// <summary>
    /// 点击研究页签
    /// </summary>
    /// <param name="sender"></param>
    void OnTabStudy(ExUIWidget sender)
    {
        // The research content is a separate window; this panel only hides its own list and
        // requests research info before showing that window.
        if (Window != null)
        {
            Window.SetActive(false);
        }
        T3MsgHandle.MsgGuild.SendGuildSkillStudyInfoRequest();
        GameUIManager.instance.ShowWindow("guild_skill_research_panel", true);
    }

    /// <summary>
    /// 玩家被踢出公会
    /// </summary>
    void BeKickoutGuild(ClientEvent eve)
    {
        OnClickClose();
    }

    /// <summary>
    /// 点击关闭按钮
    /// </summary>
    void OnClickClose()
    {
        //关闭研究技能
        GameUIManager.instance.CloseWindowToRollback("guild_skill_research_panel");
        // The research window is closed first, then this one.
        GameUIManager.instance.CloseWindowToRollback("guild_skill_study_panel");
    }

    /// <summary>
    /// 更新金钱数量
    /// </summary>
    /// <param name="eve"></param>
    void RefreshMoneyInfo(ClientEvent eve)
    {
        UserEntity user = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        if (user != null && mMyNum != null)
        {
            // Only the label is updated here; the red or normal cost colour on each row is
            // recomputed only when the rows are redrawn.
            mMyNum.text = user.GetGuildContribution().ToString();
        }
    }

    /// <summary>
    /// 更新技能信息
    /// </summary>
    /// <param name="eve"></param>
    void RefreshGuildSkillInfo(ClientEvent eve)
    {
        if (m_SkillList != null)
        {
            m_SkillList.ChangeAllItem();
        }
    }
}
