/*
 * Reads activity data from a BitMemStream into client-side objects. Each activity class derives
 * from IChargeActEx (through IEventBase), reports its own TActivityTypeEx, and reads its fields in
 * a fixed order that must match the sender's layout. List fields are read as an int count followed
 * by that many entries, built with SItemInfo, TBowlReward, the CChargeActExContent subtypes or
 * SignChargeInfo. Content objects keep a reference to the activity that created them.
 * CDailyChargeActEx.Serial also hands its parsed lists and current day to DailyChargeManager and
 * may change ChargeManager's daily charge status.
 */
using System;
using System.Collections.Generic;
using Common;
using T3Network;
using FenteDex;
using DataCenter;

/// <summary>
/// One reward entry: an item sheet id, a count, and a flag for percent display. Every reward list
/// in this file is built from these, read in the order itemSheetId, count, isPercentFormat.
/// </summary>
public class SItemInfo
{
	public uint itemSheetId;
	public int	count;
	public bool isPercentFormat;

	public SItemInfo()
	{
		itemSheetId = 0;
		count = 0;
		isPercentFormat = false;

	}

    //--------------------------------------------Impulse BitMemStream---------------------------------------------
    public void Serial(ref BitMemStream f)
    {
        // With a null stream the fields keep their current values, which after construction are 0,
        // 0 and false.
        if (f == null)
        {
            return;
        }
        // The three reads must stay in this order; swapping any two would misread this entry and
        // every field after it in the stream.
        f.Serial(ref itemSheetId);
        f.Serial(ref count);
        f.Serial(ref isPercentFormat);
    }
}

// 慧灵活动共用基础类型
public class CChargeActExContent
{
	/// <summary>
	/// Common content entry shared by several activities. It is read as mValue, mSubId, a
	/// count-prefixed reward list, then the three strings, and subclasses that call base.Serial
	/// continue reading after these.
	/// </summary>
	public int mValue;
	public uint mSubId;
	public List<SItemInfo> mRewardList;
	public string mDesc;
    public string mEntranceName;
    public string mEntrance;

	/// <summary>
	/// The activity that built this content, passed to the constructor and returned unchanged by
	/// GetParentEvent.
	/// </summary>
	private IChargeActEx mParent;

	public CChargeActExContent(IChargeActEx parent)
	{
		mValue = 0;
		mSubId = 0;
		mRewardList = new List<SItemInfo>();
		mDesc = string.Empty;
        mEntranceName = string.Empty;
        mEntrance = string.Empty;
		mParent = parent;
	}

	public IChargeActEx GetParentEvent()
	{
		return mParent;
	}

    //--------------------------------------------Impulse BitMemStream---------------------------------------------
    public virtual void Serial(ref BitMemStream f)
    {
        if (f == null)
        {
            return;
        }
        f.Serial(ref mValue);
        f.Serial(ref mSubId);

		// The rewards are a count followed by that many SItemInfo records; a count of zero or less
		// adds nothing and reading moves straight on to the strings.
		int rewardCount = 0;
		f.Serial(ref rewardCount);
		for (int i = 0; i < rewardCount; ++i)
		{
            SItemInfo item = new SItemInfo();
			item.Serial(ref f);
			mRewardList.Add(item);
		}
		// These strings follow the rewards, so they only line up if the reward count and every
		// reward record were read in full.
		f.Serial(ref mDesc);
        f.Serial(ref mEntranceName);
        f.Serial(ref mEntrance);
    }
}

// 琼瑶碗
public class TBowlReward
{
    /// <summary>
    /// One bowl reward tier. It is read as mDay, mName, then a count-prefixed item list.
    /// </summary>
    public uint mDay = 0;
    public List<SItemInfo> mRewardItemList = null;
    public string mName = string.Empty;

    public TBowlReward()
    {
    }

    public void Serial(ref BitMemStream f)
    {
        f.Serial(ref mDay);
        f.Serial(ref mName);

        // The list is created on first use and cleared before filling, so reading again replaces
        // the items rather than adding to them.
        if (mRewardItemList == null)
        {
            mRewardItemList = new List<SItemInfo>();
        }

        mRewardItemList.Clear();

        int rewardCount = 0;
        f.Serial(ref rewardCount);
        for (int index = 0; index < rewardCount; ++index)
        {
            SItemInfo item = new SItemInfo();
            item.Serial(ref f);
            mRewardItemList.Add(item);
        }
    }

