#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ZentaRix
{

    /// <summary>
    /// The ProtoContract Name and XmlType TypeName set the message name used by protobuf-net and
    /// XmlSerializer, so renaming the C# class leaves that external name unchanged.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBBattleMatchQueryRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBBattleMatchQueryRequest")]
    public class PBBattleMatchQueryRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// As a ulong written with TwosComplement this is a plain unsigned varint: one byte for
        /// values below 128, growing up to ten bytes for the largest values.
        /// </summary>
        private ulong _role_id;


        private uint _global_shard_id;

        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare, so they are
        /// written back out on reserialization instead of being dropped; it stays null until
        /// protobuf-net asks for it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// IsRequired = false together with a DefaultValue of zero lets protobuf-net omit the
        /// member when it is 0, so a reader cannot tell an unset role_id from one explicitly set to
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("role_id")]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"global_shard_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("global_shard_id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint global_shard_id
        {
            get { return _global_shard_id; }
            set { _global_shard_id = value; }
        }

        /// <summary>
        /// Explicit interface member that protobuf-net calls; Extensible.GetExtensionObject creates
        /// the store into the field by ref only when createIfMissing is true, otherwise it can hand
        /// back null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Both members are signed ints encoded with ZigZag, unlike the unsigned members elsewhere in
    /// this file that use plain TwosComplement varints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBBattleRewad")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBBattleRewad")]
    public class PBBattleRewad : global::ProtoBuf.IExtensible
    {
        private int _sheet_id;


        private int _num;

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// ZigZag maps signed values to unsigned before varint encoding, 0 to 0, -1 to 1, 1 to 2,
        /// -2 to 3, so a small negative sheet_id takes one byte instead of the ten a plain negative
        /// int varint needs.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"sheet_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("sheet_id")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sheet_id
        {
            get { return _sheet_id; }
            set { _sheet_id = value; }
        }
        /// <summary>
        /// Same ZigZag encoding on tag 2; for example num = 5 is sent as varint 10, and num = 0 is
        /// not written at all because it equals the declared default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("num")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Eight independent scalar members on tags 1 to 8, all optional with zero or false defaults,
    /// so a fresh instance serializes with no field data at all.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgGetMatchInfoRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgGetMatchInfoRequest")]
    public class PBMsgGetMatchInfoRequest : global::ProtoBuf.IExtensible
    {
        private uint _func_type;


        private uint _func_id;


        private uint _match_type;


        private uint _level;


        private uint _grouptype;


        private uint _act_id;


        /// <summary>
        /// Kept as a bool; DataFormat.Default writes true as varint 1, and false matches the
        /// default and is skipped.
        /// </summary>
        private bool _isnospan;


        private uint _bigworldid;

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("func_type")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint func_type
        {
            get { return _func_type; }
            set { _func_type = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("func_id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint func_id
        {
            get { return _func_id; }
            set { _func_id = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"match_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("match_type")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint match_type
        {
            get { return _match_type; }
            set { _match_type = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("level")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Unsigned with TwosComplement, so a value of 3 is sent as varint 3; the group_type
        /// members of PBTeamBattleMatch and PBCancelTeamMatch are ZigZag ints, where 3 is sent as
        /// 6.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"grouptype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("grouptype")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint grouptype
        {
            get { return _grouptype; }
            set { _grouptype = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"act_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("act_id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint act_id
        {
            get { return _act_id; }
            set { _act_id = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"isnospan", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlAttribute("isnospan")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isnospan
        {
            get { return _isnospan; }
            set { _isnospan = value; }
        }
        /// <summary>
        /// Tag 8 is the highest in this message; adding a member needs a new tag number, since
        /// reusing one would make older readers decode it as the member that held it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"bigworldid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("bigworldid")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint bigworldid
        {
            get { return _bigworldid; }
            set { _bigworldid = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Single-field message; dungeon_sheet here is a uint with a plain varint on tag 1, while
    /// PBTeamBattleMatch carries its dungeon_sheet as a ZigZag int on tag 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBBattlefieldsendCallFriendNotice")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBBattlefieldsendCallFriendNotice")]
    public class PBBattlefieldsendCallFriendNotice : global::ProtoBuf.IExtensible
    {
        private uint _dungeon_sheet;

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"dungeon_sheet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("dungeon_sheet")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dungeon_sheet
        {
            get { return _dungeon_sheet; }
            set { _dungeon_sheet = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBBattlefieldAFKNotice")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBBattlefieldAFKNotice")]
    public class PBBattlefieldAFKNotice : global::ProtoBuf.IExtensible
    {
        private uint _afk_times;


        /// <summary>
        /// A float sent with FixedSize uses the 32-bit wire type, so every written value costs
        /// exactly four bytes plus its tag, whatever its magnitude.
        /// </summary>
        private float _afk_ratio;

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Plain unsigned varint; a count of 0 equals the default and is left off the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"afk_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("afk_times")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint afk_times
        {
            get { return _afk_times; }
            set { _afk_times = value; }
        }
        /// <summary>
        /// An afk_ratio of exactly 0 matches the default and is omitted; any other value, even a
        /// tiny fraction, is written in full as four bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"afk_ratio", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.Xml.Serialization.XmlAttribute("afk_ratio")]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float afk_ratio
        {
            get { return _afk_ratio; }
            set { _afk_ratio = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Scalar match settings sit on tags 1 to 6 and the repeated role list on tag 7, making this
    /// the only class here that nests another message type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBTeamBattleMatch")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBTeamBattleMatch")]
    public class PBTeamBattleMatch : global::ProtoBuf.IExtensible
    {
        private uint _bigworld_id;


        /// <summary>
        /// Signed and ZigZag encoded, so a negative group_type stays short on the wire, for example
        /// -3 is sent as 5.
        /// </summary>
        private int _group_type;


        private uint _activity_id;


        /// <summary>
        /// Stored as a uint rather than a bool, so any unsigned value can be carried; only 0 is
        /// omitted as the default.
        /// </summary>
        private uint _is_no_span;


        /// <summary>
        /// Signed int with ZigZag on tag 5, for example 40 is sent as 80.
        /// </summary>
        private int _dungeon_sheet;


        private uint _team_id;

        /// <summary>
        /// Initialised to an empty list so a new instance can take roles without a null check; when
        /// protobuf-net reads the message, decoded items are added to this list.
        /// </summary>
        private global::System.Collections.Generic.List<PBTeamMatchRoleInfo> _role_list = new global::System.Collections.Generic.List<PBTeamMatchRoleInfo>();

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"bigworld_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("bigworld_id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint bigworld_id
        {
            get { return _bigworld_id; }
            set { _bigworld_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"group_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("group_type")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int group_type
        {
            get { return _group_type; }
            set { _group_type = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("activity_id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint activity_id
        {
            get { return _activity_id; }
            set { _activity_id = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"is_no_span", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("is_no_span")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint is_no_span
        {
            get { return _is_no_span; }
            set { _is_no_span = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"dungeon_sheet", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("dungeon_sheet")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dungeon_sheet
        {
            get { return _dungeon_sheet; }
            set { _dungeon_sheet = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("team_id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }
        /// <summary>
        /// Each element is written as its own length-delimited nested message under tag 7, one per
        /// role in list order, and an empty list writes nothing; for XmlSerializer the items become
        /// repeated role_list child elements while the scalar members stay attributes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"role_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("role_list", Order = 7)]
        public global::System.Collections.Generic.List<PBTeamMatchRoleInfo> role_list
        {
            get { return _role_list; }
            // Assigning replaces the list reference outright, so code still holding the previous
            // list no longer sees what is added through this property.
            set { _role_list = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Element type of PBTeamBattleMatch.role_list; its tag numbering starts again at 1 and is
    /// independent of the outer message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBTeamMatchRoleInfo")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBTeamMatchRoleInfo")]
    public class PBTeamMatchRoleInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A uint here, while PBBattleMatchQueryRequest carries role_id as a ulong, so only the
        /// latter can hold values above uint.MaxValue.
        /// </summary>
        private uint _role_id;


        /// <summary>
        /// ZigZag encoded so negative scores stay compact: -100 is sent as varint 199, and 100 as
        /// 200.
        /// </summary>
        private int _battle_score;


        /// <summary>
        /// Plain unsigned varint on tag 3; a shard_id of 0 is not written.
        /// </summary>
        private uint _shard_id;

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("role_id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"battle_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("battle_score")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battle_score
        {
            get { return _battle_score; }
            set { _battle_score = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"shard_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("shard_id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint shard_id
        {
            get { return _shard_id; }
            set { _shard_id = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Uses the same five scalar names as PBTeamBattleMatch but on different tags, team_id on 1
    /// here and 6 there, bigworld_id on 2 here and 1 there, so bytes written for one message cannot
    /// be read as the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBCancelTeamMatch")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"PBCancelTeamMatch")]
    public class PBCancelTeamMatch : global::ProtoBuf.IExtensible
    {
        private uint _team_id;


        private uint _bigworld_id;


        private uint _activity_id;


        private uint _is_no_span;


        /// <summary>
        /// Signed with ZigZag on tag 5, matching the encoding of group_type in PBTeamBattleMatch
        /// though not its tag, which there is 2.
        /// </summary>
        private int _group_type;

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("team_id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"bigworld_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("bigworld_id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint bigworld_id
        {
            get { return _bigworld_id; }
            set { _bigworld_id = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("activity_id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint activity_id
        {
            get { return _activity_id; }
            set { _activity_id = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"is_no_span", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("is_no_span")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint is_no_span
        {
            get { return _is_no_span; }
            set { _is_no_span = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"group_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("group_type")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int group_type
        {
            get { return _group_type; }
            set { _group_type = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
