/*
 * Declares a set of protobuf-net and XmlSerializer data contracts carrying character, guild,
 * gateway and camp ids, signed result codes, reward item lists, a cost value and per-guild top
 * scores. Each class is a passive property bag: the serializers read and write it through its
 * public properties, steered by the ProtoMember tags, DataFormat choices and Xml attributes.
 * PBGuildTopBattleScore serves here as the element type of the score response's list. The reward,
 * sign and member-id contracts embed PBMsgItemQuantity, PBSignInfo and PBGuildMemberIdList. Every
 * class keeps protobuf fields it does not recognise in a lazily created extension object, so they
 * are written back out on reserialization.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace ZentaRix
{

    /// <summary>
    /// Request contract with char_id, guild_id and gateway_id as protobuf tags 1 to 3, all unsigned
    /// varints; camp_id has an XML attribute but no ProtoMember tag.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"PBMsgEGSEnterMonorRequest")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgEGSEnterMonorRequest")]
    public class PBMsgEGSEnterMonorRequest : IExtensible
    {
        public PBMsgEGSEnterMonorRequest() { }

        private ulong _char_id;
        [ProtoMember(1, IsRequired = false, Name = @"char_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("char_id")]
        public ulong char_id
        {
            get { return _char_id; }
            set { _char_id = value; }
        }
        /// <summary>
        /// A guild id of 0 equals DefaultValue and is omitted from output, so a reader cannot tell
        /// a zero id from an absent one.
        /// </summary>
        private ulong _guild_id;
        [ProtoMember(2, IsRequired = false, Name = @"guild_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }
        private uint _gateway_id;
        [ProtoMember(3, IsRequired = false, Name = @"gateway_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("gateway_id")]
        public uint gateway_id
        {
            get { return _gateway_id; }
            set { _gateway_id = value; }
        }
        private uint _camp_id;
        [System.Xml.Serialization.XmlAttribute("camp_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint camp_id
        {
            get { return _camp_id; }
            set { _camp_id = value; }
        }

        /// <summary>
        /// Unknown-field store, created on demand through the explicit GetExtensionObject below; it
        /// never appears on the class's public surface.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response contract that carries char_id and gateway_id alongside a ZigZag result code;
    /// camp_id and guild_name are XML-only attributes in this class.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"PBMsgBWSEnterMonorResponse")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgBWSEnterMonorResponse")]
    public class PBMsgBWSEnterMonorResponse : IExtensible
    {
        public PBMsgBWSEnterMonorResponse() { }

        private int _ret_code;
        /// <summary>
        /// ZigZag keeps negative codes short: a ret_code of -2 is encoded as varint 3, a single
        /// byte.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// Tag numbers are per message: char_id is tag 1 in the request above but tag 2 here,
        /// behind ret_code.
        /// </summary>
        private ulong _char_id;
        [ProtoMember(2, IsRequired = false, Name = @"char_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("char_id")]
        public ulong char_id
        {
            get { return _char_id; }
            set { _char_id = value; }
        }
        private uint _gateway_id;
        [ProtoMember(3, IsRequired = false, Name = @"gateway_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("gateway_id")]
        public uint gateway_id
        {
            get { return _gateway_id; }
            set { _gateway_id = value; }
        }
        private uint _camp_id;
        [System.Xml.Serialization.XmlAttribute("camp_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint camp_id
        {
            get { return _camp_id; }
            set { _camp_id = value; }
        }
        /// <summary>
        /// Starts as string.Empty, matching DefaultValue(""). An untouched instance therefore
        /// writes no guild_name attribute to XML and returns an empty string rather than null until
        /// null is assigned.
        /// </summary>
        private string _guild_name = string.Empty;
        [System.Xml.Serialization.XmlAttribute("guild_name")]
        [System.ComponentModel.DefaultValue("")]
        public string guild_name
        {
            get { return _guild_name; }
            set { _guild_name = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Notice whose three protobuf tags are gateway_id (1), camp_id (2) and guild_id (3). Here
    /// camp_id is a tagged member, unlike in the enter request and response above.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"PBMsgBWSCreateMonorNotice")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgBWSCreateMonorNotice")]
    public class PBMsgBWSCreateMonorNotice : IExtensible
    {
        public PBMsgBWSCreateMonorNotice() { }

        private uint _gateway_id;
        /// <summary>
        /// The order of the attributes in this list has no effect; the tag number alone fixes the
        /// member's protobuf field.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("gateway_id")]
        [ProtoMember(1, IsRequired = false, Name = @"gateway_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint gateway_id
        {
            get { return _gateway_id; }
            set { _gateway_id = value; }
        }
        private uint _camp_id;
        [ProtoMember(2, IsRequired = false, Name = @"camp_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("camp_id")]
        public uint camp_id
        {
            get { return _camp_id; }
            set { _camp_id = value; }
        }
        private ulong _guild_id;
        [ProtoMember(3, IsRequired = false, Name = @"guild_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A contract with no data members, so a fresh instance serializes to zero protobuf bytes and
    /// an XML element with no attributes.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"PBMsgBWSDestoryMonorNotice")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgBWSDestoryMonorNotice")]
    public class PBMsgBWSDestoryMonorNotice : IExtensible
    {
        public PBMsgBWSDestoryMonorNotice() { }
        /// <summary>
        /// Even without declared members the extension store exists, so any fields a sender
        /// includes are kept here and written back on reserialization.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps one nested PBSignInfo, which has an XmlElement but no ProtoMember tag. Because it is a
    /// complex type, XmlSerializer writes it as a child element rather than an attribute.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"PBMsgFlushSignDataNotice")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgFlushSignDataNotice")]
    public class PBMsgFlushSignDataNotice : IExtensible
    {
        public PBMsgFlushSignDataNotice() { }

        /// <summary>
        /// Null until assigned, and XmlSerializer writes no sign_info element while it is null;
        /// readers must check for null before using the nested info.
        /// </summary>
        private PBSignInfo _sign_info = null;
        [System.Xml.Serialization.XmlElement("sign_info", Order = 1)]
        [System.ComponentModel.DefaultValue(null)]
        public PBSignInfo sign_info
        {
            get { return _sign_info; }
            set { _sign_info = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reward contract. guild_id is protobuf tag 1; the other members are XML-only: mail_id as an
    /// attribute, then param, items, leader_items and member_items as repeated child elements in
    /// Order 3 to 6.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"PBMsgMonorBattleRewardInfo")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgMonorBattleRewardInfo")]
    public class PBMsgMonorBattleRewardInfo : IExtensible
    {
        public PBMsgMonorBattleRewardInfo() { }

        /// <summary>
        /// The three item lists are declared ahead of their properties and created empty, so a
        /// fresh instance exposes empty lists, not null, until a setter assigns null.
        /// </summary>
        private List<PBMsgItemQuantity> _items = new List<PBMsgItemQuantity>();
        private List<PBMsgItemQuantity> _leader_items = new List<PBMsgItemQuantity>();
        private List<PBMsgItemQuantity> _member_items = new List<PBMsgItemQuantity>();
        private ulong _guild_id;
        [ProtoMember(1, IsRequired = false, Name = @"guild_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }
        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""), so an untouched instance writes no
        /// mail_id attribute.
        /// </summary>
        private string _mail_id = string.Empty;
        [System.Xml.Serialization.XmlAttribute("mail_id")]
        [System.ComponentModel.DefaultValue("")]
        public string mail_id
        {
            get { return _mail_id; }
            set { _mail_id = value; }
        }
        /// <summary>
        /// XmlElement on a List makes XmlSerializer write one &lt;param&gt; element per string with
        /// no wrapping element; an empty list writes none.
        /// </summary>
        private List<string> _param = new List<string>();
        [System.Xml.Serialization.XmlElement("param", Order = 3)]
        public List<string> param
        {
            get { return _param; }
            set { _param = value; }
        }

        /// <summary>
        /// items, leader_items and member_items share the PBMsgItemQuantity element type and follow
        /// param in Order 4, 5 and 6. XmlSerializer requires Order on every element member once one
        /// member has it, so a new element member here needs an Order too.
        /// </summary>
        [System.Xml.Serialization.XmlElement("items", Order = 4)]
        public List<PBMsgItemQuantity> items
        {
            get { return _items; }
            set { _items = value; }
        }

        [System.Xml.Serialization.XmlElement("leader_items", Order = 5)]
        public List<PBMsgItemQuantity> leader_items
        {
            get { return _leader_items; }
            set { _leader_items = value; }
        }

        [System.Xml.Serialization.XmlElement("member_items", Order = 6)]
        public List<PBMsgItemQuantity> member_items
        {
            get { return _member_items; }
            set { _member_items = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Notice with guild_id as protobuf tag 1 and a signed int cost carried only as an XML
    /// attribute.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"PBMsgGiveBackMoneyNotice")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgGiveBackMoneyNotice")]
    public class PBMsgGiveBackMoneyNotice : IExtensible
    {
        public PBMsgGiveBackMoneyNotice() { }

        private ulong _guild_id;
        [ProtoMember(1, IsRequired = false, Name = @"guild_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }
        /// <summary>
        /// Starts at 0, which equals DefaultValue, so XmlSerializer omits the cost attribute until
        /// a nonzero amount is set.
        /// </summary>
        private int _cost;
        [System.Xml.Serialization.XmlAttribute("cost")]
        [System.ComponentModel.DefaultValue(default(int))]
        public int cost
        {
            get { return _cost; }
            set { _cost = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Result notice with a ZigZag ret_code as tag 1 and guild_id as tag 2; both default to 0 and
    /// are therefore omitted from output when zero.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"PBMsgGiveBackMoneyRetNotice")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgGiveBackMoneyRetNotice")]
    public class PBMsgGiveBackMoneyRetNotice : IExtensible
    {
        public PBMsgGiveBackMoneyRetNotice() { }

        private int _ret_code;
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private ulong _guild_id;
        [ProtoMember(2, IsRequired = false, Name = @"guild_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One row of per-guild score data. gateway_id, camp_id and guild_id are protobuf tags 1 to 3,
    /// while guild_top_score and guild_top_num are XML-only attributes; the score response below
    /// holds these rows in guild_top_score_info.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"PBGuildTopBattleScore")]
    [System.Xml.Serialization.XmlType(TypeName = "PBGuildTopBattleScore")]
    public class PBGuildTopBattleScore : IExtensible
    {
        public PBGuildTopBattleScore() { }

        private uint _gateway_id;
        [ProtoMember(1, IsRequired = false, Name = @"gateway_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("gateway_id")]
        public uint gateway_id
        {
            get { return _gateway_id; }
            set { _gateway_id = value; }
        }
        private uint _camp_id;
        [ProtoMember(2, IsRequired = false, Name = @"camp_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("camp_id")]
        public uint camp_id
        {
            get { return _camp_id; }
            set { _camp_id = value; }
        }
        private ulong _guild_id;
        [ProtoMember(3, IsRequired = false, Name = @"guild_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }
        /// <summary>
        /// Declared as uint, so the score cannot go below 0. A zero score also equals DefaultValue,
        /// so it is left out of XML and reads back as 0.
        /// </summary>
        private uint _guild_top_score;
        [System.Xml.Serialization.XmlAttribute("guild_top_score")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint guild_top_score
        {
            get { return _guild_top_score; }
            set { _guild_top_score = value; }
        }
        private uint _guild_top_num;
        [System.Xml.Serialization.XmlAttribute("guild_top_num")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint guild_top_num
        {
            get { return _guild_top_num; }
            set { _guild_top_num = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request whose only data member is a signed top_num, exposed as an XML attribute without a
    /// protobuf tag.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"PBMsgGuildTopBattleScoreRequest")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgGuildTopBattleScoreRequest")]
    public class PBMsgGuildTopBattleScoreRequest : IExtensible
    {
        public PBMsgGuildTopBattleScoreRequest() { }

        /// <summary>
        /// Signed int; a top_num of zero matches DefaultValue and is left out of XML output.
        /// </summary>
        private int _top_num;
        [System.Xml.Serialization.XmlAttribute("top_num")]
        [System.ComponentModel.DefaultValue(default(int))]
        public int top_num
        {
            get { return _top_num; }
            set { _top_num = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response pairing a ZigZag result code (tag 1) with a list of PBGuildTopBattleScore rows,
    /// which XML writes as repeated child elements in Order 2.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"PBMsgGuildTopBattleScoreResponse")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgGuildTopBattleScoreResponse")]
    public class PBMsgGuildTopBattleScoreResponse : IExtensible
    {
        public PBMsgGuildTopBattleScoreResponse() { }

        private int _ret_code;
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// Created empty so callers can Add rows without a null check; the setter can still replace
        /// the list with null.
        /// </summary>
        private List<PBGuildTopBattleScore> _guild_top_score_info = new List<PBGuildTopBattleScore>();
        [System.Xml.Serialization.XmlElement("guild_top_score_info", Order = 2)]
        public List<PBGuildTopBattleScore> guild_top_score_info
        {
            get { return _guild_top_score_info; }
            set { _guild_top_score_info = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request carrying only guild_id as tag 1; a zero id is omitted on the wire and read back as
    /// 0.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"PBMsgGuildMemberIdRequest")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgGuildMemberIdRequest")]
    public class PBMsgGuildMemberIdRequest : IExtensible
    {
        public PBMsgGuildMemberIdRequest() { }

        private ulong _guild_id;
        [ProtoMember(1, IsRequired = false, Name = @"guild_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response with ret_code as tag 1 and guild_id as tag 4. gateway_id and camp_id are XML
    /// attributes, and the nested PBGuildMemberIdList is an XML child element in Order 5.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"PBMsgGuildMemberIdResponse")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgGuildMemberIdResponse")]
    public class PBMsgGuildMemberIdResponse : IExtensible
    {
        public PBMsgGuildMemberIdResponse() { }

        /// <summary>
        /// Both signs encode compactly under ZigZag: 3 becomes 6 and -3 becomes 5, each a single
        /// varint byte.
        /// </summary>
        private int _ret_code;
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private uint _gateway_id;
        [System.Xml.Serialization.XmlAttribute("gateway_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint gateway_id
        {
            get { return _gateway_id; }
            set { _gateway_id = value; }
        }
        private uint _camp_id;
        [System.Xml.Serialization.XmlAttribute("camp_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint camp_id
        {
            get { return _camp_id; }
            set { _camp_id = value; }
        }
        private ulong _guild_id;
        [System.Xml.Serialization.XmlAttribute("guild_id")]
        [ProtoMember(4, IsRequired = false, Name = @"guild_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }
        /// <summary>
        /// Null until assigned, so a response built with only a result code carries no member list,
        /// and readers must check for null.
        /// </summary>
        private PBGuildMemberIdList _member_id_list = null;
        [System.Xml.Serialization.XmlElement("member_id_list", Order = 5)]
        [System.ComponentModel.DefaultValue(null)]
        public PBGuildMemberIdList member_id_list
        {
            get { return _member_id_list; }
            set { _member_id_list = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a battle type (tag 1, written as a varint of the enum's number) with a guild id (tag
    /// 2).
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"PBMsgGuildStatus")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgGuildStatus")]
    public class PBMsgGuildStatus : IExtensible
    {
        public PBMsgGuildStatus() { }

        /// <summary>
        /// Both serializers leave this member out whenever it equals eBattleType_Invialed, the
        /// value named by DefaultValue.
        /// </summary>
        private PBBattleType _battle_type;
        [System.ComponentModel.DefaultValue(PBBattleType.eBattleType_Invialed)]
        [System.Xml.Serialization.XmlAttribute("battle_type")]
        [ProtoMember(1, IsRequired = false, Name = @"battle_type", DataFormat = DataFormat.TwosComplement)]
        public ZentaRix.PBBattleType battle_type
        {
            get { return _battle_type; }
            set { _battle_type = value; }
        }
        /// <summary>
        /// Unsigned varint; a zero guild id is dropped from output, like the other zero-valued
        /// members.
        /// </summary>
        private ulong _guild_id;
        [ProtoMember(2, IsRequired = false, Name = @"guild_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
