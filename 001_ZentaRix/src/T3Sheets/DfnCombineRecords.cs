/*
 * Defines the combine recipe sheet records. DfnCombineDesigner2 reads a recipe's id, its target
 * item and item classes, level, weight and role, designer texts, legacy item, money type and cost.
 * Last it reads a list of DfnCombineMaterial entries, each holding an item name and a count.
 */
using Common;

namespace T3Sheets
{
    /// <summary>
    /// A combine recipe: its target, designer, materials and cost.
    /// </summary>
    public class DfnCombineDesigner2 : SheetDfn
    {
        public int ID;
        public string Target;
        public TItemClass TargetClass;
        public TChildItemClass TargetChildClass;
        public int TargetLevel;
        public int TargetWeight;
        public uint TargetRole;
        public string Designer;
        public string DesignerName;
        public string DesignerType;
        public string Legacyitem;
        public string CostMoneyType;
        public int Cost;
        public DfnCombineMaterial[] MaterialList;

        /// <summary>
        /// Fields are read in declaration order, and the material list comes last, after the cost.
        /// </summary>
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref ID);
            SheetSerialCommon.SerialString(ref memStream, ref Target, true);
            // The two item classes are not filled by ref. SerialEnum returns the raw value, which
            // is cast to TItemClass and TChildItemClass, so a value with no matching enum member
            // is still stored.
            TargetClass = (TItemClass)SheetSerialCommon.SerialEnum(ref memStream);
            TargetChildClass = (TChildItemClass)SheetSerialCommon.SerialEnum(ref memStream);
            SheetSerialCommon.SerialInt32(ref memStream, ref TargetLevel);
            SheetSerialCommon.SerialInt32(ref memStream, ref TargetWeight);
            SheetSerialCommon.SerialUInt32(ref memStream, ref TargetRole);
            SheetSerialCommon.SerialString(ref memStream, ref Designer, true);
            SheetSerialCommon.SerialString(ref memStream, ref DesignerName, true);
            SheetSerialCommon.SerialString(ref memStream, ref DesignerType, true);
            SheetSerialCommon.SerialString(ref memStream, ref Legacyitem, true);
            SheetSerialCommon.SerialString(ref memStream, ref CostMoneyType, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref Cost);
            SheetSerialCommon.SerialList<DfnCombineMaterial>(ref memStream, ref MaterialList);
        }
    }

    /// <summary>
    /// A material of a combine recipe: its item sheet and how many.
    /// </summary>
    public class DfnCombineMaterial : SheetDfn
    {
        public string _Material;
        public int _Count;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            // Within each material, the name is read before the count.
            SheetSerialCommon.SerialString(ref memStream, ref _Material, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Count);
        }
    }
}
