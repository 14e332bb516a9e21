namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetActiveResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetActiveResponse")]
  public class PBPetActiveResponse : global::ProtoBuf.IExtensible
  {
    private uint _ret_code;
    private ulong _entity_id;
    private global::ZentaRix.PBParam _code_param;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public uint ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"entity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("entity_id")]
    public ulong entity_id
    {
      get { return _entity_id; }
      set { _entity_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"code_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("code_param", Order=3)]
    [global::System.ComponentModel.DefaultValue(default(global::ZentaRix.PBParam))]
    public global::ZentaRix.PBParam code_param
    {
      get { return _code_param; }
      set { _code_param = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
