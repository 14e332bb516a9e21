/*
 * Defines PBRoleBase, a flat record of one role that protobuf-net reads and writes as numbered
 * fields and XmlSerializer as attributes, with cross_info nested as a PBCrossInfo child element.
 * Identifiers use unsigned varints, signed counters such as level, exp and the scores use ZigZag,
 * and text uses length-prefixed strings. Most members start at the value named by their
 * DefaultValue, so a value omitted at its default reads back unchanged.
 */
namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRoleBase")]
  [global::System.Xml.Serialization.XmlType(TypeName = @"PBRoleBase")]
  public partial class PBRoleBase : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both serializers call this constructor before setting members from input, so any member
    /// absent from the input keeps its initializer value.
    /// </summary>
    public PBRoleBase() {}
    
    /// <summary>
    /// Field 1 and the other uint and ulong ids are plain varints. For example, 300 encodes as the
    /// two bytes 0xAC 0x02, and 0 is skipped because it equals the DefaultValue.
    /// </summary>
    private uint _role_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("role_id")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private ulong _char_id = default(ulong);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("char_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    /// <summary>
    /// An empty name is omitted, and because the initializer is also the empty string, a reader
    /// that sees no name gets empty rather than null. Assigning null stores null.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private uint _camp_id = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("camp_id")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint camp_id
    {
      get { return _camp_id; }
      set { _camp_id = value; }
    }
    /// <summary>
    /// role, gender and camp_id are raw uint values with no range check in their setters. 0 is both
    /// their start value and the omitted default.
    /// </summary>
    private uint _role = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("role")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role
    {
      get { return _role; }
      set { _role = value; }
    }
    private uint _gender = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("gender")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gender
    {
      get { return _gender; }
      set { _gender = value; }
    }
    /// <summary>
    /// level and the counters after it use ZigZag, which maps n to 2n for n &gt;= 0 and to -2n-1
    /// for n &lt; 0. A level of 3 goes out as 6 and -3 as 5, each a single byte.
    /// </summary>
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("level")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// exp is a long ZigZag-encoded over 64 bits, so large totals fit without overflow. Values up
    /// to 63 still take one byte, and 64 becomes 128, which takes two.
    /// </summary>
    private long _exp = default(long);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("exp")]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    private int _battle_score = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"battle_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("battle_score")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battle_score
    {
      get { return _battle_score; }
      set { _battle_score = value; }
    }
    /// <summary>
    /// Setters store any int, negatives included. ZigZag keeps small negative scores to one or two
    /// bytes on the wire.
    /// </summary>
    private int _pvp_score = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"pvp_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("pvp_score")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pvp_score
    {
      get { return _pvp_score; }
      set { _pvp_score = value; }
    }
    private int _kills = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"kills", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("kills")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int kills
    {
      get { return _kills; }
      set { _kills = value; }
    }
    private int _vip_level = default(int);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("vip_level")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vip_level
    {
      get { return _vip_level; }
      set { _vip_level = value; }
    }
    /// <summary>
    /// vpa, vpb and vpc are fields 13 to 15, each an unsigned 64-bit varint. A value of 2^63 or
    /// more takes the full ten bytes.
    /// </summary>
    private ulong _vpa = default(ulong);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"vpa", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("vpa")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong vpa
    {
      get { return _vpa; }
      set { _vpa = value; }
    }
    private ulong _vpb = default(ulong);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"vpb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("vpb")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong vpb
    {
      get { return _vpb; }
      set { _vpb = value; }
    }
    private ulong _vpc = default(ulong);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"vpc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("vpc")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong vpc
    {
      get { return _vpc; }
      set { _vpc = value; }
    }
    private uint _sheet_id = default(uint);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("sheet_id")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sheet_id
    {
      get { return _sheet_id; }
      set { _sheet_id = value; }
    }
    /// <summary>
    /// Both the initializer and the DefaultValue are ROLE_STATUS_OFFLINE. A role with that status
    /// writes no status field, and a reader that finds none gets ROLE_STATUS_OFFLINE.
    /// </summary>
    private ERoleStatus _status = ERoleStatus.ROLE_STATUS_OFFLINE;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("status")]
    [global::System.ComponentModel.DefaultValue(ERoleStatus.ROLE_STATUS_OFFLINE)]
    public ERoleStatus status
    {
      get { return _status; }
      set { _status = value; }
    }
    private uint _login_camp_id = default(uint);
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"login_camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("login_camp_id")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint login_camp_id
    {
      get { return _login_camp_id; }
      set { _login_camp_id = value; }
    }
    private ulong _guild_id = default(ulong);
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("guild_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    /// <summary>
    /// guild_name and head_icon follow the same empty-string rule as name.
    /// </summary>
    private string _guild_name = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("guild_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string guild_name
    {
      get { return _guild_name; }
      set { _guild_name = value; }
    }
    private uint _team_id = default(uint);
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("team_id")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint team_id
    {
      get { return _team_id; }
      set { _team_id = value; }
    }
    private string _head_icon = "";
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"head_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlAttribute("head_icon")]
    [global::System.ComponentModel.DefaultValue("")]
    public string head_icon
    {
      get { return _head_icon; }
      set { _head_icon = value; }
    }
    private ulong _dungeon_id = default(ulong);
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("dungeon_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong dungeon_id
    {
      get { return _dungeon_id; }
      set { _dungeon_id = value; }
    }
    private ulong _map_id = default(ulong);
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("map_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
    private uint _role_gateway_id = default(uint);
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"role_gateway_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("role_gateway_id")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role_gateway_id
    {
      get { return _role_gateway_id; }
      set { _role_gateway_id = value; }
    }
    /// <summary>
    /// The nested PBCrossInfo starts null. XmlSerializer writes a cross_info child element only
    /// when it is set, carrying its own status and cross_gateway_id as attributes of that child.
    /// </summary>
    private PBCrossInfo _cross_info = null;
    /// <summary>
    /// cross_info is the only XML element in the class, so it is the only member with an Order;
    /// XmlAttribute members take no Order.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement("cross_info", Order=27)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBCrossInfo cross_info
    {
      get { return _cross_info; }
      set { _cross_info = value; }
    }
    /// <summary>
    /// player_id, field 28, is stored apart from char_id and role_id. Each is written on its own
    /// and omitted when 0.
    /// </summary>
    private ulong _player_id = default(ulong);
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("player_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    /// <summary>
    /// No initializer, so connect_type starts at the enum's zero value. It is written only when it
    /// differs from ELCT_None.
    /// </summary>
    private ELoginConnectType _connect_type;
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"connect_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("connect_type")]
    [global::System.ComponentModel.DefaultValue(ELoginConnectType.ELCT_None)]
    public ELoginConnectType connect_type
    {
      get { return _connect_type; }
      set { _connect_type = value; }
    }
    private ulong _crops_id = default(ulong);
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"crops_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("crops_id")]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong crops_id
    {
      get { return _crops_id; }
      set { _crops_id = value; }
    }
    /// <summary>
    /// last_create_crop_time and last_quittime, fields 31 and 32, are unsigned 32-bit varints.
    /// Values up to 127 take one byte and the largest uint takes five.
    /// </summary>
    private uint _last_create_crop_time = default(uint);
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"last_create_crop_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("last_create_crop_time")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint last_create_crop_time
    {
      get { return _last_create_crop_time; }
      set { _last_create_crop_time = value; }
    }
    private uint _last_quittime = default(uint);
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"last_quittime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("last_quittime")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint last_quittime
    {
      get { return _last_quittime; }
      set { _last_quittime = value; }
    }
    /// <summary>
    /// Keeps protobuf fields whose numbers this class does not declare, so a role read from input
    /// that has them still carries them when written again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
