/*
 * Describes advancement entries. Each DfnXiuxianAdvanceDetail gives a level and line quality, the
 * items it requires as DfnXiuxianRequestItem entries (sheet name plus count), money and zhenqi
 * costs, an extra point value, an extra property value and an attribute type. Serial fills the
 * fields from the stream in a fixed order, and getters return them.
 */
using T3UI;
using T3Network;
using UnityEngine;
using Fx;
using Common;

namespace T3Sheets
{
    /// <summary>
    /// 修仙进阶的条目
    /// </summary>
    public class DfnXiuxianAdvanceDetail : SheetDfn
    {
        private uint _XiuxianLevel;
        private uint _LineQuality;
        private int _Request_money;
        private int _Request_zhenqi;
        private int _Extra_increment_point;
        private uint _Extra_incremnet_property;
        //对应修仙表名称对应数据类型改为 DfnXiuxianRequestItem 
        private DfnXiuxianRequestItem[] _XiuxianRequestItem;
        private int _AttributeType;

        /// <summary>
        /// The required-item list is read third, right after quality and before the money cost,
        /// although it is declared later. Level, quality and the extra property are read as UInt32,
        /// and the rest as Int32.
        /// </summary>
        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialUInt32(ref memStream, ref _XiuxianLevel);
            SheetSerialCommon.SerialUInt32(ref memStream, ref _LineQuality);
            SheetSerialCommon.SerialList(ref memStream, ref _XiuxianRequestItem);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Request_money);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Request_zhenqi);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Extra_increment_point);
            SheetSerialCommon.SerialUInt32(ref memStream, ref _Extra_incremnet_property);
            SheetSerialCommon.SerialInt32(ref memStream, ref _AttributeType);
        }
        public uint XiuxianLevel
        {
            get { return _XiuxianLevel; }
        }
        /// <summary>
        /// MyLineQuality exposes _LineQuality.
        /// </summary>
        public uint MyLineQuality
        {
            get { return _LineQuality; }
        }
 
        public int Request_money
        {
            get { return _Request_money; }
        }

        public int Request_zhenqi
        {
            get { return _Request_zhenqi; }
        }

        public int Extra_increment_point
        {
            get { return _Extra_increment_point; }
        }

        /// <summary>
        /// Extra_increment_property returns the field spelled _Extra_incremnet_property.
        /// </summary>
        public uint Extra_increment_property
        {
            get { return _Extra_incremnet_property; }
        }

        public DfnXiuxianRequestItem[] XiuxianRequestItem
        {
            get { return _XiuxianRequestItem; }
        }
        
		public int AttributeType
        {
            get { return _AttributeType; }
        }
    }

    /// <summary>
    /// 修仙进阶的条目
    /// </summary>
    public class DfnXiuxianRequestItem : SheetDfn
    {
        private string _Request_sheetname;
        //定义对应列名类型
        private int _Count;

        /// <summary>
        /// Sheet name first, then the Int32 count of that item.
        /// </summary>
        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref _Request_sheetname, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Count);           
        }
        public string Request_sheetname
        {
            get { return _Request_sheetname; }
        }
        public int Count
        {
            get { return _Count; }
        }
    }
}
