/*
 * Defines one mount as a protobuf-net message that XmlSerializer can also handle: scalar fields
 * become XML attributes, and the nested rune, fashion, training and soul-star data become ordered
 * child elements. Each property only wraps a private field. The tag number in ProtoMember
 * identifies a field on the wire, so tags and data formats must match the peer that writes or
 * reads this message. PBMsgMountInfoResponse carries a list of these, and PBMsgRuneSlot and
 * PBMsgSoulStarInfo fill its nested fields.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
using LitJson;

namespace ZentaRix
{
    [XmlType(TypeName = "PBMsgMount")]
    [ProtoContract(Name = "PBMsgMount")]
    [Serializable]
    public class PBMsgMount : IExtensible
    {
        /// <summary>
        /// A uint with TwosComplement is written as a plain unsigned varint, so values up to 127
        /// take one byte.
        /// </summary>
        private uint _sheet_id;
        [XmlAttribute("sheet_id")]
        [DefaultValue(0L)]
        [ProtoMember(1, IsRequired = false, Name = "sheet_id", DataFormat = DataFormat.TwosComplement)]
        public uint sheet_id
        {
            get{ return this._sheet_id;}
            set{ this._sheet_id = value;}
        }
        /// <summary>
        /// ZigZag keeps small negative values short: -1 is written as varint 1 instead of ten
        /// bytes. A peer using another format would decode a different number.
        /// </summary>
        private int _level;
        [XmlAttribute("level")]
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = "level", DataFormat = DataFormat.ZigZag)]
        public int level
        {
            get{ return this._level;}
            set{ this._level = value;}
        }
        private int _exp;
        [XmlAttribute("exp")]
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired = false, Name = "exp", DataFormat = DataFormat.ZigZag)]
        public int exp
        {
            get{ return this._exp;}
            set{ this._exp = value;}
        }
        private uint _show_idx;
        [XmlAttribute("show_idx")]
        [DefaultValue(0L)]
        [ProtoMember(4, IsRequired = false, Name = "show_idx", DataFormat = DataFormat.TwosComplement)]
        public uint show_idx
        {
            get{ return this._show_idx;}
            set{ this._show_idx = value;}
        }
        /// <summary>
        /// Stays null when the message has no tag 5, so check it before reading
        /// rune_slot.rune_item.
        /// </summary>
        private PBMsgRuneSlot _rune_slot;
        [XmlElement("rune_slot", Order = 5)]
        [DefaultValue(null)]
        [ProtoMember(5, IsRequired = false, Name = "rune_slot", DataFormat = DataFormat.Default)]
        public PBMsgRuneSlot rune_slot
        {
            get{ return this._rune_slot;}
            set{ this._rune_slot = value;}
        }
        /// <summary>
        /// Starts as an empty list, so readers can loop over it without a null check. protobuf-net
        /// appends decoded entries to this list, and assigning null through the setter removes that
        /// guarantee.
        /// </summary>
        private List<PBMsgMountFashion> _mount_fashion = new List<PBMsgMountFashion>();
        [XmlElement("mount_fashion", Order = 6)]
        [ProtoMember(6, Name = "mount_fashion", DataFormat = DataFormat.Default)]
        public List<PBMsgMountFashion> mount_fashion
        {
            get{ return this._mount_fashion;}
            set{ this._mount_fashion = value;}
        }
        private int _battle_score;
        [XmlAttribute("battle_score")]
        [DefaultValue(0)]
        [ProtoMember(7, IsRequired = false, Name = "battle_score", DataFormat = DataFormat.ZigZag)]
        public int battle_score
        {
            get{ return this._battle_score;}
            set{ this._battle_score = value;}
        }
        private List<PBMsgMountLuck> _mount_train_info = new List<PBMsgMountLuck>();
        [XmlElement("mount_train_info", Order = 8)]
        [ProtoMember(8, Name = "mount_train_info", DataFormat = DataFormat.Default)]
        public List<PBMsgMountLuck> mount_train_info
        {
            get{ return this._mount_train_info;}
            set{ this._mount_train_info = value;}
        }
        private PBMsgSoulStarInfo _soul_star_info;
        [XmlElement("soul_star_info", Order = 9)]
        [DefaultValue(null)]
        [ProtoMember(9, IsRequired = false, Name = "soul_star_info", DataFormat = DataFormat.Default)]
        public PBMsgSoulStarInfo soul_star_info
        {
            get{ return this._soul_star_info;}
            set{ this._soul_star_info = value;}
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare, so a message that is decoded and
        /// written again keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// protobuf-net calls this explicit IExtensible hook. With createIfMissing false, it leaves
        /// extensionObject null when no unknown fields were read.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

}
