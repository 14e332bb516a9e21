/*
 * Declares protobuf-net and XmlSerializer data contracts for magic-weapon report, decompose,
 * exchange, debris info, call list and foster messages. Each class only holds fields behind
 * pass-through properties. Its one behaviour is the IExtensible hook, through which protobuf-net
 * keeps fields it does not recognise. Several responses share the nested PBMagicWeaponItemList and
 * PBMagicWeaponItem shapes, and the foster info response nests PBMagicWeaponProperty values. Wire
 * identity comes from the ProtoMember numbers and XML identity from the XmlType, XmlAttribute and
 * XmlElement names, so C# members can be renamed without changing either format, but a changed
 * field number breaks compatibility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ZentaRix
{
  /// <summary>
  /// Carries a slot index, an unsigned 64-bit fuzhijiujiu value and a report type; with IsRequired
  /// false, protobuf-net leaves off the wire any field whose value equals its DefaultValue.
  /// </summary>
  [Serializable]
  [ProtoContract(Name="PBMsgReportFuzhijiujiuRequest")]
  [XmlType(TypeName="PBMsgReportFuzhijiujiuRequest")]
  public class PBMsgReportFuzhijiujiuRequest : IExtensible
  {
    private uint _slotidx;
    private ulong _fuzhijiujiu;
    /// <summary>
    /// Initialised to the same value as its DefaultValue attribute, so an instance built in code
    /// and one decoded from a message without field 3 both read Success; protobuf-net does not
    /// assign a field that is absent, so this initialiser is what supplies it.
    /// </summary>
    private PBReportFuzhiType _report_type = PBReportFuzhiType.ReportFuzhiType_Success;
    /// <summary>
    /// Store for unknown fields that protobuf-net keeps on read and writes back out; it stays null
    /// until something is stored or it is requested with createIfMissing.
    /// </summary>
    private IExtension extensionObject;

    /// <summary>
    /// Explicit interface implementation, so it is reached only through IExtensible;
    /// Extensible.GetExtensionObject creates the backing store on demand when createIfMissing is
    /// true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Written as a plain varint under tag 0x08 (field 1, wire type 0); for example slotidx 3
    /// becomes the two bytes 08 03, and 0 is omitted as the default.
    /// </summary>
    [DefaultValue(0L)]
    [ProtoMember(1, IsRequired=false, Name="slotidx", DataFormat=DataFormat.TwosComplement)]
    [XmlAttribute("slotidx")]
    public uint slotidx
    {
      get
      {
        return this._slotidx;
      }
      set
      {
        this._slotidx = value;
      }
    }

    /// <summary>
    /// Unsigned 64-bit varint under tag 0x10; a value such as 300 takes two payload bytes, AC 02,
    /// and the largest values take ten.
    /// </summary>
    [DefaultValue(0F)]
    [ProtoMember(2, IsRequired=false, Name="fuzhijiujiu", DataFormat=DataFormat.TwosComplement)]
    [XmlAttribute("fuzhijiujiu")]
    public ulong fuzhijiujiu
    {
      get
      {
        return this._fuzhijiujiu;
      }
      set
      {
        this._fuzhijiujiu = value;
      }
    }

    /// <summary>
    /// The enum goes out as its numeric varint under tag 0x18, and in XML as an attribute holding
    /// the enum name.
    /// </summary>
    [DefaultValue(PBReportFuzhiType.ReportFuzhiType_Success)]
    [ProtoMember(3, IsRequired=false, Name="report_type", DataFormat=DataFormat.TwosComplement)]
    [XmlAttribute("report_type")]
    public PBReportFuzhiType report_type
    {
      get
      {
        return this._report_type;
      }
      set
      {
        this._report_type = value;
      }
    }
  }

  /// <summary>
  /// Holds only a signed result code, so a response with ret_code 0 and no extension data
  /// serializes to an empty message.
  /// </summary>
  [Serializable]
  [ProtoContract(Name="PBMsgReportFuzhijiujiuResponse")]
  [XmlType(TypeName="PBMsgReportFuzhijiujiuResponse")]
  public class PBMsgReportFuzhijiujiuResponse : IExtensible
  {
    private int _ret_code;
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// ZigZag maps signed to unsigned before varint encoding (0→0, -1→1, 1→2, -2→3), so ret_code -1
    /// costs one byte where a two's complement int32 -1 would cost ten; every ret_code in this file
    /// uses this format.
    /// </summary>
    [DefaultValue(0)]
    [ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag)]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get
      {
        return this._ret_code;
      }
      set
      {
        this._ret_code = value;
      }
    }
  }

  [Serializable]
  [ProtoContract(Name="PBMagicWeaponDecomposeRequest")]
  [XmlType(TypeName="PBMagicWeaponDecomposeRequest")]
  public class PBMagicWeaponDecomposeRequest : IExtensible
  {
    private IExtension extensionObject;
    /// <summary>
    /// Starts as an empty list rather than null, so callers can Add without a check and
    /// protobuf-net appends decoded ids into it; the setter accepts any list as given.
    /// </summary>
    private List<ulong> _magicweapon_id = new List<ulong>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Repeated field without IsPacked, so each id carries its own tag: ids 5 and 7 give 08 05 08
    /// 07, and an empty list writes nothing; in XML each id becomes its own magicweapon_id element.
    /// </summary>
    [ProtoMember(1, Name="magicweapon_id", DataFormat=DataFormat.TwosComplement)]
    [XmlElement("magicweapon_id", Order=1)]
    public List<ulong> magicweapon_id
    {
      get
      {
        return this._magicweapon_id;
      }
      set
      {
        this._magicweapon_id = value;
      }
    }
  }

  /// <summary>
  /// Pairs a result code with an optional item list carried as nested field 2.
  /// </summary>
  [Serializable]
  [ProtoContract(Name="PBMagicWeaponDecomposeResponse")]
  [XmlType(TypeName="PBMagicWeaponDecomposeResponse")]
  public class PBMagicWeaponDecomposeResponse : IExtensible
  {
    private int _ret_code;
    private PBMagicWeaponItemList _item_list;
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    [DefaultValue(0)]
    [ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag)]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get
      {
        return this._ret_code;
      }
      set
      {
        this._ret_code = value;
      }
    }

    /// <summary>
    /// Nested message written length-delimited under tag 0x12 (field 2, wire type 2); it is null by
    /// default and stays null after reading a message without it, so readers must test it before
    /// touching item.
    /// </summary>
    [DefaultValue(null)]
    [ProtoMember(2, IsRequired=false, Name="item_list", DataFormat=DataFormat.Default)]
    [XmlElement("item_list", Order=2)]
    public PBMagicWeaponItemList item_list
    {
      get
      {
        return this._item_list;
      }
      set
      {
        this._item_list = value;
      }
    }
  }

  /// <summary>
  /// sheet_id here is a signed ZigZag int, so a value of 5 goes out as 08 0A.
  /// </summary>
  [Serializable]
  [ProtoContract(Name="PBMagicWeaponExchangeRequest")]
  [XmlType(TypeName="PBMagicWeaponExchangeRequest")]
  public class PBMagicWeaponExchangeRequest : IExtensible
  {
    private int _sheet_id;
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    [DefaultValue(0)]
    [ProtoMember(1, IsRequired=false, Name="sheet_id", DataFormat=DataFormat.ZigZag)]
    [XmlAttribute("sheet_id")]
    public int sheet_id
    {
      get
      {
        return this._sheet_id;
      }
      set
      {
        this._sheet_id = value;
      }
    }
  }

  /// <summary>
  /// Same field numbers and types as PBMagicWeaponDecomposeResponse, so in protobuf the bytes of
  /// one decode as the other; only the contract names differ.
  /// </summary>
  [Serializable]
  [ProtoContract(Name="PBMagicWeaponExchangeResponse")]
  [XmlType(TypeName="PBMagicWeaponExchangeResponse")]
  public class PBMagicWeaponExchangeResponse : IExtensible
  {
    private int _ret_code;
    private PBMagicWeaponItemList _item_list;
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    [DefaultValue(0)]
    [ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag)]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get
      {
        return this._ret_code;
      }
      set
      {
        this._ret_code = value;
      }
    }

    /// <summary>
    /// Same null handling as item_list in the decompose response: absent on read means null here.
    /// </summary>
    [DefaultValue(null)]
    [ProtoMember(2, IsRequired=false, Name="item_list", DataFormat=DataFormat.Default)]
    [XmlElement("item_list", Order=2)]
    public PBMagicWeaponItemList item_list
    {
      get
      {
        return this._item_list;
      }
      set
      {
        this._item_list = value;
      }
    }
  }

  /// <summary>
  /// Has no fields, so apart from any extension data it serializes to zero bytes.
  /// </summary>
  [Serializable]
  [ProtoContract(Name="PBMagicWeaponDebrisInfoRequest")]
  [XmlType(TypeName="PBMagicWeaponDebrisInfoRequest")]
  public class PBMagicWeaponDebrisInfoRequest : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Another ret_code plus item_list layout, using fields 1 and 2 exactly as the decompose and
  /// exchange responses do.
  /// </summary>
  [Serializable]
  [ProtoContract(Name="PBMagicWeaponDebrisInfoResponse")]
  [XmlType(TypeName="PBMagicWeaponDebrisInfoResponse")]
  public class PBMagicWeaponDebrisInfoResponse : IExtensible
  {
    private int _ret_code;
    private PBMagicWeaponItemList _item_list;
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    [DefaultValue(0)]
    [ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag)]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get
      {
        return this._ret_code;
      }
      set
      {
        this._ret_code = value;
      }
    }

    /// <summary>
    /// Omitted when null; a non-null but empty list is still written as the field with zero length,
    /// the bytes 12 00, so null and empty stay distinguishable after a round trip.
    /// </summary>
    [DefaultValue(null)]
    [ProtoMember(2, IsRequired=false, Name="item_list", DataFormat=DataFormat.Default)]
    [XmlElement("item_list", Order=2)]
    public PBMagicWeaponItemList item_list
    {
      get
      {
        return this._item_list;
      }
      set
      {
        this._item_list = value;
      }
    }
  }

  /// <summary>
  /// One entry of an item list; count is a ZigZag signed int, so a negative count stays compact,
  /// for example -3 is encoded as 5.
  /// </summary>
  [Serializable]
  [ProtoContract(Name="PBMagicWeaponItem")]
  [XmlType(TypeName="PBMagicWeaponItem")]
  public class PBMagicWeaponItem : IExtensible
  {
    /// <summary>
    /// Unsigned and in TwosComplement format, unlike the signed ZigZag sheet_id of
    /// PBMagicWeaponExchangeRequest.
    /// </summary>
    private uint _sheet_id;
    private int _count;
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    [DefaultValue(0L)]
    [ProtoMember(1, IsRequired=false, Name="sheet_id", DataFormat=DataFormat.TwosComplement)]
    [XmlAttribute("sheet_id")]
    public uint sheet_id
    {
      get
      {
        return this._sheet_id;
      }
      set
      {
        this._sheet_id = value;
      }
    }

    [DefaultValue(0)]
    [ProtoMember(2, IsRequired=false, Name="count", DataFormat=DataFormat.ZigZag)]
    [XmlAttribute("count")]
    public int count
    {
      get
      {
        return this._count;
      }
      set
      {
        this._count = value;
      }
    }
  }

  /// <summary>
  /// Wrapper that gives repeated items their own message, so a response can carry them as one
  /// optional nested field.
  /// </summary>
  [Serializable]
  [ProtoContract(Name="PBMagicWeaponItemList")]
  [XmlType(TypeName="PBMagicWeaponItemList")]
  public class PBMagicWeaponItemList : IExtensible
  {
    private IExtension extensionObject;
    /// <summary>
    /// Empty by default; decoded entries are appended in the order they appear on the wire.
    /// </summary>
    private List<PBMagicWeaponItem> _item = new List<PBMagicWeaponItem>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Repeated nested messages under tag 0x0A, one length-delimited record per item; in XML each
    /// becomes an item element.
    /// </summary>
    [ProtoMember(1, Name="item", DataFormat=DataFormat.Default)]
    [XmlElement("item", Order=1)]
    public List<PBMagicWeaponItem> item
    {
      get
      {
        return this._item;
      }
      set
      {
        this._item = value;
      }
    }
  }

  /// <summary>
  /// Returns a result code and one 64-bit weapon id; each is omitted when zero.
  /// </summary>
  [Serializable]
  [ProtoContract(Name="PBExchangeMagicWeaponResponse")]
  [XmlType(TypeName="PBExchangeMagicWeaponResponse")]
  public class PBExchangeMagicWeaponResponse : IExtensible
  {
    private int _ret_code;
    private ulong _magicweapon_id;
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    [DefaultValue(0)]
    [ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag)]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get
      {
        return this._ret_code;
      }
      set
      {
        this._ret_code = value;
      }
    }

    /// <summary>
    /// Unsigned varint under tag 0x10, the same encoding as each id in the decompose request list.
    /// </summary>
    [DefaultValue(0F)]
    [ProtoMember(2, IsRequired=false, Name="magicweapon_id", DataFormat=DataFormat.TwosComplement)]
    [XmlAttribute("magicweapon_id")]
    public ulong magicweapon_id
    {
      get
      {
        return this._magicweapon_id;
      }
      set
      {
        this._magicweapon_id = value;
      }
    }
  }

  /// <summary>
  /// Field-less like the debris info request; its body is empty on the wire.
  /// </summary>
  [Serializable]
  [ProtoContract(Name="PBMagicWeaponCallInfoRequest")]
  [XmlType(TypeName="PBMagicWeaponCallInfoRequest")]
  public class PBMagicWeaponCallInfoRequest : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Unlike the decompose, exchange and debris responses, it holds items directly as repeated field
  /// 2 instead of inside a PBMagicWeaponItemList, each item written as its own 0x12 record.
  /// </summary>
  [Serializable]
  [ProtoContract(Name="PBCallMagicWeaponListResponse")]
  [XmlType(TypeName="PBCallMagicWeaponListResponse")]
  public class PBCallMagicWeaponListResponse : IExtensible
  {
    private int _ret_code;
    private IExtension extensionObject;
    /// <summary>
    /// Starts empty; decoding appends to it, and an empty list writes nothing.
    /// </summary>
    private List<PBMagicWeaponItem> _magicweapon_item = new List<PBMagicWeaponItem>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    [DefaultValue(0)]
    [ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag)]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get
      {
        return this._ret_code;
      }
      set
      {
        this._ret_code = value;
      }
    }

    [ProtoMember(2, Name="magicweapon_item", DataFormat=DataFormat.Default)]
    [XmlElement("magicweapon_item", Order=2)]
    public List<PBMagicWeaponItem> magicweapon_item
    {
      get
      {
        return this._magicweapon_item;
      }
      set
      {
        this._magicweapon_item = value;
      }
    }
  }

  /// <summary>
  /// Carries a single weapon id in field 1; an id of 0 is omitted, leaving an empty message.
  /// </summary>
  [Serializable]
  [ProtoContract(Name="PBMagicWeaponFosterInfoRequest")]
  [XmlType(TypeName="PBMagicWeaponFosterInfoRequest")]
  public class PBMagicWeaponFosterInfoRequest : IExtensible
  {
    private ulong _magicweapon_id;
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    [DefaultValue(0F)]
    [ProtoMember(1, IsRequired=false, Name="magicweapon_id", DataFormat=DataFormat.TwosComplement)]
    [XmlAttribute("magicweapon_id")]
    public ulong magicweapon_id
    {
      get
      {
        return this._magicweapon_id;
      }
      set
      {
        this._magicweapon_id = value;
      }
    }
  }

  /// <summary>
  /// Carries a weapon id in field 1 and a ZigZag foster_type in field 2; a foster_type of 0 is left
  /// off the wire.
  /// </summary>
  [Serializable]
  [ProtoContract(Name="PBMagicWeaponFosterRequest")]
  [XmlType(TypeName="PBMagicWeaponFosterRequest")]
  public class PBMagicWeaponFosterRequest : IExtensible
  {
    private ulong _magicweapon_id;
    private int _foster_type;
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    [DefaultValue(0F)]
    [ProtoMember(1, IsRequired=false, Name="magicweapon_id", DataFormat=DataFormat.TwosComplement)]
    [XmlAttribute("magicweapon_id")]
    public ulong magicweapon_id
    {
      get
      {
        return this._magicweapon_id;
      }
      set
      {
        this._magicweapon_id = value;
      }
    }

    [DefaultValue(0)]
    [ProtoMember(2, IsRequired=false, Name="foster_type", DataFormat=DataFormat.ZigZag)]
    [XmlAttribute("foster_type")]
    public int foster_type
    {
      get
      {
        return this._foster_type;
      }
      set
      {
        this._foster_type = value;
      }
    }
  }

  /// <summary>
  /// Wire-identical to PBMagicWeaponFosterInfoRequest, a single ulong in field 1, so only the
  /// contract names tell the two apart.
  /// </summary>
  [Serializable]
  [ProtoContract(Name="PBMagicWeaponFosterAffirmRequest")]
  [XmlType(TypeName="PBMagicWeaponFosterAffirmRequest")]
  public class PBMagicWeaponFosterAffirmRequest : IExtensible
  {
    private ulong _magicweapon_id;
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    [DefaultValue(0F)]
    [ProtoMember(1, IsRequired=false, Name="magicweapon_id", DataFormat=DataFormat.TwosComplement)]
    [XmlAttribute("magicweapon_id")]
    public ulong magicweapon_id
    {
      get
      {
        return this._magicweapon_id;
      }
      set
      {
        this._magicweapon_id = value;
      }
    }
  }

  /// <summary>
  /// Four scalar fields, 1 to 4, and four nested PBMagicWeaponProperty messages, 5 to 8; each
  /// nested one is null unless present on the wire.
  /// </summary>
  [Serializable]
  [ProtoContract(Name="PBMagicWeaponFosterInfoResponse")]
  [XmlType(TypeName="PBMagicWeaponFosterInfoResponse")]
  public class PBMagicWeaponFosterInfoResponse : IExtensible
  {
    private int _ret_code;
    private ulong _magicweapon_id;
    private int _delta_score;
    private int _extra_property;
    /// <summary>
    /// The capital P in delta_Property is repeated in the protobuf and XML names, so renaming the
    /// C# member alone changes neither format.
    /// </summary>
    private PBMagicWeaponProperty _delta_Property;
    private PBMagicWeaponProperty _property_max_value;
    private PBMagicWeaponProperty _property_min_value;
    private PBMagicWeaponProperty _extra_property_detail;
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    [DefaultValue(0)]
    [ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag)]
    [XmlAttribute("ret_code")]
    public int ret_code
    {
      get
      {
        return this._ret_code;
      }
      set
      {
        this._ret_code = value;
      }
    }

    [DefaultValue(0F)]
    [ProtoMember(2, IsRequired=false, Name="magicweapon_id", DataFormat=DataFormat.TwosComplement)]
    [XmlAttribute("magicweapon_id")]
    public ulong magicweapon_id
    {
      get
      {
        return this._magicweapon_id;
      }
      set
      {
        this._magicweapon_id = value;
      }
    }

    /// <summary>
    /// Signed, so a negative delta such as -10 is sent as ZigZag 19 in a single byte.
    /// </summary>
    [DefaultValue(0)]
    [ProtoMember(3, IsRequired=false, Name="delta_score", DataFormat=DataFormat.ZigZag)]
    [XmlAttribute("delta_score")]
    public int delta_score
    {
      get
      {
        return this._delta_score;
      }
      set
      {
        this._delta_score = value;
      }
    }

    [DefaultValue(0)]
    [ProtoMember(4, IsRequired=false, Name="extra_property", DataFormat=DataFormat.ZigZag)]
    [XmlAttribute("extra_property")]
    public int extra_property
    {
      get
      {
        return this._extra_property;
      }
      set
      {
        this._extra_property = value;
      }
    }

    /// <summary>
    /// Field 5, tag 0x2A (5 shifted left by 3, plus wire type 2); it stays null when absent.
    /// </summary>
    [DefaultValue(null)]
    [ProtoMember(5, IsRequired=false, Name="delta_Property", DataFormat=DataFormat.Default)]
    [XmlElement("delta_Property", Order=5)]
    public PBMagicWeaponProperty delta_Property
    {
      get
      {
        return this._delta_Property;
      }
      set
      {
        this._delta_Property = value;
      }
    }

    /// <summary>
    /// Upper bound sent as its own nested message in field 6, tag 0x32; nothing here checks it
    /// against property_min_value.
    /// </summary>
    [DefaultValue(null)]
    [ProtoMember(6, IsRequired=false, Name="property_max_value", DataFormat=DataFormat.Default)]
    [XmlElement("property_max_value", Order=6)]
    public PBMagicWeaponProperty property_max_value
    {
      get
      {
        return this._property_max_value;
      }
      set
      {
        this._property_max_value = value;
      }
    }

    /// <summary>
    /// Lower bound in field 7, tag 0x3A, with the same null-when-absent rule.
    /// </summary>
    [DefaultValue(null)]
    [ProtoMember(7, IsRequired=false, Name="property_min_value", DataFormat=DataFormat.Default)]
    [XmlElement("property_min_value", Order=7)]
    public PBMagicWeaponProperty property_min_value
    {
      get
      {
        return this._property_min_value;
      }
      set
      {
        this._property_min_value = value;
      }
    }

    /// <summary>
    /// extra_property in field 4 is a plain int, while this detail is a separate nested message in
    /// field 8, tag 0x42, that may be absent even when field 4 is set.
    /// </summary>
    [DefaultValue(null)]
    [ProtoMember(8, IsRequired=false, Name="extra_property_detail", DataFormat=DataFormat.Default)]
    [XmlElement("extra_property_detail", Order=8)]
    public PBMagicWeaponProperty extra_property_detail
    {
      get
      {
        return this._extra_property_detail;
      }
      set
      {
        this._extra_property_detail = value;
      }
    }
  }
}
