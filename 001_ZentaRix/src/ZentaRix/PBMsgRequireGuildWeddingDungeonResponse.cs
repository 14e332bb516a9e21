/*
 * Response contract whose only declared member is a signed ret_code at tag 1, serialized by
 * protobuf-net.
 */
namespace ZentaRix {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgRequireGuildWeddingDungeonResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgRequireGuildWeddingDungeonResponse")]
  public class PBMsgRequireGuildWeddingDungeonResponse : global::ProtoBuf.IExtensible {
    public PBMsgRequireGuildWeddingDungeonResponse() {
    }
    
    /// <summary>
    /// Tag 1 and ZigZag have to stay as they are for the peer's bytes to decode correctly; a code
    /// of 2 arrives as 08 04, and 0 arrives as nothing.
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
