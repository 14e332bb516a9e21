/*
 * Declares protobuf-net message contracts that the same classes also expose to XmlSerializer, so
 * one instance can be sent as protobuf bytes or written as XML. Each class is a plain property
 * bag: every value lives in a private field behind a get/set pair, and the attributes decide the
 * wire tag, the encoding and the XML shape. The classes share no state and need no call order.
 * PBPlayerEnterGame nests other message types, and PBActivityTeamListResponse carries a list of
 * PBActivityTeam entries next to its result and cd values. Each instance keeps its own store for
 * fields the contract does not know.
 */
using ProtoBuf;
  using System;
  using System.Collections.Generic;

namespace ZentaRix {
  using System;
  using ProtoBuf;
  using System.Collections.Generic;
  
  
  #region Messages
  /// <summary>
  /// Scalar members are mapped to XML attributes and the three nested objects to XML elements,
  /// because XmlSerializer can only write simple values as attributes. On the protobuf wire every
  /// member is optional and is identified only by its tag number.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PBPlayerEnterGame")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBPlayerEnterGame")]
  [global::System.SerializableAttribute()]
  public class PBPlayerEnterGame : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both XmlSerializer and protobuf-net need a public parameterless constructor to create the
    /// instance before filling its members during deserialization.
    /// </summary>
    public PBPlayerEnterGame() {}
    
