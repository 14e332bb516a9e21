/*
 * Mount definition records read from a MemStream: a mount with the names of its level-up and
 * class-up tables and a list of looks, each look carrying a bone map, plus separate per-level and
 * per-class-step records. Each Serial passes its fields to SheetSerialCommon in declaration order.
 * It nests the look list in the mount and, inside each look, a single DfnBodyToBone record.
 */
namespace T3Sheets
{
    /// <summary>
    /// A mount: its tables and looks.
    /// </summary>
    public class DfnMount : SheetDfn
    {
        public string Name;
        public uint MountType;
        public uint ClassType;
        public string LevelUpTable;
        public string ClassUpTable;
        public DfnMountShow[] MountShowList;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref Name, true);
            SheetSerialCommon.SerialUInt32(ref memStream, ref MountType);
            SheetSerialCommon.SerialUInt32(ref memStream, ref ClassType);
            SheetSerialCommon.SerialString(ref memStream, ref LevelUpTable, true);
            SheetSerialCommon.SerialString(ref memStream, ref ClassUpTable, true);
            // The look list is the last field, so a mount's looks follow all of its number and
            // string fields in the stream.
            SheetSerialCommon.SerialList<DfnMountShow>(ref memStream, ref MountShowList);
        }
    }

    /// <summary>
    /// A look of a mount, with its bone map.
    /// </summary>
    public class DfnMountShow : SheetDfn
    {
        public string Name;
        public uint ShowType;
        public string IconAtlas;
        public string Icon;
        public int FashionClass;
        public DfnBodyToBone Localisation;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref Name, true);
            SheetSerialCommon.SerialUInt32(ref memStream, ref ShowType);
            SheetSerialCommon.SerialString(ref memStream, ref IconAtlas, true);
            SheetSerialCommon.SerialString(ref memStream, ref Icon, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref FashionClass);
            // Localisation is a single nested record read through SerialDfn rather than a list,
            // and it comes last in each look.
            SheetSerialCommon.SerialDfn<DfnBodyToBone>(ref memStream, ref Localisation);
        }
    }

    /// <summary>
    /// One mount level: the experience to the next, its speed and its properties.
    /// </summary>
    public class DfnMountLevelUpInfo : SheetDfn
    {
        public int Level;
        public int LevelUpExp;
        public int Speed;
        public DfnProperty[] Properties;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref Level);
            SheetSerialCommon.SerialInt32(ref memStream, ref LevelUpExp);
            SheetSerialCommon.SerialInt32(ref memStream, ref Speed);
            // Properties close each level record; Level is stored in the record itself rather than
            // implied by its position in a list.
            SheetSerialCommon.SerialList<DfnProperty>(ref memStream, ref Properties);
        }
    }

    /// <summary>
    /// One mount class step: what it costs and its properties.
    /// </summary>
    public class DfnMountClassUpInfo : SheetDfn
    {
        public uint ClassType;
        public DfnMountCostItem[] CostItems;
        public DfnProperty[] Properties;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            // Cost items come before properties; swapping the two calls would read one list's data
            // as the other's.
            SheetSerialCommon.SerialUInt32(ref memStream, ref ClassType);
            SheetSerialCommon.SerialList<DfnMountCostItem>(ref memStream, ref CostItems);
            SheetSerialCommon.SerialList<DfnProperty>(ref memStream, ref Properties);
        }
    }
}
