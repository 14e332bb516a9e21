/*
 * Returns an integer ret_code together with a nested team message, serialized by protobuf-net and
 * as XML, with ret_code as an attribute and team_info as an element.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName="PBMsgCPVPCancelSigninResponse"), ProtoContract(Name="PBMsgCPVPCancelSigninResponse")]
  public class PBMsgCPVPCancelSigninResponse : IExtensible
  {
    /// <summary>
    /// A ret_code of 0 equals its DefaultValue and is not written, so a zero code costs no bytes on
    /// the wire and decodes back as 0.
    /// </summary>
    private int _ret_code;
    private PBcoupleTeam _team_info;
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get
      {
        return this._ret_code;
      }
      set
      {
        this._ret_code = value;
      }
    }
    
    [ProtoMember(2, IsRequired = false, Name="team_info", DataFormat = DataFormat.Default), DefaultValue(null)]
    [XmlElement("team_info", Order=2)]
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
