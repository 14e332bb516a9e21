/*
 * Defines the protobuf-net message contracts for character friend data and for the friend search,
 * add, remove and update exchanges, each also mapped for XmlSerializer. Request classes (search by
 * text, search by condition, add, remove) sit beside response classes that each carry a
 * ZigZag-encoded ret_code. Notice classes carry friend-list changes or a whole PBCharFriendData
 * snapshot, with PBCharTFriend as the per-entry record inside the add notice. The classes share no
 * state: each only holds fields, exposes them through plain properties and keeps wire fields it
 * does not declare in its own extension object. The ProtoMember numbers, not member order, fix the
 * binary layout both peers must agree on.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace ZentaRix
{
    /// <summary>
    /// Aggregates one character's friend state: nested messages for base, zone and marriage info,
    /// two ZigZag energy counters, one list per friend category and the ulong list given_list. Tag
    /// numbers do not follow field declaration order: char_zone is tag 7 between the list tags, and
    /// the energies and marriage_info come last as tags 11 to 13. A new member therefore needs a
    /// tag no peer has used, not simply the next position.
    /// </summary>
    [Serializable, ProtoContract(Name=@"PBCharFriendData")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBCharFriendData")]
    public class PBCharFriendData : IExtensible
    {
        /// <summary>
        /// No initializer, so the id starts at 0, the same value its DefaultValue names; a zero id
        /// is left off the wire and reads back as 0.
        /// </summary>
        private ulong _char_id;
        private PBCharFriendInfo _base_info;
        private PBCharFriendZone _char_zone;
        /// <summary>
        /// Both energy fields start at 0, matching their DefaultValue, so a message with zero
        /// energy writes neither tag 11 nor tag 12.
        /// </summary>
        private int _given_energy = default(int);
        private int _gather_energy = default(int);
        private PBCharFriendMarriage _marriage_info = default(PBCharFriendMarriage);
        /// <summary>
        /// Every list is created here, so an instance made by the constructor, or read from a
        /// message with no entries for a tag, exposes an empty list rather than null; protobuf-net
        /// adds decoded items to the list already present.
        /// </summary>
        private List<PBCharFriendNormal> _normal_infos = new List<PBCharFriendNormal>();
        private List<PBCharFriendPositive> _positive_infos = new List<PBCharFriendPositive>();
        private List<PBCharFriendNegative> _negative_infos = new List<PBCharFriendNegative>();
        private List<PBCharFriendBlack> _black_infos = new List<PBCharFriendBlack>();
        private List<PBCharFriendEnemy> _enemy_infos = new List<PBCharFriendEnemy>();
        private List<PBCharFriendContact> _contact_infos = new List<PBCharFriendContact>();
        private List<ulong> _given_list = new List<ulong>();
        /// <summary>
        /// The public parameterless constructor is what protobuf-net and XmlSerializer use to
        /// create an instance before filling its members.
        /// </summary>
        public PBCharFriendData() { }
        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare; protobuf-net
        /// creates it on demand through GetExtensionObject when createIfMissing is true, so those
        /// fields survive a read followed by a write.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// TwosComplement writes the ulong as a plain varint with seven bits per byte: an id of 300
        /// becomes the two bytes 0xAC 0x02.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"char_id", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttributeAttribute("char_id")]
        [DefaultValue(default(ulong))]
        public ulong char_id
        {
            get { return _char_id; }
            set { _char_id = value; }
        }
        /// <summary>
        /// Optional nested message under tag 2; XmlSerializer places it as the child element with
        /// Order 2, after the char_id attribute.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"base_info", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [System.Xml.Serialization.XmlElementAttribute("base_info", Order = 2)]
        public PBCharFriendInfo base_info
        {
            get { return _base_info; }
            set { _base_info = value; }
        }
        /// <summary>
        /// Repeated members carry no DefaultValue or IsRequired: an empty list writes nothing, and
        /// each item is written as its own length-delimited tag-3 entry.
        /// </summary>
        [ProtoMember(3, Name=@"normal_infos", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElementAttribute("normal_infos", Order = 3)]
        public List<PBCharFriendNormal> normal_infos
        {
            get { return _normal_infos; }
            set { _normal_infos = value; }
        }
        [ProtoMember(4, Name=@"positive_infos", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElementAttribute("positive_infos", Order = 4)]
        public List<PBCharFriendPositive> positive_infos
        {
            get { return _positive_infos; }
            set { _positive_infos = value; }
        }
        [ProtoMember(5, Name=@"negative_infos", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElementAttribute("negative_infos", Order = 5)]
        public List<PBCharFriendNegative> negative_infos
        {
            get { return _negative_infos; }
            set { _negative_infos = value; }
        }
        [ProtoMember(6, Name=@"black_infos", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElementAttribute("black_infos", Order = 6)]
        public List<PBCharFriendBlack> black_infos
        {
            get { return _black_infos; }
            set { _black_infos = value; }
        }
        /// <summary>
        /// XmlSerializer requires Order on every element member once any one of them has it, which
        /// is why each XmlElement here carries one while the XmlAttribute members do not.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name=@"char_zone", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [System.Xml.Serialization.XmlElementAttribute("char_zone", Order = 7)]
        public PBCharFriendZone char_zone
        {
            get { return _char_zone; }
            set { _char_zone = value; }
        }
        [ProtoMember(8, Name=@"enemy_infos", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElementAttribute("enemy_infos", Order = 8)]
        public List<PBCharFriendEnemy> enemy_infos
        {
            get { return _enemy_infos; }
            set { _enemy_infos = value; }
        }
        [ProtoMember(9, Name=@"contact_infos", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElementAttribute("contact_infos", Order = 9)]
        public List<PBCharFriendContact> contact_infos
        {
            get { return _contact_infos; }
            set { _contact_infos = value; }
        }
        /// <summary>
        /// Not marked IsPacked, so each ulong goes out as a separate tag-10 varint rather than as
        /// one packed block.
        /// </summary>
        [ProtoMember(10, Name=@"given_list", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlElementAttribute("given_list", Order = 10)]
        public List<ulong> given_list
        {
            get { return _given_list; }
            set { _given_list = value; }
        }
        /// <summary>
        /// ZigZag maps signed values to small unsigned ones before varint encoding: -3 becomes 5
        /// and fits in one byte, where TwosComplement would spend ten bytes on any negative int.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name=@"given_energy", DataFormat = DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlAttributeAttribute("given_energy")]
        [DefaultValue(default(int))]
        public int given_energy
        {
            get { return _given_energy; }
            set { _given_energy = value; }
        }
        [ProtoMember(12, IsRequired = false, Name=@"gather_energy", DataFormat = DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlAttributeAttribute("gather_energy")]
        [DefaultValue(default(int))]
        public int gather_energy
        {
            get { return _gather_energy; }
            set { _gather_energy = value; }
        }
        /// <summary>
        /// Its XmlElement Order of 13 matches its ProtoMember tag, as every element member of this
        /// class does, so XML element order follows tag order even though the field list does not.
        /// </summary>
        [ProtoMember(13, IsRequired = false, Name=@"marriage_info", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [System.Xml.Serialization.XmlElementAttribute("marriage_info", Order = 13)]
        public PBCharFriendMarriage marriage_info
        {
            get { return _marriage_info; }
            set { _marriage_info = value; }
        }
    }

    /// <summary>
    /// One friend entry, carried in lists such as PBMsgFriendAddTFriendsNotice.friend_infos: a
    /// category in friend_type, a PBCharFriendBase, a string and two ZigZag int parameters, and two
    /// int state values. Every member is optional, and each field's initializer equals its
    /// DefaultValue. A freshly constructed entry therefore serializes to zero bytes until a member
    /// is given a non-default value.
    /// </summary>
    [Serializable, ProtoContract(Name=@"PBCharTFriend")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBCharTFriend")]
    public class PBCharTFriend : IExtensible
    {
        /// <summary>
        /// Starts at EFriendType_Normal, the same value named in DefaultValue: a Normal entry omits
        /// tag 1, and a reader that finds no tag 1 keeps Normal. The enum goes out as a
        /// TwosComplement varint of its underlying value.
        /// </summary>
        private EFriendType _friend_type = EFriendType.EFriendType_Normal;
        private PBCharFriendBase _char_base;
        /// <summary>
        /// Starts as the empty string to match DefaultValue(""), so an empty str_param is not
        /// written and an absent tag 3 reads back as empty rather than null.
        /// </summary>
        private string _str_param = string.Empty;
        private int _si_param1 = default(int);
        private int _si_param2 = default(int);
        /// <summary>
        /// Plain int state values, ZigZag-encoded like the two si_param fields; zero is their
        /// default and is not sent.
        /// </summary>
        private int _give_state = default(int);
        private int _gather_state = default(int);
        public PBCharTFriend() { }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [ProtoMember(1, IsRequired = false, Name=@"friend_type", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttributeAttribute("friend_type")]
        [DefaultValue(EFriendType.EFriendType_Normal)]
        public EFriendType friend_type
        {
            get { return _friend_type; }
            set { _friend_type = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"char_base", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElementAttribute("char_base", Order = 2)]
        [DefaultValue(null)]
        public PBCharFriendBase char_base
        {
            get { return _char_base; }
            set { _char_base = value; }
        }
        [ProtoMember(3, IsRequired = false, Name=@"str_param", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlAttributeAttribute("str_param")]
        [DefaultValue("")]
        public string str_param
        {
            get { return _str_param; }
            set { _str_param = value; }
        }
        [ProtoMember(4, IsRequired = false, Name=@"si_param1", DataFormat = DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlAttributeAttribute("si_param1")]
        [DefaultValue(default(int))]
        public int si_param1
        {
            get { return _si_param1; }
            set { _si_param1 = value; }
        }
        [ProtoMember(5, IsRequired = false, Name=@"si_param2", DataFormat = DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlAttributeAttribute("si_param2")]
        [DefaultValue(default(int))]
        public int si_param2
        {
            get { return _si_param2; }
            set { _si_param2 = value; }
        }
        [ProtoMember(6, IsRequired = false, Name=@"give_state", DataFormat = DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlAttributeAttribute("give_state")]
        [DefaultValue(default(int))]
        public int give_state
        {
            get { return _give_state; }
            set { _give_state = value; }
        }
        [ProtoMember(7, IsRequired = false, Name=@"gather_state", DataFormat = DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlAttributeAttribute("gather_state")]
        [DefaultValue(default(int))]
        public int gather_state
        {
            get { return _gather_state; }
            set { _gather_state = value; }
        }
    }

    /// <summary>
    /// Carries a single free-text string under tag 1; an empty info string equals its default and
    /// is omitted, so a request with no text serializes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgFriendSearchFriendRequest")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgFriendSearchFriendRequest")]
    public class PBMsgFriendSearchFriendRequest : IExtensible
    {
        private string _info = string.Empty;
        public PBMsgFriendSearchFriendRequest() { }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlAttributeAttribute("info")]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
    }

    /// <summary>
    /// Holds a ret_code, a PBCharFriendBase, a guild id and name, and popilar_val. A zero ret_code,
    /// zero guild_id, empty guild_name and zero popilar_val are all defaults and are left off the
    /// wire, so a reader cannot tell a sent zero from an absent field.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgFriendSearchFriendResponse")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgFriendSearchFriendResponse")]
    public class PBMsgFriendSearchFriendResponse : IExtensible
    {
        /// <summary>
        /// No initializer, but an int starts at 0, which is also its DefaultValue, so the
        /// skip-on-default rule holds as it does for the initialized fields.
        /// </summary>
        private int _ret_code;
        private PBCharFriendBase _char_base;
        private ulong _guild_id;
        private string _guild_name = string.Empty;
        private int _popilar_val = default(int);
        public PBMsgFriendSearchFriendResponse() { }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlAttributeAttribute("ret_code")]
        [DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"char_base", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElementAttribute("char_base", Order = 2)]
        [DefaultValue(null)]
        public PBCharFriendBase char_base
        {
            get { return _char_base; }
            set { _char_base = value; }
        }
        /// <summary>
        /// guild_id uses TwosComplement like the other ulong ids, while the int members of this
        /// class use ZigZag; changing either format alters the bytes a peer must decode.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"guild_id", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttributeAttribute("guild_id")]
        [DefaultValue(default(ulong))]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }
        [ProtoMember(4, IsRequired = false, Name=@"guild_name", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlAttributeAttribute("guild_name")]
        [DefaultValue("")]
        public string guild_name
        {
            get { return _guild_name; }
            set { _guild_name = value; }
        }
        [ProtoMember(5, IsRequired = false, Name=@"popilar_val", DataFormat = DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlAttributeAttribute("popilar_val")]
        [DefaultValue(default(int))]
        public int popilar_val
        {
            get { return _popilar_val; }
            set { _popilar_val = value; }
        }
    }

    /// <summary>
    /// Names a condition kind through the EFriendCondtionType enum and carries one ZigZag int
    /// search_param. The default kind EFriendCondtionType_Level and a zero search_param are not
    /// written, so a Level search with param 0 serializes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgFriendSearchCondtionRequest")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgFriendSearchCondtionRequest")]
    public class PBMsgFriendSearchCondtionRequest : IExtensible
    {
        private EFriendCondtionType _condition_type = EFriendCondtionType.EFriendCondtionType_Level;
        private int _search_param = default(int);
        public PBMsgFriendSearchCondtionRequest() { }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [ProtoMember(1, IsRequired = false, Name=@"condition_type", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttributeAttribute("condition_type")]
        [DefaultValue(EFriendCondtionType.EFriendCondtionType_Level)]
        public EFriendCondtionType condition_type
        {
            get { return _condition_type; }
            set { _condition_type = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"search_param", DataFormat = DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlAttributeAttribute("search_param")]
        [DefaultValue(default(int))]
        public int search_param
        {
            get { return _search_param; }
            set { _search_param = value; }
        }
    }

    /// <summary>
    /// Carries a ret_code, its own int search_param and zero or more PBCharFriendBase records under
    /// repeated tag 3, each written as a separate length-delimited entry.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgFriendSearchCondtionResponse")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgFriendSearchCondtionResponse")]
    public class PBMsgFriendSearchCondtionResponse : IExtensible
    {
        private int _ret_code;
        private int _search_param;
        private List<PBCharFriendBase> _char_infos = new List<PBCharFriendBase>();
        public PBMsgFriendSearchCondtionResponse() { }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlAttributeAttribute("ret_code")]
        [DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"search_param", DataFormat = DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlAttributeAttribute("search_param")]
        [DefaultValue(default(int))]
        public int search_param
        {
            get { return _search_param; }
            set { _search_param = value; }
        }
        [ProtoMember(3, Name=@"char_infos", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElementAttribute("char_infos", Order = 3)]
        public List<PBCharFriendBase> char_infos
        {
            get { return _char_infos; }
            set { _char_infos = value; }
        }
    }

    /// <summary>
    /// Fields are declared with char_id first, yet add_ty holds tag 1 and char_id tag 2; the tags,
    /// not declaration order, decide the wire layout. add_ty starts at and defaults to
    /// EFriendAddType_Friend, so that value is never written.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgFriendAddTFriendRequest")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgFriendAddTFriendRequest")]
    public class PBMsgFriendAddTFriendRequest : IExtensible
    {
        private ulong _char_id;
        private EFriendAddType _add_ty = EFriendAddType.EFriendAddType_Friend;
        public PBMsgFriendAddTFriendRequest() { }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [ProtoMember(1, IsRequired = false, Name=@"add_ty", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttributeAttribute("add_ty")]
        [DefaultValue(EFriendAddType.EFriendAddType_Friend)]
        public EFriendAddType add_ty
        {
            get { return _add_ty; }
            set { _add_ty = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"char_id", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttributeAttribute("char_id")]
        [DefaultValue(default(ulong))]
        public ulong char_id
        {
            get { return _char_id; }
            set { _char_id = value; }
        }
    }

    /// <summary>
    /// Only a ZigZag ret_code; a zero code is the default and produces an empty message, so a
    /// reader gets 0 whether or not the field was sent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgFriendAddTFriendResponse")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgFriendAddTFriendResponse")]
    public class PBMsgFriendAddTFriendResponse : IExtensible
    {
        private int _ret_code = default(int);
        public PBMsgFriendAddTFriendResponse() { }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlAttributeAttribute("ret_code")]
        [DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
    }

    /// <summary>
    /// Same layout as the add request: the remove_ty enum under tag 1, with
    /// EFriendRemoveType_Friend as its omitted default, and char_id as a varint under tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgFriendRemoveTFriendRequest")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgFriendRemoveTFriendRequest")]
    public class PBMsgFriendRemoveTFriendRequest : IExtensible
    {
        private EFriendRemoveType _remove_ty = EFriendRemoveType.EFriendRemoveType_Friend;
        private ulong _char_id;

        public PBMsgFriendRemoveTFriendRequest() { }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [ProtoMember(1, IsRequired = false, Name=@"remove_ty", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttributeAttribute("remove_ty")]
        [DefaultValue(EFriendRemoveType.EFriendRemoveType_Friend)]
        public EFriendRemoveType remove_ty
        {
            get { return _remove_ty; }
            set { _remove_ty = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"char_id", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttributeAttribute("char_id")]
        [DefaultValue(default(ulong))]
        public ulong char_id
        {
            get { return _char_id; }
            set { _char_id = value; }
        }
    }

    /// <summary>
    /// A single ret_code under tag 1: a negative code such as -1 zigzags to 1 and costs one byte,
    /// while 0 is not written at all.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgFriendRemoveTFriendResponse")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgFriendRemoveTFriendResponse")]
    public class PBMsgFriendRemoveTFriendResponse : IExtensible
    {
        private int _ret_code = default(int);
        public PBMsgFriendRemoveTFriendResponse() { }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlAttributeAttribute("ret_code")]
        [DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
    }

    /// <summary>
    /// Wraps a list of PBCharTFriend entries under repeated tag 1; each entry carries its own
    /// friend_type, so one notice can hold entries of several categories.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgFriendAddTFriendsNotice")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgFriendAddTFriendsNotice")]
    public class PBMsgFriendAddTFriendsNotice : IExtensible
    {
        private List<PBCharTFriend> _friend_infos = new List<PBCharTFriend>();
        public PBMsgFriendAddTFriendsNotice() { }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [ProtoMember(1, Name=@"friend_infos", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElementAttribute("friend_infos", Order = 1)]
        public List<PBCharTFriend> friend_infos
        {
            get { return _friend_infos; }
            set { _friend_infos = value; }
        }
    }

    /// <summary>
    /// Unlike the add notice, the category is given once for the whole message in friend_type, and
    /// friend_ids holds bare ulong values, each written as its own unpacked tag-2 varint.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgFriendRemoveTFriendsNotice")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgFriendRemoveTFriendsNotice")]
    public class PBMsgFriendRemoveTFriendsNotice : IExtensible
    {
        private EFriendType _friend_type = EFriendType.EFriendType_Normal;
        private List<ulong> _friend_ids = new List<ulong>();
        public PBMsgFriendRemoveTFriendsNotice() { }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [ProtoMember(1, IsRequired = false, Name=@"friend_type", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttributeAttribute("friend_type")]
        [DefaultValue(EFriendType.EFriendType_Normal)]
        public EFriendType friend_type
        {
            get { return _friend_type; }
            set { _friend_type = value; }
        }
        [ProtoMember(2, Name=@"friend_ids", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlElementAttribute("friend_ids", Order = 2)]
        public List<ulong> friend_ids
        {
            get { return _friend_ids; }
            set { _friend_ids = value; }
        }
    }

    /// <summary>
    /// Carries one char_id, an int friend_type, a key_type enum and three value members of
    /// different types: sint_val, sint64_val and str_val. Each of the value members is optional and
    /// is left off the wire while it holds its default.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgFriendUpdateTFriendsNotice")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgFriendUpdateTFriendsNotice")]
    public class PBMsgFriendUpdateTFriendsNotice : IExtensible
    {
        private ulong _char_id;
        /// <summary>
        /// friend_type here is a plain int with ZigZag encoding, not the EFriendType enum used by
        /// the friend_type members of other classes; an int 2 travels as varint 4, whereas an enum
        /// field with TwosComplement writes 2 as 2.
        /// </summary>
        private int _friend_type;
        /// <summary>
        /// Starts at EFriendUpdateType_Level, which is also its DefaultValue, so Level is never
        /// written and an absent tag 3 reads back as Level.
        /// </summary>
        private EFriendUpdateType _key_type = EFriendUpdateType.EFriendUpdateType_Level;
        private int _sint_val = default(int);
        /// <summary>
        /// A long under ZigZag, so -1 is written as the single byte 1 instead of ten bytes.
        /// </summary>
        private long _sint64_val = default(long);
        /// <summary>
        /// Starts empty, matching DefaultValue(""), so an absent tag 6 reads back as an empty
        /// string rather than null.
        /// </summary>
        private string _str_val = string.Empty;
        public PBMsgFriendUpdateTFriendsNotice() { }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [ProtoMember(1, IsRequired = false, Name=@"char_id", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttributeAttribute("char_id")]
        [DefaultValue(default(ulong))]
        public ulong char_id
        {
            get { return _char_id; }
            set { _char_id = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"friend_type", DataFormat = DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlAttributeAttribute("friend_type")]
        [DefaultValue(default(int))]
        public int friend_type
        {
            get { return _friend_type; }
            set { _friend_type = value; }
        }
        [ProtoMember(3, IsRequired = false, Name=@"key_type", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttributeAttribute("key_type")]
        [DefaultValue(EFriendUpdateType.EFriendUpdateType_Level)]
        public EFriendUpdateType key_type
        {
            get { return _key_type; }
            set { _key_type = value; }
        }
        [ProtoMember(4, IsRequired = false, Name=@"sint_val", DataFormat = DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlAttributeAttribute("sint_val")]
        [DefaultValue(default(int))]
        public int sint_val
        {
            get { return _sint_val; }
            set { _sint_val = value; }
        }
        [ProtoMember(5, IsRequired = false, Name=@"sint64_val", DataFormat = DataFormat.ZigZag)]
        [System.Xml.Serialization.XmlAttributeAttribute("sint64_val")]
        [DefaultValue(default(long))]
        public long sint64_val
        {
            get { return _sint64_val; }
            set { _sint64_val = value; }
        }
        [ProtoMember(6, IsRequired = false, Name=@"str_val", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlAttributeAttribute("str_val")]
        [DefaultValue("")]
        public string str_val
        {
            get { return _str_val; }
            set { _str_val = value; }
        }
    }

    /// <summary>
    /// Wraps a whole PBCharFriendData under tag 1 as one length-delimited nested message, so the
    /// snapshot's tag numbering is nested inside this message's own.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgFriendFriendDataNotice")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgFriendFriendDataNotice")]
    public class PBMsgFriendFriendDataNotice : IExtensible
    {
        private PBCharFriendData _friend_data;
        public PBMsgFriendFriendDataNotice() { }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [ProtoMember(1, IsRequired = false, Name=@"friend_data", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElementAttribute("friend_data", Order = 1)]
        [DefaultValue(null)]
        public PBCharFriendData friend_data
        {
            get { return _friend_data; }
            set { _friend_data = value; }
        }
    }

}
