/*
 * Wraps one nested PBcoupleTeam under tag 1 as a protobuf-net message that also maps to XML as a
 * team_info element.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName="PBMsgCPVPCancelSigninRequest"), ProtoContract(Name="PBMsgCPVPCancelSigninRequest")]
  public class PBMsgCPVPCancelSigninRequest : IExtensible
  {
    /// <summary>
    /// Left null unless assigned; a null team writes no bytes, so the encoded message can be empty.
    /// </summary>
    private PBcoupleTeam _team_info;
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = false, Name="team_info", DataFormat = DataFormat.Default), DefaultValue(null)]
    [XmlElement("team_info", Order=1)]
    public PBcoupleTeam team_info
    {
      get
      {
        return this._team_info;
      }
      set
      {
        this._team_info = value;
      }
    }
    
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
