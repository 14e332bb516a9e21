/*
 * Shows the login-gift activity screen: a left tab list of every enLoginGifts event, and a right
 * list of the selected event's reward rows with claim buttons. Selecting a tab raises
 * GELoginGiftSelect from LeftTitleItem.SetSelect. While the panel is shown it listens for that
 * event, refreshes the tab's red point and rebuilds the right side. GEFlushLoginGift rebuilds the
 * whole tab list from scratch and selects a tab again. m_CurEventId and mEventBase carry the
 * selected event between these handlers and the per-frame countdown in Update, and RightActItemEx
 * rows send claim requests to WelfareManager with the event ID and the row's reward ID.
 */
using Common;
using ZentaRix;
using System;
using System.Collections.Generic;
using FenteDex;
using T3StringManager;
using UnityEngine;

public class CLoginGiftPanel : TempPanelBase
{
    /// <summary>
    /// 右侧活动列表.
    /// </summary>
    ExUIListViewTest m_RightActListView;

    /// <summary>
    /// 活动末尾时间.
    /// </summary>
    ExUIRichLabel m_ActiveOpenTimeLabel;

    /// <summary>
    /// 描述Lable.
    /// </summary>
    NewUIRichLabel m_ChargeMaxDesLabel;

    /// <summary>
    /// 描述Label.
    /// </summary>
    NewUIRichLabel m_DescribeLabel;

    /// <summary>
    /// 标签列表.
    /// </summary>
    UIListView m_LeftTitleListView;

    /// <summary>
    /// 当前显示的活动ID.
    /// </summary>
    uint m_CurEventId;

    /// <summary>
    /// Last event looked up by FlushRightUI. It is kept even when it is not a CLoginGiftsActEx, so
    /// UpdateActivityTime can still read its times through IChargeActEx.
    /// </summary>
    private IEventBase mEventBase;

    /// <summary>
    /// Caches the child widgets once. A missing child leaves its field null, and the flush methods
    /// and UpdateActivityTime return early when their widget is null.
    /// </summary>
    private void Awake()
    {
        var go = this.gameObject;
        if (go == null)
        {
            return;
        }

        m_DescribeLabel = ObjectCommon.GetChildNewUIRichLabel(go, "l_1");

        var mainCharge = ObjectCommon.GetChild(go, "lv1");
        if (mainCharge != null)
        {
            // The reward list and the countdown label both sit under lv1, so both stay null if lv1
            // is absent.
            m_RightActListView = ObjectCommon.GetChildExUIListViewTest(mainCharge, "sv/ExUIGrid/ExUIDragPanelContents/mission");
            m_ActiveOpenTimeLabel = ObjectCommon.GetChildRichLabel(mainCharge, "rl1");
        }

        m_ChargeMaxDesLabel = ObjectCommon.GetChildNewUIRichLabel(go, "l_1");
        m_LeftTitleListView = ObjectCommon.GetChildUIListView(go, "listview1/ListView");
    }

    /// <summary>
    /// Show or close runs before the base call, so listeners are attached and the tabs rebuilt as
    /// the panel becomes visible, and listeners are detached when it is hidden.
    /// </summary>
    public override void SetActive(bool bActive)
    {
        if (bActive)
            OnShow();
        else
            OnClose();

        base.SetActive(bActive);
    }

    public override void OnShow(object showParam = null)
    {
        // Subscribing comes before the flush because building the tab list selects a tab. That
        // tab's SetSelect raises GELoginGiftSelect, so the panel must already be listening in
        // order to rebuild the right side.
        SetListener(true);
        FlushAllUI();
    }

    public override void OnClose()
    {
        // Resetting to 0 makes the next open choose its tab by red point rather than by the last
        // viewed event.
        m_CurEventId = 0;
        SetListener(false);
    }

    public override void OnRemove()
    {
        m_RightActListView = null;
        m_ActiveOpenTimeLabel = null;
        m_ChargeMaxDesLabel = null;
        m_DescribeLabel = null;
        m_LeftTitleListView = null;
    }

