/*
 * Request with no fields of its own; its serialized form is empty apart from any extension data
 * captured when it was read.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.Xml.Serialization;

  [Serializable, XmlType(TypeName="PBMsgGuildMemberKillRequest"), ProtoContract(Name="PBMsgGuildMemberKillRequest")]
  public class PBMsgGuildMemberKillRequest : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
