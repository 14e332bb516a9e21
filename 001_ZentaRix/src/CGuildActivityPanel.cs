/*
 * Drives the guild activity window. It fills a list with one row per guild activity from
 * ActivityManager. When an entry becomes selected, the GEGActiveItemChanged event hands its
 * ActivityEntrySheet to ActiveItemChange, which records the sheet, fills the name, description,
 * time and award slots, and decides which extra buttons show and how the enter button reads. The
 * three button handlers then branch on that sheet's counter type to send a request, show a message
 * text or open another window. Handlers are registered in OnShow and removed in OnClose, and the
 * selected sheet name is kept on GuildManager so a later OnShow reselects the same entry.
 */
using ZentaRix;
using System;
using System.Collections.Generic;
using FenteDex;
using T3MsgHandle;
using T3Sheets;
using T3StringManager;
using UnityEngine;
using static xyjClient;

// 公会活动主界面
internal class CGuildActivityPanel : GameUIPanelBase
{
    private ExUIRichLabel m_ActiveDes = null;
    private UIButton m_EnterBtn = null;
    private UIButton m_BiddingBtn = null;
    private UIButton m_FightListBtn = null;
    private UILabel m_Label = null;
    private UIListView m_ActivityList = null;
    /// <summary>
    /// Tracks whether the three event handlers are currently registered, so SetEventListen adds or
    /// removes them only once.
    /// </summary>
    private bool mEveListen = false;

    /// <summary>
    /// Award slots found in Awake as children it0 to it2; an entry stays null when its child is
    /// missing, and every user of the array checks for null.
    /// </summary>
    private UIGameItemEx2[] m_AwardList = new UIGameItemEx2[3];
    private const int MAXNUM = 3;                     //装备的最大数目
    /// <summary>
    /// Loaded in OnShow from the name stored on GuildManager and replaced by ActiveItemChange;
    /// every click handler returns early or does nothing while it is null.
    /// </summary>
    private ActivityEntrySheet m_CurrentActivitySheet = null;  //当前的活动的Sheet
    /// <summary>
    /// True when the guild boss of the current sheet is open; OnClickEnter asks to open the boss
    /// only when this is false and m_IsBoss is true.
    /// </summary>
    private bool m_BossState = true;
    private UILabel mActiveName = null;
    /// <summary>
    /// Set only while the current sheet's counter type is 21.
    /// </summary>
    private bool m_IsBoss = false;
    private UILabel m_ActiveTime = null;
    private UILabel mBtnLbl = null;

    void Awake()
    {
        // All widgets live under Anchor/Window; if that child is missing every field stays null
        // and the later methods skip their work.
        GameObject uiroot = ObjectCommon.GetChild(base.gameObject, "Anchor/Window", false);
        if (uiroot != null)
        {
            this.m_ActivityList = ObjectCommon.GetChildComponent<UIListView>(uiroot, "list/ListView");
            mActiveName = ObjectCommon.GetChildUILabel(uiroot, "Label3");
            this.m_ActiveDes = ObjectCommon.GetChildExUIRichLabel(uiroot, "Label4");
            m_ActiveTime = ObjectCommon.GetChildUILabel(uiroot,"Lable2");

            GameObject item = null;
            for (int i = 0; i < MAXNUM; i++)
            {
                item = ObjectCommon.GetChild(uiroot, "it" + i, false);
                if (null != item)
                {
                    // The slot component is added here with AddComponent, and OnRemove later calls
                    // Clear on each one before dropping the references.
                    this.m_AwardList[i] = item.AddComponent<UIGameItemEx2>();
                }
            }

            this.m_EnterBtn = ObjectCommon.GetChildUIButton(uiroot, "Btn0");
            if (null != this.m_EnterBtn)
            {
                EventDelegate.Set(this.m_EnterBtn.onClick, this.OnClickEnter);
                // m_Label is the enter button's caption, switched between the SummonBoss_Enter and
                // MEET_OPEN strings by the boss state.
                this.m_Label = ObjectCommon.GetChildUILabel(this.m_EnterBtn.gameObject, "l1");
            }

            this.m_BiddingBtn = ObjectCommon.GetChildUIButton(uiroot, "kuafu/Btn0");
            if (this.m_BiddingBtn != null)
            {
                EventDelegate.Set(this.m_BiddingBtn.onClick, this.OnClickBiddingBtn);
            }

            this.m_FightListBtn = ObjectCommon.GetChildUIButton(uiroot, "kuafu/Btn1");
            if (this.m_FightListBtn != null)
            {
                EventDelegate.Set(this.m_FightListBtn.onClick, this.OnClickFightListBtn);

                // mBtnLbl captions the fight list button; ActiveItemChange sets it to BattleList
                // or WatchBattle depending on the counter type.
                this.mBtnLbl = ObjectCommon.GetChildUILabel(this.m_FightListBtn.gameObject, "l1");
            }
        }
    }

