/*
 * Holds the array of DfnPetEquipItem entries read by one SerialList call; DfnPetEquipItemArray
 * returns that array as read.
 */
using T3DBTool;
using T3Network;
using T3Sheets;

namespace T3Sheets
{
    public class DfnPetEquip : SheetDfn
    {
        private DfnPetEquipItem[] _DfnPetEquipItem;
        public DfnPetEquip()
            : base()
        { 

		}

		public override void Serial(ref MemStream memStream)
		{
            SheetSerialCommon.SerialList(ref memStream, ref _DfnPetEquipItem);
		}

        public DfnPetEquipItem[] DfnPetEquipItemArray { get { return _DfnPetEquipItem; } }
      
	}
}
