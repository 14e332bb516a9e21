/*
 * Pairs an integer week with a time string as one protobuf-net and XML message, with both written
 * as XML attributes.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName="PBCoupleActDate"), ProtoContract(Name="PBCoupleActDate")]
  public class PBCoupleActDate : IExtensible
  {
    private int _week;
    /// <summary>
    /// The empty-string initializer matches DefaultValue(""), so an empty time is not written and a
    /// message without tag 2 reads back as empty rather than null.
    /// </summary>
    private string _time = "";
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = false, Name="week", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("week")]
    public int week
    {
      get
      {
        return this._week;
      }
      set
      {
        this._week = value;
      }
    }
    
    [ProtoMember(2, IsRequired = false, Name="time", DataFormat = DataFormat.Default), DefaultValue("")]
    [XmlAttribute("time")]
    public string time
    {
      get
      {
        return this._time;
      }
      set
      {
        this._time = value;
      }
    }
    
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
