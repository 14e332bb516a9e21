namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBChargeConfigRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBChargeConfigRequest")]
  public class PBChargeConfigRequest : global::ProtoBuf.IExtensible
  {
    private ulong _char_id;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("char_id")]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
