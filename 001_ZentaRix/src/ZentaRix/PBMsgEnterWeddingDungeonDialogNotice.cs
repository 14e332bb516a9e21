/*
 * Notice contract bundling seven optional fields at tags 1 to 7: an unsigned instance_num, the
 * husband, wife and invater_name strings, and signed camp values. Every field is skipped on write
 * while it equals its DefaultValue, so a reader gets 0 or empty string for anything the sender
 * left unset.
 */
namespace ZentaRix {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgEnterWeddingDungeonDialogNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgEnterWeddingDungeonDialogNotice")]
  public class PBMsgEnterWeddingDungeonDialogNotice : global::ProtoBuf.IExtensible {
    public PBMsgEnterWeddingDungeonDialogNotice() {
    }
    
    /// <summary>
    /// Plain varint rather than ZigZag, since the type is unsigned: 300 is sent as key 08 then AC
    /// 02.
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
    /// Strings start as empty, matching DefaultValue, so unset names are omitted; husband goes out
    /// under key 0x12 and wife under 0x1A, each as length-prefixed UTF-8.
    /// </summary>
    private string _husband = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"husband", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("husband")]
    [global::System.ComponentModel.DefaultValue("")]
    public string husband {
      get {return _husband;}
      set {_husband = value;}
    }
    
    private string _wife = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"wife", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("wife")]
    [global::System.ComponentModel.DefaultValue("")]
    public string wife {
      get {return _wife;}
      set {_wife = value;}
    }
    
    /// <summary>
    /// Camp fields use ZigZag; husband_camp -1 is written as key 0x20 then 01, and wife_camp uses
    /// key 0x28.
    /// </summary>
    private int _husband_camp;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"husband_camp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("husband_camp")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int husband_camp {
      get {return _husband_camp;}
      set {_husband_camp = value;}
    }
    
    private int _wife_camp;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"wife_camp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("wife_camp")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int wife_camp {
      get {return _wife_camp;}
      set {_wife_camp = value;}
    }
    
    /// <summary>
    /// Tag 6 string, written as key 0x32 plus a length and UTF-8 bytes when not empty.
    /// </summary>
    private string _invater_name = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"invater_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("invater_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string invater_name {
      get {return _invater_name;}
      set {_invater_name = value;}
    }
    
    /// <summary>
    /// camp_id is a separate signed field at tag 7 (key 0x38); nothing in this class ties it to
    /// husband_camp or wife_camp.
    /// </summary>
    private int _camp_id;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"camp_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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
