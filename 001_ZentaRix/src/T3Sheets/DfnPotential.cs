/*
 * Describes one potential class: its class number, cost items, the attributes it offers, a value
 * for moving up a class and a random value. These are read in that order from a MemStream;
 * DfnPotentialFeed holds an array of them.
 */
using System;
using T3DBTool;
using T3Network;
using T3Sheets;

namespace T3Sheets
{
	public class DfnPotential : SheetDfn
	{
        private Int32 _PotentialClass;
        private DfnCost[] _CostItem;
        private DfnPotentialAttr[] _PotentialAttr;
        private Int32 _UpClassValue;
        private Int32 _RandomPro;
        public DfnPotential()
			: base()
		{ }

		public override void Serial(ref MemStream memStream)
		{
            SheetSerialCommon.SerialInt32(ref memStream, ref _PotentialClass);
            // Two lists are read back to back, DfnCost and then DfnPotentialAttr, between the
            // leading int and the two trailing ints.
            SheetSerialCommon.SerialList(ref memStream, ref _CostItem);
            SheetSerialCommon.SerialList(ref memStream, ref _PotentialAttr);
            SheetSerialCommon.SerialInt32(ref memStream, ref _UpClassValue);
            SheetSerialCommon.SerialInt32(ref memStream, ref _RandomPro);
		}

        public Int32 PotentialClass { get { return _PotentialClass; } }
        public DfnCost[] CostItem { get { return _CostItem; } }
        public DfnPotentialAttr[] PotentialAttr { get { return _PotentialAttr; } }
        public Int32 UpClassValue { get { return _UpClassValue; } }
        public Int32 RandomPro { get { return _RandomPro; } }

	}
}