    void Update()
    {
        UpdateActivityTime();
    }

    /// <summary>
    /// Tracks whether the two handlers are registered, so repeated show or close calls never add or
    /// remove them twice.
    /// </summary>
    bool mEveListen;

    void SetListener(bool listener)
    {
        if (mEveListen == listener)
        {
            return;
        }

        if (listener)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GELoginGiftSelect, OnLeftActSelect);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEFlushLoginGift, OnLoginGiftChange);
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GELoginGiftSelect, OnLeftActSelect);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFlushLoginGift, OnLoginGiftChange);
        }

        mEveListen = listener;
    }

    void FlushAllUI()
    {
        FlushLeftTitleList();
    }

    /// <summary>
    /// 刷新左侧标签列表
    /// </summary>
    void FlushLeftTitleList()
    {
        if (m_LeftTitleListView == null)
            return;

        // Clearing before re-adding keeps a GEFlushLoginGift refresh from stacking items. The
        // number of items added equals the event list size, and each LeftTitleItem fetches its own
        // event by index from the same query.
        m_LeftTitleListView.Clear();

        List<IEventBase> eventList = Singleton<ClientEventExManager>.GetInstance().GetEventByType(TActivityTypeEx.enLoginGifts);
        if (eventList == null)
            return;

        int selectIndex = GetLeftSlectIndex(eventList);
        if (selectIndex == -1)
        {
            selectIndex = 0;
        }
        m_LeftTitleListView.AddItem<LeftTitleItem>(eventList.Count);
        m_LeftTitleListView.SetSelectByIndex(selectIndex);
    }

    /// <summary>
    /// Chooses which tab to select. With no current event (m_CurEventId 0) it takes the first event
    /// whose red point is on. Otherwise, or if no red point is on, it takes the index of
    /// m_CurEventId and falls back to 0. Example: with IDs [5, 7, 9], only 7 lit and m_CurEventId
    /// 0, it returns 1. With m_CurEventId 9 it ignores the red points and returns 2, and with
    /// m_CurEventId 4 it returns 0.
    /// </summary>
    private int GetLeftSlectIndex(List<IEventBase> eventList)
    {
        if (eventList == null)
            return -1;

        int selectIndex = -1;
        if (m_CurEventId == 0)
        {
            for (int index = 0; index < eventList.Count; index++)
            {
                if (eventList[index] == null)
                    continue;
				bool active = Singleton<FenteDex.WelfareManager>.GetInstance().GetTabPointIsActive(eventList[index].GetID());
                if (active)
                {
                    selectIndex = index;
                    break;
                }
            }
        }

        if (selectIndex == -1)
        {
            for (int index = 0; index < eventList.Count; index++)
            {
                if (eventList[index] == null)
                    continue;

                if (eventList[index].GetID() == m_CurEventId)
                {
                    selectIndex = index;
                    break;
                }
            }

            if (selectIndex == -1)
            {
                selectIndex = 0;
            }
        }

        return selectIndex;
    }

    /// <summary>
    /// Maps an event ID to its tab index in the same query order. It returns -1 when there are no
    /// events, the matching index when one is found, and 0 when no event has that ID.
    /// </summary>
    private int GetLeftIndexByActId(uint actId)
    {
        List<IEventBase> eventList = Singleton<ClientEventExManager>.GetInstance().GetEventByType(TActivityTypeEx.enLoginGifts);
        if (eventList == null)
            return -1;

        if (eventList == null || eventList.Count == 0)
        {
            return -1;
        }
        for (int i = 0; i < eventList.Count; i++)
        {
            if (eventList[i] == null || eventList[i].GetID() != actId)
                continue;

            return i;
        }

        return 0;
    }

    /// <summary>
    /// Records the event as current before drawing, so later GEFlushLoginGift rebuilds keep this
    /// tab selected. An event of another type makes the cast null, which leaves the description
    /// unchanged and the reward list cleared.
    /// </summary>
    void FlushRightUI(uint evenId)
    {
        m_CurEventId = evenId;
        var eveBase = Singleton<ClientEventExManager>.GetInstance().GetEvent(evenId);
        var gitAct = eveBase as CLoginGiftsActEx;
        mEventBase = eveBase;
        FlushRightOtherUI(gitAct);
        FlushRightList(gitAct);
    }

    void FlushRightOtherUI(CLoginGiftsActEx gitAct)
    {
        if (gitAct == null)
            return;

        //活动介绍
        if (m_DescribeLabel != null)
        {
            m_DescribeLabel.text = gitAct.mActDesc;
        }
    }

    /// <summary>
    /// Runs every frame from Update. If the event has no time limit, the label is left untouched.
    /// Otherwise it shows the over text once server time reaches the end, or else the remaining
    /// span: for example, end 1000 and now 940 pass 60 to the countdown formatter. The
    /// end-before-now check comes first because rTime is unsigned and would wrap.
    /// </summary>
    void UpdateActivityTime()
    {
        if (m_ActiveOpenTimeLabel == null)
            return;

        if (mEventBase == null)
            return;

        IChargeActEx chargeAct = mEventBase as IChargeActEx;
        if (chargeAct == null)
            return;

        if (ClientRTextSupport.CheckTimeNoLimit(chargeAct.mStartTime, chargeAct.mEndTime))
        {
            return;
        }

        uint curTime = ClientCommon.GetServerCurTime();
        uint endTime = (uint)chargeAct.mEndTime;
        if (endTime <= curTime)
        {
            m_ActiveOpenTimeLabel.text = StringManagerParser.instance().GetStaticStringVal("ActivityTimeOver");
            return;
        }

        uint rTime = endTime - curTime;
        m_ActiveOpenTimeLabel.text = ClientRTextSupport.GetCountDownRTextEx3(rTime);
    }

    /// <summary>
    /// Rebuilds the reward rows: one RightActItemEx for each non-null reward, in list order, each
    /// given the event ID for its claim request. It then scrolls back to the top.
    /// </summary>
    void FlushRightList(CLoginGiftsActEx gitAct)
    {
        if (m_RightActListView == null)
            return;

        m_RightActListView.Clear();

        if (gitAct == null || gitAct.mRewardInfoList == null || gitAct.mRewardInfoList.Count == 0)
            return;

        List<CLoginGiftsReward> loginGiftActExContent = gitAct.mRewardInfoList;
        uint eventId = gitAct.GetID();

        for (int i = 0; i < loginGiftActExContent.Count; i++)
        {
            if (loginGiftActExContent[i] == null)
                continue;

            RightActItemEx actItem = m_RightActListView.AddElmToList<RightActItemEx>();

            if (actItem == null)
                continue;

            actItem.SetInfo(loginGiftActExContent[i], eventId);
        }

        m_RightActListView.Move2Top();
    }

    /// <summary>
    /// Re-reads one tab's red-point state from WelfareManager, so the tab reflects it after a
    /// selection.
    /// </summary>
    void FlushTabRedPointByIndex(int index)
    {
        LeftTitleItem item = m_LeftTitleListView.GetInstance<LeftTitleItem>(index);
        if (item == null)
            return;

        bool active = Singleton<FenteDex.WelfareManager>.GetInstance().GetTabPointIsActive(item.GetEventId());
        item.SetRedPointActive(active);
    }

    /// <summary>
    /// Handles GELoginGiftSelect. An event with no parameters redraws the current event; otherwise
    /// parameter 0 is the selected event ID raised by LeftTitleItem.SetSelect.
    /// </summary>
    void OnLeftActSelect(ClientEvent eve)
    {
        if (eve == null)
            return;

        uint eventId = 0;
        if (eve.GetParametersCout() == 0)
        {
            eventId = m_CurEventId;
        }
        else
        {
            eve.GetParameterUInt32(ref eventId, 0);
        }

        //刷新左侧标签的小红点
        int leftIndex = GetLeftIndexByActId(eventId);
        FlushTabRedPointByIndex(leftIndex);
        //刷新右侧
        FlushRightUI(eventId);
    }

    /// <summary>
    /// Rebuilds everything. Because m_CurEventId is still set, GetLeftSlectIndex keeps the tab the
    /// user was viewing while that event is still in the list.
    /// </summary>
    void OnLoginGiftChange(ClientEvent eve)
    {
        FlushAllUI();
    }
}


