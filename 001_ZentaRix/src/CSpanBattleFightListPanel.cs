/*
 * Shows the cross-server battle bracket: group-stage rounds for one selected group, or the finals
 * tree. It is driven by data from CrossGroupManager. Init wires the buttons and collects each
 * round's slot items into two dictionaries keyed by round index. FreshBaseUI sets the status label
 * and which window is visible. FillData then writes history rounds and the current round into
 * those slots, and projects each current battle into its slot in the next round. The panel redraws
 * whenever the match-round or bet-info event fires while it is shown; it listens from OnShow until
 * OnClose.
 */
using System;
using System.Collections.Generic;
using Common;
using UnityEngine;
// 跨服战赛程面板

public class CSpanBattleFightListPanel : GameUIPanelBase
{
    //页面静态UI部分
    public UIButton m_ExitBtn = null;                       //退出按钮
    public UIButton m_TipsBtn = null;                       //说明按钮
    public UIButton m_FightTimeBtn = null;                  //赛程安排
    public UILabel m_NextFightTimeLab = null;      //下次战斗时间
    public GameObject m_GroupWindow = null;         //小组赛页面
    public GameObject m_FinalsWindow = null;        //决赛页面
    public GameObject m_FinalsTab = null;           //决赛Tab
    public GameObject m_GroupRoot = null;            //小组赛页面根节点
    public UIButton m_SupportGroupBtn = null;       //小组膜拜
    public UIButton m_SupportFinalBtn = null;       //决赛膜拜
    public UIButton m_GroupResultBtn = null;
    public UIButton m_FinalResultBtn = null;        //我的战况

    public ExUITab[] m_GroupTabs = null;            //小组Tab标签
    public GameObject[] m_FinalEffectsGo = null;    //决赛特效

    //小组赛阵容根节点
    public GameObject[] m_GroupRoots = null;
    //决赛阵容根节点
    public GameObject[] m_FinalRoots;
    /// <summary>
    /// One entry per group tab, at the same index as m_GroupTabs. A slot stays null when the tab is
    /// null or has no "Background/effect" child. FillGroupEffect uses the index to light only the
    /// player's own group tab.
    /// </summary>
    UIDynamicEffect[] m_Effects = null;             //小组Tab标签特效
    /// <summary>
    /// One entry per m_FinalEffectsGo object, found under its "final_effect" child. All of them are
    /// shown together whenever the finals view is open.
    /// </summary>
    UIDynamicEffect[] m_FinalEffects;               //决赛Tab标签特效

    #region 数据定义
    //当前显示的小组
    int mCurGroup = 0;
    //当前查看的比赛
    ZentaRix.EPBRoundType mCurRoundType = ZentaRix.EPBRoundType.ERoundType_Group;
    //是否已经监听
    bool mEveListen = false;
    //小组赛列表根据小组下标获取的UIItem列表
    Dictionary<int, List<CSpanBattleFightListItem>> mGroupUIItemDic = new Dictionary<int, List<CSpanBattleFightListItem>>();

    //决赛列表根据轮数下标获取的UIItem列表
    Dictionary<int, List<CSpanBattleFightListItem>> mFinalUIItemDic = new Dictionary<int, List<CSpanBattleFightListItem>>();

    #endregion

    #region 面板事件

