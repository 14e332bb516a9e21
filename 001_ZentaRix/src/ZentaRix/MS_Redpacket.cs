/*
 * Declares the message classes for the red packet shake, info and weixin exchange calls, along
 * with PBWeixinExchangeInfo, which holds jifen, a weixin_token, gen_time and use_state. The three
 * request classes declare no data members, so the receiver tells them apart only by message type.
 * The responses carry ret_code as protobuf field 1, with the other values exposed as XML
 * attributes and the lists as repeated XML elements. Every class implements IExtensible, so
 * protobuf fields it does not declare are kept through a read and write.
 */
namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgRedpacketShakeRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgRedpacketShakeRequest")]
  public partial class PBMsgRedpacketShakeRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// With no data members, protobuf-net writes an instance as zero bytes unless extension data
    /// was captured from an earlier read.
    /// </summary>
    public PBMsgRedpacketShakeRequest() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgRedpacketShakeResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgRedpacketShakeResponse")]
  public partial class PBMsgRedpacketShakeResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgRedpacketShakeResponse() {}
    
    /// <summary>
    /// ret_code uses plain varint encoding, so a negative code costs ten bytes on the wire. Sender
    /// and receiver must agree on this DataFormat, because under ZigZag the same bytes decode to a
    /// different number.
    /// </summary>
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// The initializer and the DefaultValue both name PBShakeResultType_Redpacket. XmlSerializer
    /// therefore leaves the attribute off at that value, and a reader that finds no attribute keeps
    /// the same value.
    /// </summary>
    private PBShakeResultType _result_type = PBShakeResultType.PBShakeResultType_Redpacket;
    [global::System.Xml.Serialization.XmlAttribute("result_type")]
    [global::System.ComponentModel.DefaultValue(PBShakeResultType.PBShakeResultType_Redpacket)]
    public PBShakeResultType result_type
    {
      get { return _result_type; }
      set { _result_type = value; }
    }
    private int _jifen = default(int);
    [global::System.Xml.Serialization.XmlAttribute("jifen")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int jifen
    {
      get { return _jifen; }
      set { _jifen = value; }
    }
    /// <summary>
    /// Starts as an empty list. XmlSerializer writes one reward_item element per entry and, when
    /// reading, adds items to the list this getter returns.
    /// </summary>
    private global::System.Collections.Generic.List<PBMsgReward> _reward_item = new global::System.Collections.Generic.List<PBMsgReward>();
    [global::System.Xml.Serialization.XmlElement("reward_item", Order=4)]
    public global::System.Collections.Generic.List<PBMsgReward> reward_item
    {
      get { return _reward_item; }
      set { _reward_item = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWeixinExchangeInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName = @"PBWeixinExchangeInfo")]
  public partial class PBWeixinExchangeInfo : global::ProtoBuf.IExtensible
  {
    public PBWeixinExchangeInfo() {}
    
    private int _jifen = default(int);
    [global::System.Xml.Serialization.XmlAttribute("jifen")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int jifen
    {
      get { return _jifen; }
      set { _jifen = value; }
    }
    /// <summary>
    /// weixin_token starts as the empty string to match its DefaultValue. An unset token is
    /// therefore not written as an attribute and reads back as empty instead of null.
    /// </summary>
    private string _weixin_token = "";
    [global::System.Xml.Serialization.XmlAttribute("weixin_token")]
    [global::System.ComponentModel.DefaultValue("")]
    public string weixin_token
    {
      get { return _weixin_token; }
      set { _weixin_token = value; }
    }
    private uint _gen_time = default(uint);
    [global::System.Xml.Serialization.XmlAttribute("gen_time")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gen_time
    {
      get { return _gen_time; }
      set { _gen_time = value; }
    }
    private int _use_state = default(int);
    [global::System.Xml.Serialization.XmlAttribute("use_state")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int use_state
    {
      get { return _use_state; }
      set { _use_state = value; }
    }
    /// <summary>
    /// Private with no property over it, so XmlSerializer ignores it. Only protobuf-net reaches it,
    /// through the explicit IExtensible method.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgRedpacketInfoRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgRedpacketInfoRequest")]
  public partial class PBMsgRedpacketInfoRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgRedpacketInfoRequest() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgRedpacketInfoResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgRedpacketInfoResponse")]
  public partial class PBMsgRedpacketInfoResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgRedpacketInfoResponse() {}
    
    /// <summary>
    /// Same field number and encoding as ret_code in the shake response, so negative codes are
    /// ten-byte varints here too.
    /// </summary>
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private int _jifen = default(int);
    [global::System.Xml.Serialization.XmlAttribute("jifen")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int jifen
    {
      get { return _jifen; }
      set { _jifen = value; }
    }
    private string _menpiao_sheet = "";
    [global::System.Xml.Serialization.XmlAttribute("menpiao_sheet")]
    [global::System.ComponentModel.DefaultValue("")]
    public string menpiao_sheet
    {
      get { return _menpiao_sheet; }
      set { _menpiao_sheet = value; }
    }
    /// <summary>
    /// Each string becomes its own show_reward_sheet element. An empty list writes no elements, and
    /// reading adds to the existing list rather than creating a new one.
    /// </summary>
    private global::System.Collections.Generic.List<string> _show_reward_sheet = new global::System.Collections.Generic.List<string>();
    [global::System.Xml.Serialization.XmlElement("show_reward_sheet", Order=5)]
    public global::System.Collections.Generic.List<string> show_reward_sheet
    {
      get { return _show_reward_sheet; }
      set { _show_reward_sheet = value; }
    }
  
    /// <summary>
    /// false is both the initial value and the DefaultValue, so is_opened appears in XML only when
    /// it is true.
    /// </summary>
    private bool _is_opened = false;
    [global::System.Xml.Serialization.XmlAttribute("is_opened")]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_opened
    {
      get { return _is_opened; }
      set { _is_opened = value; }
    }
    private uint _start_time = default(uint);
    /// <summary>
    /// start_time and end_time are fields 7 and 8, written as unsigned varints. A value of 0 equals
    /// the DefaultValue and is written by neither serializer.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute("start_time")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint start_time
    {
      get { return _start_time; }
      set { _start_time = value; }
    }
    private uint _end_time = default(uint);
    [global::System.Xml.Serialization.XmlAttribute("end_time")]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgRedpacketWeixinExchangeRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgRedpacketWeixinExchangeRequest")]
  public partial class PBMsgRedpacketWeixinExchangeRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declares no members, so like the other requests it is identified only by its message type.
    /// </summary>
    public PBMsgRedpacketWeixinExchangeRequest() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