    /// <summary>
    /// Tag 1 uses a TwosComplement varint, which for an unsigned value is the plain base-128
    /// encoding: 300 takes two bytes, and a value near the ulong maximum takes ten.
    /// </summary>
    private ulong _player_id;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"player_id")]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    public ulong player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    /// <summary>
    /// The field starts as string.Empty, matching DefaultValue(""), so an untouched account counts
    /// as the default and is not written. A reader that receives no tag 2 keeps the empty string
    /// rather than null.
    /// </summary>
    private string _account = string.Empty;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"account")]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }
    private string _language = string.Empty;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"language")]
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string language
    {
      get { return _language; }
      set { _language = value; }
    }
    /// <summary>
    /// As with the other uint members, a value of 0 equals the declared default and is left out of
    /// the encoded message.
    /// </summary>
    private uint _gateway_id;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"gateway_id")]
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"gateway_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint gateway_id
    {
      get { return _gateway_id; }
      set { _gateway_id = value; }
    }
    private uint _privilege;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"privilege")]
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"privilege", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint privilege
    {
      get { return _privilege; }
      set { _privilege = value; }
    }
    /// <summary>
    /// Nested members start as the default of their own type. Their XmlElement Order values (6, 7,
    /// 8) follow the protobuf tags, which keeps the XML element order fixed. DataFormat.Default
    /// lets protobuf-net choose the encoding from the member's type.
    /// </summary>
    private PBLoginToken _login_token = default(PBLoginToken);
    [global::System.Xml.Serialization.XmlElementAttribute(@"login_token", Order=6)]
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"login_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(PBLoginToken))]
    public PBLoginToken login_token
    {
      get { return _login_token; }
      set { _login_token = value; }
    }
    private PBClientDeviceInfo _device_info = default(PBClientDeviceInfo);
    [global::System.Xml.Serialization.XmlElementAttribute(@"device_info", Order=7)]
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"device_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(PBClientDeviceInfo))]
    public PBClientDeviceInfo device_info
    {
      get { return _device_info; }
      set { _device_info = value; }
    }
    private PBPosition _login_position = default(PBPosition);
    [global::System.Xml.Serialization.XmlElementAttribute(@"login_position", Order=8)]
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"login_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(PBPosition))]
    public PBPosition login_position
    {
      get { return _login_position; }
      set { _login_position = value; }
    }
    /// <summary>
    /// Stored as a plain uint with varint encoding. Any value of 2^28 or more takes the full five
    /// varint bytes, and 0 is omitted.
    /// </summary>
    private uint _server_list_ip;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"server_list_ip")]
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"server_list_ip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint server_list_ip
    {
      get { return _server_list_ip; }
      set { _server_list_ip = value; }
    }
    private uint _client_ip;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"client_ip")]
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; }
    }
    /// <summary>
    /// Tags jump from 10 to 12 here, and tag 11 belongs to no member of this class. Peers match
    /// fields by tag and not by declaration order. Renumbering any ProtoMember tag therefore makes
    /// older encoded data decode into the wrong member or be dropped.
    /// </summary>
    private uint _client_type;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"client_type")]
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"client_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint client_type
    {
      get { return _client_type; }
      set { _client_type = value; }
    }
    /// <summary>
    /// The enum starts at ELCT_None, the same value DefaultValue names, so an unchanged
    /// connect_type is not written. It is sent as its underlying numeric value under tag 13.
    /// </summary>
    private ELoginConnectType _connect_type = ELoginConnectType.ELCT_None;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"connect_type")]
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"connect_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(ELoginConnectType.ELCT_None)]
    public ELoginConnectType connect_type
    {
      get { return _connect_type; }
      set { _connect_type = value; }
    }
    private string _client_chid = string.Empty;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"client_chid")]
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"client_chid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string client_chid
    {
      get { return _client_chid; }
      set { _client_chid = value; }
    }
    /// <summary>
    /// Holds fields read from the wire whose tags this contract does not declare.
    /// Extensible.GetExtensionObject creates the store only when createIfMissing is true, so a
    /// message that never met unknown data carries no extra object. Data held here is written back
    /// out when the instance is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Declares no members, so an instance serializes to an empty protobuf payload unless extension
  /// data was read into it.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PBEmpty")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBEmpty")]
  [global::System.SerializableAttribute()]
  public class PBEmpty : global::ProtoBuf.IExtensible
  {
    public PBEmpty() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries one uint under tag 1. A dungeon_id of 0 is the default and produces an empty payload.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PBDungeonId")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBDungeonId")]
  [global::System.SerializableAttribute()]
  public class PBDungeonId : global::ProtoBuf.IExtensible
  {
    public PBDungeonId() {}
    
    private uint _dungeon_id;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"dungeon_id")]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint dungeon_id
    {
      get { return _dungeon_id; }
      set { _dungeon_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The uint sheet_id uses a plain varint, while the signed int members use ZigZag. Under ZigZag a
  /// negative value stays short instead of being sign-extended to ten bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PBDungeonState")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBDungeonState")]
  [global::System.SerializableAttribute()]
  public class PBDungeonState : global::ProtoBuf.IExtensible
  {
    public PBDungeonState() {}
    
    private uint _sheet_id;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"sheet_id")]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint sheet_id
    {
      get { return _sheet_id; }
      set { _sheet_id = value; }
    }
    /// <summary>
    /// ZigZag maps signed values to unsigned ones before varint encoding: 0 becomes 0, -1 becomes
    /// 1, 1 becomes 2, -2 becomes 3. A -1 therefore costs one byte here, where TwosComplement would
    /// need ten.
    /// </summary>
    private int _best_star;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"best_star")]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"best_star", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int best_star
    {
      get { return _best_star; }
      set { _best_star = value; }
    }
    private int _clear_times;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"clear_times")]
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"clear_times", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int clear_times
    {
      get { return _clear_times; }
      set { _clear_times = value; }
    }
    private int _fast_clean_time;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"fast_clean_time")]
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"fast_clean_time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int fast_clean_time
    {
      get { return _fast_clean_time; }
      set { _fast_clean_time = value; }
    }
    /// <summary>
    /// A false value matches the default and is omitted. On read, a missing tag 5 leaves reward_got
    /// false, so "not sent" and "false" cannot be told apart.
    /// </summary>
    private bool _reward_got;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"reward_got")]
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"reward_got", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool reward_got
    {
      get { return _reward_got; }
      set { _reward_got = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One row of team data. Scalar members become XML attributes and protobuf tags 1 to 6 in
  /// declaration order.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PBActivityTeam")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBActivityTeam")]
  [global::System.SerializableAttribute()]
  public class PBActivityTeam : global::ProtoBuf.IExtensible
  {
    public PBActivityTeam() {}
    
    private uint _sheet_id;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"sheet_id")]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint sheet_id
    {
      get { return _sheet_id; }
      set { _sheet_id = value; }
    }
    private uint _team_id;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"team_id")]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint team_id
    {
      get { return _team_id; }
      set { _team_id = value; }
    }
    /// <summary>
    /// Starts as string.Empty to match DefaultValue(""), so an unnamed leader is omitted and reads
    /// back as empty rather than null.
    /// </summary>
    private string _leader_name = string.Empty;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"leader_name")]
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"leader_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string leader_name
    {
      get { return _leader_name; }
      set { _leader_name = value; }
    }
    private int _leader_level;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"leader_level")]
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"leader_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int leader_level
    {
      get { return _leader_level; }
      set { _leader_level = value; }
    }
    /// <summary>
    /// Uses ZigZag like leader_level, so a member_number of 5 is sent as 10 in one varint byte.
    /// </summary>
    private int _member_number;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"member_number")]
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"member_number", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int member_number
    {
      get { return _member_number; }
      set { _member_number = value; }
    }
    /// <summary>
    /// Uses the default bool encoding. As with every optional scalar here, false is not written.
    /// </summary>
    private bool _my_team;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"my_team")]
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"my_team", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool my_team
    {
      get { return _my_team; }
      set { _my_team = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs a signed result and cd with a repeated list of PBActivityTeam. Only the list is mapped
  /// to XML elements; the two numbers are attributes.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PBActivityTeamListResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBActivityTeamListResponse")]
  [global::System.SerializableAttribute()]
  public class PBActivityTeamListResponse : global::ProtoBuf.IExtensible
  {
    public PBActivityTeamListResponse() {}
    
    /// <summary>
    /// A ZigZag int, so a negative result costs as few bytes as a positive one of the same size. 0
    /// is the default and is omitted.
    /// </summary>
    private int _result;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"result")]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// A repeated member, so it has neither IsRequired nor a DefaultValue. Each team is written as
    /// its own tag-2 entry, and an empty list writes nothing. The field starts as an empty list, so
    /// a response with no teams gives readers a list and not null. The name acvitity_team is also
    /// the protobuf and XML name, so changing the Name string changes the contract peers see.
    /// </summary>
    private global::System.Collections.Generic.List<global::ZentaRix.PBActivityTeam> _acvitity_team = new global::System.Collections.Generic.List<global::ZentaRix.PBActivityTeam>();
    [global::System.Xml.Serialization.XmlElementAttribute(@"acvitity_team", Order=2)]
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"acvitity_team", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::ZentaRix.PBActivityTeam> acvitity_team
    {
      get { return _acvitity_team; }
      set { _acvitity_team = value; }
    }
  
    /// <summary>
    /// A ZigZag-encoded int under tag 3. It is omitted when 0, and a reader gets 0 when the tag is
    /// absent.
    /// </summary>
    private int _cd;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"cd")]
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"cd", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int cd
    {
      get { return _cd; }
      set { _cd = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries only a uint sheet_id under tag 1, using the same plain varint encoding as the sheet_id
  /// members of PBDungeonState and PBActivityTeam.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PBCallFriendRequire")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBCallFriendRequire")]
  [global::System.SerializableAttribute()]
  public class PBCallFriendRequire : global::ProtoBuf.IExtensible
  {
    public PBCallFriendRequire() {}
    
    private uint _sheet_id;
    [global::System.Xml.Serialization.XmlAttributeAttribute(@"sheet_id")]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint sheet_id
    {
      get { return _sheet_id; }
      set { _sheet_id = value; }
    }
    /// <summary>
    /// Same lazily created store for unknown tags as in the other messages. It keeps fields from a
    /// peer's newer contract intact when the message is reserialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  #endregion
}
