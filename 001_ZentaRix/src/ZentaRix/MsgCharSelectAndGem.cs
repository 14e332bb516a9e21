#pragma warning disable 1591, 3021

namespace ZentaRix {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBParam")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBParam")]
  public partial class PBParam : global::ProtoBuf.IExtensible {
    public PBParam() {}
    
    /// <summary>
    /// Field 1 is not required and declares 0 as its default, so protobuf-net leaves a zero
    /// param_type out of the encoding, and a reader that finds no field 1 also gets 0.
    /// </summary>
    private uint _param_type;
    /// <summary>
    /// Starts as string.Empty so the property is not null on a fresh object; that value equals the
    /// declared default of field 2, so it is not written either.
    /// </summary>
    private string _param_str = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"param_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("param_type")]
    public uint param_type {
      get { return _param_type; }
      set { _param_type = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
     [global::System.Xml.Serialization.XmlAttributeAttribute("param_str")]
    public string param_str {
      get { return _param_str; }
      set { _param_str = value; }
    }
    /// <summary>
    /// Field 3 starts at enColor_None and declares it as default, so a parameter left uncolored
    /// adds no bytes and decodes back to enColor_None.
    /// </summary>
    private PBParamColorType _param_color = PBParamColorType.enColor_None;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"param_color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PBParamColorType.enColor_None)]
     [global::System.Xml.Serialization.XmlAttributeAttribute("param_color")]
    public PBParamColorType param_color {
      get { return _param_color; }
      set { _param_color = value; }
    }
    /// <summary>
    /// Holds wire fields that match no member of this class, so they survive a decode and
    /// re-encode; Extensible.GetExtensionObject creates it only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCommonNoParam")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBCommonNoParam")]
  public partial class PBCommonNoParam : global::ProtoBuf.IExtensible {
    /// <summary>
    /// With no members, an instance encodes to zero bytes unless unknown fields were captured in
    /// its extension object when it was read.
    /// </summary>
    public PBCommonNoParam() {}
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCreateCharBaseInfoRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBCreateCharBaseInfoRequest")]
  public partial class PBCreateCharBaseInfoRequest : global::ProtoBuf.IExtensible {
    public PBCreateCharBaseInfoRequest() {}
    
    /// <summary>
    /// Field 1, plain varint: char_slot 3 encodes as the tag byte 0x08 (field 1, varint wire type)
    /// followed by 0x03, while slot 0 is omitted and the body is empty.
    /// </summary>
    private uint _char_slot = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"char_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("char_slot")]
    public uint char_slot {
      get { return _char_slot; }
      set { _char_slot = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSelectCharRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBSelectCharRequest")]
  public partial class PBSelectCharRequest : global::ProtoBuf.IExtensible {
    public PBSelectCharRequest() {}
    
    /// <summary>
    /// Same one-field layout as PBCreateCharBaseInfoRequest, so the same bytes decode into either
    /// class.
    /// </summary>
    private uint _char_slot = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"char_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("char_slot")]
    public uint char_slot {
      get { return _char_slot; }
      set { _char_slot = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSelectCharResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBSelectCharResponse")]
  public partial class PBSelectCharResponse : global::ProtoBuf.IExtensible {
    public PBSelectCharResponse() {}
    
    /// <summary>
    /// Decoded the same way as the requests' char_slot; a missing field 1 leaves the slot at 0,
    /// which cannot be told apart from an explicit slot 0.
    /// </summary>
    private uint _char_slot = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"char_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("char_slot")]
    public uint char_slot {
      get { return _char_slot; }
      set { _char_slot = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBStartPlayRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBStartPlayRequest")]
  public partial class PBStartPlayRequest : global::ProtoBuf.IExtensible {
    public PBStartPlayRequest() {}
    
    /// <summary>
    /// Another single char_slot message with field 1 as a plain varint; values up to 127 take one
    /// byte after the tag.
    /// </summary>
    private uint _char_slot = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"char_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("char_slot")]
    public uint char_slot {
      get { return _char_slot; }
      set { _char_slot = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBLoginGiftResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBLoginGiftResponse")]
  public partial class PBLoginGiftResponse : global::ProtoBuf.IExtensible {
    public PBLoginGiftResponse() {}
    
    /// <summary>
    /// A bool in Default format is a varint 0 or 1. False equals the default and is not written, so
    /// a false reply has an empty body and a true one is the two bytes 0x08 0x01.
    /// </summary>
    private bool _ok = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ok", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("ok")]
    public bool ok {
      get { return _ok; }
      set { _ok = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBChangeJobRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBChangeJobRequest")]
  public partial class PBChangeJobRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Three signed fields, all ZigZag, numbered 1 to 3 in declaration order.
    /// </summary>
    public PBChangeJobRequest() {}
    
    /// <summary>
    /// ZigZag folds signed values into unsigned ones before varint encoding (0 to 0, -1 to 1, 1 to
    /// 2, -2 to 3). A role of -1 therefore needs one byte instead of the ten a negative
    /// TwosComplement int takes.
    /// </summary>
    private int _role = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("role")]
    public int role {
      get { return _role; }
      set { _role = value; }
    }
    /// <summary>
    /// Field 2, ZigZag like role: gender 1 goes out as varint 2, and 0 is skipped as the default.
    /// </summary>
    private int _gender = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("gender")]
    public int gender {
      get { return _gender; }
      set { _gender = value; }
    }
    /// <summary>
    /// Field 3 with the same encoding; a color of -3 becomes varint 5.
    /// </summary>
    private int _color = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"color", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("color")]
    public int color {
      get { return _color; }
      set { _color = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBChangeJobResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBChangeJobResponse")]
  public partial class PBChangeJobResponse : global::ProtoBuf.IExtensible {
    public PBChangeJobResponse() {}
    
    /// <summary>
    /// Signed result in field 1, ZigZag-encoded; a reply whose ret_code is 0 carries no bytes, and
    /// decoding an empty body also yields 0.
    /// </summary>
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("ret_code")]
    public int ret_code {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGemState")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBGemState")]
  public partial class PBGemState : global::ProtoBuf.IExtensible {
    public PBGemState() {}
    
    /// <summary>
    /// Fields 1, 2 and 5 are unsigned plain varints, 3 and 4 are bools, and 6 is a signed ZigZag
    /// int; each one is left out of the encoding when it equals its zero default.
    /// </summary>
    private uint _gem_type = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gem_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("gem_type")]
    public uint gem_type {
      get { return _gem_type; }
      set { _gem_type = value; }
    }
    private uint _gem_index = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gem_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("gem_index")]
    public uint gem_index {
      get { return _gem_index; }
      set { _gem_index = value; }
    }
    /// <summary>
    /// Fields 3 and 4 are separate flags; decoding an entry without them leaves both false.
    /// </summary>
    private bool _gem_enable = default(bool);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gem_enable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("gem_enable")]
    public bool gem_enable {
      get { return _gem_enable; }
      set { _gem_enable = value; }
    }
    private bool _gem_unlockable = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gem_unlockable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("gem_unlockable")]
    public bool gem_unlockable {
      get { return _gem_unlockable; }
      set { _gem_unlockable = value; }
    }
    private uint _gem_sheet = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gem_sheet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("gem_sheet")]
    public uint gem_sheet {
      get { return _gem_sheet; }
      set { _gem_sheet = value; }
    }
    /// <summary>
    /// Signed, so ZigZag applies: a battle score of -5 is sent as varint 9 and 5 as varint 10.
    /// </summary>
    private int _gem_battlescore = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gem_battlescore", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("gem_battlescore")]
    public int gem_battlescore {
      get { return _gem_battlescore; }
      set { _gem_battlescore = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGemStateResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBGemStateResponse")]
  public partial class PBGemStateResponse : global::ProtoBuf.IExtensible {
    public PBGemStateResponse() {}
    
    /// <summary>
    /// Repeated field 1 with no default: each PBGemState is written as its own length-delimited
    /// record tagged field 1, and an empty list writes nothing. Decoded entries are appended to
    /// this list, which starts empty rather than null.
    /// </summary>
    private global::System.Collections.Generic.List<PBGemState> _statelist = new global::System.Collections.Generic.List<PBGemState>();
    [global::ProtoBuf.ProtoMember(1, Name=@"statelist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("statelist", Order = 1)]
    public global::System.Collections.Generic.List<PBGemState> statelist {
      get { return _statelist; }
      set { _statelist = value; }
    }
  
    /// <summary>
    /// Field 2 follows the list and is ZigZag-encoded like the other ret_code fields; 0 is not
    /// written.
    /// </summary>
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("ret_code")]
    public int ret_code {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// 64-bit unsigned varint in field 3: small ids take a byte or two, while ids at or above 2^63
    /// need all ten bytes.
    /// </summary>
    private ulong _player_id = default(ulong);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("player_id")]
    public ulong player_id {
      get { return _player_id; }
      set { _player_id = value; }
    }
    /// <summary>
    /// Repeated field 4, handled like statelist: each PBGemcuttingInfo entry becomes a separate
    /// length-delimited record, and decoded entries are appended. The XmlElement Order matches the
    /// field number.
    /// </summary>
    private global::System.Collections.Generic.List<PBGemcuttingInfo> _gemcutting_info = new global::System.Collections.Generic.List<PBGemcuttingInfo>();
    [global::ProtoBuf.ProtoMember(4, Name=@"gemcutting_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("gemcutting_info", Order = 4)]
    public global::System.Collections.Generic.List<PBGemcuttingInfo> gemcutting_info {
      get { return _gemcutting_info; }
      set { _gemcutting_info = value; }
    }
  
    /// <summary>
    /// Unsigned fields 5 and 6 are plain varints, left out when 0.
    /// </summary>
    private uint _gem_slot_type_num = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gem_slot_type_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("gem_slot_type_num")]
    public uint gem_slot_type_num {
      get { return _gem_slot_type_num; }
      set { _gem_slot_type_num = value; }
    }
    private uint _gem_slot_index_num = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gem_slot_index_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("gem_slot_index_num")]
    public uint gem_slot_index_num {
      get { return _gem_slot_index_num; }
      set { _gem_slot_index_num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGemComposeRequest")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBGemComposeRequest")]
  public partial class PBGemComposeRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Both fields start at 0, so a new instance encodes to an empty body until one is set.
    /// </summary>
    public PBGemComposeRequest() {}
    
    private uint _sheetid = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sheetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("sheetid")]
    public uint sheetid {
      get { return _sheetid; }
      set { _sheetid = value; }
    }
    /// <summary>
    /// Signed and ZigZag-encoded, so a count of 2 goes out as varint 4 and -1 as varint 1, while
    /// sheetid in field 1 is a plain unsigned varint.
    /// </summary>
    private int _count = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
     [global::System.Xml.Serialization.XmlAttributeAttribute("count")]
    public int count {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

#pragma warning restore 1591, 3021
