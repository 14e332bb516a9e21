/*
 * Holds pet settings as plain data classes that XmlSerializer reads from and writes to XML and
 * that are also declared as protobuf-net contracts. Each class keeps private fields with inline
 * defaults and exposes them through pass-through properties. Scalars map to XML attributes and
 * lists map to repeated child elements. PBPetSkillConfig, PBPetGuardConfig, PBPetTransConfig,
 * PBPetLegacyConfig and PBPetEquipReplaceCfg nest other config classes through those lists, so one
 * XML element tree fills a whole object graph. No member holds logic, and the only per-instance
 * state beyond the values is the protobuf-net extension store.
 */
namespace ZentaRix
{
  /// <summary>
  /// The ProtoContract Name and the XmlType TypeName repeat the class name, so the contract and XML
  /// type names stay fixed even if the C# class is renamed. Lucky and count are independent ints,
  /// and neither property checks its range.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetForgetLuckyConfig")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetForgetLuckyConfig")]
  public class PBPetForgetLuckyConfig : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Receives fields that protobuf-net reads but cannot match to a member, so they survive a read
    /// and write round trip. It stays null until GetExtensionObject is asked to create it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Each initializer must equal the DefaultValue on its property. XmlSerializer leaves out an
    /// attribute whose value equals DefaultValue, and a missing attribute leaves the initializer in
    /// place. With 10000 on both sides, a lucky of 10000 is omitted and read back as 10000. If only
    /// the DefaultValue changed to 5000, a lucky of 5000 would be omitted and come back as 10000.
    /// </summary>
    private int _lucky = (int)10000;
    private int _count = (int)1;
    /// <summary>
    /// XmlSerializer needs this public parameterless constructor to create instances; it does
    /// nothing beyond the field initializers.
    /// </summary>
    public PBPetForgetLuckyConfig() {}
    
    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through an IExtensible
    /// reference. Passing the field by ref lets Extensible.GetExtensionObject create the store into
    /// extensionObject when createIfMissing is true. Passing false returns what is there, which is
    /// null if nothing was stored.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [global::System.ComponentModel.DefaultValue((int)10000)]
    [global::System.Xml.Serialization.XmlAttribute("lucky")]
    public int lucky
    {
      get { return _lucky; }
      set { _lucky = value; }
    }
    
