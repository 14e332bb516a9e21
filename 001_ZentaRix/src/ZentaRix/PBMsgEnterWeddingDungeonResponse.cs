/*
 * Response contract pairing a ZigZag ret_code at tag 1 with an optional PBParam at tag 2.
 */
namespace ZentaRix {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgEnterWeddingDungeonResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgEnterWeddingDungeonResponse")]
  public class PBMsgEnterWeddingDungeonResponse : global::ProtoBuf.IExtensible {
    public PBMsgEnterWeddingDungeonResponse() {
    }
    
    /// <summary>
    /// 0 is the DefaultValue and is not written; a reader that finds no tag 1 gets 0.
    /// </summary>
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int ret_code {
      get {return _ret_code;}
      set {_ret_code = value;}
    }
    
    /// <summary>
    /// Null by default, and null is not written, so a missing tag 2 reads back as null and callers
    /// have to check before use; in XML it is an element with Order 2, unlike the attribute used
    /// for ret_code.
    /// </summary>
    private PBParam _code_param = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"code_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("code_param", Order = 2)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBParam code_param {
      get { return _code_param; }
      set { _code_param = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
