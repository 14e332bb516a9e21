/*
 * Container for a list of PBCampUnionData entries plus its own begin_time and end_time; it is
 * itself the payload of PBCampUnionNotice. The outer times and each entry's times are separate
 * fields that share the numbers 2 and 3. Nothing here links them or checks that begin comes before
 * end.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Xml.Serialization;

  [ProtoContract(Name="PBPBCampUnion"), Serializable, XmlType(TypeName="PBPBCampUnion")]
  public class PBPBCampUnion : IExtensible
  {
    /// <summary>
    /// Repeated field 1 without packing: each entry is a length-prefixed nested message, and the
    /// list starts empty rather than null.
    /// </summary>
    private List<PBCampUnionData> _union_data = new List<PBCampUnionData>();
    private int _begin_time;
    private int _end_time;
    private IExtension extensionObject;

    [ProtoMember(1, Name="union_data", DataFormat=DataFormat.Default), XmlElement("union_data", Order=1)]
    public List<PBCampUnionData> union_data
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

    [XmlAttribute("begin_time"), DefaultValue(0), ProtoMember(2, IsRequired=false, Name="begin_time", DataFormat=DataFormat.ZigZag)]
    public int begin_time
    {
      get
      {
        return this._begin_time;
      }
      set
      {
        this._begin_time = value;
      }
    }

    [XmlAttribute("end_time"), ProtoMember(3, IsRequired=false, Name="end_time", DataFormat=DataFormat.ZigZag), DefaultValue(0)]
    public int end_time
    {
      get
      {
        return this._end_time;
      }
      set
      {
        this._end_time = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
