namespace T3Sheets
{
    /// <summary>
    /// Soul star upgrades: the chip item, its cost factor and one entry per level.
    /// </summary>
    public class SoulStarLevelUpDfn : SheetDfn
    {
        public string ChipSheet;
        public uint ChipNum;
        public uint CostCoe;
        public SoulStarLevelUpItemDfn[] LevelUpList;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref ChipSheet, true);
            SheetSerialCommon.SerialUInt32(ref memStream, ref ChipNum);
            SheetSerialCommon.SerialUInt32(ref memStream, ref CostCoe);
            SheetSerialCommon.SerialList<SoulStarLevelUpItemDfn>(ref memStream, ref LevelUpList);
        }
    }

    /// <summary>
    /// One soul star level: the next soul item and how many chips it takes.
    /// </summary>
    public class SoulStarLevelUpItemDfn : SheetDfn
    {
        public string NxtSoulSheet;
        public uint NeedNum;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref NxtSoulSheet, true);
            SheetSerialCommon.SerialUInt32(ref memStream, ref NeedNum);
        }
    }
}
