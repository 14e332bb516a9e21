#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBNPCInfo")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBNPCInfo")]
  public partial class PBNPCInfo : global::ProtoBuf.IExtensible {
    public PBNPCInfo() {}
    private uint _npc_alias;
    /// <summary>
    /// Field 1 is written as a plain varint; because it is not required and its default is 0,
    /// protobuf-net skips it when the value is 0, and a message without it leaves 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"npc_alias", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("npc_alias")]
    public uint npc_alias {
      get { return _npc_alias; }
      set { _npc_alias = value; }
    }
    private uint _map_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("map_id")]
    public uint map_id {
      get { return _map_id; }
      set { _map_id = value; }
    }
    private int _pos_x;
    /// <summary>
    /// ZigZag maps signed values to unsigned ones before varint encoding, so -1 becomes 1 and 1
    /// becomes 2; a negative coordinate then takes one byte instead of the ten a two's-complement
    /// negative needs.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("pos_x")]
    public int pos_x {
      get { return _pos_x; }
      set { _pos_x = value; }
    }
    private int _pos_y;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("pos_y")]
    public int pos_y {
      get { return _pos_y; }
      set { _pos_y = value; }
    }
    /// <summary>
    /// Starts as an empty string rather than null, matching the DefaultValue of "", so an absent
    /// field leaves an empty name.
    /// </summary>
    private string _npc_name = string.Empty;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"npc_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttributeAttribute("npc_name")]
    public string npc_name {
      get { return _npc_name; }
      set { _npc_name = value; }
    }
    private string _word_welcome = string.Empty;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"word_welcome", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttributeAttribute("word_welcome")]
    public string word_welcome {
      get { return _word_welcome; }
      set { _word_welcome = value; }
    }
    private uint _sheet_id;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("sheet_id")]
    public uint sheet_id {
      get { return _sheet_id; }
      set { _sheet_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implements IExtensible explicitly; Extensible.GetExtensionObject builds the store only when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

#pragma warning restore CS1591, CS0612, CS3021
