/*
 * Combines a nested PBcouplePVPBattle with a winer_camp integer and two 64-bit ids,
 * husband_full_id and wife_full_id, as one protobuf-net message that also maps to XML. The battle
 * is an element, and the three numbers are attributes.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName="PBcouplePVPBattleInfoResult"), ProtoContract(Name="PBcouplePVPBattleInfoResult")]
  public class PBcouplePVPBattleInfoResult : IExtensible
  {
    /// <summary>
    /// Null when tag 1 is absent from the stream.
    /// </summary>
    private PBcouplePVPBattle _battle_info;
    private int _winer_camp;
    /// <summary>
    /// The ids are ulong with TwosComplement, which protobuf-net writes as an unsigned varint. A 0
    /// is omitted, values below 128 take one byte, and the largest ulong takes ten. For example, an
    /// id of 300 encodes as the bytes 0xAC 0x02 after its tag.
    /// </summary>
    private ulong _husband_full_id;
    private ulong _wife_full_id;
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = false, Name="battle_info", DataFormat = DataFormat.Default), DefaultValue(null)]
    [XmlElement("battle_info", Order=1)]
    public PBcouplePVPBattle battle_info
    {
      get
      {
        return this._battle_info;
      }
      set
      {
        this._battle_info = value;
      }
    }
    
    [ProtoMember(2, IsRequired = false, Name="winer_camp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("winer_camp")]
    public int winer_camp
    {
      get
      {
        return this._winer_camp;
      }
      set
      {
        this._winer_camp = value;
      }
    }
    
    [ProtoMember(3, IsRequired = false, Name="husband_full_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    [XmlAttribute("husband_full_id")]
    public ulong husband_full_id
    {
      get
      {
        return this._husband_full_id;
      }
      set
      {
        this._husband_full_id = value;
      }
    }
    
    [ProtoMember(4, IsRequired = false, Name="wife_full_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    [XmlAttribute("wife_full_id")]
    public ulong wife_full_id
    {
      get
      {
        return this._wife_full_id;
      }
      set
      {
        this._wife_full_id = value;
      }
    }
    
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
