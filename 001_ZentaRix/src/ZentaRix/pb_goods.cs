/*
 * Defines two message types that protobuf-net encodes by field number and that XmlSerializer
 * writes as attributes or child elements of the same names. PBGoodsTmpl is the outer record. It
 * holds flat numeric, boolean and string members, plus two optional PBGoodsLimitCondition
 * references that are each encoded as their own length-prefixed sub-message. Every member is
 * optional with a declared default, so a value left at its default is left out of both outputs and
 * reads back as that default. Each class keeps an extension slot, so fields it does not declare
 * survive a read-and-rewrite cycle.
 */
using System;
using ProtoBuf;

namespace ZentaRix
{
    /// <summary>
    /// The contract name given here, not the CLR class name, is what protobuf-net uses when it
    /// emits a schema, and XmlType sets the XML type name, so renaming the class alone changes
    /// neither.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBGoodsTmpl")]
    [System.Xml.Serialization.XmlType(TypeName = "PBGoodsTmpl")]
    public class PBGoodsTmpl : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each private field backs a plain property with no checks, so any value, including
        /// negatives in the int members, is stored and sent exactly as given.
        /// </summary>
        private uint _goods_id;

        /// <summary>
        /// With IsRequired false, protobuf-net writes this member only when it differs from
        /// DefaultValue, so goods_id 0 produces no bytes and a reader cannot tell 0 from absent;
        /// XmlSerializer likewise omits the attribute at its default.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("goods_id")]
        [ProtoMember(1, IsRequired = false, Name = @"goods_id", DataFormat = DataFormat.TwosComplement)]
        public uint goods_id
        {
            get { return _goods_id; }
            set { _goods_id = value; }
        }
        /// <summary>
        /// Tag numbers, not names, identify members on the wire, so renumbering or reusing 2 would
        /// make existing data land in the wrong property; unsigned members like this one use
        /// TwosComplement, a plain varint where 300 takes two bytes.
        /// </summary>
        private uint _item_sheet_id;

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("item_sheet_id")]
        [ProtoMember(2, IsRequired = false, Name = @"item_sheet_id", DataFormat = DataFormat.TwosComplement)]
        public uint item_sheet_id
        {
            get { return _item_sheet_id; }
            set { _item_sheet_id = value; }
        }
        /// <summary>
        /// Signed members use ZigZag, which maps 0, -1, 1, -2 to 0, 1, 2, 3 before the varint, so
        /// -1 costs one byte rather than the ten that a negative plain varint takes.
        /// </summary>
        private int _pack_unit_num;

        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"pack_unit_num", DataFormat = DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("pack_unit_num")]
        public int pack_unit_num
        {
            get { return _pack_unit_num; }
            set { _pack_unit_num = value; }
        }
        /// <summary>
        /// Switching a member between ZigZag and TwosComplement keeps the tag but changes what the
        /// bytes mean: a ZigZag writer sends 5 as 10, which a TwosComplement reader takes as 10.
        /// </summary>
        private int _max_quantity;

        [System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("max_quantity")]
        [ProtoMember(4, IsRequired = false, Name = @"max_quantity", DataFormat = DataFormat.ZigZag)]
        public int max_quantity
        {
            get { return _max_quantity; }
            set { _max_quantity = value; }
        }
        private int _left_quantity;

        [System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("left_quantity")]
        [ProtoMember(5, IsRequired = false, Name = @"left_quantity", DataFormat = DataFormat.ZigZag)]
        public int left_quantity
        {
            get { return _left_quantity; }
            set { _left_quantity = value; }
        }
        private int _buy_limit_per_char;

        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name = @"buy_limit_per_char", DataFormat = DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("buy_limit_per_char")]
        public int buy_limit_per_char
        {
            get { return _buy_limit_per_char; }
            set { _buy_limit_per_char = value; }
        }
        private uint _price_type;

        [System.ComponentModel.DefaultValue(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("price_type")]
        [ProtoMember(7, IsRequired = false, Name = @"price_type", DataFormat = DataFormat.TwosComplement)]
        public uint price_type
        {
            get { return _price_type; }
            set { _price_type = value; }
        }
        private int _original_price;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("original_price")]
        [ProtoMember(8, IsRequired = false, Name = @"original_price", DataFormat = DataFormat.ZigZag)]
        public int original_price
        {
            get { return _original_price; }
            set { _original_price = value; }
        }
        private int _price;

        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(9, IsRequired = false, Name = @"price", DataFormat = DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("price")]
        public int price
        {
            get { return _price; }
            set { _price = value; }
        }
        /// <summary>
        /// Booleans go out as a varint 0 or 1; because false is the default, only true values are
        /// written.
        /// </summary>
        private bool _active;

        [global::System.ComponentModel.DefaultValue(default(bool))]
        [ProtoMember(10, IsRequired = false, Name = @"active", DataFormat = DataFormat.Default)]
        [global::System.Xml.Serialization.XmlAttribute("active")]
        public bool active
        {
            get { return _active; }
            set { _active = value; }
        }
        private bool _binding;

        [global::System.ComponentModel.DefaultValue(default(bool))]
        [ProtoMember(11, IsRequired = false, Name = @"binding", DataFormat = DataFormat.Default)]
        [global::System.Xml.Serialization.XmlAttribute("binding")]
        public bool binding
        {
            get { return _binding; }
            set { _binding = value; }
        }
        private bool _persentable;

        [global::System.ComponentModel.DefaultValue(default(bool))]
        [ProtoMember(12, IsRequired = false, Name = @"persentable", DataFormat = DataFormat.Default)]
        [global::System.Xml.Serialization.XmlAttribute("persentable")]
        public bool persentable
        {
            get { return _persentable; }
            set { _persentable = value; }
        }
        private bool _lucky;

        [global::System.ComponentModel.DefaultValue(default(bool))]
        [ProtoMember(13, IsRequired = false, Name = @"lucky", DataFormat = DataFormat.Default)]
        [global::System.Xml.Serialization.XmlAttribute("lucky")]
        public bool lucky
        {
            get { return _lucky; }
            set { _lucky = value; }
        }
        private bool _time_limited;

        [ProtoMember(14, IsRequired = false, Name = @"time_limited", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        [global::System.Xml.Serialization.XmlAttribute("time_limited")]
        public bool time_limited
        {
            get { return _time_limited; }
            set { _time_limited = value; }
        }
        /// <summary>
        /// start_time, duration_hour and end_time are stored independently; nothing here computes
        /// one from the others or checks their order.
        /// </summary>
        private uint _start_time;

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("start_time")]
        [ProtoMember(15, IsRequired = false, Name = @"start_time", DataFormat = DataFormat.TwosComplement)]
        public uint start_time
        {
            get { return _start_time; }
            set { _start_time = value; }
        }
        private uint _duration_hour;

        [System.ComponentModel.DefaultValue(default(uint))]
        [ProtoMember(16, IsRequired = false, Name = @"duration_hour", DataFormat = DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("duration_hour")]
        public uint duration_hour
        {
            get { return _duration_hour; }
            set { _duration_hour = value; }
        }
        private uint _end_time;

        [ProtoMember(17, IsRequired = false, Name = @"end_time", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [global::System.Xml.Serialization.XmlAttribute("end_time")]
        public uint end_time
        {
            get { return _end_time; }
            set { _end_time = value; }
        }
        /// <summary>
        /// Null is the default for both nested conditions, so an unset condition writes nothing,
        /// while a set one is written as a sub-message even when all its levels are zero, giving a
        /// zero-length body.
        /// </summary>
        private PBGoodsLimitCondition _visible_condition;

        /// <summary>
        /// A class type cannot be an XML attribute, so the conditions are child elements, and Order
        /// makes visible_condition come before sale_condition.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [global::System.Xml.Serialization.XmlElement("visible_condition", Order = 18)]
        [ProtoMember(18, IsRequired = false, Name = @"visible_condition", DataFormat = DataFormat.Default)]
        public PBGoodsLimitCondition visible_condition
        {
            get { return _visible_condition; }
            set { _visible_condition = value; }
        }
        private PBGoodsLimitCondition _sale_condition;

        /// <summary>
        /// Uses the same type as visible_condition, but the two are separate references unless a
        /// caller assigns one instance to both.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("sale_condition", Order = 19)]
        [System.ComponentModel.DefaultValue(null)]
        [ProtoMember(19, IsRequired = false, Name = @"sale_condition", DataFormat = DataFormat.Default)]
        public PBGoodsLimitCondition sale_condition
        {
            get { return _sale_condition; }
            set { _sale_condition = value; }
        }
        /// <summary>
        /// Starting at string.Empty matches DefaultValue(""), so a new object writes no description
        /// and callers reading it get an empty string rather than null until something assigns
        /// null.
        /// </summary>
        private string _description = string.Empty;

        [ProtoMember(20, IsRequired = false, Name = @"description", DataFormat = DataFormat.Default)]
        [global::System.Xml.Serialization.XmlAttribute("description")]
        [global::System.ComponentModel.DefaultValue("")]
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
        private uint _sale_tag;

        [ProtoMember(21, IsRequired = false, Name = @"sale_tag", DataFormat = DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("sale_tag")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sale_tag
        {
            get { return _sale_tag; }
            set { _sale_tag = value; }
        }
        private uint _price_sheet;

        [ProtoMember(22, IsRequired = false, Name = @"price_sheet", DataFormat = DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("price_sheet")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint price_sheet
        {
            get { return _price_sheet; }
            set { _price_sheet = value; }
        }
        /// <summary>
        /// Tag 23 is the highest used in this message, so a new member needs a number not already
        /// taken, such as 24.
        /// </summary>
        private int _buy_vitem;

        [ProtoMember(23, IsRequired = false, Name = @"buy_vitem", DataFormat = DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("buy_vitem")]
        public int buy_vitem
        {
            get { return _buy_vitem; }
            set { _buy_vitem = value; }
        }

        /// <summary>
        /// Holds the raw bytes of any tags this class does not declare, so data from a newer sender
        /// is kept and written back out instead of being dropped; it stays null until protobuf-net
        /// first needs it.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The explicit interface implementation keeps this off the public surface; protobuf-net
        /// asks with createIfMissing true when it meets an unknown tag, and
        /// Extensible.GetExtensionObject allocates the slot through the ref argument only then.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries three signed levels and nothing else; zero is both the default and the unset value,
    /// so a condition with every level at 0 encodes as an empty message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBGoodsLimitCondition")]
    [System.Xml.Serialization.XmlType(TypeName = "PBGoodsLimitCondition")]
    public class PBGoodsLimitCondition : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag numbering restarts at 1 here because tags are scoped to each message, so these tags
        /// do not clash with tags 1 to 3 in PBGoodsTmpl.
        /// </summary>
        private int _char_level;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"char_level", DataFormat = DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("char_level")]
        public int char_level
        {
            get { return _char_level; }
            set { _char_level = value; }
        }
        private int _vip_level;

        [ProtoMember(2, IsRequired = false, Name = @"vip_level", DataFormat = DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlAttribute("vip_level")]
        public int vip_level
        {
            get { return _vip_level; }
            set { _vip_level = value; }
        }
        private int _immortal_union_level;

        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"immortal_union_level", DataFormat = DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("immortal_union_level")]
        public int immortal_union_level
        {
            get { return _immortal_union_level; }
            set { _immortal_union_level = value; }
        }

        /// <summary>
        /// This slot is separate from the one in PBGoodsTmpl, so unknown tags inside a nested
        /// condition stay with that condition object.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Creation is lazy here as in PBGoodsTmpl, so passing false returns null when no unknown
        /// data has been seen.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
