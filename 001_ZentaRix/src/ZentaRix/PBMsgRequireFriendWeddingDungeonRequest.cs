/*
 * Request contract carrying an unsigned instance_num at tag 1 and a 64-bit unsigned friend_full_id
 * at tag 2, both as plain varints.
 */
namespace ZentaRix {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgRequireFriendWeddingDungeonRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgRequireFriendWeddingDungeonRequest")]
  public class PBMsgRequireFriendWeddingDungeonRequest : global::ProtoBuf.IExtensible {
    public PBMsgRequireFriendWeddingDungeonRequest() {
    }
    
    /// <summary>
    /// Unsigned, so TwosComplement is a plain varint: 1 is sent as 08 01 and 0 is omitted.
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
    /// Key 0x10 then a varint of up to 10 bytes for the largest ulong values; 0 matches
    /// DefaultValue, so an unset id is not sent and reads back as 0.
    /// </summary>
    private ulong _friend_full_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friend_full_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("friend_full_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong friend_full_id {
      get {return _friend_full_id;}
      set {_friend_full_id = value;}
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
