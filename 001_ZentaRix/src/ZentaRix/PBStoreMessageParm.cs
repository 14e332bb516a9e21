/*
 * One stored message: an unsigned 64-bit msg_time plus a PBDynStr parm. PBGuildStoreInfo lists
 * these, and PBMsgAddMessageNotice sends them singly.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;

  [ProtoContract(Name="PBStoreMessageParm"), Serializable, XmlType(TypeName="PBStoreMessageParm")]
  public class PBStoreMessageParm : IExtensible
  {
    private ulong _msg_time;
    private PBDynStr _parm;
    private IExtension extensionObject;

    /// <summary>
    /// Written as a plain varint. The class applies no unit or epoch, so sender and receiver must
    /// agree on what msg_time counts.
    /// </summary>
    [ProtoMember(1, IsRequired=false, Name="msg_time", DataFormat=DataFormat.TwosComplement), DefaultValue(0f), XmlAttribute("msg_time")]
    public ulong msg_time
    {
      get
      {
        return this._msg_time;
      }
      set
      {
        this._msg_time = value;
      }
    }

    /// <summary>
    /// Null by default, and a null parm is left out of the output, so readers have to null-check
    /// it.
    /// </summary>
    [ProtoMember(2, IsRequired=false, Name="parm", DataFormat=DataFormat.Default), XmlElement("parm", Order=2), DefaultValue((string) null)]
    public PBDynStr parm
    {
      get
      {
        return this._parm;
      }
      set
      {
        this._parm = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
