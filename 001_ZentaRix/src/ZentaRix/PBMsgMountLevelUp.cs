/*
 * Holds the request and response pair for a mount level-up. The request gives the mount's slot id
 * and the item slots to spend. The response returns the new level, exp and battle score for that
 * slot, with ret_code as the status. Both classes wrap private fields behind protobuf-net and XML
 * attributes. The tag numbers and data formats are what a peer must share.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
using LitJson;

namespace ZentaRix
{
    [XmlType(TypeName = "PBMsgMountLevelUpRequest")]
    [ProtoContract(Name = "PBMsgMountLevelUpRequest")]
    [Serializable]
    public class PBMsgMountLevelUpRequest : IExtensible
    {
        /// <summary>
        /// Zero is the default and is read back when absent, so slot 0 cannot be told apart from a
        /// missing slot id.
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
        /// <summary>
        /// Each PBMsgSlot is written as its own repeated tag 2 entry. An empty list writes nothing,
        /// and the list comes back empty rather than null.
        /// </summary>
        private List<PBMsgSlot> _item_slot = new List<PBMsgSlot>();
        [XmlElement("item_slot", Order = 2)]
        [ProtoMember(2, Name = "item_slot", DataFormat = DataFormat.Default)]
        public List<PBMsgSlot> item_slot
        {
            get{ return this._item_slot;}
            set{ this._item_slot = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }
    [XmlType(TypeName = "PBMsgMountLevelUpResponse")]
    [ProtoContract(Name = "PBMsgMountLevelUpResponse")]
    [Serializable]
    public class PBMsgMountLevelUpResponse : IExtensible
    {
        /// <summary>
        /// TwosComplement, not ZigZag: a negative code is written as a ten-byte varint.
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
        /// <summary>
        /// Level and exp use ZigZag like the matching fields in PBMsgMount (tags 2 and 3 there, 3
        /// and 4 here), so the values carry over through the properties.
        /// </summary>
        private int _level;
        [XmlAttribute("level")]
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired = false, Name = "level", DataFormat = DataFormat.ZigZag)]
        public int level
        {
            get{ return this._level;}
            set{ this._level = value;}
        }
        private int _exp;
        [XmlAttribute("exp")]
        [DefaultValue(0)]
        [ProtoMember(4, IsRequired = false, Name = "exp", DataFormat = DataFormat.ZigZag)]
        public int exp
        {
            get{ return this._exp;}
            set{ this._exp = value;}
        }
        /// <summary>
        /// Tag 5, the same number battle_score has in PBMsgMountClassUpResponse, but tag 7 in
        /// PBMsgMount.
        /// </summary>
        private int _battle_score;
        [XmlAttribute("battle_score")]
        [DefaultValue(0)]
        [ProtoMember(5, IsRequired = false, Name = "battle_score", DataFormat = DataFormat.ZigZag)]
        public int battle_score
        {
            get{ return this._battle_score;}
            set{ this._battle_score = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

}