/// <summary>
/// Tab entry for one login-gift event, found by its list index in the enLoginGifts query.
/// </summary>
class LeftTitleItem : UIListItem
{
    GameObject m_Go;

    UILabel m_TitleNameLabel;

    GameObject m_RedPointGo;

    UISprite m_BgSp;

    /// <summary>
    /// 活动ID.
    /// </summary>
    uint m_EventId;

    /// <summary>
    /// Wires the item's own button to selection and hides the red point until OnInitItem sets it.
    /// </summary>
    void Awake()
    {
        m_Go = this.gameObject;
        if (m_Go == null)
            return;

        UIButton btn = this.gameObject.GetComponent<UIButton>();
        EventDelegate.Set(btn.onClick, OnClickSelect);

        m_BgSp = ObjectCommon.GetChildUISprite(m_Go, "bg");
        m_TitleNameLabel = ObjectCommon.GetChildUILabel(m_Go, "name");

        if (m_TitleNameLabel != null)
        {
            m_TitleNameLabel.text = string.Empty;
        }

        m_RedPointGo = ObjectCommon.GetChild(m_Go, "cue");
        NGUITools.SetActiveSelf(m_RedPointGo, false);
    }

    /// <summary>
    /// Fills the tab from the event at mIndex. An index past the end of the list, or an event of
    /// another type, hides the item. When this is the selected index it calls SetSelect(true),
    /// which raises the select event for the panel.
    /// </summary>
    public override void OnInitItem()
    {
        List<IEventBase> eventList = Singleton<ClientEventExManager>.GetInstance().GetEventByType(TActivityTypeEx.enLoginGifts);
        if (eventList == null || mIndex >= eventList.Count)
        {
            NGUITools.SetActiveSelf(m_Go, false);
            return;
        }

        CLoginGiftsActEx gitAct = eventList[mIndex] as CLoginGiftsActEx;
        if (gitAct == null)
        {
            NGUITools.SetActiveSelf(m_Go, false);
            return;
        }

        if (m_TitleNameLabel != null)
        {
            m_TitleNameLabel.text = gitAct.mActTitle;
        }

        m_EventId = gitAct.GetID();
        if (mIndex == mSelectIndex)
        {
            SetSelect(true);
        }
		bool active = Singleton<FenteDex.WelfareManager>.GetInstance().GetTabPointIsActive(m_EventId);

        SetRedPointActive(active);
    }
    
