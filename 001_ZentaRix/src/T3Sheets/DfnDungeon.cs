/*
 * Defines how a dungeon entry and its nested parts are read from a MemStream. DfnDungeon.Serial
 * walks its fields in a fixed order and hands each nested part to SerialDfn or SerialList, which
 * in turn call the small types here, such as DfnGamble, DfnDungeonRush, DfnCostOne,
 * DfnDungeonStar, DfnDungeonOption, DfnDungeonPet, DfnCounter and DfnFirstReward. The order of
 * calls in each type's Serial is the byte layout, so a change to one order must match the data
 * being read. Most results stay as raw strings or ints behind getters, and one string is turned
 * into a bool when it is accessed.
 */
using System;
using Sheet;
using T3Network;
using Client;
using WhiteCat;
using Common ;
namespace T3Sheets
{
    /// <summary>
    /// One cost entry, read as a sheet name followed by a count; both properties also have setters,
    /// so callers can change an entry after it is read.
    /// </summary>
    public class DfnCostOne:SheetDfn
    {
        private string _SheetName;
        private int _Count;
		public DfnCostOne()
		{
		}
		public override void Serial(ref MemStream memStream)
        {
			SheetSerialCommon.SerialString(ref memStream, ref _SheetName, true);
			SheetSerialCommon.SerialInt32(ref memStream, ref _Count);
		}
		public string SheetName { get { return _SheetName; } set { _SheetName = value; } }
        public int Count { get { return _Count; } set { _Count = value; } }
    }

