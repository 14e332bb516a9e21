/*
 * Defines the protobuf-net and XmlSerializer message contracts for an exchange shop. A shop record
 * holds times, an id, a name and a repeated list of exchange items, and three request/response
 * pairs use it. The list request carries no fields, and its response returns shop name entries.
 * The info request sends a shop_id, and its response wraps one full PBMsgExchangeShop. The
 * exchange request sends shop_id, goods_id and quantity, and its response wraps one
 * PBMsgExchangeItem. The classes hold only data and share no state, and each keeps its own
 * extension object for fields it does not recognise.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
using scg = global::System.Collections.Generic;
namespace ZentaRix
{
    /// <summary>
    /// The ProtoMember numbers, not the property names, identify fields on the wire. Renumbering a
    /// member breaks compatibility with peers that already use these tags, while renaming only the
    /// C# property does not. XML names come separately from the Xml attributes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBMsgExchangeShop")]
    [System.Serializable, System.Xml.Serialization.XmlType(TypeName = "PBMsgExchangeShop")]
    public class PBMsgExchangeShop : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The backing field starts at 0, which matches the DefaultValue below. protobuf-net omits
        /// a value equal to that default when writing, so a reader cannot tell an explicit 0 from
        /// an absent start_time.
        /// </summary>
        private int _start_time = default(int);
        /// <summary>
        /// TwosComplement writes the int as a plain varint. Small non-negative values take one or
        /// two bytes, but any negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("start_time")]
        public int start_time
        {
            get { return _start_time; }
            set { _start_time = value; }
        }
        private int _end_time = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("end_time")]
        public int end_time
        {
            get { return _end_time; }
            set { _end_time = value; }
        }
        /// <summary>
        /// The list is created with the object, so callers can Add without a null check. An empty
        /// list writes nothing on the wire. When data is merged into an existing instance, decoded
        /// items are appended to this list rather than replacing it.
        /// </summary>
        private global::System.Collections.Generic.List<global::ZentaRix.PBMsgExchangeItem> _exchange_items = new global::System.Collections.Generic.List<global::ZentaRix.PBMsgExchangeItem>();
        /// <summary>
        /// Each item is written as its own length-delimited entry with key byte 0x1A (field 3, wire
        /// type 2). Under XmlSerializer, XmlElement on a list emits one exchange_items element per
        /// item with no wrapper element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"exchange_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("exchange_items", Order = 3)]
        public List<global::ZentaRix.PBMsgExchangeItem> exchange_items
        {
            get { return _exchange_items; }
            set { _exchange_items = value; }
        }
        private int _shop_id = default(int);
        /// <summary>
        /// shop_id is field 4 here, with key byte 0x20, but it is field 1 in both requests below.
        /// The same value therefore travels under different tags in different messages.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("shop_id")]
        public int shop_id
        {
            get { return _shop_id; }
            set { _shop_id = value; }
        }
        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""). An empty name is not written, and a
        /// decoded message without field 5 reads back as empty rather than null.
        /// </summary>
        private string _shop_name = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"shop_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlAttribute("shop_name")]
        public string shop_name
        {
            get { return _shop_name; }
            set { _shop_name = value; }
        }
        /// <summary>
        /// Held as an int rather than a bool. As with the other scalars, 0 is omitted on the wire,
        /// so only non-zero values are transmitted.
        /// </summary>
        private int _is_unlimit_time = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"is_unlimit_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("is_unlimit_time")]
        public int is_unlimit_time
        {
            get { return _is_unlimit_time; }
            set { _is_unlimit_time = value; }
        }
        /// <summary>
        /// Storage for fields the decoder does not recognise, kept so they survive a decode
        /// followed by a re-encode. It stays null until protobuf-net asks for it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation. Extensible.GetExtensionObject creates the extension
        /// only when createIfMissing is true; otherwise it can return null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One exchangeable entry: a nested template item plus two counters. It appears both in a
    /// shop's exchange_items list and on its own in PBMsgExchangeShopExResponse.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBMsgExchangeItem")]
    [System.Serializable, System.Xml.Serialization.XmlType(TypeName = "PBMsgExchangeItem")]
    public class PBMsgExchangeItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Nested message that defaults to null. If field 1 is absent from the input, tmpl_item
        /// stays null after decoding, so readers must check it before dereferencing.
        /// </summary>
        private global::ZentaRix.PBTmplExchangeItem _tmpl_item = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"tmpl_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlElement("tmpl_item", Order = 1)]
        public global::ZentaRix.PBTmplExchangeItem tmpl_item
        {
            get { return _tmpl_item; }
            set { _tmpl_item = value; }
        }
        /// <summary>
        /// ex_count and total_count are independent ints. Nothing in this class keeps one bounded
        /// by the other, so any relation between them depends on the code that fills them.
        /// </summary>
        private int _ex_count = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ex_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("ex_count")]
        public int ex_count
        {
            get { return _ex_count; }
            set { _ex_count = value; }
        }
        private int _total_count = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"total_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("total_count")]
        public int total_count
        {
            get { return _total_count; }
            set { _total_count = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has no data fields, so an instance serializes to zero bytes. It still keeps an extension
    /// object, so unknown fields sent by a peer are retained.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBMsgExchangeShopListRequest")]
    [System.Serializable, System.Xml.Serialization.XmlType(TypeName = "PBMsgExchangeShopListRequest")]
    public class PBMsgExchangeShopListRequest : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to the list request, carrying a result code and PBMsgExchangeShopName entries.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBMsgExchangeShopListResponse")]
    [System.Serializable, System.Xml.Serialization.XmlType(TypeName = "PBMsgExchangeShopListResponse")]
    public class PBMsgExchangeShopListResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Result code at tag 1. A ret_code of 0 is not written, so an empty response body decodes
        /// to ret_code 0 with an empty shop_list.
        /// </summary>
        private int _ret_code = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// As with exchange_items, this list is non-null after construction unless a caller assigns
        /// null through the setter.
        /// </summary>
        private global::System.Collections.Generic.List<global::ZentaRix.PBMsgExchangeShopName> _shop_list = new global::System.Collections.Generic.List<global::ZentaRix.PBMsgExchangeShopName>();
        [global::ProtoBuf.ProtoMember(2, Name = @"shop_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("shop_list", Order = 2)]
        public List<global::ZentaRix.PBMsgExchangeShopName> shop_list
        {
            get { return _shop_list; }
            set { _shop_list = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"PBMsgExchangeShopInfoRequest")]
    [System.Serializable, System.Xml.Serialization.XmlType(TypeName = "PBMsgExchangeShopInfoRequest")]
    public class PBMsgExchangeShopInfoRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The only field. For example, shop_id 5 encodes as the two bytes 08 05 (the key for field
        /// 1 varint, then the value), while shop_id 0 encodes as nothing at all.
        /// </summary>
        private int _shop_id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("shop_id")]
        public int shop_id
        {
            get { return _shop_id; }
            set { _shop_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to the info request, pairing a result code with the full shop record.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBMsgExchangeShopInfoResponse")]
    [System.Serializable, System.Xml.Serialization.XmlType(TypeName = "PBMsgExchangeShopInfoResponse")]
    public class PBMsgExchangeShopInfoResponse : global::ProtoBuf.IExtensible
    {
        private int _ret_code = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// Nested shop at tag 2. It is null whenever the sender left it out, so callers should test
        /// it before reading start_time, exchange_items or the other members.
        /// </summary>
        private global::ZentaRix.PBMsgExchangeShop _exchange_shop = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"exchange_shop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlElement("exchange_shop", Order = 2)]
        public global::ZentaRix.PBMsgExchangeShop exchange_shop
        {
            get { return _exchange_shop; }
            set { _exchange_shop = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Exchange request naming a shop, a goods entry and a quantity. All three are varint ints with
    /// 0 omitted, so a quantity of 0 reaches the receiver the same as no quantity.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBMsgExchangeShopExRequest")]
    [System.Serializable, System.Xml.Serialization.XmlType(TypeName = "PBMsgExchangeShopExRequest")]
    public class PBMsgExchangeShopExRequest : global::ProtoBuf.IExtensible
    {
        private int _shop_id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("shop_id")]
        public int shop_id
        {
            get { return _shop_id; }
            set { _shop_id = value; }
        }
        private int _goods_id = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("goods_id")]
        public int goods_id
        {
            get { return _goods_id; }
            set { _goods_id = value; }
        }
        /// <summary>
        /// Worked encoding: quantity 300 is written as key 0x18 (field 3, varint) followed by the
        /// varint bytes AC 02. The low seven bits 0x2C carry the continuation bit, and the
        /// remaining 300 &gt;&gt; 7 = 2 forms the second byte.
        /// </summary>
        private int _quantity = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("quantity")]
        public int quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to the exchange request, returning the result code and one PBMsgExchangeItem.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBMsgExchangeShopExResponse")]
    [System.Serializable, System.Xml.Serialization.XmlType(TypeName = "PBMsgExchangeShopExResponse")]
    public class PBMsgExchangeShopExResponse : global::ProtoBuf.IExtensible
    {
        private int _ret_code = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// Absent on the wire means null here. A non-null item whose fields all hold defaults is
        /// still written as a zero-length entry under tag 2 rather than skipped.
        /// </summary>
        private global::ZentaRix.PBMsgExchangeItem _exchange_item = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"exchange_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlElement("exchange_item", Order = 2)]
        public global::ZentaRix.PBMsgExchangeItem exchange_item
        {
            get { return _exchange_item; }
            set { _exchange_item = value; }
        }
        /// <summary>
        /// Kept per instance like the other classes' extension fields. Unknown tags in a response
        /// are preserved here instead of being dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
