/*
 * Pet and magic pet definition records read from a MemStream. Ordinary pets have a savvy table of
 * levels, each with a growth bonus and a list of cost options, a quality record of grade, class
 * and the costs of its Rena, Grow, Growth and GrowthProp steps, and ranges for base properties and
 * their growth. Magic pets have their own record with a client entity and property slots, plus
 * gift level and gift breakthrough tables, each a list of per-level records defined here. Every
 * Serial hands its fields to SheetSerialCommon in declaration order, so that order is the stream
 * layout.
 */
namespace T3Sheets
{
    /// <summary>
    /// The savvy levels of pets.
    /// </summary>
    public class DfnPetSavvyTable : SheetDfn
    {
        /// <summary>
        /// Levels keep stream order; nothing here sorts them or indexes them by SavvyLevel.
        /// </summary>
        public DfnPetSavvyItem[] List;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnPetSavvyItem>(ref memStream, ref List);
        }
    }

    /// <summary>
    /// One savvy level: its growth bonus (in hundredths) and the items it costs.
    /// </summary>
    public class DfnPetSavvyItem : SheetDfn
    {
        public int SavvyLevel;
        /// <summary>
        /// Grow is in hundredths, so a value of 150 stands for a bonus of 1.5.
        /// </summary>
        public int Grow;
        public DfnPetSavvyCost[] PetSavvyCost;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref SavvyLevel);
            SheetSerialCommon.SerialInt32(ref memStream, ref Grow);
            // The cost list is the last field, so each savvy level's costs follow its two ints in
            // the stream.
            SheetSerialCommon.SerialList<DfnPetSavvyCost>(ref memStream, ref PetSavvyCost);
        }
    }

    /// <summary>
    /// An item that raises pet savvy: how many of it and what money it takes, and the level and
    /// property it gives.
    /// </summary>
    public class DfnPetSavvyCost : SheetDfn
    {
        public string ItemName;
        public int CostItem;
        public int CostMoney;
        public int UpLevel;
        public int UpProp;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            // Each cost option starts with the item's name as a string, followed by four ints in
            // the order declared.
            SheetSerialCommon.SerialString(ref memStream, ref ItemName, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref CostItem);
            SheetSerialCommon.SerialInt32(ref memStream, ref CostMoney);
            SheetSerialCommon.SerialInt32(ref memStream, ref UpLevel);
            SheetSerialCommon.SerialInt32(ref memStream, ref UpProp);
        }
    }

    /// <summary>
    /// Grade and class of a pet and what raising them costs.
    /// </summary>
    public class DfnPetQuality : SheetDfn
    {
        public uint Grade;
        /// <summary>
        /// Grade and Class are read as unsigned numbers, and each is followed in the stream by its
        /// Next string.
        /// </summary>
        public string NextGrade;
        public uint Class;
        public string NextClassID;
        public int Count;
        public int ClassUpMinLevel;
        public int QualityCost1;
        public int QualityCost2;
        public int QualityCostMoney;
        public string RenaCostItem;
        public int RenaCostNum;
        public int RenaCostMoney;
        public int GrowCostNum;
        public int GrowCostMoney;
        /// <summary>
        /// PetTransSheet is a list of strings, read through the string-array form of SerialList
        /// between the Grow and GrowRena costs.
        /// </summary>
        public string[] PetTransSheet;
        public string GrowRenaCostItem;
        public int GrowRenaCostNumber;
        public int GrowRenaCostMoney;
        public string GrowthCostItem;
        public int GrowthCostNumber;
        public int GrowthCostMoney;
        public string GrowthPropCostItem;
        public int GrowthPropCostNumber;
        public int GrowthPropCostMoney;

        /// <summary>
        /// The Rena, GrowRena, Growth and GrowthProp groups are each an item string, a count and a
        /// money value, and the groups must stay in this order.
        /// </summary>
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialUInt32(ref memStream, ref Grade);
            SheetSerialCommon.SerialString(ref memStream, ref NextGrade, true);
            SheetSerialCommon.SerialUInt32(ref memStream, ref Class);
            SheetSerialCommon.SerialString(ref memStream, ref NextClassID, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref Count);
            SheetSerialCommon.SerialInt32(ref memStream, ref ClassUpMinLevel);
            SheetSerialCommon.SerialInt32(ref memStream, ref QualityCost1);
            SheetSerialCommon.SerialInt32(ref memStream, ref QualityCost2);
            SheetSerialCommon.SerialInt32(ref memStream, ref QualityCostMoney);
            SheetSerialCommon.SerialString(ref memStream, ref RenaCostItem, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref RenaCostNum);
            SheetSerialCommon.SerialInt32(ref memStream, ref RenaCostMoney);
            // The Grow group has no item string, only a count and a money value, unlike the groups
            // around it.
            SheetSerialCommon.SerialInt32(ref memStream, ref GrowCostNum);
            SheetSerialCommon.SerialInt32(ref memStream, ref GrowCostMoney);
            SheetSerialCommon.SerialList(ref memStream, ref PetTransSheet);
            SheetSerialCommon.SerialString(ref memStream, ref GrowRenaCostItem, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref GrowRenaCostNumber);
            SheetSerialCommon.SerialInt32(ref memStream, ref GrowRenaCostMoney);
            SheetSerialCommon.SerialString(ref memStream, ref GrowthCostItem, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref GrowthCostNumber);
            SheetSerialCommon.SerialInt32(ref memStream, ref GrowthCostMoney);
            SheetSerialCommon.SerialString(ref memStream, ref GrowthPropCostItem, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref GrowthPropCostNumber);
            SheetSerialCommon.SerialInt32(ref memStream, ref GrowthPropCostMoney);
        }
    }

    /// <summary>
    /// Range of a pet base property and of its growth (growth in tenths).
    /// </summary>
    public class DfnPetBaseProperty : SheetDfn
    {
        public int GrowType;
        public int IninMin;
        /// <summary>
        /// IninMin to IninMax bound the base value and GrowIninMin to GrowIninMax bound growth;
        /// growth is in tenths, so 12 to 35 means 1.2 to 3.5.
        /// </summary>
        public int IninMax;
        public int GrowIninMin;
        public int GrowIninMax;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref GrowType);
            SheetSerialCommon.SerialInt32(ref memStream, ref IninMin);
            SheetSerialCommon.SerialInt32(ref memStream, ref IninMax);
            SheetSerialCommon.SerialInt32(ref memStream, ref GrowIninMin);
            SheetSerialCommon.SerialInt32(ref memStream, ref GrowIninMax);
        }
    }

    /// <summary>
    /// A magic pet (martial soul).
    /// </summary>
    public class DfnMagicPet : SheetDfn
    {
        /// <summary>
        /// The id, score limit and class are signed while MagicType is unsigned; changing a field's
        /// width or sign would misalign every later field.
        /// </summary>
        public int MagicPetId;
        public int ScoreLimit;
        public int MagicClass;
        public uint MagicType;
        public string MagicName;
        public string MagicActiveItem;
        public int MagicActiveItemNum;
        public string Fx;
        /// <summary>
        /// These two are plain strings in the stream; the gift level and breakthrough records below
        /// are not nested in this record.
        /// </summary>
        public string MagicPetGiftLevelUpTable;
        public string MagicPetGiftStrideLevel;
        public int LevelRate;
        /// <summary>
        /// EntityClient is a single nested record, read through SerialDfn after all number and
        /// string fields and before the property slot list.
        /// </summary>
        public DfnEntityClient EntityClient;
        public DfnMagicPetProperty[] MagicPetProperties;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref MagicPetId);
            SheetSerialCommon.SerialInt32(ref memStream, ref ScoreLimit);
            SheetSerialCommon.SerialInt32(ref memStream, ref MagicClass);
            SheetSerialCommon.SerialUInt32(ref memStream, ref MagicType);
            SheetSerialCommon.SerialString(ref memStream, ref MagicName, true);
            SheetSerialCommon.SerialString(ref memStream, ref MagicActiveItem, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref MagicActiveItemNum);
            SheetSerialCommon.SerialString(ref memStream, ref Fx, true);
            SheetSerialCommon.SerialString(ref memStream, ref MagicPetGiftLevelUpTable, true);
            SheetSerialCommon.SerialString(ref memStream, ref MagicPetGiftStrideLevel, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref LevelRate);
            SheetSerialCommon.SerialDfn<DfnEntityClient>(ref memStream, ref EntityClient);
            SheetSerialCommon.SerialList<DfnMagicPetProperty>(ref memStream, ref MagicPetProperties);
        }
    }

    /// <summary>
    /// A property slot of a magic pet.
    /// </summary>
    public class DfnMagicPetProperty : SheetDfn
    {
        /// <summary>
        /// Only the slot id is stored; the record carries no property value of its own.
        /// </summary>
        public int SlotID;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref SlotID);
        }
    }

    /// <summary>
    /// The gift levels of magic pets.
    /// </summary>
    public class DfnMagicPetGiftLevelUp : SheetDfn
    {
        /// <summary>
        /// Entries keep stream order, so a lookup by Level has to scan the list.
        /// </summary>
        public DfnMagicPetGiftLevelUpTable[] List;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnMagicPetGiftLevelUpTable>(ref memStream, ref List);
        }
    }

    /// <summary>
    /// One gift level and the experience it takes.
    /// </summary>
    public class DfnMagicPetGiftLevelUpTable : SheetDfn
    {
        public int Level;
        public int ExpLenth;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref Level);
            // Level and ExpLenth are both 32-bit signed values, two per entry.
            SheetSerialCommon.SerialInt32(ref memStream, ref ExpLenth);
        }
    }

    /// <summary>
    /// The gift breakthroughs of magic pets.
    /// </summary>
    public class DfnMagicPetGiftStride : SheetDfn
    {
        /// <summary>
        /// Breakthroughs keep stream order; nothing here indexes them by Level.
        /// </summary>
        public DfnMagicPetGiftStrideLevel[] List;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnMagicPetGiftStrideLevel>(ref memStream, ref List);
        }
    }

    /// <summary>
    /// One breakthrough: the item and count it costs, and the look it unlocks.
    /// </summary>
    public class DfnMagicPetGiftStrideLevel : SheetDfn
    {
        public int Level;
        public string StrideItem;
        public int CostNum;
        public string MagicEffect;
        public string SurfaceName;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            // Each breakthrough is Level, then the item and its count, then MagicEffect and
            // SurfaceName, in this order.
            SheetSerialCommon.SerialInt32(ref memStream, ref Level);
            SheetSerialCommon.SerialString(ref memStream, ref StrideItem, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref CostNum);
            SheetSerialCommon.SerialString(ref memStream, ref MagicEffect, true);
            SheetSerialCommon.SerialString(ref memStream, ref SurfaceName, true);
        }
    }
}