	/// <summary>
	/// Returns null when there is no list or the index is outside 0..Count-1; with 3 items, both -1
	/// and 3 give null.
	/// </summary>
	public SItemInfo GetItemInfoByIndex(int index)
	{
		if (mRewardItemList == null)
		{
			return null;
		}

		if (index < 0 || index >= mRewardItemList.Count)
		{
			return null;
		}

		return mRewardItemList[index];
	}
}

/**
 * 琼瑶碗活动内容
 */
public class CTreasureBowlContent : CChargeActExContent
{
    /// <summary>
    /// These fields are read after the base content fields, in the order token id, price, old
    /// price, bowl name, bowl icon.
    /// </summary>
    public int mTokenId = 0;
    public int mItemPrice = 0;

    // fix item old price on bowl activity
    public int mItemOldPrice = 0;

    public string mTokenItem = string.Empty;
    public string mBowlName = string.Empty;
    public string mBowlIcon = string.Empty;

    public List<TBowlReward> mTBowlRewardList = null;

	public CTreasureBowlContent(IChargeActEx parent)
		: base(parent)
	{

	}

    public string Atlas
    {
        get
        {
            // mBowlIcon holds "atlas:sprite". For "A:B" Atlas gives "A" and Icon gives "B"; a
            // value with no ':' gives an empty string; for "A:B:C" only the first two parts are
            // used.
            string[] atlasAndSprite = mBowlIcon.Split(':');
            if (atlasAndSprite.Length < 2)
            {
                return string.Empty;
            }

            return atlasAndSprite[0];
        }
    }

    public string Icon
    {
        get
        {
            string[] atlasAndSprite = mBowlIcon.Split(':');
            if (atlasAndSprite.Length < 2)
            {
                return string.Empty;
            }

            return atlasAndSprite[1];
        }
    }


    public override void Serial(ref BitMemStream f)
    {
        if (f == null)
        {
            return;
        }
        // The base content layout comes first in the stream, so this call must come before the
        // bowl-specific fields.
        base.Serial(ref f);

        f.Serial(ref mTokenId);
        f.Serial(ref mItemPrice);
        f.Serial(ref mItemOldPrice);

        f.Serial(ref mBowlName);
        f.Serial(ref mBowlIcon);

        // As in TBowlReward, the list is cleared before reading, so each Serial rebuilds the bowl
        // tiers from scratch.
        if (mTBowlRewardList == null)
        {
            mTBowlRewardList = new List<TBowlReward>();
        }

        mTBowlRewardList.Clear();

        int bowlRewardCount = 0;
        f.Serial(ref bowlRewardCount);
        for (int index = 0; index < bowlRewardCount; ++index)
        {
            TBowlReward reward = new TBowlReward();
            reward.Serial(ref f);
            mTBowlRewardList.Add(reward);
        }
    }
}

/**
 * 每日充
 */
public class CDailyChargeContent : CChargeActExContent
{
    /// <summary>
    /// One day's entry of the daily charge activity. mChargeStatus is compared against
    /// TActChargeSignType values by CDailyChargeActEx.GetCurDayIsDraw.
    /// </summary>
    public int mDay;
    public List<SItemInfo> mRewardList;
    public SignChargeInfo mSignChargeInfo;
    public int mChargeStatus = 0;

    public string mChargeDes = string.Empty;
    public string mEntranceName = string.Empty;
    public string mEntrance = string.Empty;

    public CDailyChargeContent(IChargeActEx parent)
        : base(parent)
	{

	}

    // 使用算逗逗时需要对应存储方案
    public uint mProduceId
    {
        // This and the following forwarding properties read from the chosen mSignChargeInfo,
        // giving 0 or an empty string until Serial has selected one.
        get
        {
            if (mSignChargeInfo == null)
            {
                return 0;
            }

            return mSignChargeInfo.mProduceId;
        }
    }

    public string mDouDou
    {
        get
        {
            if (mSignChargeInfo == null)
            {
                return string.Empty;
            }

            return mSignChargeInfo.mDouDou;
        }
    }

