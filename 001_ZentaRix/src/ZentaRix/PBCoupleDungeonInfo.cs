/*
 * Bundles a nested team message with two integers, score and dungeon_camp, as one protobuf-net
 * message that also maps to XML. The team becomes an element and the integers become attributes.
 * Unknown fields are kept in the extension object across a read and rewrite.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName="PBCoupleDungeonInfo"), ProtoContract(Name="PBCoupleDungeonInfo")]
  public class PBCoupleDungeonInfo : IExtensible
  {
    /// <summary>
    /// Null until it is set or decoded; a null team is left out of both the protobuf stream and the
    /// XML output.
    /// </summary>
    private PBcoupleTeam _couple_team;
    private int _score;
    private int _dungeon_camp;
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = false, Name="couple_team", DataFormat = DataFormat.Default), DefaultValue(null)]
    [XmlElement("couple_team", Order=1)]
    public PBcoupleTeam couple_team
    {
      get
      {
        return this._couple_team;
      }
      set
      {
        this._couple_team = value;
      }
    }
    
    [ProtoMember(2, IsRequired = false, Name="score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("score")]
    public int score
    {
      get
      {
        return this._score;
      }
      set
      {
        this._score = value;
      }
    }
    
    [ProtoMember(3, IsRequired = false, Name="dungeon_camp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("dungeon_camp")]
    public int dungeon_camp
    {
      get
      {
        return this._dungeon_camp;
      }
      set
      {
        this._dungeon_camp = value;
      }
    }
    
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
