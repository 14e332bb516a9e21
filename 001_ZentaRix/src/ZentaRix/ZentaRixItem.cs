/*
 * Protobuf-net message contracts, also mapped for XmlSerializer, for item and inventory requests
 * and their responses. Each class only holds data: private backing fields behind plain properties,
 * with no validation or logic. The serializer reads and writes the properties through their
 * attributes. The ProtoMember field numbers and data formats are the wire contract shared with the
 * other side. Every response type shown puts ret_code at field 1, before its payload. Requests
 * carry slot indexes, counts or nested slot messages. Each type implements IExtensible, so fields
 * this code does not know about are kept rather than dropped.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    /// <summary>
    /// A response that carries a result code, an int oper value and an optional nested
    /// PBMsgEvaInfo. On the wire a protobuf message has no type name, so the receiver must already
    /// know to decode these bytes as this type.
    /// </summary>
    [XmlType(TypeName = "PBMsgEvaResponse"), ProtoContract(Name = "PBMsgEvaResponse")]
    [Serializable]
    public class PBMsgEvaResponse : IExtensible
    {
        /// <summary>
        /// Explicit IExtensible member that protobuf-net calls. With createIfMissing false it can
        /// return null when nothing is stored. With true it creates the store in extensionObject
        /// and keeps it there, so later calls get the same instance.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // The field is passed by ref so the helper can assign a newly created extension object
            // back into this instance.
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// With IsRequired false and DefaultValue(0), a ret_code of 0 is left out of the output
        /// entirely. TwosComplement writes an int as a plain varint. A ret_code of 5 is written as
        /// the key byte 0x08 (field 1, varint) followed by 0x05. A negative code such as -1 is
        /// sign-extended and takes 10 bytes after the key.
        /// </summary>
        [DefaultValue(0)]
        [XmlAttribute("ret_code")]
        [ProtoMember(1, IsRequired = false, Name = "ret_code", DataFormat = DataFormat.TwosComplement)]
        public int ret_code
        {
            get
            {
                return this._ret_code;
            }
            set
            {
                this._ret_code = value;
            }
        }

        /// <summary>
        /// Field 2 is a varint as well. As with ret_code, an oper of 0 is not written and reads
        /// back as 0.
        /// </summary>
        [DefaultValue(0)]
        [XmlAttribute("oper")]
        [ProtoMember(2, IsRequired = false, Name = "oper", DataFormat = DataFormat.TwosComplement)]
        public int oper
        {
            get
            {
                return this._oper;
            }
            set
            {
                this._oper = value;
            }
        }

        /// <summary>
        /// A nested message, written length-delimited under field 3. When it is null nothing is
        /// emitted, and a reader that does not see field 3 leaves the property null. Check for null
        /// before use.
        /// </summary>
        [DefaultValue(null)]
        [XmlElement("eva_info", Order = 3)]
        [ProtoMember(3, IsRequired = false, Name = "eva_info", DataFormat = DataFormat.Default)]
        public PBMsgEvaInfo eva_info
        {
            get
            {
                return this._eva_info;
            }
            set
            {
                this._eva_info = value;
            }
        }

        /// <summary>
        /// The backing fields start at the CLR defaults: 0 for the ints and null for eva_info.
        /// Those defaults match the DefaultValue attributes, so a freshly constructed instance
        /// writes an empty message.
        /// </summary>
        private int _ret_code;

        private int _oper;

        private PBMsgEvaInfo _eva_info;

        /// <summary>
        /// Holds unknown fields read during deserialization, and only gets an instance once
        /// GetExtensionObject is called with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
    }

    /// <summary>
    /// A response with a result code, an updated inventory slot and a count. It uses the same
    /// IExtensible pattern as the other types here.
    /// </summary>
    [XmlType(TypeName = "PBMsgCombineResponse"), ProtoContract(Name = "PBMsgCombineResponse")]
    [Serializable]
    public class PBMsgCombineResponse : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Field 1 is written only when it is not 0. A peer that sends 0 and a peer that leaves the
        /// field out cannot be told apart.
        /// </summary>
        [XmlAttribute("ret_code")]
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = "ret_code", DataFormat = DataFormat.TwosComplement)]
        public int ret_code
        {
            get
            {
                return this._ret_code;
            }
            set
            {
                this._ret_code = value;
            }
        }

        /// <summary>
        /// The slot is a nested PBMsgInvSlot under field 2. In XML it is a child element with Order
        /// 2, while the ints are written as attributes on the root element.
        /// </summary>
        [DefaultValue(null)]
        [XmlElement("slot_info", Order = 2)]
        [ProtoMember(2, IsRequired = false, Name = "slot_info", DataFormat = DataFormat.Default)]
        public PBMsgInvSlot slot_info
        {
            get
            {
                return this._slot_info;
            }
            set
            {
                this._slot_info = value;
            }
        }

        /// <summary>
        /// Field 3 is a varint count. A value of 0 is omitted, so a reader sees 0 whether or not a
        /// count was sent.
        /// </summary>
        [DefaultValue(0)]
        [XmlAttribute("combine_count")]
        [ProtoMember(3, IsRequired = false, Name = "combine_count", DataFormat = DataFormat.TwosComplement)]
        public int combine_count
        {
            get
            {
                return this._combine_count;
            }
            set
            {
                this._combine_count = value;
            }
        }

        private int _ret_code;

        private PBMsgInvSlot _slot_info;

        private int _combine_count;

        private IExtension extensionObject;
    }

    /// <summary>
    /// A response that returns both an old item and a new item as separate PBMsgItem messages, in
    /// fields 2 and 3.
    /// </summary>
    [XmlType(TypeName = "PBMsgLegacyResponse"), ProtoContract(Name = "PBMsgLegacyResponse")]
    [Serializable]
    public class PBMsgLegacyResponse : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = "ret_code", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get
            {
                return this._ret_code;
            }
            set
            {
                this._ret_code = value;
            }
        }

        /// <summary>
        /// Nullable nested message. Either item may be absent from the wire, so both old_item and
        /// new_item can be null after decoding.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "old_item", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("old_item", Order = 2)]
        public PBMsgItem old_item
        {
            get
            {
                return this._old_item;
            }
            set
            {
                this._old_item = value;
            }
        }

        /// <summary>
        /// The XML element Order values (2, 3) follow the protobuf field numbers here. When
        /// XmlSerializer sees explicit Order on elements, it expects that element order on read.
        /// </summary>
        [DefaultValue(null)]
        [XmlElement("new_item", Order = 3)]
        [ProtoMember(3, IsRequired = false, Name = "new_item", DataFormat = DataFormat.Default)]
        public PBMsgItem new_item
        {
            get
            {
                return this._new_item;
            }
            set
            {
                this._new_item = value;
            }
        }

        private int _ret_code;

        private PBMsgItem _old_item;

        private PBMsgItem _new_item;

        private IExtension extensionObject;
    }

    /// <summary>
    /// A response that pairs a result code and an int ech_type with an optional nested
    /// PBMsgEchInfo.
    /// </summary>
    [XmlType(TypeName = "PBMsgEchOneResponse"), ProtoContract(Name = "PBMsgEchOneResponse")]
    [Serializable]
    public class PBMsgEchOneResponse : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name = "ret_code", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get
            {
                return this._ret_code;
            }
            set
            {
                this._ret_code = value;
            }
        }

        /// <summary>
        /// This is a varint at field 2. In XML it is an attribute, so it never competes with the
        /// element ordering used for ech_info.
        /// </summary>
        [XmlAttribute("ech_type")]
        [ProtoMember(2, IsRequired = false, Name = "ech_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int ech_type
        {
            get
            {
                return this._ech_type;
            }
            set
            {
                this._ech_type = value;
            }
        }

        /// <summary>
        /// The nested info message at field 3 may be missing, which leaves it null.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "ech_info", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("ech_info", Order = 3)]
        public PBMsgEchInfo ech_info
        {
            get
            {
                return this._ech_info;
            }
            set
            {
                this._ech_info = value;
            }
        }

        private int _ret_code;

        private int _ech_type;

        private PBMsgEchInfo _ech_info;

        private IExtension extensionObject;
    }

    /// <summary>
    /// The smallest slot response: a result code plus an optional PBMsgInvSlot at field 2.
    /// </summary>
    [XmlType(TypeName = "PBMsgMatComResponse"), ProtoContract(Name = "PBMsgMatComResponse")]
    [Serializable]
    public class PBMsgMatComResponse : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name = "ret_code", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("ret_code")]
        [DefaultValue(0)]
        public int ret_code
        {
            get
            {
                return this._ret_code;
            }
            set
            {
                this._ret_code = value;
            }
        }

        /// <summary>
        /// The attribute order here differs from other classes but does not matter. Attribute order
        /// has no effect on either serializer; only the field number and the XML Order value count.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = "slot_info", DataFormat = DataFormat.Default)]
        [XmlElement("slot_info", Order = 2)]
        public PBMsgInvSlot slot_info
        {
            get
            {
                return this._slot_info;
            }
            set
            {
                this._slot_info = value;
            }
        }

        private int _ret_code;

        private PBMsgInvSlot _slot_info;

        private IExtension extensionObject;
    }

    /// <summary>
    /// A response carrying a PBMsgInvGrid and an int bag_type alongside the result code.
    /// </summary>
    [XmlType(TypeName = "PBMsgExternBagResponse"), ProtoContract(Name = "PBMsgExternBagResponse")]
    [Serializable]
    public class PBMsgExternBagResponse : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name = "ret_code", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("ret_code")]
        [DefaultValue(0)]
        public int ret_code
        {
            get
            {
                return this._ret_code;
            }
            set
            {
                this._ret_code = value;
            }
        }

        /// <summary>
        /// The grid is the only element in this type, so its XML Order of 2 only fixes its place
        /// among elements. The two ints are attributes.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "bag_grid", DataFormat = DataFormat.Default)]
        [XmlElement("bag_grid", Order = 2)]
        [DefaultValue(null)]
        public PBMsgInvGrid bag_grid
        {
            get
            {
                return this._bag_grid;
            }
            set
            {
                this._bag_grid = value;
            }
        }

        /// <summary>
        /// bag_type is at field 3 even though it is a scalar written after the nested grid.
        /// Protobuf readers accept fields in any order, so that placement has no effect on
        /// decoding.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "bag_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        [XmlAttribute("bag_type")]
        public int bag_type
        {
            get
            {
                return this._bag_type;
            }
            set
            {
                this._bag_type = value;
            }
        }

        private int _ret_code;

        private PBMsgInvGrid _bag_grid;

        private int _bag_type;

        private IExtension extensionObject;
    }

    /// <summary>
    /// A request with a single slot index. It is identical in shape to PBMsgUnEquipRequest, so the
    /// bytes for one would decode as the other. Which type is used has to come from outside the
    /// message.
    /// </summary>
    [XmlType(TypeName = "PBMsgEquipRequest"), ProtoContract(Name = "PBMsgEquipRequest")]
    [Serializable]
    public class PBMsgEquipRequest : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// A slot of 0 is not written, so a message asking for slot 0 arrives as an empty body and
        /// decodes back to 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "slot", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        [XmlAttribute("slot")]
        public int slot
        {
            get
            {
                return this._slot;
            }
            set
            {
                this._slot = value;
            }
        }

        private int _slot;

        private IExtension extensionObject;
    }

    /// <summary>
    /// This has the same layout as PBMsgEquipRequest: one optional varint slot at field 1.
    /// </summary>
    [XmlType(TypeName = "PBMsgUnEquipRequest"), ProtoContract(Name = "PBMsgUnEquipRequest")]
    [Serializable]
    public class PBMsgUnEquipRequest : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = "slot", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("slot")]
        public int slot
        {
            get
            {
                return this._slot;
            }
            set
            {
                this._slot = value;
            }
        }

        private int _slot;

        private IExtension extensionObject;
    }

    /// <summary>
    /// A request carrying a sequence id, a repeated list of PBMsgSlot, a character id and a gateway
    /// id.
    /// </summary>
    [XmlType(TypeName = "PBMsgItemRequest"), ProtoContract(Name = "PBMsgItemRequest")]
    [Serializable]
    public class PBMsgItemRequest : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// The sequence id is a varint at field 1 and is omitted when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "seq_id", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("seq_id")]
        [DefaultValue(0)]
        public int seq_id
        {
            get
            {
                return this._seq_id;
            }
            set
            {
                this._seq_id = value;
            }
        }

        /// <summary>
        /// A repeated field with no IsRequired or DefaultValue. Each PBMsgSlot is written as its
        /// own field-2 entry, and an empty list writes nothing. On read, protobuf-net adds the
        /// entries to the list that is already there.
        /// </summary>
        [XmlElement("slot_list", Order = 2)]
        [ProtoMember(2, Name = "slot_list", DataFormat = DataFormat.Default)]
        public List<PBMsgSlot> slot_list
        {
            get
            {
                return this._slot_list;
            }
            set
            {
                this._slot_list = value;
            }
        }

        /// <summary>
        /// A 64-bit unsigned id written as a varint at field 3. Large ids take up to 10 bytes.
        /// </summary>
        [DefaultValue(0f)]
        [XmlAttribute("char_id")]
        [ProtoMember(3, IsRequired = false, Name = "char_id", DataFormat = DataFormat.TwosComplement)]
        public ulong char_id
        {
            get
            {
                return this._char_id;
            }
            set
            {
                this._char_id = value;
            }
        }

        /// <summary>
        /// A 32-bit unsigned varint at field 4, which is at most 5 bytes on the wire.
        /// </summary>
        [DefaultValue(0L)]
        [ProtoMember(4, IsRequired = false, Name = "gatewayid", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("gatewayid")]
        public uint gatewayid
        {
            get
            {
                return this._gatewayid;
            }
            set
            {
                this._gatewayid = value;
            }
        }

        private int _seq_id;

        /// <summary>
        /// The list is created up front, so after construction or deserialization slot_list is not
        /// null unless a caller assigns null through the setter.
        /// </summary>
        private List<PBMsgSlot> _slot_list = new List<PBMsgSlot>();

        private ulong _char_id;

        private uint _gatewayid;

        private IExtension extensionObject;
    }

    /// <summary>
    /// This has the same layout as PBMsgItemRequest's first two fields, but its list element type
    /// is PBMsgSlotEX, and it has no char_id or gatewayid.
    /// </summary>
    [XmlType(TypeName = "PBMsgItemRequestEX"), ProtoContract(Name = "PBMsgItemRequestEX")]
    [Serializable]
    public class PBMsgItemRequestEX : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name = "seq_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        [XmlAttribute("seq_id")]
        public int seq_id
        {
            get
            {
                return this._seq_id;
            }
            set
            {
                this._seq_id = value;
            }
        }

        /// <summary>
        /// A repeated nested message at field 2. It behaves the same way as the list in
        /// PBMsgItemRequest: entries are appended on read, and an empty list is not written.
        /// </summary>
        [ProtoMember(2, Name = "slot_list", DataFormat = DataFormat.Default)]
        [XmlElement("slot_list", Order = 2)]
        public List<PBMsgSlotEX> slot_list
        {
            get
            {
                return this._slot_list;
            }
            set
            {
                this._slot_list = value;
            }
        }

        private int _seq_id;

        /// <summary>
        /// The list is created up front here too, so code reading a decoded request can iterate
        /// without a null check unless the setter was given null.
        /// </summary>
        private List<PBMsgSlotEX> _slot_list = new List<PBMsgSlotEX>();

        private IExtension extensionObject;
    }

    /// <summary>
    /// A request made only of a repeated list of PBMsgSlotQuantity entries at field 1.
    /// </summary>
    [XmlType(TypeName = "PBMsgSellRequest"), ProtoContract(Name = "PBMsgSellRequest")]
    [Serializable]
    public class PBMsgSellRequest : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// The list is the only field, so a request with an empty list serializes to zero bytes.
        /// </summary>
        [XmlElement("slot_list", Order = 1)]
        [ProtoMember(1, Name = "slot_list", DataFormat = DataFormat.Default)]
        public List<PBMsgSlotQuantity> slot_list
        {
            get
            {
                return this._slot_list;
            }
            set
            {
                this._slot_list = value;
            }
        }

        /// <summary>
        /// Initialized so that deserialization has a list to fill and callers can Add before
        /// sending.
        /// </summary>
        private List<PBMsgSlotQuantity> _slot_list = new List<PBMsgSlotQuantity>();

        private IExtension extensionObject;
    }

    /// <summary>
    /// A request naming one slot and a count, both optional varints that are omitted when 0.
    /// </summary>
    [XmlType(TypeName = "PBMsgItemUseRequest"), ProtoContract(Name = "PBMsgItemUseRequest")]
    [Serializable]
    public class PBMsgItemUseRequest : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = "slot", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("slot")]
        public int slot
        {
            get
            {
                return this._slot;
            }
            set
            {
                this._slot = value;
            }
        }

        /// <summary>
        /// The count is a plain signed varint. A negative value is accepted and costs 10 bytes on
        /// the wire.
        /// </summary>
        [XmlAttribute("count")]
        [ProtoMember(2, IsRequired = false, Name = "count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int count
        {
            get
            {
                return this._count;
            }
            set
            {
                this._count = value;
            }
        }

        private int _slot;

        private int _count;

        private IExtension extensionObject;
    }

    /// <summary>
    /// A request holding a list of bare slot indexes rather than slot messages.
    /// </summary>
    [XmlType(TypeName = "PBMsgItemDisRequest"), ProtoContract(Name = "PBMsgItemDisRequest")]
    [Serializable]
    public class PBMsgItemDisRequest : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// The list is repeated and not packed. Each int is written as its own key plus varint, so
        /// three slots [2, 5, 9] become the pairs 08 02, 08 05 and 08 09. A 0 in the list is still
        /// written, because DefaultValue does not apply to list entries.
        /// </summary>
        [ProtoMember(1, Name = "slot_list", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("slot_list", Order = 1)]
        public List<int> slot_list
        {
            get
            {
                return this._slot_list;
            }
            set
            {
                this._slot_list = value;
            }
        }

        /// <summary>
        /// Created up front so that decoded entries have a list to go into.
        /// </summary>
        private List<int> _slot_list = new List<int>();

        private IExtension extensionObject;
    }

    /// <summary>
    /// A request that wraps one optional PBMsgSlot at field 1. Its shape is identical to
    /// PBMsgEchInfoRequest and PBMsgEvaInfoRequest.
    /// </summary>
    [XmlType(TypeName = "PBMsgVitInfoRequest"), ProtoContract(Name = "PBMsgVitInfoRequest")]
    [Serializable]
    public class PBMsgVitInfoRequest : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// The nested slot is written length-delimited and is null when absent. Callers should not
        /// assume a slot was sent.
        /// </summary>
        [XmlElement("slot", Order = 1)]
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name = "slot", DataFormat = DataFormat.Default)]
        public PBMsgSlot slot
        {
            get
            {
                return this._slot;
            }
            set
            {
                this._slot = value;
            }
        }

        private PBMsgSlot _slot;

        private IExtension extensionObject;
    }

    /// <summary>
    /// A request that pairs a nested item slot with an int vit_slot index.
    /// </summary>
    [XmlType(TypeName = "PBMsgVitRequest"), ProtoContract(Name = "PBMsgVitRequest")]
    [Serializable]
    public class PBMsgVitRequest : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// A nested message at field 1, which is null if the sender left it out.
        /// </summary>
        [DefaultValue(null)]
        [XmlElement("item_slot", Order = 1)]
        [ProtoMember(1, IsRequired = false, Name = "item_slot", DataFormat = DataFormat.Default)]
        public PBMsgSlot item_slot
        {
            get
            {
                return this._item_slot;
            }
            set
            {
                this._item_slot = value;
            }
        }

        /// <summary>
        /// A varint at field 2. A value of 0 is not transmitted, so slot 0 and a missing field both
        /// decode as 0.
        /// </summary>
        [XmlAttribute("vit_slot")]
        [ProtoMember(2, IsRequired = false, Name = "vit_slot", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int vit_slot
        {
            get
            {
                return this._vit_slot;
            }
            set
            {
                this._vit_slot = value;
            }
        }

        private PBMsgSlot _item_slot;

        private int _vit_slot;

        private IExtension extensionObject;
    }

    /// <summary>
    /// This carries only an optional nested slot. Its bytes are indistinguishable from the other
    /// single-slot requests here.
    /// </summary>
    [XmlType(TypeName = "PBMsgEchInfoRequest"), ProtoContract(Name = "PBMsgEchInfoRequest")]
    [Serializable]
    public class PBMsgEchInfoRequest : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name = "slot", DataFormat = DataFormat.Default)]
        [XmlElement("slot", Order = 1)]
        [DefaultValue(null)]
        public PBMsgSlot slot
        {
            get
            {
                return this._slot;
            }
            set
            {
                this._slot = value;
            }
        }

        private PBMsgSlot _slot;

        private IExtension extensionObject;
    }

    /// <summary>
    /// A request with a nested slot and an int oper. PBMsgEvaRequest has the same wire shape, so
    /// the receiving side picks the type.
    /// </summary>
    [XmlType(TypeName = "PBMsgEchRequest"), ProtoContract(Name = "PBMsgEchRequest")]
    [Serializable]
    public class PBMsgEchRequest : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name = "slot", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("slot", Order = 1)]
        public PBMsgSlot slot
        {
            get
            {
                return this._slot;
            }
            set
            {
                this._slot = value;
            }
        }

        /// <summary>
        /// oper is omitted when 0. Any operation code of 0 therefore relies on the reader's default
        /// rather than on data sent.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "oper", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("oper")]
        [DefaultValue(0)]
        public int oper
        {
            get
            {
                return this._oper;
            }
            set
            {
                this._oper = value;
            }
        }

        private PBMsgSlot _slot;

        private int _oper;

        private IExtension extensionObject;
    }

    /// <summary>
    /// A single optional nested slot at field 1, the same layout as PBMsgEchInfoRequest.
    /// </summary>
    [XmlType(TypeName = "PBMsgEvaInfoRequest"), ProtoContract(Name = "PBMsgEvaInfoRequest")]
    [Serializable]
    public class PBMsgEvaInfoRequest : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name = "slot", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("slot", Order = 1)]
        public PBMsgSlot slot
        {
            get
            {
                return this._slot;
            }
            set
            {
                this._slot = value;
            }
        }

        private PBMsgSlot _slot;

        private IExtension extensionObject;
    }

    /// <summary>
    /// This matches PBMsgEchRequest field for field: a slot message at 1 and a varint oper at 2.
    /// </summary>
    [XmlType(TypeName = "PBMsgEvaRequest"), ProtoContract(Name = "PBMsgEvaRequest")]
    [Serializable]
    public class PBMsgEvaRequest : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [XmlElement("slot", Order = 1)]
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name = "slot", DataFormat = DataFormat.Default)]
        public PBMsgSlot slot
        {
            get
            {
                return this._slot;
            }
            set
            {
                this._slot = value;
            }
        }

        /// <summary>
        /// As elsewhere, 0 is the default and is not written to the wire.
        /// </summary>
        [XmlAttribute("oper")]
        [ProtoMember(2, IsRequired = false, Name = "oper", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int oper
        {
            get
            {
                return this._oper;
            }
            set
            {
                this._oper = value;
            }
        }

        private PBMsgSlot _slot;

        private int _oper;

        /// <summary>
        /// This is filled only on demand through GetExtensionObject. Otherwise it stays null and
        /// adds nothing to the output.
        /// </summary>
        private IExtension extensionObject;
    }
}
