/*
 * Groups the pet-equipment classes of one item with a money cost rate and the name of a cost
 * sheet, read in that order from a MemStream.
 */
using System;
using T3DBTool;
using T3Network;
using T3Sheets;

namespace T3Sheets
{
	public class DfnPetEquipItem : SheetDfn
	{
        private DfnPetEquipClass[] _DfnPetEqipClass;
        private UInt32 _CostMoneyRate;
        private string _CostMoneySheetName;

		public DfnPetEquipItem()
			: base()
		{ }

		public override void Serial(ref MemStream memStream)
		{
		    // The class list comes first in the stream, ahead of the unsigned rate and the sheet
		    // name.
		    SheetSerialCommon.SerialList(ref memStream, ref _DfnPetEqipClass);
            SheetSerialCommon.SerialUInt32(ref memStream, ref _CostMoneyRate);
            SheetSerialCommon.SerialString(ref memStream, ref _CostMoneySheetName, true);     
		}

        public DfnPetEquipClass[] DfnPetEqipClass { get { return _DfnPetEqipClass; } }
        public UInt32 CostMoneyRate { get { return _CostMoneyRate; } }
        public string CostMoneySheet { get { return _CostMoneySheetName; } }
	}
}
