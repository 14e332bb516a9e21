/*
 * Defines the messages for world-level ranking: a request carrying a list of ids, a response
 * wrapping a PBWLAllRankInfo plus a current id, and the nested rank, player and award records.
 * PBWLAllRankInfo holds PBWLSingleRankInfo entries, each with its own PBWLPlayerInfo list, and
 * PBWorldLevelAward reuses PBWLPlayerInfo for its players. Every type serialises through
 * protobuf-net with unknown fields preserved, and through XmlSerializer with scalars as attributes
 * and nested or repeated members as elements. Two fields, PBWLAllRankInfo.current_id and
 * PBWLSingleRankInfo.start_time, have non-zero defaults set by their initializers.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using global::System.IO;
using global::ProtoBuf;

namespace ZentaRix
{
    // 请求战阵信息PBMsgWorldLevelInfoRequest
    // 请求战阵信息回复 PBMsgWorldLevelInfoResponse
    // 战阵开启信息PBMsgWorldLevelOpenNotice
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgWorldLevelInfoRequest")]
    [XmlType(TypeName = "PBMsgWorldLevelInfoRequest")]
    public partial class PBMsgWorldLevelInfoRequest : global::ProtoBuf.IExtensible
    {
        private List<int> _wl_ids = new List<int>();
        /// <summary>
        /// Repeated ints are written unpacked, one tag per id, and each is ZigZag-encoded: ids 3
        /// and -1 become 6 and 1 on the wire. An empty list sends nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"wl_ids", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [XmlElement("wl_ids", Order = 1)]
        public List<int> wl_ids
        {
            get { return _wl_ids; }
            set { _wl_ids = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgWorldLevelInfoResponse")]
    [XmlType(TypeName = "PBMsgWorldLevelInfoResponse")]
    public partial class PBMsgWorldLevelInfoResponse : global::ProtoBuf.IExtensible
    {
        private PBWLAllRankInfo _infos;
        /// <summary>
        /// The nested message is optional. With null as the declared default, a null infos is
        /// omitted, and it stays null after decoding a message without field 1, so consumers must
        /// check it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("infos", Order = 1)]
        [DefaultValue(null)]
        public PBWLAllRankInfo infos
        {
            get { return _infos; }
            set { _infos = value; }
        }
        private int _current_id;
        /// <summary>
        /// This current_id defaults to 0, while PBWLAllRankInfo.current_id defaults to -1, so the
        /// two fields treat an unset value differently.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"current_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [XmlAttribute("current_id")]
        [DefaultValue(default(int))]
        public int current_id
        {
            get { return _current_id; }
            set { _current_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // 活动中的战阵及排名信息
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBWLAllRankInfo")]
    [XmlType(TypeName = "PBWLAllRankInfo")]
    public partial class PBWLAllRankInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each PBWLSingleRankInfo in ranks is written as its own length-prefixed field 1 entry,
        /// and decoding adds them to this list in wire order.
        /// </summary>
        private List<PBWLSingleRankInfo> _ranks = new List<PBWLSingleRankInfo>();
        [global::ProtoBuf.ProtoMember(1, Name = @"ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("ranks", Order = 1)]
        public List<PBWLSingleRankInfo> ranks
        {
            get { return _ranks; }
            set { _ranks = value; }
        }

        /// <summary>
        /// The initializer and DefaultValue are both -1, so -1 is never written, and a decoded
        /// message without field 2 yields -1, not 0. An explicit 0 is sent as one ZigZag byte. The
        /// two must stay equal, or an omitted value would read back differently from what was set.
        /// </summary>
        private int _current_id = -1;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"current_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [XmlAttribute("current_id")]
        [DefaultValue(-1)]
        public int current_id
        {
            get { return _current_id; }
            set { _current_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBWLSingleRankInfo")]
    [XmlType(TypeName = "PBWLSingleRankInfo")]
    public partial class PBWLSingleRankInfo : global::ProtoBuf.IExtensible
    {
        private int _wl_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"wl_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [XmlAttribute("wl_id")]
        [DefaultValue(default(int))]
        public int wl_id
        {
            get { return _wl_id; }
            set { _wl_id = value; }
        }

        /// <summary>
        /// Each PBWLSingleRankInfo owns its own players list, and decoding adds PBWLPlayerInfo
        /// items in the order they appear on the wire.
        /// </summary>
        private List<PBWLPlayerInfo> _players = new List<PBWLPlayerInfo>();
        [global::ProtoBuf.ProtoMember(2, Name = @"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("players", Order = 2)]
        public List<PBWLPlayerInfo> players
        {
            get { return _players; }
            set { _players = value; }
        }

        /// <summary>
        /// The initializer sets start_time to uint.MaxValue, and the matching DefaultValue keeps
        /// that value off the wire. Any other value, including 0, is written, and 0 costs one byte.
        /// </summary>
        private uint _start_time = 4294967295U;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("start_time")]
        [DefaultValue((uint)4294967295)]
        public uint start_time
        {
            get { return _start_time; }
            set { _start_time = value; }
        }

        private uint _team_id;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("team_id")]
        [DefaultValue(default(uint))]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }
        private uint _open_time;
        /// <summary>
        /// Unlike start_time, open_time defaults to 0, so a zero open_time is omitted and an absent
        /// field reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"open_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("open_time")]
        [DefaultValue(default(uint))]
        public uint open_time
        {
            get { return _open_time; }
            set { _open_time = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBWLPlayerInfo")]
    [XmlType(TypeName = "PBWLPlayerInfo")]
    public partial class PBWLPlayerInfo : global::ProtoBuf.IExtensible
    {
        private ulong _player_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("player_id")]
        [DefaultValue(default(ulong))]
        public ulong player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }

        private int _player_level;
        /// <summary>
        /// Field number 2 is not declared in PBWLPlayerInfo, whose numbers run 1 and 3 to 9. An
        /// incoming field 2 is kept in the extension object rather than mapped to a property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"player_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [XmlAttribute("player_level")]
        [DefaultValue(default(int))]
        public int player_level
        {
            get { return _player_level; }
            set { _player_level = value; }
        }

        private string _player_name = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlAttribute("player_name")]
        [DefaultValue("")]
        public string player_name
        {
            get { return _player_name; }
            set { _player_name = value; }
        }

        private int _camp_type;
        /// <summary>
        /// camp_type, sex, rank and role_type are ZigZag ints like player_level, so -1 costs one
        /// byte. A peer decoding them as plain varints would read -1 as 1 and 1 as 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"camp_type", DataFormat = DataFormat.ZigZag)]
        [XmlAttribute("camp_type")]
        [DefaultValue(default(int))]
        public int camp_type
        {
            get { return _camp_type; }
            set { _camp_type = value; }
        }

        private int _sex;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"sex", DataFormat = DataFormat.ZigZag)]
        [XmlAttribute("sex")]
        [DefaultValue(default(int))]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }

        private int _rank;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"rank", DataFormat = DataFormat.ZigZag)]
        [XmlAttribute("rank")]
        [DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        private int _role_type;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"role_type", DataFormat = DataFormat.ZigZag)]
        [XmlAttribute("role_type")]
        [DefaultValue(default(int))]
        public int role_type
        {
            get { return _role_type; }
            set { _role_type = value; }
        }

        /// <summary>
        /// This icon matches PBMsgCharIconChange.icon in type and default, and an empty icon is not
        /// sent.
        /// </summary>
        private string _icon = string.Empty;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlAttribute("icon")]
        [DefaultValue("")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBWorldLevelAward")]
    [XmlType(TypeName = "PBWorldLevelAward")]
    public partial class PBWorldLevelAward : global::ProtoBuf.IExtensible
    {
        private int _wl_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"wl_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [XmlAttribute("wl_id")]
        [DefaultValue(default(int))]
        public int wl_id
        {
            get { return _wl_id; }
            set { _wl_id = value; }
        }

        private bool _is_first = default(bool);
        /// <summary>
        /// is_first is sent only when true. False matches the declared default, so it is omitted,
        /// and a decoded message without field 2 yields false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"is_first", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlAttribute("is_first")]
        [DefaultValue((bool)false)]
        public bool is_first
        {
            get { return _is_first; }
            set { _is_first = value; }
        }

        /// <summary>
        /// Award players reuse PBWLPlayerInfo, so entries here use the same field numbering and
        /// encodings as PBWLSingleRankInfo.players.
        /// </summary>
        private List<PBWLPlayerInfo> _players = new List<PBWLPlayerInfo>();
        [global::ProtoBuf.ProtoMember(3, Name = @"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("players", Order = 3)]
        public List<PBWLPlayerInfo> players
        {
            get { return _players; }
            set { _players = value; }
        }

        private uint _team_id;
        /// <summary>
        /// team_id has the same field number 4 and uint encoding as PBWLSingleRankInfo.team_id, and
        /// zero is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("team_id")]
        [DefaultValue(default(uint))]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }

        private IExtension extensionObject;
        /// <summary>
        /// Each class keeps its own extension buffer, so unknown fields inside a nested
        /// PBWLPlayerInfo are stored on that player object, not on the enclosing award.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