    //初始化数据
    public override void OnReflectionInit()
    {
        // Runs the base start logic first, so the base panel is set up before this panel binds its
        // buttons and collects its slot items.
        base.OnStart();
        //退出
        if (m_ExitBtn != null)
        {
            EventDelegate.Set(m_ExitBtn.onClick, new EventDelegate.Callback(OnExitBtnClick));
        }
        //说明
        if (m_TipsBtn != null)
        {
            EventDelegate.Set(m_TipsBtn.onClick, new EventDelegate.Callback(OnTipsBtnClick));
        }
        //赛程安排
        if (m_FightTimeBtn != null)
        {
            EventDelegate.Set(m_FightTimeBtn.onClick, new EventDelegate.Callback(OnFightTimeBtnClick));
        }
        //下次战斗时间
        if (m_NextFightTimeLab != null)
        {
            m_NextFightTimeLab.text = string.Empty;
        }
        //小组膜拜
        if (m_SupportGroupBtn != null)
        {
            // The group and final support buttons share one handler, so both open the same
            // support-rank panel.
            EventDelegate.Set(m_SupportGroupBtn.onClick, new EventDelegate.Callback(OnSptRankBtnClick));
        }
        //决赛膜拜
        if (m_SupportFinalBtn != null)
        {
            EventDelegate.Set(m_SupportFinalBtn.onClick, new EventDelegate.Callback(OnSptRankBtnClick));
        }
        //查看小组赛比赛
        if (m_GroupResultBtn != null)
        {
            EventDelegate.Set(m_GroupResultBtn.onClick, new EventDelegate.Callback(OnGroupFightBtnClick));
        }
        //查看决赛
        if (m_FinalResultBtn != null)
        {
            EventDelegate.Set(m_FinalResultBtn.onClick, new EventDelegate.Callback(OnFinalFightBtnClick));
        }
        if (m_GroupTabs != null)
        {
            m_Effects = new UIDynamicEffect[m_GroupTabs.Length];
            for (int i = 0; i < m_GroupTabs.Length; ++i)
            {
                if (m_GroupTabs[i] == null) continue;
                // The tab index is stored as the tab's data. OnClickGroupTab reads it back as the
                // group number, so tab order must match the group order used by
                // GetBattleListByGroup.
                m_GroupTabs[i].data = i;
                m_GroupTabs[i].OnClickHandler = OnClickGroupTab;
                //特效
                m_Effects[i] = ObjectCommon.GetChildComponent<UIDynamicEffect>(m_GroupTabs[i].gameObject, "Background/effect");
                if (m_Effects[i] != null)
                {
                    // Tab highlights start hidden and are only turned on by FillGroupEffect.
                    NGUITools.SetActiveSelf(m_Effects[i].gameObject, false);
                }
            }
        }

        //初始化小组字典
        if (m_GroupRoots != null)
        {
            for (int i = 0; i < m_GroupRoots.Length; ++i)
            {
                // Each group root holds the slot items for one round. Its array index becomes the
                // dictionary key, which FillRoundData matches against a round's round_index.
                GameObject go = m_GroupRoots[i];
                if (go == null) continue;
                List<CSpanBattleFightListItem> list = new List<CSpanBattleFightListItem>();
                int childCount = go.transform.childCount;
                for (int j = 0; childCount > j; ++j)
                {
                    Transform child = go.transform.GetChild(j);
                    if (child == null) continue;
                    CSpanBattleFightListItem item = child.GetComponent<CSpanBattleFightListItem>();
                    if (item == null)
                    {
                        // A child without a CSpanBattleFightListItem gets one added. This way
                        // every direct child counts as a slot, in sibling order, and the slot
                        // order must match the battle order the manager returns.
                        item = child.gameObject.AddComponent<CSpanBattleFightListItem>();
                    }
                    list.Add(item);
                }
                if (mGroupUIItemDic != null)
                {
                    if (mGroupUIItemDic.ContainsKey(i))
                    {
                        // Re-running init replaces the earlier list for that key instead of
                        // throwing on a duplicate key.
                        mGroupUIItemDic[i] = list;
                    }
                    else
                    {
                        mGroupUIItemDic.Add(i, list);
                    }
                }
            }
        }
        //初始化决赛字典
        if (m_FinalRoots != null)
        {
            for (int i = 0; i < m_FinalRoots.Length; ++i)
            {
                GameObject go = m_FinalRoots[i];
                if (go == null) continue;
                List<CSpanBattleFightListItem> list = new List<CSpanBattleFightListItem>();
                int childCount = go.transform.childCount;
                for (int j = 0; childCount > j; ++j)
                {
                    Transform child = go.transform.GetChild(j);
                    if (child == null) continue;
                    CSpanBattleFightListItem item = child.GetComponent<CSpanBattleFightListItem>();
                    if (item == null)
                    {
                        item = child.gameObject.AddComponent<CSpanBattleFightListItem>();
                    }
                    list.Add(item);
                }
                if (mFinalUIItemDic != null)
                {
                    // Final roots are keyed from 4 upward, so m_FinalRoots[0] answers to
                    // round_index 4 and m_FinalRoots[2] to round_index 6. Keys 0 to 3 never exist
                    // in this dictionary.
                    if (mFinalUIItemDic.ContainsKey(i + 4))
                    {
                        mFinalUIItemDic[i + 4] = list;
                    }
                    else
                    {
                        mFinalUIItemDic.Add(i + 4, list);
                    }
                }
            }
        }
        // Both views start hidden. FreshBaseUI decides later which one to show, based on
        // mCurRoundType.
        if (m_GroupWindow != null)
        {   
            m_GroupWindow.SetActive(false);
        }

        if (m_GroupRoot != null)
        {
            m_GroupRoot.SetActive(false);
        }
        if (m_FinalsWindow != null)
        {
            m_FinalsWindow.SetActive(false);
        }
        if (m_FinalsTab != null)
        {
            m_FinalsTab.SetActive(false);
        }


        if (m_FinalEffectsGo != null)
        {

            // Sized to m_FinalEffectsGo, so indexes line up with it. Null source entries leave a
            // null effect, which IsActiveEffect skips.
            m_FinalEffects = new UIDynamicEffect[m_FinalEffectsGo.Length];
            for (int i = 0; i < m_FinalEffectsGo.Length; ++i)
            {
                if (m_FinalEffectsGo[i] == null) continue;
                //特效
                m_FinalEffects[i] = ObjectCommon.GetChildComponent<UIDynamicEffect>(m_FinalEffectsGo[i], "final_effect");
                if (m_FinalEffects[i] != null)
                {
                    NGUITools.SetActiveSelf(m_FinalEffects[i].gameObject, false);
                }
            }
        
        }
    }

