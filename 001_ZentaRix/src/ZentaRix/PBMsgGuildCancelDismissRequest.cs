/*
 * Request message without fields, so sending it conveys the action by type alone. Unread fields
 * survive through the extension object.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.Xml.Serialization;

  [XmlType(TypeName="PBMsgGuildCancelDismissRequest"), Serializable, ProtoContract(Name="PBMsgGuildCancelDismissRequest")]
  public class PBMsgGuildCancelDismissRequest : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
