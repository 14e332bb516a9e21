/*
 * Declares the protobuf-net message contracts exchanged for matching: request, response and notice
 * types for confirming a match answer, signing up, cancelling, PVP team matching and PVE matching.
 * Each request carries a func_type and func_id pair, and each response carries a signed ret_code,
 * with some adding a PBParam code_param or their own func fields. None of the classes holds logic;
 * each is a property bag whose ProtoMember tag numbers and data formats define the wire layout
 * that both ends must share. The same types can also pass through XmlSerializer, with scalars as
 * attributes and nested or repeated members as elements.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ZentaRix
{

  /// <summary>
  /// Carries the reply to a match confirmation: the func_type and func_id pair at tags 1 and 2, and
  /// the chosen answer at tag 3. With every member left at its default, the serialized message is
  /// zero bytes long, because protobuf-net skips optional members equal to their DefaultValue.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgMatchConfirmAnswerRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgMatchConfirmAnswerRequest")]
  public class PBMsgMatchConfirmAnswerRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net calls this parameterless constructor before merging wire data, so field
    /// initializers such as the Agree default for answer are already in place when tags are read.
    /// </summary>
    public PBMsgMatchConfirmAnswerRequest() {}
    
    private uint _func_type;
    /// <summary>
    /// TwosComplement on a uint writes a plain varint, so 300 goes out as key 0x08 followed by 0xAC
    /// 0x02. A value of 0 matches the DefaultValue and is not written, so a receiver cannot tell 0
    /// from an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_type")]
    public uint func_type
    {
      get { return _func_type; }
      set { _func_type = value; }
    }
    private uint _func_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_id")]
    public uint func_id
    {
      get { return _func_id; }
      set { _func_id = value; }
    }
    /// <summary>
    /// The initializer and the DefaultValue both name Agree, and this pairing matters: an Agree
    /// answer is left off the wire, and on reading, an absent tag 3 leaves the initializer in
    /// place, so Agree round-trips with no bytes. If either one were changed without the other, an
    /// omitted answer would come back as a different value than was sent.
    /// </summary>
    private PBMatchConfirmAnswerType _answer = PBMatchConfirmAnswerType.PBMatchConfirmAnswerType_Agree;
    /// <summary>
    /// The enum is written as a varint of its underlying value, so the tag number and the enum's
    /// numeric values must stay stable on both ends.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"answer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PBMatchConfirmAnswerType.PBMatchConfirmAnswerType_Agree)]
    [global::System.Xml.Serialization.XmlAttribute("answer")]
    public PBMatchConfirmAnswerType answer
    {
      get { return _answer; }
      set { _answer = value; }
    }
    /// <summary>
    /// Holds fields with tags this contract does not declare, created lazily by protobuf-net, so
    /// unknown data received from a newer peer can be kept and written back out on
    /// re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Passing createIfMissing as false only reads the stored extension and may return null; true
    /// allocates storage in extensionObject on first use.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Answers a confirmation request with only a result code at tag 1, so a caller cannot match it
  /// to a request from the message body alone.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PBMsgMatchConfirmAnswerResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgMatchConfirmAnswerResponse")]
  public class PBMsgMatchConfirmAnswerResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgMatchConfirmAnswerResponse() {}
    
    private int _ret_code;
    /// <summary>
    /// ZigZag maps signed values to small unsigned varints: 0 becomes 0, -1 becomes 1, 1 becomes 2
    /// and -2 becomes 3. A negative code therefore takes one byte instead of the ten a
    /// two's-complement varint would need. A code of 0 equals the DefaultValue and is omitted, so a
    /// bare empty response reads back as ret_code 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Sign-up request carrying only the func_type and func_id pair at tags 1 and 2; a default
  /// instance serializes to nothing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PBMsgMatchSignedUpRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgMatchSignedUpRequest")]
  public class PBMsgMatchSignedUpRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgMatchSignedUpRequest() {}
    
    private uint _func_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_type")]
    public uint func_type
    {
      get { return _func_type; }
      set { _func_type = value; }
    }
    private uint _func_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_id")]
    public uint func_id
    {
      get { return _func_id; }
      set { _func_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Sign-up reply: ret_code at tag 1, an optional PBParam at tag 2, and the func pair moved to
  /// tags 3 and 4. Tag numbers are scoped to each message, so these do not have to line up with the
  /// request's tags 1 and 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PBMsgMatchSignedUpResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgMatchSignedUpResponse")]
  public class PBMsgMatchSignedUpResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgMatchSignedUpResponse() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// A null code_param is the DefaultValue and is not written, and an absent tag 2 leaves it null
    /// after reading, so readers must check for null before using it.
    /// </summary>
    private PBParam _code_param = null;
    /// <summary>
    /// DataFormat.Default on a nested contract writes it length-delimited, giving the key byte (2
    /// &lt;&lt; 3) | 2 = 0x12 followed by the length of the PBParam payload.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"code_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    [global::System.Xml.Serialization.XmlElement("code_param", Order = 2)]
    public PBParam code_param
    {
      get { return _code_param; }
      set { _code_param = value; }
    }
    private uint _func_type;
    /// <summary>
    /// Tag 3 here carries the same uint varint encoding the request uses at tag 1, so only the tag
    /// changes between the two messages.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_type")]
    public uint func_type
    {
      get { return _func_type; }
      set { _func_type = value; }
    }
    private uint _func_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_id")]
    public uint func_id
    {
      get { return _func_id; }
      set { _func_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Cancel request for a match, shaped the same as the sign-up request: func_type at tag 1 and
  /// func_id at tag 2, both unsigned varints.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PBMsgMatchCancelRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgMatchCancelRequest")]
  public class PBMsgMatchCancelRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgMatchCancelRequest() {}
    
    private uint _func_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_type")]
    public uint func_type
    {
      get { return _func_type; }
      set { _func_type = value; }
    }
    private uint _func_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_id")]
    public uint func_id
    {
      get { return _func_id; }
      set { _func_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Cancel reply whose func_type and func_id are signed ints with ZigZag encoding, unlike the
  /// unsigned TwosComplement pair in the request. Each end must decode these tags with the same
  /// ZigZag format to read the values back.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PBMsgMatchCancelResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgMatchCancelResponse")]
  public class PBMsgMatchCancelResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgMatchCancelResponse() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private int _func_type;
    /// <summary>
    /// With ZigZag a func_type of 3 goes on the wire as varint 6 and -3 as 5, so the raw byte is
    /// not the value; only a ZigZag reader recovers 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"func_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("func_type")]
    public int func_type
    {
      get { return _func_type; }
      set { _func_type = value; }
    }
    private int _func_id;
    /// <summary>
    /// Tag 3 with the same ZigZag rule; 0 is the DefaultValue and is left off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"func_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("func_id")]
    public int func_id
    {
      get { return _func_id; }
      set { _func_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// PVP team match request, again only the func pair at tags 1 and 2 with zero values omitted.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PBMsgPVPTeamMatchRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgPVPTeamMatchRequest")]
  public class PBMsgPVPTeamMatchRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgPVPTeamMatchRequest() {}
    
    private uint _func_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_type")]
    public uint func_type
    {
      get { return _func_type; }
      set { _func_type = value; }
    }
    private uint _func_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_id")]
    public uint func_id
    {
      get { return _func_id; }
      set { _func_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// PVP team match reply holding only the ZigZag ret_code at tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PBMsgPVPTeamMatchResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgPVPTeamMatchResponse")]
  public class PBMsgPVPTeamMatchResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgPVPTeamMatchResponse() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// PVP team match cancel request; its layout is byte-for-byte the same as the other func-pair
  /// requests, so the message type is known only from how the surrounding protocol frames it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PBMsgPVPTeamMatchCancelRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgPVPTeamMatchCancelRequest")]
  public class PBMsgPVPTeamMatchCancelRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgPVPTeamMatchCancelRequest() {}
    
    private uint _func_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_type")]
    public uint func_type
    {
      get { return _func_type; }
      set { _func_type = value; }
    }
    private uint _func_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_id")]
    public uint func_id
    {
      get { return _func_id; }
      set { _func_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// PVP team match cancel reply with a single ZigZag ret_code at tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PBMsgPVPTeamMatchCancelResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgPVPTeamMatchCancelResponse")]
  public class PBMsgPVPTeamMatchCancelResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgPVPTeamMatchCancelResponse() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Pushes a list of PBMatchingActivity entries at tag 1 with no request or result code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PBMsgMatchListNotice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgMatchListNotice")]
  public class PBMsgMatchListNotice : global::ProtoBuf.IExtensible
  {
    public PBMsgMatchListNotice() {}
    
    /// <summary>
    /// The initializer gives a newly constructed notice an empty list, so a notice received with no
    /// entries still has a non-null matchingList. protobuf-net appends incoming elements to the
    /// existing list, so deserializing into a reused instance adds to what it already holds.
    /// </summary>
    private global::System.Collections.Generic.List<ZentaRix.PBMatchingActivity> _matchingList = new global::System.Collections.Generic.List<ZentaRix.PBMatchingActivity>();
    /// <summary>
    /// A repeated nested message is written as one tag-1 length-delimited record per element, each
    /// starting with key 0x0A; an empty list writes no bytes. No DefaultValue or IsRequired applies
    /// to repeated members.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"matchingList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("matchingList", Order = 1)]
    public global::System.Collections.Generic.List<ZentaRix.PBMatchingActivity> matchingList
    {
      get { return _matchingList; }
      set { _matchingList = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Pushes a list of strings at tag 1 with no request or result code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PBMsgMatchEnterNotice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgMatchEnterNotice")]
  public class PBMsgMatchEnterNotice : global::ProtoBuf.IExtensible
  {
    public PBMsgMatchEnterNotice() {}
    
    /// <summary>
    /// Starts as an empty list for the same reason as matchingList; incoming strings are appended
    /// in wire order, so element order is preserved.
    /// </summary>
    private global::System.Collections.Generic.List<string> _act_sheet = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Each string is its own tag-1 length-delimited record holding its UTF-8 bytes, so an empty
    /// string still takes two bytes, the key 0x0A followed by length 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"act_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("act_sheet", Order = 1)]
    public global::System.Collections.Generic.List<string> act_sheet
    {
      get { return _act_sheet; }
      set { _act_sheet = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// PVE match request with only the func pair at tags 1 and 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PBMsgPveMatchRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgPveMatchRequest")]
  public class PBMsgPveMatchRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgPveMatchRequest() {}
    
    private uint _func_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_type")]
    public uint func_type
    {
      get { return _func_type; }
      set { _func_type = value; }
    }
    private uint _func_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_id")]
    public uint func_id
    {
      get { return _func_id; }
      set { _func_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// PVE match reply, laid out like the sign-up reply: ret_code at 1, optional PBParam at 2, func
  /// pair at 3 and 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PBMsgPveMatchResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgPveMatchResponse")]
  public class PBMsgPveMatchResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgPveMatchResponse() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Null by default and omitted when null, so a success reply without detail arrives with
    /// code_param still null.
    /// </summary>
    private PBParam _code_param = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"code_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    [global::System.Xml.Serialization.XmlElement("code_param", Order = 2)]
    public PBParam code_param
    {
      get { return _code_param; }
      set { _code_param = value; }
    }
    private uint _func_type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_type")]
    public uint func_type
    {
      get { return _func_type; }
      set { _func_type = value; }
    }
    private uint _func_id;
    /// <summary>
    /// func_id at tag 4 is an unsigned varint; the value 0 is dropped like every other default
    /// here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_id")]
    public uint func_id
    {
      get { return _func_id; }
      set { _func_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Apply request for a specific PVE match: matchId takes tag 1, which pushes the func pair down
  /// to tags 2 and 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PBMsgPveMatchApplyRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgPveMatchApplyRequest")]
  public class PBMsgPveMatchApplyRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgPveMatchApplyRequest() {}
    
    private uint _matchId;
    /// <summary>
    /// A matchId of 0 is the DefaultValue and is not sent, so a receiver sees a missing tag 1 and
    /// reads matchId as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"matchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("matchId")]
    public uint matchId
    {
      get { return _matchId; }
      set { _matchId = value; }
    }
    private uint _func_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_type")]
    public uint func_type
    {
      get { return _func_type; }
      set { _func_type = value; }
    }
    private uint _func_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_id")]
    public uint func_id
    {
      get { return _func_id; }
      set { _func_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Apply reply with ret_code at tag 1 and an optional PBParam at tag 2, but no func fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PBMsgPveMatchApplyResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgPveMatchApplyResponse")]
  public class PBMsgPveMatchApplyResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgPveMatchApplyResponse() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Left null unless set; a null value writes nothing and reads back as null.
    /// </summary>
    private PBParam _code_param = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"code_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    [global::System.Xml.Serialization.XmlElement("code_param", Order = 2)]
    public PBParam code_param
    {
      get { return _code_param; }
      set { _code_param = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Leave request for a PVE match with the same tag layout as the apply request: matchId at 1,
  /// func_type at 2, func_id at 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PBMsgPveMatchLeaveRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgPveMatchLeaveRequest")]
  public class PBMsgPveMatchLeaveRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgPveMatchLeaveRequest() {}
    
    private uint _matchId;
    /// <summary>
    /// Encoded as an unsigned varint under key 0x08, so matchId 5 is the two bytes 0x08 0x05 and 0
    /// is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"matchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("matchId")]
    public uint matchId
    {
      get { return _matchId; }
      set { _matchId = value; }
    }
    private uint _func_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_type")]
    public uint func_type
    {
      get { return _func_type; }
      set { _func_type = value; }
    }
    private uint _func_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_id")]
    public uint func_id
    {
      get { return _func_id; }
      set { _func_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Leave reply carrying only the ZigZag ret_code at tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PBMsgPveMatchLeaveResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgPveMatchLeaveResponse")]
  public class PBMsgPveMatchLeaveResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgPveMatchLeaveResponse() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request to cancel PVE matching, with the func pair at tags 1 and 2 and no matchId.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PBMsgCancelPveMatchRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgCancelPveMatchRequest")]
  public class PBMsgCancelPveMatchRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgCancelPveMatchRequest() {}
    
    private uint _func_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_type")]
    public uint func_type
    {
      get { return _func_type; }
      set { _func_type = value; }
    }
    private uint _func_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_id")]
    public uint func_id
    {
      get { return _func_id; }
      set { _func_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Cancel-PVE reply with ret_code at tag 1 and the func pair at tags 2 and 3. Unlike
  /// PBMsgMatchCancelResponse, it keeps them as unsigned TwosComplement varints, so the two cancel
  /// replies decode their func fields differently.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PBMsgCancelPveMatchResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgCancelPveMatchResponse")]
  public class PBMsgCancelPveMatchResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgCancelPveMatchResponse() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private uint _func_type;
    /// <summary>
    /// An unsigned func_type of 3 is written as varint 3 under key 0x10, which is (2 &lt;&lt; 3) |
    /// 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_type")]
    public uint func_type
    {
      get { return _func_type; }
      set { _func_type = value; }
    }
    private uint _func_id;
    /// <summary>
    /// func_id follows at tag 3 with key byte 0x18 and the same plain varint encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_id")]
    public uint func_id
    {
      get { return _func_id; }
      set { _func_id = value; }
    }
    /// <summary>
    /// Unknown tags from a peer's newer schema are stored here rather than dropped, as in every
    /// contract above.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