    public string mChargePerDes
    {
        get
        {
            if (mSignChargeInfo == null)
            {
                return string.Empty;
            }

            return mSignChargeInfo.mChargeDes;
        }
    }
        
    public uint mChargeValue
    {
        get
        {
            if (mSignChargeInfo == null)
            {
                return 0;
            }

            return mSignChargeInfo.mChargeValue;
        }
    }

    public uint mBlueDiamond
    {
        get
        {
            if (mSignChargeInfo == null)
            {
                return 0;
            }

            return mSignChargeInfo.mBlueDiamond;
        }
    }

    /// <summary>
    /// Does not call base.Serial. The layout is day, status, description, count-prefixed rewards,
    /// then count-prefixed SignChargeInfo records.
    /// </summary>
    public override void Serial(ref BitMemStream f)
    {
        if (f == null)
        {
            return;
        }

        f.Serial(ref mDay);
        f.Serial(ref mChargeStatus);
		f.Serial(ref mChargeDes);

		// The count is read before the list is reset; the reset only affects memory, not the
		// stream.
		int rewardCount = 0;
		f.Serial(ref rewardCount);

        if (mRewardList == null)
        {
            mRewardList = new List<SItemInfo>();
        }
        else
        {
            mRewardList.Clear();
        }

		for (int i = 0; i < rewardCount; ++i)
		{
            SItemInfo item = new SItemInfo();
			item.Serial(ref f);
			mRewardList.Add(item);
		}

        // for dou dou
        int dayChargeCountPerProduce = 0;
        // Every SignChargeInfo record is read in full even when it is not kept, so the stream
        // stays aligned for whatever comes next.
        f.Serial(ref dayChargeCountPerProduce);
        for (int index = 0; index < dayChargeCountPerProduce; ++index)
        {
            SignChargeInfo tmpSignChargeInfo = new SignChargeInfo();
            tmpSignChargeInfo.Serial(ref f);

            // A record is kept when its channel id is empty or equals the client's configured
            // CHID. Later matches overwrite earlier ones, so with ids "", "X", "" and a client
            // CHID of "Y" the third record wins. If none match, mSignChargeInfo keeps its previous
            // value, which is null on the first read.
            if (string.IsNullOrEmpty(tmpSignChargeInfo.mChId) || tmpSignChargeInfo.mChId == xyjClient.mADIDConfg.CHID)
            {
                mSignChargeInfo = tmpSignChargeInfo;
            }
        }
    }
}

/// <summary>
/// Per-channel charge data for one daily content entry. It is read as product id, DouDou, charge
/// value, blue diamond, channel id, description.
/// </summary>
public class SignChargeInfo
{
    public uint mProduceId;
    public string mDouDou;
    public uint mChargeValue;
    public uint mBlueDiamond;
    
    public string mChId;
    public string mChargeDes;

    public SignChargeInfo()
    {

    }

    public void Serial(ref BitMemStream f)
    {
        if (f == null)
        {
            return;
        }

        f.Serial(ref mProduceId);
        f.Serial(ref mDouDou);
        f.Serial(ref mChargeValue);
        f.Serial(ref mBlueDiamond);

        f.Serial(ref mChId);
        f.Serial(ref mChargeDes);
    }
}

public class CMsgChargeEachLimitItem : CChargeActExContent
{
    /// <summary>
    /// Holds the parsed limit data; mValue, mDescCharge, mLimitCount and mRewardList below read
    /// through it and return 0, empty or null while it is null. Because mValue and mRewardList hide
    /// the base fields of the same names, code holding this object as a CChargeActExContent sees
    /// the base fields, which this Serial does not set.
    /// </summary>
    public ChargeEachLimitItem mChargeLimit = null;
    public int mCurCount = 0;
    

    public CMsgChargeEachLimitItem(IChargeActEx parent)
        : base(parent)
    {
        
    }

    public int mValue
    {
        get
        {
            if (mChargeLimit == null)
            {
                return 0;
            }

            return mChargeLimit.mValue;
        }
    }

    public string mDescCharge
    {
        get
        {
            if (mChargeLimit == null)
            {
                return string.Empty;
            }

            return mChargeLimit.mDescCharge;
        }
    }

