/*
 * Describes one team as eleven optional protobuf fields: the leader's id and profile values, the
 * member count and the team id. Instances are the elements of the team list in
 * PBMsgTeamListResponse, and XML serialization writes the same properties as attributes. Each
 * field's DefaultValue matches its initializer, so a value equal to it is omitted on write and
 * restored by the initializer on read.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;
namespace ZentaRix
{
    [Serializable, ProtoContract(Name=@"PBMsgTeamInfo")]
    [XmlType(TypeName="PBMsgTeamInfo")]
    public class PBMsgTeamInfo : IExtensible
    {
        /// <summary>
        /// Holds fields read from the wire that match no declared ProtoMember, so they survive a
        /// read-then-write round trip. It stays null until protobuf-net requests it through
        /// GetExtensionObject.
        /// </summary>
        private IExtension extensionObject;
        public PBMsgTeamInfo() {}

        private ulong _leader_full_id = default(ulong);
        /// <summary>
        /// This is the only 64-bit field here. TwosComplement writes it as a plain varint, so large
        /// ids take up to ten bytes while small ones stay short.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"leader_full_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [XmlAttribute(AttributeName = "leader_full_id")]
        public ulong leader_full_id
        {
            get { return _leader_full_id; }
            set { _leader_full_id = value; }
        }

        /// <summary>
        /// Starts as an empty string, and the DefaultValue of "" matches it. An empty name is
        /// therefore not sent, and a message without field 2 reads back as an empty string rather
        /// than null.
        /// </summary>
        private string _leader_name = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leader_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [XmlAttribute(AttributeName = "leader_name")]
        public string leader_name
        {
            get { return _leader_name; }
            set { _leader_name = value; }
        }

        private int _leader_level = default(int);
        /// <summary>
        /// ZigZag interleaves signs before varint encoding: a level of 50 goes out as 100 in one
        /// byte, and -1 goes out as 1. The same scheme applies to every int field below.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leader_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "leader_level")]
        public int leader_level
        {
            get { return _leader_level; }
            set { _leader_level = value; }
        }

        private int _leader_role = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"leader_role", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "leader_role")]
        public int leader_role
        {
            get { return _leader_role; }
            set { _leader_role = value; }
        }

        private int _leader_sex = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"leader_sex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "leader_sex")]
        public int leader_sex
        {
            get { return _leader_sex; }
            set { _leader_sex = value; }
        }

        private string _leader_head_icon = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"leader_head_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [XmlAttribute(AttributeName = "leader_head_icon")]
        public string leader_head_icon
        {
            get { return _leader_head_icon; }
            set { _leader_head_icon = value; }
        }

        private int _leader_vip_level = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "leader_vip_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "leader_vip_level")]
        public int leader_vip_level
        {
            get { return _leader_vip_level; }
            set { _leader_vip_level = value; }
        }

        private int _leader_battle_score = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "leader_battle_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "leader_battle_score")]
        public int leader_battle_score
        {
            get { return _leader_battle_score; }
            set { _leader_battle_score = value; }
        }

        private int _leader_camp = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"leader_camp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "leader_camp")]
        public int leader_camp
        {
            get { return _leader_camp; }
            set { _leader_camp = value; }
        }
    
        private int _member_num = default(int);
        /// <summary>
        /// A count of 0 is the default and is skipped. A team with member_num 0 and a message
        /// lacking field 10 therefore look the same to the receiver.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"member_num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "member_num")]
        public int member_num
        {
            get { return _member_num; }
            set { _member_num = value; }
        }

        private uint _team_id = default(uint);
        /// <summary>
        /// Unsigned and written as a plain varint, unlike the ZigZag ints above. A receiver must
        /// read field 11 the same way, since varint 7 decoded as ZigZag would give -4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [XmlAttribute(AttributeName = "team_id")]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }

        /// <summary>
        /// protobuf-net calls this explicit member to reach extensionObject. With createIfMissing
        /// true the helper allocates the store on first need; with false it returns whatever
        /// exists, possibly null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
