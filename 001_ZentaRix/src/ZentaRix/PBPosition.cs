/*
 * A position record (map, line, dungeon, three int coordinates and sp) that can be read and
 * written both as a protobuf message via protobuf-net and as XML attributes via XmlSerializer.
 * Each value sits in a private field that starts at zero, and unknown protobuf fields are kept for
 * round-tripping.
 */
using System;

namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPosition")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPosition")]
  public class PBPosition : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// XmlSerializer needs a public parameterless constructor, and protobuf-net can use it too.
    /// Every field starts at zero.
    /// </summary>
    public PBPosition() {}
    
    private uint _map_id = default(uint);
    /// <summary>
    /// Field number 1 is the identity on the wire and must not change. With IsRequired false and
    /// DefaultValue zero, protobuf-net skips a zero map_id when writing and leaves it zero when
    /// absent, so zero and unset look the same.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint)), global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlAttribute("map_id")]
    public uint map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
    private uint _line_id = default(uint);
    [global::System.ComponentModel.DefaultValue(default(uint)), global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"line_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlAttribute("line_id")]
    public uint line_id
    {
      get { return _line_id; }
      set { _line_id = value; }
    }
    private ulong _dungeon_id = default(ulong);
    /// <summary>
    /// An unsigned 64-bit value, written as a plain varint under field 3.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(ulong)), global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlAttribute("dungeon_id")]
    public ulong dungeon_id
    {
      get { return _dungeon_id; }
      set { _dungeon_id = value; }
    }
    private int _x = default(int);
    /// <summary>
    /// ZigZag keeps small negatives short: -1 encodes as 1 and 1 as 2, one byte each. Plain
    /// twos-complement would spend ten bytes on -1.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.Xml.Serialization.XmlAttribute("x")]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }
    private int _y = default(int);
    [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.Xml.Serialization.XmlAttribute("y")]
    public int y
    {
      get { return _y; }
      set { _y = value; }
    }
    private int _z = default(int);
    [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.Xml.Serialization.XmlAttribute("z")]
    public int z
    {
      get { return _z; }
      set { _z = value; }
    }
    private int _sp = default(int);
    /// <summary>
    /// The same ZigZag rule applies to sp under field 7.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int)), global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.Xml.Serialization.XmlAttribute("sp")]
    public int sp
    {
      get { return _sp; }
      set { _sp = value; }
    }
    /// <summary>
    /// Holds wire fields whose numbers this class does not declare, so they survive
    /// re-serialization. It is created only when createIfMissing asks for it.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
