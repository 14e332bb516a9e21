namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBChargeGift")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBChargeGift")]
  public class PBChargeGift : global::ProtoBuf.IExtensible
  {
    private global::ZentaRix.PBMsgItemQuantity _gift_quantity;
    private int _limit;
    private int _tag;
    private string _desc = "";
    private string _icon_name = "";
    private string _mail_id = "";
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gift_quantity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("gift_quantity", Order=1)]
    [global::System.ComponentModel.DefaultValue(default(global::ZentaRix.PBMsgItemQuantity))]
    public global::ZentaRix.PBMsgItemQuantity gift_quantity
    {
      get { return _gift_quantity; }
      set { _gift_quantity = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("limit")]
    public int limit
    {
      get { return _limit; }
      set { _limit = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("desc")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("tag")]
    public int tag
    {
      get { return _tag; }
      set { _tag = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"icon_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("icon_name")]
    public string icon_name
    {
      get { return _icon_name; }
      set { _icon_name = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mail_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("mail_id")]
    public string mail_id
    {
      get { return _mail_id; }
      set { _mail_id = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
