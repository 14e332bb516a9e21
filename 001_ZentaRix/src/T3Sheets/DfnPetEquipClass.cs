/*
 * Describes one pet-equipment class: its number, per-star property arrays, an equipment sheet
 * name, the pet level needed, material costs and a total star count. Serial reads all six fields
 * in that order from a MemStream.
 */
using System;
using T3DBTool;
using T3Network;
using T3Sheets;

namespace T3Sheets
{
	public class DfnPetEquipClass : SheetDfn
	{
        
        private Int32 _ClassNum;
        private DfnPetEquipPropertyArray[] _StarArray;
        private string _EquipSheetName;
        private UInt32 _NeedPetLevel;
        private DfnPetEquipMaterialCost[] _MaterialCostArray;
        private Int32 _StarTotalNum;

        public DfnPetEquipClass():base(){}

		public override void Serial(ref MemStream memStream)
		{
            SheetSerialCommon.SerialInt32(ref memStream, ref _ClassNum);
            // Each DfnPetEquipPropertyArray here carries a property type and its own list of
            // values per star.
            SheetSerialCommon.SerialList(ref memStream, ref _StarArray);
            SheetSerialCommon.SerialString(ref memStream, ref _EquipSheetName, true);
            SheetSerialCommon.SerialUInt32(ref memStream, ref _NeedPetLevel);
            SheetSerialCommon.SerialList(ref memStream, ref _MaterialCostArray);
		    // The star total is read last, after the cost list; it is stored as read rather than
		    // derived from any array length.
		    SheetSerialCommon.SerialInt32(ref memStream, ref _StarTotalNum);
		}

        public Int32 ClassNum { get { return _ClassNum; } }
        public DfnPetEquipPropertyArray[] DfnStarArray { get { return _StarArray; } }
        public string EquipSheetName { get { return _EquipSheetName; } }
        public UInt32 NeedPetLevel { get { return _NeedPetLevel; } }
        public DfnPetEquipMaterialCost[] MaterialCostArray { get { return _MaterialCostArray; } }
        public Int32 StarTotalNum { get { return _StarTotalNum; } }
	}
}
