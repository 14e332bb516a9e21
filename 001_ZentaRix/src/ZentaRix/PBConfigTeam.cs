/*
 * Holds team settings: PBConfigTeam nests one PBTeamBaseInfo and one PBTeamFollowInfo, each a
 * small set of integers. The two nested classes tag every integer with a ProtoMember number in
 * TwosComplement format and also map it to an XML attribute. PBConfigTeam maps its two children
 * only as XML elements. Each scalar starts at the value its DefaultValue names.
 */
namespace ZentaRix
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTeamBaseInfo")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBTeamBaseInfo")]
    public class PBTeamBaseInfo : global::ProtoBuf.IExtensible
    {
        public PBTeamBaseInfo() {}
        
        /// <summary>
        /// Tag numbers 1 and 2 identify these members on the wire. Renaming a property leaves
        /// serialized data readable, but changing a tag number makes existing data land in the
        /// extension object instead of the member.
        /// </summary>
        private int _offline_keep_team_seconds = (int)120;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"offline_keep_team_seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("offline_keep_team_seconds")]
        [global::System.ComponentModel.DefaultValue((int)120)]
        public int offline_keep_team_seconds
        {
            get { return _offline_keep_team_seconds; }
            set { _offline_keep_team_seconds = value; }
        }
        /// <summary>
        /// Like offline_keep_team_seconds, this value is written only when it differs from its
        /// default. An instance left at 120 and 600 therefore serializes no bytes for tags 1 and 2.
        /// </summary>
        private int _callfriend_alive = (int)600;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"callfriend_alive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("callfriend_alive")]
        [global::System.ComponentModel.DefaultValue((int)600)]
        public int callfriend_alive
        {
            get { return _callfriend_alive; }
            set { _callfriend_alive = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTeamFollowInfo")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBTeamFollowInfo")]
    public class PBTeamFollowInfo : global::ProtoBuf.IExtensible
    {
        public PBTeamFollowInfo() {}
        
        /// <summary>
        /// Three tags, 1 to 3, with defaults 10, 4500 and 1. A missing tag leaves the initializer
        /// value, so reading an empty message gives exactly these numbers.
        /// </summary>
        private int _order_keep_second = (int)10;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"order_keep_second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("order_keep_second")]
        [global::System.ComponentModel.DefaultValue((int)10)]
        public int order_keep_second
        {
            get { return _order_keep_second; }
            set { _order_keep_second = value; }
        }
        private int _follow_change_speed = (int)4500;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"follow_change_speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("follow_change_speed")]
        [global::System.ComponentModel.DefaultValue((int)4500)]
        public int follow_change_speed
        {
            get { return _follow_change_speed; }
            set { _follow_change_speed = value; }
        }
        /// <summary>
        /// Stored as an int with default 1 rather than as a bool. The class gives no meaning to
        /// other values and passes any int through unchanged.
        /// </summary>
        private int _follow_open_ctrl = (int)1;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"follow_open_ctrl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlAttribute("follow_open_ctrl")]
        [global::System.ComponentModel.DefaultValue((int)1)]
        public int follow_open_ctrl
        {
            get { return _follow_open_ctrl; }
            set { _follow_open_ctrl = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigTeam")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBConfigTeam")]
    public class PBConfigTeam : global::ProtoBuf.IExtensible
    {
        public PBConfigTeam() {}
        
        /// <summary>
        /// Null until it is assigned or read from a base_info element. Neither child member carries
        /// a ProtoMember attribute, and callers must check each for null before reading its
        /// settings.
        /// </summary>
        private ZentaRix.PBTeamBaseInfo _base_info;
        [global::System.Xml.Serialization.XmlElement("base_info", Order=1)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZentaRix.PBTeamBaseInfo base_info
        {
            get { return _base_info; }
            set { _base_info = value; }
        }
        private ZentaRix.PBTeamFollowInfo _follow_info;
        [global::System.Xml.Serialization.XmlElement("follow_info", Order=2)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZentaRix.PBTeamFollowInfo follow_info
        {
            get { return _follow_info; }
            set { _follow_info = value; }
        }
        /// <summary>
        /// Holds protobuf fields this class has no member for and keeps them across a read and
        /// rewrite. GetExtensionObject creates it on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
