/*
 * Entity sheets for dungeons, experience, mounts, meridians, heart methods, wings, combining,
 * bubbles and encounters, each read from a MemStream. Every sheet's Serial reads its fields or one
 * private record, calls AfterSerial and returns true without checking what it read. BuildSheet
 * stamps mSheetType with the sheet's own type and, for some sheets, copies or derives public
 * fields from the record Serial filled, so those fields keep their defaults until it runs. The
 * other methods are getters that search the private record or hand back its arrays directly.
 */
using System;
using System.Collections.Generic;
using Common;
using T3Network;

namespace T3Sheets
{
    /// <summary>
    /// A dungeon (eST_Dungeon): one DfnDungeon record.
    /// </summary>
    public class DungeonSheet : EntitySheet
    {
        /// <summary>
        /// The record Serial fills; the public fields below are copies that BuildSheet makes from
        /// it.
        /// </summary>
        private DfnDungeon m2Dungeon = new DfnDungeon();

        public string Name = string.Empty;
        public string Description = string.Empty;
        public int LevelValue = 0;
        public string BackgroundPic = string.Empty;
        public string RecommendDescription = string.Empty;
        public bool NeedUnlock = false;
        public int RewardExp = 0;
        /// <summary>
        /// The item sheets shown as possible rewards (the non-empty show items of the reward
        /// config, in order).
        /// </summary>
        public List<string> mRewardShowItemsSheetName = new List<string>();

