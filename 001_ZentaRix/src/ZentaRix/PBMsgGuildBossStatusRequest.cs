/*
 * Empty request message that declares no fields, so only the message type and any preserved
 * extension data are sent.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.Xml.Serialization;

  [XmlType(TypeName="PBMsgGuildBossStatusRequest"), Serializable]
  [ProtoContract(Name="PBMsgGuildBossStatusRequest")]
  public class PBMsgGuildBossStatusRequest : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
