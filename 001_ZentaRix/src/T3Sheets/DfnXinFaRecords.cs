/*
 * Heart method (XinFa) definitions read from a MemStream: slots with their role, type, icon and
 * the name of a level-up sheet, stages that open levels, and per-level costs. The enum fields come
 * from SerialEnum and are cast straight to ERole, XinFaType and TItemClass. Their position in the
 * stream therefore matters as much as that of the plain fields.
 */
using Common;

namespace T3Sheets
{
    /// <summary>
    /// A heart method slot.
    /// </summary>
    public class XinFaSlotDfn : SheetDfn
    {
        public uint SlotId;
        public ERole Role;
        public XinFaType Type;
        public string Atlas;
        public string Sprite;
        public double ConvertPara;
        public string LevelUpSheet;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialUInt32(ref memStream, ref SlotId);
            // The cast does not check the number, so a value outside ERole or XinFaType still
            // becomes an enum value with no named member.
            Role = (ERole)SheetSerialCommon.SerialEnum(ref memStream);
            Type = (XinFaType)SheetSerialCommon.SerialEnum(ref memStream);
            SheetSerialCommon.SerialString(ref memStream, ref Atlas, true);
            SheetSerialCommon.SerialString(ref memStream, ref Sprite, true);
            // ConvertPara is the only double in these records and is read with SerialDouble.
            SheetSerialCommon.SerialDouble(ref memStream, ref ConvertPara);
            SheetSerialCommon.SerialString(ref memStream, ref LevelUpSheet, true);
        }
    }

    /// <summary>
    /// A stage of heart method levels: its class and the levels it opens.
    /// </summary>
    public class XinFaStageDfn : SheetDfn
    {
        public TItemClass Class;
        public uint OpenMaxLevel;
        public int PlayerLevel;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            Class = (TItemClass)SheetSerialCommon.SerialEnum(ref memStream);
            SheetSerialCommon.SerialUInt32(ref memStream, ref OpenMaxLevel);
            SheetSerialCommon.SerialInt32(ref memStream, ref PlayerLevel);
        }
    }

    /// <summary>
    /// One heart method level: the experience it holds and the item and count that raise it.
    /// </summary>
    public class XinFaLevelUpItem : SheetDfn
    {
        public int Level;
        public uint MaxExp;
        public string CostSheet;
        public uint CostNum;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref Level);
            SheetSerialCommon.SerialUInt32(ref memStream, ref MaxExp);
            SheetSerialCommon.SerialString(ref memStream, ref CostSheet, true);
            SheetSerialCommon.SerialUInt32(ref memStream, ref CostNum);
        }
    }
}