    public int mLimitCount
    {
        get
        {
            if (mChargeLimit == null)
            {
                return 0;
            }

            return mChargeLimit.mLimitCount;
        }
    }

    public List<SItemInfo> mRewardList
    {
        get
        {
            if (mChargeLimit == null)
            {
                return null;
            }

            return mChargeLimit.mRewardList;
        }
    }

    /// <summary>
    /// Does not call base.Serial. The layout is a ChargeEachLimitItem block followed by mCurCount,
    /// and an existing mChargeLimit is reused and refilled.
    /// </summary>
    public override void Serial(ref BitMemStream f)
    {
        if (f == null)
        {
            return;
        }

        if (mChargeLimit == null)
        {
            mChargeLimit = new ChargeEachLimitItem();
        }

        mChargeLimit.Serial(ref f);

        f.Serial(ref mCurCount);
    }
}

/// <summary>
/// Read as mValue, a count-prefixed reward list, mDescCharge, then mLimitCount.
/// </summary>
public class ChargeEachLimitItem
{
    public int mValue;
    public List<SItemInfo> mRewardList = null;
    public string mDescCharge;
    public int mLimitCount;
    
    public ChargeEachLimitItem()
	{
    }

    public void Serial(ref BitMemStream f)
    {
        if (f == null)
        {
            return;
        }
        f.Serial(ref mValue);

        int rewardListCount = 0;
        f.Serial(ref rewardListCount);

        // An existing list is cleared, so re-reading into the same object replaces its rewards.
        if (mRewardList == null)
        {
            mRewardList = new List<SItemInfo>();
        }
        else
        {
            mRewardList.Clear();
        }

        for (int index = 0; index < rewardListCount; ++index)
        {
            SItemInfo item = new SItemInfo();
            item.Serial(ref f);
            mRewardList.Add(item);
        }

        f.Serial(ref mDescCharge);
        f.Serial(ref mLimitCount);
    }
}

/// <summary>
/// Root of every activity event. mActId is set through SetID from the message header before Serial
/// is called, and ClientEventExManager finds events by this id.
/// </summary>
public class IEventBase
{
    protected uint mActId;

    public IEventBase()
    {
    }

    //--------------------------------------------Impulse BitMemStream---------------------------------------------
    public virtual void Serial(ref BitMemStream impulse)
    {

    }

    /// <summary>
    /// Types that do not override this report enNbActType.
    /// </summary>
    public virtual TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enNbActType;
    }

    public void SetID(uint id)
    {
        mActId = id;
    }

    public uint GetID()
    {
        return mActId;
    }
}

//////////////////////////////////////////////////////////////////////////
// new information

public class IChargeActEx : IEventBase
{
    /// <summary>
    /// Fields shared by the charge activities; each subclass reads only the ones its layout
    /// contains, and the rest stay at their constructor values.
    /// </summary>
    public int mStartTime;
    public int mEndTime;

    public int mSerialDays;
    public int mLimitVip;

    /// <summary>
    /// Filled by CChargeFirstEvent and CChargePerDayActEx; other subclasses leave it empty.
    /// </summary>
    public List<CChargeActExContent> mContent;

    public int mChargeSum;

    public string mDesc;

    public IChargeActEx()
    {
        mStartTime = 0;
        mEndTime = 0;

        mContent = new List<CChargeActExContent>();

        mChargeSum = 0;

        mDesc = string.Empty;
    }

    //--------------------------------------------Impulse BitMemStream---------------------------------------------
    public override void Serial(ref BitMemStream impulse)
    {
    }
}

/**
 * number of lines actitivity
 */
public class CLineDungeonAct : IChargeActEx
{
    public uint mSheetId;

    public CLineDungeonAct()
    {

    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enActivityDungeon;
    }

    /// <summary>
    /// The layout is start time, end time, sheet id.
    /// </summary>
    public override void Serial(ref BitMemStream f)
    {
        f.Serial(ref mStartTime);
        f.Serial(ref mEndTime);
        f.Serial(ref mSheetId);
    }
}

/// <summary>
/// Niuer的跑酷界面
/// </summary>
public class CNiuErEvent : IChargeActEx
{
    public CNiuErEvent()
    {
    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enActNiuerRun;
    }

