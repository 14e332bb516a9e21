/*
 * Request contract with three optional fields: a bool flag, an unsigned instance_num and a signed
 * camp_id, encoded by protobuf-net at tags 1 to 3.
 */
namespace ZentaRix {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgEnterWeddingDungeonRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgEnterWeddingDungeonRequest")]
  public class PBMsgEnterWeddingDungeonRequest : global::ProtoBuf.IExtensible {
    public PBMsgEnterWeddingDungeonRequest() {
    }
    
    /// <summary>
    /// true goes out as key 08 then 01; false equals DefaultValue and is omitted, so an absent flag
    /// reads as false.
    /// </summary>
    private bool _is_bride_or_husband;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_bride_or_husband", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("is_bride_or_husband")]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_bride_or_husband {
      get {return _is_bride_or_husband;}
      set {_is_bride_or_husband = value;}
    }
    
    /// <summary>
    /// The explicit default(uint) initializer is 0, the same as leaving it off; a value of 2 is
    /// written as 10 02.
    /// </summary>
    private uint _instance_num = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"instance_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("instance_num")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint instance_num {
      get {return _instance_num;}
      set {_instance_num = value;}
    }
    
    /// <summary>
    /// ZigZag-encoded; camp_id 1 becomes 02 after key 0x18, and 0 is not sent.
    /// </summary>
    private int _camp_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"camp_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("camp_id")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int camp_id {
      get {return _camp_id;}
      set {_camp_id = value;}
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