    /// <summary>
    /// Seven reward lists are read one after another in the order declared; the fields are public
    /// and writable, and a list's position in the stream, not its name, decides which data it
    /// receives.
    /// </summary>
    public class DfnFirstReward : SheetDfn
    {
        public DfnRewardItem[] mTianMenRewards;
        public DfnRewardItem[] mBaiCaoRewards;
        public DfnRewardItem[] mMiaoYinRewards;
        public DfnRewardItem[] mLingYunRewards;
        public DfnRewardItem[] mDianCangRewards;
        public DfnRewardItem[] mQiXiaRewards;
        public DfnRewardItem[] mCommonRewards;
        public DfnFirstReward()
        {
        }

        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnRewardItem>(ref memStream, ref mTianMenRewards);
            SheetSerialCommon.SerialList<DfnRewardItem>(ref memStream, ref mBaiCaoRewards);
            SheetSerialCommon.SerialList<DfnRewardItem>(ref memStream, ref mMiaoYinRewards);
            SheetSerialCommon.SerialList<DfnRewardItem>(ref memStream, ref mLingYunRewards);
            SheetSerialCommon.SerialList<DfnRewardItem>(ref memStream, ref mDianCangRewards);
            SheetSerialCommon.SerialList<DfnRewardItem>(ref memStream, ref mQiXiaRewards);
            SheetSerialCommon.SerialList<DfnRewardItem>(ref memStream, ref mCommonRewards);
        }
    }

    /// <summary>
    /// A money type string followed by an Int32 cost; DfnDungeon reads an array of these.
    /// </summary>
    public class DfnGamble : SheetDfn
    {
        private string _MoneyType;
        private int _Cost;
		public DfnGamble()
		{
		}

		public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref _MoneyType, true);
			SheetSerialCommon.SerialInt32(ref memStream, ref _Cost);
		}
		public string moneyType { get { return _MoneyType; } }
        public int cost { get { return _Cost; } }
    }

    /// <summary>
    /// Read as star, cost, then the loot configuration string; DfnDungeon holds an array of these
    /// as AccessRush.
    /// </summary>
    public class DfnDungeonRush : SheetDfn
    {
        private int _Star;
        private int _Cost;
        private string _LootConf;
        public DfnDungeonRush()
		{
		}

		public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref _Star);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Cost);
            SheetSerialCommon.SerialString(ref memStream, ref _LootConf, true);
		}
		public int star { get { return _Star; } }
        public int cost { get { return _Cost; } }
        public string lootConf { get { return _LootConf; } }

    }

    /// <summary>
    /// Many fields here are strings that hold flags or choices, such as NeedUnlock, HideShortCut,
    /// IsPvPDungeon and the Show values; only _isCostLifeWhenPetKilled is converted, and the rest
    /// reach callers unparsed.
    /// </summary>
    public class DfnDungeon : SheetDfn
    {
        private string _UIName;
        private string _Description;
        private int _LevelDesc;
        private string _BackgroundPic;
        private string _DungeonType;
        private string _NeedUnlock;
        private string _HideShortCut ;
        private DfnDungeonAI _AIConfig;
        private DfnDungeonReward _RewardConfig;
        private string _SpriteLocationPosition;
        private string _RecommendDescription;
        private string _SpecialPropertyDescription;
        private DfnGamble[] _Gamble;
        private DfnDungeonRush[] _AccessRush;
        private string _IsPvPDungeon;
        private DfnFirstReward _firstReward;
        private string _ShowOnceMore;
        private string _ShowNextDungeonBtn;
        private string _ShowOnceMoreBtn;
        private string _ShowLeaveDungeonBtn;
        private DfnCostOne[] _CostList;
        private DfnCounter _CounterRefresh;
        private int _DungeonGold;
        private int _DungeonExp;
        private DfnDungeonStar[] _StarInfo;
        private int _PayRespawnLimit;
        private int _QuestId;
        private DfnDungeonOption[] _DungeonOption;
        private string _isCostLifeWhenPetKilled;
        private DfnDungeonPet[] _DungeonPet;
        public DfnDungeon()
        {
        }

        /// <summary>
        /// Reads in stream order, which differs from the field declaration order: for example,
        /// _PayRespawnLimit comes right after the three descriptions and before the rush and gamble
        /// lists, and _HideShortCut follows the gamble list. A new field's read has to go at the
        /// position the data holds it.
        /// </summary>
        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref _UIName, true);
            SheetSerialCommon.SerialString(ref memStream, ref _Description, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _LevelDesc);
            SheetSerialCommon.SerialString(ref memStream, ref _BackgroundPic, true);
            SheetSerialCommon.SerialString(ref memStream, ref _DungeonType, true);
            SheetSerialCommon.SerialString(ref memStream, ref _NeedUnlock, true);
            // SerialDfn passes this same stream to the nested type, so DfnDungeonAI and then
            // DfnDungeonReward consume their own fields here before the next string is read.
            SheetSerialCommon.SerialDfn<DfnDungeonAI>(ref memStream, ref _AIConfig);
            SheetSerialCommon.SerialDfn<DfnDungeonReward>(ref memStream, ref _RewardConfig);
            SheetSerialCommon.SerialString(ref memStream, ref _SpriteLocationPosition, true);
            SheetSerialCommon.SerialString(ref memStream, ref _RecommendDescription, true);
            SheetSerialCommon.SerialString(ref memStream, ref _SpecialPropertyDescription, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _PayRespawnLimit);
            // The element type is inferred from the field, and AccessRush (DfnDungeonRush) is read
            // before Gamble (DfnGamble), the reverse of how the fields are declared.
            SheetSerialCommon.SerialList(ref memStream, ref _AccessRush);
            SheetSerialCommon.SerialList(ref memStream, ref _Gamble);
            SheetSerialCommon.SerialString(ref memStream, ref _HideShortCut, true);
            SheetSerialCommon.SerialString(ref memStream, ref _IsPvPDungeon, true);
            // First-clear rewards are read after the PvP flag string, as one DfnFirstReward
            // holding its seven lists.
            SheetSerialCommon.SerialDfn<DfnFirstReward>(ref memStream, ref _firstReward);
            SheetSerialCommon.SerialString(ref memStream, ref _ShowOnceMore, true);
            SheetSerialCommon.SerialString(ref memStream, ref _ShowNextDungeonBtn, true);
            SheetSerialCommon.SerialString(ref memStream, ref _ShowOnceMoreBtn, true);
            SheetSerialCommon.SerialString(ref memStream, ref _ShowLeaveDungeonBtn, true);
            SheetSerialCommon.SerialList(ref memStream, ref _CostList);
            // The refresh counter is a single DfnCounter, read as four 32-bit values.
            SheetSerialCommon.SerialDfn<DfnCounter>(ref memStream, ref _CounterRefresh);
            SheetSerialCommon.SerialInt32(ref memStream, ref _DungeonGold);
            SheetSerialCommon.SerialInt32(ref memStream, ref _DungeonExp);
            // Star info uses an explicit type argument, but it is the same SerialList call as the
            // inferred ones above.
            SheetSerialCommon.SerialList<DfnDungeonStar>(ref memStream, ref _StarInfo);
            SheetSerialCommon.SerialInt32(ref memStream, ref _QuestId);
            SheetSerialCommon.SerialList(ref memStream, ref _DungeonOption);
            SheetSerialCommon.SerialString(ref memStream, ref _isCostLifeWhenPetKilled, true);
            // The pet list is the final read for a dungeon entry.
            SheetSerialCommon.SerialList(ref memStream, ref _DungeonPet);
        }
        public string UIName { get { return _UIName; } }
        public string Description { get { return _Description; } }
        public int LevelDesc { get { return _LevelDesc; } }
        public string BackgroundPic { get { return _BackgroundPic; } }
        public string DungeonType { get { return _DungeonType; } }
        public string NeedUnlock { get { return _NeedUnlock; } }
        public string HideShortCut { get { return _HideShortCut; } }
        public DfnDungeonAI AIConfig { get { return _AIConfig; } }

        public DfnDungeonReward RewardConfig { get { return _RewardConfig; } }
        public string SpriteLocationPosition { get { return _SpriteLocationPosition; } }
        public string RecommendDescription { get { return _RecommendDescription; } }
        public string SpecialPropertyDescription { get { return _SpecialPropertyDescription; } }
        public DfnGamble[] Gamble { get { return _Gamble; } }
        public DfnDungeonRush[] AccessRush { get { return _AccessRush; } }

        public string IsPvPDungeon { get { return _IsPvPDungeon; } }
        public DfnFirstReward FirstReward { get { return _firstReward; } }
        /// <summary>
        /// These getters are named Is... but return the raw strings, not bools.
        /// </summary>
        public string IsShowOnceMore { get { return _ShowOnceMore;  } }
        public string IsShowNextDungeonBtn { get { return _ShowNextDungeonBtn;  } }
        public string IsShowOnceMoreBtn { get { return _ShowOnceMoreBtn;  } }
        public string IsShowLeaveDungeonBtn { get { return _ShowLeaveDungeonBtn; } }
        public DfnCostOne[] CostList { get { return _CostList; } }
        public DfnCounter Counter { get { return _CounterRefresh; } }
        public int DungeonGold { get { return _DungeonGold; } }
        public int DungeonExp { get { return _DungeonExp; } }
        public DfnDungeonStar[] starInfo { get { return _StarInfo; } }
        public int PayRespawnLimit { get { return _PayRespawnLimit; } }
        public int QuestId { get { return _QuestId; } }
        public DfnDungeonOption[] DungeonOption { get { return _DungeonOption; } }
        /// <summary>
        /// Parsed on every access with Convert.ToBoolean: "True" or "false" in any letter case,
        /// with spaces around them, parse normally and null gives false, while text such as "1" or
        /// "yes" throws FormatException.
        /// </summary>
        public bool IsCostLifeWhenPetKilled { get { return Convert.ToBoolean(_isCostLifeWhenPetKilled); } }
        public DfnDungeonPet[] DungeonPet { get { return _DungeonPet; } }
    }

    /// <summary>
    /// Four values are read for each option, but only SheetName and Count have properties;
    /// _CostType and _CostPlayer must still be read so the next option starts at the right place.
    /// </summary>
    public class DfnDungeonOption : SheetDfn
    {
        private string _SheetName;
        private int _Count;
        private int _CostType;
        private int _CostPlayer;
        public DfnDungeonOption()
        {
        }

        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref _SheetName, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Count);
            SheetSerialCommon.SerialInt32(ref memStream, ref _CostType);
            SheetSerialCommon.SerialInt32(ref memStream, ref _CostPlayer);

        }
        public string SheetName { get { return _SheetName; } }
        public int Count { get { return _Count; } }
    }

    /// <summary>
    /// A pet sheet name and its level, read in that order.
    /// </summary>
    public class DfnDungeonPet : SheetDfn
    {
        private string _SheetName;
        private int _PetLevel;
        public DfnDungeonPet()
        {
        }

        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref _SheetName, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _PetLevel);
        }
        public string SheetName { get { return _SheetName; } }
        public int PetLevel { get { return _PetLevel; } }
    }

    /// <summary>
    /// Eight values for each star condition, with strings and Int32s interleaved: type, param,
    /// text, begin state, end state, then the show cd, count and percent.
    /// </summary>
    public class DfnDungeonStar : SheetDfn
    {
        private string _starType;
        private int _starParam;
        private string _starText;
        private string _starbeginstate;
        private string _starendstate;
        private int _starshowcd;
        private int _starshowcount;
        private int _starshowpercent;
        public DfnDungeonStar()
        {
        }

        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref _starType, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _starParam);
            SheetSerialCommon.SerialString(ref memStream, ref _starText, true);
            SheetSerialCommon.SerialString(ref memStream, ref _starbeginstate, true);
            SheetSerialCommon.SerialString(ref memStream, ref _starendstate, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _starshowcd);
            SheetSerialCommon.SerialInt32(ref memStream, ref _starshowcount);
            SheetSerialCommon.SerialInt32(ref memStream, ref _starshowpercent);
        }

        public string starType { get { return _starType; } }
        public int starParam { get { return _starParam; } }
        public string starText { get { return _starText; } }
        public string starbeginstate { get { return _starbeginstate; } }
        public string starendstate { get { return _starendstate; } }
        public int starshowcd { get { return _starshowcd; } }
        public int starshowcount { get { return _starshowcount; } }
        public int starshowpercent { get { return _starshowpercent; } }
    }

    /// <summary>
    /// _CounterType, _RefreshCycle and _TimeType are read as UInt32, while _MaxTimes is a signed
    /// Int32; changing the width of one read would misalign every later field.
    /// </summary>
    public class DfnCounter : SheetDfn
    {
        private uint _CounterType;
        private int _MaxTimes;
        private uint _RefreshCycle;
        private uint _TimeType;
        public DfnCounter()
        {
        }

        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialUInt32(ref memStream, ref _CounterType );
            SheetSerialCommon.SerialInt32(ref memStream, ref _MaxTimes);
            SheetSerialCommon.SerialUInt32(ref memStream, ref _RefreshCycle);
            SheetSerialCommon.SerialUInt32(ref memStream, ref _TimeType);
        }
        public uint counterType { get { return _CounterType; } }
        public int maxTimes { get { return _MaxTimes; } }
        public uint refreshCycle { get { return _RefreshCycle; } }
        public uint timeType { get { return _TimeType; } }
    }

}
