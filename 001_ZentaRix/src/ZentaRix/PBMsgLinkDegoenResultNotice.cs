/*
 * Notice contract with a bool is_three at tag 1 and a signed int timeount at tag 2, both optional.
 * An empty body decodes to false and 0.
 */
namespace ZentaRix {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgLinkDegoenResultNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgLinkDegoenResultNotice")]
  public class PBMsgLinkDegoenResultNotice : global::ProtoBuf.IExtensible {
    public PBMsgLinkDegoenResultNotice() {
    }
    
    /// <summary>
    /// Written as key 08 then 01 only when true; false is the default and leaves the field out.
    /// </summary>
    private bool _is_three;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_three", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("is_three")]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_three {
      get {return _is_three;}
      set {_is_three = value;}
    }
    
    /// <summary>
    /// ZigZag-encoded under key 0x10: timeount 30 becomes 3C, while 0 is skipped and reads back as
    /// 0.
    /// </summary>
    private int _timeount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"timeount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("timeount")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int timeount {
      get {return _timeount;}
      set {_timeount = value;}
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
