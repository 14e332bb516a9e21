/*
 * One soul-star page: its SoulStarItemDfn slots, the ActiveProperty records tied to the page, then
 * a page id.
 */
using System;
using T3DBTool;
using T3Network;
using T3Sheets;
namespace T3Sheets
{
	public class SoulStarPageDfn : SheetDfn
	{
        private SoulStarItemDfn[] _SoulStarItem;
        private ActiveProperty[] _ActiveProperties;
        private UInt32 _PageId;

        public SoulStarPageDfn():base()
		{ }

		public override void Serial(ref MemStream memStream)
		{
            SheetSerialCommon.SerialList(ref memStream, ref _SoulStarItem);
            SheetSerialCommon.SerialList(ref memStream, ref _ActiveProperties);
            // The page id is read only after both nested lists, so it is available only once the
            // items and properties are fully read.
            SheetSerialCommon.SerialUInt32(ref memStream, ref _PageId);
		}

        public SoulStarItemDfn[] SoulStarItems { get { return _SoulStarItem; } }
        public ActiveProperty[] ActiveProperties { get { return _ActiveProperties; } }
        public UInt32 PageId { get { return _PageId; } }
	}
}
