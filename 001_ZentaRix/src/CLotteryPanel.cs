/*
 * Drives a lottery panel made of three areas: a row of tabs with one tab per lottery act from
 * CLotteryManager, a left area for the current act, and a right area with a history list. The left
 * area holds reward slots, a description, prices, free-draw info, a score and a VIP gate. OnShow
 * subscribes to client events and then rebuilds everything. After that, each event handler
 * refreshes only the parts it affects. The draw buttons check that the window is open and give
 * CLotteryManager a chance to intercept before a request for 1 or 10 draws is sent. Two Invoke
 * timers reschedule themselves to keep the countdown labels current, and OnRemove cancels them.
 */
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using Common;
using T3Sheets;

public class CLotteryPanel:TempPanelBase
{
    /// <summary>
    /// Number of reward slots, looked up as the children "it0" through "it11" under "left"; it also
    /// sets the length of m_RewardItems.
    /// </summary>
    private const int C_MAX_ITEM_CNT = 12;

    /// <summary>
    /// Slot widgets, filled in order from the current act's ShowItems. An entry stays null where
    /// its child was not found, so every loop over this array skips null entries.
    /// </summary>
    private UIGameItemEx2[] m_RewardItems;
    private UILabel m_DescLabel;
    private UILabel m_FreeInfoLabel;
    private ExUIRichLabel m_TenBuyFinalRewardDescLabel;
    private ExUIRichLabel m_OneBuyPriceRichLabel;
    private ExUIRichLabel m_TenBuyPriceRichLabel;
    private UILabel m_ActLeftTimeTitleLabel;
    private UILabel m_ActLeftTimeLabel;
    private UILabel m_ScoreLabel;
    private NewUIRichLabel m_ScoreDesLabel;
    private UIButton m_ShopBtn;


    private ExUIRichLabel m_VipLimitRichLabel;
    private UIButton m_OneBuyBtn;
    private UIButton m_TenBuyBtn;

    private UIListView m_HistoryLotteryList;

    /// <summary>
    /// Tab widgets, indexed the same way as the list returned by GetAllLotteryAct. A null entry
    /// keeps the indices aligned where an act was null. OnRemove sets the list to null, and
    /// FlushTabInfo recreates it if needed.
    /// </summary>
    private List<CLotteryTabItem> m_TabListView = new List<CLotteryTabItem>();
    private GameObject m_ParentTabGo;
    /// <summary>
    /// Template cloned for each tab. m_ChildPos stores its local position, which is the base of the
    /// horizontal tab layout.
    /// </summary>
    private GameObject m_ChildTabGo;
    private Vector3 m_ChildPos;

    /// <summary>
    /// Result of the last VIP check in OnFlushVipLimit; it decides whether both draw buttons are
    /// enabled.
    /// </summary>
    private bool m_VipOk;

    /// <summary>
    /// True while the handlers are registered. SetEventListen ignores a call that repeats the
    /// current value, so a handler is never added twice and never removed when it was not added.
    /// </summary>
    private bool m_ListenFlag;

