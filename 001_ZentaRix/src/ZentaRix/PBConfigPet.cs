/*
 * Collects pet settings as data objects. PBConfigPet holds one nested settings object per area
 * plus a list of container settings. PBConfigPetLucky holds a list of PBPetForgetSkillConfig
 * entries, each with its own list of lucky settings. XmlSerializer writes nested objects and lists
 * as child elements in their Order sequence and the scalar members as attributes, omitting a
 * scalar that equals its DefaultValue. No member here carries a ProtoMember attribute, and every
 * class keeps a protobuf-net extension slot.
 */
namespace ZentaRix
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigPet")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBConfigPet")]
    public class PBConfigPet : global::ProtoBuf.IExtensible
    {
        public PBConfigPet() {}
        
        /// <summary>
        /// Each nested settings object below starts null and stays null unless it is assigned or
        /// read from its element, so callers must check before use. Orders 1 to 14 fix the sequence
        /// of child elements when written.
        /// </summary>
        private ZentaRix.PBPetBaseConfig _base_config;
        [global::System.Xml.Serialization.XmlElement("base_config", Order=1)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZentaRix.PBPetBaseConfig base_config
        {
            get { return _base_config; }
            set { _base_config = value; }
        }
        private ZentaRix.PBPetActiveConfig _active_config;
        [global::System.Xml.Serialization.XmlElement("active_config", Order=2)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZentaRix.PBPetActiveConfig active_config
        {
            get { return _active_config; }
            set { _active_config = value; }
        }
        private ZentaRix.PBPetSkillConfig _skill_config;
        [global::System.Xml.Serialization.XmlElement("skill_config", Order=3)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZentaRix.PBPetSkillConfig skill_config
        {
            get { return _skill_config; }
            set { _skill_config = value; }
        }
        private ZentaRix.PBPetItemConfig _item_config;
        [global::System.Xml.Serialization.XmlElement("item_config", Order=4)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZentaRix.PBPetItemConfig item_config
        {
            get { return _item_config; }
            set { _item_config = value; }
        }
        private ZentaRix.PBPetBillingConfig _billing_config;
        [global::System.Xml.Serialization.XmlElement("billing_config", Order=5)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZentaRix.PBPetBillingConfig billing_config
        {
            get { return _billing_config; }
            set { _billing_config = value; }
        }
        private ZentaRix.PBPetSavvyConfig _savvy_config;
        [global::System.Xml.Serialization.XmlElement("savvy_config", Order=6)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZentaRix.PBPetSavvyConfig savvy_config
        {
            get { return _savvy_config; }
            set { _savvy_config = value; }
        }
        /// <summary>
        /// The only list in PBConfigPet. It starts empty and gathers every container_config
        /// element, in document order, as one PBPetContainerConfig each.
        /// </summary>
        private global::System.Collections.Generic.List<ZentaRix.PBPetContainerConfig> _container_config = new global::System.Collections.Generic.List<ZentaRix.PBPetContainerConfig>();
        [global::System.Xml.Serialization.XmlElement("container_config", Order=7)]
        public global::System.Collections.Generic.List<ZentaRix.PBPetContainerConfig> container_config
        {
            get { return _container_config; }
            set { _container_config = value; }
        }
  
        private ZentaRix.PBPetBindConfig _bind_config;
        [global::System.Xml.Serialization.XmlElement("bind_config", Order=8)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZentaRix.PBPetBindConfig bind_config
        {
            get { return _bind_config; }
            set { _bind_config = value; }
        }
        /// <summary>
        /// guard_config and new_guard_config share the PBPetGuardConfig type, but they are separate
        /// members under separate element names, so each is read and written on its own.
        /// </summary>
        private ZentaRix.PBPetGuardConfig _guard_config;
        [global::System.Xml.Serialization.XmlElement("guard_config", Order=9)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZentaRix.PBPetGuardConfig guard_config
        {
            get { return _guard_config; }
            set { _guard_config = value; }
        }
        private ZentaRix.PBPetTransConfig _trans_config;
        [global::System.Xml.Serialization.XmlElement("trans_config", Order=10)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZentaRix.PBPetTransConfig trans_config
        {
            get { return _trans_config; }
            set { _trans_config = value; }
        }
        private ZentaRix.PBPetLegacyConfig _legacy_config;
        [global::System.Xml.Serialization.XmlElement("legacy_config", Order=11)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZentaRix.PBPetLegacyConfig legacy_config
        {
            get { return _legacy_config; }
            set { _legacy_config = value; }
        }
        private ZentaRix.PBPetEquipReplaceCfg _equip_replace_config;
        [global::System.Xml.Serialization.XmlElement("equip_replace_config", Order=12)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZentaRix.PBPetEquipReplaceCfg equip_replace_config
        {
            get { return _equip_replace_config; }
            set { _equip_replace_config = value; }
        }
        private ZentaRix.PBPetGuardConfig _new_guard_config;
        [global::System.Xml.Serialization.XmlElement("new_guard_config", Order=13)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZentaRix.PBPetGuardConfig new_guard_config
        {
            get { return _new_guard_config; }
            set { _new_guard_config = value; }
        }
        private ZentaRix.PBPetGrowthConfig _growth_config;
        [global::System.Xml.Serialization.XmlElement("growth_config", Order=14)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZentaRix.PBPetGrowthConfig growth_config
        {
            get { return _growth_config; }
            set { _growth_config = value; }
        }
        /// <summary>
        /// protobuf-net stores fields it cannot map in this object, so they are kept when the
        /// instance is written again. GetExtensionObject creates it only when createIfMissing is
        /// true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps one list of per-skill lucky settings, which starts empty; each skill_config child
    /// element becomes one PBPetForgetSkillConfig. The element name skill_config also appears in
    /// PBConfigPet, but there it holds a single PBPetSkillConfig rather than a list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigPetLucky")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBConfigPetLucky")]
    public class PBConfigPetLucky : global::ProtoBuf.IExtensible
    {
        public PBConfigPetLucky() {}
        
        private global::System.Collections.Generic.List<ZentaRix.PBPetForgetSkillConfig> _skill_config = new global::System.Collections.Generic.List<ZentaRix.PBPetForgetSkillConfig>();
        [global::System.Xml.Serialization.XmlElement("skill_config", Order=1)]
        public global::System.Collections.Generic.List<ZentaRix.PBPetForgetSkillConfig> skill_config
        {
            get { return _skill_config; }
            set { _skill_config = value; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a skill_id and skill_lv with a list of PBPetForgetLuckyConfig entries and a
    /// lucky_count integer. The class stores lucky_count as given and does not derive it from the
    /// list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetForgetSkillConfig")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBPetForgetSkillConfig")]
    public class PBPetForgetSkillConfig : global::ProtoBuf.IExtensible
    {
        public PBPetForgetSkillConfig() {}
        
        private int _skill_id = default(int);
        [global::System.Xml.Serialization.XmlAttribute("skill_id")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skill_id
        {
            get { return _skill_id; }
            set { _skill_id = value; }
        }
        /// <summary>
        /// Starts at 1, not 0, and 1 is its DefaultValue. An entry without skill_lv reads back 1, a
        /// stored 1 is left out of written XML, and a 0 is written explicitly.
        /// </summary>
        private int _skill_lv = (int)1;
        [global::System.Xml.Serialization.XmlAttribute("skill_lv")]
        [global::System.ComponentModel.DefaultValue((int)1)]
        public int skill_lv
        {
            get { return _skill_lv; }
            set { _skill_lv = value; }
        }
        /// <summary>
        /// Order applies only to child elements. skill_id, skill_lv and lucky_count stay attributes
        /// on the entry's own tag, while each lucky setting becomes a repeated lucky_config child.
        /// </summary>
        private global::System.Collections.Generic.List<ZentaRix.PBPetForgetLuckyConfig> _lucky_config = new global::System.Collections.Generic.List<ZentaRix.PBPetForgetLuckyConfig>();
        [global::System.Xml.Serialization.XmlElement("lucky_config", Order=3)]
        public global::System.Collections.Generic.List<ZentaRix.PBPetForgetLuckyConfig> lucky_config
        {
            get { return _lucky_config; }
            set { _lucky_config = value; }
        }
  
        /// <summary>
        /// Defaults to 0, matching its DefaultValue, so a count of 0 is omitted from written XML
        /// and an absent attribute reads back 0.
        /// </summary>
        private int _lucky_count = default(int);
        [global::System.Xml.Serialization.XmlAttribute("lucky_count")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lucky_count
        {
            get { return _lucky_count; }
            set { _lucky_count = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
