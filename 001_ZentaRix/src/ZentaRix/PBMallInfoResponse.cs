/*
 * Returns an unsigned ret_code under tag 1 with an optional nested PBGoodsShopAll under tag 2.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName = "PBMallInfoResponse"), ProtoContract(Name = @"PBMallInfoResponse")]
  public class PBMallInfoResponse : IExtensible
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

    /// <summary>
    /// Null unless set, and a null shop is omitted from the stream. A reader then gets null back
    /// and must check it before use, for example when only the code is sent.
    /// </summary>
    private PBGoodsShopAll _shop = null;
    [ProtoMember(2, IsRequired = false, Name = @"shop", DataFormat = DataFormat.Default), DefaultValue(null)]
    [XmlElement("shop", Order = 2)]
    public PBGoodsShopAll shop
    {
      get { return _shop; }
      set { _shop = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
