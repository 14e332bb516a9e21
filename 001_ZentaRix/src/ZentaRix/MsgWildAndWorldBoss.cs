/*
 * Defines the message contracts for wild-boss and world-boss features: damage-table visibility,
 * boss location lookup, search flags, respawn, star-rating progress, damage rankings, end-of-fight
 * results, entry and open notices. Every class is a mutable property bag with no logic.
 * protobuf-net reads the ProtoContract and ProtoMember attributes to encode and decode it, and
 * XmlSerializer reads the Xml attributes. Larger messages hold smaller ones as nested fields or
 * lists, so a sender builds and attaches the inner items before serializing the outer message.
 * Instances share no state; each keeps only its own fields and its own extension buffer.
 */
namespace ZentaRix {
  /// <summary>
  /// Only the numbered fields go on the wire, not this contract name or the C# class name. Renaming
  /// the class leaves encoded bytes unchanged, but changing any ProtoMember number breaks decoding
  /// against the other side's schema.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgDisPlayWildDungeonBossDmgTableNotice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgDisPlayWildDungeonBossDmgTableNotice")]
  public class PBMsgDisPlayWildDungeonBossDmgTableNotice : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// XmlSerializer requires a public parameterless constructor. protobuf-net also uses it by
    /// default to create an empty instance and then fill it through the setters.
    /// </summary>
    public PBMsgDisPlayWildDungeonBossDmgTableNotice() {}
    
    /// <summary>
    /// Starts false, matching the DefaultValue below. protobuf-net skips a field whose value equals
    /// its declared default, so a false flag adds no bytes, and a reader that finds no field 1
    /// keeps this false.
    /// </summary>
    private bool _is_display = default(bool);
    /// <summary>
    /// A bool in the default format is written as a one-byte varint, 0 or 1. The peer matches on
    /// the number 1, so it must not change.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_display", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("is_display")]
    public bool is_display
    {
      get { return _is_display; }
      set { _is_display = value; }
    }
    /// <summary>
    /// Keeps any fields in the incoming bytes whose numbers this class does not declare, so they
    /// survive a decode and re-encode instead of being dropped. It stays null until something
    /// requests it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Extensible.GetExtensionObject creates the buffer in extensionObject when createIfMissing is
    /// true; otherwise it returns the current value, which may be null. The ref parameter lets it
    /// store the new buffer in this instance's field. Every class below repeats this same
    /// field-and-method pair.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Location record that PBMsgWildBossLocationResponse embeds as a nested message; two integer
  /// identifiers and two float coordinates.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWildBossLocationInfo")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBWildBossLocationInfo")]
  public class PBWildBossLocationInfo : global::ProtoBuf.IExtensible
  {
    public PBWildBossLocationInfo() {}
    
