namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBChargeConf")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBChargeConf")]
  public class PBChargeConf : global::ProtoBuf.IExtensible
  {
    private bool _use_ui;
    private string _default_val = "";
    private bool _open_pay;
    private string _default_code = "";
    private string _default_bi_code = "";
    private string _default_fee_name = "";
    private global::System.Collections.Generic.List<global::ZentaRix.PBChargeInfo> _charge_list = new global::System.Collections.Generic.List<global::ZentaRix.PBChargeInfo>();
    private string _default_channel_id = "";
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"use_ui", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::System.Xml.Serialization.XmlAttribute("use_ui")]
    public bool use_ui
    {
      get { return _use_ui; }
      set { _use_ui = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"default_val", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("default_val")]
    public string default_val
    {
      get { return _default_val; }
      set { _default_val = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"open_pay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::System.Xml.Serialization.XmlAttribute("open_pay")]
    public bool open_pay
    {
      get { return _open_pay; }
      set { _open_pay = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"default_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("default_code")]
    public string default_code
    {
      get { return _default_code; }
      set { _default_code = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"default_bi_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("default_bi_code")]
    public string default_bi_code
    {
      get { return _default_bi_code; }
      set { _default_bi_code = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"default_fee_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("default_fee_name")]
    public string default_fee_name
    {
      get { return _default_fee_name; }
      set { _default_fee_name = value; }
    }

    [global::ProtoBuf.ProtoMember(7, Name=@"charge_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("charge_list", Order=7)]
    public global::System.Collections.Generic.List<global::ZentaRix.PBChargeInfo> charge_list
    {
      get { return _charge_list; }
      set { _charge_list = value; }
    }
  

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"default_channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("default_channel_id")]
    public string default_channel_id
    {
      get { return _default_channel_id; }
      set { _default_channel_id = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
