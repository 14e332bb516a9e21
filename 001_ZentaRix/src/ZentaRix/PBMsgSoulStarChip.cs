/*
 * Describes one soul-star chip entry: a direction, a remaining count and a chip sheet id.
 * PBMsgSoulStarInfo.soul_star_chip_list holds a list of these.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using LitJson;

namespace ZentaRix
{
    [XmlType(TypeName = "PBMsgSoulStarChip")]
    [ProtoContract(Name = "PBMsgSoulStarChip")]
    [Serializable]
    public class PBMsgSoulStarChip : IExtensible
    {
        /// <summary>
        /// Unsigned varint. Direction 0 is the default and is what an absent field reads as.
        /// </summary>
        private uint _soul_direction;
        [XmlAttribute("soul_direction")]
        [DefaultValue(0L)]
        [ProtoMember(1, IsRequired = false, Name = "soul_direction", DataFormat = DataFormat.TwosComplement)]
        public uint soul_direction
        {
            get{ return this._soul_direction;}
            set{ this._soul_direction = value;}
        }
        /// <summary>
        /// Signed and ZigZag-encoded, unlike the two unsigned fields beside it, so a negative count
        /// such as -1 is written as 1 and stays short.
        /// </summary>
        private int _left_num;
        [XmlAttribute("left_num")]
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = "left_num", DataFormat = DataFormat.ZigZag)]
        public int left_num
        {
            get{ return this._left_num;}
            set{ this._left_num = value;}
        }
        /// <summary>
        /// Plain unsigned varint, tag 3.
        /// </summary>
        private uint _chip_sheet;
        [XmlAttribute("chip_sheet")]
        [DefaultValue(0L)]
        [ProtoMember(3, IsRequired = false, Name = "chip_sheet", DataFormat = DataFormat.TwosComplement)]
        public uint chip_sheet
        {
            get{ return this._chip_sheet;}
            set{ this._chip_sheet = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

}
