/*
 * Top-level soul-star definition: an array of SoulStarPageDfn pages followed by two unsigned
 * values, TransNum and ReturnMat, read in that order.
 */
using System;
using T3DBTool;
using T3Network;
using T3Sheets;
namespace T3Sheets
{
	public class SoulStarDfn : SheetDfn
	{
        private SoulStarPageDfn[] _SoulPages;
        private UInt32 _TransNum;
        private UInt32 _ReturnMat;
        public SoulStarDfn():base()
		{ }

		public override void Serial(ref MemStream memStream)
		{
            // Each page reads its own item and ActiveProperty lists, so the two trailing values
            // come only after every page has been read.
            SheetSerialCommon.SerialList(ref memStream, ref _SoulPages);
            SheetSerialCommon.SerialUInt32(ref memStream, ref _TransNum);
            SheetSerialCommon.SerialUInt32(ref memStream, ref _ReturnMat);
		}

        public SoulStarPageDfn[] SoulPages { get { return _SoulPages; } }
        public UInt32 TransNum { get { return _TransNum; } }
        public UInt32 ReturnMat { get { return _ReturnMat; } }

	}
}
