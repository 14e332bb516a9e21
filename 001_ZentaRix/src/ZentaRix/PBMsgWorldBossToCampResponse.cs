/*
 * Response contract with five optional fields at tags 1 to 5: a signed ret_code, then unsigned
 * map_id and line_id, a 64-bit dungeon_id and role_id. Fields at their defaults are not written,
 * so a reader sees 0 for each one the sender left unset.
 */
namespace ZentaRix
{

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgWorldBossToCampResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgWorldBossToCampResponse")]
  public class PBMsgWorldBossToCampResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgWorldBossToCampResponse() {}
    
    /// <summary>
    /// ZigZag-encoded; a ret_code of -1 takes one byte, 01, after key 08.
    /// </summary>
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    /// <summary>
    /// map_id and line_id are plain unsigned varints under keys 0x10 and 0x18; 200 is written as C8
    /// 01.
    /// </summary>
    private uint _map_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("map_id")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }

    private uint _line_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"line_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("line_id")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint line_id
    {
      get { return _line_id; }
      set { _line_id = value; }
    }

    /// <summary>
    /// 64-bit id under key 0x20; large values take up to 10 varint bytes.
    /// </summary>
    private ulong _dungeon_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("dungeon_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong dungeon_id
    {
      get { return _dungeon_id; }
      set { _dungeon_id = value; }
    }

    /// <summary>
    /// role_id sits at tag 5 here but at tag 2 in the request; the tag, not the name, identifies
    /// the field on the wire, so neither number can change without breaking peers.
    /// </summary>
    private uint _role_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("role_id")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
