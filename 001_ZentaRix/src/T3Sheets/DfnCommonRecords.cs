namespace T3Sheets
{
    /// <summary>
    /// A point or offset read as three doubles, x then y then z.
    /// </summary>
    public class DfnVector : SheetDfn
    {
        public double X;
        public double Y;
        public double Z;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialDouble(ref memStream, ref X);
            SheetSerialCommon.SerialDouble(ref memStream, ref Y);
            SheetSerialCommon.SerialDouble(ref memStream, ref Z);
        }
    }

    /// <summary>
    /// A reward: the item (its sheet name, possibly followed by ':' and more fields) and how many.
    /// </summary>
    public class DfnRewardItem : SheetDfn
    {
        public string Item;
        public int Count;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref Item, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref Count);
        }
    }

    /// <summary>
    /// A cost: the item or currency sheet name and how many of it.
    /// </summary>
    public class DfnCost : SheetDfn
    {
        public string Item;
        public int Count;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref Item, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref Count);
        }
    }

    /// <summary>
    /// An item spent on a mount or rune step: its sheet name and how many.
    /// </summary>
    public class DfnMountCostItem : SheetDfn
    {
        public string CostItemID;
        public uint CostNum;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref CostItemID, true);
            SheetSerialCommon.SerialUInt32(ref memStream, ref CostNum);
        }
    }
}
