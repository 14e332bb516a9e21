/*
 * Describes the request and the reply of a discounted purchase as plain property classes that both
 * protobuf-net and XmlSerializer can map; they hold no logic beyond storing values. The reply
 * carries the request's day and id again, next to a ret_code and a state. Each class also keeps a
 * store for fields that the decoder does not recognise.
 */
#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

using pb;
using System;

namespace ZentaRix
{
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgNewserverShopDiscountBuyRequest"), global::ProtoBuf.ProtoContract(Name = @"PBMsgNewserverShopDiscountBuyRequest")]
  public partial class PBMsgNewserverShopDiscountBuyRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Zero is both the starting value and the DefaultValue, so XmlSerializer leaves the day
    /// attribute out while it is 0, and a reader that finds no attribute keeps 0.
    /// </summary>
    private int _day = default(int);
    [global::System.Xml.Serialization.XmlAttribute("day")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int day
    {
      get { return _day; }
      set { _day = value; }
    }
    private int _id = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("id")]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Extensible.GetExtensionObject fills this field lazily. With createIfMissing false it can
    /// return null; with true it creates the store once and reuses it, so unknown wire fields are
    /// written back out on re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgNewserverShopDiscountBuyResponse"), global::ProtoBuf.ProtoContract(Name = @"PBMsgNewserverShopDiscountBuyResponse")]
  public partial class PBMsgNewserverShopDiscountBuyResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code = default(int);
    /// <summary>
    /// ZigZag keeps small negative codes short: -1 encodes as 1, 1 as 2 and -2 as 3, each in one
    /// byte. Because IsRequired is false and the default is 0, a ret_code of 0 is not written at
    /// all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private int _day = default(int);
    [global::System.Xml.Serialization.XmlAttribute("day")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int day
    {
      get { return _day; }
      set { _day = value; }
    }
    private int _id = default(int);
    [global::System.Xml.Serialization.XmlAttribute("id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _state = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("state")]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#endregion
#pragma warning restore CS1591, CS0612, CS3021