    /// <summary>
    /// Swaps the background sprite between the selected and normal look, and selecting also queues
    /// GELoginGiftSelect with this tab's event ID. If no background sprite was found, it returns
    /// before the event is raised.
    /// </summary>
    public override void SetSelect(bool state)
    {
        if (m_BgSp == null)
            return;

        m_BgSp.spriteName = state ? "di3" : "di47";

        if (state == true)
        {
            ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GELoginGiftSelect);
            if (eve != null)
            {
                eve.AddParameter(m_EventId);
            }
        }
    }

    /// <summary>
    /// Routes the click through the list view rather than calling SetSelect directly.
    /// </summary>
    void OnClickSelect()
    {
        if (this.listView != null)
        {
            this.listView.SetSelectByIndex(this.index);
        }
    }


    public override void Clear()
    {
    }

    /// <summary>
    /// 设置小红点.
    /// </summary>
    public void SetRedPointActive(bool active)
    {
        NGUITools.SetActiveSelf(m_RedPointGo, active);
    }

    /// <summary>
    /// 获取事件ID.
    /// </summary>
    public uint GetEventId()
    {
        return m_EventId;
    }
}

/// <summary>
/// One reward row: a title, up to the configured number of item icons, and a claim button whose
/// state follows the reward status.
/// </summary>
class RightActItemEx : EXUIListItemTest
{
    /// <summary>
    /// 本身物体.
    /// </summary>
    public GameObject m_Obj;

