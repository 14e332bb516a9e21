/*
 * Declares configuration records that only hold values: guild manor settings, damage-based
 * rewards, and liveness scoring and reward tables, each a set of private fields behind public
 * get/set properties with no logic. PBGuildManorCfg nests PBGuildInvade (two lists of
 * PBGuildInvadeNpc) and PBGuildManorStatue, PBGuildDamageRewardCfg holds ranked
 * PBMaxDamageRewardCfg entries, and PBGuildLivenessCfg gathers the salary, donation, activity,
 * wild boss (with ranked PBMaxDmgLiveness entries) and PBLivenessRewardCfg pieces. XmlSerializer
 * reads and writes every public property, but protobuf-net handles only the few members tagged
 * with ProtoMember, numbered per type. Each instance keeps its own protobuf extension store, and
 * no call order is required.
 */
namespace ZentaRix
{
  /// <summary>
  /// Single entry placed in either list of PBGuildInvade; it has no ProtoMember tag, so its name
  /// travels only through XmlSerializer.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PBGuildInvadeNpc")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBGuildInvadeNpc")]
  public class PBGuildInvadeNpc : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// The string.Empty initializer matches DefaultValue(""), so XmlSerializer leaves an empty name
    /// out, and reading an element without the attribute keeps the empty string rather than null.
    /// </summary>
    private string _invade_group_name = string.Empty;
    [global::System.Xml.Serialization.XmlAttribute("invade_group_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string invade_group_name
    {
      get { return _invade_group_name; }
      set { _invade_group_name = value; }
    }
    /// <summary>
    /// Holds any protobuf fields that protobuf-net reads but this contract does not declare, so
    /// they can be written back out unchanged; it stays null until something asks for it to be
    /// created.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, reachable only through IExtensible, which is how
    /// protobuf-net calls it. The field is passed by ref so the helper can store a new extension
    /// object when createIfMissing is true; with false it returns the current value, which may be
    /// null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Groups two lists of the same entry type under separate element names, so one type can describe
  /// both sets.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"PBGuildInvade")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBGuildInvade")]
  public class PBGuildInvade : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// XmlElement on a List flattens it: each entry becomes a sibling element named invade_npc with
    /// no wrapper, so two entries produce two invade_npc elements. The list starts empty, so the
    /// getter returns null only if a caller assigns null.
    /// </summary>
    private global::System.Collections.Generic.List<PBGuildInvadeNpc> _invade_npc = new global::System.Collections.Generic.List<PBGuildInvadeNpc>();
    /// <summary>
    /// Once any element of a type carries Order, XmlSerializer requires every element of that type
    /// to carry one, so a new list or nested object added here needs its own Order value.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement("invade_npc", Order=1)]
    public global::System.Collections.Generic.List<PBGuildInvadeNpc> invade_npc
    {
      get { return _invade_npc; }
      set { _invade_npc = value; }
    }
    /// <summary>
    /// Order=2 places all invade_npc_list elements after all invade_npc elements on write, since
    /// XmlSerializer emits elements by ascending Order.
    /// </summary>
    private global::System.Collections.Generic.List<PBGuildInvadeNpc> _invade_npc_list = new global::System.Collections.Generic.List<PBGuildInvadeNpc>();
    [global::System.Xml.Serialization.XmlElement("invade_npc_list", Order=2)]
    public global::System.Collections.Generic.List<PBGuildInvadeNpc> invade_npc_list
    {
      get { return _invade_npc_list; }
      set { _invade_npc_list = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Manor settings: scalar values as XML attributes, plus fire lists and the optional invade and
  /// statue blocks as child elements. Only dungeon_sheet and map_id are tagged for protobuf, as
  /// fields 1 and 2.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"PBGuildManorCfg")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBGuildManorCfg")]
  public class PBGuildManorCfg : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// DataFormat.Default writes a string as a length-prefixed UTF-8 field. With IsRequired false,
    /// protobuf-net skips writing a value equal to its default, so an empty sheet costs no bytes
    /// and reads back as the initializer value.
    /// </summary>
    private string _dungeon_sheet = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dungeon_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("dungeon_sheet")]
    [global::System.ComponentModel.DefaultValue("")]
    public string dungeon_sheet
    {
      get { return _dungeon_sheet; }
      set { _dungeon_sheet = value; }
    }
    /// <summary>
    /// ZigZag interleaves signs so small negatives stay short: -1 encodes as 1, 1 as 2 and 300 as
    /// 600, which takes two varint bytes. Changing DataFormat changes the wire bytes, so data
    /// written under the old format would read back wrong.
    /// </summary>
    private int _map_id;
    [global::System.Xml.Serialization.XmlAttribute("map_id")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
    /// <summary>
    /// posx and posy have no protobuf tag; they travel only as XML attributes, and 0 is left out
    /// because it equals DefaultValue.
    /// </summary>
    private int _posx;
    [global::System.Xml.Serialization.XmlAttribute("posx")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int posx
    {
      get { return _posx; }
      set { _posx = value; }
    }
    private int _posy;
    [global::System.Xml.Serialization.XmlAttribute("posy")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int posy
    {
      get { return _posy; }
      set { _posy = value; }
    }
    private int _fire_open_count;
    [global::System.Xml.Serialization.XmlAttribute("fire_open_count")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fire_open_count
    {
      get { return _fire_open_count; }
      set { _fire_open_count = value; }
    }
    private int _fire_exist_time;
    [global::System.Xml.Serialization.XmlAttribute("fire_exist_time")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fire_exist_time
    {
      get { return _fire_exist_time; }
      set { _fire_exist_time = value; }
    }
    /// <summary>
    /// Order values need only be ascending, not consecutive, so 10 through 13 here put this list
    /// first among the child elements. Attributes always sit in the start tag, ahead of every
    /// element.
    /// </summary>
    private global::System.Collections.Generic.List<PBGuildFireBuffExp> _fire_buff_exp_list = new global::System.Collections.Generic.List<PBGuildFireBuffExp>();
    [global::System.Xml.Serialization.XmlElement("fire_buff_exp_list", Order=10)]
    public global::System.Collections.Generic.List<PBGuildFireBuffExp> fire_buff_exp_list
    {
      get { return _fire_buff_exp_list; }
      set { _fire_buff_exp_list = value; }
    }
    private int _fire_exp_interval;
    [global::System.Xml.Serialization.XmlAttribute("fire_exp_interval")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fire_exp_interval
    {
      get { return _fire_exp_interval; }
      set { _fire_exp_interval = value; }
    }
    private string _fire_exp_sheet = string.Empty;
    [global::System.Xml.Serialization.XmlAttribute("fire_exp_sheet")]
    [global::System.ComponentModel.DefaultValue("")]
    public string fire_exp_sheet
    {
      get { return _fire_exp_sheet; }
      set { _fire_exp_sheet = value; }
    }
    private int _fire_maxexp_count;
    [global::System.Xml.Serialization.XmlAttribute("fire_maxexp_count")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fire_maxexp_count
    {
      get { return _fire_maxexp_count; }
      set { _fire_maxexp_count = value; }
    }
    /// <summary>
    /// Written after every fire_buff_exp_list element because of Order=11; entries keep document
    /// order on read.
    /// </summary>
    private global::System.Collections.Generic.List<PBGuildFireRef> _fire_ref_info = new global::System.Collections.Generic.List<PBGuildFireRef>();
    [global::System.Xml.Serialization.XmlElement("fire_ref_info", Order=11)]
    public global::System.Collections.Generic.List<PBGuildFireRef> fire_ref_info
    {
      get { return _fire_ref_info; }
      set { _fire_ref_info = value; }
    }

    /// <summary>
    /// Starts null, and a null value writes no element, so a config without an invade_info element
    /// leaves this null; callers must check before reaching invade_npc or invade_npc_list.
    /// </summary>
    private PBGuildInvade _invade_info = null;
    [global::System.Xml.Serialization.XmlElement("invade_info", Order=12)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBGuildInvade invade_info
    {
      get { return _invade_info; }
      set { _invade_info = value; }
    }
    /// <summary>
    /// Also null unless the XML holds a statue_info element, so readers must test it before use.
    /// </summary>
    private PBGuildManorStatue _statue_info = null;
    [global::System.Xml.Serialization.XmlElement("statue_info", Order=13)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBGuildManorStatue statue_info
    {
      get { return _statue_info; }
      set { _statue_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Statue block: two names and three unsigned 64-bit values, all stored as XML attributes with no
  /// protobuf tags.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"PBGuildManorStatue")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBGuildManorStatue")]
  public class PBGuildManorStatue : global::ProtoBuf.IExtensible
  {

    private string _group_name = string.Empty;
    [global::System.Xml.Serialization.XmlAttribute("group_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string group_name
    {
      get { return _group_name; }
      set { _group_name = value; }
    }
    private string _sheet_name = string.Empty;
    [global::System.Xml.Serialization.XmlAttribute("sheet_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string sheet_name
    {
      get { return _sheet_name; }
      set { _sheet_name = value; }
    }
    /// <summary>
    /// ulong is written as decimal text, from 0 up to 18446744073709551615. A value of 0 equals
    /// DefaultValue, so the attribute is left out and reading keeps 0.
    /// </summary>
    private ulong _default_vpa;
    [global::System.Xml.Serialization.XmlAttribute("default_vpa")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong default_vpa
    {
      get { return _default_vpa; }
      set { _default_vpa = value; }
    }
    private ulong _default_vpb;
    [global::System.Xml.Serialization.XmlAttribute("default_vpb")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong default_vpb
    {
      get { return _default_vpb; }
      set { _default_vpb = value; }
    }
    private ulong _default_vpc;
    [global::System.Xml.Serialization.XmlAttribute("default_vpc")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong default_vpc
    {
      get { return _default_vpc; }
      set { _default_vpc = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs a rank with its reward list; rank is the only member with a protobuf tag (field 1,
  /// ZigZag).
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"PBMaxDamageRewardCfg")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMaxDamageRewardCfg")]
  public class PBMaxDamageRewardCfg : global::ProtoBuf.IExtensible
  {

    private int _rank;
    [global::System.Xml.Serialization.XmlAttribute("rank")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    /// <summary>
    /// Stays null when the element is absent, so callers must handle a rank entry that has no
    /// rewards.
    /// </summary>
    private PBTemplateItemQuantityList _reward_list = null;
    [global::System.Xml.Serialization.XmlElement("reward_list", Order=2)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBTemplateItemQuantityList reward_list
    {
      get { return _reward_list; }
      set { _reward_list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reward rules: ranked entries, a last hit reward, daily counts and two creature name lists.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"PBGuildDamageRewardCfg")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBGuildDamageRewardCfg")]
  public class PBGuildDamageRewardCfg : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Nothing here sorts the entries or checks that ranks are unique; they keep the order they
    /// have in the document, and duplicate ranks stay as separate entries.
    /// </summary>
    private global::System.Collections.Generic.List<PBMaxDamageRewardCfg> _max_damage_reward = new global::System.Collections.Generic.List<PBMaxDamageRewardCfg>();
    [global::System.Xml.Serialization.XmlElement("max_damage_reward", Order=1)]
    public global::System.Collections.Generic.List<PBMaxDamageRewardCfg> max_damage_reward
    {
      get { return _max_damage_reward; }
      set { _max_damage_reward = value; }
    }
    /// <summary>
    /// Null when no last_hit_reward element is present, so it must be checked before use.
    /// </summary>
    private PBTemplateItemQuantityList _last_hit_reward = null;
    [global::System.Xml.Serialization.XmlElement("last_hit_reward", Order=2)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBTemplateItemQuantityList last_hit_reward
    {
      get { return _last_hit_reward; }
      set { _last_hit_reward = value; }
    }
    /// <summary>
    /// Both daily counts default to 0, which XmlSerializer leaves out on write and restores from
    /// the initializer on read.
    /// </summary>
    private int _max_damage_reward_everyday_cnt;
    [global::System.Xml.Serialization.XmlAttribute("max_damage_reward_everyday_cnt")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_damage_reward_everyday_cnt
    {
      get { return _max_damage_reward_everyday_cnt; }
      set { _max_damage_reward_everyday_cnt = value; }
    }
    private int _last_hit_reward_everyday_cnt;
    [global::System.Xml.Serialization.XmlAttribute("last_hit_reward_everyday_cnt")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int last_hit_reward_everyday_cnt
    {
      get { return _last_hit_reward_everyday_cnt; }
      set { _last_hit_reward_everyday_cnt = value; }
    }
    /// <summary>
    /// For a List&lt;string&gt;, each string becomes its own element whose text is the value, so
    /// two names give two max_damage_reward_creature_list elements; an empty list writes nothing.
    /// </summary>
    private global::System.Collections.Generic.List<string> _max_damage_reward_creature_list = new global::System.Collections.Generic.List<string>();
    [global::System.Xml.Serialization.XmlElement("max_damage_reward_creature_list", Order=5)]
    public global::System.Collections.Generic.List<string> max_damage_reward_creature_list
    {
      get { return _max_damage_reward_creature_list; }
      set { _max_damage_reward_creature_list = value; }
    }
    private global::System.Collections.Generic.List<string> _last_hit_reward_creature_list = new global::System.Collections.Generic.List<string>();
    [global::System.Xml.Serialization.XmlElement("last_hit_reward_creature_list", Order=6)]
    public global::System.Collections.Generic.List<string> last_hit_reward_creature_list
    {
      get { return _last_hit_reward_creature_list; }
      set { _last_hit_reward_creature_list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One reward tier: id and liveness are tagged for protobuf as fields 1 and 2, while
  /// bg_srite_name and reward_list travel only through XML.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"PBLivenessReward")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBLivenessReward")]
  public class PBLivenessReward : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// TwosComplement on a uint writes a plain varint: 5 takes one byte and 200 takes two, because
    /// only values below 128 fit in one.
    /// </summary>
    private uint _id;
    [global::System.Xml.Serialization.XmlAttribute("id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// ZigZag again, so a negative threshold such as -2 encodes as 3 in a single byte.
    /// </summary>
    private int _liveness;
    [global::System.Xml.Serialization.XmlAttribute("liveness")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"liveness", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int liveness
    {
      get { return _liveness; }
      set { _liveness = value; }
    }
    private string _bg_srite_name = string.Empty;
    [global::System.Xml.Serialization.XmlAttribute("bg_srite_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string bg_srite_name
    {
      get { return _bg_srite_name; }
      set { _bg_srite_name = value; }
    }
    /// <summary>
    /// Order=4 only matters relative to other elements of this type; the XML attributes above need
    /// no Order.
    /// </summary>
    private PBTemplateItemQuantityList _reward_list = null;
    [global::System.Xml.Serialization.XmlElement("reward_list", Order=4)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBTemplateItemQuantityList reward_list
    {
      get { return _reward_list; }
      set { _reward_list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds a maximum value and the list of reward tiers; entries keep document order.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"PBLivenessRewardCfg")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBLivenessRewardCfg")]
  public class PBLivenessRewardCfg : global::ProtoBuf.IExtensible
  {

    private int _max_liveness;
    [global::System.Xml.Serialization.XmlAttribute("max_liveness")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_liveness
    {
      get { return _max_liveness; }
      set { _max_liveness = value; }
    }
    /// <summary>
    /// Each tier is written as its own reward element with no wrapper; the list starts empty, never
    /// null.
    /// </summary>
    private global::System.Collections.Generic.List<PBLivenessReward> _reward = new global::System.Collections.Generic.List<PBLivenessReward>();
    [global::System.Xml.Serialization.XmlElement("reward", Order=2)]
    public global::System.Collections.Generic.List<PBLivenessReward> reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two integer limits, carried only as XML attributes; both are 0 when absent.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"PBSalaryLivenessCfg")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBSalaryLivenessCfg")]
  public class PBSalaryLivenessCfg : global::ProtoBuf.IExtensible
  {

    private int _per_liveness;
    [global::System.Xml.Serialization.XmlAttribute("per_liveness")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int per_liveness
    {
      get { return _per_liveness; }
      set { _per_liveness = value; }
    }
    private int _max_liveness_per_day;
    [global::System.Xml.Serialization.XmlAttribute("max_liveness_per_day")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_liveness_per_day
    {
      get { return _max_liveness_per_day; }
      set { _max_liveness_per_day = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same two limits as the salary block plus add_liveness_cnt, all XML attributes defaulting to 0.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"PBDonationLivenessCfg")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBDonationLivenessCfg")]
  public class PBDonationLivenessCfg : global::ProtoBuf.IExtensible
  {

    private int _per_liveness;
    [global::System.Xml.Serialization.XmlAttribute("per_liveness")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int per_liveness
    {
      get { return _per_liveness; }
      set { _per_liveness = value; }
    }
    private int _max_liveness_per_day;
    [global::System.Xml.Serialization.XmlAttribute("max_liveness_per_day")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_liveness_per_day
    {
      get { return _max_liveness_per_day; }
      set { _max_liveness_per_day = value; }
    }
    private int _add_liveness_cnt;
    [global::System.Xml.Serialization.XmlAttribute("add_liveness_cnt")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int add_liveness_cnt
    {
      get { return _add_liveness_cnt; }
      set { _add_liveness_cnt = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Per-dungeon entry: dungeon_id is protobuf field 1, and the two limits are XML only.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"PBActivityLivenessCfg")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBActivityLivenessCfg")]
  public class PBActivityLivenessCfg : global::ProtoBuf.IExtensible
  {

    private string _dungeon_id = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("dungeon_id")]
    [global::System.ComponentModel.DefaultValue("")]
    public string dungeon_id
    {
      get { return _dungeon_id; }
      set { _dungeon_id = value; }
    }
    private int _per_liveness;
    [global::System.Xml.Serialization.XmlAttribute("per_liveness")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int per_liveness
    {
      get { return _per_liveness; }
      set { _per_liveness = value; }
    }
    private int _max_liveness_per_day;
    [global::System.Xml.Serialization.XmlAttribute("max_liveness_per_day")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_liveness_per_day
    {
      get { return _max_liveness_per_day; }
      set { _max_liveness_per_day = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Per-creature entry: a creature name, a ranked list of PBMaxDmgLiveness values, and caps for
  /// the ranked and last hit amounts.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"PBWildBossLivenessCfg")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBWildBossLivenessCfg")]
  public class PBWildBossLivenessCfg : global::ProtoBuf.IExtensible
  {

    private string _creature_id = string.Empty;
    [global::System.Xml.Serialization.XmlAttribute("creature_id")]
    [global::System.ComponentModel.DefaultValue("")]
    public string creature_id
    {
      get { return _creature_id; }
      set { _creature_id = value; }
    }
    /// <summary>
    /// Ranked entries keep document order and are not checked for duplicate or missing ranks; an
    /// empty list writes no elements.
    /// </summary>
    private global::System.Collections.Generic.List<PBMaxDmgLiveness> _max_damage_liveness_cfg = new global::System.Collections.Generic.List<PBMaxDmgLiveness>();
    [global::System.Xml.Serialization.XmlElement("max_damage_liveness_cfg", Order=2)]
    public global::System.Collections.Generic.List<PBMaxDmgLiveness> max_damage_liveness_cfg
    {
      get { return _max_damage_liveness_cfg; }
      set { _max_damage_liveness_cfg = value; }
    }

    /// <summary>
    /// Integer caps, XML attributes only, each 0 when the attribute is missing.
    /// </summary>
    private int _max_max_damage_liveness_per_day;
    [global::System.Xml.Serialization.XmlAttribute("max_max_damage_liveness_per_day")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_max_damage_liveness_per_day
    {
      get { return _max_max_damage_liveness_per_day; }
      set { _max_max_damage_liveness_per_day = value; }
    }
    private int _last_hit_liveness;
    [global::System.Xml.Serialization.XmlAttribute("last_hit_liveness")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int last_hit_liveness
    {
      get { return _last_hit_liveness; }
      set { _last_hit_liveness = value; }
    }
    private int _max_last_hit_liveness;
    [global::System.Xml.Serialization.XmlAttribute("max_last_hit_liveness")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_last_hit_liveness
    {
      get { return _max_last_hit_liveness; }
      set { _max_last_hit_liveness = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One rank and its amount; rank is protobuf field 1 in ZigZag, and max_damage_liveness is XML
  /// only.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"PBMaxDmgLiveness")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMaxDmgLiveness")]
  public class PBMaxDmgLiveness : global::ProtoBuf.IExtensible
  {

    private int _rank;
    [global::System.Xml.Serialization.XmlAttribute("rank")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private int _max_damage_liveness;
    [global::System.Xml.Serialization.XmlAttribute("max_damage_liveness")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_damage_liveness
    {
      get { return _max_damage_liveness; }
      set { _max_damage_liveness = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Top-level liveness record: scalar limits as attributes, and the salary, donation, activity,
  /// boss and reward parts as child elements in Order 2 to 6.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"PBGuildLivenessCfg")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBGuildLivenessCfg")]
  public class PBGuildLivenessCfg : global::ProtoBuf.IExtensible
  {

    private int _player_min_liveness;
    [global::System.Xml.Serialization.XmlAttribute("player_min_liveness")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int player_min_liveness
    {
      get { return _player_min_liveness; }
      set { _player_min_liveness = value; }
    }
    /// <summary>
    /// salary_liveness, donation_liveness and liveness_reward start null and stay null when their
    /// elements are missing, so each needs a null check.
    /// </summary>
    private PBSalaryLivenessCfg _salary_liveness = null;
    [global::System.Xml.Serialization.XmlElement("salary_liveness", Order=2)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBSalaryLivenessCfg salary_liveness
    {
      get { return _salary_liveness; }
      set { _salary_liveness = value; }
    }
    private PBDonationLivenessCfg _donation_liveness = null;
    [global::System.Xml.Serialization.XmlElement("donation_liveness", Order=3)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBDonationLivenessCfg donation_liveness
    {
      get { return _donation_liveness; }
      set { _donation_liveness = value; }
    }
    /// <summary>
    /// activity_liveness and boss_liveness start empty; each entry is written as a repeated element
    /// with no wrapper.
    /// </summary>
    private global::System.Collections.Generic.List<PBActivityLivenessCfg> _activity_liveness = new global::System.Collections.Generic.List<PBActivityLivenessCfg>();
    [global::System.Xml.Serialization.XmlElement("activity_liveness", Order=4)]
    public global::System.Collections.Generic.List<PBActivityLivenessCfg> activity_liveness
    {
      get { return _activity_liveness; }
      set { _activity_liveness = value; }
    }
    private global::System.Collections.Generic.List<PBWildBossLivenessCfg> _boss_liveness = new global::System.Collections.Generic.List<PBWildBossLivenessCfg>();
    [global::System.Xml.Serialization.XmlElement("boss_liveness", Order=5)]
    public global::System.Collections.Generic.List<PBWildBossLivenessCfg> boss_liveness
    {
      get { return _boss_liveness; }
      set { _boss_liveness = value; }
    }
    private PBLivenessRewardCfg _liveness_reward = null;
    [global::System.Xml.Serialization.XmlElement("liveness_reward", Order=6)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBLivenessRewardCfg liveness_reward
    {
      get { return _liveness_reward; }
      set { _liveness_reward = value; }
    }
    /// <summary>
    /// Both values default to 0, and these are plain XML attributes with no protobuf tag.
    /// </summary>
    private int _max_all_boss_liveness;
    [global::System.Xml.Serialization.XmlAttribute("max_all_boss_liveness")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_all_boss_liveness
    {
      get { return _max_all_boss_liveness; }
      set { _max_all_boss_liveness = value; }
    }
    private int _guild_fire_liveness;
    [global::System.Xml.Serialization.XmlAttribute("guild_fire_liveness")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guild_fire_liveness
    {
      get { return _guild_fire_liveness; }
      set { _guild_fire_liveness = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds one integer whose default is 10 rather than 0.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"PBBaseInfo")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBBaseInfo")]
  public class PBBaseInfo : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// The initializer and DefaultValue must stay equal: a value of 10 is not written, and reading
    /// XML without the attribute keeps the initializer, so 10 comes back. If only one of them
    /// changed, an omitted 10 would read back as the other number.
    /// </summary>
    private int _draw_reward_ub_cost = (int)10;
    [global::System.Xml.Serialization.XmlAttribute("draw_reward_ub_cost")]
    [global::System.ComponentModel.DefaultValue((int)10)]
    public int draw_reward_ub_cost
    {
      get { return _draw_reward_ub_cost; }
      set { _draw_reward_ub_cost = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single integer condition, carried only as an XML attribute and 0 when absent.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"PBGiveBackCond")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBGiveBackCond")]
  public class PBGiveBackCond : global::ProtoBuf.IExtensible
  {

    private int _max_killed;
    [global::System.Xml.Serialization.XmlAttribute("max_killed")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_killed
    {
      get { return _max_killed; }
      set { _max_killed = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
