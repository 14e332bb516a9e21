// Protobuf contracts that the handlers and managers read (field numbers in declaration order).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ZentaRix
{
  /// <summary>
  /// One typed value. prop_value is a signed 64-bit varint, so a negative value takes ten bytes on
  /// the wire, and prop_type travels as its enum number. PBMsgClientDatabaseInit carries a list of
  /// these and PBMsgClientDatabaseUpdate carries one.
  /// </summary>
  [Serializable, ProtoContract(Name = @"ClientDatabaseProp")]
  public class ClientDatabaseProp : IExtensible
  {
    [ProtoMember(1, Name = @"prop_type", DataFormat = DataFormat.TwosComplement)] public EClientDatabasePropType prop_type { get; set; }
    [ProtoMember(2, Name = @"prop_value", DataFormat = DataFormat.TwosComplement)] public long prop_value { get; set; }
    /// <summary>
    /// protobuf-net keeps any field numbers this class does not declare in this object, so they
    /// survive when a message is decoded and encoded again. The object is created only when
    /// GetExtensionObject is called with createIfMissing true.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// The explicit interface implementation keeps this method off the class's public members;
    /// protobuf-net reaches it through IExtensible.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Only success, 1, has a name. An enum field that is never set reads as 0, which is not success.
  /// </summary>
  [ProtoContract(Name = @"CommonErrCode")]
  public enum CommonErrCode
  {
    enCommonCode_Success = 1,
  }

  /// <summary>
  /// The numbers are not contiguous, and the declaration order is not numeric order. What matters
  /// on the wire is each member's number, never its position in this list.
  /// </summary>
  [ProtoContract(Name = @"EDalrotecChatChannel")]
  public enum EDalrotecChatChannel
  {
    // chat_channel is one number space with TChatChannel: the client sends (byte)TChatChannel and ChatManager reads it back as one.
    Current = 0,
    /// <summary>
    /// The gaps between these numbers are values this enum does not name.
    /// </summary>
    Guild = 3,
    Rumor = 9,
    System = 8,
    Team = 2,
  }

  /// <summary>
  /// The only member is 0, which is also what any unset field of this type reads as.
  /// </summary>
  [ProtoContract(Name = @"EEvaOper")]
  public enum EEvaOper
  {
    OPER_POINT_DEC = 0,
  }

  /// <summary>
  /// Four modes numbered 0 to 3 with no gaps; an unset field reads as InValue.
  /// </summary>
  [ProtoContract(Name = @"EFuncModeType")]
  public enum EFuncModeType
  {
    InValue = 0,
    InterValue = 1,
    Per = 2,
    PerInterval = 3,
  }

  /// <summary>
  /// STATE_LEGACY is 0, so it is the value of an unset field of this type.
  /// </summary>
  [ProtoContract(Name = @"ELegacyState")]
  public enum ELegacyState
  {
    STATE_LEGACY = 0,
    STATE_RIGHT = 1,
  }

  /// <summary>
  /// NEED_COST is 0 and is the default, so a field that was never set reads as NEED_COST, not
  /// SUCCESS.
  /// </summary>
  [ProtoContract(Name = @"EReturnCode")]
  public enum EReturnCode
  {
    NEED_COST = 0,
    SUCCESS = 1,
  }

  /// <summary>
  /// Only success, 1, is named; an unset field reads as 0.
  /// </summary>
  [ProtoContract(Name = @"InviteTeamErrorCode")]
  public enum InviteTeamErrorCode
  {
    enInviteTeamErrorCode_Success = 1,
  }

  /// <summary>
  /// Only the hit-success value, 1, is named.
  /// </summary>
  [ProtoContract(Name = @"ItemVitaRationHit")]
  public enum ItemVitaRationHit
  {
    ItemVitaRationHitSuccess = 1,
  }

  /// <summary>
  /// Two keys, numbered 0 and 1.
  /// </summary>
  [ProtoContract(Name = @"KeyParam")]
  public enum KeyParam
  {
    EXP_SERVER_STR = 0,
    EXP_SHEET_STR = 1,
  }

  /// <summary>
  /// Only success, 1, is named; an unset field reads as 0.
  /// </summary>
  [ProtoContract(Name = @"LeaveTeamCode")]
  public enum LeaveTeamCode
  {
    enLeaveTeamCode_Success = 1,
  }

  /// <summary>
  /// Only success, 1, is named.
  /// </summary>
  [ProtoContract(Name = @"MatchAnswerErrorCode")]
  public enum MatchAnswerErrorCode
  {
    enMatchErrorCode_Success = 1,
  }

  /// <summary>
  /// AlreadyMatching is 0, so a field of this type that is never set reads as already matching
  /// rather than as entered.
  /// </summary>
  [ProtoContract(Name = @"MatchSignedUpCode")]
  public enum MatchSignedUpCode
  {
    CODE_EnterSucceed = 1,
    AlreadyMatching = 0,
  }

  /// <summary>
  /// Both fields are signed 32-bit varints. A negative score costs ten bytes on the wire.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBBattlefieldCampInfo")]
  public class PBBattlefieldCampInfo : IExtensible
  {
    [ProtoMember(1, Name = @"camp_id", DataFormat = DataFormat.TwosComplement)] public int camp_id { get; set; }
    [ProtoMember(2, Name = @"score", DataFormat = DataFormat.TwosComplement)] public int score { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// winner_camp_id is unsigned, while PBBattlefieldCampInfo.camp_id is signed, so comparing the
  /// two needs a cast. Both lists start empty, so a message with no entries reads as empty lists
  /// rather than null.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBBattlefieldEndStatInform")]
  public class PBBattlefieldEndStatInform : IExtensible
  {
    [ProtoMember(1, Name = @"winner_camp_id", DataFormat = DataFormat.TwosComplement)] public uint winner_camp_id { get; set; }
    /// <summary>
    /// Repeated sub-messages: each entry is written as its own length-delimited field 2.
    /// </summary>
    [ProtoMember(2, Name = @"stat_info")] public List<PBBattlefieldStatInfo> stat_info { get; set; } = new List<PBBattlefieldStatInfo>();
    [ProtoMember(3, Name = @"camp_info")] public List<PBBattlefieldCampInfo> camp_info { get; set; } = new List<PBBattlefieldCampInfo>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so it encodes to an empty body.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBBattlefieldMatchRequest")]
  public class PBBattlefieldMatchRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// is_cqpk is a uint, not a bool, so it is tested against zero. The counts are signed while the
  /// status and dungeon sheet are unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBBattlefieldMatchStatusResponse")]
  public class PBBattlefieldMatchStatusResponse : IExtensible
  {
    [ProtoMember(1, Name = @"match_status", DataFormat = DataFormat.TwosComplement)] public uint match_status { get; set; }
    [ProtoMember(2, Name = @"dungeon_sheet", DataFormat = DataFormat.TwosComplement)] public uint dungeon_sheet { get; set; }
    [ProtoMember(3, Name = @"is_cqpk", DataFormat = DataFormat.TwosComplement)] public uint is_cqpk { get; set; }
    [ProtoMember(4, Name = @"match_time", DataFormat = DataFormat.TwosComplement)] public int match_time { get; set; }
    [ProtoMember(5, Name = @"member_count", DataFormat = DataFormat.TwosComplement)] public int member_count { get; set; }
    [ProtoMember(6, Name = @"open_count", DataFormat = DataFormat.TwosComplement)] public int open_count { get; set; }
    [ProtoMember(7, Name = @"max_count", DataFormat = DataFormat.TwosComplement)] public int max_count { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One reward line, a sheet id and a count, both unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBBattlefieldRewardItem")]
  public class PBBattlefieldRewardItem : IExtensible
  {
    [ProtoMember(1, Name = @"sheet_id", DataFormat = DataFormat.TwosComplement)] public uint sheet_id { get; set; }
    [ProtoMember(2, Name = @"num", DataFormat = DataFormat.TwosComplement)] public uint num { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// char_id is 64-bit, unlike the 32-bit camp id. reward_item_count is a number of its own, and
  /// nothing here ties it to reward_item_list.Count.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBBattlefieldStatInfo")]
  public class PBBattlefieldStatInfo : IExtensible
  {
    [ProtoMember(1, Name = @"char_camp_id", DataFormat = DataFormat.TwosComplement)] public uint char_camp_id { get; set; }
    [ProtoMember(2, Name = @"char_name")] public string char_name { get; set; } = "";
    [ProtoMember(3, Name = @"char_kills", DataFormat = DataFormat.TwosComplement)] public uint char_kills { get; set; }
    [ProtoMember(4, Name = @"buff_floor", DataFormat = DataFormat.TwosComplement)] public uint buff_floor { get; set; }
    [ProtoMember(5, Name = @"isAFK")] public bool isAFK { get; set; }
    /// <summary>
    /// Field 6 sits between the scalar fields; the order of the numbers, not of the types, decides
    /// the layout on the wire.
    /// </summary>
    [ProtoMember(6, Name = @"reward_item_list")] public List<PBBattlefieldRewardItem> reward_item_list { get; set; } = new List<PBBattlefieldRewardItem>();
    [ProtoMember(7, Name = @"char_id", DataFormat = DataFormat.TwosComplement)] public ulong char_id { get; set; }
    [ProtoMember(8, Name = @"reward_item_count", DataFormat = DataFormat.TwosComplement)] public uint reward_item_count { get; set; }
    [ProtoMember(9, Name = @"char_score", DataFormat = DataFormat.TwosComplement)] public uint char_score { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries the same two lists as PBBattlefieldEndStatInform, with victory_score in field 1 where
  /// that class has winner_camp_id.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBBattlefieldStatInform")]
  public class PBBattlefieldStatInform : IExtensible
  {
    [ProtoMember(1, Name = @"victory_score", DataFormat = DataFormat.TwosComplement)] public uint victory_score { get; set; }
    [ProtoMember(2, Name = @"stat_info")] public List<PBBattlefieldStatInfo> stat_info { get; set; } = new List<PBBattlefieldStatInfo>();
    [ProtoMember(3, Name = @"camp_info")] public List<PBBattlefieldCampInfo> camp_info { get; set; } = new List<PBBattlefieldCampInfo>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// No fields; its arrival is the whole message.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBBeKickoutedNotice")]
  public class PBBeKickoutedNotice : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// type travels as its enum number; level is a signed int.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBBuilding")]
  public class PBBuilding : IExtensible
  {
    [ProtoMember(1, Name = @"type", DataFormat = DataFormat.TwosComplement)] public PBEGuildingBuildingType type { get; set; }
    [ProtoMember(2, Name = @"level", DataFormat = DataFormat.TwosComplement)] public int level { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Seven fields. The ids differ in sign: externId and externGWId are unsigned, while id and
  /// group_idx are signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBCamp")]
  public class PBCamp : IExtensible
  {
    [ProtoMember(1, Name = @"externId", DataFormat = DataFormat.TwosComplement)] public uint externId { get; set; }
    [ProtoMember(2, Name = @"group_idx", DataFormat = DataFormat.TwosComplement)] public int group_idx { get; set; }
    [ProtoMember(3, Name = @"name")] public string name { get; set; } = "";
    [ProtoMember(4, Name = @"level", DataFormat = DataFormat.TwosComplement)] public uint level { get; set; }
    [ProtoMember(5, Name = @"battle_score", DataFormat = DataFormat.TwosComplement)] public int battle_score { get; set; }
    [ProtoMember(6, Name = @"externGWId", DataFormat = DataFormat.TwosComplement)] public uint externGWId { get; set; }
    [ProtoMember(7, Name = @"id", DataFormat = DataFormat.TwosComplement)] public int id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// No fields of its own; any content the sender adds stays in the extension object.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBCampMember")]
  public class PBCampMember : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// award_num is signed, while award_sheet_id is unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBCoupleAward")]
  public class PBCoupleAward : IExtensible
  {
    [ProtoMember(1, Name = @"award_sheet_id", DataFormat = DataFormat.TwosComplement)] public uint award_sheet_id { get; set; }
    [ProtoMember(2, Name = @"award_num", DataFormat = DataFormat.TwosComplement)] public int award_num { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Groups the awards of one floor under floor_index; the list starts empty.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBCoupleFloorAward")]
  public class PBCoupleFloorAward : IExtensible
  {
    [ProtoMember(1, Name = @"floor_index", DataFormat = DataFormat.TwosComplement)] public uint floor_index { get; set; }
    [ProtoMember(2, Name = @"floor_award_list")] public List<PBCoupleAward> floor_award_list { get; set; } = new List<PBCoupleAward>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// wine_type is a signed int, while PBWine.type is unsigned, so passing one into the other needs
  /// a cast.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBDrinkRequest")]
  public class PBDrinkRequest : IExtensible
  {
    [ProtoMember(1, Name = @"wine_type", DataFormat = DataFormat.TwosComplement)] public int wine_type { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// increase_exp is unsigned, so it cannot carry a loss.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBDrinkeResponse")]
  public class PBDrinkeResponse : IExtensible
  {
    [ProtoMember(1, Name = @"increase_exp", DataFormat = DataFormat.TwosComplement)] public uint increase_exp { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Only the OK value, 1, is named; an unset field reads as 0.
  /// </summary>
  [ProtoContract(Name = @"PBEBuildingProc")]
  public enum PBEBuildingProc
  {
    eBuildingProc_OK = 1,
  }

  /// <summary>
  /// Single member 0, which is also the value of an unset field.
  /// </summary>
  [ProtoContract(Name = @"PBEGuildBuildingType")]
  public enum PBEGuildBuildingType
  {
    eGBT_Unknow = 0,
  }

  /// <summary>
  /// The list of wines starts empty, so a notice without wines reads as an empty list.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBEnterDrunkeryNotice")]
  public class PBEnterDrunkeryNotice : IExtensible
  {
    [ProtoMember(1, Name = @"wine")] public List<PBWine> wine { get; set; } = new List<PBWine>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The dungeon is named by a string here, not by a number.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBEnterGuildBossReport")]
  public class PBEnterGuildBossReport : IExtensible
  {
    [ProtoMember(1, Name = @"dungeon_id")] public string dungeon_id { get; set; } = "";
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields; the request is sent with an empty body.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBEnterGuildManorRequest")]
  public class PBEnterGuildManorRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// ret_code is a signed int.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBEnterGuildManorResponse")]
  public class PBEnterGuildManorResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// ERR_SUCCESS and SUCCESS are the same value, 1. Comparisons against either behave the same, but
  /// converting 1 back to a name may give either one.
  /// </summary>
  [ProtoContract(Name = @"PBErrorCode")]
  public enum PBErrorCode
  {
    ERR_SUCCESS = 1,
    SUCCESS = 1,
  }

  /// <summary>
  /// A single unsigned dataset id.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBEventWorship_Request")]
  public class PBEventWorship_Request : IExtensible
  {
    [ProtoMember(1, Name = @"worship_creature_dataset", DataFormat = DataFormat.TwosComplement)] public uint worship_creature_dataset { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// crops_name is a string and index is unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBFightTableCropsInfo")]
  public class PBFightTableCropsInfo : IExtensible
  {
    [ProtoMember(1, Name = @"crops_name")] public string crops_name { get; set; } = "";
    [ProtoMember(2, Name = @"index", DataFormat = DataFormat.TwosComplement)] public uint index { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One slot and count pair, both unsigned. PBMsgGuildStoreGrantGoodsRequest sends a list of
  /// these.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGrantGoods")]
  public class PBGrantGoods : IExtensible
  {
    [ProtoMember(1, Name = @"slot", DataFormat = DataFormat.TwosComplement)] public uint slot { get; set; }
    [ProtoMember(2, Name = @"num", DataFormat = DataFormat.TwosComplement)] public uint num { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildApplicantsRequest")]
  public class PBGuildApplicantsRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The list starts empty, so a reply with no applicants reads as an empty list.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildApplicantsResponse")]
  public class PBGuildApplicantsResponse : IExtensible
  {
    [ProtoMember(1, Name = @"applicants")] public List<PBGuildApplicant> applicants { get; set; } = new List<PBGuildApplicant>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two lists of 64-bit character ids. protobuf-net writes them unpacked, since IsPacked is not
  /// set, so each id carries its own tag.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildApplyConfirmRequest")]
  public class PBGuildApplyConfirmRequest : IExtensible
  {
    [ProtoMember(1, Name = @"agreed_char_id", DataFormat = DataFormat.TwosComplement)] public List<ulong> agreed_char_id { get; set; } = new List<ulong>();
    [ProtoMember(2, Name = @"refused_char_id", DataFormat = DataFormat.TwosComplement)] public List<ulong> refused_char_id { get; set; } = new List<ulong>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// my_guild_info is a nested message with no initializer, so it is null when the reply leaves it
  /// out.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildApplyConfirmResponse")]
  public class PBGuildApplyConfirmResponse : IExtensible
  {
    [ProtoMember(1, Name = @"applicants")] public List<PBGuildApplicant> applicants { get; set; } = new List<PBGuildApplicant>();
    [ProtoMember(2, Name = @"my_guild_info")] public PBGuildSummary my_guild_info { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The guild id is 64-bit here.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildApplyJoinRequest")]
  public class PBGuildApplyJoinRequest : IExtensible
  {
    [ProtoMember(1, Name = @"guild_id", DataFormat = DataFormat.TwosComplement)] public ulong guild_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// battle_score is signed, while both ranks are unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildBattle")]
  public class PBGuildBattle : IExtensible
  {
    [ProtoMember(1, Name = @"level_rank", DataFormat = DataFormat.TwosComplement)] public uint level_rank { get; set; }
    [ProtoMember(2, Name = @"battle_score", DataFormat = DataFormat.TwosComplement)] public int battle_score { get; set; }
    [ProtoMember(3, Name = @"battle_rank", DataFormat = DataFormat.TwosComplement)] public uint battle_rank { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// award is null when absent. do_bless and ret_code are signed ints.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildBlessResponse")]
  public class PBGuildBlessResponse : IExtensible
  {
    [ProtoMember(1, Name = @"do_bless", DataFormat = DataFormat.TwosComplement)] public int do_bless { get; set; }
    [ProtoMember(2, Name = @"award")] public PBGBlessAward award { get; set; }
    [ProtoMember(3, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A list of boss entries; it starts empty.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildBoss")]
  public class PBGuildBoss : IExtensible
  {
    [ProtoMember(1, Name = @"info")] public List<PBGuildBossInfo> info { get; set; } = new List<PBGuildBossInfo>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildBossDamageNotice")]
  public class PBGuildBossDamageNotice : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Names the dungeon by string, as PBEnterGuildBossReport does.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildBossEndNotice")]
  public class PBGuildBossEndNotice : IExtensible
  {
    [ProtoMember(1, Name = @"dungeon_id")] public string dungeon_id { get; set; } = "";
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// dungeon_sheet is a string, not a numeric sheet id. open_count is signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildBossInfo")]
  public class PBGuildBossInfo : IExtensible
  {
    [ProtoMember(1, Name = @"dungeon_sheet")] public string dungeon_sheet { get; set; } = "";
    [ProtoMember(2, Name = @"boss_status", DataFormat = DataFormat.TwosComplement)] public PBEGuildBossStatus boss_status { get; set; }
    [ProtoMember(3, Name = @"open_count", DataFormat = DataFormat.TwosComplement)] public int open_count { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// building_task is null when absent, while both lists start empty. due_time is signed, while
  /// banquet_end_time is unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildBuilding")]
  public class PBGuildBuilding : IExtensible
  {
    [ProtoMember(1, Name = @"buildings")] public List<PBBuilding> buildings { get; set; } = new List<PBBuilding>();
    [ProtoMember(2, Name = @"building_task")] public PBGuildBuildingTask building_task { get; set; }
    [ProtoMember(3, Name = @"due_time", DataFormat = DataFormat.TwosComplement)] public int due_time { get; set; }
    [ProtoMember(4, Name = @"finish_task_count", DataFormat = DataFormat.TwosComplement)] public int finish_task_count { get; set; }
    [ProtoMember(5, Name = @"publish_count", DataFormat = DataFormat.TwosComplement)] public int publish_count { get; set; }
    [ProtoMember(6, Name = @"banquet_end_time", DataFormat = DataFormat.TwosComplement)] public uint banquet_end_time { get; set; }
    [ProtoMember(7, Name = @"open_banquet_count", DataFormat = DataFormat.TwosComplement)] public uint open_banquet_count { get; set; }
    /// <summary>
    /// Field 8 is a list of PBSkillStudy entries, one per studied skill.
    /// </summary>
    [ProtoMember(8, Name = @"skill_tower_level")] public List<PBSkillStudy> skill_tower_level { get; set; } = new List<PBSkillStudy>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The task's type travels as its enum number.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildBuildingTask")]
  public class PBGuildBuildingTask : IExtensible
  {
    [ProtoMember(1, Name = @"type", DataFormat = DataFormat.TwosComplement)] public PBEGuildBuildingType type { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The guild id is 64-bit.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildCancelApplyRequest")]
  public class PBGuildCancelApplyRequest : IExtensible
  {
    [ProtoMember(1, Name = @"guild_id", DataFormat = DataFormat.TwosComplement)] public ulong guild_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// guild_info is a nested summary and is null unless it is set before sending.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildCreateRequest")]
  public class PBGuildCreateRequest : IExtensible
  {
    [ProtoMember(1, Name = @"cost_type", DataFormat = DataFormat.TwosComplement)] public PBCurrencyType cost_type { get; set; }
    [ProtoMember(2, Name = @"guild_info")] public PBGuildSummary guild_info { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// guild_info is null when absent.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildCreateResponse")]
  public class PBGuildCreateResponse : IExtensible
  {
    [ProtoMember(1, Name = @"guild_info")] public PBGuildSummary guild_info { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so each record's content is reachable only through its extension object.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildDailyRecord")]
  public class PBGuildDailyRecord : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Code that reads these records through this class sees only how many there are; their fields
  /// stay in each element's extension object.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildDailyRecordMore")]
  public class PBGuildDailyRecordMore : IExtensible
  {
    [ProtoMember(1, Name = @"records")] public List<PBGuildDailyRecord> records { get; set; } = new List<PBGuildDailyRecord>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The guild id is 64-bit.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildDetailRequest")]
  public class PBGuildDetailRequest : IExtensible
  {
    [ProtoMember(1, Name = @"guild_id", DataFormat = DataFormat.TwosComplement)] public ulong guild_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// guild_info is null when absent.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildDetailResponse")]
  public class PBGuildDetailResponse : IExtensible
  {
    [ProtoMember(1, Name = @"guild_info")] public PBGuildSummary guild_info { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// type travels as its enum number; count is signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildDonateRequest")]
  public class PBGuildDonateRequest : IExtensible
  {
    [ProtoMember(1, Name = @"type", DataFormat = DataFormat.TwosComplement)] public PBEGuildDonateType type { get; set; }
    [ProtoMember(2, Name = @"count", DataFormat = DataFormat.TwosComplement)] public int count { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// my_info is null when absent. guild_money and history_money are signed ints.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildDonateResponse")]
  public class PBGuildDonateResponse : IExtensible
  {
    [ProtoMember(1, Name = @"my_info")] public PBGuildMember my_info { get; set; }
    [ProtoMember(2, Name = @"guild_money", DataFormat = DataFormat.TwosComplement)] public int guild_money { get; set; }
    [ProtoMember(3, Name = @"history_money", DataFormat = DataFormat.TwosComplement)] public int history_money { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// guild_id and my_char_id are 32-bit here, while requests such as PBGuildApplyJoinRequest carry
  /// guild ids as ulong.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildIdInform")]
  public class PBGuildIdInform : IExtensible
  {
    [ProtoMember(1, Name = @"guild_info")] public PBGuildSummary guild_info { get; set; }
    [ProtoMember(2, Name = @"my_char_id", DataFormat = DataFormat.TwosComplement)] public uint my_char_id { get; set; }
    [ProtoMember(3, Name = @"guild_id", DataFormat = DataFormat.TwosComplement)] public uint guild_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// guild_id is 32-bit; both names are strings that default to empty.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildInviteNotice")]
  public class PBGuildInviteNotice : IExtensible
  {
    [ProtoMember(1, Name = @"guild_id", DataFormat = DataFormat.TwosComplement)] public uint guild_id { get; set; }
    [ProtoMember(2, Name = @"player_name")] public string player_name { get; set; } = "";
    [ProtoMember(3, Name = @"guild_name")] public string guild_name { get; set; } = "";
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The invited character is named by a 64-bit id.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildInviteRequest")]
  public class PBGuildInviteRequest : IExtensible
  {
    [ProtoMember(1, Name = @"char_id", DataFormat = DataFormat.TwosComplement)] public ulong char_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single signed result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildInviteResponse")]
  public class PBGuildInviteResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Several characters can be named in one request; the list of 64-bit ids starts empty.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildKickoutRequest")]
  public class PBGuildKickoutRequest : IExtensible
  {
    [ProtoMember(1, Name = @"char_id", DataFormat = DataFormat.TwosComplement)] public List<ulong> char_id { get; set; } = new List<ulong>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The new leader is named by a 64-bit id.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildLeaderChangeRequest")]
  public class PBGuildLeaderChangeRequest : IExtensible
  {
    [ProtoMember(1, Name = @"new_leader_id", DataFormat = DataFormat.TwosComplement)] public ulong new_leader_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both members are nested messages and are null when absent.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildLeaderChangeResponse")]
  public class PBGuildLeaderChangeResponse : IExtensible
  {
    [ProtoMember(1, Name = @"my_info")] public PBGuildMember my_info { get; set; }
    [ProtoMember(2, Name = @"new_leader")] public PBGuildMember new_leader { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildManor")]
  public class PBGuildManor : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The request carries a list of PBGuildMember entries.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildMemberModifyRequest")]
  public class PBGuildMemberModifyRequest : IExtensible
  {
    [ProtoMember(1, Name = @"guild_member")] public List<PBGuildMember> guild_member { get; set; } = new List<PBGuildMember>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The reply carries a list shaped like the request's.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildMemberModifyResponse")]
  public class PBGuildMemberModifyResponse : IExtensible
  {
    [ProtoMember(1, Name = @"guild_member")] public List<PBGuildMember> guild_member { get; set; } = new List<PBGuildMember>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One post is applied to every id in member_char_id.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildMemberPostChangeRequest")]
  public class PBGuildMemberPostChangeRequest : IExtensible
  {
    [ProtoMember(1, Name = @"member_char_id", DataFormat = DataFormat.TwosComplement)] public List<ulong> member_char_id { get; set; } = new List<ulong>();
    [ProtoMember(2, Name = @"post", DataFormat = DataFormat.TwosComplement)] public PBEGuildMemberPost post { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// guild_info is null unless it is set before sending.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildModifyRequest")]
  public class PBGuildModifyRequest : IExtensible
  {
    [ProtoMember(1, Name = @"guild_info")] public PBGuildSummary guild_info { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// guild_info is null when absent.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildModifyResponse")]
  public class PBGuildModifyResponse : IExtensible
  {
    [ProtoMember(1, Name = @"guild_info")] public PBGuildSummary guild_info { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Guild post limits. Posts ranked at or past eGuildPostLimitNum (normal members and below) may not bid for a manor.
  /// </summary>
  public static class PBGuildPos
  {
    /// <summary>
    /// A const enum value is copied into every caller when they compile, so changing it takes
    /// effect only where the calling code is rebuilt.
    /// </summary>
    public const PBEGuildMemberPost eGuildPostLimitNum = PBEGuildMemberPost.eGMP_Normal;
  }

  /// <summary>
  /// new_applied_guild_id is a list of 32-bit ids; my_guild is null when absent.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildQuickJoinResponse")]
  public class PBGuildQuickJoinResponse : IExtensible
  {
    [ProtoMember(1, Name = @"new_applied_guild_id", DataFormat = DataFormat.TwosComplement)] public List<uint> new_applied_guild_id { get; set; } = new List<uint>();
    [ProtoMember(2, Name = @"my_guild")] public PBGuildSummary my_guild { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single text field that defaults to empty.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildRecruitAdRequest")]
  public class PBGuildRecruitAdRequest : IExtensible
  {
    [ProtoMember(1, Name = @"description")] public string description { get; set; } = "";
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single member 0, which is the value of an unset field.
  /// </summary>
  [ProtoContract(Name = @"PBGuildResultType")]
  public enum PBGuildResultType
  {
    enGuildNotExist = 0,
  }

  /// <summary>
  /// guild_id is 64-bit and reads 0 when unset; same_city is a bool.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildSearchRequest")]
  public class PBGuildSearchRequest : IExtensible
  {
    [ProtoMember(1, Name = @"guild_id", DataFormat = DataFormat.TwosComplement)] public ulong guild_id { get; set; }
    [ProtoMember(2, Name = @"same_city")] public bool same_city { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The reply carries back the PBGuildSearchRequest it answers in field 2. applied_guild_id holds
  /// 32-bit ids, while that request's guild_id is 64-bit.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBGuildSearchResponse")]
  public class PBGuildSearchResponse : IExtensible
  {
    [ProtoMember(1, Name = @"guild_list")] public List<PBGuildSummary> guild_list { get; set; } = new List<PBGuildSummary>();
    [ProtoMember(2, Name = @"request")] public PBGuildSearchRequest request { get; set; }
    [ProtoMember(3, Name = @"applied_guild_id", DataFormat = DataFormat.TwosComplement)] public List<uint> applied_guild_id { get; set; } = new List<uint>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// No is 0, so an unset field reads as no auto-follow.
  /// </summary>
  [ProtoContract(Name = @"PBIsAutoFollow")]
  public enum PBIsAutoFollow
  {
    enPBIsAutoFollow_AutoNo = 0,
    enPBIsAutoFollow_AutoYes = 1,
  }

  /// <summary>
  /// Mount is 0, so an unset field of this type reads as mounted.
  /// </summary>
  [ProtoContract(Name = @"PBIsMountType")]
  public enum PBIsMountType
  {
    enPBIsMountType_Mount = 0,
    enPBIsMountType_NotMount = 1,
  }

  /// <summary>
  /// Running is 0, so an unset field reads as running.
  /// </summary>
  [ProtoContract(Name = @"PBIsRun")]
  public enum PBIsRun
  {
    enPBIsRun_Running = 0,
    enPBIsRun_Walking = 1,
  }

  /// <summary>
  /// Holds a list of typeItem entries plus two strings that default to empty.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBItemCfg")]
  public class PBItemCfg : IExtensible
  {
    [ProtoMember(1, Name = @"typeItem")] public List<PBItemCfgTypeItem> typeItem { get; set; } = new List<PBItemCfgTypeItem>();
    [ProtoMember(2, Name = @"name")] public string name { get; set; } = "";
    [ProtoMember(3, Name = @"showsheetname")] public string showsheetname { get; set; } = "";
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single signed sitetype.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBItemCfgTypeItem")]
  public class PBItemCfgTypeItem : IExtensible
  {
    [ProtoMember(1, Name = @"sitetype", DataFormat = DataFormat.TwosComplement)] public int sitetype { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The numbers follow the alphabetical order of the names. Putting a new slot in that order would
  /// shift the numbers after it, and with them what existing values mean on the wire.
  /// </summary>
  [ProtoContract(Name = @"PBItemSlot")]
  public enum PBItemSlot
  {
    ITEM_SLOT_CHEST = 0,
    ITEM_SLOT_FEET = 1,
    ITEM_SLOT_FINGER_L = 2,
    ITEM_SLOT_HANDS = 3,
    ITEM_SLOT_HELMET = 4,
    ITEM_SLOT_LEGS = 5,
    ITEM_SLOT_NECKLACE = 6,
    ITEM_SLOT_OFF_WEAPON = 7,
    ITEM_SLOT_WEAPON_PRIMARY = 8,
    ITEM_SLOT_WRIST_R = 9,
  }

  /// <summary>
  /// Both fields are unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBJoinActivity_Request")]
  public class PBJoinActivity_Request : IExtensible
  {
    [ProtoMember(1, Name = @"sheetId", DataFormat = DataFormat.TwosComplement)] public uint sheetId { get; set; }
    [ProtoMember(2, Name = @"arg1", DataFormat = DataFormat.TwosComplement)] public uint arg1 { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBLeaveDrunkeryNotice")]
  public class PBLeaveDrunkeryNotice : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// magic_pet_id is signed; effect_name is a string.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMagicPetApplyRequest")]
  public class PBMagicPetApplyRequest : IExtensible
  {
    [ProtoMember(1, Name = @"magic_pet_id", DataFormat = DataFormat.TwosComplement)] public int magic_pet_id { get; set; }
    [ProtoMember(2, Name = @"effect_name")] public string effect_name { get; set; } = "";
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The gift fields mirror the request's id and effect name, plus a signed ret_code.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMagicPetApplyResponse")]
  public class PBMagicPetApplyResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    [ProtoMember(2, Name = @"gift_magic_pet_id", DataFormat = DataFormat.TwosComplement)] public int gift_magic_pet_id { get; set; }
    [ProtoMember(3, Name = @"gift_effect_name")] public string gift_effect_name { get; set; } = "";
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Three lists, each starting empty.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMagicPetCfg")]
  public class PBMagicPetCfg : IExtensible
  {
    [ProtoMember(1, Name = @"formation_page")] public List<PBMagicPetFormationPage> formation_page { get; set; } = new List<PBMagicPetFormationPage>();
    [ProtoMember(2, Name = @"idpairs")] public List<PBMagicPetIdPair> idpairs { get; set; } = new List<PBMagicPetIdPair>();
    [ProtoMember(3, Name = @"idgift")] public List<PBMagicPetIdGift> idgift { get; set; } = new List<PBMagicPetIdGift>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Twenty-two fields. Numbers 16 to 22 take a two-byte tag on the wire, while 1 to 15 take one
  /// byte. The level-up and pro costs name their item by string, but starup_cost_item is a uint.
  /// skill_list is a nested message and is null when absent, unlike the lists, which start empty.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMagicPetItem")]
  public class PBMagicPetItem : IExtensible
  {
    [ProtoMember(1, Name = @"sheet_name")] public string sheet_name { get; set; } = "";
    [ProtoMember(2, Name = @"battle_score", DataFormat = DataFormat.TwosComplement)] public int battle_score { get; set; }
    [ProtoMember(3, Name = @"star_level", DataFormat = DataFormat.TwosComplement)] public uint star_level { get; set; }
    [ProtoMember(4, Name = @"cur_level", DataFormat = DataFormat.TwosComplement)] public uint cur_level { get; set; }
    [ProtoMember(5, Name = @"max_exp", DataFormat = DataFormat.TwosComplement)] public uint max_exp { get; set; }
    [ProtoMember(6, Name = @"cur_exp", DataFormat = DataFormat.TwosComplement)] public uint cur_exp { get; set; }
    [ProtoMember(7, Name = @"skill_slot_list")] public List<PBMagicPetSkillSlot> skill_slot_list { get; set; } = new List<PBMagicPetSkillSlot>();
    [ProtoMember(8, Name = @"pro_list")] public List<PBMagicPetProItem> pro_list { get; set; } = new List<PBMagicPetProItem>();
    [ProtoMember(9, Name = @"is_unlock")] public bool is_unlock { get; set; }
    [ProtoMember(10, Name = @"id", DataFormat = DataFormat.TwosComplement)] public int id { get; set; }
    [ProtoMember(11, Name = @"levelup_cost_item")] public string levelup_cost_item { get; set; } = "";
    [ProtoMember(12, Name = @"levelup_cost_num", DataFormat = DataFormat.TwosComplement)] public int levelup_cost_num { get; set; }
    [ProtoMember(13, Name = @"levelup_score_limit", DataFormat = DataFormat.TwosComplement)] public uint levelup_score_limit { get; set; }
    [ProtoMember(14, Name = @"pro_cost_item")] public string pro_cost_item { get; set; } = "";
    [ProtoMember(15, Name = @"pro_cost_num", DataFormat = DataFormat.TwosComplement)] public int pro_cost_num { get; set; }
    [ProtoMember(16, Name = @"starup_cost_item", DataFormat = DataFormat.TwosComplement)] public uint starup_cost_item { get; set; }
    [ProtoMember(17, Name = @"starup_cost_num", DataFormat = DataFormat.TwosComplement)] public uint starup_cost_num { get; set; }
    /// <summary>
    /// A single nested PBMagicPetSkillList, holding separate generic and talent lists.
    /// </summary>
    [ProtoMember(18, Name = @"skill_list")] public PBMagicPetSkillList skill_list { get; set; }
    [ProtoMember(19, Name = @"gift_level", DataFormat = DataFormat.TwosComplement)] public int gift_level { get; set; }
    [ProtoMember(20, Name = @"gift_battle_score", DataFormat = DataFormat.TwosComplement)] public uint gift_battle_score { get; set; }
    [ProtoMember(21, Name = @"gift_exp", DataFormat = DataFormat.TwosComplement)] public int gift_exp { get; set; }
    [ProtoMember(22, Name = @"extra_pro_list")] public List<PBMagicPetProItem> extra_pro_list { get; set; } = new List<PBMagicPetProItem>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Three signed ints; value and max may be negative.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMagicPetProItem")]
  public class PBMagicPetProItem : IExtensible
  {
    [ProtoMember(1, Name = @"func_type", DataFormat = DataFormat.TwosComplement)] public int func_type { get; set; }
    [ProtoMember(2, Name = @"value", DataFormat = DataFormat.TwosComplement)] public int value { get; set; }
    [ProtoMember(3, Name = @"max", DataFormat = DataFormat.TwosComplement)] public int max { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// is_unlock is a bool here.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMagicPetSkillItem")]
  public class PBMagicPetSkillItem : IExtensible
  {
    [ProtoMember(1, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)] public int skill_id { get; set; }
    [ProtoMember(2, Name = @"is_unlock")] public bool is_unlock { get; set; }
    [ProtoMember(3, Name = @"unlock_star", DataFormat = DataFormat.TwosComplement)] public int unlock_star { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two lists of PBMagicPetSkillItem, both starting empty.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMagicPetSkillList")]
  public class PBMagicPetSkillList : IExtensible
  {
    [ProtoMember(1, Name = @"generic_skill_list")] public List<PBMagicPetSkillItem> generic_skill_list { get; set; } = new List<PBMagicPetSkillItem>();
    [ProtoMember(2, Name = @"talent_skill_list")] public List<PBMagicPetSkillItem> talent_skill_list { get; set; } = new List<PBMagicPetSkillItem>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// is_unlock is an int here, unlike the bool of the same name in PBMagicPetItem, so it is tested
  /// against zero.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMagicPetSkillSlot")]
  public class PBMagicPetSkillSlot : IExtensible
  {
    [ProtoMember(1, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)] public int skill_id { get; set; }
    [ProtoMember(2, Name = @"slot_level", DataFormat = DataFormat.TwosComplement)] public int slot_level { get; set; }
    [ProtoMember(3, Name = @"next_level", DataFormat = DataFormat.TwosComplement)] public int next_level { get; set; }
    [ProtoMember(4, Name = @"is_unlock", DataFormat = DataFormat.TwosComplement)] public int is_unlock { get; set; }
    [ProtoMember(5, Name = @"cost_list")] public List<PBMagicPetSkillSlotCost> cost_list { get; set; } = new List<PBMagicPetSkillSlotCost>();
    [ProtoMember(6, Name = @"unlock_star", DataFormat = DataFormat.TwosComplement)] public int unlock_star { get; set; }
    [ProtoMember(7, Name = @"prop_list")] public List<PBMagicPetSkillSlotProp> prop_list { get; set; } = new List<PBMagicPetSkillSlotProp>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The cost item is named by string, and the count is signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMagicPetSkillSlotCost")]
  public class PBMagicPetSkillSlotCost : IExtensible
  {
    [ProtoMember(1, Name = @"CostItem")] public string CostItem { get; set; } = "";
    [ProtoMember(2, Name = @"CostNum", DataFormat = DataFormat.TwosComplement)] public int CostNum { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// All three fields are unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMagicPetSkillSlotProp")]
  public class PBMagicPetSkillSlotProp : IExtensible
  {
    [ProtoMember(1, Name = @"func_type", DataFormat = DataFormat.TwosComplement)] public uint func_type { get; set; }
    [ProtoMember(2, Name = @"nextvalue", DataFormat = DataFormat.TwosComplement)] public uint nextvalue { get; set; }
    [ProtoMember(3, Name = @"value", DataFormat = DataFormat.TwosComplement)] public uint value { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// is_unlock is a bool here; slot_id and magic_pet_id are signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMagicPetTeam")]
  public class PBMagicPetTeam : IExtensible
  {
    [ProtoMember(1, Name = @"is_unlock")] public bool is_unlock { get; set; }
    [ProtoMember(2, Name = @"slot_id", DataFormat = DataFormat.TwosComplement)] public int slot_id { get; set; }
    [ProtoMember(3, Name = @"magic_pet_id", DataFormat = DataFormat.TwosComplement)] public int magic_pet_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The team list starts empty.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMagicPetTeamPage")]
  public class PBMagicPetTeamPage : IExtensible
  {
    [ProtoMember(1, Name = @"team_list")] public List<PBMagicPetTeam> team_list { get; set; } = new List<PBMagicPetTeam>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// flag is signed while count is unsigned; the pet is named both by sheet_name and by
  /// magic_pet_id.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMagicPetUpOrBreakRequest")]
  public class PBMagicPetUpOrBreakRequest : IExtensible
  {
    [ProtoMember(1, Name = @"flag", DataFormat = DataFormat.TwosComplement)] public int flag { get; set; }
    [ProtoMember(2, Name = @"count", DataFormat = DataFormat.TwosComplement)] public uint count { get; set; }
    [ProtoMember(3, Name = @"sheet_name")] public string sheet_name { get; set; } = "";
    [ProtoMember(4, Name = @"magic_pet_id", DataFormat = DataFormat.TwosComplement)] public int magic_pet_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// magic_pet is null when absent.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMagicPetUpOrBreakResponse")]
  public class PBMagicPetUpOrBreakResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    [ProtoMember(2, Name = @"magic_pet")] public PBMagicPetItem magic_pet { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// op_type and change_type are unsigned while ret_code is signed. mail_list starts empty.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMailResponse")]
  public class PBMailResponse : IExtensible
  {
    [ProtoMember(1, Name = @"op_type", DataFormat = DataFormat.TwosComplement)] public uint op_type { get; set; }
    [ProtoMember(2, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    [ProtoMember(3, Name = @"change_type", DataFormat = DataFormat.TwosComplement)] public uint change_type { get; set; }
    [ProtoMember(4, Name = @"mail_list")] public List<PBMail> mail_list { get; set; } = new List<PBMail>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single signed type.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMakeWineRequest")]
  public class PBMakeWineRequest : IExtensible
  {
    [ProtoMember(1, Name = @"type", DataFormat = DataFormat.TwosComplement)] public int type { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// wine is null when absent; left_time is signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMakeWineResponse")]
  public class PBMakeWineResponse : IExtensible
  {
    [ProtoMember(1, Name = @"left_time", DataFormat = DataFormat.TwosComplement)] public int left_time { get; set; }
    [ProtoMember(2, Name = @"wine")] public PBWine wine { get; set; }
    [ProtoMember(3, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single unsigned dataset id.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBManorWorship_Request")]
  public class PBManorWorship_Request : IExtensible
  {
    [ProtoMember(1, Name = @"creature_dataset", DataFormat = DataFormat.TwosComplement)] public uint creature_dataset { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single signed result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBManorWorship_Response")]
  public class PBManorWorship_Response : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// march_type travels as its enum number.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMarriageMarchReadyRequest")]
  public class PBMarriageMarchReadyRequest : IExtensible
  {
    [ProtoMember(1, Name = @"march_type", DataFormat = DataFormat.TwosComplement)] public PBMarriageMarchType march_type { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// money_list is null when absent; march_type is carried back in field 3.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMarriageMarchReadyResponse")]
  public class PBMarriageMarchReadyResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    [ProtoMember(2, Name = @"money_list")] public PBCostInfoList money_list { get; set; }
    [ProtoMember(3, Name = @"march_type", DataFormat = DataFormat.TwosComplement)] public PBMarriageMarchType march_type { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single signed result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMarriageMarchResponse")]
  public class PBMarriageMarchResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single signed result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMatchPVP_Response")]
  public class PBMatchPVP_Response : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps one PBMemberSync, which is null when absent.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMemberReward")]
  public class PBMemberReward : IExtensible
  {
    [ProtoMember(1, Name = @"member")] public PBMemberSync member { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Three unsigned ids and scores, with camp_id signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMemberSync")]
  public class PBMemberSync : IExtensible
  {
    [ProtoMember(1, Name = @"name")] public string name { get; set; } = "";
    [ProtoMember(2, Name = @"player_id", DataFormat = DataFormat.TwosComplement)] public uint player_id { get; set; }
    [ProtoMember(3, Name = @"role_id", DataFormat = DataFormat.TwosComplement)] public uint role_id { get; set; }
    [ProtoMember(4, Name = @"camp_id", DataFormat = DataFormat.TwosComplement)] public int camp_id { get; set; }
    [ProtoMember(5, Name = @"area_score", DataFormat = DataFormat.TwosComplement)] public uint area_score { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// cinema_order travels as its enum number next to a free-form order string.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgActivateHappyEncountNotice")]
  public class PBMsgActivateHappyEncountNotice : IExtensible
  {
    [ProtoMember(1, Name = @"sheet_id", DataFormat = DataFormat.TwosComplement)] public uint sheet_id { get; set; }
    [ProtoMember(2, Name = @"cinema_order", DataFormat = DataFormat.TwosComplement)] public ECinemaOrder cinema_order { get; set; }
    [ProtoMember(3, Name = @"order")] public string order { get; set; } = "";
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// activity_entries is a single unsigned number, not a list.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgActivityEntryInfoNotice")]
  public class PBMsgActivityEntryInfoNotice : IExtensible
  {
    [ProtoMember(1, Name = @"activity_entries", DataFormat = DataFormat.TwosComplement)] public uint activity_entries { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// item_slot is signed; new_name defaults to empty.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgCharNameChangeRequest")]
  public class PBMsgCharNameChangeRequest : IExtensible
  {
    [ProtoMember(1, Name = @"item_slot", DataFormat = DataFormat.TwosComplement)] public int item_slot { get; set; }
    [ProtoMember(2, Name = @"new_name")] public string new_name { get; set; } = "";
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The result is named result_code here rather than ret_code.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgCharNameChangeResponse")]
  public class PBMsgCharNameChangeResponse : IExtensible
  {
    [ProtoMember(1, Name = @"result_code", DataFormat = DataFormat.TwosComplement)] public int result_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgCharSummary")]
  public class PBMsgCharSummary : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The props list starts empty.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgClientDatabaseInit")]
  public class PBMsgClientDatabaseInit : IExtensible
  {
    [ProtoMember(1, Name = @"props")] public List<ClientDatabaseProp> props { get; set; } = new List<ClientDatabaseProp>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// prop is null when absent.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgClientDatabaseUpdate")]
  public class PBMsgClientDatabaseUpdate : IExtensible
  {
    [ProtoMember(1, Name = @"prop")] public ClientDatabaseProp prop { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both slots are nested PBMsgSlot messages and are null unless they are set.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgCombineInfoRequest")]
  public class PBMsgCombineInfoRequest : IExtensible
  {
    [ProtoMember(1, Name = @"designer_slot")] public PBMsgSlot designer_slot { get; set; }
    [ProtoMember(2, Name = @"legacy_slot")] public PBMsgSlot legacy_slot { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single signed result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgCombineInfoResponse")]
  public class PBMsgCombineInfoResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Adds two bools and a signed legacy_state to the two slots of PBMsgCombineInfoRequest.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgCombineRequest")]
  public class PBMsgCombineRequest : IExtensible
  {
    [ProtoMember(1, Name = @"designer_slot")] public PBMsgSlot designer_slot { get; set; }
    [ProtoMember(2, Name = @"legacy_slot")] public PBMsgSlot legacy_slot { get; set; }
    [ProtoMember(3, Name = @"is_bind")] public bool is_bind { get; set; }
    [ProtoMember(4, Name = @"is_cost")] public bool is_cost { get; set; }
    [ProtoMember(5, Name = @"legacy_state", DataFormat = DataFormat.TwosComplement)] public int legacy_state { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// id is signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgDailyRetroactiveRequest")]
  public class PBMsgDailyRetroactiveRequest : IExtensible
  {
    [ProtoMember(1, Name = @"id", DataFormat = DataFormat.TwosComplement)] public int id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// state is unsigned while id is signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgDailyRetroactiveResponse")]
  public class PBMsgDailyRetroactiveResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    [ProtoMember(2, Name = @"id", DataFormat = DataFormat.TwosComplement)] public int id { get; set; }
    [ProtoMember(3, Name = @"state", DataFormat = DataFormat.TwosComplement)] public uint state { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// id is unsigned here, while the matching response's id is signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgDailySignRewardRequest")]
  public class PBMsgDailySignRewardRequest : IExtensible
  {
    [ProtoMember(1, Name = @"id", DataFormat = DataFormat.TwosComplement)] public uint id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// state is a uint; reading it as enSignState takes a cast.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgDailySignRewardResponse")]
  public class PBMsgDailySignRewardResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    [ProtoMember(2, Name = @"id", DataFormat = DataFormat.TwosComplement)] public int id { get; set; }
    [ProtoMember(3, Name = @"state", DataFormat = DataFormat.TwosComplement)] public uint state { get; set; }
    /// <summary>State of a sign-in day, as WelfareManager reads it (same members as ZentaRix.enSignState).</summary>
    public enum enSignState
    {
      enSignState_Unknown = 0,
      enSignState_NotGet = 1,
      enSignState_VipNotGet = 2,
      enSignState_Over = 3,
      enSignState_VipGet = 4,
      enSignState_ReSign = 5,
      enSignState_Pass = 6,
      enSignState_Todo = 7,
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// id is unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgDailySignVipRewardRequest")]
  public class PBMsgDailySignVipRewardRequest : IExtensible
  {
    [ProtoMember(1, Name = @"id", DataFormat = DataFormat.TwosComplement)] public uint id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same three fields as PBMsgDailySignRewardResponse, but without a nested enum.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgDailySignVipRewardResponse")]
  public class PBMsgDailySignVipRewardResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    [ProtoMember(2, Name = @"id", DataFormat = DataFormat.TwosComplement)] public int id { get; set; }
    [ProtoMember(3, Name = @"state", DataFormat = DataFormat.TwosComplement)] public uint state { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgDisbandedCropsRequest")]
  public class PBMsgDisbandedCropsRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single signed result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgDisbandedCropsResponse")]
  public class PBMsgDisbandedCropsResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single unsigned region sheet id.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgDungeonGetRegionChestResponse")]
  public class PBMsgDungeonGetRegionChestResponse : IExtensible
  {
    [ProtoMember(1, Name = @"region_sheet_id", DataFormat = DataFormat.TwosComplement)] public uint region_sheet_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Adds chest_index to the region id of PBMsgDungeonGetRegionChestResponse.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgDungeonGetRoadChestResponse")]
  public class PBMsgDungeonGetRoadChestResponse : IExtensible
  {
    [ProtoMember(1, Name = @"region_sheet_id", DataFormat = DataFormat.TwosComplement)] public uint region_sheet_id { get; set; }
    [ProtoMember(2, Name = @"chest_index", DataFormat = DataFormat.TwosComplement)] public uint chest_index { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single unsigned sheet id.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgDungeonListBuyEnterTimesRequest")]
  public class PBMsgDungeonListBuyEnterTimesRequest : IExtensible
  {
    [ProtoMember(1, Name = @"sheet_id", DataFormat = DataFormat.TwosComplement)] public uint sheet_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// price is unsigned while ret_code is signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgDungeonListBuyEnterTimesResponse")]
  public class PBMsgDungeonListBuyEnterTimesResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    [ProtoMember(2, Name = @"price", DataFormat = DataFormat.TwosComplement)] public uint price { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// item_slot is null unless it is set; ech_type is signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgEchOneRequest")]
  public class PBMsgEchOneRequest : IExtensible
  {
    [ProtoMember(1, Name = @"item_slot")] public PBMsgSlot item_slot { get; set; }
    [ProtoMember(2, Name = @"ech_type", DataFormat = DataFormat.TwosComplement)] public int ech_type { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgExcutingHappyEncountRequest")]
  public class PBMsgExcutingHappyEncountRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both fields are signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgExternBagRequest")]
  public class PBMsgExternBagRequest : IExtensible
  {
    [ProtoMember(1, Name = @"dest_slot", DataFormat = DataFormat.TwosComplement)] public int dest_slot { get; set; }
    [ProtoMember(2, Name = @"bag_type", DataFormat = DataFormat.TwosComplement)] public int bag_type { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two slots that are null unless set, plus a bool.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgFashionAdvanceRequest")]
  public class PBMsgFashionAdvanceRequest : IExtensible
  {
    [ProtoMember(1, Name = @"mainSlot")] public PBMsgSlot mainSlot { get; set; }
    [ProtoMember(2, Name = @"viceSlot")] public PBMsgSlot viceSlot { get; set; }
    [ProtoMember(3, Name = @"legacy_prop")] public bool legacy_prop { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single signed result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgFashionAdvanceResponse")]
  public class PBMsgFashionAdvanceResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The same two slots as PBMsgFashionAdvanceRequest, without its bool.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgFashionTransRequest")]
  public class PBMsgFashionTransRequest : IExtensible
  {
    [ProtoMember(1, Name = @"mainSlot")] public PBMsgSlot mainSlot { get; set; }
    [ProtoMember(2, Name = @"viceSlot")] public PBMsgSlot viceSlot { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, not even a result code.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgFashionTransResponse")]
  public class PBMsgFashionTransResponse : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgFightTableCropsInfoRequest")]
  public class PBMsgFightTableCropsInfoRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields; the crops info type PBFightTableCropsInfo is not referenced from here.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgFightTableCropsInfoResponse")]
  public class PBMsgFightTableCropsInfoResponse : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgGetReadyMatchingRequest")]
  public class PBMsgGetReadyMatchingRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// status travels as its enum number.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgGetReadyMatchingResponse")]
  public class PBMsgGetReadyMatchingResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    [ProtoMember(2, Name = @"status", DataFormat = DataFormat.TwosComplement)] public EReadyStatus status { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgGoldenBagTimesRequest")]
  public class PBMsgGoldenBagTimesRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single unsigned count.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgGoldenBagTimesResponse")]
  public class PBMsgGoldenBagTimesResponse : IExtensible
  {
    [ProtoMember(1, Name = @"times", DataFormat = DataFormat.TwosComplement)] public uint times { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgGoldenBagUseResponse")]
  public class PBMsgGoldenBagUseResponse : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// solt_index is unsigned, while inv_type is signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgGuildStoreExtenBagRequest")]
  public class PBMsgGuildStoreExtenBagRequest : IExtensible
  {
    [ProtoMember(1, Name = @"solt_index", DataFormat = DataFormat.TwosComplement)] public uint solt_index { get; set; }
    [ProtoMember(2, Name = @"inv_type", DataFormat = DataFormat.TwosComplement)] public int inv_type { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// bag_grid is null when absent; guild_money is signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgGuildStoreExtenBagResponse")]
  public class PBMsgGuildStoreExtenBagResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    [ProtoMember(2, Name = @"bag_grid")] public PBMsgInvGrid bag_grid { get; set; }
    [ProtoMember(3, Name = @"guild_money", DataFormat = DataFormat.TwosComplement)] public int guild_money { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A list of slot and count pairs for one 64-bit character id.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgGuildStoreGrantGoodsRequest")]
  public class PBMsgGuildStoreGrantGoodsRequest : IExtensible
  {
    [ProtoMember(1, Name = @"props")] public List<PBGrantGoods> props { get; set; } = new List<PBGrantGoods>();
    [ProtoMember(2, Name = @"char_id", DataFormat = DataFormat.TwosComplement)] public ulong char_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single signed result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgGuildStoreGrantGoodsResponse")]
  public class PBMsgGuildStoreGrantGoodsResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// char_id is 32-bit here, while PBMsgHoldAckRequest carries it as ulong.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgHoldAckNotice")]
  public class PBMsgHoldAckNotice : IExtensible
  {
    [ProtoMember(1, Name = @"char_id", DataFormat = DataFormat.TwosComplement)] public uint char_id { get; set; }
    [ProtoMember(2, Name = @"char_name")] public string char_name { get; set; } = "";
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// char_id is 64-bit; is_agree is a bool.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgHoldAckRequest")]
  public class PBMsgHoldAckRequest : IExtensible
  {
    [ProtoMember(1, Name = @"char_id", DataFormat = DataFormat.TwosComplement)] public ulong char_id { get; set; }
    [ProtoMember(2, Name = @"is_agree")] public bool is_agree { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// char_id and hold_state are unsigned, and ret_code is signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgHoldAckResponse")]
  public class PBMsgHoldAckResponse : IExtensible
  {
    [ProtoMember(1, Name = @"char_id", DataFormat = DataFormat.TwosComplement)] public uint char_id { get; set; }
    [ProtoMember(2, Name = @"hold_state", DataFormat = DataFormat.TwosComplement)] public uint hold_state { get; set; }
    [ProtoMember(3, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// is_action is field 1 and is_shield field 2, the reverse of PBMsgHoldAutoShieldRequest. Copying
  /// these between the two messages by field number would swap them.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgHoldAutoShieldNotice")]
  public class PBMsgHoldAutoShieldNotice : IExtensible
  {
    [ProtoMember(1, Name = @"is_action")] public bool is_action { get; set; }
    [ProtoMember(2, Name = @"is_shield")] public bool is_shield { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// is_shield is field 1 here and is_action field 2.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgHoldAutoShieldRequest")]
  public class PBMsgHoldAutoShieldRequest : IExtensible
  {
    [ProtoMember(1, Name = @"is_shield")] public bool is_shield { get; set; }
    [ProtoMember(2, Name = @"is_action")] public bool is_action { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// ret_code comes first, then is_action and is_shield in the notice's order.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgHoldAutoShieldResponse")]
  public class PBMsgHoldAutoShieldResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    [ProtoMember(2, Name = @"is_action")] public bool is_action { get; set; }
    [ProtoMember(3, Name = @"is_shield")] public bool is_shield { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// down_type travels as its enum number.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgHoldDownRequest")]
  public class PBMsgHoldDownRequest : IExtensible
  {
    [ProtoMember(1, Name = @"down_type", DataFormat = DataFormat.TwosComplement)] public EHoldDownType down_type { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single signed result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgHoldDownResponse")]
  public class PBMsgHoldDownResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single bool.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgHoldInterruptNotice")]
  public class PBMsgHoldInterruptNotice : IExtensible
  {
    [ProtoMember(1, Name = @"is_block")] public bool is_block { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The target is named by a 64-bit id.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgHoldRequest")]
  public class PBMsgHoldRequest : IExtensible
  {
    [ProtoMember(1, Name = @"char_id", DataFormat = DataFormat.TwosComplement)] public ulong char_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single signed result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgHoldResponse")]
  public class PBMsgHoldResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// count is signed, so it can carry a negative quantity.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgItemQuantity")]
  public class PBMsgItemQuantity : IExtensible
  {
    [ProtoMember(1, Name = @"sheet_id", DataFormat = DataFormat.TwosComplement)] public uint sheet_id { get; set; }
    [ProtoMember(2, Name = @"count", DataFormat = DataFormat.TwosComplement)] public int count { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Four signed ints.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgItemUseSpecialRequest")]
  public class PBMsgItemUseSpecialRequest : IExtensible
  {
    [ProtoMember(1, Name = @"slot", DataFormat = DataFormat.TwosComplement)] public int slot { get; set; }
    [ProtoMember(2, Name = @"count", DataFormat = DataFormat.TwosComplement)] public int count { get; set; }
    [ProtoMember(3, Name = @"logic_code", DataFormat = DataFormat.TwosComplement)] public int logic_code { get; set; }
    [ProtoMember(4, Name = @"open_type", DataFormat = DataFormat.TwosComplement)] public int open_type { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// ret_code is unsigned here.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgKickOutCropsResponse")]
  public class PBMsgKickOutCropsResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both slots are null unless set.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgLegacyRequest")]
  public class PBMsgLegacyRequest : IExtensible
  {
    [ProtoMember(1, Name = @"old_item")] public PBMsgSlot old_item { get; set; }
    [ProtoMember(2, Name = @"new_item")] public PBMsgSlot new_item { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single unsigned id.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgLevelRewardRequest")]
  public class PBMsgLevelRewardRequest : IExtensible
  {
    [ProtoMember(1, Name = @"id", DataFormat = DataFormat.TwosComplement)] public uint id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// combine_count is signed; the slot is null unless set.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgMatComRequest")]
  public class PBMsgMatComRequest : IExtensible
  {
    [ProtoMember(1, Name = @"designer_slot")] public PBMsgSlot designer_slot { get; set; }
    [ProtoMember(2, Name = @"combine_count", DataFormat = DataFormat.TwosComplement)] public int combine_count { get; set; }
    [ProtoMember(3, Name = @"is_bind")] public bool is_bind { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps one PBMsgNewGroupMonsterComeNoticePbNotice, which is null when absent.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgNewGroupMonsterComeNotice")]
  public class PBMsgNewGroupMonsterComeNotice : IExtensible
  {
    [ProtoMember(1, Name = @"pbNotice")] public PBMsgNewGroupMonsterComeNoticePbNotice pbNotice { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both indexes are unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgNewGroupMonsterComeNoticePbNotice")]
  public class PBMsgNewGroupMonsterComeNoticePbNotice : IExtensible
  {
    [ProtoMember(1, Name = @"group_index", DataFormat = DataFormat.TwosComplement)] public uint group_index { get; set; }
    [ProtoMember(2, Name = @"total_index", DataFormat = DataFormat.TwosComplement)] public uint total_index { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single unsigned id.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgNewerSignRewardRequest")]
  public class PBMsgNewerSignRewardRequest : IExtensible
  {
    [ProtoMember(1, Name = @"id", DataFormat = DataFormat.TwosComplement)] public uint id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a result and a state, but no id, unlike the daily sign-in responses.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgNewerSignRewardResponse")]
  public class PBMsgNewerSignRewardResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    [ProtoMember(2, Name = @"state", DataFormat = DataFormat.TwosComplement)] public uint state { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// rewardList, day and id make up the layout shared by the PBMsgNewserverActivity classes.
  /// rewardList is null when absent.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityBattlescore")]
  public class PBMsgNewserverActivityBattlescore : IExtensible
  {
    [ProtoMember(1, Name = @"rewardList")] public PBMsgNewserverItemList rewardList { get; set; }
    [ProtoMember(2, Name = @"day", DataFormat = DataFormat.TwosComplement)] public int day { get; set; }
    [ProtoMember(3, Name = @"id", DataFormat = DataFormat.TwosComplement)] public int id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same three fields as PBMsgNewserverActivityBattlescore.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityEquipEnchance")]
  public class PBMsgNewserverActivityEquipEnchance : IExtensible
  {
    [ProtoMember(1, Name = @"rewardList")] public PBMsgNewserverItemList rewardList { get; set; }
    [ProtoMember(2, Name = @"day", DataFormat = DataFormat.TwosComplement)] public int day { get; set; }
    [ProtoMember(3, Name = @"id", DataFormat = DataFormat.TwosComplement)] public int id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same three fields as PBMsgNewserverActivityBattlescore.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityGuildSkillLevel")]
  public class PBMsgNewserverActivityGuildSkillLevel : IExtensible
  {
    [ProtoMember(1, Name = @"rewardList")] public PBMsgNewserverItemList rewardList { get; set; }
    [ProtoMember(2, Name = @"day", DataFormat = DataFormat.TwosComplement)] public int day { get; set; }
    [ProtoMember(3, Name = @"id", DataFormat = DataFormat.TwosComplement)] public int id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same three fields as PBMsgNewserverActivityBattlescore.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityHonor")]
  public class PBMsgNewserverActivityHonor : IExtensible
  {
    [ProtoMember(1, Name = @"rewardList")] public PBMsgNewserverItemList rewardList { get; set; }
    [ProtoMember(2, Name = @"day", DataFormat = DataFormat.TwosComplement)] public int day { get; set; }
    [ProtoMember(3, Name = @"id", DataFormat = DataFormat.TwosComplement)] public int id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same three fields as PBMsgNewserverActivityBattlescore.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityLearnGuildSkill")]
  public class PBMsgNewserverActivityLearnGuildSkill : IExtensible
  {
    [ProtoMember(1, Name = @"rewardList")] public PBMsgNewserverItemList rewardList { get; set; }
    [ProtoMember(2, Name = @"day", DataFormat = DataFormat.TwosComplement)] public int day { get; set; }
    [ProtoMember(3, Name = @"id", DataFormat = DataFormat.TwosComplement)] public int id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same three fields as PBMsgNewserverActivityBattlescore.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityLevel")]
  public class PBMsgNewserverActivityLevel : IExtensible
  {
    [ProtoMember(1, Name = @"rewardList")] public PBMsgNewserverItemList rewardList { get; set; }
    [ProtoMember(2, Name = @"day", DataFormat = DataFormat.TwosComplement)] public int day { get; set; }
    [ProtoMember(3, Name = @"id", DataFormat = DataFormat.TwosComplement)] public int id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same three fields as PBMsgNewserverActivityBattlescore.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityPetskill")]
  public class PBMsgNewserverActivityPetskill : IExtensible
  {
    [ProtoMember(1, Name = @"rewardList")] public PBMsgNewserverItemList rewardList { get; set; }
    [ProtoMember(2, Name = @"day", DataFormat = DataFormat.TwosComplement)] public int day { get; set; }
    [ProtoMember(3, Name = @"id", DataFormat = DataFormat.TwosComplement)] public int id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// days, id, state, cur and max are all signed ints.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityStateList")]
  public class PBMsgNewserverActivityStateList : IExtensible
  {
    [ProtoMember(1, Name = @"days", DataFormat = DataFormat.TwosComplement)] public int days { get; set; }
    [ProtoMember(2, Name = @"id", DataFormat = DataFormat.TwosComplement)] public int id { get; set; }
    [ProtoMember(3, Name = @"state", DataFormat = DataFormat.TwosComplement)] public int state { get; set; }
    [ProtoMember(4, Name = @"cur", DataFormat = DataFormat.TwosComplement)] public int cur { get; set; }
    [ProtoMember(5, Name = @"max", DataFormat = DataFormat.TwosComplement)] public int max { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The state list starts empty; day is signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityStateNotice")]
  public class PBMsgNewserverActivityStateNotice : IExtensible
  {
    [ProtoMember(1, Name = @"day", DataFormat = DataFormat.TwosComplement)] public int day { get; set; }
    [ProtoMember(2, Name = @"state_list")] public List<PBMsgNewserverActivityStateList> state_list { get; set; } = new List<PBMsgNewserverActivityStateList>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Adds four signed fields, numbered 4 to 7, after the shared layout.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityWeixin")]
  public class PBMsgNewserverActivityWeixin : IExtensible
  {
    [ProtoMember(1, Name = @"rewardList")] public PBMsgNewserverItemList rewardList { get; set; }
    [ProtoMember(2, Name = @"day", DataFormat = DataFormat.TwosComplement)] public int day { get; set; }
    [ProtoMember(3, Name = @"id", DataFormat = DataFormat.TwosComplement)] public int id { get; set; }
    [ProtoMember(4, Name = @"sift_type", DataFormat = DataFormat.TwosComplement)] public int sift_type { get; set; }
    [ProtoMember(5, Name = @"original", DataFormat = DataFormat.TwosComplement)] public int original { get; set; }
    [ProtoMember(6, Name = @"discount", DataFormat = DataFormat.TwosComplement)] public int discount { get; set; }
    [ProtoMember(7, Name = @"vip", DataFormat = DataFormat.TwosComplement)] public int vip { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same three fields as PBMsgNewserverActivityBattlescore.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityYuanshen")]
  public class PBMsgNewserverActivityYuanshen : IExtensible
  {
    [ProtoMember(1, Name = @"rewardList")] public PBMsgNewserverItemList rewardList { get; set; }
    [ProtoMember(2, Name = @"day", DataFormat = DataFormat.TwosComplement)] public int day { get; set; }
    [ProtoMember(3, Name = @"id", DataFormat = DataFormat.TwosComplement)] public int id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so a reward list's items are reachable only through its extension object.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgNewserverItemList")]
  public class PBMsgNewserverItemList : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same three fields as PBMsgNewserverActivityBattlescore.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgNewservreActivityPetQuality")]
  public class PBMsgNewservreActivityPetQuality : IExtensible
  {
    [ProtoMember(1, Name = @"rewardList")] public PBMsgNewserverItemList rewardList { get; set; }
    [ProtoMember(2, Name = @"day", DataFormat = DataFormat.TwosComplement)] public int day { get; set; }
    [ProtoMember(3, Name = @"id", DataFormat = DataFormat.TwosComplement)] public int id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both fields are unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgOpBenchResponse")]
  public class PBMsgOpBenchResponse : IExtensible
  {
    [ProtoMember(1, Name = @"op_type", DataFormat = DataFormat.TwosComplement)] public uint op_type { get; set; }
    [ProtoMember(2, Name = @"target_index", DataFormat = DataFormat.TwosComplement)] public uint target_index { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgPotentialFeedRequest")]
  public class PBMsgPotentialFeedRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// cur_class and cur_value are signed; the three nested lists are null when absent.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgPotentialInfoNotice")]
  public class PBMsgPotentialInfoNotice : IExtensible
  {
    [ProtoMember(1, Name = @"cur_class", DataFormat = DataFormat.TwosComplement)] public int cur_class { get; set; }
    [ProtoMember(2, Name = @"cur_value", DataFormat = DataFormat.TwosComplement)] public int cur_value { get; set; }
    [ProtoMember(3, Name = @"pro_list")] public PBProperties pro_list { get; set; }
    [ProtoMember(4, Name = @"tmp_pro_list")] public PBProperties tmp_pro_list { get; set; }
    [ProtoMember(5, Name = @"attrstate_list")] public PBPotentialAttrList attrstate_list { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// onerewardinfo starts empty. openstate travels as its enum number; the times are unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgQQGetRewardListNotice")]
  public class PBMsgQQGetRewardListNotice : IExtensible
  {
    [ProtoMember(1, Name = @"onerewardinfo")] public List<PBOneRewardInfo> onerewardinfo { get; set; } = new List<PBOneRewardInfo>();
    [ProtoMember(2, Name = @"nowused", DataFormat = DataFormat.TwosComplement)] public uint nowused { get; set; }
    [ProtoMember(3, Name = @"openstate", DataFormat = DataFormat.TwosComplement)] public EOpenState openstate { get; set; }
    [ProtoMember(4, Name = @"begintime", DataFormat = DataFormat.TwosComplement)] public uint begintime { get; set; }
    [ProtoMember(5, Name = @"endtime", DataFormat = DataFormat.TwosComplement)] public uint endtime { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgQQGetRewardRequest")]
  public class PBMsgQQGetRewardRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both idx and ret_code are unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgQQGetRewardResponse")]
  public class PBMsgQQGetRewardResponse : IExtensible
  {
    [ProtoMember(1, Name = @"idx", DataFormat = DataFormat.TwosComplement)] public uint idx { get; set; }
    [ProtoMember(2, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// CharProperty is null when absent; Level is unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgRefreshPropertyNotice")]
  public class PBMsgRefreshPropertyNotice : IExtensible
  {
    [ProtoMember(1, Name = @"CharProperty")] public PBMsgCharProperty CharProperty { get; set; }
    [ProtoMember(2, Name = @"Level", DataFormat = DataFormat.TwosComplement)] public uint Level { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The rep_one list starts empty.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgRepAll")]
  public class PBMsgRepAll : IExtensible
  {
    [ProtoMember(1, Name = @"rep_one")] public List<PBMsgRepOne> rep_one { get; set; } = new List<PBMsgRepOne>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two nested messages that are null when absent, plus a bag list that starts empty.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgRepOne")]
  public class PBMsgRepOne : IExtensible
  {
    [ProtoMember(1, Name = @"type", DataFormat = DataFormat.TwosComplement)] public uint type { get; set; }
    [ProtoMember(2, Name = @"repository_item")] public PBRepositoryItem repository_item { get; set; }
    [ProtoMember(3, Name = @"bag_gird")] public PBMsgInvGrid bag_gird { get; set; }
    [ProtoMember(4, Name = @"bag")] public List<PBMsgInvSlot> bag { get; set; } = new List<PBMsgInvSlot>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// designer_index is a list of unsigned indexes, written unpacked.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgRuneLevelUpQueryRequest")]
  public class PBMsgRuneLevelUpQueryRequest : IExtensible
  {
    [ProtoMember(1, Name = @"mount_slotid", DataFormat = DataFormat.TwosComplement)] public int mount_slotid { get; set; }
    [ProtoMember(2, Name = @"rune_index", DataFormat = DataFormat.TwosComplement)] public uint rune_index { get; set; }
    [ProtoMember(3, Name = @"bag_type", DataFormat = DataFormat.TwosComplement)] public uint bag_type { get; set; }
    [ProtoMember(4, Name = @"designer_index", DataFormat = DataFormat.TwosComplement)] public List<uint> designer_index { get; set; } = new List<uint>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// All four fields are unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgRuneLevelUpQueryResponse")]
  public class PBMsgRuneLevelUpQueryResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    [ProtoMember(2, Name = @"cost_num", DataFormat = DataFormat.TwosComplement)] public uint cost_num { get; set; }
    [ProtoMember(3, Name = @"next_rune_sheetid", DataFormat = DataFormat.TwosComplement)] public uint next_rune_sheetid { get; set; }
    [ProtoMember(4, Name = @"cur_exp", DataFormat = DataFormat.TwosComplement)] public uint cur_exp { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Three signed slot numbers.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgRuneMountRequest")]
  public class PBMsgRuneMountRequest : IExtensible
  {
    [ProtoMember(1, Name = @"bag_slot", DataFormat = DataFormat.TwosComplement)] public int bag_slot { get; set; }
    [ProtoMember(2, Name = @"mount_slotid", DataFormat = DataFormat.TwosComplement)] public int mount_slotid { get; set; }
    [ProtoMember(3, Name = @"rune_slot", DataFormat = DataFormat.TwosComplement)] public int rune_slot { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// rune_item is null when absent; ret_code is unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgRuneMountResponse")]
  public class PBMsgRuneMountResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    [ProtoMember(2, Name = @"mount_slotid", DataFormat = DataFormat.TwosComplement)] public int mount_slotid { get; set; }
    [ProtoMember(3, Name = @"rune_slotid", DataFormat = DataFormat.TwosComplement)] public int rune_slotid { get; set; }
    [ProtoMember(4, Name = @"rune_item")] public PBMsgItem rune_item { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single signed mount slot.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgRuneOpenSlotRequest")]
  public class PBMsgRuneOpenSlotRequest : IExtensible
  {
    [ProtoMember(1, Name = @"mount_slotid", DataFormat = DataFormat.TwosComplement)] public int mount_slotid { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// open_slot_num is signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgRuneOpenSlotResponse")]
  public class PBMsgRuneOpenSlotResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    [ProtoMember(2, Name = @"mount_slotid", DataFormat = DataFormat.TwosComplement)] public int mount_slotid { get; set; }
    [ProtoMember(3, Name = @"open_slot_num", DataFormat = DataFormat.TwosComplement)] public int open_slot_num { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two signed slot numbers.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgRuneUnMountRequest")]
  public class PBMsgRuneUnMountRequest : IExtensible
  {
    [ProtoMember(1, Name = @"mount_slotid", DataFormat = DataFormat.TwosComplement)] public int mount_slotid { get; set; }
    [ProtoMember(2, Name = @"rune_slotid", DataFormat = DataFormat.TwosComplement)] public int rune_slotid { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Echoes both slot numbers of the request after an unsigned ret_code.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgRuneUnMountResponse")]
  public class PBMsgRuneUnMountResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    [ProtoMember(2, Name = @"mount_slotid", DataFormat = DataFormat.TwosComplement)] public int mount_slotid { get; set; }
    [ProtoMember(3, Name = @"rune_slotid", DataFormat = DataFormat.TwosComplement)] public int rune_slotid { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both camps are nested messages and are null when absent.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgSTBattleEndNotice")]
  public class PBMsgSTBattleEndNotice : IExtensible
  {
    [ProtoMember(1, Name = @"my_camp")] public PBSTBattleEndCamp my_camp { get; set; }
    [ProtoMember(2, Name = @"other_camp")] public PBSTBattleEndCamp other_camp { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgSTBattleNotice")]
  public class PBMsgSTBattleNotice : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgSTFinalBattleEndNotice")]
  public class PBMsgSTFinalBattleEndNotice : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgSTFinalBattleNotice")]
  public class PBMsgSTFinalBattleNotice : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Four signed ints.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgSoulStarEquipRequest")]
  public class PBMsgSoulStarEquipRequest : IExtensible
  {
    [ProtoMember(1, Name = @"cur_page", DataFormat = DataFormat.TwosComplement)] public int cur_page { get; set; }
    [ProtoMember(2, Name = @"slot_id", DataFormat = DataFormat.TwosComplement)] public int slot_id { get; set; }
    [ProtoMember(3, Name = @"bag_slot_id", DataFormat = DataFormat.TwosComplement)] public int bag_slot_id { get; set; }
    [ProtoMember(4, Name = @"mount_id", DataFormat = DataFormat.TwosComplement)] public int mount_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// battle_score is signed here.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgSoulStarEquipResponse")]
  public class PBMsgSoulStarEquipResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    [ProtoMember(2, Name = @"mount_slotid", DataFormat = DataFormat.TwosComplement)] public int mount_slotid { get; set; }
    [ProtoMember(3, Name = @"battle_score", DataFormat = DataFormat.TwosComplement)] public int battle_score { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// soul_star_notice is null when absent.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgSoulStarInfoNotice")]
  public class PBMsgSoulStarInfoNotice : IExtensible
  {
    [ProtoMember(1, Name = @"soul_star_notice")] public PBMsgSoulStarInfo soul_star_notice { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The same fields as the equip request, without bag_slot_id.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgSoulStarUnEquipRequest")]
  public class PBMsgSoulStarUnEquipRequest : IExtensible
  {
    [ProtoMember(1, Name = @"cur_page", DataFormat = DataFormat.TwosComplement)] public int cur_page { get; set; }
    [ProtoMember(2, Name = @"slot_id", DataFormat = DataFormat.TwosComplement)] public int slot_id { get; set; }
    [ProtoMember(3, Name = @"mount_id", DataFormat = DataFormat.TwosComplement)] public int mount_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same layout as PBMsgSoulStarEquipResponse.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgSoulStarUnEquipResponse")]
  public class PBMsgSoulStarUnEquipResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    [ProtoMember(2, Name = @"mount_slotid", DataFormat = DataFormat.TwosComplement)] public int mount_slotid { get; set; }
    [ProtoMember(3, Name = @"battle_score", DataFormat = DataFormat.TwosComplement)] public int battle_score { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single unsigned battle id.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgSpanBattleStartNotice")]
  public class PBMsgSpanBattleStartNotice : IExtensible
  {
    [ProtoMember(1, Name = @"battle_id", DataFormat = DataFormat.TwosComplement)] public uint battle_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgStartMatchingRequest")]
  public class PBMsgStartMatchingRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// status travels as its enum number; ret_code is unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgStartMatchingResponse")]
  public class PBMsgStartMatchingResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    [ProtoMember(2, Name = @"status", DataFormat = DataFormat.TwosComplement)] public EMatchStatus status { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The caller's own entry arrives in field 2, apart from the rank list.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgWildBossRankNotice")]
  public class PBMsgWildBossRankNotice : IExtensible
  {
    [ProtoMember(1, Name = @"rank_info")] public List<PBWildBossRankInfo> rank_info { get; set; } = new List<PBWildBossRankInfo>();
    [ProtoMember(2, Name = @"my_damage_info")] public PBWildBossRankInfo my_damage_info { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// ALREADY_GET is 0, so an unset field reads as already taken.
  /// </summary>
  [ProtoContract(Name = @"PBNewserverActivityTaskState")]
  public enum PBNewserverActivityTaskState
  {
    NEWSERVER_ACTIVITY_ALREADY_GET = 0,
    NEWSERVER_ACTIVITY_CAN_GET = 1,
  }

  /// <summary>
  /// re_time is signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBOGuildFireTimeNotice")]
  public class PBOGuildFireTimeNotice : IExtensible
  {
    [ProtoMember(1, Name = @"re_time", DataFormat = DataFormat.TwosComplement)] public int re_time { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// num is signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBOneReward")]
  public class PBOneReward : IExtensible
  {
    [ProtoMember(1, Name = @"item_sheet", DataFormat = DataFormat.TwosComplement)] public uint item_sheet { get; set; }
    [ProtoMember(2, Name = @"num", DataFormat = DataFormat.TwosComplement)] public int num { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// getreward travels as its enum number; the reward list starts empty.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBOneRewardInfo")]
  public class PBOneRewardInfo : IExtensible
  {
    [ProtoMember(1, Name = @"getreward", DataFormat = DataFormat.TwosComplement)] public EGetReward getreward { get; set; }
    [ProtoMember(2, Name = @"reward")] public List<PBOneReward> reward { get; set; } = new List<PBOneReward>();
    [ProtoMember(3, Name = @"idx", DataFormat = DataFormat.TwosComplement)] public uint idx { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBOpenBanquetRequest")]
  public class PBOpenBanquetRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both fields are unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBOpenBanquetResponse")]
  public class PBOpenBanquetResponse : IExtensible
  {
    [ProtoMember(1, Name = @"left_time", DataFormat = DataFormat.TwosComplement)] public uint left_time { get; set; }
    [ProtoMember(2, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// boss_info is null when absent.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBOpenGuildBossNotice")]
  public class PBOpenGuildBossNotice : IExtensible
  {
    [ProtoMember(1, Name = @"boss_info")] public PBGuildBossInfo boss_info { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The dungeon is named by a string.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBOpenGuildBossRequest")]
  public class PBOpenGuildBossRequest : IExtensible
  {
    [ProtoMember(1, Name = @"dungeon_id")] public string dungeon_id { get; set; } = "";
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// boss_info is null when absent; ret_code is unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBOpenGuildBossResponse")]
  public class PBOpenGuildBossResponse : IExtensible
  {
    [ProtoMember(1, Name = @"boss_info")] public PBGuildBossInfo boss_info { get; set; }
    [ProtoMember(2, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBOpenGuildFireNotice")]
  public class PBOpenGuildFireNotice : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBOpenGuildFireRequest")]
  public class PBOpenGuildFireRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single unsigned result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBOpenGuildFireResponse")]
  public class PBOpenGuildFireResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// select_rate is signed, while option_id is unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBOptionInfo")]
  public class PBOptionInfo : IExtensible
  {
    [ProtoMember(1, Name = @"option_id", DataFormat = DataFormat.TwosComplement)] public uint option_id { get; set; }
    [ProtoMember(2, Name = @"select_rate", DataFormat = DataFormat.TwosComplement)] public int select_rate { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The pet is named by a 64-bit entity id.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBPetDeleteRequest")]
  public class PBPetDeleteRequest : IExtensible
  {
    [ProtoMember(1, Name = @"entity_id", DataFormat = DataFormat.TwosComplement)] public ulong entity_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single unsigned result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBPetDeleteResponse")]
  public class PBPetDeleteResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The 64-bit entity id, plus an unsigned item and count.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBPetDrugRequest")]
  public class PBPetDrugRequest : IExtensible
  {
    [ProtoMember(1, Name = @"entity_id", DataFormat = DataFormat.TwosComplement)] public ulong entity_id { get; set; }
    [ProtoMember(2, Name = @"item_id", DataFormat = DataFormat.TwosComplement)] public uint item_id { get; set; }
    [ProtoMember(3, Name = @"item_number", DataFormat = DataFormat.TwosComplement)] public uint item_number { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The 64-bit entity id alone.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBPetEvolveRequest")]
  public class PBPetEvolveRequest : IExtensible
  {
    [ProtoMember(1, Name = @"entity_id", DataFormat = DataFormat.TwosComplement)] public ulong entity_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single unsigned result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBPetEvolveResponse")]
  public class PBPetEvolveResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same layout as PBPetDrugRequest.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBPetGrowRequest")]
  public class PBPetGrowRequest : IExtensible
  {
    [ProtoMember(1, Name = @"entity_id", DataFormat = DataFormat.TwosComplement)] public ulong entity_id { get; set; }
    [ProtoMember(2, Name = @"item_id", DataFormat = DataFormat.TwosComplement)] public uint item_id { get; set; }
    [ProtoMember(3, Name = @"item_number", DataFormat = DataFormat.TwosComplement)] public uint item_number { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single unsigned result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBPetGrowResponse")]
  public class PBPetGrowResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The pet list starts empty and guard_info is null when absent. op_type is a plain uint.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBPetListNotice")]
  public class PBPetListNotice : IExtensible
  {
    [ProtoMember(1, Name = @"op_type", DataFormat = DataFormat.TwosComplement)] public uint op_type { get; set; }
    [ProtoMember(2, Name = @"active_id", DataFormat = DataFormat.TwosComplement)] public uint active_id { get; set; }
    [ProtoMember(3, Name = @"buy_slot", DataFormat = DataFormat.TwosComplement)] public uint buy_slot { get; set; }
    [ProtoMember(4, Name = @"pet_list")] public List<PBPetInfo> pet_list { get; set; } = new List<PBPetInfo>();
    [ProtoMember(5, Name = @"guard_info")] public PBPetGuardInfo guard_info { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBPetReliveRequest")]
  public class PBPetReliveRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single unsigned result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBPetReliveResponse")]
  public class PBPetReliveResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The five stats are unsigned. battlescore_change is signed, so it can report a drop.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBPetRenaIntellReplaceInfo")]
  public class PBPetRenaIntellReplaceInfo : IExtensible
  {
    [ProtoMember(1, Name = @"con", DataFormat = DataFormat.TwosComplement)] public uint con { get; set; }
    [ProtoMember(2, Name = @"spr", DataFormat = DataFormat.TwosComplement)] public uint spr { get; set; }
    [ProtoMember(3, Name = @"str", DataFormat = DataFormat.TwosComplement)] public uint str { get; set; }
    [ProtoMember(4, Name = @"wis", DataFormat = DataFormat.TwosComplement)] public uint wis { get; set; }
    [ProtoMember(5, Name = @"sta", DataFormat = DataFormat.TwosComplement)] public uint sta { get; set; }
    [ProtoMember(6, Name = @"battlescore_change", DataFormat = DataFormat.TwosComplement)] public int battlescore_change { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The stats are numbered in a different order from PBPetRenaIntellReplaceInfo, so the same name
  /// does not share a field number across the two.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBPetRenaReplaceInfo")]
  public class PBPetRenaReplaceInfo : IExtensible
  {
    [ProtoMember(1, Name = @"grow_battle", DataFormat = DataFormat.TwosComplement)] public uint grow_battle { get; set; }
    [ProtoMember(2, Name = @"con", DataFormat = DataFormat.TwosComplement)] public uint con { get; set; }
    [ProtoMember(3, Name = @"grow_battle_max", DataFormat = DataFormat.TwosComplement)] public uint grow_battle_max { get; set; }
    [ProtoMember(4, Name = @"spr", DataFormat = DataFormat.TwosComplement)] public uint spr { get; set; }
    [ProtoMember(5, Name = @"sta", DataFormat = DataFormat.TwosComplement)] public uint sta { get; set; }
    [ProtoMember(6, Name = @"str", DataFormat = DataFormat.TwosComplement)] public uint str { get; set; }
    [ProtoMember(7, Name = @"wis", DataFormat = DataFormat.TwosComplement)] public uint wis { get; set; }
    [ProtoMember(8, Name = @"skill_list")] public List<PBPetSkillList> skill_list { get; set; } = new List<PBPetSkillList>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// rename defaults to empty.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBPetRenameRequest")]
  public class PBPetRenameRequest : IExtensible
  {
    [ProtoMember(1, Name = @"entity_id", DataFormat = DataFormat.TwosComplement)] public ulong entity_id { get; set; }
    [ProtoMember(2, Name = @"rename")] public string rename { get; set; } = "";
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single unsigned result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBPetRenameResponse")]
  public class PBPetRenameResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The book is named by an unsigned sheet id.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBPetSkillForgetRequest")]
  public class PBPetSkillForgetRequest : IExtensible
  {
    [ProtoMember(1, Name = @"entity_id", DataFormat = DataFormat.TwosComplement)] public ulong entity_id { get; set; }
    [ProtoMember(2, Name = @"book_sheet_id", DataFormat = DataFormat.TwosComplement)] public uint book_sheet_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single unsigned result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBPetSkillForgetResponse")]
  public class PBPetSkillForgetResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The book is named by book_id.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBPetSkillLearnRequest")]
  public class PBPetSkillLearnRequest : IExtensible
  {
    [ProtoMember(1, Name = @"entity_id", DataFormat = DataFormat.TwosComplement)] public ulong entity_id { get; set; }
    [ProtoMember(2, Name = @"book_id", DataFormat = DataFormat.TwosComplement)] public uint book_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single unsigned result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBPetSkillLearnResponse")]
  public class PBPetSkillLearnResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The 64-bit entity id alone.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBPetSkillRelpaceRequest")]
  public class PBPetSkillRelpaceRequest : IExtensible
  {
    [ProtoMember(1, Name = @"entity_id", DataFormat = DataFormat.TwosComplement)] public ulong entity_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single unsigned result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBPetSkillRelpaceResponse")]
  public class PBPetSkillRelpaceResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Only OK, 1, is named; an unset field reads as 0.
  /// </summary>
  [ProtoContract(Name = @"PBQuestCanAccRetCode")]
  public enum PBQuestCanAccRetCode
  {
    PBQUESTCANACCRETCODE_OK = 1,
  }

  /// <summary>
  /// Five operations numbered 0 to 4; an unset field reads as PBQUESTOP_ALL_REQ.
  /// </summary>
  [ProtoContract(Name = @"PBQuestOpType")]
  public enum PBQuestOpType
  {
    PBQUESTOP_ALL_REQ = 0,
    PBQUESTOP_CHANGED = 1,
    PBQUESTOP_CLOSE = 2,
    PBQUESTOP_DEL_REQ = 3,
    PBQUESTOP_PUSH = 4,
  }

  /// <summary>
  /// Five operations numbered 0 to 4; an unset field reads as PET_OP_ALL.
  /// </summary>
  [ProtoContract(Name = @"PetUpdateOP")]
  public enum PetUpdateOP
  {
    PET_OP_ALL = 0,
    PET_OP_ADD = 1,
    PET_OP_DEL = 2,
    PET_OP_SET = 3,
    PET_OP_FLUSH_GUARD = 4,
  }

  /// <summary>
  /// Only 1 to 3 are named, so the 0 of an unset field names none of them.
  /// </summary>
  [ProtoContract(Name = @"PBQuestState")]
  public enum PBQuestState
  {
    eQuestState_acceptable = 3,   // QuestState.QuestInanctive: the same quest_state QuestMgrEx reads
    eQuestState_accepted = 1,
    eQuestState_comitting = 2,
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBRankGuildMember")]
  public class PBRankGuildMember : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both fields are signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBRepChangeRequest")]
  public class PBRepChangeRequest : IExtensible
  {
    [ProtoMember(1, Name = @"bag_slot", DataFormat = DataFormat.TwosComplement)] public int bag_slot { get; set; }
    [ProtoMember(2, Name = @"rep_index", DataFormat = DataFormat.TwosComplement)] public int rep_index { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// rep_info is null when absent.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBRepChangeResponse")]
  public class PBRepChangeResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    [ProtoMember(2, Name = @"rep_info")] public PBMsgRepOne rep_info { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// cell and slot are signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBRepMoveToBagRequest")]
  public class PBRepMoveToBagRequest : IExtensible
  {
    [ProtoMember(1, Name = @"cell", DataFormat = DataFormat.TwosComplement)] public int cell { get; set; }
    [ProtoMember(2, Name = @"slot", DataFormat = DataFormat.TwosComplement)] public int slot { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single unsigned result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBRepMoveToBagResponse")]
  public class PBRepMoveToBagResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both fields are signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBRepRecvFromBagRequest")]
  public class PBRepRecvFromBagRequest : IExtensible
  {
    [ProtoMember(1, Name = @"bag_slot", DataFormat = DataFormat.TwosComplement)] public int bag_slot { get; set; }
    [ProtoMember(2, Name = @"rep_cell", DataFormat = DataFormat.TwosComplement)] public int rep_cell { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single unsigned result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBRepRecvFromBagResponse")]
  public class PBRepRecvFromBagResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single signed rep slot.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBRepUnlockRequest")]
  public class PBRepUnlockRequest : IExtensible
  {
    [ProtoMember(1, Name = @"rep_slot", DataFormat = DataFormat.TwosComplement)] public int rep_slot { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// code_param is null when absent.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBRepUnlockResponse")]
  public class PBRepUnlockResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public uint ret_code { get; set; }
    [ProtoMember(2, Name = @"code_param")] public PBParam code_param { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBRoleShard")]
  public class PBRoleShard : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The member list starts empty; is_win is a bool.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBSTBattleEndCamp")]
  public class PBSTBattleEndCamp : IExtensible
  {
    [ProtoMember(1, Name = @"member_list")] public List<PBSTBattleEndCampMember> member_list { get; set; } = new List<PBSTBattleEndCampMember>();
    [ProtoMember(2, Name = @"is_win")] public bool is_win { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// delta_rank_score is signed, so it can fall, while rank_score and score are unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBSTBattleEndCampMember")]
  public class PBSTBattleEndCampMember : IExtensible
  {
    [ProtoMember(1, Name = @"char_name")] public string char_name { get; set; } = "";
    [ProtoMember(2, Name = @"delta_rank_score", DataFormat = DataFormat.TwosComplement)] public int delta_rank_score { get; set; }
    [ProtoMember(3, Name = @"rank_score", DataFormat = DataFormat.TwosComplement)] public uint rank_score { get; set; }
    [ProtoMember(4, Name = @"score", DataFormat = DataFormat.TwosComplement)] public uint score { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Field 4 is named class on the wire; the @ lets C# use that keyword as a property name. start
  /// and index are signed, while end is unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBSearchConditionCfg")]
  public class PBSearchConditionCfg : IExtensible
  {
    [ProtoMember(1, Name = @"suit", DataFormat = DataFormat.TwosComplement)] public uint suit { get; set; }
    [ProtoMember(2, Name = @"start", DataFormat = DataFormat.TwosComplement)] public int start { get; set; }
    [ProtoMember(3, Name = @"ug", DataFormat = DataFormat.TwosComplement)] public uint ug { get; set; }
    [ProtoMember(4, Name = @"class", DataFormat = DataFormat.TwosComplement)] public uint @class { get; set; }
    [ProtoMember(5, Name = @"key")] public string key { get; set; } = "";
    [ProtoMember(6, Name = @"index", DataFormat = DataFormat.TwosComplement)] public int index { get; set; }
    [ProtoMember(7, Name = @"end", DataFormat = DataFormat.TwosComplement)] public uint end { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The item list starts empty; defaultindex is unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBSiftCfg")]
  public class PBSiftCfg : IExtensible
  {
    [ProtoMember(1, Name = @"item")] public List<PBSearchConditionCfg> item { get; set; } = new List<PBSearchConditionCfg>();
    [ProtoMember(2, Name = @"defaultindex", DataFormat = DataFormat.TwosComplement)] public uint defaultindex { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Four types numbered 0 to 3; an unset field reads as BST_Class.
  /// </summary>
  [ProtoContract(Name = @"PBSiftType")]
  public enum PBSiftType
  {
    BST_Class = 0,
    BST_Level = 1,
    BST_Role = 2,
    BST_Up = 3,
  }

  /// <summary>
  /// Both fields are unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBSignApply")]
  public class PBSignApply : IExtensible
  {
    [ProtoMember(1, Name = @"apply_cost", DataFormat = DataFormat.TwosComplement)] public uint apply_cost { get; set; }
    [ProtoMember(2, Name = @"apply_time", DataFormat = DataFormat.TwosComplement)] public uint apply_time { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// apply and camp are null when absent; rank is signed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBSignCamp")]
  public class PBSignCamp : IExtensible
  {
    [ProtoMember(1, Name = @"rank", DataFormat = DataFormat.TwosComplement)] public int rank { get; set; }
    [ProtoMember(2, Name = @"apply")] public PBSignApply apply { get; set; }
    [ProtoMember(3, Name = @"camp")] public PBCamp camp { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// All three fields are unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBSkillStudy")]
  public class PBSkillStudy : IExtensible
  {
    [ProtoMember(1, Name = @"secial_id", DataFormat = DataFormat.TwosComplement)] public uint secial_id { get; set; }
    [ProtoMember(2, Name = @"level", DataFormat = DataFormat.TwosComplement)] public uint level { get; set; }
    [ProtoMember(3, Name = @"cd_time", DataFormat = DataFormat.TwosComplement)] public uint cd_time { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBSpanWildReward")]
  public class PBSpanWildReward : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBSwallowItem")]
  public class PBSwallowItem : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Break is 0, so an unset field reads as a break.
  /// </summary>
  [ProtoContract(Name = @"PBTeamFollowType")]
  public enum PBTeamFollowType
  {
    enPBTeamFollowType_Break = 0,
    enPBTeamFollowType_Start = 1,
  }

  /// <summary>
  /// The three counts are signed; both item lists start empty.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBTmplExchangeItem")]
  public class PBTmplExchangeItem : IExtensible
  {
    [ProtoMember(1, Name = @"goods_id", DataFormat = DataFormat.TwosComplement)] public int goods_id { get; set; }
    [ProtoMember(2, Name = @"camp_count", DataFormat = DataFormat.TwosComplement)] public int camp_count { get; set; }
    [ProtoMember(3, Name = @"person_count", DataFormat = DataFormat.TwosComplement)] public int person_count { get; set; }
    [ProtoMember(4, Name = @"server_count", DataFormat = DataFormat.TwosComplement)] public int server_count { get; set; }
    [ProtoMember(5, Name = @"src_items")] public List<PBTemplateItemQuantity> src_items { get; set; } = new List<PBTemplateItemQuantity>();
    [ProtoMember(6, Name = @"dest_items")] public List<PBTemplateItemQuantity> dest_items { get; set; } = new List<PBTemplateItemQuantity>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBTmplExchangeTimeList")]
  public class PBTmplExchangeTimeList : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// sifttype is a plain int; the item list starts empty.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBTradeCfg")]
  public class PBTradeCfg : IExtensible
  {
    [ProtoMember(1, Name = @"sifttype", DataFormat = DataFormat.TwosComplement)] public int sifttype { get; set; }
    [ProtoMember(2, Name = @"item")] public List<PBItemCfg> item { get; set; } = new List<PBItemCfg>();
    [ProtoMember(3, Name = @"search")] public string search { get; set; } = "";
    [ProtoMember(4, Name = @"name")] public string name { get; set; } = "";
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// damage and rank are unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBWildBossRankInfo")]
  public class PBWildBossRankInfo : IExtensible
  {
    [ProtoMember(1, Name = @"guild_name")] public string guild_name { get; set; } = "";
    [ProtoMember(2, Name = @"damage", DataFormat = DataFormat.TwosComplement)] public uint damage { get; set; }
    [ProtoMember(3, Name = @"rank", DataFormat = DataFormat.TwosComplement)] public uint rank { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// type is unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBWine")]
  public class PBWine : IExtensible
  {
    [ProtoMember(1, Name = @"type", DataFormat = DataFormat.TwosComplement)] public uint type { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single member 0, which is the value of an unset field.
  /// </summary>
  [ProtoContract(Name = @"PB_TIME_TYPE")]
  public enum PB_TIME_TYPE
  {
    TIME_TYPE_DUNGEON = 0,
  }

  /// <summary>
  /// The team list starts empty; floor_index is unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBcoupleFloor")]
  public class PBcoupleFloor : IExtensible
  {
    [ProtoMember(1, Name = @"couple_team_list")] public List<PBcoupleTeam> couple_team_list { get; set; } = new List<PBcoupleTeam>();
    [ProtoMember(2, Name = @"floor_index", DataFormat = DataFormat.TwosComplement)] public uint floor_index { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Ten fields. entity_id is 32-bit here, unlike the 64-bit entity_id of the pet messages;
  /// head_icon is a string.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBcoupleMember")]
  public class PBcoupleMember : IExtensible
  {
    [ProtoMember(1, Name = @"role_type", DataFormat = DataFormat.TwosComplement)] public PBRelationRoleType role_type { get; set; }
    [ProtoMember(2, Name = @"entity_id", DataFormat = DataFormat.TwosComplement)] public uint entity_id { get; set; }
    [ProtoMember(3, Name = @"char_camp", DataFormat = DataFormat.TwosComplement)] public uint char_camp { get; set; }
    [ProtoMember(4, Name = @"char_name")] public string char_name { get; set; } = "";
    [ProtoMember(5, Name = @"char_level", DataFormat = DataFormat.TwosComplement)] public uint char_level { get; set; }
    [ProtoMember(6, Name = @"battle_score", DataFormat = DataFormat.TwosComplement)] public uint battle_score { get; set; }
    [ProtoMember(7, Name = @"char_gender", DataFormat = DataFormat.TwosComplement)] public uint char_gender { get; set; }
    [ProtoMember(8, Name = @"char_role", DataFormat = DataFormat.TwosComplement)] public uint char_role { get; set; }
    [ProtoMember(9, Name = @"head_icon")] public string head_icon { get; set; } = "";
    [ProtoMember(10, Name = @"role_id", DataFormat = DataFormat.TwosComplement)] public uint role_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The team list starts empty; win_couple_id is unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBcouplePVPBattle")]
  public class PBcouplePVPBattle : IExtensible
  {
    [ProtoMember(1, Name = @"couple_team")] public List<PBcoupleTeam> couple_team { get; set; } = new List<PBcoupleTeam>();
    [ProtoMember(2, Name = @"win_couple_id", DataFormat = DataFormat.TwosComplement)] public uint win_couple_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The member list starts empty. Note the lower-case g in externgwId, unlike PBCamp's externGWId.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBcoupleTeam")]
  public class PBcoupleTeam : IExtensible
  {
    [ProtoMember(1, Name = @"couple_member")] public List<PBcoupleMember> couple_member { get; set; } = new List<PBcoupleMember>();
    [ProtoMember(2, Name = @"couple_teamid", DataFormat = DataFormat.TwosComplement)] public uint couple_teamid { get; set; }
    [ProtoMember(3, Name = @"externgwId", DataFormat = DataFormat.TwosComplement)] public uint externgwId { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Only success, 1, is named.
  /// </summary>
  [ProtoContract(Name = @"PveMatchErrorCode")]
  public enum PveMatchErrorCode
  {
    Code_Success = 1,
  }

  /// <summary>
  /// Two events, 0 and 1; an unset field reads as QUEST_EVENT_ACCEPT.
  /// </summary>
  [ProtoContract(Name = @"QuestEvent")]
  public enum QuestEvent
  {
    QUEST_EVENT_ACCEPT = 0,
    QUEST_EVENT_GUILD_UPTODATE = 1,
  }

  /// <summary>
  /// QS_FINISHED is 0, so an unset field of this type reads as finished.
  /// </summary>
  [ProtoContract(Name = @"QuestState")]
  public enum QuestState
  {
    QS_FINISHED = 0,
    QuestActive = 1,
    QuestCanCommit = 2,
    QuestInanctive = 3,
    QuestNoGet = 4,
  }

  [ProtoContract(Name = @"QuestType")]
  // The numbers of Common.enQuestType ("must stay the same as the protocol's"); the main line is its
  // ZHENGZHUAN; the kinds it lacks follow its last number.
  public enum QuestType
  {
    /// <summary>
    /// The numbers have gaps (0, 1, 3, 4, 6, 10, 19, 22 to 25). A received number that falls in a
    /// gap still casts to QuestType but matches no member.
    /// </summary>
    MISSION_TYPE_ACHIEVEMENT = 10,
    MISSION_TYPE_BIANJING = 19,
    MISSION_TYPE_DAILY = 4,
    MISSION_TYPE_GUILD2 = 22,
    MISSION_TYPE_GUILD3 = 23,
    MISSION_TYPE_GUILD4 = 24,
    MISSION_TYPE_JUNTUAN = 3,
    MISSION_TYPE_QUESTION = 25,
    MISSION_TYPE_VIP = 6,
    MISSION_TYPE_ZHIXIAN = 1,
    MISSION_TYPE_ZHUXIAN = 0,
  }

  /// <summary>
  /// Only the OK value, 1, is named.
  /// </summary>
  [ProtoContract(Name = @"RetCode")]
  public enum RetCode
  {
    ItemVitaCodeRetOk = 1,
  }

  [ProtoContract(Name = @"T3ErrorDefineOfQuest")]
  public enum T3ErrorDefineOfQuest
  {
    /// <summary>
    /// Four errors numbered 0 to 3; an unset field reads as ERROR_STATUS_NO_CONFIG.
    /// </summary>
    ERROR_STATUS_NO_CONFIG = 0,
    ERROR_STATUS_NO_PREV_QUEST_NO_FINISH = 1,
    ERROR_STATUS_QUEST_NOT_AVAILABLE = 2,
    ERROR_STATUS_ZBJ_IS_FULL = 3,
  }

  [ProtoContract(Name = @"TeamNormalErrorCode")]
  public enum TeamNormalErrorCode
  {
    /// <summary>
    /// Already_Team_Leader is 0, so an unset field reads as that error, not as success.
    /// </summary>
    enTeamErrorCode_Success = 1,
    enTeamErrorCode_Already_Team_Leader = 0,
  }

  /// <summary>
  /// ItemVitaStateBreak is 0 and is the default; the others run 1 to 4.
  /// </summary>
  [ProtoContract(Name = @"VitBallState")]
  public enum VitBallState
  {
    ItemVitaStateBreak = 0,
    VitBallStateFullProps = 1,
    VitBallStateUnvit = 2,
    VitBallStateVitOk = 3,
    VitBallStateVitPw = 4,
  }

  [ProtoContract(Name = @"enSignState")]
  public enum enSignState
  {
    /// <summary>
    /// The same eight members and numbers as the enum nested in PBMsgDailySignRewardResponse. They
    /// are still distinct types, so one converts to the other only by cast.
    /// </summary>
    enSignState_Unknown = 0,
    enSignState_NotGet = 1,
    enSignState_VipNotGet = 2,
    enSignState_Over = 3,
    enSignState_VipGet = 4,
    enSignState_ReSign = 5,
    enSignState_Pass = 6,
    enSignState_Todo = 7,
  }

  /// <summary>
  /// Both fields are unsigned.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBTowerRushDrop")]
  public class PBTowerRushDrop : IExtensible
  {
    [ProtoMember(1, Name = @"sheet_id", DataFormat = DataFormat.TwosComplement)] public uint sheet_id { get; set; }
    [ProtoMember(2, Name = @"count", DataFormat = DataFormat.TwosComplement)] public uint count { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Four signed ints.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBTowerRushResponse")]
  public class PBTowerRushResponse : IExtensible
  {
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)] public int ret_code { get; set; }
    [ProtoMember(2, Name = @"cur_layer", DataFormat = DataFormat.TwosComplement)] public int cur_layer { get; set; }
    [ProtoMember(3, Name = @"max_rush_layer", DataFormat = DataFormat.TwosComplement)] public int max_rush_layer { get; set; }
    [ProtoMember(4, Name = @"rush_cd", DataFormat = DataFormat.TwosComplement)] public int rush_cd { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Four signed amounts, a drop list that starts empty, a bool end flag, and the same rush_cd as
  /// PBTowerRushResponse.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PBMsgTowerRushResultNotice")]
  public class PBMsgTowerRushResultNotice : IExtensible
  {
    [ProtoMember(1, Name = @"layer", DataFormat = DataFormat.TwosComplement)] public int layer { get; set; }
    [ProtoMember(2, Name = @"exp", DataFormat = DataFormat.TwosComplement)] public int exp { get; set; }
    [ProtoMember(3, Name = @"zhenqi", DataFormat = DataFormat.TwosComplement)] public int zhenqi { get; set; }
    [ProtoMember(4, Name = @"money", DataFormat = DataFormat.TwosComplement)] public int money { get; set; }
    [ProtoMember(5, Name = @"drop_list")] public List<PBTowerRushDrop> drop_list { get; set; } = new List<PBTowerRushDrop>();
    [ProtoMember(6, Name = @"is_end")] public bool is_end { get; set; }
    [ProtoMember(7, Name = @"rush_cd", DataFormat = DataFormat.TwosComplement)] public int rush_cd { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
