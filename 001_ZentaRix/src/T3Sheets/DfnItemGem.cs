/*
 * Holds a gem row: its TGemType, level, target string, base type and an array of DfnProperty
 * entries. Serial handles them in that order over one MemStream, so moving any call shifts every
 * later field.
 */
namespace T3Sheets
{
    public class DfnItemGem : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            // The gem type comes back as a return value rather than through a ref. Casting through
            // int to Common.TGemType does not check the number, so a value outside the enum's
            // named members is stored as is.
            _GemType = (Common.TGemType)(int)SheetSerialCommon.SerialEnum(ref memStream);
            SheetSerialCommon.SerialInt32(ref memStream, ref _GemLevel);
            SheetSerialCommon.SerialString(ref memStream, ref _GemTarget);
            SheetSerialCommon.SerialInt32(ref memStream, ref _GemBaseType);
            SheetSerialCommon.SerialList<DfnProperty>(ref memStream, ref _GemProperty);
        }
        Common.TGemType _GemType;
        int _GemLevel;
        string _GemTarget;
        int _GemBaseType;
        DfnProperty[] _GemProperty;
        public Common.TGemType GemType
        {
            get
            {
                return _GemType;
            }
        }
        public int GemLevel
        {
            get
            {
                return _GemLevel;
            }
        }
        public string GemTarget
        {
            get
            {
                return _GemTarget;
            }
        }
        public int GemBaseType
        {
            get
            {
                return _GemBaseType;
            }
        }
        public DfnProperty[] GemProperty
        {
            get
            {
                return _GemProperty;
            }
        }
    }
}
