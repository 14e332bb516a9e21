/*
 * Declares the protobuf-net message contracts for the dungeon feature: listing dungeons, settling
 * a finished run, drawing rewards, rushing a sheet, run and unlock notices, resetting a count and
 * claiming a road chest. Each class is a plain property bag with no logic. Its tag numbers and
 * wire formats fix how it is encoded, and its XmlSerializer attributes give the same data an XML
 * shape. Request and response classes pair up by name and share no state. Every class implements
 * IExtensible, so fields with tags it does not declare are kept in a per-instance extension object
 * and written back out on re-serialization.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    /// <summary>
    /// Has no members besides the extension holder, so a fresh instance serializes to zero protobuf
    /// bytes and carries meaning only through its type.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgDungeonListRequest"), XmlType(TypeName = "PBMsgDungeonListRequest")]
public class PBMsgDungeonListRequest : IExtensible
{
 

  /// <summary>
  /// Stays null until protobuf-net asks for it with createIfMissing true; then it holds the raw
  /// bytes of any unrecognised fields read into this instance.
  /// </summary>
  private IExtension extensionObject;
  /// <summary>
  /// Explicit interface implementation, so it is only reachable through an IExtensible reference;
  /// the shared helper creates the store lazily through the ref field.
  /// </summary>
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
    /// <summary>
    /// The list response returns a result code plus two repeated collections, one of dungeon
    /// records and one of chest records, under tags 2 and 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgDungeonListResponse"), XmlType(TypeName = "PBMsgDungeonListResponse")]
public class PBMsgDungeonListResponse : IExtensible
{
  private int _ret_code = default(int);
/// <summary>
/// Because IsRequired is false and the default is 0, a ret_code of 0 is omitted from the stream and
/// a reader gets 0 back from the field initialiser, so "absent" and "0" cannot be told apart.
/// </summary>
[ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("ret_code")]
  public int ret_code
  {
    get { return _ret_code; }
    set { _ret_code = value; }
  }
  /// <summary>
  /// Starts as an empty list rather than null, so callers can Add without a check. Protobuf-net
  /// appends to the existing list when reading, so deserializing into a reused instance accumulates
  /// records.
  /// </summary>
  private List<PBMsgDungeonRecord> _dungeon_records = new List<PBMsgDungeonRecord>();
  /// <summary>
  /// XmlElement without XmlArray writes each record as a sibling dungeon_records element. Once any
  /// member sets Order, XmlSerializer needs Order on every element member, so a new element member
  /// must be given one too.
  /// </summary>
  [XmlElement("dungeon_records", Order = 2)]
    [ProtoMember(2, Name = @"dungeon_records", DataFormat = DataFormat.Default)]
    public List<PBMsgDungeonRecord> dungeon_records
  {
    get { return _dungeon_records; }
    set { _dungeon_records = value; }
  }
  
  private List<PBMsgChestRecord> _dungeon_chests = new List<PBMsgChestRecord>();
  [XmlElement("dungeon_chests", Order = 3)]
    [ProtoMember(3, Name = @"dungeon_chests", DataFormat = DataFormat.Default)]
    public List<PBMsgChestRecord> dungeon_chests
  {
    get { return _dungeon_chests; }
    set { _dungeon_chests = value; }
  }
  
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
    /// <summary>
    /// Carries the end-of-run settlement, with experience, timing, several reward lists,
    /// statistics, the record and a leader gift, under contiguous tags 1 to 19. A new field must
    /// take an unused tag, and existing tags must not be renumbered, or peers will decode values
    /// into the wrong members.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgDungeonSettleUpNotice"), XmlType(TypeName = "PBMsgDungeonSettleUpNotice")]
public class PBMsgDungeonSettleUpNotice : IExtensible
{
  private int _exp_reward = default(int);
  /// <summary>
  /// TwosComplement writes the int as a plain varint: 300 becomes the two bytes 0xAC 0x02 after the
  /// key, while any negative value takes ten bytes because it is sign-extended to 64 bits.
  /// </summary>
  [ProtoMember(1, IsRequired = false, Name = @"exp_reward", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("exp_reward")]
  public int exp_reward
  {
    get { return _exp_reward; }
    set { _exp_reward = value; }
  }
  private int _used_time = default(int);
  [ProtoMember(2, IsRequired = false, Name = @"used_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("used_time")]
  public int used_time
  {
    get { return _used_time; }
    set { _used_time = value; }
  }
  private List<PBMsgDrawReward> _draw_info = new List<PBMsgDrawReward>();
  [XmlElement("draw_info", Order = 3)]
    [ProtoMember(3, Name = @"draw_info", DataFormat = DataFormat.Default)]
    public List<PBMsgDrawReward> draw_info
  {
    get { return _draw_info; }
    set { _draw_info = value; }
  }
  
  /// <summary>
  /// Defaults to null, and a message with no tag 4 leaves it null, so readers must check before
  /// touching its members. Tag 1 of PBMsgDungeonStatNotice uses the same type.
  /// </summary>
  private PBMsgDungeonStatInfo _stat_info = default(PBMsgDungeonStatInfo);
  [ProtoMember(4, IsRequired = false, Name = @"stat_info", DataFormat = DataFormat.Default), DefaultValue(default(PBMsgDungeonStatInfo)), XmlElement("stat_info", Order = 4)]
  public PBMsgDungeonStatInfo stat_info
  {
    get { return _stat_info; }
    set { _stat_info = value; }
  }
  private int _total_fauna = default(int);
  [ProtoMember(5, IsRequired = false, Name = @"total_fauna", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("total_fauna")]
  public int total_fauna
  {
    get { return _total_fauna; }
    set { _total_fauna = value; }
  }
  private int _is_success = default(int);
  [ProtoMember(6, IsRequired = false, Name = @"is_success", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("is_success")]
  public int is_success
  {
    get { return _is_success; }
    set { _is_success = value; }
  }
  /// <summary>
  /// A nested message, like stat_info, so it is encoded length-prefixed under tag 7 and is null
  /// when the sender omits it.
  /// </summary>
  private PBMsgDungeonRecord _record = default(PBMsgDungeonRecord);
  [ProtoMember(7, IsRequired = false, Name = @"record", DataFormat = DataFormat.Default), DefaultValue(default(PBMsgDungeonRecord)), XmlElement("record", Order = 7)]
  public PBMsgDungeonRecord record
  {
    get { return _record; }
    set { _record = value; }
  }
  private long _exp_team_bonus = default(long);
  /// <summary>
  /// The four exp_*_bonus fields are long while exp_reward is int, so summing them in C# promotes
  /// the result to long; casting the sum back to int can overflow.
  /// </summary>
  [ProtoMember(8, IsRequired = false, Name = @"exp_team_bonus", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long)), XmlAttribute("exp_team_bonus")]
  public long exp_team_bonus
  {
    get { return _exp_team_bonus; }
    set { _exp_team_bonus = value; }
  }
  private long _exp_global_bonus = default(long);
  [ProtoMember(9, IsRequired = false, Name = @"exp_global_bonus", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long)), XmlAttribute("exp_global_bonus")]
  public long exp_global_bonus
  {
    get { return _exp_global_bonus; }
    set { _exp_global_bonus = value; }
  }
  private long _exp_dungeon_bonus = default(long);
  [ProtoMember(10, IsRequired = false, Name = @"exp_dungeon_bonus", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long)), XmlAttribute("exp_dungeon_bonus")]
  public long exp_dungeon_bonus
  {
    get { return _exp_dungeon_bonus; }
    set { _exp_dungeon_bonus = value; }
  }
  private long _exp_vip_level_bonus = default(long);
  [ProtoMember(11, IsRequired = false, Name = @"exp_vip_level_bonus", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long)), XmlAttribute("exp_vip_level_bonus")]
  public long exp_vip_level_bonus
  {
    get { return _exp_vip_level_bonus; }
    set { _exp_vip_level_bonus = value; }
  }
  private int _pvp_honor = default(int);
  [ProtoMember(12, IsRequired = false, Name = @"pvp_honor", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("pvp_honor")]
  public int pvp_honor
  {
    get { return _pvp_honor; }
    set { _pvp_honor = value; }
  }
  private int _bound_yuanbao = default(int);
  [ProtoMember(13, IsRequired = false, Name = @"bound_yuanbao", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("bound_yuanbao")]
  public int bound_yuanbao
  {
    get { return _bound_yuanbao; }
    set { _bound_yuanbao = value; }
  }
  private int _star_level = default(int);
  [ProtoMember(14, IsRequired = false, Name = @"star_level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("star_level")]
  public int star_level
  {
    get { return _star_level; }
    set { _star_level = value; }
  }
  /// <summary>
  /// clear_dungeon_reward, draw_info and reward_info all hold PBMsgDrawReward, so only the tag (3,
  /// 15 or 17) decides which list an entry lands in.
  /// </summary>
  private List<PBMsgDrawReward> _clear_dungeon_reward = new List<PBMsgDrawReward>();
  [XmlElement("clear_dungeon_reward", Order = 15)]
    [ProtoMember(15, Name = @"clear_dungeon_reward", DataFormat = DataFormat.Default)]
    public List<PBMsgDrawReward> clear_dungeon_reward
  {
    get { return _clear_dungeon_reward; }
    set { _clear_dungeon_reward = value; }
  }
  
  private bool _is_no_profits = default(bool);
  /// <summary>
  /// A false value equals the declared default and is not written; true is sent as a single varint
  /// byte after the key.
  /// </summary>
  [ProtoMember(16, IsRequired = false, Name = @"is_no_profits", DataFormat = DataFormat.Default), DefaultValue(default(bool)), XmlAttribute("is_no_profits")]
  public bool is_no_profits
  {
    get { return _is_no_profits; }
    set { _is_no_profits = value; }
  }
  private List<PBMsgDrawReward> _reward_info = new List<PBMsgDrawReward>();
  [XmlElement("reward_info", Order = 17)]
    [ProtoMember(17, Name = @"reward_info", DataFormat = DataFormat.Default)]
    public List<PBMsgDrawReward> reward_info
  {
    get { return _reward_info; }
    set { _reward_info = value; }
  }
  
  /// <summary>
  /// An int count with the same omit-when-zero rule, so a reader cannot tell "zero free draws" from
  /// "field not sent".
  /// </summary>
  private int _free_draw_cnt = default(int);
  [ProtoMember(18, IsRequired = false, Name = @"free_draw_cnt", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("free_draw_cnt")]
  public int free_draw_cnt
  {
    get { return _free_draw_cnt; }
    set { _free_draw_cnt = value; }
  }
  private PBMsgDungeonLeaderGift _leader_gift = default(PBMsgDungeonLeaderGift);
  /// <summary>
  /// A non-null gift is written even when its draw_reward list is empty, as a zero-length
  /// submessage, and reads back as a non-null empty gift. Only a null gift is left off the wire.
  /// </summary>
  [ProtoMember(19, IsRequired = false, Name = @"leader_gift", DataFormat = DataFormat.Default), DefaultValue(default(PBMsgDungeonLeaderGift)), XmlElement("leader_gift", Order = 19)]
  public PBMsgDungeonLeaderGift leader_gift
  {
    get { return _leader_gift; }
    set { _leader_gift = value; }
  }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
    /// <summary>
    /// Wraps a single repeated reward list so that settle notice can carry it as one optional
    /// nested field rather than a bare repeated one.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgDungeonLeaderGift"), XmlType(TypeName = "PBMsgDungeonLeaderGift")]
public class PBMsgDungeonLeaderGift : IExtensible
{
  private List<PBMsgDrawReward> _draw_reward = new List<PBMsgDrawReward>();
  [XmlElement("draw_reward", Order = 1)]
    [ProtoMember(1, Name = @"draw_reward", DataFormat = DataFormat.Default)]
    public List<PBMsgDrawReward> draw_reward
  {
    get { return _draw_reward; }
    set { _draw_reward = value; }
  }
  
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
    [Serializable, ProtoContract(Name = @"PBMsgDungeonDrawRequest"), XmlType(TypeName = "PBMsgDungeonDrawRequest")]
public class PBMsgDungeonDrawRequest : IExtensible
{
  private int _draw_num = default(int);
  /// <summary>
  /// A draw_num of 0 is not sent, so a receiver sees an empty request and 0 from the initialiser.
  /// </summary>
  [ProtoMember(1, IsRequired = false, Name = @"draw_num", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("draw_num")]
  public int draw_num
  {
    get { return _draw_num; }
    set { _draw_num = value; }
  }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
    /// <summary>
    /// The Name given to ProtoContract and XmlType is spelled exactly as the class is. Renaming
    /// either changes the declared contract and XML type name, which other generated code may match
    /// on.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgDungeonDrawReponse"), XmlType(TypeName = "PBMsgDungeonDrawReponse")]
public class PBMsgDungeonDrawReponse : IExtensible
{
  private int _ret_code = default(int);
  [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("ret_code")]
  public int ret_code
  {
    get { return _ret_code; }
    set { _ret_code = value; }
  }
  private int _draw_num = default(int);
  [ProtoMember(2, IsRequired = false, Name = @"draw_num", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("draw_num")]
  public int draw_num
  {
    get { return _draw_num; }
    set { _draw_num = value; }
  }
  private PBMsgDrawReward _draw_reward = default(PBMsgDrawReward);
  /// <summary>
  /// Unlike the list-based reward fields in the settle notice, this holds one PBMsgDrawReward, null
  /// when the sender omits tag 3.
  /// </summary>
  [ProtoMember(3, IsRequired = false, Name = @"draw_reward", DataFormat = DataFormat.Default), DefaultValue(default(PBMsgDrawReward)), XmlElement("draw_reward", Order = 3)]
  public PBMsgDrawReward draw_reward
  {
    get { return _draw_reward; }
    set { _draw_reward = value; }
  }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
    /// <summary>
    /// Sends only the statistics block on its own, in the same type the settle notice carries under
    /// tag 4.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgDungeonStatNotice"), XmlType(TypeName = "PBMsgDungeonStatNotice")]
public class PBMsgDungeonStatNotice : IExtensible
{
  private PBMsgDungeonStatInfo _stat_info = default(PBMsgDungeonStatInfo);
  [ProtoMember(1, IsRequired = false, Name = @"stat_info", DataFormat = DataFormat.Default), DefaultValue(default(PBMsgDungeonStatInfo)), XmlElement("stat_info", Order = 1)]
  public PBMsgDungeonStatInfo stat_info
  {
    get { return _stat_info; }
    set { _stat_info = value; }
  }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
    [Serializable, ProtoContract(Name = @"PBMsgDungeonRushRequest"), XmlType(TypeName = "PBMsgDungeonRushRequest")]
public class PBMsgDungeonRushRequest : IExtensible
{
  private uint _sheet_id = default(uint);
  /// <summary>
  /// FixedSize encodes the uint as fixed32: the key byte is (1&lt;&lt;3)|5 = 0x0D, followed by
  /// exactly four bytes whatever the value. An id of 5 costs four bytes, where a varint would cost
  /// one, and an id at or above 2^28 still costs four, where a varint would cost five.
  /// </summary>
  [ProtoMember(1, IsRequired = false, Name = @"sheet_id", DataFormat = DataFormat.FixedSize), DefaultValue(default(uint)), XmlAttribute("sheet_id")]
  public uint sheet_id
  {
    get { return _sheet_id; }
    set { _sheet_id = value; }
  }
  private int _rush_type = default(int);
  /// <summary>
  /// rush_type and rush_times are plain varint ints with the usual omit-at-zero rule.
  /// </summary>
  [ProtoMember(2, IsRequired = false, Name = @"rush_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("rush_type")]
  public int rush_type
  {
    get { return _rush_type; }
    set { _rush_type = value; }
  }
  private int _rush_times = default(int);
  [ProtoMember(3, IsRequired = false, Name = @"rush_times", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("rush_times")]
  public int rush_times
  {
    get { return _rush_times; }
    set { _rush_times = value; }
  }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
    [Serializable, ProtoContract(Name = @"PBMsgDungeonRushResponse"), XmlType(TypeName = "PBMsgDungeonRushResponse")]
public class PBMsgDungeonRushResponse : IExtensible
{
  private int _ret_code = default(int);
  [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("ret_code")]
  public int ret_code
  {
    get { return _ret_code; }
    set { _ret_code = value; }
  }
  private uint _sheet_id = default(uint);
  /// <summary>
  /// Here sheet_id sits under tag 2, so its key is (2&lt;&lt;3)|5 = 0x15. The request puts it under
  /// tag 1, which in this class is the varint ret_code, so the request and response layouts cannot
  /// be read as one another.
  /// </summary>
  [ProtoMember(2, IsRequired = false, Name = @"sheet_id", DataFormat = DataFormat.FixedSize), DefaultValue(default(uint)), XmlAttribute("sheet_id")]
  public uint sheet_id
  {
    get { return _sheet_id; }
    set { _sheet_id = value; }
  }
  /// <summary>
  /// One PBMsgRushResult per entry; an empty list writes nothing, and reading appends to whatever
  /// the list already holds.
  /// </summary>
  private List<PBMsgRushResult> _rush_result = new List<PBMsgRushResult>();
  [XmlElement("rush_result", Order = 3)]
    [ProtoMember(3, Name = @"rush_result", DataFormat = DataFormat.Default)]
    public List<PBMsgRushResult> rush_result
  {
    get { return _rush_result; }
    set { _rush_result = value; }
  }
  
  private int _dungeon_type = default(int);
  /// <summary>
  /// Declared after the list but encoded by tag, so its position in the class does not affect the
  /// protobuf stream. In XML it is an attribute, so element Order does not apply to it.
  /// </summary>
  [ProtoMember(4, IsRequired = false, Name = @"dungeon_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("dungeon_type")]
  public int dungeon_type
  {
    get { return _dungeon_type; }
    set { _dungeon_type = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
    /// <summary>
    /// Announces the run state of one sheet with three scalar fields. The uint fields use fixed32
    /// and the int field uses varint.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgDungeonRunNotice"), XmlType(TypeName = "PBMsgDungeonRunNotice")]
public class PBMsgDungeonRunNotice : IExtensible
{
  private uint _sheet_id = default(uint);
  [ProtoMember(1, IsRequired = false, Name = @"sheet_id", DataFormat = DataFormat.FixedSize), DefaultValue(default(uint)), XmlAttribute("sheet_id")]
  public uint sheet_id
  {
    get { return _sheet_id; }
    set { _sheet_id = value; }
  }
  private int _running = default(int);
  /// <summary>
  /// running is an int, not a bool, so any value fits; 0 is omitted on the wire like the other
  /// defaults.
  /// </summary>
  [ProtoMember(2, IsRequired = false, Name = @"running", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("running")]
  public int running
  {
    get { return _running; }
    set { _running = value; }
  }
  private uint _left_time = default(uint);
  /// <summary>
  /// Unsigned and fixed32, so values above int.MaxValue survive. Assigning it to an int needs an
  /// explicit cast that can wrap.
  /// </summary>
  [ProtoMember(3, IsRequired = false, Name = @"left_time", DataFormat = DataFormat.FixedSize), DefaultValue(default(uint)), XmlAttribute("left_time")]
  public uint left_time
  {
    get { return _left_time; }
    set { _left_time = value; }
  }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
    /// <summary>
    /// Carries only the sheet id. A sheet id of 0 is omitted, so an instance holding 0 serializes
    /// to zero bytes, the same as an empty message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgDungeonUnlockNotice"), XmlType(TypeName = "PBMsgDungeonUnlockNotice")]
public class PBMsgDungeonUnlockNotice : IExtensible
{
  private uint _sheet_id = default(uint);
  [ProtoMember(1, IsRequired = false, Name = @"sheet_id", DataFormat = DataFormat.FixedSize), DefaultValue(default(uint)), XmlAttribute("sheet_id")]
  public uint sheet_id
  {
    get { return _sheet_id; }
    set { _sheet_id = value; }
  }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
    /// <summary>
    /// The request names a sheet under tag 1. Its response echoes the id under tag 2, after
    /// ret_code.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgDungeonResetCountRequest"), XmlType(TypeName = "PBMsgDungeonResetCountRequest")]
public class PBMsgDungeonResetCountRequest : IExtensible
{
  private uint _sheet_id = default(uint);
  [ProtoMember(1, IsRequired = false, Name = @"sheet_id", DataFormat = DataFormat.FixedSize), DefaultValue(default(uint)), XmlAttribute("sheet_id")]
  public uint sheet_id
  {
    get { return _sheet_id; }
    set { _sheet_id = value; }
  }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
    [Serializable, ProtoContract(Name = @"PBMsgDungeonResetCountResponse"), XmlType(TypeName = "PBMsgDungeonResetCountResponse")]
public class PBMsgDungeonResetCountResponse : IExtensible
{
  private int _ret_code = default(int);
  [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("ret_code")]
  public int ret_code
  {
    get { return _ret_code; }
    set { _ret_code = value; }
  }
  private uint _sheet_id = default(uint);
  [ProtoMember(2, IsRequired = false, Name = @"sheet_id", DataFormat = DataFormat.FixedSize), DefaultValue(default(uint)), XmlAttribute("sheet_id")]
  public uint sheet_id
  {
    get { return _sheet_id; }
    set { _sheet_id = value; }
  }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
    /// <summary>
    /// Identifies a chest by the region's sheet id, sent as fixed32 under tag 1, and by an int
    /// index, sent as a varint under tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBMsgDungeonGetRoadChestRequest"), XmlType(TypeName = "PBMsgDungeonGetRoadChestRequest")]
public class PBMsgDungeonGetRoadChestRequest : IExtensible
{
  private uint _region_sheet_id = default(uint);
  [ProtoMember(1, IsRequired = false, Name = @"region_sheet_id", DataFormat = DataFormat.FixedSize), DefaultValue(default(uint)), XmlAttribute("region_sheet_id")]
  public uint region_sheet_id
  {
    get { return _region_sheet_id; }
    set { _region_sheet_id = value; }
  }
  private int _chest_index = default(int);
  /// <summary>
  /// A chest_index of 0 is omitted and reads back as 0. A negative index would be sent as a
  /// ten-byte varint.
  /// </summary>
  [ProtoMember(2, IsRequired = false, Name = @"chest_index", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int)), XmlAttribute("chest_index")]
  public int chest_index
  {
    get { return _chest_index; }
    set { _chest_index = value; }
  }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
