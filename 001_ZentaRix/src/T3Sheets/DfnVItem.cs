using Common;

namespace T3Sheets
{
    /// <summary>
    /// The consume records of the store table.
    /// </summary>
    public class DfnVItemTable : SheetDfn
    {
        public DfnVItemRecord[] List;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnVItemRecord>(ref memStream, ref List);
        }
    }

    /// <summary>
    /// One store function and what it consumes.
    /// </summary>
    public class DfnVItemRecord : SheetDfn
    {
        public int ConsumeFunction;
        public DfnVItem Vitem;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref ConsumeFunction);
            SheetSerialCommon.SerialDfn<DfnVItem>(ref memStream, ref Vitem);
        }
    }

    /// <summary>
    /// The main consume and the ones that may replace it.
    /// </summary>
    public class DfnVItem : SheetDfn
    {
        public DfnConsume MainConsume;
        public DfnConsume[] ReplaceConsume;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialDfn<DfnConsume>(ref memStream, ref MainConsume);
            SheetSerialCommon.SerialList<DfnConsume>(ref memStream, ref ReplaceConsume);
        }
    }

    /// <summary>
    /// One consume: its kind (TConsumeType value) and whether it asks for confirmation ("true").
    /// </summary>
    public class DfnConsume : SheetDfn
    {
        public uint ConsumeType;
        public string Confirm;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialUInt32(ref memStream, ref ConsumeType);
            SheetSerialCommon.SerialString(ref memStream, ref Confirm, true);
        }
    }
}
