/*
 * Declares protobuf-net message contracts for red-bag traffic and its configuration, each a plain
 * set of get/set properties with no logic of its own. The GaTe-prefixed types attach a role_id to
 * a payload or notice: PBMSGGaTeRedBagOpenResponse wraps a PBMSGRedBagOpenResponse, which holds a
 * ret_code and a PBRedBag, and PBMSGGaTeRedBagSendRequest wraps a PBMSGRedBagSendRequest.
 * PBConfigRedBag holds limits plus two PBRedBagCount entries. The protobuf wire form is fixed by
 * the tag number and DataFormat on each ProtoMember, and XmlSerializer uses the explicit
 * XmlAttribute and XmlElement names. Renaming a C# property therefore changes neither format, but
 * changing a tag or a format breaks compatibility with peers built from the old contract.
 */
namespace ZentaRix{
    using System;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Pairs a ret_code with an optional PBRedBag. Both members are optional on the wire, so a
    /// decoded instance can have ret_code 0 and red_bag null even when the sender set neither. The
    /// class enforces no link between the two values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMSGRedBagOpenResponse")]
    [XmlTypeAttribute(TypeName="PBMSGRedBagOpenResponse")]
    public class PBMSGRedBagOpenResponse : global::ProtoBuf.IExtensible
    {
        private int _ret_code;
        private PBRedBag _red_bag;

        public PBMSGRedBagOpenResponse() {}
        
        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare.
        /// GetExtensionObject below creates it on first need when createIfMissing is true, and
        /// otherwise can return null, so a message with no unknown fields carries no extra object.
        /// Keeping it lets a message be decoded and re-encoded without dropping fields that a newer
        /// sender added.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// ZigZag maps signed values to small unsigned ones before varint encoding: 0→0, -1→1, 1→2,
        /// -2→3. A negative code such as -1 therefore costs one byte instead of the ten a plain
        /// varint int needs. A value equal to the DefaultValue (0) is not written at all, and a
        /// missing field decodes as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// Written as a length-delimited nested field. Null matches the DefaultValue and is
        /// skipped, and an absent field leaves the property null after decoding, so readers must
        /// check it. XmlSerializer writes it as a child element, unlike the scalar members, which
        /// become attributes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"red_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValueAttribute(null)]
        [XmlElement(ElementName="red_bag", Order=2)]
        public PBRedBag red_bag
        {
            get { return _red_bag; }
            set { _red_bag = value; }
        }
    }

    /// <summary>
    /// Has two optional fields, each omitted when at its default. is_localshard is an int rather
    /// than a bool, so any value other than 0 is sent as given, and the class puts no range on it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMSGRedBagLoginNotice")]
    [XmlTypeAttribute(TypeName="PBMSGRedBagLoginNotice")]
    public class PBMSGRedBagLoginNotice : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Initialized to match the DefaultValue below, so an untouched instance writes nothing for
        /// tag 1. A decoded message lacking the field reads back this value, not null.
        /// </summary>
        private string _send_type = string.Empty;
        private int _is_localshard;

