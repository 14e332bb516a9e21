namespace T3Sheets
{
    /// <summary>
    /// Inspire (buff purchase) settings of every dungeon.
    /// </summary>
    public class DfnInspireList : SheetDfn
    {
        public DfnDungeonInspire[] InspireList;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnDungeonInspire>(ref memStream, ref InspireList);
        }
    }

    /// <summary>
    /// The inspire levels of one dungeon, by dungeon name.
    /// </summary>
    public class DfnDungeonInspire : SheetDfn
    {
        public string DgName;
        public DfnInspire[] InspireInfoList;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref DgName, true);
            SheetSerialCommon.SerialList<DfnInspire>(ref memStream, ref InspireInfoList);
        }
    }

    /// <summary>
    /// One inspire level: its text and price.
    /// </summary>
    public class DfnInspire : SheetDfn
    {
        public string Description;
        public string MoneyType;
        public int MoneyPrice;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref Description, true);
            SheetSerialCommon.SerialString(ref memStream, ref MoneyType, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref MoneyPrice);
        }
    }
}
