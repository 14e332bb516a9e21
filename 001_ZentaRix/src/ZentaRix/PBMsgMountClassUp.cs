/*
 * Holds the request and response pair for a mount class-up. The request names a mount only by slot
 * id. The response echoes that slot and returns the resulting sheet id, active slot, fashions,
 * score, display index and rune slot, so the client can refresh its copy of that mount. Both are
 * protobuf-net contracts that XmlSerializer can also handle. Their tags are the wire identity, so
 * renaming a property is harmless but renumbering a tag is not.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
using LitJson;

namespace ZentaRix
{
    [XmlType(TypeName = "PBMsgMountClassUpRequest")]
    [ProtoContract(Name = "PBMsgMountClassUpRequest")]
    [Serializable]
    public class PBMsgMountClassUpRequest : IExtensible
    {
        /// <summary>
        /// Zero is both the default and what an unset field reads back as, so a request for slot 0
        /// looks the same on the wire as one with no slot.
        /// </summary>
        private int _mount_slotid;
        [XmlAttribute("mount_slotid")]
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = "mount_slotid", DataFormat = DataFormat.ZigZag)]
        public int mount_slotid
        {
            get{ return this._mount_slotid;}
            set{ this._mount_slotid = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }
    [XmlType(TypeName = "PBMsgMountClassUpResponse")]
    [ProtoContract(Name = "PBMsgMountClassUpResponse")]
    [Serializable]
    public class PBMsgMountClassUpResponse : IExtensible
    {
        /// <summary>
        /// Unlike the other ints, this uses TwosComplement: a negative code such as -1 is written
        /// as a ten-byte varint, and a positive one is written as a normal varint. Switching to
        /// ZigZag would make old peers misread every nonzero value.
        /// </summary>
        private int _ret_code;
        [XmlAttribute("ret_code")]
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = "ret_code", DataFormat = DataFormat.TwosComplement)]
        public int ret_code
        {
            get{ return this._ret_code;}
            set{ this._ret_code = value;}
        }
        private int _mount_slotid;
        [XmlAttribute("mount_slotid")]
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = "mount_slotid", DataFormat = DataFormat.ZigZag)]
        public int mount_slotid
        {
            get{ return this._mount_slotid;}
            set{ this._mount_slotid = value;}
        }
        private int _mount_sheetid;
        [XmlAttribute("mount_sheetid")]
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired = false, Name = "mount_sheetid", DataFormat = DataFormat.ZigZag)]
        public int mount_sheetid
        {
            get{ return this._mount_sheetid;}
            set{ this._mount_sheetid = value;}
        }
        private int _active_mount_slotid;
        [XmlAttribute("active_mount_slotid")]
        [DefaultValue(0)]
        [ProtoMember(4, IsRequired = false, Name = "active_mount_slotid", DataFormat = DataFormat.ZigZag)]
        public int active_mount_slotid
        {
            get{ return this._active_mount_slotid;}
            set{ this._active_mount_slotid = value;}
        }
        /// <summary>
        /// Declared before battle_score but given tag 6. protobuf-net writes fields in tag order,
        /// so declaration order does not affect the bytes. In XML, this element still sorts by its
        /// Order of 6.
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
        [ProtoMember(5, IsRequired = false, Name = "battle_score", DataFormat = DataFormat.ZigZag)]
        public int battle_score
        {
            get{ return this._battle_score;}
            set{ this._battle_score = value;}
        }
        /// <summary>
        /// Tag 7, although show_idx is tag 4 in PBMsgMount. Copying fields between the two types
        /// has to go through the properties, not the tag numbers.
        /// </summary>
        private uint _show_idx;
        [XmlAttribute("show_idx")]
        [DefaultValue(0L)]
        [ProtoMember(7, IsRequired = false, Name = "show_idx", DataFormat = DataFormat.TwosComplement)]
        public uint show_idx
        {
            get{ return this._show_idx;}
            set{ this._show_idx = value;}
        }
        /// <summary>
        /// Null unless tag 8 was present. The nested PBMsgRuneSlot carries the rune items and the
        /// open slot count.
        /// </summary>
        private PBMsgRuneSlot _rune_slot;
        [XmlElement("rune_slot", Order = 8)]
        [DefaultValue(null)]
        [ProtoMember(8, IsRequired = false, Name = "rune_slot", DataFormat = DataFormat.Default)]
        public PBMsgRuneSlot rune_slot
        {
            get{ return this._rune_slot;}
            set{ this._rune_slot = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

}
