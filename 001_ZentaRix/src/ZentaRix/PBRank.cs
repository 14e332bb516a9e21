/*
 * Protocol Buffers contracts for ranking lists, read and written through protobuf-net and also
 * usable with XmlSerializer. A request names a rank_scope and rank_ty; the character and guild
 * responses carry both values again, add remain_time, and hold a repeated list of
 * PBMsgRankCharNode or PBMsgRankGuildNode entries. Nothing here sorts, filters or validates
 * entries: list order is wire order, and each value is whatever the sender set. Tag numbers and
 * DataFormat values form the contract with the other end, so changing one breaks decoding unless
 * both sides change together.
 */
namespace ZentaRix
{
  /// <summary>
  /// One character ranking entry. Its string fields start as string.Empty, so a reader that finds
  /// char_name, guild_name, char_petname, pet_sheet or head_icon absent gets "" rather than null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgRankCharNode")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgRankCharNode")]
  public class PBMsgRankCharNode : global::ProtoBuf.IExtensible
  {
    public PBMsgRankCharNode() {}
    
    /// <summary>
    /// An unsigned varint: an id below 128 fits one byte, the largest take ten; an id of 0 is
    /// omitted, so after a round trip an explicit 0 and an unset id look the same.
    /// </summary>
    private ulong _char_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute(@"char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    private string _char_name = string.Empty;
    /// <summary>
    /// Strings go out as UTF-8 bytes behind a length prefix, and "" equals the DefaultValue and is
    /// not written. The setter accepts null; protobuf-net writes nothing for a null string, so
    /// after a round trip a null name comes back as string.Empty from the field initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute(@"char_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string char_name
    {
      get { return _char_name; }
      set { _char_name = value; }
    }
    private int _char_role;
    /// <summary>
    /// ZigZag keeps small values of either sign short, encoding 0, -1, 1, -2 as 0, 1, 2, 3. Every
    /// int in both node types uses ZigZag, while the ulong ids use TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"char_role", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"char_role")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int char_role
    {
      get { return _char_role; }
      set { _char_role = value; }
    }
    private int _char_sex;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"char_sex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"char_sex")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int char_sex
    {
      get { return _char_sex; }
      set { _char_sex = value; }
    }
    private int _char_level;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"char_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"char_level")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int char_level
    {
      get { return _char_level; }
      set { _char_level = value; }
    }
    private string _guild_name = string.Empty;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute(@"guild_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string guild_name
    {
      get { return _guild_name; }
      set { _guild_name = value; }
    }
    private int _rank_val;
    /// <summary>
    /// rank_val and rank_trend are plain signed ints with no range check; a trend of -3 is written
    /// as ZigZag 5 in one byte, and a 0 is not written at all, so readers cannot tell an explicit 0
    /// from an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rank_val", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"rank_val")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank_val
    {
      get { return _rank_val; }
      set { _rank_val = value; }
    }
    private int _rank_trend;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rank_trend", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"rank_trend")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank_trend
    {
      get { return _rank_trend; }
      set { _rank_trend = value; }
    }
    private int _char_camp;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"char_camp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"char_camp")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int char_camp
    {
      get { return _char_camp; }
      set { _char_camp = value; }
    }
    private int _char_battlescore;
    /// <summary>
    /// A battle score of 1000 ZigZag-encodes to 2000 and takes two varint bytes; values stay within
    /// int range, since the property is an int.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"char_battlescore", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"char_battlescore")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int char_battlescore
    {
      get { return _char_battlescore; }
      set { _char_battlescore = value; }
    }
    private int _role_id;
    /// <summary>
    /// role_id and char_role are separate fields with separate tags 11 and 3; neither is derived
    /// from the other in this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"role_id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private string _char_petname = string.Empty;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"char_petname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute(@"char_petname")]
    [global::System.ComponentModel.DefaultValue("")]
    public string char_petname
    {
      get { return _char_petname; }
      set { _char_petname = value; }
    }
    private string _pet_sheet = string.Empty;
    /// <summary>
    /// pet_sheet and head_icon are carried as opaque strings; nothing in this file parses them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"pet_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute(@"pet_sheet")]
    [global::System.ComponentModel.DefaultValue("")]
    public string pet_sheet
    {
      get { return _pet_sheet; }
      set { _pet_sheet = value; }
    }
    private string _head_icon = string.Empty;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"head_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute(@"head_icon")]
    [global::System.ComponentModel.DefaultValue("")]
    public string head_icon
    {
      get { return _head_icon; }
      set { _head_icon = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Fields with tags this node does not declare are held in extensionObject, created on demand,
    /// and written back on re-serialization, so passing a node through this class keeps them.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One guild ranking entry. Same-named fields use other tags than in PBMsgRankCharNode
  /// (guild_name is tag 2 here but 6 there, rank_val 12 here but 7 there), so the two node types
  /// cannot be decoded as each other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgRankGuildNode")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgRankGuildNode")]
  public class PBMsgRankGuildNode : global::ProtoBuf.IExtensible
  {
    public PBMsgRankGuildNode() {}
    
    private ulong _guild_id;
    /// <summary>
    /// guild_id and master_id are unsigned varints like char_id, and a value of 0 is omitted on
    /// write, reading back the same as unset.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute(@"guild_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    private string _guild_name = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute(@"guild_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string guild_name
    {
      get { return _guild_name; }
      set { _guild_name = value; }
    }
    private int _guild_level;
    /// <summary>
    /// guild_level and the char_ fields below are ZigZag ints copied as set; no link between
    /// master_id and these values is checked here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guild_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"guild_level")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guild_level
    {
      get { return _guild_level; }
      set { _guild_level = value; }
    }
    private ulong _master_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"master_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute(@"master_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong master_id
    {
      get { return _master_id; }
      set { _master_id = value; }
    }
    private string _master_name = string.Empty;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"master_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute(@"master_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string master_name
    {
      get { return _master_name; }
      set { _master_name = value; }
    }
    private int _char_role;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"char_role", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"char_role")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int char_role
    {
      get { return _char_role; }
      set { _char_role = value; }
    }
    private int _char_sex;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"char_sex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"char_sex")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int char_sex
    {
      get { return _char_sex; }
      set { _char_sex = value; }
    }
    private int _char_level;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"char_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"char_level")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int char_level
    {
      get { return _char_level; }
      set { _char_level = value; }
    }
    private int _char_camp;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"char_camp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"char_camp")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int char_camp
    {
      get { return _char_camp; }
      set { _char_camp = value; }
    }
    private int _char_battlescore;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"char_battlescore", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"char_battlescore")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int char_battlescore
    {
      get { return _char_battlescore; }
      set { _char_battlescore = value; }
    }
    private int _role_id;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"role_id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private int _rank_val;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"rank_val", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"rank_val")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank_val
    {
      get { return _rank_val; }
      set { _rank_val = value; }
    }
    private int _rank_trend;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"rank_trend", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"rank_trend")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank_trend
    {
      get { return _rank_trend; }
      set { _rank_trend = value; }
    }
    private string _head_icon = string.Empty;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"head_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute(@"head_icon")]
    [global::System.ComponentModel.DefaultValue("")]
    public string head_icon
    {
      get { return _head_icon; }
      set { _head_icon = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries the two selectors that both responses repeat; with both at 0 the body is empty, zero
  /// bytes, because each default field is omitted.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgRankInfoRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgRankInfoRequest")]
  public class PBMsgRankInfoRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgRankInfoRequest() {}
    
    /// <summary>
    /// rank_scope and rank_ty accept any int; this class has no range or enum check, so a receiver
    /// must validate them.
    /// </summary>
    private int _rank_scope;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank_scope", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"rank_scope")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank_scope
    {
      get { return _rank_scope; }
      set { _rank_scope = value; }
    }
    private int _rank_ty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank_ty", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"rank_ty")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank_ty
    {
      get { return _rank_ty; }
      set { _rank_ty = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Character ranking reply; rank_scope and rank_ty sit at tags 1 and 2 in the request and in both
  /// responses, so a handler can read them the same way from all three.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgCharRankResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgCharRankResponse")]
  public class PBMsgCharRankResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgCharRankResponse() {}
    
    private int _rank_scope;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank_scope", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"rank_scope")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank_scope
    {
      get { return _rank_scope; }
      set { _rank_scope = value; }
    }
    private int _rank_ty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank_ty", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"rank_ty")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank_ty
    {
      get { return _rank_ty; }
      set { _rank_ty = value; }
    }
    private uint _remain_time;
    /// <summary>
    /// A uint varint of one to five bytes, omitted when 0; the class attaches no unit to it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"remain_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute(@"remain_time")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint remain_time
    {
      get { return _remain_time; }
      set { _remain_time = value; }
    }
    /// <summary>
    /// A repeated field: each PBMsgRankCharNode is written as its own length-prefixed tag-4 entry
    /// in list order, and an empty list writes nothing. On read, protobuf-net adds decoded entries
    /// to the list already present, which the initializer makes empty, so a fresh response ends
    /// with the entries that were sent.
    /// </summary>
    private global::System.Collections.Generic.List<PBMsgRankCharNode> _rank_chars = new global::System.Collections.Generic.List<PBMsgRankCharNode>();
    [global::ProtoBuf.ProtoMember(4, Name=@"rank_chars", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("rank_chars", Order = 4)]
    public global::System.Collections.Generic.List<PBMsgRankCharNode> rank_chars
    {
      get { return _rank_chars; }
      // The setter allows swapping in another list or null; protobuf-net writes nothing for a null
      // list, and because XmlElement sits on the list, XmlSerializer writes one rank_chars element
      // per entry with no wrapper element.
      set { _rank_chars = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Guild counterpart of PBMsgCharRankResponse with the same tags 1 to 4, but tag 4 holds guild
  /// nodes, so bytes of one response type must not be parsed as the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgGuildRankResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgGuildRankResponse")]
  public class PBMsgGuildRankResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgGuildRankResponse() {}
    
    private int _rank_scope;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank_scope", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"rank_scope")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank_scope
    {
      get { return _rank_scope; }
      set { _rank_scope = value; }
    }
    private int _rank_ty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank_ty", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute(@"rank_ty")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank_ty
    {
      get { return _rank_ty; }
      set { _rank_ty = value; }
    }
    private uint _remain_time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"remain_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute(@"remain_time")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint remain_time
    {
      get { return _remain_time; }
      set { _remain_time = value; }
    }
    /// <summary>
    /// Same repeated-field handling as rank_chars: one tag-4 entry per guild in list order,
    /// appended on read to the list created by the initializer.
    /// </summary>
    private global::System.Collections.Generic.List<PBMsgRankGuildNode> _rank_guilds = new global::System.Collections.Generic.List<PBMsgRankGuildNode>();
    [global::ProtoBuf.ProtoMember(4, Name=@"rank_guilds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("rank_guilds", Order = 4)]
    public global::System.Collections.Generic.List<PBMsgRankGuildNode> rank_guilds
    {
      get { return _rank_guilds; }
      set { _rank_guilds = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps unknown fields of the guild response for re-serialization; the store is created only
    /// when protobuf-net asks with createIfMissing true.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
#pragma warning restore 1591, 1573, 0612, 0618