    // bytes
    public override void Serial(ref BitMemStream f)
    {
        if (f == null)
        {
            return;
        }
        f.Serial(ref mStartTime);
        f.Serial(ref mEndTime);
    }
}

/// <summary>
/// 神秘商店界面
/// </summary>
public class CMythShopEvent : IChargeActEx
{
    public CMythShopEvent()
    {
    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enActMystShop;
    }

    // bytes
    public override void Serial(ref BitMemStream f)
    {
        if (f == null)
        {
            return;
        }
        f.Serial(ref mStartTime);
        f.Serial(ref mEndTime);
    }
}

/**
 * the first charge event[enCLRechargeFirstActType]
 */
public class CChargeFirstEvent : IChargeActEx
{
    public CChargeFirstEvent()
    {
    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enChargeFirst;
    }

    //--------------------------------------------Impulse BitMemStream---------------------------------------------
    public override void Serial(ref BitMemStream f)
    {
		// The layout is start, end, count-prefixed CChargeActExContent entries with this activity
		// as parent, description, then charge sum.
		if (f == null)
		{
			return;
		}
        f.Serial(ref mStartTime);
        f.Serial(ref mEndTime);

		int contentCount = 0;
		f.Serial(ref contentCount);
		for (int index = 0; index < contentCount; ++index)
		{
			CChargeActExContent content = new CChargeActExContent(this);
			content.Serial(ref f);
			mContent.Add(content);
		}

		f.Serial(ref mDesc);
        f.Serial(ref mChargeSum);
    }
}

/**
 * the charge per day event
 */
public class CChargePerDayActEx : IChargeActEx
{
    public CChargePerDayActEx()
    {
    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enChargePerDay;
    }

    //--------------------------------------------Impulse BitMemStream---------------------------------------------
    public override void Serial(ref BitMemStream f)
    {
        // Same layout as CChargeFirstEvent: times, count-prefixed contents, description, charge
        // sum.
        if (f == null)
        {
            return;
        }
        f.Serial(ref mStartTime);
        f.Serial(ref mEndTime);

        int contentCount = 0;
        f.Serial(ref contentCount);
        for (int index = 0; index < contentCount; ++index)
        {
            CChargeActExContent content = new CChargeActExContent(this);
            content.Serial(ref f);
            mContent.Add(content);
        }

        f.Serial(ref mDesc);
        f.Serial(ref mChargeSum);
    }
}

/**
 * daily charge activity
 */
public class CDailyChargeActEx : IChargeActEx
{
    /// <summary>
    /// This list of CDailyChargeContent hides the inherited mContent, which stays empty for this
    /// class.
    /// </summary>
    public List<CDailyChargeContent> mContent;
    public List<SItemInfo> mMaxChargeRewardList;
    public string mMaxChargeDes;
    /// <summary>
    /// These two lists are cleared and refilled on each read, and the same instances are handed to
    /// DailyChargeManager, so the manager sees every later refill.
    /// </summary>
    public List<int> mChargeCount = new List<int>();
    public List<int> mLimitChargeCount = new List<int>();
    public uint mCurDay = 0;
    public uint mChargeTime = 0;
    public uint mMaxChargeTime = 0;

    public CDailyChargeActEx()
    {
    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enDailyCharge;
    }

