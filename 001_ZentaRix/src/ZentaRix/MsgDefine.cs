/*
 * Defines message contracts that protobuf-net turns into protocol buffer bytes and back, and that
 * XmlSerializer can also write as XML through the same properties. Each class is a plain bag of
 * private fields behind get/set properties. The ProtoMember tag numbers fix the wire layout, not
 * declaration order or property names, and the XmlAttribute/XmlElement marks fix the XML shape.
 * Scalars and strings equal to their DefaultValue are left out of both outputs, so a reader falls
 * back to the field initializer; that is why each initializer matches its DefaultValue. Every
 * class also implements IExtensible, which keeps fields its contract doesn't know in a lazily
 * created extension object so they survive a read and re-write.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

//---------------StartIgnoreClass---------------

namespace ZentaRix
{
    /// <summary>
    /// Tags run 1 to 8 with no gaps. values and events (tags 3 and 4) are declared before ret_code
    /// and ctl_code, which changes nothing, because both serializers order by tag or Order and not
    /// by source position. A peer's schema has to match each tag and its encoding: ret_code as
    /// sint32 and the unsigned ids as plain varints.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgUserLogin"), XmlType(TypeName = "PBMsgUserLogin")]
    public class PBMsgUserLogin : IExtensible
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to build instances while reading,
        /// and protobuf-net uses it too, so the field initializers below run before any incoming
        /// data is applied.
        /// </summary>
        public PBMsgUserLogin() { }

        private int _ret_code;
        private ulong _ctl_code;
        /// <summary>
        /// Starts as an empty list so callers can Add without a null check. protobuf-net appends
        /// each incoming element to whatever list is already here, so merging a second payload into
        /// the same instance adds to its contents rather than replacing them.
        /// </summary>
        private List<string> _values = new List<string>();

        /// <summary>
        /// Each string goes out as its own record with key byte 0x1A ((3 &lt;&lt; 3) | 2,
        /// length-delimited), and an empty list writes nothing. In XML, XmlElement on a list emits
        /// one values element per item with no wrapping element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"values", DataFormat = global::ProtoBuf.DataFormat.Default), XmlElement("values", Order = 3)]
        public List<string> values
        {
            get { return this._values; }
            set { this._values = value; }
        }

        private List<string> _events = new List<string>();
        /// <summary>
        /// Once any XmlElement member of a class carries an Order, XmlSerializer rejects the type
        /// unless every element member has one. Attribute members are exempt, so a new element
        /// member added here needs an Order as well.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"events", DataFormat = global::ProtoBuf.DataFormat.Default), XmlElement("events", Order = 4)]
        public List<string> events
        {
            get { return this._events; }
            set { this._events = value; }
        }

        /// <summary>
        /// Starts as the empty string, matching DefaultValue("") on token, so an unset or empty
        /// token is omitted when writing and reads back as "" rather than null.
        /// </summary>
        private string _token = "";
        private List<PBMsgCharSummary> _char_summary = new List<PBMsgCharSummary>();
        private uint _user_id;
        private uint _best_camp;
        /// <summary>
        /// Holds unknown fields collected during deserialization; it stays null until protobuf-net
        /// asks for it with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// ZigZag maps signed values onto small unsigned ones (0→0, -1→1, 1→2, -2→3), so ret_code
        /// -1 goes out as key 0x08 followed by one byte 0x01. A value of 0 equals the DefaultValue
        /// and is not written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// Written as a plain varint over the 64-bit value, seven bits per byte with the high bit
        /// marking continuation. For example, 300 becomes key 0x10 then 0xAC 0x02, and the largest
        /// ulong takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ctl_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(ulong)), XmlAttribute("ctl_code")]
        public ulong ctl_code
        {
            get { return _ctl_code; }
            set { _ctl_code = value; }
        }
        /// <summary>
        /// Written as key 0x2A ((5 &lt;&lt; 3) | 2), then the UTF-8 byte length, then the bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"token", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(""), XmlAttribute("token")]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint)), XmlAttribute("user_id")]
        public uint user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        /// <summary>
        /// Each summary is a nested message under key 0x3A with a length prefix. There is no
        /// IsRequired or DefaultValue because a repeated field is simply absent when the list is
        /// empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"char_summary", DataFormat = global::ProtoBuf.DataFormat.Default), XmlElement("char_summary", Order = 7)]
        public List<PBMsgCharSummary> char_summary
        {
            get { return this._char_summary; }
            set { this._char_summary = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"best_camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint)), XmlAttribute("best_camp")]
        public uint best_camp
        {
            get { return _best_camp; }
            set { _best_camp = value; }
        }

        /// <summary>
        /// protobuf-net calls this explicit IExtensible member to store or fetch unknown fields.
        /// Extensible.GetExtensionObject creates the backing object in extensionObject only when
        /// createIfMissing is true; otherwise it hands back whatever is already there, which may be
        /// null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The tags are 1 for ret_code, 2 for new_role_id and 3 for char_summary, even though
    /// char_summary is declared second. PBMsgDeleteRoleRet below uses the same tags and encodings,
    /// and message names never go on the wire, so bytes written from one parse as the other.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgCreateRoleRet"), XmlType(TypeName = "PBMsgCreateRoleRet")]
    public class PBMsgCreateRoleRet : IExtensible
    {
        public PBMsgCreateRoleRet() { }

        private int _ret_code;
        private List<PBMsgCharSummary> _char_summary = new List<PBMsgCharSummary>();
        private uint _new_role_id;
        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// XML Order 3 matches the proto tag. This is the only element member here, since ret_code
        /// and new_role_id are XML attributes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"char_summary", DataFormat = global::ProtoBuf.DataFormat.Default), XmlElement("char_summary", Order = 3)]
        public List<PBMsgCharSummary> char_summary
        {
            get { return this._char_summary; }
            set { this._char_summary = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"new_role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint)), XmlAttribute("new_role_id")]
        public uint new_role_id
        {
            get { return _new_role_id; }
            set { _new_role_id = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Field for field the same contract as PBMsgCreateRoleRet, new_role_id at tag 2 included; only
    /// the tags and types reach the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgDeleteRoleRet"), XmlType(TypeName = "PBMsgDeleteRoleRet")]
    public class PBMsgDeleteRoleRet : IExtensible
    {
        public PBMsgDeleteRoleRet() { }

        private int _ret_code;
        private List<PBMsgCharSummary> _char_summary = new List<PBMsgCharSummary>();
        private uint _new_role_id;
        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        [global::ProtoBuf.ProtoMember(3, Name = @"char_summary", DataFormat = global::ProtoBuf.DataFormat.Default), XmlElement("char_summary", Order = 3)]
        public List<PBMsgCharSummary> char_summary
        {
            get { return this._char_summary; }
            set { this._char_summary = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"new_role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint)), XmlAttribute("new_role_id")]
        public uint new_role_id
        {
            get { return _new_role_id; }
            set { _new_role_id = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"PBMsgJoinRoleRet"), XmlType(TypeName = "PBMsgJoinRoleRet")]
    public class PBMsgJoinRoleRet : IExtensible
    {
        public PBMsgJoinRoleRet() { }

        private int _ret_code;
        private string _fs_addr = "";
        private uint _ch_role_id;
        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// An empty fs_addr equals DefaultValue("") and is omitted, so a reply carrying no address
        /// reads back as "" and not null, and a check for a missing address compares against empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"fs_addr", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(""), XmlAttribute("fs_addr")]
        public string fs_addr
        {
            get { return _fs_addr; }
            set { _fs_addr = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ch_role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint)), XmlAttribute("ch_role_id")]
        public uint ch_role_id
        {
            get { return _ch_role_id; }
            set { _ch_role_id = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"PBMsgRandomNameRet"), XmlType(TypeName = "PBMsgRandomNameRet")]
    public class PBMsgRandomNameRet : IExtensible
    {
        public PBMsgRandomNameRet() { }

        private int _ret_code;
        private List<string> _name_list = new List<string>();
        private uint _sex;
        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// Names go out as repeated field-3 strings in list order and are read back in that same
        /// order, so indexes in name_list line up on both sides.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"name_list", DataFormat = global::ProtoBuf.DataFormat.Default), XmlElement("name_list", Order = 3)]
        public List<string> name_list
        {
            get { return this._name_list; }
            set { this._name_list = value; }
        }
        /// <summary>
        /// Unsigned and written as a plain varint. 0 is the default and is never written, so a
        /// reader cannot tell an explicit 0 from an absent field; the same holds for every
        /// defaulted scalar in these classes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint)), XmlAttribute("sex")]
        public uint sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Every counter except count_id is a signed ZigZag field, so negative counts cost as little as
    /// positive ones: left_times -3 becomes 5 and fits in one byte. All six default to 0 and are
    /// skipped when 0, so an entry whose values are all 0 serializes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgCharCountInfoBase"), XmlType(TypeName = "PBMsgCharCountInfoBase")]
    public class PBMsgCharCountInfoBase : IExtensible
    {
        public PBMsgCharCountInfoBase() { }

        private int _do_times;
        private int _total_times;
        private int _buy_times;
        private int _count_type;
        private uint _count_id;
        private int _left_times;
        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"do_times", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("do_times")]
        public int do_times
        {
            get { return _do_times; }
            set { _do_times = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"total_times", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("total_times")]
        public int total_times
        {
            get { return _total_times; }
            set { _total_times = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"buy_times", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("buy_times")]
        public int buy_times
        {
            get { return _buy_times; }
            set { _buy_times = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"count_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("count_type")]
        public int count_type
        {
            get { return _count_type; }
            set { _count_type = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"count_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint)), XmlAttribute("count_id")]
        public uint count_id
        {
            get { return _count_id; }
            set { _count_id = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"left_times", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("left_times")]
        public int left_times
        {
            get { return _left_times; }
            set { _left_times = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"PBMsgCharCountInfoNotice"), XmlType(TypeName = "PBMsgCharCountInfoNotice")]
    public class PBMsgCharCountInfoNotice : IExtensible
    {
        public PBMsgCharCountInfoNotice() { }

        private List<PBMsgCharCountInfoBase> _char_countinfo = new List<PBMsgCharCountInfoBase>();
        private IExtension extensionObject;

        /// <summary>
        /// Each entry is written as key 0x0A, a length, then its own fields. An entry whose fields
        /// are all 0 still appears as 0x0A 0x00, so the list count survives the round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"char_countinfo", DataFormat = global::ProtoBuf.DataFormat.Default), XmlElement("char_countinfo", Order = 1)]
        public List<PBMsgCharCountInfoBase> char_countinfo
        {
            get { return this._char_countinfo; }
            set { this._char_countinfo = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"PBMsgGemStateRequest"), XmlType(TypeName = "PBMsgGemStateRequest")]
    public class PBMsgGemStateRequest : IExtensible
    {
        public PBMsgGemStateRequest() { }

        private ulong _player_id;
        private IExtension extensionObject;

        /// <summary>
        /// Written as a 64-bit plain varint under key 0x08. It is omitted when 0, so a request with
        /// player_id 0 is an empty payload.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(ulong)), XmlAttribute("player_id")]
        public ulong player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The tags are 1 active, 2 expiration, 3 has_gift, 4 is_new and 5 reward_list, identical in
    /// number and encoding to PBMsgQuarterCardNotice below, so the two are interchangeable on the
    /// wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgRoboletInfo"), XmlType(TypeName = "PBMsgRoboletInfo")]
    public class PBMsgRoboletInfo : IExtensible
    {
        public PBMsgRoboletInfo() { }

        private bool _active;
        private List<PBMsgItemQuantity> _reward_list = new List<PBMsgItemQuantity>();
        private uint _expiration;
        private bool _has_gift;
        private bool _is_new;
        private IExtension extensionObject;

        /// <summary>
        /// Booleans are varints 0 or 1. false matches the default and is left out, so only true
        /// flags take bytes: active set to true is 0x08 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"active", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool)), XmlAttribute("active")]
        public bool active
        {
            get { return _active; }
            set { _active = value; }
        }
        [global::ProtoBuf.ProtoMember(5, Name = @"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default), XmlElement("reward_list", Order = 5)]
        public List<PBMsgItemQuantity> reward_list
        {
            get { return this._reward_list; }
            set { this._reward_list = value; }
        }
        /// <summary>
        /// A uint written as a plain varint of one to five bytes, and omitted when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"expiration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint)), XmlAttribute("expiration")]
        public uint expiration
        {
            get { return _expiration; }
            set { _expiration = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"has_gift", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool)), XmlAttribute("has_gift")]
        public bool has_gift
        {
            get { return _has_gift; }
            set { _has_gift = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"is_new", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool)), XmlAttribute("is_new")]
        public bool is_new
        {
            get { return _is_new; }
            set { _is_new = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"PBMsgPropertyChangeNotice"), XmlType(TypeName = "PBMsgPropertyChangeNotice")]
    public class PBMsgPropertyChangeNotice : IExtensible
    {
        public PBMsgPropertyChangeNotice() { }

        /// <summary>
        /// Starts null, and DefaultValue(null) keeps a null out of the output. A notice read
        /// without tag 2 leaves property null, so property is null whenever the sender left it
        /// unset.
        /// </summary>
        private PBMsgCharProperty _property;
        /// <summary>
        /// The initializer and DefaultValue name the same enum member. If they drifted apart, a
        /// value equal to DefaultValue would be skipped when writing and come back as the
        /// initializer's member instead.
        /// </summary>
        private EPropertyChangeReason _reason = global::ZentaRix.EPropertyChangeReason.TProChange_PlayerLevelUp;
        private IExtension extensionObject;

        //设置这个字段后，改变对应的property的值
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"property", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null), XmlElement("property", Order = 2)]
        public PBMsgCharProperty property
        {
            get { return _property; }
            set { _property = value; }
        }
        /// <summary>
        /// The enum is written as a plain varint of its underlying number. Tag 1 comes before
        /// property's tag 2 on the wire, even though property is declared first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(global::ZentaRix.EPropertyChangeReason.TProChange_PlayerLevelUp), XmlAttribute("reason")]
        public EPropertyChangeReason reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"PBMsgRankPetInfoResquest"), XmlType(TypeName = "PBMsgRankPetInfoResquest")]
    public class PBMsgRankPetInfoResquest : IExtensible
    {
        public PBMsgRankPetInfoResquest() { }

        private ulong _char_id;
        private IExtension extensionObject;

        /// <summary>
        /// Written as a 64-bit plain varint under key 0x08, and omitted when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(ulong)), XmlAttribute("char_id")]
        public ulong char_id
        {
            get { return _char_id; }
            set { _char_id = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"PBMsgRankPetInfoResponse"), XmlType(TypeName = "PBMsgRankPetInfoResponse")]
    public class PBMsgRankPetInfoResponse : IExtensible
    {
        public PBMsgRankPetInfoResponse() { }

        private int _ret_code;
        /// <summary>
        /// The explicit null matches DefaultValue(null) on pet_info; when tag 2 is absent, pet_info
        /// stays null.
        /// </summary>
        private PBPetInfo _pet_info = null;
        private IExtension extensionObject;

        /// <summary>
        /// Unlike the other ret_code fields in this file, this one is encoded TwosComplement, so
        /// the peer schema declares it int32 rather than sint32. A negative value is sign-extended
        /// to ten varint bytes: -1 becomes key 0x08, then nine 0xFF bytes, then 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"pet_info", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null), XmlElement("pet_info", Order = 2)]
        public PBPetInfo pet_info
        {
            get { return _pet_info; }
            set { _pet_info = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"PBMsgQuarterCardNotice"), XmlType(TypeName = "PBMsgQuarterCardNotice")]
    public class PBMsgQuarterCardNotice : IExtensible
    {
        public PBMsgQuarterCardNotice() { }

        private bool _active;
        private List<PBMsgItemQuantity> _reward_list = new List<PBMsgItemQuantity>();
        private uint _expiration;
        private bool _has_gift;
        private bool _is_new;
        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"active", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool)), XmlAttribute("active")]
        public bool active
        {
            get { return _active; }
            set { _active = value; }
        }
        /// <summary>
        /// Item quantities go out as repeated nested messages under key 0x2A. An empty reward list
        /// writes nothing, and the reader then sees the initializer's empty list rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default), XmlElement("reward_list", Order = 5)]
        public List<PBMsgItemQuantity> reward_list
        {
            get { return this._reward_list; }
            set { this._reward_list = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"expiration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint)), XmlAttribute("expiration")]
        public uint expiration
        {
            get { return _expiration; }
            set { _expiration = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"has_gift", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool)), XmlAttribute("has_gift")]
        public bool has_gift
        {
            get { return _has_gift; }
            set { _has_gift = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"is_new", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool)), XmlAttribute("is_new")]
        public bool is_new
        {
            get { return _is_new; }
            set { _is_new = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Declares no members, so it serializes to zero bytes. Any fields a sender adds still land in
    /// extensionObject through GetExtensionObject and are written back out when the instance is
    /// serialized again.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgQuarterGiftRequest"), XmlType(TypeName = "PBMsgQuarterGiftRequest")]
    public class PBMsgQuarterGiftRequest : IExtensible
    {
        public PBMsgQuarterGiftRequest() { }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"PBMsgQuarterGiftResponse"), XmlType(TypeName = "PBMsgQuarterGiftResponse")]
    public class PBMsgQuarterGiftResponse : IExtensible
    {
        public PBMsgQuarterGiftResponse() { }

        private int _ret_code;
        private IExtension extensionObject;

        /// <summary>
        /// Carries only ret_code, ZigZag-encoded like most of the others, so a reply whose ret_code
        /// is 0 is an empty payload.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int)), XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
//---------------EndIgnoreClass---------------
