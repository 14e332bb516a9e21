/*
 * Runs a pay-reward window: a tab list of paid and reward activities next to a set of content
 * pages, where at most one page is meant to show at a time. Awake finds each page under
 * Anchor/Window, hides it, attaches its controller and subscribes to client events. OnShow stores
 * the show argument and builds the tabs with ShowTabInfo, which ends in SelectActivity to choose
 * the pressed tab. The two refresh handlers save the chosen slot in mLastTabIndex, hide the other
 * pages and turn on the one for the activity type. mLastTabIndex is a plain slot index into a list
 * that is cleared and rebuilt, so the order in which tabs are added decides which tab it brings
 * back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;
using FenteDex;
using T3MsgHandle;

/// <summary>
/// 付费有奖界面，于2015-11-26第二版
/// </summary>
class CUIPayAwardPanel2 : GameUIPanelBase
{
    #region 内嵌类
    #endregion//内嵌类

    #region 成员变量
    /// <summary>
    /// 上次选中的tab的下标
    /// </summary>
    int mLastTabIndex = 0;

    /// <summary>
    /// 退出按钮
    /// </summary>
    UIButton mQuitButton;

    /// <summary>
    /// 克隆virtualtabtree
    /// </summary>
    ExUIListViewTest mCloneTabList;

    /// <summary>
    /// 保存传进来的带进度的活动信息
    /// </summary>
    object mShowArgs;

    /// <summary>
    /// 对应于GM的充值有礼活动面板
    /// </summary>
    GameObject mChargeFirstObj;
    /// <summary>
    /// 对应于GM的每日充值活动面板
    /// </summary>
    GameObject mChargePerDayObj;
    /// <summary>
    /// 对应于GM的累计充值活动面板
    /// </summary>
    GameObject mChargeSumObj;
    /// <summary>
    /// 对应于GM的消费有礼活动面板
    /// </summary>
    GameObject mOthersObj;
    /// <summary>
    /// 对应于GM的VIP奖励面板
    /// </summary>
    GameObject mVipObj;
    /// <summary>
    /// 对应于GM的聚宝盆面板
    /// </summary>
    GameObject mTreasureBowlObj;
    /// <summary>
    /// 对应于GM的兑换面板
    /// </summary>
    GameObject mExchangeObj;
    /// <summary>
    /// 对应于GM的抽奖面板
    /// </summary>
    GameObject mLotteryObj;
    /// <summary>
    /// 对应于GM的每日豪礼面板
    /// </summary>
    GameObject m_DailyChargeObj;
    /// <summary>
    /// 对应于GM的特惠面板
    /// </summary>
    GameObject mChargeLimitObj;
    /// <summary>
    /// 摇一摇面板
    /// </summary>
    GameObject mSlotMachineObj;

    /// <summary>
    /// 充值有礼
    /// </summary>
    ChargeFirstPanel mChargeFirstPanel;
    /// <summary>
    /// 每日充值
    /// </summary>
    ChargePerDayPanel mChargePerDayPanel;
    /// <summary>
    /// 累计充值
    /// </summary>
    ChargeSumPanel mChargeSumPanel;
    /// <summary>
    /// 特惠
    /// </summary>
    ChargeLimitPanel mChargeLimitPanel;
    /// <summary>
    /// 其他优惠
    /// </summary>
    OthersActivityPanel mOthersActivityPanel;
    /// <summary>
    /// VIP奖励
    /// </summary>
    VipRewardPanel mVipRewardPanel;
    /// <summary>
    /// 积分兑换
    /// </summary>
    CExchangePanel mCExchangePanel;
    /// <summary>
    /// 每日豪礼
    /// </summary>
    CDailyChargePanel mDailyChargePanel;
    /// <summary>
    /// 摇一摇
    /// </summary>
    CSlotMachinePanel mSlotMachinePanel;
    #endregion

    /// <summary>
    /// Empty; all lookups, components and event subscriptions are set up in Awake, once the
    /// object's child hierarchy exists.
    /// </summary>
    public CUIPayAwardPanel2()
    {
    }
    #region 回调函数
    /// <summary>
    /// Builds the panel once. It sends the mall request first, then finds the window, the quit
    /// button, the tab list and each content page. Last it subscribes to six client events, which
    /// OnRemove takes off again. If Anchor/Window is missing it returns before any of this, so the
    /// panel has no button wiring, no pages and no subscriptions.
    /// </summary>
    void Awake()
    {
        // Asks for mall data with type 8. OnRefurbishTabInfo acts only on shop-change events whose
        // first parameter is this same value.
        T3MsgHandle.MsgTrade.SendMallInfoRequest(8);
        // Every content page is looked up under this window object. The quit button, the tab list
        // and the balance area are looked up from the panel root instead.
        GameObject mMiddleFrameObject = ObjectCommon.GetChild(this.gameObject, "Anchor/Window");
        if (mMiddleFrameObject == null)
        {
            return;
        }
        mQuitButton = ObjectCommon.GetChildUIButton(this.gameObject, "trAnchor/Btn0");
        if (mQuitButton != null)
        {
            EventDelegate.Add(mQuitButton.onClick, OnButtonQuitClicked);
        }
        
        // The tab list holds one ActivityTabItem per tab. Every method below finds a tab by
        // scanning its slots from 0 to GetCount().
        mCloneTabList = ObjectCommon.GetChildExUIListViewTest(this.gameObject, "rAnchor/sv/ExUIGrid/ExUIDragPanelContents/mission");

        // Each page is deactivated before its controller is attached, so no page shows until a
        // refresh handler or a tab's related object turns it on.
        mChargeFirstObj = ObjectCommon.GetChild(mMiddleFrameObject, "shouchong");
        if (mChargeFirstObj != null)
        {
            mChargeFirstObj.SetActive(false);
            mChargeFirstPanel = mChargeFirstObj.AddComponent<ChargeFirstPanel>();
        }

        mChargePerDayObj = ObjectCommon.GetChild(mMiddleFrameObject, "meiri");
        if (mChargePerDayObj != null)
        {
            mChargePerDayObj.SetActive(false);
            mChargePerDayPanel = mChargePerDayObj.AddComponent<ChargePerDayPanel>();
        }

        mChargeSumObj = ObjectCommon.GetChild(mMiddleFrameObject, "leiji");
        if (mChargeSumObj != null)
        {
            mChargeSumObj.SetActive(false);
            mChargeSumPanel = mChargeSumObj.AddComponent<ChargeSumPanel>();
        }

        mOthersObj = ObjectCommon.GetChild(mMiddleFrameObject, "youhui");
        if (mOthersObj != null)
        {
            mOthersObj.SetActive(false);
            mOthersActivityPanel = mOthersObj.AddComponent<OthersActivityPanel>();
        }

        // VIP奖励
        mVipObj = ObjectCommon.GetChild(mMiddleFrameObject, "vip");
        if (mVipObj != null)
        {
            mVipObj.SetActive(false);
            mVipRewardPanel = mVipObj.AddComponent<VipRewardPanel>();
        }

        // The treasure bowl controller is attached but not stored. This panel can only show or
        // hide that page's GameObject, and CloseAllPanel cannot close it.
        mTreasureBowlObj = ObjectCommon.GetChild(mMiddleFrameObject, "jvbaopen");
        if (mTreasureBowlObj != null)
        {
            mTreasureBowlObj.SetActive(false);
            mTreasureBowlObj.AddComponent<TreasureBowlPanel>();
        }

        // 兑换
        mExchangeObj = ObjectCommon.GetChild(mMiddleFrameObject, "exchange");
        if (mExchangeObj != null)
        {
            mExchangeObj.SetActive(false);
            mCExchangePanel = mExchangeObj.AddComponent<CExchangePanel>();
        }

        // 抽奖
        mLotteryObj = ObjectCommon.GetChild(mMiddleFrameObject, "tenreward");
        if (mLotteryObj != null)
        {
            mLotteryObj.SetActive(false);
            mLotteryObj.AddComponent<CLotteryPanel>();
        }

        // 每日豪礼
        m_DailyChargeObj = ObjectCommon.GetChild(mMiddleFrameObject, "liveness");
        if (m_DailyChargeObj != null)
        {
            m_DailyChargeObj.SetActive(false);
            mDailyChargePanel = m_DailyChargeObj.AddComponent<CDailyChargePanel>();
        }

        // 充值特惠
        mChargeLimitObj = ObjectCommon.GetChild(mMiddleFrameObject, "limit");
        if (mChargeLimitObj != null)
        {
            mChargeLimitObj.SetActive(false);
            mChargeLimitPanel = mChargeLimitObj.AddComponent<ChargeLimitPanel>();
        }

        // The balance component on trAnchor is added only if the object lacks one, so a second
        // Awake on the same object does not stack another copy. Its reference is not kept.
        GameObject goUserBalcance = ObjectCommon.GetChild(this.gameObject, "trAnchor");
        if (goUserBalcance != null)
        {
            CUserBalancePanel script = goUserBalcance.GetComponent<CUserBalancePanel>();
            if (script == null)
            {
                script = goUserBalcance.AddComponent<CUserBalancePanel>();
            }
        }
        // 摇一摇
        mSlotMachineObj = ObjectCommon.GetChild(mMiddleFrameObject, "qifu");
        if (mSlotMachineObj != null)
        {
            mSlotMachineObj.SetActive(false);
            mSlotMachinePanel = ObjectCommon.GetComponentAddIfNotExist<CSlotMachinePanel>(mSlotMachineObj);
        }

        

        // Each AddProcessFunction here has a matching RemoveProcessFunction in OnRemove. Adding or
        // removing a subscription means changing both places, or a handler stays bound after the
        // panel is removed.
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPayAwardRefurbish, OnPayAwardRefurbish);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPayAwardTypeRefurbish, OnPayAwardTypeRefurbish);

        //系统商店刷新事件
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEShopInfoChanged, OnRefurbishTabInfo);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEVipLevelChanged, OnVipLevelChanged);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEVIPQuestChange, OnVipCanAwardChange);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEHasFreeLotteryTimesChanged, RefreshLotteryRedPoint);
    }

   

    /// <summary>
    /// The argument is stored before ShowTabInfo runs because SelectActivity reads mShowArgs to
    /// decide which tab to press. The flush and change handlers are registered only while the panel
    /// is shown, and OnClose removes them. ChargeManager.mIsAlreadyOpen is set on every show and is
    /// never cleared in this class.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        mShowArgs = showParam;
        // ShowTabInfo does nothing if the panel object is inactive at this point, so the tabs
        // would stay as they were.
        ShowTabInfo();
        Singleton<ClientEventExManager>.GetInstance().RegisterEventsFlushHandle(ShowTabInfo);
        Singleton<ClientEventExManager>.GetInstance().RegisterEventChangeHandle(OnEventChanged);
        Singleton<TreasureBowlManager>.GetInstance().SendTreasureBowlInfoRequest();
        Singleton<ChargeManager>.GetInstance().mIsAlreadyOpen = true;
    }

    /// <summary>
    /// A VIP level change rebuilds the whole tab list and selection, not only the VIP tab.
    /// </summary>
    private void OnVipLevelChanged(ClientEvent eve)
    {
        ShowTabInfo();
    }

    /// <summary>
    /// Refreshes the claimable-award badge on VIP tabs with the QuestMgrEx count of VIP quests that
    /// can be claimed. The loop has no break, so every VIP tab is updated, not just the first.
    /// </summary>
    private void OnVipCanAwardChange(ClientEvent eve)
    {
        // An empty or missing tab list has nothing to update; the same guard opens
        // RefreshLotteryRedPoint.
        if (mCloneTabList == null || mCloneTabList.GetCount() < 1)
        {
            return;
        }
        for (byte i = 0; i < mCloneTabList.GetCount(); ++i)
        {
            ActivityTabItem itemScript = mCloneTabList.GetElmBySlot(i) as ActivityTabItem;
            if (itemScript == null) continue;
            if (itemScript.mTActivityTypeEx == TActivityTypeEx.enClientVip)
            {
                uint award = Singleton<QuestMgrEx>.GetInstance().GetCanAwardVIPQuestNB();
                itemScript.ShowAwardCount(award);
            }
        }
    }

    /// <summary>
    /// Turns on the red point of the first lottery tab when CLotteryManager reports a free lottery
    /// count other than zero, and turns it off when the count is zero.
    /// </summary>
    void RefreshLotteryRedPoint(ClientEvent eve)
    {
        if (mCloneTabList == null || mCloneTabList.GetCount() < 1)
        {
            return;
        }
        for (byte i=0; i < mCloneTabList.GetCount(); ++i)
        {
            ActivityTabItem itemScript = mCloneTabList.GetElmBySlot(i) as ActivityTabItem;
            if (itemScript == null) continue;
            if (itemScript.mTActivityTypeEx == TActivityTypeEx.enLottery)
            {
                // The loop stops after the first lottery tab, so a second lottery tab, if one were
                // added, keeps its old red point.
                itemScript.SetRedPointShowFlag(Singleton<CLotteryManager>.GetInstance().GetFreeLotteryActCnt() != 0);
                break;
            }
        }
    }

    /// <summary>
    /// Undoes what OnShow registered and closes the stored sub-panels. The six Awake subscriptions
    /// stay active while the panel is closed, and mLastTabIndex is kept so the next show can
    /// restore the same slot.
    /// </summary>
    public override void OnClose()
    {
        Singleton<ClientEventExManager>.GetInstance().UnRegisterEventsFlushHandle(ShowTabInfo);
        Singleton<ClientEventExManager>.GetInstance().UnRegisterEventChangeHandle(OnEventChanged);
        CloseAllPanel();
        // Clearing the stored argument means a later show without a parameter uses the default
        // selection instead of the old request.
        mShowArgs = null;
    }

    /// <summary>
    /// Drops the cached object references and removes the six subscriptions made in Awake.
    /// Controller fields such as mChargeFirstPanel are not cleared here.
    /// </summary>
    public override void OnRemove()
    {
        mQuitButton = null;
        if (mCloneTabList != null)
        {
            // The list is cleared before the reference is dropped, so its tab elements are
            // released while the list can still be reached.
            mCloneTabList.Clear();
            mCloneTabList = null;
        }
        mChargeFirstObj = null;
        mChargePerDayObj = null;
        mChargeSumObj = null;
        mOthersObj = null;
        mVipObj = null;
        mTreasureBowlObj = null;
        mLotteryObj = null;
        mExchangeObj = null;
        m_DailyChargeObj = null;
        mChargeLimitObj = null;
        mSlotMachineObj = null;
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPayAwardRefurbish, OnPayAwardRefurbish);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPayAwardTypeRefurbish, OnPayAwardTypeRefurbish);

        //系统商店刷新事件
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEShopInfoChanged, OnRefurbishTabInfo);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEVipLevelChanged, OnVipLevelChanged);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEVIPQuestChange, OnVipCanAwardChange);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEHasFreeLotteryTimesChanged, RefreshLotteryRedPoint);
    }

    /// <summary>
    /// Calls OnClose on the controllers that are kept in fields, skipping any that are null. The
    /// daily charge and charge limit controllers are stored but not closed here. The treasure bowl
    /// and lottery controllers are not stored at all. No page GameObject's active state is changed.
    /// </summary>
    private void CloseAllPanel()
    {
        if (mChargeFirstPanel != null)
        {
            mChargeFirstPanel.OnClose();
        }
        if (mChargePerDayPanel != null)
        {
            mChargePerDayPanel.OnClose();
        }
        if (mChargeSumPanel != null)
        {
            mChargeSumPanel.OnClose();
        }
        if (mOthersActivityPanel != null)
        {
            mOthersActivityPanel.OnClose();
        }
        if (mVipRewardPanel != null)
        {
            mVipRewardPanel.OnClose();
        }
        if (mCExchangePanel != null)
        {
            mCExchangePanel.OnClose();
        }
        if (mSlotMachinePanel != null)
        {
            mSlotMachinePanel.OnClose();
        }
    }
    #endregion

    #region 事件响应
    /// <summary>
    /// Closes the window named top_up_panel through the rollback close, but only while the UI
    /// manager reports it as visible. Otherwise the click does nothing.
    /// </summary>
    void OnButtonQuitClicked()
    {
        if (GameUIManager.instance.IsPanelVisible("top_up_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("top_up_panel");
        }
    }

    /// <summary>
    /// Ignores which event changed and the operation code, and rebuilds every tab.
    /// </summary>
    void OnEventChanged(IEventBase changedEvent, int opearCode)
    {
        ShowTabInfo();
    }
    #endregion

    #region 逻辑操作
    /// <summary>
    /// 刷新Tab标签显示
    /// </summary>
    /// <param name="eve"></param>
    private void OnRefurbishTabInfo(ClientEvent eve)
    {
        // Reads the mall type from parameter 0. Only type 8, the value requested in Awake, adds a
        // shop tab here; other values return without touching the tabs.
        int iMallType = 0;
        eve.GetParameterInt32(ref iMallType, 0);
       
        if (iMallType == 8)
        {
            if (mCloneTabList == null)
            {
                return;
            }
            // bHasAdd records whether a shop-kind tab was added by this call, and it decides
            // whether the time-limited shop fallback below runs.
            bool bHasAdd = false;
            List<IEventBase> events = Singleton<ClientEventExManager>.GetInstance().GetEvents();
            // The check for existing shop tabs runs only when the event list has entries. With a
            // null or empty list, control goes straight to the time-limited shop check without
            // looking at the current tabs.
            if (events != null && events.Count > 0)
            {
                for (byte i = 0; i < mCloneTabList.GetCount(); ++i)
                {
                    ActivityTabItem itemScript = mCloneTabList.GetElmBySlot(i) as ActivityTabItem;
                    if (itemScript == null)
                        continue;
                    // If a favorable, NiuerRun or mystery shop tab already exists, the method
                    // returns at once. The list then stays as it is and SelectActivity is not run
                    // again.
                    if (itemScript.mTActivityTypeEx == TActivityTypeEx.enClientFavorableAct || itemScript.mTActivityTypeEx == TActivityTypeEx.enActNiuerRun || itemScript.mTActivityTypeEx == TActivityTypeEx.enActMystShop)
                    {
                        return;
                    }
                }
                // Adds at most one tab: the first non-null event whose type is mystery shop or
                // NiuerRun. The break stops after the first successful add.
                for (int i = 0; i < events.Count; ++i)
                {
                    if (events[i] == null)
                    {
                        continue;
                    }
                    if (events[i].GetActivityType() != TActivityTypeEx.enActMystShop &&
                        events[i].GetActivityType() != TActivityTypeEx.enActNiuerRun)
                    {
                        continue;
                    }
                    // New tabs start unpressed; the pressed tab is chosen afterwards in
                    // SelectActivity.
                    ActivityTabItem tab = mCloneTabList.AddElmToList<ActivityTabItem>();
                    if (tab != null)
                    {
                        tab.Fill(events[i]);
                        tab.uiTab.pressed = false;
                        bHasAdd = true;
                        break;
                    }
                }
            }
            
            if (!bHasAdd)
            {

                // When no event-based shop tab was added, SuperTradeManager is asked about the
                // time-limited shop for the TimeShopTab setting. A true answer adds a client-side
                // favorable tab that has no event behind it.
                bHasAdd = Singleton<SuperTradeManager>.GetInstance().CheckTimeLimitedShop(xyjClient.Setting.TimeShopTab);
                if (bHasAdd)
                {
                    ActivityTabItem tab = mCloneTabList.AddElmToList<ActivityTabItem>();
                    if (tab != null) tab.Fill(TActivityTypeEx.enClientFavorableAct);
                }
            }
            
            // Runs selection again, which also appends the VIP tab if the list has none.
            SelectActivity();
        }
        
    }

    /// <summary>
    /// 显示活动信息
    /// </summary>
    private void ShowTabInfo()
    {
        // Rebuilds every tab from scratch. It returns without changes while the panel object is
        // inactive, so flush and change events that arrive then are ignored until the next OnShow.
        if (mCloneTabList == null || !gameObject.activeSelf)
        {
            return;
        }
        // The list is emptied and refilled in a fixed order: matching server events in event-list
        // order, then at most one shop tab, then the exchange tab, then the lottery tab, and last
        // the VIP tab that SelectActivity adds. With events ChargeFirst, TreasureBowl and
        // MystShop, plus exchange data and a lottery, the slots are 0 ChargeFirst, 1 TreasureBowl,
        // 2 MystShop, 3 exchange, 4 lottery and 5 VIP. A saved mLastTabIndex of 1 then means the
        // treasure bowl.
        mCloneTabList.Clear();
        List<IEventBase> events = Singleton<ClientEventExManager>.GetInstance().GetEvents();
        if (events != null)
        {
            for (int i = 0; i < events.Count; ++i)
            {
                if (events[i] == null)
                {
                    continue;
                }
                // Only thirteen charge, consume, web, treasure bowl, charge limit and one-arm
                // bandit types become tabs in this first pass. Shop-kind events are handled
                // separately below so that at most one of them is added.
                if (events[i].GetActivityType() != TActivityTypeEx.enChargeEach &&
                    events[i].GetActivityType() != TActivityTypeEx.enChargeFirst &&
                    events[i].GetActivityType() != TActivityTypeEx.enChargePerDay &&
                    events[i].GetActivityType() != TActivityTypeEx.enDailyCharge &&
                    events[i].GetActivityType() != TActivityTypeEx.enChargeSum &&
                    events[i].GetActivityType() != TActivityTypeEx.enConsumeEach &&
                    events[i].GetActivityType() != TActivityTypeEx.enConsumeFirst &&
                    events[i].GetActivityType() != TActivityTypeEx.enConsumePerDay &&
                    events[i].GetActivityType() != TActivityTypeEx.enConsumeSum &&
                    events[i].GetActivityType() != TActivityTypeEx.enWebEvent &&
                    events[i].GetActivityType() != TActivityTypeEx.enTreasureBowl &&
                    events[i].GetActivityType() != TActivityTypeEx.enChargeEachLimit &&
                    events[i].GetActivityType() != TActivityTypeEx.enOnearmBandit)
                {
                    continue;
                }
                ActivityTabItem tab = mCloneTabList.AddElmToList<ActivityTabItem>();
                if (tab != null)
                {
                    tab.Fill(events[i]);
                    tab.uiTab.pressed = false;
                }
                // Each treasure bowl tab also asks TreasureBowlManager for its data. By its name,
                // GetTreasureBowlDataIfNoData fetches only when the manager holds none.
                if (events[i].GetActivityType() == TActivityTypeEx.enTreasureBowl)
                {
                    Singleton<TreasureBowlManager>.GetInstance().GetTreasureBowlDataIfNoData();
                }
            }
        }
        // Scans the tabs just added for a shop-kind tab. A hit sets bHasAdd, which skips both the
        // event-based shop tab and the time-limited shop fallback.
        bool bHasAdd = false;
        for (byte i = 0; i < mCloneTabList.GetCount(); ++i)
        {
            ActivityTabItem itemScript = mCloneTabList.GetElmBySlot(i) as ActivityTabItem;
            if (itemScript == null)
                continue;
            if (itemScript.mTActivityTypeEx == TActivityTypeEx.enClientFavorableAct || itemScript.mTActivityTypeEx == TActivityTypeEx.enActNiuerRun || itemScript.mTActivityTypeEx == TActivityTypeEx.enActMystShop)
            {
                bHasAdd = true;
                break;
            }
        }
        // Adds the first mystery shop or NiuerRun event as the one shop tab. bHasAdd is set only
        // when AddElmToList returned an element.
        if (events != null && !bHasAdd)
        {
            for (int i = 0; i < events.Count; ++i)
            {
                if (events[i] == null)
                {
                    continue;
                }
                if (events[i].GetActivityType() != TActivityTypeEx.enActMystShop &&
                    events[i].GetActivityType() != TActivityTypeEx.enActNiuerRun)
                {
                    continue;
                }
                ActivityTabItem tab = mCloneTabList.AddElmToList<ActivityTabItem>();
                if (tab != null)
                {
                    tab.Fill(events[i]);
                    tab.uiTab.pressed = false;
                    bHasAdd = true;
                    break;
                }
            }
        }
        
        // Falls back to the client-side time-limited shop tab only when no shop-kind tab was found
        // or added above, so each rebuild ends with at most one shop tab.
        if (bHasAdd == false && bHasAdd == false)
        {
            bHasAdd = Singleton<SuperTradeManager>.GetInstance().CheckTimeLimitedShop(xyjClient.Setting.TimeShopTab);
            if (bHasAdd)
            {
                ActivityTabItem tab = mCloneTabList.AddElmToList<ActivityTabItem>();
                if (tab != null) tab.Fill(TActivityTypeEx.enClientFavorableAct);
            }
        }
        // 只要有积分兑换数据显示此豪礼
        CExchangeEvent exchangeShop = Singleton<CClientEventFactory>.GetInstance().m_ExchangeShop;
        // The exchange tab needs all three: a shop ID above zero, a non-null content list and at
        // least one content entry. A shop ID of 0 hides the tab even if content exists.
        if (exchangeShop.mShopID > 0 && exchangeShop.mContent != null && exchangeShop.mContent.Count > 0)
        {
            ActivityTabItem tab = mCloneTabList.AddElmToList<ActivityTabItem>();
            if (tab != null) tab.Fill(TActivityTypeEx.enWisdomQuest);
        }
        // The lottery tab is added whenever CLotteryManager reports a lottery activity, whether or
        // not a free draw is available.
        if (Singleton<CLotteryManager>.GetInstance().HasLotteryAct())
        {
            ActivityTabItem tab = mCloneTabList.AddElmToList<ActivityTabItem>();

            if (tab != null)
            {
                tab.Fill(TActivityTypeEx.enLottery);
            }
            
        }

        SelectActivity();
    }

    /// <summary>
    /// 设置要显示的活动信息
    /// </summary>
    void SelectActivity()
    {
        // Chooses the pressed tab in priority order. First it restores mLastTabIndex when there is
        // no argument and that slot is a type worth returning to. Next, with no argument, it
        // presses the VIP tab if VIP quests can be claimed. Then it presses the tab named by the
        // argument. Otherwise it falls back to mLastTabIndex or slot 0.
        if (mCloneTabList == null)
        {
            return;
        }
        bool bHasVipTab = false;
        // Every path through this method first makes sure a VIP tab exists. Since it is appended
        // after all other tabs, it always takes the last slot when it is added here.
        for (byte i = 0; i < mCloneTabList.GetCount(); ++i)
        {
            ActivityTabItem itemScript = mCloneTabList.GetElmBySlot(i) as ActivityTabItem;
            if (itemScript != null && itemScript.mTActivityTypeEx == TActivityTypeEx.enClientVip)
            {
                bHasVipTab = true;
                break;
            }
        }
        if (!bHasVipTab)
        {
            ActivityTabItem tab = mCloneTabList.AddElmToList<ActivityTabItem>();
            if (tab != null) tab.Fill(TActivityTypeEx.enClientVip);
        }
        ActivityTabItem itemScriptTmp = null;
        // Only a List<string> counts as a show argument; any other object, or an empty list, is
        // treated as no argument.
        List<string> args = mShowArgs as List<string>;
        if (args == null || args.Count <= 0)
        {
            // With no argument, the previous slot is restored only when IfUseDefaultTabSelected
            // approves its type. Otherwise control falls through to the VIP quest check.
            if (IfUseDefaultTabSelected())
            {
                DefaultTabSelected(mLastTabIndex);
                return;
            }
        }
        if (args == null || args.Count <= 0)
        {
            // Claimable VIP quests take priority over the default tab. Every VIP tab is pressed
            // and its related object activated, and the argument is cleared before returning.
            if (Singleton<QuestMgrEx>.GetInstance().GetCanAwardVIPQuestNB() > 0)
            {
                for (int i = 0; i < mCloneTabList.GetCount(); ++i)
                {
                    itemScriptTmp = mCloneTabList.GetElmBySlot(i) as ActivityTabItem;
                    if (itemScriptTmp == null)
                    {
                        continue;
                    }
                    if (itemScriptTmp.mTActivityTypeEx == TActivityTypeEx.enClientVip)
                    {
                        itemScriptTmp.uiTab.pressed = true;
                        if (itemScriptTmp.uiTab.mRelateObj != null)
                        {
                            itemScriptTmp.uiTab.mRelateObj.SetActive(true);
                        }
                    }
                }
                mShowArgs = null;
                return;
            }
        }

        // args[0] is either the integer value of a TActivityTypeEx or the literal SelectVipTab.
        // int.TryParse writes 0 when it fails, so the -1 start value is always replaced. For
        // example, a non-numeric string other than SelectVipTab looks for a tab whose type value
        // is 0.
        if (args != null && args.Count > 0)
        {
            int activityType = -1;
            int.TryParse(args[0], out activityType);
            // SelectVipTab cannot be parsed as a number, so it is mapped to the VIP type here. For
            // args SelectVipTab and 3, the VIP tab is pressed and SetModuleParam passes layer 3 to
            // the VIP page.
            if (args[0] == "SelectVipTab")
            {
                activityType = (int)TActivityTypeEx.enClientVip;
            }
            for (int i = 0; i < mCloneTabList.GetCount(); ++i)
            {
                itemScriptTmp = mCloneTabList.GetElmBySlot(i) as ActivityTabItem;
                if (itemScriptTmp == null)
                {
                    continue;
                }
                if ((int)itemScriptTmp.mTActivityTypeEx == activityType)
                {
                    if (itemScriptTmp.uiTab != null)
                    {
                        itemScriptTmp.uiTab.pressed = true;
                        if (itemScriptTmp.uiTab.mRelateObj != null) itemScriptTmp.uiTab.mRelateObj.SetActive(true);
                    }
                    
                    // The optional second argument is handed to the matching page. Only the VIP
                    // type reads it, in SetModuleParam.
                    if (args.Count >= 2 && !string.IsNullOrEmpty(args[1]))
                    {
                        SetModuleParam((TActivityTypeEx)activityType, args[1]);
                    }
                    // Returning here skips the mShowArgs = null at the end. The stored argument
                    // survives until OnClose and is applied again on each rebuild while the panel
                    // stays open.
                    return;
                }
            }
            // No tab matched the requested type, so the previous slot is used, or slot 0 if that
            // slot holds no tab.
            DefaultTabSelected(mLastTabIndex);
        }
        else
        {
            DefaultTabSelected(mLastTabIndex);
        }
        // Clears the argument only on the fallback paths; the VIP quest path clears it itself, and
        // a matched argument returns before this line.
        mShowArgs = null;
    }

    /// <summary>
    /// 是否使用默认选中的tab
    /// </summary>
    /// <returns></returns>
    bool IfUseDefaultTabSelected()
    {
        // Returns false for an index outside 0 to GetCount()-1. An index left over from a longer
        // tab list therefore does not restore anything.
        if (mCloneTabList == null || mLastTabIndex < 0 || mLastTabIndex >= mCloneTabList.GetCount())
        {
            return false;
        }
        ActivityTabItem item = mCloneTabList.GetElmBySlot(mLastTabIndex) as ActivityTabItem;
        if (item == null)
        {
            return false;
        }
        // Only three types are restored by slot. Treasure bowl needs a pending reward, lottery
        // needs an active lottery, and daily charge always qualifies. Every other type returns
        // false.
        if (item.mTActivityTypeEx == TActivityTypeEx.enTreasureBowl)
        {
            return Singleton<TreasureBowlManager>.GetInstance().IsHasTreasureBowlReward();
        }
        if (item.mTActivityTypeEx == TActivityTypeEx.enLottery)
        {
            return Singleton<CLotteryManager>.GetInstance().HasLotteryAct();
        }
        if (item.mTActivityTypeEx == TActivityTypeEx.enDailyCharge)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 默认tab选中状态
    /// </summary>
    void DefaultTabSelected(int lastTabIndex)
    {
        // Presses the tab in slot lastTabIndex, or slot 0 when that slot holds no ActivityTabItem,
        // and turns on the tab's related object when it has one.
        if (mCloneTabList == null)
        {
            return;
        }
        // When called from SelectActivity the list normally holds at least the VIP tab, so slot 0
        // has an element to fall back to.
        ActivityTabItem itemScript = mCloneTabList.GetElmBySlot(lastTabIndex) as ActivityTabItem;
        if (itemScript == null)
        {
            itemScript = mCloneTabList.GetElmBySlot(0) as ActivityTabItem;
        }
        itemScript.uiTab.pressed = true;
        if (itemScript.uiTab.mRelateObj != null)
        {
            itemScript.uiTab.mRelateObj.SetActive(true);
        }
    }

    /// <summary>
    /// Passes an extra parameter to a page; only the VIP type is handled. The parameter must parse
    /// as an integer, which goes to the VIP page as the layer, with false as the first argument.
    /// ShowActivity itself opens VIP with true and -1.
    /// </summary>
    void SetModuleParam(TActivityTypeEx type, string param)
    {
        if (type == TActivityTypeEx.enClientVip)
        {
            if (mVipRewardPanel != null)
            {
                int layer = -1;
                if (int.TryParse(param, out layer))
                {
                    mVipRewardPanel.ShowInfo(false ,layer);
                }
            }
        }
    }

    /// <summary>
    /// 付费有奖根据活动类型刷新界面信息
    /// </summary>
    void OnPayAwardRefurbish(ClientEvent eve)
    {
        // Shows the page for a server activity passed as parameter 0. Every page is hidden, the
        // first tab of the same type is saved in mLastTabIndex, and the page for that type is
        // turned on. For charge-type pages the matching ChargeManager status is reset to 0 and
        // shown on the tab.
        if (eve == null)
        {
            return;
        }
        IEventBase activityItem = eve.GetParameter<IEventBase>(0);
        if (activityItem == null || mCloneTabList == null)
        {
            return;
        }
       

        // HideAwardObj hides all eleven pages without exceptions, unlike HideAwardObjEx, so a
        // treasure bowl page that is already showing is switched off and on again here.
        HideAwardObj();
        // If no tab has this type, mLastTabIndex keeps its old value.
        for (int i = 0; i < mCloneTabList.GetCount(); ++i)
        {
            ActivityTabItem itemScript = mCloneTabList.GetElmBySlot(i) as ActivityTabItem;
            if (itemScript == null)
            {
                continue;
            }
            if (itemScript.mTActivityTypeEx == activityItem.GetActivityType())
            {
                mLastTabIndex = i;
                break;
            }
        }
        // status is used only by the default branch; the named cases read their own ChargeManager
        // fields instead.
        int status;
        switch (activityItem.GetActivityType())
        {
            case TActivityTypeEx.enChargePerDay:
                if (mChargePerDayObj != null)
                {
                    mChargePerDayObj.SetActive(true);
                }
                if (mChargePerDayPanel != null)
                {
                    mChargePerDayPanel.ShowInfo(activityItem);
                }
                // The status is set to 0 just before the tab reads it, so the per-day tab's count
                // always shows 0 after its page is opened. The same holds for the charge sum,
                // daily charge and charge limit branches.
                Singleton<ChargeManager>.GetInstance().mChargePerDayStatus = 0;
                for (byte i = 0; i < mCloneTabList.GetCount(); ++i)
                {
                    ActivityTabItem itemScript = mCloneTabList.GetElmBySlot(i) as ActivityTabItem;
                    if (itemScript != null && itemScript.mTActivityTypeEx == TActivityTypeEx.enChargePerDay)
                    {
                        itemScript.ShowActivtiyCount(Singleton<ChargeManager>.GetInstance().mChargePerDayStatus);
                        break;
                    }
                }
                break;
            case TActivityTypeEx.enChargeSum:
                if (mChargeSumObj != null)
                {
                    mChargeSumObj.SetActive(true);
                }
                if (mChargeSumPanel != null)
                {
                    mChargeSumPanel.ShowActivityItem(activityItem);
                }
                Singleton<ChargeManager>.GetInstance().mChargeSumStatus = 0;
                for (byte i = 0; i < mCloneTabList.GetCount(); ++i)
                {
                    ActivityTabItem itemScript = mCloneTabList.GetElmBySlot(i) as ActivityTabItem;
                    if (itemScript != null && itemScript.mTActivityTypeEx == TActivityTypeEx.enChargeSum)
                    {
                        itemScript.ShowActivtiyCount(Singleton<ChargeManager>.GetInstance().mChargeSumStatus);
                        break;
                    }
                }
                break;
            // The treasure bowl page is only switched on; its stored controller-less component is
            // not given the activity item.
            case TActivityTypeEx.enTreasureBowl:
                if (mTreasureBowlObj != null)
                {
                    mTreasureBowlObj.SetActive(true);
                }
                break;
            case TActivityTypeEx.enDailyCharge:
                if (m_DailyChargeObj != null)
                {
                    m_DailyChargeObj.SetActive(true);
                }
                if (mDailyChargePanel != null)
                {
                    // The daily charge controller gets OnShow before ShowInfo, so its show logic
                    // runs before the activity data arrives.
                    mDailyChargePanel.OnShow(null);
                    mDailyChargePanel.ShowInfo(activityItem);
                }
                Singleton<ChargeManager>.GetInstance().mDailyChargeStatus = 0;
                for (byte i = 0; i < mCloneTabList.GetCount(); ++i)
                {
                    ActivityTabItem itemscript = mCloneTabList.GetElmBySlot(i) as ActivityTabItem;
                    if(itemscript!= null && itemscript.mTActivityTypeEx == TActivityTypeEx.enDailyCharge)
                    {
                        itemscript.ShowActivtiyCount(Singleton<ChargeManager>.GetInstance().mDailyChargeStatus);
                        break;
                    }
                }
                break;
            case TActivityTypeEx.enChargeEachLimit:
                if (mChargeLimitObj != null)
                {
                    mChargeLimitObj.SetActive(true);
                }
                if (mChargeLimitPanel != null)
                {
                    mChargeLimitPanel.ShowActivityItem(activityItem);
                }
                Singleton<ChargeManager>.GetInstance().mChargeLimitStatus = 0;
                for (byte i = 0; i < mCloneTabList.GetCount(); ++i)
                {
                    ActivityTabItem itemscript = mCloneTabList.GetElmBySlot(i) as ActivityTabItem;
                    if (itemscript != null && itemscript.mTActivityTypeEx == TActivityTypeEx.enChargeEachLimit)
                    {
                        itemscript.ShowActivtiyCount(Singleton<ChargeManager>.GetInstance().mChargeLimitStatus);
                        break;
                    }
                }

                break;
            case TActivityTypeEx.enOnearmBandit:
                if (mSlotMachineObj != null)
                {
                    mSlotMachineObj.SetActive(true);
                }
                // Opening the slot machine clears SlotMachineManager's red point value and hides
                // the red point on the first one-arm bandit tab.
                Singleton<SlotMachineManager>.GetInstance().m_ShowRedPoint = 0;
                for (byte i = 0; i < mCloneTabList.GetCount(); ++i)
                {
                    ActivityTabItem tabItem = mCloneTabList.GetElmBySlot(i) as ActivityTabItem;
                    if (tabItem != null && tabItem.mTActivityTypeEx == TActivityTypeEx.enOnearmBandit)
                    {
                        tabItem.SetRedPointShowFlag(false);
                        break;
                    }
                }
                break;
            default:
                
                // Every other server type opens the shared other-activity page. Only ChargeEach
                // resets a ChargeManager status; for all other types the tab count is set to 0
                // directly.
                status = 0;
                if (mOthersObj != null)
                {
                    mOthersObj.SetActive(true);
                }
                if (mOthersActivityPanel != null)
                {
                    mOthersActivityPanel.ShowActivityItem(activityItem);
                }
                if (activityItem.GetActivityType() == TActivityTypeEx.enChargeEach)
                {
                    Singleton<ChargeManager>.GetInstance().mChargeEachStatus = 0;
                    status = Singleton<ChargeManager>.GetInstance().mChargeEachStatus;
                }
                for (byte i = 0; i < mCloneTabList.GetCount(); ++i)
                {
                    ActivityTabItem itemScript = mCloneTabList.GetElmBySlot(i) as ActivityTabItem;
                    if (itemScript != null && itemScript.mTActivityTypeEx == activityItem.GetActivityType())
                    {
                        itemScript.ShowActivtiyCount(status);
                        break;
                    }
                }
                break;
        }
        // Raising GEVIPQuestChange reaches OnVipCanAwardChange, which this panel subscribes to in
        // Awake, so the VIP tab badge is refreshed after each page change. The activity type name
        // is then passed to PlatformManger's event collection call.
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEVIPQuestChange);
        PlatformManger.instance.EventNodeCollectionFunc(30152, 30150, activityItem.GetActivityType().ToString());
    }

    /// <summary>
    /// 付费有奖根据活动类型刷新界面信息
    /// </summary>
    /// <param name="eve"></param>
    void OnPayAwardTypeRefurbish(ClientEvent eve)
    {
        // Handles tabs chosen by type alone, including client-side tabs such as VIP, exchange,
        // lottery and the time-limited shop. None of these carry an IEventBase. An event with no
        // parameters is ignored.
        if (eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }

        // activitytype starts as Unknown before the parameter is read into it. Unknown matches no
        // case in ShowActivity's switch, so all pages it hides stay hidden.
        TActivityTypeEx activitytype = TActivityTypeEx.Unknown;
        eve.GetParameter<TActivityTypeEx>(ref activitytype, 0);

        // Saves the slot of the first tab of this type so a later rebuild can restore it; the list
        // is used here without a null check.
        for (int i = 0; i < mCloneTabList.GetCount(); ++i)
        {
            ActivityTabItem itemScript = mCloneTabList.GetElmBySlot(i) as ActivityTabItem;
            if (itemScript == null)
            {
                continue;
            }
            if (itemScript.mTActivityTypeEx == activitytype)
            {
                mLastTabIndex = i;
                break;
            }
        }

        ShowActivity(activitytype);
        
    }
    
    /// <summary>
    /// 根据活动类型显示界面
    /// </summary>
    /// <param name="tActivityTypeEx"></param>
    void ShowActivity(TActivityTypeEx tActivityTypeEx)
    {
        // Types from enMaxCount upward are ignored and leave the current page shown.
        if ((int)tActivityTypeEx >= (int)Common.TActivityTypeEx.enMaxCount)
        {
            return;
        }
        // HideAwardObjEx keeps the treasure bowl, lottery and slot machine pages up when they are
        // the requested type. Re-selecting one of them therefore does not deactivate and
        // reactivate it, which in Unity would run its disable and enable callbacks again.
        HideAwardObjEx(tActivityTypeEx);
        switch (tActivityTypeEx)
        {
            // First charge shows no page, and types without a case show none either. The one-arm
            // bandit has no case, so its page simply keeps its current state.
            case TActivityTypeEx.enClientFirstCharge:
                break;
            // The favorable tab uses the shared other-activity page, filled from the client-side
            // time-limited shop rather than from an event.
            case TActivityTypeEx.enClientFavorableAct:
                if (mOthersObj != null)
                {
                    mOthersObj.SetActive(true);
                }
                if (mOthersActivityPanel != null)
                {
                    mOthersActivityPanel.ShowClientTimeLimitedShop();
                }
                break;
            case TActivityTypeEx.enClientVip:
                if (mVipObj != null)
                {
                    mVipObj.SetActive(true);
                }
                if (mVipRewardPanel != null)
                {
                    // The VIP page opens with true and layer -1 here, while SetModuleParam calls
                    // it with false and a parsed layer.
                    mVipRewardPanel.ShowInfo(true ,-1);
                }
                break;
            case TActivityTypeEx.enTreasureBowl:
                if (mTreasureBowlObj != null)
                {
                    mTreasureBowlObj.SetActive(true);
                }
                break;
            case TActivityTypeEx.enWisdomQuest:
                if (mExchangeObj != null)
                {
                    mExchangeObj.SetActive(true);
                }
                if (mCExchangePanel != null)
                {
                    mCExchangePanel.ShowActivityItem();
                }
                break;
            case TActivityTypeEx.enLottery:
                if (mLotteryObj != null)
                {
                    mLotteryObj.SetActive(true);
                }
                break;
            case TActivityTypeEx.enDailyCharge:
                if (m_DailyChargeObj != null)
                {
                    m_DailyChargeObj.SetActive(true);
                }
                break;
        }
        // Same follow-up as in OnPayAwardRefurbish: it refreshes the VIP badge through
        // GEVIPQuestChange and reports the type name to PlatformManger.
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEVIPQuestChange);
        PlatformManger.instance.EventNodeCollectionFunc(30152, 30150, tActivityTypeEx.ToString());
    }

    /// <summary>
    /// 隐藏活动界面
    /// </summary>
    void HideAwardObj()
    {
        // Deactivates each of the eleven pages that is active, skipping those that were not found
        // in Awake; no page is exempt.
        if (mChargeFirstObj != null && mChargeFirstObj.activeSelf)
        {
            mChargeFirstObj.SetActive(false);
        }
        if (mChargePerDayObj != null && mChargePerDayObj.activeSelf)
        {
            mChargePerDayObj.SetActive(false);
        }
        if (mChargeSumObj != null && mChargeSumObj.activeSelf)
        {
            mChargeSumObj.SetActive(false);
        }
        if (mChargeLimitObj != null && mChargeLimitObj.activeSelf)
        {
            mChargeLimitObj.SetActive(false);
        }
        if (mOthersObj != null && mOthersObj.activeSelf)
        {
            mOthersObj.SetActive(false);
        }
        if (mVipObj != null && mVipObj.activeSelf)
        {
            mVipObj.SetActive(false);
        }
        if (mTreasureBowlObj != null && mTreasureBowlObj.activeSelf)
        {
            mTreasureBowlObj.SetActive(false);
        }
        if (mExchangeObj != null && mExchangeObj.activeSelf)
        {
            mExchangeObj.SetActive(false);
        }
        if (mLotteryObj != null && mLotteryObj.activeSelf)
        {
            mLotteryObj.SetActive(false);
        }
        if (m_DailyChargeObj != null && m_DailyChargeObj.activeSelf)
        {
            m_DailyChargeObj.SetActive(false);
        }
        if (mSlotMachineObj != null && mSlotMachineObj.activeSelf)
        {
            mSlotMachineObj.SetActive(false);
        }
    }

    /// <summary>
    /// 隐藏活动界面
    /// </summary>
    void HideAwardObjEx(TActivityTypeEx tActivityTypeEx)
    {
        // Hides the same eleven pages as HideAwardObj, except that the treasure bowl, lottery or
        // slot machine page stays active when its own type is being shown.
        if (mChargeFirstObj != null && mChargeFirstObj.activeSelf)
        {
            mChargeFirstObj.SetActive(false);
        }
        if (mChargePerDayObj != null && mChargePerDayObj.activeSelf)
        {
            mChargePerDayObj.SetActive(false);
        }
        if (mChargeSumObj != null && mChargeSumObj.activeSelf)
        {
            mChargeSumObj.SetActive(false);
        }
        if (mChargeLimitObj != null && mChargeLimitObj.activeSelf)
        {
            mChargeLimitObj.SetActive(false);
        }
        if (mOthersObj != null && mOthersObj.activeSelf)
        {
            mOthersObj.SetActive(false);
        }
        if (mVipObj != null && mVipObj.activeSelf)
        {
            mVipObj.SetActive(false);
        }
        if (m_DailyChargeObj != null && m_DailyChargeObj.activeSelf)
        {
            m_DailyChargeObj.SetActive(false);
        }
        // With enTreasureBowl requested, an active treasure bowl page is left alone; ShowActivity
        // then sets it active again, which does nothing when it is already active.
        if ((tActivityTypeEx != TActivityTypeEx.enTreasureBowl) && mTreasureBowlObj != null && mTreasureBowlObj.activeSelf)
        {
            mTreasureBowlObj.SetActive(false);
        }
        if (mExchangeObj != null && mExchangeObj.activeSelf)
        {
            mExchangeObj.SetActive(false);
        }
        if (tActivityTypeEx != TActivityTypeEx.enLottery && mLotteryObj != null && mLotteryObj.activeSelf)
        {
            mLotteryObj.SetActive(false);
        }
        if (tActivityTypeEx != TActivityTypeEx.enOnearmBandit && mSlotMachineObj != null && mSlotMachineObj.activeSelf)
        {
            mSlotMachineObj.SetActive(false);
        }
    }
    #endregion
}
