/*
 * Holds protobuf-net message contracts for team requests, responses, notices and a report. None of
 * the classes has behaviour of its own: each property maps to a numbered protobuf field and is
 * also annotated so XmlSerializer can write the same object as XML. Some messages nest others.
 * PBMsgScreenPlayerInfoResponse carries a list of PBScreenPlayerInfo, and three follow messages
 * embed PBTeamLeaderMapInfo. Every class implements IExtensible, so fields a class does not
 * declare are kept when an object is read and are written back on the next write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ZentaRix
{
  /// <summary>
  /// The ProtoContract Name is the message name protobuf-net uses for its schema. The wire bytes
  /// carry only field numbers, so peers match fields by the number in each ProtoMember, not by the
  /// property name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTeamMemberClearNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTeamMemberClearNotice")]
  public class PBMsgTeamMemberClearNotice : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing field for field 1; it stays 0 until it is set or until a read finds field 1.
    /// </summary>
    private uint _role_id;
    /// <summary>
    /// TwosComplement writes the uint as a plain varint, so 300 becomes the two bytes AC 02. With
    /// IsRequired false and DefaultValue 0, protobuf-net skips the field when it is 0, so a
    /// receiver cannot tell an explicit 0 from an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("role_id")]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    /// <summary>
    /// Created lazily to hold fields read from the wire that this class does not declare, so they
    /// are written out again unchanged; Extensible.GetExtensionObject creates it only when
    /// createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it can be called only through an
    /// IExtensible reference, which is how protobuf-net calls it while reading and writing.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps one nested PBMsgTeamBaseData as field 1, written as a length-delimited sub-message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTeamApplyerBaseDataNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTeamApplyerBaseDataNotice")]
  public class PBMsgTeamApplyerBaseDataNotice : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts as null, and protobuf-net writes field 1 only when a value is set. After a read it
    /// stays null if field 1 was absent, so code that uses it has to handle null.
    /// </summary>
    private ZentaRix.PBMsgTeamBaseData _base_data = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("base_data", Order = 1)]
    [System.ComponentModel.DefaultValue(null)]
    public ZentaRix.PBMsgTeamBaseData base_data
    {
      get { return _base_data; }
      set { _base_data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries one ulong identifier as field 1 and nothing else.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTeamApplyerClearNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTeamApplyerClearNotice")]
  public class PBMsgTeamApplyerClearNotice : global::ProtoBuf.IExtensible
  {
    private ulong _applyer_full_id;
    /// <summary>
    /// A ulong in TwosComplement is an unsigned varint, so the full range up to 2^64-1 fits in at
    /// most ten bytes. A value of 0 equals the default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"applyer_full_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("applyer_full_id")]
    public ulong applyer_full_id
    {
      get { return _applyer_full_id; }
      set { _applyer_full_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// A request with two uint fields numbered 1 and 2. Either one left at 0 is left out of the
	/// encoded bytes, so a request with both at 0 encodes as empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTeamCallFriendRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTeamCallFriendRequest")]
  public class PBMsgTeamCallFriendRequest : global::ProtoBuf.IExtensible
  {
    private uint _func_type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_type")]
    public uint func_type
    {
      get { return _func_type; }
      set { _func_type = value; }
    }

    /// <summary>
    /// Field 2 uses the same unsigned varint encoding and zero-skipping rule as func_type.
    /// </summary>
    private uint _func_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("func_id")]
    public uint func_id
    {
      get { return _func_id; }
      set { _func_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A reply that pairs a signed result code with an optional PBParam.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTeamCallFriendResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTeamCallFriendResponse")]
  public class PBMsgTeamCallFriendResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code;
    /// <summary>
    /// ZigZag maps signed values to unsigned ones before the varint step: -1 becomes 1, 1 becomes 2
    /// and -2 becomes 3. Small negative codes therefore take one byte, where a negative int in
    /// TwosComplement takes ten. A value of 0 is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Null by default and then left out of the output. After a read it stays null when field 2 was
    /// absent, so callers must check it before using it.
    /// </summary>
    private ZentaRix.PBParam _code_param = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"code_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("code_param", Order = 2)]
    [System.ComponentModel.DefaultValue(null)]
    public ZentaRix.PBParam code_param
    {
      get { return _code_param; }
      set { _code_param = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries team_id as a ZigZag-encoded int in field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTeamJoinCallRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTeamJoinCallRequest")]
  public class PBMsgTeamJoinCallRequest : global::ProtoBuf.IExtensible
  {
    private int _team_id;
    /// <summary>
    /// A team_id of 0 is skipped on the wire, so a receiver sees 0 both when 0 was sent and when
    /// the field was missing.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("team_id")]
    public int team_id
    {
      get { return _team_id; }
      set { _team_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds only ret_code. When ret_code is 0, this reply encodes to no bytes apart from any
  /// preserved extension data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTeamJoinCallResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTeamJoinCallResponse")]
  public class PBMsgTeamJoinCallResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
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
  /// A request that carries a list of player ids.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgScreenPlayerInfoRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgScreenPlayerInfoRequest")]
  public class PBMsgScreenPlayerInfoRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts as an empty list so callers can Add to it without creating one first. On a read,
    /// protobuf-net appends each decoded element to this list in wire order.
    /// </summary>
    private global::System.Collections.Generic.List<long> _player_id = new global::System.Collections.Generic.List<long>();
    /// <summary>
    /// A repeated field without IsPacked, so each id is written as its own tag followed by a ZigZag
    /// varint, and an empty list writes nothing. A DefaultValue has no meaning for a repeated
    /// member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlElement("player_id", Order = 1)]
    public List<long> player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A reply whose only field is a list of PBScreenPlayerInfo entries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgScreenPlayerInfoResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgScreenPlayerInfoResponse")]
  public class PBMsgScreenPlayerInfoResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts empty. Each entry travels as a length-delimited nested message and is appended as it
    /// is decoded, so the list keeps the order the entries were sent in.
    /// </summary>
    private global::System.Collections.Generic.List<ZentaRix.PBScreenPlayerInfo> _infos = new global::System.Collections.Generic.List<ZentaRix.PBScreenPlayerInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("infos", Order = 1)]
    public List<ZentaRix.PBScreenPlayerInfo> infos
    {
      get { return _infos; }
      set { _infos = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// An entry with eleven fields numbered 1 to 11. The signed ints and the long use ZigZag,
  /// guild_id is an unsigned varint, and the three strings are length-delimited UTF-8.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBScreenPlayerInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBScreenPlayerInfo")]
  public class PBScreenPlayerInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Like the other scalar fields in this entry, level is left out when it equals 0.
    /// </summary>
    private int _level;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("level")]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    private int _vip_level;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("vip_level")]
    public int vip_level
    {
      get { return _vip_level; }
      set { _vip_level = value; }
    }

    /// <summary>
    /// A long in ZigZag encodes -1 as 1 and 1 as 2, so small ids of either sign stay short. This is
    /// field 3, between vip_level and fight_power.
    /// </summary>
    private long _player_id;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(long))]
    [global::System.Xml.Serialization.XmlAttribute("player_id")]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }

    private int _fight_power;
    /// <summary>
    /// ZigZag doubles a positive value before the varint step, so 1000 becomes 2000 and is written
    /// as the two bytes D0 0F.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"fight_power", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("fight_power")]
    public int fight_power
    {
      get { return _fight_power; }
      set { _fight_power = value; }
    }

    /// <summary>
    /// Unlike the other numeric fields in this entry, guild_id is unsigned and uses TwosComplement,
    /// so it is written as a plain varint.
    /// </summary>
    private ulong _guild_id;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("guild_id")]
    public ulong guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    /// <summary>
    /// Starts as the empty string, which equals the declared DefaultValue. An unset name is
    /// therefore not written, and when it is absent on read it comes back as empty, not null.
    /// </summary>
    private string _guild_name = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("guild_name")]
    public string guild_name
    {
      get { return _guild_name; }
      set { _guild_name = value; }
    }
    /// <summary>
    /// Field 7 follows the same empty-string default and skip rule as guild_name.
    /// </summary>
    private string _player_name = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"player_name", DataFormat = global::ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("player_name")]
    public string player_name
    {
      get { return _player_name; }
      set { _player_name = value; }
    }

    private int _player_sex;
    /// <summary>
    /// player_sex is a plain int: protobuf-net skips it only when it is 0 and writes any other
    /// value as given.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"player_sex", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("player_sex")]
    public int player_sex
    {
      get { return _player_sex; }
      set { _player_sex = value; }
    }

    private int _role_type;
    /// <summary>
    /// role_type follows the same rule, using ZigZag in field 9.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"role_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("role_type")]
    public int role_type
    {
      get { return _role_type; }
      set { _role_type = value; }
    }

    private int _member_count;
    /// <summary>
    /// member_count is a signed int in field 10, so a negative count would still encode without
    /// error.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"member_count", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("member_count")]
    public int member_count
    {
      get { return _member_count; }
      set { _member_count = value; }
    }
    /// <summary>
    /// head_icon follows the same empty-string default as the other two strings. Field 11 is the
    /// highest field number in this message.
    /// </summary>
    private string _head_icon = string.Empty;
    
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"head_icon", DataFormat = global::ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue("")]    
		[global::System.Xml.Serialization.XmlAttribute("head_icon")]
    public string head_icon
    {
      get { return _head_icon; }
      set { _head_icon = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A position message nested by the three follow messages below, with five ZigZag int fields
  /// numbered 1 to 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTeamLeaderMapInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBTeamLeaderMapInfo")]
  public class PBTeamLeaderMapInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A map_id of 0 is not written, so a receiver cannot tell a map with id 0 from a missing
    /// map_id.
    /// </summary>
    private int _map_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("map_id")]
    public int map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }

    /// <summary>
    /// Coordinates are signed, so ZigZag keeps small negative values short: -3 encodes as 5 in a
    /// single byte.
    /// </summary>
    private int _pos_x;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("pos_x")]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    private int _pos_y;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("pos_y")]
    public int pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    private int _line_id;
    /// <summary>
    /// line_id is an ordinary ZigZag int in field 4, skipped when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"line_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("line_id")]
    public int line_id
    {
      get { return _line_id; }
      set { _line_id = value; }
    }

    private int _is_ride_mount;
    /// <summary>
    /// is_ride_mount is an int, not a bool. Only 0 is skipped on the wire; 1, 2 or any other value
    /// is written as given.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"is_ride_mount", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("is_ride_mount")]
    public int is_ride_mount
    {
      get { return _is_ride_mount; }
      set { _is_ride_mount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// A request with one int field, is_follow, in field 1. When it is 0 the encoded request is
	/// empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTeamFollowOrderRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTeamFollowOrderRequest")]
  public class PBMsgTeamFollowOrderRequest : global::ProtoBuf.IExtensible
  {
    private int _is_follow;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"is_follow", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("is_follow")]
    public int is_follow
    {
      get { return _is_follow; }
      set { _is_follow = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds only ret_code, encoded the same way as the other ret_code fields in this file.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTeamFollowOrderResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTeamFollowOrderResponse")]
  public class PBMsgTeamFollowOrderResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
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
  /// A notice that carries one PBTeamLeaderMapInfo as field 1. If leader_info is null, the notice
  /// encodes to no bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTeamFollowOrderNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTeamFollowOrderNotice")]
  public class PBMsgTeamFollowOrderNotice : global::ProtoBuf.IExtensible
  {
    private ZentaRix.PBTeamLeaderMapInfo _leader_info = null;
    /// <summary>
    /// In XML this nested object becomes a child element with Order 1, matching its field number.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("leader_info", Order = 1)]
    [System.ComponentModel.DefaultValue(null)]
    public ZentaRix.PBTeamLeaderMapInfo leader_info
    {
      get { return _leader_info; }
      set { _leader_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A request with one ZigZag int, is_accept, in field 1; a value of 0 is not sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTeamMemberFollowOrderRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTeamMemberFollowOrderRequest")]
  public class PBMsgTeamMemberFollowOrderRequest : global::ProtoBuf.IExtensible
  {
    private int _is_accept;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"is_accept", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("is_accept")]
    public int is_accept
    {
      get { return _is_accept; }
      set { _is_accept = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A reply that combines a result code, an is_follow value and an optional leader position, in
  /// fields 1 to 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTeamMemberFollowOrderResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTeamMemberFollowOrderResponse")]
  public class PBMsgTeamMemberFollowOrderResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    private int _is_follow;
    /// <summary>
    /// is_follow reuses the name from the follow-order request but here is field 2, because
    /// ret_code takes field 1.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"is_follow", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("is_follow")]
    public int is_follow
    {
      get { return _is_follow; }
      set { _is_follow = value; }
    }
    private ZentaRix.PBTeamLeaderMapInfo _leader_info = null;
    /// <summary>
    /// Order 3 matches the field number. In XML the two int fields become attributes, and only
    /// leader_info becomes a child element.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("leader_info", Order = 3)]
    [System.ComponentModel.DefaultValue(null)]
    public ZentaRix.PBTeamLeaderMapInfo leader_info
    {
      get { return _leader_info; }
      set { _leader_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so it encodes to zero bytes unless extension data was kept from an earlier
  /// read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTeamMemberFollowEnterListRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTeamMemberFollowEnterListRequest")]
  public class PBMsgTeamMemberFollowEnterListRequest : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A reply with ret_code, is_following and list_index, all ZigZag ints numbered 1 to 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTeamMemberFollowEnterListResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTeamMemberFollowEnterListResponse")]
  public class PBMsgTeamMemberFollowEnterListResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    private int _is_following;
    /// <summary>
    /// is_following is an int, and only 0 is dropped from the encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"is_following", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("is_following")]
    public int is_following
    {
      get { return _is_following; }
      set { _is_following = value; }
    }

    private int _list_index;
    /// <summary>
    /// list_index is signed, so -1 can be sent and costs one byte. A value of 0 is not written, so
    /// it cannot be told apart from an absent index.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"list_index", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("list_index")]
    public int list_index
    {
      get { return _list_index; }
      set { _list_index = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Another message with no fields; its encoded form is empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTeamMemberFollowRequest")]
 	[global::System.Xml.Serialization.XmlType(TypeName="PBMsgTeamMemberFollowRequest")]
  public class PBMsgTeamMemberFollowRequest : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has the same three fields, numbers and formats as PBMsgTeamMemberFollowOrderResponse, so bytes
  /// written from one decode field by field into the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTeamMemberFollowResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTeamMemberFollowResponse")]
  public class PBMsgTeamMemberFollowResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code;
    /// <summary>
    /// ret_code is ZigZag in field 1, skipped when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    private int _is_follow;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"is_follow", DataFormat = global::ProtoBuf.DataFormat.ZigZag), System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("is_follow")]
    public int is_follow
    {
      get { return _is_follow; }
      set { _is_follow = value; }
    }
    /// <summary>
    /// Null unless it is set, and null after a read when field 3 was absent; code that reads the
    /// position has to handle that.
    /// </summary>
    private ZentaRix.PBTeamLeaderMapInfo _leader_info = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("leader_info", Order = 3)]
    [System.ComponentModel.DefaultValue(null)]
    public ZentaRix.PBTeamLeaderMapInfo leader_info
    {
      get { return _leader_info; }
      set { _leader_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A report with no fields. Like the other empty messages here, it carries nothing except any
  /// preserved extension data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTeamMemberFollowCancelReport")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgTeamMemberFollowCancelReport")]
  public class PBMsgTeamMemberFollowCancelReport : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
