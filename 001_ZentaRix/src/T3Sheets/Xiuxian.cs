/*
 * Defines the xiuxian rows. Three container rows, DfnXiuxian, DfnXiuxianLevelReq and
 * DfnXiuxianAdvance, each hold only one array of detail rows that Serial moves through the
 * MemStream. DfnxiuxianDetail carries ten mixed int and uint values. DfnXiuxianLevelReqDetail
 * pairs a xiuxian level with a required level.
 */
namespace T3Sheets
{
    public class DfnXiuxian : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnxiuxianDetail>(ref memStream, ref _xiuxianDetail);
        }
        DfnxiuxianDetail[] _xiuxianDetail;
        public DfnxiuxianDetail[] XiuxianDetail
        {
            get { return _xiuxianDetail; }
        }
    }

    /// <summary>
    /// One detail row of ten values; each getter returns its field unchanged.
    /// </summary>
    public class DfnxiuxianDetail : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            // The order is Request_zhenqi, Request_money, Line_quality, Xiuxian_level,
            // Xiuxian_point, Increment_property, Increment_point, All_attribute, Cut_down_time,
            // AttributeType. Line_quality, Xiuxian_level and Increment_property go through
            // SerialUInt32, so reordering calls can also swap signed and unsigned reads.
            SheetSerialCommon.SerialInt32(ref memStream, ref _Request_zhenqi);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Request_money);
            SheetSerialCommon.SerialUInt32(ref memStream, ref _Line_quality);
            SheetSerialCommon.SerialUInt32(ref memStream, ref _Xiuxian_level);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Xiuxian_point);
            SheetSerialCommon.SerialUInt32(ref memStream,ref _Increment_property);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Increment_point);
            SheetSerialCommon.SerialInt32(ref memStream, ref _All_attribute);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Cut_down_time);
            SheetSerialCommon.SerialInt32(ref memStream, ref _AttributeType);
        }
        int _Request_zhenqi;
        int _Request_money;
        uint _Line_quality;
        uint _Xiuxian_level;
        int _Xiuxian_point;
        uint _Increment_property;
        int _Increment_point;
        int _All_attribute;
        int _Cut_down_time;
        int _AttributeType;

        public int Request_zhenqi { get { return _Request_zhenqi; } }
        /// <summary>
        /// Named Request_monty, but it returns _Request_money, the second value Serial reads.
        /// </summary>
        public int Request_monty { get { return _Request_money; } }
        public uint Line_quality { get { return _Line_quality; } }
        public uint Xiuxian_level { get { return _Xiuxian_level; } }
        public int Xiuxian_point { get { return _Xiuxian_point; } }
        public uint Increment_property { get { return _Increment_property; } }
        public int Increment_point { get { return _Increment_point; } }
        public int All_attribute { get { return _All_attribute; } }
        public int Cut_down_time { get { return _Cut_down_time; } }
        public int AttributeType { get { return _AttributeType; } } //1-力量 2-精神 3-体魄
    }

    /// <summary>
    /// Container row whose whole layout is one list of DfnXiuxianLevelReqDetail.
    /// </summary>
    public class DfnXiuxianLevelReq : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnXiuxianLevelReqDetail>(ref memStream, ref _XiuxianReqDetail);
        }
        DfnXiuxianLevelReqDetail[] _XiuxianReqDetail;
        public DfnXiuxianLevelReqDetail[] XiuxianReqDetail
        {
            get { return _XiuxianReqDetail; }
        }
    }

    public class DfnXiuxianLevelReqDetail : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            // XiuxianLevel is read first and RequestLevel second.
            SheetSerialCommon.SerialInt32(ref memStream, ref _XiuxianLevel);
            SheetSerialCommon.SerialInt32(ref memStream, ref _RequestLevel);
        }
        int _XiuxianLevel;
        int _RequestLevel;
        public int XiuxianLevel
        {
            get { return _XiuxianLevel; }
        }

        /// <summary>
        /// Named RequestLeve; it returns _RequestLevel, the second value of the row.
        /// </summary>
        public int RequestLeve
        {
            get { return _RequestLevel; }
        }
    }

    /// <summary>
    /// Container row whose whole layout is one list of DfnXiuxianAdvanceDetail.
    /// </summary>
    public class DfnXiuxianAdvance:SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnXiuxianAdvanceDetail>(ref memStream, ref _DfnXiuxianAdvanceDetail);
        }
        DfnXiuxianAdvanceDetail[] _DfnXiuxianAdvanceDetail;
        public DfnXiuxianAdvanceDetail[] XiuxianAdvanceDetail
        {
            get { return _DfnXiuxianAdvanceDetail; }
        }
    }
}