    /// <summary>
    /// Resolves the child widgets once and wires the button clicks. Each lookup is null-checked, so
    /// a missing child only leaves its field null, and later methods test these fields before using
    /// them.
    /// </summary>
    private void Awake()
    {
        GameObject childGameObject = null;
        GameObject leftGameObject = ObjectCommon.GetChild(gameObject, "left");
        if (leftGameObject != null)
        {
            m_RewardItems = new UIGameItemEx2[C_MAX_ITEM_CNT];
            for (int index = 0; index < C_MAX_ITEM_CNT; ++index)
            {
                // A missing slot child is skipped, which leaves a null at that index instead of
                // shifting the later slots down.
                childGameObject = ObjectCommon.GetChild(leftGameObject, "it" + index.ToString());
                if (childGameObject == null)
                    continue;
                m_RewardItems[index] = childGameObject.AddComponent<UIGameItemEx2>();
            }

            m_DescLabel = ObjectCommon.GetChildUILabel(leftGameObject, "Label");
            m_TenBuyFinalRewardDescLabel = ObjectCommon.GetChildExUIRichLabel(leftGameObject, "rl1");
            m_FreeInfoLabel = ObjectCommon.GetChildUILabel(leftGameObject, "l4");
            m_ActLeftTimeTitleLabel = ObjectCommon.GetChildUILabel(leftGameObject, "l5");
            m_ActLeftTimeLabel = ObjectCommon.GetChildUILabel(leftGameObject, "l6");
            m_OneBuyPriceRichLabel = ObjectCommon.GetChildExUIRichLabel(leftGameObject, "price1");
            m_TenBuyPriceRichLabel = ObjectCommon.GetChildExUIRichLabel(leftGameObject, "price2");
            m_VipLimitRichLabel = ObjectCommon.GetChildExUIRichLabel(leftGameObject, "vipLimit");
            UIButton scoreDescBtn = ObjectCommon.GetChildUIButton(leftGameObject, "p3");
            if (scoreDescBtn != null)
                EventDelegate.Set(scoreDescBtn.onClick, OnClickMoneyTipBtn);
            // The score text is the label inside the "p3" button, so clicking the score opens the
            // money tip for TenDrawScore.
            m_ScoreLabel = ObjectCommon.GetChildUILabel(leftGameObject, "p3/Label");
            m_ScoreDesLabel = ObjectCommon.GetChildNewUIRichLabel(leftGameObject, "l8");

            m_OneBuyBtn = ObjectCommon.GetChildUIButton(leftGameObject, "b1");
            if (m_OneBuyBtn != null)
                EventDelegate.Set(m_OneBuyBtn.onClick, BuyOneClick);
            m_TenBuyBtn = ObjectCommon.GetChildUIButton(leftGameObject, "b2");
            if (m_TenBuyBtn != null)
                EventDelegate.Set(m_TenBuyBtn.onClick, BuyTenClick);
        }

        GameObject rightGameObject = ObjectCommon.GetChild(gameObject, "right");
        if (rightGameObject != null)
        {
            m_HistoryLotteryList = ObjectCommon.GetChildUIListView(rightGameObject, "list0/ListView");
        }

        m_ParentTabGo = gameObject;
        // The template is hidden so that only its clones show, and its position is stored before
        // any clone is made.
        m_ChildTabGo = ObjectCommon.GetChild(gameObject, "Tab0");
        if (m_ChildTabGo != null)
        {
            m_ChildTabGo.SetActive(false);
            m_ChildPos = m_ChildTabGo.transform.localPosition;
        }
        // This "b1" is looked up from the panel root, not from "left", and it is bound to the
        // charge action.
        UIButton btnCharge = ObjectCommon.GetChildUIButton(gameObject, "b1");
        if (btnCharge)
        {
            EventDelegate.Set(btnCharge.onClick, OnChargeClick);
        }

    }

    /// <summary>
    /// Listening starts before the first full refresh, so events raised afterwards are handled.
    /// OnFlushUI ignores its argument, which is why null is passed.
    /// </summary>
    public override void OnShow(System.Object showParam = null)
    {        
        SetEventListen(true);
        OnFlushUI(null);
    }

    /// <summary>
    /// Drops the widget references and releases each tab item. CancelInvoke stops the
    /// FlushActLeftTime and FlushFreeInfoLabel chains, which would otherwise keep rescheduling
    /// themselves. Event handlers are not removed here; OnClose does that.
    /// </summary>
    public override void OnRemove()
    {
        m_ScoreDesLabel = null;
        m_ShopBtn = null;
        m_ScoreLabel = null;
        m_RewardItems = null;
        m_DescLabel = null;
        m_FreeInfoLabel = null;
        m_TenBuyFinalRewardDescLabel = null;
        m_OneBuyPriceRichLabel = null;
        m_TenBuyPriceRichLabel = null;
        m_ActLeftTimeLabel = null;
        m_ActLeftTimeTitleLabel = null;
        m_VipLimitRichLabel = null;
        m_OneBuyBtn = null;
        m_TenBuyBtn = null;
        m_ParentTabGo = null;
        m_ChildTabGo = null;
        m_HistoryLotteryList = null;

        if(m_TabListView != null)
        {
            for (int index = 0; index < m_TabListView.Count; ++index)
            {
                if (m_TabListView[index] == null)
                    continue;
                m_TabListView[index].Release();
                m_TabListView[index] = null;
            }
            m_TabListView = null;
        }

        CancelInvoke();
    }