    private int _map_id = default(int);
    /// <summary>
    /// ZigZag maps signed values to unsigned before the varint step: 0→0, -1→1, 1→2, 2→4, so small
    /// negative and small positive ids both fit in one byte. A map_id of 300 becomes 600, a
    /// two-byte varint; as a plain varint, any negative int would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("map_id")]
    public int map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
    private int _line_id = default(int);
    /// <summary>
    /// Same zigzag encoding as map_id, under field 2. A line_id of 0 equals the default and is left
    /// out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"line_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("line_id")]
    public int line_id
    {
      get { return _line_id; }
      set { _line_id = value; }
    }
    private float _coordinate_x = default(float);
    /// <summary>
    /// FixedSize writes the float as exactly four little-endian bytes whatever its value. 0.0
    /// equals the default and is omitted, so a reader cannot tell an explicit 0.0 from a coordinate
    /// that was never set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"coordinate_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValueAttribute(default(float))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("coordinate_x")]
    public float coordinate_x
    {
      get { return _coordinate_x; }
      set { _coordinate_x = value; }
    }
    private float _coordinate_y = default(float);
    /// <summary>
    /// Field 4, encoded the same way as coordinate_x.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"coordinate_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValueAttribute(default(float))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("coordinate_y")]
    public float coordinate_y
    {
      get { return _coordinate_y; }
      set { _coordinate_y = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgWildBossLocationRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgWildBossLocationRequest")]
  public class PBMsgWildBossLocationRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgWildBossLocationRequest() {}
    
    private uint _sheet_id = default(uint);
    /// <summary>
    /// TwosComplement on a uint is a plain varint: 0–127 take one byte, 128 takes two, and
    /// uint.MaxValue takes five. A sheet_id of 0 is the default and is not written, so a request
    /// with sheet_id 0 encodes to zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("sheet_id")]
    public uint sheet_id
    {
      get { return _sheet_id; }
      set { _sheet_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgWildBossLocationResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgWildBossLocationResponse")]
  public class PBMsgWildBossLocationResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgWildBossLocationResponse() {}
    
    /// <summary>
    /// Starts null. protobuf-net writes nothing for a null reference, so if the sender leaves this
    /// unset, the receiver also sees null and must check before reading map or coordinates. When
    /// set, it is written as a length-prefixed embedded PBWildBossLocationInfo.
    /// </summary>
    private ZentaRix.PBWildBossLocationInfo _wildboss_location = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"wildboss_location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ZentaRix.PBWildBossLocationInfo))]
    [global::System.Xml.Serialization.XmlElementAttribute("wildboss_location", Order = 1)]
    public ZentaRix.PBWildBossLocationInfo wildboss_location
    {
      get { return _wildboss_location; }
      set { _wildboss_location = value; }
    }
    private int _ret_code = default(int);
    /// <summary>
    /// Field 2, zigzag-encoded, so negative codes stay short. A 0 is omitted, so a response whose
    /// location is null and whose code is 0 encodes to zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("ret_code")]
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
  /// One list entry pairing a search flag with a sheet id; PBMsgIsSearchingWildBossNotice carries
  /// these in is_searching_list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBIsSearchingWildBoss")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBIsSearchingWildBoss")]
  public class PBIsSearchingWildBoss : global::ProtoBuf.IExtensible
  {
    public PBIsSearchingWildBoss() {}
    
    private bool _is_searching = default(bool);
    /// <summary>
    /// Omitted when false, like any default. An entry with is_searching false and sheet_id 0 has an
    /// empty body, but the list still writes it as tag 0x0A plus length 0x00, so it still arrives
    /// as one element.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_searching", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("is_searching")]
    public bool is_searching
    {
      get { return _is_searching; }
      set { _is_searching = value; }
    }
    private uint _sheet_id = default(uint);
    /// <summary>
    /// Same uint varint encoding as sheet_id in PBMsgWildBossLocationRequest, but here it is field
    /// 2 because field 1 holds the flag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("sheet_id")]
    public uint sheet_id
    {
      get { return _sheet_id; }
      set { _sheet_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgIsSearchingWildBossNotice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgIsSearchingWildBossNotice")]
  public class PBMsgIsSearchingWildBossNotice : global::ProtoBuf.IExtensible
  {
    public PBMsgIsSearchingWildBossNotice() {}
    
    /// <summary>
    /// Starts as an empty list, so callers can Add right after construction; the setter still
    /// accepts any list, including null. Each element is written as its own field-1 record in list
    /// order and read back in that order. Decoding into an instance that already holds items
    /// appends to them instead of replacing them.
    /// </summary>
    private System.Collections.Generic.List<ZentaRix.PBIsSearchingWildBoss> _is_searching_list = new System.Collections.Generic.List<ZentaRix.PBIsSearchingWildBoss>();
    /// <summary>
    /// No IsRequired or DefaultValue here, because a repeated field has no single default; an empty
    /// list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"is_searching_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("is_searching_list", Order = 1)]
    public System.Collections.Generic.List<ZentaRix.PBIsSearchingWildBoss> is_searching_list
    {
      get { return _is_searching_list; }
      set { _is_searching_list = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgPlayerTooLongNotAttackWildBossNotice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgPlayerTooLongNotAttackWildBossNotice")]
  public class PBMsgPlayerTooLongNotAttackWildBossNotice : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declares no fields, so it encodes to zero bytes and the message type alone carries the
    /// information. Undeclared fields from the sender still land in the extension buffer.
    /// </summary>
    public PBMsgPlayerTooLongNotAttackWildBossNotice() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgRespawnRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgRespawnRequest")]
  public class PBMsgRespawnRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same empty shape as the notice above; the constructor and extension pair are all it holds.
    /// </summary>
    public PBMsgRespawnRequest() {}
    
    /// <summary>
    /// The initializer and the DefaultValue both name enPBRespawnType_Pay. When respawn_type equals
    /// it, the field is skipped, and a reader that sees no field 1 keeps the initializer, which is
    /// again enPBRespawnType_Pay. If the two ever differ, an omitted field decodes to a different
    /// value than the one sent.
    /// </summary>
    private ZentaRix.PBRespawnType _respawn_type = ZentaRix.PBRespawnType.enPBRespawnType_Pay;
    /// <summary>
    /// The enum is written as a varint of its member's numeric value, so both sides must give each
    /// member the same number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"respawn_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(ZentaRix.PBRespawnType.enPBRespawnType_Pay)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("respawn_type")]
    public ZentaRix.PBRespawnType respawn_type
    {
      get { return _respawn_type; }
      set { _respawn_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgRespawnResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgRespawnResponse")]
  public class PBMsgRespawnResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgRespawnResponse() {}
    
    private int _ret_code = default(int);
    /// <summary>
    /// A 0 code equals the default and is not written, so a response carrying only 0 encodes to
    /// zero bytes, the same as an empty message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgStarRatingInfoNotice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgStarRatingInfoNotice")]
  public class PBMsgStarRatingInfoNotice : global::ProtoBuf.IExtensible
  {
    public PBMsgStarRatingInfoNotice() {}
    
    /// <summary>
    /// All five fields of this notice are zigzag ints numbered 1 to 5, and each one that is 0 is
    /// omitted. A notice with every field at 0 therefore serializes to nothing.
    /// </summary>
    private int _star_idx = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"star_idx", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("star_idx")]
    public int star_idx
    {
      get { return _star_idx; }
      set { _star_idx = value; }
    }
    private int _star_count = default(int);
    /// <summary>
    /// Worked example: star_count 3 zigzags to 6 and is written as tag 0x10 then 0x06, two bytes in
    /// total.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"star_count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("star_count")]
    public int star_count
    {
      get { return _star_count; }
      set { _star_count = value; }
    }
    private int _star_percent = default(int);
    /// <summary>
    /// Held as an int, so a fractional percentage must be rounded before it is assigned. The setter
    /// accepts any int, including values below 0 or above 100.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"star_percent", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("star_percent")]
    public int star_percent
    {
      get { return _star_percent; }
      set { _star_percent = value; }
    }
    private int _star_tick = default(int);
    /// <summary>
    /// Field 4, encoded like the other star fields. The setter stores the value unchecked.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"star_tick", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("star_tick")]
    public int star_tick
    {
      get { return _star_tick; }
      set { _star_tick = value; }
    }
    private int _star_state = default(int);
    /// <summary>
    /// Field 5; as with the other fields, a 0 state is indistinguishable on the wire from one that
    /// was never set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"star_state", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("star_state")]
    public int star_state
    {
      get { return _star_state; }
      set { _star_state = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Holds a count, two tick values and a list of PBStarInfo entries. Nothing here ties star_num to
  /// star_info.Count, so the two can disagree, and readers should use the list itself when
  /// iterating.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgPetBattleStarInfoNotice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgPetBattleStarInfoNotice")]
  public class PBMsgPetBattleStarInfoNotice : global::ProtoBuf.IExtensible
  {
    public PBMsgPetBattleStarInfoNotice() {}
    
    private int _star_num = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"star_num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("star_num")]
    public int star_num
    {
      get { return _star_num; }
      set { _star_num = value; }
    }
    private int _star_cur_tick = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"star_cur_tick", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("star_cur_tick")]
    public int star_cur_tick
    {
      get { return _star_cur_tick; }
      set { _star_cur_tick = value; }
    }
    private int _star_total_tick = default(int);
    /// <summary>
    /// Like star_cur_tick, a zigzag int; the class does not enforce any relation between the
    /// current and total tick.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"star_total_tick", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("star_total_tick")]
    public int star_total_tick
    {
      get { return _star_total_tick; }
      set { _star_total_tick = value; }
    }
    /// <summary>
    /// Starts empty and is written as repeated field 4, one length-prefixed PBStarInfo per element
    /// in list order. Decoding into a populated instance appends to it.
    /// </summary>
    private System.Collections.Generic.List<ZentaRix.PBStarInfo> _star_info = new System.Collections.Generic.List<ZentaRix.PBStarInfo>();
    [global::ProtoBuf.ProtoMember(4, Name=@"star_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("star_info", Order = 4)]
    public System.Collections.Generic.List<ZentaRix.PBStarInfo> star_info
    {
      get { return _star_info; }
      set { _star_info = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Entry type for PBMsgPetBattleStarInfoNotice.star_info.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBStarInfo")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBStarInfo")]
  public class PBStarInfo : global::ProtoBuf.IExtensible
  {
    public PBStarInfo() {}
    
    private int _star_idx = default(int);
    /// <summary>
    /// Field numbers are scoped per message, so this field 1 is unrelated on the wire to star_idx
    /// in PBMsgStarRatingInfoNotice, even though both use number 1 and the same name.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"star_idx", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("star_idx")]
    public int star_idx
    {
      get { return _star_idx; }
      set { _star_idx = value; }
    }
    private int _star_target_tick = default(int);
    /// <summary>
    /// Field 2, zigzag-encoded; 0 is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"star_target_tick", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("star_target_tick")]
    public int star_target_tick
    {
      get { return _star_target_tick; }
      set { _star_target_tick = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// One row of a world-boss damage ranking; PBMsgWorldBossRankNotice uses it both for the
  /// receiver's own row and for the list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgWorldBossRankItem")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgWorldBossRankItem")]
  public class PBMsgWorldBossRankItem : global::ProtoBuf.IExtensible
  {
    public PBMsgWorldBossRankItem() {}
    
    /// <summary>
    /// Strings are written as a length prefix followed by UTF-8 bytes. An empty name equals the
    /// default and is omitted, and the setter also accepts null, which is written as nothing.
    /// Either way the reader keeps this initializer.
    /// </summary>
    private string _item_name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    [global::System.Xml.Serialization.XmlAttributeAttribute("item_name")]
    public string item_name
    {
      get { return _item_name; }
      set { _item_name = value; }
    }
    private int _item_damge = default(int);
    /// <summary>
    /// A 32-bit int, so damage above 2,147,483,647 cannot be stored in it; the setter does no range
    /// checking.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_damge", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("item_damge")]
    public int item_damge
    {
      get { return _item_damge; }
      set { _item_damge = value; }
    }
    private int _item_percent = default(int);
    /// <summary>
    /// An int with no bounds enforced; for a ranking, the class does not check that percentages add
    /// up to any total.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item_percent", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("item_percent")]
    public int item_percent
    {
      get { return _item_percent; }
      set { _item_percent = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgWorldBossRankNotice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgWorldBossRankNotice")]
  public class PBMsgWorldBossRankNotice : global::ProtoBuf.IExtensible
  {
    public PBMsgWorldBossRankNotice() {}
    
    /// <summary>
    /// Optional nested row, null unless the sender sets it. Unlike rank_item it has no initial
    /// instance, so readers need a null check.
    /// </summary>
    private ZentaRix.PBMsgWorldBossRankItem _rank_mine = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank_mine", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ZentaRix.PBMsgWorldBossRankItem))]
    [global::System.Xml.Serialization.XmlElementAttribute("rank_mine", Order = 1)]
    public ZentaRix.PBMsgWorldBossRankItem rank_mine
    {
      get { return _rank_mine; }
      set { _rank_mine = value; }
    }
    /// <summary>
    /// Rows are decoded in the order they were written, so any ranking order comes from the sender;
    /// the class does not sort. Starts empty, and decoding into a populated instance appends to it.
    /// </summary>
    private System.Collections.Generic.List<ZentaRix.PBMsgWorldBossRankItem> _rank_item = new System.Collections.Generic.List<ZentaRix.PBMsgWorldBossRankItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"rank_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("rank_item", Order = 2)]
    public System.Collections.Generic.List<ZentaRix.PBMsgWorldBossRankItem> rank_item
    {
      get { return _rank_item; }
      set { _rank_item = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Fields 1 to 3 use the same numbers and encodings as PBMsgWorldBossRankItem, so bytes of a rank
  /// item would decode as a result item with item_money and item_exp left at 0. In C#, the two
  /// remain separate types.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgWorldBossResultItem")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgWorldBossResultItem")]
  public class PBMsgWorldBossResultItem : global::ProtoBuf.IExtensible
  {
    public PBMsgWorldBossResultItem() {}
    
    private string _item_name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    [global::System.Xml.Serialization.XmlAttributeAttribute("item_name")]
    public string item_name
    {
      get { return _item_name; }
      set { _item_name = value; }
    }
    private int _item_damge = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_damge", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("item_damge")]
    public int item_damge
    {
      get { return _item_damge; }
      set { _item_damge = value; }
    }
    private int _item_percent = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item_percent", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("item_percent")]
    public int item_percent
    {
      get { return _item_percent; }
      set { _item_percent = value; }
    }
    private int _item_money = default(int);
    /// <summary>
    /// Field 4, zigzag int; 0 is omitted, like every default in this file.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"item_money", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("item_money")]
    public int item_money
    {
      get { return _item_money; }
      set { _item_money = value; }
    }
    private int _item_exp = default(int);
    /// <summary>
    /// Field 5, encoded like item_money.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item_exp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("item_exp")]
    public int item_exp
    {
      get { return _item_exp; }
      set { _item_exp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgWorldBossResultNotice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgWorldBossResultNotice")]
  public class PBMsgWorldBossResultNotice : global::ProtoBuf.IExtensible
  {
    public PBMsgWorldBossResultNotice() {}
    
    private int _result_ty = default(int);
    /// <summary>
    /// Zigzag int field 1; the class only stores it and checks nothing, and 0 is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result_ty", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("result_ty")]
    public int result_ty
    {
      get { return _result_ty; }
      set { _result_ty = value; }
    }
    private ZentaRix.PBMsgWorldBossResultItem _result_mine = null;
    /// <summary>
    /// result_mine and result_luck share one type but use field numbers 2 and 3, so each may be
    /// null on the receiving side independently. If a sender assigns the same instance to both, it
    /// is serialized twice and decodes as two separate objects.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result_mine", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ZentaRix.PBMsgWorldBossResultItem))]
    [global::System.Xml.Serialization.XmlElementAttribute("result_mine", Order = 2)]
    public ZentaRix.PBMsgWorldBossResultItem result_mine
    {
      get { return _result_mine; }
      set { _result_mine = value; }
    }
    private ZentaRix.PBMsgWorldBossResultItem _result_luck = null;
    /// <summary>
    /// Optional like result_mine, with the same null handling.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result_luck", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ZentaRix.PBMsgWorldBossResultItem))]
    [global::System.Xml.Serialization.XmlElementAttribute("result_luck", Order = 3)]
    public ZentaRix.PBMsgWorldBossResultItem result_luck
    {
      get { return _result_luck; }
      set { _result_luck = value; }
    }
    /// <summary>
    /// Starts empty and is written as repeated field 4 in list order; readers get the entries in
    /// the sender's order, and decoding into a populated instance appends.
    /// </summary>
    private System.Collections.Generic.List<ZentaRix.PBMsgWorldBossResultItem> _result_item = new System.Collections.Generic.List<ZentaRix.PBMsgWorldBossResultItem>();
    [global::ProtoBuf.ProtoMember(4, Name=@"result_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("result_item", Order = 4)]
    public System.Collections.Generic.List<ZentaRix.PBMsgWorldBossResultItem> result_item
    {
      get { return _result_item; }
      set { _result_item = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgWorldBossEnterRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgWorldBossEnterRequest")]
  public class PBMsgWorldBossEnterRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No fields, so the request encodes to zero bytes; sending the type itself is the whole
    /// message.
    /// </summary>
    public PBMsgWorldBossEnterRequest() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgWorldBossEnterResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgWorldBossEnterResponse")]
  public class PBMsgWorldBossEnterResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgWorldBossEnterResponse() {}
    
    private int _ret_code = default(int);
    /// <summary>
    /// Zigzag field 1; a 0 code is not written, so such a response is empty on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgWorldBossOpenNotice")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgWorldBossOpenNotice")]
  public class PBMsgWorldBossOpenNotice : global::ProtoBuf.IExtensible
  {
    public PBMsgWorldBossOpenNotice() {}
    
    /// <summary>
    /// Unlike the uint sheet_id fields above, this one is a signed zigzag int. A value of 5 is
    /// written as 10 here but as 5 in a sheet_id field, so these values can be moved between
    /// message types only by converting in code, not by copying bytes.
    /// </summary>
    private int _dungeon_sheet = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dungeon_sheet", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::System.Xml.Serialization.XmlAttributeAttribute("dungeon_sheet")]
    public int dungeon_sheet
    {
      get { return _dungeon_sheet; }
      set { _dungeon_sheet = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
