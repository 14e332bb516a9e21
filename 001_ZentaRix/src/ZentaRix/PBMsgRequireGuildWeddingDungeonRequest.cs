/*
 * Request contract with an unsigned instance_num at tag 1 and a signed camp_id at tag 2; the
 * friend request uses the same instance_num tag but has a 64-bit id in place of camp_id.
 */
namespace ZentaRix {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgRequireGuildWeddingDungeonRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgRequireGuildWeddingDungeonRequest")]
  public class PBMsgRequireGuildWeddingDungeonRequest : global::ProtoBuf.IExtensible {
    public PBMsgRequireGuildWeddingDungeonRequest() {
    }
    
    /// <summary>
    /// Plain varint; 128 needs two bytes, 80 01, after key 08, and 0 is left out.
    /// </summary>
    private uint _instance_num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"instance_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("instance_num")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint instance_num {
      get {return _instance_num;}
      set {_instance_num = value;}
    }
    
    /// <summary>
    /// ZigZag under key 0x10; camp_id -3 becomes 05, and 0 is omitted.
    /// </summary>
    private int _camp_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"camp_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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
