/*
 * Holds one soul-star activation record: a soul-star type, the properties it grants and a group
 * id. Serial fills these from a MemStream in that order, and read-only getters return them.
 */
using System;
using T3DBTool;
using T3Network;
using T3Sheets;
using Common;
namespace T3Sheets
{
	public class ActiveProperty : SheetDfn
	{
        private SoulStarType _SoulType;
        private DfnProperty[] _Properties;
        private UInt32 _GroupId;

        public ActiveProperty() : base(){}

		public override void Serial(ref MemStream memStream)
		{
            // SerialEnum returns the value instead of taking a ref field, so the result is cast to
            // SoulStarType here.
            _SoulType = (SoulStarType)SheetSerialCommon.SerialEnum(ref memStream);
            SheetSerialCommon.SerialList(ref memStream, ref _Properties);
            SheetSerialCommon.SerialUInt32(ref memStream, ref _GroupId);
		}

        public SoulStarType SoulType { get { return _SoulType; } }
        public DfnProperty[] Properties { get { return _Properties; } }
        public UInt32 GroupId { get { return _GroupId; } }
	}
}
