/*
 * Carries a nested PBCoupleFloorAward and a nested PBcoupleTeam as one protobuf-net message that
 * also maps to the XML elements award and couple, in that order.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
  [Serializable, XmlType(TypeName="PBMsgCoupleRewardNotice"), ProtoContract(Name="PBMsgCoupleRewardNotice")]
  public class PBMsgCoupleRewardNotice : IExtensible
  {
    /// <summary>
    /// Both references start null and stay null after decoding when their tag is absent, so readers
    /// need a null check before using either one.
    /// </summary>
    private PBCoupleFloorAward _award;
    private PBcoupleTeam _couple;
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = false, Name="award", DataFormat = DataFormat.Default), DefaultValue(null)]
    [XmlElement("award", Order=1)]
    public PBCoupleFloorAward award
    {
      get
      {
        return this._award;
      }
      set
      {
        this._award = value;
      }
    }
    
    
    [ProtoMember(2, IsRequired = false, Name="couple", DataFormat = DataFormat.Default), DefaultValue(null)]
    [XmlElement("couple", Order=2)]
    public PBcoupleTeam couple
    {
      get
      {
        return this._couple;
      }
      set
      {
        this._couple = value;
      }
    }
    
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
