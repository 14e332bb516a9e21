namespace T3Sheets
{
    /// <summary>
    /// The exchanges of the exchange table.
    /// </summary>
    public class DfnExchangeList : SheetDfn
    {
        public DfnExchange[] ExchangeList;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnExchange>(ref memStream, ref ExchangeList);
        }
    }

    /// <summary>
    /// What an item exchanges into: common debris items, or a number of special debris.
    /// </summary>
    public class DfnExchange : SheetDfn
    {
        public string ItemSheet;
        public string[] CommonDebris;
        public string SpecialDebrisSheet;
        public int SpecialDebrisCount;
        public int SpecialDebrisMinCount;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref ItemSheet, true);
            SheetSerialCommon.SerialList(ref memStream, ref CommonDebris);
            SheetSerialCommon.SerialString(ref memStream, ref SpecialDebrisSheet, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref SpecialDebrisCount);
            SheetSerialCommon.SerialInt32(ref memStream, ref SpecialDebrisMinCount);
        }
    }
}
