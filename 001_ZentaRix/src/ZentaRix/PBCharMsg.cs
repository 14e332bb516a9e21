/*
 * Defines the request, response and notice message types of the ZentaRix namespace, each mapped
 * both to a protobuf contract through protobuf-net and to XML through XmlSerializer attributes.
 * Every class is a plain holder with no logic: private backing fields, properties tagged with
 * ProtoMember and XML attributes, and an extension slot for unknown fields. protobuf-net reads the
 * tag number and DataFormat on each property to encode and decode the wire bytes, so those two
 * values, not the property names, must match what the peer expects. Requests and responses are
 * separate types paired only by name, and nothing here links them or enforces any order of
 * sending.
 */
namespace ZentaRix {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgFriendCharZoneRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgFriendCharZoneRequest")]
  public partial class PBMsgFriendCharZoneRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// protobuf-net and XmlSerializer both create instances through this public parameterless
    /// constructor before filling properties from the stream, so removing it or giving it required
    /// arguments stops deserialization of the type.
    /// </summary>
    public PBMsgFriendCharZoneRequest() {}
    
    /// <summary>
    /// Starts at 0, which is also the declared DefaultValue, so a message whose char_id is 0 writes
    /// nothing for tag 1 and a reader cannot tell a sent 0 from a missing field.
    /// </summary>
    private ulong _char_id;
    /// <summary>
    /// Tag 1 is the field's identity on the wire: the property can be renamed freely, but changing
    /// the tag or the format makes existing peers misread it. For ulong, TwosComplement is a plain
    /// varint, so 300 is written as the two bytes 0xAC 0x02 after the tag byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    /// <summary>
    /// Holds any fields read from the wire whose tags this class does not declare, so a message
    /// that is decoded and then encoded again keeps them; it stays null until protobuf-net asks for
    /// it to be created.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation: protobuf-net calls it with createIfMissing true when it
    /// meets an unknown tag, and Extensible.GetExtensionObject creates the store through the ref
    /// field; with false it returns null if nothing was stored. Being explicit keeps it off the
    /// class's public members.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgFriendCharZoneResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgFriendCharZoneResponse")]
  public partial class PBMsgFriendCharZoneResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Response pairing a result code at tag 1 with a nested object at tag 2.
    /// </summary>
    public PBMsgFriendCharZoneResponse() {}
    
