/*
 * Wraps a PBMsgConsign as nested info under tag 1 and adds a signed sale_status and an unsigned
 * expiration. info is null by default and omitted when null, so readers must check it before
 * reading its fields.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName = "PBMsgMyConsign"), ProtoContract(Name = @"PBMsgMyConsign")]
  public class PBMsgMyConsign : IExtensible
  {
    private PBMsgConsign _info = null;
    [ProtoMember(1, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default), DefaultValue(null)]
    [XmlElement("info", Order = 1)]
    public PBMsgConsign info
    {
      get { return _info; }
      set { _info = value; }
    }

    private int _sale_status = default(int);
    [ProtoMember(2, IsRequired = false, Name = @"sale_status", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    [XmlAttribute("sale_status")]
    public int sale_status
    {
      get { return _sale_status; }
      set { _sale_status = value; }
    }

    /// <summary>
    /// Unsigned 32-bit varint with 0 as the default, and a 0 value is not written. Nothing here
    /// sets what the number counts.
    /// </summary>
    private uint _expiration = default(uint);
    [ProtoMember(3, IsRequired = false, Name = @"expiration", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    [XmlAttribute("expiration")]
    public uint expiration
    {
      get { return _expiration; }
      set { _expiration = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
