/*
 * Defines protobuf-net message classes, also shaped for XmlSerializer, that carry configuration:
 * equipment transfer and per-quality cost tables, boating settings with nested multi-boat and
 * fishing sections, creature rank tables, and a Spim config built from basic, buff and reward
 * sections. Each class is a set of properties over private fields with no logic beyond get and
 * set. Parents hold children as lists (repeated fields) or single nullable references (optional
 * nested messages), so one serializer call reads or writes a whole tree. Each class keeps an
 * extension object so protobuf fields it does not map are kept across a read and write.
 */
namespace ZentaRix{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEquipTransCfg")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBEquipTransCfg")]
  public partial class PBEquipTransCfg : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// XmlSerializer needs a public parameterless constructor to create the object before it sets
    /// properties, so this empty constructor has to stay public. The same pattern repeats in every
    /// class below.
    /// </summary>
    public PBEquipTransCfg() {}
    
    /// <summary>
    /// Repeated field 1. The initializer gives a new object an empty list, so callers can Add
    /// without a null check. The setter can still replace the list, including with null.
    /// </summary>
    private global::System.Collections.Generic.List<PBEquipTransInfo> _equip_info = new global::System.Collections.Generic.List<PBEquipTransInfo>();
    /// <summary>
    /// Lists carry no IsRequired or DefaultValue: an empty list puts nothing on the protobuf wire.
    /// XmlElement without a wrapper writes one equip_info element per item, placed first because of
    /// Order 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"equip_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("equip_info", Order=1)]
    public global::System.Collections.Generic.List<PBEquipTransInfo> equip_info
    {
      get { return _equip_info; }
      set { _equip_info = value; }
    }
    /// <summary>
    /// Repeated field 2, with the same empty-list start as equip_info. Its XML elements come after
    /// all equip_info elements because of Order 2.
    /// </summary>
    private global::System.Collections.Generic.List<PBEquipTransProInfo> _trans_pro_list = new global::System.Collections.Generic.List<PBEquipTransProInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"trans_pro_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("trans_pro_list", Order=2)]
    public global::System.Collections.Generic.List<PBEquipTransProInfo> trans_pro_list
    {
      get { return _trans_pro_list; }
      set { _trans_pro_list = value; }
    }
    /// <summary>
    /// Repeated field 3, the last element group in XML order. The wire tag (3) decides protobuf
    /// decoding; the XML name decides XML decoding. Changing either breaks data already written in
    /// that format.
    /// </summary>
    private global::System.Collections.Generic.List<PBEquipTransSpecialPro> _special_pro_list = new global::System.Collections.Generic.List<PBEquipTransSpecialPro>();
    [global::ProtoBuf.ProtoMember(3, Name=@"special_pro_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("special_pro_list", Order=3)]
    public global::System.Collections.Generic.List<PBEquipTransSpecialPro> special_pro_list
    {
      get { return _special_pro_list; }
      set { _special_pro_list = value; }
    }
    /// <summary>
    /// Holds protobuf fields whose tags this class does not map. protobuf-net fills it while
    /// reading and writes it back, so data from a wider schema passes through unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible member: Extensible.GetExtensionObject allocates the store only when
    /// createIfMissing is true. Otherwise it returns whatever is already there, which may be null.
    /// Every class in this file repeats this pair.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPropItem")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPropItem")]
  public partial class PBPropItem : global::ProtoBuf.IExtensible
  {
    public PBPropItem() {}
    
    /// <summary>
    /// num is the only field here using ZigZag. -1 encodes as 1 and 1 as 2, so small negatives stay
    /// one byte. The TwosComplement costlz below would take ten bytes for -1. Switching the format
    /// changes the bytes, so old and new readers would decode different numbers.
    /// </summary>
    private int _num = default(int);
    /// <summary>
    /// IsRequired=false with DefaultValue(0) means protobuf-net does not write num when it is 0. A
    /// reader that finds field 1 absent keeps the initializer's 0. The initializer and DefaultValue
    /// must stay equal for a value to round-trip.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("num")]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    /// <summary>
    /// costlz and costm (tags 2 and 3) are plain varints. Values from 0 to 127 take one byte, but
    /// any negative value takes ten bytes because TwosComplement sign-extends it.
    /// </summary>
    private int _costlz = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"costlz", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("costlz")]
    public int costlz
    {
      get { return _costlz; }
      set { _costlz = value; }
    }
    private int _costm = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"costm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("costm")]
    public int costm
    {
      get { return _costm; }
      set { _costm = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPropCostInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPropCostInfo")]
  public partial class PBPropCostInfo : global::ProtoBuf.IExtensible
  {
    public PBPropCostInfo() {}
    
    /// <summary>
    /// A uint under TwosComplement is a plain varint, so id 300 takes two bytes. Zero is the
    /// default and is omitted, so an id of 0 and an absent id read back the same.
    /// </summary>
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("id")]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// fixedlz, fixedm, perlz and perm (tags 2 to 5) are independent ints. Nothing in this class
    /// checks or links them, so any rule between the fixed and per values belongs to the code that
    /// reads this message.
    /// </summary>
    private int _fixedlz = default(int);
    /// <summary>
    /// The order of attributes on a member has no effect; both serializers find them by type. Only
    /// the tag, the names and the DataFormat matter.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute("fixedlz")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fixedlz", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fixedlz
    {
      get { return _fixedlz; }
      set { _fixedlz = value; }
    }
    private int _fixedm = default(int);
    [global::System.Xml.Serialization.XmlAttribute("fixedm")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fixedm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fixedm
    {
      get { return _fixedm; }
      set { _fixedm = value; }
    }
    private int _perlz = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"perlz", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("perlz")]
    public int perlz
    {
      get { return _perlz; }
      set { _perlz = value; }
    }
    private int _perm = default(int);
    [global::System.Xml.Serialization.XmlAttribute("perm")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"perm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int perm
    {
      get { return _perm; }
      set { _perm = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEquipQualityCfg")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBEquipQualityCfg")]
  public partial class PBEquipQualityCfg : global::ProtoBuf.IExtensible
  {
    public PBEquipQualityCfg() {}
    
    /// <summary>
    /// equip_quality is the only scalar in the entry that can tell entries apart.
    /// PBEquipTransCostCfg stores these in a plain list, and nothing here stops two entries having
    /// the same quality, so any lookup must choose which one counts.
    /// </summary>
    private uint _equip_quality = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equip_quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("equip_quality")]
    public uint equip_quality
    {
      get { return _equip_quality; }
      set { _equip_quality = value; }
    }
    /// <summary>
    /// unlegacy_costlz and unlegacy_costm follow the same TwosComplement rule as the cost fields of
    /// PBPropItem. A value of 0 is not written and reads back as 0.
    /// </summary>
    private int _unlegacy_costlz = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"unlegacy_costlz", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("unlegacy_costlz")]
    public int unlegacy_costlz
    {
      get { return _unlegacy_costlz; }
      set { _unlegacy_costlz = value; }
    }
    private int _unlegacy_costm = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"unlegacy_costm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("unlegacy_costm")]
    public int unlegacy_costm
    {
      get { return _unlegacy_costm; }
      set { _unlegacy_costm = value; }
    }
    /// <summary>
    /// propitem (tag 4) is a repeated PBPropItem. Its XmlElement gives Order 4, so in XML the list
    /// elements follow the three scalar attributes, which XmlSerializer writes on the parent
    /// element itself.
    /// </summary>
    private global::System.Collections.Generic.List<PBPropItem> _propitem = new global::System.Collections.Generic.List<PBPropItem>();
    [global::System.Xml.Serialization.XmlElement("propitem", Order=4)]
    [global::ProtoBuf.ProtoMember(4, Name=@"propitem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBPropItem> propitem
    {
      get { return _propitem; }
      set { _propitem = value; }
    }
    /// <summary>
    /// lockprop and unlockprop (tags 5 and 6) share the PBPropCostInfo shape. Only the tag and
    /// element name tell them apart, so swapping either between the lists moves every entry to the
    /// other list when old data is read.
    /// </summary>
    private global::System.Collections.Generic.List<PBPropCostInfo> _lockprop = new global::System.Collections.Generic.List<PBPropCostInfo>();
    [global::ProtoBuf.ProtoMember(5, Name=@"lockprop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("lockprop", Order=5)]
    public global::System.Collections.Generic.List<PBPropCostInfo> lockprop
    {
      get { return _lockprop; }
      set { _lockprop = value; }
    }
    private global::System.Collections.Generic.List<PBPropCostInfo> _unlockprop = new global::System.Collections.Generic.List<PBPropCostInfo>();
    /// <summary>
    /// Both lists start empty, so an entry with no unlock costs serializes to nothing for tag 6
    /// rather than to a null marker.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement("unlockprop", Order=6)]
    [global::ProtoBuf.ProtoMember(6, Name=@"unlockprop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBPropCostInfo> unlockprop
    {
      get { return _unlockprop; }
      set { _unlockprop = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEquipTransCostCfg")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBEquipTransCostCfg")]
  public partial class PBEquipTransCostCfg : global::ProtoBuf.IExtensible
  {
    public PBEquipTransCostCfg() {}
    
    /// <summary>
    /// The only member: a repeated PBEquipQualityCfg. Reading a message with no field 1 leaves this
    /// list empty rather than null.
    /// </summary>
    private global::System.Collections.Generic.List<PBEquipQualityCfg> _equip_quality_cfg = new global::System.Collections.Generic.List<PBEquipQualityCfg>();
    [global::ProtoBuf.ProtoMember(1, Name=@"equip_quality_cfg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("equip_quality_cfg", Order=1)]
    public global::System.Collections.Generic.List<PBEquipQualityCfg> equip_quality_cfg
    {
      get { return _equip_quality_cfg; }
      set { _equip_quality_cfg = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigBoating")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBConfigBoating")]
  public partial class PBConfigBoating : global::ProtoBuf.IExtensible
  {
    public PBConfigBoating() {}
    
    /// <summary>
    /// String fields start as "" rather than null. DefaultValue("") makes both serializers skip an
    /// empty value. protobuf-net also skips a null string, which reads back as the initializer's
    /// "".
    /// </summary>
    private string _mount_sheet = "";
    [global::System.Xml.Serialization.XmlAttribute("mount_sheet")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mount_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string mount_sheet
    {
      get { return _mount_sheet; }
      set { _mount_sheet = value; }
    }
    /// <summary>
    /// Plain varint int. A mount_speed of 0 is omitted and 0 is also what an absent field gives, so
    /// 0 and "not set" cannot be told apart.
    /// </summary>
    private int _mount_speed = default(int);
    [global::System.Xml.Serialization.XmlAttribute("mount_speed")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mount_speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mount_speed
    {
      get { return _mount_speed; }
      set { _mount_speed = value; }
    }
    /// <summary>
    /// final_pos is an optional nested message that starts null. When null it is left out of both
    /// formats. After reading it stays null unless the data carried tag 3, so callers must check it
    /// before use.
    /// </summary>
    private PBTemplateVector2d _final_pos = null;
    [global::System.Xml.Serialization.XmlElement("final_pos", Order=3)]
    [global::System.ComponentModel.DefaultValue(default(PBTemplateVector2d))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"final_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PBTemplateVector2d final_pos
    {
      get { return _final_pos; }
      set { _final_pos = value; }
    }
    /// <summary>
    /// final_map_id is tag 4, written as a plain varint. It has no link to final_pos in this class,
    /// so setting one does not require or fill the other.
    /// </summary>
    private int _final_map_id = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"final_map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("final_map_id")]
    public int final_map_id
    {
      get { return _final_map_id; }
      set { _final_map_id = value; }
    }
    /// <summary>
    /// The default here is 300, not 0. When timeout_second is 300 it is not written, and a reader
    /// missing field 5 keeps the initializer's 300. Set it to 60 and the field is written and read
    /// back as 60. Changing only the initializer to 600 would make a stored 300 disappear on write
    /// and come back as 600.
    /// </summary>
    private int _timeout_second = (int)300;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"timeout_second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)300)]
    [global::System.Xml.Serialization.XmlAttribute("timeout_second")]
    public int timeout_second
    {
      get { return _timeout_second; }
      set { _timeout_second = value; }
    }
    /// <summary>
    /// guide_status, guide_text and guide_quest_id (tags 6 to 8) are separate fields. Any one can
    /// be present without the others, since each defaults and is omitted on its own.
    /// </summary>
    private int _guide_status = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"guide_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("guide_status")]
    public int guide_status
    {
      get { return _guide_status; }
      set { _guide_status = value; }
    }
    private string _guide_text = "";
    [global::System.Xml.Serialization.XmlAttribute("guide_text")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"guide_text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guide_text
    {
      get { return _guide_text; }
      set { _guide_text = value; }
    }
    private int _guide_quest_id = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"guide_quest_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("guide_quest_id")]
    public int guide_quest_id
    {
      get { return _guide_quest_id; }
      set { _guide_quest_id = value; }
    }
    /// <summary>
    /// multiconfig is an optional PBMultiBoatingConfig, null unless tag 9 was read. Its XmlElement
    /// Order 9 places it after final_pos, which is the only earlier element; the other members are
    /// attributes.
    /// </summary>
    private PBMultiBoatingConfig _multiconfig = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"multiconfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PBMultiBoatingConfig))]
    [global::System.Xml.Serialization.XmlElement("multiconfig", Order=9)]
    public PBMultiBoatingConfig multiconfig
    {
      get { return _multiconfig; }
      set { _multiconfig = value; }
    }
    /// <summary>
    /// fishingConfig keeps a camelCase wire and XML name, unlike its neighbours. Renaming the C#
    /// property alone changes neither the protobuf tag 10 nor the XML element name, but editing
    /// either attribute string would.
    /// </summary>
    private PBFishingConfig _fishingConfig = null;
    [global::System.ComponentModel.DefaultValue(default(PBFishingConfig))]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"fishingConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("fishingConfig", Order=10)]
    public PBFishingConfig fishingConfig
    {
      get { return _fishingConfig; }
      set { _fishingConfig = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFishingConfig")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBFishingConfig")]
  public partial class PBFishingConfig : global::ProtoBuf.IExtensible
  {
    public PBFishingConfig() {}
    
    /// <summary>
    /// sta_anim_id and sta_weapon_sheet_name (tags 1 and 2) form one pair, and loop_anim_id with
    /// loop_weapon_sheet_name (tags 3 and 4) another. The class does not tie the members of a pair
    /// together.
    /// </summary>
    private int _sta_anim_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sta_anim_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("sta_anim_id")]
    public int sta_anim_id
    {
      get { return _sta_anim_id; }
      set { _sta_anim_id = value; }
    }
    /// <summary>
    /// An empty sheet name is omitted on write and reads back as "", the same as a name that was
    /// never set.
    /// </summary>
    private string _sta_weapon_sheet_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sta_weapon_sheet_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("sta_weapon_sheet_name")]
    public string sta_weapon_sheet_name
    {
      get { return _sta_weapon_sheet_name; }
      set { _sta_weapon_sheet_name = value; }
    }
    /// <summary>
    /// loop_anim_id uses TwosComplement like sta_anim_id, so a negative id would cost ten bytes on
    /// the wire.
    /// </summary>
    private int _loop_anim_id = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"loop_anim_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("loop_anim_id")]
    public int loop_anim_id
    {
      get { return _loop_anim_id; }
      set { _loop_anim_id = value; }
    }
    private string _loop_weapon_sheet_name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"loop_weapon_sheet_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("loop_weapon_sheet_name")]
    public string loop_weapon_sheet_name
    {
      get { return _loop_weapon_sheet_name; }
      set { _loop_weapon_sheet_name = value; }
    }
    /// <summary>
    /// Floats use FixedSize, the only protobuf layout for a 32-bit float: four bytes after the tag
    /// whenever written. A once_time of exactly 0.0 equals the default and is not written.
    /// </summary>
    private float _once_time = default(float);
    [global::System.Xml.Serialization.XmlAttribute("once_time")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"once_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float once_time
    {
      get { return _once_time; }
      set { _once_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMultiBoatingConfig")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMultiBoatingConfig")]
  public partial class PBMultiBoatingConfig : global::ProtoBuf.IExtensible
  {
    public PBMultiBoatingConfig() {}
    
    /// <summary>
    /// mount_sheet and mount_speed reuse the names and tags 1 and 2 of PBConfigBoating. Later
    /// fields differ: final_pos is tag 5 here but tag 3 there. The two classes therefore cannot
    /// read each other's bytes even though some fields look alike.
    /// </summary>
    private string _mount_sheet = "";
    [global::System.Xml.Serialization.XmlAttribute("mount_sheet")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mount_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string mount_sheet
    {
      get { return _mount_sheet; }
      set { _mount_sheet = value; }
    }
    private int _mount_speed = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mount_speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("mount_speed")]
    public int mount_speed
    {
      get { return _mount_speed; }
      set { _mount_speed = value; }
    }
    /// <summary>
    /// mapid and limitlv (tags 3 and 4) are plain varint ints. A value of 0 is omitted and reads
    /// back as 0.
    /// </summary>
    private int _mapid = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mapid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("mapid")]
    public int mapid
    {
      get { return _mapid; }
      set { _mapid = value; }
    }
    private int _limitlv = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("limitlv")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"limitlv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int limitlv
    {
      get { return _limitlv; }
      set { _limitlv = value; }
    }
    /// <summary>
    /// final_pos (tag 5) and start_pos (tag 6) are separate optional references, each null until
    /// read. One being present does not imply the other.
    /// </summary>
    private PBTemplateVector2d _final_pos = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"final_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PBTemplateVector2d))]
    [global::System.Xml.Serialization.XmlElement("final_pos", Order=5)]
    public PBTemplateVector2d final_pos
    {
      get { return _final_pos; }
      set { _final_pos = value; }
    }
    private PBTemplateVector2d _start_pos = null;
    [global::System.Xml.Serialization.XmlElement("start_pos", Order=6)]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"start_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PBTemplateVector2d))]
    public PBTemplateVector2d start_pos
    {
      get { return _start_pos; }
      set { _start_pos = value; }
    }
    /// <summary>
    /// collect_sheet and collect_times (tags 7 and 8) default to "" and 0. A config without them
    /// carries neither field on the wire or in XML.
    /// </summary>
    private string _collect_sheet = "";
    [global::System.Xml.Serialization.XmlAttribute("collect_sheet")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"collect_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string collect_sheet
    {
      get { return _collect_sheet; }
      set { _collect_sheet = value; }
    }
    private int _collect_times = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("collect_times")]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"collect_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int collect_times
    {
      get { return _collect_times; }
      set { _collect_times = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigSpanImbattleCreature")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBConfigSpanImbattleCreature")]
  public partial class PBConfigSpanImbattleCreature : global::ProtoBuf.IExtensible
  {
    public PBConfigSpanImbattleCreature() {}
    
    /// <summary>
    /// The only member: a repeated PBConfigSpanImbattleCreatureRank. Entries keep their wire order,
    /// and nothing here sorts them or checks for duplicate battle_result values.
    /// </summary>
    private global::System.Collections.Generic.List<PBConfigSpanImbattleCreatureRank> _rank_info = new global::System.Collections.Generic.List<PBConfigSpanImbattleCreatureRank>();
    [global::ProtoBuf.ProtoMember(1, Name=@"rank_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("rank_info", Order=1)]
    public global::System.Collections.Generic.List<PBConfigSpanImbattleCreatureRank> rank_info
    {
      get { return _rank_info; }
      set { _rank_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigSpanImbattleCreatureRank")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBConfigSpanImbattleCreatureRank")]
  public partial class PBConfigSpanImbattleCreatureRank : global::ProtoBuf.IExtensible
  {
    public PBConfigSpanImbattleCreatureRank() {}
    
    /// <summary>
    /// battle_result is a plain varint int. The default 0 is omitted, so a rank for result 0 and a
    /// rank with no result set look the same once read.
    /// </summary>
    private int _battle_result = default(int);
    [global::System.Xml.Serialization.XmlAttribute("battle_result")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battle_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battle_result
    {
      get { return _battle_result; }
      set { _battle_result = value; }
    }
    /// <summary>
    /// group_name is tag 2. An empty name is not written.
    /// </summary>
    private string _group_name = "";
    [global::System.Xml.Serialization.XmlAttribute("group_name")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"group_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string group_name
    {
      get { return _group_name; }
      set { _group_name = value; }
    }
    /// <summary>
    /// default_vpa, default_vpb and default_vpc are ulong varints of up to ten bytes. They share
    /// DataFormat and default, and 0 is omitted for each.
    /// </summary>
    private ulong _default_vpa = default(ulong);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"default_vpa", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("default_vpa")]
    public ulong default_vpa
    {
      get { return _default_vpa; }
      set { _default_vpa = value; }
    }
    private ulong _default_vpb = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("default_vpb")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"default_vpb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong default_vpb
    {
      get { return _default_vpb; }
      set { _default_vpb = value; }
    }
    private ulong _default_vpc = default(ulong);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"default_vpc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("default_vpc")]
    public ulong default_vpc
    {
      get { return _default_vpc; }
      set { _default_vpc = value; }
    }
    /// <summary>
    /// default_title and valid_title (tags 6 and 7) are independent strings with "" as default.
    /// Neither is checked against the other.
    /// </summary>
    private string _default_title = "";
    [global::System.Xml.Serialization.XmlAttribute("default_title")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"default_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string default_title
    {
      get { return _default_title; }
      set { _default_title = value; }
    }
    private string _valid_title = "";
    [global::System.Xml.Serialization.XmlAttribute("valid_title")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"valid_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string valid_title
    {
      get { return _valid_title; }
      set { _valid_title = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigSpimDg")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBConfigSpimDg")]
  public partial class PBConfigSpimDg : global::ProtoBuf.IExtensible
  {
    public PBConfigSpimDg() {}
    
    /// <summary>
    /// basic, buff and dungeon (tags 1 to 3) are optional nested messages that start null. A config
    /// read without one of them leaves that property null.
    /// </summary>
    private PBConfigSpimBasic _basic = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"basic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PBConfigSpimBasic))]
    [global::System.Xml.Serialization.XmlElement("basic", Order=1)]
    public PBConfigSpimBasic basic
    {
      get { return _basic; }
      set { _basic = value; }
    }
    private PBConfigSpimBuff _buff = null;
    [global::System.Xml.Serialization.XmlElement("buff", Order=2)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PBConfigSpimBuff))]
    public PBConfigSpimBuff buff
    {
      get { return _buff; }
      set { _buff = value; }
    }
    private PBCfgSpimRewardDungeon _dungeon = null;
    [global::System.Xml.Serialization.XmlElement("dungeon", Order=3)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PBCfgSpimRewardDungeon))]
    public PBCfgSpimRewardDungeon dungeon
    {
      get { return _dungeon; }
      set { _dungeon = value; }
    }
    /// <summary>
    /// guilds, guild_members and win_gateways (tags 4 to 6) and guild_leader (tag 9) all use
    /// PBCfgSpimRewardInfo. They are told apart only by tag and XML element name.
    /// </summary>
    private PBCfgSpimRewardInfo _guilds = null;
    [global::System.ComponentModel.DefaultValue(default(PBCfgSpimRewardInfo))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"guilds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("guilds", Order=4)]
    public PBCfgSpimRewardInfo guilds
    {
      get { return _guilds; }
      set { _guilds = value; }
    }
    private PBCfgSpimRewardInfo _guild_members = null;
    [global::System.Xml.Serialization.XmlElement("guild_members", Order=5)]
    [global::System.ComponentModel.DefaultValue(default(PBCfgSpimRewardInfo))]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"guild_members", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PBCfgSpimRewardInfo guild_members
    {
      get { return _guild_members; }
      set { _guild_members = value; }
    }
    private PBCfgSpimRewardInfo _win_gateways = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"win_gateways", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PBCfgSpimRewardInfo))]
    [global::System.Xml.Serialization.XmlElement("win_gateways", Order=6)]
    public PBCfgSpimRewardInfo win_gateways
    {
      get { return _win_gateways; }
      set { _win_gateways = value; }
    }
    /// <summary>
    /// The default is 200. A watching_limit of 200 is not written and an absent field 7 gives 200.
    /// An explicit 0 differs from the default, so it is written and survives.
    /// </summary>
    private int _watching_limit = (int)200;
    [global::System.Xml.Serialization.XmlAttribute("watching_limit")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"watching_limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)200)]
    public int watching_limit
    {
      get { return _watching_limit; }
      set { _watching_limit = value; }
    }
    /// <summary>
    /// guild_leader takes tag 9 and XML Order 9. No member here is bound to tag 8, so a field 8 on
    /// the wire goes to the extension object rather than to a property.
    /// </summary>
    private PBCfgSpimRewardInfo _guild_leader = null;
    [global::System.ComponentModel.DefaultValue(default(PBCfgSpimRewardInfo))]
    [global::System.Xml.Serialization.XmlElement("guild_leader", Order=9)]
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"guild_leader", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PBCfgSpimRewardInfo guild_leader
    {
      get { return _guild_leader; }
      set { _guild_leader = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigSpimBasic")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBConfigSpimBasic")]
  public partial class PBConfigSpimBasic : global::ProtoBuf.IExtensible
  {
    public PBConfigSpimBasic() {}
    
    /// <summary>
    /// coordinate_x and coordinate_y are FixedSize floats, four bytes each when written. A
    /// coordinate of exactly 0.0 is omitted and reads back as 0.0.
    /// </summary>
    private float _coordinate_x = default(float);
    [global::System.Xml.Serialization.XmlAttribute("coordinate_x")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"coordinate_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float coordinate_x
    {
      get { return _coordinate_x; }
      set { _coordinate_x = value; }
    }
    private float _coordinate_y = default(float);
    [global::System.ComponentModel.DefaultValue(default(float))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"coordinate_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.Xml.Serialization.XmlAttribute("coordinate_y")]
    public float coordinate_y
    {
      get { return _coordinate_y; }
      set { _coordinate_y = value; }
    }
    /// <summary>
    /// radius is an int varint. A radius of 0 is the default and is not written.
    /// </summary>
    private int _radius = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"radius", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("radius")]
    public int radius
    {
      get { return _radius; }
      set { _radius = value; }
    }
    /// <summary>
    /// time_unit and score_unit default to 5. Only the value 5 is omitted; 0 is written explicitly,
    /// so both values survive a round trip.
    /// </summary>
    private int _time_unit = (int)5;
    [global::System.ComponentModel.DefaultValue((int)5)]
    [global::System.Xml.Serialization.XmlAttribute("time_unit")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time_unit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int time_unit
    {
      get { return _time_unit; }
      set { _time_unit = value; }
    }
    private int _score_unit = (int)5;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"score_unit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)5)]
    [global::System.Xml.Serialization.XmlAttribute("score_unit")]
    public int score_unit
    {
      get { return _score_unit; }
      set { _score_unit = value; }
    }
    /// <summary>
    /// kill_notice is a string that defaults to "". An empty notice is not written.
    /// </summary>
    private string _kill_notice = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("kill_notice")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"kill_notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string kill_notice
    {
      get { return _kill_notice; }
      set { _kill_notice = value; }
    }
    /// <summary>
    /// win_score defaults to 0, unlike the two unit fields above it, so 0 is the value skipped on
    /// write.
    /// </summary>
    private int _win_score = default(int);
    [global::System.Xml.Serialization.XmlAttribute("win_score")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"win_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int win_score
    {
      get { return _win_score; }
      set { _win_score = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigSpimBuff")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBConfigSpimBuff")]
  public partial class PBConfigSpimBuff : global::ProtoBuf.IExtensible
  {
    public PBConfigSpimBuff() {}
    
    /// <summary>
    /// creature_id is a string here, not an int. A blank id is omitted and reads back as "", not
    /// null.
    /// </summary>
    private string _creature_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"creature_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("creature_id")]
    public string creature_id
    {
      get { return _creature_id; }
      set { _creature_id = value; }
    }
    private string _group_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"group_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("group_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string group_name
    {
      get { return _group_name; }
      set { _group_name = value; }
    }
    /// <summary>
    /// position is repeated tag 3 and starts as an empty list. Entries are kept in wire order, and
    /// no count is enforced.
    /// </summary>
    private global::System.Collections.Generic.List<PBConfigSpimVector> _position = new global::System.Collections.Generic.List<PBConfigSpimVector>();
    [global::System.Xml.Serialization.XmlElement("position", Order=3)]
    [global::ProtoBuf.ProtoMember(3, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBConfigSpimVector> position
    {
      get { return _position; }
      set { _position = value; }
    }
    /// <summary>
    /// buff_ratio defaults to 2.0f and is a four-byte float when written. A value of exactly 2.0f
    /// is omitted and restored from the initializer, while 1.0f or 0.0f is written.
    /// </summary>
    private float _buff_ratio = (float)2;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"buff_ratio", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)2)]
    [global::System.Xml.Serialization.XmlAttribute("buff_ratio")]
    public float buff_ratio
    {
      get { return _buff_ratio; }
      set { _buff_ratio = value; }
    }
    /// <summary>
    /// buff_continue defaults to 20. Storing 20 writes nothing and an absent field 5 gives 20; any
    /// other value, including 0, is written.
    /// </summary>
    private int _buff_continue = (int)20;
    [global::System.Xml.Serialization.XmlAttribute("buff_continue")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"buff_continue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)20)]
    public int buff_continue
    {
      get { return _buff_continue; }
      set { _buff_continue = value; }
    }
    /// <summary>
    /// buff_id and refresh_interval (tags 6 and 7) default to 0 and are omitted at 0, unlike the
    /// two non-zero defaults above.
    /// </summary>
    private int _buff_id = default(int);
    [global::System.Xml.Serialization.XmlAttribute("buff_id")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"buff_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buff_id
    {
      get { return _buff_id; }
      set { _buff_id = value; }
    }
    private int _refresh_interval = default(int);
    [global::System.Xml.Serialization.XmlAttribute("refresh_interval")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"refresh_interval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int refresh_interval
    {
      get { return _refresh_interval; }
      set { _refresh_interval = value; }
    }
    /// <summary>
    /// As in every class above, this store keeps fields with unmapped tags, so a PBConfigSpimBuff
    /// read from a wider schema writes those fields back unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    }
