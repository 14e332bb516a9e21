/*
 * Declares plain data contracts with no logic of their own: a fireworks display configuration, and
 * the request, response and notice messages of a red bag feature. Each class combines a
 * protobuf-net contract, XmlSerializer attributes and a protobuf-net extension slot, and holds
 * only fields with initial values behind get/set properties. The types nest:
 * PBConfigFireworksDisplay holds lists of PBConfigFireworksSocreChar and
 * PBConfigFireworksSocreServer; PBGuildRedBag holds PBRedBag items; each PBRedBag holds a sender
 * PBRedBagChar and a list of PBRedBagAllot entries, and each entry holds another PBRedBagChar. The
 * list, count and notice messages carry PBGuildRedBag, PBRedBagCharCount and PBRedBag
 * respectively. Only members marked with ProtoMember have a protobuf field number.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace ZentaRix
{

  /// <summary>
  /// Carries its settings only through XML metadata, since none of its members has a ProtoMember
  /// attribute. XmlSerializer writes the scalar members as attributes of one element. It writes the
  /// six members marked XmlElement as child elements, sorted by Order: display_map_id (3),
  /// score_player (6), score_server (7), server_award_list (9), display_preview_notice_second (18)
  /// and map_fx_pos (21).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigFireworksDisplay")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBConfigFireworksDisplay")]
  public class PBConfigFireworksDisplay : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// XmlSerializer needs a public parameterless constructor to create instances, and every
    /// starting value comes from the field initializers below it.
    /// </summary>
    public PBConfigFireworksDisplay() {}
    
    /// <summary>
    /// Empty string paired with DefaultValue("") means XmlSerializer leaves the attribute out for
    /// an empty value, and a document without the attribute reads back as the empty string rather
    /// than null.
    /// </summary>
    private string _display_start_time = string.Empty;
    [global::System.Xml.Serialization.XmlAttribute("display_start_time")]
    [global::System.ComponentModel.DefaultValue("")]
    public string display_start_time
    {
      get { return _display_start_time; }
      set { _display_start_time = value; }
    }
    private string _display_end_time = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("display_end_time")]
    public string display_end_time
    {
      get { return _display_end_time; }
      set { _display_end_time = value; }
    }
    /// <summary>
    /// Each int is written as its own display_map_id element with no wrapper element, so an empty
    /// list writes nothing. The initializer keeps the getter from returning null unless a caller
    /// assigns null through the setter.
    /// </summary>
    private global::System.Collections.Generic.List<int> _display_map_id = new global::System.Collections.Generic.List<int>();
    [global::System.Xml.Serialization.XmlElement("display_map_id", Order = 3)]
    public global::System.Collections.Generic.List<int> display_map_id
    {
      get { return _display_map_id; }
      set { _display_map_id = value; }
    }

    /// <summary>
    /// Plain int with no range check: zero, negative or very large values are stored exactly as
    /// given. The value 0 matches DefaultValue, so XmlSerializer does not write it.
    /// </summary>
    private int _add_exp_tick_second = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("add_exp_tick_second")]
    public int add_exp_tick_second
    {
      get { return _add_exp_tick_second; }
      set { _add_exp_tick_second = value; }
    }
    private int _add_exp_limit = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("add_exp_limit")]
    public int add_exp_limit
    {
      get { return _add_exp_limit; }
      set { _add_exp_limit = value; }
    }
    /// <summary>
    /// Each PBConfigFireworksSocreChar in this list becomes one score_player element, whose
    /// attributes come from that class's three ints. The list order is kept in the output.
    /// </summary>
    private global::System.Collections.Generic.List<PBConfigFireworksSocreChar> _score_player = new global::System.Collections.Generic.List<PBConfigFireworksSocreChar>();
    [global::System.Xml.Serialization.XmlElement("score_player", Order = 6)]
    public global::System.Collections.Generic.List<PBConfigFireworksSocreChar> score_player
    {
      get { return _score_player; }
      set { _score_player = value; }
    }

    /// <summary>
    /// Same element-per-item layout as score_player, but each item is a
    /// PBConfigFireworksSocreServer written as a score_server element.
    /// </summary>
    private global::System.Collections.Generic.List<PBConfigFireworksSocreServer> _score_server = new global::System.Collections.Generic.List<PBConfigFireworksSocreServer>();
    [global::System.Xml.Serialization.XmlElement("score_server", Order = 7)]
    public global::System.Collections.Generic.List<PBConfigFireworksSocreServer> score_server
    {
      get { return _score_server; }
      set { _score_server = value; }
    }

    /// <summary>
    /// Int flag that defaults to 0. A 0 is omitted from XML, so only non-zero values show up as an
    /// attribute.
    /// </summary>
    private int _is_show_fireworks = default(int);
    [global::System.Xml.Serialization.XmlAttribute("is_show_fireworks")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int is_show_fireworks
    {
      get { return _is_show_fireworks; }
      set { _is_show_fireworks = value; }
    }
    /// <summary>
    /// Starts as null and stays null when the element is absent in XML, so callers must null-check
    /// before use. DefaultValue(null) keeps XmlSerializer from writing an element when the value is
    /// null.
    /// </summary>
    private PBTemplateItemQuantityList _server_award_list = null;
    [global::System.Xml.Serialization.XmlElement("server_award_list", Order = 9)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBTemplateItemQuantityList server_award_list
    {
      get { return _server_award_list; }
      set { _server_award_list = value; }
    }
    /// <summary>
    /// Like the other strings here, any text is accepted and an empty value is never written as an
    /// attribute.
    /// </summary>
    private string _exp_table = string.Empty;
    [global::System.Xml.Serialization.XmlAttribute("exp_table")]
    [global::System.ComponentModel.DefaultValue("")]
    public string exp_table
    {
      get { return _exp_table; }
      set { _exp_table = value; }
    }
    private string _server_award_mail_title = string.Empty;
    [global::System.Xml.Serialization.XmlAttribute("server_award_mail_title")]
    [global::System.ComponentModel.DefaultValue("")]
    public string server_award_mail_title
    {
      get { return _server_award_mail_title; }
      set { _server_award_mail_title = value; }
    }
    private string _server_award_mail_body = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("server_award_mail_body")]
    public string server_award_mail_body
    {
      get { return _server_award_mail_body; }
      set { _server_award_mail_body = value; }
    }
    /// <summary>
    /// Unlike the other ints, this starts at 1, and its DefaultValue is also 1. A new or
    /// deserialized object with no is_server_award attribute therefore reads 1, not 0. Only a
    /// different value, such as 0, is written out, as is_server_award="0".
    /// </summary>
    private int _is_server_award = (int)1;
    [global::System.Xml.Serialization.XmlAttribute("is_server_award")]
    [global::System.ComponentModel.DefaultValue((int)1)]
    public int is_server_award
    {
      get { return _is_server_award; }
      set { _is_server_award = value; }
    }
    private string _show_fireworks_fx = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("show_fireworks_fx")]
    public string show_fireworks_fx
    {
      get { return _show_fireworks_fx; }
      set { _show_fireworks_fx = value; }
    }
    private string _display_server_notice = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("display_server_notice")]
    public string display_server_notice
    {
      get { return _display_server_notice; }
      set { _display_server_notice = value; }
    }
    /// <summary>
    /// Unsigned, so negative values cannot be stored, and 0 is the omitted default.
    /// </summary>
    private uint _display_server_notice_tick = default(uint);
    [global::System.Xml.Serialization.XmlAttribute("display_server_notice_tick")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint display_server_notice_tick
    {
      get { return _display_server_notice_tick; }
      set { _display_server_notice_tick = value; }
    }
    private string _display_preview_notice = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("display_preview_notice")]
    public string display_preview_notice
    {
      get { return _display_preview_notice; }
      set { _display_preview_notice = value; }
    }
    /// <summary>
    /// Unsigned ints, each written as a separate display_preview_notice_second element. Order 18
    /// places these after server_award_list (9) and before map_fx_pos (21) in the output.
    /// </summary>
    private global::System.Collections.Generic.List<uint> _display_preview_notice_second = new global::System.Collections.Generic.List<uint>();
    [global::System.Xml.Serialization.XmlElement("display_preview_notice_second", Order = 18)]
    public global::System.Collections.Generic.List<uint> display_preview_notice_second
    {
      get { return _display_preview_notice_second; }
      set { _display_preview_notice_second = value; }
    }

    private string _map_fx = string.Empty;
    [global::System.Xml.Serialization.XmlAttribute("map_fx")]
    [global::System.ComponentModel.DefaultValue("")]
    public string map_fx
    {
      get { return _map_fx; }
      set { _map_fx = value; }
    }
    /// <summary>
    /// Int with default 0 and no range check, written only when non-zero.
    /// </summary>
    private int _map_fx_distance = default(int);
    [global::System.Xml.Serialization.XmlAttribute("map_fx_distance")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int map_fx_distance
    {
      get { return _map_fx_distance; }
      set { _map_fx_distance = value; }
    }
    /// <summary>
    /// Each PBTemplateVector2d becomes a map_fx_pos element, and it is the last child element
    /// because its Order, 21, is the highest in this class.
    /// </summary>
    private global::System.Collections.Generic.List<PBTemplateVector2d> _map_fx_pos = new global::System.Collections.Generic.List<PBTemplateVector2d>();
    [global::System.Xml.Serialization.XmlElement("map_fx_pos", Order = 21)]
    public global::System.Collections.Generic.List<PBTemplateVector2d> map_fx_pos
    {
      get { return _map_fx_pos; }
      set { _map_fx_pos = value; }
    }

    /// <summary>
    /// Plain int defaulting to 0, like add_exp_tick_second, and omitted from XML when 0.
    /// </summary>
    private int _add_fx_tick_second = default(int);
    [global::System.Xml.Serialization.XmlAttribute("add_fx_tick_second")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int add_fx_tick_second
    {
      get { return _add_fx_tick_second; }
      set { _add_fx_tick_second = value; }
    }
    private int _add_fx_limit = default(int);
    [global::System.Xml.Serialization.XmlAttribute("add_fx_limit")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int add_fx_limit
    {
      get { return _add_fx_limit; }
      set { _add_fx_limit = value; }
    }
    /// <summary>
    /// Stays null until GetExtensionObject is called with createIfMissing true. protobuf-net uses
    /// it to hold fields it did not recognise while reading, and writes them back when serializing,
    /// so unknown data round-trips through this object.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so the method is reachable only through an IExtensible
    /// reference. Extensible.GetExtensionObject creates the backing object on demand when
    /// createIfMissing is true; when it is false and nothing is stored yet, the field stays null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Element type of PBConfigFireworksDisplay.score_player, made of three int attributes and no
  /// child elements. An item whose values are all 0 writes as an empty score_player element,
  /// because each 0 matches its DefaultValue.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigFireworksSocreChar")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBConfigFireworksSocreChar")]
  public class PBConfigFireworksSocreChar : global::ProtoBuf.IExtensible
  {
    public PBConfigFireworksSocreChar() {}
    
    /// <summary>
    /// Nothing here ties score_min to score_max; each is stored independently as set, and either
    /// may be negative.
    /// </summary>
    private int _score_min = default(int);
    [global::System.Xml.Serialization.XmlAttribute("score_min")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int score_min
    {
      get { return _score_min; }
      set { _score_min = value; }
    }
    private int _score_max = default(int);
    [global::System.Xml.Serialization.XmlAttribute("score_max")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int score_max
    {
      get { return _score_max; }
      set { _score_max = value; }
    }
    /// <summary>
    /// Int with default 0; the class applies no range or meaning to it, so interpretation is left
    /// to the code that reads the configuration.
    /// </summary>
    private int _add_score_precent = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("add_score_precent")]
    public int add_score_precent
    {
      get { return _add_score_precent; }
      set { _add_score_precent = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Element type of PBConfigFireworksDisplay.score_server. It has the same shape as
  /// PBConfigFireworksSocreChar, with three int attributes defaulting to 0, but uses the field
  /// names score_min_precent and score_max_precent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigFireworksSocreServer")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBConfigFireworksSocreServer")]
  public class PBConfigFireworksSocreServer : global::ProtoBuf.IExtensible
  {
    public PBConfigFireworksSocreServer() {}
    
    /// <summary>
    /// Independent of score_max_precent, with no check between the two values.
    /// </summary>
    private int _score_min_precent = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("score_min_precent")]
    public int score_min_precent
    {
      get { return _score_min_precent; }
      set { _score_min_precent = value; }
    }
    private int _score_max_precent = default(int);
    [global::System.Xml.Serialization.XmlAttribute("score_max_precent")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int score_max_precent
    {
      get { return _score_max_precent; }
      set { _score_max_precent = value; }
    }
    private int _add_score_precent = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("add_score_precent")]
    public int add_score_precent
    {
      get { return _add_score_precent; }
      set { _add_score_precent = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two counters carried by PBMSGRedBagCountResponse.char_count. A fresh instance holds 0 for both
  /// and writes no attributes to XML.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRedBagCharCount")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBRedBagCharCount")]
  public class PBRedBagCharCount : global::ProtoBuf.IExtensible
  {
    public PBRedBagCharCount() {}
    
    private int _send_count = default(int);
    [global::System.Xml.Serialization.XmlAttribute("send_count")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int send_count
    {
      get { return _send_count; }
      set { _send_count = value; }
    }
    private int _draw_count = default(int);
    [global::System.Xml.Serialization.XmlAttribute("draw_count")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int draw_count
    {
      get { return _draw_count; }
      set { _draw_count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Describes a character, and is used both as PBRedBag.send_char and as PBRedBagAllot.draw_char.
  /// Only role_id (field 1), char_name (field 2) and char_level (field 5) carry ProtoMember
  /// numbers; the other members carry XML attributes only.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRedBagChar")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBRedBagChar")]
  public class PBRedBagChar : global::ProtoBuf.IExtensible
  {
    public PBRedBagChar() {}
    
    private uint _role_id = default(uint);
    /// <summary>
    /// IsRequired false together with DefaultValue 0 lets protobuf-net skip a zero role_id, which
    /// reads back as 0. For uint, TwosComplement is the ordinary varint: 300 encodes as the two
    /// bytes 0xAC 0x02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("role_id")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private string _char_name = string.Empty;
    /// <summary>
    /// DataFormat.Default for a string means a length-prefixed UTF-8 value, and an empty name
    /// matches the default and is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("char_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string char_name
    {
      get { return _char_name; }
      set { _char_name = value; }
    }
    private string _head_icon = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("head_icon")]
    public string head_icon
    {
      get { return _head_icon; }
      set { _head_icon = value; }
    }
    private uint _gender = default(uint);
    [global::System.Xml.Serialization.XmlAttribute("gender")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gender
    {
      get { return _gender; }
      set { _gender = value; }
    }
    private int _char_level = default(int);
    /// <summary>
    /// ZigZag maps signed values to small unsigned ones before varint encoding: -1 becomes 1, 1
    /// becomes 2 and -2 becomes 3, each one byte. Plain TwosComplement would spend ten bytes on any
    /// negative int.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"char_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("char_level")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int char_level
    {
      get { return _char_level; }
      set { _char_level = value; }
    }
    private int _char_camp = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("char_camp")]
    public int char_camp
    {
      get { return _char_camp; }
      set { _char_camp = value; }
    }
    private uint _char_role = default(uint);
    [global::System.Xml.Serialization.XmlAttribute("char_role")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint char_role
    {
      get { return _char_role; }
      set { _char_role = value; }
    }
    /// <summary>
    /// 64-bit unsigned id with default 0; it appears only as an XML attribute.
    /// </summary>
    private ulong _char_id = default(ulong);
    [global::System.Xml.Serialization.XmlAttribute("char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    private uint _gateway_id = default(uint);
    [global::System.Xml.Serialization.XmlAttribute("gateway_id")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gateway_id
    {
      get { return _gateway_id; }
      set { _gateway_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One entry of PBRedBag.redbag_allot. allot_val, allot_st and allot_role_id have protobuf field
  /// numbers 1, 3 and 4, while draw_char is described only for XML, as child element Order 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRedBagAllot")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBRedBagAllot")]
  public class PBRedBagAllot : global::ProtoBuf.IExtensible
  {
    public PBRedBagAllot() {}
    
    private int _allot_val = default(int);
    /// <summary>
    /// TwosComplement varint: 50 encodes as the single byte 0x32, but any negative value takes ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"allot_val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("allot_val")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int allot_val
    {
      get { return _allot_val; }
      set { _allot_val = value; }
    }
    /// <summary>
    /// Null by default, so an entry can exist with no character attached; readers must null-check
    /// before using it.
    /// </summary>
    private PBRedBagChar _draw_char = null;
    [global::System.Xml.Serialization.XmlElement("draw_char", Order = 2)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBRedBagChar draw_char
    {
      get { return _draw_char; }
      set { _draw_char = value; }
    }
    /// <summary>
    /// Int with default 0, encoded like allot_val; a 0 is left off both the XML and the protobuf
    /// output.
    /// </summary>
    private int _allot_st = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"allot_st", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("allot_st")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int allot_st
    {
      get { return _allot_st; }
      set { _allot_st = value; }
    }
    private uint _allot_role_id = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"allot_role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("allot_role_id")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint allot_role_id
    {
      get { return _allot_role_id; }
      set { _allot_role_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Describes one red bag. Protobuf fields 1 to 4 and 7 to 9 come from ProtoMember attributes,
  /// while send_char (Order 5) and redbag_allot (Order 6) are XML elements only. All other members
  /// are XML attributes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRedBag")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBRedBag")]
  public class PBRedBag : global::ProtoBuf.IExtensible
  {
    public PBRedBag() {}
    
    private string _red_des = string.Empty;
    /// <summary>
    /// Length-prefixed string as protobuf field 1; an empty string equals the default and is not
    /// written.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"red_des", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("red_des")]
    public string red_des
    {
      get { return _red_des; }
      set { _red_des = value; }
    }
    private ulong _red_id = default(ulong);
    /// <summary>
    /// ulong encoded as a plain varint, from one byte for values under 128 up to ten bytes for the
    /// largest values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"red_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("red_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong red_id
    {
      get { return _red_id; }
      set { _red_id = value; }
    }
    private int _send_time = default(int);
    /// <summary>
    /// Signed int with TwosComplement encoding, so negative values cost ten bytes on the wire; the
    /// unit is not fixed here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"send_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("send_time")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int send_time
    {
      get { return _send_time; }
      set { _send_time = value; }
    }
    private int _send_val = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"send_val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("send_val")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int send_val
    {
      get { return _send_val; }
      set { _send_val = value; }
    }
    /// <summary>
    /// Null by default; when set, it is written as a send_char child element that holds the
    /// PBRedBagChar attributes.
    /// </summary>
    private PBRedBagChar _send_char = null;
    [global::System.Xml.Serialization.XmlElement("send_char", Order = 5)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBRedBagChar send_char
    {
      get { return _send_char; }
      set { _send_char = value; }
    }
    /// <summary>
    /// Each allocation entry becomes its own redbag_allot element in list order. The list starts
    /// empty rather than null.
    /// </summary>
    private global::System.Collections.Generic.List<PBRedBagAllot> _redbag_allot = new global::System.Collections.Generic.List<PBRedBagAllot>();
    [global::System.Xml.Serialization.XmlElement("redbag_allot", Order = 6)]
    public global::System.Collections.Generic.List<PBRedBagAllot> redbag_allot
    {
      get { return _redbag_allot; }
      set { _redbag_allot = value; }
    }

    private string _red_type = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"red_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("red_type")]
    public string red_type
    {
      get { return _red_type; }
      set { _red_type = value; }
    }
    private ulong _pf_red_id = default(ulong);
    /// <summary>
    /// A second ulong id as field 8, stored independently of red_id with no link between the two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"pf_red_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("pf_red_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong pf_red_id
    {
      get { return _pf_red_id; }
      set { _pf_red_id = value; }
    }
    private int _sys_type = default(int);
    /// <summary>
    /// Int field 9, with default 0 and omitted when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"sys_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("sys_type")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sys_type
    {
      get { return _sys_type; }
      set { _sys_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps a list of PBRedBag so that PBMSGRedBagListResponse can carry the whole set as one
  /// guild_red_bag element.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildRedBag")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildRedBag")]
  public class PBGuildRedBag : global::ProtoBuf.IExtensible
  {
    public PBGuildRedBag() {}
    
    /// <summary>
    /// Starts empty; each bag is written as a red_bag_list element and keeps its position in the
    /// list.
    /// </summary>
    private global::System.Collections.Generic.List<PBRedBag> _red_bag_list = new global::System.Collections.Generic.List<PBRedBag>();
    [global::System.Xml.Serialization.XmlElement("red_bag_list", Order = 1)]
    public global::System.Collections.Generic.List<PBRedBag> red_bag_list
    {
      get { return _red_bag_list; }
      set { _red_bag_list = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request to send a red bag. It reuses red_des, send_val and red_type from PBRedBag and adds
  /// draw_char_num. None of its members has a ProtoMember attribute, so it is described for XML
  /// only.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMSGRedBagSendRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMSGRedBagSendRequest")]
  public class PBMSGRedBagSendRequest : global::ProtoBuf.IExtensible
  {
    public PBMSGRedBagSendRequest() {}
    
    private string _red_des = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("red_des")]
    public string red_des
    {
      get { return _red_des; }
      set { _red_des = value; }
    }
    private int _send_val = default(int);
    [global::System.Xml.Serialization.XmlAttribute("send_val")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int send_val
    {
      get { return _send_val; }
      set { _send_val = value; }
    }
    /// <summary>
    /// Int with no lower or upper bound enforced here; zero and negative values are stored as
    /// given.
    /// </summary>
    private int _draw_char_num = default(int);
    [global::System.Xml.Serialization.XmlAttribute("draw_char_num")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int draw_char_num
    {
      get { return _draw_char_num; }
      set { _draw_char_num = value; }
    }
    private string _red_type = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("red_type")]
    public string red_type
    {
      get { return _red_type; }
      set { _red_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to a send request that carries only ret_code; a reply with ret_code 0 has no fields to
  /// write.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMSGRedBagSendResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMSGRedBagSendResponse")]
  public class PBMSGRedBagSendResponse : global::ProtoBuf.IExtensible
  {
    public PBMSGRedBagSendResponse() {}
    
    private int _ret_code = default(int);
    /// <summary>
    /// ZigZag field 1, so small negative codes stay short: -2 becomes 3, a single byte. The value 0
    /// equals the default and is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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

  /// <summary>
  /// Carries a full PBRedBag plus a role_id. red_bag is field 1 and role_id is field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMSGRedBagNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMSGRedBagNotice")]
  public class PBMSGRedBagNotice : global::ProtoBuf.IExtensible
  {
    public PBMSGRedBagNotice() {}
    
    private PBRedBag _red_bag = null;
    /// <summary>
    /// DataFormat.Default for a nested class writes it as a length-prefixed embedded message. The
    /// field is omitted while null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"red_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("red_bag", Order = 1)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBRedBag red_bag
    {
      get { return _red_bag; }
      set { _red_bag = value; }
    }
    private uint _role_id = default(uint);
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("role_id")]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no data fields, so an instance serializes to zero protobuf bytes unless extension data has
  /// been stored on it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMSGRedBagListRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMSGRedBagListRequest")]
  public class PBMSGRedBagListRequest : global::ProtoBuf.IExtensible
  {
    public PBMSGRedBagListRequest() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to the list request: ret_code as ZigZag field 1, and guild_red_bag as a null-by-default
  /// XML element.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMSGRedBagListResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMSGRedBagListResponse")]
  public class PBMSGRedBagListResponse : global::ProtoBuf.IExtensible
  {
    public PBMSGRedBagListResponse() {}
    
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Null until assigned, so a reply can carry a return code without any bag list; readers must
    /// check for null.
    /// </summary>
    private PBGuildRedBag _guild_red_bag = null;
    [global::System.Xml.Serialization.XmlElement("guild_red_bag", Order = 2)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBGuildRedBag guild_red_bag
    {
      get { return _guild_red_bag; }
      set { _guild_red_bag = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Empty request like PBMSGRedBagListRequest, carrying nothing beyond its extension slot.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMSGRedBagCountRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMSGRedBagCountRequest")]
  public class PBMSGRedBagCountRequest : global::ProtoBuf.IExtensible
  {
    public PBMSGRedBagCountRequest() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to the count request: ret_code as ZigZag field 1, with the counters in char_count.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMSGRedBagCountResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMSGRedBagCountResponse")]
  public class PBMSGRedBagCountResponse : global::ProtoBuf.IExtensible
  {
    public PBMSGRedBagCountResponse() {}
    
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Null by default, so when it is absent both counters are unavailable rather than 0.
    /// </summary>
    private PBRedBagCharCount _char_count = null;
    [global::System.Xml.Serialization.XmlElement("char_count", Order = 2)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBRedBagCharCount char_count
    {
      get { return _char_count; }
      set { _char_count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries only the id of the bag to open, as protobuf field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMSGRedBagOpenRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMSGRedBagOpenRequest")]
  public class PBMSGRedBagOpenRequest : global::ProtoBuf.IExtensible
  {
    public PBMSGRedBagOpenRequest() {}
    
    private ulong _red_id = default(ulong);
    /// <summary>
    /// A ulong is unsigned, so TwosComplement here is the ordinary varint, and an id of 0 is
    /// skipped as the default.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"red_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("red_id")]
    public ulong red_id
    {
      get { return _red_id; }
      set { _red_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#pragma warning restore CS1591, CS0612, CS3021
