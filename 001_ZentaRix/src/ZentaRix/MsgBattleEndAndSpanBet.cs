/*
 * Declares protobuf-net message contracts for battle-end results, race rounds, ranking replies and
 * bet data, each also mapped for XmlSerializer. Every class is a plain holder: private backing
 * fields sit behind get/set properties, ProtoMember tags fix the wire layout, and XmlAttribute or
 * XmlElement marks fix the XML shape. Classes nest by reference. PBMsgIUBtlEndNotice carries two
 * PBBtlEndCampInfo values, each holding a list of PBBtlEndMember, and PBSpanbtlBetInfoResponse
 * carries a list of PBBetCharInfo. No member depends on another or on call order; each class only
 * keeps an extension object through IExtensible, so fields it does not declare survive a read and
 * rewrite.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{

    /// <summary>
    /// Scalar fields map to XML attributes, while the two camps map to XML elements whose Order
    /// values 2 and 3 match their protobuf tags, so both encodings list the camps in the same
    /// sequence.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBImpBattleEnd"), ProtoContract(Name = @"PBImpBattleEnd")]
    public class PBImpBattleEnd : IExtensible
    {
        /// <summary>
        /// FixedSize makes this a protobuf fixed64, eight bytes whenever written. With IsRequired
        /// false and DefaultValue 0, a zero id is left out of the stream and reads back as 0, so
        /// zero cannot be told apart from unset.
        /// </summary>
        private ulong _battle_id;

        [DefaultValue(default(ulong))]
        [ProtoMember(1, IsRequired = false, Name = @"battle_id", DataFormat = DataFormat.FixedSize)]
        [XmlAttribute("battle_id")]
        public ulong battle_id
        {
            get { return _battle_id; }
            set { _battle_id = value; }
        }
        /// <summary>
        /// Null means the camp is absent: nothing is written for tag 2, and reading a message
        /// without tag 2 leaves this null, so code using camp_a must check it first.
        /// </summary>
        private PBRewardCamp _camp_a = null;

        [XmlElement("camp_a", Order = 2)]
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"camp_a", DataFormat = DataFormat.Default)]
        public PBRewardCamp camp_a
        {
            get { return _camp_a; }
            set { _camp_a = value; }
        }

        /// <summary>
        /// Same rules as camp_a but on tag 3; the two camps are independent, so either one, both or
        /// neither may be null after reading.
        /// </summary>
        private PBRewardCamp _camp_b = null;

        [XmlElement("camp_b", Order = 3)]
        [DefaultValue(null)]
        [ProtoMember(3, IsRequired = false, Name = @"camp_b", DataFormat = DataFormat.Default)]
        public PBRewardCamp camp_b
        {
            get { return _camp_b; }
            set { _camp_b = value; }
        }

        /// <summary>
        /// A uint with FixedSize becomes a protobuf fixed32, always four bytes when nonzero.
        /// Changing the C# type or the DataFormat changes the bytes on the wire and breaks any
        /// reader built on the current encoding of tag 4.
        /// </summary>
        private uint _battle_end_time;

        [DefaultValue(default(uint))]
        [ProtoMember(4, IsRequired = false, Name = @"battle_end_time", DataFormat = DataFormat.FixedSize)]
        [XmlAttribute("battle_end_time")]
        public uint battle_end_time
        {
            get { return _battle_end_time; }
            set { _battle_end_time = value; }
        }

        /// <summary>
        /// TwosComplement writes a plain int32 varint. For example, 5 takes one byte, but -1 takes
        /// ten, because negative values are sign-extended to 64 bits before encoding.
        /// </summary>
        private int _battle_end;

        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"battle_end", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("battle_end")]
        public int battle_end
        {
            get { return _battle_end; }
            set { _battle_end = value; }
        }

        /// <summary>
        /// Tag 6 uses the same varint rules as battle_end. A round of 0 equals the DefaultValue and
        /// is therefore not written at all.
        /// </summary>
        private int _battle_round;

        [XmlAttribute("battle_round")]
        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name = @"battle_round", DataFormat = DataFormat.TwosComplement)]
        public int battle_round
        {
            get { return _battle_round; }
            set { _battle_round = value; }
        }


        private int _join_camp_count;

        [DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name = @"join_camp_count", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("join_camp_count")]
        public int join_camp_count
        {
            get { return _join_camp_count; }
            set { _join_camp_count = value; }
        }

        /// <summary>
        /// Tag 8 carries a number for the receiver's own camp. Nothing here links it to camp_a or
        /// camp_b; any such match is left to the code that reads the message.
        /// </summary>
        private int _own_camp_id;

        [ProtoMember(8, IsRequired = false, Name = @"own_camp_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        [XmlAttribute("own_camp_id")]
        public int own_camp_id
        {
            get { return _own_camp_id; }
            set { _own_camp_id = value; }
        }

        /// <summary>
        /// score_a and score_b sit next to camp_a and camp_b only by name. The class stores them as
        /// separate varints on tags 9 and 10 and never checks them against the camps.
        /// </summary>
        private int _score_a;

        [ProtoMember(9, IsRequired = false, Name = @"score_a", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        [XmlAttribute("score_a")]
        public int score_a
        {
            get { return _score_a; }
            set { _score_a = value; }
        }

        private int _score_b;

        [DefaultValue(default(int))]
        [ProtoMember(10, IsRequired = false, Name = @"score_b", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("score_b")]
        public int score_b
        {
            get { return _score_b; }
            set { _score_b = value; }
        }
        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare.
        /// Extensible.GetExtensionObject creates it lazily only when createIfMissing is true, so a
        /// message without unknown fields keeps it null.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// The method is an explicit interface implementation, so it is reachable only through an
        /// IExtensible reference, which is how protobuf-net calls it during reading and writing.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }

    /// <summary>
    /// Carries round index and status plus two camp lists. Scalars are XML attributes; the lists
    /// are XML elements ordered 4 and 5 to match their tags.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBRaceInfo"), XmlType(TypeName = @"PBRaceInfo")]
    public class PBRaceInfo : IExtensible
    {
        private int _round_index;

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"round_index", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("round_index")]
        public int round_index
        {
            get { return _round_index; }
            set { _round_index = value; }
        }

        /// <summary>
        /// round_status is a varint with default 0, so a status of 0 is never written and reads
        /// back the same as when it is absent.
        /// </summary>
        private int _round_status;

        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"round_status", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("round_status")]
        public int round_status
        {
            get { return _round_status; }
            set { _round_status = value; }
        }

        /// <summary>
        /// Tag 3 goes with the fightforthird_camp list on tag 5. The two are independent fields, so
        /// a reader cannot assume one is set whenever the other is.
        /// </summary>
        private int _fightforthird_roundindex;

        [XmlAttribute("fightforthird_roundindex")]
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"fightforthird_roundindex", DataFormat = DataFormat.TwosComplement)]
        public int fightforthird_roundindex
        {
            get { return _fightforthird_roundindex; }
            set { _fightforthird_roundindex = value; }
        }

        /// <summary>
        /// Repeated field on tag 4 that starts as an empty list rather than null. protobuf-net
        /// appends decoded items to the list already present, so deserializing into a reused
        /// instance adds to the old entries instead of replacing them.
        /// </summary>
        private List<PBCamp> _join_camp = new List<PBCamp>();

        /// <summary>
        /// XmlElement on a List makes XmlSerializer write each item as its own join_camp element,
        /// with no wrapping parent element.
        /// </summary>
        [XmlElement("join_camp", Order = 4)]
        [ProtoMember(4, Name = @"join_camp", DataFormat = DataFormat.Default)]
        public List<PBCamp> join_camp
        {
            get { return _join_camp; }
            set { _join_camp = value; }
        }


        /// <summary>
        /// A separate repeated field on tag 5 with the same append-on-read behavior as join_camp.
        /// Being empty writes nothing, so an empty list and a missing field decode alike.
        /// </summary>
        private List<PBCamp> _fightforthird_camp = new List<PBCamp>();

        [ProtoMember(5, Name = @"fightforthird_camp", DataFormat = DataFormat.Default)]
        [XmlElement("fightforthird_camp", Order = 5)]
        public List<PBCamp> fightforthird_camp
        {
            get { return _fightforthird_camp; }
            set { _fightforthird_camp = value; }
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// The notice names a winning id and two camp summaries. Its version field on tag 1 comes
    /// before all the battle data.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgIUBtlEndNotice"), XmlType(TypeName = @"PBMsgIUBtlEndNotice")]
    public class PBMsgIUBtlEndNotice : IExtensible
    {
        /// <summary>
        /// version is a varint with default 0, so version 0 is omitted on the wire. A reader cannot
        /// distinguish a sender that set 0 from one that never set the field.
        /// </summary>
        private int _version;

        [XmlAttribute("version")]
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Same fixed64 encoding as battle_id in PBImpBattleEnd, but here it sits on tag 2 instead
        /// of tag 1, so the two messages are not interchangeable on the wire.
        /// </summary>
        private ulong _battle_id;

        [DefaultValue(default(ulong))]
        [ProtoMember(2, IsRequired = false, Name = @"battle_id", DataFormat = DataFormat.FixedSize)]
        [XmlAttribute("battle_id")]
        public ulong battle_id
        {
            get { return _battle_id; }
            set { _battle_id = value; }
        }

        /// <summary>
        /// Tag 3 is fixed64. A zero value is skipped, so "no winner recorded" and a winner id of 0
        /// look the same after decoding.
        /// </summary>
        private ulong _win_iu_id;

        [DefaultValue(default(ulong))]
        [ProtoMember(3, IsRequired = false, Name = @"win_iu_id", DataFormat = DataFormat.FixedSize)]
        [XmlAttribute("win_iu_id")]
        public ulong win_iu_id
        {
            get { return _win_iu_id; }
            set { _win_iu_id = value; }
        }

        /// <summary>
        /// Null means absent on tag 4. Reading leaves it null when the sender omitted it, so each
        /// PBBtlEndCampInfo must be checked before its members are used.
        /// </summary>
        private PBBtlEndCampInfo _campA_info = null;

        [XmlElement("campA_info", Order = 4)]
        [DefaultValue(null)]
        [ProtoMember(4, IsRequired = false, Name = @"campA_info", DataFormat = DataFormat.Default)]
        public PBBtlEndCampInfo campA_info
        {
            get { return _campA_info; }
            set { _campA_info = value; }
        }

        private PBBtlEndCampInfo _campB_info = null;

        [XmlElement("campB_info", Order = 5)]
        [DefaultValue(null)]
        [ProtoMember(5, IsRequired = false, Name = @"campB_info", DataFormat = DataFormat.Default)]
        public PBBtlEndCampInfo campB_info
        {
            get { return _campB_info; }
            set { _campB_info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }

    /// <summary>
    /// One camp's summary: a fixed64 id, a varint score and a list of member entries. XML writes
    /// the id and score as attributes and the members as repeated elements.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBBtlEndCampInfo"), XmlType(TypeName = @"PBBtlEndCampInfo")]
    public class PBBtlEndCampInfo : IExtensible
    {
        private ulong _iu_id;

        [DefaultValue(default(ulong))]
        [ProtoMember(1, IsRequired = false, Name = @"iu_id", DataFormat = DataFormat.FixedSize)]
        [XmlAttribute("iu_id")]
        public ulong iu_id
        {
            get { return _iu_id; }
            set { _iu_id = value; }
        }

        /// <summary>
        /// btl_score is a signed varint; a negative score costs ten bytes on the wire, and a score
        /// of 0 is not written.
        /// </summary>
        private int _btl_score;

        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"btl_score", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("btl_score")]
        public int btl_score
        {
            get { return _btl_score; }
            set { _btl_score = value; }
        }

        /// <summary>
        /// The list starts empty and gets items appended on read. XML emits one member_infos
        /// element per entry, with no wrapper.
        /// </summary>
        private List<PBBtlEndMember> _member_infos = new List<PBBtlEndMember>();

        [XmlElement("member_infos", Order = 3)]
        [ProtoMember(3, Name = @"member_infos", DataFormat = DataFormat.Default)]
        public List<PBBtlEndMember> member_infos
        {
            get { return _member_infos; }
            set { _member_infos = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Each entry pairs a name with a list of reward item quantities and carries its own version on
    /// tag 1, separate from the version of PBMsgIUBtlEndNotice.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBBtlEndMember"), ProtoContract(Name = @"PBBtlEndMember")]
    public class PBBtlEndMember : IExtensible
    {
        private int _version;

        [XmlAttribute("version")]
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Initialized to string.Empty, with DefaultValue(""). An empty name is not written, and
        /// decoding a message without tag 2 leaves the initializer's empty string.
        /// </summary>
        private string _member_name = string.Empty;

        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = @"member_name", DataFormat = DataFormat.Default)]
        [XmlAttribute("member_name")]
        public string member_name
        {
            get { return _member_name; }
            set { _member_name = value; }
        }

        /// <summary>
        /// Repeated tag 3, appended to on read like the other lists. XML Order 3 matches the tag,
        /// keeping element order the same across both encodings.
        /// </summary>
        private List<PBMsgItemQuantity> _rewardItem = new List<PBMsgItemQuantity>();

        [ProtoMember(3, Name = @"rewardItem", DataFormat = DataFormat.Default)]
        [XmlElement("rewardItem", Order = 3)]
        public List<PBMsgItemQuantity> rewardItem
        {
            get { return _rewardItem; }
            set { _rewardItem = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// A ranking reply: a result code, the caller's own entry and the ranked list, all built from
    /// PBBtlRankIUInfo.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgIUBtlRankResponse"), XmlType(TypeName = @"PBMsgIUBtlRankResponse")]
    public class PBMsgIUBtlRankResponse : IExtensible
    {
        private int _ret_code;

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        /// <summary>
        /// Declared before owner_iu but given tag 3 and XML Order 3. protobuf-net writes fields by
        /// tag number and XmlSerializer by Order, so owner_iu (2) is emitted first in both,
        /// whatever the declaration order.
        /// </summary>
        private List<PBBtlRankIUInfo> _rank_iu = new List<PBBtlRankIUInfo>();

        [XmlElement("rank_iu", Order = 3)]
        [ProtoMember(3, Name = @"rank_iu", DataFormat = DataFormat.Default)]
        public List<PBBtlRankIUInfo> rank_iu
        {
            get { return _rank_iu; }
            set { _rank_iu = value; }
        }

        private PBBtlRankIUInfo _owner_iu = null;

        /// <summary>
        /// XmlSerializer requires an Order on every element member once any member has one. Adding
        /// an element member without Order makes constructing the serializer for this type fail.
        /// </summary>
        [XmlElement("owner_iu", Order = 2)]
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"owner_iu", DataFormat = DataFormat.Default)]
        public PBBtlRankIUInfo owner_iu
        {
            get { return _owner_iu; }
            set { _owner_iu = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// One ranked row: rank, fixed64 id, two strings, a level and two season scores. Every field is
    /// optional and falls back to 0 or an empty string.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBBtlRankIUInfo"), ProtoContract(Name = @"PBBtlRankIUInfo")]
    public class PBBtlRankIUInfo : IExtensible
    {
        private int _iu_rank;

        [ProtoMember(1, IsRequired = false, Name = @"iu_rank", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        [XmlAttribute("iu_rank")]
        public int iu_rank
        {
            get { return _iu_rank; }
            set { _iu_rank = value; }
        }

        private ulong _iu_id;

        [DefaultValue(default(ulong))]
        [ProtoMember(2, IsRequired = false, Name = @"iu_id", DataFormat = DataFormat.FixedSize)]
        [XmlAttribute("iu_id")]
        public ulong iu_id
        {
            get { return _iu_id; }
            set { _iu_id = value; }
        }

        /// <summary>
        /// iu_name and leader_name both start as string.Empty with DefaultValue(""), so empty names
        /// are skipped on write and come back empty on read.
        /// </summary>
        private string _iu_name = string.Empty;

        [DefaultValue("")]
        [XmlAttribute("iu_name")]
        [ProtoMember(3, IsRequired = false, Name = @"iu_name", DataFormat = DataFormat.Default)]
        public string iu_name
        {
            get { return _iu_name; }
            set { _iu_name = value; }
        }

        private string _leader_name = string.Empty;

        [XmlAttribute("leader_name")]
        [ProtoMember(4, IsRequired = false, Name = @"leader_name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string leader_name
        {
            get { return _leader_name; }
            set { _leader_name = value; }
        }

        private int _iu_level;

        [ProtoMember(5, IsRequired = false, Name = @"iu_level", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("iu_level")]
        [DefaultValue(default(int))]
        public int iu_level
        {
            get { return _iu_level; }
            set { _iu_level = value; }
        }

        /// <summary>
        /// The two season scores sit on tags 6 and 7 as signed varints. Nothing in the class
        /// relates them to iu_rank or to each other.
        /// </summary>
        private int _last_season_score;

        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name = @"last_season_score", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("last_season_score")]
        public int last_season_score
        {
            get { return _last_season_score; }
            set { _last_season_score = value; }
        }

        private int _cur_season_score;

        [DefaultValue(default(int))]
        [XmlAttribute("cur_season_score")]
        [ProtoMember(7, IsRequired = false, Name = @"cur_season_score", DataFormat = DataFormat.TwosComplement)]
        public int cur_season_score
        {
            get { return _cur_season_score; }
            set { _cur_season_score = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Groups bets for one battle: a fixed64 battle id and a list of per-camp bet entries.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBSpanbtlBetBattle"), XmlType(TypeName = @"PBSpanbtlBetBattle")]
    public class PBSpanbtlBetBattle : IExtensible
    {
        private ulong _battle_id;

        [DefaultValue(default(ulong))]
        [XmlAttribute("battle_id")]
        [ProtoMember(1, IsRequired = false, Name = @"battle_id", DataFormat = DataFormat.FixedSize)]
        public ulong battle_id
        {
            get { return _battle_id; }
            set { _battle_id = value; }
        }

        /// <summary>
        /// Repeated tag 2 of PBSpanbtlCampInfo. The list starts empty, and decoding appends
        /// entries, so a reused instance keeps its earlier ones.
        /// </summary>
        private List<PBSpanbtlCampInfo> _bet_camp = new List<PBSpanbtlCampInfo>();

        [ProtoMember(2, Name = @"bet_camp", DataFormat = DataFormat.Default)]
        [XmlElement("bet_camp", Order = 2)]
        public List<PBSpanbtlCampInfo> bet_camp
        {
            get { return _bet_camp; }
            set { _bet_camp = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// A bet on one camp: the camp id as fixed64 plus a single item quantity on tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBSpanbtlCampInfo"), XmlType(TypeName = @"PBSpanbtlCampInfo")]
    public class PBSpanbtlCampInfo : IExtensible
    {
        private ulong _camp_id;

        [XmlAttribute("camp_id")]
        [DefaultValue(default(ulong))]
        [ProtoMember(1, IsRequired = false, Name = @"camp_id", DataFormat = DataFormat.FixedSize)]
        public ulong camp_id
        {
            get { return _camp_id; }
            set { _camp_id = value; }
        }

        /// <summary>
        /// Null when no item was sent. Readers must test for null before reading the quantity from
        /// it.
        /// </summary>
        private PBMsgItemQuantity _bet_item = null;

        [XmlElement("bet_item", Order = 2)]
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"bet_item", DataFormat = DataFormat.Default)]
        public PBMsgItemQuantity bet_item
        {
            get { return _bet_item; }
            set { _bet_item = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// One bet record per character. It holds two fixed64 ids, an amount, a time and a round index.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBBetCharInfo"), XmlType(TypeName = @"PBBetCharInfo")]
    public class PBBetCharInfo : IExtensible
    {
        private ulong _char_id;

        [XmlAttribute("char_id")]
        [ProtoMember(1, IsRequired = false, Name = @"char_id", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(ulong))]
        public ulong char_id
        {
            get { return _char_id; }
            set { _char_id = value; }
        }

        private ulong _guild_id;

        [DefaultValue(default(ulong))]
        [XmlAttribute("guild_id")]
        [ProtoMember(2, IsRequired = false, Name = @"guild_id", DataFormat = DataFormat.FixedSize)]
        public ulong guild_id
        {
            get { return _guild_id; }
            set { _guild_id = value; }
        }

        /// <summary>
        /// bet_byb is a signed varint defaulting to 0; a zero amount is not written, and negative
        /// amounts take ten bytes.
        /// </summary>
        private int _bet_byb;

        [ProtoMember(3, IsRequired = false, Name = @"bet_byb", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("bet_byb")]
        [DefaultValue(default(int))]
        public int bet_byb
        {
            get { return _bet_byb; }
            set { _bet_byb = value; }
        }

        /// <summary>
        /// bet_time is an int varint, unlike battle_end_time, which is a uint fixed32. Any value
        /// above int.MaxValue cannot be stored here.
        /// </summary>
        private int _bet_time;

        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"bet_time", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("bet_time")]
        public int bet_time
        {
            get { return _bet_time; }
            set { _bet_time = value; }
        }

        /// <summary>
        /// round_index uses the same tag number 1-independent varint rules as
        /// PBRaceInfo.round_index but sits on tag 5 in this message.
        /// </summary>
        private int _round_index;

        [ProtoMember(5, IsRequired = false, Name = @"round_index", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("round_index")]
        [DefaultValue(default(int))]
        public int round_index
        {
            get { return _round_index; }
            set { _round_index = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Declares no fields, so serializing it writes zero bytes unless extension data was kept from
    /// an earlier read. The message type alone is the request.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBSpanbtlBetInfoRequest"), ProtoContract(Name = @"PBSpanbtlBetInfoRequest")]
    public class PBSpanbtlBetInfoRequest : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }

    /// <summary>
    /// Answers PBSpanbtlBetInfoRequest with a result code, a list of per-battle bet data and a list
    /// of per-character bets.
    /// </summary>
    [Serializable, XmlType(TypeName = @"PBSpanbtlBetInfoResponse"), ProtoContract(Name = @"PBSpanbtlBetInfoResponse")]
    public class PBSpanbtlBetInfoResponse : IExtensible
    {
        /// <summary>
        /// ret_code 0 equals the default and is not written; a reader sees 0 both when it was sent
        /// and when tag 1 is absent.
        /// </summary>
        private int _ret_code;

        [XmlAttribute("ret_code")]
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        /// <summary>
        /// Repeated tag 2, appended to on read. Its element type is PBSpanbtlBetData, which is a
        /// different type from PBSpanbtlBetBattle.
        /// </summary>
        private List<PBSpanbtlBetData> _bet_battle = new List<PBSpanbtlBetData>();

        [ProtoMember(2, Name = @"bet_battle", DataFormat = DataFormat.Default)]
        [XmlElement("bet_battle", Order = 2)]
        public List<PBSpanbtlBetData> bet_battle
        {
            get { return _bet_battle; }
            set { _bet_battle = value; }
        }


        /// <summary>
        /// Repeated tag 3 of PBBetCharInfo entries. An empty list writes nothing, and XML emits one
        /// bet_charinfo element per entry.
        /// </summary>
        private List<PBBetCharInfo> _bet_charinfo = new List<PBBetCharInfo>();

        [ProtoMember(3, Name = @"bet_charinfo", DataFormat = DataFormat.Default)]
        [XmlElement("bet_charinfo", Order = 3)]
        public List<PBBetCharInfo> bet_charinfo
        {
            get { return _bet_charinfo; }
            set { _bet_charinfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }

}
