/*
 * Notice contract describing one record with nine optional fields: guest counts, two 64-bit ids,
 * two names, two camp values and an instance_num. All tags fall between 1 and 9, so each field key
 * fits in one byte, and any field equal to its DefaultValue is left out of the encoding.
 */
namespace ZentaRix {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgWeddingDungeonInfoNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgWeddingDungeonInfoNotice")]
  public class PBMsgWeddingDungeonInfoNotice : global::ProtoBuf.IExtensible {
    public PBMsgWeddingDungeonInfoNotice() {
    }
    
    /// <summary>
    /// max_guest_num and now_guest_num (tag 9) are stored independently as ZigZag ints; any
    /// relation between them is up to the code that fills them.
    /// </summary>
    private int _max_guest_num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"max_guest_num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("max_guest_num")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int max_guest_num {
      get {return _max_guest_num;}
      set {_max_guest_num = value;}
    }
    
    /// <summary>
    /// 64-bit unsigned ids as plain varints: husband_full_id uses key 0x10 and wife_full_id key
    /// 0x18; 0 is the default and is not sent, so an unset id reads as 0.
    /// </summary>
    private ulong _husband_full_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"husband_full_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("husband_full_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong husband_full_id {
      get {return _husband_full_id;}
      set {_husband_full_id = value;}
    }
    
    private ulong _wife_full_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"wife_full_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("wife_full_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong wife_full_id {
      get {return _wife_full_id;}
      set {_wife_full_id = value;}
    }
    
    /// <summary>
    /// Names start as empty strings, matching DefaultValue, so unset ones are omitted; set ones are
    /// length-prefixed UTF-8 under keys 0x22 and 0x2A.
    /// </summary>
    private string _husband_name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"husband_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("husband_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string husband_name {
      get {return _husband_name;}
      set {_husband_name = value;}
    }
    
    private string _wife_name = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"wife_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("wife_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string wife_name {
      get {return _wife_name;}
      set {_wife_name = value;}
    }
    
    /// <summary>
    /// Camp values are ZigZag ints at tags 6 and 7; a value of 2 is written as 04 after key 0x30 or
    /// 0x38.
    /// </summary>
    private int _husband_camp;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"husband_camp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("husband_camp")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int husband_camp {
      get {return _husband_camp;}
      set {_husband_camp = value;}
    }
    
    private int _wife_camp;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"wife_camp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("wife_camp")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int wife_camp {
      get {return _wife_camp;}
      set {_wife_camp = value;}
    }
    
    /// <summary>
    /// Unsigned varint at tag 8 with key 0x40; 5 goes out as 40 05.
    /// </summary>
    private uint _instance_num;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"instance_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("instance_num")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint instance_num {
      get {return _instance_num;}
      set {_instance_num = value;}
    }
    
    /// <summary>
    /// Tag 9 takes key 0x48; a count of 10 zigzags to 20 and is sent as 48 14, while 0 is skipped.
    /// </summary>
    private int _now_guest_num;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"now_guest_num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("now_guest_num")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int now_guest_num {
      get {return _now_guest_num;}
      set {_now_guest_num = value;}
    }
    /// <summary>
    /// Holds unknown tags from a sender with a wider schema, such as a tag 10, so reserializing
    /// this object keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
