/*
 * Declares the protobuf-net and XmlSerializer contracts for the summon-boss and league-boss
 * messages, with warnings 1591 and 0612 suppressed for the generated members. Some are empty
 * requests or responses, some carry a few scalars, and four nest a list of another contract from
 * this file: PBSummonBossStatusResponse, PBSummonStatInform, PBEventLeagueBossStatusResponse and
 * PBSummonEndStatInform. Every class is plain data with a public parameterless constructor, and
 * the ProtoMember numbers, not the property names, identify fields on the wire, so those numbers
 * must stay fixed. Every uint here is a plain varint and every int uses ZigZag. Unknown tags read
 * from a peer are kept in each class's extension object and are written back out on
 * reserialization.
 */
#pragma warning disable 1591, 0612

namespace ZentaRix
{
	
	/// <summary>
	/// Has no fields of its own, so a fresh instance serializes to an empty payload, apart from any
	/// unknown tags it is holding.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName=@"PBSummonBossStatusRequest")]
	[global::ProtoBuf.ProtoContract(Name=@"PBSummonBossStatusRequest")]
  public class PBSummonBossStatusRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// XmlSerializer and protobuf-net both create instances through this parameterless constructor
    /// and then fill in the properties.
    /// </summary>
    public PBSummonBossStatusRequest() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName=@"PBSummonBossStatusResponse")]
	[global::ProtoBuf.ProtoContract(Name=@"PBSummonBossStatusResponse")]
  public class PBSummonBossStatusResponse : global::ProtoBuf.IExtensible
  {
    public PBSummonBossStatusResponse() {}
    
    /// <summary>
    /// Repeated tag 1 of nested PBEventSummonInfo messages, each written length-delimited in list
    /// order. The XmlElement Order only orders child elements; the scalar members elsewhere stay
    /// XML attributes.
    /// </summary>
    private global::System.Collections.Generic.List<PBEventSummonInfo> _summon_info = new global::System.Collections.Generic.List<PBEventSummonInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"summon_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("summon_info", Order = 1)]
    public global::System.Collections.Generic.List<PBEventSummonInfo> summon_info
    {
      get { return _summon_info; }
      set { _summon_info = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	/// <summary>
	/// The single optional uint at tag 1 is dropped when it is 0, so a reader cannot tell sheet_id
	/// 0 from a request with no sheet set.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName=@"PBSummonBossOpenRequest")]
	[global::ProtoBuf.ProtoContract(Name=@"PBSummonBossOpenRequest")]
  public class PBSummonBossOpenRequest : global::ProtoBuf.IExtensible
  {
    public PBSummonBossOpenRequest() {}
    
    private uint _sheet_id;
		[global::System.Xml.Serialization.XmlAttribute("sheet_id")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sheet_id
    {
      get { return _sheet_id; }
      set { _sheet_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName=@"PBEventSummonInfo")]
	[global::ProtoBuf.ProtoContract(Name=@"PBEventSummonInfo")]
  public class PBEventSummonInfo : global::ProtoBuf.IExtensible
  {
    public PBEventSummonInfo() {}
    
    /// <summary>
    /// ZigZag maps -1 to 1 and 3 to 6 before varint encoding, so small negative counts take one
    /// byte instead of the ten that a two's-complement negative needs.
    /// </summary>
    private int _summon_times;
		[global::System.Xml.Serialization.XmlAttribute("summon_times")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"summon_times", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int summon_times
    {
      get { return _summon_times; }
      set { _summon_times = value; }
    }
    /// <summary>
    /// Tag 2 follows summon_times. Readers match on the tag number, not on the field's position, so
    /// the two could be written in any order.
    /// </summary>
    private uint _sheet_id;
		[global::System.Xml.Serialization.XmlAttribute("sheet_id")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sheet_id
    {
      get { return _sheet_id; }
      set { _sheet_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	/// <summary>
	/// Carries one optional uint, inspire_type, at tag 1. A value of 0 is omitted and reads back as
	/// 0.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName=@"PBSummonInspireRequest")]
	[global::ProtoBuf.ProtoContract(Name=@"PBSummonInspireRequest")]
  public class PBSummonInspireRequest : global::ProtoBuf.IExtensible
  {
    public PBSummonInspireRequest() {}
    
    private uint _inspire_type;
		[global::System.Xml.Serialization.XmlAttribute("inspire_type")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inspire_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint inspire_type
    {
      get { return _inspire_type; }
      set { _inspire_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	/// <summary>
	/// An empty message, like PBSummonBossStatusRequest: the payload holds only retained unknown
	/// tags, if any.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName=@"PBSummonInspireResponse")]
	[global::ProtoBuf.ProtoContract(Name=@"PBSummonInspireResponse")]
  public class PBSummonInspireResponse : global::ProtoBuf.IExtensible
  {
    public PBSummonInspireResponse() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName=@"PBSummonStatInform")]
	[global::ProtoBuf.ProtoContract(Name=@"PBSummonStatInform")]
  public class PBSummonStatInform : global::ProtoBuf.IExtensible
  {
    public PBSummonStatInform() {}
    
    /// <summary>
    /// As a uint this can hold values above int.MaxValue. For example, 3,000,000,000 is sent as a
    /// five-byte varint without a sign problem.
    /// </summary>
    private uint _boss_hp_max;
		[global::System.Xml.Serialization.XmlAttribute("boss_hp_max")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"boss_hp_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint boss_hp_max
    {
      get { return _boss_hp_max; }
      set { _boss_hp_max = value; }
    }
    /// <summary>
    /// An int with ZigZag at tag 2, whereas PBSummonEndStatInform declares dungeon_type as a
    /// plain-varint uint at tag 1. A dungeon_type of 2 goes on the wire as 4 here but as 2 there,
    /// so moving a value between the two needs a cast and a different reader.
    /// </summary>
    private int _dungeon_type;
		[global::System.Xml.Serialization.XmlAttribute("dungeon_type")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dungeon_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dungeon_type
    {
      get { return _dungeon_type; }
      set { _dungeon_type = value; }
    }
    /// <summary>
    /// Repeated tag 3 of PBSummonStatInfo entries. An empty list writes nothing and reads back as
    /// an empty list, not null.
    /// </summary>
    private global::System.Collections.Generic.List<PBSummonStatInfo> _stat_info = new global::System.Collections.Generic.List<PBSummonStatInfo>();
		[global::ProtoBuf.ProtoMember(3, Name=@"stat_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("stat_info", Order = 3)]
    public global::System.Collections.Generic.List<PBSummonStatInfo> stat_info
    {
      get { return _stat_info; }
      set { _stat_info = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName=@"PBSummonStatInfo")]
	[global::ProtoBuf.ProtoContract(Name=@"PBSummonStatInfo")]
  public class PBSummonStatInfo : global::ProtoBuf.IExtensible
  {
    public PBSummonStatInfo() {}
    
    /// <summary>
    /// Optional uint at tag 1; 0 is omitted.
    /// </summary>
    private uint _char_id;
		[global::System.Xml.Serialization.XmlAttribute("char_id")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    /// <summary>
    /// Starts as "" and has DefaultValue(""), so an empty name is not written and reads back as ""
    /// rather than null.
    /// </summary>
    private string _char_name = "";
		[global::System.Xml.Serialization.XmlAttribute("char_name")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string char_name
    {
      get { return _char_name; }
      set { _char_name = value; }
    }
    /// <summary>
    /// A signed ZigZag int limited to int's range of ±2,147,483,647. A negative total such as -5 is
    /// sent as 9 in one byte.
    /// </summary>
    private int _dmg_total;
		[global::System.Xml.Serialization.XmlAttribute("dmg_total")]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dmg_total", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dmg_total
    {
      get { return _dmg_total; }
      set { _dmg_total = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName=@"PBEventLeagueBossStatusRequest")]
	[global::ProtoBuf.ProtoContract(Name=@"PBEventLeagueBossStatusRequest")]
  public class PBEventLeagueBossStatusRequest : global::ProtoBuf.IExtensible
  {
    public PBEventLeagueBossStatusRequest() {}
    
    /// <summary>
    /// Tag 1 uint. As with the other sheet_id fields in this file, 0 is omitted on the wire.
    /// </summary>
    private uint _sheet_id;
		[global::System.Xml.Serialization.XmlAttribute("sheet_id")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sheet_id
    {
      get { return _sheet_id; }
      set { _sheet_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName=@"PBEventLeagueBossStatusResponse")]
	[global::ProtoBuf.ProtoContract(Name=@"PBEventLeagueBossStatusResponse")]
  public class PBEventLeagueBossStatusResponse : global::ProtoBuf.IExtensible
  {
    public PBEventLeagueBossStatusResponse() {}
    
    /// <summary>
    /// Repeated tag 1 of nested PBEventLeagueInfo messages, returned in the order they were
    /// written.
    /// </summary>
    private global::System.Collections.Generic.List<PBEventLeagueInfo> _event_info = new global::System.Collections.Generic.List<PBEventLeagueInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("event_info", Order = 1)]
    public global::System.Collections.Generic.List<PBEventLeagueInfo> event_info
    {
      get { return _event_info; }
      set { _event_info = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName=@"PBEventLeagueBossOpenRequest")]
	[global::ProtoBuf.ProtoContract(Name=@"PBEventLeagueBossOpenRequest")]
  public class PBEventLeagueBossOpenRequest : global::ProtoBuf.IExtensible
  {
    public PBEventLeagueBossOpenRequest() {}
    
    /// <summary>
    /// Same shape as PBSummonBossOpenRequest: one optional uint sheet_id at tag 1.
    /// </summary>
    private uint _sheet_id;
		[global::System.Xml.Serialization.XmlAttribute("sheet_id")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sheet_id
    {
      get { return _sheet_id; }
      set { _sheet_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	/// <summary>
	/// Four optional scalars at tags 1 to 4. Any field equal to 0 is skipped on write and reads
	/// back as 0.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName=@"PBEventLeagueInfo")]
	[global::ProtoBuf.ProtoContract(Name=@"PBEventLeagueInfo")]
  public class PBEventLeagueInfo : global::ProtoBuf.IExtensible
  {
    public PBEventLeagueInfo() {}
    
    private int _boss_times;
		[global::System.Xml.Serialization.XmlAttribute("boss_times")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"boss_times", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int boss_times
    {
      get { return _boss_times; }
      set { _boss_times = value; }
    }
    private uint _sheet_id;
		[global::System.Xml.Serialization.XmlAttribute("sheet_id")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sheet_id
    {
      get { return _sheet_id; }
      set { _sheet_id = value; }
    }
    /// <summary>
    /// A ZigZag int, so a negative cost is representable and compact; for example, -2 is sent as 3.
    /// </summary>
    private int _boss_cost;
		[global::System.Xml.Serialization.XmlAttribute("boss_cost")]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"boss_cost", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int boss_cost
    {
      get { return _boss_cost; }
      set { _boss_cost = value; }
    }
    /// <summary>
    /// A ZigZag int at tag 4, with 0 as the default that is left off the wire.
    /// </summary>
    private int _open_status;
		[global::System.Xml.Serialization.XmlAttribute("open_status")]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"open_status", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int open_status
    {
      get { return _open_status; }
      set { _open_status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName=@"PBSummonEndStatInform")]
	[global::ProtoBuf.ProtoContract(Name=@"PBSummonEndStatInform")]
  public class PBSummonEndStatInform : global::ProtoBuf.IExtensible
  {
    public PBSummonEndStatInform() {}
    
    /// <summary>
    /// Declared as a plain-varint uint at tag 1, unlike the ZigZag int at tag 2 in
    /// PBSummonStatInform.
    /// </summary>
    private uint _dungeon_type;
		[global::System.Xml.Serialization.XmlAttribute("dungeon_type")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dungeon_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dungeon_type
    {
      get { return _dungeon_type; }
      set { _dungeon_type = value; }
    }
    /// <summary>
    /// Repeated tag 2 of PBSummonEndStatPlayerInfo entries, kept in wire order.
    /// </summary>
    private global::System.Collections.Generic.List<PBSummonEndStatPlayerInfo> _stat_info = new global::System.Collections.Generic.List<PBSummonEndStatPlayerInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"stat_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("stat_info", Order = 2)]
    public global::System.Collections.Generic.List<PBSummonEndStatPlayerInfo> stat_info
    {
      get { return _stat_info; }
      set { _stat_info = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	/// <summary>
	/// Shares tags 1 to 3 and their types with PBSummonStatInfo, so those bytes decode the same in
	/// both, and adds a nested message at tag 4.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName=@"PBSummonEndStatPlayerInfo")]
	[global::ProtoBuf.ProtoContract(Name=@"PBSummonEndStatPlayerInfo")]
  public class PBSummonEndStatPlayerInfo : global::ProtoBuf.IExtensible
  {
    public PBSummonEndStatPlayerInfo() {}
    
    /// <summary>
    /// Optional uint at tag 1, omitted when 0.
    /// </summary>
    private uint _char_id;
		[global::System.Xml.Serialization.XmlAttribute("char_id")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    /// <summary>
    /// Empty string by default. DefaultValue("") keeps "" off the wire, so a reader gets "" instead
    /// of null.
    /// </summary>
    private string _char_name = "";
		[global::System.Xml.Serialization.XmlAttribute("char_name")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string char_name
    {
      get { return _char_name; }
      set { _char_name = value; }
    }
    /// <summary>
    /// ZigZag int at tag 3, with the same encoding and range as dmg_total in PBSummonStatInfo.
    /// </summary>
    private int _dmg_total;
		[global::System.Xml.Serialization.XmlAttribute("dmg_total")]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dmg_total", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dmg_total
    {
      get { return _dmg_total; }
      set { _dmg_total = value; }
    }
    /// <summary>
    /// A nested length-delimited message that starts null. A null value is not written, and a
    /// reader that finds no tag 4 leaves it null, so callers must check for null before use. It is
    /// an XmlElement because XmlSerializer cannot place a complex type in an attribute.
    /// </summary>
    private PBMsgItemQuantity _rewardItem = default(PBMsgItemQuantity);
		[global::System.Xml.Serialization.XmlElement("rewardItem", Order = 4)]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBMsgItemQuantity rewardItem
    {
      get { return _rewardItem; }
      set { _rewardItem = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Creates the extension store only on demand, as in the other contracts, so unknown tags read
    /// into an instance are written back out with it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore 1591, 0612
