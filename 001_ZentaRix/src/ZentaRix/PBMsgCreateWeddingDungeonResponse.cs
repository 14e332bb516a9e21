/*
 * Response contract carrying one ZigZag-encoded ret_code and the usual protobuf-net extension
 * store.
 */
namespace ZentaRix {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgCreateWeddingDungeonResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgCreateWeddingDungeonResponse")]
  public class PBMsgCreateWeddingDungeonResponse : global::ProtoBuf.IExtensible {
    public PBMsgCreateWeddingDungeonResponse() {
    }
    
    /// <summary>
    /// Tag 1 has to match the peer's schema; a value of -2 zigzags to 3 and is sent as 08 03, while
    /// 0 is left out, so reading an empty body yields 0.
    /// </summary>
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int ret_code {
      get {return _ret_code;}
      set {_ret_code = value;}
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
