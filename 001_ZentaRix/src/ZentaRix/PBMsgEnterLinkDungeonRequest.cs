/*
 * Member-less request contract: nothing but the type is exchanged, the body encodes to zero bytes,
 * and unknown incoming fields are parked in extensionObject until the message is written again.
 */
namespace ZentaRix {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgEnterLinkDungeonRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgEnterLinkDungeonRequest")]
  public class PBMsgEnterLinkDungeonRequest : global::ProtoBuf.IExtensible {
    public PBMsgEnterLinkDungeonRequest() {
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
