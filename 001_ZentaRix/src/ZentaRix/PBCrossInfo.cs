/*
 * Defines PBCrossInfo, a small message with an ECrossStatus status in field 1 and a
 * cross_gateway_id in field 2. Both are written as varints and as XML attributes.
 */
namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCrossInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName = @"PBCrossInfo")]
  public partial class PBCrossInfo : global::ProtoBuf.IExtensible
  {
    public PBCrossInfo() {}
    
    /// <summary>
    /// No initializer, so status starts at the enum's zero value. It is omitted from output
    /// whenever it equals enCrossState_Normal.
    /// </summary>
    private ECrossStatus _status;
    [global::System.Xml.Serialization.XmlAttribute("status")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ECrossStatus.enCrossState_Normal)]
    public ECrossStatus status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// A zero gateway id matches the DefaultValue and is left out of both outputs.
    /// </summary>
    private uint _cross_gateway_id = default(uint);
    [global::System.Xml.Serialization.XmlAttribute("cross_gateway_id")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cross_gateway_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cross_gateway_id
    {
      get { return _cross_gateway_id; }
      set { _cross_gateway_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
