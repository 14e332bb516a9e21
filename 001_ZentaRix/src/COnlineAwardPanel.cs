/*
 * Shows a list of timed online gift tiers with a running countdown and lets the player claim tiers
 * that are ready. COnlineAwardPanel loads data from Activity7DaysManager on show, fills a list
 * view with one COnlineAward row per tier, scrolls to the tier reported as claimable, and counts a
 * seconds value down in Update. Each row reads the same manager list by its own index to show its
 * rewards, the cumulative minutes it needs and a button or flag that depends on its status. While
 * open, the panel listens for GEGetOnlineAward; when that event fires it reloads data, recomputes
 * the countdown and refreshes every row.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
using T3Sheets;
using ZentaRix;
using FenteDex;
using T3MsgHandle;
using T3StringManager;

public class COnlineAwardPanel : GameUIPanelBase
{
    /// <summary>
    /// Set to the manager's list, which may be null, each time InitUI runs; the rows read the list
    /// from the manager, not from this field.
    /// </summary>
    static public List<COnlineTime> mOnlinelist = null;

    private ExUIRichLabel mTimeLabel;
    private UIListView mListView;

    /// <summary>
    /// Tracks whether RefreshUI is registered, so SetListener adds or removes it at most once per
    /// state.
    /// </summary>
    private bool mEveListen = false;
    private uint mCurLeftTime = 0;
    /// <summary>
    /// Seconds shown in the countdown label; Update takes one off per elapsed second until it
    /// reaches zero.
    /// </summary>
    private uint mCurLeftSumTime = 0;
    private int mtIndex = 0;
    /// <summary>
    /// Accumulates frame time between countdown ticks.
    /// </summary>
    private float mdelTime = 0;

    void Awake()
    {
        // If the window node is missing, no widget is wired, and the later code tolerates the null
        // fields.
        GameObject wnd = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (null == wnd)
        {
            return;
        }
        UIButton closeBtn = ObjectCommon.GetChildUIButton(wnd, "Btn0");
        if (null != closeBtn)
        {
            EventDelegate.Set(closeBtn.onClick, OnClickClose);
        }
        mTimeLabel = ObjectCommon.GetChildExUIRichLabel(wnd, "limit/lv0/rl1");
        if(null != mTimeLabel)
        {
            mTimeLabel.text = string.Empty;
        }
        mListView = ObjectCommon.GetChildUIListView(wnd, "limit/list/ListView");


    }

    public override void OnShow(object showParam = null)
    {
        // Data is loaded before InitUI because InitUI sizes the list view from the manager's list.
        Singleton<Activity7DaysManager>.GetInstance().GetData();
        InitUI();

        // GetCurTimeTick writes the current tier into mtIndex, which selects the extra time added
        // to mCountTime below.
        Singleton<Activity7DaysManager>.GetInstance().GetCurTimeTick(ref mtIndex);

        mCurLeftTime = Singleton<Activity7DaysManager>.GetInstance().mCountTime;

        // The countdown is mCountTime plus GetOnTickTimeEx for that tier; for example, 120 and 180
        // give a 300 second countdown.
        mCurLeftSumTime = mCurLeftTime + Singleton<Activity7DaysManager>.GetInstance().GetOnTickTimeEx(mtIndex);

        SetTime();
        // Registered after the countdown is set, and guarded, so reopening the panel does not add
        // RefreshUI twice.
        SetListener(true);
    }

    public override void OnRemove()
    {
        mTimeLabel = null;
        mListView = null;
    }



    public override void OnClose()
    {
        // Counters are reset so the next OnShow starts from fresh manager values; with the sum at
        // zero, Update only writes a zero time.
        mCurLeftTime = 0;
        mCurLeftSumTime = 0;
        mtIndex = 0;
        mdelTime = 0;

        SetListener(false);
    }

    void SetListener(bool listener)
    {
        if (mEveListen == listener) return;
        if (listener)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGetOnlineAward, RefreshUI);
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGetOnlineAward, RefreshUI);
        }
        mEveListen = listener;
    }

    void Update()
    {
        // The sum is unsigned, so this branch runs exactly when it is zero: the label is rewritten
        // with zero every frame and the counter stops.
        if (mCurLeftSumTime <= 0)
        {
            if (null != mTimeLabel)
            {
                mTimeLabel.text = Singleton<CountDownManager>.GetInstance().GetSecondMinuteHourStr(0f);
            }
            return;
        }
        mdelTime += Time.deltaTime;
        // Once the accumulated time passes one second, the accumulator restarts at zero, dropping
        // any fraction beyond that second, and one second comes off the sum.
        if (mdelTime > 1f)
        {
            mdelTime = 0;
            mCurLeftSumTime--;
            SetTime();
        }
    }

    void InitUI()
    {
        List<COnlineTime> list = Singleton<Activity7DaysManager>.GetInstance().GetDataList();
        mOnlinelist = list;
        if (null == list)
        {
            return;
        }

        if(null == mListView)
        {
            return;
        }
        // Clearing first means a repeated show does not append a second set of rows.
        mListView.Clear();

        // One row per tier; each row's index selects its tier in OnInitItem.
        mListView.AddItem<COnlineAward>(list.Count, false);

        // Scrolls so the tier index returned by GetOnlineGiftsCanGet is in view.
        int index = Singleton<Activity7DaysManager>.GetInstance().GetOnlineGiftsCanGet();
        mListView.MoveTo(index, true);
    }

    /// <summary>
    /// Runs on GEGetOnlineAward. It reloads data and recomputes the countdown the same way OnShow
    /// does, then asks the list view to refresh all rows. SetTime is not called, so the label
    /// catches up on the next Update tick.
    /// </summary>
    void RefreshUI(ClientEvent eve)
    {
        Singleton<Activity7DaysManager>.GetInstance().GetData();

        Singleton<Activity7DaysManager>.GetInstance().GetCurTimeTick(ref mtIndex);

        mCurLeftTime = Singleton<Activity7DaysManager>.GetInstance().mCountTime;

        mCurLeftSumTime = mCurLeftTime + Singleton<Activity7DaysManager>.GetInstance().GetOnTickTimeEx(mtIndex);

        if (null != mListView)
        {
            mListView.ChangeAllItem();
        }
    }

    void OnClickClose()
    {
        GameUIManager.instance.CloseWindowToRollback("zaixian_panel");
    }

    void SetTime()
    {
        if (null != mTimeLabel)
        {
            mTimeLabel.text = Singleton<CountDownManager>.GetInstance().GetSecondMinuteHourStr((float)mCurLeftSumTime);

        }
    }
}

/// <summary>
/// One list row for an online gift tier: up to four reward icons, a text giving the minutes
/// required, and either a claim button or a claimed flag depending on status.
/// </summary>
class COnlineAward : UIListItem
{
    const byte mMaxShowReward = 4;

    ExUIRichLabel mAwardLabel;

    UIButton mGetBtn;
    GameObject mGetedFlag;
    UIGameItemEx2[] mRewards = new UIGameItemEx2[mMaxShowReward];

    COnlineTime node = null;
    UILabel LabelBtn = null;

    void Awake()
    {
        mAwardLabel = ObjectCommon.GetChildExUIRichLabel(gameObject, "rl1");
        if (null != mAwardLabel)
        {
            mAwardLabel.text = string.Empty;
        }

        mGetBtn = ObjectCommon.GetChildUIButton(gameObject, "b_ok");
        if (null != mGetBtn)
        {
            EventDelegate.Set(mGetBtn.onClick, OnClickGetBtn);
            LabelBtn = ObjectCommon.GetChildUILabel(mGetBtn.gameObject, "Label");
        }

        mGetedFlag = ObjectCommon.GetChild(gameObject, "ss", false);
        if (null != mGetedFlag)
        {
            mGetedFlag.SetActive(false);
        }

        // Slots it0 to it3 are optional; a missing child leaves its entry null, and every later
        // use skips null entries.
        for (byte i = 0; i < mMaxShowReward; i++)
        {
            GameObject itemIcon = ObjectCommon.GetChild(gameObject, string.Format("it{0}", i), false);
            if (itemIcon != null)
            {
                mRewards[i] = itemIcon.AddComponent<UIGameItemEx2>();
                if (mRewards[i] != null)
                {
                    mRewards[i].SetOnClicked(OnItemClick);
                }
            }
        }
    }

    void OnDestroy()
    {
        mAwardLabel = null;
        mGetBtn = null;
        mGetedFlag = null;
        LabelBtn = null;

        if(null != mRewards)
        {
            for(int i = 0; i < mRewards.Length; i++)
            {
                if(null != mRewards[i])
                {
                    mRewards[i].Clear();
                    mRewards[i] = null;
                }
            }
        }
        node = null;
    }

    public override void OnInitItem()
    {
        List<COnlineTime> list = Singleton<Activity7DaysManager>.GetInstance().GetDataList();
        if (null == list || null == mRewards)
        {
            return;
        }

        // An index outside the manager's list leaves the row unchanged.
        if (mIndex > -1 && mIndex < list.Count)
        {
            node = list[mIndex];
            if (node == null || node.mItemList == null)
            {
                return;
            }

            // Rewards beyond the fourth are not shown.
            for (int i = 0; i < node.mItemList.Count; i++)
            {
                if (i >= mRewards.Length)
                {
                    break;
                }
                if (null == mRewards[i] || node.mItemList[i] == null) continue;
                ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(node.mItemList[i].itemSheetId);
                mRewards[i].SetSheet(itemSheet, node.mItemList[i].count, true);

                NGUITools.SetActiveSelf(mRewards[i].gameObject, true);
            }

            // Hides the slots that have no matching reward; for example, two items leave it2 and
            // it3 hidden.
            for (int i = node.mItemList.Count; i < mRewards.Length; i++)
            {
                if (null != mRewards[i])
                {
                    NGUITools.SetActiveSelf(mRewards[i].gameObject, false);
                }
            }
            // The required time is cumulative over tiers 0 through this one, shown in whole
            // minutes; see GetCountTimeTick.
            int minute = GetCountTimeTick(list, mIndex) / 60;
            string str = string.Format(StringManagerParser.instance().GetStaticStringVal("OnlineGiftsDes"), minute.ToString());

            if (null != mAwardLabel)
            {
                mAwardLabel.text = str;
            }


            TActRewardStatus status = Singleton<Activity7DaysManager>.GetInstance().GetOnlineGiftsStatus((uint)mIndex);
            // CanGet and CanNotGet both show the button and differ only in its label; HaveGet
            // swaps the button for the claimed flag; any other status leaves both unchanged.
            switch (status)
            {
                case TActRewardStatus.enActReward_CanGet:
                    if (null != mGetBtn)
                    {
                        mGetBtn.gameObject.SetActive(true);
                    }
                    if (null != mGetedFlag)
                    {
                        mGetedFlag.SetActive(false);
                    }
                    if (null != LabelBtn)
                    {
                        LabelBtn.text = StringManagerParser.instance().GetStaticStringVal("SureBtn");
                    }
                    break;
                case TActRewardStatus.enActReward_CanNotGet:
                    if (null != mGetBtn)
                    {
                        mGetBtn.gameObject.SetActive(true);
                    }
                    if (null != mGetedFlag)
                    {
                        mGetedFlag.SetActive(false);
                    }
                    if (null != LabelBtn)
                    {
                        LabelBtn.text = StringManagerParser.instance().GetStaticStringVal("LoginGiftNotDraw");
                    }
                    break;
                case TActRewardStatus.enActReward_HaveGet:
                    if (null != mGetBtn)
                    {
                        mGetBtn.gameObject.SetActive(false);
                    }
                    if (null != mGetedFlag)
                    {
                        mGetedFlag.SetActive(true);
                    }
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Selects this row, then sends the claim request only when the manager reports the tier as
    /// claimable; otherwise it shows the OnlineAwardNoGet message and sends nothing.
    /// </summary>
    void OnClickGetBtn()
    {
        if (null != listView)
        {
            listView.SetSelectByIndex(base.index);
        }
        
        TActRewardStatus status = Singleton<Activity7DaysManager>.GetInstance().GetOnlineGiftsStatus((uint)index);
        if(status == TActRewardStatus.enActReward_CanGet)
        {
            MsgActivity7days.SendGetOnlineGiftsRequest(Singleton<Activity7DaysManager>.GetInstance().OnlineActId, (uint)index);
        }
        else
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("OnlineAwardNoGet");
        }
        

    }

    void OnItemClick(UIGameItemEx2 obj)
    {
        if (obj == null)
        {
            return;
        }

        ItemSheet itemSheet = obj.GetSheet();
        if (itemSheet != null)
        {
            Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(itemSheet, ShowTipsType.STT_ItemSheet);
        }
    }

    /// <summary>
    /// Sums mOnlinetTime for entries 0 through t, skipping null entries. For times 300, 600 and 900
    /// with t of 1 it returns 900, which OnInitItem shows as 15 minutes. A negative t gives 0.
    /// </summary>
    public int GetCountTimeTick(List<COnlineTime> mOnlineList, int t)
    {
        if(null == mOnlineList)
        {
            return 0;
        }
        int CountTime = 0;
        for(int i = 0; i < mOnlineList.Count; i++)
        {
            if(null == mOnlineList[i])
            {
                continue;
            }
            if(i <= t)
            {
                CountTime = CountTime + mOnlineList[i].mOnlinetTime;
            }
        }
        return CountTime;
    }
}
