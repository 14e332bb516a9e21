/*
 * Holds three nested configuration messages and a sheet name as one protobuf-net message that can
 * also be written as XML through XmlSerializer. Each property maps to a fixed protobuf tag and XML
 * name. Nested objects stay null until they are assigned or read from a stream. Fields this type
 * does not know are kept in the extension object, so they survive a read followed by a rewrite.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName="PBConfigCouple"), ProtoContract(Name="PBConfigCouple")]
  public class PBConfigCouple : IExtensible
  {
    private PBCoupleActCtl _act_ctl;
    private PBCouplePVPDungeonCfg _dungeon_cfg;
    private PBCoupleAwardCfg _award_cfg;
    /// <summary>
    /// Starts as the empty string to match DefaultValue(""). protobuf-net skips writing a value
    /// equal to its default, so an unset sheet and an empty one look the same on the wire.
    /// </summary>
    private string _act_sheet = "";
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = false, Name="act_ctl", DataFormat = DataFormat.Default), DefaultValue(null)]
    [XmlElement("act_ctl", Order=1)]
    public PBCoupleActCtl act_ctl
    {
      get
      {
        return this._act_ctl;
      }
      set
      {
        this._act_ctl = value;
      }
    }
    
    [ProtoMember(2, IsRequired = false, Name="dungeon_cfg", DataFormat = DataFormat.Default), DefaultValue(null)]
    [XmlElement("dungeon_cfg", Order=2)]
    public PBCouplePVPDungeonCfg dungeon_cfg
    {
      get
      {
        return this._dungeon_cfg;
      }
      set
      {
        this._dungeon_cfg = value;
      }
    }
    
    [ProtoMember(3, IsRequired = false, Name="award_cfg", DataFormat = DataFormat.Default), DefaultValue(null)]
    [XmlElement("award_cfg", Order=3)]
    public PBCoupleAwardCfg award_cfg
    {
      get
      {
        return this._award_cfg;
      }
      set
      {
        this._award_cfg = value;
      }
    }
    
    [ProtoMember(10, IsRequired = false, Name="act_sheet", DataFormat = DataFormat.Default), DefaultValue("")]
    [XmlAttribute("act_sheet")]
    public string act_sheet
    {
      get
      {
        return this._act_sheet;
      }
      set
      {
        this._act_sheet = value;
      }
    }
    
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
