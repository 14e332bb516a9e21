/*
 * Protobuf and XML data contract holding a list of camp ids together with a begin and end time;
 * instances are nested inside PBPBCampUnion's union_data list. Each property simply reads or
 * writes its backing field, and the field numbers 1 to 3 fix the wire layout, so renumbering them
 * breaks compatibility with already encoded data.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Xml.Serialization;

  [XmlType(TypeName="PBCampUnionData"), Serializable, ProtoContract(Name="PBCampUnionData")]
  public class PBCampUnionData : IExtensible
  {
    /// <summary>
    /// Starts as an empty list so callers can add ids without a null check, though the setter can
    /// still replace it with null.
    /// </summary>
    private List<int> _camp_id = new List<int>();
    private int _begin_time;
    private int _end_time;
    private IExtension extensionObject;

    [XmlElement("camp_id", Order=1), ProtoMember(1, Name="camp_id", DataFormat=DataFormat.ZigZag)]
    public List<int> camp_id
    {
      get
      {
        return this._camp_id;
      }
      set
      {
        this._camp_id = value;
      }
    }

    [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="begin_time", DataFormat=DataFormat.ZigZag), XmlAttribute("begin_time")]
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

    [ProtoMember(3, IsRequired=false, Name="end_time", DataFormat=DataFormat.ZigZag), DefaultValue(0), XmlAttribute("end_time")]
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
