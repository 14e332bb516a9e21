/*
 * Defines plain data messages for marriage handling (divorce, forced divorce, info and readiness
 * lookups), a title-change exchange that carries an intimacy value, and guild state sync
 * (creation, dismissal, summary, members, applicants, buildings, bosses). Each class has no logic
 * of its own: a public parameterless constructor, private backing fields and get/set properties
 * that callers fill in before serializing or read after deserializing. Properties with a
 * ProtoMember tag are written by protobuf-net under that field number. Every property also maps to
 * an XML attribute (scalars) or child element (nested messages) for XmlSerializer. Each class
 * implements IExtensible through a lazily created store, so protobuf fields it does not declare
 * are kept when a message is read.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Carries a marriage id, the two spouse ids and two further 64-bit ids named leader_id and
  /// member_id; all five are value types starting at zero, so an unset field reads the same as an
  /// explicit zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBServerMarriageDivorceRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBServerMarriageDivorceRequest")]
  public class PBServerMarriageDivorceRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// XmlSerializer needs this public parameterless constructor to create the object before it
    /// fills members from attributes and elements.
    /// </summary>
    public PBServerMarriageDivorceRequest() {}
    
    private ulong _marriage_id;
    /// <summary>
    /// husband_id and wife_id are 32-bit while marriage_id, leader_id and member_id are 64-bit, so
    /// a spouse id above 4294967295 cannot be held here; widening it changes the XML attribute type
    /// and must be matched wherever the message is read.
    /// </summary>
    private uint _husband_id;
    private uint _wife_id;
    private ulong _leader_id;
    private ulong _member_id;
    /// <summary>
    /// Stays null until ProtoBuf.Extensible creates it; being a private field with no property,
    /// XmlSerializer never writes it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// XmlSerializer leaves out an attribute whose value equals its DefaultValue, so a marriage_id
    /// of 0 produces no marriage_id attribute and reads back as 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("marriage_id")]
    public ulong marriage_id
    {
      get { return _marriage_id; }
      set { _marriage_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("husband_id")]
    public uint husband_id
    {
      get { return _husband_id; }
      set { _husband_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("wife_id")]
    public uint wife_id
    {
      get { return _wife_id; }
      set { _wife_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("leader_id")]
    public ulong leader_id
    {
      get { return _leader_id; }
      set { _leader_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("member_id")]
    public ulong member_id
    {
      get { return _member_id; }
      set { _member_id = value; }
    }

    /// <summary>
    /// Explicit implementation keeps the method off the class's public surface; passing
    /// extensionObject by ref lets Extensible allocate the store into this field once when
    /// createIfMissing is true, while false returns the current store, null if none exists yet.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Reply to the divorce request: a numeric result code, an optional nested marriage record and
  /// the same leader_id/member_id pair as the request, so the reply carries the two ids back
  /// alongside the result.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBServerMarriageDivorceResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBServerMarriageDivorceResponse")]
  public class PBServerMarriageDivorceResponse : global::ProtoBuf.IExtensible
  {
    public PBServerMarriageDivorceResponse() {}
    
    /// <summary>
    /// Writing default(...) here gives the same zero the runtime would assign anyway; it only makes
    /// the starting value visible.
    /// </summary>
    private uint _ret_code = default(uint);
    private ulong _leader_id = default(ulong);
    private ulong _member_id = default(ulong);
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// With IsRequired false and a DefaultValue of 0, protobuf-net skips a zero ret_code entirely;
    /// a ret_code of 5 is written as tag byte 0x08 (field 1, varint) followed by 0x05.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    /// <summary>
    /// Starts null; a null marriage_info gives no marriage_info element in XML, so readers must
    /// handle it being absent.
    /// </summary>
    private PBMarriageInfo _marriage_info;
    /// <summary>
    /// Order ranks only child elements in XML; attributes such as ret_code are unaffected by it,
    /// and once one XmlElement member uses Order every other XmlElement member in the class must
    /// set it too.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("marriage_info", Order = 2)]
    public PBMarriageInfo marriage_info
    {
      get { return _marriage_info; }
      set { _marriage_info = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("leader_id")]
    public ulong leader_id
    {
      get { return _leader_id; }
      set { _leader_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("member_id")]
    public ulong member_id
    {
      get { return _member_id; }
      set { _member_id = value; }
    }

    /// <summary>
    /// Same lazy extension store as in the other messages, shared only by this instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Forced variant of the divorce request: same marriage and spouse ids, but a single 64-bit
  /// char_id in place of the leader/member pair.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBServerMarriageDivorceForceRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBServerMarriageDivorceForceRequest")]
  public class PBServerMarriageDivorceForceRequest : global::ProtoBuf.IExtensible
  {
    public PBServerMarriageDivorceForceRequest() {}
    
    private ulong _marriage_id = default(ulong);
    private uint _husband_id = default(uint);
    private uint _wife_id = default(uint);
    /// <summary>
    /// char_id is 64-bit while the spouse ids next to it are 32-bit; keep this width when copying a
    /// value from one to the other.
    /// </summary>
    private ulong _char_id = default(ulong);
    private global::ProtoBuf.IExtension extensionObject;

    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("marriage_id")]
    public ulong marriage_id
    {
      get { return _marriage_id; }
      set { _marriage_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("husband_id")]
    public uint husband_id
    {
      get { return _husband_id; }
      set { _husband_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("wife_id")]
    public uint wife_id
    {
      get { return _wife_id; }
      set { _wife_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("char_id")]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Reply to the forced divorce: result code, optional marriage record and the char_id from the
  /// request.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBServerMarriageDivorceForceResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBServerMarriageDivorceForceResponse")]
  public class PBServerMarriageDivorceForceResponse : global::ProtoBuf.IExtensible
  {
    public PBServerMarriageDivorceForceResponse() {}
    
    private uint _ret_code = default(uint);
    private ulong _char_id = default(ulong);
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Zero is the default, so a zero ret_code adds no bytes to the protobuf output.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    /// <summary>
    /// Null unless the handler fills it; no XML element is emitted while it is null.
    /// </summary>
    private PBMarriageInfo _marriage_info;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("marriage_info", Order = 2)]
    public PBMarriageInfo marriage_info
    {
      get { return _marriage_info; }
      set { _marriage_info = value; }
    }

    /// <summary>
    /// Field numbers, not names, identify values on the protobuf wire, so 1 for ret_code and 3 for
    /// char_id must stay fixed; a char_id of 300 is written as tag 0x18 then the varint bytes 0xAC
    /// 0x02.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("char_id")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Asks for marriage information for a single 32-bit role id, carried as protobuf field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBServerMarriageInfoRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBServerMarriageInfoRequest")]
  public class PBServerMarriageInfoRequest : global::ProtoBuf.IExtensible
  {
    public PBServerMarriageInfoRequest() {}
    
    private uint _role_id = default(uint);
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// A role_id of 0 equals the default and is not written, so a reader cannot tell 0 from a
    /// missing value.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("role_id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Returns the queried role_id together with an optional nested marriage record.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBServerMarriageInfoResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBServerMarriageInfoResponse")]
  public class PBServerMarriageInfoResponse : global::ProtoBuf.IExtensible
  {
    public PBServerMarriageInfoResponse() {}
    
    private uint _role_id = default(uint);
    private global::ProtoBuf.IExtension extensionObject;

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("role_id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }

    /// <summary>
    /// Stays null when no record is supplied; a reader gets null rather than an empty object.
    /// </summary>
    private PBMarriageInfo _marriage_info;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("marriage_info", Order = 2)]
    public PBMarriageInfo marriage_info
    {
      get { return _marriage_info; }
      set { _marriage_info = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Carries two 32-bit role ids, one for the requesting player and one for the other party.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBServerMarriageReadyInfoRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBServerMarriageReadyInfoRequest")]
  public class PBServerMarriageReadyInfoRequest : global::ProtoBuf.IExtensible
  {
    public PBServerMarriageReadyInfoRequest() {}
    
    /// <summary>
    /// Both ids start at zero, which also matches their DefaultValue, so XmlSerializer omits either
    /// one left unset.
    /// </summary>
    private uint _player_role_id;
    private uint _other_role_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("player_role_id")]
    public uint player_role_id
    {
      get { return _player_role_id; }
      set { _player_role_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("other_role_id")]
    public uint other_role_id
    {
      get { return _other_role_id; }
      set { _other_role_id = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Reply to the readiness query: a signed result code plus the two role ids.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBServerMarriageReadyInfoResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBServerMarriageReadyInfoResponse")]
  public class PBServerMarriageReadyInfoResponse : global::ProtoBuf.IExtensible
  {
    public PBServerMarriageReadyInfoResponse() {}
    
    /// <summary>
    /// Unlike the uint result codes elsewhere in this file, this one is signed, so negative codes
    /// are possible.
    /// </summary>
    private int _ret_code = default(int);
    /// <summary>
    /// ZigZag maps -1 to 1, 1 to 2 and -2 to 3, so small negative codes stay one byte (-1 is tag
    /// 0x08 then 0x01) instead of the ten bytes two's complement would take; both ends must use
    /// ZigZag or -1 decodes as -2147483648 instead.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    private uint _player_role_id;
    private uint _other_role_id;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Zero role ids are omitted from XML because they equal the DefaultValue.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("player_role_id")]
    public uint player_role_id
    {
      get { return _player_role_id; }
      set { _player_role_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("other_role_id")]
    public uint other_role_id
    {
      get { return _other_role_id; }
      set { _other_role_id = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Carries two role ids and a nested PBTitleChangeRequest under save_request, so the pending
  /// title-change request travels together with the intimacy query.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBServerTitleChangeAskRksIntimacyRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBServerTitleChangeAskRksIntimacyRequest")]
  public class PBServerTitleChangeAskRksIntimacyRequest : global::ProtoBuf.IExtensible
  {
    public PBServerTitleChangeAskRksIntimacyRequest() {}
    
    private uint _player_role_id;
    private uint _other_role_id;
    /// <summary>
    /// Reference field that starts null; the caller attaches the title-change request to be saved.
    /// </summary>
    private PBTitleChangeRequest _save_request;
    private global::ProtoBuf.IExtension extensionObject;

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("player_role_id")]
    public uint player_role_id
    {
      get { return _player_role_id; }
      set { _player_role_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("other_role_id")]
    public uint other_role_id
    {
      get { return _other_role_id; }
      set { _other_role_id = value; }
    }

    /// <summary>
    /// Order 3 makes save_request the only ordered child element; null means the element is not
    /// written.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("save_request", Order = 3)]
    public PBTitleChangeRequest save_request
    {
      get { return _save_request; }
      set { _save_request = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Reply to the intimacy query: the same two role ids and save_request, plus a signed intimacy
  /// value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBServerTitleChangeAskRksIntimacyResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBServerTitleChangeAskRksIntimacyResponse")]
  public class PBServerTitleChangeAskRksIntimacyResponse : global::ProtoBuf.IExtensible
  {
    public PBServerTitleChangeAskRksIntimacyResponse() {}
    
    private uint _player_role_id;
    private uint _other_role_id;
    /// <summary>
    /// Holds the title-change request from the query, so a handler has it together with the
    /// intimacy result.
    /// </summary>
    private PBTitleChangeRequest _save_request;
    /// <summary>
    /// Signed, so negative intimacy values can be stored; 0 equals the default and is omitted from
    /// XML.
    /// </summary>
    private int _intimacy = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("player_role_id")]
    public uint player_role_id
    {
      get { return _player_role_id; }
      set { _player_role_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("other_role_id")]
    public uint other_role_id
    {
      get { return _other_role_id; }
      set { _other_role_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("save_request", Order = 3)]
    public PBTitleChangeRequest save_request
    {
      get { return _save_request; }
      set { _save_request = value; }
    }

    /// <summary>
    /// An intimacy of 0 produces no XML attribute and reads back as 0, the same as an unset value.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("intimacy")]
    public int intimacy
    {
      get { return _intimacy; }
      set { _intimacy = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Guild creation sync holding only a nested PBGuildSummary; the guild id is not a separate
  /// field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGuildCreateSync")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildCreateSync")]
  public class PBGuildCreateSync : global::ProtoBuf.IExtensible
  {
    public PBGuildCreateSync() {}
    
    /// <summary>
    /// Null until assigned; with DefaultValue(null) and a null value, XmlSerializer writes no
    /// guild_summary element.
    /// </summary>
    private PBGuildSummary _guild_summary;
    private global::ProtoBuf.IExtension extensionObject;

    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("guild_summary", Order = 1)]
    public PBGuildSummary guild_summary
    {
      get { return _guild_summary; }
      set { _guild_summary = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Guild dismissal sync; only the 64-bit guild id is carried.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGuildDismissSync")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildDismissSync")]
  public class PBGuildDismissSync : global::ProtoBuf.IExtensible
  {
    public PBGuildDismissSync() {}
    
    private ulong _guild_id;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// The blank line inside the attribute list has no effect; all three attributes still apply to
    /// guild_id.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("guild_id")]

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Summary sync pairing a guild id (protobuf field 1) with a replacement PBGuildSummary.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGuildSummarySync")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildSummarySync")]
  public class PBGuildSummarySync : global::ProtoBuf.IExtensible
  {
    public PBGuildSummarySync() {}
    
    private ulong _guild_id;
    private PBGuildSummary _summary;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// A guild_id of 0 equals the default and is skipped by protobuf-net, so a reader sees 0 either
    /// way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("guild_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }

    /// <summary>
    /// Null summary means no summary element in XML.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("summary", Order = 2)]
    public PBGuildSummary summary
    {
      get { return _summary; }
      set { _summary = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Member-add sync carrying a whole PBGuildMember record, not just an id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGuildMemberAddSync")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildMemberAddSync")]
  public class PBGuildMemberAddSync : global::ProtoBuf.IExtensible
  {
    public PBGuildMemberAddSync() {}
    
    private ulong _guild_id;
    /// <summary>
    /// Starts null; the sender attaches the member record to send.
    /// </summary>
    private PBGuildMember _guild_member;
    private global::ProtoBuf.IExtension extensionObject;

    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("guild_id")]

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("guild_member", Order = 2)]
    public PBGuildMember guild_member
    {
      get { return _guild_member; }
      set { _guild_member = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Carries no fields of its own; protobuf-net writes zero bytes for it apart from any extension
  /// fields kept from an earlier read, so the message type alone conveys the request.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGuildGetSignList")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildGetSignList")]
  public class PBGuildGetSignList : global::ProtoBuf.IExtensible
  {
    public PBGuildGetSignList() {}
    /// <summary>
    /// The only state the class holds; it stays null until Extensible creates it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Member-remove sync carrying only the guild id and the removed member's 64-bit id, unlike the
  /// add and change syncs that carry full records.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGuildMemberRemoveSync")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildMemberRemoveSync")]
  public class PBGuildMemberRemoveSync : global::ProtoBuf.IExtensible
  {
    public PBGuildMemberRemoveSync() {}
    
    private ulong _guild_id;
    /// <summary>
    /// 64-bit member id; the same width as leader_id and member_id in the divorce messages.
    /// </summary>
    private ulong _member_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("guild_id")]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("member_id")]
    public ulong member_id
    {
      get { return _member_id; }
      set { _member_id = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Same members as PBGuildMemberAddSync, so a receiver can only tell a change from an add by the
  /// message type it was decoded as.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGuildMemberChangeSync")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildMemberChangeSync")]
  public class PBGuildMemberChangeSync : global::ProtoBuf.IExtensible
  {
    public PBGuildMemberChangeSync() {}
    
    private ulong _guild_id;
    /// <summary>
    /// Holds the member's updated record; null means none is attached.
    /// </summary>
    private PBGuildMember _guild_member;
    private global::ProtoBuf.IExtension extensionObject;

    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("guild_id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("guild_member", Order = 2)]
    public PBGuildMember guild_member
    {
      get { return _guild_member; }
      set { _guild_member = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Applicant-add sync carrying a full PBGuildApplicant record with the guild id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGuildApplicantAddSync")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildApplicantAddSync")]
  public class PBGuildApplicantAddSync : global::ProtoBuf.IExtensible
  {
    public PBGuildApplicantAddSync() {}
    
    private ulong _guild_id;
    /// <summary>
    /// Null until assigned; no applicant element is written in XML while it is null.
    /// </summary>
    private PBGuildApplicant _applicant;
    private global::ProtoBuf.IExtension extensionObject;

    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("guild_id")]

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("applicant", Order = 2)]
    public PBGuildApplicant applicant
    {
      get { return _applicant; }
      set { _applicant = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Applicant-remove sync carrying only ids: the guild id as protobuf field 1 and the applicant's
  /// 64-bit id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGuildApplicantRemoveSync")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildApplicantRemoveSync")]
  public class PBGuildApplicantRemoveSync : global::ProtoBuf.IExtensible
  {
    public PBGuildApplicantRemoveSync() {}
    
    private ulong _guild_id;
    /// <summary>
    /// Identifies the applicant to remove only by id; no PBGuildApplicant record travels with it.
    /// </summary>
    private ulong _applicant_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("guild_id")]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("applicant_id")]
    public ulong applicant_id
    {
      get { return _applicant_id; }
      set { _applicant_id = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Building sync pairing a guild id (field 1) with a nested PBGuildBuilding record (field 2).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGuildBuildingSync")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildBuildingSync")]
  public class PBGuildBuildingSync : global::ProtoBuf.IExtensible
  {
    public PBGuildBuildingSync() {}
    
    private ulong _guild_id;
    private PBGuildBuilding _building;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("guild_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }

    /// <summary>
    /// DataFormat.Default writes the building as a length-delimited sub-message under tag byte
    /// 0x12; a null building writes nothing, so readers get null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"building", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("building", Order = 2)]
    public PBGuildBuilding building
    {
      get { return _building; }
      set { _building = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{
  /// <summary>
  /// Boss sync pairing a guild id (protobuf field 1) with a nested PBGuildBoss record.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGuildBossSync")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildBossSync")]
  public class PBGuildBossSync : global::ProtoBuf.IExtensible
  {
    public PBGuildBossSync() {}
    
    private ulong _guild_id;
    private PBGuildBoss _boss;
    private global::ProtoBuf.IExtension extensionObject;

    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("guild_id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }

    /// <summary>
    /// Null boss means no boss element in XML; readers should handle it being absent.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("boss", Order = 2)]
    public PBGuildBoss boss
    {
      get { return _boss; }
      set { _boss = value; }
    }

    /// <summary>
    /// Lazy extension store, as in every message in this file.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
#pragma warning restore CS1591, CS0612, CS3021
