/*
 * Describes respawn settings. PBConfigRespawn holds one PBRespawnBaseConfig and a list of
 * PBRespawnPercentConfig entries. Each entry pairs a PBRespawnType with a list of
 * PBRespawnRecoverPercent rows holding map_id, hp_percent and mp_percent integers. Two members,
 * respawn_type and map_id, carry ProtoMember tag 1 with different wire formats, and all members
 * are also mapped for XmlSerializer.
 */
namespace ZentaRix
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRespawnBaseConfig")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBRespawnBaseConfig")]
    public class PBRespawnBaseConfig : global::ProtoBuf.IExtensible
    {
        public PBRespawnBaseConfig() {}
        
        /// <summary>
        /// Starts as an empty string, not null, and the empty string is its DefaultValue, so an
        /// unset name is left out of written XML.
        /// </summary>
        private string _respawn_stone_sheet_name = "";
        [global::System.Xml.Serialization.XmlAttribute("respawn_stone_sheet_name")]
        [global::System.ComponentModel.DefaultValue("")]
        public string respawn_stone_sheet_name
        {
            get { return _respawn_stone_sheet_name; }
            set { _respawn_stone_sheet_name = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigRespawn")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBConfigRespawn")]
    public class PBConfigRespawn : global::ProtoBuf.IExtensible
    {
        public PBConfigRespawn() {}
        
        /// <summary>
        /// Null until it is assigned or read. Orders 1 and 2 write it before all respawn elements.
        /// </summary>
        private ZentaRix.PBRespawnBaseConfig _base_config;
        [global::System.Xml.Serialization.XmlElement("base_config", Order=1)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZentaRix.PBRespawnBaseConfig base_config
        {
            get { return _base_config; }
            set { _base_config = value; }
        }
        private global::System.Collections.Generic.List<ZentaRix.PBRespawnPercentConfig> _respawn = new global::System.Collections.Generic.List<ZentaRix.PBRespawnPercentConfig>();
        [global::System.Xml.Serialization.XmlElement("respawn", Order=2)]
        public global::System.Collections.Generic.List<ZentaRix.PBRespawnPercentConfig> respawn
        {
            get { return _respawn; }
            set { _respawn = value; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRespawnPercentConfig")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBRespawnPercentConfig")]
    public class PBRespawnPercentConfig : global::ProtoBuf.IExtensible
    {
        public PBRespawnPercentConfig() {}
        
        /// <summary>
        /// The field has no initializer, so a new instance holds the enum member whose value is 0,
        /// while DefaultValue names enPBRespawnType_Pay. Writers skip this member only when it
        /// equals enPBRespawnType_Pay, whatever that member's number is. TwosComplement writes it
        /// as a plain varint.
        /// </summary>
        private ZentaRix.PBRespawnType _respawn_type;
        [global::System.Xml.Serialization.XmlAttribute("respawn_type")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"respawn_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ZentaRix.PBRespawnType.enPBRespawnType_Pay)]
        public ZentaRix.PBRespawnType respawn_type
        {
            get { return _respawn_type; }
            set { _respawn_type = value; }
        }
        /// <summary>
        /// Starts empty, and each recover child element becomes one PBRespawnRecoverPercent in
        /// document order.
        /// </summary>
        private global::System.Collections.Generic.List<ZentaRix.PBRespawnRecoverPercent> _recover = new global::System.Collections.Generic.List<ZentaRix.PBRespawnRecoverPercent>();
        [global::System.Xml.Serialization.XmlElement("recover", Order=2)]
        public global::System.Collections.Generic.List<ZentaRix.PBRespawnRecoverPercent> recover
        {
            get { return _recover; }
            set { _recover = value; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRespawnRecoverPercent")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBRespawnRecoverPercent")]
    public class PBRespawnRecoverPercent : global::ProtoBuf.IExtensible
    {
        public PBRespawnRecoverPercent() {}
        
        /// <summary>
        /// ZigZag maps signed values to small unsigned varints before writing: 0 to 0, -1 to 1, 1
        /// to 2 and -2 to 3. Negative map ids therefore stay short on the wire instead of taking
        /// ten bytes as they would with TwosComplement.
        /// </summary>
        private int _map_id;
        [global::System.Xml.Serialization.XmlAttribute("map_id")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }
        /// <summary>
        /// hp_percent and mp_percent both default to 0 and carry no ProtoMember attribute. A row
        /// without these attributes reads back 0 for each.
        /// </summary>
        private int _hp_percent = default(int);
        [global::System.Xml.Serialization.XmlAttribute("hp_percent")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hp_percent
        {
            get { return _hp_percent; }
            set { _hp_percent = value; }
        }
        private int _mp_percent = default(int);
        [global::System.Xml.Serialization.XmlAttribute("mp_percent")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mp_percent
        {
            get { return _mp_percent; }
            set { _mp_percent = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds protobuf fields this class has no member for, so they are written back out when
        /// the row is serialized again.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