        public override bool Serial(ref MemStream memStream)
        {
            m2Dungeon.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_Dungeon;
            // Null strings from the record become empty strings, so BuildSheet leaves none of
            // these fields null.
            Name = m2Dungeon.UIName ?? string.Empty;
            Description = m2Dungeon.Description ?? string.Empty;
            // LevelValue takes LevelDesc as it is, with no mapping or range check.
            LevelValue = m2Dungeon.LevelDesc;
            BackgroundPic = m2Dungeon.BackgroundPic ?? string.Empty;
            RecommendDescription = m2Dungeon.RecommendDescription ?? string.Empty;
            // NeedUnlock is stored as text; only the exact string "true" sets it, and any other
            // value or null leaves it false.
            NeedUnlock = m2Dungeon.NeedUnlock == "true";
            RewardExp = m2Dungeon.DungeonExp;
            // Clearing first keeps a second BuildSheet from appending the reward items twice.
            mRewardShowItemsSheetName.Clear();
            // A dungeon with no reward config keeps an empty list rather than a null one.
            DfnDungeonReward reward = m2Dungeon.RewardConfig;
            if (reward != null)
            {
                // The four show item slots are gathered in order and empty ones skipped: slots
                // "A", null, "", "B" give the list A, B.
                string[] items = { reward.RewardShowItem0, reward.RewardShowItem1, reward.RewardShowItem2, reward.RewardShowItem3 };
                for (int i = 0; i < items.Length; i++)
                {
                    if (!string.IsNullOrEmpty(items[i]))
                    {
                        mRewardShowItemsSheetName.Add(items[i]);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The dungeon type named in the record; an unknown name gives SinglePvE.
        /// </summary>
        public TDungeonType GetDungeonType()
        {
            TDungeonType type;
            // Enum.TryParse is case-sensitive here and also accepts a numeric string, which then
            // yields that number even if no member has it; null, empty or unmatched text falls
            // back to SinglePvE.
            if (!string.IsNullOrEmpty(m2Dungeon.DungeonType) && Enum.TryParse<TDungeonType>(m2Dungeon.DungeonType, out type))
            {
                return type;
            }
            return TDungeonType.SinglePvE;
        }

        /// <summary>
        /// The counter type of the dungeon's counter; 0 when it has none.
        /// </summary>
        public uint GetDungeonCounterType()
        {
            // The counter's counterType is returned unchanged, so a dungeon without a Counter
            // record gives 0, the same as a counter whose type is 0.
            return m2Dungeon.Counter != null ? m2Dungeon.Counter.counterType : 0;
        }

        /// <summary>
        /// What a rush (sweep) rated star stars costs; 0 when the star has no entry.
        /// </summary>
        public int GetAccessRushCost(int star)
        {
            // A record with no rush list charges nothing for any star.
            DfnDungeonRush[] rushes = m2Dungeon.AccessRush;
            if (rushes == null)
            {
                return 0;
            }
            // The first entry with a matching star wins and null entries are skipped: with entries
            // (star 1, cost 10) and (star 3, cost 30), star 3 returns 30 and star 2 returns 0.
            for (int i = 0; i < rushes.Length; i++)
            {
                if (rushes[i] != null && rushes[i].star == star)
                {
                    return rushes[i].cost;
                }
            }
            return 0;
        }

        /// <summary>
        /// Hands back the record's own array, not a copy, so changes a caller makes show up in the
        /// sheet; it may be null.
        /// </summary>
        public DfnDungeonPet[] GetDungeonPet()
        {
            return m2Dungeon.DungeonPet;
        }

        /// <summary>
        /// The first-clear rewards of role followed by the common ones; empty without rewards.
        /// </summary>
        public List<DfnRewardItem> GetRewardsByRole(ERole role)
        {
            // A new list each call, so callers may change it without touching the record's arrays.
            List<DfnRewardItem> list = new List<DfnRewardItem>();
            DfnFirstReward first = m2Dungeon.FirstReward;
            if (first == null)
            {
                return list;
            }
            DfnRewardItem[] roleRewards = null;
            // A role not among these six leaves roleRewards null, so the result then holds only
            // the common rewards.
            switch (role)
            {
                case ERole.TianMen: roleRewards = first.mTianMenRewards; break;
                case ERole.BaiCao: roleRewards = first.mBaiCaoRewards; break;
                case ERole.MiaoYin: roleRewards = first.mMiaoYinRewards; break;
                case ERole.LingYun: roleRewards = first.mLingYunRewards; break;
                case ERole.DianCang: roleRewards = first.mDianCangRewards; break;
                case ERole.QiXia: roleRewards = first.mQiXiaRewards; break;
            }
            AddRewards(list, roleRewards);
            AddRewards(list, first.mCommonRewards);
            return list;
        }

        /// <summary>
        /// Appends the non-null items of rewards to list in order; a null array adds nothing.
        /// </summary>
        private static void AddRewards(List<DfnRewardItem> list, DfnRewardItem[] rewards)
        {
            if (rewards == null)
            {
                return;
            }
            for (int i = 0; i < rewards.Length; i++)
            {
                if (rewards[i] != null)
                {
                    list.Add(rewards[i]);
                }
            }
        }
    }

    /// <summary>
    /// A dungeon group (eST_Dglist): the dungeon sheet names it holds.
    /// </summary>
    public class DgListSheet : EntitySheet
    {
        /// <summary>
        /// Dungeon sheet names as read, in stream order; nothing here resolves them to DungeonSheet
        /// objects.
        /// </summary>
        public string[] DungeonList;

        public override bool Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialList(ref memStream, ref DungeonList);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_Dglist;
            return true;
        }
    }

    /// <summary>
    /// A dungeon chapter (eST_DgChapter): one region map record.
    /// </summary>
    public class DgChapterSheet : EntitySheet
    {
        private DfnRegionMap m2Chapter = new DfnRegionMap();

        public override bool Serial(ref MemStream memStream)
        {
            m2Chapter.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_DgChapter;
            return true;
        }
    }

    /// <summary>
    /// Dungeons sharing one timer (eST_DgShareTime).
    /// </summary>
    public class DgShareTimeSheet : EntitySheet
    {
        public DfnDgWithDifficulty[] DungeonList;

        public override bool Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnDgWithDifficulty>(ref memStream, ref DungeonList);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_DgShareTime;
            return true;
        }
    }

    /// <summary>
    /// The player experience table (eST_XpTable): Exp[level] is the experience of that level.
    /// </summary>
    public class XpTableSheet : EntitySheet
    {
        public long[] Exp;

        public override bool Serial(ref MemStream memStream)
        {
            // The count is read straight from memStream rather than through SheetSerialCommon, and
            // a negative count gives an empty table.
            int count = 0;
            memStream.Serial(ref count);
            // Exp.Length equals the count read, so the valid levels are 0 to count minus one: a
            // count of 100 covers Exp[0] to Exp[99].
            Exp = new long[count > 0 ? count : 0];
            for (int i = 0; i < Exp.Length; i++)
            {
                // Each value travels as a double and the cast truncates it toward zero, so 1500.9
                // becomes 1500; tempDouble is an inherited scratch field reused for every entry.
                SheetSerialCommon.SerialDouble(ref memStream, ref tempDouble);
                Exp[i] = (long)tempDouble;
            }
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_XpTable;
            return true;
        }
    }

    /// <summary>
    /// Mount levels (eST_MountLevelUp).
    /// </summary>
    public class MountLevelUpSheet : EntitySheet
    {
        public DfnMountLevelUpInfo[] LevelUpInfoList;

        public override bool Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnMountLevelUpInfo>(ref memStream, ref LevelUpInfoList);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_MountLevelUp;
            return true;
        }
    }

