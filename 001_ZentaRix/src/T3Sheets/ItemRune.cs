/*
 * Defines the rune rows for class-up, level-up, slots, items and equipping. The containers
 * DfnRuneClassUp and DfnRuneLevelUp each hold only one array of their detail rows. DfnRuneSlotInfo
 * embeds its own DfnRuneClassUpInfo array after three uint settings. DfnItemRune and
 * DfnItemBestProperty embed DfnProperty arrays, and DfnEquipRune embeds DfnCost lists for mounting
 * and transfer. Each Serial moves its fields through the caller's MemStream in a fixed order that
 * sets the row layout.
 */
namespace T3Sheets
{
    /// <summary>
    /// Container row: its whole layout is one list of DfnRuneClassUpInfo.
    /// </summary>
    public class DfnRuneClassUp : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnRuneClassUpInfo>(ref memStream, ref mClassUpInfoList);
        }

        DfnRuneClassUpInfo[] mClassUpInfoList;

        public DfnRuneClassUpInfo[] ClassUpInfoList
        {
            get { return mClassUpInfoList; }
        }
    }

    /// <summary>
    /// One class-up step: a class type, a list of DfnMountCostItem costs, two property counts and a
    /// level-up name.
    /// </summary>
    public class DfnRuneClassUpInfo : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialUInt32(ref memStream, ref mClassType);
            SheetSerialCommon.SerialList<DfnMountCostItem>(ref memStream, ref mCostItems);
            // The stream carries RanProNum before BaseProNum, while the getters below list them
            // the other way round; only the call order matters for the layout.
            SheetSerialCommon.SerialUInt32(ref memStream, ref mRanProNum);
            SheetSerialCommon.SerialUInt32(ref memStream, ref mBaseProNum);
            SheetSerialCommon.SerialString(ref memStream, ref mLevelUpName);
        }

        uint mClassType;
        DfnMountCostItem[] mCostItems;
        uint mRanProNum;
        uint mBaseProNum;
        string mLevelUpName;

        public uint ClassType
        {
            get { return mClassType; }
        }

        public DfnMountCostItem[] CostItems
        {
            get { return mCostItems; }
        }

        public string LevelUpName
        {
            get { return mLevelUpName; }
        }
        public uint BaseProNum
        {
            get { return mBaseProNum; }
        }
        public uint RanProNum
        {
            get { return mRanProNum; }
        }
    }

    public class DfnRuneSlotInfo : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            // The stream order is SlotIndex, InitLevel, InitClass, then the class-up list, which
            // differs from the field declarations. Each slot embeds the same DfnRuneClassUpInfo
            // type that DfnRuneClassUp lists.
            SheetSerialCommon.SerialUInt32(ref memStream, ref mSlotIndex);
            SheetSerialCommon.SerialUInt32(ref memStream, ref mInitLevel);
            SheetSerialCommon.SerialUInt32(ref memStream, ref mInitClass);
            SheetSerialCommon.SerialList<DfnRuneClassUpInfo>(ref memStream, ref mRuneClassUpInfoArray);
        }

        uint mSlotIndex;
        DfnRuneClassUpInfo[] mRuneClassUpInfoArray;
        uint mInitClass;
        uint mInitLevel;

        public uint SlotIndex
        {
            get { return mSlotIndex; }
        }

        public DfnRuneClassUpInfo[] RuneClassUpInfoArray
        {
            get { return mRuneClassUpInfoArray; }
        }

        public uint InitClass
        {
            get { return mInitClass; }
        }

        public uint InitLevel
        {
            get { return mInitLevel; }
        }
    }

    /// <summary>
    /// Container row whose whole layout is one list of DfnRuneLevelUpInfo.
    /// </summary>
    public class DfnRuneLevelUp : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnRuneLevelUpInfo>(ref memStream, ref mRuneLevelUpInfo);
        }

        DfnRuneLevelUpInfo[] mRuneLevelUpInfo;

        public DfnRuneLevelUpInfo[] RuneLevelUpInfo
        {
            get
            {
                return mRuneLevelUpInfo;
            }
        }
    }

    public class DfnRuneLevelUpInfo : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            // The order is Level, RuneId, InitExp, LevelUpExp. The fields are declared after the
            // getters, which does not affect the layout.
            SheetSerialCommon.SerialInt32(ref memStream, ref mLevel);
            SheetSerialCommon.SerialString(ref memStream, ref mRuneId);
            SheetSerialCommon.SerialInt32(ref memStream, ref mInitExp);
            SheetSerialCommon.SerialInt32(ref memStream, ref mLevelUpExp);
        }

        public int Level
        {
            get { return mLevel; }
        }

        public string RuneId
        {
            get { return mRuneId; }
        }

        public int InitExp
        {
            get { return mInitExp; }
        }

        public int LevelUpExp
        {
            get { return mLevelUpExp; }
        }

        int mLevel;
        string mRuneId;
        int mInitExp;
        int mLevelUpExp;
    }

    public class DfnItemRune : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref mLevel);
            SheetSerialCommon.SerialList<DfnProperty>(ref memStream, ref mPropertyExs);
            // The level-up list is kept as one raw string; it is not split or parsed here.
            SheetSerialCommon.SerialString(ref memStream, ref mLevelUpList);
            SheetSerialCommon.SerialInt32(ref memStream, ref mAttrWeight);
        }
        int mLevel;
        DfnProperty[] mPropertyExs;
        string mLevelUpList;
        public int Level { get { return mLevel; } }
        public DfnProperty[] PropertyEx { get { return mPropertyExs; } }
        public string LevelUpList { get { return mLevelUpList; } }
        private int mAttrWeight;

    }

    /// <summary>
    /// Equip rune row: a display name, an id and a group sheet, then two DfnCost lists and a
    /// DfnProperty list, moved in that order.
    /// </summary>
    public class DfnEquipRune : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            //基本宝石信息
            SheetSerialCommon.SerialString(ref memStream, ref mShowName);
            SheetSerialCommon.SerialInt32(ref memStream, ref mID);
            SheetSerialCommon.SerialString(ref memStream, ref mGroupSheet);

            //挖洞消耗
            SheetSerialCommon.SerialList<DfnCost>(ref memStream, ref mMountCost);
            //迁移消耗
            SheetSerialCommon.SerialList<DfnCost>(ref memStream, ref mTransferCost);
            //基本属性
            SheetSerialCommon.SerialList<DfnProperty>(ref memStream, ref mRuneProperty);
        }

        string mShowName;
        int mID;
        string mGroupSheet;//表示宝石的所属孔类型，如“强化孔”等
        DfnCost[] mMountCost;
        DfnCost[] mTransferCost;
        DfnProperty[] mRuneProperty;

        public string ShowName
        {
            get { return mShowName; }
        }

        public int ID
        {
            get { return mID; }
        }

        public string GroupSheet
        {
            get { return mGroupSheet; }
        }

        public DfnCost[] MountCost
        {
            get { return mMountCost; }
        }

        public DfnCost[] TransferCost
        {
            get { return mTransferCost; }
        }

        public DfnProperty[] RuneProperty
        {
            get { return mRuneProperty; }
        }
    }
    /// <summary>
    /// Best-property row: a DfnProperty list first, then two endurance ints, in that stream order.
    /// </summary>
    public class DfnItemBestProperty : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnProperty>(ref memStream, ref _BestProperty);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Endurance);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Endurance_recover);
        }
        DfnProperty[] _BestProperty;
        int _Endurance;
        int _Endurance_recover;

        public DfnProperty[] BestProperty { get { return _BestProperty; } }
        public int Endurance { get { return _Endurance; } }
        public int Endurance_recover { get { return _Endurance_recover; } }
    }
}
