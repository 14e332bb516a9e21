/*
 * Message with no declared fields, so its type alone carries meaning. Any fields it receives are
 * kept in the extension object and written back out.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.Xml.Serialization;

  [XmlType(TypeName="PBMSGApplyJoinConfirmNotice"), Serializable]
  [ProtoContract(Name="PBMSGApplyJoinConfirmNotice")]
  public class PBMSGApplyJoinConfirmNotice : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
