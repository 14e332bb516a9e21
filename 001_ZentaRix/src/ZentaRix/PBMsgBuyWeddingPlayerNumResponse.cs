/*
 * Response contract holding a single signed code, ret_code, as protobuf field 1.
 */
namespace ZentaRix {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgBuyWeddingPlayerNumResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgBuyWeddingPlayerNumResponse")]
  public class PBMsgBuyWeddingPlayerNumResponse : global::ProtoBuf.IExtensible {
    public PBMsgBuyWeddingPlayerNumResponse() {
    }
    
    /// <summary>
    /// ZigZag keeps small negatives short: -1 encodes as 1 in one byte, and 3 becomes 6, giving
    /// bytes 08 06; 0 equals DefaultValue, is omitted, and leaves an empty body.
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
