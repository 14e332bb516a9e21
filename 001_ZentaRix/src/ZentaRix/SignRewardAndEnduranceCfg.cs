/*
 * Declares the data shapes for sign-in, reward, energy and item endurance settings, read and
 * written as XML through XmlSerializer and as protocol buffers through protobuf-net.
 * PBSignBaseConfig and PBItemEnduranceCfg are the roots and hold nested sections. Those sections
 * hold lists of reward or cost entries, and Item is the shared leaf for reward goods. The classes
 * hold no logic: every property only wraps a field, so validation, lookup by id and the ordering
 * of entries are left to whatever reads them. Each class keeps a private extension object for
 * protocol buffer fields it does not declare.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using global::System.ComponentModel;
using System.Xml.Serialization;
namespace ZentaRix
{
  /// <summary>
  /// Root of the sign-in and reward settings. In the binary form each section's tag is its
  /// XmlElement Order.
  /// </summary>
  [Serializable, XmlType(TypeName="PBSignBaseConfig"), ProtoContract(Name=@"PBSignBaseConfig")]
  public class PBSignBaseConfig : IExtensible
  {
    /// <summary>
    /// All five sections start null and stay null when the input lacks them, so code that reads
    /// this root must null-check each section before using it.
    /// </summary>
    private ZentaRix.PBNewerSign _newsign_list = null;
    private ZentaRix.PBMonthSign _monthsign_list = null;
    private ZentaRix.PBLevelReward _levelreward_list = null;
    private ZentaRix.PBOnlineReward _onlinereward_list = null;
    private ZentaRix.PBAddEnergyList _add_energy_list = null;
    /// <summary>
    /// DefaultValue(null) lets XmlSerializer leave the element out while the section is null.
    /// XmlSerializer rejects a type where only some element members set Order, so a new section
    /// added here needs an Order too.
    /// </summary>
    [XmlElement("newsign_list", Order = 1), DefaultValue(null)]
    public ZentaRix.PBNewerSign newsign_list
    {
      get { return _newsign_list; }
      set { _newsign_list = value; }
    }
    [XmlElement("monthsign_list", Order = 2), DefaultValue(null)]
    public ZentaRix.PBMonthSign monthsign_list
    {
      get { return _monthsign_list; }
      set { _monthsign_list = value; }
    }
    [XmlElement("levelreward_list", Order = 3), DefaultValue(null)]
    public ZentaRix.PBLevelReward levelreward_list
    {
      get { return _levelreward_list; }
      set { _levelreward_list = value; }
    }
    [XmlElement("onlinereward_list", Order = 4), DefaultValue(null)]
    public ZentaRix.PBOnlineReward onlinereward_list
    {
      get { return _onlinereward_list; }
      set { _onlinereward_list = value; }
    }
    [XmlElement("add_energy_list", Order = 5), DefaultValue(null)]
    public ZentaRix.PBAddEnergyList add_energy_list
    {
      get { return _add_energy_list; }
      set { _add_energy_list = value; }
    }
    /// <summary>
    /// Created lazily by protobuf-net to hold fields this contract does not declare, so they
    /// survive a read and a later write; it stays null until something asks for it with
    /// createIfMissing set.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// With createIfMissing false this returns the current object, which may be null, and allocates
    /// nothing.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Sign-in section with a name, a list of rewards keyed by id, and string references named
  /// atlas_name, sprite_name, sheet and avaterSheetName. Only name carries a ProtoMember tag; the
  /// list and the four strings carry only Xml attributes.
  /// </summary>
  [Serializable, XmlType(TypeName="PBNewerSign"), ProtoContract(Name=@"PBNewerSign")]
  public class PBNewerSign : IExtensible
  {
    /// <summary>
    /// Each string here starts as an empty string with a matching DefaultValue. A missing XML
    /// attribute therefore reads back as an empty string, and an empty string is left out on write.
    /// </summary>
    private string _name = "";
    [XmlAttribute("name"), ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Starts as an empty list rather than null, so callers can loop or add without a null check.
    /// Both serializers add the entries they read to this existing list.
    /// </summary>
    private List<ZentaRix.PBNewersignReward> _newsign_reward = new List<ZentaRix.PBNewersignReward>();

    /// <summary>
    /// XmlElement on a list writes each entry as its own newsign_reward child with no wrapping
    /// element, so an empty list writes nothing. Entries keep document order, and duplicates are
    /// kept.
    /// </summary>
    [XmlElement("newsign_reward", Order = 2)]
    public List<ZentaRix.PBNewersignReward> newsign_reward
    {
      get { return _newsign_reward; }
      set { _newsign_reward = value; }
    }

    private string _atlas_name = "";
    [XmlAttribute("atlas_name"), DefaultValue("")]
    public string atlas_name
    {
      get { return _atlas_name; }
      set { _atlas_name = value; }
    }
    private string _sprite_name = "";
    [XmlAttribute("sprite_name"), DefaultValue("")]
    public string sprite_name
    {
      get { return _sprite_name; }
      set { _sprite_name = value; }
    }
    private string _sheet = "";
    [XmlAttribute("sheet"), DefaultValue("")]
    public string sheet
    {
      get { return _sheet; }
      set { _sheet = value; }
    }
    private string _avaterSheetName = "";
    [XmlAttribute("avaterSheetName"), DefaultValue("")]
    public string avaterSheetName
    {
      get { return _avaterSheetName; }
      set { _avaterSheetName = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One reward step keyed by id. Nothing in the class checks that ids are unique, contiguous or
  /// sorted.
  /// </summary>
  [Serializable, XmlType(TypeName="PBNewersignReward"), ProtoContract(Name=@"PBNewersignReward")]
  public class PBNewersignReward : IExtensible
  {
    /// <summary>
    /// Because DefaultValue is 0, an id of 0 is not written. On read it cannot be told apart from a
    /// missing id.
    /// </summary>
    private int _id = default(int);
    [XmlAttribute("id"), DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private List<Item> _item_list = new List<Item>();

    /// <summary>
    /// In XML each Item becomes a repeated item_list child. In protocol buffers each becomes a
    /// repeated nested message under tag 2.
    /// </summary>
    [XmlElement("item_list", Order = 2)]
    [ProtoMember(2, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Item> item_list
    {
      get { return _item_list; }
      set { _item_list = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Monthly sign-in section. Every scalar member carries a ProtoMember tag from 1 to 9. The one
  /// member without a tag is the reward list at Order 4, which has only an XmlElement mapping.
  /// </summary>
  [Serializable, XmlType(TypeName="PBMonthSign"), ProtoContract(Name=@"PBMonthSign")]
  public class PBMonthSign : IExtensible
  {
    private string _name = "";
    [XmlAttribute("name"), ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _cost_sheet = "";
    [XmlAttribute("cost_sheet"), ProtoMember(2, IsRequired = false, Name=@"cost_sheet", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string cost_sheet
    {
      get { return _cost_sheet; }
      set { _cost_sheet = value; }
    }
    /// <summary>
    /// Uses the plain varint format, unlike the ZigZag ints elsewhere in this file. A value of 0
    /// equals its DefaultValue and is not written.
    /// </summary>
    private int _cost_num = default(int);
    [XmlAttribute("cost_num"), ProtoMember(3, IsRequired = false, Name=@"cost_num", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(int))]
    public int cost_num
    {
      get { return _cost_num; }
      set { _cost_num = value; }
    }
    /// <summary>
    /// Same list rule as the other sections: it starts empty, read entries are appended in document
    /// order, and each entry is a separate monthsign_reward element.
    /// </summary>
    private List<ZentaRix.PBMonthsignReward> _monthsign_reward = new List<ZentaRix.PBMonthsignReward>();

    [XmlElement("monthsign_reward", Order = 4)]
    public List<ZentaRix.PBMonthsignReward> monthsign_reward
    {
      get { return _monthsign_reward; }
      set { _monthsign_reward = value; }
    }

    /// <summary>
    /// The four sprite strings that follow are stored exactly as given. Nothing here checks them
    /// against any atlas or sheet.
    /// </summary>
    private string _buqian_sprite = "";
    [XmlAttribute("buqian_sprite"), ProtoMember(5, IsRequired = false, Name=@"buqian_sprite", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string buqian_sprite
    {
      get { return _buqian_sprite; }
      set { _buqian_sprite = value; }
    }
    private string _lingqu_sprite = "";
    [XmlAttribute("lingqu_sprite"), ProtoMember(6, IsRequired = false, Name=@"lingqu_sprite", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string lingqu_sprite
    {
      get { return _lingqu_sprite; }
      set { _lingqu_sprite = value; }
    }
    private string _vip_sprite = "";
    [XmlAttribute("vip_sprite"), ProtoMember(7, IsRequired = false, Name=@"vip_sprite", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string vip_sprite
    {
      get { return _vip_sprite; }
      set { _vip_sprite = value; }
    }
    private string _daytag_sprite = "";
    [XmlAttribute("daytag_sprite"), ProtoMember(8, IsRequired = false, Name=@"daytag_sprite", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string daytag_sprite
    {
      get { return _daytag_sprite; }
      set { _daytag_sprite = value; }
    }
    private string _avaterSheetName = "";
    [XmlAttribute("avaterSheetName"), ProtoMember(9, IsRequired = false, Name=@"avaterSheetName", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string avaterSheetName
    {
      get { return _avaterSheetName; }
      set { _avaterSheetName = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One monthly entry. Every member carries a ProtoMember tag, numbered 1 to 6 in declaration
  /// order.
  /// </summary>
  [Serializable, XmlType(TypeName="PBMonthsignReward"), ProtoContract(Name=@"PBMonthsignReward")]
  public class PBMonthsignReward : IExtensible
  {
    private int _id = default(int);
    [XmlAttribute("id"), ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Defaults to an empty string, so an entry with no sheet attribute reads back with an empty
    /// sheet, not null.
    /// </summary>
    private string _sheet = "";
    [XmlAttribute("sheet"), ProtoMember(2, IsRequired = false, Name=@"sheet", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string sheet
    {
      get { return _sheet; }
      set { _sheet = value; }
    }
    private int _vip = default(int);
    [XmlAttribute("vip"), ProtoMember(3, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(int))]
    public int vip
    {
      get { return _vip; }
      set { _vip = value; }
    }
    private int _times = default(int);
    [XmlAttribute("times"), ProtoMember(4, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(int))]
    public int times
    {
      get { return _times; }
      set { _times = value; }
    }
    private int _quantity = default(int);
    [XmlAttribute("quantity"), ProtoMember(5, IsRequired = false, Name=@"quantity", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(int))]
    public int quantity
    {
      get { return _quantity; }
      set { _quantity = value; }
    }
    /// <summary>
    /// In XML, XmlConvert accepts true, false, 1 or 0 for this attribute. False equals the default
    /// and is not written.
    /// </summary>
    private bool _isdaytag = default(bool);
    [XmlAttribute("isdaytag"), ProtoMember(6, IsRequired = false, Name=@"isdaytag", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool))]
    public bool isdaytag
    {
      get { return _isdaytag; }
      set { _isdaytag = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Level reward section. Only name is tagged for protocol buffers; the list and avaterSheetName
  /// carry only Xml attributes.
  /// </summary>
  [Serializable, XmlType(TypeName="PBLevelReward"), ProtoContract(Name=@"PBLevelReward")]
  public class PBLevelReward : IExtensible
  {
    private string _name = "";
    [XmlAttribute("name"), ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private List<ZentaRix.PBLevelRewardList> _levelreward_list = new List<ZentaRix.PBLevelRewardList>();

    [XmlElement("levelreward_list", Order = 2)]
    public List<ZentaRix.PBLevelRewardList> levelreward_list
    {
      get { return _levelreward_list; }
      set { _levelreward_list = value; }
    }

    private string _avaterSheetName = "";
    [XmlAttribute("avaterSheetName"), DefaultValue("")]
    public string avaterSheetName
    {
      get { return _avaterSheetName; }
      set { _avaterSheetName = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One level threshold and its items. id has no ProtoMember, so the declared tags start at 2 with
  /// level.
  /// </summary>
  [Serializable, XmlType(TypeName="PBLevelRewardList"), ProtoContract(Name=@"PBLevelRewardList")]
  public class PBLevelRewardList : IExtensible
  {
    private int _id = default(int);
    [XmlAttribute("id"), DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// ZigZag maps 0, -1, 1, -2, 2 to 0, 1, 2, 3, 4. A level of 5 is written as varint 10, and -1
    /// takes one byte instead of the ten a plain varint needs.
    /// </summary>
    private int _level = default(int);
    [XmlAttribute("level"), ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private List<Item> _item_list = new List<Item>();

    [XmlElement("item_list", Order = 3)]
    [ProtoMember(3, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Item> item_list
    {
      get { return _item_list; }
      set { _item_list = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Online reward section, shaped like PBLevelReward: a tagged name, an untagged list of entries
  /// and an untagged avaterSheetName.
  /// </summary>
  [Serializable, XmlType(TypeName="PBOnlineReward"), ProtoContract(Name=@"PBOnlineReward")]
  public class PBOnlineReward : IExtensible
  {
    private string _name = "";
    [XmlAttribute("name"), ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private List<ZentaRix.PBOnlineRewardList> _onlinereward_list = new List<ZentaRix.PBOnlineRewardList>();

    [XmlElement("onlinereward_list", Order = 2)]
    public List<ZentaRix.PBOnlineRewardList> onlinereward_list
    {
      get { return _onlinereward_list; }
      set { _onlinereward_list = value; }
    }

    private string _avaterSheetName = "";
    [XmlAttribute("avaterSheetName"), DefaultValue("")]
    public string avaterSheetName
    {
      get { return _avaterSheetName; }
      set { _avaterSheetName = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One online reward entry. Only item_list carries a ProtoMember tag, 3; id and need_second have
  /// only XML attribute mappings.
  /// </summary>
  [Serializable, XmlType(TypeName="PBOnlineRewardList"), ProtoContract(Name=@"PBOnlineRewardList")]
  public class PBOnlineRewardList : IExtensible
  {
    private int _id = default(int);
    [XmlAttribute("id"), DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Read from XML as a whole number. It is 0 when the attribute is absent, and 0 is not written
    /// back.
    /// </summary>
    private int _need_second = default(int);
    [XmlAttribute("need_second"), DefaultValue(default(int))]
    public int need_second
    {
      get { return _need_second; }
      set { _need_second = value; }
    }
    private List<Item> _item_list = new List<Item>();

    [XmlElement("item_list", Order = 3)]
    [ProtoMember(3, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Item> item_list
    {
      get { return _item_list; }
      set { _item_list = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The element type of the item_list lists in PBNewersignReward, PBLevelRewardList and
  /// PBOnlineRewardList: a sheet string plus a quantity.
  /// </summary>
  [Serializable, XmlType(TypeName="Item"), ProtoContract(Name=@"Item")]
  public class Item : IExtensible
  {
    private string _sheet = "";
    [XmlAttribute("sheet"), DefaultValue("")]
    public string sheet
    {
      get { return _sheet; }
      set { _sheet = value; }
    }
    /// <summary>
    /// ZigZag again: a quantity of 3 is written as 6 and -3 as 5. A quantity of 0 is not written at
    /// all.
    /// </summary>
    private int _quantity = default(int);
    [XmlAttribute("quantity"), ProtoMember(2, IsRequired = false, Name=@"quantity", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
    public int quantity
    {
      get { return _quantity; }
      set { _quantity = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds the energy entries in XML at Order 1. avaterSheetName is an attribute, so it needs no
  /// Order.
  /// </summary>
  [Serializable, XmlType(TypeName="PBAddEnergyList"), ProtoContract(Name=@"PBAddEnergyList")]
  public class PBAddEnergyList : IExtensible
  {
    /// <summary>
    /// Starts empty; XmlSerializer appends each add_energy element it reads in document order and
    /// keeps duplicates.
    /// </summary>
    private List<ZentaRix.PBAddEnergyCfg> _add_energy = new List<ZentaRix.PBAddEnergyCfg>();

    [XmlElement("add_energy", Order = 1)]
    public List<ZentaRix.PBAddEnergyCfg> add_energy
    {
      get { return _add_energy; }
      set { _add_energy = value; }
    }

    private string _avaterSheetName = "";
    [XmlAttribute("avaterSheetName"), DefaultValue("")]
    public string avaterSheetName
    {
      get { return _avaterSheetName; }
      set { _avaterSheetName = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One energy entry. start_time and end_time carry ZigZag tags 1 and 2. The remaining five
  /// members have only XML attribute mappings.
  /// </summary>
  [Serializable, XmlType(TypeName="PBAddEnergyCfg"), ProtoContract(Name=@"PBAddEnergyCfg")]
  public class PBAddEnergyCfg : IExtensible
  {
    /// <summary>
    /// The class does not compare start_time with end_time, so any rule that one precedes the other
    /// must be enforced by the reader.
    /// </summary>
    private int _start_time = default(int);
    [XmlAttribute("start_time"), ProtoMember(1, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
    public int start_time
    {
      get { return _start_time; }
      set { _start_time = value; }
    }
    private int _end_time = default(int);
    [XmlAttribute("end_time"), ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
    public int end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    private string _energy_item = "";
    [XmlAttribute("energy_item"), DefaultValue("")]
    public string energy_item
    {
      get { return _energy_item; }
      set { _energy_item = value; }
    }
    private int _id = default(int);
    [XmlAttribute("id"), DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _label_text = "";
    [XmlAttribute("label_text"), DefaultValue("")]
    public string label_text
    {
      get { return _label_text; }
      set { _label_text = value; }
    }
    private string _atlas_name = "";
    [XmlAttribute("atlas_name"), DefaultValue("")]
    public string atlas_name
    {
      get { return _atlas_name; }
      set { _atlas_name = value; }
    }
    private string _sprite_name = "";
    [XmlAttribute("sprite_name"), DefaultValue("")]
    public string sprite_name
    {
      get { return _sprite_name; }
      set { _sprite_name = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Root of the endurance settings. Like PBSignBaseConfig, its seven sections start null and use
  /// XmlElement Orders 1 to 7 with no ProtoMember. Two sections share PBRepairCostInfo and two
  /// share PBSkillLoss, so each pair has the same shape.
  /// </summary>
  [Serializable, XmlType(TypeName="PBItemEnduranceCfg"), ProtoContract(Name=@"PBItemEnduranceCfg")]
  public class PBItemEnduranceCfg : IExtensible
  {
    /// <summary>
    /// Every section may be null after a read when its element is absent, so callers must check
    /// before dereferencing.
    /// </summary>
    private ZentaRix.PBRepairCostInfo _level_cost_info = null;
    private ZentaRix.PBRepairCostInfo _quality_cost_info = null;
    private ZentaRix.PBSkillLoss _use_skill_info = null;
    private ZentaRix.PBSkillLoss _beskill_hit_info = null;
    private ZentaRix.PBBeKilled _bekilled_info = null;
    private ZentaRix.PBCoefficient _coefficient = null;
    private ZentaRix.PBXianfuSkillList _xianfu_skill = null;
    [XmlElement("level_cost_info", Order = 1), DefaultValue(null)]
    public ZentaRix.PBRepairCostInfo level_cost_info
    {
      get { return _level_cost_info; }
      set { _level_cost_info = value; }
    }
    [XmlElement("quality_cost_info", Order = 2), DefaultValue(null)]
    public ZentaRix.PBRepairCostInfo quality_cost_info
    {
      get { return _quality_cost_info; }
      set { _quality_cost_info = value; }
    }
    [XmlElement("use_skill_info", Order = 3), DefaultValue(null)]
    public ZentaRix.PBSkillLoss use_skill_info
    {
      get { return _use_skill_info; }
      set { _use_skill_info = value; }
    }
    [XmlElement("beskill_hit_info", Order = 4), DefaultValue(null)]
    public ZentaRix.PBSkillLoss beskill_hit_info
    {
      get { return _beskill_hit_info; }
      set { _beskill_hit_info = value; }
    }
    [XmlElement("bekilled_info", Order = 5), DefaultValue(null)]
    public ZentaRix.PBBeKilled bekilled_info
    {
      get { return _bekilled_info; }
      set { _bekilled_info = value; }
    }
    [XmlElement("coefficient", Order = 6), DefaultValue(null)]
    public ZentaRix.PBCoefficient coefficient
    {
      get { return _coefficient; }
      set { _coefficient = value; }
    }
    [XmlElement("xianfu_skill", Order = 7), DefaultValue(null)]
    public ZentaRix.PBXianfuSkillList xianfu_skill
    {
      get { return _xianfu_skill; }
      set { _xianfu_skill = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A list of cost rows. cost_list uses 2 both as its XML Order and as its ProtoMember tag; no
  /// member uses 1.
  /// </summary>
  [Serializable, XmlType(TypeName="PBRepairCostInfo"), ProtoContract(Name=@"PBRepairCostInfo")]
  public class PBRepairCostInfo : IExtensible
  {
    /// <summary>
    /// Starts empty, so a section read with no cost_list children yields an empty list rather than
    /// null.
    /// </summary>
    private List<ZentaRix.PBCost> _cost_list = new List<ZentaRix.PBCost>();

    [XmlElement("cost_list", Order = 2)]
    [ProtoMember(2, Name=@"cost_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ZentaRix.PBCost> cost_list
    {
      get { return _cost_list; }
      set { _cost_list = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One cost row. None of its three members carries a ProtoMember tag.
  /// </summary>
  [Serializable, XmlType(TypeName="PBCost"), ProtoContract(Name=@"PBCost")]
  public class PBCost : IExtensible
  {
    /// <summary>
    /// Because index is a uint, a negative value in the XML fails to parse and the read throws
    /// instead of storing a number.
    /// </summary>
    private uint _index = default(uint);
    [XmlAttribute("index"), DefaultValue(default(uint))]
    public uint index
    {
      get { return _index; }
      set { _index = value; }
    }
    /// <summary>
    /// XmlSerializer reads and writes floats through XmlConvert in invariant form, such as 0.5,
    /// whatever the machine culture.
    /// </summary>
    private float _money = default(float);
    [XmlAttribute("money"), DefaultValue(default(float))]
    public float money
    {
      get { return _money; }
      set { _money = value; }
    }
    private float _xianfu = default(float);
    [XmlAttribute("xianfu"), DefaultValue(default(float))]
    public float xianfu
    {
      get { return _xianfu; }
      set { _xianfu = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Shape shared by use_skill_info and beskill_hit_info: a float odds and a uint loss_value.
  /// Nothing here limits odds to a range.
  /// </summary>
  [Serializable, XmlType(TypeName="PBSkillLoss"), ProtoContract(Name=@"PBSkillLoss")]
  public class PBSkillLoss : IExtensible
  {
    private float _odds = default(float);
    [XmlAttribute("odds"), DefaultValue(default(float))]
    public float odds
    {
      get { return _odds; }
      set { _odds = value; }
    }
    /// <summary>
    /// A uint, so a negative loss_value in the XML throws on read. A value of 0 is omitted on
    /// write.
    /// </summary>
    private uint _loss_value = default(uint);
    [XmlAttribute("loss_value"), DefaultValue(default(uint))]
    public uint loss_value
    {
      get { return _loss_value; }
      set { _loss_value = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Three float attributes, inpve, inpvp and inred, each 0 when absent and omitted when 0. None
  /// has a ProtoMember tag.
  /// </summary>
  [Serializable, XmlType(TypeName="PBBeKilled"), ProtoContract(Name=@"PBBeKilled")]
  public class PBBeKilled : IExtensible
  {
    private float _inpve = default(float);
    [XmlAttribute("inpve"), DefaultValue(default(float))]
    public float inpve
    {
      get { return _inpve; }
      set { _inpve = value; }
    }
    private float _inpvp = default(float);
    [XmlAttribute("inpvp"), DefaultValue(default(float))]
    public float inpvp
    {
      get { return _inpvp; }
      set { _inpvp = value; }
    }
    private float _inred = default(float);
    [XmlAttribute("inred"), DefaultValue(default(float))]
    public float inred
    {
      get { return _inred; }
      set { _inred = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
