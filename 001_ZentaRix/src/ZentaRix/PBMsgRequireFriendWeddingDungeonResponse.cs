/*
 * Response contract with one signed ret_code at tag 1, plus the protobuf-net extension store for
 * unknown fields.
 */
namespace ZentaRix {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgRequireFriendWeddingDungeonResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgRequireFriendWeddingDungeonResponse")]
  public class PBMsgRequireFriendWeddingDungeonResponse : global::ProtoBuf.IExtensible {
    public PBMsgRequireFriendWeddingDungeonResponse() {
    }
    
    /// <summary>
    /// ZigZag maps 0, -1, 1, -2 to 0, 1, 2, 3, so small codes of either sign take one byte; 0
    /// itself is not written, and an empty body reads as 0.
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
