/*
 * Holds client-side models for timed activity events. Each one is built by reading a BitMemStream
 * in a fixed field order through its Serial override, and reports its kind through
 * GetActivityType. Most charge and consume variants share one layout: start and end time, a
 * counted list of content entries, a description and a running sum. The two sum variants then
 * reorder their entries by whether they can be claimed. Nested reward records read their own
 * sub-lists by calling their own Serial on the same stream in sequence. The lottery event keeps
 * changing after it loads, and the exchange event is filled from a protobuf shop message instead
 * of the stream.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using T3Network;
using Common;
// using GameData;  (GameData is the class FenteDex.GameData, not a namespace)
using T3Sheets;
using ER_SmartTerminal;
using ZentaRix;

/// <summary>
/// Daily-quest activity whose payload is only its time window followed by MaxNum.
/// </summary>
public class CDailyQuestAct : IChargeActEx
{
    public int MaxNum;

    public CDailyQuestAct()
    {

    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enDailyQuest;
    }

    public override void Serial(ref BitMemStream f)
    {
        if (f == null)
            return;

        // Each Serial call consumes the next value from the stream, so swapping any two of these
        // reads shifts every later value.
        f.Serial(ref mStartTime);
        f.Serial(ref mEndTime);

        f.Serial(ref MaxNum);
    }
};

public class CCharegeSumActEx : IChargeActEx
{
    public CCharegeSumActEx()
    {

    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enChargeSum;
    }
    /// <summary>
    /// Reads the shared charge layout: start time, end time, entry count, that many entries, mDesc
    /// and mChargeSum.
    /// </summary>
    public override void Serial(ref BitMemStream f)
    {
        if (f == null)
            return;

        f.Serial(ref mStartTime);
        f.Serial(ref mEndTime);
        // cnt is overwritten by the stream; a count of zero leaves mContent untouched.
        int cnt = 0;
        f.Serial(ref cnt);

        // Each entry is built with this activity as its owner and reads itself from the same
        // stream, which leaves the stream positioned for mDesc. Entries are appended to the
        // inherited mContent, which this method does not clear first.
        for (int i=0; i<cnt;i++)
        {
            CChargeActExContent content = new CChargeActExContent(this);
            content.Serial(ref f);
            mContent.Add(content);
        }
		
		// mDesc and mChargeSum follow the variable-length list, so they can only be read after
		// every entry has consumed its values.
		f.Serial (ref mDesc);
        f.Serial(ref mChargeSum);

        // Sorting must come after mChargeSum is read, because the comparator compares it against
        // each tier's mValue.
        mContent.Sort(SortChargeSumContent);
    }

    /// <summary>
    /// Comparator for List.Sort, which orders ascending. An entry is enabled (order 1) when
    /// mChargeSum reaches its mValue and PresentManager reports no present for its mSubId;
    /// otherwise it has order 0. Enabled entries compare greater and so sort after the rest, and
    /// ties fall back to ascending mValue. Example with mChargeSum 500: A (mValue 300, not
    /// received) is enabled and B (mValue 1000) is not, so Compare(A, B) returns 1 and the sorted
    /// list is B, A.
    /// </summary>
    int SortChargeSumContent(CChargeActExContent contentOne, CChargeActExContent contentTwo)
    {
        if(null == contentOne)
        {
            return 1;
        }

        if(null == contentTwo)
        {
            return 1;
        }

        // The order depends on PresentManager's state at the moment Serial runs; nothing here
        // sorts again when that state changes later.
        bool bReceiveOne = PresentManager.GetInstance().HavePresent(contentOne.mSubId);
        bool bCanGetOne = mChargeSum >= contentOne.mValue ? true : false;
        bool bEnabledOne = bCanGetOne && !bReceiveOne;
        int nOrderOne = bEnabledOne ? 1 : 0;

        bool bReceiveTwo = PresentManager.GetInstance().HavePresent(contentTwo.mSubId);
        bool bCanGetTwo = mChargeSum >= contentTwo.mValue ? true : false;
        bool bEnabledTwo = bCanGetTwo && !bReceiveTwo;
        int nOrderTwo = bEnabledTwo ? 1 : 0;

        if(nOrderOne != nOrderTwo)
        {
            return nOrderOne > nOrderTwo ? 1 : -1;
        }
        
        // Within the same enabled group, lower thresholds come first.
        if(contentOne.mValue != contentTwo.mValue)
        {
            return contentOne.mValue > contentTwo.mValue ? 1 : -1;
        }

        return 0;
    }
};

/// <summary>
/// Per-charge activity with the same stream layout as the cumulative one, but with no sorting, so
/// entries stay in stream order.
/// </summary>
public class CChargeEachActEx : IChargeActEx
{
    public CChargeEachActEx()
    {

    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enChargeEach;
    }
    public override void Serial(ref BitMemStream f)
    {
        if (f == null)
            return;

        f.Serial(ref mStartTime);
        f.Serial(ref mEndTime);
        int cnt = 0;
        f.Serial(ref cnt);

        for (int i = 0; i < cnt; i++)
        {
            CChargeActExContent content = new CChargeActExContent(this);
            content.Serial(ref f);
            mContent.Add(content);
        }

        f.Serial(ref mDesc);
        f.Serial(ref mChargeSum);
        
    }
};

/// <summary>
/// First-consumption activity using the shared layout, with entries kept in stream order.
/// </summary>
public class CConsumeFirstEvent : IChargeActEx
{
    public CConsumeFirstEvent()
    {

    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enConsumeFirst;
    }

    public override void Serial(ref BitMemStream f)
    {
        if (f == null)
            return;

        f.Serial(ref mStartTime);
        f.Serial(ref mEndTime);
        int cnt = 0;
        f.Serial(ref cnt);

        for (int i = 0; i < cnt; i++)
        {
            CChargeActExContent content = new CChargeActExContent(this);
            content.Serial(ref f);
            mContent.Add(content);
        }

        f.Serial(ref mDesc);
        f.Serial(ref mChargeSum);

    }
};



/// <summary>
/// Per-day consumption activity using the shared layout, with entries kept in stream order.
/// </summary>
public class CConsumePerDayActEx : IChargeActEx
{
    public CConsumePerDayActEx()
    {

    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enConsumePerDay;
    }

    public override void Serial(ref BitMemStream f)
    {
        if (f == null)
            return;

        f.Serial(ref mStartTime);
        f.Serial(ref mEndTime);
        int cnt = 0;
        f.Serial(ref cnt);

        for (int i = 0; i < cnt; i++)
        {
            CChargeActExContent content = new CChargeActExContent(this);
            content.Serial(ref f);
            mContent.Add(content);
        }

        f.Serial(ref mDesc);
        f.Serial(ref mChargeSum);
    }
};

/// <summary>
/// Cumulative-consumption activity. It reads the shared layout and then sorts its tiers by the same
/// claimability rule as the charge-sum variant, with mChargeSum as the amount compared against each
/// tier's mValue.
/// </summary>
public class CConsumeSumActEx : IChargeActEx
{
    public CConsumeSumActEx()
    {

    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enConsumeSum;
    }
    public override void Serial(ref BitMemStream f)
    {
        if (f == null)
            return;

        f.Serial(ref mStartTime);
        f.Serial(ref mEndTime);
        int cnt = 0;
        f.Serial(ref cnt);

        for (int i = 0; i < cnt; i++)
        {
            CChargeActExContent content = new CChargeActExContent(this);
            content.Serial(ref f);
            mContent.Add(content);
        }

        f.Serial(ref mDesc);
        f.Serial(ref mChargeSum);

        mContent.Sort(SortConsumeSumContent);
    }

    /// <summary>
    /// Orders tiers the same way as the charge-sum comparator. Example with mChargeSum 200: a tier
    /// of 100 that was already received has order 0, and an unreceived tier of 150 has order 1, so
    /// the received tier sorts first.
    /// </summary>
    int SortConsumeSumContent(CChargeActExContent contentOne, CChargeActExContent contentTwo)
    {
        if (null == contentOne)
        {
            return 1;
        }

        if (null == contentTwo)
        {
            return 1;
        }

        bool bReceiveOne = PresentManager.GetInstance().HavePresent(contentOne.mSubId);
        bool bCanGetOne = mChargeSum >= contentOne.mValue ? true : false;
        bool bEnabledOne = bCanGetOne && !bReceiveOne;
        int nOrderOne = bEnabledOne ? 1 : 0;

        bool bReceiveTwo = PresentManager.GetInstance().HavePresent(contentTwo.mSubId);
        bool bCanGetTwo = mChargeSum >= contentTwo.mValue ? true : false;
        bool bEnabledTwo = bCanGetTwo && !bReceiveTwo;
        int nOrderTwo = bEnabledTwo ? 1 : 0;

        if (nOrderOne != nOrderTwo)
        {
            return nOrderOne > nOrderTwo ? 1 : -1;
        }

        if (contentOne.mValue != contentTwo.mValue)
        {
            return contentOne.mValue > contentTwo.mValue ? 1 : -1;
        }

        return 0;
    }
};

/// <summary>
/// Per-consumption activity using the shared layout, with entries kept in stream order.
/// </summary>
public class CConsumeEachActEx : IChargeActEx
{
    public CConsumeEachActEx()
    {

    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enConsumeEach;
    }
    public override void Serial(ref BitMemStream f)
    {
        if (f == null)
            return;

        f.Serial(ref mStartTime);
        f.Serial(ref mEndTime);
        int cnt = 0;
        f.Serial(ref cnt);

        for (int i = 0; i < cnt; i++)
        {
            CChargeActExContent content = new CChargeActExContent(this);
            content.Serial(ref f);
            mContent.Add(content);
        }

        f.Serial(ref mDesc);
        f.Serial(ref mChargeSum);
    }
};

//use for 七天登录活动类型
public class CLoginGiftsActEx : IChargeActEx
{
   
    // 活动标题
    public string mActTitle;
    // 描述
    public string mActDesc;

    //领取红包限制角色等级
    public int mLimitLevel;

    //适用于角色创建时间段 起始时间戳
    public int mRoleBeginCreateTime;
    //适用于角色创建时间段 结束时间戳
    public int mRoleEndCreateTime;

    public int mGetWeekday;

    //列表
    public List<CLoginGiftsReward> mRewardInfoList;

    public CLoginGiftsActEx()
    {
    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enLoginGifts;
    }

    /// <summary>
    /// The title, description, level limit, role-creation window and mGetWeekday are read before
    /// the reward count, in exactly this order. mRewardInfoList is replaced with a new list on
    /// every call.
    /// </summary>
    public override void Serial(ref BitMemStream f)
    {
        if (f == null)
            return;

        f.Serial(ref mStartTime);
        f.Serial(ref mEndTime);
        f.Serial(ref mActTitle);
        f.Serial(ref mActDesc);
        f.Serial(ref mLimitLevel);
        f.Serial(ref mRoleBeginCreateTime);
        f.Serial(ref mRoleEndCreateTime);
        f.Serial(ref mGetWeekday);

        int rewardCnt = 0;
        f.Serial(ref rewardCnt);
        mRewardInfoList = new List<CLoginGiftsReward>();
        for (int i = 0; i < rewardCnt; i ++ )
        {
            CLoginGiftsReward cfg = new CLoginGiftsReward();
            cfg.Serial(ref f);
            mRewardInfoList.Add(cfg);
        }
        
    }

}
/// <summary>
/// One reward of the login activity, read by CLoginGiftsActEx in sequence from the shared stream:
/// an id, a title and its item list.
/// </summary>
public class CLoginGiftsReward
{
    //天数
    public int mRewardId;
    public string mRewardTitle;

    /// <summary>
    /// Serial does not read this status, so it keeps its default unless other code assigns it.
    /// </summary>
    public TActRewardStatus mRewardStatus;

    public List<SItemInfo> mItemList;

    public CLoginGiftsReward()
    {

    }

    public void Serial(ref BitMemStream f)
    {
        if (f == null)
            return;

        f.Serial(ref mRewardId);
        f.Serial(ref mRewardTitle);

        int itemCnt = 0;
        f.Serial(ref itemCnt);
        // A new list is created on every call, so a count of 0 still leaves mItemList non-null and
        // empty.
        mItemList = new List<SItemInfo>();
        for (int i = 0; i < itemCnt; i ++ )
        {
            SItemInfo cfg = new SItemInfo();
            cfg.Serial(ref f);
            mItemList.Add(cfg);
        }

    }

}

//use for 1, 2, 3, 4 ,5 小时累计奖励 活动类型
public class COnlineGiftsActEx : IChargeActEx
{
    //列表
    public List<COnlineReward> mItemList;

    public COnlineGiftsActEx()
    {
       
    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enOnlineGifts;
    }

    /// <summary>
    /// After the time window, reads a count of COnlineReward groups, and each group reads its own
    /// level limits and time tiers from the same stream. The list is rebuilt on every call.
    /// </summary>
    public override void Serial(ref BitMemStream f)
    {
        if (f == null)
            return;

        f.Serial(ref mStartTime);
        f.Serial(ref mEndTime);

        int cnt = 0;
        f.Serial(ref cnt);
        mItemList = new List<COnlineReward>();
        for (int i = 0; i < cnt; i ++ )
        {
            COnlineReward con = new COnlineReward();
            con.Serial(ref f);
            mItemList.Add(con);
        }
    }

}
/// <summary>
/// One level band of the online-time activity, holding the claim thresholds that apply to it.
/// </summary>
public class COnlineReward
{
    //角色最高等级上限 >= x 级
    public int mLimitMaxLevel;

    //角色最低等级限制 >= x 级
    public int mLimitLevel;

    //领奖时间列表
    public List<COnlineTime> mOnlineTimeList;

    public COnlineReward()
    {

    }

    public void Serial(ref BitMemStream f)
    {
        if (f == null)
            return;

        // The stream carries the lower limit before the upper one, the reverse of the order the
        // fields are declared in.
        f.Serial(ref mLimitLevel);
        f.Serial(ref mLimitMaxLevel);

        int cnt = 0;
        f.Serial(ref cnt);
        mOnlineTimeList = new List<COnlineTime>();
        for (int i = 0; i < cnt; i++)
        {
            COnlineTime con = new COnlineTime();
            con.Serial(ref f);
            mOnlineTimeList.Add(con);
        }
    }

}

/// <summary>
/// A cumulative online-time threshold paired with the items granted when it is reached.
/// </summary>
public class COnlineTime
{
    //累计时间
    public int mOnlinetTime;

    //列表
    public List<SItemInfo> mItemList;

    public COnlineTime()
    {

    }

    public void Serial(ref BitMemStream f)
    {
        if (f == null)
            return;

        f.Serial(ref mOnlinetTime);

        int cnt = 0;
        f.Serial(ref cnt);
        mItemList = new List<SItemInfo>();
        for (int i = 0; i < cnt; i++)
        {
            SItemInfo con = new SItemInfo();
            con.Serial(ref f);
            mItemList.Add(con);
        }
    }

}

/// <summary>
/// An item shown or won in the lottery, identified by its item sheet name. m_valuable is set for
/// showcase items and for notice-driven history, but not for history loaded in CLotteryAct.Serial,
/// where it stays false.
/// </summary>
public class CLotteryActItem
{
    public string m_itemSheetName = string.Empty;
    public int    m_num = 0;
    public bool m_valuable = false;
}


/// <summary>
/// One history line. Both CLotteryAct.Serial and AddHistoryRecord create one record per won item,
/// so each record holds a single item even when a draw yields several.
/// </summary>
public class CLotteryHistoryRecord
{
    public string m_playerName = string.Empty;//获取这个物品的角色名
    public int m_lotteryType = 1;//抽奖类型
    public List<CLotteryActItem> m_Items = new List<CLotteryActItem>();
}

/// <summary>
/// Lottery activity state. It is loaded from the stream, then kept current by FlushFreeInfoData
/// after draw responses and by AddHistoryRecord on good-item notices.
/// </summary>
public class CLotteryAct : IEventBase
{
    // 抽奖活动结束时间
    private uint mEndTime = 0;
    // 单抽卡片冷却结束时间
    private uint mOneBuyReadyTime = 0;
    // 剩余免费次数
    private int mLeftFreeTimes = 0;
    // 总共的免费次数
    private int mTotalFreeTimes = 0;
    // 单抽价格(消耗物品)
    private string mConsumeItem;
    // 活动页签
    private string mTabName;
    // 活动描述
    private string mActDesc;
    // 十抽奖励描述
    private string mTenBuyFinalRewardDesc;
    // 单抽价格(消耗金钱)
    private string mOneBuyPrice;
    // 十抽价格(消耗金钱)
    private string mTenBuyPrice;
    // 十抽获取物品
    private string mBuyItemSheetName;
    private int mBuyItemCnt;
    /// <summary>
    /// Display name cached by BuyItemName from mBuyItemSheetName; it is not read from the stream.
    /// </summary>
    private string mBuyItemName;
    // 抽奖功能对VIP的限制
    private int mMinVip;
    private int mMaxVip;
    // 抽奖分数
    private int mOneBuyScore = 0;
    private int mTenBuyScore = 0;
    // 抽奖分数描述
    private string mLotteryScoreDes;
    // 展示的物品列表
    private List<CLotteryActItem> mShowItems = new List<CLotteryActItem>();
    // 历史记录
    private List<CLotteryHistoryRecord> mHistoryRecords = new List<CLotteryHistoryRecord>();
    // 历史记录数量上限
    private int mMaxHistoryRecordCount = 0;
    // 单抽卡片是否冷却完毕
    private bool mIsOneBuyCDOver = false;

    /// <summary>
    /// Filled by ParseMoneyInfo from mOneBuyPrice and mTenBuyPrice; these defaults remain when a
    /// price string does not yield exactly two integers.
    /// </summary>
    private int         mOneLotteryMoney = 0;
    private TConsumeType mOneLotteryMoneyType = TConsumeType.TenDrawScore;
    private int         mTenLotteryMoney = 0;
    private TConsumeType mTenLotteryMoneyType = TConsumeType.TenDrawScore;

    public CLotteryAct()
    {

    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enLottery;
    }

    public override void Serial(ref BitMemStream f)
    {
        if (f == null)
            return;

        // Only an end time is read here, with no start time before it.
        f.Serial(ref mEndTime);
        f.Serial(ref mTabName);
        f.Serial(ref mActDesc);

        f.Serial(ref mTenBuyFinalRewardDesc);

        f.Serial(ref mMinVip);
        f.Serial(ref mMaxVip);
        f.Serial(ref mMaxHistoryRecordCount);
        f.Serial(ref mOneBuyPrice);
        f.Serial(ref mTenBuyPrice);
		f.Serial(ref mBuyItemSheetName);
		f.Serial(ref mBuyItemCnt);
        int itemCnt = 0;

        // itemCnt is reused further down for the history group count.
        f.Serial(ref itemCnt);
        CLotteryActItem item = null;
        // Showcase items are appended to mShowItems, which is created with the object and not
        // cleared here.
        for (int i = 0; i < itemCnt; i++)
        {
            item = new CLotteryActItem();
            f.Serial(ref item.m_itemSheetName);
            f.Serial(ref item.m_num);
            f.Serial(ref item.m_valuable);
            mShowItems.Add(item);
        }


        f.Serial(ref mTotalFreeTimes);
        f.Serial(ref mLeftFreeTimes);
        f.Serial(ref mOneBuyReadyTime);
        // The flag is reset and then recomputed from the freshly read mOneBuyReadyTime against
        // server time, so no value from an earlier load survives.
        mIsOneBuyCDOver = false;
        ComputeLotteryOneBuyReadyCD();

        // History arrives grouped by player name and draw type, each group followed by its items.
        // Each item becomes its own record inserted at index 0, so the last item read ends up
        // first. No cap is applied here; trimming to mMaxHistoryRecordCount happens only in
        // AddHistoryRecord.
        string strPlayerName = string.Empty;
        int itemType = 0;
        f.Serial(ref itemCnt);
        CLotteryHistoryRecord record = null;
        for (int i = 0; i < itemCnt; i++)
        {
            f.Serial(ref strPlayerName);
            f.Serial(ref itemType);

            int tempItemCnt = 0;
            f.Serial(ref tempItemCnt);

            for (int j = 0; j < tempItemCnt; j++)
            {
                record = new CLotteryHistoryRecord();
                mHistoryRecords.Insert(0, record);
                record.m_playerName = strPlayerName;
                record.m_lotteryType = itemType;

                item = new CLotteryActItem();
                f.Serial(ref item.m_itemSheetName);
                f.Serial(ref item.m_num);
                record.m_Items.Add(item);
            }
        }
        // ParseMoneyInfo needs both price strings, so it must run after they are read above.
        ParseMoneyInfo();

        // Any exception while reading these four trailing fields is caught and discarded. Fields
        // read before the failure keep their new values, and the rest keep their previous ones
        // (null strings and zero scores on a fresh object).
        try {
            f.Serial(ref mConsumeItem);
            f.Serial(ref mOneBuyScore);
            f.Serial(ref mTenBuyScore);
            f.Serial(ref mLotteryScoreDes);
        }  catch (Exception) {

        }
    }

    /// <summary>
    /// BattleAsset.GetIntArr turns each price string into an int array. Only a two-element result
    /// is used: element 0 as the TConsumeType and element 1 as the amount. Any other result leaves
    /// the previous type and amount in place, which on first load are TenDrawScore and 0.
    /// </summary>
    void ParseMoneyInfo()
    {
        int[] outI = BattleModule.BattleAsset.GetIntArr(mOneBuyPrice);
        if (null != outI && outI.Length == 2)
        {
            mOneLotteryMoneyType = (TConsumeType)outI[0];
            mOneLotteryMoney = outI[1];
        }
        outI = BattleModule.BattleAsset.GetIntArr(mTenBuyPrice);
        if (null != outI && outI.Length == 2)
        {
            mTenLotteryMoneyType = (TConsumeType)outI[0];
            mTenLotteryMoney = outI[1];
        }
    }

    /// <summary>
    /// Adds one record per non-null item in a good-item notice, newest at index 0, then trims from
    /// the oldest end down to mMaxHistoryRecordCount. Returns the number of records added before
    /// trimming, and 0 for a null message or an empty list. Example: a cap of 3, two existing
    /// records and a two-item notice give 4 records, and one is removed from the end. With a cap of
    /// 0, every record is removed.
    /// </summary>
    public int AddHistoryRecord(PBMsgDrawLotteryGoodItemNotice pbMsg)
    {
        if (pbMsg == null || null == mHistoryRecords)
        {
            return 0;
        }

        CLotteryHistoryRecord newRecord = null;
        if (null == pbMsg.good_item_list)
        {
            return 0;
        }

        if (pbMsg.good_item_list.Count == 0)
        {
            return 0;
        }

        int retCnt = 0;

        CLotteryActItem item = null;
        PBOneLotteryItem pbItem = null;
        for (int i = 0; i < pbMsg.good_item_list.Count; i++)
        {
            pbItem = pbMsg.good_item_list[i];
            if (null == pbItem)
            {
                continue;
            }

            newRecord = new CLotteryHistoryRecord();
            mHistoryRecords.Insert(0, newRecord);
            newRecord.m_playerName = pbMsg.player_name;
            newRecord.m_lotteryType = pbMsg.type;

            item = new CLotteryActItem();
            item.m_itemSheetName = pbItem.item_sheet;
            item.m_num = (int)pbItem.num;
            item.m_valuable = pbItem.valuable;

            newRecord.m_Items.Add(item);

            retCnt++;
        }

        // The Count > 0 test ends the loop on an empty list even when the cap is negative.
        while (mHistoryRecords.Count > mMaxHistoryRecordCount && mHistoryRecords.Count > 0) {
            mHistoryRecords.RemoveAt(mHistoryRecords.Count - 1);
        }

        return retCnt;
    }

    /// <summary>
    /// Copies the free-draw count and ready time from a draw response only when either differs from
    /// the stored value, and recomputes the cooldown flag in that case. Returns whether anything
    /// changed. An unchanged response leaves IsOneBuyCDOver as it was, even if the ready time has
    /// passed since.
    /// </summary>
    public bool FlushFreeInfoData(PBMsgDrwaLotteryResponse pbMsg)
    {
        if (pbMsg == null)
        {
            return false;
        }

        bool needUpdate = pbMsg.free_left_cnt != mLeftFreeTimes || pbMsg.free_left_time != mOneBuyReadyTime;
        if (needUpdate)
        {
            mLeftFreeTimes = pbMsg.free_left_cnt;
            mOneBuyReadyTime = pbMsg.free_left_time;
            ComputeLotteryOneBuyReadyCD();
        }

        return needUpdate;
    }

    /// <summary>
    /// The setter lets callers force the flag; the next ComputeLotteryOneBuyReadyCD call overwrites
    /// it.
    /// </summary>
    public bool IsOneBuyCDOver
    {
        get { return mIsOneBuyCDOver; }
        set { mIsOneBuyCDOver = value; }
    }

    /// <summary>
    /// A free draw needs at least one remaining free time, the cached cooldown flag, and a VIP
    /// level at or above mMinVip when mMinVip is positive. The VIP level comes from the user entity
    /// when one exists, otherwise from UserData.mVipLevelValue. The cooldown flag is not recomputed
    /// here, so callers needing the current state should call ComputeLotteryOneBuyReadyCD first.
    /// </summary>
    public bool CanFreeLottery()
    {
        if (mLeftFreeTimes <= 0)
        {
            return false;
        }

        if (mMinVip > 0)
        {
            UserEntity userEntity = FenteDex.Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (null != userEntity)
            {
                if (userEntity.GetVipLevelValue() < mMinVip)
                {
                    return false;
                }
            }
            else if (UserData.mVipLevelValue < mMinVip)
            {
                return false;
            }
        }

        return IsOneBuyCDOver;
    }

    /// <summary>
    /// Returns the ready time minus the current server time, both converted through
    /// ClientTime.GetDataTime, and sets IsOneBuyCDOver as a side effect. A ready time of 0 counts
    /// as no cooldown. Example: a ready time 60 seconds after the current server time gives a span
    /// of +60 s and a false flag; once server time is 10 seconds past it, the span is -10 s and the
    /// flag becomes true.
    /// </summary>
    public TimeSpan ComputeLotteryOneBuyReadyCD()
    {
        DateTime dtReady = Common.ClientTime.GetDataTime(mOneBuyReadyTime);
        DateTime dtCurTime = Common.ClientTime.GetDataTime(ClientCommon.GetServerCurTime());

        TimeSpan ts = dtReady - dtCurTime;
        IsOneBuyCDOver = (mOneBuyReadyTime == 0 || ts.TotalSeconds <= 0);
        return ts;
    }

    public string TabName
    {
        get { return mTabName; }
    }

    public string ActDesc
    {
        get { return mActDesc; }
    }

    public string TenBuyFinalRewardDesc
    {
        get { return mTenBuyFinalRewardDesc; }
    }

    public string OneBuyPrice
    {
        get { return mOneBuyPrice; }
    }

    public string TenBuyPrice
    {
        get { return mTenBuyPrice; }
    }

    public int LeftFreeTimes
    {
        get { return mLeftFreeTimes; }
    }

    public int TotalFreeTimes
    {
        get { return mTotalFreeTimes; }
    }

    public int OneBuyScore{get {return mOneBuyScore;}}
    public int TenBuyScore{get {return mTenBuyScore;}}
    public string LotteryScoreDes{get {return mLotteryScoreDes;}}

    public List<CLotteryActItem> ShowItems
    {
        get { return mShowItems; }
    }

    public List<CLotteryHistoryRecord> HistoryRecords
    {
        get { return mHistoryRecords; }
    }

    public int HistoryRecordCnt
    {
        get
        {
            return null != mHistoryRecords ? mHistoryRecords.Count : 0;
        }
    }

    public int MaxHistoryRecordCount
    {
        get { return mMaxHistoryRecordCount; }
    }

    /// <summary>
    /// Index 0 is the newest record; an index out of range returns null instead of throwing.
    /// </summary>
    public CLotteryHistoryRecord GetHistoryRecord(int index)
    {
        if (null == mHistoryRecords || index < 0 || index >= mHistoryRecords.Count)
        {
            return null;
        }

        return mHistoryRecords[index];
    }

    /// <summary>
    /// Resolves the name from the item sheet once and caches it. When the sheet lookup fails
    /// nothing is cached, so the lookup repeats on the next access and null is returned meanwhile.
    /// </summary>
    public string BuyItemName
    {
        get
        {
            if (string.IsNullOrEmpty(mBuyItemName))
            {
                ItemSheet itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(mBuyItemSheetName);
				if(itemSheet != null)
                	mBuyItemName = itemSheet.m_Name;
            }

            return mBuyItemName;
        }
    }

    /// <summary>
    /// Looks the sheet up on every access instead of caching it.
    /// </summary>
    public ItemSheet BuyItem{
        get{ return FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(mBuyItemSheetName); }
    }

    public uint EndTime
    {
        get { return mEndTime; }
    }

    public int MinVip
    {
        get { return mMinVip; }
    }

    public TConsumeType OneLotteryMoneyType
    {
        get
        {
            return mOneLotteryMoneyType;
        }
    }

    public int OneLotteryMoney
    {
        get
        {
            return mOneLotteryMoney;
        }
    }

    public TConsumeType TenLotteryMoneyType
    {
        get
        {
            return mTenLotteryMoneyType;
        }
    }

    public int TenLotteryMoney
    {
        get
        {
            return mTenLotteryMoney;
        }
    }

    public string ConsumeItemString
    {
        get
        {
            return mConsumeItem;
        }
    }
    
}

/// <summary>
/// One reward slot of the slot-machine event: an item sheet name and a count.
/// </summary>
public class SlotMachineItem
{
    public string   mSheetName = string.Empty;
    public int      mCount;
}

/// <summary>
/// One slot-machine history line: the item won, its amount, its multiplier and the player's name.
/// </summary>
public class SlotMachineHistory
{
    public string   mSheetName = string.Empty;
    public int      mItemNum;
    public int      mTimes;
    public string   mPlayerName = string.Empty;
}

public class SlotMachineItemTimes
{
    public int mTimes;
}

/// <summary>
/// Slot-machine event loaded entirely from the stream. It has no update methods, so its lists
/// change only through Serial or through callers holding the list references it returns.
/// </summary>
public class SlotMachineEvent : IEventBase
{
    private int mStartTime;
    private int mEndTime;
    private uint mTimesLimit;
    private string mActDesc = string.Empty;
    private string mCostItem = string.Empty;
    private uint mCostNum;
    private List<SlotMachineItem> mRewardItem = new List<SlotMachineItem>();
    private List<SlotMachineItemTimes> mRewardMultiple = new List<SlotMachineItemTimes>();
    private uint mMaxHistoryCount;
    private uint mItemCycle;
    private uint mTimesCycle;
    private List<SlotMachineHistory> mHistory = new List<SlotMachineHistory>();
    

    public SlotMachineEvent()
    {
    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enOnearmBandit;
    }

    /// <summary>
    /// Reads the header fields, then three counted lists in fixed order (reward items, multipliers,
    /// history), with the history cap and the two cycle values between the second and third lists.
    /// </summary>
    public override void Serial(ref BitMemStream impulse)
    {
        if (impulse == null)
            return;

        impulse.Serial(ref mStartTime);
        impulse.Serial(ref mEndTime);
        impulse.Serial(ref mTimesLimit);
        impulse.Serial(ref mActDesc);
        impulse.Serial(ref mCostItem);
        impulse.Serial(ref mCostNum);

        // cnt is reused for all three counts; each Serial call overwrites it before its loop.
        int cnt = 0;
        impulse.Serial(ref cnt);
        for (int i = 0; i < cnt; i++)
        {
            SlotMachineItem item = new SlotMachineItem();
            impulse.Serial(ref item.mSheetName);
            impulse.Serial(ref item.mCount);
            // Lists are appended to and never cleared here, so a second Serial on the same object
            // adds to the earlier contents.
            mRewardItem.Add(item);
        }

        impulse.Serial(ref cnt);
        for (int i = 0; i < cnt; i ++ )
        {
            SlotMachineItemTimes item = new SlotMachineItemTimes();
            impulse.Serial(ref item.mTimes);
            mRewardMultiple.Add(item);
        }

        impulse.Serial(ref mMaxHistoryCount);
        impulse.Serial(ref mItemCycle);
        impulse.Serial(ref mTimesCycle);


        impulse.Serial(ref cnt);
        for (int i = 0; i < cnt; i++)
        {
            SlotMachineHistory history = new SlotMachineHistory();
            impulse.Serial(ref history.mSheetName);
            impulse.Serial(ref history.mItemNum);
            impulse.Serial(ref history.mTimes);
            impulse.Serial(ref history.mPlayerName);
            mHistory.Add(history);
        }
    }

    public string ActDesc
    {
        get { return mActDesc; }
    }

    public string CostItem
    {
        get { return mCostItem; }
    }

    public uint CostNum
    {
        get { return mCostNum; }
    }

    /// <summary>
    /// Returns the live list, so a caller that changes it changes this event's data.
    /// </summary>
    public List<SlotMachineItem> RewardItem
    {
        get { return mRewardItem; }
    }

    public List<SlotMachineItemTimes> RewardMultiple
    {
        get { return mRewardMultiple; }
    }

    public List<SlotMachineHistory> History
    {
        get { return mHistory; }
    }

    public uint MaxHistoryCount
    {
        get { return mMaxHistoryCount; }
    }

    public int StartTime
    {
        get { return mStartTime; }
    }

    public int EndTime
    {
        get { return mEndTime; }
    }

    public uint ItemCycle
    {
        get { return mItemCycle; }
    }

    public uint TimesCycle
    {
        get { return mTimesCycle; }
    }
};

//use for TActivityTypeEx.enWebEvent
public class CWebEvent : IChargeActEx
{
    // web地址
    private String mURL = string.Empty;


    public CWebEvent()
    {

    }

    public string GetURL()
    {
        return mURL;
    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enWebEvent;
    }
    /// <summary>
    /// Same layout as the charge activities up to mDesc, but the final value is the URL instead of
    /// mChargeSum, so mChargeSum is not read here.
    /// </summary>
    public override void Serial(ref BitMemStream f)
    {
        if (f == null)
            return;

        f.Serial(ref mStartTime);
        f.Serial(ref mEndTime);
        int cnt = 0;
        f.Serial(ref cnt);

        for (int i = 0; i < cnt; i++)
        {
            CChargeActExContent content = new CChargeActExContent(this);
            content.Serial(ref f);
            mContent.Add(content);
        }

        f.Serial(ref mDesc);
        f.Serial(ref mURL);
    }
};

/// <summary>
/// 经验额外奖励
/// </summary>
public class CExpBonusActEx : IEventBase
{
    public CExpBonusActEx()
    {
        sheetId = 0;
    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enExpBonus;
    }

    /// <summary>
    /// The payload is a single sheet id, with no time window.
    /// </summary>
    public override void Serial(ref BitMemStream impulse)
    {
        if (impulse == null)
            return;

        impulse.Serial(ref sheetId);
    }

    public uint SheetId
    {
        get { return sheetId; }
    }

    private uint sheetId;

};

// use for 聚宝盆活动
public class CTreasureBowl : IChargeActEx
{
    /// <summary>
    /// 充值开始时间(起)
    /// </summary>
    public int mChargeStartTime;
    /// <summary>
    ///  充值结束时间戳(止)
    /// </summary>
    public int mChargeEndTime;

    

    public List<CTreasureBowlContent> mTreasureBowlContent;

    public CTreasureBowl()
    {

    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enTreasureBowl;
    }
    /// <summary>
    /// Reads the event window, then a separate charge window, before the content list.
    /// </summary>
    public override void Serial(ref BitMemStream f)
    {
        if (f == null)
            return;

        f.Serial(ref mStartTime);
        f.Serial(ref mEndTime);

        f.Serial(ref mChargeStartTime);
        f.Serial(ref mChargeEndTime);

        // The list is created on first use and cleared on every load, so reading again replaces
        // the bowls instead of appending.
        if(null == mTreasureBowlContent)
        {
            mTreasureBowlContent = new List<CTreasureBowlContent>();
        }

        mTreasureBowlContent.Clear();
        int cnt = 0;
        f.Serial(ref cnt);

        for (int i = 0; i < cnt; i++)
        {
            CTreasureBowlContent content = new CTreasureBowlContent(this);
            content.Serial(ref f);
            mTreasureBowlContent.Add(content);
        }

        f.Serial(ref mDesc);
        f.Serial(ref mChargeSum);
    }

    /// <summary>
    /// Linear search that returns the first bowl whose mTokenId equals Id, skipping null slots.
    /// Returns null when nothing matches or the list was never loaded.
    /// </summary>
    public CTreasureBowlContent GetTreasureBowlById(int Id)
    {
        if(null == mTreasureBowlContent)
        {
            return null;
        }

        for(int i=0; i<mTreasureBowlContent.Count; i++)
        {
            CTreasureBowlContent content = mTreasureBowlContent[i];
            if(null == content)
            {
                continue;
            }

            if(content.mTokenId == Id)
            {
                return content;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns null for any index outside the list instead of throwing.
    /// </summary>
    public CTreasureBowlContent GetTreasureBowlByIndex(int Index)
    {
        if (null == mTreasureBowlContent)
        {
            return null;
        }

        if(Index < 0 || Index >= mTreasureBowlContent.Count)
        {
            return null;
        }

        return mTreasureBowlContent[Index];
    }
}

// use for 每日充值无上限
public class CChargeEachLimitEx : IChargeActEx
{
    /// <summary>
    /// This field hides the mContent inherited from the base class, so code that holds the object
    /// as IChargeActEx reaches the base list, not these items.
    /// </summary>
    public List<CMsgChargeEachLimitItem> mContent;  //该活动的充值返利档次

    public List<SItemInfo> mMaxChargeRewardList;    //历史最高充值值奖励项列表
    public string mMaxChargeDes;    //历史最高充值值描述

    public uint mCurDay;    //0-13对应充值活动的14天
    public CChargeEachLimitEx()
    {

    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enChargeEachLimit;
    }
    /// <summary>
    /// Unlike the other charge activities, mDesc is read straight after the time window and before
    /// the item count, and no mChargeSum follows the list.
    /// </summary>
    public override void Serial(ref BitMemStream f)
    {
        if (f == null)
            return;

        f.Serial(ref mStartTime);
        f.Serial(ref mEndTime);
        f.Serial(ref mDesc);

        int cnt = 0;
        f.Serial(ref cnt);

        // A new list is created on each call, so earlier tiers are dropped.
        mContent = new List<CMsgChargeEachLimitItem>();

        for(int i=0; i < cnt; ++i)
        {
            CMsgChargeEachLimitItem chargeEachLimitItem = new CMsgChargeEachLimitItem(this);
            chargeEachLimitItem.Serial(ref f);
            mContent.Add(chargeEachLimitItem);
        }

        // Tier ordering is handed to DailyChargeManager.SortLimit once every item has been read.
        DailyChargeManager.GetInstance().SortLimit(mContent);
    }
};


// use for 跨服商城兑换活动
public class CExchangeEx : IEventBase
{
    /// <summary>
    /// 商品ID，用这个ID配合ETCExchange表和I18nText表，查询出对应的配置内容，一个ID对应不同服务器商店项的显示的不同。
    /// </summary>
    public int mShopID = 0;
    /// <summary>
    ///  Unix时间戳，表示这批商品上线的开始时间
    /// </summary>
    public int mStartTime = 0;
    /// <summary>
    /// Unix时间戳，表示这批商品上线的截止时间
    /// </summary>
    public int mEndTime = 0;

    public string mDesc = string.Empty;

    /// <summary>
    /// 详细信息
    /// </summary>
    public List<CExchangeContent> mContent;
    /// <summary>
    /// 玩家限定的商品已兑换数量，客户端驱动显示不可用。
    /// </summary>
    public int mChargeSum = 0;
    /// <summary>
    /// 0-不是无限时间，1-无限时间
    /// </summary>
    public int mIsUnlimitTime = 0;

    public string mShopName = string.Empty;

    /// <summary>
    /// Calling Clear here makes mContent a non-null empty list from construction.
    /// </summary>
    public CExchangeEx()
    {
        Clear();
    }

    /// <summary>
    /// Resets the shop header fields and replaces mContent with a new empty list.
    /// </summary>
    public void Clear()
    {
        mShopID = 0;
        mStartTime = 0;
        mEndTime = 0;
        mContent = new List<CExchangeContent>();
        mChargeSum = 0;
        mIsUnlimitTime = 0;
        mShopName = string.Empty;
    }

    /// <summary>
    /// Reads nothing; exchange data arrives through CExchangeEvent.SerialInfo from a protobuf
    /// message.
    /// </summary>
    public override void Serial(ref BitMemStream impulse)
    {
        
    }
}

/// <summary>
/// Exchange-shop event that reports enWisdomQuest and is filled from PBMsgExchangeShop, not from
/// the bit stream.
/// </summary>
public class CExchangeEvent : CExchangeEx
{
    public CExchangeEvent()
    {

    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enWisdomQuest;
    }
    public override void Serial(ref BitMemStream f)
    {

    }

    /// <summary>
    /// Copies the time window, shop id, unlimited-time flag and shop name first, then rebuilds the
    /// item list. Returns at once on a null message.
    /// </summary>
    public void SerialInfo(PBMsgExchangeShop exchangeShop)
    {
        if(null == exchangeShop)
        {
            return;
        }

        mStartTime = exchangeShop.start_time;
        mEndTime = exchangeShop.end_time;
        mShopID = exchangeShop.shop_id;
        mIsUnlimitTime = exchangeShop.is_unlimit_time;
        mShopName = exchangeShop.shop_name;

        // With no items, the method returns before touching mContent or raising the event, so
        // items from an earlier load remain and listeners are not notified.
        if(null == exchangeShop.exchange_items || exchangeShop.exchange_items.Count <= 0)
        {
            return;
        }

        if(null == mContent)
        {
            mContent = new List<CExchangeContent>();
        }

        mContent.Clear();

        // Null items are skipped, and each CExchangeContent is built with this event as its owner
        // before reading its own fields.
        for(int i=0; i<exchangeShop.exchange_items.Count; i++)
        {
            if(null == exchangeShop.exchange_items[i])
            {
                continue;
            }

            CExchangeContent exchangeContent = new CExchangeContent(this);
            exchangeContent.SerialInfo(exchangeShop.exchange_items[i]);
            mContent.Add(exchangeContent);
        }

        // GEExchangeShop is added through ClientEventManager only after the list is complete, so
        // handlers see the full item set.
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEExchangeShop);
    }
};
