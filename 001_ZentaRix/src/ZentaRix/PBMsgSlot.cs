/*
 * Defines four protobuf-net message contracts, also mapped for XmlSerializer, that describe
 * inventory slot addresses and the full contents of an item in a slot. PBMsgSlot, PBMsgSlotEX and
 * PBMsgSlotQuantity are small address records built from an inventory type and a slot index, with
 * an optional character id or count. PBMsgInvSlot carries the item's state and nests message types
 * declared elsewhere. No type here runs logic of its own: the serializer reads and writes the
 * properties by tag number, and each instance keeps fields it does not recognise in its own
 * extension object, so they survive a read-then-write round trip.
 */
namespace ZentaRix
{
  /// <summary>
  /// Addresses one slot by inventory type and index. Both fields are optional varints, and a value
  /// equal to its DefaultValue is not written. For example, inv_type=2, slot=5 encodes as the four
  /// bytes 08 02 10 05, while inv_type=0, slot=0 encodes as an empty message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgSlot")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgSlot")]
  public class PBMsgSlot : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing fields start at 0, which matches the DefaultValue attributes, so an unset field and
    /// a field absent from the wire read back the same.
    /// </summary>
    private int _inv_type;
    private int _slot;
    /// <summary>
    /// Created lazily by protobuf-net when an unknown tag is read or when an extension is requested
    /// with createIfMissing set; it stays null otherwise.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Tag 1 is the field's identity on the wire, so renaming the property is harmless but changing
    /// the number breaks data exchanged with peers. TwosComplement is a plain varint, so a negative
    /// value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="inv_type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("inv_type")]
    public int inv_type
    {
      get { return _inv_type; }
      set { _inv_type = value; }
    }
    /// <summary>
    /// Tag 2 matches the slot tag in PBMsgSlotQuantity but not in PBMsgSlotEX, where slot is tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="slot", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("slot")]
    public int slot
    {
      get { return _slot; }
      set { _slot = value; }
    }
    /// <summary>
    /// Explicit interface implementation that protobuf-net calls to store or read unknown fields;
    /// it passes the field by ref so the helper can assign a new extension object on first use.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
/// <summary>
/// Same slot address preceded by a character id. Because char_id takes tag 1 and the other fields
/// move up by one, the layout does not match PBMsgSlot: bytes for PBMsgSlot{inv_type=2, slot=5}
/// read as this type give char_id=2, inv_type=5, slot=0.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgSlotEX")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgSlotEX")]
  public class PBMsgSlotEX : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The id is unsigned 64-bit, so values above int.MaxValue fit without sign issues; it is
    /// written as a varint of up to ten bytes.
    /// </summary>
    private ulong _char_id;
    private int _inv_type;
    private int _slot;
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Default 0 means an id of 0 is never written and cannot be told apart from a missing id on
    /// the receiving side.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="char_id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("char_id")]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="inv_type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("inv_type")]
    public int inv_type
    {
      get { return _inv_type; }
      set { _inv_type = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="slot", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("slot")]
    public int slot
    {
      get { return _slot; }
      set { _slot = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

/// <summary>
/// Slot address plus a count, with tags 1 to 3 in the same order as the fields are declared. Field
/// layout matches PBMsgSlot for tags 1 and 2, so a PBMsgSlot payload reads into this type with
/// count left at 0.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgSlotQuantity")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgSlotQuantity")]
  public class PBMsgSlotQuantity : global::ProtoBuf.IExtensible
  {
    private int _inv_type;
    private int _slot;
    private int _count;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="inv_type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("inv_type")]
    public int inv_type
    {
      get { return _inv_type; }
      set { _inv_type = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="slot", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("slot")]
    public int slot
    {
      get { return _slot; }
      set { _slot = value; }
    }
    /// <summary>
    /// A count of 0 is omitted on the wire; a negative count is still accepted by the type and
    /// costs ten bytes as a TwosComplement varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="count", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("count")]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
/// <summary>
/// Full description of an item in one slot: scalar stats, timestamps and style ids as varints, plus
/// many nested messages for property groups, pet data, runes and treasure map data. Tags run from 1
/// to 38 with 11, 13 and 14 unused, so data carrying those tags is kept in the extension object
/// rather than mapped to a property.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgInvSlot")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgInvSlot")]
  public class PBMsgInvSlot : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Scalar fields default to 0 or false, matching their DefaultValue attributes, so only
    /// non-default values are serialized.
    /// </summary>
    private int _slot;
    private int _bind;
    private uint _sheet_id;
    private int _quantity;
    private int _enchant_lv;
    private int _bat_score;
    private int _sort_weight;
    private int _prop_up_total;
    private uint _expired_time;
    private int _price;
    private int _rune_exp;
    /// <summary>
    /// The list is created with the object, so code reading a fresh or deserialized instance gets
    /// an empty list rather than null when no ball_info entries arrive; protobuf-net appends
    /// decoded entries to the existing list.
    /// </summary>
    private global::System.Collections.Generic.List<global::ZentaRix.PBMsgVitBall> _ball_info = new global::System.Collections.Generic.List<global::ZentaRix.PBMsgVitBall>();
    /// <summary>
    /// Nested message fields start as null and stay null when their tag is absent from the input,
    /// so readers must check each before use.
    /// </summary>
    private global::ZentaRix.PBProperties _rune_stat_pro;
    private global::ZentaRix.PBProperties _rune_add_pro;
    private global::ZentaRix.PBProperties _stat_pro;
    private global::ZentaRix.PBProperties _add_pro;
    private ELastEnchantType _LastEnchantType;
    private int _StaticProStar;
    private global::ZentaRix.PBProperties _rune_rand_pro;
    private global::ZentaRix.PBProperties _endurance_pro;
    private global::ZentaRix.PBPetInfo _pet;
    private uint _can_use_time;
    private uint _color_style_id;
    private uint _dye_style_id;
    private global::ZentaRix.PBDynStr _dynamic_desc;
    private global::ZentaRix.PBEquipRuneList _equip_rune_list;
    private global::ZentaRix.PBTreasureMapInfo _treasuremap_info;
    private global::ZentaRix.PBProperties _potential_pro;
    private int _vitaValue;
    private bool _is_style_use;
    private global::ZentaRix.PBProperties _attach_pro;
    private global::ZentaRix.PBProperties _wing_train_pro;
    /// <summary>
    /// Initialised to the empty string, which equals its DefaultValue, so an unset value is not
    /// written and reads back unchanged.
    /// </summary>
    private string _fuzhijiujiu = "";
    private bool _fuzhi_isused;
    private int _soulStarMaterialNum;
    /// <summary>
    /// Holds fields of this message with no matching property, such as any that arrive under tags
    /// 11, 13 or 14.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="slot", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("slot")]
    public int slot
    {
      get { return _slot; }
      set { _slot = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="bind", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("bind")]
    public int bind
    {
      get { return _bind; }
      set { _bind = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="sheet_id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("sheet_id")]
    public uint sheet_id
    {
      get { return _sheet_id; }
      set { _sheet_id = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="quantity", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("quantity")]
    public int quantity
    {
      get { return _quantity; }
      set { _quantity = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="enchant_lv", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("enchant_lv")]
    public int enchant_lv
    {
      get { return _enchant_lv; }
      set { _enchant_lv = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="bat_score", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("bat_score")]
    public int bat_score
    {
      get { return _bat_score; }
      set { _bat_score = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="sort_weight", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("sort_weight")]
    public int sort_weight
    {
      get { return _sort_weight; }
      set { _sort_weight = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="prop_up_total", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("prop_up_total")]
    public int prop_up_total
    {
      get { return _prop_up_total; }
      set { _prop_up_total = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="expired_time", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("expired_time")]
    public uint expired_time
    {
      get { return _expired_time; }
      set { _expired_time = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="price", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("price")]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }
    /// <summary>
    /// Tag 12 follows tag 10 directly; tag 11 has no property here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="rune_exp", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("rune_exp")]
    public int rune_exp
    {
      get { return _rune_exp; }
      set { _rune_exp = value; }
    }
    /// <summary>
    /// Repeated field with tag 15, written as one length-delimited entry per list element. It has
    /// no IsRequired or DefaultValue, so an empty list writes nothing. Tags 13 and 14 are skipped
    /// before it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, Name="ball_info", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("ball_info", Order=15)]
    public global::System.Collections.Generic.List<global::ZentaRix.PBMsgVitBall> ball_info
    {
      get { return _ball_info; }
      set { _ball_info = value; }
    }
  
    /// <summary>
    /// Nested message fields use DataFormat.Default and DefaultValue(null), so a null value is left
    /// out and a non-null one is written as a length-prefixed sub-message. XmlElement Order values
    /// follow the tag numbers, and XmlSerializer expects an Order on every element member once any
    /// has one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name="rune_stat_pro", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("rune_stat_pro", Order=16)]
    public global::ZentaRix.PBProperties rune_stat_pro
    {
      get { return _rune_stat_pro; }
      set { _rune_stat_pro = value; }
    }
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name="rune_add_pro", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("rune_add_pro", Order=17)]
    public global::ZentaRix.PBProperties rune_add_pro
    {
      get { return _rune_add_pro; }
      set { _rune_add_pro = value; }
    }
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name="stat_pro", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("stat_pro", Order=18)]
    public global::ZentaRix.PBProperties stat_pro
    {
      get { return _stat_pro; }
      set { _stat_pro = value; }
    }
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name="add_pro", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("add_pro", Order=19)]
    public global::ZentaRix.PBProperties add_pro
    {
      get { return _add_pro; }
      set { _add_pro = value; }
    }
    /// <summary>
    /// Enum values are written as their underlying integer varint, and a value equal to
    /// Enchant_Null is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name="LastEnchantType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(ELastEnchantType.Enchant_Null)]
    [global::System.Xml.Serialization.XmlAttribute("LastEnchantType")]
    public ELastEnchantType LastEnchantType
    {
      get { return _LastEnchantType; }
      set { _LastEnchantType = value; }
    }
    /// <summary>
    /// Unlike the other integers this one uses ZigZag encoding, so small negatives stay short: -1
    /// encodes as 1, giving three bytes with the two-byte header for tag 21 instead of twelve under
    /// TwosComplement. The sender must use the same encoding, or the value will be misread.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name="StaticProStar", DataFormat=global::ProtoBuf.DataFormat.ZigZag), global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("StaticProStar")]
    public int StaticProStar
    {
      get { return _StaticProStar; }
      set { _StaticProStar = value; }
    }
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name="rune_rand_pro", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("rune_rand_pro", Order=22)]
    public global::ZentaRix.PBProperties rune_rand_pro
    {
      get { return _rune_rand_pro; }
      set { _rune_rand_pro = value; }
    }
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name="endurance_pro", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("endurance_pro", Order=23)]
    public global::ZentaRix.PBProperties endurance_pro
    {
      get { return _endurance_pro; }
      set { _endurance_pro = value; }
    }
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name="pet", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("pet", Order=24)]
    public global::ZentaRix.PBPetInfo pet
    {
      get { return _pet; }
      set { _pet = value; }
    }
    /// <summary>
    /// Unsigned varint; 0 is the default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name="can_use_time", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("can_use_time")]
    public uint can_use_time
    {
      get { return _can_use_time; }
      set { _can_use_time = value; }
    }
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name="color_style_id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("color_style_id")]
    public uint color_style_id
    {
      get { return _color_style_id; }
      set { _color_style_id = value; }
    }
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name="dye_style_id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("dye_style_id")]
    public uint dye_style_id
    {
      get { return _dye_style_id; }
      set { _dye_style_id = value; }
    }
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name="dynamic_desc", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("dynamic_desc", Order=28)]
    public global::ZentaRix.PBDynStr dynamic_desc
    {
      get { return _dynamic_desc; }
      set { _dynamic_desc = value; }
    }
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name="equip_rune_list", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("equip_rune_list", Order=29)]
    public global::ZentaRix.PBEquipRuneList equip_rune_list
    {
      get { return _equip_rune_list; }
      set { _equip_rune_list = value; }
    }
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name="treasuremap_info", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("treasuremap_info", Order=30)]
    public global::ZentaRix.PBTreasureMapInfo treasuremap_info
    {
      get { return _treasuremap_info; }
      set { _treasuremap_info = value; }
    }
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name="potential_pro", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("potential_pro", Order=31)]
    public global::ZentaRix.PBProperties potential_pro
    {
      get { return _potential_pro; }
      set { _potential_pro = value; }
    }
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name="vitaValue", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("vitaValue")]
    public int vitaValue
    {
      get { return _vitaValue; }
      set { _vitaValue = value; }
    }
    /// <summary>
    /// Bools are written as varint 0 or 1, and false is omitted as the default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name="is_style_use", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    [global::System.Xml.Serialization.XmlAttribute("is_style_use")]
    public bool is_style_use
    {
      get { return _is_style_use; }
      set { _is_style_use = value; }
    }
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name="attach_pro", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("attach_pro", Order=34)]
    public global::ZentaRix.PBProperties attach_pro
    {
      get { return _attach_pro; }
      set { _attach_pro = value; }
    }
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name="wing_train_pro", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("wing_train_pro", Order=35)]
    public global::ZentaRix.PBProperties wing_train_pro
    {
      get { return _wing_train_pro; }
      set { _wing_train_pro = value; }
    }
    /// <summary>
    /// Declared before fuzhi_isused even though its tag, 37, is higher; protobuf-net orders fields
    /// on the wire by tag number, not by declaration order, so reordering declarations changes
    /// nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name="fuzhijiujiu", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("fuzhijiujiu")]
    public string fuzhijiujiu
    {
      get { return _fuzhijiujiu; }
      set { _fuzhijiujiu = value; }
    }
    /// <summary>
    /// Tag 36 sits between wing_train_pro at 35 and fuzhijiujiu at 37 on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name="fuzhi_isused", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    [global::System.Xml.Serialization.XmlAttribute("fuzhi_isused")]
    public bool fuzhi_isused
    {
      get { return _fuzhi_isused; }
      set { _fuzhi_isused = value; }
    }
    /// <summary>
    /// Highest tag in use is 38; a new field must take an unused number, and reusing 11, 13 or 14
    /// would change how any stored data with those tags is read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name="soulStarMaterialNum", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("soulStarMaterialNum")]
    public int soulStarMaterialNum
    {
      get { return _soulStarMaterialNum; }
      set { _soulStarMaterialNum = value; }
    }
    /// <summary>
    /// Same lazy extension hook as the other contracts; each instance owns its own extension
    /// object.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