    /// <summary>
    /// 标题.
    /// </summary>
    ExUIRichLabel m_Title;

    /// <summary>
    /// 确定按钮.
    /// </summary>
    UIButton m_DrawButton;

    /// <summary>
    /// 充值描述.
    /// </summary>
    UILabel m_ChargeDesLabel;

    /// <summary>
    /// 领取奖励后显示文字图标.
    /// </summary>
    UISprite m_AlreadyDrawSp;

    /// <summary>
    /// 奖励图标Item.
    /// </summary>
    UIGameItemEx2[] m_AwardItems = new UIGameItemEx2[(int)xyjClient.Setting.LoginGiftItemNum];

    /// <summary>
    /// 活动ID.
    /// </summary>
    uint m_EventId;

    /// <summary>
    /// 充值天数.
    /// </summary>
    int m_Day = 1;

    /// <summary>
    /// Binds the child widgets. Icon slots come from children it0 to it3, so at most four slots are
    /// filled even if the array is longer. A child without a UIGameItemEx2 gets one added.
    /// </summary>
    public override void Init(GameObject obj)
    {
        if (obj == null)
            return;

        base.Init(obj);
        m_Obj = obj;
        m_Title = ObjectCommon.GetChildRichLabel(m_Obj, "rl1");
        if (m_Title != null)
        {
            m_Title.text = string.Empty;
        }

        m_AlreadyDrawSp = ObjectCommon.GetChildUISprite(m_Obj, "ss");
        if (m_AlreadyDrawSp != null)
        {
            NGUITools.SetActiveSelf(m_AlreadyDrawSp.gameObject, true);
        }

        for (int i = 0; i < 4; i++)
        {
            if (i >= m_AwardItems.Length || i >= m_AwardItems.Length)
                continue;

            var itObj = ObjectCommon.GetChild(m_Obj, "it" + i);
            if (itObj != null)
            {
                m_AwardItems[i] = itObj.GetComponent<UIGameItemEx2>();
                if (m_AwardItems[i] == null)
                {
                    m_AwardItems[i] = itObj.AddComponent<UIGameItemEx2>();
                }
            }
        }

        m_DrawButton = ObjectCommon.GetChildUIButton(m_Obj, "b_ok");
        if (m_DrawButton != null)
        {
            EventDelegate.Set(m_DrawButton.onClick, OnClickDrawBtn);
            m_ChargeDesLabel = ObjectCommon.GetChildUILabel(m_DrawButton.gameObject, "Label");
        }
    }

    /// <summary>
    /// 本接口会被外部调用.
    /// </summary>
    public void SetInfo(CLoginGiftsReward loginGiftActExContent, uint eventId)
    {
        if (loginGiftActExContent == null)
            return;

        m_EventId = eventId;
        // The reward ID is kept as m_Day and sent as the day in the claim request.
        m_Day = loginGiftActExContent.mRewardId;

        SetDrawState(loginGiftActExContent.mRewardStatus);
        SetItemsInfo(loginGiftActExContent.mItemList);

        if (m_Title != null)
        {
            m_Title.text = loginGiftActExContent.mRewardTitle;
        }
    }

