/*
 * Declares message classes that protobuf-net and XmlSerializer convert to and from bytes or XML;
 * none of them holds logic beyond storing values. Each public property wraps a private field, and
 * the field's ProtoMember tag fixes where it sits on the wire; its name and its position in the
 * class do not. Scalar fields left at their declared default are left out of both formats.
 * Repeated and nested members hold other contract types: PBWinGuildInfo, for example, is embedded
 * by two notices. Every class keeps unknown incoming fields in its own extension object, so a
 * message that is read and then written again still carries fields it has no property for.
 */
namespace ZentaRix
{
  /// <summary>
  /// The ProtoContract and XmlType names fix the contract name on the wire and in XML. Renaming the
  /// CLR class does not change the format, but editing those strings does.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgGetPetBattlePvPInfoResponse")]
  [System.Xml.Serialization.XmlType(TypeName="PBMsgGetPetBattlePvPInfoResponse")]
  public class PBMsgGetPetBattlePvPInfoResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An empty public parameterless constructor lets protobuf-net and XmlSerializer create the
    /// instance before they assign fields one by one. Removing it, or adding only constructors with
    /// parameters, stops both serializers from building the type.
    /// </summary>
    public PBMsgGetPetBattlePvPInfoResponse() {}
    
    private int _ret_code;
    /// <summary>
    /// ret_code is an int with ZigZag encoding, which maps n to (n &lt;&lt; 1) ^ (n &gt;&gt; 31)
    /// before writing a varint. So -1 becomes 1 and takes one byte, and 2 becomes 4. With plain
    /// varint encoding, any negative int would take ten bytes. Both ends must agree on ZigZag, or
    /// -1 read as plain varint comes back as a different number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private uint _role_id;
    /// <summary>
    /// DefaultValue(0) means a role_id of 0 is not written at all, so the receiver cannot tell a
    /// zero from an absent field. Other values go out as a varint: 100 takes one byte and 300 takes
    /// two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("role_id")]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private uint _rank;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("rank")]
    public uint rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    /// <summary>
    /// The list is created up front, so the getter returns an empty list rather than null until the
    /// setter replaces it. Each element is written as its own length-prefixed tag-4 entry. An empty
    /// list writes nothing. Merging bytes into an instance that already holds items appends to the
    /// list rather than replacing it.
    /// </summary>
    private global::System.Collections.Generic.List<global::ZentaRix.PBPetPvPRankInfo> _rank_info_list = new global::System.Collections.Generic.List<global::ZentaRix.PBPetPvPRankInfo>();
    [global::ProtoBuf.ProtoMember(4, Name=@"rank_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("rank_info_list", Order = 4)]
    public global::System.Collections.Generic.List<global::ZentaRix.PBPetPvPRankInfo> rank_info_list
    {
      get { return _rank_info_list; }
      set { _rank_info_list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The interface is implemented explicitly, so this member appears only through IExtensible.
    /// Extensible.GetExtensionObject creates the backing store through the ref field only when
    /// createIfMissing is true. With false it returns whatever is stored, which is null if no
    /// unknown field has been read or added.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// role_id and rank use tags 1 and 2 here, but tags 2 and 3 in PBMsgGetPetBattlePvPInfoResponse.
  /// Bytes from one type therefore cannot be parsed as the other and land in the matching
  /// properties.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgModifyRankNotice")]
  [System.Xml.Serialization.XmlType(TypeName="PBMsgModifyRankNotice")]
  public class PBMsgModifyRankNotice : global::ProtoBuf.IExtensible
  {
    public PBMsgModifyRankNotice() {}
    
    private uint _role_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("role_id")]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private uint _rank;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("rank")]
    public uint rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgClearPetPvPRankNotice")]
  [System.Xml.Serialization.XmlType(TypeName="PBMsgClearPetPvPRankNotice")]
  public class PBMsgClearPetPvPRankNotice : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The class has no data members, so an instance with no extension data serializes to zero
    /// bytes. A receiver can only act on which message type arrived.
    /// </summary>
    public PBMsgClearPetPvPRankNotice() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgAddRobotPetNotice")]
  [System.Xml.Serialization.XmlType(TypeName="PBMsgAddRobotPetNotice")]
  public class PBMsgAddRobotPetNotice : global::ProtoBuf.IExtensible
  {
    public PBMsgAddRobotPetNotice() {}
    
    /// <summary>
    /// A robot_num of 0 is omitted on the wire and in XML, so a decoded message with no field reads
    /// back as 0.
    /// </summary>
    private uint _robot_num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"robot_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("robot_num")]
    public uint robot_num
    {
      get { return _robot_num; }
      set { _robot_num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The Report and Sync classes below share guild_id at tag 1, but dungeon_entity is tag 2 here
  /// and tag 3 in PBGuildGateManorCreateSync. Parsing Report bytes as a Sync leaves dungeon_entity
  /// at 0 and keeps the tag-2 value only in the extension data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildGateManorCreateReport")]
  [System.Xml.Serialization.XmlType(TypeName="PBGuildGateManorCreateReport")]
  public class PBGuildGateManorCreateReport : global::ProtoBuf.IExtensible
  {
    public PBGuildGateManorCreateReport() {}
    
    /// <summary>
    /// The explicit default(ulong) initializer equals the implicit zero. A guild_id of 0 is not
    /// serialized, and a value of 2^63 or more takes the full ten varint bytes.
    /// </summary>
    private ulong _guild_id = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [System.Xml.Serialization.XmlAttribute("guild_id")]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    private ulong _dungeon_entity = default(ulong);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dungeon_entity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [System.Xml.Serialization.XmlAttribute("dungeon_entity")]
    public ulong dungeon_entity
    {
      get { return _dungeon_entity; }
      set { _dungeon_entity = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildGateManorCreateSync")]
  [System.Xml.Serialization.XmlType(TypeName="PBGuildGateManorCreateSync")]
  public class PBGuildGateManorCreateSync : global::ProtoBuf.IExtensible
  {
    public PBGuildGateManorCreateSync() {}
    
    private ulong _guild_id = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [System.Xml.Serialization.XmlAttribute("guild_id")]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    private ulong _dungeon_entity = default(ulong);
    /// <summary>
    /// Tag 3 is used although tag 2 is free in this class. Changing it breaks compatibility with
    /// any peer already reading tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dungeon_entity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [System.Xml.Serialization.XmlAttribute("dungeon_entity")]
    public ulong dungeon_entity
    {
      get { return _dungeon_entity; }
      set { _dungeon_entity = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// This request carries a 32-bit role_id, while the related PBGuildGateOpenFireSync carries only
  /// a 64-bit guild_id. The two messages share no field, so nothing from one can be copied into the
  /// other by tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildGateOpenFireRequest")]
  [System.Xml.Serialization.XmlType(TypeName="PBGuildGateOpenFireRequest")]
  public class PBGuildGateOpenFireRequest : global::ProtoBuf.IExtensible
  {
    public PBGuildGateOpenFireRequest() {}
    
    private uint _role_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("role_id")]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildGateOpenFireSync")]
  [System.Xml.Serialization.XmlType(TypeName="PBGuildGateOpenFireSync")]
  public class PBGuildGateOpenFireSync : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// With guild_id at 0, this sync message serializes to an empty payload, the same bytes as an
    /// instance with nothing set.
    /// </summary>
    public PBGuildGateOpenFireSync() {}
    
    private ulong _guild_id = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [System.Xml.Serialization.XmlAttribute("guild_id")]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildGateManorStatueFlushSync")]
  [System.Xml.Serialization.XmlType(TypeName="PBGuildGateManorStatueFlushSync")]
  public class PBGuildGateManorStatueFlushSync : global::ProtoBuf.IExtensible
  {
    public PBGuildGateManorStatueFlushSync() {}
    
    private ulong _guild_id = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [System.Xml.Serialization.XmlAttribute("guild_id")]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    /// <summary>
    /// leader_base starts null, and DefaultValue(null) keeps it out of the output until it is
    /// assigned. When present, it is written as a length-delimited nested message under tag 2. In
    /// XML it becomes a child element rather than an attribute, because it is a complex type.
    /// </summary>
    private global::ZentaRix.PBRoleBase _leader_base = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leader_base", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [System.Xml.Serialization.XmlElement("leader_base", Order = 2)]
    public global::ZentaRix.PBRoleBase leader_base
    {
      get { return _leader_base; }
      set { _leader_base = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildGateManorStatueFlushReport")]
  [System.Xml.Serialization.XmlType(TypeName="PBGuildGateManorStatueFlushReport")]
  public class PBGuildGateManorStatueFlushReport : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds only guild_id, so the flush report and the flush sync encode guild_id identically at
    /// tag 1. The sync adds the nested leader_base at tag 2.
    /// </summary>
    public PBGuildGateManorStatueFlushReport() {}
    
    private ulong _guild_id = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [System.Xml.Serialization.XmlAttribute("guild_id")]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Sign-up request for the guild battle.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgSignMonorBattleRequest")]
  [System.Xml.Serialization.XmlType(TypeName="PBMsgSignMonorBattleRequest")]
  public class PBMsgSignMonorBattleRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required by both serializers. All fields stay at their defaults until set, so an unfilled
    /// request serializes to zero bytes.
    /// </summary>
    public PBMsgSignMonorBattleRequest() {}
    
    private uint _gateway_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gateway_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("gateway_id")]
    public uint gateway_id
    {
      get { return _gateway_id; }
      set { _gateway_id = value; }
    }
    private ulong _guild_id = default(ulong);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [System.Xml.Serialization.XmlAttribute("guild_id")]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    
    /// <summary>
    /// appay_cost is a signed int using plain varint encoding rather than ZigZag. A negative cost
    /// takes ten bytes while 0 to 127 take one, and 0 is omitted entirely.
    /// </summary>
    private int _appay_cost = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"appay_cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("appay_cost")]
    public int appay_cost
    {
      get { return _appay_cost; }
      set { _appay_cost = value; }
    }
    private uint _guild_battle_score;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"guild_battle_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("guild_battle_score")]
    public uint guild_battle_score
    {
      get { return _guild_battle_score; }
      set { _guild_battle_score = value; }
    }
    /// <summary>
    /// guild_name starts as an empty string matching its DefaultValue, so an empty name is not
    /// written. A non-empty name goes out as length-prefixed UTF-8 under tag 5.
    /// </summary>
    private string _guild_name = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [System.Xml.Serialization.XmlAttribute("guild_name")]
    public string guild_name
    {
      get { return _guild_name; }
      set { _guild_name = value; }
    }
    private uint _guild_level;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"guild_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("guild_level")]
    public uint guild_level
    {
      get { return _guild_level; }
      set { _guild_level = value; }
    }
    /// <summary>
    /// The request names this field signer_role_id at tag 7. PBMsgSignMonorBattleResponse uses
    /// signer_roleid at tag 4, so code mapping one to the other must copy by property, not by tag.
    /// </summary>
    private uint _signer_role_id;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"signer_role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("signer_role_id")]
    public uint signer_role_id
    {
      get { return _signer_role_id; }
      set { _signer_role_id = value; }
    }
    /// <summary>
    /// camp_id 0 is indistinguishable from an unset camp on the receiving side, since defaults are
    /// not transmitted.
    /// </summary>
    private uint _camp_id;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("camp_id")]
    public uint camp_id
    {
      get { return _camp_id; }
      set { _camp_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgSignMonorBattleResponse")]
  [System.Xml.Serialization.XmlType(TypeName="PBMsgSignMonorBattleResponse")]
  public class PBMsgSignMonorBattleResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgSignMonorBattleResponse() {}
    
    private int _ret_code;
    /// <summary>
    /// This is the same ZigZag int as the ret_code in the other responses, and it sits at tag 1 in
    /// each of them. Readers can decode it from these messages the same way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private uint _gateway_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gateway_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("gateway_id")]
    public uint gateway_id
    {
      get { return _gateway_id; }
      set { _gateway_id = value; }
    }
    private ulong _guild_id = default(ulong);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [System.Xml.Serialization.XmlAttribute("guild_id")]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    private uint _signer_roleid;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"signer_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("signer_roleid")]
    public uint signer_roleid
    {
      get { return _signer_roleid; }
      set { _signer_roleid = value; }
    }
    /// <summary>
    /// apply_cost here is a uint at tag 5, while the request's appay_cost is an int at tag 3; the
    /// two are separate members.
    /// </summary>
    private uint _apply_cost;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"apply_cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("apply_cost")]
    public uint apply_cost
    {
      get { return _apply_cost; }
      set { _apply_cost = value; }
    }
    /// <summary>
    /// sign_info is null unless assigned and is only serialized when non-null. Readers should
    /// expect null when the sender left it out.
    /// </summary>
    private global::ZentaRix.PBSignInfo _sign_info = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sign_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [System.Xml.Serialization.XmlElement("sign_info", Order = 6)]
    public global::ZentaRix.PBSignInfo sign_info
    {
      get { return _sign_info; }
      set { _sign_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgMonorBattleStatusNotice")]
  [System.Xml.Serialization.XmlType(TypeName="PBMsgMonorBattleStatusNotice")]
  public class PBMsgMonorBattleStatusNotice : global::ProtoBuf.IExtensible
  {
    public PBMsgMonorBattleStatusNotice() {}
    
    /// <summary>
    /// status is an int using plain varint encoding, unlike the ZigZag ret_code fields. A status of
    /// -1 costs ten bytes, while 0 is skipped entirely.
    /// </summary>
    private int _status;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("status")]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Serves only as an element type here: both PBMsgDungeonResultNotice and
  /// PBMsgRaceOneWinGuildNotice hold lists of it, under tags 3 and 1 respectively. Changing a tag
  /// inside it affects both notices.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWinGuildInfo")]
  [System.Xml.Serialization.XmlType(TypeName="PBWinGuildInfo")]
  public class PBWinGuildInfo : global::ProtoBuf.IExtensible
  {
    public PBWinGuildInfo() {}
    
    private uint _gateway_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gateway_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("gateway_id")]
    public uint gateway_id
    {
      get { return _gateway_id; }
      set { _gateway_id = value; }
    }
    private uint _camp_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("camp_id")]
    public uint camp_id
    {
      get { return _camp_id; }
      set { _camp_id = value; }
    }
    private ulong _guild_id = default(ulong);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [System.Xml.Serialization.XmlAttribute("guild_id")]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    private uint _rank;
    /// <summary>
    /// rank is unsigned, so a rank of 0 is both the default and omitted. Receivers see 0 when no
    /// rank was sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("rank")]
    public uint rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private string _guild_name = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [System.Xml.Serialization.XmlAttribute("guild_name")]
    public string guild_name
    {
      get { return _guild_name; }
      set { _guild_name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEnterDungeonRequest")]
  [System.Xml.Serialization.XmlType(TypeName="PBMsgEnterDungeonRequest")]
  public class PBMsgEnterDungeonRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgEnterDungeonRequest() {}
    
    /// <summary>
    /// char_id is a 64-bit ulong, while the role identifiers in other messages here are 32-bit
    /// uint. Values above uint.MaxValue fit only in this field.
    /// </summary>
    private ulong _char_id = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [System.Xml.Serialization.XmlAttribute("char_id")]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    private ulong _battle_id = default(ulong);
    /// <summary>
    /// battle_id sits at tag 2 in this request and tag 7 in PBMsgEnterDungeonResponse. The pairing
    /// between the two types holds by property name only.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [System.Xml.Serialization.XmlAttribute("battle_id")]
    public ulong battle_id
    {
      get { return _battle_id; }
      set { _battle_id = value; }
    }
    private uint _char_gateway_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"char_gateway_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("char_gateway_id")]
    public uint char_gateway_id
    {
      get { return _char_gateway_id; }
      set { _char_gateway_id = value; }
    }
    private uint _char_camp_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"char_camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("char_camp_id")]
    public uint char_camp_id
    {
      get { return _char_camp_id; }
      set { _char_camp_id = value; }
    }
    private ulong _guild_id = default(ulong);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [System.Xml.Serialization.XmlAttribute("guild_id")]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEnterDungeonResponse")]
  [System.Xml.Serialization.XmlType(TypeName="PBMsgEnterDungeonResponse")]
  public class PBMsgEnterDungeonResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The response splits location into src_ and dest_ gateway and camp pairs at tags 3 to 6. The
    /// request has a single char_gateway_id and char_camp_id at tags 3 and 4, so the same tag
    /// numbers mean different things in the two types.
    /// </summary>
    public PBMsgEnterDungeonResponse() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private ulong _char_id = default(ulong);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [System.Xml.Serialization.XmlAttribute("char_id")]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    private uint _src_gateway_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"src_gateway_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("src_gateway_id")]
    public uint src_gateway_id
    {
      get { return _src_gateway_id; }
      set { _src_gateway_id = value; }
    }
    private uint _src_camp_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"src_camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("src_camp_id")]
    public uint src_camp_id
    {
      get { return _src_camp_id; }
      set { _src_camp_id = value; }
    }
    private uint _dest_gateway_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dest_gateway_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("dest_gateway_id")]
    public uint dest_gateway_id
    {
      get { return _dest_gateway_id; }
      set { _dest_gateway_id = value; }
    }
    private uint _dest_camp_id;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"dest_camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [System.Xml.Serialization.XmlAttribute("dest_camp_id")]
    public uint dest_camp_id
    {
      get { return _dest_camp_id; }
      set { _dest_camp_id = value; }
    }
    private ulong _battle_id = default(ulong);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [System.Xml.Serialization.XmlAttribute("battle_id")]
    public ulong battle_id
    {
      get { return _battle_id; }
      set { _battle_id = value; }
    }
    private ulong _guild_id = default(ulong);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [System.Xml.Serialization.XmlAttribute("guild_id")]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgDungeonResultNotice")]
  [System.Xml.Serialization.XmlType(TypeName="PBMsgDungeonResultNotice")]
  public class PBMsgDungeonResultNotice : global::ProtoBuf.IExtensible
  {
    public PBMsgDungeonResultNotice() {}
    
    /// <summary>
    /// battle_type defaults to eBattleType_Invialed, which is also its DefaultValue. That member is
    /// never written, and an absent field reads back as it. The enum travels as a plain varint of
    /// its underlying integer.
    /// </summary>
    private global::ZentaRix.PBBattleType _battle_type = global::ZentaRix.PBBattleType.eBattleType_Invialed;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::ZentaRix.PBBattleType.eBattleType_Invialed)]
    [System.Xml.Serialization.XmlAttribute("battle_type")]
    public global::ZentaRix.PBBattleType battle_type
    {
      get { return _battle_type; }
      set { _battle_type = value; }
    }
    private bool _is_fight_win = false;
    /// <summary>
    /// A bool field writes only true; false equals the default and is dropped. An absent field
    /// therefore decodes as a loss.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_fight_win", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    [System.Xml.Serialization.XmlAttribute("is_fight_win")]
    public bool is_fight_win
    {
      get { return _is_fight_win; }
      set { _is_fight_win = value; }
    }
    /// <summary>
    /// Each PBWinGuildInfo is written as a separate tag-3 entry in list order, and an empty list
    /// produces no tag-3 bytes. Deserializing into an existing instance appends to whatever the
    /// list already holds.
    /// </summary>
    private global::System.Collections.Generic.List<global::ZentaRix.PBWinGuildInfo> _guild_info = new global::System.Collections.Generic.List<global::ZentaRix.PBWinGuildInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("guild_info", Order = 3)]
    public global::System.Collections.Generic.List<global::ZentaRix.PBWinGuildInfo> guild_info
    {
      get { return _guild_info; }
      set { _guild_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgRaceOneWinGuildNotice")]
  [System.Xml.Serialization.XmlType(TypeName="PBMsgRaceOneWinGuildNotice")]
  public class PBMsgRaceOneWinGuildNotice : global::ProtoBuf.IExtensible
  {
    public PBMsgRaceOneWinGuildNotice() {}
    
    /// <summary>
    /// This is the same element type as PBMsgDungeonResultNotice.guild_info, but at tag 1. It is
    /// the only data member, so an empty list with no extension data serializes to zero bytes.
    /// </summary>
    private global::System.Collections.Generic.List<global::ZentaRix.PBWinGuildInfo> _guild_info = new global::System.Collections.Generic.List<global::ZentaRix.PBWinGuildInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("guild_info", Order = 1)]
    public global::System.Collections.Generic.List<global::ZentaRix.PBWinGuildInfo> guild_info
    {
      get { return _guild_info; }
      set { _guild_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// As in every class here, the extension store keeps fields this type does not define. They are
    /// re-emitted when the instance is serialized again.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
