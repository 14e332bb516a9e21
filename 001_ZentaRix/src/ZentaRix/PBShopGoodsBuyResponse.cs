/*
 * Returns an unsigned ret_code with the shop_id and a nested PBShopGoodsBuyInfo. It mirrors the
 * request's two fields, but they sit at tags 2 and 3 because ret_code takes tag 1.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName = "PBShopGoodsBuyResponse"), ProtoContract(Name = @"PBShopGoodsBuyResponse")]
  public class PBShopGoodsBuyResponse : IExtensible
  {
    private uint _ret_code = default(uint);
    [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("ret_code")]
    public uint ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    private int _shop_id = default(int);
    [ProtoMember(2, IsRequired = false, Name = @"shop_id", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("shop_id")]
    public int shop_id
    {
      get { return _shop_id; }
      set { _shop_id = value; }
    }

    /// <summary>
    /// Tag 3 here versus tag 2 in the request. Because the field numbers differ, goods must be
    /// copied between the two messages through the property, not by reusing raw bytes.
    /// </summary>
    private PBShopGoodsBuyInfo _goods = null;
    [ProtoMember(3, IsRequired = false, Name = @"goods", DataFormat = DataFormat.Default), DefaultValue(null)]
    [XmlElement("goods", Order = 3)]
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
