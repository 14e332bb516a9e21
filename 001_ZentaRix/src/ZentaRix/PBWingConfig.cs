/*
 * Wraps a repeated list of PBTrainConfig messages under tag 1, serialized by protobuf-net and as
 * repeated trainConfigs XML elements.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName="PBWingConfig"), ProtoContract(Name="PBWingConfig")]
  public class PBWingConfig : IExtensible
  {
    /// <summary>
    /// Starts empty so decoding appends each tag 1 entry in stream order; an empty list writes
    /// nothing.
    /// </summary>
    private List<PBTrainConfig> _trainConfigs = new List<PBTrainConfig>();
    private IExtension extensionObject;
    
    [ProtoMember(1, Name="trainConfigs", DataFormat = DataFormat.Default)]
    [XmlElement("trainConfigs", Order=1)]
    public List<PBTrainConfig> trainConfigs
    {
      get
      {
        return this._trainConfigs;
      }
      set
      {
        this._trainConfigs = value;
      }
    }
    
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
