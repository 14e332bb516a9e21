/*
 * Defines protobuf-net message contracts: plain data classes whose fields map to numbered protobuf
 * fields, so the classes carry no behaviour of their own and only hold values. The protobuf-net
 * library reads these attributes to serialize and deserialize each message. The same classes also
 * carry Serializable and XmlSerializer attributes, so they can be written as XML attributes and
 * elements. Each class implements IExtensible through a private extension field, which keeps any
 * fields that its contract does not declare. Sender and receiver must agree on field numbers and
 * on each field's DataFormat, or decoded values will differ.
 */
namespace ZentaRix{
  /// <summary>
  /// Gift card state message with six fields: a card id, two flags plus has_gift and is_new, an
  /// expiration value and a list of item rewards.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgGiftCardNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgGiftCardNotice")]
  public class PBMsgGiftCardNotice : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An explicit public parameterless constructor is required by XmlSerializer, and protobuf-net
    /// also uses it to build an instance before filling its fields.
    /// </summary>
    public PBMsgGiftCardNotice() {}
    
    /// <summary>
    /// ZigZag maps signed values to unsigned ones before varint encoding, so small negatives stay
    /// short; for example, -1 becomes 1 and -3 becomes 5, each taking one byte instead of the ten
    /// bytes a negative plain varint needs.
    /// </summary>
    private int _card_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"card_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("card_id")]
    public int card_id
    {
      get { return _card_id; }
      set { _card_id = value; }
    }
    /// <summary>
    /// Because DefaultValue is false and the member is not required, protobuf-net leaves the field
    /// out of the output when it is false, and a reader sees false when the field is absent.
    /// </summary>
    private bool _active;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"active", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::System.Xml.Serialization.XmlAttribute("active")]
    public bool active
    {
      get { return _active; }
      set { _active = value; }
    }
    /// <summary>
    /// Unsigned value written as a plain varint. The uint type keeps it non-negative, so
    /// TwosComplement never produces the ten-byte negative form here.
    /// </summary>
    private uint _expiration;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"expiration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("expiration")]
    public uint expiration
    {
      get { return _expiration; }
      set { _expiration = value; }
    }
    private bool _has_gift = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"has_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::System.Xml.Serialization.XmlAttribute("has_gift")]
    public bool has_gift
    {
      get { return _has_gift; }
      set { _has_gift = value; }
    }
    private bool _is_new = default(bool);
    [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"is_new", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::System.Xml.Serialization.XmlAttribute("is_new")]
    public bool is_new
    {
      get { return _is_new; }
      set { _is_new = value; }
    }
    /// <summary>
    /// The list starts empty rather than null, so callers can Add rewards at once; deserialization
    /// appends decoded items to it. The setter accepts any list, including null.
    /// </summary>
    private global::System.Collections.Generic.List<ZentaRix.PBMsgItemQuantity> _reward_list = new global::System.Collections.Generic.List<ZentaRix.PBMsgItemQuantity>();
    /// <summary>
    /// Unlike the scalar fields, the list has no DefaultValue and is written as repeated XML
    /// elements, because XML attributes cannot hold a collection.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("reward_list",Order = 6)]
    public global::System.Collections.Generic.List<ZentaRix.PBMsgItemQuantity> reward_list
    {
      get { return _reward_list; }
      set { _reward_list = value; }
    }

    /// <summary>
    /// Holds unknown fields read from the wire so they are written back out on reserialization. It
    /// stays null until protobuf-net asks for it with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so this is reachable only through an IExtensible
    /// reference; the library helper creates the extension lazily through the ref field.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request that carries just the id of the card whose reward is being claimed.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgGiftCardRewardRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgGiftCardRewardRequest")]
  public class PBMsgGiftCardRewardRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgGiftCardRewardRequest() {}
    
    /// <summary>
    /// Uses ZigZag like the card id in the notice, so both messages encode the same id the same
    /// way.
    /// </summary>
    private int _card_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"card_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("card_id")]
    public int card_id
    {
      get { return _card_id; }
      set { _card_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply to the reward request, echoing the card id next to a result code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgGiftCardRewardResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgGiftCardRewardResponse")]
  public class PBMsgGiftCardRewardResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgGiftCardRewardResponse() {}
    
    /// <summary>
    /// Field 1 here is ZigZag, whereas ret_code in PBCommonResponse and PBMessageCodeNotice uses
    /// TwosComplement, so a code of -1 is one byte here and ten bytes there.
    /// </summary>
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private int _card_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"card_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("card_id")]
    public int card_id
    {
      get { return _card_id; }
      set { _card_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Describes who killed a character: the killer's type, role id, name and camp.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgCharDeathInfoNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgCharDeathInfoNotice")]
  public class PBMsgCharDeathInfoNotice : global::ProtoBuf.IExtensible
  {
    public PBMsgCharDeathInfoNotice() {}
    
    /// <summary>
    /// The DefaultValue attribute names EKillerType_Character, while the backing field starts at
    /// the enum's zero value; a value equal to the named default is not written.
    /// </summary>
    private ZentaRix.PBEKillerType _killer_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"killer_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ZentaRix.PBEKillerType.EKillerType_Character)]
    [global::System.Xml.Serialization.XmlAttribute("killer_type")]
    public ZentaRix.PBEKillerType killer_type
    {
      get { return _killer_type; }
      set { _killer_type = value; }
    }
    private uint _killer_roleid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"killer_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("killer_roleid")]
    public uint killer_roleid
    {
      get { return _killer_roleid; }
      set { _killer_roleid = value; }
    }
    /// <summary>
    /// Initialized to an empty string to match the DefaultValue, so a fresh message reads as ""
    /// rather than null and an empty name is omitted on the wire.
    /// </summary>
    private string _killer_name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"killer_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("killer_name")]
    public string killer_name
    {
      get { return _killer_name; }
      set { _killer_name = value; }
    }
    /// <summary>
    /// Signed and ZigZag encoded, so negative camp values stay compact.
    /// </summary>
    private int _killer_camp;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"killer_camp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("killer_camp")]
    public int killer_camp
    {
      get { return _killer_camp; }
      set { _killer_camp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Signals a character state change: whether the role changed and a last quit time.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgCharSignalNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgCharSignalNotice")]
  public class PBMsgCharSignalNotice : global::ProtoBuf.IExtensible
  {
    public PBMsgCharSignalNotice() {}
    
    private bool _is_change_role;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_change_role", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::System.Xml.Serialization.XmlAttribute("is_change_role")]
    public bool is_change_role
    {
      get { return _is_change_role; }
      set { _is_change_role = value; }
    }
    /// <summary>
    /// Unsigned varint; zero equals the default, so a zero time is not written and reads back as 0.
    /// </summary>
    private uint _last_quit_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"last_quit_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("last_quit_time")]
    public uint last_quit_time
    {
      get { return _last_quit_time; }
      set { _last_quit_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Generic reply holding only a result code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCommonResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBCommonResponse")]
  public class PBCommonResponse : global::ProtoBuf.IExtensible
  {
    public PBCommonResponse() {}
    
    /// <summary>
    /// The explicit default(int) initializer gives the same 0 the field would get anyway. A 0
    /// result equals the DefaultValue, so a success-like zero code produces an empty message body.
    /// </summary>
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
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
  /// Carries only a code and has the same wire layout as PBCommonResponse, so the bytes of one
  /// decode as the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMessageCodeNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMessageCodeNotice")]
  public class PBMessageCodeNotice : global::ProtoBuf.IExtensible
  {
    public PBMessageCodeNotice() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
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
