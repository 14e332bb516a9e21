/*
 * Plain data contracts for a match, its rounds and the battles in each round. They serialize both
 * with protobuf-net, through the ProtoContract and ProtoMember tags, and with XmlSerializer,
 * through the Xml attributes. The types nest: a PBRound holds one PBRoundInfo and a list of
 * PBBattle, each PBBattle holds two PBBattleCamp sides, and PBMatchBasic carries a list of
 * PBRoundTimeInfo. No member has logic; every property just reads or writes its backing field, so
 * all behaviour comes from the serializers and from the declared tag numbers, data formats and
 * default values. Each class keeps an extension object so that protobuf fields it does not declare
 * survive a decode and re-encode.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;
using Tbs;

namespace ZentaRix
{
  //PB对战阵营定义
  [Serializable, ProtoContract(Name = @"PBBattleCamp"), XmlType(TypeName = "PBBattleCamp")]
  public class PBBattleCamp : IExtensible
  {
    public PBBattleCamp() {}
    
    /// <summary>
    /// With IsRequired false and DefaultValue(null), protobuf-net writes this nested message only
    /// when it is set. A decoded message without tag 1 leaves it null, so readers must check it
    /// before use.
    /// </summary>
    private PBCamp _camp = null;
    [XmlElement("camp", Order = 1), ProtoMember(1, IsRequired = false, Name = @"camp", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PBCamp camp
    {
      get { return _camp; }
      set { _camp = value; }
    }
    /// <summary>
    /// Starts as an empty list, so decoding has a list to append each tag 2 item to and callers can
    /// add items without a null check; assigning null through the setter removes that guarantee.
    /// Because it is an XmlElement on a List with no XmlArray, each item becomes its own sibling
    /// member_list element instead of being wrapped in a container.
    /// </summary>
    private List<PBCampMember> _member_list = new List<PBCampMember>();
    [ProtoMember(2, Name = @"member_list", DataFormat = DataFormat.Default)]
    [XmlElement("member_list", Order = 2)]
    public List<PBCampMember> member_list
    {
      get { return _member_list; }
      set { _member_list = value; }
    }
  
    /// <summary>
    /// The initial value false matches the declared default, so protobuf-net leaves the field off
    /// the wire when it is false, and a decode without tag 3 leaves it false.
    /// </summary>
    private bool _is_bet = default(bool);
    [XmlAttribute("is_bet"), ProtoMember(3, IsRequired = false, Name = @"is_bet", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
    public bool is_bet
    {
      get { return _is_bet; }
      set { _is_bet = value; }
    }

    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare.
    /// Extensible.GetExtensionObject creates it on first request only when createIfMissing is true,
    /// and protobuf-net writes its contents back out when serializing, so fields it does not know
    /// pass through unchanged.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  //PB对战定义
  [Serializable, ProtoContract(Name = @"PBBattle"), XmlType(TypeName = "PBBattle")]
  public class PBBattle : IExtensible
  {
    public PBBattle() {}
    
    /// <summary>
    /// TwosComplement on an unsigned type is a plain varint, so small values take few bytes; 0 is
    /// the default and is not written.
    /// </summary>
    private ulong _battle_id = default(ulong);
    [XmlAttribute("battle_id"), ProtoMember(1, IsRequired = false, Name = @"battle_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong battle_id
    {
      get { return _battle_id; }
      set { _battle_id = value; }
    }
    /// <summary>
    /// camp_a and camp_b are optional nested messages with tags 2 and 3, and either may be null
    /// after decoding if the sender left it unset.
    /// </summary>
    private PBBattleCamp _camp_a = null;
    [XmlElement("camp_a", Order = 2), ProtoMember(2, IsRequired = false, Name = @"camp_a", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PBBattleCamp camp_a
    {
      get { return _camp_a; }
      set { _camp_a = value; }
    }
    private PBBattleCamp _camp_b = null;
    [XmlElement("camp_b", Order = 3), ProtoMember(3, IsRequired = false, Name = @"camp_b", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PBBattleCamp camp_b
    {
      get { return _camp_b; }
      set { _camp_b = value; }
    }
    /// <summary>
    /// start_time and end_time are uint varints with a default of 0, so a zero time is omitted on
    /// the wire and an absent tag decodes as 0.
    /// </summary>
    private uint _start_time = default(uint);
    [XmlAttribute("start_time"), ProtoMember(4, IsRequired = false, Name = @"start_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint start_time
    {
      get { return _start_time; }
      set { _start_time = value; }
    }
    private uint _end_time = default(uint);
    [XmlAttribute("end_time"), ProtoMember(5, IsRequired = false, Name = @"end_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    /// <summary>
    /// ZigZag keeps negative numbers short on the wire: -1 encodes as 1 and 1 as 2, each taking one
    /// byte, whereas a negative int written as TwosComplement takes ten bytes. Changing the format
    /// breaks compatibility with peers that decode tag 6 as ZigZag.
    /// </summary>
    private int _win_camp_id = default(int);
    [XmlAttribute("win_camp_id"), ProtoMember(6, IsRequired = false, Name = @"win_camp_id", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
    public int win_camp_id
    {
      get { return _win_camp_id; }
      set { _win_camp_id = value; }
    }
    /// <summary>
    /// Declared between tags 6 and 7 but numbered 10. protobuf-net orders members by tag number,
    /// not by where they appear here, so moving this property does not change the wire layout,
    /// while renumbering it would. The initial value equals the DefaultValue, so
    /// RoundStatus_Invalid is never written and an absent tag 10 decodes to it.
    /// </summary>
    private EPBSPIMRoundStatus _status = EPBSPIMRoundStatus.RoundStatus_Invalid;
    [XmlAttribute("status"), ProtoMember(10, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement), DefaultValue(EPBSPIMRoundStatus.RoundStatus_Invalid)]
    public EPBSPIMRoundStatus status
    {
      get { return _status; }
      set { _status = value; }
    }
    private uint _battle_on_gwid = default(uint);
    [XmlAttribute("battle_on_gwid"), ProtoMember(7, IsRequired = false, Name = @"battle_on_gwid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint battle_on_gwid
    {
      get { return _battle_on_gwid; }
      set { _battle_on_gwid = value; }
    }
    /// <summary>
    /// give_reward_camp_a and give_reward_camp_b sit beside camp_a and camp_b, and only true values
    /// are written to the wire.
    /// </summary>
    private bool _give_reward_camp_a = default(bool);
    [XmlAttribute("give_reward_camp_a"), ProtoMember(8, IsRequired = false, Name = @"give_reward_camp_a", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
    public bool give_reward_camp_a
    {
      get { return _give_reward_camp_a; }
      set { _give_reward_camp_a = value; }
    }
    private bool _give_reward_camp_b = default(bool);
    [XmlAttribute("give_reward_camp_b"), ProtoMember(9, IsRequired = false, Name = @"give_reward_camp_b", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
    public bool give_reward_camp_b
    {
      get { return _give_reward_camp_b; }
      set { _give_reward_camp_b = value; }
    }
    /// <summary>
    /// Tag 11 is the highest number in PBBattle; any added field needs an unused number so that
    /// readers which do not know it put it in their extension object instead of misreading it.
    /// </summary>
    private int _battle_type = default(int);
    [XmlAttribute("battle_type"), ProtoMember(11, IsRequired = false, Name = @"battle_type", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
    public int battle_type
    {
      get { return _battle_type; }
      set { _battle_type = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
      
  //PB轮次实时信息
  [Serializable, ProtoContract(Name = @"PBRoundInfo"), XmlType(TypeName = "PBRoundInfo")]
  public class PBRoundInfo : IExtensible
  {
    public PBRoundInfo() {}
    
    private ulong _match_id = default(ulong);
    [XmlAttribute("match_id"), ProtoMember(1, IsRequired = false, Name = @"match_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong match_id
    {
      get { return _match_id; }
      set { _match_id = value; }
    }
    /// <summary>
    /// round_index and round_title use ZigZag like win_camp_id, so negative values stay compact and
    /// 0 is omitted.
    /// </summary>
    private int _round_index = default(int);
    [XmlAttribute("round_index"), ProtoMember(2, IsRequired = false, Name = @"round_index", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
    public int round_index
    {
      get { return _round_index; }
      set { _round_index = value; }
    }
    private int _round_title = default(int);
    [XmlAttribute("round_title"), ProtoMember(3, IsRequired = false, Name = @"round_title", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
    public int round_title
    {
      get { return _round_title; }
      set { _round_title = value; }
    }
    private uint _start_time = default(uint);
    [XmlAttribute("start_time"), ProtoMember(4, IsRequired = false, Name = @"start_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint start_time
    {
      get { return _start_time; }
      set { _start_time = value; }
    }
    private uint _end_time = default(uint);
    [XmlAttribute("end_time"), ProtoMember(5, IsRequired = false, Name = @"end_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    /// <summary>
    /// Starts as an empty string matching DefaultValue(""), so empty text is not written and a
    /// missing tag 6 decodes to empty rather than null. The same holds for reward_lose.
    /// </summary>
    private string _reward_win = string.Empty;
    [XmlAttribute("reward_win"), ProtoMember(6, IsRequired = false, Name = @"reward_win", DataFormat = DataFormat.Default), DefaultValue("")]
    public string reward_win
    {
      get { return _reward_win; }
      set { _reward_win = value; }
    }
    private string _reward_lose = string.Empty;
    [XmlAttribute("reward_lose"), ProtoMember(7, IsRequired = false, Name = @"reward_lose", DataFormat = DataFormat.Default), DefaultValue("")]
    public string reward_lose
    {
      get { return _reward_lose; }
      set { _reward_lose = value; }
    }
    /// <summary>
    /// Uses the same unset value as PBBattle.status: RoundStatus_Invalid is both the initial value
    /// and the default, so it never travels on the wire.
    /// </summary>
    private EPBSPIMRoundStatus _round_status = EPBSPIMRoundStatus.RoundStatus_Invalid;
    [XmlAttribute("round_status"), ProtoMember(8, IsRequired = false, Name = @"round_status", DataFormat = DataFormat.TwosComplement), DefaultValue(EPBSPIMRoundStatus.RoundStatus_Invalid)]
    public EPBSPIMRoundStatus round_status
    {
      get { return _round_status; }
      set { _round_status = value; }
    }
    /// <summary>
    /// The declared default false is also the field's initial value, so the flag is sent only when
    /// true.
    /// </summary>
    private bool _round_end_flag = false;
    [XmlAttribute("round_end_flag"), ProtoMember(9, IsRequired = false, Name = @"round_end_flag", DataFormat = DataFormat.Default), DefaultValue(false)]
    public bool round_end_flag
    {
      get { return _round_end_flag; }
      set { _round_end_flag = value; }
    }
    /// <summary>
    /// The default here is ERoundType_Group, so a round of that type sends no tag 10, and any
    /// message lacking tag 10 decodes as ERoundType_Group. The initializer and the DefaultValue
    /// must change together, or an omitted value would decode differently from what was set.
    /// </summary>
    private EPBRoundType _round_type = EPBRoundType.ERoundType_Group;
    [XmlAttribute("round_type"), ProtoMember(10, IsRequired = false, Name = @"round_type", DataFormat = DataFormat.TwosComplement), DefaultValue(EPBRoundType.ERoundType_Group)]
    public EPBRoundType round_type
    {
      get { return _round_type; }
      set { _round_type = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One entry of PBMatchBasic.round_time_list, holding four uint time values for the round given
  /// by round_title. All five fields default to zero, and zero values are omitted on the wire.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBRoundTimeInfo"), XmlType(TypeName = "PBRoundTimeInfo")]
  public class PBRoundTimeInfo : IExtensible
  {
    public PBRoundTimeInfo() {}
    
    private int _round_title = default(int);
    [XmlAttribute("round_title"), ProtoMember(1, IsRequired = false, Name = @"round_title", DataFormat = DataFormat.ZigZag), DefaultValue(default(int))]
    public int round_title
    {
      get { return _round_title; }
      set { _round_title = value; }
    }
    private uint _bet_start = default(uint);
    [XmlAttribute("bet_start"), ProtoMember(2, IsRequired = false, Name = @"bet_start", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint bet_start
    {
      get { return _bet_start; }
      set { _bet_start = value; }
    }
    private uint _bet_end = default(uint);
    [XmlAttribute("bet_end"), ProtoMember(3, IsRequired = false, Name = @"bet_end", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint bet_end
    {
      get { return _bet_end; }
      set { _bet_end = value; }
    }
    private uint _battle_start = default(uint);
    [XmlAttribute("battle_start"), ProtoMember(4, IsRequired = false, Name = @"battle_start", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint battle_start
    {
      get { return _battle_start; }
      set { _battle_start = value; }
    }
    private uint _battle_end = default(uint);
    [XmlAttribute("battle_end"), ProtoMember(5, IsRequired = false, Name = @"battle_end", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint battle_end
    {
      get { return _battle_end; }
      set { _battle_end = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  //PB赛事基本信息
  [Serializable, ProtoContract(Name = @"PBMatchBasic"), XmlType(TypeName = "PBMatchBasic")]
  public class PBMatchBasic : IExtensible
  {
    public PBMatchBasic() {}
    
    /// <summary>
    /// PBMatchBasic is written flat in XML: its scalar values become attributes, and only
    /// round_time_list becomes child elements.
    /// </summary>
    private ulong _match_id = default(ulong);
    [XmlAttribute("match_id"), ProtoMember(1, IsRequired = false, Name = @"match_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong match_id
    {
      get { return _match_id; }
      set { _match_id = value; }
    }
    private uint _sign_start_time = default(uint);
    [XmlAttribute("sign_start_time"), ProtoMember(2, IsRequired = false, Name = @"sign_start_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint sign_start_time
    {
      get { return _sign_start_time; }
      set { _sign_start_time = value; }
    }
    private uint _sign_end_time = default(uint);
    [XmlAttribute("sign_end_time"), ProtoMember(3, IsRequired = false, Name = @"sign_end_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint sign_end_time
    {
      get { return _sign_end_time; }
      set { _sign_end_time = value; }
    }
    private uint _race_start_time = default(uint);
    [XmlAttribute("race_start_time"), ProtoMember(4, IsRequired = false, Name = @"race_start_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint race_start_time
    {
      get { return _race_start_time; }
      set { _race_start_time = value; }
    }
    private uint _race_end_time = default(uint);
    [XmlAttribute("race_end_time"), ProtoMember(5, IsRequired = false, Name = @"race_end_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint race_end_time
    {
      get { return _race_end_time; }
      set { _race_end_time = value; }
    }
    /// <summary>
    /// Starts at -1 with DefaultValue(-1), so -1 is the unset value: it is not written, and an
    /// absent tag 6 decodes as -1. A value of 0 is therefore a real value and is sent. Through
    /// ZigZag, -1 would take one byte if it were sent.
    /// </summary>
    private int _match_status = -1;
    [XmlAttribute("match_status"), ProtoMember(6, IsRequired = false, Name = @"match_status", DataFormat = DataFormat.ZigZag), DefaultValue(-1)]
    public int match_status
    {
      get { return _match_status; }
      set { _match_status = value; }
    }
    /// <summary>
    /// Follows the same repeated-element rule as PBBattleCamp.member_list: an empty list writes
    /// nothing, and each decoded tag 7 item is appended in wire order.
    /// </summary>
    private List<PBRoundTimeInfo> _round_time_list = new List<PBRoundTimeInfo>();
    [ProtoMember(7, Name = @"round_time_list", DataFormat = DataFormat.Default)]
    [XmlElement("round_time_list", Order = 7)]
    public List<PBRoundTimeInfo> round_time_list
    {
      get { return _round_time_list; }
      set { _round_time_list = value; }
    }
  
    private uint _match_end_time = default(uint);
    [XmlAttribute("match_end_time"), ProtoMember(8, IsRequired = false, Name = @"match_end_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint match_end_time
    {
      get { return _match_end_time; }
      set { _match_end_time = value; }
    }
    private uint _match_start_time = default(uint);
    [XmlAttribute("match_start_time"), ProtoMember(9, IsRequired = false, Name = @"match_start_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint match_start_time
    {
      get { return _match_start_time; }
      set { _match_start_time = value; }
    }
    /// <summary>
    /// Tags 8 to 10 come after the list only in declaration order; the wire order follows tag
    /// numbers.
    /// </summary>
    private ulong _origin_match_id = default(ulong);
    [XmlAttribute("origin_match_id"), ProtoMember(10, IsRequired = false, Name = @"origin_match_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong origin_match_id
    {
      get { return _origin_match_id; }
      set { _origin_match_id = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  //PB轮次信息
  [Serializable, ProtoContract(Name = @"PBRound"), XmlType(TypeName = "PBRound")]
  public class PBRound : IExtensible
  {
    public PBRound() {}
    
    /// <summary>
    /// round_info may be null after decoding. battle_list is not null unless it is set to null, so
    /// code that iterates battles can rely on the list but not on round_info.
    /// </summary>
    private PBRoundInfo _round_info = null;
    [XmlElement("round_info", Order = 1), ProtoMember(1, IsRequired = false, Name = @"round_info", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PBRoundInfo round_info
    {
      get { return _round_info; }
      set { _round_info = value; }
    }
    private List<PBBattle> _battle_list = new List<PBBattle>();
    [ProtoMember(2, Name = @"battle_list", DataFormat = DataFormat.Default)]
    [XmlElement("battle_list", Order = 2)]
    public List<PBBattle> battle_list
    {
      get { return _battle_list; }
      set { _battle_list = value; }
    }
    /// <summary>
    /// Works the same way as in the other classes: tags unknown to PBRound are kept here and
    /// re-emitted.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
