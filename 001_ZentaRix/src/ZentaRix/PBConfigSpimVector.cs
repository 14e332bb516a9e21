/*
 * Stores a 2D point as position_x and position_y floats that protobuf-net serializes under tags 1
 * and 2 and XmlSerializer writes as attributes.
 */
namespace ZentaRix
{
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBConfigSpimVector")]
  [global::ProtoBuf.ProtoContract(Name=@"PBConfigSpimVector")]
  public class PBConfigSpimVector : global::ProtoBuf.IExtensible
  {
    public PBConfigSpimVector() {}
    
    private float _position_x = default(float);
    /// <summary>
    /// FixedSize writes each float as a 4-byte little-endian value (protobuf fixed32), so every
    /// non-default coordinate costs 5 bytes with its tag; 0.0 equals DefaultValue and is omitted.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(float))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"position_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.Xml.Serialization.XmlAttribute("position_x")]
    public float position_x
    {
      get { return _position_x; }
      set { _position_x = value; }
    }
    private float _position_y = default(float);
    [global::System.ComponentModel.DefaultValue(default(float))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"position_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.Xml.Serialization.XmlAttribute("position_y")]
    public float position_y
    {
      get { return _position_y; }
      set { _position_y = value; }
    }
    /// <summary>
    /// Unknown protobuf fields read into this instance are kept here and written back out on
    /// re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
