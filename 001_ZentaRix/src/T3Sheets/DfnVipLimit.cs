/*
 * VIP privilege records read from a MemStream: a table holding one DfnVipLimit per level, each
 * with its counts, limits and flags and a list of experience bonuses. Serial reads the counts as
 * numbers but reads the three flags as strings, turning each into a bool as soon as it is read.
 */
namespace T3Sheets
{
    /// <summary>
    /// The VIP privileges, one entry per VIP level starting at level 0.
    /// </summary>
    public class DfnVipLimitTable : SheetDfn
    {
        /// <summary>
        /// A lookup by VIP level needs a guard, because a level at or past Table.Length has no
        /// entry.
        /// </summary>
        public DfnVipLimit[] Table;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnVipLimit>(ref memStream, ref Table);
        }
    }

    /// <summary>
    /// The privileges of one VIP level.
    /// </summary>
    public class DfnVipLimit : SheetDfn
    {
        public string Description;
        public uint EnergyBuyTimes;
        public uint DungeonResetTimes;
        public uint ShopRefreshTimes;
        public uint ExtraCradTimes;
        public uint FormationCoef;
        public uint GainHonorTimes;
        public uint KunLunUseTimes;
        /// <summary>
        /// PetEatTimes is the one signed count among the unsigned ones and is read with SerialInt32
        /// to match.
        /// </summary>
        public int PetEatTimes;
        public uint GetEnergyValue;
        public uint GiveEnergyValue;
        public uint TeamPvETimes;
        public uint TowerBuyTimes;
        public uint GoldenBagTotalTimes;
        public uint GoldenBagFreeTimes;
        public bool AskForTeammates;
        public bool BuyPVETimes;
        public bool BuyChallengeTimes;
        public string VIPLoginGift;
        public DfnExpAdd[] ExpAddArray;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref Description, true);
            SheetSerialCommon.SerialUInt32(ref memStream, ref EnergyBuyTimes);
            SheetSerialCommon.SerialUInt32(ref memStream, ref DungeonResetTimes);
            SheetSerialCommon.SerialUInt32(ref memStream, ref ShopRefreshTimes);
            SheetSerialCommon.SerialUInt32(ref memStream, ref ExtraCradTimes);
            SheetSerialCommon.SerialUInt32(ref memStream, ref FormationCoef);
            SheetSerialCommon.SerialUInt32(ref memStream, ref GainHonorTimes);
            SheetSerialCommon.SerialUInt32(ref memStream, ref KunLunUseTimes);
            SheetSerialCommon.SerialInt32(ref memStream, ref PetEatTimes);
            SheetSerialCommon.SerialUInt32(ref memStream, ref GetEnergyValue);
            SheetSerialCommon.SerialUInt32(ref memStream, ref GiveEnergyValue);
            SheetSerialCommon.SerialUInt32(ref memStream, ref TeamPvETimes);
            SheetSerialCommon.SerialUInt32(ref memStream, ref TowerBuyTimes);
            SheetSerialCommon.SerialUInt32(ref memStream, ref GoldenBagTotalTimes);
            SheetSerialCommon.SerialUInt32(ref memStream, ref GoldenBagFreeTimes);
            // The three flags travel as strings through the shared static EntitySheet.tempStr.
            // Each is converted before the next read overwrites it, so these pairs must stay
            // together and in order. Only the exact text "true" gives true; "True", null or any
            // other text gives false.
            SheetSerialCommon.SerialString(ref memStream, ref EntitySheet.tempStr, true);
            AskForTeammates = EntitySheet.tempStr == "true";
            SheetSerialCommon.SerialString(ref memStream, ref EntitySheet.tempStr, true);
            BuyPVETimes = EntitySheet.tempStr == "true";
            SheetSerialCommon.SerialString(ref memStream, ref EntitySheet.tempStr, true);
            BuyChallengeTimes = EntitySheet.tempStr == "true";
            SheetSerialCommon.SerialString(ref memStream, ref VIPLoginGift, true);
            SheetSerialCommon.SerialList<DfnExpAdd>(ref memStream, ref ExpAddArray);
        }
    }

    /// <summary>
    /// Experience bonus of one experience type, in percent.
    /// </summary>
    public class DfnExpAdd : SheetDfn
    {
        /// <summary>
        /// ExpBonus is in percent, so 20 adds a fifth of the base experience.
        /// </summary>
        public int ExpBonus;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref ExpBonus);
        }
    }
}