    /// <summary>
    /// Unsubscribes every handler, then asks GameUIManager to roll back the window named
    /// "tickets_bonus_panel".
    /// </summary>
    public override void OnClose()
    {
        SetEventListen(false);
        GameUIManager.instance.CloseWindowToRollback("tickets_bonus_panel");
    }

    private void OnClickMoneyTipBtn()
    {
        Singleton<MoneyManger>.GetInstance().ShowMoneyTip(TConsumeType.TenDrawScore);
    }


    /// <summary>
    /// One-draw path. It stops if the window check fails or there is no current act. If
    /// DoSomethingBeforeLottery returns true, that call has handled the click and no request is
    /// sent. Otherwise a request for 1 draw on the act's ID goes out. The true argument marks the
    /// one-draw case.
    /// </summary>
    private void BuyOneClick()
    {
        if (!FuncOpenHadler())
        {
            return;
        }

        CLotteryAct lotteryAct = Singleton<CLotteryManager>.GetInstance().GetCurLotteryAct();
        if (lotteryAct == null)
            return;

        if (CLotteryManager.DoSomethingBeforeLottery(lotteryAct, true))
            return;

        CLotteryManager.SendDrawLotteryResquest(lotteryAct.GetID(), 1);
    }

    /// <summary>
    /// Ten-draw path, with the same checks as BuyOneClick. It passes false to
    /// DoSomethingBeforeLottery and requests 10 draws.
    /// </summary>
    private void BuyTenClick()
    {
        if (!FuncOpenHadler())
        {
            return;
        }

        CLotteryAct lotteryAct = Singleton<CLotteryManager>.GetInstance().GetCurLotteryAct();
        if (lotteryAct == null)
            return;

        if (CLotteryManager.DoSomethingBeforeLottery(lotteryAct, false))
            return;

        CLotteryManager.SendDrawLotteryResquest(lotteryAct.GetID(), 10);
    }

    private void   OnChargeClick()
    {
        Singleton<ChargeManager>.GetInstance().Go2Charge();
    }





    /// <summary>
    /// Returns whether Window.TenLottoy is open. When it is not, message 145 is shown and the
    /// calling click handler stops.
    /// </summary>
    private bool FuncOpenHadler()
    {
        bool isOpened = Singleton<UIController>.GetInstance().IsWindowOpened(Window.TenLottoy);
        if (!isOpened)
        {
            Singleton<UIController>.GetInstance().ShowMesage(145);
        }
        return isOpened;
    }

