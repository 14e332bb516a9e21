/*
 * Message carrying one PBStoreMessageParm, the same entry type PBGuildStoreInfo lists in notice,
 * so a single store message can be sent without the full store snapshot.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;

  [ProtoContract(Name="PBMsgAddMessageNotice"), Serializable, XmlType(TypeName="PBMsgAddMessageNotice")]
  public class PBMsgAddMessageNotice : IExtensible
  {
    private PBStoreMessageParm _message;
    private IExtension extensionObject;

    /// <summary>
    /// Null by default, and then omitted from the output, so a receiver has to null-check it.
    /// </summary>
    [ProtoMember(1, IsRequired=false, Name="message", DataFormat=DataFormat.Default), DefaultValue((string) null), XmlElement("message", Order=1)]
    public PBStoreMessageParm message
    {
      get
      {
        return this._message;
      }
      set
      {
        this._message = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
