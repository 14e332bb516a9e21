/*
 * Declares message classes that protobuf-net writes in binary form and that XmlSerializer can also
 * read and write. In each class, the ProtoMember tags fix the binary layout, and the XmlAttribute
 * and XmlElement markings fix the XML shape. PBJuBaoPenState_Response nests a list of
 * PBJuBaoPenMsgData, and each of those nests a list of PBJBPReward, so one state reply carries the
 * whole tree. The other messages are flat, apart from PBEvtDailyQuestInfo_Response holding one
 * PBQuestionInfo and PBEvtDailyQuestAnswer_Response holding a list of PBMsgItemQuantity. No class
 * holds logic or shared state, there is no required call order, and every class keeps its own
 * store for fields it does not declare.
 */
using scg = global::System.Collections.Generic;
namespace ZentaRix {
  #region Messages
  /// <summary>
  /// Leaf record of the reward tree: two unsigned counters and nothing nested. With both at zero,
  /// an instance serializes to zero bytes, because protobuf-net skips values equal to their
  /// DefaultValue.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PBJBPReward")]
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBJBPReward")]
  public class PBJBPReward : global::ProtoBuf.IExtensible {
    /// <summary>
    /// XmlSerializer needs a public parameterless constructor, and protobuf-net uses it to create
    /// instances before filling fields. Replacing it with constructors that take parameters breaks
    /// both deserializers.
    /// </summary>
    public PBJBPReward() {
    }
    
    /// <summary>
    /// The backing field starts at 0, which is also the declared default. A message that omits tag
    /// 1 and one that carries 0 therefore read back the same.
    /// </summary>
    private uint _day_th = default(uint);
    /// <summary>
    /// Tag 1 with TwosComplement is a plain varint, the shortest form for an unsigned value. For
    /// example, day_th = 5 writes the key byte 0x08 (tag 1 shifted left by 3, wire type 0) and then
    /// 0x05. The binary form depends on tag numbers, not on the Name text, so renumbering breaks
    /// exchange with peers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"day_th", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("day_th")]
    public uint day_th {
      get { return _day_th; }
      set { _day_th = value; }
    }
    private uint _reward_status = default(uint);
    /// <summary>
    /// Tag 2 gives the key byte 0x10. A reward_status of 300 takes two varint bytes (0xAC 0x02),
    /// and 0 is not written at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("reward_status")]
    public uint reward_status {
      get { return _reward_status; }
      set { _reward_status = value; }
    }
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare, so they are written
    /// back out when the object is serialized again. It stays null until protobuf-net asks for it
    /// with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The explicit interface implementation keeps this method off the public surface.
    /// Extensible.GetExtensionObject creates the store through the ref only when createIfMissing is
    /// true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Middle level of the tree: two signed scalars plus a repeated PBJBPReward list. Instances live
  /// inside PBJuBaoPenState_Response.jbp_data.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PBJuBaoPenMsgData")]
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBJuBaoPenMsgData")]
  public class PBJuBaoPenMsgData : global::ProtoBuf.IExtensible {
    public PBJuBaoPenMsgData() {
    }
    
