/*
 * Declares data-only message classes that protobuf-net reads and writes as protocol buffer
 * messages and that XmlSerializer can also map to XML. They cover an activity record, a status
 * notice with its query, NPC info and enter request/response pairs, and tower progress with award
 * and reset request/response pairs. Only one nesting path exists: PBTowerInfoResponse holds a
 * PBClimbTowerInfos, which holds a list of PBSingleClimbTowerInfo. Each property sits on a private
 * backing field whose attribute fixes its tag and wire encoding. Each class also keeps its own
 * extension store, so fields with tags it does not declare can survive a read and a later write.
 */
namespace ZentaRix
{


  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBFestActivityInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBFestActivityInfo")]
  public partial class PBFestActivityInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds an instance with this parameterless constructor and then sets properties
    /// tag by tag, so the field initializers below are what any tag missing from the payload keeps.
    /// </summary>
    public PBFestActivityInfo() {}
    
    private int _sheet_id;
    /// <summary>
    /// ZigZag maps signed values to unsigned before varint encoding: 0→0, -1→1, 1→2, -2→3. Small
    /// negative numbers therefore stay one byte instead of the ten bytes a plain varint of a
    /// negative int takes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("sheet_id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sheet_id
    {
      get { return _sheet_id; }
      set { _sheet_id = value; }
    }
    private uint _start_time;
    /// <summary>
    /// Unsigned values need no ZigZag step and are written as a plain varint, so 300 becomes the
    /// two bytes 0xAC 0x02. Values up to 127 take a single byte.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("start_time")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint start_time
    {
      get { return _start_time; }
      set { _start_time = value; }
    }
    private uint _end_time;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("end_time")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    /// <summary>
    /// The initializer sets what a fresh object holds, and a read that lacks tag 4 leaves that
    /// value in place. The DefaultValue attribute is what protobuf-net compares against when
    /// deciding whether to skip writing the field.
    /// </summary>
    private PBEActivityStatus _status = PBEActivityStatus.eActivity_None;
    /// <summary>
    /// An enum is written as its underlying integer in a plain varint. A member with a negative
    /// underlying value would take ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("status")]
    [global::System.ComponentModel.DefaultValue(default(PBEActivityStatus))]
    public PBEActivityStatus status
    {
      get { return _status; }
      set { _status = value; }
    }
    private int _rankv;
    /// <summary>
    /// Keeps the name rankv exactly, because the Name string is the protocol field name and the tag
    /// 5 is what the wire carries.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "rankv", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("rankv")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankv
    {
      get { return _rankv; }
      set { _rankv = value; }
    }
    /// <summary>
    /// Null until an unknown tag is read or an extension is requested. It holds the raw bytes of
    /// fields this class does not declare, so a read-then-write keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Passing the field by ref lets the protobuf-net helper store a newly created extension on
    /// first use when createIfMissing is true. With false, it only returns what already exists,
    /// which is null for a message that never carried unknown fields.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}


namespace ZentaRix
{



  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgSpanWildBossStateNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgSpanWildBossStateNotice")]
  public partial class PBMsgSpanWildBossStateNotice : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds a single enum at tag 1. An instance whose status equals the DefaultValue writes no
    /// bytes at all, and reading an empty payload gives back an equal object.
    /// </summary>
    public PBMsgSpanWildBossStateNotice() {}
    