    //--------------------------------------------Impulse BitMemStream---------------------------------------------
    public override void Serial(ref BitMemStream f)
    {
        // The layout is times, serial days, VIP limit, max-charge description and rewards,
        // count-prefixed day contents, current day, two count-prefixed int lists, charge time,
        // then max charge time.
        if (f == null)
        {
            return;
        }

        f.Serial(ref mStartTime);
        f.Serial(ref mEndTime);
        f.Serial(ref mSerialDays);
        f.Serial(ref mLimitVip);

		f.Serial(ref mMaxChargeDes);

		int rewardCount = 0;
		f.Serial(ref rewardCount);
        // The max-charge rewards and the day contents get new lists on each read rather than being
        // cleared.
        mMaxChargeRewardList = new List<SItemInfo>();
		for (int i = 0; i < rewardCount; ++i)
		{
            SItemInfo item = new SItemInfo();
			item.Serial(ref f);
            mMaxChargeRewardList.Add(item);
		}

        int contentCount = 0;
        f.Serial(ref contentCount);

        mContent = new List<CDailyChargeContent>();
        for (int index = 0; index < contentCount; ++index)
        {
            // Each day entry gets this activity as its parent.
            CDailyChargeContent content = new CDailyChargeContent(this);
            content.Serial(ref f);
            mContent.Add(content);
        }

        f.Serial(ref mCurDay);

		int chargeCountCount = 0;
		f.Serial(ref chargeCountCount);
		mChargeCount.Clear();
		for (int index = 0; index < chargeCountCount; ++index)
		{
			int tmpCount = 0;
			f.Serial(ref tmpCount);
			mChargeCount.Add(tmpCount);
		}

		int limitChargeCountCount = 0;
		f.Serial(ref limitChargeCountCount);
		mLimitChargeCount.Clear();
		for (int index = 0; index < limitChargeCountCount; ++index)
		{
			int limitCount = 0;
			f.Serial(ref limitCount);
			mLimitChargeCount.Add(limitCount);
		}
        f.Serial(ref mChargeTime);

        f.Serial(ref mMaxChargeTime);
		// The manager receives references, not copies, of the count lists.
		Singleton<DailyChargeManager>.GetInstance().m_ChargeCountList = mChargeCount;
        Singleton<DailyChargeManager>.GetInstance().m_LimitChargeNumList = mLimitChargeCount;

        // Status only changes when it is eOpen: it stays eOpen if the current day's entry is still
        // uncharged, and becomes eDrawed otherwise. With mCurDay 3 and the day-3 entry at
        // enActChargeSign_None it stays open; a charged day-3 entry, no day-3 entry, or mCurDay 0
        // all give eDrawed.
        if (Singleton<ChargeManager>.GetInstance().mDailyChargeStatus == (int)TDailyChargeStatus.eOpen)
        {
            Singleton<ChargeManager>.GetInstance().mDailyChargeStatus = GetCurDayIsDraw(mContent, mCurDay) ? (int)TDailyChargeStatus.eOpen : (int)TDailyChargeStatus.eDrawed;
        }
        
        Singleton<DailyChargeManager>.GetInstance().m_CurChargeDay = (int)mCurDay;
        // Sorting runs after the manager's counts and current day have been set from this read.
        Singleton<DailyChargeManager>.GetInstance().SortChargeList(mContent);
    }

    /// <summary>
    /// True only when the first content whose day matches has status enActChargeSign_None (not yet
    /// charged, so its reward is still to be had). Day 0, a
    /// null list or no matching day give false.
    /// </summary>
    private bool GetCurDayIsDraw(List<CDailyChargeContent> dailyContentList, uint day)
    {
        if (dailyContentList == null)
        {
            return false;
        }

        if (day == 0)
        {
            return false;
        }

        for (int i = 0; i < dailyContentList.Count; i++)
        {
            if (dailyContentList[i] == null || dailyContentList[i].mDay != day)
            {
                continue;
            }

            return dailyContentList[i].mChargeStatus == (int)ZentaRix.TActChargeSignType.enActChargeSign_None ? true : false;
        }

        return false;
    }
}

/**
 * Wisdom quest 智慧任务活动时间
 */
public class CWisdomQuestAct : IChargeActEx
{
	/// <summary>
	/// Holds one int per entry in the count that is read from the stream.
	/// </summary>
	public int[] mWisdomTime;
    public int MaxNum;

    public CWisdomQuestAct()
    {
    }

    public override TActivityTypeEx GetActivityType()
    {
        return TActivityTypeEx.enWisdomQuest;
    }

    // bytes
    public override void Serial(ref BitMemStream f)
    {
		if (f == null)
		{
			return;
		}

        f.Serial(ref mStartTime);
        f.Serial(ref mEndTime);
        f.Serial(ref MaxNum);
        // The initial 4 is replaced by the count read from the stream; the loop uses the value
        // read.
        int length = 4;
		f.Serial(ref length);
		
		List<int> wisdomTime = new List<int>();
		for (int i = 0; i < length; ++i)
		{
			int time = 0;
			f.Serial(ref time);
			wisdomTime.Add(time);
		}
		// The array length equals the count read; a count of zero or less gives an empty array.
		mWisdomTime = wisdomTime.ToArray();
        
    }
}
