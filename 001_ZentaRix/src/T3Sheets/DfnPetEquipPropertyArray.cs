/*
 * Holds one property type, a ProFuc code and an int list of values per star, read in that order
 * from a MemStream.
 */
using System;
using T3DBTool;
using T3Network;
using T3Sheets;

namespace T3Sheets
{
	public class DfnPetEquipPropertyArray : SheetDfn
	{
        private UInt32 mPropertyType;
        private Int32 mProFuc;
        private int[] mStarValueArray;

		public DfnPetEquipPropertyArray()
			: base()
		{ }

		public override void Serial(ref MemStream memStream)
		{
            SheetSerialCommon.SerialUInt32(ref memStream, ref mPropertyType);
            SheetSerialCommon.SerialInt32(ref memStream, ref mProFuc);
            SheetSerialCommon.SerialList(ref memStream, ref mStarValueArray);
		}

        public UInt32 PropertyType { get { return mPropertyType; } }
        /// <summary>
        /// ValueArray exposes mStarValueArray under a different name.
        /// </summary>
        public Int32 [] ValueArray { get { return mStarValueArray; } }
        public Int32 ProFuc { get { return mProFuc; } }
	}
}