    private PBEActivityStatus _status = PBEActivityStatus.eActivity_None;
    /// <summary>
    /// Tag numbers are scoped to each message, so tag 1 here is unrelated to tag 1 in any other
    /// class. Changing a tag breaks decoding of data written with the old one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("status")]
    [global::System.ComponentModel.DefaultValue(default(PBEActivityStatus))]
    public PBEActivityStatus status
    {
      get { return _status; }
      set { _status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgGetSpanWildBossStateNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgGetSpanWildBossStateNotice")]
  public partial class PBMsgGetSpanWildBossStateNotice : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries three unsigned ids at tags 1 to 3 and nothing else. Each one is encoded
    /// independently, and any of them may be absent.
    /// </summary>
    public PBMsgGetSpanWildBossStateNotice() {}
    
    /// <summary>
    /// The explicit default(uint) equals both the implicit zero and the DefaultValue. A zero id is
    /// never put on the wire, so the receiver cannot tell zero apart from an id that was not set.
    /// </summary>
    private uint _roleid = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("roleid")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint roleid
    {
      get { return _roleid; }
      set { _roleid = value; }
    }
    private uint _gatewayid = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "gatewayid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("gatewayid")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gatewayid
    {
      get { return _gatewayid; }
      set { _gatewayid = value; }
    }
    private uint _campid = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("campid")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint campid
    {
      get { return _campid; }
      set { _campid = value; }
    }
    /// <summary>
    /// Each message class owns its own extension field. Unknown data read into one instance is
    /// never seen by another class or another instance.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}


namespace ZentaRix
{


  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBWestRegionNPCInfoRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBWestRegionNPCInfoRequest")]
  public partial class PBWestRegionNPCInfoRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Identifies an NPC by a 64-bit unsigned value at tag 1, the only field the request has.
    /// </summary>
    public PBWestRegionNPCInfoRequest() {}
    
    private ulong _npc_entity = default(ulong);
    /// <summary>
    /// A ulong is written as a plain varint of up to ten bytes. Values of 2^63 and above use the
    /// full ten, while small values still fit in one.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "npc_entity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("npc_entity")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong npc_entity
    {
      get { return _npc_entity; }
      set { _npc_entity = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBWestRegionNPCInfoResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBWestRegionNPCInfoResponse")]
  public partial class PBWestRegionNPCInfoResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Returns the npc_entity at the same tag 1 as the request, alongside a group id and a result
    /// code. A caller can match the reply to its request by comparing npc_entity.
    /// </summary>
    public PBWestRegionNPCInfoResponse() {}
    
    private ulong _npc_entity = default(ulong);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "npc_entity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("npc_entity")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong npc_entity
    {
      get { return _npc_entity; }
      set { _npc_entity = value; }
    }
    private int _npc_groupid = default(int);
    /// <summary>
    /// Signed and ZigZag-encoded, so a value of -1 costs one byte: it maps to 1 before varint
    /// encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "npc_groupid", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("npc_groupid")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int npc_groupid
    {
      get { return _npc_groupid; }
      set { _npc_groupid = value; }
    }
    private int _ret_code = default(int);
    /// <summary>
    /// A result code of zero is omitted from the payload because it equals the DefaultValue. A
    /// reply with no tag 3 therefore reads back with ret_code 0.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBWestRegionEnterRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBWestRegionEnterRequest")]
  public partial class PBWestRegionEnterRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same single tag-1 npc_entity layout as the info request, so the bytes of one also decode as
    /// the other.
    /// </summary>
    public PBWestRegionEnterRequest() {}
    
    private ulong _npc_entity = default(ulong);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "npc_entity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("npc_entity")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong npc_entity
    {
      get { return _npc_entity; }
      set { _npc_entity = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBWestRegionEnterResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBWestRegionEnterResponse")]
  public partial class PBWestRegionEnterResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries only a result code. A response built with defaults serializes to an empty payload.
    /// </summary>
    public PBWestRegionEnterResponse() {}
    
    private int _ret_code = default(int);
    /// <summary>
    /// ZigZag here means a negative code such as -5 is written as 9, a single byte.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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
}


namespace ZentaRix
{


  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBSingleClimbTowerInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBSingleClimbTowerInfo")]
  public partial class PBSingleClimbTowerInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Describes one tower entry by current and maximum layer, a difficulty, and two bool lists.
    /// The enclosing PBClimbTowerInfos holds any number of these.
    /// </summary>
    public PBSingleClimbTowerInfo() {}
    
    private int _cur_layer = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "cur_layer", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("cur_layer")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cur_layer
    {
      get { return _cur_layer; }
      set { _cur_layer = value; }
    }
    /// <summary>
    /// Starts at eTowerDifficulty_None, which a message lacking tag 2 keeps after reading.
    /// </summary>
    private PBETowerDifficulty _difficulty = PBETowerDifficulty.eTowerDifficulty_None;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("difficulty")]
    [global::System.ComponentModel.DefaultValue(default(PBETowerDifficulty))]
    public PBETowerDifficulty difficulty
    {
      get { return _difficulty; }
      set { _difficulty = value; }
    }
    /// <summary>
    /// Created empty by the initializer, so callers can Add without a null check. protobuf-net
    /// appends decoded items to the list already present, so merging into an instance that holds
    /// entries extends the list rather than replacing it.
    /// </summary>
    private global::System.Collections.Generic.List<bool> _first_award = new global::System.Collections.Generic.List<bool>();
    /// <summary>
    /// Without IsPacked, each element is written as its own tag-3 entry: key byte 0x18 plus one
    /// value byte. A list of ten bools therefore takes twenty bytes, and element order is
    /// preserved.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, Name = "first_award", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("first_award", Order = 3)]
    public global::System.Collections.Generic.List<bool> first_award
    {
      // The setter swaps in whatever list is given, so any reference a caller held to the old list
      // stops reflecting this object.
      get { return _first_award; }
      set { _first_award = value; }
    }

    /// <summary>
    /// Lists map to XML child elements while the scalar fields map to attributes. XmlSerializer
    /// requires Order on every element member once any member of the type uses it, so a new element
    /// member must also get an Order.
    /// </summary>
    private global::System.Collections.Generic.List<bool> _stage_award = new global::System.Collections.Generic.List<bool>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name = "stage_award", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("stage_award", Order = 4)]
    public global::System.Collections.Generic.List<bool> stage_award
    {
      get { return _stage_award; }
      set { _stage_award = value; }
    }
    private int _max_layer = default(int);
    /// <summary>
    /// ZigZag-encoded like cur_layer. No relation between the two is enforced here, so nothing
    /// stops max_layer from being below cur_layer.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "max_layer", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("max_layer")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_layer
    {
      get { return _max_layer; }
      set { _max_layer = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBClimbTowerInfos")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBClimbTowerInfos")]
  public partial class PBClimbTowerInfos : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Aggregates the per-tower entries with a set of counters and times. It is the payload
    /// returned in PBTowerInfoResponse.tower_info.
    /// </summary>
    public PBClimbTowerInfos() {}
    
    /// <summary>
    /// Each element is written as a length-prefixed submessage under tag 1, repeated once per entry
    /// in list order. Decoded elements are appended to this list.
    /// </summary>
    private global::System.Collections.Generic.List<PBSingleClimbTowerInfo> _infos = new global::System.Collections.Generic.List<PBSingleClimbTowerInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name = "infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("infos", Order = 1)]
    public global::System.Collections.Generic.List<PBSingleClimbTowerInfo> infos
    {
      get { return _infos; }
      set { _infos = value; }
    }
  
    private int _enter_count = default(int);
    /// <summary>
    /// This and the following counters are signed and ZigZag-encoded. Any that equal zero are left
    /// off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "enter_count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("enter_count")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int enter_count
    {
      get { return _enter_count; }
      set { _enter_count = value; }
    }
    private int _rush_count = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "rush_count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("rush_count")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rush_count
    {
      get { return _rush_count; }
      set { _rush_count = value; }
    }
    private int _cur_group_spawn = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "cur_group_spawn", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("cur_group_spawn")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cur_group_spawn
    {
      get { return _cur_group_spawn; }
      set { _cur_group_spawn = value; }
    }
    private int _max_group_spawn = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "max_group_spawn", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("max_group_spawn")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_group_spawn
    {
      get { return _max_group_spawn; }
      set { _max_group_spawn = value; }
    }
    private int _left_reset_count = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "left_reset_count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("left_reset_count")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int left_reset_count
    {
      get { return _left_reset_count; }
      set { _left_reset_count = value; }
    }
    private int _cur_rush_layer = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "cur_rush_layer", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("cur_rush_layer")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cur_rush_layer
    {
      get { return _cur_rush_layer; }
      set { _cur_rush_layer = value; }
    }
    private int _next_rush_time = default(int);
    /// <summary>
    /// Unlike the uint start_time and end_time of PBFestActivityInfo, this time value is a signed
    /// int, so it can hold negative values and uses ZigZag.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = "next_rush_time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("next_rush_time")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int next_rush_time
    {
      get { return _next_rush_time; }
      set { _next_rush_time = value; }
    }
    private int _max_pass_time = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = "max_pass_time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("max_pass_time")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_pass_time
    {
      get { return _max_pass_time; }
      set { _max_pass_time = value; }
    }
    private int _is_revise = default(int);
    /// <summary>
    /// Stored as an int rather than a bool. Any integer, not just 0 and 1, round-trips unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = "is_revise", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("is_revise")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int is_revise
    {
      get { return _is_revise; }
      set { _is_revise = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBTowerInfoRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBTowerInfoRequest")]
  public partial class PBTowerInfoRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declares no fields, so it serializes to zero bytes unless the extension store holds unknown
    /// data read from an earlier payload.
    /// </summary>
    public PBTowerInfoRequest() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBTowerInfoResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBTowerInfoResponse")]
  public partial class PBTowerInfoResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Wraps the whole tower state in one optional nested message at tag 1.
    /// </summary>
    public PBTowerInfoResponse() {}
    
    /// <summary>
    /// Starts null. A null value is skipped on write, and a payload without tag 1 leaves it null
    /// after reading, so callers must check it before use. An empty but non-null PBClimbTowerInfos
    /// is written as tag 1 with a zero length.
    /// </summary>
    private PBClimbTowerInfos _tower_info = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "tower_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("tower_info", Order = 1)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBClimbTowerInfos tower_info
    {
      get { return _tower_info; }
      set { _tower_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBTowerGetFirstAwardRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBTowerGetFirstAwardRequest")]
  public partial class PBTowerGetFirstAwardRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Names one award slot by a layer number and a difficulty. Both default to values that are not
    /// written, so a request with layer 0 and the initial difficulty is an empty payload.
    /// </summary>
    public PBTowerGetFirstAwardRequest() {}
    
    private int _layer = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "layer", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("layer")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int layer
    {
      get { return _layer; }
      set { _layer = value; }
    }
    private PBETowerDifficulty _difficulty = PBETowerDifficulty.eTowerDifficulty_None;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("difficulty")]
    [global::System.ComponentModel.DefaultValue(default(PBETowerDifficulty))]
    public PBETowerDifficulty difficulty
    {
      get { return _difficulty; }
      set { _difficulty = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBTowerGetFirstAwardResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBTowerGetFirstAwardResponse")]
  public partial class PBTowerGetFirstAwardResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Returns a result code, the difficulty, and the first_award list for that difficulty. The
    /// list uses the same tag 3 and unpacked bool layout as in PBSingleClimbTowerInfo.
    /// </summary>
    public PBTowerGetFirstAwardResponse() {}
    
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private PBETowerDifficulty _difficulty = PBETowerDifficulty.eTowerDifficulty_None;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("difficulty")]
    [global::System.ComponentModel.DefaultValue(default(PBETowerDifficulty))]
    public PBETowerDifficulty difficulty
    {
      get { return _difficulty; }
      set { _difficulty = value; }
    }
    private global::System.Collections.Generic.List<bool> _first_award = new global::System.Collections.Generic.List<bool>();
    /// <summary>
    /// Repeated unpacked bools, two bytes per element. The list is empty rather than null when no
    /// tag 3 entry arrives.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, Name = "first_award", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("first_award", Order = 3)]
    public global::System.Collections.Generic.List<bool> first_award
    {
      get { return _first_award; }
      set { _first_award = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBTowerGetStageAwardRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBTowerGetStageAwardRequest")]
  public partial class PBTowerGetStageAwardRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same layout and tags as PBTowerGetFirstAwardRequest, so the two are byte-for-byte
    /// interchangeable and only the message's context tells them apart.
    /// </summary>
    public PBTowerGetStageAwardRequest() {}
    
    private int _layer = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "layer", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("layer")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int layer
    {
      get { return _layer; }
      set { _layer = value; }
    }
    private PBETowerDifficulty _difficulty = PBETowerDifficulty.eTowerDifficulty_None;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("difficulty")]
    [global::System.ComponentModel.DefaultValue(default(PBETowerDifficulty))]
    public PBETowerDifficulty difficulty
    {
      get { return _difficulty; }
      set { _difficulty = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBTowerGetStageAwardResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBTowerGetStageAwardResponse")]
  public partial class PBTowerGetStageAwardResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Mirrors PBTowerGetFirstAwardResponse but carries stage_award instead of first_award.
    /// </summary>
    public PBTowerGetStageAwardResponse() {}
    
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private PBETowerDifficulty _difficulty = PBETowerDifficulty.eTowerDifficulty_None;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("difficulty")]
    [global::System.ComponentModel.DefaultValue(default(PBETowerDifficulty))]
    public PBETowerDifficulty difficulty
    {
      get { return _difficulty; }
      set { _difficulty = value; }
    }
    private global::System.Collections.Generic.List<bool> _stage_award = new global::System.Collections.Generic.List<bool>();
    /// <summary>
    /// The tag is 3 here but 4 in PBSingleClimbTowerInfo. Tags and XML Order values are local to
    /// each class, so the two lists need not share numbers.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, Name = "stage_award", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("stage_award", Order = 3)]
    public global::System.Collections.Generic.List<bool> stage_award
    {
      get { return _stage_award; }
      set { _stage_award = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBTowerResetRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBTowerResetRequest")]
  public partial class PBTowerResetRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Selects the tower to reset by difficulty alone, at tag 1. Sending the initial difficulty
    /// produces an empty payload.
    /// </summary>
    public PBTowerResetRequest() {}
    
    private PBETowerDifficulty _difficulty = PBETowerDifficulty.eTowerDifficulty_None;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("difficulty")]
    [global::System.ComponentModel.DefaultValue(default(PBETowerDifficulty))]
    public PBETowerDifficulty difficulty
    {
      get { return _difficulty; }
      set { _difficulty = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBTowerResetResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBTowerResetResponse")]
  public partial class PBTowerResetResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Reports only a result code. The reply carries no updated tower state, so a caller wanting
    /// fresh counters must ask for them with a separate PBTowerInfoRequest.
    /// </summary>
    public PBTowerResetResponse() {}
    
    private int _ret_code = default(int);
    /// <summary>
    /// ZigZag-encoded, and zero is omitted like every other ret_code in this file.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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

}
