/*
 * Defines protobuf-net message contracts for item renewal, a treasure-map notice, a treasury
 * search check, and item endurance queries, notices and costs. Most exchanges pair a Request type
 * sent one way with a Response type carrying a ret_code back. Each class is a plain holder:
 * private backing fields behind public properties, tagged for protobuf field numbers and wire
 * formats and for XmlSerializer naming. All of them implement IExtensible, so fields a reader does
 * not recognise are kept in a per-instance extension object and written back out when the message
 * is re-serialized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [global::System.Serializable, ProtoContract(Name = @"PBMsgItemReNewRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgItemReNewRequest")]
    public partial class PBMsgItemReNewRequest : IExtensible
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, and protobuf-net uses it to
        /// create instances while deserializing. Every class below follows the same pattern.
        /// </summary>
        public PBMsgItemReNewRequest() { }

        /// <summary>
        /// This field stays null until it is assigned or the nested message arrives on the wire.
        /// Readers of itemSlot must handle a request that was sent without it.
        /// </summary>
        private PBMsgSlot _itemSlot;

        /// <summary>
        /// Field 1 holds a nested PBMsgSlot message in the default length-prefixed format. The wire
        /// key is the tag number, not the Name text, so renaming the property is safe but changing
        /// the 1 is not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemSlot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("itemSlot", Order = 1)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBMsgSlot itemSlot
        {
            get { return _itemSlot; }
            set { _itemSlot = value; }
        }

        /// <summary>
        /// A zero here cannot be told apart from an absent field. The DefaultValue of 0 means
        /// protobuf-net leaves a zero days out of the output, and the reader falls back to 0.
        /// </summary>
        private int _days;

        /// <summary>
        /// TwosComplement writes a plain varint, so a small positive days such as 30 takes one
        /// byte. Any negative value is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("days")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int days
        {
            get { return _days; }
            set { _days = value; }
        }

        /// <summary>
        /// Extensible.GetExtensionObject fills this field lazily. It holds the raw unknown fields
        /// read during deserialization, so newer peers can add fields without older readers losing
        /// them.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this member through the interface. With createIfMissing false, no
        /// storage is created when there is nothing to keep.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // The ref argument lets the helper create and store the extension object in this
            // instance's field on first use.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, ProtoContract(Name = @"PBMsgItemReNewResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgItemReNewResponse")]
    public partial class PBMsgItemReNewResponse : IExtensible
    {
        public PBMsgItemReNewResponse() { }

        /// <summary>
        /// ret_code is the only payload of this response. Because 0 is also its DefaultValue, a
        /// zero result is sent as an empty message.
        /// </summary>
        private int _ret_code;

        /// <summary>
        /// ret_code uses TwosComplement in this message but ZigZag in several later ones. Each
        /// message's format must match the one its peer uses, or negative values will decode
        /// wrongly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, ProtoContract(Name = @"PBMsgExcuteTreasureMapNotice")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgExcuteTreasureMapNotice")]
    public partial class PBMsgExcuteTreasureMapNotice : IExtensible
    {
        /// <summary>
        /// This notice carries no request side here. It pairs the incident_sheet_id with a ret_code
        /// in one message.
        /// </summary>
        public PBMsgExcuteTreasureMapNotice() { }

        /// <summary>
        /// This is an unsigned id encoded as a plain varint. Values below 128 take one byte, and
        /// zero is omitted entirely because of the DefaultValue attribute.
        /// </summary>
        private uint _incident_sheet_id;

        /// <summary>
        /// For a uint, TwosComplement and a plain varint give the same bytes. There is no sign
        /// extension because the value is never negative.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"incident_sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("incident_sheet_id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint incident_sheet_id
        {
            get { return _incident_sheet_id; }
            set { _incident_sheet_id = value; }
        }

        private int _ret_code;

        /// <summary>
        /// Field 2 is independent of field 1. Either field may be absent on the wire, and a reader
        /// then sees 0 for it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private IExtension extensionObject;
        /// <summary>
        /// The behaviour matches the other messages: unknown fields from the peer are kept in
        /// extensionObject.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, ProtoContract(Name = @"PBMsgIsSearchTreasuryRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgIsSearchTreasuryRequest")]
    public partial class PBMsgIsSearchTreasuryRequest : IExtensible
    {
        public PBMsgIsSearchTreasuryRequest() { }

        /// <summary>
        /// This id is the only field in the request, so a zero item_sheet_id produces an empty
        /// payload on the wire.
        /// </summary>
        private uint _item_sheet_id;

        /// <summary>
        /// The id is kept as uint in TwosComplement. A sender that produces signed ZigZag for this
        /// tag would have its values misread.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("item_sheet_id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint item_sheet_id
        {
            get { return _item_sheet_id; }
            set { _item_sheet_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, ProtoContract(Name = @"PBMsgIsSearchTreasuryResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgIsSearchTreasuryResponse")]
    public partial class PBMsgIsSearchTreasuryResponse : IExtensible
    {
        public PBMsgIsSearchTreasuryResponse() { }

        /// <summary>
        /// This ret_code is sent with ZigZag, unlike the TwosComplement ret_code in
        /// PBMsgItemReNewResponse.
        /// </summary>
        private int _ret_code;

        /// <summary>
        /// ZigZag maps 0→0, -1→1, 1→2, -2→3, 3→6. Small negative codes therefore stay one byte,
        /// where TwosComplement would spend ten bytes on -1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}

namespace ZentaRix
{
    [global::System.Serializable, ProtoContract(Name = @"PBMsgItemEnduranceRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgItemEnduranceRequest")]
    public partial class PBMsgItemEnduranceRequest : IExtensible
    {
        public PBMsgItemEnduranceRequest() { }

        /// <summary>
        /// bag_type and slot together pick one item. Both default to 0, so a request for bag 0,
        /// slot 0 goes out with no fields at all.
        /// </summary>
        private int _bag_type;

        /// <summary>
        /// Every int field from here to the end of the file uses ZigZag. A peer must decode them as
        /// signed zigzag varints, not plain varints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"bag_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("bag_type")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bag_type
        {
            get { return _bag_type; }
            set { _bag_type = value; }
        }

        /// <summary>
        /// slot is field 2. A value of -1 still encodes compactly as the single byte 1 under
        /// ZigZag.
        /// </summary>
        private int _slot;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("slot")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int slot
        {
            get { return _slot; }
            set { _slot = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, ProtoContract(Name = @"PBMsgItemEnduranceResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgItemEnduranceResponse")]
    public partial class PBMsgItemEnduranceResponse : IExtensible
    {
        public PBMsgItemEnduranceResponse() { }

        private int _ret_code;

        /// <summary>
        /// Field 1 here matches the ZigZag ret_code used by the other endurance responses, so one
        /// decoding rule covers the whole group.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private int _slot;

        /// <summary>
        /// The response sends the slot back, which lets the receiver match it to the request
        /// without relying on message order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("slot")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int slot
        {
            get { return _slot; }
            set { _slot = value; }
        }

        private int _endurance;

        /// <summary>
        /// endurance is field 3. As with the other scalars, a value of 0 is not written, and the
        /// reader gets 0 by default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"endurance", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("endurance")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int endurance
        {
            get { return _endurance; }
            set { _endurance = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, ProtoContract(Name = @"PBMsgAllItemEnduranceRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgAllItemEnduranceRequest")]
    public partial class PBMsgAllItemEnduranceRequest : IExtensible
    {
        /// <summary>
        /// This request has no fields of its own. It serializes to zero bytes unless extension data
        /// was captured, and its arrival alone is the request.
        /// </summary>
        public PBMsgAllItemEnduranceRequest() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, ProtoContract(Name = @"PBMsgAllItemEnduranceResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgAllItemEnduranceResponse")]
    public partial class PBMsgAllItemEnduranceResponse : IExtensible
    {
        public PBMsgAllItemEnduranceResponse() { }

        /// <summary>
        /// ZigZag-encoded ret_code at tag 1, following the same convention as the other endurance
        /// responses.
        /// </summary>
        private int _ret_code;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        /// <summary>
        /// The list is created up front, so a response with no entries deserializes as an empty
        /// list, not null. Callers can iterate without a null check unless something assigns null
        /// through the setter.
        /// </summary>
        private global::System.Collections.Generic.List<PBMsgEnduranceItem> _endurance_item_list = new global::System.Collections.Generic.List<PBMsgEnduranceItem>();

        /// <summary>
        /// This field has no IsRequired or DefaultValue. A repeated field writes one field-2 record
        /// per element and nothing at all when the list is empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"endurance_item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("endurance_item_list", Order = 2)]
        public global::System.Collections.Generic.List<PBMsgEnduranceItem> endurance_item_list
        {
            get { return _endurance_item_list; }
            // Assigning a new list replaces the stored reference outright. The list is not copied,
            // so later changes by the caller show up in this message.
            set { _endurance_item_list = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, ProtoContract(Name = @"PBMsgItemEnduranceMaxRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgItemEnduranceMaxRequest")]
    public partial class PBMsgItemEnduranceMaxRequest : IExtensible
    {
        public PBMsgItemEnduranceMaxRequest() { }

        /// <summary>
        /// bag_type and equip_slot locate the item, sheet_id names what is consumed, and
        /// consume_num gives how many. All four are optional ZigZag ints.
        /// </summary>
        private int _bag_type;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"bag_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("bag_type")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bag_type
        {
            get { return _bag_type; }
            set { _bag_type = value; }
        }

        private int _equip_slot;

        /// <summary>
        /// equip_slot uses tag 2. Its name differs from the slot field of
        /// PBMsgItemEnduranceRequest, but both sit at the same tag number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"equip_slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("equip_slot")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int equip_slot
        {
            get { return _equip_slot; }
            set { _equip_slot = value; }
        }

        private int _sheet_id;

        /// <summary>
        /// sheet_id is a ZigZag int here, while the other sheet ids in this file are uint in
        /// TwosComplement. The two encodings are not interchangeable on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"sheet_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("sheet_id")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sheet_id
        {
            get { return _sheet_id; }
            set { _sheet_id = value; }
        }

        private int _consume_num;

        /// <summary>
        /// A consume_num of 0 is omitted by DefaultValue, so the receiver cannot tell an explicit
        /// zero from an absent count.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"consume_num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("consume_num")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int consume_num
        {
            get { return _consume_num; }
            set { _consume_num = value; }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, ProtoContract(Name = @"PBMsgItemEnduranceMaxResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgItemEnduranceMaxResponse")]
    public partial class PBMsgItemEnduranceMaxResponse : IExtensible
    {
        public PBMsgItemEnduranceMaxResponse() { }

        private int _ret_code;

        /// <summary>
        /// These five fields report the state before and after the request: current, maximum and
        /// after_endurance. Each one is optional and reads as 0 when missing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private int _slot;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("slot")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int slot
        {
            get { return _slot; }
            set { _slot = value; }
        }

        private int _cur_endurance;

        /// <summary>
        /// cur_endurance is tag 3 here but tag 2 in PBMsgItemEnduranceNotice. Tag numbers are per
        /// message, so the same name can sit at different positions.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"cur_endurance", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("cur_endurance")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cur_endurance
        {
            get { return _cur_endurance; }
            set { _cur_endurance = value; }
        }

        private int _max_endurance;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"max_endurance", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("max_endurance")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int max_endurance
        {
            get { return _max_endurance; }
            set { _max_endurance = value; }
        }

        private int _after_endurance;

        /// <summary>
        /// after_endurance uses tag 5. Tags 1 to 5 are all taken in this message, so any new field
        /// needs a number above 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"after_endurance", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("after_endurance")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int after_endurance
        {
            get { return _after_endurance; }
            set { _after_endurance = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, ProtoContract(Name = @"PBMsgItemEnduranceNotice")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgItemEnduranceNotice")]
    public partial class PBMsgItemEnduranceNotice : IExtensible
    {
        /// <summary>
        /// One instance describes one slot. PBMsgAllItemEnduranceNotice below reuses this type as
        /// the element of its list, so a change here affects both messages.
        /// </summary>
        public PBMsgItemEnduranceNotice() { }

        /// <summary>
        /// slot comes first at tag 1 and is followed by the current and maximum endurance values.
        /// </summary>
        private int _slot;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("slot")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int slot
        {
            get { return _slot; }
            set { _slot = value; }
        }

        private int _cur_endurance;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"cur_endurance", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("cur_endurance")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cur_endurance
        {
            get { return _cur_endurance; }
            set { _cur_endurance = value; }
        }

        private int _max_endurance;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"max_endurance", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("max_endurance")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int max_endurance
        {
            get { return _max_endurance; }
            set { _max_endurance = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, ProtoContract(Name = @"PBMsgAllItemEnduranceNotice")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgAllItemEnduranceNotice")]
    public partial class PBMsgAllItemEnduranceNotice : IExtensible
    {
        public PBMsgAllItemEnduranceNotice() { }

        /// <summary>
        /// Each element is written as its own length-prefixed nested PBMsgItemEnduranceNotice under
        /// tag 1. The list starts empty and is never null after construction.
        /// </summary>
        private global::System.Collections.Generic.List<PBMsgItemEnduranceNotice> _all_endurance_list = new global::System.Collections.Generic.List<PBMsgItemEnduranceNotice>();

        /// <summary>
        /// Repeated nested messages cannot be packed, so three entries give three separate tag-1
        /// records on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"all_endurance_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("all_endurance_list", Order = 1)]
        public global::System.Collections.Generic.List<PBMsgItemEnduranceNotice> all_endurance_list
        {
            get { return _all_endurance_list; }
            set { _all_endurance_list = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, ProtoContract(Name = @"PBMsgItemEnduranceCostRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgItemEnduranceCostRequest")]
    public partial class PBMsgItemEnduranceCostRequest : IExtensible
    {
        public PBMsgItemEnduranceCostRequest() { }

        /// <summary>
        /// This list is the only field of the request. An empty list sends an empty message, and
        /// each PBMsgItemEnduranceCost entry adds one tag-1 record.
        /// </summary>
        private global::System.Collections.Generic.List<PBMsgItemEnduranceCost> _slot_list = new global::System.Collections.Generic.List<PBMsgItemEnduranceCost>();

        [global::ProtoBuf.ProtoMember(1, Name = @"slot_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("slot_list", Order = 1)]
        public global::System.Collections.Generic.List<PBMsgItemEnduranceCost> slot_list
        {
            get { return _slot_list; }
            set { _slot_list = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, ProtoContract(Name = @"PBMsgItemEnduranceCost")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgItemEnduranceCost")]
    public partial class PBMsgItemEnduranceCost : IExtensible
    {
        /// <summary>
        /// This is a small element type used inside slot_list, holding a slot and its slot_type as
        /// ZigZag ints.
        /// </summary>
        public PBMsgItemEnduranceCost() { }
        
        /// <summary>
        /// Some fields in this file sit directly above their attributes with no blank line between.
        /// That spacing has no effect on serialization.
        /// </summary>
        private int _slot;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("slot")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int slot
        {
            get { return _slot; }
            set { _slot = value; }
        }
        
        private int _slot_type;
        /// <summary>
        /// slot_type is tag 2. A cost entry for slot 4 with slot_type 0 is written with only field
        /// 1, and the value 4 zigzags to 8.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"slot_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("slot_type")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int slot_type
        {
            get { return _slot_type; }
            set { _slot_type = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, ProtoContract(Name = @"PBMsgItemEnduranceCostResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgItemEnduranceCostResponse")]
    public partial class PBMsgItemEnduranceCostResponse : IExtensible
    {
        /// <summary>
        /// The response holds a ret_code and a list of PBEnduranceCostInfo entries, following the
        /// same layout as PBMsgAllItemEnduranceResponse.
        /// </summary>
        public PBMsgItemEnduranceCostResponse() { }

        private int _ret_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        /// <summary>
        /// The list is initialised eagerly, so a response without cost entries reads back as an
        /// empty list.
        /// </summary>
        private global::System.Collections.Generic.List<PBEnduranceCostInfo> _cost_list = new global::System.Collections.Generic.List<PBEnduranceCostInfo>();
        /// <summary>
        /// Tag 2 carries the repeated cost entries in default nested-message format. Their count
        /// and order on the wire follow the list as it was when serialized.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"cost_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("cost_list", Order = 2)]
        public global::System.Collections.Generic.List<PBEnduranceCostInfo> cost_list
        {
            get { return _cost_list; }
            set { _cost_list = value; }
        }

        /// <summary>
        /// As in every class here, unknown fields read from this message are stored in
        /// extensionObject and written back out when it is re-serialized.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
