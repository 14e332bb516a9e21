/*
 * Gives one mail-operation message its protobuf-net wire shape and its XmlSerializer shape, with
 * warnings 1591 and 0612 suppressed for the generated members. Three optional uint options are
 * sent as varints, and two repeated lists hold uint and string entries. There is no logic here:
 * callers set the properties and pass the object to a serializer. Tags the class does not know are
 * kept in the extension object, so they are written back out on reserialization.
 */
#pragma warning disable 1591, 0612

namespace ZentaRix
{
	
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName=@"PBMailRequire")]
	[global::ProtoBuf.ProtoContract(Name=@"PBMailRequire")]
  public class PBMailRequire : global::ProtoBuf.IExtensible
  {
    public PBMailRequire() {}
    
    /// <summary>
    /// Tag 1. Because IsRequired is false and the DefaultValue is 0, a value of 0 is never written,
    /// and a reader that finds no tag 1 gets 0, so 0 and "not set" look the same.
    /// </summary>
    private uint _op_type;
		[global::System.Xml.Serialization.XmlAttribute("op_type")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"op_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint op_type
    {
      get { return _op_type; }
      set { _op_type = value; }
    }
    /// <summary>
    /// Repeated tag 2 starts non-null, so callers can Add without a null check. Each uint is
    /// written as its own tag 2 entry, and an empty list writes nothing.
    /// </summary>
    private global::System.Collections.Generic.List<uint> _mail_list = new global::System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(2, Name=@"mail_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement("mail_list", Order = 2)]
    public global::System.Collections.Generic.List<uint> mail_list
    {
      get { return _mail_list; }
      set { _mail_list = value; }
    }

    private uint _is_force_delete;
		[global::System.Xml.Serialization.XmlAttribute("is_force_delete")]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_force_delete", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint is_force_delete
    {
      get { return _is_force_delete; }
      set { _is_force_delete = value; }
    }
    private uint _force_delete_type;
		[global::System.Xml.Serialization.XmlAttribute("force_delete_type")]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"force_delete_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint force_delete_type
    {
      get { return _force_delete_type; }
      set { _force_delete_type = value; }
    }
    /// <summary>
    /// Repeated tag 5 of length-delimited UTF-8 strings, kept in wire order.
    /// </summary>
    private global::System.Collections.Generic.List<string> _str_mail_list = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(5, Name=@"str_mail_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("str_mail_list", Order = 5)]
    public global::System.Collections.Generic.List<string> str_mail_list
    {
      get { return _str_mail_list; }
      set { _str_mail_list = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Creates the extension store only when createIfMissing is true, which keeps the ref field
    /// null for messages that carry no unknown tags.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
#pragma warning restore 1591, 0612