    /// <summary>
    /// Adds or removes the same nine handler registrations, with each Remove using the same
    /// delegate as its Add. GEMoneyChanged gets two handlers: one refreshes the score and the other
    /// refreshes the price labels.
    /// </summary>
    private void    SetEventListen(bool listenFlag)
    {
        if (m_ListenFlag == listenFlag)
            return;
        m_ListenFlag = listenFlag;

        if (m_ListenFlag)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMoneyChanged, RefreshMoneyInfo);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GELotteryFlushSpecialTabContent, OnFlushSpecialTabContent);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GELotteryTabSelectChange, OnTabSelectChange);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GELotteryFlushUI, OnFlushUI);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEVipLevelChanged, OnFlushVipLimit);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEAddLotteryHistoryRecord, AddHistoryRecord);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEFreeLotteryInfoChanged, OnFlushFreeInfo);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEHasFreeLotteryTimesChanged,OnFlushTabRedPoint);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMoneyChanged, FlushCostLabel);
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMoneyChanged, RefreshMoneyInfo);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GELotteryFlushSpecialTabContent, OnFlushSpecialTabContent);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GELotteryTabSelectChange, OnTabSelectChange);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GELotteryFlushUI, OnFlushUI);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEVipLevelChanged, OnFlushVipLimit);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEAddLotteryHistoryRecord, AddHistoryRecord);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFreeLotteryInfoChanged, OnFlushFreeInfo);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEHasFreeLotteryTimesChanged, OnFlushTabRedPoint);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMoneyChanged, FlushCostLabel);
        }
    }

    /// <summary>
    /// Brings the tabs in line with the current acts. Existing tabs are reused by index, new ones
    /// are created only past the end of the list, and extra tabs are hidden rather than destroyed.
    /// For example, with 3 tabs and 2 acts, tabs 0 and 1 are filled and tab 2 is hidden. If there
    /// are later 4 acts, tab 2 is shown again and tab 3 is created.
    /// </summary>
    private void FlushTabInfo()
    {
        if (m_TabListView == null)
            m_TabListView = new List<CLotteryTabItem>();

        List<IEventBase> lotteryActs = Singleton<CLotteryManager>.GetInstance().GetAllLotteryAct();
        // With no acts the method returns before the hiding loop, so the tabs already shown stay
        // as they are.
        if (lotteryActs == null || lotteryActs.Count == 0)
            return;

        IEventBase tempLotteryAct = null;
        int index = 0;
        for (;index < lotteryActs.Count;++index)
        {
            tempLotteryAct = lotteryActs[index];
            if (tempLotteryAct == null)
            {
                // A null placeholder keeps each list index equal to its act index.
                if (index >= m_TabListView.Count)
                    m_TabListView.Add(null);
                continue;
            }

            if (index >= m_TabListView.Count)
            {
                //需要生成Grid
                if (m_ParentTabGo == null || m_ChildTabGo == null)
                    continue;
                GameObject tabGo = NGUITools.AddChild(m_ParentTabGo, m_ChildTabGo);
                // Each tab is shifted 130 units along x per index, so index 2 sits at the
                // template's x plus 260. It keeps the template's y, and z becomes 0.
                tabGo.transform.localPosition = new Vector3(m_ChildPos.x + index*130,m_ChildPos.y);
                CLotteryTabItem tabItem = new CLotteryTabItem();
                tabItem.Init(tabGo);
                m_TabListView.Add(tabItem);
            }

            if (m_TabListView[index] == null)
                continue;
            m_TabListView[index].SetActive(true);
            m_TabListView[index].Fill(index, tempLotteryAct);
        }

        // index continues from the act count, so only tabs beyond the last act are hidden.
        for (; index < m_TabListView.Count; ++index)
        {
            if (m_TabListView[index] == null)
                continue;
            m_TabListView[index].SetActive(false);
        }
    }

    /// <summary>
    /// Refreshes the left area from the current act. It returns at once when Awake found no "left"
    /// child, which leaves m_RewardItems null. It then updates the countdown, score, slots, labels,
    /// VIP gate and score description in that order.
    /// </summary>
    private void FlushLeftInfo()
    {
        if (m_RewardItems == null)
        {
            return;
        }

        FlushActLeftTime();
        FlushScoreLabel();
        CLotteryAct lotteryAct = Singleton<CLotteryManager>.GetInstance().GetCurLotteryAct();
        FlushShowItems(lotteryAct);
        FlushLabelInfo(lotteryAct);
        // OnFlushVipLimit ignores its event argument, so it can be reused here with null.
        OnFlushVipLimit(null);
        if (m_ScoreDesLabel != null && lotteryAct != null)
        {
            m_ScoreDesLabel.text = lotteryAct.LotteryScoreDes;
        }
    }

    private void FlushScoreLabel()
    {
        if (m_ScoreLabel == null)
        {
            return;
        }
        // The score shown is the player's TenDrawScore money value from MoneyManger.
        m_ScoreLabel.text =Singleton<MoneyManger>.GetInstance().GetMoneyValue(TConsumeType.TenDrawScore).ToString();
    }

    private void FlushActLeftTime()
    {
        if (m_ActLeftTimeLabel == null)
        {
            return;
        }
        CLotteryAct lotteryAct = Singleton<CLotteryManager>.GetInstance().GetCurLotteryAct();
        if (lotteryAct == null)
        {
            SetLeftTimeLabel(string.Empty);
            m_ActLeftTimeLabel.text = string.Empty;
            return;
        }

        // Subtracts only when the end time is still ahead, because subtracting a later time from
        // an earlier one in uint would wrap around. For example, EndTime 1000 and server time 940
        // give 60, while server time 1200 gives 0.
        uint leftTime = lotteryAct.EndTime > ClientCommon.GetServerCurTime() ? lotteryAct.EndTime - ClientCommon.GetServerCurTime() : 0;
        // leftTime is a uint, so this test is true only when it equals 0.
        if (leftTime <= 0)
        {
            SetLeftTimeLabel(string.Empty);
            m_ActLeftTimeLabel.text = string.Empty;
            //不能刷新了，因为接口是每分钟刷一次，而且如果剩余时间为0，并不代表活动结束，有可能结束后还有查询时间，所以就不做逻辑了

            return;
        }

        SetLeftTimeLabel(T3StringManager.StringManagerParser.instance().GetStaticStringVal("JiFenLeftTimeStr"));
        m_ActLeftTimeLabel.text = ClientRTextSupport.GetCountDownRTextEx3(leftTime);

        // Reschedules itself after the configured interval. The chain ends when the act is null,
        // when the time reaches 0, or when OnRemove calls CancelInvoke.
        Invoke("FlushActLeftTime", xyjClient.Setting.NewComerFoundationFlushTime);
    }

    private void   SetLeftTimeLabel(string str)
    {
        if (m_ActLeftTimeTitleLabel != null)
        {
            m_ActLeftTimeTitleLabel.text = str;
        }   
    }

    /// <summary>
    /// Fills the slots in order. showItemIndex advances once for each non-null slot, so a null slot
    /// does not use up an item. Slots past the item count are cleared, and so are slots whose item
    /// has no sheet name or an unknown sheet. For example, 5 items across 12 slots fill slots 0 to
    /// 4 and clear slots 5 to 11.
    /// </summary>
    private void FlushShowItems(CLotteryAct lotteryAct)
    {
        if (lotteryAct == null)
        {
            HideShowItems();
            return;
        }

        List<CLotteryActItem> showItems = lotteryAct.ShowItems;
        if (showItems == null || showItems.Count == 0)
        {
            HideShowItems();
            return;
        }

        int showItemIndex = 0;
        UIGameItemEx2 tempUIGameItem = null;
        CLotteryActItem tempShowItem = null;
        ItemSheet tempItemSheet = null;
        for (int index = 0; index < m_RewardItems.Length; ++index)
        {
            tempUIGameItem = m_RewardItems[index];
            if (tempUIGameItem == null)
                continue;
            if (showItemIndex >= showItems.Count)
            {
                tempUIGameItem.Clear();
                continue;
            }
            tempShowItem = showItems[showItemIndex++];
            if (tempShowItem == null || string.IsNullOrEmpty(tempShowItem.m_itemSheetName))
            {
                tempUIGameItem.Clear();
                continue;
            }
            tempItemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(tempShowItem.m_itemSheetName);
            if (tempItemSheet == null)
            {
                tempUIGameItem.Clear();
                continue;
            }
            tempUIGameItem.SetSheet(tempItemSheet, tempShowItem.m_num, true);
        }
    }

    /// <summary>
    /// Besides clearing every slot, this also empties the description label.
    /// </summary>
    private void HideShowItems()
    {
        if (m_DescLabel != null)
        {
            m_DescLabel.text = string.Empty;
        }
        if (m_RewardItems != null)
        {
            UIGameItemEx2 tempUIGameItemEx = null;
            for (int index = 0; index < m_RewardItems.Length; ++index)
            {
                tempUIGameItemEx = m_RewardItems[index];
                if (tempUIGameItemEx != null)
                {
                    tempUIGameItemEx.Clear();
                }
            }
        }
    }

    /// <summary>
    /// Also refreshes the two price labels and the free-draw text, so a change of act updates all
    /// three.
    /// </summary>
    private void FlushLabelInfo(CLotteryAct lotteryAct)
    {
        if (lotteryAct == null)
        {
            HideLabelInfo();
            return;
        }
        if (m_DescLabel != null)
        {
            m_DescLabel.text = lotteryAct.ActDesc;
        }
        if (m_TenBuyFinalRewardDescLabel != null)
        {
            m_TenBuyFinalRewardDescLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("buyTenFinalRewardDescKey") + lotteryAct.TenBuyFinalRewardDesc;
        }
        FlushCostLabel(null);
        FlushFreeInfoLabel();
    }

    private void HideLabelInfo()
    {
        if (m_DescLabel != null)
        {
            m_DescLabel.text = string.Empty;
        }
        if (m_FreeInfoLabel != null)
        {
            m_FreeInfoLabel.text = string.Empty;
        }
    }

    /// <summary>
    /// Picks one of three texts. When LeftFreeTimes is 0 it shows that free times are used up.
    /// While the one-draw cooldown is running it shows a countdown. Otherwise it shows the free
    /// times left out of the total.
    /// </summary>
    private void FlushFreeInfoLabel()
    {
        if (m_FreeInfoLabel == null)
            return;
        CLotteryAct lotteryAct = Singleton<CLotteryManager>.GetInstance().GetCurLotteryAct();
        if (lotteryAct == null)
            return;
        if (lotteryAct.LeftFreeTimes == 0)
        {
            m_FreeInfoLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("freeTimesIsOver");
            return;
        }

        if (!lotteryAct.IsOneBuyCDOver)
        {
            // The cooldown flag is read again after this call, and the countdown branch runs only
            // if it is still false then.
            System.TimeSpan cd = lotteryAct.ComputeLotteryOneBuyReadyCD();
            if (!lotteryAct.IsOneBuyCDOver)
            {
                StringBuilderEx strBuilder = new StringBuilderEx();
                bool hasHour = false;
                // Hours appear only when above 0, minutes when hours appear or minutes are above
                // 0, and seconds always. There is no zero padding. For example, 1h 5m 9s gives
                // "1:5:9", 2m 3s gives "2:3", and 45s gives "45".
                if (cd.Hours > 0)
                {
                    strBuilder.AppendFormat("{0}:", cd.Hours.ToString());
                    hasHour = true;
                }
                if (hasHour || cd.Minutes > 0)
                {
                    strBuilder.AppendFormat("{0}:", cd.Minutes.ToString());
                    hasHour = true;
                }
                strBuilder.Append(cd.Seconds.ToString());
                m_FreeInfoLabel.text = strBuilder.ToString() + T3StringManager.StringManagerParser.instance().GetStaticStringVal("LotteryCountDown");
                
                // Refreshes every second while the cooldown runs. OnRemove's CancelInvoke ends
                // this chain.
                Invoke("FlushFreeInfoLabel", 1.0f);
                return;
            }
        }
        m_FreeInfoLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("LotteryLeftTimes"),
            lotteryAct.LeftFreeTimes.ToString(),lotteryAct.TotalFreeTimes.ToString());
        // After showing the remaining times, asks CLotteryManager to check free lottery times with
        // a 0f argument.
        Singleton<CLotteryManager>.GetInstance().CheckFreeLotteryTimes(0f);
        
    }

    /// <summary>
    /// Rebuilds the history list from scratch. It clears the list, then adds one row per record.
    /// When there are no records it still adds a single row. The row contents come from
    /// CLotteryHistoryRecordItem.
    /// </summary>
    private void FlushRightInfo()
    {
        if (m_HistoryLotteryList == null)
            return;
        m_HistoryLotteryList.Clear();

        CLotteryAct lotteryAct = Singleton<CLotteryManager>.GetInstance().GetCurLotteryAct();
        if (lotteryAct == null)
            return;

        List<CLotteryHistoryRecord> records = lotteryAct.HistoryRecords;
        if (records == null || records.Count == 0)
        {
            m_HistoryLotteryList.AddItem<CLotteryHistoryRecordItem>(1);
            return;
        }
        m_HistoryLotteryList.AddItem<CLotteryHistoryRecordItem>(records.Count);
    }

    //事件消息函数
    private void RefreshMoneyInfo(ClientEvent eve)
    {
        FlushScoreLabel();
    }

    /// <summary>
    /// With no parameter it refreshes both sides. Otherwise the first int parameter is a tab index,
    /// and the refresh runs only when it matches CurSelectIndex, so content updates for unselected
    /// tabs are ignored.
    /// </summary>
    private void OnFlushSpecialTabContent(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() == 0)
        {
            FlushLeftInfo();
            FlushRightInfo();
            return;
        }
        int index = 0;
        eve.GetParameterInt32(ref index, 0);
        if (Singleton<CLotteryManager>.GetInstance().CurSelectIndex != index)
            return;
        FlushLeftInfo();
        FlushRightInfo();
    }

    /// <summary>
    /// Calls Select on each tab whose m_Index equals CurSelectIndex.
    /// </summary>
    private void OnTabSelectChange(ClientEvent eve)
    {
        if (m_TabListView == null)
            return;
        for (int index = 0; index < m_TabListView.Count; ++index)
        {
            if (m_TabListView[index] == null || m_TabListView[index].m_Index != Singleton<CLotteryManager>.GetInstance().CurSelectIndex)
                continue;
            m_TabListView[index].Select();
        }
    }

    /// <summary>
    /// Full refresh in a fixed order: tabs first, then the left area, then the right area.
    /// </summary>
    private void OnFlushUI(ClientEvent eve)
    {
        FlushTabInfo();
        FlushLeftInfo();
        FlushRightInfo();
    }

    /// <summary>
    /// Enables both draw buttons only when the player's VIP level is at least MinVip cast to byte.
    /// The condition text is shown only when MinVip is nonzero. For example, with MinVip 3 and
    /// level 2, both buttons are disabled and the text is formatted with 3. With no user or no act,
    /// the label is cleared and the buttons are left as they were.
    /// </summary>
    private void OnFlushVipLimit(ClientEvent eve)
    {
        if (m_VipLimitRichLabel == null)
            return;
        UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (userEntity == null)
        {
            m_VipLimitRichLabel.text = string.Empty;
            return;
        }
        CLotteryAct lotteryAct = Singleton<CLotteryManager>.GetInstance().GetCurLotteryAct();
        if (lotteryAct == null)
        {
            m_VipLimitRichLabel.text = string.Empty;
            return;
        }
        m_VipOk = userEntity.GetVipLevelValue() >=(byte)lotteryAct.MinVip;
        m_VipLimitRichLabel.text = lotteryAct.MinVip == 0 ? string.Empty : string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("lotteryVipCondition"), (byte)lotteryAct.MinVip);
        if (m_OneBuyBtn != null)
        {
            m_OneBuyBtn.isEnabled = m_VipOk;
        }
        if (m_TenBuyBtn != null)
        {
            m_TenBuyBtn.isEnabled = m_VipOk;
        }
    }

    /// <summary>
    /// Needs at least one event parameter; otherwise the event is ignored. It grows the list by the
    /// difference between HistoryRecordCnt and the rows already present, then ChangeAllItem redraws
    /// the rows. For example, 7 records and 5 rows add 2 rows. A difference of 0 or less removes no
    /// rows.
    /// </summary>
    private void AddHistoryRecord(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() == 0)
        {
            return;
        }
        if (m_HistoryLotteryList == null)
            return;
        int index = 0;
        eve.GetParameterInt32(ref index, 0);
        CLotteryAct lotteryAct = Singleton<CLotteryManager>.GetInstance().GetCurLotteryAct();
        if (lotteryAct == null)
            return;
        int dataCountDif = lotteryAct.HistoryRecordCnt - m_HistoryLotteryList.dataCount;
        if (dataCountDif > 0)
        {
            m_HistoryLotteryList.AddItem<CLotteryHistoryRecordItem>(dataCountDif);
        }
        m_HistoryLotteryList.ChangeAllItem();
    }

    private void OnFlushFreeInfo(ClientEvent eve)
    {
        FlushFreeInfoLabel();
    }

    /// <summary>
    /// Updates the red point on every tab, then the price labels, since free availability changes
    /// the one-draw price text.
    /// </summary>
    private void OnFlushTabRedPoint(ClientEvent eve)
    {
        if (m_TabListView == null)
            return;
        CLotteryTabItem tempLotteryTab = null;
        for (int index = 0; index < m_TabListView.Count; ++index)
        {
            tempLotteryTab = m_TabListView[index];
            if (tempLotteryTab == null)
                continue;
            tempLotteryTab.FlushRedPoint();
        }
        FlushCostLabel(null);
    }

    /// <summary>
    /// When CanFreeLottery is true, the one-draw label shows the free text and CLotteryManager's
    /// m_LatestIsFree is set to true; nothing here sets it back to false. The ten-draw label always
    /// goes through GetLotteryPriceDesc with false.
    /// </summary>
    private void FlushCostLabel(ClientEvent eve)
    {
        CLotteryAct lottery = Singleton<CLotteryManager>.GetInstance().GetCurLotteryAct();
        if (m_OneBuyPriceRichLabel != null && lottery != null)
        {
            if (lottery.CanFreeLottery())
            {
                Singleton<CLotteryManager>.GetInstance().m_LatestIsFree = true;
                m_OneBuyPriceRichLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FreeThisTime");
            }
            else
            {
                m_OneBuyPriceRichLabel.text = CLotteryManager.GetLotteryPriceDesc(lottery, true);
            }
        }
        if (m_TenBuyPriceRichLabel != null)
        {
            m_TenBuyPriceRichLabel.text = CLotteryManager.GetLotteryPriceDesc(lottery, false);
        }
    }
}
