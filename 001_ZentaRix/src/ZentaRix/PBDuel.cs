/*
 * Defines the duel message contracts that protobuf-net and XmlSerializer convert to and from wire
 * form. Each class is a property bag with no logic. ProtoMember tags fix the protobuf field
 * numbers, and the Xml attributes fix the XML names. PBDuelData carries one player's details and
 * sits inside three of the message classes as the src_duel and dec_duel members. Every class
 * implements IExtensible, so protobuf fields that match no member are kept in extensionObject and
 * written back out. Both serializers create an instance through its parameterless constructor and
 * then assign members, so no call order applies beyond that.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    /// <summary>
    /// Request carrying an operation type plus three identifiers under protobuf tags 1 to 4. The
    /// setters do no checking, so any uint or enum value is stored and sent as given.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgDoDuelRequest")]
    [XmlType(TypeName = @"PBMsgDoDuelRequest")]
    public class PBMsgDoDuelRequest : IExtensible
    {
        private uint _roleid;
        private uint _gatewayid;
        private uint _campid;
        /// <summary>
        /// Holds protobuf fields read from the wire that match no member here, so reserializing the
        /// object does not drop them. It stays null until protobuf-net asks for it with
        /// createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// This initializer must match the DefaultValue on the optype property. Both serializers
        /// skip writing a value equal to that default, and reading leaves the field at its initial
        /// value. A mismatch would make a Duel_Agree value come back as something else after a
        /// round trip.
        /// </summary>
        private PBDuelOperate _optype = PBDuelOperate.Duel_Agree;

        /// <summary>
        /// Both XmlSerializer and protobuf-net need this parameterless constructor to build the
        /// object before they fill its members.
        /// </summary>
        public PBMsgDoDuelRequest() { }

        /// <summary>
        /// protobuf-net calls this explicit interface method while reading, to store unknown
        /// fields, and while writing, to emit them again. It hands back the shared extensionObject
        /// and creates it only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [DefaultValue(PBDuelOperate.Duel_Agree)]
        [ProtoMember(1, IsRequired = false, Name = @"optype", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("optype")]
        public PBDuelOperate optype
        {
            get { return _optype; }
            set { _optype = value; }
        }

        /// <summary>
        /// TwosComplement on a uint writes a plain varint, so 5 takes one byte and 300 takes two.
        /// The default 0 is not written at all.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"roleid", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("roleid")]
        [DefaultValue(default(uint))]
        public uint roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"gatewayid", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("gatewayid")]
        [DefaultValue(default(uint))]
        public uint gatewayid
        {
            get { return _gatewayid; }
            set { _gatewayid = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"campid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("campid")]
        public uint campid
        {
            get { return _campid; }
            set { _campid = value; }
        }
    }

    /// <summary>
    /// Reply to the duel request. The result code is at tag 1 and the operation type is echoed at
    /// tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgDoDuelResponse")]
    [XmlType(TypeName = @"PBMsgDoDuelResponse")]
    public class PBMsgDoDuelResponse : IExtensible
    {
        private int _ret_code;
        private IExtension extensionObject;
        private PBDuelOperate _optype = PBDuelOperate.Duel_Agree;

        public PBMsgDoDuelResponse() { }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// ZigZag maps 0 to 0, -1 to 1, 1 to 2 and -2 to 3 before varint encoding. A negative code
        /// such as -1 therefore costs one byte, where plain TwosComplement would spend ten on it.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        /// <summary>
        /// This member's tag is 2, although the request puts optype at 1. Tags are scoped to each
        /// message, so the two classes stay independent.
        /// </summary>
        [DefaultValue(PBDuelOperate.Duel_Agree)]
        [ProtoMember(2, IsRequired = false, Name = @"optype", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("optype")]
        public PBDuelOperate optype
        {
            get { return _optype; }
            set { _optype = value; }
        }
    }

    /// <summary>
    /// One player's details under tags 1 to 12. Every member has a ProtoMember, so all twelve
    /// fields go on the wire whenever they differ from their defaults.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBDuelData")]
    [XmlType(TypeName = @"PBDuelData")]
    public class PBDuelData : IExtensible
    {

        private uint _roleid;
        private uint _gatewayid;

        [ProtoMember(1, IsRequired = false, Name = @"roleid", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("roleid")]
        [DefaultValue(default(uint))]
        public uint roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"gatewayid", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("gatewayid")]
        [DefaultValue(default(uint))]
        public uint gatewayid
        {
            get { return _gatewayid; }
            set { _gatewayid = value; }
        }

        /// <summary>
        /// Starts as string.Empty, which matches DefaultValue(""). An empty name is therefore
        /// omitted by both serializers and reads back as empty rather than null.
        /// </summary>
        private string _name = string.Empty;
        [ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [XmlAttribute("name")]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private uint _level;
        [ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("level")]
        [DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }

        private uint _battle;
        [ProtoMember(5, IsRequired = false, Name = @"battle", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("battle")]
        [DefaultValue(default(uint))]
        public uint battle
        {
            get { return _battle; }
            set { _battle = value; }
        }

        private uint _role;
        [ProtoMember(6, IsRequired = false, Name = @"role", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("role")]
        [DefaultValue(default(uint))]
        public uint role
        {
            get { return _role; }
            set { _role = value; }
        }

        private uint _camp;
        [ProtoMember(7, IsRequired = false, Name = @"camp", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("camp")]
        [DefaultValue(default(uint))]
        public uint camp
        {
            get { return _camp; }
            set { _camp = value; }
        }

        private uint _logingateway;
        [ProtoMember(8, IsRequired = false, Name = @"logingateway", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("logingateway")]
        [DefaultValue(default(uint))]
        public uint logingateway
        {
            get { return _logingateway; }
            set { _logingateway = value; }
        }

        private uint _logincamp;
        [ProtoMember(9, IsRequired = false, Name = @"logincamp", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("logincamp")]
        [DefaultValue(default(uint))]
        public uint logincamp
        {
            get { return _logincamp; }
            set { _logincamp = value; }
        }

        /// <summary>
        /// A ulong written as a varint, so large ids can take up to ten bytes. 0 is treated as
        /// absent.
        /// </summary>
        private ulong _char_id;
        [ProtoMember(10, IsRequired = false, Name = @"char_id", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("char_id")]
        [DefaultValue(default(ulong))]
        public ulong char_id
        {
            get { return _char_id; }
            set { _char_id = value; }
        }

        /// <summary>
        /// Follows the same empty-string default rule as name, so an empty icon is never written.
        /// </summary>
        private string _icon = string.Empty;
        [ProtoMember(11, IsRequired = false, Name = @"icon", DataFormat = DataFormat.Default)]
        [XmlAttribute("icon")]
        [DefaultValue("")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        /// <summary>
        /// gender uses the same uint rules as the members above: it is a varint on the wire and is
        /// left out when 0.
        /// </summary>
        private uint _gender;
        [ProtoMember(12, IsRequired = false, Name = @"gender", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("gender")]
        [DefaultValue(default(uint))]
        public uint gender
        {
            get { return _gender; }
            set { _gender = value; }
        }
        /// <summary>
        /// Field order in the class has no effect on the wire. Only the ProtoMember tag numbers and
        /// the Xml Order values decide layout.
        /// </summary>
        private IExtension extensionObject;

        public PBDuelData() { }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only sessionid carries a ProtoMember here, at tag 3. In protobuf form the message therefore
    /// holds that single field, while XML form also holds the two nested PBDuelData elements.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgBwsDuelRequest")]
    [XmlType(TypeName = @"PBMsgBwsDuelRequest")]
    public class PBMsgBwsDuelRequest : IExtensible
    {
        private PBDuelData _src_duel;

        /// <summary>
        /// XmlSerializer writes src_duel before dec_duel because of the Order values. A null
        /// reference, which is also the declared default, produces no element.
        /// </summary>
        [XmlElement("src_duel", Order = 1)]
        [DefaultValue(null)]
        public PBDuelData src_duel
        {
            get { return _src_duel; }
            set { _src_duel = value; }
        }

        private PBDuelData _dec_duel;

        [XmlElement("dec_duel", Order = 2)]
        [DefaultValue(null)]
        public PBDuelData dec_duel
        {
            get { return _dec_duel; }
            set { _dec_duel = value; }
        }

        /// <summary>
        /// A uint varint at tag 3, omitted when 0. Both the reply and the despise notice carry a
        /// sessionid of their own, at tag 4.
        /// </summary>
        private uint _sessionid;

        [ProtoMember(3, IsRequired = false, Name = @"sessionid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("sessionid")]
        public uint sessionid
        {
            get { return _sessionid; }
            set { _sessionid = value; }
        }
        private IExtension extensionObject;

        public PBMsgBwsDuelRequest() { }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply shape: ret_code is ZigZag-encoded at tag 1 and sessionid is at tag 4. As in the
    /// request, the two PBDuelData members have only XmlElement attributes, so they appear in XML
    /// output alone.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgBwsDuelResponse")]
    [XmlType(TypeName = @"PBMsgBwsDuelResponse")]
    public class PBMsgBwsDuelResponse : IExtensible
    {

        private int _ret_code;
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.ZigZag)]
        [XmlAttribute("ret_code")]
        [DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private PBDuelData _src_duel;
        /// <summary>
        /// Element Order 2 here follows the ret_code attribute. XmlSerializer orders only elements
        /// by Order, while attributes are written on the enclosing element.
        /// </summary>
        [XmlElement("src_duel", Order = 2)]
        [DefaultValue(null)]
        public PBDuelData src_duel
        {
            get { return _src_duel; }
            set { _src_duel = value; }
        }

        private PBDuelData _dec_duel;
        [XmlElement("dec_duel", Order = 3)]
        [DefaultValue(null)]
        public PBDuelData dec_duel
        {
            get { return _dec_duel; }
            set { _dec_duel = value; }
        }

        private uint _sessionid;
        [ProtoMember(4, IsRequired = false, Name = @"sessionid", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("sessionid")]
        [DefaultValue(default(uint))]
        public uint sessionid
        {
            get { return _sessionid; }
            set { _sessionid = value; }
        }
        private IExtension extensionObject;

        public PBMsgBwsDuelResponse() { }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only result is tagged for protobuf. The two role ids are XML attributes only, so protobuf
    /// output of this notice carries at most the result.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgBwsDuelDeleteItemNotice")]
    [XmlType(TypeName = @"PBMsgBwsDuelDeleteItemNotice")]
    public class PBMsgBwsDuelDeleteItemNotice : IExtensible
    {
        private uint _src_roleid;
        private uint _dec_roleid;
        private IExtension extensionObject;
        /// <summary>
        /// The initializer matches the DefaultValue on result, so an omitted result reads back as
        /// Result_SUCCESS in either format.
        /// </summary>
        private PBDuelResult _result = PBDuelResult.Result_SUCCESS;

        public PBMsgBwsDuelDeleteItemNotice() { }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(PBDuelResult.Result_SUCCESS)]
        [XmlAttribute("result")]
        public PBDuelResult result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// This member has no ProtoMember, so protobuf-net neither writes nor reads it. A value set
        /// here survives only in XML form.
        /// </summary>
        [XmlAttribute("src_roleid")]
        [DefaultValue(default(uint))]
        public uint src_roleid
        {
            get { return _src_roleid; }
            set { _src_roleid = value; }
        }

        [XmlAttribute("dec_roleid")]
        [DefaultValue(default(uint))]
        public uint dec_roleid
        {
            get { return _dec_roleid; }
            set { _dec_roleid = value; }
        }
    }

    /// <summary>
    /// No member of this notice has a ProtoMember attribute. Its protobuf form therefore contains
    /// nothing except whatever sits in extensionObject, while XML form writes all fourteen values
    /// as attributes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgDuelCreateDungeonNotice")]
    [XmlType(TypeName = @"PBMsgDuelCreateDungeonNotice")]
    public class PBMsgDuelCreateDungeonNotice : IExtensible
    {

        private uint _src_roleid;
        [XmlAttribute("src_roleid")]
        [DefaultValue(default(uint))]
        public uint src_roleid
        {
            get { return _src_roleid; }
            set { _src_roleid = value; }
        }

        private uint _src_gatewayid;
        [XmlAttribute("src_gatewayid")]
        [DefaultValue(default(uint))]
        public uint src_gatewayid
        {
            get { return _src_gatewayid; }
            set { _src_gatewayid = value; }
        }

        private uint _dec_roleid;
        [XmlAttribute("dec_roleid")]
        [DefaultValue(default(uint))]
        public uint dec_roleid
        {
            get { return _dec_roleid; }
            set { _dec_roleid = value; }
        }

        private uint _dec_gatewayid;
        [XmlAttribute("dec_gatewayid")]
        [DefaultValue(default(uint))]
        public uint dec_gatewayid
        {
            get { return _dec_gatewayid; }
            set { _dec_gatewayid = value; }
        }

        /// <summary>
        /// The fullid values are ulongs that XmlSerializer writes as decimal attribute text, and 0
        /// is left out.
        /// </summary>
        private ulong _src_fullid;
        [XmlAttribute("src_fullid")]
        [DefaultValue(default(ulong))]
        public ulong src_fullid
        {
            get { return _src_fullid; }
            set { _src_fullid = value; }
        }

        /// <summary>
        /// Both names start empty and match DefaultValue(""), so an unset name writes no attribute.
        /// </summary>
        private string _src_name = string.Empty;
        [XmlAttribute("src_name")]
        [DefaultValue("")]
        public string src_name
        {
            get { return _src_name; }
            set { _src_name = value; }
        }

        private ulong _dec_fullid;
        [XmlAttribute("dec_fullid")]
        [DefaultValue(default(ulong))]
        public ulong dec_fullid
        {
            get { return _dec_fullid; }
            set { _dec_fullid = value; }
        }

        private string _dec_name = string.Empty;
        [XmlAttribute("dec_name")]
        [DefaultValue("")]
        public string dec_name
        {
            get { return _dec_name; }
            set { _dec_name = value; }
        }

        private uint _src_campid;
        [XmlAttribute("src_campid")]
        [DefaultValue(default(uint))]
        public uint src_campid
        {
            get { return _src_campid; }
            set { _src_campid = value; }
        }

        private uint _src_battle;
        [XmlAttribute("src_battle")]
        [DefaultValue(default(uint))]
        public uint src_battle
        {
            get { return _src_battle; }
            set { _src_battle = value; }
        }

        private uint _src_level;
        [XmlAttribute("src_level")]
        [DefaultValue(default(uint))]
        public uint src_level
        {
            get { return _src_level; }
            set { _src_level = value; }
        }

        private uint _dec_campid;
        [XmlAttribute("dec_campid")]
        [DefaultValue(default(uint))]
        public uint dec_campid
        {
            get { return _dec_campid; }
            set { _dec_campid = value; }
        }

        private uint _dec_battle;
        [XmlAttribute("dec_battle")]
        [DefaultValue(default(uint))]
        public uint dec_battle
        {
            get { return _dec_battle; }
            set { _dec_battle = value; }
        }

        private uint _dec_level;
        [XmlAttribute("dec_level")]
        [DefaultValue(default(uint))]
        public uint dec_level
        {
            get { return _dec_level; }
            set { _dec_level = value; }
        }
        private IExtension extensionObject;

        public PBMsgDuelCreateDungeonNotice() { }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds the same three identifiers as the duel request but numbers them 1 to 3, so roleid is
    /// tag 1 here and tag 2 in the request.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgDuelPlayerEnterGameNotice")]
    [XmlType(TypeName = @"PBMsgDuelPlayerEnterGameNotice")]
    public class PBMsgDuelPlayerEnterGameNotice : IExtensible
    {
        private uint _roleid;
        private uint _gatewayid;
        private uint _campid;
        private IExtension extensionObject;

        public PBMsgDuelPlayerEnterGameNotice() { }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoMember(1, IsRequired = false, Name = @"roleid", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("roleid")]
        [DefaultValue(default(uint))]
        public uint roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"gatewayid", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("gatewayid")]
        [DefaultValue(default(uint))]
        public uint gatewayid
        {
            get { return _gatewayid; }
            set { _gatewayid = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"campid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("campid")]
        public uint campid
        {
            get { return _campid; }
            set { _campid = value; }
        }
    }

    /// <summary>
    /// roleid is at tag 1 and sessionid at tag 4, and no member uses tags 2 or 3. The two
    /// PBDuelData members are written only in XML form, in Order 2 then 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgDuelDespiseNotice")]
    [XmlType(TypeName = @"PBMsgDuelDespiseNotice")]
    public class PBMsgDuelDespiseNotice : IExtensible
    {
        private uint _roleid;
        private PBDuelData _src_duel;
        private PBDuelData _dec_duel;
        private uint _sessionid;
        private IExtension extensionObject;

        public PBMsgDuelDespiseNotice() { }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoMember(1, IsRequired = false, Name = @"roleid", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("roleid")]
        [DefaultValue(default(uint))]
        public uint roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }

        /// <summary>
        /// A null duel writes no element, and reading XML without that element leaves this member
        /// null. Readers must expect null here.
        /// </summary>
        [XmlElement("src_duel", Order = 2)]
        [DefaultValue(null)]
        public PBDuelData src_duel
        {
            get { return _src_duel; }
            set { _src_duel = value; }
        }

        [XmlElement("dec_duel", Order = 3)]
        [DefaultValue(null)]
        public PBDuelData dec_duel
        {
            get { return _dec_duel; }
            set { _dec_duel = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"sessionid", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("sessionid")]
        [DefaultValue(default(uint))]
        public uint sessionid
        {
            get { return _sessionid; }
            set { _sessionid = value; }
        }
    }

    /// <summary>
    /// Result code at tag 1, ZigZag-encoded as in the other replies, plus sessionid at tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgDuelDespiseSucceedNotice")]
    [XmlType(TypeName = @"PBMsgDuelDespiseSucceedNotice")]
    public class PBMsgDuelDespiseSucceedNotice : IExtensible
    {

        private int _ret_code;
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.ZigZag)]
        [XmlAttribute("ret_code")]
        [DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private uint _sessionid;
        [ProtoMember(2, IsRequired = false, Name = @"sessionid", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("sessionid")]
        [DefaultValue(default(uint))]
        public uint sessionid
        {
            get { return _sessionid; }
            set { _sessionid = value; }
        }
        private IExtension extensionObject;

        public PBMsgDuelDespiseSucceedNotice() { }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// roleid is tagged for protobuf at 1. isduel has only an XML attribute, so protobuf output
    /// carries the role id alone.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgDuelStateNotice")]
    [XmlType(TypeName = @"PBMsgDuelStateNotice")]
    public class PBMsgDuelStateNotice : IExtensible
    {
        private uint _roleid;
        private bool _isduel;
        private IExtension extensionObject;

        public PBMsgDuelStateNotice() { }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoMember(1, IsRequired = false, Name = @"roleid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("roleid")]
        public uint roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }

        /// <summary>
        /// false equals the declared default, so XmlSerializer writes this attribute only when it
        /// is true.
        /// </summary>
        [XmlAttribute("isduel")]
        [DefaultValue(default(bool))]
        public bool isduel
        {
            get { return _isduel; }
            set { _isduel = value; }
        }
    }

    /// <summary>
    /// None of these members has a ProtoMember attribute, so all of them travel only in XML form.
    /// The protobuf form holds only extension data.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgDuelMailNotice")]
    [XmlType(TypeName = @"PBMsgDuelMailNotice")]
    public class PBMsgDuelMailNotice : IExtensible
    {
        private uint _src_roleid;
        private uint _src_gatewayid;
        private uint _dec_roleid;
        private uint _dec_gatewayid;
        private bool _is_src;
        private ulong _src_charid;
        private ulong _dec_charid;
        private IExtension extensionObject;
        /// <summary>
        /// The initializer matches the DefaultValue on optype, so an omitted XML attribute reads
        /// back as Duel_Agree.
        /// </summary>
        private PBDuelOperate _optype = PBDuelOperate.Duel_Agree;

        public PBMsgDuelMailNotice() { }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [XmlAttribute("src_roleid")]
        [DefaultValue(default(uint))]
        public uint src_roleid
        {
            get { return _src_roleid; }
            set { _src_roleid = value; }
        }

        [XmlAttribute("src_gatewayid")]
        [DefaultValue(default(uint))]
        public uint src_gatewayid
        {
            get { return _src_gatewayid; }
            set { _src_gatewayid = value; }
        }

        private string _src_name = string.Empty;
        [XmlAttribute("src_name")]
        [DefaultValue("")]
        public string src_name
        {
            get { return _src_name; }
            set { _src_name = value; }
        }

        [XmlAttribute("dec_roleid")]
        [DefaultValue(default(uint))]
        public uint dec_roleid
        {
            get { return _dec_roleid; }
            set { _dec_roleid = value; }
        }

        [XmlAttribute("dec_gatewayid")]
        [DefaultValue(default(uint))]
        public uint dec_gatewayid
        {
            get { return _dec_gatewayid; }
            set { _dec_gatewayid = value; }
        }

        private string _dec_name = string.Empty;
        [XmlAttribute("dec_name")]
        [DefaultValue("")]
        public string dec_name
        {
            get { return _dec_name; }
            set { _dec_name = value; }
        }

        /// <summary>
        /// Written only when true, since false is the declared default.
        /// </summary>
        [XmlAttribute("is_src")]
        [DefaultValue(default(bool))]
        public bool is_src
        {
            get { return _is_src; }
            set { _is_src = value; }
        }

        /// <summary>
        /// XmlSerializer writes an enum attribute as its member name, and skips it when the value
        /// equals Duel_Agree.
        /// </summary>
        [DefaultValue(PBDuelOperate.Duel_Agree)]
        [XmlAttribute("optype")]
        public PBDuelOperate optype
        {
            get { return _optype; }
            set { _optype = value; }
        }

        /// <summary>
        /// Both char ids are ulongs written as XML attributes only when nonzero.
        /// </summary>
        [XmlAttribute("src_charid")]
        [DefaultValue(default(ulong))]
        public ulong src_charid
        {
            get { return _src_charid; }
            set { _src_charid = value; }
        }

        [XmlAttribute("dec_charid")]
        [DefaultValue(default(ulong))]
        public ulong dec_charid
        {
            get { return _dec_charid; }
            set { _dec_charid = value; }
        }
    }
}
