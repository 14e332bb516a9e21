/*
 * Places one soul-star slot: a direction, X and Y position, slot, unlock and group ids, and an
 * atlas name and icon name. Serial reads them in that sequence from a MemStream, and read-only
 * getters expose them.
 */
using System;
using T3DBTool;
using T3Network;
using T3Sheets;
using Common;
namespace T3Sheets
{
	public class SoulStarItemDfn : SheetDfn
	{
        private SoulStarDir _Dir;
        private double  _PosX;
        private double  _PosY;

        private UInt32 _SlotID;
        private UInt32 _UnlockId;
        private UInt32 _GroupID;

        private string _TypeAtlas;
        private string _TypeIcon;

        public SoulStarItemDfn() : base(){}

		public override void Serial(ref MemStream memStream)
		{
            // SerialEnum returns the direction as a value, which is cast to SoulStarDir.
            _Dir = (SoulStarDir)SheetSerialCommon.SerialEnum(ref memStream);
            SheetSerialCommon.SerialDouble(ref memStream, ref _PosX);
            SheetSerialCommon.SerialDouble(ref memStream, ref _PosY);
            // The three unsigned ids are read one after another, following the two double
            // coordinates.
            SheetSerialCommon.SerialUInt32(ref memStream, ref _SlotID);
            SheetSerialCommon.SerialUInt32(ref memStream, ref _UnlockId);
            SheetSerialCommon.SerialUInt32(ref memStream, ref _GroupID);
            // The atlas name is read before the icon name, while the getters list TypeIcon first.
            SheetSerialCommon.SerialString(ref memStream, ref _TypeAtlas, true);
            SheetSerialCommon.SerialString(ref memStream, ref _TypeIcon, true);
		}

        public SoulStarDir Dir { get { return _Dir; } }
        public double PosX{ get { return _PosX; } }
        public double PosY { get { return _PosY; } }
        public UInt32 SlotID { get { return _SlotID; } }
        public UInt32 GroupID { get { return _GroupID; } }
        public string TypeIcon { get { return _TypeIcon; } }
        public string TypeAtlas { get { return _TypeAtlas; } }
	}
}
