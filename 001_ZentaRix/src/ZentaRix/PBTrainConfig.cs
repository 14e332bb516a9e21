/*
 * Holds two sheet-name strings, wingSheet and trainSheet, as one protobuf-net message that also
 * writes both as XML attributes.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName="PBTrainConfig"), ProtoContract(Name="PBTrainConfig")]
  public class PBTrainConfig : IExtensible
  {
    /// <summary>
    /// Both start as the empty string to match DefaultValue(""). An empty name is skipped on write,
    /// and an absent tag decodes as empty rather than null.
    /// </summary>
    private string _wingSheet = "";
    private string _trainSheet = "";
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = false, Name="wingSheet", DataFormat = DataFormat.Default), DefaultValue("")]
    [XmlAttribute("wingSheet")]
    public string wingSheet
    {
      get
      {
        return this._wingSheet;
      }
      set
      {
        this._wingSheet = value;
      }
    }
    
    [ProtoMember(2, IsRequired = false, Name="trainSheet", DataFormat = DataFormat.Default), DefaultValue("")]
    [XmlAttribute("trainSheet")]
    public string trainSheet
    {
      get
      {
        return this._trainSheet;
      }
      set
      {
        this._trainSheet = value;
      }
    }
    
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