    //打开页面回调
    public override void OnShow(System.Object showParam = null)
    {
        // Listening starts before the early returns below, so the panel still redraws on later
        // round or bet events even when no current round exists yet.
        SetEventListen(true);
        // With no current round nothing is drawn, and mCurRoundType keeps whatever value it had
        // from an earlier showing.
        ZentaRix.PBRound round = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetCurRound();
        if (round == null)
        {
            return;
        }
        ZentaRix.PBRoundInfo roundInfo = round.round_info;
        if (roundInfo != null)
        {
            // The view opens on the stage that is running now: the group view during the group
            // stage, the finals view otherwise.
            mCurRoundType = roundInfo.round_type;
        }
        if (FenteDex.Singleton<CrossGroupManager>.GetInstance().IsGroupFight(mCurRoundType))
        {
            mCurGroup = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetMyGroupIndex();
            // A negative group index from the manager is clamped to the first group. For example,
            // -1 becomes 0.
            mCurGroup = mCurGroup < 0 ? 0 : mCurGroup;
            // When the group has no matching tab, the method returns before any refresh, so the
            // label and windows keep their init state.
            if (m_GroupTabs == null || m_GroupTabs.Length <= mCurGroup)
            {
                return;
            }
            // In the group stage only the fixed UI is refreshed here. The slots are not filled
            // directly; the chosen tab is only marked as pressed.
            FreshBaseUI();
            if (m_GroupTabs[mCurGroup] != null)
            {
                m_GroupTabs[mCurGroup].pressed = true;
            }
        }
        else
        {
            //刷新数据 打开页面时刷新数据
            FreshUIData();
        }

    }

    //关闭页面回调
    public override void OnClose()
    {
        //清除监听
        SetEventListen(false);
    }

