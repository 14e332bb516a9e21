/*
 * Empty protobuf-net message contract with no members, so a fresh instance serializes to zero
 * bytes.
 */
namespace ZentaRix {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgBeginPerformWeddingRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgBeginPerformWeddingRequest")]
  public class PBMsgBeginPerformWeddingRequest : global::ProtoBuf.IExtensible {
    public PBMsgBeginPerformWeddingRequest() {
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Makes the extension store only on demand; it holds unknown fields read from the wire so
    /// reserializing writes them back.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
