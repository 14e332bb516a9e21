/*
 * Field-less protobuf-net request contract; a new instance encodes to nothing, and the extension
 * object keeps any unknown tags read from the wire so they survive a decode-encode round trip.
 */
namespace ZentaRix {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgCreateWeddingDungeonRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgCreateWeddingDungeonRequest")]
  public class PBMsgCreateWeddingDungeonRequest : global::ProtoBuf.IExtensible {
    public PBMsgCreateWeddingDungeonRequest() {
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