    /// <summary>
    /// Tag 2 identifies count in encoded protobuf data, so the number must not change once data
    /// exists. TwosComplement writes a plain varint rather than a zigzag one: count 1 takes one
    /// byte, but -1 takes ten. A value equal to the DefaultValue of 1 is not written and reads back
    /// as 1 through the initializer.
    /// </summary>
    [global::System.ComponentModel.DefaultValue((int)1)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("count")]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
  }

  /// <summary>
  /// Scalars are XML attributes on the element, and savvy_lvup_notice is the only list, written as
  /// zero or more child elements. The global:: prefix on every type name resolves from the root
  /// namespace, so a type named System or ProtoBuf inside ZentaRix cannot capture these references.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetBaseConfig")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetBaseConfig")]
  public class PBPetBaseConfig : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    private int _max_slot = (int)5;
    private int _max_namelen = (int)12;
    private int _ctrl_evolve = (int)0;
    private int _default_speed = (int)4500;
    /// <summary>
    /// The three table strings start as string.Empty to match DefaultValue(""), so an empty string
    /// is not written and a missing attribute reads as empty. A null value is also not written, so
    /// it comes back as an empty string rather than null.
    /// </summary>
    private string _basepro_table = string.Empty;
    private string _batpro_table = string.Empty;
    private string _levelup_table = string.Empty;
    private int _base_factor = (int)10000;
    private int _max_grow = (int)100;
      
    /// <summary>
    /// Starting with an empty list keeps the getter from returning null on a new instance, so
    /// callers can add items without a null check.
    /// </summary>
    private global::System.Collections.Generic.List<int> _savvy_lvup_notice = new global::System.Collections.Generic.List<int>();
    public PBPetBaseConfig() {}
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [global::System.Xml.Serialization.XmlAttribute("max_slot")]
    [global::System.ComponentModel.DefaultValue((int)5)]
    public int max_slot
    {
      get { return _max_slot; }
      set { _max_slot = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((int)12)]
    [global::System.Xml.Serialization.XmlAttribute("max_namelen")]
    public int max_namelen
    {
      get { return _max_namelen; }
      set { _max_namelen = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((int)0)]
    [global::System.Xml.Serialization.XmlAttribute("ctrl_evolve")]
    public int ctrl_evolve
    {
      get { return _ctrl_evolve; }
      set { _ctrl_evolve = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((int)4500)]
    [global::System.Xml.Serialization.XmlAttribute("default_speed")]
    public int default_speed
    {
      get { return _default_speed; }
      set { _default_speed = value; }
    }
    
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("basepro_table")]
    public string basepro_table
    {
      get { return _basepro_table; }
      set { _basepro_table = value; }
    }
    
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("batpro_table")]
    public string batpro_table
    {
      get { return _batpro_table; }
      set { _batpro_table = value; }
    }
    
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("levelup_table")]
    public string levelup_table
    {
      get { return _levelup_table; }
      set { _levelup_table = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((int)10000)]
    [global::System.Xml.Serialization.XmlAttribute("base_factor")]
    public int base_factor
    {
      get { return _base_factor; }
      set { _base_factor = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((int)100)]
    [global::System.Xml.Serialization.XmlAttribute("max_grow")]
    public int max_grow
    {
      get { return _max_grow; }
      set { _max_grow = value; }
    }
    /// <summary>
    /// There is no wrapper element, so each int is its own element. The children
    /// &lt;savvy_lvup_notice&gt;3&lt;/savvy_lvup_notice&gt; and
    /// &lt;savvy_lvup_notice&gt;7&lt;/savvy_lvup_notice&gt; give the list [3, 7] in document order.
    /// Once one element member of a type carries Order, XmlSerializer requires Order on every
    /// element member of that type, so any new list here needs its own Order.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement("savvy_lvup_notice", Order=10)]
    public global::System.Collections.Generic.List<int> savvy_lvup_notice
    {
      get { return _savvy_lvup_notice; }
      // The setter swaps the whole list reference and accepts null. Code that kept the earlier
      // list no longer sees this object's contents.
      set { _savvy_lvup_notice = value; }
    }
  }

  /// <summary>
  /// ProtoContractAttribute is the same attribute as ProtoContract, because C# lets the Attribute
  /// suffix be written or left out. All eight members are int XML attributes with no child
  /// elements, and no property clamps or validates its value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBPetActiveConfig")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetActiveConfig")]
  public class PBPetActiveConfig : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// These defaults mirror the DefaultValue attributes below. A value equal to its default is
    /// left off the XML output, so a freshly built instance serializes to an element with no
    /// attributes.
    /// </summary>
    private int _max_distance = (int)7000;
    private int _relive_hp = (int)2000;
    private int _pos_radiu = (int)300;
    private int _costlife_tick = (int)1200;
    private int _repairhp_tick = (int)1200;
    private int _repairhp_factor = (int)100;
    private int _costlife_die = (int)1;
    private int _activepro_factor = (int)100;
    public PBPetActiveConfig() {}
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    /// <summary>
    /// A value given in XML must parse as a 32-bit int. Text such as "7000.5", or a number past
    /// 2147483647, makes deserialization throw instead of being clamped.
    /// </summary>
    [global::System.ComponentModel.DefaultValue((int)7000)]
    [global::System.Xml.Serialization.XmlAttribute("max_distance")]
    public int max_distance
    {
      get { return _max_distance; }
      set { _max_distance = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((int)2000)]
    [global::System.Xml.Serialization.XmlAttribute("relive_hp")]
    public int relive_hp
    {
      get { return _relive_hp; }
      set { _relive_hp = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((int)300)]
    [global::System.Xml.Serialization.XmlAttribute("pos_radiu")]
    public int pos_radiu
    {
      get { return _pos_radiu; }
      set { _pos_radiu = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((int)1200)]
    [global::System.Xml.Serialization.XmlAttribute("costlife_tick")]
    public int costlife_tick
    {
      get { return _costlife_tick; }
      set { _costlife_tick = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((int)1200)]
    [global::System.Xml.Serialization.XmlAttribute("repairhp_tick")]
    public int repairhp_tick
    {
      get { return _repairhp_tick; }
      set { _repairhp_tick = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((int)100)]
    [global::System.Xml.Serialization.XmlAttribute("repairhp_factor")]
    public int repairhp_factor
    {
      get { return _repairhp_factor; }
      set { _repairhp_factor = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((int)1)]
    [global::System.Xml.Serialization.XmlAttribute("costlife_die")]
    public int costlife_die
    {
      get { return _costlife_die; }
      set { _costlife_die = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((int)100)]
    [global::System.Xml.Serialization.XmlAttribute("activepro_factor")]
    public int activepro_factor
    {
      get { return _activepro_factor; }
      set { _activepro_factor = value; }
    }
  }

  /// <summary>
  /// Element type of PBPetSkillConfig.forget_config: each item is written as one forget_config
  /// element whose attributes are these five members.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetSkillForgetBookConfig")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetSkillForgetBookConfig")]
  public class PBPetSkillForgetBookConfig : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    private string _skill_item = string.Empty;
    /// <summary>
    /// The zero defaults match DefaultValue(0), so zero is never written and an absent attribute
    /// reads as zero. From the XML alone, an explicit 0 and an unset value look the same.
    /// </summary>
    private int _skill_level = (int)0;
    private int _forget_factor = (int)0;
    private int _cost_money = (int)0;
    /// <summary>
    /// is_lucky is an int, not a bool, so the XML must give a number such as 0 or 1. The text
    /// "true" fails to parse.
    /// </summary>
    private int _is_lucky = (int)0;
    public PBPetSkillForgetBookConfig() {}
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("skill_item")]
    public string skill_item
    {
      get { return _skill_item; }
      set { _skill_item = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((int)0)]
    [global::System.Xml.Serialization.XmlAttribute("skill_level")]
    public int skill_level
    {
      get { return _skill_level; }
      set { _skill_level = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((int)0)]
    [global::System.Xml.Serialization.XmlAttribute("forget_factor")]
    public int forget_factor
    {
      get { return _forget_factor; }
      set { _forget_factor = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((int)0)]
    [global::System.Xml.Serialization.XmlAttribute("cost_money")]
    public int cost_money
    {
      get { return _cost_money; }
      set { _cost_money = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((int)0)]
    [global::System.Xml.Serialization.XmlAttribute("is_lucky")]
    public int is_lucky
    {
      get { return _is_lucky; }
      set { _is_lucky = value; }
    }
  }

  /// <summary>
  /// Element type of PBPetSkillConfig.rand_skill: a pair of ints that both default to 0. An
  /// instance with both still at 0 is written as an empty rand_skill element.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetSkillRand")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetSkillRand")]
  public class PBPetSkillRand : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    private int _skill_id = (int)0;
    private int _skill_level = (int)0;
    public PBPetSkillRand() {}
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [global::System.ComponentModel.DefaultValue((int)0)]
    [global::System.Xml.Serialization.XmlAttribute("skill_id")]
    public int skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((int)0)]
    [global::System.Xml.Serialization.XmlAttribute("skill_level")]
    public int skill_level
    {
      get { return _skill_level; }
      set { _skill_level = value; }
    }
  }

  /// <summary>
  /// One int attribute and one string attribute sit on the element. The three lists become child
  /// elements in Order 2, 3, 4: every add_factor element first, then every forget_config, then
  /// every rand_skill.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetSkillConfig")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetSkillConfig")]
  public class PBPetSkillConfig : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// replace_factor starts at 8000, the same as its DefaultValue, so 8000 is omitted on write and
    /// an absent attribute reads back as 8000.
    /// </summary>
    private int _replace_factor = (int)8000;
      
    private global::System.Collections.Generic.List<int> _add_factor = new global::System.Collections.Generic.List<int>();
      
    /// <summary>
    /// Each item is a nested PBPetSkillForgetBookConfig written as a forget_config element with its
    /// own attributes. For example, &lt;forget_config skill_level="2" cost_money="50" /&gt; leaves
    /// the unlisted attributes at their zero or empty defaults.
    /// </summary>
    private global::System.Collections.Generic.List<global::ZentaRix.PBPetSkillForgetBookConfig> _forget_config = new global::System.Collections.Generic.List<global::ZentaRix.PBPetSkillForgetBookConfig>();
      
    private global::System.Collections.Generic.List<global::ZentaRix.PBPetSkillRand> _rand_skill = new global::System.Collections.Generic.List<global::ZentaRix.PBPetSkillRand>();
    
    private string _rand_skill_book = string.Empty;
    public PBPetSkillConfig() {}
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [global::System.ComponentModel.DefaultValue((int)8000)]
    [global::System.Xml.Serialization.XmlAttribute("replace_factor")]
    public int replace_factor
    {
      get { return _replace_factor; }
      set { _replace_factor = value; }
    }
    /// <summary>
    /// Order values only rank the element members against each other and may have gaps. So 2, 3, 4
    /// here and a lone 10 in PBPetBaseConfig are both valid.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement("add_factor", Order=2)]
    public global::System.Collections.Generic.List<int> add_factor
    {
      get { return _add_factor; }
      set { _add_factor = value; }
    }
    [global::System.Xml.Serialization.XmlElement("forget_config", Order=3)]
    public global::System.Collections.Generic.List<global::ZentaRix.PBPetSkillForgetBookConfig> forget_config
    {
      get { return _forget_config; }
      set { _forget_config = value; }
    }
    [global::System.Xml.Serialization.XmlElement("rand_skill", Order=4)]
    public global::System.Collections.Generic.List<global::ZentaRix.PBPetSkillRand> rand_skill
    {
      get { return _rand_skill; }
      set { _rand_skill = value; }
    }
    
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("rand_skill_book")]
    public string rand_skill_book
    {
      get { return _rand_skill_book; }
      set { _rand_skill_book = value; }
    }
  }

  /// <summary>
  /// Three single string attributes and three string lists; each list item becomes a separate child
  /// element whose text is the string.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetItemConfig")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetItemConfig")]
  public class PBPetItemConfig : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    private string _grow_item = string.Empty;
    private string _evolve_item = string.Empty;
    private string _life_item = string.Empty;
      
    /// <summary>
    /// An empty-string item is still written as an empty exp_item element and read back as an empty
    /// string, so empty entries keep their place in the list.
    /// </summary>
    private global::System.Collections.Generic.List<string> _exp_item = new global::System.Collections.Generic.List<string>();
      
    private global::System.Collections.Generic.List<string> _break_item = new global::System.Collections.Generic.List<string>();
      
    private global::System.Collections.Generic.List<string> _skill_item = new global::System.Collections.Generic.List<string>();
    public PBPetItemConfig() {}
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("grow_item")]
    public string grow_item
    {
      get { return _grow_item; }
      set { _grow_item = value; }
    }
    
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("evolve_item")]
    public string evolve_item
    {
      get { return _evolve_item; }
      set { _evolve_item = value; }
    }
    
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("life_item")]
    public string life_item
    {
      get { return _life_item; }
      set { _life_item = value; }
    }
    [global::System.Xml.Serialization.XmlElement("exp_item", Order=4)]
    public global::System.Collections.Generic.List<string> exp_item
    {
      get { return _exp_item; }
      set { _exp_item = value; }
    }
    [global::System.Xml.Serialization.XmlElement("break_item", Order=5)]
    public global::System.Collections.Generic.List<string> break_item
    {
      get { return _break_item; }
      set { _break_item = value; }
    }
    /// <summary>
    /// The XML name skill_item also appears as an attribute on PBPetSkillForgetBookConfig. The two
    /// names belong to different types and do not clash.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement("skill_item", Order=6)]
    public global::System.Collections.Generic.List<string> skill_item
    {
      get { return _skill_item; }
      set { _skill_item = value; }
    }
  }

  /// <summary>
  /// buy_slot_count is an attribute and buy_slot_money is a list of child elements. The class keeps
  /// no link between the two, so the list length is whatever the XML holds.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBPetBillingConfig")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetBillingConfig")]
  public class PBPetBillingConfig : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// uint fields reject negative text: an attribute such as buy_slot_count="-1" fails to parse
    /// rather than wrapping around.
    /// </summary>
    private uint _buy_slot_count = 9;
      
    /// <summary>
    /// Each uint item is its own buy_slot_money element and keeps its document position, so index 0
    /// is the first such element read.
    /// </summary>
    private global::System.Collections.Generic.List<uint> _buy_slot_money = new global::System.Collections.Generic.List<uint>();
    public PBPetBillingConfig() {}
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [global::System.ComponentModel.DefaultValue((uint)9)]
    [global::System.Xml.Serialization.XmlAttribute("buy_slot_count")]
    public uint buy_slot_count
    {
      get { return _buy_slot_count; }
      set { _buy_slot_count = value; }
    }
    [global::System.Xml.Serialization.XmlElement("buy_slot_money", Order=2)]
    public global::System.Collections.Generic.List<uint> buy_slot_money
    {
      get { return _buy_slot_money; }
      set { _buy_slot_money = value; }
    }
  }

  /// <summary>
  /// Three attributes and no child elements. level_max defaults to 10 and both strings default to
  /// empty, so a new instance writes an element without attributes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBPetSavvyConfig")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetSavvyConfig")]
  public class PBPetSavvyConfig : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    private uint _level_max = 10;
    private string _savvy_table = string.Empty;
    private string _sp_item = string.Empty;
    public PBPetSavvyConfig() {}
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [global::System.ComponentModel.DefaultValue((uint)10)]
    [global::System.Xml.Serialization.XmlAttribute("level_max")]
    public uint level_max
    {
      get { return _level_max; }
      set { _level_max = value; }
    }
    
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("savvy_table")]
    public string savvy_table
    {
      get { return _savvy_table; }
      set { _savvy_table = value; }
    }
    
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("sp_item")]
    public string sp_item
    {
      get { return _sp_item; }
      set { _sp_item = value; }
    }
  }

  /// <summary>
  /// A uint attribute and a string attribute with no child elements; both defaults match their
  /// DefaultValue, so a new instance writes an empty element.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBPetContainerConfig")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetContainerConfig")]
  public class PBPetContainerConfig : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    private uint _class = (uint)0;
    private string _cost_item = string.Empty;
    public PBPetContainerConfig() {}
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [global::System.ComponentModel.DefaultValue((uint)0)]
    [global::System.Xml.Serialization.XmlAttribute("class")]
    public uint @class
    {
      get { return _class; }
      set { _class = value; }
    }
    
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("cost_item")]
    public string cost_item
    {
      get { return _cost_item; }
      set { _cost_item = value; }
    }
  }

  /// <summary>
  /// Holds only a list, so the element has no attributes. An empty list writes an element with no
  /// children, and reading that back leaves the initial empty list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBPetBindConfig")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetBindConfig")]
  public class PBPetBindConfig : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
      
    private global::System.Collections.Generic.List<string> _bind_pet = new global::System.Collections.Generic.List<string>();
    public PBPetBindConfig() {}
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [global::System.Xml.Serialization.XmlElement("bind_pet", Order=1)]
    public global::System.Collections.Generic.List<string> bind_pet
    {
      get { return _bind_pet; }
      set { _bind_pet = value; }
    }
  }

  /// <summary>
  /// Element type of PBPetGuardConfig.level_conf. level is the only member here with a ProtoMember
  /// attribute (tag 1); the others carry XML attributes only.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBPetGuardLevelConfig")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetGuardLevelConfig")]
  public class PBPetGuardLevelConfig : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    private uint _level = (uint)0;
    /// <summary>
    /// upgrade_exp starts at 1000000 and must stay equal to its DefaultValue. Otherwise a value
    /// equal to the DefaultValue would be left out on write and read back as the initializer.
    /// </summary>
    private uint _upgrade_exp = 1000000;
    private uint _pro_addition = (uint)0;
    /// <summary>
    /// is_broad reads xs:boolean text, so "true", "false", "1" and "0" are accepted. false is the
    /// default and is not written.
    /// </summary>
    private bool _is_broad = (bool)false;
    public PBPetGuardLevelConfig() {}
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    /// <summary>
    /// Tag 1 must stay fixed once data is stored. Because the field is uint, TwosComplement here is
    /// the ordinary varint: level 5 takes one byte and 300 takes two, while 0 equals the default
    /// and is not written.
    /// </summary>
    [global::System.ComponentModel.DefaultValue((uint)0)]
    [global::System.Xml.Serialization.XmlAttribute("level")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((uint)1000000)]
    [global::System.Xml.Serialization.XmlAttribute("upgrade_exp")]
    public uint upgrade_exp
    {
      get { return _upgrade_exp; }
      set { _upgrade_exp = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((uint)0)]
    [global::System.Xml.Serialization.XmlAttribute("pro_addition")]
    public uint pro_addition
    {
      get { return _pro_addition; }
      set { _pro_addition = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((bool)false)]
    [global::System.Xml.Serialization.XmlAttribute("is_broad")]
    public bool is_broad
    {
      get { return _is_broad; }
      set { _is_broad = value; }
    }
  }

  /// <summary>
  /// Three uint attributes plus the level_conf list; each list item is a full PBPetGuardLevelConfig
  /// element with its own attributes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBPetGuardConfig")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetGuardConfig")]
  public class PBPetGuardConfig : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    private uint _guard_max_level = (uint)0;
    private uint _uplevel_count_day = (uint)0;
    private uint _pet_class = (uint)0;
      
    /// <summary>
    /// Items keep the order of their level_conf elements in the XML. The class neither sorts them
    /// by level nor checks their count against guard_max_level.
    /// </summary>
    private global::System.Collections.Generic.List<global::ZentaRix.PBPetGuardLevelConfig> _level_conf = new global::System.Collections.Generic.List<global::ZentaRix.PBPetGuardLevelConfig>();
    public PBPetGuardConfig() {}
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [global::System.ComponentModel.DefaultValue((uint)0)]
    [global::System.Xml.Serialization.XmlAttribute("guard_max_level")]
    public uint guard_max_level
    {
      get { return _guard_max_level; }
      set { _guard_max_level = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((uint)0)]
    [global::System.Xml.Serialization.XmlAttribute("uplevel_count_day")]
    public uint uplevel_count_day
    {
      get { return _uplevel_count_day; }
      set { _uplevel_count_day = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((uint)0)]
    [global::System.Xml.Serialization.XmlAttribute("pet_class")]
    public uint pet_class
    {
      get { return _pet_class; }
      set { _pet_class = value; }
    }
    [global::System.Xml.Serialization.XmlElement("level_conf", Order=4)]
    public global::System.Collections.Generic.List<global::ZentaRix.PBPetGuardLevelConfig> level_conf
    {
      get { return _level_conf; }
      set { _level_conf = value; }
    }
  }

  /// <summary>
  /// trans_skill is declared before the scalars, but XML attributes always sit on the start tag.
  /// The output therefore has check_nature and gap_second on the element and the trans_skill
  /// children inside it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBPetTransConfig")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetTransConfig")]
  public class PBPetTransConfig : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
      
    private global::System.Collections.Generic.List<global::ZentaRix.PBPetTransSkillConfig> _trans_skill = new global::System.Collections.Generic.List<global::ZentaRix.PBPetTransSkillConfig>();
    
    private uint _check_nature = (uint)0;
    
    /// <summary>
    /// gap_second defaults to 10, matching DefaultValue((uint)10), so 10 is omitted on write and an
    /// absent attribute reads as 10.
    /// </summary>
    private uint _gap_second = 10;
    public PBPetTransConfig() {}
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [global::System.Xml.Serialization.XmlElement("trans_skill", Order=1)]
    public global::System.Collections.Generic.List<global::ZentaRix.PBPetTransSkillConfig> trans_skill
    {
      get { return _trans_skill; }
      set { _trans_skill = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((uint)0)]
    [global::System.Xml.Serialization.XmlAttribute("check_nature")]
    public uint check_nature
    {
      get { return _check_nature; }
      set { _check_nature = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((uint)10)]
    [global::System.Xml.Serialization.XmlAttribute("gap_second")]
    public uint gap_second
    {
      get { return _gap_second; }
      set { _gap_second = value; }
    }
  }

  /// <summary>
  /// Element type of PBPetTransConfig.trans_skill: two string attributes, both empty by default. An
  /// item with both unset is written as an empty trans_skill element.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBPetTransSkillConfig")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetTransSkillConfig")]
  public class PBPetTransSkillConfig : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    private string _wai_skill_item = string.Empty;
    private string _nei_skill_item = string.Empty;
    public PBPetTransSkillConfig() {}
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("wai_skill_item")]
    public string wai_skill_item
    {
      get { return _wai_skill_item; }
      set { _wai_skill_item = value; }
    }
    
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("nei_skill_item")]
    public string nei_skill_item
    {
      get { return _nei_skill_item; }
      set { _nei_skill_item = value; }
    }
  }

  /// <summary>
  /// Field order and property order differ here: check_nature is the first field, but base_cost is
  /// the first property. Attribute order in XML does not matter when reading, so either order can
  /// change without breaking existing files.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetLegacyConfig")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetLegacyConfig")]
  public class PBPetLegacyConfig : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    private uint _check_nature = (uint)0;
    
    /// <summary>
    /// base_cost starts at 9999 and check_nature at 0, each matching its DefaultValue, so a new
    /// instance writes neither.
    /// </summary>
    private uint _base_cost = 9999;
    
    private uint _gap_second = 10;
      
    private global::System.Collections.Generic.List<global::ZentaRix.PBPetLegacyQualityCfg> _legacy_qulity_group = new global::System.Collections.Generic.List<global::ZentaRix.PBPetLegacyQualityCfg>();
    public PBPetLegacyConfig() {}
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [global::System.ComponentModel.DefaultValue((uint)9999)]
    [global::System.Xml.Serialization.XmlAttribute("base_cost")]
    public uint base_cost
    {
      get { return _base_cost; }
      set { _base_cost = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((uint)0)]
    [global::System.Xml.Serialization.XmlAttribute("check_nature")]
    public uint check_nature
    {
      get { return _check_nature; }
      set { _check_nature = value; }
    }
    
    [global::System.ComponentModel.DefaultValue((uint)10)]
    [global::System.Xml.Serialization.XmlAttribute("gap_second")]
    public uint gap_second
    {
      get { return _gap_second; }
      set { _gap_second = value; }
    }
    /// <summary>
    /// The XML element name comes from the XmlElement string, not the property name. Renaming the
    /// property keeps files readable as long as "legacy_qulity_group" stays. Changing that string
    /// would cause existing elements to be ignored as unknown.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement("legacy_qulity_group", Order=4)]
    public global::System.Collections.Generic.List<global::ZentaRix.PBPetLegacyQualityCfg> legacy_qulity_group
    {
      get { return _legacy_qulity_group; }
      set { _legacy_qulity_group = value; }
    }
  }

  /// <summary>
  /// A cost_sheet_name attribute plus an equip_replace_cost_conf list, whose items are written as
  /// nested PBPetEquipClassCfg elements.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PBPetEquipReplaceCfg")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetEquipReplaceCfg")]
  public class PBPetEquipReplaceCfg : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    private string _cost_sheet_name = string.Empty;
      
    /// <summary>
    /// Starts as an empty list, like the other lists here, so the getter is non-null on a new
    /// instance and an element without children reads back as an empty list.
    /// </summary>
    private global::System.Collections.Generic.List<global::ZentaRix.PBPetEquipClassCfg> _equip_replace_cost_conf = new global::System.Collections.Generic.List<global::ZentaRix.PBPetEquipClassCfg>();
    public PBPetEquipReplaceCfg() {}
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("cost_sheet_name")]
    public string cost_sheet_name
    {
      get { return _cost_sheet_name; }
      set { _cost_sheet_name = value; }
    }
    [global::System.Xml.Serialization.XmlElement("equip_replace_cost_conf", Order=2)]
    public global::System.Collections.Generic.List<global::ZentaRix.PBPetEquipClassCfg> equip_replace_cost_conf
    {
      get { return _equip_replace_cost_conf; }
      set { _equip_replace_cost_conf = value; }
    }
  }

}
