/*
 * Holds VIP data from three sources: per-level tables read from the sheet manager, gift-card
 * notices pushed from the network, and daily card rewards parsed from XML config. Init loads the
 * sheets and registers the reward loader with the config manager. Clear resets the sheet-derived
 * arrays and rewards, and ClearData resets card state. Most lookups take a VIP level and return 0,
 * false or null when the table, row or level is missing or out of range. The Next methods scan
 * later rows for the first level where a value changes or rises, and the text methods wrap those
 * results in localized strings and VIP-level markup.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Assets.Scripts.Logic.Utility;
using Assets.Scripts.App.NetCore;
using Assets.Scripts.App.SceneManagement;
using FenteDex;
using T3StringManager;
using UnityEngine;
using ZentaRix;
using Common;
using T3MsgHandle;
public class VipManager : Singleton<VipManager>
{
    /// <summary>
    /// Experience per VIP level from viplevel.xp_table; its length minus one is taken as the
    /// maximum level.
    /// </summary>
    long[] mVipExp;
    /// <summary>
    /// Descriptions of limit-table rows from 1 onward, so index i holds the text for level i+1.
    /// </summary>
    string[] mVipDescription;
    /// <summary>
    /// Limit rows indexed directly by VIP level, with row 0 for level 0.
    /// </summary>
    T3Sheets.DfnVipLimit[]    mTable;
    /// <summary>
    /// Last notice received; the single-card getters read only this, not the list.
    /// </summary>
    private PBMsgGiftCardNotice mPBVipCardInfo;
    private List<VipRewardInfo> mVipCardRewardInfo = new List<VipRewardInfo>();
    /// <summary>
    /// Holds one entry per card_id, replaced in place when a notice for a known card arrives.
    /// </summary>
    private List<PBMsgGiftCardNotice> mPBVipCardInfoList = new List<PBMsgGiftCardNotice>();

    /// <summary>
    /// Stores the notice as current and upserts it into the list by card_id. It opens the welfare
    /// panel when the notice is new, refreshes the red dot and queues GEVipCardChange with the card
    /// id. A null notice still overwrites the current one before the early return.
    /// </summary>
    public void OnVipCardChanged(ref PBMsgGiftCardNotice pbInfo)
    {
        mPBVipCardInfo = pbInfo;

        if (null == mPBVipCardInfo || null == mPBVipCardInfoList)
        {
            return;
        }

        int i = 0;
        for (; i < mPBVipCardInfoList.Count; i++)
        {
            if (null == mPBVipCardInfoList[i])
            {
                continue;
            }

            if (mPBVipCardInfoList[i].card_id == mPBVipCardInfo.card_id)
            {
                mPBVipCardInfoList[i] = mPBVipCardInfo;
                break;
            }
        }

        // Reaching the end without a break means no entry had this card_id, so the notice is
        // appended.
        if (i == mPBVipCardInfoList.Count)
        {
            mPBVipCardInfoList.Add(mPBVipCardInfo);
        }

        //最近一次购买的，打开窗口
        if (mPBVipCardInfo.is_new)
        {
            System.Collections.Generic.List<string> param = new System.Collections.Generic.List<string>();
            param.Add(0.ToString());
            GameUIManager.instance.ShowWindow("welfare_panel", true, param);
        }

        Singleton<WelfareManager>.GetInstance().RedDotOfVipCard();

        ClientEvent evt = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEVipCardChange);
        if (evt != null)
        {
            evt.SetID(GameEventID.GEVipCardChange);
            evt.AddParameter(mPBVipCardInfo.card_id);
        }
    }

    public PBMsgGiftCardNotice GetVipCardInfoByID(int id)
    {
        if (null == mPBVipCardInfoList)
        {
            return null;
        }

        for (int i = 0; i < mPBVipCardInfoList.Count; i++)
        {
            if (null == mPBVipCardInfoList[i])
            {
                continue;
            }

            if (mPBVipCardInfoList[i].card_id == id)
            {
                return mPBVipCardInfoList[i];
            }
        }

        return null;
    }

    public List<PBMsgGiftCardNotice> GetAllVipCardInfo()
    {
        return mPBVipCardInfoList;
    }

    /// <summary>
    /// True if any stored card is active and not past expiration at server time; an expiration
    /// equal to the current time still counts as valid.
    /// </summary>
    public bool IsVipCardUser()
    {
        if (null == mPBVipCardInfoList)
        {
            return false;
        }

        for (int i = 0; i < mPBVipCardInfoList.Count; i++)
        {
            if (null == mPBVipCardInfoList[i])
            {
                continue;
            }

            uint currTime = ClientCommon.GetServerCurTime();
            if (mPBVipCardInfoList[i].active && mPBVipCardInfoList[i].expiration >= currTime)
            {
                return true;
            }
        }

        return false;
    }

    public void Init()
    {
        InitSheet();

        // Registers LoadVipCardRewardConfig for the everyday_reward config, with Clear passed
        // alongside it.
        ConfigLoaderManager.GetInstance().AddLoadConfigFunction(EConfigID.eCVipCardReward, "everyday_reward", LoadVipCardRewardConfig, Clear);
    }

    /// <summary>
    /// Resets the experience and description arrays and card rewards; mTable and card notices are
    /// left as they are, see ClearData.
    /// </summary>
    public void Clear()
    {
        // With mVipExp null, GetVipMaxLevel returns 0 and experience lookups return 0 until
        // InitSheet runs again.
        mVipExp				= null;
        mVipDescription		= null;
		if (mVipCardRewardInfo != null)
		{
			mVipCardRewardInfo.Clear();
		}
    }

	public void ClearData()
	{
		if (mPBVipCardInfoList != null)
		{
			mPBVipCardInfoList.Clear();
		}
        
        mPBVipCardInfo = null;
	}

	private void Load()
	{
	}

	/// <summary>
	/// Can run more than once, and GetDescriptionArray calls it again when descriptions are
	/// missing. A sheet that is absent leaves the matching array as it was.
	/// </summary>
	public void InitSheet()
	{
        T3Sheets.XpTableSheet sheet = SheetManager.GetInstance().GetSheetByName("viplevel.xp_table") as T3Sheets.XpTableSheet;
        if (null != sheet)
        {
            mVipExp = sheet.Exp;
        }

        T3Sheets.VipLimitTableSheet limitSheet = SheetManager.GetInstance().GetSheetByName("vip_limit.vip_limit_table") as T3Sheets.VipLimitTableSheet;
        if (null != limitSheet && null != limitSheet.Table)
        {
            mTable = limitSheet.Table;

            // Row 0 is skipped, so a table of 11 rows yields 10 descriptions for levels 1 to 10; a
            // null row leaves a null entry.
            int length = limitSheet.Table.Length - 1;
            mVipDescription = new String[length];
            for (int i = 0; i < length; i++)
            {
                if (null == limitSheet.Table[i+1]) continue;
                mVipDescription[i] = limitSheet.Table[i + 1].Description;
            }
        }
	}

    /// <summary>
    /// Reads the bonus at the player's current VIP level. The type is one-based, so type 1 reads
    /// ExpAddArray[0], and any missing piece gives 0.
    /// </summary>
    public UInt32 getBonusBaseOnVipLevel(EVipAddExpType type)
    {
        UInt32 value = 0;
        if (null == mTable)
        {
            return value;
        }

        UserEntity entity = EntityManager.GetInstance().GetUserEntity();
        if (null == entity)
        {
            return value;
        }

        UInt32 vipLvl = entity.GetVipLevelValue();
        if (vipLvl >= mTable.Length)
        {
            return value;
        }

        T3Sheets.DfnExpAdd[] expAddArrys = mTable[vipLvl].ExpAddArray;
        if (null == expAddArrys)
        {
            return value;
        }

        // The uint cast makes a type below 1 wrap to a huge value, so it fails this check along
        // with any type past the array end.
        if ((UInt32)(type - 1) >= expAddArrys.Length)
        {
            return value;
        }

        if ( null != expAddArrys[(int)(type - 1)])
        {
            value = (UInt32)expAddArrys[(int)(type - 1)].ExpBonus;
        }

        return value;
    }

    /// <summary>
    /// Finds the first level from the current one whose bonus for this type differs, and returns
    /// that bonus with the level. isMax is set when the player is at GetVipMaxLevel or no later
    /// level differs. level and isMax are left as passed in if the player entity is missing.
    /// </summary>
    public UInt32 getNexBonusOnVipLevel(EVipAddExpType type, ref UInt32 level, ref bool isMax)
    {
        UInt32 preValue = getBonusBaseOnVipLevel(type);
        UInt32 nextValue = preValue;

        UserEntity entity = EntityManager.GetInstance().GetUserEntity();
        if (null == entity)
        {
            return nextValue;
        }

        UInt32 vipLvl = entity.GetVipLevelValue();
        if (vipLvl >= mTable.Length)
        {
            return nextValue;
        }

        //判断是否满级了
        if (vipLvl == GetVipMaxLevel())
        {
            isMax = true;
            level = vipLvl;
            return nextValue;
        }

        //查询下一个等级的buf值
        for (int i = (int)vipLvl; i <= GetVipMaxLevel() && i < mTable.Length; i++)
        {
            if (null == mTable[i])
            {
                continue;
            }

            T3Sheets.DfnExpAdd[] expAddArrys = mTable[i].ExpAddArray;
            if (null == expAddArrys)
            {
                continue;
            }

            if ((UInt32)(type - 1) >= expAddArrys.Length)
            {
                continue;
            }

            if (null == expAddArrys[(int)(type - 1)])
            {
                continue;
            }

            if (expAddArrys[(int)(type - 1)].ExpBonus != preValue)
            {
                level = (UInt32)i;
                nextValue = (UInt32)expAddArrys[(int)(type - 1)].ExpBonus;
                isMax = false;
                break;
            }
            else
            {
                // Stays true only if no later row differs; skipped null rows do not change it.
                isMax = true;
            }
        }

        return nextValue;
    }


    /// <summary>
    /// Rebuilds the reward list from every Reward element that has attributes. A missing Name or
    /// Number leaves that field at its default.
    /// </summary>
    void LoadVipCardRewardConfig(string xmlText)
    {
        mVipCardRewardInfo.Clear();

        XmlReader xmlReader = XmlReader.Create(new System.IO.StringReader(xmlText));
        while (xmlReader.Read())
        {
            // MoveToContent skips non-content nodes, so the test sees the next element or text
            // node.
            if (xmlReader.MoveToContent() == XmlNodeType.Element && xmlReader.Name == "Reward" && xmlReader.HasAttributes)
            {
                VipRewardInfo info=new VipRewardInfo();
                if (xmlReader.GetAttribute("Name")!=null)
                {
                    info.name = xmlReader.GetAttribute("Name");
                }
                if (xmlReader.GetAttribute("Number")!=null)
                {
                    info.number = xmlReader.GetAttribute("Number");
                }
                mVipCardRewardInfo.Add(info);
            }
        }

        xmlReader.Close();
    }

    /// <summary>
    /// Highest level index in the experience table; for example, 16 entries give 15. Returns 0
    /// before the sheet loads or after Clear.
    /// </summary>
    public int GetVipMaxLevel()
    {
        if (mVipExp != null)
            return mVipExp.Length - 1;
        return 0;
    }
    

    public string[] GetDescriptionArray()
    {
        if (mVipDescription == null)
        {
            InitSheet();
        }

        return mVipDescription;
    }

	public int GetVipExpByLvl(int lvl)
	{
        if (null == mVipExp || lvl < 0 || lvl >= mVipExp.Length)
        {
            return 0;
        }

		return (int)mVipExp [lvl];
	}

    /// <summary>
    /// 通过VIP等级获取VIP经验，此处VIP表第一行为0
    /// </summary>
    public int GetVipRealExpByLvl(int lvl)
    {
        // Unlike GetVipExpByLvl, level 0 returns 0 without reading the table.
        if (null == mVipExp || lvl<=0 || lvl >= mVipExp.Length)
        {
            return 0;
        }

        return (int)mVipExp[lvl];
    }

	public uint GetKunLunUseTimesByLvl(int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return 0;
        }

		return mTable[lvl].KunLunUseTimes;
	}

	public uint GetExtraCradTimes(int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return 0;
        }

		return mTable[lvl].ExtraCradTimes;
	}

	public uint GetGainHonorTimes(int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return 0;
        }

		return mTable[lvl].GainHonorTimes;
	}

	public VipRewardInfo GetVIPLoginGift(int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return null;
        }

        // VIPLoginGift must split on ':' into exactly two parts; for example, "a:5" gives name a
        // and number 5. Any other count gives null.
        string[] rewardString = mTable[lvl].VIPLoginGift.Split(new char[]{':'});
        if (rewardString.Length != 2)
        {
            return null;
        }

        VipRewardInfo rewardInfo = new VipRewardInfo();
        rewardInfo.name         = rewardString [0];
        rewardInfo.number       = rewardString [1];

		return rewardInfo;
	}

	/// <summary>
	/// 找到下一个与当前VIP登录奖励不相同的奖励，参数传回该奖励对应第几级VIP
	/// </summary>
	public VipRewardInfo GetNextVipLoginGift(ref int lvl)
	{
		if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
		{
			return null;
		}

        string rewardString = string.Empty;
        int index = lvl + 1;

        // Later rows are compared by string, and the first differing gift is taken. If none
        // differs, rewardString stays empty, splits into one part, and null is returned.
        for (; index < mTable.Length; index ++)
        {
            if (mTable[lvl].VIPLoginGift != mTable[index].VIPLoginGift)
            {
                rewardString = mTable[index].VIPLoginGift;
                break;
            }
        }

		string[] rewardStingArr = rewardString.Split(new char[]{':'});
		if (rewardStingArr.Length != 2)
		{
			return null;
		}

		// lvl is written only after a valid split, so callers keep their level on failure.
		lvl = index;

        VipRewardInfo rewardInfo = new VipRewardInfo();
        rewardInfo.name = rewardStingArr[0];
        rewardInfo.number = rewardStingArr[1];
		
		return rewardInfo;
	}

	public uint GetAllEnergyByLvl(int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return 0;
        }

		return mTable[lvl].EnergyBuyTimes;
	}

	public int GetPetEatTimes(int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return 0;
        }

		return mTable[lvl].PetEatTimes;
	}

	public uint GetGetEnergyByLvl(int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return 0;
        }

		return mTable[lvl].GetEnergyValue;
	}

	public uint GetNextGetEnergy(ref int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return 0;
        }

        // The loop includes lvl itself, which never exceeds its own value. With no higher row, lvl
        // is unchanged and the current level's energy is returned.
        for (int i = lvl; i < mTable.Length; i++)
        {
            if (mTable[i].GetEnergyValue > mTable[lvl].GetEnergyValue)
            {
                lvl = i;
                break;
            }
        }

		return mTable [lvl].GetEnergyValue;
	}

	public string GetEnergyDesc(int lvl)
	{
		string returnStr = string.Empty;
		int initLvl = lvl;
		uint value = GetNextGetEnergy(ref lvl);

		// An unchanged level means no higher energy value exists, which selects the no-more text.
		if(lvl != initLvl)
		{
			string curVipLevel = GetVipText(lvl);
			returnStr = string.Format(StringManagerParser.instance().GetStaticStringVal("MoreEnergyGet"),curVipLevel,value);
		}
		else
		{
			returnStr = StringManagerParser.instance().GetStaticStringVal("NoMoreEnergyGet");
		}

		return returnStr;
	}

	public uint GetGiveEnergyByLvl(int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return 0;
        }

		return mTable[lvl].GiveEnergyValue;
	}

	public uint GetNextGiveEnergy(ref int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return 0;
        }

        // Same scan as GetNextGetEnergy, applied to give-energy values.
        for (int i = lvl; i < mTable.Length; i++)
        {
            if (mTable[i].GiveEnergyValue > mTable[lvl].GiveEnergyValue)
            {
                lvl = i;
                break;
            }
        }

        return mTable[lvl].GiveEnergyValue;
	}

	public string GiveEnergyDesc(int lvl)
	{
		string returnStr = string.Empty;
		int initLvl = lvl;
		uint value = GetNextGiveEnergy(ref lvl);

		if(lvl != initLvl)
		{
			string curVipLevel = GetVipText(lvl);
			returnStr = string.Format(StringManagerParser.instance().GetStaticStringVal("MoreEnergyGive"),curVipLevel,value);
		}
		else
		{
			returnStr = StringManagerParser.instance().GetStaticStringVal("NoMoreEnergyGive");
		}

		return returnStr;
	}

	public bool GetCanAskForteammates(int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return false;
        }

		return mTable [lvl].AskForTeammates;
	}

	public bool GetCanBuyPVETimes(int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return false;
        }

		return mTable[lvl].BuyPVETimes;
	}

	public bool GetCanBuyChallengeTimes(int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return false;
        }

		return mTable [lvl].BuyChallengeTimes;
	}

	public uint GetTeamPvEBuyTimes(int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return 0;
        }

		return mTable[lvl].TeamPvETimes;
	}

	public uint GetDungeonBuyTimes(int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return 0;
        }

		return mTable[lvl].DungeonResetTimes;
	}

	/// <summary>
	/// Returns the first higher count after lvl. Failing that, the max level returns its own count
	/// and any other level falls back to row lvl+1. nextlvl is set on every path once lvl is valid.
	/// </summary>
	public uint GetNextDungeonBuyTimes(int lvl, ref int nextlvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return 0;
        }

        for (int i = lvl + 1; i < mTable.Length; i++)
        {
            if (null == mTable[i])
            {
                continue;
            }

            if (mTable[i].DungeonResetTimes > mTable[lvl].DungeonResetTimes)
            {
                nextlvl = i;
                return mTable[i].DungeonResetTimes;
            }
        }

        if (lvl == GetVipMaxLevel())
        {
            nextlvl = lvl;
            return mTable[lvl].DungeonResetTimes;
        }

        nextlvl = lvl + 1;

        if (nextlvl < mTable.Length && null != mTable[nextlvl])
        {
            return mTable[nextlvl].DungeonResetTimes;
        }

        return 0;
	}

	public uint GetNextTeamPvEBuyTimes(ref int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return 0;
        }

		int initLvl = lvl;
        
        // Searches only rows after lvl. When none is higher, it returns 0 and leaves lvl
        // unchanged, which the text methods read as the top.
        for (int i = initLvl + 1; i < mTable.Length; i++)
        {
            if (mTable[i].TeamPvETimes > mTable[initLvl].TeamPvETimes)
            {
                lvl = i;
                return mTable[i].TeamPvETimes;
            }
        }

		return 0;
	}

	public uint GetTowerBuyTimes(int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return 0;
        }

		return mTable[lvl].TowerBuyTimes;
	}

	public uint GetNextTowerBuyTimes(ref int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return 0;
        }

		int initLvl = lvl;

        // Same rule as GetNextTeamPvEBuyTimes: 0 and an unchanged lvl when no later row is higher.
        for (int i = initLvl + 1; i < mTable.Length; i++)
        {
            if (mTable[i].TowerBuyTimes > mTable[initLvl].TowerBuyTimes)
            {
                lvl = i;
                return mTable[i].TowerBuyTimes;
            }
        }

        return 0;
	}

	public uint GetGoldenBagTotalTimes(int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return 0;
        }

		return mTable[lvl].GoldenBagTotalTimes;
	}

	public uint GetNextGoldenBagTotalTimes(ref int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return 0;
        }

		int initLvl = lvl;
        
        // Returns 0 and leaves lvl unchanged when no later row raises the total.
        for (int i = initLvl + 1; i < mTable.Length; i++)
        {
            if (mTable[i].GoldenBagTotalTimes > mTable[initLvl].GoldenBagTotalTimes)
            {
                lvl = i;
                return mTable[i].GoldenBagTotalTimes;
            }
        }

        return 0;
	}

	public uint GetGoldenBagFreeTimes(int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return 0;
        }

		return mTable[lvl].GoldenBagFreeTimes;
	}

	public uint GetNextGoldenBagFreeTimes(ref int lvl)
	{
        if (null == mTable || lvl < 0 || lvl >= mTable.Length || null == mTable[lvl])
        {
            return 0;
        }

		int initLvl = lvl;
        
        // Returns 0 and leaves lvl unchanged when no later row raises the free count.
        for (int i = initLvl + 1; i < mTable.Length; i++)
        {
            if (mTable[i].GoldenBagFreeTimes > mTable[initLvl].GoldenBagFreeTimes)
            {
                lvl = i;
                return mTable[i].GoldenBagFreeTimes;
            }
        }

        return 0;
	}

	/// <summary>
	/// Reads only the last notice from OnVipCardChanged, not the card list.
	/// </summary>
	public bool GetVipCardActived()
	{
		if (mPBVipCardInfo == null)
		{
			return false;
        }

		return mPBVipCardInfo.active;
	}

	public uint GetVipCardExpiration()
	{
		if (mPBVipCardInfo == null)
		{
			return 0;
        }

		return mPBVipCardInfo.expiration;
	}

	public bool GetHasVipCardGift()
	{
		if (mPBVipCardInfo == null)
		{
			return false;
        }

		return mPBVipCardInfo.has_gift;
	}

	/// <summary>
	/// 是否激活并且未领取,用于物品领取提示
	/// </summary>
	public bool IsGetCardGift()
	{
		if (mPBVipCardInfo == null)
		{
			return false;
		}

		if (mPBVipCardInfo.active && mPBVipCardInfo.has_gift)
		{
			return true;
		}

		return false;
	}

	public List<VipRewardInfo> GetVipCardReward()
	{
		return mVipCardRewardInfo;
	}

	public int GetNextExtraCardVip(uint curTimes)
	{
		// Lowest level whose extra card count exceeds curTimes; 0 is also returned when none does.
		for (int i = 0; i < mTable.Length; i++)
		{
			if (mTable[i].ExtraCradTimes > curTimes)
			{
				return i;
			}
		}

		return 0;
	}

	public string GetMyVipText()
	{
		string vipText = string.Empty;
		UserEntity userEntity = EntityManager.GetInstance().GetUserEntity();
		if (userEntity == null)
		{
			return vipText;
		}

		int level = (int)userEntity.GetVipLevelValue();
		// The level is placed into a fixed markup template; GetMyVipTextEx differs only in using a
		// separate fixed string for level 0 or below.
		vipText = string.Format("[I=1,80,32]#vip:vip{0}[/I]",userEntity.GetVipLevelValue());

		return vipText;
	}

    public string GetMyVipTextEx()
    {
        string vipText = string.Empty;
        UserEntity userEntity = EntityManager.GetInstance().GetUserEntity();
        if (userEntity == null)
        {
            return vipText;
        }

        int level = (int)userEntity.GetVipLevelValue();
        if(level<=0)
        {
            return "[I=1,72,28]#vip:vip[/I]";
        }

        vipText = string.Format("[I=1,80,32]#vip:vip{0}[/I]", userEntity.GetVipLevelValue());

        return vipText;
    }

	public string GetVipText(int level)
	{
		string vipText = string.Empty;
		// Same template as GetMyVipText, but for any given level.
		vipText = string.Format("[I=1,80,32]#vip:vip{0}[/I]",level);
		
		return vipText;
	}

	public string GetBuyTimsText()
	{
		string buyTimsText = string.Empty;
		UserEntity userEntity = EntityManager.GetInstance().GetUserEntity();
		if (userEntity == null)
		{
			return buyTimsText;
		}

        int level = (int)userEntity.GetVipLevelValue();
		// The current level's team PvE count goes into the same VipBuyTims template that the
		// next-level text uses.
		uint buyTims = GetTeamPvEBuyTimes(level);
		string curVipLevel = GetVipText(level);

		buyTimsText = string.Format(StringManagerParser.instance().GetStaticStringVal("VipBuyTims"),curVipLevel,buyTims);

		return buyTimsText;
	}

	public string GetNextBuyTimsText()
	{
		string buyText = string.Empty;
		UserEntity userEntity = EntityManager.GetInstance().GetUserEntity();
		if (userEntity == null)
		{
			return buyText;
		}

		int curLevel = (int)userEntity.GetVipLevelValue();
		int lvl = curLevel;
		uint buyTims = GetNextTeamPvEBuyTimes(ref lvl);
		string nextVipLevel = GetVipText(lvl);

		// Equal levels mean GetNextTeamPvEBuyTimes found no higher count.
		if(curLevel == lvl)
		{
			buyText = StringManagerParser.instance().GetStaticStringVal("NoVipBuyTims");
		}
		else
		{
			buyText = string.Format(StringManagerParser.instance().GetStaticStringVal("VipBuyTims"),nextVipLevel,buyTims);
		}

		return buyText;
	}

	public string GetTowerBuyTimsText()
	{
		string buyTimsText = string.Empty;
		UserEntity userEntity = EntityManager.GetInstance().GetUserEntity();
		if (userEntity == null)
		{
			return buyTimsText;
		}

		int level = (int)userEntity.GetVipLevelValue();
		uint buyTims = GetTowerBuyTimes(level);
		string curVipLevel = GetVipText(level);
		
		buyTimsText = string.Format(StringManagerParser.instance().GetStaticStringVal("VipBuyTims"),curVipLevel,buyTims);
		
		return buyTimsText;
	}

	public string GetNextTowerBuyTimsText()
	{
		string buyText = string.Empty;
		UserEntity userEntity = EntityManager.GetInstance().GetUserEntity();
		if (userEntity == null)
		{
			return buyText;
		}
		
		int curLevel = (int)userEntity.GetVipLevelValue();
		int lvl = curLevel;
		uint buyTims = GetNextTowerBuyTimes(ref lvl);
		string nextVipLevel = GetVipText(lvl);
		
		// Equal levels mean GetNextTowerBuyTimes found no higher count.
		if(curLevel == lvl)
		{
			buyText = StringManagerParser.instance().GetStaticStringVal("NoVipBuyTims");
		}
		else
		{
			buyText = string.Format(StringManagerParser.instance().GetStaticStringVal("VipBuyTims"),nextVipLevel,buyTims);
		}
		
		return buyText;
	}


	public string GetNextGoldenBagTimsText()
	{
		string buyText = string.Empty;
		UserEntity userEntity = EntityManager.GetInstance().GetUserEntity();
		if (userEntity == null)
		{
			return buyText;
		}
		
		int curLevel = (int)userEntity.GetVipLevelValue();
		int lvl = curLevel;
		uint buyTotalTims = GetNextGoldenBagTotalTimes(ref lvl);
		// When total times rise at a higher level, free times are read at that same level, so the
		// text shows one level for both values. Otherwise free times are searched from the current level.
		uint buyFreeTims = (lvl != curLevel) ? GetGoldenBagFreeTimes(lvl) : GetNextGoldenBagFreeTimes(ref lvl);
		string nextVipLevel = GetVipText(lvl);
		
		// The level stays unchanged only when neither total nor free times rise above the current
		// level.
		if(curLevel == lvl)
		{
			buyText = StringManagerParser.instance().GetStaticStringVal("AlreMaxVipLevel");
		}
		else
		{
			buyText = string.Format(StringManagerParser.instance().GetStaticStringVal("VipGoldenBagTims"),nextVipLevel,buyTotalTims,buyFreeTims);
		}
		
		return buyText;
	}

	private void OnUpdateFriendUpperLimit(long newValue, long oldValue)
	{
		// Queues GEFriendUpperLimitChange carrying only the new value.
		ClientEvent evt = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFriendUpperLimitChange);
		if (evt != null)
		{
			evt.SetID(GameEventID.GEFriendUpperLimitChange);
			evt.AddParameter(newValue);
		}
	}

	public void SendStateEvent(bool bOk)
	{
		// Queues GELoginMissionStateChange with bOk as its only parameter.
		ClientEvent evt = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GELoginMissionStateChange);
		if (evt != null)
		{
			evt.AddParameter(bOk);
		}
	}

	public void GainVipLoginGift()
	{
		T3MsgHandle.MsgVip.GainVipLoginGift ();
	}

	public void VipLoginGiftStateRequest()
	{
		T3MsgHandle.MsgVip.VipLoginGiftStateRequest ();
	}

	//BUFF 获得VIP加成系数
	public uint GetFormationCoef(uint vipLevel)
	{
		// The coefficient comes from vipLevel's row, not the player's level. The player entity is
		// only checked to exist, and 0 is returned without it.
		UserEntity userEntity = EntityManager.GetInstance().GetUserEntity();
		if (userEntity == null)
		{
			return 0;
		}

        if (null == mTable || vipLevel < 0 || vipLevel >= mTable.Length || null == mTable[vipLevel])
        {
            return 0;
        }

		return mTable[vipLevel].FormationCoef;
	}
}
