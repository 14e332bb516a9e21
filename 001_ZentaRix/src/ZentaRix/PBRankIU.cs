/*
 * Holds one ranked entry as plain data that protobuf-net can serialize using the field numbers 1
 * to 8, and XmlSerializer can serialize as attributes plus one nested element. Each property only
 * reads or writes its backing field, with no checks. Protobuf fields this class does not declare
 * are kept through the IExtensible extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace ZentaRix
{
  [Serializable, ProtoContract(Name="PBRankIU")]
  [XmlType(TypeName="PBRankIU")]
  public class PBRankIU : IExtensible
  {
    private int _iu_rank;
    private ulong _iu_id;
    /// <summary>
    /// Starts as empty to match DefaultValue(""), so a name that was never set equals the default,
    /// and protobuf-net leaves non-required fields equal to their default out of the output.
    /// </summary>
    private string _iu_name = string.Empty;
    private int _iu_level;
    private int _battle_score;
    private uint _gateway_id;
    private bool _received_leader_info;
    private PBIULeaderInfo _leader_info;
    private IExtension extensionObject;

    /// <summary>
    /// Returns the store for unrecognised wire fields; with createIfMissing true the store is
    /// created on first use.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

    [ProtoMember(1, IsRequired=false, Name="iu_rank", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    [XmlAttribute("iu_rank")]
    public int iu_rank
    {
      get => this._iu_rank;
      set => this._iu_rank = value;
    }

    /// <summary>
    /// FixedSize writes this value as eight raw bytes instead of a varint.
    /// </summary>
    [ProtoMember(2, IsRequired=false, Name="iu_id", DataFormat=DataFormat.FixedSize), DefaultValue(0f)]
    [XmlAttribute("iu_id")]
    public ulong iu_id
    {
      get => this._iu_id;
      set => this._iu_id = value;
    }

    [ProtoMember(3, IsRequired=false, Name="iu_name", DataFormat=DataFormat.Default), DefaultValue("")]
    [XmlAttribute("iu_name")]
    public string iu_name
    {
      get => this._iu_name;
      set => this._iu_name = value;
    }

    [ProtoMember(4, IsRequired=false, Name="iu_level", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    [XmlAttribute("iu_level")]
    public int iu_level
    {
      get => this._iu_level;
      set => this._iu_level = value;
    }

    [ProtoMember(5, IsRequired=false, Name="battle_score", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    [XmlAttribute("battle_score")]
    public int battle_score
    {
      get => this._battle_score;
      set => this._battle_score = value;
    }

    [ProtoMember(6, IsRequired=false, Name="gateway_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    [XmlAttribute("gateway_id")]
    public uint gateway_id
    {
      get => this._gateway_id;
      set => this._gateway_id = value;
    }

    [ProtoMember(7, IsRequired=false, Name="received_leader_info", DataFormat=DataFormat.Default), DefaultValue(false)]
    [XmlAttribute("received_leader_info")]
    public bool received_leader_info
    {
      get => this._received_leader_info;
      set => this._received_leader_info = value;
    }

    /// <summary>
    /// Stays null unless assigned; being a nested message, XML writes it as a child element rather
    /// than an attribute.
    /// </summary>
    [ProtoMember(8, IsRequired=false, Name="leader_info", DataFormat=DataFormat.Default), DefaultValue(null)]
    [XmlElement(ElementName="leader_info")]
    public PBIULeaderInfo leader_info
    {
      get => this._leader_info;
      set => this._leader_info = value;
    }
  }
}
