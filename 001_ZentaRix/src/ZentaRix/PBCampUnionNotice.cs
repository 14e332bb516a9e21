/*
 * Message wrapping a single PBPBCampUnion under field 1, so the union list and its time window
 * travel as one nested payload.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;

  [ProtoContract(Name="PBCampUnionNotice"), XmlType(TypeName="PBCampUnionNotice"), Serializable]
  public class PBCampUnionNotice : IExtensible
  {
    private PBPBCampUnion _union_data;
    private IExtension extensionObject;

    /// <summary>
    /// With a null default, an unset union_data is left out of the output, and a reader that finds
    /// no field 1 leaves this null.
    /// </summary>
    [ProtoMember(1, IsRequired=false, Name="union_data", DataFormat=DataFormat.Default), XmlElement("union_data", Order=1), DefaultValue((string) null)]
    public PBPBCampUnion union_data
    {
      get
      {
        return this._union_data;
      }
      set
      {
        this._union_data = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