    /// <summary>
    /// Maps the status to widgets. CanGet shows an enabled button, CanNotGet shows a disabled one,
    /// and HaveGet hides the button and shows the already-drawn sprite. Any other status hides
    /// both. The button caption uses LoginGiftNotDraw only for CanNotGet.
    /// </summary>
    void SetDrawState(TActRewardStatus rewardStatus)
    {
        if (m_DrawButton == null)
            return;

        if (m_ChargeDesLabel != null)
        {
            m_ChargeDesLabel.text = rewardStatus == TActRewardStatus.enActReward_CanNotGet ? StringManagerParser.instance().GetStaticStringVal("LoginGiftNotDraw") : StringManagerParser.instance().GetStaticStringVal("LoginGiftDraw");
        }

        bool isDrawBtnShow = false;
        bool isAlreadyDrawShow = false;
        bool isDrawBtnEnable = false;

        switch (rewardStatus)
        {
            case TActRewardStatus.enActReward_CanGet:
                {
                    isDrawBtnShow = true;
                    isDrawBtnEnable = true;
                    isAlreadyDrawShow = false;
                }
                break;
            case TActRewardStatus.enActReward_CanNotGet:
                {
                    isDrawBtnShow = true;
                    isDrawBtnEnable = false;
                    isAlreadyDrawShow = false;
                }
                break;
            case TActRewardStatus.enActReward_HaveGet:
                {
                    isDrawBtnShow = false;
                    isDrawBtnEnable = false;
                    isAlreadyDrawShow = true;
                }
                break;
            default:
                break;
        }

        if (m_DrawButton != null)
        {
            NGUITools.SetActiveSelf(m_DrawButton.gameObject, isDrawBtnShow);
            m_DrawButton.isEnabled = isDrawBtnEnable;
        }


        if (m_AlreadyDrawSp != null)
        {
            NGUITools.SetActiveSelf(m_AlreadyDrawSp.gameObject, isAlreadyDrawShow);
        }
    }

    /// <summary>
    /// Fills the slots in order with each item's sheet and count. Items beyond the slot count are
    /// dropped, and leftover slots are cleared and hidden. Example: 2 items and 4 slots fill slots
    /// 0 and 1 and hide 2 and 3. A null or empty list hides every slot.
    /// </summary>
    void SetItemsInfo(List<SItemInfo> awardItemList)
    {
        if (awardItemList == null || awardItemList.Count == 0)
        {
            ClearUIItems();
            return;
        }

        // i is declared outside the loop so the second loop continues from the first unused slot.
        int i = 0;
        for (; i < awardItemList.Count; i++)
        {
            if (i >= m_AwardItems.Length)
                break;

            if (m_AwardItems[i] == null)
                continue;

            var itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(awardItemList[i].itemSheetId);
            m_AwardItems[i].SetSheet(itemSheet, awardItemList[i].count, true);
        }

        for (; i < m_AwardItems.Length; i++)
        {
            if (m_AwardItems[i] == null)
                continue;
            m_AwardItems[i].Clear();
            m_AwardItems[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Clears every icon before dropping the array.
    /// </summary>
    public override void Release()
    {
        base.Release();
        m_Obj = null;
        m_Title = null;
        m_DrawButton = null;
        m_ChargeDesLabel = null;
        m_AlreadyDrawSp = null;

        if (m_AwardItems != null)
        {
            for (int i = 0; i < m_AwardItems.Length; i++)
            {
                if (m_AwardItems[i] == null)
                    continue;

                m_AwardItems[i].Clear();
            }

            Array.Clear(m_AwardItems, 0, m_AwardItems.Length);
            m_AwardItems = null;
        }
    }

    /// <summary>
    /// 恢复物体可以重用的状态(即除了位置数据，其他改动的数据重置)
    /// </summary>
    void ClearUIItems()
    {
        if (m_AwardItems == null)
            return;

        for (int i = 0; i < m_AwardItems.Length; i++)
        {
            if (m_AwardItems[i] == null)
                continue;
            m_AwardItems[i].Clear();
            m_AwardItems[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Sends the claim for this row's event and reward ID; the row's own display is not changed
    /// here.
    /// </summary>
    void OnClickDrawBtn()
    {
        Singleton<FenteDex.WelfareManager>.GetInstance().SendDrawRewardRequest(m_EventId, (uint)m_Day);
    }
}
