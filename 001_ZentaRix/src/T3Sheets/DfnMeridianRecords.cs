using Common;

namespace T3Sheets
{
    /// <summary>
    /// A meridian: its pages and what upgrading it costs.
    /// </summary>
    public class SingleMeridianDfn : SheetDfn
    {
        public string CostItem;
        public int CostMoney;
        public MeridianPageDfn[] Pages;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref CostItem, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref CostMoney);
            SheetSerialCommon.SerialList<MeridianPageDfn>(ref memStream, ref Pages);
        }
    }

    /// <summary>
    /// A page of a meridian: its points and the properties activated by their classes.
    /// </summary>
    public class MeridianPageDfn : SheetDfn
    {
        public string Name;
        public MeridianItemDfn[] MeridianItems;
        public MeridianActivePropertyDfn[] ActiveProps;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref Name, true);
            SheetSerialCommon.SerialList<MeridianItemDfn>(ref memStream, ref MeridianItems);
            SheetSerialCommon.SerialList<MeridianActivePropertyDfn>(ref memStream, ref ActiveProps);
        }
    }

    /// <summary>
    /// A point of a meridian page: its slot, position and properties by class.
    /// </summary>
    public class MeridianItemDfn : SheetDfn
    {
        public uint SlotIndex;
        public float PosX;
        public float PosY;
        public MeridianPropertyDfn[] ItemProps;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialUInt32(ref memStream, ref SlotIndex);
            SheetSerialCommon.SerialDouble(ref memStream, ref EntitySheet.tempDouble);
            PosX = (float)EntitySheet.tempDouble;
            SheetSerialCommon.SerialDouble(ref memStream, ref EntitySheet.tempDouble);
            PosY = (float)EntitySheet.tempDouble;
            SheetSerialCommon.SerialList<MeridianPropertyDfn>(ref memStream, ref ItemProps);
        }
    }

    /// <summary>
    /// The properties of a meridian point at one class.
    /// </summary>
    public class MeridianPropertyDfn : SheetDfn
    {
        public MeridianClass Class;
        public int MaxExp;
        public int CostCount;
        public DfnProperty[] Props;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            Class = (MeridianClass)SheetSerialCommon.SerialEnum(ref memStream);
            SheetSerialCommon.SerialInt32(ref memStream, ref MaxExp);
            SheetSerialCommon.SerialInt32(ref memStream, ref CostCount);
            SheetSerialCommon.SerialList<DfnProperty>(ref memStream, ref Props);
        }
    }

    /// <summary>
    /// Properties activated when all points of a page reach a class.
    /// </summary>
    public class MeridianActivePropertyDfn : SheetDfn
    {
        public MeridianClass Class;
        public DfnProperty[] ActiveProps;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            Class = (MeridianClass)SheetSerialCommon.SerialEnum(ref memStream);
            SheetSerialCommon.SerialList<DfnProperty>(ref memStream, ref ActiveProps);
        }
    }
}
