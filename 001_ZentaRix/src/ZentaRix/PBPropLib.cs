/*
 * Links an integer prop_class to a prop_lib_name string as one protobuf-net message that also
 * writes both values as XML attributes.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName="PBPropLib"), ProtoContract(Name="PBPropLib")]
  public class PBPropLib : IExtensible
  {
    private int _prop_class;
    /// <summary>
    /// The empty initializer matches DefaultValue(""), so an empty name is omitted on write and an
    /// absent tag 2 reads back as empty. For example, prop_class 0 with an empty name encodes to
    /// zero bytes.
    /// </summary>
    private string _prop_lib_name = "";
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = false, Name="prop_class", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("prop_class")]
    public int prop_class
    {
      get
      {
        return this._prop_class;
      }
      set
      {
        this._prop_class = value;
      }
    }
    
    [ProtoMember(2, IsRequired = false, Name="prop_lib_name", DataFormat = DataFormat.Default), DefaultValue("")]
    [XmlAttribute("prop_lib_name")]
    public string prop_lib_name
    {
      get
      {
        return this._prop_lib_name;
      }
      set
      {
        this._prop_lib_name = value;
      }
    }
    
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
