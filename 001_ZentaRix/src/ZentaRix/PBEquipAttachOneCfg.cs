/*
 * Describes one entry of the attach configuration as a protobuf-net message that also maps to XML.
 * It holds a min and max vita value, a cost sheet name and count, an add_pro_num count, and a
 * repeated list of PBRoLLProp items. A second group of count, sheet name and cost count sits under
 * tags 50 to 52. Scalars become XML attributes, and only the list becomes repeated elements. No
 * rule is kept here that vita_min_value is at most vita_max_value or that counts are non-negative.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  
  [Serializable, XmlType(TypeName="PBEquipAttachOneCfg"), ProtoContract(Name="PBEquipAttachOneCfg")]
  public class PBEquipAttachOneCfg : IExtensible
  {
    /// <summary>
    /// Integer fields default to 0 and are omitted from the stream when 0, so a reader cannot tell
    /// an explicit 0 from an unset value.
    /// </summary>
    private int _vita_min_value;
    private int _vita_max_value;
    /// <summary>
    /// Sheet names start as the empty string to match DefaultValue(""), so an empty name is not
    /// written and an absent one reads back as empty.
    /// </summary>
    private string _cost_sheet_name = "";
    private int _cost_count;
    private int _add_pro_num;
    /// <summary>
    /// Starts empty so decoded items are appended to it; each PBRoLLProp is written as its own tag
    /// 6 entry.
    /// </summary>
    private List<PBRoLLProp> _can_roll_prop = new List<PBRoLLProp>();
    private int _better_attach_num;
    private string _better_cost_sheet_name = "";
    private int _better_cost_count;
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = false, Name="vita_min_value", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("vita_min_value")]
    public int vita_min_value
    {
      get
      {
        return this._vita_min_value;
      }
      set
      {
        this._vita_min_value = value;
      }
    }
    
    [ProtoMember(2, IsRequired = false, Name="vita_max_value", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("vita_max_value")]
    public int vita_max_value
    {
      get
      {
        return this._vita_max_value;
      }
      set
      {
        this._vita_max_value = value;
      }
    }
    
    [ProtoMember(3, IsRequired = false, Name="cost_sheet_name", DataFormat = DataFormat.Default), DefaultValue("")]
    [XmlAttribute("cost_sheet_name")]
    public string cost_sheet_name
    {
      get
      {
        return this._cost_sheet_name;
      }
      set
      {
        this._cost_sheet_name = value;
      }
    }
    
    [ProtoMember(4, IsRequired = false, Name="cost_count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("cost_count")]
    public int cost_count
    {
      get
      {
        return this._cost_count;
      }
      set
      {
        this._cost_count = value;
      }
    }
    
    [ProtoMember(5, IsRequired = false, Name="add_pro_num", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("add_pro_num")]
    public int add_pro_num
    {
      get
      {
        return this._add_pro_num;
      }
      set
      {
        this._add_pro_num = value;
      }
    }
    
    [ProtoMember(6, Name="can_roll_prop", DataFormat = DataFormat.Default)]
    [XmlElement("can_roll_prop", Order=6)]
    public List<PBRoLLProp> can_roll_prop
    {
      get
      {
        return this._can_roll_prop;
      }
      set
      {
        this._can_roll_prop = value;
      }
    }
    
    /// <summary>
    /// Tags 50 to 52 sit apart from tags 1 to 6. A reader that does not know them keeps them in its
    /// extension object instead of failing.
    /// </summary>
    [ProtoMember(50, IsRequired = false, Name="better_attach_num", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("better_attach_num")]
    public int better_attach_num
    {
      get
      {
        return this._better_attach_num;
      }
      set
      {
        this._better_attach_num = value;
      }
    }
    
    [ProtoMember(51, IsRequired = false, Name="better_cost_sheet_name", DataFormat = DataFormat.Default), DefaultValue("")]
    [XmlAttribute("better_cost_sheet_name")]
    public string better_cost_sheet_name
    {
      get
      {
        return this._better_cost_sheet_name;
      }
      set
      {
        this._better_cost_sheet_name = value;
      }
    }
    
    [ProtoMember(52, IsRequired = false, Name="better_cost_count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("better_cost_count")]
    public int better_cost_count
    {
      get
      {
        return this._better_cost_count;
      }
      set
      {
        this._better_cost_count = value;
      }
    }
    
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
