#pragma warning disable 1591
namespace ZentaRix
{
  /// <summary>
  /// XmlType and ProtoContract both use the class name, so the XML element type and the protobuf
  /// contract name stay the same if the class is renamed.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBShopTmpl"), global::ProtoBuf.ProtoContract(Name=@"PBShopTmpl")]
  public class PBShopTmpl : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// XmlSerializer requires a public parameterless constructor, and protobuf-net uses it to
    /// create an instance before reading fields into it.
    /// </summary>
    public PBShopTmpl() {}

    private uint _shop_id;
    /// <summary>
    /// A uint with TwosComplement is written as a plain varint, e.g. 300 becomes the two bytes 0xAC
    /// 0x02. Because DefaultValue is 0, protobuf-net skips the field when it is zero, so a reader
    /// cannot tell a sent 0 from an absent one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("shop_id")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint shop_id
    {
      get { return _shop_id; }
      set { _shop_id = value; }
    }
    /// <summary>
    /// Starting at string.Empty keeps the getter non-null on a new object. With DefaultValue(""),
    /// an empty name is not written, and reading it back leaves it empty again.
    /// </summary>
    private string _shop_name = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shop_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("shop_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string shop_name
    {
      get { return _shop_name; }
      set { _shop_name = value; }
    }
    private string _shop_desc = string.Empty;
    [global::System.Xml.Serialization.XmlAttribute("shop_desc")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shop_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string shop_desc
    {
      get { return _shop_desc; }
      set { _shop_desc = value; }
    }
    /// <summary>
    /// A repeated field, so it has no IsRequired or DefaultValue, and each element is written as
    /// its own field-4 varint. XmlElement Order 4 matches the proto field number. When protobuf-net
    /// reads into an existing instance, it appends to this list rather than replacing it.
    /// </summary>
    private global::System.Collections.Generic.List<uint> _show_moeny = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(4, Name=@"show_moeny", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("show_moeny", Order = 4)]
    public global::System.Collections.Generic.List<uint> show_moeny
    {
      get { return _show_moeny; }
      set { _show_moeny = value; }
    }

    /// <summary>
    /// Zero is the default and is not written, like the other uint scalars in these messages.
    /// </summary>
    private uint _refresh_type;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"refresh_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("refresh_type")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint refresh_type
    {
      get { return _refresh_type; }
      set { _refresh_type = value; }
    }
    private uint _refresh_time;
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("refresh_time")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"refresh_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint refresh_time
    {
      get { return _refresh_time; }
      set { _refresh_time = value; }
    }
    /// <summary>
    /// Repeated like show_moeny, with the same append-on-read behaviour. Its XML Order 7 again
    /// mirrors the field number, keeping element order in step with the proto layout.
    /// </summary>
    private global::System.Collections.Generic.List<uint> _refresh_moment = new global::System.Collections.Generic.List<uint>();
    [global::System.Xml.Serialization.XmlElement("refresh_moment", Order = 7)]
    [global::ProtoBuf.ProtoMember(7, Name=@"refresh_moment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> refresh_moment
    {
      get { return _refresh_moment; }
      set { _refresh_moment = value; }
    }

    private uint _refresh_item;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"refresh_item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("refresh_item")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint refresh_item
    {
      get { return _refresh_item; }
      set { _refresh_item = value; }
    }
    /// <summary>
    /// The only signed scalar in this template, encoded with ZigZag: -1 maps to 1 and 1 maps to 2,
    /// so small negatives take one byte instead of the ten a two's-complement varint would need.
    /// </summary>
    private int _refresh_fun;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("refresh_fun")]
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"refresh_fun", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int refresh_fun
    {
      get { return _refresh_fun; }
      set { _refresh_fun = value; }
    }
    /// <summary>
    /// Holds fields from the wire that this class does not declare, so they survive a
    /// read-then-write round trip. GetExtensionObject creates it lazily only when createIfMissing
    /// is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs a nested goods template with a sold_out counter. A PBShop holds a list of these.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBShopGoods"), global::System.Xml.Serialization.XmlType(TypeName="PBShopGoods")]
  public class PBShopGoods : global::ProtoBuf.IExtensible
  {
    public PBShopGoods() {}
    
    /// <summary>
    /// A nested message that stays null when the field is absent from the input. DefaultValue(null)
    /// means nothing is written while it is null, so readers must null-check it.
    /// </summary>
    private PBGoodsTmpl _goods_tmpl = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goods_tmpl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("goods_tmpl", Order = 1)]
    public PBGoodsTmpl goods_tmpl
    {
      get { return _goods_tmpl; }
      set { _goods_tmpl = value; }
    }
    /// <summary>
    /// Omitted from the output when 0.
    /// </summary>
    private uint _sold_out;
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("sold_out")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sold_out", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint sold_out
    {
      get { return _sold_out; }
      set { _sold_out = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A full shop state: its id, goods list, three uint time-like counters and the template it was
  /// built from.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBShop"), global::ProtoBuf.ProtoContract(Name=@"PBShop")]
  public class PBShop : global::ProtoBuf.IExtensible
  {
    public PBShop() {}

    /// <summary>
    /// Here shop_id is an int with ZigZag, whereas PBShopTmpl.shop_id is a uint. Copying between
    /// them needs a cast, and a uint above int.MaxValue does not fit.
    /// </summary>
    private int _shop_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shop_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("shop_id")]
    public int shop_id
    {
      get { return _shop_id; }
      set { _shop_id = value; }
    }
    /// <summary>
    /// Goods are kept in list order as read. The XML Order 2 places this element before shop_tmpl,
    /// which has Order 5.
    /// </summary>
    private global::System.Collections.Generic.List<PBShopGoods> _goods_list = new global::System.Collections.Generic.List<PBShopGoods>();
    [global::System.Xml.Serialization.XmlElement("goods_list", Order = 2)]
    [global::ProtoBuf.ProtoMember(2, Name=@"goods_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBShopGoods> goods_list
    {
      get { return _goods_list; }
      set { _goods_list = value; }
    }

    /// <summary>
    /// sys_refreshtime, dy_refreshtime and dy_moneyrefreshtime all default to 0 and are skipped on
    /// write when 0.
    /// </summary>
    private uint _sys_refreshtime;
    [global::System.Xml.Serialization.XmlAttribute("sys_refreshtime")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sys_refreshtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sys_refreshtime
    {
      get { return _sys_refreshtime; }
      set { _sys_refreshtime = value; }
    }
    private uint _dy_refreshtime;
    [global::System.Xml.Serialization.XmlAttribute("dy_refreshtime")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dy_refreshtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dy_refreshtime
    {
      get { return _dy_refreshtime; }
      set { _dy_refreshtime = value; }
    }
    /// <summary>
    /// A nested PBShopTmpl that is null unless the sender included it. This lets a shop carry its
    /// template alongside the goods.
    /// </summary>
    private PBShopTmpl _shop_tmpl = null;
    [global::System.Xml.Serialization.XmlElement("shop_tmpl", Order = 5)]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"shop_tmpl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBShopTmpl shop_tmpl
    {
      get { return _shop_tmpl; }
      set { _shop_tmpl = value; }
    }
    /// <summary>
    /// Field 6 is the last one declared on PBShop.
    /// </summary>
    private uint _dy_moneyrefreshtime;
    [global::System.Xml.Serialization.XmlAttribute("dy_moneyrefreshtime")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"dy_moneyrefreshtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dy_moneyrefreshtime
    {
      get { return _dy_moneyrefreshtime; }
      set { _dy_moneyrefreshtime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries only a signed shop_id, ZigZag-encoded to match PBShop.shop_id. A request with shop_id
  /// 0 serializes to an empty message, because the default is not written.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBShopInfoRequest"), global::ProtoBuf.ProtoContract(Name=@"PBShopInfoRequest")]
  public class PBShopInfoRequest : global::ProtoBuf.IExtensible
  {
    public PBShopInfoRequest() {}

    private int _shop_id;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("shop_id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shop_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int shop_id
    {
      get { return _shop_id; }
      set { _shop_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps a return code and an optional PBShop. The shop stays null when the sender omits it, for
  /// example a response carrying only ret_code.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBShopInfoResponse"), global::ProtoBuf.ProtoContract(Name=@"PBShopInfoResponse")]
  public class PBShopInfoResponse : global::ProtoBuf.IExtensible
  {
    public PBShopInfoResponse() {}
    
    /// <summary>
    /// A uint varint. At 0 it is omitted, so a response built with only default values has an empty
    /// body.
    /// </summary>
    private uint _ret_code;
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Null by default and not written while null. Callers reading a response should check it
    /// before using shop fields.
    /// </summary>
    private PBShop _shop = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("shop", Order = 2)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PBShop shop
    {
      get { return _shop; }
      set { _shop = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reports a shop id, a goods id and a remaining count, all as ZigZag ints.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBShopGoodsSoldNotice"), global::ProtoBuf.ProtoContract(Name=@"PBShopGoodsSoldNotice")]
  public class PBShopGoodsSoldNotice : global::ProtoBuf.IExtensible
  {
    public PBShopGoodsSoldNotice() {}

    private int _shop_id;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("shop_id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shop_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int shop_id
    {
      get { return _shop_id; }
      set { _shop_id = value; }
    }
    /// <summary>
    /// Signed here, while PBShopGoodsBuyInfo.goods_id is a uint with TwosComplement. The two need
    /// an explicit conversion and are not interchangeable on the wire.
    /// </summary>
    private int _goods_id;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("goods_id")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }
    /// <summary>
    /// The member name is used as declared, in the proto name, the XML attribute and the property
    /// alike. A negative value still encodes compactly because of ZigZag.
    /// </summary>
    private int _remian_count;
    [global::System.Xml.Serialization.XmlAttribute("remian_count")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"remian_count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int remian_count
    {
      get { return _remian_count; }
      set { _remian_count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Describes one purchase line, with index, id, count, npc id, price, sheet name and selection
  /// index. Signed fields use ZigZag and unsigned fields use plain varints.
  /// </summary>
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBShopGoodsBuyInfo"), global::ProtoBuf.ProtoContract(Name=@"PBShopGoodsBuyInfo")]
  public class PBShopGoodsBuyInfo : global::ProtoBuf.IExtensible
  {
    public PBShopGoodsBuyInfo() {}

    /// <summary>
    /// goods_index and sel_index are the two signed fields in this class. Both default to 0 and are
    /// dropped from output at 0.
    /// </summary>
    private int _goods_index;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("goods_index")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goods_index", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int goods_index
    {
      get { return _goods_index; }
      set { _goods_index = value; }
    }
    private uint _goods_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("goods_id")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }
    /// <summary>
    /// goods_count and goods_price are uint, so they cannot hold negative values. Both are omitted
    /// when 0.
    /// </summary>
    private uint _goods_count;
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("goods_count")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goods_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint goods_count
    {
      get { return _goods_count; }
      set { _goods_count = value; }
    }
    private uint _npc_id;
    [global::System.Xml.Serialization.XmlAttribute("npc_id")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint npc_id
    {
      get { return _npc_id; }
      set { _npc_id = value; }
    }
    private uint _goods_price;
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("goods_price")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"goods_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint goods_price
    {
      get { return _goods_price; }
      set { _goods_price = value; }
    }
    /// <summary>
    /// Starts as string.Empty and is not written while empty, matching shop_name and shop_desc in
    /// PBShopTmpl.
    /// </summary>
    private string _goods_sheet_name = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("goods_sheet_name")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"goods_sheet_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string goods_sheet_name
    {
      get { return _goods_sheet_name; }
      set { _goods_sheet_name = value; }
    }
    /// <summary>
    /// ZigZag-encoded, so a value of -1 is written as the single varint 1.
    /// </summary>
    private int _sel_index;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sel_index", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("sel_index")]
    public int sel_index
    {
      get { return _sel_index; }
      set { _sel_index = value; }
    }
    /// <summary>
    /// As in the other messages, this keeps undeclared fields so that re-serializing a received
    /// PBShopGoodsBuyInfo does not drop them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

#pragma warning restore 1591
