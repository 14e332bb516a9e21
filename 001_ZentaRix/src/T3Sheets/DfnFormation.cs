/*
 * Formation definition records read from a MemStream: a formation with its texts and sort weight,
 * its skills, and its levels, each level holding a bonus entry per position. Every record's Serial
 * hands its fields to SheetSerialCommon one at a time in a fixed order. The nested record types
 * are the element types of the generic list calls in their parent's Serial, so the stream nests
 * the formation, then its skills, then its levels with their units.
 */
namespace T3Sheets
{
    /// <summary>
    /// A formation: its texts, skills and one entry per level.
    /// </summary>
    public class DfnFormation : SheetDfn
    {
        public int ID;
        public string Name;
        public string Description;
        public string TypeDesc;
        public int SortWeight;
        public DfnSkillInfo[] SkillInfoList;
        public DfnLevelInfo[] LevelInfoList;

        /// <summary>
        /// The call order is the stream layout: moving, adding or dropping a call shifts every
        /// field read after it.
        /// </summary>
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref ID);
            SheetSerialCommon.SerialString(ref memStream, ref Name, true);
            SheetSerialCommon.SerialString(ref memStream, ref Description, true);
            SheetSerialCommon.SerialString(ref memStream, ref TypeDesc, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref SortWeight);
            SheetSerialCommon.SerialList<DfnSkillInfo>(ref memStream, ref SkillInfoList);
            // Levels come after skills, so the whole skill list comes before any level data in the
            // stream.
            SheetSerialCommon.SerialList<DfnLevelInfo>(ref memStream, ref LevelInfoList);
        }
    }

    /// <summary>
    /// A formation skill and how many active stars it needs.
    /// </summary>
    public class DfnSkillInfo : SheetDfn
    {
        public int ActiveStarNumber;
        public string SkillDescription;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref ActiveStarNumber);
            SheetSerialCommon.SerialString(ref memStream, ref SkillDescription, true);
        }
    }

    /// <summary>
    /// One formation level: its upgrade costs and the bonus of each position.
    /// </summary>
    public class DfnLevelInfo : SheetDfn
    {
        public int UnBoundMoney;
        public int ZhenQi;
        public int UpgradeLimit;
        /// <summary>
        /// One entry per formation position; nothing here checks that every level holds the same
        /// number of entries.
        /// </summary>
        public DfnUnitInfo[] UnitList;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref UnBoundMoney);
            SheetSerialCommon.SerialInt32(ref memStream, ref ZhenQi);
            SheetSerialCommon.SerialInt32(ref memStream, ref UpgradeLimit);
            SheetSerialCommon.SerialList<DfnUnitInfo>(ref memStream, ref UnitList);
        }
    }

    /// <summary>
    /// The attribute bonus of one formation position.
    /// </summary>
    public class DfnUnitInfo : SheetDfn
    {
        public int Constitution;
        public int Intelligence;
        public int Dexterity;
        public int Energy;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref Constitution);
            SheetSerialCommon.SerialInt32(ref memStream, ref Intelligence);
            SheetSerialCommon.SerialInt32(ref memStream, ref Dexterity);
            SheetSerialCommon.SerialInt32(ref memStream, ref Energy);
        }
    }
}
