/*
 * Declares the wire and XML shapes of a set of messages as plain mutable classes. protobuf-net
 * reads and writes each class by field tag number, and XmlSerializer reads and writes it by
 * attribute and element name. Scalars travel as protobuf varints or fixed32 values and as XML
 * attributes, while nested messages and lists travel as length-delimited or repeated fields and as
 * ordered XML elements. The notices embed PBQuestionInfo and PBOptionRateInfo, the rank list holds
 * PBQuestRealRankData entries, and two notices carry PBMsgItemQuantity lists. Members only store
 * values, so every behaviour comes from the serializer attributes, and each class keeps an
 * extension slot so that unknown fields survive a read and re-write.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using XMLReflex = System.Xml.Serialization;
namespace ZentaRix
{

  /// <summary>
  /// The ProtoContract Name and the XmlType TypeName fix the external name of this type. Renaming
  /// the C# class leaves both contracts unchanged, but editing either string changes what peers
  /// see.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEvtWisdomQuestInfo_Notice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBEvtWisdomQuestInfo_Notice")]
  public class PBEvtWisdomQuestInfo_Notice : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// XmlSerializer requires a public parameterless constructor, and protobuf-net uses it to
    /// create instances while reading, so removing it breaks XML serialization.
    /// </summary>
    public PBEvtWisdomQuestInfo_Notice() {}
    
    private int _act_id;
    /// <summary>
    /// Tag 1 with TwosComplement is a plain varint: act_id = 7 encodes as key byte 0x08 ((1
    /// &lt;&lt; 3) | 0) followed by 0x07, two bytes in all. Because IsRequired is false and the
    /// DefaultValue is 0, protobuf-net omits the field when it is 0, so a reader cannot tell a zero
    /// from an absent value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("act_id")]
    public int act_id
    {
      get { return _act_id; }
      set { _act_id = value; }
    }
    private int _left_time;
    /// <summary>
    /// TwosComplement sign-extends negative values to 64 bits before varint encoding, so left_time
    /// = -1 takes ten bytes after its key byte 0x10, while small positive values take one or two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"left_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("left_time")]
    public int left_time
    {
      get { return _left_time; }
      set { _left_time = value; }
    }
    private int _quest_stage;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"quest_stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("quest_stage")]
    public int quest_stage
    {
      get { return _quest_stage; }
      set { _quest_stage = value; }
    }
    private PBQuestionInfo _quest_info;
    /// <summary>
    /// A nested message with DataFormat.Default is length-delimited: key byte 0x22 ((4 &lt;&lt; 3)
    /// | 2), a length, then the PBQuestionInfo body. A null value writes nothing. When tag 4
    /// appears twice in one input, the second body merges into the instance already held instead of
    /// replacing it. XmlSerializer requires an Order on every element member once any has one,
    /// which is why quest_info and stage_time_len both carry Order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"quest_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [XmlElement("quest_info", Order = 4)]
    public PBQuestionInfo quest_info
    {
      get { return _quest_info; }
      set { _quest_info = value; }
    }
    /// <summary>
    /// The list is not packed, so each element gets its own key byte 0x30 ((6 &lt;&lt; 3) | 0):
    /// [10, 20] encodes as 30 0A 30 14. Reading appends to the list the instance already holds,
    /// which starts empty here, so merging into a reused instance accumulates elements. The member
    /// is declared before total_quest_num even though its tag is higher, and protobuf-net writes
    /// fields in ascending tag order.
    /// </summary>
    private global::System.Collections.Generic.List<int> _stage_time_len = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(6, Name=@"stage_time_len", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("stage_time_len", Order = 6)]
    public global::System.Collections.Generic.List<int> stage_time_len
    {
      get { return _stage_time_len; }
      set { _stage_time_len = value; }
    }
  
    private int _total_quest_num;
    /// <summary>
    /// Tag 5 is written before stage_time_len's tag 6 despite the declaration order. As an XML
    /// attribute it is unaffected by the element Order sequence.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"total_quest_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("total_quest_num")]
    public int total_quest_num
    {
      get { return _total_quest_num; }
      set { _total_quest_num = value; }
    }
    /// <summary>
    /// Holds fields read with tag numbers this class does not declare, and protobuf-net writes them
    /// back on serialization, so data from a peer with a larger contract survives a round trip
    /// through this type. It stays null until something asks for it with createIfMissing set to
    /// true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// As an explicit interface implementation, this method is reachable only through an
    /// IExtensible reference. Extensible.GetExtensionObject creates the buffer in the ref field on
    /// first demand when createIfMissing is true, and otherwise returns the current value, which
    /// may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Tags 1 to 4 use the same numbers and encodings as in PBEvtWisdomQuestInfo_Notice. Tag 5 here
  /// is a length-delimited PBOptionRateInfo rather than an int.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEvtWisdomQuestStat_Notice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBEvtWisdomQuestStat_Notice")]
  public class PBEvtWisdomQuestStat_Notice : global::ProtoBuf.IExtensible
  {
    public PBEvtWisdomQuestStat_Notice() {}
    
    private int _act_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("act_id")]
    public int act_id
    {
      get { return _act_id; }
      set { _act_id = value; }
    }
    private int _left_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"left_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("left_time")]
    public int left_time
    {
      get { return _left_time; }
      set { _left_time = value; }
    }
    private int _quest_stage;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"quest_stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("quest_stage")]
    public int quest_stage
    {
      get { return _quest_stage; }
      set { _quest_stage = value; }
    }
    private PBQuestionInfo _quest_info;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"quest_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [XmlElement("quest_info", Order = 4)]
    public PBQuestionInfo quest_info
    {
      get { return _quest_info; }
      set { _quest_info = value; }
    }
    private PBOptionRateInfo _option_rate;
    /// <summary>
    /// A PBOptionRateInfo is written under key byte 0x2A ((5 &lt;&lt; 3) | 2) and skipped when
    /// null. Its XML Order of 5 follows quest_info's 4, so the two elements appear in that order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"option_rate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [XmlElement("option_rate", Order = 5)]
    public PBOptionRateInfo option_rate
    {
      get { return _option_rate; }
      set { _option_rate = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// char_name is declared second but carries tag 5, so on the wire it comes last, after
  /// gate_way_id. Only the tag numbers identify members, so reordering the declarations changes
  /// nothing on the wire, but renumbering breaks every peer.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBQuestRealRankData")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBQuestRealRankData")]
  public class PBQuestRealRankData : global::ProtoBuf.IExtensible
  {
    public PBQuestRealRankData() {}
    
    private uint _role_id;
    /// <summary>
    /// FixedSize on a uint means fixed32: key byte 0x0D ((1 &lt;&lt; 3) | 5) and then four
    /// little-endian bytes. For example, role_id = 1 writes 0D 01 00 00 00. That length stays five
    /// bytes for any nonzero value, whereas a varint reaches five bytes only at 2^28 or above. A
    /// role_id of 0 is still omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [XmlAttribute("role_id")]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private string _char_name = string.Empty;
    /// <summary>
    /// The string is written as length-prefixed UTF-8 under key byte 0x2A. A value equal to the
    /// declared default is skipped, and the reader then keeps the initializer value string.Empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"char_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    [XmlAttribute("char_name")]
    public string char_name
    {
      get { return _char_name; }
      set { _char_name = value; }
    }
    private int _rank;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("rank")]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private int _score;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("score")]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    private uint _gate_way_id;
    /// <summary>
    /// This is also fixed32, under key byte 0x25 ((4 &lt;&lt; 3) | 5), so it costs five bytes
    /// whenever it is nonzero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gate_way_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [XmlAttribute("gate_way_id")]
    public uint gate_way_id
    {
      get { return _gate_way_id; }
      set { _gate_way_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The entries are written in list order and read back in the order received. Nothing here sorts
  /// them, so any ranking order exists only as list position.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEvtQuestRealRankList_Notice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBEvtQuestRealRankList_Notice")]
  public class PBEvtQuestRealRankList_Notice : global::ProtoBuf.IExtensible
  {
    public PBEvtQuestRealRankList_Notice() {}
    
    private global::System.Collections.Generic.List<PBQuestRealRankData> _real_rank_data = new global::System.Collections.Generic.List<PBQuestRealRankData>();
    /// <summary>
    /// Each entry is a separate length-delimited record under key byte 0x0A. An empty list writes
    /// nothing and reads back as the empty list from the initializer. Deserializing into an
    /// existing instance appends to its entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"real_rank_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("real_rank_data", Order = 1)]
    public global::System.Collections.Generic.List<PBQuestRealRankData> real_rank_data
    {
      get { return _real_rank_data; }
      set { _real_rank_data = value; }
    }
  
    private int _my_rank;
    /// <summary>
    /// my_rank is sent under key byte 0x10 and omitted when 0, like every int here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"my_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("my_rank")]
    public int my_rank
    {
      get { return _my_rank; }
      set { _my_rank = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Tags 1 to 3 match the other notices. Tags 4 to 7 and 11 are ints sent as XML attributes, and
  /// tags 8 to 10 are nested or repeated members sent as XML elements with Orders 8, 9 and 10.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEvtWisdomQuestResult_Notice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBEvtWisdomQuestResult_Notice")]
  public class PBEvtWisdomQuestResult_Notice : global::ProtoBuf.IExtensible
  {
    public PBEvtWisdomQuestResult_Notice() {}
    
    private int _act_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("act_id")]
    public int act_id
    {
      get { return _act_id; }
      set { _act_id = value; }
    }
    private int _left_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"left_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("left_time")]
    public int left_time
    {
      get { return _left_time; }
      set { _left_time = value; }
    }
    private int _quest_stage;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"quest_stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("quest_stage")]
    public int quest_stage
    {
      get { return _quest_stage; }
      set { _quest_stage = value; }
    }
    private int _right_answer;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"right_answer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("right_answer")]
    public int right_answer
    {
      get { return _right_answer; }
      set { _right_answer = value; }
    }
    private int _answer_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"answer_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("answer_id")]
    public int answer_id
    {
      get { return _answer_id; }
      set { _answer_id = value; }
    }
    private int _total_score;
    /// <summary>
    /// total_score is sent only when nonzero. A score of 300 encodes as 30 AC 02: key (6 &lt;&lt;
    /// 3) | 0 = 0x30, then 300 split into 7-bit groups, 0x2C with its continuation bit set (0xAC)
    /// and 0x02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"total_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("total_score")]
    public int total_score
    {
      get { return _total_score; }
      set { _total_score = value; }
    }
    private int _right_count;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"right_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("right_count")]
    public int right_count
    {
      get { return _right_count; }
      set { _right_count = value; }
    }
    private PBQuestionInfo _quest_info;
    /// <summary>
    /// The embedded question sits under tag 8 here but under tag 4 in the other notices, so each
    /// message type must be read with its own class. Its key byte is 0x42 ((8 &lt;&lt; 3) | 2).
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"quest_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [XmlElement("quest_info", Order = 8)]
    public PBQuestionInfo quest_info
    {
      get { return _quest_info; }
      set { _quest_info = value; }
    }
    private PBOptionRateInfo _option_rate;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"option_rate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [XmlElement("option_rate", Order = 9)]
    public PBOptionRateInfo option_rate
    {
      get { return _option_rate; }
      set { _option_rate = value; }
    }
    private global::System.Collections.Generic.List<PBMsgItemQuantity> _gain_item = new global::System.Collections.Generic.List<PBMsgItemQuantity>();
    /// <summary>
    /// Each PBMsgItemQuantity is its own record under key byte 0x52 ((10 &lt;&lt; 3) | 2). The
    /// order of items is kept as given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"gain_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("gain_item", Order = 10)]
    public global::System.Collections.Generic.List<PBMsgItemQuantity> gain_item
    {
      get { return _gain_item; }
      set { _gain_item = value; }
    }
  
    private int _my_rank;
    /// <summary>
    /// Tag 11 still fits a one-byte key, 0x58, because tags up to 15 always do.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"my_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("my_rank")]
    public int my_rank
    {
      get { return _my_rank; }
      set { _my_rank = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// gain_item is declared before rank_rate but carries tag 5 against rank_rate's 4, so on the wire
  /// rank_rate precedes it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEvtWisdomQuestEnd_Notice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBEvtWisdomQuestEnd_Notice")]
  public class PBEvtWisdomQuestEnd_Notice : global::ProtoBuf.IExtensible
  {
    public PBEvtWisdomQuestEnd_Notice() {}
    
    private int _act_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("act_id")]
    public int act_id
    {
      get { return _act_id; }
      set { _act_id = value; }
    }
    private int _wisdom_score;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"wisdom_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("wisdom_score")]
    public int wisdom_score
    {
      get { return _wisdom_score; }
      set { _wisdom_score = value; }
    }
    private string _title_sheet = string.Empty;
    /// <summary>
    /// This string is written under key byte 0x1A when it differs from the empty default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"title_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    [XmlAttribute("title_sheet")]
    public string title_sheet
    {
      get { return _title_sheet; }
      set { _title_sheet = value; }
    }
    private global::System.Collections.Generic.List<PBMsgItemQuantity> _gain_item = new global::System.Collections.Generic.List<PBMsgItemQuantity>();
    /// <summary>
    /// gain_item is the only XML element member in this class, so its Order of 5 alone satisfies
    /// XmlSerializer's sequencing rule. On the wire, each item is a record under key byte 0x2A.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"gain_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("gain_item", Order = 5)]
    public global::System.Collections.Generic.List<PBMsgItemQuantity> gain_item
    {
      get { return _gain_item; }
      set { _gain_item = value; }
    }
  
    private int _rank_rate;
    /// <summary>
    /// rank_rate is sent under key byte 0x20 and omitted when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rank_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("rank_rate")]
    public int rank_rate
    {
      get { return _rank_rate; }
      set { _rank_rate = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// There are three varint fields under tags 1 to 3. For example, act_id 7, quest_index 2 and
  /// answer_id 1 encode as 08 07 10 02 18 01, six bytes, and an instance whose fields are all 0
  /// encodes to no bytes at all.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEvtWisdomFirstAnswer_Request")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBEvtWisdomFirstAnswer_Request")]
  public class PBEvtWisdomFirstAnswer_Request : global::ProtoBuf.IExtensible
  {
    public PBEvtWisdomFirstAnswer_Request() {}
    
    private int _act_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("act_id")]
    public int act_id
    {
      get { return _act_id; }
      set { _act_id = value; }
    }
    private int _quest_index;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quest_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("quest_index")]
    public int quest_index
    {
      get { return _quest_index; }
      set { _quest_index = value; }
    }
    private int _answer_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"answer_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("answer_id")]
    public int answer_id
    {
      get { return _answer_id; }
      set { _answer_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A ret_code of 0 is omitted like any default value, so a reply whose fields are all 0
  /// serializes to zero bytes and reads back as a fresh instance.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEvtWisdomFirstAnswer_Response")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBEvtWisdomFirstAnswer_Response")]
  public class PBEvtWisdomFirstAnswer_Response : global::ProtoBuf.IExtensible
  {
    public PBEvtWisdomFirstAnswer_Response() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private int _answer_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"answer_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("answer_id")]
    public int answer_id
    {
      get { return _answer_id; }
      set { _answer_id = value; }
    }
    private int _first_score;
    /// <summary>
    /// first_score is sent under key byte 0x18 and only when nonzero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"first_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("first_score")]
    public int first_score
    {
      get { return _first_score; }
      set { _first_score = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The tags and encodings are identical to PBEvtWisdomFirstAnswer_Request, so the bytes of one
  /// parse as the other. The payload does not encode the type, so the receiver must choose the
  /// class from context outside these bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEvtWisdomSecondAnswer_Request")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBEvtWisdomSecondAnswer_Request")]
  public class PBEvtWisdomSecondAnswer_Request : global::ProtoBuf.IExtensible
  {
    public PBEvtWisdomSecondAnswer_Request() {}
    
    private int _act_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("act_id")]
    public int act_id
    {
      get { return _act_id; }
      set { _act_id = value; }
    }
    private int _quest_index;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quest_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("quest_index")]
    public int quest_index
    {
      get { return _quest_index; }
      set { _quest_index = value; }
    }
    private int _answer_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"answer_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("answer_id")]
    public int answer_id
    {
      get { return _answer_id; }
      set { _answer_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// This class mirrors PBEvtWisdomFirstAnswer_Response, except that tag 3 is named second_score,
  /// so the two are interchangeable on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEvtWisdomSecondAnswer_Response")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBEvtWisdomSecondAnswer_Response")]
  public class PBEvtWisdomSecondAnswer_Response : global::ProtoBuf.IExtensible
  {
    public PBEvtWisdomSecondAnswer_Response() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private int _answer_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"answer_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("answer_id")]
    public int answer_id
    {
      get { return _answer_id; }
      set { _answer_id = value; }
    }
    private int _second_score;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"second_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("second_score")]
    public int second_score
    {
      get { return _second_score; }
      set { _second_score = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// With no fields, an instance serializes to an empty byte sequence unless extension data was
  /// captured earlier. Any bytes read into it are kept in extensionObject.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEvtWisdomCancel_Request")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBEvtWisdomCancel_Request")]
  public class PBEvtWisdomCancel_Request : global::ProtoBuf.IExtensible
  {
    public PBEvtWisdomCancel_Request() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The single ret_code is omitted when 0, in which case the whole message is empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEvtWisdomCancel_Response")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBEvtWisdomCancel_Response")]
  public class PBEvtWisdomCancel_Response : global::ProtoBuf.IExtensible
  {
    public PBEvtWisdomCancel_Response() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Embedded by three notices as a length-prefixed body. quest_id 5 and quest_index 2 give the
  /// body 08 05 10 02, which appears as 22 04 08 05 10 02 inside PBEvtWisdomQuestInfo_Notice. A
  /// non-null instance with both fields 0 still writes 22 00, which differs from a null member that
  /// writes nothing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBQuestionInfo")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBQuestionInfo")]
  public class PBQuestionInfo : global::ProtoBuf.IExtensible
  {
    public PBQuestionInfo() {}
    
    private int _quest_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"quest_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("quest_id")]
    public int quest_id
    {
      get { return _quest_id; }
      set { _quest_id = value; }
    }
    private int _quest_index;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quest_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [XmlAttribute("quest_index")]
    public int quest_index
    {
      get { return _quest_index; }
      set { _quest_index = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps a single repeated list so that the list can be carried as one optional nested field. A
  /// null option_rate writes nothing, while a wrapper holding an empty list writes a zero-length
  /// record, so readers can tell the two apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBOptionRateInfo")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBOptionRateInfo")]
  public class PBOptionRateInfo : global::ProtoBuf.IExtensible
  {
    public PBOptionRateInfo() {}
    
    private global::System.Collections.Generic.List<PBOptionInfo> _option_info = new global::System.Collections.Generic.List<PBOptionInfo>();
    /// <summary>
    /// Each PBOptionInfo becomes its own record under key byte 0x0A. Reading appends to the
    /// existing list, and the initializer keeps that list non-null on a fresh instance.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"option_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("option_info", Order = 1)]
    public global::System.Collections.Generic.List<PBOptionInfo> option_info
    {
      get { return _option_info; }
      set { _option_info = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