    private int _jbp_token = default(int);
    /// <summary>
    /// ZigZag maps signed values to unsigned ones before varint encoding (0→0, -1→1, 1→2, -2→3), so
    /// small negative tokens still take one byte; under TwosComplement a -1 would take ten.
    /// Changing the DataFormat on one side only goes wrong silently, because both forms use wire
    /// type 0: a 2 written with ZigZag reads back as 4 under TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"jbp_token", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("jbp_token")]
    public int jbp_token {
      get { return _jbp_token; }
      set { _jbp_token = value; }
    }
    private int _jbp_state = default(int);
    /// <summary>
    /// Same ZigZag rule as tag 1. A jbp_state of -3 is sent as varint 5 after key 0x10.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"jbp_state", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("jbp_state")]
    public int jbp_state {
      get { return _jbp_state; }
      set { _jbp_state = value; }
    }
    /// <summary>
    /// The list is created up front, so readers can iterate without a null check and protobuf-net
    /// has a list to add into. When data is deserialized into an instance that already has rewards,
    /// the decoded ones are appended after them rather than replacing them.
    /// </summary>
    private global::System.Collections.Generic.List<global::ZentaRix.PBJBPReward> _jbp_rewards = new global::System.Collections.Generic.List<global::ZentaRix.PBJBPReward>();
    /// <summary>
    /// Repeated message field: each PBJBPReward is written, in list order, as its own
    /// length-delimited record under tag 3 (key 0x1A). An empty list writes nothing and reads back
    /// as an empty list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"jbp_rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("jbp_rewards", Order = 3)]
    public System.Collections.Generic.List<global::ZentaRix.PBJBPReward> jbp_rewards {
      get { return _jbp_rewards; }
      // Assigning a new list replaces the one created at construction, and items in the old list
      // are no longer part of the message.
      set { _jbp_rewards = value; }
    }
    /// <summary>
    /// Each class keeps its own unknown-field store, so unknown data is never shared between nested
    /// and parent messages.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Top of the reply tree. activity_id and days are unsigned (TwosComplement), ret_code and
  /// max_charge are signed (ZigZag), and jbp_data holds one PBJuBaoPenMsgData per entry, each with
  /// its own reward list.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PBJuBaoPenState_Response")]
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBJuBaoPenState_Response")]
  public class PBJuBaoPenState_Response : global::ProtoBuf.IExtensible {
    public PBJuBaoPenState_Response() {
    }
    
