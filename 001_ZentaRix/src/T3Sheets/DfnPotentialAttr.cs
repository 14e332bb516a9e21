/*
 * One potential attribute: a property type, a ProFuc code, a value and a factor, read as one
 * unsigned and three signed ints from a MemStream.
 */
using System;
using T3DBTool;
using T3Network;
using T3Sheets;
namespace T3Sheets
{
	public class DfnPotentialAttr : SheetDfn
	{
        private UInt32 mPropertyType;
        private Int32  mProFuc;
        private Int32 mValue;
        private Int32 mFactor;

		public DfnPotentialAttr()
			: base()
		{ }

		public override void Serial(ref MemStream memStream)
		{
            // The property type is read as unsigned and the other three as signed, in the order
            // they are declared.
            SheetSerialCommon.SerialUInt32(ref memStream, ref mPropertyType);
            SheetSerialCommon.SerialInt32(ref memStream, ref mProFuc);
            SheetSerialCommon.SerialInt32(ref memStream, ref mValue);
            SheetSerialCommon.SerialInt32(ref memStream, ref mFactor);
		}

        public UInt32 PropertyType { get { return mPropertyType; } }
        public Int32 Value { get { return mValue; } }
        public Int32 ProFuc { get { return mProFuc; } }
        public Int32 Factor { get { return mFactor; } }
	}
}
