/*
 * Plain data contracts that protobuf-net turns into Protocol Buffers bytes and that XmlSerializer
 * can also write as XML. Each class pairs a private field with a property whose ProtoMember tag
 * fixes its place on the wire, so tags and DataFormat values must match on both ends.
 * PBMsgPostionUpdateReport nests two PBClientPosition messages, and PBMsgNpcSpanTeleportResponse
 * nests a PBParam. Callers fill properties, hand the object to the serializer, and read properties
 * back after deserializing; fields with undeclared tags are kept in each class's extension object.
 */
namespace ZentaRix
{
  /// <summary>
  /// Only tag numbers reach the binary encoding, so renaming the C# class leaves the wire bytes
  /// unchanged; the XmlType string names the type for XmlSerializer.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgNpcSpanTeleportResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgNpcSpanTeleportResponse")]
  public class PBMsgNpcSpanTeleportResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgNpcSpanTeleportResponse() {}
    
    private int _ret_code;
    /// <summary>
    /// TwosComplement writes an int as a plain varint: 0 to 127 take one byte, but a negative value
    /// is sign-extended to 64 bits and takes ten, so a ret_code of -1 costs ten bytes. With
    /// DefaultValue 0 and IsRequired false, a ret_code of 0 is left out, and a reader finding no
    /// field 1 sees 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute(@"ret_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private PBParam _code_param;
    /// <summary>
    /// A nested message written as a length-prefixed field 2; a null code_param writes nothing and
    /// reads back null, so consumers must test it. XmlElement is used because XmlSerializer puts
    /// only simple values in attributes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"code_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"code_param", Order = 2)]
    [global::System.ComponentModel.DefaultValue(default(PBParam))]
    public PBParam code_param
    {
      get { return _code_param; }
      set { _code_param = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net calls this to store fields whose tags the class does not declare, so they
    /// survive a read and are written back on re-serialization; the store stays null until a call
    /// passes createIfMissing true.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// map_id, x, y and z all use TwosComplement, so a coordinate of -5 takes ten bytes here, whereas
  /// PBClientPosition, using ZigZag, encodes the same -5 as 9 in one byte.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgClientInBlockReport")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgClientInBlockReport")]
  public class PBMsgClientInBlockReport : global::ProtoBuf.IExtensible
  {
    public PBMsgClientInBlockReport() {}
    
    private int _map_id;
    /// <summary>
    /// Each zero field is skipped on write, so a report with map_id 0 at the origin serializes to
    /// zero bytes and reads back as all zeros.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute(@"map_id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
    private int _x;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute(@"x")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }
    private int _y;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute(@"y")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int y
    {
      get { return _y; }
      set { _y = value; }
    }
    private int _z;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute(@"z")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int z
    {
      get { return _z; }
      set { _z = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBClientPosition")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBClientPosition")]
  public class PBClientPosition : global::ProtoBuf.IExtensible
  {
    public PBClientPosition() {}
    
    private int _x;
    /// <summary>
    /// ZigZag maps signed to unsigned before the varint step (0→0, -1→1, 1→2, -2→3), so small
    /// values of either sign stay short: x = -64 becomes 127 in one byte, x = 64 becomes 128 in
    /// two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"x")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }
    private int _y;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"y")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int y
    {
      get { return _y; }
      set { _y = value; }
    }
    private int _z;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"z")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int z
    {
      get { return _z; }
      set { _z = value; }
    }
    private float _heading;
    /// <summary>
    /// FixedSize writes the float as four little-endian bytes with wire type 5, behind a one-byte
    /// key 0x25 (tag 4 shifted left three, plus 5), whatever the heading is; a heading equal to 0
    /// is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"heading", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.Xml.Serialization.XmlAttribute(@"heading")]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float heading
    {
      get { return _heading; }
      set { _heading = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Nothing here computes or verifies checksum, version or tick; each value is stored and sent
  /// exactly as the caller sets it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgPostionUpdateReport")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgPostionUpdateReport")]
  public class PBMsgPostionUpdateReport : global::ProtoBuf.IExtensible
  {
    public PBMsgPostionUpdateReport() {}
    
    private ulong _seq_id;
    /// <summary>
    /// A ulong as an unsigned varint, one byte below 128 and up to ten near ulong.MaxValue;
    /// PBMsgPostionSeqIdNotice uses the same tag 1 and format.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"seq_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute(@"seq_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong seq_id
    {
      get { return _seq_id; }
      set { _seq_id = value; }
    }
    private uint _version;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute(@"version")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint version
    {
      get { return _version; }
      set { _version = value; }
    }
    private uint _checksum;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"checksum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute(@"checksum")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint checksum
    {
      get { return _checksum; }
      set { _checksum = value; }
    }
    private uint _tick;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute(@"tick")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tick
    {
      get { return _tick; }
      set { _tick = value; }
    }
    private uint _reason;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute(@"reason")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reason
    {
      get { return _reason; }
      set { _reason = value; }
    }
    private PBClientPosition _new_pos;
    /// <summary>
    /// new_pos and next_pos share a type but keep tags 6 and 7; an unset one is left off the wire
    /// and reads back null, so readers must check both.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"new_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"new_pos", Order = 6)]
    [global::System.ComponentModel.DefaultValue(default(PBClientPosition))]
    public PBClientPosition new_pos
    {
      get { return _new_pos; }
      set { _new_pos = value; }
    }
    private PBClientPosition _next_pos;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"next_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"next_pos", Order = 7)]
    [global::System.ComponentModel.DefaultValue(default(PBClientPosition))]
    public PBClientPosition next_pos
    {
      get { return _next_pos; }
      set { _next_pos = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Because seq_id shares tag 1 and format with PBMsgPostionUpdateReport, update-report bytes
  /// parsed as this message give the same seq_id, with the other fields kept in the extension
  /// object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgPostionSeqIdNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgPostionSeqIdNotice")]
  public class PBMsgPostionSeqIdNotice : global::ProtoBuf.IExtensible
  {
    public PBMsgPostionSeqIdNotice() {}
    
    private ulong _seq_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"seq_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute(@"seq_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong seq_id
    {
      get { return _seq_id; }
      set { _seq_id = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
#pragma warning restore 1591, 1573, 0612, 0618
