/*
 * Field-less protobuf-net contract whose encoded body is empty unless extension data was kept from
 * an earlier read, so a receiver tells it apart by framing or routing rather than content.
 */
namespace ZentaRix {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgBuyWeddingPlayerNumRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgBuyWeddingPlayerNumRequest")]
  public class PBMsgBuyWeddingPlayerNumRequest : global::ProtoBuf.IExtensible {
    public PBMsgBuyWeddingPlayerNumRequest() {
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
