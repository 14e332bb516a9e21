/*
 * Notice contract with a single signed counter, continue_skill_num, serialized by protobuf-net as
 * field 1.
 */
namespace ZentaRix {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgDungeonContinueKillNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgDungeonContinueKillNotice")]
  public class PBMsgDungeonContinueKillNotice : global::ProtoBuf.IExtensible {
    public PBMsgDungeonContinueKillNotice() {
    }
    
    /// <summary>
    /// Stored as a ZigZag varint, so a count of 5 is written as 08 0A and one of 0 is skipped; an
    /// absent field reads back as 0, the DefaultValue.
    /// </summary>
    private int _continue_skill_num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"continue_skill_num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("continue_skill_num")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int continue_skill_num {
      get {return _continue_skill_num;}
      set {_continue_skill_num = value;}
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
