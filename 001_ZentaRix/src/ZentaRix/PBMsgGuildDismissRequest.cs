/*
 * Fieldless message holding only the extension store, which keeps any unrecognised fields read
 * from the stream so they are written back out.
 */
namespace ZentaRix
{
  using ProtoBuf;
  using System;
  using System.Xml.Serialization;

  [XmlType(TypeName="PBMsgGuildDismissRequest"), ProtoContract(Name="PBMsgGuildDismissRequest"), Serializable]
  public class PBMsgGuildDismissRequest : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