        public PBMSGRedBagLoginNotice() {}
        
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"send_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValueAttribute("")]
        [XmlAttribute("send_type")]
        public string send_type
        {
            get { return _send_type; }
            set { _send_type = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_localshard", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("is_localshard")]
        public int is_localshard
        {
            get { return _is_localshard; }
            set { _is_localshard = value; }
        }
    }

    /// <summary>
    /// Wraps a PBMSGRedBagSendRequest together with a role_id and a sys_type. role_id is an
    /// unsigned varint: values below 128 take one byte, and the largest uint takes five. The inner
    /// request is nested whole, so its own tags cannot clash with tags 1–3 here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMSGGaTeRedBagSendRequest")]
    [XmlTypeAttribute(TypeName="PBMSGGaTeRedBagSendRequest")]
    public class PBMSGGaTeRedBagSendRequest : global::ProtoBuf.IExtensible
    {
        private uint _role_id;
        private PBMSGRedBagSendRequest _send_redbag;
        private int _sys_type;

        public PBMSGGaTeRedBagSendRequest() {}
        
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValueAttribute(default(uint))]
        [XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"send_redbag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValueAttribute(null)]
        [XmlElement(ElementName="send_redbag", Order=2)]
        public PBMSGRedBagSendRequest send_redbag
        {
            get { return _send_redbag; }
            set { _send_redbag = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sys_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("sys_type")]
        public int sys_type
        {
            get { return _sys_type; }
            set { _sys_type = value; }
        }
    }

    /// <summary>
    /// Names one red bag by a 64-bit red_id, alongside the role_id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMSGGaTeRedBagOpenRequest")]
    [XmlTypeAttribute(TypeName="PBMSGGaTeRedBagOpenRequest")]
    public class PBMSGGaTeRedBagOpenRequest : global::ProtoBuf.IExtensible
    {
        private uint _role_id;
        private ulong _red_id;

        public PBMSGGaTeRedBagOpenRequest() {}
        
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValueAttribute(default(uint))]
        [XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        /// <summary>
        /// FixedSize writes red_id as a fixed 8-byte value. An id of 1 still takes eight bytes, but
        /// an id with the top bit set also takes only eight, where a varint would need ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"red_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValueAttribute(default(ulong))]
        [XmlAttribute("red_id")]
        public ulong red_id
        {
            get { return _red_id; }
            set { _red_id = value; }
        }
    }

    /// <summary>
    /// Carries a PBMSGRedBagOpenResponse with the role_id it belongs to. The inner ret_code and
    /// red_bag keep their own tags inside the nested message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMSGGaTeRedBagOpenResponse")]
    [XmlTypeAttribute(TypeName="PBMSGGaTeRedBagOpenResponse")]
    public class PBMSGGaTeRedBagOpenResponse : global::ProtoBuf.IExtensible
    {
        private uint _role_id;
        private PBMSGRedBagOpenResponse _open_redbag;

        public PBMSGGaTeRedBagOpenResponse() {}
        
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValueAttribute(default(uint))]
        [XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        /// <summary>
        /// Null is skipped on write and stays null after decoding a message without tag 2, so a
        /// role_id can arrive on its own.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"open_redbag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValueAttribute(null)]
        [XmlElement(ElementName="open_redbag", Order=2)]
        public PBMSGRedBagOpenResponse open_redbag
        {
            get { return _open_redbag; }
            set { _open_redbag = value; }
        }
    }

    /// <summary>
    /// This class and PBMSGGaTeRedBagListResponse below have the same single field with the same
    /// tag and format, so their encoded bytes are identical. Which one a payload is must be known
    /// from outside the message. With role_id 0 the field equals its default and the encoded
    /// message is empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMSGGaTeRedBagListRequest")]
    [XmlTypeAttribute(TypeName="PBMSGGaTeRedBagListRequest")]
    public class PBMSGGaTeRedBagListRequest : global::ProtoBuf.IExtensible
    {
        private uint _role_id;

        public PBMSGGaTeRedBagListRequest() {}
        
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValueAttribute(default(uint))]
        [XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
    }

    /// <summary>
    /// Same layout as PBMSGGaTeRedBagListRequest, so the bytes cannot distinguish the two.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMSGGaTeRedBagListResponse")]
    [XmlTypeAttribute(TypeName="PBMSGGaTeRedBagListResponse")]
    public class PBMSGGaTeRedBagListResponse : global::ProtoBuf.IExtensible
    {
        private uint _role_id;

        public PBMSGGaTeRedBagListResponse() {}
        
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValueAttribute(default(uint))]
        [XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
    }

    /// <summary>
    /// Carries add_send_count and add_draw_count for a role, both ZigZag, so a negative value stays
    /// small on the wire; for example, -2 is written as 3. A value of 0 is not written and reads
    /// back as 0, so zero and absent cannot be told apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMSGGaTeRedBagCountSyn")]
    [XmlTypeAttribute(TypeName="PBMSGGaTeRedBagCountSyn")]
    public class PBMSGGaTeRedBagCountSyn : global::ProtoBuf.IExtensible
    {
        private uint _role_id;
        private int _add_send_count;
        private int _add_draw_count;

        public PBMSGGaTeRedBagCountSyn() {}
        
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValueAttribute(default(uint))]
        [XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"add_send_count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("add_send_count")]
        public int add_send_count
        {
            get { return _add_send_count; }
            set { _add_send_count = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"add_draw_count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("add_draw_count")]
        public int add_draw_count
        {
            get { return _add_draw_count; }
            set { _add_draw_count = value; }
        }
    }

    /// <summary>
    /// Pairs role_id with a signed remain_val. No range is enforced, so negative values encode and
    /// decode as given.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMSGGaTeRedBagMailReport")]
    [XmlTypeAttribute(TypeName="PBMSGGaTeRedBagMailReport")]
    public class PBMSGGaTeRedBagMailReport : global::ProtoBuf.IExtensible
    {
        private uint _role_id;
        private int _remain_val;

        public PBMSGGaTeRedBagMailReport() {}
        
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValueAttribute(default(uint))]
        [XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"remain_val", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("remain_val")]
        public int remain_val
        {
            get { return _remain_val; }
            set { _remain_val = value; }
        }
    }

    /// <summary>
    /// Unlike the other GaTe types, this one gives ret_code tag 1 and role_id tag 2. Code that
    /// reads raw tags cannot assume role_id is tag 1 in every message here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMSGGaTeRedBagPFError")]
    [XmlTypeAttribute(TypeName="PBMSGGaTeRedBagPFError")]
    public class PBMSGGaTeRedBagPFError : global::ProtoBuf.IExtensible
    {
        private int _ret_code;
        private uint _role_id;

        public PBMSGGaTeRedBagPFError() {}
        
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValueAttribute(default(uint))]
        [XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
    }

    /// <summary>
    /// Pairs role_id with an int flush_type; neither value is checked here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMSGGaTeRedBagBalanceNotice")]
    [XmlTypeAttribute(TypeName="PBMSGGaTeRedBagBalanceNotice")]
    public class PBMSGGaTeRedBagBalanceNotice : global::ProtoBuf.IExtensible
    {
        private uint _role_id;
        private int _flush_type;

        public PBMSGGaTeRedBagBalanceNotice() {}
        
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValueAttribute(default(uint))]
        [XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"flush_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("flush_type")]
        public int flush_type
        {
            get { return _flush_type; }
            set { _flush_type = value; }
        }
    }

    /// <summary>
    /// A count_type and count_val pair, used in PBConfigRedBag for both send_count and draw_count.
    /// Both are ZigZag ints. With both at 0 the instance encodes to zero bytes, but when it is
    /// nested and non-null it still produces a field header with length 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRedBagCount")]
    [XmlTypeAttribute(TypeName="PBRedBagCount")]
    public class PBRedBagCount : global::ProtoBuf.IExtensible
    {
        private int _count_type;
        private int _count_val;

        public PBRedBagCount() {}
        
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"count_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("count_type")]
        public int count_type
        {
            get { return _count_type; }
            set { _count_type = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count_val", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("count_val")]
        public int count_val
        {
            get { return _count_val; }
            set { _count_val = value; }
        }
    }

    /// <summary>
    /// Groups a red_type string, six ZigZag ints (used_level, max_yb, min_yb, max_allot, min_allot,
    /// exist_time) and two nested PBRedBagCount values. The class keeps no rule between each min
    /// and its max, so any such ordering lives with whoever reads the config.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigRedBag")]
    [XmlTypeAttribute(TypeName="PBConfigRedBag")]
    public class PBConfigRedBag : global::ProtoBuf.IExtensible
    {
        private string _red_type = string.Empty;
        private int _used_level;
        private int _max_yb;
        private int _min_yb;
        private int _max_allot;
        private int _min_allot;
        private int _exist_time;
        private PBRedBagCount _send_count;
        private PBRedBagCount _draw_count;

        public PBConfigRedBag() {}
        
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// red_type carries tag 9 even though it is declared first. protobuf-net emits fields in
        /// tag order, so it is written last, after draw_count (tag 8), and readers match on the
        /// tag, not on the position in the class. A new member needs an unused tag, which here
        /// means 10 or higher.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"red_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValueAttribute("")]
        [XmlAttribute("red_type")]
        public string red_type
        {
            get { return _red_type; }
            set { _red_type = value; }
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"used_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("used_level")]
        public int used_level
        {
            get { return _used_level; }
            set { _used_level = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"max_yb", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("max_yb")]
        public int max_yb
        {
            get { return _max_yb; }
            set { _max_yb = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"min_yb", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("min_yb")]
        public int min_yb
        {
            get { return _min_yb; }
            set { _min_yb = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"max_allot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("max_allot")]
        public int max_allot
        {
            get { return _max_allot; }
            set { _max_allot = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"min_allot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("min_allot")]
        public int min_allot
        {
            get { return _min_allot; }
            set { _min_allot = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"exist_time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValueAttribute(default(int))]
        [XmlAttribute("exist_time")]
        public int exist_time
        {
            get { return _exist_time; }
            set { _exist_time = value; }
        }
        /// <summary>
        /// send_count and draw_count are separate nested messages. Either can be null and is then
        /// left out, and a decoded config without tag 7 or tag 8 leaves that member null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"send_count", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValueAttribute(null)]
        [XmlElement(ElementName="send_count", Order=7)]
        public PBRedBagCount send_count
        {
            get { return _send_count; }
            set { _send_count = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"draw_count", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValueAttribute(null)]
        [XmlElement(ElementName="draw_count", Order=8)]
        public PBRedBagCount draw_count
        {
            get { return _draw_count; }
            set { _draw_count = value; }
        }
    }
}
