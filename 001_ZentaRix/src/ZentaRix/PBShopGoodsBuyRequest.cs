/*
 * Requests a shop purchase with a ZigZag shop_id and a nested PBShopGoodsBuyInfo under tag 2. This
 * replaces the flat goods_id and quantity fields used by the mall requests.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName = "PBShopGoodsBuyRequest"), ProtoContract(Name = @"PBShopGoodsBuyRequest")]
  public class PBShopGoodsBuyRequest : IExtensible
  {
    private int _shop_id = default(int);
    [ProtoMember(1, IsRequired = false, Name = @"shop_id", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("shop_id")]
    public int shop_id
    {
      get { return _shop_id; }
      set { _shop_id = value; }
    }

    /// <summary>
    /// Null by default and then not written. The same nested type appears in
    /// PBShopGoodsBuyResponse, but under tag 3.
    /// </summary>
    private PBShopGoodsBuyInfo _goods = null;
    [ProtoMember(2, IsRequired = false, Name = @"goods", DataFormat = DataFormat.Default), DefaultValue(null)]
    [XmlElement("goods", Order = 2)]
    public PBShopGoodsBuyInfo goods
    {
      get { return _goods; }
      set { _goods = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