    /// <summary>
    /// Mount class steps (eST_MountClassUp).
    /// </summary>
    public class MountClassUpSheet : EntitySheet
    {
        public DfnMountClassUpInfo[] ClassUpInfoList;

        public override bool Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnMountClassUpInfo>(ref memStream, ref ClassUpInfoList);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_MountClassUp;
            return true;
        }
    }

    /// <summary>
    /// Rune levels (eST_RuneLevelUp): one DfnRuneLevelUp record.
    /// </summary>
    public class MountRuneLevelUpSheet : EntitySheet
    {
        private DfnRuneLevelUp m2RuneLevelUp = new DfnRuneLevelUp();

        public override bool Serial(ref MemStream memStream)
        {
            m2RuneLevelUp.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_RuneLevelUp;
            return true;
        }

        /// <summary>
        /// Returns the record's array itself, which may be null.
        /// </summary>
        public DfnRuneLevelUpInfo[] GetLevelUpInfoList()
        {
            return m2RuneLevelUp.RuneLevelUpInfo;
        }
    }

    /// <summary>
    /// The meridians (eST_Meridian), indexed by meridian type.
    /// </summary>
    public class MeridianSheet : EntitySheet
    {
        public SingleMeridianDfn[] Meridians;

        public override bool Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialList<SingleMeridianDfn>(ref memStream, ref Meridians);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_Meridian;
            return true;
        }
    }

    /// <summary>
    /// The heart method slots (eST_XinFa).
    /// </summary>
    public class XinFaSheet : EntitySheet
    {
        public XinFaSlotDfn[] Slots;

        public override bool Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialList<XinFaSlotDfn>(ref memStream, ref Slots);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_XinFa;
            return true;
        }
    }

    /// <summary>
    /// Heart method levels (eST_XinFaLevelUp): the highest level, the stages and each level.
    /// </summary>
    public class XinFaLevelUpSheet : EntitySheet
    {
        /// <summary>
        /// MaxLevel is read first, then the stages, then the per-level items, and the three must
        /// keep this order.
        /// </summary>
        public uint MaxLevel;
        public XinFaStageDfn[] Stages;
        public XinFaLevelUpItem[] LevelUpItems;

        public override bool Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialUInt32(ref memStream, ref MaxLevel);
            // Stages and LevelUpItems are separate lists; nothing here checks that their levels
            // agree with MaxLevel.
            SheetSerialCommon.SerialList<XinFaStageDfn>(ref memStream, ref Stages);
            SheetSerialCommon.SerialList<XinFaLevelUpItem>(ref memStream, ref LevelUpItems);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_XinFaLevelUp;
            return true;
        }
    }

    /// <summary>
    /// Wing training steps (eST_WingTrain): one WingTrainListDfn record.
    /// </summary>
    public class WingTrainSheet : EntitySheet
    {
        private WingTrainListDfn m2WingTrain = new WingTrainListDfn();
        /// <summary>
        /// Set only in BuildSheet, to the record's own list, and null until then.
        /// </summary>
        public WingTrainDfn[] m_WingTrainList;

        public override bool Serial(ref MemStream memStream)
        {
            m2WingTrain.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_WingTrain;
            // The list is shared with the record, not copied.
            m_WingTrainList = m2WingTrain.WingTrainDfnList;
            return true;
        }
    }

    /// <summary>
    /// A meridian channel of cultivation (eST_JingMai): one DfnJingMai record.
    /// </summary>
    public class XiuxianChannelSheet : EntitySheet
    {
        private DfnJingMai m2JingMai = new DfnJingMai();

        public override bool Serial(ref MemStream memStream)
        {
            m2JingMai.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_JingMai;
            return true;
        }

        /// <summary>
        /// These three getters return the record's fields directly, and each may be null if the
        /// stream left it unset.
        /// </summary>
        public DfnAcupoint[] GetPoints()
        {
            return m2JingMai.AcupointList;
        }

        public string GetChannelName()
        {
            return m2JingMai.JingMaiName;
        }

        public string GetSpriteName()
        {
            return m2JingMai.SpriteName;
        }
    }

    /// <summary>
    /// Combine recipes sent by the server (eST_CombineList2).
    /// </summary>
    public class ItemCombineListSheet2 : EntitySheet
    {
        /// <summary>
        /// Private and exposed only through GetCombineList, which returns this same array.
        /// </summary>
        private DfnCombineDesigner2[] mCombineList;

        public override bool Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnCombineDesigner2>(ref memStream, ref mCombineList);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_CombineList2;
            return true;
        }

        public DfnCombineDesigner2[] GetCombineList()
        {
            return mCombineList;
        }
    }

    /// <summary>
    /// What a speech bubble says (eST_BubbleSpeak): the texts and the chance (percent) to say one.
    /// </summary>
    public class BubbleSpeakSheet : EntitySheet
    {
        /// <summary>
        /// mProbability is read before the content list, and both are exposed only through the
        /// getters below.
        /// </summary>
        private int mProbability;
        private string[] mContents;

        public override bool Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref mProbability);
            SheetSerialCommon.SerialList(ref memStream, ref mContents);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_BubbleSpeak;
            return true;
        }

        public int GetProbability()
        {
            return mProbability;
        }

        public string[] GetContents()
        {
            return mContents;
        }
    }

    /// <summary>
    /// A chance encounter event (eST_EncounterIncident): its kind and the stories and cinemas
    /// played on accepting and completing it.
    /// </summary>
    public class EncounterIncidentSheet : EntitySheet
    {
        /// <summary>
        /// Members take implicit values from 0 in this order, with Unknown as 0. The number from
        /// SerialEnum is cast to this enum, so reordering or inserting members changes what each
        /// stored number means.
        /// </summary>
        public enum EncounterIncidentType
        {
            Unknown,
            AcceptQuest,
            DropOutItems,
            EnterDungeon,
            RefreshLocalMonster,
            RefreshShopNPC,
            RefreshQuestNPC,
            RefreshWorldMonster,
        }

        public EncounterIncidentType TIncidentType;
        public int AccStoryId;
        public int AccCinemaId;
        public int ComStoryId;
        public int ComCinemaId;

        public override bool Serial(ref MemStream memStream)
        {
            // The cast accepts any number, so a value past RefreshWorldMonster becomes an unnamed
            // enum value rather than Unknown.
            TIncidentType = (EncounterIncidentType)SheetSerialCommon.SerialEnum(ref memStream);
            // The four ids follow in accept-then-complete order, story before cinema each time.
            SheetSerialCommon.SerialInt32(ref memStream, ref AccStoryId);
            SheetSerialCommon.SerialInt32(ref memStream, ref AccCinemaId);
            SheetSerialCommon.SerialInt32(ref memStream, ref ComStoryId);
            SheetSerialCommon.SerialInt32(ref memStream, ref ComCinemaId);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_EncounterIncident;
            return true;
        }
    }
}