    //删除页面回调
    public override void OnRemove()
    {
        //清空缓存数据对象
        m_ExitBtn = null;
        // Only references are dropped here. mEveListen is not touched, so the listen state depends
        // on OnClose having run first.
        m_TipsBtn = null;
        m_FightTimeBtn = null;
        m_NextFightTimeLab = null;

        m_GroupWindow = null;
        m_FinalsWindow = null;
        m_FinalsTab = null;

        m_GroupRoot = null;

        m_GroupResultBtn = null;
        m_FinalResultBtn = null;

        m_SupportGroupBtn = null;
        m_SupportFinalBtn = null;

        m_FinalEffectsGo = null;

        m_GroupTabs = null;
        m_Effects = null;
        m_FinalEffects = null;

        m_FinalRoots = null;

        if (mGroupUIItemDic != null)
        {
            // The item lists are cleared rather than dropped, so a later OnReflectionInit can fill
            // the same dictionaries again.
            mGroupUIItemDic.Clear();
        }
        if (mFinalUIItemDic != null)
        {
            mFinalUIItemDic.Clear();
        }

        mCurGroup = 0;

    }

    #endregion

    #region 事件监听

    /// <summary>
    /// 设置事件监听 关闭时函数要反着加
    /// </summary>
    /// <param name="bListen"></param>
    void SetEventListen(bool bListen)
    {
        // Guards against double registration or double removal. Calling SetEventListen(true) twice
        // adds FreshUI only once.
        if (mEveListen == bListen) return;
        if (bListen == true)
        {
            // Both the round-update and bet-info events go to FreshUI, which rebuilds the whole
            // view for the current mCurRoundType and mCurGroup.
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEMatchRoundUpdate, FreshUI);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.emEvent_CrossGroup_BetInfo, FreshUI);
            mEveListen = true;
        }
        else
        {
            // Removal passes the same FreshUI method group that was added, so the manager can
            // match and drop both handlers.
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEMatchRoundUpdate, FreshUI);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.emEvent_CrossGroup_BetInfo, FreshUI);
            mEveListen = false;
        }
    }

    #endregion

    #region 按钮逻辑

    //关闭按钮逻辑
    void OnExitBtnClick()
    {
        // Closes only while the panel is visible, so a second click after closing does nothing.
        if (GameUIManager.instance.IsPanelVisible("spanbattlefightlist_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("spanbattlefightlist_panel");
        }
    }

    //说明按钮
    void OnTipsBtnClick()
    {
        FenteDex.Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("fightlist_help", 0);
    }

    //赛程安排
    void OnFightTimeBtnClick()
    {
        // Bet info is requested before the schedule panel opens. The reply also raises
        // emEvent_CrossGroup_BetInfo, which redraws this panel while it listens.
        FenteDex.Singleton<CrossGroupManager>.GetInstance().SendBetInfoRequest();
        GameUIManager.instance.ShowWindow("fight_time_panel");
    }

    //膜拜排行榜按钮
    void OnSptRankBtnClick()
    {
        FenteDex.Singleton<CrossGroupManager>.GetInstance().SendBetInfoRequest();
        GameUIManager.instance.ShowWindow("spanbattlesupportrank_panel");
    }

    //切换到小组赛按钮
    void OnGroupFightBtnClick()
    {
        // Switching back to the group view always jumps to the player's own group, clamped to 0
        // when negative, not to the last tab viewed.
        mCurGroup = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetMyGroupIndex();
        mCurGroup = mCurGroup < 0 ? 0 : mCurGroup;
        mCurRoundType = ZentaRix.EPBRoundType.ERoundType_Group;
        if (m_GroupTabs == null || m_GroupTabs.Length <= mCurGroup)
        {
            return;
        }
        // As in OnShow, only the fixed UI is refreshed before the tab is marked pressed; FillData
        // is not called here.
        FreshBaseUI();
        if (m_GroupTabs[mCurGroup] != null)
        {
            m_GroupTabs[mCurGroup].pressed = true;
        }
    }

    //切换到决赛按钮
    void OnFinalFightBtnClick()
    {
        // Only the view type changes. mCurGroup keeps its last value, and FillData still passes it
        // on when filling finals.
        mCurRoundType = ZentaRix.EPBRoundType.ERoundType_Final;
        //刷新数据
        FreshUIData();
    }

    //切换小组按钮
    void OnClickGroupTab(ExUIWidget sender)
    {
        if (sender == null)
        {
            return;
        }
        // Uses the tab's stored index as the group. It skips FreshBaseUI, so the label, windows
        // and effects stay as they are and only the slots are refilled.
        mCurGroup = sender.data;
        //刷新数据
        FillData();
    }

    #endregion

    #region 逻辑部分
    //事件中刷新界面
    void FreshUI(ClientEvent evt)
    {
        // The event payload is ignored; any event causes a full redraw.
        FreshUIData();
    }

    //请求更新Data
    void FreshUIData()
    {
        // The base UI runs first, so window visibility matches mCurRoundType before the slots
        // inside those windows are filled.
        FreshBaseUI();
        FillData();
    }

    //刷新固定UI部分数据
    void FreshBaseUI()
    {
        // With no current round or no round info, neither the label nor the window visibility is
        // updated.
        ZentaRix.PBRound round = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetCurRound();
        if (round == null)
        {
            return;
        }
        ZentaRix.PBRoundInfo roundInfo = round.round_info;
        if (roundInfo == null || m_NextFightTimeLab == null)
        {
            return;
        }


        // The label follows the actual current round's status, except in one case. When the finals
        // are already running but the player is viewing the group stage, the label always shows
        // the "TimeOver" text, because no group fight is pending.
        if (FenteDex.Singleton<CrossGroupManager>.GetInstance().IsGroupFight(roundInfo.round_type))
        {
            switch (roundInfo.round_status)
            {
                #region
                case ZentaRix.EPBSPIMRoundStatus.RoundStatus_BeforeBattle:
                    //未开始
                    string startTime = string.Empty;
                    ClientRTextSupport.GetLocalTimeRTextEx(roundInfo.start_time, ClientRTextSupport.TDateTimeType.enDateTimeHHmmss, ref startTime);
                    m_NextFightTimeLab.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("NextFightTime"), startTime);
                    break;
                case ZentaRix.EPBSPIMRoundStatus.RoundStatus_Battle:
                    //战斗中
                    m_NextFightTimeLab.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("InFighting");
                    break;
                case ZentaRix.EPBSPIMRoundStatus.RoundStatus_AfterBattle:
                    //战斗结束
                    m_NextFightTimeLab.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("TimeOver");
                    break;
                #endregion
            }
        }
        else if (FenteDex.Singleton<CrossGroupManager>.GetInstance().IsGroupFight(mCurRoundType))
        {
            //小组赛的后面场次无时间显示
            m_NextFightTimeLab.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("TimeOver");
        }
        else
        {
            switch (roundInfo.round_status)
            {
                #region
                case ZentaRix.EPBSPIMRoundStatus.RoundStatus_BeforeBattle:
                    //未开始
                    string startTime = string.Empty;
                       ClientRTextSupport.GetLocalTimeRTextEx(roundInfo.start_time, ClientRTextSupport.TDateTimeType.enDateTimeHHmmss, ref startTime);
                       m_NextFightTimeLab.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("NextFightTime"), startTime);
                    break;
                case ZentaRix.EPBSPIMRoundStatus.RoundStatus_Battle:
                    //战斗中
                       m_NextFightTimeLab.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("InFighting");
                    break;
                case ZentaRix.EPBSPIMRoundStatus.RoundStatus_AfterBattle:
                    //战斗结束
                    m_NextFightTimeLab.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("TimeOver");
                    break;
                #endregion
            }
        }

        

        // All six objects must be present, or nothing below runs, including the tab and final
        // effects.
        if (m_GroupWindow == null || m_GroupRoot == null ||
            m_FinalsWindow == null || m_FinalsTab == null ||
            m_FinalResultBtn == null || m_GroupResultBtn == null)
        {
            return;
        }
        // Group window and group root are shown together, and the finals window and tab only when
        // they are hidden. Exactly one view is visible per refresh.
        m_GroupWindow.SetActive(FenteDex.Singleton<CrossGroupManager>.GetInstance().IsGroupFight(mCurRoundType));
        m_GroupRoot.SetActive(FenteDex.Singleton<CrossGroupManager>.GetInstance().IsGroupFight(mCurRoundType));
        m_FinalsWindow.SetActive(!FenteDex.Singleton<CrossGroupManager>.GetInstance().IsGroupFight(mCurRoundType));
        m_FinalsTab.SetActive(!FenteDex.Singleton<CrossGroupManager>.GetInstance().IsGroupFight(mCurRoundType));

        // The buttons that switch between the group view and the finals view are shown only once
        // the live round is past the group stage. Before that, only the group view can be reached.
        m_FinalResultBtn.gameObject.SetActive(!FenteDex.Singleton<CrossGroupManager>.GetInstance().IsGroupFight(roundInfo.round_type));
        m_GroupResultBtn.gameObject.SetActive(!FenteDex.Singleton<CrossGroupManager>.GetInstance().IsGroupFight(roundInfo.round_type));
        // The group support button is offered only while the live round is a group round.
        m_SupportGroupBtn.gameObject.SetActive(FenteDex.Singleton<CrossGroupManager>.GetInstance().IsGroupFight(roundInfo.round_type));
        //刷新UI特效
        FillGroupEffect(mCurRoundType, roundInfo.round_type);
        //刷新决赛UI特效
        FillFinalEffect(mCurRoundType);

    }

    //请求填充Data
    void FillData()
    {
        // History rounds are written before the current round. When both reach the same slots, the
        // current round's data and its next-round projection are the ones left on screen.
        FillHisRoundData(mCurRoundType);
        FillCurRoundData(mCurRoundType);
    }

    /// <summary>
    /// 按历史战斗轮数请求
    /// </summary>
    void FillHisRoundData(ZentaRix.EPBRoundType type)
    {
        // A null history list stops this step, but FillCurRoundData still runs afterwards.
        List<ZentaRix.PBRound> roundList = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetHistoryBattleList();
        if (roundList == null)
        {
            return;
        }
        if (FenteDex.Singleton<CrossGroupManager>.GetInstance().IsGroupFight(type))
        {
            for (int i = 0; i < roundList.Count;++i )
            {
                if (roundList[i] == null || roundList[i].round_info == null) continue;
                // The current round is fetched inside the loop, and a missing one ends the whole
                // history pass, not just this iteration.
                ZentaRix.PBRound curRound = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetCurRound();
                if (curRound == null || curRound.round_info == null) return;
                // Once the live round index is 3 or higher, history round 3 is also projected into
                // the following round. For example, with the live round at 5, round 3's battles
                // fill round 3's slots and their winners fill key 4.
                if (curRound.round_info.round_index >= 3
                    && roundList[i].round_info.round_index == 3)
                {
                    FillRoundData(mCurGroup, roundList[i].round_info.round_index, roundList[i].battle_list, true, type);
                }
                else
                {
                    FillRoundData(mCurGroup, roundList[i].round_info.round_index, roundList[i].battle_list, false, type);
                }
                
            }
        }
        else
        {
            for (int i = 0; i < roundList.Count; ++i)
            {
                if (roundList[i] == null || roundList[i].round_info == null) continue;
                // Rounds below 3 belong to the group stage and are skipped in the finals view.
                // Round 3 passes this check but has no key in mFinalUIItemDic, whose keys start at
                // 4, so it draws nothing.
                if (roundList[i].round_info.round_index < 3)
                {
                    continue;
                }
                FillRoundData(mCurGroup, roundList[i].round_info.round_index, roundList[i].battle_list, false, type);
            }
        }
    }

    /// <summary>
    /// 按最近的战斗轮数请求 往下一轮填充
    /// </summary>
    void FillCurRoundData(ZentaRix.EPBRoundType type)
    {
        ZentaRix.PBRound curRound = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetCurRound();
        if (curRound == null || curRound.round_info == null) return;
        // The live round always fills its own slots and projects each battle into the next round's
        // slots, for either view type.
        FillRoundData(mCurGroup, curRound.round_info.round_index, curRound.battle_list, true, type);
    }

    /// <summary>
    /// 轮数：当前循环轮数
    /// </summary>
    void FillRoundData(int groupIndex, int roundIndex, List<ZentaRix.PBBattle> list, bool isNext, ZentaRix.EPBRoundType type)
    {
        // In the group view round 4 is never drawn, even when a group root exists for key 4.
        if (list == null) return;
        if (FenteDex.Singleton<CrossGroupManager>.GetInstance().IsGroupFight(type))
        {
            if (roundIndex == 4) return;
            if (mGroupUIItemDic == null) return;
            if (mGroupUIItemDic.ContainsKey(roundIndex))
            {
                List<CSpanBattleFightListItem> uiList = mGroupUIItemDic[roundIndex];
                // Battles are filtered to mCurGroup, not to the groupIndex argument, so the tab
                // the player selected decides which group's battles appear.
                List<ZentaRix.PBBattle> battleList = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetBattleListByGroup(list, mCurGroup);
                if (uiList == null) return;
                // Extra slots beyond the battle count get a null battle. For example, with 4 slots
                // and 2 battles, slots 2 and 3 are initialised with null.
                int battleListCount = battleList == null ?
                    0 : battleList.Count;
                for (int i = 0; i < uiList.Count; ++i)
                {
                    if (uiList[i] == null)
                    {
                        continue;
                    }
                    ZentaRix.PBBattle pb = null;
                    if (i < battleListCount)
                    {
                        pb = battleList[i];
                    }
                    //显示自己的小组
                    uiList[i].InitData(roundIndex, pb, type);
                    // The projection runs for every slot, including ones holding a null battle, so
                    // the matching next-round slots are also rewritten.
                    if (isNext)
                    {
                        //填充下一轮数据
                        FillNextRoundData(pb, i, type, roundIndex);
                    }
                }
            }
        }
        else
        {
            if (mFinalUIItemDic == null) return;
            if (mFinalUIItemDic.ContainsKey(roundIndex))
            {
                List<CSpanBattleFightListItem> uiList = mFinalUIItemDic[roundIndex];
                if (uiList == null) return;
                // In the finals view the whole battle list is used unfiltered, and its order maps
                // one-to-one onto the slot order.
                int battleListCount = list == null ?
                    0 : list.Count;
                for (int i = 0; i < uiList.Count; ++i)
                {
                    if (uiList[i] == null)
                    {
                        continue;
                    }
                    ZentaRix.PBBattle pb = null;
                    if (i < battleListCount)
                    {
                        pb = list[i];
                    }
                    uiList[i].InitData(roundIndex, pb, type);
                    if (isNext)
                    {
                        //填充下一轮数据
                        FillNextRoundData(pb, i, type, roundIndex);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 填充下轮比赛数据
    /// </summary>
    void FillNextRoundData(ZentaRix.PBBattle pb, int index, ZentaRix.EPBRoundType type, int roundIndex)
    {
        ZentaRix.PBRound curRound = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetCurRound();
        if (curRound == null) return;
        ZentaRix.PBRoundInfo curInfo = curRound.round_info;
        if (curInfo == null) return;
        // The target round is based on the live round, not the round being drawn. The exception is
        // history round 3 once the live round is at least 3, which is pinned so that its battles
        // project into key 4.
        int myIndex = curInfo.round_index;
        if (curInfo.round_index >= 3 &&
            roundIndex == 3)
        {
            myIndex = roundIndex;
        }
        int nextKey = myIndex + 1;
        int nextIndex = 0;
        // Up to round 4 two battles feed one next-round slot (index / 2). From round 5 on each
        // battle keeps its own slot. For example, index 5 in round 2 goes to slot 2, while index 1
        // in round 5 stays at slot 1.
        if (roundIndex >= 5)
        {
            nextIndex = index;
        }
        else
        {
            nextIndex = index / 2;
        }
        if (FenteDex.Singleton<CrossGroupManager>.GetInstance().IsGroupFight(type))
        {
            if (mGroupUIItemDic == null) return;
            if (mGroupUIItemDic.ContainsKey(nextKey))
            {
                List<CSpanBattleFightListItem> uiList = mGroupUIItemDic[nextKey];
                if (uiList != null && nextIndex < uiList.Count)
                {
                    CSpanBattleFightListItem item = uiList[nextIndex];
                    if (item != null)
                    {
                        // An even index fills one side of the target slot and an odd index the
                        // other. For example, indexes 4 and 5 share slot 2, with index 4 passing
                        // true.
                        item.InitData(index % 2 == 0, pb, nextKey, type);
                    }
                }
            }
        }
        else
        {
            if (mFinalUIItemDic == null) return;
            if (mFinalUIItemDic.ContainsKey(nextKey))
            {
                List<CSpanBattleFightListItem> uiList = mFinalUIItemDic[nextKey];
                if (uiList != null && nextIndex < uiList.Count)
                {
                    CSpanBattleFightListItem item = uiList[nextIndex];
                    if (item != null)
                    {
                        if (roundIndex == 5)
                        {
                            // Round 5 battles always pass true, because each one owns its
                            // next-round slot alone.
                            item.InitData(true, pb, nextKey, type);
                        }
                        else
                        {
                            item.InitData(index % 2 == 0, pb, nextKey, type);
                        }
                    }
                    //如果是4强，会有失败者，此处需要显示
                    if (roundIndex == 4)
                    {
                        // A round 4 battle also writes its loser into the slot after its target.
                        // Indexes 0 and 1 both target slot 0 and both write losers into slot 1,
                        // with the side taken from the index parity.
                        int loseIndex = nextIndex + 1;
                        if (loseIndex < uiList.Count)
                        {
                            CSpanBattleFightListItem loseitem = uiList[loseIndex];
                            if (loseitem != null)
                            {
                                loseitem.InitLoseData(index % 2 == 0, pb, nextKey, type);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 填充UI特效显示 高亮
    /// </summary>
    void FillGroupEffect(ZentaRix.EPBRoundType tabType, ZentaRix.EPBRoundType curType)
    {
        if (m_Effects == null)
        {
            return;
        }
        // A tab highlight appears only when both the viewed round and the live round are group
        // rounds. In every other case all tab highlights are turned off.
        if (FenteDex.Singleton<CrossGroupManager>.GetInstance().IsGroupFight(tabType)
            && FenteDex.Singleton<CrossGroupManager>.GetInstance().IsGroupFight(curType))
        {
            // Only the tab whose index equals the player's group is lit. A negative index matches
            // no tab, so none is lit.
            int myIndex = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetMyGroupIndex();
            for (int i = 0; i < m_Effects.Length; ++i)
            {
                if (i == myIndex)
                {
                    IsActiveEffect(true, m_Effects[i]);
                }
                else
                {
                    IsActiveEffect(false, m_Effects[i]);
                }
            }
        }
        else
        {
            for (int i = 0; i < m_Effects.Length; ++i)
            {
                IsActiveEffect(false, m_Effects[i]);
            }
        }
    }

    /// <summary>
    /// 决赛划线
    /// </summary>
    void FillFinalEffect(ZentaRix.EPBRoundType tabType)
    { 
        if (m_FinalEffects == null) return;
        // The finals effects follow only the viewed round type: all are on in the finals view and
        // all are off in the group view.
        bool show = !FenteDex.Singleton<CrossGroupManager>.GetInstance().IsGroupFight(tabType);
        for (int i = 0; i < m_FinalEffects.Length; ++i)
        {
            IsActiveEffect(show, m_FinalEffects[i]);
        }
    }

    void IsActiveEffect(bool b, UIDynamicEffect effect)
    {
        if (effect == null)
        {
            return;
        }
        NGUITools.SetActiveSelf(effect.gameObject, b);
        if (b == true)
        {
            // The effect is played only when it is being shown. Hiding it just deactivates its
            // object.
            effect.OnPlay(-1);
        }
    }
    #endregion
}
