/*
 * Describes the rune slots of one mount: the equipped rune items, how many slots are open and a
 * current lottery id. PBMsgMount and PBMsgMountClassUpResponse each carry one as their rune_slot.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
using LitJson;

namespace ZentaRix
{
    [XmlType(TypeName = "PBMsgRuneSlot")]
    [ProtoContract(Name = "PBMsgRuneSlot")]
    [Serializable]
    public class PBMsgRuneSlot : IExtensible
    {
        /// <summary>
        /// Starts empty and is never null unless null is assigned. protobuf-net appends one
        /// PBMsgRuneItem per tag 1 entry, and each entry carries its own rune_index.
        /// </summary>
        private List<PBMsgRuneItem> _rune_item = new List<PBMsgRuneItem>();
        [XmlElement("rune_item", Order = 1)]
        [ProtoMember(1, Name = "rune_item", DataFormat = DataFormat.Default)]
        public List<PBMsgRuneItem> rune_item
        {
            get{ return this._rune_item;}
            set{ this._rune_item = value;}
        }
        /// <summary>
        /// Unsigned count sent as a plain varint. No shown code checks it against the number of
        /// entries in rune_item.
        /// </summary>
        private uint _open_slot_num;
        [XmlAttribute("open_slot_num")]
        [DefaultValue(0L)]
        [ProtoMember(2, IsRequired = false, Name = "open_slot_num", DataFormat = DataFormat.TwosComplement)]
        public uint open_slot_num
        {
            get{ return this._open_slot_num;}
            set{ this._open_slot_num = value;}
        }
        /// <summary>
        /// Zero is the default and comes back when tag 3 is absent.
        /// </summary>
        private uint _cur_lottery_id;
        [XmlAttribute("cur_lottery_id")]
        [DefaultValue(0L)]
        [ProtoMember(3, IsRequired = false, Name = "cur_lottery_id", DataFormat = DataFormat.TwosComplement)]
        public uint cur_lottery_id
        {
            get{ return this._cur_lottery_id;}
            set{ this._cur_lottery_id = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

}
