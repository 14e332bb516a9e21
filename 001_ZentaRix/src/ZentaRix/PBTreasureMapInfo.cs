/*
 * Defines the treasure map message as a protobuf-net contract that is also mapped for
 * XmlSerializer, with one wrapped field per wire tag from 1 to 8. The signed integers use ZigZag
 * and the unsigned ones plain varints. Values equal to their DefaultValue are omitted on write,
 * and unknown tags are kept in the extension object. The tag numbers must stay fixed for stored or
 * sent data to decode.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;
namespace ZentaRix
{
    /// <summary>
    /// 宝藏地图
    /// </summary>
    [Serializable, XmlType(TypeName = "PBTreasureMapInfo"), ProtoContract(Name = @"PBTreasureMapInfo")]
    public class PBTreasureMapInfo : IExtensible
    {
        /// <summary>
        /// A uint written as a plain varint; 0 is the default and is omitted.
        /// </summary>
        private uint _map_id;
        [XmlAttribute("map_id")]
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name = @"map_id", DataFormat = DataFormat.TwosComplement)]
        public uint map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }

        /// <summary>
        /// Coordinates are signed and ZigZag encoded, so x = -5 is written as 9 in one byte rather
        /// than as a ten-byte varint.
        /// </summary>
        private int _coordinate_x;
        [XmlAttribute("coordinate_x")]
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"coordinate_x", DataFormat = DataFormat.ZigZag)]
        public int coordinate_x
        {
            get { return _coordinate_x; }
            set { _coordinate_x = value; }
        }

        private int _coordinate_y;
        [XmlAttribute("coordinate_y")]
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"coordinate_y", DataFormat = DataFormat.ZigZag)]
        public int coordinate_y
        {
            get { return _coordinate_y; }
            set { _coordinate_y = value; }
        }

        /// <summary>
        /// Initialized to empty so that a missing tag 4 reads as empty, not null; empty also equals
        /// the default and is not written.
        /// </summary>
        private string _map_name = string.Empty;
        [XmlAttribute("map_name")]
        [DefaultValue("")]
        [ProtoMember(4, IsRequired = false, Name = @"map_name", DataFormat = DataFormat.Default)]
        public string map_name
        {
            get { return _map_name; }
            set { _map_name = value; }
        }

        /// <summary>
        /// Signed here, unlike the uint level on the pet item, so it uses ZigZag.
        /// </summary>
        private int _level;
        [XmlAttribute("level")]
        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"level", DataFormat = DataFormat.ZigZag)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        private uint _dataset_sheet_id;
        [XmlAttribute("dataset_sheet_id")]
        [DefaultValue(default(uint))]
        [ProtoMember(6, IsRequired = false, Name = @"dataset_sheet_id", DataFormat = DataFormat.TwosComplement)]
        public uint dataset_sheet_id
        {
            get { return _dataset_sheet_id; }
            set { _dataset_sheet_id = value; }
        }

        /// <summary>
        /// ZigZag encoded as well, so any negative type value still stays short on the wire.
        /// </summary>
        private int _treasuremap_type;
        [XmlAttribute("treasuremap_type")]
        [DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name = @"treasuremap_type", DataFormat = DataFormat.ZigZag)]
        public int treasuremap_type
        {
            get { return _treasuremap_type; }
            set { _treasuremap_type = value; }
        }

        private int _camp_id;
        [XmlAttribute("camp_id")]
        [DefaultValue(default(int))]
        [ProtoMember(8, IsRequired = false, Name = @"camp_id", DataFormat = DataFormat.ZigZag)]
        public int camp_id
        {
            get { return _camp_id; }
            set { _camp_id = value; }
        }
        /// <summary>
        /// Lazily holds unrecognized fields so that re-serializing this object writes them back
        /// out.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