    /// <summary>
    /// Like the other int fields, 0 equals the DefaultValue and is left out of the output, so a
    /// reader sees 0 both when 0 was sent and when tag 1 is absent.
    /// </summary>
    private int _ret_code;
    /// <summary>
    /// ZigZag maps signed values onto unsigned ones before the varint (0 to 0, -1 to 1, 1 to 2, -2
    /// to 3), so a code of -1 takes one byte instead of the ten bytes TwosComplement needs. The
    /// peer must decode tag 1 the same way; read as a plain int, a sent -1 comes back as 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Starts as null and its DefaultValue is null, so an unset nested object is left out, and a
    /// reader gets null when tag 2 is missing; code using char_zone has to check for null first.
    /// </summary>
    private global::ZentaRix.PBCharFriendZone _char_zone = null;
    /// <summary>
    /// For a reference type, DataFormat.Default writes the object as a length-prefixed sub-message
    /// under tag 2. It uses XmlElement rather than XmlAttribute because an XML attribute can only
    /// hold a simple value; Order = 2 fixes its position among the XML elements.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="char_zone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "char_zone", Order = 2)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::ZentaRix.PBCharFriendZone char_zone
    {
      get { return _char_zone; }
      set { _char_zone = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgFriendMoveTargetRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgFriendMoveTargetRequest")]
  public partial class PBMsgFriendMoveTargetRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Carries char_id at tag 1 and two ints, from_ty and to_ty, at tags 2 and 3.
    /// </summary>
    public PBMsgFriendMoveTargetRequest() {}
    
    private ulong _char_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    private int _from_ty;
    /// <summary>
    /// Unlike ret_code, from_ty uses TwosComplement, so a negative value costs ten bytes on the
    /// wire while 1 costs one; 0 is not written at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="from_ty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("from_ty")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int from_ty
    {
      get { return _from_ty; }
      set { _from_ty = value; }
    }
    /// <summary>
    /// Like from_ty, to_ty reads back as 0 when tag 3 is absent, which is the same as a sent 0.
    /// </summary>
    private int _to_ty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="to_ty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("to_ty")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int to_ty
    {
      get { return _to_ty; }
      set { _to_ty = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgFriendMoveTargetResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgFriendMoveTargetResponse")]
  public partial class PBMsgFriendMoveTargetResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Same wire shape as the other responses holding only ret_code at tag 1 with ZigZag, so bytes
    /// of one decode into another without error; the receiver's choice of type alone decides what
    /// they mean.
    /// </summary>
    public PBMsgFriendMoveTargetResponse() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgFriendAddFriendWithAckRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgFriendAddFriendWithAckRequest")]
  public partial class PBMsgFriendAddFriendWithAckRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Holds only char_id at tag 1, the same layout as PBMsgFriendCharZoneRequest,
    /// PBMsgFriendRemoveFriendRequest and PBMsgAddContachRequest, so which message the bytes are
    /// must be known from outside them.
    /// </summary>
    public PBMsgFriendAddFriendWithAckRequest() {}
    
    private ulong _char_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgFriendAddFriendWithAckResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgFriendAddFriendWithAckResponse")]
  public partial class PBMsgFriendAddFriendWithAckResponse : global::ProtoBuf.IExtensible {
    public PBMsgFriendAddFriendWithAckResponse() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgFriendAddFriendAskTargetNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgFriendAddFriendAskTargetNotice")]
  public partial class PBMsgFriendAddFriendAskTargetNotice : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Notice carrying a character's id at tag 1 and name at tag 2, with the same layout as
    /// PBMsgFriendAddInteractNotice.
    /// </summary>
    public PBMsgFriendAddFriendAskTargetNotice() {}
    
    private ulong _char_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    /// <summary>
    /// Initialised to string.Empty to match DefaultValue(""), so an empty name is not written and a
    /// missing tag 2 reads back as "" rather than null. The setter stores whatever it gets, so
    /// assigning null leaves char_name null for later readers.
    /// </summary>
    private string _char_name = string.Empty;
    /// <summary>
    /// Strings are written as length-prefixed UTF-8: "abc" becomes the tag byte 0x12 (field 2,
    /// length-delimited), the length 0x03, then its three bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="char_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("char_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string char_name
    {
      get { return _char_name; }
      set { _char_name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
   

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgFriendAddFriendAckRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgFriendAddFriendAckRequest")]
  public partial class PBMsgFriendAddFriendAckRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Carries char_id at tag 1 and is_agree at tag 2.
    /// </summary>
    public PBMsgFriendAddFriendAckRequest() {}
    
    private ulong _char_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    /// <summary>
    /// is_agree is an int rather than a bool, sent with TwosComplement; as with the other ints, 0
    /// is not written, so a 0 and a missing tag 2 look the same to the reader.
    /// </summary>
    private int _is_agree;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="is_agree", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("is_agree")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int is_agree
    {
      get { return _is_agree; }
      set { _is_agree = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgFriendAddFriendAckResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgFriendAddFriendAckResponse")]
  public partial class PBMsgFriendAddFriendAckResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Response with ret_code at tag 1 and a string at tag 2, the same layout as
    /// PBMsgFriendGiveEnergyResponse.
    /// </summary>
    public PBMsgFriendAddFriendAckResponse() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Defaults to string.Empty like char_name, so an absent tag 2 reads as "" and an empty value
    /// is not written.
    /// </summary>
    private string _str_param = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="str_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("str_param")]
    [global::System.ComponentModel.DefaultValue("")]
    public string str_param
    {
      get { return _str_param; }
      set { _str_param = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgFriendRemoveFriendRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgFriendRemoveFriendRequest")]
  public partial class PBMsgFriendRemoveFriendRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Holds only char_id at tag 1; see the note on PBMsgFriendAddFriendWithAckRequest about
    /// requests sharing this shape.
    /// </summary>
    public PBMsgFriendRemoveFriendRequest() {}
    
    private ulong _char_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgFriendRemoveFriendResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgFriendRemoveFriendResponse")]
  public partial class PBMsgFriendRemoveFriendResponse : global::ProtoBuf.IExtensible {
    public PBMsgFriendRemoveFriendResponse() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgFriendAddInteractNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgFriendAddInteractNotice")]
  public partial class PBMsgFriendAddInteractNotice : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Same tags, types and formats as PBMsgFriendAddFriendAskTargetNotice: ulong char_id at tag 1
    /// and string char_name at tag 2.
    /// </summary>
    public PBMsgFriendAddInteractNotice() {}
    
    private ulong _char_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    private string _char_name = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="char_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("char_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string char_name
    {
      get { return _char_name; }
      set { _char_name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgFriendGiveEnergyRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgFriendGiveEnergyRequest")]
  public partial class PBMsgFriendGiveEnergyRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Carries is_all at tag 1 and target_id at tag 2, the same layout as
    /// PBMsgFriendGatherEnergyRequest.
    /// </summary>
    public PBMsgFriendGiveEnergyRequest() {}
    
    /// <summary>
    /// An int sent with TwosComplement; 0 is left out of the output and read back as 0 when
    /// missing.
    /// </summary>
    private int _is_all;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="is_all", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("is_all")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int is_all
    {
      get { return _is_all; }
      set { _is_all = value; }
    }
    /// <summary>
    /// target_id is a signed long while the char_id fields above are ulong; with TwosComplement a
    /// non-negative value has the same varint bytes in both, so values from 0 to long.MaxValue
    /// carry over unchanged between the two.
    /// </summary>
    private long _target_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("target_id")]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long target_id
    {
      get { return _target_id; }
      set { _target_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgFriendGiveEnergyResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgFriendGiveEnergyResponse")]
  public partial class PBMsgFriendGiveEnergyResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Same tags and formats as PBMsgFriendAddFriendAckResponse: ZigZag ret_code at tag 1 and
    /// string str_param at tag 2.
    /// </summary>
    public PBMsgFriendGiveEnergyResponse() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private string _str_param = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="str_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("str_param")]
    [global::System.ComponentModel.DefaultValue("")]
    public string str_param
    {
      get { return _str_param; }
      set { _str_param = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgFriendGatherEnergyRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgFriendGatherEnergyRequest")]
  public partial class PBMsgFriendGatherEnergyRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Same layout as PBMsgFriendGiveEnergyRequest: int is_all at tag 1 and long target_id at tag
    /// 2.
    /// </summary>
    public PBMsgFriendGatherEnergyRequest() {}
    
    private int _is_all;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="is_all", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("is_all")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int is_all
    {
      get { return _is_all; }
      set { _is_all = value; }
    }
    private long _target_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("target_id")]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long target_id
    {
      get { return _target_id; }
      set { _target_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgFriendGatherEnergyResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgFriendGatherEnergyResponse")]
  public partial class PBMsgFriendGatherEnergyResponse : global::ProtoBuf.IExtensible {
    public PBMsgFriendGatherEnergyResponse() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgChangeHeadIconRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgChangeHeadIconRequest")]
  public partial class PBMsgChangeHeadIconRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Carries a bool at tag 1 and a string at tag 2.
    /// </summary>
    public PBMsgChangeHeadIconRequest() {}
    
    /// <summary>
    /// A bool is written as a varint 0 or 1; false equals the DefaultValue, so it is not written,
    /// and a reader sees false when tag 1 is missing.
    /// </summary>
    private bool _update;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="update", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("update")]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool update
    {
      get { return _update; }
      set { _update = value; }
    }
    /// <summary>
    /// Defaults to string.Empty, so an unset head_icon is not written and an absent tag 2 reads as
    /// "".
    /// </summary>
    private string _head_icon = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="head_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("head_icon")]
    [global::System.ComponentModel.DefaultValue("")]
    public string head_icon
    {
      get { return _head_icon; }
      set { _head_icon = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgChangeHeadIconResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgChangeHeadIconResponse")]
  public partial class PBMsgChangeHeadIconResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Names its field result_code rather than ret_code, but the tag 1 and ZigZag format match, so
    /// on the wire it is the same as the ret_code-only responses; only the C# property name
    /// differs.
    /// </summary>
    public PBMsgChangeHeadIconResponse() {}
    
    private int _result_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("result_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result_code
    {
      get { return _result_code; }
      set { _result_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgHeadIconIsInCheckingRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgHeadIconIsInCheckingRequest")]
  public partial class PBMsgHeadIconIsInCheckingRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Carries operate_type at tag 1 with TwosComplement.
    /// </summary>
    public PBMsgHeadIconIsInCheckingRequest() {}
    
    private int _operate_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="operate_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("operate_type")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int operate_type
    {
      get { return _operate_type; }
      set { _operate_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgHeadIconIsInCheckingResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgHeadIconIsInCheckingResponse")]
  public partial class PBMsgHeadIconIsInCheckingResponse : global::ProtoBuf.IExtensible {
    public PBMsgHeadIconIsInCheckingResponse() {}
    
    private int _result_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("result_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result_code
    {
      get { return _result_code; }
      set { _result_code = value; }
    }
    /// <summary>
    /// Here operate_type sits at tag 2 because tag 1 holds result_code, while the request puts it
    /// at tag 1, so copying between the two must go by property, not by tag number.
    /// </summary>
    private int _operate_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="operate_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("operate_type")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int operate_type
    {
      get { return _operate_type; }
      set { _operate_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgAddContachRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgAddContachRequest")]
  public partial class PBMsgAddContachRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Holds only char_id at tag 1, with the same layout as the other char_id-only requests.
    /// </summary>
    public PBMsgAddContachRequest() {}
    
    private ulong _char_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCharFriendOfflinePlayerSendEnergyInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBCharFriendOfflinePlayerSendEnergyInfo")]
  public partial class PBCharFriendOfflinePlayerSendEnergyInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Groups four integer fields of three different C# types: int role_id, long char_id, ulong
    /// send_char_id and int energy_num, at tags 1 to 4.
    /// </summary>
    public PBCharFriendOfflinePlayerSendEnergyInfo() {}
    
    private int _role_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("role_id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    /// <summary>
    /// Declared long here, while char_id is ulong in the message classes above; values from 0 to
    /// long.MaxValue give the same varint bytes under either type.
    /// </summary>
    private long _char_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("char_id")]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    /// <summary>
    /// ulong at tag 3, a plain varint with TwosComplement; 0 is not written.
    /// </summary>
    private ulong _send_char_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="send_char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("send_char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong send_char_id
    {
      get { return _send_char_id; }
      set { _send_char_id = value; }
    }
    /// <summary>
    /// With TwosComplement a negative energy_num takes ten bytes on the wire, and 0 is left out and
    /// read back as 0 when missing.
    /// </summary>
    private int _energy_num;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="energy_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("energy_num")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int energy_num
    {
      get { return _energy_num; }
      set { _energy_num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgFriendEnergyTimesNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgFriendEnergyTimesNotice")]
  public partial class PBMsgFriendEnergyTimesNotice : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Carries give_times at tag 1 and gather_times at tag 2, both ints where 0 is not written.
    /// </summary>
    public PBMsgFriendEnergyTimesNotice() {}
    
    private int _give_times;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="give_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("give_times")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int give_times
    {
      get { return _give_times; }
      set { _give_times = value; }
    }
    private int _gather_times;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="gather_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("gather_times")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gather_times
    {
      get { return _gather_times; }
      set { _gather_times = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgUpdateEGSNormalFriendData")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgUpdateEGSNormalFriendData")]
  public partial class PBMsgUpdateEGSNormalFriendData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Combines an int update_type at tag 1, a uint role_id at tag 2 and a nested object at tag 3.
    /// </summary>
    public PBMsgUpdateEGSNormalFriendData() {}
    
    private int _update_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="update_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("update_type")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int update_type
    {
      get { return _update_type; }
      set { _update_type = value; }
    }
    /// <summary>
    /// role_id is uint here but int in PBCharFriendOfflinePlayerSendEnergyInfo; with
    /// TwosComplement, values from 0 to int.MaxValue have the same bytes under both declarations.
    /// </summary>
    private uint _role_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("role_id")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    /// <summary>
    /// Starts as null, matching DefaultValue(null), so an unset friend_data is left out and a
    /// reader gets null when tag 3 is absent and must check before use.
    /// </summary>
    private global::ZentaRix.PBCharFriendNormal _friend_data = null;
    /// <summary>
    /// Written as a length-prefixed sub-message under tag 3; in XML it is an element with Order =
    /// 3, since an object cannot be an XML attribute.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="friend_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "friend_data", Order = 3)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::ZentaRix.PBCharFriendNormal friend_data
    {
      get { return _friend_data; }
      set { _friend_data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