    public override void OnShow(object showParam = null)
    {
        // Restores the last chosen activity by name, so PlushUIListView can scroll to and select
        // the same row.
        this.m_CurrentActivitySheet = Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(Singleton<GuildManager>.GetInstance().m_SelectActivityGuildSheetName);
        // Registration is guarded by mEveListen, so showing the panel again while it is already
        // listening adds no second set of handlers.
        this.SetEventListen(true);
        //刷新列表Mode

        this.PlushUIListView();
    }

    public override void OnClose()
    {
        // Removes the handlers so a closed panel no longer reacts to activity or boss events.
        this.SetEventListen(false);
    }

    public override void OnRemove()
    {
        mBtnLbl = null;
        this.m_ActivityList = null;
        this.m_EnterBtn = null;

        this.m_BiddingBtn = null;
        this.m_FightListBtn = null;
        this.m_Label = null;
        this.m_ActiveDes = null;
        this.m_CurrentActivitySheet = null;
        this.m_ActiveTime = null;
        if (this.m_AwardList != null)
        {
            for (int i = 0; i < MAXNUM; ++i)
            {
                if (this.m_AwardList[i] == null)
                {
                    continue;
                }
                // Each existing slot is cleared before the array entries are nulled, so the slots
                // drop their item content as well as the panel's references.
                this.m_AwardList[i].Clear();
            }

            Array.Clear(this.m_AwardList, 0, MAXNUM);
        }
        mActiveName = null;
    }
    public override void GetRollbackdata(ref object data)
    {
    }

