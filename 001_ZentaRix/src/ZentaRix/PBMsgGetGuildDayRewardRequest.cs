/*
 * Fieldless message with no state of its own. Its encoded body is empty unless unknown fields were
 * captured in the extension object on read.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.Xml.Serialization;

  [ProtoContract(Name="PBMsgGetGuildDayRewardRequest"), Serializable, XmlType(TypeName="PBMsgGetGuildDayRewardRequest")]
  public class PBMsgGetGuildDayRewardRequest : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
