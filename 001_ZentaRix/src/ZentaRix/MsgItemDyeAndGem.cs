/*
 * Defines protobuf-net message contracts for dye, dye replace and clear, quick gem composition, an
 * endurance cost summary, a gift item list, an item event record and a renew configuration list.
 * Each class holds private backing fields behind public properties. ProtoMember tags fix the wire
 * layout, and XmlSerializer attributes on the same properties let the object also be written as
 * XML. Request and response classes share nothing but IExtensible, so any pairing between them
 * lives in the code that sends them. Every class keeps an extension object so that fields with
 * undeclared tags survive a decode and re-encode.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    /// <summary>
    /// Seven optional signed fields at tags 1 to 7, all ZigZag encoded. A field equal to its
    /// default of 0 is left off the wire, so a decoded 0 cannot be told apart from a field that was
    /// never sent.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBEnduranceCostInfo"), ProtoContract(Name = @"PBEnduranceCostInfo")]
    public class PBEnduranceCostInfo : IExtensible
    {
        private int _slot;
        private int _money;
        private int _xianfu;
        private int _cur_endurance;
        private int _max_endurance;
        private int _after_endurance;
        private int _slot_type;
        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare. It stays null
        /// until protobuf-net asks for it with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor, and protobuf-net uses it to create
        /// an instance before it fills in decoded fields.
        /// </summary>
        public PBEnduranceCostInfo() {}

        /// <summary>
        /// Implemented explicitly, so the extension store is reachable only through an IExtensible
        /// reference. Extensible.GetExtensionObject creates the store lazily through the ref
        /// argument when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// ZigZag maps signed values to unsigned ones before varint encoding (0→0, -1→1, 1→2,
        /// -2→3). A slot of -1 therefore costs one byte, instead of the ten bytes a plain varint
        /// spends on any negative int32.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"slot", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("slot")]
        public int slot
        {
            get { return _slot; }
            set { _slot = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"money", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("money")]
        public int money
        {
            get { return _money; }
            set { _money = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"xianfu", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("xianfu")]
        public int xianfu
        {
            get { return _xianfu; }
            set { _xianfu = value; }
        }

        /// <summary>
        /// cur, max and after endurance are three independent fields. Nothing here keeps
        /// after_endurance within 0..max_endurance or ties it to cur_endurance, so any such rule
        /// belongs to the code that fills them in.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"cur_endurance", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("cur_endurance")]
        public int cur_endurance
        {
            get { return _cur_endurance; }
            set { _cur_endurance = value; }
        }

        [ProtoMember(5, IsRequired = false, Name=@"max_endurance", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("max_endurance")]
        public int max_endurance
        {
            get { return _max_endurance; }
            set { _max_endurance = value; }
        }

        [ProtoMember(6, IsRequired = false, Name=@"after_endurance", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("after_endurance")]
        public int after_endurance
        {
            get { return _after_endurance; }
            set { _after_endurance = value; }
        }

        /// <summary>
        /// slot_type is a separate field from slot at tag 1, and nothing here checks the two
        /// against each other.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name=@"slot_type", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("slot_type")]
        public int slot_type
        {
            get { return _slot_type; }
            set { _slot_type = value; }
        }
    }

    /// <summary>
    /// Request naming two PBMsgSlot messages and an integer part index. The slot references default
    /// to null and a null member is skipped when writing. After decoding a message that omitted
    /// one, that property stays null, so readers must check it before use.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgDyeRequire"), ProtoContract(Name = @"PBMsgDyeRequire")]
    public class PBMsgDyeRequire : IExtensible
    {
        private PBMsgSlot _equip_slot;
        private PBMsgSlot _dye_slot;
        private int _part_slot;
        private IExtension extensionObject;

        public PBMsgDyeRequire() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// DataFormat.Default on a message-typed member writes it as a length-prefixed nested
        /// message. XmlElement Order 1 and 2 write the two slots as child elements in that order,
        /// while part_slot becomes an attribute on the parent element.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"equip_slot", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement(Order = 1)]
        public PBMsgSlot equip_slot
        {
            get { return _equip_slot; }
            set { _equip_slot = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"dye_slot", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement(Order = 2)]
        public PBMsgSlot dye_slot
        {
            get { return _dye_slot; }
            set { _dye_slot = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"part_slot", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("part_slot")]
        public int part_slot
        {
            get { return _part_slot; }
            set { _part_slot = value; }
        }
    }

    /// <summary>
    /// Response with ret_code at tag 1, then the same equip_slot, dye_slot and part_slot shape as
    /// PBMsgDyeRequire but at tags 2 to 4 instead of 1 to 3, then item_dye_id at tag 5. Code that
    /// maps one to the other must go by name, not by tag number.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgDyeResponse"), ProtoContract(Name = @"PBMsgDyeResponse")]
    public class PBMsgDyeResponse : IExtensible
    {
        private int _ret_code;
        private PBMsgSlot _equip_slot;
        private PBMsgSlot _dye_slot;
        private int _part_slot;
        private int _item_dye_id;
        private IExtension extensionObject;

        public PBMsgDyeResponse() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        /// <summary>
        /// XmlElement Order follows the proto tags (2, 3) rather than starting at 1. XmlSerializer
        /// uses only the relative order of these values, and the ret_code attribute takes no part
        /// in element ordering.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"equip_slot", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement(Order = 2)]
        public PBMsgSlot equip_slot
        {
            get { return _equip_slot; }
            set { _equip_slot = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"dye_slot", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement(Order = 3)]
        public PBMsgSlot dye_slot
        {
            get { return _dye_slot; }
            set { _dye_slot = value; }
        }

        [ProtoMember(4, IsRequired = false, Name=@"part_slot", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("part_slot")]
        public int part_slot
        {
            get { return _part_slot; }
            set { _part_slot = value; }
        }

        /// <summary>
        /// item_dye_id is a signed ZigZag int, while dye_id in PBMsgClearDyeResponse is an unsigned
        /// plain varint. The two identifiers use different encodings, and only the uint holds
        /// values above int.MaxValue.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"item_dye_id", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("item_dye_id")]
        public int item_dye_id
        {
            get { return _item_dye_id; }
            set { _item_dye_id = value; }
        }
    }

    /// <summary>
    /// Request carrying an equipment slot at tag 1 and a part index at tag 2. Compared with
    /// PBMsgDyeRequire it has no dye_slot.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgDyeReplaceRequire"), ProtoContract(Name = @"PBMsgDyeReplaceRequire")]
    public class PBMsgDyeReplaceRequire : IExtensible
    {
        private PBMsgSlot _equip_slot;
        private int _part_slot;
        private IExtension extensionObject;

        public PBMsgDyeReplaceRequire() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name=@"equip_slot", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement(Order = 1)]
        public PBMsgSlot equip_slot
        {
            get { return _equip_slot; }
            set { _equip_slot = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"part_slot", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("part_slot")]
        public int part_slot
        {
            get { return _part_slot; }
            set { _part_slot = value; }
        }
    }

    /// <summary>
    /// Response of ret_code at tag 1 followed by the equip_slot and part_slot fields at tags 2 and
    /// 3.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgDyeReplaceResponse"), ProtoContract(Name = @"PBMsgDyeReplaceResponse")]
    public class PBMsgDyeReplaceResponse : IExtensible
    {
        private int _ret_code;
        private PBMsgSlot _equip_slot;
        private int _part_slot;
        private IExtension extensionObject;

        public PBMsgDyeReplaceResponse() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// ret_code is omitted when it is 0, so a receiver sees an unset ret_code and an explicit 0
        /// as the same value.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"equip_slot", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement(Order = 2)]
        public PBMsgSlot equip_slot
        {
            get { return _equip_slot; }
            set { _equip_slot = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"part_slot", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("part_slot")]
        public int part_slot
        {
            get { return _part_slot; }
            set { _part_slot = value; }
        }
    }

    /// <summary>
    /// Single-field request holding only an equip_slot. An empty message decodes to an object whose
    /// equip_slot is null.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgClearDye"), ProtoContract(Name = @"PBMsgClearDye")]
    public class PBMsgClearDye : IExtensible
    {
        private PBMsgSlot _equip_slot;
        private IExtension extensionObject;

        public PBMsgClearDye() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name=@"equip_slot", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement(Order = 1)]
        public PBMsgSlot equip_slot
        {
            get { return _equip_slot; }
            set { _equip_slot = value; }
        }
    }

    /// <summary>
    /// ret_code and equip_slot followed by dye_id, an unsigned value written as a plain varint.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgClearDyeResponse"), ProtoContract(Name = @"PBMsgClearDyeResponse")]
    public class PBMsgClearDyeResponse : IExtensible
    {
        private int _ret_code;
        private PBMsgSlot _equip_slot;
        private uint _dye_id;
        private IExtension extensionObject;

        public PBMsgClearDyeResponse() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"equip_slot", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement(Order = 2)]
        public PBMsgSlot equip_slot
        {
            get { return _equip_slot; }
            set { _equip_slot = value; }
        }

        /// <summary>
        /// TwosComplement on a uint writes the value's bits as an ordinary varint with no ZigZag
        /// step, so 300 becomes the two bytes 0xAC 0x02. ZigZag would double every non-negative
        /// value, so unsigned fields here use the plain form.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"dye_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        [XmlAttribute("dye_id")]
        public uint dye_id
        {
            get { return _dye_id; }
            set { _dye_id = value; }
        }
    }

    /// <summary>
    /// Request with four scalar slot fields and a repeated list of bag slots. The list is created
    /// in its field initializer, so a fresh object never has a null list. protobuf-net adds decoded
    /// entries to the list it finds, so decoding into a reused instance appends to the old
    /// contents.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgGemComposeQuickRequest"), ProtoContract(Name = @"PBMsgGemComposeQuickRequest")]
    public class PBMsgGemComposeQuickRequest : IExtensible
    {
        /// <summary>
        /// enchase_slot_type, enchase_slot_index and gem_slot_type have no enforced range. bag_slot
        /// holds a single slot number alongside bag_slot_list, and nothing here relates the two.
        /// </summary>
        private int _enchase_slot_type;
        private int _enchase_slot_index;
        private int _bag_slot;
        private int _gem_slot_type;
        private List<int> _bag_slot_list = new List<int>();

        private IExtension extensionObject;

        public PBMsgGemComposeQuickRequest() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name=@"enchase_slot_type", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("enchase_slot_type")]
        public int enchase_slot_type
        {
            get { return _enchase_slot_type; }
            set { _enchase_slot_type = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"enchase_slot_index", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("enchase_slot_index")]
        public int enchase_slot_index
        {
            get { return _enchase_slot_index; }
            set { _enchase_slot_index = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"bag_slot", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("bag_slot")]
        public int bag_slot
        {
            get { return _bag_slot; }
            set { _bag_slot = value; }
        }

        [ProtoMember(4, IsRequired = false, Name=@"gem_slot_type", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("gem_slot_type")]
        public int gem_slot_type
        {
            get { return _gem_slot_type; }
            set { _gem_slot_type = value; }
        }

        /// <summary>
        /// No IsRequired or DefaultValue, because a repeated member is never required and an empty
        /// list writes nothing. Without IsPacked, each entry is written as its own tag-5 field: [3,
        /// -1] gives the ZigZag varints 6 and 1, each behind its own key. XmlElement with a name
        /// and no wrapper writes the entries as sibling bag_slot_list elements.
        /// </summary>
        [ProtoMember(5, Name=@"bag_slot_list", DataFormat = DataFormat.ZigZag)]
        [XmlElement("bag_slot_list", Order = 5)]
        public List<int> bag_slot_list
        {
            get { return _bag_slot_list; }
            // The setter swaps the whole list. Code still holding the previous list keeps that old
            // instance, which no longer belongs to the message.
            set { _bag_slot_list = value; }
        }
    }

    /// <summary>
    /// Nine optional signed fields: ret_code followed by eight cost_ amounts. Each zero equals its
    /// DefaultValue and is omitted, so a reply with ret_code 0 and every cost 0 encodes to zero
    /// bytes. Decoding zero bytes gives back exactly that object.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgGemComposeQuickQueryResponse"), ProtoContract(Name = @"PBMsgGemComposeQuickQueryResponse")]
    public class PBMsgGemComposeQuickQueryResponse : IExtensible
    {
        private int _ret_code;
        private int _cost_money;
        private int _cost_basic_gem;
        private int _cost_lingqi_need;
        private int _cost_lingqi_actual;
        private int _cost_byb;
        private int _cost_ubyb;
        private int _cost_byb_gem;
        private int _cost_ubyb_gem;
        private IExtension extensionObject;

        public PBMsgGemComposeQuickQueryResponse() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"cost_money", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("cost_money")]
        public int cost_money
        {
            get { return _cost_money; }
            set { _cost_money = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"cost_basic_gem", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("cost_basic_gem")]
        public int cost_basic_gem
        {
            get { return _cost_basic_gem; }
            set { _cost_basic_gem = value; }
        }

        /// <summary>
        /// cost_lingqi_need and cost_lingqi_actual are separate values. Nothing in this class links
        /// them or limits one by the other.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"cost_lingqi_need", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("cost_lingqi_need")]
        public int cost_lingqi_need
        {
            get { return _cost_lingqi_need; }
            set { _cost_lingqi_need = value; }
        }

        [ProtoMember(5, IsRequired = false, Name=@"cost_lingqi_actual", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("cost_lingqi_actual")]
        public int cost_lingqi_actual
        {
            get { return _cost_lingqi_actual; }
            set { _cost_lingqi_actual = value; }
        }

        /// <summary>
        /// cost_byb, cost_ubyb, cost_byb_gem and cost_ubyb_gem are four independent counters.
        /// Nothing here sums them or relates them to cost_money.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name=@"cost_byb", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("cost_byb")]
        public int cost_byb
        {
            get { return _cost_byb; }
            set { _cost_byb = value; }
        }

        [ProtoMember(7, IsRequired = false, Name=@"cost_ubyb", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("cost_ubyb")]
        public int cost_ubyb
        {
            get { return _cost_ubyb; }
            set { _cost_ubyb = value; }
        }

        [ProtoMember(8, IsRequired = false, Name=@"cost_byb_gem", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("cost_byb_gem")]
        public int cost_byb_gem
        {
            get { return _cost_byb_gem; }
            set { _cost_byb_gem = value; }
        }

        [ProtoMember(9, IsRequired = false, Name=@"cost_ubyb_gem", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("cost_ubyb_gem")]
        public int cost_ubyb_gem
        {
            get { return _cost_ubyb_gem; }
            set { _cost_ubyb_gem = value; }
        }
    }

    /// <summary>
    /// ret_code plus com_gem_id, an unsigned identifier written as a plain varint. A com_gem_id of
    /// 0 is omitted and reads back as 0.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgGemComposeQuickComposeResponse"), ProtoContract(Name = @"PBMsgGemComposeQuickComposeResponse")]
    public class PBMsgGemComposeQuickComposeResponse : IExtensible
    {
        private int _ret_code;
        private uint _com_gem_id;
        private IExtension extensionObject;

        public PBMsgGemComposeQuickComposeResponse() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"com_gem_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        [XmlAttribute("com_gem_id")]
        public uint com_gem_id
        {
            get { return _com_gem_id; }
            set { _com_gem_id = value; }
        }
    }

    /// <summary>
    /// Carries only a repeated list of PBMsgItem messages at tag 1. Each item is written as its own
    /// length-prefixed nested message. The list starts empty, so a notice with no items encodes to
    /// no bytes.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgOpenGiftNotice"), ProtoContract(Name = @"PBMsgOpenGiftNotice")]
    public class PBMsgOpenGiftNotice : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// The wire and XML layouts come from the ProtoMember tag and XmlElement Order, so
        /// declaring this field after extensionObject changes neither.
        /// </summary>
        private List<PBMsgItem> _item_list = new List<PBMsgItem>();

        public PBMsgOpenGiftNotice() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, Name=@"item_list", DataFormat = DataFormat.Default)]
        [XmlElement("item_list", Order = 1)]
        public List<PBMsgItem> item_list
        {
            get { return _item_list; }
            set { _item_list = value; }
        }
    }

    /// <summary>
    /// An optional bool and a ZigZag int. The bool is written as a varint 0 or 1, and false equals
    /// its DefaultValue so it is omitted. A decoded is_bind of false therefore also covers a sender
    /// that never set it.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBItemEventInv"), ProtoContract(Name = @"PBItemEventInv")]
    public class PBItemEventInv : IExtensible
    {
        private bool _is_bind;
        private int _slot_id;
        private IExtension extensionObject;

        public PBItemEventInv() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name=@"is_bind", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        [XmlAttribute("is_bind")]
        public bool is_bind
        {
            get { return _is_bind; }
            set { _is_bind = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"slot_id", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("slot_id")]
        public int slot_id
        {
            get { return _slot_id; }
            set { _slot_id = value; }
        }
    }

    /// <summary>
    /// Wraps a repeated list of PBReNewConfigItem, the class defined just below. Decoded entries
    /// are added in the order they appear on the wire.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBMsgReNewConfigNotice"), ProtoContract(Name = @"PBMsgReNewConfigNotice")]
    public class PBMsgReNewConfigNotice : IExtensible
    {
        private IExtension extensionObject;

        private List<PBReNewConfigItem> _config = new List<PBReNewConfigItem>();

        public PBMsgReNewConfigNotice() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, Name=@"config", DataFormat = DataFormat.Default)]
        [XmlElement("config", Order = 1)]
        public List<PBReNewConfigItem> config
        {
            get { return _config; }
            set { _config = value; }
        }
    }

    /// <summary>
    /// One configuration row: sheet_id and unbind_money as ZigZag ints, and honor as an unsigned
    /// plain varint. Rows are not keyed or deduplicated here, so two rows with the same sheet_id
    /// both survive decoding and any lookup must decide which one wins.
    /// </summary>
    [Serializable, XmlType(TypeName = "PBReNewConfigItem"), ProtoContract(Name = @"PBReNewConfigItem")]
    public class PBReNewConfigItem : IExtensible
    {
        private int _sheet_id;
        private uint _honor;
        private int _unbind_money;
        private IExtension extensionObject;

        public PBReNewConfigItem() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name=@"sheet_id", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("sheet_id")]
        public int sheet_id
        {
            get { return _sheet_id; }
            set { _sheet_id = value; }
        }

        /// <summary>
        /// honor is a uint, so it can hold values above int.MaxValue. An unchecked cast to int
        /// would turn 3000000000 into -1294967296.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"honor", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        [XmlAttribute("honor")]
        public uint honor
        {
            get { return _honor; }
            set { _honor = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"unbind_money", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("unbind_money")]
        public int unbind_money
        {
            get { return _unbind_money; }
            set { _unbind_money = value; }
        }
    }
}
