/*
 * Declares protobuf-net message contracts for a tower mode: request and response pairs for
 * rushing, entering, querying rush state, clearing the rush cooldown and cancelling, plus notices
 * and a record of character details. Each class only holds fields. protobuf-net writes and reads
 * those fields by their ProtoMember tag numbers, and XmlSerializer maps them through the Xml
 * attributes. Scalar fields skip the wire when they equal their DefaultValue. Their initializers
 * give the same value back when the field is absent, so a default round-trips as "not sent".
 * Unknown fields are kept in each class's extension object.
 */
namespace ZentaRix
{
  /// <summary>
  /// The ProtoContract Name and the tag numbers below are what a peer's schema matches against.
  /// Binary encoding uses only the tags, so renaming the C# class or property leaves the wire
  /// format intact, but renumbering a tag does not.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTowerRushRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBTowerRushRequest")]
  public class PBTowerRushRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The initializer equals the DefaultValue below. A message that omits tag 1 therefore
    /// deserializes to eTowerDifficulty_None, and setting None sends nothing.
    /// </summary>
    private PBETowerDifficulty _difficulty = PBETowerDifficulty.eTowerDifficulty_None;
    private int _max_rush_layer = default(int);
    public PBTowerRushRequest()
    {
    }

    /// <summary>
    /// TwosComplement writes the enum's underlying integer as a plain varint. A peer must read this
    /// tag with the same format, or values will be misread.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PBETowerDifficulty.eTowerDifficulty_None)]
    [global::System.Xml.Serialization.XmlAttribute("difficulty")]
    public PBETowerDifficulty difficulty
    {
      get { return _difficulty; }
      set { _difficulty = value; }
    }
    /// <summary>
    /// ZigZag folds signs so that small magnitudes stay short: 0→0, -1→1, 1→2, -2→3. A
    /// max_rush_layer of 1 goes on the wire as 2 in one byte. Reading that tag as TwosComplement
    /// instead would yield 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"max_rush_layer", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("max_rush_layer")]
    public int max_rush_layer
    {
      get { return _max_rush_layer; }
      set { _max_rush_layer = value; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare, so they survive a read-then-write round
    /// trip.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface member used by protobuf-net. The helper creates the extension store
    /// through the ref field only when createIfMissing is true, so messages without unknown fields
    /// never allocate one.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The contract name is spelled PBToweRushResponse and must stay identical to the peer's schema
  /// name for XML and schema matching. It carries a result code and a cooldown value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBToweRushResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBToweRushResponse")]
  public class PBToweRushResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Zero is both the default and the value that is not written, so a response with no tag 1
    /// reads back as ret_code 0.
    /// </summary>
    private int _ret_code = default(int);
    private int _rush_cd = default(int);
    public PBToweRushResponse()
    {
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Tag 2 here is independent of tag numbers in other classes; each contract numbers its own
    /// fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rush_cd", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("rush_cd")]
    public int rush_cd
    {
      get { return _rush_cd; }
      set { _rush_cd = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A notice carrying a list of per-layer results together with rush state, cooldown and layer
  /// counters. Each private field sits just above its property, but only the tag numbers decide the
  /// wire layout.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBToweRushNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBToweRushNotice")]
  public class PBToweRushNotice : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts non-null and empty. When protobuf-net deserializes into an existing instance,
    /// repeated items are appended to this list rather than replacing it, so reusing one object
    /// across reads accumulates results.
    /// </summary>
    private global::System.Collections.Generic.List<PBTowerDungeonResult> _results = new global::System.Collections.Generic.List<PBTowerDungeonResult>();
    /// <summary>
    /// Has no DefaultValue, and an empty list writes nothing. Each PBTowerDungeonResult is written
    /// as its own length-delimited entry under tag 1. XmlElement is used because an XML attribute
    /// cannot hold a list of complex objects.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"results")]
    [global::System.Xml.Serialization.XmlElement("results", Order=1)]
    public global::System.Collections.Generic.List<PBTowerDungeonResult> results
    {
      get { return _results; }
      set { _results = value; }
    }
  
    /// <summary>
    /// Like the other int fields in this class, it uses ZigZag. A negative value such as -1 costs
    /// one byte on the wire, where a plain varint would cost ten.
    /// </summary>
    private int _rush_state = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rush_state", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("rush_state")]
    public int rush_state
    {
      get { return _rush_state; }
      set { _rush_state = value; }
    }
    /// <summary>
    /// Same tag name and ZigZag format as rush_cd in PBToweRushResponse, but tag 3 here, so the two
    /// classes are not wire-compatible with each other.
    /// </summary>
    private int _rush_cd = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rush_cd", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("rush_cd")]
    public int rush_cd
    {
      get { return _rush_cd; }
      set { _rush_cd = value; }
    }
    /// <summary>
    /// A zero cur_layer is indistinguishable from an absent field after deserialization.
    /// </summary>
    private int _cur_layer = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cur_layer", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("cur_layer")]
    public int cur_layer
    {
      get { return _cur_layer; }
      set { _cur_layer = value; }
    }
    /// <summary>
    /// Tag 5; a reader that lacks this tag keeps it in its extension object instead of dropping it.
    /// </summary>
    private int _max_clientlayer = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"max_clientlayer", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("max_clientlayer")]
    public int max_clientlayer
    {
      get { return _max_clientlayer; }
      set { _max_clientlayer = value; }
    }
    /// <summary>
    /// Per-instance store for unrecognised tags, as in the other contracts.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One entry in PBToweRushNotice.results: a layer number with its reward list. awards is declared
  /// first but carries tag 2, and layer carries tag 1. Declaration order has no effect on tags.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTowerDungeonResult")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBTowerDungeonResult")]
  public class PBTowerDungeonResult : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Initialised empty so callers can add rewards without a null check. Deserialising into a
    /// reused instance appends to it.
    /// </summary>
    private global::System.Collections.Generic.List<PBMsgDrawReward> _awards = new global::System.Collections.Generic.List<PBMsgDrawReward>();
    /// <summary>
    /// XmlElement Order=2 fixes where awards appears among XML child elements. layer is an XML
    /// attribute and is not part of that ordering.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"awards")]
    [global::System.Xml.Serialization.XmlElement("awards", Order=2)]
    public global::System.Collections.Generic.List<PBMsgDrawReward> awards
    {
      get {
         return _awards;
      }
      set
      {
       _awards = value;
      }
    }
    
	/// <summary>
	/// Default 0 matches the DefaultValue, so layer 0 is not written and an absent tag 1 reads as
	/// 0.
	/// </summary>
	private int _layer = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"layer", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("layer")]
    public int layer
    {
      get { return _layer; }
      set { _layer = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A request naming a difficulty and a layer, plus an auto_next flag whose default is true rather
  /// than false.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEnterTowerRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBEnterTowerRequest")]
  public class PBEnterTowerRequest : global::ProtoBuf.IExtensible
  {
    private PBETowerDifficulty _difficulty = PBETowerDifficulty.eTowerDifficulty_None;
    private int _layer = default(int);
    /// <summary>
    /// Initialised to true to match DefaultValue(true). A message without tag 3 therefore
    /// deserializes as true. Only false is ever written: setting auto_next to false sends tag 3
    /// with 0, while true sends nothing.
    /// </summary>
    private bool _auto_next = true;
    public PBEnterTowerRequest()
    {
    }

    /// <summary>
    /// Same enum encoding and default behaviour as difficulty in PBTowerRushRequest.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PBETowerDifficulty.eTowerDifficulty_None)]
    [global::System.Xml.Serialization.XmlAttribute("difficulty")]
    public PBETowerDifficulty difficulty
    {
      get { return _difficulty; }
      set { _difficulty = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"layer", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("layer")]
    public int layer
    {
      get { return _layer; }
      set { _layer = value; }
    }
    /// <summary>
    /// DataFormat.Default for bool writes a one-byte varint, 0 or 1. If the initializer and
    /// DefaultValue ever disagreed, an unset flag would change value after a round trip.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"auto_next", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(true)]
    [global::System.Xml.Serialization.XmlAttribute("auto_next")]
    public bool auto_next
    {
      get { return _auto_next; }
      set { _auto_next = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A response echoing a difficulty and layer beside a result code. The same tag numbers appear in
  /// the request, but here they are shifted by one, with ret_code taking tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEnterTowerResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBEnterTowerResponse")]
  public class PBEnterTowerResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code = default(int);
    /// <summary>
    /// An omitted difficulty reads back as eTowerDifficulty_None.
    /// </summary>
    private PBETowerDifficulty _difficulty = PBETowerDifficulty.eTowerDifficulty_None;
    private int _layer = default(int);
    public PBEnterTowerResponse()
    {
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PBETowerDifficulty.eTowerDifficulty_None)]
    [global::System.Xml.Serialization.XmlAttribute("difficulty")]
    public PBETowerDifficulty difficulty
    {
      get { return _difficulty; }
      set { _difficulty = value; }
    }
    /// <summary>
    /// ZigZag-encoded like the request's layer, but under tag 3 instead of tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"layer", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("layer")]
    public int layer
    {
      get { return _layer; }
      set { _layer = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A notice with a single bool. When is_win is false nothing is written, so the message body is
  /// empty and a reader sees false.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTowerDungeonEndNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBTowerDungeonEndNotice")]
  public class PBTowerDungeonEndNotice : global::ProtoBuf.IExtensible
  {
    private bool _is_win = default(bool);
    public PBTowerDungeonEndNotice()
    {
    }

    /// <summary>
    /// Tag 1 with the default bool format; a true value costs two bytes: the key and a 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_win", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::System.Xml.Serialization.XmlAttribute("is_win")]
    public bool is_win
    {
      get { return _is_win; }
      set { _is_win = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no declared fields. Unless extension data was captured, it serializes to zero bytes, and
  /// the message's type must be carried by whatever frames it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTowerRushStateRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTowerRushStateRequest")]
  public class PBMsgTowerRushStateRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgTowerRushStateRequest()
    {
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A snapshot of rush progress: result code, state, cooldown, current layer, max layer and client
  /// layer, all as ZigZag ints with default 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTowerRushStateResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTowerRushStateResponse")]
  public class PBMsgTowerRushStateResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Every field starts at 0, the same as its DefaultValue, so a fresh instance serializes to an
    /// empty body.
    /// </summary>
    private int _ret_code = default(int);
    private int _rush_state = default(int);
    private int _rush_cd = default(int);
    private int _cur_layer = default(int);
    /// <summary>
    /// max_layer and client_layer use tags 5 and 6. In PBToweRushNotice, tag 5 is max_clientlayer,
    /// so field names do not line up across the two contracts.
    /// </summary>
    private int _max_layer = default(int);
    private int _client_layer = default(int);
    public PBMsgTowerRushStateResponse()
    {
    }

    /// <summary>
    /// Tag 1 is ret_code here as in the other responses in this namespace.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// rush_state is a plain int, not an enum, so any value the peer sends is accepted as is.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rush_state", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("rush_state")]
    public int rush_state
    {
      get { return _rush_state; }
      set { _rush_state = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rush_cd", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("rush_cd")]
    public int rush_cd
    {
      get { return _rush_cd; }
      set { _rush_cd = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cur_layer", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("cur_layer")]
    public int cur_layer
    {
      get { return _cur_layer; }
      set { _cur_layer = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"max_layer", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("max_layer")]
    public int max_layer
    {
      get { return _max_layer; }
      set { _max_layer = value; }
    }
    /// <summary>
    /// Tag 6 is the highest tag in this class; a new field needs an unused number above it to stay
    /// compatible.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"client_layer", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("client_layer")]
    public int client_layer
    {
      get { return _client_layer; }
      set { _client_layer = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A field-less request; like PBMsgTowerRushStateRequest, its body is empty on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTowerRushClearCDRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTowerRushClearCDRequest")]
  public class PBMsgTowerRushClearCDRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgTowerRushClearCDRequest()
    {
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries only a result code; a result of 0 yields an empty body.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTowerRushClearCDResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTowerRushClearCDResponse")]
  public class PBMsgTowerRushClearCDResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code = default(int);
    public PBMsgTowerRushClearCDResponse()
    {
    }

    /// <summary>
    /// ZigZag example: ret_code -2 is written as 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The contract name keeps the spelling Cancal; peers' schemas must use the same name. It is an
  /// empty request body.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTowerRushCancalRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTowerRushCancalRequest")]
  public class PBMsgTowerRushCancalRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgTowerRushCancalRequest()
    {
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs with PBMsgTowerRushCancalRequest by name only. The contracts themselves do not link the
  /// request to its response.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTowerRushCancalResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTowerRushCancalResponse")]
  public class PBMsgTowerRushCancalResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code = default(int);
    public PBMsgTowerRushCancalResponse()
    {
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A flat record of character details: strings, unsigned and signed numbers, and 64-bit IDs
  /// across tags 1 to 13, each optional and skipped when it equals its default.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCharFriendInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBCharFriendInfo")]
  public class PBCharFriendInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// All string fields start as "" to match DefaultValue(""), so empty strings are not sent and
    /// absent ones read back as "" rather than null.
    /// </summary>
    private string _char_name = "";
    /// <summary>
    /// uint with TwosComplement is a plain unsigned varint; values up to 127 take one byte.
    /// </summary>
    private uint _char_role = default(uint);
    private uint _char_gender = default(uint);
    private int _char_level = default(int);
    private int _char_head = default(int);
    /// <summary>
    /// A ulong ID goes out as a varint of up to ten bytes. An ID of 0 equals the default and is
    /// omitted.
    /// </summary>
    private ulong _guild_id = default(ulong);
    private string _guild_name = "";
    private ulong _consort_id = default(ulong);
    private string _consort_name = "";
    /// <summary>
    /// Signed ints in this class use ZigZag, while the unsigned and ID fields use TwosComplement.
    /// Changing either format breaks decoding against existing peers.
    /// </summary>
    private int _char_battlescore = default(int);
    private int _char_camp = default(int);
    private int _role_id = default(int);
    private string _head_icon = "";
    public PBCharFriendInfo()
    {
    }

    /// <summary>
    /// Tag 1; protobuf-net writes strings as UTF-8 with a length prefix.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"char_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("char_name")]
    public string char_name
    {
      get { return _char_name; }
      set { _char_name = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("char_role")]
    public uint char_role
    {
      get { return _char_role; }
      set { _char_role = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"char_gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("char_gender")]
    public uint char_gender
    {
      get { return _char_gender; }
      set { _char_gender = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"char_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("char_level")]
    public int char_level
    {
      get { return _char_level; }
      set { _char_level = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"char_head", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("char_head")]
    public int char_head
    {
      get { return _char_head; }
      set { _char_head = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("guild_id")]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("guild_name")]
    public string guild_name
    {
      get { return _guild_name; }
      set { _guild_name = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"consort_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("consort_id")]
    public ulong consort_id
    {
      get { return _consort_id; }
      set { _consort_id = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"consort_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("consort_name")]
    public string consort_name
    {
      get { return _consort_name; }
      set { _consort_name = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"char_battlescore", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("char_battlescore")]
    public int char_battlescore
    {
      get { return _char_battlescore; }
      set { _char_battlescore = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"char_camp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("char_camp")]
    public int char_camp
    {
      get { return _char_camp; }
      set { _char_camp = value; }
    }
    /// <summary>
    /// role_id is a signed int under tag 12, separate from the uint char_role under tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("role_id")]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"head_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("head_icon")]
    public string head_icon
    {
      get { return _head_icon; }
      set { _head_icon = value; }
    }
    /// <summary>
    /// Keeps tags above 13 or otherwise unknown, so a relay built on this class does not lose them.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
