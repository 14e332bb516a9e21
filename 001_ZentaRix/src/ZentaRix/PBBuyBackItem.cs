/*
 * Describes one buy-back entry: two 64-bit ids, a uint item_sheet, a signed price and item_count,
 * a uint price_id, and an optional nested PBMsgItem. The unsigned fields go out as plain varints,
 * while the signed int fields use ZigZag. Each scalar is skipped on the wire when it equals 0, so
 * a reader cannot tell 0 from absent.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName = "PBBuyBackItem"), ProtoContract(Name = @"PBBuyBackItem")]
  public class PBBuyBackItem : IExtensible
  {
    private ulong _goods_id = default(ulong);
    [ProtoMember(1, IsRequired = false, Name = @"goods_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(ulong))]
    [XmlAttribute("goods_id")]
    public ulong goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }

    private ulong _item_id = default(ulong);
    [ProtoMember(2, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(ulong))]
    [XmlAttribute("item_id")]
    public ulong item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }

    private uint _item_sheet = default(uint);
    [ProtoMember(3, IsRequired = false, Name = @"item_sheet", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("item_sheet")]
    public uint item_sheet
    {
      get { return _item_sheet; }
      set { _item_sheet = value; }
    }

    /// <summary>
    /// ZigZag maps signed values to small varints: -1 encodes as 1 and 1 encodes as 2. A negative
    /// price therefore takes one byte instead of the ten a plain varint would need. Tag and format
    /// must match the peer's schema.
    /// </summary>
    private int _price = default(int);
    [ProtoMember(4, IsRequired = false, Name = @"price", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("price")]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }

    private int _item_count = default(int);
    [ProtoMember(5, IsRequired = false, Name = @"item_count", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("item_count")]
    public int item_count
    {
      get { return _item_count; }
      set { _item_count = value; }
    }

    private uint _price_id = default(uint);
    [ProtoMember(6, IsRequired = false, Name = @"price_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("price_id")]
    public uint price_id
    {
      get { return _price_id; }
      set { _price_id = value; }
    }

    /// <summary>
    /// Null by default and left out of the stream when null. When set, it is written as a
    /// length-prefixed sub-message under tag 7, so readers must check for null.
    /// </summary>
    private PBMsgItem _item = null;
    [ProtoMember(7, IsRequired = false, Name = @"item", DataFormat = DataFormat.Default), DefaultValue(null)]
    [XmlElement("item", Order = 7)]
    public PBMsgItem item
    {
      get { return _item; }
      set { _item = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
