namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBChargeConfigResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBChargeConfigResponse")]
  public class PBChargeConfigResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code;
    private ulong _char_id;
    private global::ZentaRix.PBChargeConf _charge_conf;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("char_id")]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"charge_conf", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("charge_conf", Order=3)]
    [global::System.ComponentModel.DefaultValue(default(global::ZentaRix.PBChargeConf))]
    public global::ZentaRix.PBChargeConf charge_conf
    {
      get { return _charge_conf; }
      set { _charge_conf = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
