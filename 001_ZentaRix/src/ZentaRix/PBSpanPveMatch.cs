/*
 * Defines the protobuf-net message contracts for calling friends into a PvE match, listing match
 * teams, syncing team size and leader status, plus a guild summary record. Each class is a plain
 * property bag that protobuf-net reads and writes by tag number, and that XmlSerializer reads and
 * writes by the attribute and element names. None of the classes holds logic or calls another. The
 * only link between them is that the list response and the guild summary hold nested messages of
 * other contract types. Every class also keeps an extension object that preserves fields it does
 * not declare.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;
    

namespace ZentaRix
{
        /// <summary>
        /// Declares no fields, so a fresh instance serializes to an empty protobuf payload. The
        /// message carries meaning only through its type, plus any unknown fields kept in the
        /// extension object.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgPveMatchCallFriendRequest"), global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgPveMatchCallFriendRequest")]
        public class PBMsgPveMatchCallFriendRequest : global::ProtoBuf.IExtensible
        {
                /// <summary>
                /// Starts as null and is created by protobuf-net on demand. It holds any fields
                /// read from the wire whose tags this class does not declare, so they survive a
                /// read-then-write round trip.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                /// <summary>
                /// Implements IExtensible explicitly, so it can only be reached through the
                /// interface. It forwards the field by ref, which lets the library allocate the
                /// storage lazily when createIfMissing is true and leave it null otherwise.
                /// </summary>
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
        /// <summary>
        /// Carries only a signed result code for the call-friend request. With ret_code left at 0
        /// and no extension data, the serialized message is empty.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgPveMatchCallFriendResponse"), global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgPveMatchCallFriendResponse")]
        public class PBMsgPveMatchCallFriendResponse : global::ProtoBuf.IExtensible
        {

                /// <summary>
                /// ZigZag maps signed values to small unsigned varints: 0→0, -1→1, 1→2, -2→3. A
                /// negative code such as -1 costs one byte on the wire instead of the ten a plain
                /// varint would take.
                /// </summary>
                private int _ret_code;
                /// <summary>
                /// Because IsRequired is false and the default is 0, protobuf-net omits the field
                /// when ret_code is 0. A reader that sees no tag 1 keeps the field at 0, so
                /// "absent" and "0" cannot be told apart.
                /// </summary>
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
                [global::System.Xml.Serialization.XmlAttribute("ret_code")]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int ret_code
                {
                    get { return _ret_code; }
                    set { _ret_code = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
        /// <summary>
        /// Request carrying three unsigned identifiers under tags 1 to 3. All of them are fixed
        /// 32-bit on the wire.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgPveMatchApplyCallFriendRequest"), global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgPveMatchApplyCallFriendRequest")]
        public class PBMsgPveMatchApplyCallFriendRequest : global::ProtoBuf.IExtensible
        {

                /// <summary>
                /// FixedSize writes a uint as 4 raw bytes, whatever its value. A matchid of 5 costs
                /// 4 bytes rather than 1. Changing the DataFormat changes the wire type, so the
                /// peer must declare the same format for tag 1.
                /// </summary>
                private uint _matchid;
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"matchid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("matchid")]
                [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
                public uint matchid
                {
                    get { return _matchid; }
                    set { _matchid = value; }
                }
                /// <summary>
                /// Uses tag 2 here but tag 2 is not func_id in every class.
                /// PBMsgGetMatchListRequest swaps the order, so tags must be checked per class, not
                /// copied across.
                /// </summary>
                private uint _func_id;
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"func_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("func_id")]
                [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
                public uint func_id
                {
                    get { return _func_id; }
                    set { _func_id = value; }
                }
                /// <summary>
                /// Like the other uint members, it is skipped when 0 because the DefaultValue
                /// attribute equals the field's zero initial value.
                /// </summary>
                private uint _func_type;
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"func_type", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("func_type")]
                [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
                public uint func_type
                {
                    get { return _func_type; }
                    set { _func_type = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
        /// <summary>
        /// Result of applying a call-friend: a ZigZag result code, an unsigned fixed reason code
        /// and a signed 64-bit parameter. Zero values are not written.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgPveMatchApplyCallFriendResponse"), global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgPveMatchApplyCallFriendResponse")]
        public class PBMsgPveMatchApplyCallFriendResponse : global::ProtoBuf.IExtensible
        {

                private int _ret_code;
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
                [global::System.Xml.Serialization.XmlAttribute("ret_code")]
                [global::System.ComponentModel.DefaultValueAttribute(default(int))]
                public int ret_code
                {
                    get { return _ret_code; }
                    set { _ret_code = value; }
                }
                /// <summary>
                /// Fixed 32-bit unsigned, unlike ret_code in the same class, which is ZigZag
                /// signed. The two codes therefore use different wire types, even though both are
                /// numeric results.
                /// </summary>
                private uint _reasoncode;
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reasoncode", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("reasoncode")]
                [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
                public uint reasoncode
                {
                    get { return _reasoncode; }
                    set { _reasoncode = value; }
                }
                /// <summary>
                /// A 64-bit ZigZag value. For example, -2 becomes 3 and 2 becomes 4, each one byte
                /// as a varint. The DefaultValue of 0L means a zero param is left out of the
                /// output.
                /// </summary>
                private long _param;
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
                [global::System.Xml.Serialization.XmlAttribute("param")]
                [global::System.ComponentModel.DefaultValueAttribute(default(long))]
                public long param
                {
                    get { return _param; }
                    set { _param = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
        /// <summary>
        /// Here func_type is tag 1 and func_id is tag 2. That is the reverse of the tag order in
        /// PBMsgPveMatchApplyCallFriendRequest, where func_id is 2 and func_type is 3.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgGetMatchListRequest"), global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgGetMatchListRequest")]
        public class PBMsgGetMatchListRequest : global::ProtoBuf.IExtensible
        {

                /// <summary>
                /// Fixed 32-bit unsigned. The response class declares its func_type as a ZigZag
                /// signed int, so the two messages encode this value with different wire types.
                /// </summary>
                private uint _func_type;
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"func_type", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("func_type")]
                [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
                public uint func_type
                {
                    get { return _func_type; }
                    set { _func_type = value; }
                }
                private uint _func_id;
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"func_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("func_id")]
                [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
                public uint func_id
                {
                    get { return _func_id; }
                    set { _func_id = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
        /// <summary>
        /// Returns a result code, echoes of the function type and id, and a repeated list of team
        /// entries.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgGetMatchListResponse"), global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgGetMatchListResponse")]
        public class PBMsgGetMatchListResponse : global::ProtoBuf.IExtensible
        {

                private int _ret_code;
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
                [global::System.Xml.Serialization.XmlAttribute("ret_code")]
                [global::System.ComponentModel.DefaultValueAttribute(default(int))]
                public int ret_code
                {
                    get { return _ret_code; }
                    set { _ret_code = value; }
                }
                /// <summary>
                /// Signed and ZigZag encoded, unlike the FixedSize uint func_type in
                /// PBMsgGetMatchListRequest. A value of 3 is written as the varint 6 here, but as 4
                /// fixed bytes in the request.
                /// </summary>
                private int _func_type;
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"func_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
                [global::System.Xml.Serialization.XmlAttribute("func_type")]
                [global::System.ComponentModel.DefaultValueAttribute(default(int))]
                public int func_type
                {
                    get { return _func_type; }
                    set { _func_type = value; }
                }
                private int _func_id;
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"func_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
                [global::System.Xml.Serialization.XmlAttribute("func_id")]
                [global::System.ComponentModel.DefaultValueAttribute(default(int))]
                public int func_id
                {
                    get { return _func_id; }
                    set { _func_id = value; }
                }
                /// <summary>
                /// Starts as an empty list so that a new or freshly deserialized instance never
                /// hands out null from the getter before a set. protobuf-net adds decoded items to
                /// the list the getter returns.
                /// </summary>
                private global::System.Collections.Generic.List<global::ZentaRix.PBMsgTeamInfo> _team = new global::System.Collections.Generic.List<global::ZentaRix.PBMsgTeamInfo>();
                /// <summary>
                /// A repeated field, so it carries no IsRequired or DefaultValue. Each
                /// PBMsgTeamInfo is written as its own length-delimited tag-4 entry, and an empty
                /// list writes nothing. Merging into an existing instance appends items to those
                /// already present.
                /// </summary>
                [global::ProtoBuf.ProtoMember(4, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.Xml.Serialization.XmlElement("team", Order=4)]
                public global::System.Collections.Generic.List<global::ZentaRix.PBMsgTeamInfo> team
                {
                    get { return _team; }
                    set { _team = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
        /// <summary>
        /// Notice with a match id and a member count, both fixed 32-bit unsigned. A zero in either
        /// field is omitted.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgSyncSpanPveTeamNotice"), global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgSyncSpanPveTeamNotice")]
        public class PBMsgSyncSpanPveTeamNotice : global::ProtoBuf.IExtensible
        {

                private uint _matchid;
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"matchid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("matchid")]
                [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
                public uint matchid
                {
                    get { return _matchid; }
                    set { _matchid = value; }
                }
                /// <summary>
                /// Written as 4 bytes regardless of size. A count of 0 is not written and reads
                /// back as 0.
                /// </summary>
                private uint _membernum;
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"membernum", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("membernum")]
                [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
                public uint membernum
                {
                    get { return _membernum; }
                    set { _membernum = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
        /// <summary>
        /// Notice with a single boolean. When isleader is false the serialized message has no
        /// fields at all.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgSyncSpanPveTeamLeaderNotice"), global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgSyncSpanPveTeamLeaderNotice")]
        public class PBMsgSyncSpanPveTeamLeaderNotice : global::ProtoBuf.IExtensible
        {

                /// <summary>
                /// Encoded as a varint 0 or 1 under tag 1. Because the DefaultValue is false, only
                /// true is ever written.
                /// </summary>
                private bool _isleader;
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isleader", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.Xml.Serialization.XmlAttribute("isleader")]
                [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
                public bool isleader
                {
                    get { return _isleader; }
                    set { _isleader = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
        /// <summary>
        /// Flat record of guild data: numeric stats, strings, enums, nested sub-messages and one
        /// repeated enum list. Tags run 1–10, 16–30 and 32–35. Data carrying any other tag lands in
        /// the extension object rather than a property.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGuildSummary"), global::System.Xml.Serialization.XmlType(TypeName = @"PBGuildSummary")]
        public class PBGuildSummary : global::ProtoBuf.IExtensible
        {

                /// <summary>
                /// A ulong with FixedSize is written as 8 raw bytes. Every nonzero guild_id costs 8
                /// bytes, and 0 is omitted.
                /// </summary>
                private ulong _guild_id;
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("guild_id")]
                [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
                public ulong guild_id
                {
                    get { return _guild_id; }
                    set { _guild_id = value; }
                }
                /// <summary>
                /// String members start as string.Empty and declare "" as their default. The
                /// initial value and the omitted-on-write value match, so an untouched string is
                /// not written and reads back as string.Empty.
                /// </summary>
                private string _guild_name = string.Empty;
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.Xml.Serialization.XmlAttribute("guild_name")]
                [global::System.ComponentModel.DefaultValueAttribute("")]
                public string guild_name
                {
                    get { return _guild_name; }
                    set { _guild_name = value; }
                }
                private string _leader_name = string.Empty;
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leader_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.Xml.Serialization.XmlAttribute("leader_name")]
                [global::System.ComponentModel.DefaultValueAttribute("")]
                public string leader_name
                {
                    get { return _leader_name; }
                    set { _leader_name = value; }
                }
                private string _manifesto = string.Empty;
                [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"manifesto", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.Xml.Serialization.XmlAttribute("manifesto")]
                [global::System.ComponentModel.DefaultValueAttribute("")]
                public string manifesto
                {
                    get { return _manifesto; }
                    set { _manifesto = value; }
                }
                /// <summary>
                /// A signed int with FixedSize is written as a 4-byte two's-complement value. A
                /// negative icon_id such as -1 stays at 4 bytes instead of the ten a plain varint
                /// would use.
                /// </summary>
                private int _icon_id;
                [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"icon_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("icon_id")]
                [global::System.ComponentModel.DefaultValueAttribute(default(int))]
                public int icon_id
                {
                    get { return _icon_id; }
                    set { _icon_id = value; }
                }
                private int _member_num;
                [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"member_num", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("member_num")]
                [global::System.ComponentModel.DefaultValueAttribute(default(int))]
                public int member_num
                {
                    get { return _member_num; }
                    set { _member_num = value; }
                }
                private int _max_member;
                [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"max_member", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("max_member")]
                [global::System.ComponentModel.DefaultValueAttribute(default(int))]
                public int max_member
                {
                    get { return _max_member; }
                    set { _max_member = value; }
                }
                private int _city_id;
                [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"city_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("city_id")]
                [global::System.ComponentModel.DefaultValueAttribute(default(int))]
                public int city_id
                {
                    get { return _city_id; }
                    set { _city_id = value; }
                }
                private int _guild_level;
                [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"guild_level", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("guild_level")]
                [global::System.ComponentModel.DefaultValueAttribute(default(int))]
                public int guild_level
                {
                    get { return _guild_level; }
                    set { _guild_level = value; }
                }
                private int _guild_power;
                [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"guild_power", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("guild_power")]
                [global::System.ComponentModel.DefaultValueAttribute(default(int))]
                public int guild_power
                {
                    get { return _guild_power; }
                    set { _guild_power = value; }
                }
                /// <summary>
                /// The field initializer and the DefaultValue name the same member. protobuf-net
                /// skips writing a value equal to the DefaultValue and leaves the field at its
                /// initializer when the tag is absent. If the two were changed apart, an unset
                /// value would no longer round-trip.
                /// </summary>
                private PBEGuildJointLimitType _limit_type = PBEGuildJointLimitType.eGJT_None;
                /// <summary>
                /// Tag numbering jumps here from 10 to 16. Tags 11–15 have no property in this
                /// class.
                /// </summary>
                [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"limit_type", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("limit_type")]
                [global::System.ComponentModel.DefaultValueAttribute(PBEGuildJointLimitType.eGJT_None)]
                public PBEGuildJointLimitType limit_type
                {
                    get { return _limit_type; }
                    set { _limit_type = value; }
                }
                private int _limit_level;
                [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"limit_level", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("limit_level")]
                [global::System.ComponentModel.DefaultValueAttribute(default(int))]
                public int limit_level
                {
                    get { return _limit_level; }
                    set { _limit_level = value; }
                }
                private int _limit_combat_power;
                [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"limit_combat_power", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("limit_combat_power")]
                [global::System.ComponentModel.DefaultValueAttribute(default(int))]
                public int limit_combat_power
                {
                    get { return _limit_combat_power; }
                    set { _limit_combat_power = value; }
                }
                /// <summary>
                /// Nested message fields start as null and declare a null default. They are written
                /// only when set, as length-delimited tag-19 data. After reading, the property
                /// stays null if the tag was absent, so callers must check before dereferencing.
                /// </summary>
                private global::ZentaRix.PBGuildDetail _detail = null;
                [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.Xml.Serialization.XmlElement("detail", Order=19)]
                [global::System.ComponentModel.DefaultValueAttribute(default(global::ZentaRix.PBGuildDetail))]
                public global::ZentaRix.PBGuildDetail detail
                {
                    get { return _detail; }
                    set { _detail = value; }
                }
                /// <summary>
                /// Only true is written, because false equals the declared default.
                /// </summary>
                private bool _is_payoff;
                [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"is_payoff", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.Xml.Serialization.XmlAttribute("is_payoff")]
                [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
                public bool is_payoff
                {
                    get { return _is_payoff; }
                    set { _is_payoff = value; }
                }
                /// <summary>
                /// Initialized to eGuild_Average with a matching DefaultValue. A summary that never
                /// sets this property writes no tag 21 and reads back as eGuild_Average.
                /// </summary>
                private PBEGuildPayoffType _last_payoff_type = PBEGuildPayoffType.eGuild_Average;
                [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"last_payoff_type", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("last_payoff_type")]
                [global::System.ComponentModel.DefaultValueAttribute(PBEGuildPayoffType.eGuild_Average)]
                public PBEGuildPayoffType last_payoff_type
                {
                    get { return _last_payoff_type; }
                    set { _last_payoff_type = value; }
                }
                /// <summary>
                /// Same pattern as detail: null until assigned, and omitted from the output while
                /// null.
                /// </summary>
                private global::ZentaRix.PBGuildBuilding _guild_building = null;
                [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"guild_building", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.Xml.Serialization.XmlElement("guild_building", Order=22)]
                [global::System.ComponentModel.DefaultValueAttribute(default(global::ZentaRix.PBGuildBuilding))]
                public global::ZentaRix.PBGuildBuilding guild_building
                {
                    get { return _guild_building; }
                    set { _guild_building = value; }
                }
                private global::ZentaRix.PBGuildBoss _guild_boss = null;
                [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"guild_boss", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.Xml.Serialization.XmlElement("guild_boss", Order=23)]
                [global::System.ComponentModel.DefaultValueAttribute(default(global::ZentaRix.PBGuildBoss))]
                public global::ZentaRix.PBGuildBoss guild_boss
                {
                    get { return _guild_boss; }
                    set { _guild_boss = value; }
                }
                private global::ZentaRix.PBGuildBattle _guild_battle = null;
                [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"guild_battle", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.Xml.Serialization.XmlElement("guild_battle", Order=24)]
                [global::System.ComponentModel.DefaultValueAttribute(default(global::ZentaRix.PBGuildBattle))]
                public global::ZentaRix.PBGuildBattle guild_battle
                {
                    get { return _guild_battle; }
                    set { _guild_battle = value; }
                }
                /// <summary>
                /// Fixed 64-bit like guild_id, so any nonzero camp_id costs 8 bytes.
                /// </summary>
                private ulong _camp_id;
                [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"camp_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("camp_id")]
                [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
                public ulong camp_id
                {
                    get { return _camp_id; }
                    set { _camp_id = value; }
                }
                private uint _dismiss;
                [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"dismiss", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("dismiss")]
                [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
                public uint dismiss
                {
                    get { return _dismiss; }
                    set { _dismiss = value; }
                }
                /// <summary>
                /// Another fixed 8-byte ulong, omitted when 0.
                /// </summary>
                private ulong _leader_char_id;
                [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"leader_char_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("leader_char_id")]
                [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
                public ulong leader_char_id
                {
                    get { return _leader_char_id; }
                    set { _leader_char_id = value; }
                }
                private string _guild_icon = string.Empty;
                [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"guild_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.Xml.Serialization.XmlAttribute("guild_icon")]
                [global::System.ComponentModel.DefaultValueAttribute("")]
                public string guild_icon
                {
                    get { return _guild_icon; }
                    set { _guild_icon = value; }
                }
                /// <summary>
                /// ZigZag signed, unlike the FixedSize ints above, so a small value such as 1 takes
                /// one byte (encoded as 2). Both members encode the same int type, but under
                /// different wire types.
                /// </summary>
                private int _leader_sex;
                [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"leader_sex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
                [global::System.Xml.Serialization.XmlAttribute("leader_sex")]
                [global::System.ComponentModel.DefaultValueAttribute(default(int))]
                public int leader_sex
                {
                    get { return _leader_sex; }
                    set { _leader_sex = value; }
                }
                private int _direct_vip_level;
                [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"direct_vip_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
                [global::System.Xml.Serialization.XmlAttribute("direct_vip_level")]
                [global::System.ComponentModel.DefaultValueAttribute(default(int))]
                public int direct_vip_level
                {
                    get { return _direct_vip_level; }
                    set { _direct_vip_level = value; }
                }
                /// <summary>
                /// Repeated enum values under tag 32. Tag 31 is skipped between direct_vip_level
                /// and this member. The list is created up front, so the getter is non-null on a
                /// fresh instance, and an empty list writes nothing.
                /// </summary>
                private global::System.Collections.Generic.List<global::ZentaRix.PBEGuildDirectJoin> _direct_limit = new global::System.Collections.Generic.List<global::ZentaRix.PBEGuildDirectJoin>();
                /// <summary>
                /// Declared FixedSize like the scalar enum members, without IsRequired or
                /// DefaultValue, because it is a repeated field.
                /// </summary>
                [global::ProtoBuf.ProtoMember(32, Name=@"direct_limit", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlElement("direct_limit", Order=32)]
                public global::System.Collections.Generic.List<global::ZentaRix.PBEGuildDirectJoin> direct_limit
                {
                    get { return _direct_limit; }
                    set { _direct_limit = value; }
                }
                /// <summary>
                /// Unsigned fixed 32-bit, omitted when 0.
                /// </summary>
                private uint _refresh_day;
                [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"refresh_day", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                [global::System.Xml.Serialization.XmlAttribute("refresh_day")]
                [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
                public uint refresh_day
                {
                    get { return _refresh_day; }
                    set { _refresh_day = value; }
                }
                /// <summary>
                /// A nested role record, null by default and written only when assigned.
                /// </summary>
                private global::ZentaRix.PBRoleBase _leader_base = null;
                [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"leader_base", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.Xml.Serialization.XmlElement("leader_base", Order=34)]
                [global::System.ComponentModel.DefaultValueAttribute(default(global::ZentaRix.PBRoleBase))]
                public global::ZentaRix.PBRoleBase leader_base
                {
                    get { return _leader_base; }
                    set { _leader_base = value; }
                }
                /// <summary>
                /// The last declared tag is 35. Any tag above it in incoming data goes to
                /// extensionObject.
                /// </summary>
                private global::ZentaRix.PBGuildManor _guild_manor = null;
                [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"guild_manor", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.Xml.Serialization.XmlElement("guild_manor", Order=35)]
                [global::System.ComponentModel.DefaultValueAttribute(default(global::ZentaRix.PBGuildManor))]
                public global::ZentaRix.PBGuildManor guild_manor
                {
                    get { return _guild_manor; }
                    set { _guild_manor = value; }
                }
                /// <summary>
                /// Holds unknown fields, including any that arrive under the unused tags 11–15 and
                /// 31. They are kept so that re-serializing a decoded summary writes them back.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
}
