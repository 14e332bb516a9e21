namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBChargeInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBChargeInfo")]
  public class PBChargeInfo : global::ProtoBuf.IExtensible
  {
    private uint _id;
    private string _info = "";
    private string _doudou = "";
    private string _sheet_name = "";
    private int _number;
    private int _tag;
    private string _attach_code = "";
    private string _name = "";
    private string _code = "";
    private string _bi_code = "";
    private string _fee_name = "";
    private int _blue_diamond;
    private global::ZentaRix.PBChargeBuy _charge_buy;
    private global::ZentaRix.PBChargeGift _charge_gift;
    private string _ch_id = "";
    private string _icon_name = "";
    private string _charge_desc = "";
    private int _dynamic_group;
    private string _foreign_code = "";
    private int _limit_count;
    private string _price_info = "";
    private string _title_info = "";
    private int _rmb;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("id")]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"blue_diamond", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("blue_diamond")]
    public int blue_diamond
    {
      get { return _blue_diamond; }
      set { _blue_diamond = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rmb", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("rmb")]
    public int rmb
    {
      get { return _rmb; }
      set { _rmb = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("info")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"doudou", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("doudou")]
    public string doudou
    {
      get { return _doudou; }
      set { _doudou = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sheet_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("sheet_name")]
    public string sheet_name
    {
      get { return _sheet_name; }
      set { _sheet_name = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("number")]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("tag")]
    public int tag
    {
      get { return _tag; }
      set { _tag = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"attach_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("attach_code")]
    public string attach_code
    {
      get { return _attach_code; }
      set { _attach_code = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("name")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("code")]
    public string code
    {
      get { return _code; }
      set { _code = value; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"bi_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("bi_code")]
    public string bi_code
    {
      get { return _bi_code; }
      set { _bi_code = value; }
    }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"fee_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("fee_name")]
    public string fee_name
    {
      get { return _fee_name; }
      set { _fee_name = value; }
    }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"charge_buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("charge_buy", Order=14)]
    [global::System.ComponentModel.DefaultValue(default(global::ZentaRix.PBChargeBuy))]
    public global::ZentaRix.PBChargeBuy charge_buy
    {
      get { return _charge_buy; }
      set { _charge_buy = value; }
    }

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"charge_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("charge_gift", Order=15)]
    [global::System.ComponentModel.DefaultValue(default(global::ZentaRix.PBChargeGift))]
    public global::ZentaRix.PBChargeGift charge_gift
    {
      get { return _charge_gift; }
      set { _charge_gift = value; }
    }

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"ch_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("ch_id")]
    public string ch_id
    {
      get { return _ch_id; }
      set { _ch_id = value; }
    }

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"icon_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("icon_name")]
    public string icon_name
    {
      get { return _icon_name; }
      set { _icon_name = value; }
    }

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"charge_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("charge_desc")]
    public string charge_desc
    {
      get { return _charge_desc; }
      set { _charge_desc = value; }
    }

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"dynamic_group", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("dynamic_group")]
    public int dynamic_group
    {
      get { return _dynamic_group; }
      set { _dynamic_group = value; }
    }

    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"foreign_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("foreign_code")]
    public string foreign_code
    {
      get { return _foreign_code; }
      set { _foreign_code = value; }
    }

    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"limit_count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("limit_count")]
    public int limit_count
    {
      get { return _limit_count; }
      set { _limit_count = value; }
    }

    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"price_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("price_info")]
    public string price_info
    {
      get { return _price_info; }
      set { _price_info = value; }
    }

    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"title_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("title_info")]
    public string title_info
    {
      get { return _title_info; }
      set { _title_info = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