    private uint _activity_id = default(uint);
    /// <summary>
    /// activity_id uses tag 1 and TwosComplement in every JuBaoPen request and response here, so
    /// the same unsigned value passes between them unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("activity_id")]
    public uint activity_id {
      get { return _activity_id; }
      set { _activity_id = value; }
    }
    private int _ret_code = default(int);
    /// <summary>
    /// Signed status field. Since 0 is the default and is omitted, a reply without tag 2 reads back
    /// as ret_code 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private int _max_charge = default(int);
    /// <summary>
    /// Worked size: max_charge = 1000 ZigZags to 2000, which is the two-byte varint 0xD0 0x0F,
    /// written after the key 0x18.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"max_charge", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("max_charge")]
    public int max_charge {
      get { return _max_charge; }
      set { _max_charge = value; }
    }
    private uint _days = default(uint);
    /// <summary>
    /// Unsigned, so negative values cannot be held. Its key byte for tag 4 is 0x20.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("days")]
    public uint days {
      get { return _days; }
      set { _days = value; }
    }
    /// <summary>
    /// Starts empty, like every list here. Decoding into an existing instance appends entries
    /// instead of replacing them.
    /// </summary>
    private global::System.Collections.Generic.List<global::ZentaRix.PBJuBaoPenMsgData> _jbp_data = new global::System.Collections.Generic.List<global::ZentaRix.PBJuBaoPenMsgData>();
    /// <summary>
    /// Tag 5, length-delimited, key 0x2A. Each PBJuBaoPenMsgData is written together with its
    /// nested jbp_rewards, so the reply size grows with the total reward count across all entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"jbp_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("jbp_data", Order = 5)]
    public System.Collections.Generic.List<global::ZentaRix.PBJuBaoPenMsgData> jbp_data {
      get { return _jbp_data; }
      set { _jbp_data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Flat request with two scalars. With activity_id = 7 and jbp_token = 1 it encodes to four
  /// bytes: 0x08 0x07 0x10 0x02.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PBJuBaoPenPurchase_Request")]
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBJuBaoPenPurchase_Request")]
  public class PBJuBaoPenPurchase_Request : global::ProtoBuf.IExtensible {
    public PBJuBaoPenPurchase_Request() {
    }
    
    private uint _activity_id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("activity_id")]
    public uint activity_id {
      get { return _activity_id; }
      set { _activity_id = value; }
    }
    private int _jbp_token = default(int);
    /// <summary>
    /// Signed and ZigZag-encoded like PBJuBaoPenMsgData.jbp_token, so a value read from the state
    /// reply can be copied in directly. Only the tag differs: 2 here, 1 there.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"jbp_token", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("jbp_token")]
    public int jbp_token {
      get { return _jbp_token; }
      set { _jbp_token = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply with only activity_id and ret_code. If both are zero, the message body is empty on the
  /// wire.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PBJuBaoPenPurchase_Response")]
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBJuBaoPenPurchase_Response")]
  public class PBJuBaoPenPurchase_Response : global::ProtoBuf.IExtensible {
    public PBJuBaoPenPurchase_Response() {
    }
    
    private uint _activity_id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("activity_id")]
    public uint activity_id {
      get { return _activity_id; }
      set { _activity_id = value; }
    }
    private int _ret_code = default(int);
    /// <summary>
    /// A ret_code of -1 ZigZags to 1 and is sent as 0x10 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has the purchase request's two fields at the same tags, plus an unsigned jbp_day at tag 3.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PBJuBaoPenGetGift_Request")]
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBJuBaoPenGetGift_Request")]
  public class PBJuBaoPenGetGift_Request : global::ProtoBuf.IExtensible {
    public PBJuBaoPenGetGift_Request() {
    }
    
    private uint _activity_id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("activity_id")]
    public uint activity_id {
      get { return _activity_id; }
      set { _activity_id = value; }
    }
    private int _jbp_token = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"jbp_token", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("jbp_token")]
    public int jbp_token {
      get { return _jbp_token; }
      set { _jbp_token = value; }
    }
    private uint _jbp_day = default(uint);
    /// <summary>
    /// Unsigned and TwosComplement, like PBJBPReward.day_th. A jbp_day of 0 is omitted and reads
    /// back as 0, so the receiver cannot tell an explicit 0 from an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"jbp_day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("jbp_day")]
    public uint jbp_day {
      get { return _jbp_day; }
      set { _jbp_day = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same fields, tags and formats as PBJuBaoPenPurchase_Response. The protobuf binary form carries
  /// no type name, so the bytes of one decode as the other, and the receiver must know which one it
  /// expects.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PBJuBaoPenGetGift_Response")]
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBJuBaoPenGetGift_Response")]
  public class PBJuBaoPenGetGift_Response : global::ProtoBuf.IExtensible {
    public PBJuBaoPenGetGift_Response() {
    }
    
    private uint _activity_id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("activity_id")]
    public uint activity_id {
      get { return _activity_id; }
      set { _activity_id = value; }
    }
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Three signed ZigZag counters with nothing nested. For example, cur_wave = 2 and total_wave = 5
  /// with map_id = 0 encode as 0x08 0x04 0x10 0x0A, and map_id is omitted.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PBMonsterWave")]
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMonsterWave")]
  public class PBMonsterWave : global::ProtoBuf.IExtensible {
    public PBMonsterWave() {
    }
    
    private int _cur_wave = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cur_wave", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("cur_wave")]
    public int cur_wave {
      get { return _cur_wave; }
      set { _cur_wave = value; }
    }
    private int _total_wave = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"total_wave", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("total_wave")]
    public int total_wave {
      get { return _total_wave; }
      set { _total_wave = value; }
    }
    private int _map_id = default(int);
    /// <summary>
    /// The key for tag 3 is 0x18. A negative map_id still costs only a short varint under ZigZag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("map_id")]
    public int map_id {
      get { return _map_id; }
      set { _map_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Single-field request. An act_id of 0 produces an empty message body.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PBEvtDailyQuestInfo_Request")]
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBEvtDailyQuestInfo_Request")]
  public class PBEvtDailyQuestInfo_Request : global::ProtoBuf.IExtensible {
    public PBEvtDailyQuestInfo_Request() {
    }
    
    private int _act_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("act_id")]
    public int act_id {
      get { return _act_id; }
      set { _act_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Mixes signed scalars with one optional nested PBQuestionInfo at tag 4.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PBEvtDailyQuestInfo_Response")]
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBEvtDailyQuestInfo_Response")]
  public class PBEvtDailyQuestInfo_Response : global::ProtoBuf.IExtensible {
    public PBEvtDailyQuestInfo_Response() {
    }
    
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private int _act_id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"act_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("act_id")]
    public int act_id {
      get { return _act_id; }
      set { _act_id = value; }
    }
    /// <summary>
    /// join_times uses ZigZag with key 0x18. Like the other counters, it reads back as 0 when the
    /// sender omitted it.
    /// </summary>
    private int _join_times = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"join_times", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("join_times")]
    public int join_times {
      get { return _join_times; }
      set { _join_times = value; }
    }
    /// <summary>
    /// Unlike the scalar fields, this starts as null and stays null when tag 4 is absent, so
    /// callers must check it before use. A null value writes nothing.
    /// </summary>
    private global::ZentaRix.PBQuestionInfo _quest_info = null;
    /// <summary>
    /// The nested message under tag 4 is written length-delimited with key 0x22. In XML it becomes
    /// a quest_info child element, placed by Order 4 among the elements.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"quest_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [global::System.Xml.Serialization.XmlElement("quest_info", Order = 4)]
    public global::ZentaRix.PBQuestionInfo quest_info {
      get { return _quest_info; }
      set { _quest_info = value; }
    }
    private int _right_count = default(int);
    /// <summary>
    /// right_count also appears in PBEvtDailyQuestAnswer_Response, but there at tag 4, so the two
    /// classes cannot be read through each other's layout.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"right_count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("right_count")]
    public int right_count {
      get { return _right_count; }
      set { _right_count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Three signed fields, act_id, quest_index and answer_id, at tags 1 to 3, all ZigZag.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PBEvtDailyQuestAnswer_Request")]
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBEvtDailyQuestAnswer_Request")]
  public class PBEvtDailyQuestAnswer_Request : global::ProtoBuf.IExtensible {
    public PBEvtDailyQuestAnswer_Request() {
    }
    
    private int _act_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("act_id")]
    public int act_id {
      get { return _act_id; }
      set { _act_id = value; }
    }
    private int _quest_index = default(int);
    /// <summary>
    /// Because 0 is omitted, a quest_index of 0 is not sent, and the reader restores it from the
    /// default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quest_index", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("quest_index")]
    public int quest_index {
      get { return _quest_index; }
      set { _quest_index = value; }
    }
    private int _answer_id = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"answer_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("answer_id")]
    public int answer_id {
      get { return _answer_id; }
      set { _answer_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries act_id and answer_id beside right_answer and right_count, and returns a
  /// PBMsgItemQuantity list under tag 6. Here ret_code holds tag 1, while in the request act_id is
  /// tag 1.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PBEvtDailyQuestAnswer_Response")]
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBEvtDailyQuestAnswer_Response")]
  public class PBEvtDailyQuestAnswer_Response : global::ProtoBuf.IExtensible {
    public PBEvtDailyQuestAnswer_Response() {
    }
    
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private int _act_id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"act_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("act_id")]
    public int act_id {
      get { return _act_id; }
      set { _act_id = value; }
    }
    private int _right_answer = default(int);
    /// <summary>
    /// right_answer is ZigZag at tag 3 (key 0x18). An answer value of 0 cannot be told apart from
    /// an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"right_answer", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("right_answer")]
    public int right_answer {
      get { return _right_answer; }
      set { _right_answer = value; }
    }
    private int _right_count = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"right_count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("right_count")]
    public int right_count {
      get { return _right_count; }
      set { _right_count = value; }
    }
    private int _answer_id = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"answer_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("answer_id")]
    public int answer_id {
      get { return _answer_id; }
      set { _answer_id = value; }
    }
    /// <summary>
    /// Starts empty and stays non-null unless reassigned. An empty list is omitted on the wire and
    /// reads back empty, and decoding into an existing instance appends items.
    /// </summary>
    private global::System.Collections.Generic.List<global::ZentaRix.PBMsgItemQuantity> _gain_item = new global::System.Collections.Generic.List<global::ZentaRix.PBMsgItemQuantity>();
    /// <summary>
    /// Each PBMsgItemQuantity is its own length-delimited record under tag 6 (key 0x32), kept in
    /// list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"gain_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("gain_item", Order = 6)]
    public System.Collections.Generic.List<global::ZentaRix.PBMsgItemQuantity> gain_item {
      get { return _gain_item; }
      set { _gain_item = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One-field message with the same layout as PBEvtWisdomQuestInfo_Request and
  /// PBEvtDailyQuestInfo_Request (act_id, tag 1, ZigZag), so their bytes are interchangeable.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PBMsgWisdomQuestOpenNotice")]
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBMsgWisdomQuestOpenNotice")]
  public class PBMsgWisdomQuestOpenNotice : global::ProtoBuf.IExtensible {
    public PBMsgWisdomQuestOpenNotice() {
    }
    
    private int _act_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("act_id")]
    public int act_id {
      get { return _act_id; }
      set { _act_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries only act_id. A request for act_id 3 is the two bytes 0x08 0x06.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PBEvtWisdomQuestInfo_Request")]
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBEvtWisdomQuestInfo_Request")]
  public class PBEvtWisdomQuestInfo_Request : global::ProtoBuf.IExtensible {
    public PBEvtWisdomQuestInfo_Request() {
    }
    
    private int _act_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("act_id")]
    public int act_id {
      get { return _act_id; }
      set { _act_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Largest message here: eight scalar fields and a repeated int list at tag 6.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PBEvtWisdomQuestInfo_Response")]
  [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBEvtWisdomQuestInfo_Response")]
  public class PBEvtWisdomQuestInfo_Response : global::ProtoBuf.IExtensible {
    public PBEvtWisdomQuestInfo_Response() {
    }
    
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private uint _count_down_time = default(uint);
    /// <summary>
    /// The only unsigned field in this class, so it uses TwosComplement; the signed fields around
    /// it use ZigZag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count_down_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("count_down_time")]
    public uint count_down_time {
      get { return _count_down_time; }
      set { _count_down_time = value; }
    }
    private int _predict_score = default(int);
    /// <summary>
    /// predict_score and total_score are separate ZigZag fields, and nothing here relates one to
    /// the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"predict_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("predict_score")]
    public int predict_score {
      get { return _predict_score; }
      set { _predict_score = value; }
    }
    private int _total_score = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"total_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("total_score")]
    public int total_score {
      get { return _total_score; }
      set { _total_score = value; }
    }
    private int _total_quest_num = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"total_quest_num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("total_quest_num")]
    public int total_quest_num {
      get { return _total_quest_num; }
      set { _total_quest_num = value; }
    }
    /// <summary>
    /// Starts empty. Assigning a new list replaces it, and decoding into an existing instance
    /// appends values after those already present.
    /// </summary>
    private global::System.Collections.Generic.List<int> _stage_time_len = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Repeated int with ZigZag and no IsPacked, so each element is written as its own tag-6
    /// varint. For example, [10, 20] becomes 0x30 0x14 0x30 0x28. An empty list writes nothing, and
    /// element order is kept.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"stage_time_len", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlElement("stage_time_len", Order = 6)]
    public System.Collections.Generic.List<int> stage_time_len {
      get { return _stage_time_len; }
      set { _stage_time_len = value; }
    }
    
    private int _my_rank = default(int);
    /// <summary>
    /// Signed ZigZag. A rank of 0 and an absent rank decode to the same value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"my_rank", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("my_rank")]
    public int my_rank {
      get { return _my_rank; }
      set { _my_rank = value; }
    }
    private int _quest_index = default(int);
    /// <summary>
    /// quest_index here is tag 8, while in PBEvtDailyQuestAnswer_Request it is tag 2, so values
    /// must be copied by name, not by tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"quest_index", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("quest_index")]
    public int quest_index {
      get { return _quest_index; }
      set { _quest_index = value; }
    }
    private int _last_commit_answer = default(int);
    /// <summary>
    /// Tag 9 gives the key byte 0x48. Tags up to 15 fit in one key byte, so each field added past
    /// 15 costs an extra key byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"last_commit_answer", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("last_commit_answer")]
    public int last_commit_answer {
      get { return _last_commit_answer; }
      set { _last_commit_answer = value; }
    }
    /// <summary>
    /// This class's own store for undeclared tags, created on demand like the ones above.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion
  
}
