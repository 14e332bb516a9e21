/*
 * Defines the protobuf-net message contracts for guild battle features: per-guild bet data and a
 * betting request, battle sign-up, a query for the applicants of a battle, a query for the list of
 * battles, and a join request that returns the battle's state. These classes hold data only and
 * contain no logic. Requests carry ids, and responses carry a ret_code plus nested messages:
 * PBMsgApplyRankResponse holds PBIMBattleApply entries, PBMsgGetBattleLordResponse holds
 * PBIMBattle entries, and PBMsgJoinIMBattleResponse holds one PBIMBattleInfo with its PBIMMember
 * list. Every class implements IExtensible, so fields it does not know survive a decode and
 * re-encode round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ZentaRix
{
    /// <summary>
    /// One guild's row of bet data. It has seven optional fields on tags 1 to 7, declared in tag
    /// order. protobuf-net does not write a non-required member whose value equals its
    /// DefaultValue. A freshly built instance with zero numbers and an empty name therefore encodes
    /// to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBSpanbtlBetData")]
    [System.Xml.Serialization.XmlType(TypeName = "PBSpanbtlBetData")]
    public class PBSpanbtlBetData : global::ProtoBuf.IExtensible
    {
        public PBSpanbtlBetData() { }

        private uint _rank;
        private ulong _guild_id;
        private uint _guild_level;
        /// <summary>
        /// Starts as an empty string rather than null. A message decoded without tag 4 therefore
        /// returns "" from guild_name, and an empty name matches DefaultValue("") and is left off
        /// the wire.
        /// </summary>
        private string _guild_name = "";
        private int _rank_value;
        private float _scale;
        private uint _externGWId;
        /// <summary>
        /// Store for fields on the wire that match no tag in this class. It keeps them so they are
        /// written back when the object is serialized again. The store is created lazily through
        /// GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// A uint with TwosComplement is a plain unsigned varint. For example, rank 5 takes one
        /// byte after the tag, and any value of 128 or more needs two or more bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("rank")]
        public uint rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "guild_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("guild_level")]
        public uint guild_level
        {
            get { return _guild_level; }
            set { _guild_level = value; }
        }

        /// <summary>
        /// Strings use DataFormat.Default, which writes them length-prefixed as UTF-8. The empty
        /// string is skipped because it equals the declared default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlAttribute("guild_name")]
        public string guild_name
        {
            get { return _guild_name; }
            set { _guild_name = value; }
        }

        /// <summary>
        /// ZigZag keeps small signed values short. It maps -3 to 5 and 3 to 6, so each fits in one
        /// byte, whereas a negative int under TwosComplement would take ten bytes. Changing
        /// DataFormat changes the bytes on the wire, so both ends must use the same format.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "rank_value", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("rank_value")]
        public int rank_value
        {
            get { return _rank_value; }
            set { _rank_value = value; }
        }

        /// <summary>
        /// FixedSize writes the float as 4 bytes whatever its value. A scale of exactly 0 equals
        /// the default and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "scale", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        [System.Xml.Serialization.XmlAttribute("scale")]
        public float scale
        {
            get { return _scale; }
            set { _scale = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "externGWId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("externGWId")]
        public uint externGWId
        {
            get { return _externGWId; }
            set { _externGWId = value; }
        }

        /// <summary>
        /// protobuf-net calls this explicit interface method. With createIfMissing false it hands
        /// back the current store, possibly null, without allocating one.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Betting request: the guild being bet on (tag 1) and bet_lv (tag 2). Both are unsigned
    /// varints and are omitted when zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBSpanbtlBettingRequest")]
    [System.Xml.Serialization.XmlType(TypeName = "PBSpanbtlBettingRequest")]
    public class PBSpanbtlBettingRequest : global::ProtoBuf.IExtensible
    {
        public PBSpanbtlBettingRequest() { }

        private ulong _guild_id;
        private uint _bet_lv;

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }

        /// <summary>
        /// This class places no range check on bet_lv, so any uint value is accepted and encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "bet_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("bet_lv")]
        public uint bet_lv
        {
            get { return _bet_lv; }
            set { _bet_lv = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Sign-up request for a battle: the battle id on tag 1 and apply_cost on tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgSignGuildBattleRequest")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgSignGuildBattleRequest")]
    public class PBMsgSignGuildBattleRequest : global::ProtoBuf.IExtensible
    {
        public PBMsgSignGuildBattleRequest() { }

        private ulong _battle_id;
        private int _apply_cost;

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("battle_id")]
        public ulong battle_id
        {
            get { return _battle_id; }
            set { _battle_id = value; }
        }

        /// <summary>
        /// Uses ZigZag, so a negative apply_cost still encodes in a few bytes. Nothing in this
        /// class restricts the sign.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "apply_cost", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("apply_cost")]
        public int apply_cost
        {
            get { return _apply_cost; }
            set { _apply_cost = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Sign-up reply carrying only ret_code. Because the default is 0, a reply with ret_code 0 is
    /// an empty message on the wire, and the receiver reads 0 from the field's initial value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgSignGuildBattleResponse")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgSignGuildBattleResponse")]
    public class PBMsgSignGuildBattleResponse : global::ProtoBuf.IExtensible
    {
        public PBMsgSignGuildBattleResponse() { }

        private int _ret_code;

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Asks for the applicants of one battle. Here battle_id sits on tag 2 with no tag 1, unlike
    /// the other requests in this file. A peer that sends battle_id under tag 1 would have it land
    /// in the extension store, and battle_id would stay 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgApplyRankRequest")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgApplyRankRequest")]
    public class PBMsgApplyRankRequest : global::ProtoBuf.IExtensible
    {
        public PBMsgApplyRankRequest() { }

        private ulong _battle_id;

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("battle_id")]
        public ulong battle_id
        {
            get { return _battle_id; }
            set { _battle_id = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to PBMsgApplyRankRequest: the battle id, the repeated applicant entries, and ret_code
    /// on tag 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgApplyRankResponse")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgApplyRankResponse")]
    public class PBMsgApplyRankResponse : global::ProtoBuf.IExtensible
    {
        public PBMsgApplyRankResponse() { }

        private ulong _battle_id;
        /// <summary>
        /// Initialised to an empty list so callers can Add without a null check. protobuf-net adds
        /// each decoded repeated item to the existing list.
        /// </summary>
        private global::System.Collections.Generic.List<PBIMBattleApply> _apply_list = new global::System.Collections.Generic.List<PBIMBattleApply>();
        /// <summary>
        /// The initializer 1 must stay equal to DefaultValue(1) on ret_code. A value of 1 is not
        /// written, and decoding a message that lacks tag 3 leaves the initializer's 1 in place. A
        /// ret_code of 0 differs from the default, so it is written as tag 3 with ZigZag byte 0. If
        /// the two ever differed, an omitted value would decode as something other than what was
        /// sent.
        /// </summary>
        private int _ret_code = (int)1;

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("battle_id")]
        public ulong battle_id
        {
            get { return _battle_id; }
            set { _battle_id = value; }
        }

        /// <summary>
        /// A repeated field with no DefaultValue, so an empty list writes nothing. For XML,
        /// XmlElement with no wrapper emits each applicant as its own sibling element named
        /// apply_list.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, Name = "apply_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("apply_list", Order = 2)]
        public System.Collections.Generic.List<PBIMBattleApply> apply_list
        {
            get { return _apply_list; }
            set { _apply_list = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue((int)1)]
        [System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One applicant entry in the apply-rank reply. The tags do not follow declaration order:
    /// guild_name is 6, apply 4, index 5 and battle_result 7. protobuf-net matches fields by tag,
    /// so moving declarations is harmless, but renumbering a tag breaks compatibility with existing
    /// peers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBIMBattleApply")]
    [System.Xml.Serialization.XmlType(TypeName = "PBIMBattleApply")]
    public class PBIMBattleApply : global::ProtoBuf.IExtensible
    {
        public PBIMBattleApply() { }

        private int _version;
        private ulong _battle_id;
        private ulong _guild_id;
        private string _guild_name = "";
        private int _apply;
        private int _index;
        /// <summary>
        /// Starts at the enum's zero value. A result equal to the declared default,
        /// PBEIMBattleResult.EIMBattle_None, is not written.
        /// </summary>
        private PBEIMBattleResult _battle_result;

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "version", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("version")]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("battle_id")]
        public ulong battle_id
        {
            get { return _battle_id; }
            set { _battle_id = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }

        /// <summary>
        /// Tag 6 although it is declared fourth. The wire number, not the position in the class,
        /// identifies this field.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlAttribute("guild_name")]
        public string guild_name
        {
            get { return _guild_name; }
            set { _guild_name = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "apply", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("apply")]
        public int apply
        {
            get { return _apply; }
            set { _apply = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "index", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("index")]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// An enum with TwosComplement is written as a varint of its underlying integer value.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "battle_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(PBEIMBattleResult.EIMBattle_None)]
        [System.Xml.Serialization.XmlAttribute("battle_result")]
        public PBEIMBattleResult battle_result
        {
            get { return _battle_result; }
            set { _battle_result = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Battle list request with no fields. It serializes to an empty payload apart from any
    /// extension data, so the message type alone carries the request.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgGetBattleLordRequest")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgGetBattleLordRequest")]
    public class PBMsgGetBattleLordRequest : global::ProtoBuf.IExtensible
    {
        public PBMsgGetBattleLordRequest() { }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply listing battles: ret_code on tag 1 (default 1) and the repeated PBIMBattle entries on
    /// tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgGetBattleLordResponse")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgGetBattleLordResponse")]
    public class PBMsgGetBattleLordResponse : global::ProtoBuf.IExtensible
    {
        public PBMsgGetBattleLordResponse() { }

        /// <summary>
        /// The same rule as the other ret_code defaulting to 1: a value of 1 is omitted on the wire
        /// and restored by this initializer when the message is decoded.
        /// </summary>
        private int _ret_code = (int)1;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue((int)1)]
        [System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        /// <summary>
        /// Declared after ret_code's property, but its tag 2 alone decides its place on the wire.
        /// It starts non-null so decoded entries can be appended.
        /// </summary>
        private global::System.Collections.Generic.List<PBIMBattle> _guild_battle = new global::System.Collections.Generic.List<PBIMBattle>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name = "guild_battle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("guild_battle", Order = 2)]
        public System.Collections.Generic.List<PBIMBattle> guild_battle
        {
            get { return _guild_battle; }
            set { _guild_battle = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One battle entry in the battle list reply. The tags run 1 to 6 for the ids, progress,
    /// sign_end_time and link_dungeon_id, while the two names use tags 7 and 8 even though they are
    /// declared before tags 4 to 6.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBIMBattle")]
    [System.Xml.Serialization.XmlType(TypeName = "PBIMBattle")]
    public class PBIMBattle : global::ProtoBuf.IExtensible
    {
        public PBIMBattle() { }

        private int _version;
        private ulong _battle_id;
        private uint _dungeon_sheet_id;
        private string _lord_guild_name = "";
        private string _show_name = "";
        /// <summary>
        /// A ZigZag int, so negative progress values stay compact. For example, -1 encodes as one
        /// byte holding 1.
        /// </summary>
        private int _battle_prog;
        /// <summary>
        /// An unsigned varint. Zero equals the default and is left off the wire, so a decoded 0
        /// cannot be told apart from an absent value.
        /// </summary>
        private uint _sign_end_time;
        private uint _link_dungeon_id;

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "version", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("version")]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("battle_id")]
        public ulong battle_id
        {
            get { return _battle_id; }
            set { _battle_id = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "dungeon_sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("dungeon_sheet_id")]
        public uint dungeon_sheet_id
        {
            get { return _dungeon_sheet_id; }
            set { _dungeon_sheet_id = value; }
        }

        /// <summary>
        /// Starts as "" so the getter does not return null when tag 7 is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "lord_guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlAttribute("lord_guild_name")]
        public string lord_guild_name
        {
            get { return _lord_guild_name; }
            set { _lord_guild_name = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = "show_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlAttribute("show_name")]
        public string show_name
        {
            get { return _show_name; }
            set { _show_name = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "battle_prog", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("battle_prog")]
        public int battle_prog
        {
            get { return _battle_prog; }
            set { _battle_prog = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "sign_end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("sign_end_time")]
        public uint sign_end_time
        {
            get { return _sign_end_time; }
            set { _sign_end_time = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "link_dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("link_dungeon_id")]
        public uint link_dungeon_id
        {
            get { return _link_dungeon_id; }
            set { _link_dungeon_id = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Join request naming the battle on tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgJoinIMBattleRequest")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgJoinIMBattleRequest")]
    public class PBMsgJoinIMBattleRequest : global::ProtoBuf.IExtensible
    {
        public PBMsgJoinIMBattleRequest() { }

        private ulong _battle_id;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("battle_id")]
        public ulong battle_id
        {
            get { return _battle_id; }
            set { _battle_id = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Join reply: the nested battle state on tag 1 and ret_code on tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgJoinIMBattleResponse")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgJoinIMBattleResponse")]
    public class PBMsgJoinIMBattleResponse : global::ProtoBuf.IExtensible
    {
        public PBMsgJoinIMBattleResponse() { }

        /// <summary>
        /// Null by default, and a null battle_info is not written. A reply decoded without tag 1
        /// therefore leaves this null, so callers must check it before reading its members.
        /// </summary>
        private PBIMBattleInfo _battle_info = null;
        /// <summary>
        /// Unlike the other replies here that default ret_code to 1, this one defaults to 0. A
        /// reply of 0 is therefore omitted, and 1 is written.
        /// </summary>
        private int _ret_code = default(int);
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// A nested message, written as a length-delimited sub-message. It is mapped to an XML
        /// element rather than an attribute because it is a complex type.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "battle_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(PBIMBattleInfo))]
        [System.Xml.Serialization.XmlElement("battle_info", Order = 1)]
        public PBIMBattleInfo battle_info
        {
            get { return _battle_info; }
            set { _battle_info = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Battle state returned on join. It holds camp A and camp B, each with an id (tags 3 and 4), a
    /// name (tags 8 and 9) and a score (tags 6 and 7). It also holds myCampIndex, a hasMember flag
    /// and the repeated members on tag 11.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBIMBattleInfo")]
    [System.Xml.Serialization.XmlType(TypeName = "PBIMBattleInfo")]
    public class PBIMBattleInfo : global::ProtoBuf.IExtensible
    {
        public PBIMBattleInfo() { }

        private int _version = default(int);
        private ulong _battleId;
        private ulong _campAId;
        private string _campAName = "";
        private ulong _campBId;
        private string _campBName = "";
        private int _myCampIndex;
        private int _campAScore;
        private int _campBScore;
        /// <summary>
        /// Kept separately from the members list. Nothing in this class keeps hasMember consistent
        /// with whether members is empty.
        /// </summary>
        private bool _hasMember;
        /// <summary>
        /// Initialised empty so decoded member entries can be appended and callers can iterate
        /// without a null check.
        /// </summary>
        private global::System.Collections.Generic.List<PBIMMember> _members = new global::System.Collections.Generic.List<PBIMMember>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "version", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("version")]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("battleId")]
        public ulong battleId
        {
            get { return _battleId; }
            set { _battleId = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "campAId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("campAId")]
        public ulong campAId
        {
            get { return _campAId; }
            set { _campAId = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = "campAName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlAttribute("campAName")]
        public string campAName
        {
            get { return _campAName; }
            set { _campAName = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "campBId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("campBId")]
        public ulong campBId
        {
            get { return _campBId; }
            set { _campBId = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = "campBName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlAttribute("campBName")]
        public string campBName
        {
            get { return _campBName; }
            set { _campBName = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "myCampIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("myCampIndex")]
        public int myCampIndex
        {
            get { return _myCampIndex; }
            set { _myCampIndex = value; }
        }

        /// <summary>
        /// Scores use ZigZag, so a negative score such as -2 encodes as one byte holding 3.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "campAScore", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("campAScore")]
        public int campAScore
        {
            get { return _campAScore; }
            set { _campAScore = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "campBScore", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("campBScore")]
        public int campBScore
        {
            get { return _campBScore; }
            set { _campBScore = value; }
        }

        /// <summary>
        /// A bool with DataFormat.Default is a varint of 0 or 1. A value of false equals the
        /// default and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = "hasMember", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [System.Xml.Serialization.XmlAttribute("hasMember")]
        public bool hasMember
        {
            get { return _hasMember; }
            set { _hasMember = value; }
        }

        /// <summary>
        /// A repeated field. An empty list writes nothing, and each entry is written as its own tag
        /// 11 sub-message.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(11, Name = "members", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("members", Order = 11)]
        public System.Collections.Generic.List<PBIMMember> members
        {
            get { return _members; }
            set { _members = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One player entry in PBIMBattleInfo.members: the id and name on tags 1 and 2, version on tag
    /// 3 and the guild id on tag 4. All are optional and are skipped when they equal their
    /// defaults.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBIMMember")]
    [System.Xml.Serialization.XmlType(TypeName = "PBIMMember")]
    public class PBIMMember : global::ProtoBuf.IExtensible
    {
        public PBIMMember() { }

        private ulong _player_id;
        /// <summary>
        /// Starts as "" so a member decoded without tag 2 reports an empty name rather than null.
        /// </summary>
        private string _player_name = "";
        private int _version;
        private ulong _guild_id;

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("player_id")]
        public ulong player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlAttribute("player_name")]
        public string player_name
        {
            get { return _player_name; }
            set { _player_name = value; }
        }

        /// <summary>
        /// ZigZag int, so a negative version stays small on the wire. A version of 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "version", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("version")]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }

        /// <summary>
        /// Gives protobuf-net this member's extension store for unknown tags. The store is
        /// allocated only when createIfMissing is true and none exists yet.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
