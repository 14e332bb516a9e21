/*
 * Groups three arrays of DfnEquipSuit records, each filled by its own SerialList call on the same
 * MemStream.
 */
using T3DBTool;
using T3Network;
using T3Sheets;
namespace T3Sheets
{
    public class DfnEquipWholeSuit : SheetDfn
    {
        private DfnEquipSuit[] _EquipSuitArray;
        private DfnEquipSuit[] _EquipSuitQArray;
        private DfnEquipSuit[] _PetEquipSuitArray;
        public DfnEquipWholeSuit():base(){}

		public override void Serial(ref MemStream memStream)
		{
            // The three lists are read back to back: _EquipSuitArray, then _EquipSuitQArray, then
            // _PetEquipSuitArray. Their order must match the stream.
            SheetSerialCommon.SerialList(ref memStream, ref _EquipSuitArray);
            SheetSerialCommon.SerialList(ref memStream, ref _EquipSuitQArray);
            SheetSerialCommon.SerialList(ref memStream, ref _PetEquipSuitArray);
		}

        public DfnEquipSuit[] equipSuitArray { get { return _EquipSuitArray; } }
        public DfnEquipSuit[] equipSuitQArray { get { return _EquipSuitQArray; } }
        public DfnEquipSuit[] PetEquipSuitArray { get { return _PetEquipSuitArray; } }
	}
}
