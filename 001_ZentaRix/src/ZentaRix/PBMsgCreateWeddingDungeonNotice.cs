/*
 * Notice contract with two optional members, a signed creater_camp at tag 1 and a creater_name
 * string at tag 2, each dropped from the encoding while it holds its default.
 */
namespace ZentaRix {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgCreateWeddingDungeonNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgCreateWeddingDungeonNotice")]
  public class PBMsgCreateWeddingDungeonNotice : global::ProtoBuf.IExtensible {
    public PBMsgCreateWeddingDungeonNotice() {
    }
    
    /// <summary>
    /// ZigZag int; 0 matches DefaultValue and is not written, so a reader treats an explicit 0 and
    /// an absent field the same way.
    /// </summary>
    private int _creater_camp;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"creater_camp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("creater_camp")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int creater_camp {
      get {return _creater_camp;}
      set {_creater_camp = value;}
    }
    
    /// <summary>
    /// Starts as empty string, matching DefaultValue, so an untouched name is omitted; otherwise it
    /// goes out as key 0x12, a length, then UTF-8 bytes.
    /// </summary>
    private string _creater_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"creater_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("creater_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string creater_name {
      get {return _creater_name;}
      set {_creater_name = value;}
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