    //设置监听
    private void SetEventListen(bool bListen)
    {
        // Calling with the current state does nothing, which keeps a handler from being registered
        // twice or removed when absent.
        if (bListen == this.mEveListen)
        {
            return;
        }
        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEGActiveItemChanged, this.ActiveItemChange);
            // Boss open and boss end both route to GuildBossOpenEvent, which re-reads the boss
            // state either way.
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildBossOpen, this.GuildBossOpenEvent);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildBossEnd, this.GuildBossOpenEvent);
            this.mEveListen = true;
            return;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGActiveItemChanged, this.ActiveItemChange);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildBossOpen, this.GuildBossOpenEvent);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildBossEnd, this.GuildBossOpenEvent);
            this.mEveListen = false;
        }
    }

    //刷新UIListView
    private void PlushUIListView()
    {
        if (this.m_ActivityList == null)
        {
            return;
        }
        // The list is emptied first, so a null or empty activity list leaves it blank.
        this.m_ActivityList.Clear();

        List<ActiveItemConf> activeitemlist = Singleton<ActivityManager>.GetInstance().m_GuildList;
        if (activeitemlist == null || activeitemlist.Count == 0)
        {
            return;
        }

        // Adds one BActiveItem row per entry of m_GuildList in the same order, so row index i
        // matches activeitemlist[i].
        this.m_ActivityList.AddItem<BActiveItem>(activeitemlist.Count, false);
        if (m_CurrentActivitySheet == null)
        {
            // With no remembered sheet the first row is selected.
            this.m_ActivityList.SetSelectByIndex(0);
        }
        else
        {
            for (int i = 0; i < activeitemlist.Count; i++)
            {
                if (activeitemlist[i] == null)
                {
                    continue;
                }
                // A current sheet without a sheetID cannot be matched by name, so the search stops
                // and no row is selected.
                if (m_CurrentActivitySheet.sheetID == null)
                {
                    break;
                }
                // Matches by sheet name; for example, if the remembered name belongs to the third
                // entry, the list scrolls to index 2 and selects it. If no name matches, no row is
                // selected.
                if (activeitemlist[i].m_AcItem.m_ActSheetName == m_CurrentActivitySheet.sheetID.Name)
                {
                    this.m_ActivityList.MoveTo(i, true);
                    this.m_ActivityList.SetSelectByIndex(i);
                    break;
                }
            }
        }
    }

    //进入按钮
    private void OnClickEnter()
    {
        // Tested before the null check on the sheet: when the current activity is a guild boss
        // that is not yet open, the click asks GuildManager to open it using the sheet's counter
        // parameter. An open boss falls through to the generic apply path at the end.
        if (m_IsBoss && m_BossState == false && m_CurrentActivitySheet != null)
        {
            Singleton<GuildManager>.GetInstance().ClickOpenGuildBoss(m_CurrentActivitySheet.GetCounterParam());
            return;
        }
        if (m_CurrentActivitySheet == null)
        {
            return;
        }

        // For counter type 54 the result depends on the cross group progress: enEnd and every
        // status other than enRace show two different tips, and only during enRace does a player
        // with battle info get the bangpaizhan_panel window.
        if (m_CurrentActivitySheet.GetCounterType() == 54)	// 公会战点击进入
        {
            ProgressStatus status = Singleton<CrossGroupManager>.GetInstance().GetCurProgressStatus();
            if (status == ProgressStatus.enEnd)
            {
                string tips = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanBattle_Enter_Tip1");
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowMsgText(tips);
            }
            else if (status != ProgressStatus.enRace)
            {
                string tips = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanBattle_Enter_Tip2");
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowMsgText(tips);
            }
            else
            {
                PBBattle myInfo = Singleton<CrossGroupManager>.GetInstance().GetMyBattleInfo();
                if (myInfo == null)
                {
                    string tips = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanBattleNotParticipate");
                    Singleton<Common.MessageCodeMgr>.GetInstance().ShowMsgText(tips);
                }
                else
                {
                    GameUIManager.instance.ShowWindow("bangpaizhan_panel");
                }
            }
        }
        else if (m_CurrentActivitySheet.GetCounterType() == 70)
        {
            PBBattleType type = Singleton<CManorManager>.GetInstance().GetCurProgressStatus();
            // For counter type 70, the idle, sign-up and both end states send an enter request;
            // every other state opens the lingdizhan_panel window.
            if (type == PBBattleType.eBattleType_Idle || type == PBBattleType.eBattleType_ActEnd || type == PBBattleType.eBattleType_forceEnd || type == PBBattleType.eBattleType_Sign)
            {
                Singleton<CManorManager>.GetInstance().SendEnterMonorRequest();
            }
            else
            {
                GameUIManager.instance.ShowWindow("lingdizhan_panel");
            }
        }
        else if (m_CurrentActivitySheet.GetCounterType()==64)
        {
            // For counter type 64, a positive local shard value shows a tip; otherwise the list
            // and count requests are sent before the window opens.
            if (Singleton<GuildManager>.GetInstance().GetlocalShard() > 0)
            {
                string tips = T3StringManager.StringManagerParser.instance().GetStaticStringVal("RedBagNoOpen");
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowMsgText(tips);
            }
            else
            {
                MsgGuild.SendRedBagListRequest();
                MsgGuild.SendRedBagCountRequest();
                GameUIManager.instance.ShowWindow("guild_hbgive_panel");
            }
        }
        else if (m_CurrentActivitySheet.sheetID != null && m_CurrentActivitySheet.sheetID.Name == Setting.GuildAreaSheetName)
        {
            Singleton<GuildManager>.GetInstance().SendEnterGuildAreaRequest();
        }
        else
        {
            Singleton<ActivityManager>.GetInstance().BeginApply(this.m_CurrentActivitySheet);
        }
    }

    void OnClickBiddingBtn()
    {
        if (m_CurrentActivitySheet == null)
        {
            return;
        }
        // Only counter types 54 and 70 have a bidding action, and ActiveItemChange shows this
        // button only for those two types; any other type does nothing here.
        if (m_CurrentActivitySheet.GetCounterType() == 54)
        {
            ProgressStatus status = Singleton<CrossGroupManager>.GetInstance().GetCurProgressStatus();
            // Bidding for counter type 54 is allowed only in enEnd or enRace; any other status
            // shows the not-open tip.
            if (status != ProgressStatus.enEnd && status != ProgressStatus.enRace)
            {
                string tips = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanGuildBattleNotOpen");
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowMsgText(tips);
            }
            else
            {
                Singleton<CrossGroupManager>.GetInstance().SendSignInfoRequest(true);
                GameUIManager.instance.ShowWindow("new_bidding_time_panel");
            }
        }
        else if (m_CurrentActivitySheet.GetCounterType() == 70)
        {
            PBBattleType type = Singleton<CManorManager>.GetInstance().GetCurProgressStatus();
            // For counter type 70, sign-up, idle and the three race states request sign info and
            // open the bidding window; other states show the not-open tip.
            if (type == PBBattleType.eBattleType_Sign || type == PBBattleType.eBattleType_Idle || type == PBBattleType.eBattleType_RaceOne
                || type == PBBattleType.eBattleType_RaceTwo || type == PBBattleType.eBattleType_RaceThree)
            {
                Singleton<CManorManager>.GetInstance().SendRequireSignInfo(true, 0);
                GameUIManager.instance.ShowWindow("lingdi_bidding_time_panel");
            }
            else
            {
                string tips = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanGuildBattleNotOpen");
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowMsgText(tips);
            }
        }
    }

    void OnClickFightListBtn()
    {
        if (m_CurrentActivitySheet == null)
        {
            return;
        }
        if (m_CurrentActivitySheet.GetCounterType() == 54)
        {
            // CrossGroupManager decides whether the battle list may open; the bet info request is
            // sent before the list window is shown.
            if (!Singleton<CrossGroupManager>.GetInstance().CanEnterBattleList())
            {
                string tips = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanGuildBattleNotOpen");
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowMsgText(tips);
            }
            else
            {
                Singleton<CrossGroupManager>.GetInstance().SendBetInfoRequest();
                GameUIManager.instance.ShowWindow("spanbattlefightlist_panel");
            }
        }
        else if (m_CurrentActivitySheet.GetCounterType() == 70)
        {
            PBBattleType type = Singleton<CManorManager>.GetInstance().GetCurProgressStatus();
            // Watching is allowed only in the race two and race three states; other states show a
            // tip instead.
            if (type == PBBattleType.eBattleType_RaceThree || type == PBBattleType.eBattleType_RaceTwo)
            {
                Singleton<CManorManager>.GetInstance().SendWatchMonorBattleRequest();
            }
            else
            {
                string tips = T3StringManager.StringManagerParser.instance().GetStaticStringVal("RaceThreeOrRaceTwo");
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowMsgText(tips);
            }
        }
    }

    void GuildBossOpenEvent(ClientEvent eve)
    {
        if (m_CurrentActivitySheet == null)
        {
            return;
        }
        // m_IsBoss is recomputed from the current sheet on every boss event.
        this.m_IsBoss = false;
        if (m_CurrentActivitySheet.GetCounterType() == 21)
        {
            this.m_IsBoss = true;
            EGuildBossState m_CheckBossInfoListState = Singleton<GuildManager>.GetInstance().IsGuildBossOpen(m_CurrentActivitySheet.GetCounterParam());
            // An e_NPC state logs an error and returns before the list is rebuilt, leaving
            // m_BossState and the caption as they were.
            if (m_CheckBossInfoListState == EGuildBossState.e_NPC)
            {
                Common.DebugLog.LogError("CGuildActivityPanel: m_CloseBossList is null");
                return;
            }
            else
            {
                // Any state other than e_Open counts as closed, which makes the next enter click
                // request a boss opening.
                this.m_BossState = m_CheckBossInfoListState == EGuildBossState.e_Open ? true : false;

                if (this.m_BossState == true)
                {
                    if (this.m_Label != null)
                    {
                        this.m_Label.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SummonBoss_Enter");
                    }
                }
                else
                {
                    if (this.m_Label != null)
                    {
                        this.m_Label.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MEET_OPEN");
                    }
                }
            }
        }

        // Rebuilding the list clears it and reselects the current entry by name.
        this.PlushUIListView();
    }


    private void ActiveItemChange(ClientEvent eve)
    {
        // The event must carry the selected ActivityEntrySheet as parameter 0; an event without
        // parameters or with a null sheet is ignored.
        if (eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }
        ActivityEntrySheet entrySheet = null;
        eve.GetParameter<ActivityEntrySheet>(ref entrySheet, 0);
        if (entrySheet == null)
        {
            return;
        }
        if (entrySheet.sheetID != null)
        {
            // Stores the name on GuildManager so OnShow and PlushUIListView can restore this
            // selection later.
            Singleton<GuildManager>.GetInstance().m_SelectActivityGuildSheetName = entrySheet.sheetID.Name;
        }
        this.m_CurrentActivitySheet = entrySheet;
        if (this.m_ActiveDes != null)
        {
            this.m_ActiveDes.text = entrySheet.GetDescription();
        }

        if (this.mActiveName != null)
        {
            this.mActiveName.text = entrySheet.GetName();
        }
        if (this.m_ActiveTime != null)
        {
            this.m_ActiveTime.text=Singleton<ActivityManager>.GetInstance().GetActivityOpenTime(entrySheet);
        }
        this.FlushAward(this.m_AwardList, entrySheet);

        // The bidding and fight list buttons are shown only for counter types 54 and 70 and hidden
        // for every other type.
        bool show = entrySheet.GetCounterType() == 54 || entrySheet.GetCounterType() == 70;
        if (this.m_BiddingBtn != null && this.m_BiddingBtn.gameObject != null)
        {
            this.m_BiddingBtn.gameObject.SetActive(show);
        }
        if (this.m_FightListBtn != null && this.m_FightListBtn.gameObject != null)
        {
            this.m_FightListBtn.gameObject.SetActive(show);
            if(null != this.mBtnLbl)
            {
                this.mBtnLbl.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("BattleList");
            }
        }
        // For type 54 the fight list caption is BattleList; every other type sets it to
        // WatchBattle.
        if (entrySheet.GetCounterType() == 54)
        {
            if (null != this.mBtnLbl)
            {
                this.mBtnLbl.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("BattleList");
            }
            // When CrossGroupManager's mIsGoBattleList flag is set, the flag is cleared before the
            // fight list is opened, so the jump happens once per setting of the flag.
            if (show && Singleton<CrossGroupManager>.GetInstance().mIsGoBattleList)
            {
                Singleton<CrossGroupManager>.GetInstance().mIsGoBattleList = false;
                OnClickFightListBtn();
            }
        }
        else
        {
            if (null != this.mBtnLbl)
            {
                this.mBtnLbl.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("WatchBattle");
            }
        }
        // Boss state is refreshed here in the same way as in GuildBossOpenEvent. m_IsBoss is set
        // before the early returns, so a null close list or an e_NPC state keeps the previous
        // m_BossState and caption.
        this.m_IsBoss = false;
        if (entrySheet.GetCounterType() == 21)
        {
            this.m_IsBoss = true;
            List<uint> m_CloseBossList = Singleton<GuildManager>.GetInstance().m_CloseBossList;
            if (m_CloseBossList == null)
            {
                return;
            }

            string counterParam = this.m_CurrentActivitySheet.GetCounterParam();
            uint sheetid = Singleton<SheetManager>.GetInstance().GetSheetIDByName(counterParam);
            EGuildBossState m_CheckBossInfoListState = Singleton<GuildManager>.GetInstance().IsGuildBossOpen(counterParam);
            if (m_CheckBossInfoListState == EGuildBossState.e_NPC)
            {
                return;
            }

            this.m_BossState = m_CheckBossInfoListState == EGuildBossState.e_Open?true : false;

            if (this.m_Label != null && m_BossState)
            {
                this.m_Label.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SummonBoss_Enter");
            }

            else if (this.m_Label != null)
            {
                this.m_Label.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MEET_OPEN");
            }
        }
        else
        {
            // Non-boss activities always show the SummonBoss_Enter caption.
            if (this.m_Label != null)
            {
                this.m_Label.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SummonBoss_Enter");
            }
        }
    }

    private void FlushAward(UIGameItemEx2[] items, ActivityEntrySheet entrySheet)
    {
        if (items == null || entrySheet == null)
        {
            return;
        }
        string[] awards = entrySheet.GetAwardSheetNames();
        if (awards == null)
        {
            return;
        }
        int i = 0;
        // Pairs award names with slots up to the shorter length. For example, 2 names and 3 slots
        // fill slots 0 and 1, and the loop below hides slot 2. An empty name skips its slot and
        // leaves that slot as it was.
        for (int max = Mathf.Min(awards.Length, items.Length); i < max; ++i)
        {
            if (string.IsNullOrEmpty(awards[i]))
            {
                continue;
            }
            ItemSheet awardSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(awards[i] as string);
            if (items[i] != null)
            {
                items[i].gameObject.SetActive(true);
                items[i].SetSheet(awardSheet);
            }
        }
        // i continues from where the first loop stopped and hides every slot beyond the award
        // count; a null awards array returns earlier and hides nothing.
        for (; i < items.Length; ++i)
        {
            if (items[i] == null)
            {
                continue;
            }
            items[i].gameObject.SetActive(false);
        }
    }
}
