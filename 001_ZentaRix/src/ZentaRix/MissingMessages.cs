// Protobuf contracts that the handlers and managers read but no file declared. Fields, types and
// order come from their callers (field numbers in declaration order).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ZentaRix
{
  [Serializable, ProtoContract(Name = @"ClientDatabaseProp")]
  public class ClientDatabaseProp : IExtensible
  {
    private EClientDatabasePropType _prop_type;
    [ProtoMember(1, Name = @"prop_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(EClientDatabasePropType))]
    public EClientDatabasePropType prop_type { get { return _prop_type; } set { _prop_type = value; } }
    private long _prop_value;
    [ProtoMember(2, Name = @"prop_value", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long prop_value { get { return _prop_value; } set { _prop_value = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoContract(Name = @"CommonErrCode")]
  public enum CommonErrCode
  {
    [ProtoEnum(Name = @"enCommonCode_Success", Value = 1)]
    enCommonCode_Success = 1,
  }

  [ProtoContract(Name = @"EDalrotecChatChannel")]
  public enum EDalrotecChatChannel
  {
    [ProtoEnum(Name = @"Current", Value = 0)]
    Current = 0,
    [ProtoEnum(Name = @"Guild", Value = 1)]
    Guild = 1,
    [ProtoEnum(Name = @"Rumor", Value = 2)]
    Rumor = 2,
    [ProtoEnum(Name = @"System", Value = 3)]
    System = 3,
    [ProtoEnum(Name = @"Team", Value = 4)]
    Team = 4,
  }

  [ProtoContract(Name = @"EEvaOper")]
  public enum EEvaOper
  {
    [ProtoEnum(Name = @"OPER_POINT_DEC", Value = 0)]
    OPER_POINT_DEC = 0,
  }

  [ProtoContract(Name = @"EFuncModeType")]
  public enum EFuncModeType
  {
    [ProtoEnum(Name = @"InValue", Value = 0)]
    InValue = 0,
    [ProtoEnum(Name = @"InterValue", Value = 1)]
    InterValue = 1,
    [ProtoEnum(Name = @"Per", Value = 2)]
    Per = 2,
    [ProtoEnum(Name = @"PerInterval", Value = 3)]
    PerInterval = 3,
  }

  [ProtoContract(Name = @"ELegacyState")]
  public enum ELegacyState
  {
    [ProtoEnum(Name = @"STATE_LEGACY", Value = 0)]
    STATE_LEGACY = 0,
    [ProtoEnum(Name = @"STATE_RIGHT", Value = 1)]
    STATE_RIGHT = 1,
  }

  [ProtoContract(Name = @"EReturnCode")]
  public enum EReturnCode
  {
    [ProtoEnum(Name = @"NEED_COST", Value = 0)]
    NEED_COST = 0,
    [ProtoEnum(Name = @"SUCCESS", Value = 1)]
    SUCCESS = 1,
  }

  [ProtoContract(Name = @"InviteTeamErrorCode")]
  public enum InviteTeamErrorCode
  {
    [ProtoEnum(Name = @"enInviteTeamErrorCode_Success", Value = 1)]
    enInviteTeamErrorCode_Success = 1,
  }

  [ProtoContract(Name = @"ItemVitaRationHit")]
  public enum ItemVitaRationHit
  {
    [ProtoEnum(Name = @"ItemVitaRationHitSuccess", Value = 1)]
    ItemVitaRationHitSuccess = 1,
  }

  [ProtoContract(Name = @"KeyParam")]
  public enum KeyParam
  {
    [ProtoEnum(Name = @"EXP_SERVER_STR", Value = 0)]
    EXP_SERVER_STR = 0,
    [ProtoEnum(Name = @"EXP_SHEET_STR", Value = 1)]
    EXP_SHEET_STR = 1,
  }

  [ProtoContract(Name = @"LeaveTeamCode")]
  public enum LeaveTeamCode
  {
    [ProtoEnum(Name = @"enLeaveTeamCode_Success", Value = 1)]
    enLeaveTeamCode_Success = 1,
  }

  [ProtoContract(Name = @"MatchAnswerErrorCode")]
  public enum MatchAnswerErrorCode
  {
    [ProtoEnum(Name = @"enMatchErrorCode_Success", Value = 1)]
    enMatchErrorCode_Success = 1,
  }

  [ProtoContract(Name = @"MatchSignedUpCode")]
  public enum MatchSignedUpCode
  {
    [ProtoEnum(Name = @"CODE_EnterSucceed", Value = 1)]
    CODE_EnterSucceed = 1,
    [ProtoEnum(Name = @"AlreadyMatching", Value = 0)]
    AlreadyMatching = 0,
  }

  [Serializable, ProtoContract(Name = @"PBBattlefieldCampInfo")]
  public class PBBattlefieldCampInfo : IExtensible
  {
    private int _camp_id;
    [ProtoMember(1, Name = @"camp_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int camp_id { get { return _camp_id; } set { _camp_id = value; } }
    private int _score;
    [ProtoMember(2, Name = @"score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int score { get { return _score; } set { _score = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBBattlefieldEndStatInform")]
  public class PBBattlefieldEndStatInform : IExtensible
  {
    private uint _winner_camp_id;
    [ProtoMember(1, Name = @"winner_camp_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint winner_camp_id { get { return _winner_camp_id; } set { _winner_camp_id = value; } }
    private List<PBBattlefieldStatInfo> _stat_info = new List<PBBattlefieldStatInfo>();
    [ProtoMember(2, Name = @"stat_info")]
    public List<PBBattlefieldStatInfo> stat_info { get { return _stat_info; } set { _stat_info = value; } }
    private List<PBBattlefieldCampInfo> _camp_info = new List<PBBattlefieldCampInfo>();
    [ProtoMember(3, Name = @"camp_info")]
    public List<PBBattlefieldCampInfo> camp_info { get { return _camp_info; } set { _camp_info = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBBattlefieldMatchRequest")]
  public class PBBattlefieldMatchRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBBattlefieldMatchStatusResponse")]
  public class PBBattlefieldMatchStatusResponse : IExtensible
  {
    private uint _match_status;
    [ProtoMember(1, Name = @"match_status", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint match_status { get { return _match_status; } set { _match_status = value; } }
    private uint _dungeon_sheet;
    [ProtoMember(2, Name = @"dungeon_sheet", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint dungeon_sheet { get { return _dungeon_sheet; } set { _dungeon_sheet = value; } }
    private uint _is_cqpk;
    [ProtoMember(3, Name = @"is_cqpk", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint is_cqpk { get { return _is_cqpk; } set { _is_cqpk = value; } }
    private int _match_time;
    [ProtoMember(4, Name = @"match_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int match_time { get { return _match_time; } set { _match_time = value; } }
    private int _member_count;
    [ProtoMember(5, Name = @"member_count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int member_count { get { return _member_count; } set { _member_count = value; } }
    private int _open_count;
    [ProtoMember(6, Name = @"open_count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int open_count { get { return _open_count; } set { _open_count = value; } }
    private int _max_count;
    [ProtoMember(7, Name = @"max_count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int max_count { get { return _max_count; } set { _max_count = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBBattlefieldStatInfo")]
  public class PBBattlefieldStatInfo : IExtensible
  {
    private uint _char_camp_id;
    [ProtoMember(1, Name = @"char_camp_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint char_camp_id { get { return _char_camp_id; } set { _char_camp_id = value; } }
    private string _char_name = "";
    [ProtoMember(2, Name = @"char_name"), DefaultValue("")]
    public string char_name { get { return _char_name; } set { _char_name = value; } }
    private uint _char_kills;
    [ProtoMember(3, Name = @"char_kills", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint char_kills { get { return _char_kills; } set { _char_kills = value; } }
    private uint _buff_floor;
    [ProtoMember(4, Name = @"buff_floor", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint buff_floor { get { return _buff_floor; } set { _buff_floor = value; } }
    private bool _isAFK;
    [ProtoMember(5, Name = @"isAFK"), DefaultValue(default(bool))]
    public bool isAFK { get { return _isAFK; } set { _isAFK = value; } }
    private List<PBRewardItem> _reward_item_list = new List<PBRewardItem>();
    [ProtoMember(6, Name = @"reward_item_list")]
    public List<PBRewardItem> reward_item_list { get { return _reward_item_list; } set { _reward_item_list = value; } }
    private ulong _char_id;
    [ProtoMember(7, Name = @"char_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong char_id { get { return _char_id; } set { _char_id = value; } }
    private uint _reward_item_count;
    [ProtoMember(8, Name = @"reward_item_count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint reward_item_count { get { return _reward_item_count; } set { _reward_item_count = value; } }
    private uint _char_score;
    [ProtoMember(9, Name = @"char_score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint char_score { get { return _char_score; } set { _char_score = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBBattlefieldStatInform")]
  public class PBBattlefieldStatInform : IExtensible
  {
    private uint _victory_score;
    [ProtoMember(1, Name = @"victory_score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint victory_score { get { return _victory_score; } set { _victory_score = value; } }
    private List<PBBattlefieldStatInfo> _stat_info = new List<PBBattlefieldStatInfo>();
    [ProtoMember(2, Name = @"stat_info")]
    public List<PBBattlefieldStatInfo> stat_info { get { return _stat_info; } set { _stat_info = value; } }
    private List<PBBattlefieldCampInfo> _camp_info = new List<PBBattlefieldCampInfo>();
    [ProtoMember(3, Name = @"camp_info")]
    public List<PBBattlefieldCampInfo> camp_info { get { return _camp_info; } set { _camp_info = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBBeKickoutedNotice")]
  public class PBBeKickoutedNotice : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBBuilding")]
  public class PBBuilding : IExtensible
  {
    private PBEGuildingBuildingType _type;
    [ProtoMember(1, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(PBEGuildingBuildingType))]
    public PBEGuildingBuildingType type { get { return _type; } set { _type = value; } }
    private int _level;
    [ProtoMember(2, Name = @"level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int level { get { return _level; } set { _level = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBCamp")]
  public class PBCamp : IExtensible
  {
    private uint _externId;
    [ProtoMember(1, Name = @"externId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint externId { get { return _externId; } set { _externId = value; } }
    private int _group_idx;
    [ProtoMember(2, Name = @"group_idx", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int group_idx { get { return _group_idx; } set { _group_idx = value; } }
    private string _name = "";
    [ProtoMember(3, Name = @"name"), DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }
    private uint _level;
    [ProtoMember(4, Name = @"level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint level { get { return _level; } set { _level = value; } }
    private int _battle_score;
    [ProtoMember(5, Name = @"battle_score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int battle_score { get { return _battle_score; } set { _battle_score = value; } }
    private uint _externGWId;
    [ProtoMember(6, Name = @"externGWId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint externGWId { get { return _externGWId; } set { _externGWId = value; } }
    private int _id;
    [ProtoMember(7, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBCampMember")]
  public class PBCampMember : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBCoupleAward")]
  public class PBCoupleAward : IExtensible
  {
    private uint _award_sheet_id;
    [ProtoMember(1, Name = @"award_sheet_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint award_sheet_id { get { return _award_sheet_id; } set { _award_sheet_id = value; } }
    private int _award_num;
    [ProtoMember(2, Name = @"award_num", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int award_num { get { return _award_num; } set { _award_num = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBCoupleFloorAward")]
  public class PBCoupleFloorAward : IExtensible
  {
    private uint _floor_index;
    [ProtoMember(1, Name = @"floor_index", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint floor_index { get { return _floor_index; } set { _floor_index = value; } }
    private List<PBCoupleAward> _floor_award_list = new List<PBCoupleAward>();
    [ProtoMember(2, Name = @"floor_award_list")]
    public List<PBCoupleAward> floor_award_list { get { return _floor_award_list; } set { _floor_award_list = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBDrinkRequest")]
  public class PBDrinkRequest : IExtensible
  {
    private int _wine_type;
    [ProtoMember(1, Name = @"wine_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int wine_type { get { return _wine_type; } set { _wine_type = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBDrinkeResponse")]
  public class PBDrinkeResponse : IExtensible
  {
    private uint _increase_exp;
    [ProtoMember(1, Name = @"increase_exp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint increase_exp { get { return _increase_exp; } set { _increase_exp = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoContract(Name = @"PBEBuildingProc")]
  public enum PBEBuildingProc
  {
    [ProtoEnum(Name = @"eBuildingProc_OK", Value = 1)]
    eBuildingProc_OK = 1,
  }

  [ProtoContract(Name = @"PBEGuildBuildingType")]
  public enum PBEGuildBuildingType
  {
    [ProtoEnum(Name = @"eGBT_Unknow", Value = 0)]
    eGBT_Unknow = 0,
  }

  [Serializable, ProtoContract(Name = @"PBEnterDrunkeryNotice")]
  public class PBEnterDrunkeryNotice : IExtensible
  {
    private List<PBWine> _wine = new List<PBWine>();
    [ProtoMember(1, Name = @"wine")]
    public List<PBWine> wine { get { return _wine; } set { _wine = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBEnterGuildBossReport")]
  public class PBEnterGuildBossReport : IExtensible
  {
    private string _dungeon_id = "";
    [ProtoMember(1, Name = @"dungeon_id"), DefaultValue("")]
    public string dungeon_id { get { return _dungeon_id; } set { _dungeon_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBEnterGuildManorRequest")]
  public class PBEnterGuildManorRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBEnterGuildManorResponse")]
  public class PBEnterGuildManorResponse : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoContract(Name = @"PBErrorCode")]
  public enum PBErrorCode
  {
    [ProtoEnum(Name = @"ERR_SUCCESS", Value = 1)]
    ERR_SUCCESS = 1,
    [ProtoEnum(Name = @"SUCCESS", Value = 1)]
    SUCCESS = 1,
  }

  [Serializable, ProtoContract(Name = @"PBEventWorship_Request")]
  public class PBEventWorship_Request : IExtensible
  {
    private uint _worship_creature_dataset;
    [ProtoMember(1, Name = @"worship_creature_dataset", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint worship_creature_dataset { get { return _worship_creature_dataset; } set { _worship_creature_dataset = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBFightTableCropsInfo")]
  public class PBFightTableCropsInfo : IExtensible
  {
    private string _crops_name = "";
    [ProtoMember(1, Name = @"crops_name"), DefaultValue("")]
    public string crops_name { get { return _crops_name; } set { _crops_name = value; } }
    private uint _index;
    [ProtoMember(2, Name = @"index", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint index { get { return _index; } set { _index = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGrantGoods")]
  public class PBGrantGoods : IExtensible
  {
    private uint _slot;
    [ProtoMember(1, Name = @"slot", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint slot { get { return _slot; } set { _slot = value; } }
    private uint _num;
    [ProtoMember(2, Name = @"num", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint num { get { return _num; } set { _num = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildApplicantsRequest")]
  public class PBGuildApplicantsRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildApplicantsResponse")]
  public class PBGuildApplicantsResponse : IExtensible
  {
    private List<PBGuildApplicant> _applicants = new List<PBGuildApplicant>();
    [ProtoMember(1, Name = @"applicants")]
    public List<PBGuildApplicant> applicants { get { return _applicants; } set { _applicants = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildApplyConfirmRequest")]
  public class PBGuildApplyConfirmRequest : IExtensible
  {
    private List<ulong> _agreed_char_id = new List<ulong>();
    [ProtoMember(1, Name = @"agreed_char_id", DataFormat = DataFormat.TwosComplement)]
    public List<ulong> agreed_char_id { get { return _agreed_char_id; } set { _agreed_char_id = value; } }
    private List<ulong> _refused_char_id = new List<ulong>();
    [ProtoMember(2, Name = @"refused_char_id", DataFormat = DataFormat.TwosComplement)]
    public List<ulong> refused_char_id { get { return _refused_char_id; } set { _refused_char_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildApplyConfirmResponse")]
  public class PBGuildApplyConfirmResponse : IExtensible
  {
    private List<PBGuildApplicant> _applicants = new List<PBGuildApplicant>();
    [ProtoMember(1, Name = @"applicants")]
    public List<PBGuildApplicant> applicants { get { return _applicants; } set { _applicants = value; } }
    private PBGuildSummary _my_guild_info = null;
    [ProtoMember(2, Name = @"my_guild_info"), DefaultValue(null)]
    public PBGuildSummary my_guild_info { get { return _my_guild_info; } set { _my_guild_info = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildApplyJoinRequest")]
  public class PBGuildApplyJoinRequest : IExtensible
  {
    private ulong _guild_id;
    [ProtoMember(1, Name = @"guild_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong guild_id { get { return _guild_id; } set { _guild_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildBattle")]
  public class PBGuildBattle : IExtensible
  {
    private uint _level_rank;
    [ProtoMember(1, Name = @"level_rank", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint level_rank { get { return _level_rank; } set { _level_rank = value; } }
    private int _battle_score;
    [ProtoMember(2, Name = @"battle_score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int battle_score { get { return _battle_score; } set { _battle_score = value; } }
    private uint _battle_rank;
    [ProtoMember(3, Name = @"battle_rank", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint battle_rank { get { return _battle_rank; } set { _battle_rank = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildBlessResponse")]
  public class PBGuildBlessResponse : IExtensible
  {
    private int _do_bless;
    [ProtoMember(1, Name = @"do_bless", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int do_bless { get { return _do_bless; } set { _do_bless = value; } }
    private PBGBlessAward _award = null;
    [ProtoMember(2, Name = @"award"), DefaultValue(null)]
    public PBGBlessAward award { get { return _award; } set { _award = value; } }
    private int _ret_code;
    [ProtoMember(3, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildBoss")]
  public class PBGuildBoss : IExtensible
  {
    private List<PBGuildBossInfo> _info = new List<PBGuildBossInfo>();
    [ProtoMember(1, Name = @"info")]
    public List<PBGuildBossInfo> info { get { return _info; } set { _info = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildBossDamageNotice")]
  public class PBGuildBossDamageNotice : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildBossEndNotice")]
  public class PBGuildBossEndNotice : IExtensible
  {
    private string _dungeon_id = "";
    [ProtoMember(1, Name = @"dungeon_id"), DefaultValue("")]
    public string dungeon_id { get { return _dungeon_id; } set { _dungeon_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildBossInfo")]
  public class PBGuildBossInfo : IExtensible
  {
    private string _dungeon_sheet = "";
    [ProtoMember(1, Name = @"dungeon_sheet"), DefaultValue("")]
    public string dungeon_sheet { get { return _dungeon_sheet; } set { _dungeon_sheet = value; } }
    private PBEGuildBossStatus _boss_status;
    [ProtoMember(2, Name = @"boss_status", DataFormat = DataFormat.TwosComplement), DefaultValue(default(PBEGuildBossStatus))]
    public PBEGuildBossStatus boss_status { get { return _boss_status; } set { _boss_status = value; } }
    private int _open_count;
    [ProtoMember(3, Name = @"open_count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int open_count { get { return _open_count; } set { _open_count = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildBuilding")]
  public class PBGuildBuilding : IExtensible
  {
    private List<PBBuilding> _buildings = new List<PBBuilding>();
    [ProtoMember(1, Name = @"buildings")]
    public List<PBBuilding> buildings { get { return _buildings; } set { _buildings = value; } }
    private PBGuildBuildingTask _building_task = null;
    [ProtoMember(2, Name = @"building_task"), DefaultValue(null)]
    public PBGuildBuildingTask building_task { get { return _building_task; } set { _building_task = value; } }
    private int _due_time;
    [ProtoMember(3, Name = @"due_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int due_time { get { return _due_time; } set { _due_time = value; } }
    private int _finish_task_count;
    [ProtoMember(4, Name = @"finish_task_count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int finish_task_count { get { return _finish_task_count; } set { _finish_task_count = value; } }
    private int _publish_count;
    [ProtoMember(5, Name = @"publish_count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int publish_count { get { return _publish_count; } set { _publish_count = value; } }
    private uint _banquet_end_time;
    [ProtoMember(6, Name = @"banquet_end_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint banquet_end_time { get { return _banquet_end_time; } set { _banquet_end_time = value; } }
    private uint _open_banquet_count;
    [ProtoMember(7, Name = @"open_banquet_count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint open_banquet_count { get { return _open_banquet_count; } set { _open_banquet_count = value; } }
    private List<PBSkillStudy> _skill_tower_level = new List<PBSkillStudy>();
    [ProtoMember(8, Name = @"skill_tower_level")]
    public List<PBSkillStudy> skill_tower_level { get { return _skill_tower_level; } set { _skill_tower_level = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildBuildingTask")]
  public class PBGuildBuildingTask : IExtensible
  {
    private PBEGuildBuildingType _type;
    [ProtoMember(1, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(PBEGuildBuildingType))]
    public PBEGuildBuildingType type { get { return _type; } set { _type = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildCancelApplyRequest")]
  public class PBGuildCancelApplyRequest : IExtensible
  {
    private ulong _guild_id;
    [ProtoMember(1, Name = @"guild_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong guild_id { get { return _guild_id; } set { _guild_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildCreateRequest")]
  public class PBGuildCreateRequest : IExtensible
  {
    private PBCurrencyType _cost_type;
    [ProtoMember(1, Name = @"cost_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(PBCurrencyType))]
    public PBCurrencyType cost_type { get { return _cost_type; } set { _cost_type = value; } }
    private PBGuildSummary _guild_info = null;
    [ProtoMember(2, Name = @"guild_info"), DefaultValue(null)]
    public PBGuildSummary guild_info { get { return _guild_info; } set { _guild_info = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildCreateResponse")]
  public class PBGuildCreateResponse : IExtensible
  {
    private PBGuildSummary _guild_info = null;
    [ProtoMember(1, Name = @"guild_info"), DefaultValue(null)]
    public PBGuildSummary guild_info { get { return _guild_info; } set { _guild_info = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildDailyRecord")]
  public class PBGuildDailyRecord : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildDailyRecordMore")]
  public class PBGuildDailyRecordMore : IExtensible
  {
    private List<PBGuildDailyRecord> _records = new List<PBGuildDailyRecord>();
    [ProtoMember(1, Name = @"records")]
    public List<PBGuildDailyRecord> records { get { return _records; } set { _records = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildDetailRequest")]
  public class PBGuildDetailRequest : IExtensible
  {
    private ulong _guild_id;
    [ProtoMember(1, Name = @"guild_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong guild_id { get { return _guild_id; } set { _guild_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildDetailResponse")]
  public class PBGuildDetailResponse : IExtensible
  {
    private PBGuildSummary _guild_info = null;
    [ProtoMember(1, Name = @"guild_info"), DefaultValue(null)]
    public PBGuildSummary guild_info { get { return _guild_info; } set { _guild_info = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildDonateRequest")]
  public class PBGuildDonateRequest : IExtensible
  {
    private PBEGuildDonateType _type;
    [ProtoMember(1, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(PBEGuildDonateType))]
    public PBEGuildDonateType type { get { return _type; } set { _type = value; } }
    private int _count;
    [ProtoMember(2, Name = @"count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int count { get { return _count; } set { _count = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildDonateResponse")]
  public class PBGuildDonateResponse : IExtensible
  {
    private PBGuildMember _my_info = null;
    [ProtoMember(1, Name = @"my_info"), DefaultValue(null)]
    public PBGuildMember my_info { get { return _my_info; } set { _my_info = value; } }
    private int _guild_money;
    [ProtoMember(2, Name = @"guild_money", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int guild_money { get { return _guild_money; } set { _guild_money = value; } }
    private int _history_money;
    [ProtoMember(3, Name = @"history_money", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int history_money { get { return _history_money; } set { _history_money = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildIdInform")]
  public class PBGuildIdInform : IExtensible
  {
    private PBGuildSummary _guild_info = null;
    [ProtoMember(1, Name = @"guild_info"), DefaultValue(null)]
    public PBGuildSummary guild_info { get { return _guild_info; } set { _guild_info = value; } }
    private uint _my_char_id;
    [ProtoMember(2, Name = @"my_char_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint my_char_id { get { return _my_char_id; } set { _my_char_id = value; } }
    private uint _guild_id;
    [ProtoMember(3, Name = @"guild_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint guild_id { get { return _guild_id; } set { _guild_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildInviteNotice")]
  public class PBGuildInviteNotice : IExtensible
  {
    private uint _guild_id;
    [ProtoMember(1, Name = @"guild_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint guild_id { get { return _guild_id; } set { _guild_id = value; } }
    private string _player_name = "";
    [ProtoMember(2, Name = @"player_name"), DefaultValue("")]
    public string player_name { get { return _player_name; } set { _player_name = value; } }
    private string _guild_name = "";
    [ProtoMember(3, Name = @"guild_name"), DefaultValue("")]
    public string guild_name { get { return _guild_name; } set { _guild_name = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildInviteRequest")]
  public class PBGuildInviteRequest : IExtensible
  {
    private ulong _char_id;
    [ProtoMember(1, Name = @"char_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong char_id { get { return _char_id; } set { _char_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildInviteResponse")]
  public class PBGuildInviteResponse : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildKickoutRequest")]
  public class PBGuildKickoutRequest : IExtensible
  {
    private List<ulong> _char_id = new List<ulong>();
    [ProtoMember(1, Name = @"char_id", DataFormat = DataFormat.TwosComplement)]
    public List<ulong> char_id { get { return _char_id; } set { _char_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildLeaderChangeRequest")]
  public class PBGuildLeaderChangeRequest : IExtensible
  {
    private ulong _new_leader_id;
    [ProtoMember(1, Name = @"new_leader_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong new_leader_id { get { return _new_leader_id; } set { _new_leader_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildLeaderChangeResponse")]
  public class PBGuildLeaderChangeResponse : IExtensible
  {
    private PBGuildMember _my_info = null;
    [ProtoMember(1, Name = @"my_info"), DefaultValue(null)]
    public PBGuildMember my_info { get { return _my_info; } set { _my_info = value; } }
    private PBGuildMember _new_leader = null;
    [ProtoMember(2, Name = @"new_leader"), DefaultValue(null)]
    public PBGuildMember new_leader { get { return _new_leader; } set { _new_leader = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildManor")]
  public class PBGuildManor : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildMemberModifyRequest")]
  public class PBGuildMemberModifyRequest : IExtensible
  {
    private List<PBGuildMember> _guild_member = new List<PBGuildMember>();
    [ProtoMember(1, Name = @"guild_member")]
    public List<PBGuildMember> guild_member { get { return _guild_member; } set { _guild_member = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildMemberModifyResponse")]
  public class PBGuildMemberModifyResponse : IExtensible
  {
    private List<PBGuildMember> _guild_member = new List<PBGuildMember>();
    [ProtoMember(1, Name = @"guild_member")]
    public List<PBGuildMember> guild_member { get { return _guild_member; } set { _guild_member = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildMemberPostChangeRequest")]
  public class PBGuildMemberPostChangeRequest : IExtensible
  {
    private List<ulong> _member_char_id = new List<ulong>();
    [ProtoMember(1, Name = @"member_char_id", DataFormat = DataFormat.TwosComplement)]
    public List<ulong> member_char_id { get { return _member_char_id; } set { _member_char_id = value; } }
    private PBEGuildMemberPost _post;
    [ProtoMember(2, Name = @"post", DataFormat = DataFormat.TwosComplement), DefaultValue(default(PBEGuildMemberPost))]
    public PBEGuildMemberPost post { get { return _post; } set { _post = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildModifyRequest")]
  public class PBGuildModifyRequest : IExtensible
  {
    private PBGuildSummary _guild_info = null;
    [ProtoMember(1, Name = @"guild_info"), DefaultValue(null)]
    public PBGuildSummary guild_info { get { return _guild_info; } set { _guild_info = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildModifyResponse")]
  public class PBGuildModifyResponse : IExtensible
  {
    private PBGuildSummary _guild_info = null;
    [ProtoMember(1, Name = @"guild_info"), DefaultValue(null)]
    public PBGuildSummary guild_info { get { return _guild_info; } set { _guild_info = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Guild post limits. Posts ranked at or past eGuildPostLimitNum (normal members and below) may not bid for a manor.
  /// </summary>
  public static class PBGuildPos
  {
    public const PBEGuildMemberPost eGuildPostLimitNum = PBEGuildMemberPost.eGMP_Normal;
  }

  [Serializable, ProtoContract(Name = @"PBGuildQuickJoinResponse")]
  public class PBGuildQuickJoinResponse : IExtensible
  {
    private List<uint> _new_applied_guild_id = new List<uint>();
    [ProtoMember(1, Name = @"new_applied_guild_id", DataFormat = DataFormat.TwosComplement)]
    public List<uint> new_applied_guild_id { get { return _new_applied_guild_id; } set { _new_applied_guild_id = value; } }
    private PBGuildSummary _my_guild = null;
    [ProtoMember(2, Name = @"my_guild"), DefaultValue(null)]
    public PBGuildSummary my_guild { get { return _my_guild; } set { _my_guild = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildRecruitAdRequest")]
  public class PBGuildRecruitAdRequest : IExtensible
  {
    private string _description = "";
    [ProtoMember(1, Name = @"description"), DefaultValue("")]
    public string description { get { return _description; } set { _description = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoContract(Name = @"PBGuildResultType")]
  public enum PBGuildResultType
  {
    [ProtoEnum(Name = @"enGuildNotExist", Value = 0)]
    enGuildNotExist = 0,
  }

  [Serializable, ProtoContract(Name = @"PBGuildSearchRequest")]
  public class PBGuildSearchRequest : IExtensible
  {
    private ulong _guild_id;
    [ProtoMember(1, Name = @"guild_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong guild_id { get { return _guild_id; } set { _guild_id = value; } }
    private bool _same_city;
    [ProtoMember(2, Name = @"same_city"), DefaultValue(default(bool))]
    public bool same_city { get { return _same_city; } set { _same_city = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBGuildSearchResponse")]
  public class PBGuildSearchResponse : IExtensible
  {
    private List<PBGuildSummary> _guild_list = new List<PBGuildSummary>();
    [ProtoMember(1, Name = @"guild_list")]
    public List<PBGuildSummary> guild_list { get { return _guild_list; } set { _guild_list = value; } }
    private PBGuildSearchRequest _request = null;
    [ProtoMember(2, Name = @"request"), DefaultValue(null)]
    public PBGuildSearchRequest request { get { return _request; } set { _request = value; } }
    private List<uint> _applied_guild_id = new List<uint>();
    [ProtoMember(3, Name = @"applied_guild_id", DataFormat = DataFormat.TwosComplement)]
    public List<uint> applied_guild_id { get { return _applied_guild_id; } set { _applied_guild_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoContract(Name = @"PBIsAutoFollow")]
  public enum PBIsAutoFollow
  {
    [ProtoEnum(Name = @"enPBIsAutoFollow_AutoNo", Value = 0)]
    enPBIsAutoFollow_AutoNo = 0,
    [ProtoEnum(Name = @"enPBIsAutoFollow_AutoYes", Value = 1)]
    enPBIsAutoFollow_AutoYes = 1,
  }

  [ProtoContract(Name = @"PBIsMountType")]
  public enum PBIsMountType
  {
    [ProtoEnum(Name = @"enPBIsMountType_Mount", Value = 0)]
    enPBIsMountType_Mount = 0,
    [ProtoEnum(Name = @"enPBIsMountType_NotMount", Value = 1)]
    enPBIsMountType_NotMount = 1,
  }

  [ProtoContract(Name = @"PBIsRun")]
  public enum PBIsRun
  {
    [ProtoEnum(Name = @"enPBIsRun_Running", Value = 0)]
    enPBIsRun_Running = 0,
    [ProtoEnum(Name = @"enPBIsRun_Walking", Value = 1)]
    enPBIsRun_Walking = 1,
  }

  [Serializable, ProtoContract(Name = @"PBItemCfg")]
  public class PBItemCfg : IExtensible
  {
    private List<PBItemCfgTypeItem> _typeItem = new List<PBItemCfgTypeItem>();
    [ProtoMember(1, Name = @"typeItem")]
    public List<PBItemCfgTypeItem> typeItem { get { return _typeItem; } set { _typeItem = value; } }
    private string _name = "";
    [ProtoMember(2, Name = @"name"), DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }
    private string _showsheetname = "";
    [ProtoMember(3, Name = @"showsheetname"), DefaultValue("")]
    public string showsheetname { get { return _showsheetname; } set { _showsheetname = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBItemCfgTypeItem")]
  public class PBItemCfgTypeItem : IExtensible
  {
    private int _sitetype;
    [ProtoMember(1, Name = @"sitetype", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int sitetype { get { return _sitetype; } set { _sitetype = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoContract(Name = @"PBItemSlot")]
  public enum PBItemSlot
  {
    [ProtoEnum(Name = @"ITEM_SLOT_CHEST", Value = 0)]
    ITEM_SLOT_CHEST = 0,
    [ProtoEnum(Name = @"ITEM_SLOT_FEET", Value = 1)]
    ITEM_SLOT_FEET = 1,
    [ProtoEnum(Name = @"ITEM_SLOT_FINGER_L", Value = 2)]
    ITEM_SLOT_FINGER_L = 2,
    [ProtoEnum(Name = @"ITEM_SLOT_HANDS", Value = 3)]
    ITEM_SLOT_HANDS = 3,
    [ProtoEnum(Name = @"ITEM_SLOT_HELMET", Value = 4)]
    ITEM_SLOT_HELMET = 4,
    [ProtoEnum(Name = @"ITEM_SLOT_LEGS", Value = 5)]
    ITEM_SLOT_LEGS = 5,
    [ProtoEnum(Name = @"ITEM_SLOT_NECKLACE", Value = 6)]
    ITEM_SLOT_NECKLACE = 6,
    [ProtoEnum(Name = @"ITEM_SLOT_OFF_WEAPON", Value = 7)]
    ITEM_SLOT_OFF_WEAPON = 7,
    [ProtoEnum(Name = @"ITEM_SLOT_WEAPON_PRIMARY", Value = 8)]
    ITEM_SLOT_WEAPON_PRIMARY = 8,
    [ProtoEnum(Name = @"ITEM_SLOT_WRIST_R", Value = 9)]
    ITEM_SLOT_WRIST_R = 9,
  }

  [Serializable, ProtoContract(Name = @"PBJoinActivity_Request")]
  public class PBJoinActivity_Request : IExtensible
  {
    private string _sheetId = "";
    [ProtoMember(1, Name = @"sheetId"), DefaultValue("")]
    public string sheetId { get { return _sheetId; } set { _sheetId = value; } }
    private uint _arg1;
    [ProtoMember(2, Name = @"arg1", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint arg1 { get { return _arg1; } set { _arg1 = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBLeaveDrunkeryNotice")]
  public class PBLeaveDrunkeryNotice : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMagicPetApplyRequest")]
  public class PBMagicPetApplyRequest : IExtensible
  {
    private int _magic_pet_id;
    [ProtoMember(1, Name = @"magic_pet_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int magic_pet_id { get { return _magic_pet_id; } set { _magic_pet_id = value; } }
    private string _effect_name = "";
    [ProtoMember(2, Name = @"effect_name"), DefaultValue("")]
    public string effect_name { get { return _effect_name; } set { _effect_name = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMagicPetApplyResponse")]
  public class PBMagicPetApplyResponse : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private int _gift_magic_pet_id;
    [ProtoMember(2, Name = @"gift_magic_pet_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int gift_magic_pet_id { get { return _gift_magic_pet_id; } set { _gift_magic_pet_id = value; } }
    private string _gift_effect_name = "";
    [ProtoMember(3, Name = @"gift_effect_name"), DefaultValue("")]
    public string gift_effect_name { get { return _gift_effect_name; } set { _gift_effect_name = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMagicPetCfg")]
  public class PBMagicPetCfg : IExtensible
  {
    private List<PBMagicPetFormationPage> _formation_page = new List<PBMagicPetFormationPage>();
    [ProtoMember(1, Name = @"formation_page")]
    public List<PBMagicPetFormationPage> formation_page { get { return _formation_page; } set { _formation_page = value; } }
    private List<PBMagicPetIdPair> _idpairs = new List<PBMagicPetIdPair>();
    [ProtoMember(2, Name = @"idpairs")]
    public List<PBMagicPetIdPair> idpairs { get { return _idpairs; } set { _idpairs = value; } }
    private List<PBMagicPetIdGift> _idgift = new List<PBMagicPetIdGift>();
    [ProtoMember(3, Name = @"idgift")]
    public List<PBMagicPetIdGift> idgift { get { return _idgift; } set { _idgift = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMagicPetItem")]
  public class PBMagicPetItem : IExtensible
  {
    private string _sheet_name = "";
    [ProtoMember(1, Name = @"sheet_name"), DefaultValue("")]
    public string sheet_name { get { return _sheet_name; } set { _sheet_name = value; } }
    private int _battle_score;
    [ProtoMember(2, Name = @"battle_score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int battle_score { get { return _battle_score; } set { _battle_score = value; } }
    private uint _star_level;
    [ProtoMember(3, Name = @"star_level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint star_level { get { return _star_level; } set { _star_level = value; } }
    private uint _cur_level;
    [ProtoMember(4, Name = @"cur_level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint cur_level { get { return _cur_level; } set { _cur_level = value; } }
    private uint _max_exp;
    [ProtoMember(5, Name = @"max_exp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint max_exp { get { return _max_exp; } set { _max_exp = value; } }
    private uint _cur_exp;
    [ProtoMember(6, Name = @"cur_exp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint cur_exp { get { return _cur_exp; } set { _cur_exp = value; } }
    private List<PBMagicPetSkillSlot> _skill_slot_list = new List<PBMagicPetSkillSlot>();
    [ProtoMember(7, Name = @"skill_slot_list")]
    public List<PBMagicPetSkillSlot> skill_slot_list { get { return _skill_slot_list; } set { _skill_slot_list = value; } }
    private List<PBMagicPetProItem> _pro_list = new List<PBMagicPetProItem>();
    [ProtoMember(8, Name = @"pro_list")]
    public List<PBMagicPetProItem> pro_list { get { return _pro_list; } set { _pro_list = value; } }
    private bool _is_unlock;
    [ProtoMember(9, Name = @"is_unlock"), DefaultValue(default(bool))]
    public bool is_unlock { get { return _is_unlock; } set { _is_unlock = value; } }
    private int _id;
    [ProtoMember(10, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }
    private string _levelup_cost_item = "";
    [ProtoMember(11, Name = @"levelup_cost_item"), DefaultValue("")]
    public string levelup_cost_item { get { return _levelup_cost_item; } set { _levelup_cost_item = value; } }
    private int _levelup_cost_num;
    [ProtoMember(12, Name = @"levelup_cost_num", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int levelup_cost_num { get { return _levelup_cost_num; } set { _levelup_cost_num = value; } }
    private uint _levelup_score_limit;
    [ProtoMember(13, Name = @"levelup_score_limit", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint levelup_score_limit { get { return _levelup_score_limit; } set { _levelup_score_limit = value; } }
    private string _pro_cost_item = "";
    [ProtoMember(14, Name = @"pro_cost_item"), DefaultValue("")]
    public string pro_cost_item { get { return _pro_cost_item; } set { _pro_cost_item = value; } }
    private int _pro_cost_num;
    [ProtoMember(15, Name = @"pro_cost_num", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int pro_cost_num { get { return _pro_cost_num; } set { _pro_cost_num = value; } }
    private uint _starup_cost_item;
    [ProtoMember(16, Name = @"starup_cost_item", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint starup_cost_item { get { return _starup_cost_item; } set { _starup_cost_item = value; } }
    private uint _starup_cost_num;
    [ProtoMember(17, Name = @"starup_cost_num", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint starup_cost_num { get { return _starup_cost_num; } set { _starup_cost_num = value; } }
    private PBMagicPetSkillList _skill_list = null;
    [ProtoMember(18, Name = @"skill_list"), DefaultValue(null)]
    public PBMagicPetSkillList skill_list { get { return _skill_list; } set { _skill_list = value; } }
    private int _gift_level;
    [ProtoMember(19, Name = @"gift_level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int gift_level { get { return _gift_level; } set { _gift_level = value; } }
    private uint _gift_battle_score;
    [ProtoMember(20, Name = @"gift_battle_score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint gift_battle_score { get { return _gift_battle_score; } set { _gift_battle_score = value; } }
    private int _gift_exp;
    [ProtoMember(21, Name = @"gift_exp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int gift_exp { get { return _gift_exp; } set { _gift_exp = value; } }
    private List<PBMagicPetProItem> _extra_pro_list = new List<PBMagicPetProItem>();
    [ProtoMember(22, Name = @"extra_pro_list")]
    public List<PBMagicPetProItem> extra_pro_list { get { return _extra_pro_list; } set { _extra_pro_list = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMagicPetProItem")]
  public class PBMagicPetProItem : IExtensible
  {
    private int _func_type;
    [ProtoMember(1, Name = @"func_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int func_type { get { return _func_type; } set { _func_type = value; } }
    private int _value;
    [ProtoMember(2, Name = @"value", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int value { get { return _value; } set { _value = value; } }
    private int _max;
    [ProtoMember(3, Name = @"max", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int max { get { return _max; } set { _max = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMagicPetSkillItem")]
  public class PBMagicPetSkillItem : IExtensible
  {
    private int _skill_id;
    [ProtoMember(1, Name = @"skill_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int skill_id { get { return _skill_id; } set { _skill_id = value; } }
    private bool _is_unlock;
    [ProtoMember(2, Name = @"is_unlock"), DefaultValue(default(bool))]
    public bool is_unlock { get { return _is_unlock; } set { _is_unlock = value; } }
    private int _unlock_star;
    [ProtoMember(3, Name = @"unlock_star", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int unlock_star { get { return _unlock_star; } set { _unlock_star = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMagicPetSkillList")]
  public class PBMagicPetSkillList : IExtensible
  {
    private List<PBMagicPetSkillItem> _generic_skill_list = new List<PBMagicPetSkillItem>();
    [ProtoMember(1, Name = @"generic_skill_list")]
    public List<PBMagicPetSkillItem> generic_skill_list { get { return _generic_skill_list; } set { _generic_skill_list = value; } }
    private List<PBMagicPetSkillItem> _talent_skill_list = new List<PBMagicPetSkillItem>();
    [ProtoMember(2, Name = @"talent_skill_list")]
    public List<PBMagicPetSkillItem> talent_skill_list { get { return _talent_skill_list; } set { _talent_skill_list = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMagicPetSkillSlot")]
  public class PBMagicPetSkillSlot : IExtensible
  {
    private int _skill_id;
    [ProtoMember(1, Name = @"skill_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int skill_id { get { return _skill_id; } set { _skill_id = value; } }
    private int _slot_level;
    [ProtoMember(2, Name = @"slot_level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int slot_level { get { return _slot_level; } set { _slot_level = value; } }
    private int _next_level;
    [ProtoMember(3, Name = @"next_level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int next_level { get { return _next_level; } set { _next_level = value; } }
    private int _is_unlock;
    [ProtoMember(4, Name = @"is_unlock", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int is_unlock { get { return _is_unlock; } set { _is_unlock = value; } }
    private List<PBCost> _cost_list = new List<PBCost>();
    [ProtoMember(5, Name = @"cost_list")]
    public List<PBCost> cost_list { get { return _cost_list; } set { _cost_list = value; } }
    private int _unlock_star;
    [ProtoMember(6, Name = @"unlock_star", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int unlock_star { get { return _unlock_star; } set { _unlock_star = value; } }
    private List<PBMagicPetSkillSlotProp> _prop_list = new List<PBMagicPetSkillSlotProp>();
    [ProtoMember(7, Name = @"prop_list")]
    public List<PBMagicPetSkillSlotProp> prop_list { get { return _prop_list; } set { _prop_list = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMagicPetSkillSlotProp")]
  public class PBMagicPetSkillSlotProp : IExtensible
  {
    private uint _func_type;
    [ProtoMember(1, Name = @"func_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint func_type { get { return _func_type; } set { _func_type = value; } }
    private uint _nextvalue;
    [ProtoMember(2, Name = @"nextvalue", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint nextvalue { get { return _nextvalue; } set { _nextvalue = value; } }
    private uint _value;
    [ProtoMember(3, Name = @"value", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint value { get { return _value; } set { _value = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMagicPetTeam")]
  public class PBMagicPetTeam : IExtensible
  {
    private bool _is_unlock;
    [ProtoMember(1, Name = @"is_unlock"), DefaultValue(default(bool))]
    public bool is_unlock { get { return _is_unlock; } set { _is_unlock = value; } }
    private int _slot_id;
    [ProtoMember(2, Name = @"slot_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int slot_id { get { return _slot_id; } set { _slot_id = value; } }
    private int _magic_pet_id;
    [ProtoMember(3, Name = @"magic_pet_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int magic_pet_id { get { return _magic_pet_id; } set { _magic_pet_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMagicPetTeamPage")]
  public class PBMagicPetTeamPage : IExtensible
  {
    private List<PBMagicPetTeam> _team_list = new List<PBMagicPetTeam>();
    [ProtoMember(1, Name = @"team_list")]
    public List<PBMagicPetTeam> team_list { get { return _team_list; } set { _team_list = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMagicPetUpOrBreakRequest")]
  public class PBMagicPetUpOrBreakRequest : IExtensible
  {
    private int _flag;
    [ProtoMember(1, Name = @"flag", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int flag { get { return _flag; } set { _flag = value; } }
    private uint _count;
    [ProtoMember(2, Name = @"count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint count { get { return _count; } set { _count = value; } }
    private string _sheet_name = "";
    [ProtoMember(3, Name = @"sheet_name"), DefaultValue("")]
    public string sheet_name { get { return _sheet_name; } set { _sheet_name = value; } }
    private int _magic_pet_id;
    [ProtoMember(4, Name = @"magic_pet_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int magic_pet_id { get { return _magic_pet_id; } set { _magic_pet_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMagicPetUpOrBreakResponse")]
  public class PBMagicPetUpOrBreakResponse : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private PBMagicPetItem _magic_pet = null;
    [ProtoMember(2, Name = @"magic_pet"), DefaultValue(null)]
    public PBMagicPetItem magic_pet { get { return _magic_pet; } set { _magic_pet = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMailResponse")]
  public class PBMailResponse : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMakeWineRequest")]
  public class PBMakeWineRequest : IExtensible
  {
    private int _type;
    [ProtoMember(1, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMakeWineResponse")]
  public class PBMakeWineResponse : IExtensible
  {
    private int _left_time;
    [ProtoMember(1, Name = @"left_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int left_time { get { return _left_time; } set { _left_time = value; } }
    private PBWine _wine = null;
    [ProtoMember(2, Name = @"wine"), DefaultValue(null)]
    public PBWine wine { get { return _wine; } set { _wine = value; } }
    private int _ret_code;
    [ProtoMember(3, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBManorWorship_Request")]
  public class PBManorWorship_Request : IExtensible
  {
    private uint _creature_dataset;
    [ProtoMember(1, Name = @"creature_dataset", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint creature_dataset { get { return _creature_dataset; } set { _creature_dataset = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBManorWorship_Response")]
  public class PBManorWorship_Response : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMarriageMarchReadyRequest")]
  public class PBMarriageMarchReadyRequest : IExtensible
  {
    private PBMarriageMarchType _march_type;
    [ProtoMember(1, Name = @"march_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(PBMarriageMarchType))]
    public PBMarriageMarchType march_type { get { return _march_type; } set { _march_type = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMarriageMarchReadyResponse")]
  public class PBMarriageMarchReadyResponse : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private PBCostInfoList _money_list = null;
    [ProtoMember(2, Name = @"money_list"), DefaultValue(null)]
    public PBCostInfoList money_list { get { return _money_list; } set { _money_list = value; } }
    private PBMarriageMarchType _march_type;
    [ProtoMember(3, Name = @"march_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(PBMarriageMarchType))]
    public PBMarriageMarchType march_type { get { return _march_type; } set { _march_type = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMarriageMarchResponse")]
  public class PBMarriageMarchResponse : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMatchPVP_Response")]
  public class PBMatchPVP_Response : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMemberReward")]
  public class PBMemberReward : IExtensible
  {
    private PBMemberSync _member = null;
    [ProtoMember(1, Name = @"member"), DefaultValue(null)]
    public PBMemberSync member { get { return _member; } set { _member = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMemberSync")]
  public class PBMemberSync : IExtensible
  {
    private string _name = "";
    [ProtoMember(1, Name = @"name"), DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }
    private uint _player_id;
    [ProtoMember(2, Name = @"player_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint player_id { get { return _player_id; } set { _player_id = value; } }
    private uint _role_id;
    [ProtoMember(3, Name = @"role_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint role_id { get { return _role_id; } set { _role_id = value; } }
    private int _camp_id;
    [ProtoMember(4, Name = @"camp_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int camp_id { get { return _camp_id; } set { _camp_id = value; } }
    private uint _area_score;
    [ProtoMember(5, Name = @"area_score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint area_score { get { return _area_score; } set { _area_score = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgActivateHappyEncountNotice")]
  public class PBMsgActivateHappyEncountNotice : IExtensible
  {
    private uint _sheet_id;
    [ProtoMember(1, Name = @"sheet_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint sheet_id { get { return _sheet_id; } set { _sheet_id = value; } }
    private ECinemaOrder _cinema_order;
    [ProtoMember(2, Name = @"cinema_order", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ECinemaOrder))]
    public ECinemaOrder cinema_order { get { return _cinema_order; } set { _cinema_order = value; } }
    private string _order = "";
    [ProtoMember(3, Name = @"order"), DefaultValue("")]
    public string order { get { return _order; } set { _order = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgActivityEntryInfoNotice")]
  public class PBMsgActivityEntryInfoNotice : IExtensible
  {
    private uint _activity_entries;
    [ProtoMember(1, Name = @"activity_entries", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint activity_entries { get { return _activity_entries; } set { _activity_entries = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgCharNameChangeRequest")]
  public class PBMsgCharNameChangeRequest : IExtensible
  {
    private int _item_slot;
    [ProtoMember(1, Name = @"item_slot", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int item_slot { get { return _item_slot; } set { _item_slot = value; } }
    private string _new_name = "";
    [ProtoMember(2, Name = @"new_name"), DefaultValue("")]
    public string new_name { get { return _new_name; } set { _new_name = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgCharNameChangeResponse")]
  public class PBMsgCharNameChangeResponse : IExtensible
  {
    private int _result_code;
    [ProtoMember(1, Name = @"result_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int result_code { get { return _result_code; } set { _result_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgCharSummary")]
  public class PBMsgCharSummary : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgClientDatabaseInit")]
  public class PBMsgClientDatabaseInit : IExtensible
  {
    private List<ClientDatabaseProp> _props = new List<ClientDatabaseProp>();
    [ProtoMember(1, Name = @"props")]
    public List<ClientDatabaseProp> props { get { return _props; } set { _props = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgClientDatabaseUpdate")]
  public class PBMsgClientDatabaseUpdate : IExtensible
  {
    private ClientDatabaseProp _prop = null;
    [ProtoMember(1, Name = @"prop"), DefaultValue(null)]
    public ClientDatabaseProp prop { get { return _prop; } set { _prop = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgCombineInfoRequest")]
  public class PBMsgCombineInfoRequest : IExtensible
  {
    private PBMsgSlot _designer_slot = null;
    [ProtoMember(1, Name = @"designer_slot"), DefaultValue(null)]
    public PBMsgSlot designer_slot { get { return _designer_slot; } set { _designer_slot = value; } }
    private PBMsgSlot _legacy_slot = null;
    [ProtoMember(2, Name = @"legacy_slot"), DefaultValue(null)]
    public PBMsgSlot legacy_slot { get { return _legacy_slot; } set { _legacy_slot = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgCombineInfoResponse")]
  public class PBMsgCombineInfoResponse : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgCombineRequest")]
  public class PBMsgCombineRequest : IExtensible
  {
    private PBMsgSlot _designer_slot = null;
    [ProtoMember(1, Name = @"designer_slot"), DefaultValue(null)]
    public PBMsgSlot designer_slot { get { return _designer_slot; } set { _designer_slot = value; } }
    private PBMsgSlot _legacy_slot = null;
    [ProtoMember(2, Name = @"legacy_slot"), DefaultValue(null)]
    public PBMsgSlot legacy_slot { get { return _legacy_slot; } set { _legacy_slot = value; } }
    private bool _is_bind;
    [ProtoMember(3, Name = @"is_bind"), DefaultValue(default(bool))]
    public bool is_bind { get { return _is_bind; } set { _is_bind = value; } }
    private bool _is_cost;
    [ProtoMember(4, Name = @"is_cost"), DefaultValue(default(bool))]
    public bool is_cost { get { return _is_cost; } set { _is_cost = value; } }
    private int _legacy_state;
    [ProtoMember(5, Name = @"legacy_state", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int legacy_state { get { return _legacy_state; } set { _legacy_state = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgDailyRetroactiveRequest")]
  public class PBMsgDailyRetroactiveRequest : IExtensible
  {
    private int _id;
    [ProtoMember(1, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgDailyRetroactiveResponse")]
  public class PBMsgDailyRetroactiveResponse : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private int _id;
    [ProtoMember(2, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }
    private uint _state;
    [ProtoMember(3, Name = @"state", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint state { get { return _state; } set { _state = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgDailySignRewardRequest")]
  public class PBMsgDailySignRewardRequest : IExtensible
  {
    private uint _id;
    [ProtoMember(1, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint id { get { return _id; } set { _id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgDailySignRewardResponse")]
  public class PBMsgDailySignRewardResponse : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private int _id;
    [ProtoMember(2, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }
    private uint _state;
    [ProtoMember(3, Name = @"state", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint state { get { return _state; } set { _state = value; } }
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

  [Serializable, ProtoContract(Name = @"PBMsgDailySignVipRewardRequest")]
  public class PBMsgDailySignVipRewardRequest : IExtensible
  {
    private uint _id;
    [ProtoMember(1, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint id { get { return _id; } set { _id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgDailySignVipRewardResponse")]
  public class PBMsgDailySignVipRewardResponse : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private int _id;
    [ProtoMember(2, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }
    private uint _state;
    [ProtoMember(3, Name = @"state", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint state { get { return _state; } set { _state = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgDisbandedCropsRequest")]
  public class PBMsgDisbandedCropsRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgDisbandedCropsResponse")]
  public class PBMsgDisbandedCropsResponse : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgDungeonGetRegionChestResponse")]
  public class PBMsgDungeonGetRegionChestResponse : IExtensible
  {
    private uint _region_sheet_id;
    [ProtoMember(1, Name = @"region_sheet_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint region_sheet_id { get { return _region_sheet_id; } set { _region_sheet_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgDungeonGetRoadChestResponse")]
  public class PBMsgDungeonGetRoadChestResponse : IExtensible
  {
    private uint _region_sheet_id;
    [ProtoMember(1, Name = @"region_sheet_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint region_sheet_id { get { return _region_sheet_id; } set { _region_sheet_id = value; } }
    private uint _chest_index;
    [ProtoMember(2, Name = @"chest_index", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint chest_index { get { return _chest_index; } set { _chest_index = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgDungeonListBuyEnterTimesRequest")]
  public class PBMsgDungeonListBuyEnterTimesRequest : IExtensible
  {
    private uint _sheet_id;
    [ProtoMember(1, Name = @"sheet_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint sheet_id { get { return _sheet_id; } set { _sheet_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgDungeonListBuyEnterTimesResponse")]
  public class PBMsgDungeonListBuyEnterTimesResponse : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private uint _price;
    [ProtoMember(2, Name = @"price", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint price { get { return _price; } set { _price = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgEchOneRequest")]
  public class PBMsgEchOneRequest : IExtensible
  {
    private PBMsgSlot _item_slot = null;
    [ProtoMember(1, Name = @"item_slot"), DefaultValue(null)]
    public PBMsgSlot item_slot { get { return _item_slot; } set { _item_slot = value; } }
    private int _ech_type;
    [ProtoMember(2, Name = @"ech_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ech_type { get { return _ech_type; } set { _ech_type = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgExcutingHappyEncountRequest")]
  public class PBMsgExcutingHappyEncountRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgExternBagRequest")]
  public class PBMsgExternBagRequest : IExtensible
  {
    private int _dest_slot;
    [ProtoMember(1, Name = @"dest_slot", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int dest_slot { get { return _dest_slot; } set { _dest_slot = value; } }
    private int _bag_type;
    [ProtoMember(2, Name = @"bag_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int bag_type { get { return _bag_type; } set { _bag_type = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgFashionAdvanceRequest")]
  public class PBMsgFashionAdvanceRequest : IExtensible
  {
    private PBMsgSlot _mainSlot = null;
    [ProtoMember(1, Name = @"mainSlot"), DefaultValue(null)]
    public PBMsgSlot mainSlot { get { return _mainSlot; } set { _mainSlot = value; } }
    private PBMsgSlot _viceSlot = null;
    [ProtoMember(2, Name = @"viceSlot"), DefaultValue(null)]
    public PBMsgSlot viceSlot { get { return _viceSlot; } set { _viceSlot = value; } }
    private bool _legacy_prop;
    [ProtoMember(3, Name = @"legacy_prop"), DefaultValue(default(bool))]
    public bool legacy_prop { get { return _legacy_prop; } set { _legacy_prop = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgFashionAdvanceResponse")]
  public class PBMsgFashionAdvanceResponse : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgFashionTransRequest")]
  public class PBMsgFashionTransRequest : IExtensible
  {
    private PBMsgSlot _mainSlot = null;
    [ProtoMember(1, Name = @"mainSlot"), DefaultValue(null)]
    public PBMsgSlot mainSlot { get { return _mainSlot; } set { _mainSlot = value; } }
    private PBMsgSlot _viceSlot = null;
    [ProtoMember(2, Name = @"viceSlot"), DefaultValue(null)]
    public PBMsgSlot viceSlot { get { return _viceSlot; } set { _viceSlot = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgFashionTransResponse")]
  public class PBMsgFashionTransResponse : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgFightTableCropsInfoRequest")]
  public class PBMsgFightTableCropsInfoRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgFightTableCropsInfoResponse")]
  public class PBMsgFightTableCropsInfoResponse : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgGetReadyMatchingRequest")]
  public class PBMsgGetReadyMatchingRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgGetReadyMatchingResponse")]
  public class PBMsgGetReadyMatchingResponse : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private uint _status;
    [ProtoMember(2, Name = @"status", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint status { get { return _status; } set { _status = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgGoldenBagTimesRequest")]
  public class PBMsgGoldenBagTimesRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgGoldenBagTimesResponse")]
  public class PBMsgGoldenBagTimesResponse : IExtensible
  {
    private uint _times;
    [ProtoMember(1, Name = @"times", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint times { get { return _times; } set { _times = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgGoldenBagUseResponse")]
  public class PBMsgGoldenBagUseResponse : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgGuildStoreExtenBagRequest")]
  public class PBMsgGuildStoreExtenBagRequest : IExtensible
  {
    private uint _solt_index;
    [ProtoMember(1, Name = @"solt_index", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint solt_index { get { return _solt_index; } set { _solt_index = value; } }
    private int _inv_type;
    [ProtoMember(2, Name = @"inv_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int inv_type { get { return _inv_type; } set { _inv_type = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgGuildStoreExtenBagResponse")]
  public class PBMsgGuildStoreExtenBagResponse : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private PBMsgInvGrid _bag_grid = null;
    [ProtoMember(2, Name = @"bag_grid"), DefaultValue(null)]
    public PBMsgInvGrid bag_grid { get { return _bag_grid; } set { _bag_grid = value; } }
    private int _guild_money;
    [ProtoMember(3, Name = @"guild_money", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int guild_money { get { return _guild_money; } set { _guild_money = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgGuildStoreGrantGoodsRequest")]
  public class PBMsgGuildStoreGrantGoodsRequest : IExtensible
  {
    private List<PBGrantGoods> _props = new List<PBGrantGoods>();
    [ProtoMember(1, Name = @"props")]
    public List<PBGrantGoods> props { get { return _props; } set { _props = value; } }
    private ulong _char_id;
    [ProtoMember(2, Name = @"char_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong char_id { get { return _char_id; } set { _char_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgGuildStoreGrantGoodsResponse")]
  public class PBMsgGuildStoreGrantGoodsResponse : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgHoldAckNotice")]
  public class PBMsgHoldAckNotice : IExtensible
  {
    private uint _char_id;
    [ProtoMember(1, Name = @"char_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint char_id { get { return _char_id; } set { _char_id = value; } }
    private string _char_name = "";
    [ProtoMember(2, Name = @"char_name"), DefaultValue("")]
    public string char_name { get { return _char_name; } set { _char_name = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgHoldAckRequest")]
  public class PBMsgHoldAckRequest : IExtensible
  {
    private ulong _char_id;
    [ProtoMember(1, Name = @"char_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong char_id { get { return _char_id; } set { _char_id = value; } }
    private bool _is_agree;
    [ProtoMember(2, Name = @"is_agree"), DefaultValue(default(bool))]
    public bool is_agree { get { return _is_agree; } set { _is_agree = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgHoldAckResponse")]
  public class PBMsgHoldAckResponse : IExtensible
  {
    private uint _char_id;
    [ProtoMember(1, Name = @"char_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint char_id { get { return _char_id; } set { _char_id = value; } }
    private uint _hold_state;
    [ProtoMember(2, Name = @"hold_state", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint hold_state { get { return _hold_state; } set { _hold_state = value; } }
    private int _ret_code;
    [ProtoMember(3, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgHoldAutoShieldNotice")]
  public class PBMsgHoldAutoShieldNotice : IExtensible
  {
    private bool _is_action;
    [ProtoMember(1, Name = @"is_action"), DefaultValue(default(bool))]
    public bool is_action { get { return _is_action; } set { _is_action = value; } }
    private bool _is_shield;
    [ProtoMember(2, Name = @"is_shield"), DefaultValue(default(bool))]
    public bool is_shield { get { return _is_shield; } set { _is_shield = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgHoldAutoShieldRequest")]
  public class PBMsgHoldAutoShieldRequest : IExtensible
  {
    private bool _is_shield;
    [ProtoMember(1, Name = @"is_shield"), DefaultValue(default(bool))]
    public bool is_shield { get { return _is_shield; } set { _is_shield = value; } }
    private bool _is_action;
    [ProtoMember(2, Name = @"is_action"), DefaultValue(default(bool))]
    public bool is_action { get { return _is_action; } set { _is_action = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgHoldAutoShieldResponse")]
  public class PBMsgHoldAutoShieldResponse : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private bool _is_action;
    [ProtoMember(2, Name = @"is_action"), DefaultValue(default(bool))]
    public bool is_action { get { return _is_action; } set { _is_action = value; } }
    private bool _is_shield;
    [ProtoMember(3, Name = @"is_shield"), DefaultValue(default(bool))]
    public bool is_shield { get { return _is_shield; } set { _is_shield = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgHoldDownRequest")]
  public class PBMsgHoldDownRequest : IExtensible
  {
    private EHoldDownType _down_type;
    [ProtoMember(1, Name = @"down_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(EHoldDownType))]
    public EHoldDownType down_type { get { return _down_type; } set { _down_type = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgHoldDownResponse")]
  public class PBMsgHoldDownResponse : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgHoldInterruptNotice")]
  public class PBMsgHoldInterruptNotice : IExtensible
  {
    private bool _is_block;
    [ProtoMember(1, Name = @"is_block"), DefaultValue(default(bool))]
    public bool is_block { get { return _is_block; } set { _is_block = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgHoldRequest")]
  public class PBMsgHoldRequest : IExtensible
  {
    private ulong _char_id;
    [ProtoMember(1, Name = @"char_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong char_id { get { return _char_id; } set { _char_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgHoldResponse")]
  public class PBMsgHoldResponse : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgItemQuantity")]
  public class PBMsgItemQuantity : IExtensible
  {
    private uint _sheet_id;
    [ProtoMember(1, Name = @"sheet_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint sheet_id { get { return _sheet_id; } set { _sheet_id = value; } }
    private int _count;
    [ProtoMember(2, Name = @"count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int count { get { return _count; } set { _count = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgItemUseSpecialRequest")]
  public class PBMsgItemUseSpecialRequest : IExtensible
  {
    private int _slot;
    [ProtoMember(1, Name = @"slot", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int slot { get { return _slot; } set { _slot = value; } }
    private int _count;
    [ProtoMember(2, Name = @"count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int count { get { return _count; } set { _count = value; } }
    private int _logic_code;
    [ProtoMember(3, Name = @"logic_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int logic_code { get { return _logic_code; } set { _logic_code = value; } }
    private int _open_type;
    [ProtoMember(4, Name = @"open_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int open_type { get { return _open_type; } set { _open_type = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgKickOutCropsResponse")]
  public class PBMsgKickOutCropsResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgLegacyRequest")]
  public class PBMsgLegacyRequest : IExtensible
  {
    private PBMsgSlot _old_item = null;
    [ProtoMember(1, Name = @"old_item"), DefaultValue(null)]
    public PBMsgSlot old_item { get { return _old_item; } set { _old_item = value; } }
    private PBMsgSlot _new_item = null;
    [ProtoMember(2, Name = @"new_item"), DefaultValue(null)]
    public PBMsgSlot new_item { get { return _new_item; } set { _new_item = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgLevelRewardRequest")]
  public class PBMsgLevelRewardRequest : IExtensible
  {
    private uint _id;
    [ProtoMember(1, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint id { get { return _id; } set { _id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgMatComRequest")]
  public class PBMsgMatComRequest : IExtensible
  {
    private PBMsgSlot _designer_slot = null;
    [ProtoMember(1, Name = @"designer_slot"), DefaultValue(null)]
    public PBMsgSlot designer_slot { get { return _designer_slot; } set { _designer_slot = value; } }
    private int _combine_count;
    [ProtoMember(2, Name = @"combine_count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int combine_count { get { return _combine_count; } set { _combine_count = value; } }
    private bool _is_bind;
    [ProtoMember(3, Name = @"is_bind"), DefaultValue(default(bool))]
    public bool is_bind { get { return _is_bind; } set { _is_bind = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgNewGroupMonsterComeNotice")]
  public class PBMsgNewGroupMonsterComeNotice : IExtensible
  {
    private PBMsgNewGroupMonsterComeNoticePbNotice _pbNotice = null;
    [ProtoMember(1, Name = @"pbNotice"), DefaultValue(null)]
    public PBMsgNewGroupMonsterComeNoticePbNotice pbNotice { get { return _pbNotice; } set { _pbNotice = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgNewGroupMonsterComeNoticePbNotice")]
  public class PBMsgNewGroupMonsterComeNoticePbNotice : IExtensible
  {
    private uint _group_index;
    [ProtoMember(1, Name = @"group_index", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint group_index { get { return _group_index; } set { _group_index = value; } }
    private uint _total_index;
    [ProtoMember(2, Name = @"total_index", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint total_index { get { return _total_index; } set { _total_index = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgNewerSignRewardRequest")]
  public class PBMsgNewerSignRewardRequest : IExtensible
  {
    private uint _id;
    [ProtoMember(1, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint id { get { return _id; } set { _id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgNewerSignRewardResponse")]
  public class PBMsgNewerSignRewardResponse : IExtensible
  {
    private int _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private uint _state;
    [ProtoMember(2, Name = @"state", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint state { get { return _state; } set { _state = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityBattlescore")]
  public class PBMsgNewserverActivityBattlescore : IExtensible
  {
    private PBMsgNewserverItemList _rewardList = null;
    [ProtoMember(1, Name = @"rewardList"), DefaultValue(null)]
    public PBMsgNewserverItemList rewardList { get { return _rewardList; } set { _rewardList = value; } }
    private int _day;
    [ProtoMember(2, Name = @"day", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int day { get { return _day; } set { _day = value; } }
    private int _id;
    [ProtoMember(3, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityEquipEnchance")]
  public class PBMsgNewserverActivityEquipEnchance : IExtensible
  {
    private PBMsgNewserverItemList _rewardList = null;
    [ProtoMember(1, Name = @"rewardList"), DefaultValue(null)]
    public PBMsgNewserverItemList rewardList { get { return _rewardList; } set { _rewardList = value; } }
    private int _day;
    [ProtoMember(2, Name = @"day", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int day { get { return _day; } set { _day = value; } }
    private int _id;
    [ProtoMember(3, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityGuildSkillLevel")]
  public class PBMsgNewserverActivityGuildSkillLevel : IExtensible
  {
    private PBMsgNewserverItemList _rewardList = null;
    [ProtoMember(1, Name = @"rewardList"), DefaultValue(null)]
    public PBMsgNewserverItemList rewardList { get { return _rewardList; } set { _rewardList = value; } }
    private int _day;
    [ProtoMember(2, Name = @"day", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int day { get { return _day; } set { _day = value; } }
    private int _id;
    [ProtoMember(3, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityHonor")]
  public class PBMsgNewserverActivityHonor : IExtensible
  {
    private PBMsgNewserverItemList _rewardList = null;
    [ProtoMember(1, Name = @"rewardList"), DefaultValue(null)]
    public PBMsgNewserverItemList rewardList { get { return _rewardList; } set { _rewardList = value; } }
    private int _day;
    [ProtoMember(2, Name = @"day", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int day { get { return _day; } set { _day = value; } }
    private int _id;
    [ProtoMember(3, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityLearnGuildSkill")]
  public class PBMsgNewserverActivityLearnGuildSkill : IExtensible
  {
    private PBMsgNewserverItemList _rewardList = null;
    [ProtoMember(1, Name = @"rewardList"), DefaultValue(null)]
    public PBMsgNewserverItemList rewardList { get { return _rewardList; } set { _rewardList = value; } }
    private int _day;
    [ProtoMember(2, Name = @"day", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int day { get { return _day; } set { _day = value; } }
    private int _id;
    [ProtoMember(3, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityLevel")]
  public class PBMsgNewserverActivityLevel : IExtensible
  {
    private PBMsgNewserverItemList _rewardList = null;
    [ProtoMember(1, Name = @"rewardList"), DefaultValue(null)]
    public PBMsgNewserverItemList rewardList { get { return _rewardList; } set { _rewardList = value; } }
    private int _day;
    [ProtoMember(2, Name = @"day", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int day { get { return _day; } set { _day = value; } }
    private int _id;
    [ProtoMember(3, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityPetskill")]
  public class PBMsgNewserverActivityPetskill : IExtensible
  {
    private PBMsgNewserverItemList _rewardList = null;
    [ProtoMember(1, Name = @"rewardList"), DefaultValue(null)]
    public PBMsgNewserverItemList rewardList { get { return _rewardList; } set { _rewardList = value; } }
    private int _day;
    [ProtoMember(2, Name = @"day", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int day { get { return _day; } set { _day = value; } }
    private int _id;
    [ProtoMember(3, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityStateList")]
  public class PBMsgNewserverActivityStateList : IExtensible
  {
    private int _days;
    [ProtoMember(1, Name = @"days", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int days { get { return _days; } set { _days = value; } }
    private int _id;
    [ProtoMember(2, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }
    private int _state;
    [ProtoMember(3, Name = @"state", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int state { get { return _state; } set { _state = value; } }
    private int _cur;
    [ProtoMember(4, Name = @"cur", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int cur { get { return _cur; } set { _cur = value; } }
    private int _max;
    [ProtoMember(5, Name = @"max", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int max { get { return _max; } set { _max = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityStateNotice")]
  public class PBMsgNewserverActivityStateNotice : IExtensible
  {
    private int _day;
    [ProtoMember(1, Name = @"day", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int day { get { return _day; } set { _day = value; } }
    private List<PBMsgNewserverActivityStateList> _state_list = new List<PBMsgNewserverActivityStateList>();
    [ProtoMember(2, Name = @"state_list")]
    public List<PBMsgNewserverActivityStateList> state_list { get { return _state_list; } set { _state_list = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityWeixin")]
  public class PBMsgNewserverActivityWeixin : IExtensible
  {
    private PBMsgNewserverItemList _rewardList = null;
    [ProtoMember(1, Name = @"rewardList"), DefaultValue(null)]
    public PBMsgNewserverItemList rewardList { get { return _rewardList; } set { _rewardList = value; } }
    private int _day;
    [ProtoMember(2, Name = @"day", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int day { get { return _day; } set { _day = value; } }
    private int _id;
    [ProtoMember(3, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }
    private int _sift_type;
    [ProtoMember(4, Name = @"sift_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int sift_type { get { return _sift_type; } set { _sift_type = value; } }
    private int _original;
    [ProtoMember(5, Name = @"original", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int original { get { return _original; } set { _original = value; } }
    private int _discount;
    [ProtoMember(6, Name = @"discount", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int discount { get { return _discount; } set { _discount = value; } }
    private int _vip;
    [ProtoMember(7, Name = @"vip", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int vip { get { return _vip; } set { _vip = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgNewserverActivityYuanshen")]
  public class PBMsgNewserverActivityYuanshen : IExtensible
  {
    private PBMsgNewserverItemList _rewardList = null;
    [ProtoMember(1, Name = @"rewardList"), DefaultValue(null)]
    public PBMsgNewserverItemList rewardList { get { return _rewardList; } set { _rewardList = value; } }
    private int _day;
    [ProtoMember(2, Name = @"day", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int day { get { return _day; } set { _day = value; } }
    private int _id;
    [ProtoMember(3, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgNewserverItemList")]
  public class PBMsgNewserverItemList : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgNewservreActivityPetQuality")]
  public class PBMsgNewservreActivityPetQuality : IExtensible
  {
    private PBMsgNewserverItemList _rewardList = null;
    [ProtoMember(1, Name = @"rewardList"), DefaultValue(null)]
    public PBMsgNewserverItemList rewardList { get { return _rewardList; } set { _rewardList = value; } }
    private int _day;
    [ProtoMember(2, Name = @"day", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int day { get { return _day; } set { _day = value; } }
    private int _id;
    [ProtoMember(3, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgOpBenchResponse")]
  public class PBMsgOpBenchResponse : IExtensible
  {
    private uint _op_type;
    [ProtoMember(1, Name = @"op_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint op_type { get { return _op_type; } set { _op_type = value; } }
    private uint _target_index;
    [ProtoMember(2, Name = @"target_index", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint target_index { get { return _target_index; } set { _target_index = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgPotentialFeedRequest")]
  public class PBMsgPotentialFeedRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgPotentialInfoNotice")]
  public class PBMsgPotentialInfoNotice : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgQQGetRewardListNotice")]
  public class PBMsgQQGetRewardListNotice : IExtensible
  {
    private List<PBOneRewardInfo> _onerewardinfo = new List<PBOneRewardInfo>();
    [ProtoMember(1, Name = @"onerewardinfo")]
    public List<PBOneRewardInfo> onerewardinfo { get { return _onerewardinfo; } set { _onerewardinfo = value; } }
    private uint _nowused;
    [ProtoMember(2, Name = @"nowused", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint nowused { get { return _nowused; } set { _nowused = value; } }
    private EOpenState _openstate;
    [ProtoMember(3, Name = @"openstate", DataFormat = DataFormat.TwosComplement), DefaultValue(default(EOpenState))]
    public EOpenState openstate { get { return _openstate; } set { _openstate = value; } }
    private uint _begintime;
    [ProtoMember(4, Name = @"begintime", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint begintime { get { return _begintime; } set { _begintime = value; } }
    private uint _endtime;
    [ProtoMember(5, Name = @"endtime", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint endtime { get { return _endtime; } set { _endtime = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgQQGetRewardRequest")]
  public class PBMsgQQGetRewardRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgQQGetRewardResponse")]
  public class PBMsgQQGetRewardResponse : IExtensible
  {
    private uint _idx;
    [ProtoMember(1, Name = @"idx", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint idx { get { return _idx; } set { _idx = value; } }
    private uint _ret_code;
    [ProtoMember(2, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgRefreshPropertyNotice")]
  public class PBMsgRefreshPropertyNotice : IExtensible
  {
    private PBMsgCharProperty _CharProperty = null;
    [ProtoMember(1, Name = @"CharProperty"), DefaultValue(null)]
    public PBMsgCharProperty CharProperty { get { return _CharProperty; } set { _CharProperty = value; } }
    private uint _Level;
    [ProtoMember(2, Name = @"Level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint Level { get { return _Level; } set { _Level = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgRepAll")]
  public class PBMsgRepAll : IExtensible
  {
    private List<PBMsgRepOne> _rep_one = new List<PBMsgRepOne>();
    [ProtoMember(1, Name = @"rep_one")]
    public List<PBMsgRepOne> rep_one { get { return _rep_one; } set { _rep_one = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgRepOne")]
  public class PBMsgRepOne : IExtensible
  {
    private uint _type;
    [ProtoMember(1, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint type { get { return _type; } set { _type = value; } }
    private PBRepositoryItem _repository_item = null;
    [ProtoMember(2, Name = @"repository_item"), DefaultValue(null)]
    public PBRepositoryItem repository_item { get { return _repository_item; } set { _repository_item = value; } }
    private PBMsgInvGrid _bag_gird = null;
    [ProtoMember(3, Name = @"bag_gird"), DefaultValue(null)]
    public PBMsgInvGrid bag_gird { get { return _bag_gird; } set { _bag_gird = value; } }
    private List<PBMsgInvSlot> _bag = new List<PBMsgInvSlot>();
    [ProtoMember(4, Name = @"bag")]
    public List<PBMsgInvSlot> bag { get { return _bag; } set { _bag = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgRuneLevelUpQueryRequest")]
  public class PBMsgRuneLevelUpQueryRequest : IExtensible
  {
    private int _mount_slotid;
    [ProtoMember(1, Name = @"mount_slotid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int mount_slotid { get { return _mount_slotid; } set { _mount_slotid = value; } }
    private uint _rune_index;
    [ProtoMember(2, Name = @"rune_index", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint rune_index { get { return _rune_index; } set { _rune_index = value; } }
    private uint _bag_type;
    [ProtoMember(3, Name = @"bag_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint bag_type { get { return _bag_type; } set { _bag_type = value; } }
    private List<uint> _designer_index = new List<uint>();
    [ProtoMember(4, Name = @"designer_index", DataFormat = DataFormat.TwosComplement)]
    public List<uint> designer_index { get { return _designer_index; } set { _designer_index = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgRuneLevelUpQueryResponse")]
  public class PBMsgRuneLevelUpQueryResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private uint _cost_num;
    [ProtoMember(2, Name = @"cost_num", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint cost_num { get { return _cost_num; } set { _cost_num = value; } }
    private uint _next_rune_sheetid;
    [ProtoMember(3, Name = @"next_rune_sheetid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint next_rune_sheetid { get { return _next_rune_sheetid; } set { _next_rune_sheetid = value; } }
    private uint _cur_exp;
    [ProtoMember(4, Name = @"cur_exp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint cur_exp { get { return _cur_exp; } set { _cur_exp = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgRuneMountRequest")]
  public class PBMsgRuneMountRequest : IExtensible
  {
    private int _bag_slot;
    [ProtoMember(1, Name = @"bag_slot", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int bag_slot { get { return _bag_slot; } set { _bag_slot = value; } }
    private int _mount_slotid;
    [ProtoMember(2, Name = @"mount_slotid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int mount_slotid { get { return _mount_slotid; } set { _mount_slotid = value; } }
    private int _rune_slot;
    [ProtoMember(3, Name = @"rune_slot", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int rune_slot { get { return _rune_slot; } set { _rune_slot = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgRuneMountResponse")]
  public class PBMsgRuneMountResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgRuneOpenSlotRequest")]
  public class PBMsgRuneOpenSlotRequest : IExtensible
  {
    private int _mount_slotid;
    [ProtoMember(1, Name = @"mount_slotid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int mount_slotid { get { return _mount_slotid; } set { _mount_slotid = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgRuneOpenSlotResponse")]
  public class PBMsgRuneOpenSlotResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgRuneUnMountRequest")]
  public class PBMsgRuneUnMountRequest : IExtensible
  {
    private int _mount_slotid;
    [ProtoMember(1, Name = @"mount_slotid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int mount_slotid { get { return _mount_slotid; } set { _mount_slotid = value; } }
    private int _rune_slotid;
    [ProtoMember(2, Name = @"rune_slotid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int rune_slotid { get { return _rune_slotid; } set { _rune_slotid = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgRuneUnMountResponse")]
  public class PBMsgRuneUnMountResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgSTBattleEndNotice")]
  public class PBMsgSTBattleEndNotice : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgSTBattleNotice")]
  public class PBMsgSTBattleNotice : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgSTFinalBattleEndNotice")]
  public class PBMsgSTFinalBattleEndNotice : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgSTFinalBattleNotice")]
  public class PBMsgSTFinalBattleNotice : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgSoulStarEquipRequest")]
  public class PBMsgSoulStarEquipRequest : IExtensible
  {
    private int _cur_page;
    [ProtoMember(1, Name = @"cur_page", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int cur_page { get { return _cur_page; } set { _cur_page = value; } }
    private int _slot_id;
    [ProtoMember(2, Name = @"slot_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int slot_id { get { return _slot_id; } set { _slot_id = value; } }
    private int _bag_slot_id;
    [ProtoMember(3, Name = @"bag_slot_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int bag_slot_id { get { return _bag_slot_id; } set { _bag_slot_id = value; } }
    private int _mount_id;
    [ProtoMember(4, Name = @"mount_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int mount_id { get { return _mount_id; } set { _mount_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgSoulStarEquipResponse")]
  public class PBMsgSoulStarEquipResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private uint _mount_slotid;
    [ProtoMember(2, Name = @"mount_slotid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint mount_slotid { get { return _mount_slotid; } set { _mount_slotid = value; } }
    private uint _battle_score;
    [ProtoMember(3, Name = @"battle_score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint battle_score { get { return _battle_score; } set { _battle_score = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgSoulStarInfoNotice")]
  public class PBMsgSoulStarInfoNotice : IExtensible
  {
    private string _soul_star_notice = "";
    [ProtoMember(1, Name = @"soul_star_notice"), DefaultValue("")]
    public string soul_star_notice { get { return _soul_star_notice; } set { _soul_star_notice = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgSoulStarUnEquipRequest")]
  public class PBMsgSoulStarUnEquipRequest : IExtensible
  {
    private int _cur_page;
    [ProtoMember(1, Name = @"cur_page", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int cur_page { get { return _cur_page; } set { _cur_page = value; } }
    private int _slot_id;
    [ProtoMember(2, Name = @"slot_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int slot_id { get { return _slot_id; } set { _slot_id = value; } }
    private int _mount_id;
    [ProtoMember(3, Name = @"mount_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int mount_id { get { return _mount_id; } set { _mount_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgSoulStarUnEquipResponse")]
  public class PBMsgSoulStarUnEquipResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private uint _mount_slotid;
    [ProtoMember(2, Name = @"mount_slotid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint mount_slotid { get { return _mount_slotid; } set { _mount_slotid = value; } }
    private uint _battle_score;
    [ProtoMember(3, Name = @"battle_score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint battle_score { get { return _battle_score; } set { _battle_score = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgSpanBattleStartNotice")]
  public class PBMsgSpanBattleStartNotice : IExtensible
  {
    private uint _battle_id;
    [ProtoMember(1, Name = @"battle_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint battle_id { get { return _battle_id; } set { _battle_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgStartMatchingRequest")]
  public class PBMsgStartMatchingRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgStartMatchingResponse")]
  public class PBMsgStartMatchingResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private uint _status;
    [ProtoMember(2, Name = @"status", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint status { get { return _status; } set { _status = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBMsgWildBossRankNotice")]
  public class PBMsgWildBossRankNotice : IExtensible
  {
    private List<PBWildBossRankInfo> _rank_info = new List<PBWildBossRankInfo>();
    [ProtoMember(1, Name = @"rank_info")]
    public List<PBWildBossRankInfo> rank_info { get { return _rank_info; } set { _rank_info = value; } }
    private PBWildBossRankInfo _my_damage_info = null;
    [ProtoMember(2, Name = @"my_damage_info"), DefaultValue(null)]
    public PBWildBossRankInfo my_damage_info { get { return _my_damage_info; } set { _my_damage_info = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoContract(Name = @"PBNewserverActivityTaskState")]
  public enum PBNewserverActivityTaskState
  {
    [ProtoEnum(Name = @"NEWSERVER_ACTIVITY_ALREADY_GET", Value = 0)]
    NEWSERVER_ACTIVITY_ALREADY_GET = 0,
    [ProtoEnum(Name = @"NEWSERVER_ACTIVITY_CAN_GET", Value = 1)]
    NEWSERVER_ACTIVITY_CAN_GET = 1,
  }

  [Serializable, ProtoContract(Name = @"PBOGuildFireTimeNotice")]
  public class PBOGuildFireTimeNotice : IExtensible
  {
    private int _re_time;
    [ProtoMember(1, Name = @"re_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int re_time { get { return _re_time; } set { _re_time = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBOneReward")]
  public class PBOneReward : IExtensible
  {
    private uint _item_sheet;
    [ProtoMember(1, Name = @"item_sheet", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint item_sheet { get { return _item_sheet; } set { _item_sheet = value; } }
    private int _num;
    [ProtoMember(2, Name = @"num", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int num { get { return _num; } set { _num = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBOneRewardInfo")]
  public class PBOneRewardInfo : IExtensible
  {
    private EGetReward _getreward;
    [ProtoMember(1, Name = @"getreward", DataFormat = DataFormat.TwosComplement), DefaultValue(default(EGetReward))]
    public EGetReward getreward { get { return _getreward; } set { _getreward = value; } }
    private List<PBOneReward> _reward = new List<PBOneReward>();
    [ProtoMember(2, Name = @"reward")]
    public List<PBOneReward> reward { get { return _reward; } set { _reward = value; } }
    private uint _idx;
    [ProtoMember(3, Name = @"idx", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint idx { get { return _idx; } set { _idx = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBOpenBanquetRequest")]
  public class PBOpenBanquetRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBOpenBanquetResponse")]
  public class PBOpenBanquetResponse : IExtensible
  {
    private uint _left_time;
    [ProtoMember(1, Name = @"left_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint left_time { get { return _left_time; } set { _left_time = value; } }
    private uint _ret_code;
    [ProtoMember(2, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBOpenGuildBossNotice")]
  public class PBOpenGuildBossNotice : IExtensible
  {
    private PBGuildBossInfo _boss_info = null;
    [ProtoMember(1, Name = @"boss_info"), DefaultValue(null)]
    public PBGuildBossInfo boss_info { get { return _boss_info; } set { _boss_info = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBOpenGuildBossRequest")]
  public class PBOpenGuildBossRequest : IExtensible
  {
    private string _dungeon_id = "";
    [ProtoMember(1, Name = @"dungeon_id"), DefaultValue("")]
    public string dungeon_id { get { return _dungeon_id; } set { _dungeon_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBOpenGuildBossResponse")]
  public class PBOpenGuildBossResponse : IExtensible
  {
    private PBGuildBossInfo _boss_info = null;
    [ProtoMember(1, Name = @"boss_info"), DefaultValue(null)]
    public PBGuildBossInfo boss_info { get { return _boss_info; } set { _boss_info = value; } }
    private uint _ret_code;
    [ProtoMember(2, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBOpenGuildFireNotice")]
  public class PBOpenGuildFireNotice : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBOpenGuildFireRequest")]
  public class PBOpenGuildFireRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBOpenGuildFireResponse")]
  public class PBOpenGuildFireResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBOptionInfo")]
  public class PBOptionInfo : IExtensible
  {
    private uint _option_id;
    [ProtoMember(1, Name = @"option_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint option_id { get { return _option_id; } set { _option_id = value; } }
    private int _select_rate;
    [ProtoMember(2, Name = @"select_rate", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int select_rate { get { return _select_rate; } set { _select_rate = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBPetDeleteRequest")]
  public class PBPetDeleteRequest : IExtensible
  {
    private ulong _entity_id;
    [ProtoMember(1, Name = @"entity_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong entity_id { get { return _entity_id; } set { _entity_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBPetDeleteResponse")]
  public class PBPetDeleteResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBPetDrugRequest")]
  public class PBPetDrugRequest : IExtensible
  {
    private ulong _entity_id;
    [ProtoMember(1, Name = @"entity_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong entity_id { get { return _entity_id; } set { _entity_id = value; } }
    private uint _item_id;
    [ProtoMember(2, Name = @"item_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint item_id { get { return _item_id; } set { _item_id = value; } }
    private uint _item_number;
    [ProtoMember(3, Name = @"item_number", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint item_number { get { return _item_number; } set { _item_number = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBPetEvolveRequest")]
  public class PBPetEvolveRequest : IExtensible
  {
    private ulong _entity_id;
    [ProtoMember(1, Name = @"entity_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong entity_id { get { return _entity_id; } set { _entity_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBPetEvolveResponse")]
  public class PBPetEvolveResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBPetGrowRequest")]
  public class PBPetGrowRequest : IExtensible
  {
    private ulong _entity_id;
    [ProtoMember(1, Name = @"entity_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong entity_id { get { return _entity_id; } set { _entity_id = value; } }
    private uint _item_id;
    [ProtoMember(2, Name = @"item_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint item_id { get { return _item_id; } set { _item_id = value; } }
    private uint _item_number;
    [ProtoMember(3, Name = @"item_number", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint item_number { get { return _item_number; } set { _item_number = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBPetGrowResponse")]
  public class PBPetGrowResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBPetListNotice")]
  public class PBPetListNotice : IExtensible
  {
    private uint _op_type;
    [ProtoMember(1, Name = @"op_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint op_type { get { return _op_type; } set { _op_type = value; } }
    private uint _active_id;
    [ProtoMember(2, Name = @"active_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint active_id { get { return _active_id; } set { _active_id = value; } }
    private uint _buy_slot;
    [ProtoMember(3, Name = @"buy_slot", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint buy_slot { get { return _buy_slot; } set { _buy_slot = value; } }
    private List<PBPetInfo> _pet_list = new List<PBPetInfo>();
    [ProtoMember(4, Name = @"pet_list")]
    public List<PBPetInfo> pet_list { get { return _pet_list; } set { _pet_list = value; } }
    private PBPetGuardInfo _guard_info = null;
    [ProtoMember(5, Name = @"guard_info"), DefaultValue(null)]
    public PBPetGuardInfo guard_info { get { return _guard_info; } set { _guard_info = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBPetReliveRequest")]
  public class PBPetReliveRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBPetReliveResponse")]
  public class PBPetReliveResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBPetRenaIntellReplaceInfo")]
  public class PBPetRenaIntellReplaceInfo : IExtensible
  {
    private uint _con;
    [ProtoMember(1, Name = @"con", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint con { get { return _con; } set { _con = value; } }
    private uint _spr;
    [ProtoMember(2, Name = @"spr", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint spr { get { return _spr; } set { _spr = value; } }
    private uint _str;
    [ProtoMember(3, Name = @"str", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint str { get { return _str; } set { _str = value; } }
    private uint _wis;
    [ProtoMember(4, Name = @"wis", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint wis { get { return _wis; } set { _wis = value; } }
    private uint _sta;
    [ProtoMember(5, Name = @"sta", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint sta { get { return _sta; } set { _sta = value; } }
    private int _battlescore_change;
    [ProtoMember(6, Name = @"battlescore_change", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int battlescore_change { get { return _battlescore_change; } set { _battlescore_change = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBPetRenaReplaceInfo")]
  public class PBPetRenaReplaceInfo : IExtensible
  {
    private uint _grow_battle;
    [ProtoMember(1, Name = @"grow_battle", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint grow_battle { get { return _grow_battle; } set { _grow_battle = value; } }
    private uint _con;
    [ProtoMember(2, Name = @"con", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint con { get { return _con; } set { _con = value; } }
    private uint _grow_battle_max;
    [ProtoMember(3, Name = @"grow_battle_max", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint grow_battle_max { get { return _grow_battle_max; } set { _grow_battle_max = value; } }
    private uint _spr;
    [ProtoMember(4, Name = @"spr", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint spr { get { return _spr; } set { _spr = value; } }
    private uint _sta;
    [ProtoMember(5, Name = @"sta", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint sta { get { return _sta; } set { _sta = value; } }
    private uint _str;
    [ProtoMember(6, Name = @"str", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint str { get { return _str; } set { _str = value; } }
    private uint _wis;
    [ProtoMember(7, Name = @"wis", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint wis { get { return _wis; } set { _wis = value; } }
    private List<PBPetSkillList> _skill_list = new List<PBPetSkillList>();
    [ProtoMember(8, Name = @"skill_list")]
    public List<PBPetSkillList> skill_list { get { return _skill_list; } set { _skill_list = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBPetRenameRequest")]
  public class PBPetRenameRequest : IExtensible
  {
    private ulong _entity_id;
    [ProtoMember(1, Name = @"entity_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong entity_id { get { return _entity_id; } set { _entity_id = value; } }
    private string _rename = "";
    [ProtoMember(2, Name = @"rename"), DefaultValue("")]
    public string rename { get { return _rename; } set { _rename = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBPetRenameResponse")]
  public class PBPetRenameResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBPetSkillForgetRequest")]
  public class PBPetSkillForgetRequest : IExtensible
  {
    private ulong _entity_id;
    [ProtoMember(1, Name = @"entity_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong entity_id { get { return _entity_id; } set { _entity_id = value; } }
    private uint _book_sheet_id;
    [ProtoMember(2, Name = @"book_sheet_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint book_sheet_id { get { return _book_sheet_id; } set { _book_sheet_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBPetSkillForgetResponse")]
  public class PBPetSkillForgetResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBPetSkillLearnRequest")]
  public class PBPetSkillLearnRequest : IExtensible
  {
    private ulong _entity_id;
    [ProtoMember(1, Name = @"entity_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong entity_id { get { return _entity_id; } set { _entity_id = value; } }
    private uint _book_id;
    [ProtoMember(2, Name = @"book_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint book_id { get { return _book_id; } set { _book_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBPetSkillLearnResponse")]
  public class PBPetSkillLearnResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBPetSkillRelpaceRequest")]
  public class PBPetSkillRelpaceRequest : IExtensible
  {
    private ulong _entity_id;
    [ProtoMember(1, Name = @"entity_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(ulong))]
    public ulong entity_id { get { return _entity_id; } set { _entity_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBPetSkillRelpaceResponse")]
  public class PBPetSkillRelpaceResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoContract(Name = @"PBQuestCanAccRetCode")]
  public enum PBQuestCanAccRetCode
  {
    [ProtoEnum(Name = @"PBQUESTCANACCRETCODE_OK", Value = 1)]
    PBQUESTCANACCRETCODE_OK = 1,
  }

  [ProtoContract(Name = @"PBQuestOpType")]
  public enum PBQuestOpType
  {
    [ProtoEnum(Name = @"PBQUESTOP_ALL_REQ", Value = 0)]
    PBQUESTOP_ALL_REQ = 0,
    [ProtoEnum(Name = @"PBQUESTOP_CHANGED", Value = 1)]
    PBQUESTOP_CHANGED = 1,
    [ProtoEnum(Name = @"PBQUESTOP_CLOSE", Value = 2)]
    PBQUESTOP_CLOSE = 2,
    [ProtoEnum(Name = @"PBQUESTOP_DEL_REQ", Value = 3)]
    PBQUESTOP_DEL_REQ = 3,
    [ProtoEnum(Name = @"PBQUESTOP_PUSH", Value = 4)]
    PBQUESTOP_PUSH = 4,
  }

  [ProtoContract(Name = @"PBQuestState")]
  public enum PBQuestState
  {
    [ProtoEnum(Name = @"eQuestState_acceptable", Value = 0)]
    eQuestState_acceptable = 0,
    [ProtoEnum(Name = @"eQuestState_accepted", Value = 1)]
    eQuestState_accepted = 1,
    [ProtoEnum(Name = @"eQuestState_comitting", Value = 2)]
    eQuestState_comitting = 2,
  }

  [Serializable, ProtoContract(Name = @"PBRankGuildMember")]
  public class PBRankGuildMember : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBRepChangeRequest")]
  public class PBRepChangeRequest : IExtensible
  {
    private int _bag_slot;
    [ProtoMember(1, Name = @"bag_slot", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int bag_slot { get { return _bag_slot; } set { _bag_slot = value; } }
    private int _rep_index;
    [ProtoMember(2, Name = @"rep_index", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int rep_index { get { return _rep_index; } set { _rep_index = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBRepChangeResponse")]
  public class PBRepChangeResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private PBMsgRepOne _rep_info = null;
    [ProtoMember(2, Name = @"rep_info"), DefaultValue(null)]
    public PBMsgRepOne rep_info { get { return _rep_info; } set { _rep_info = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBRepMoveToBagRequest")]
  public class PBRepMoveToBagRequest : IExtensible
  {
    private int _cell;
    [ProtoMember(1, Name = @"cell", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int cell { get { return _cell; } set { _cell = value; } }
    private int _slot;
    [ProtoMember(2, Name = @"slot", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int slot { get { return _slot; } set { _slot = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBRepMoveToBagResponse")]
  public class PBRepMoveToBagResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBRepRecvFromBagRequest")]
  public class PBRepRecvFromBagRequest : IExtensible
  {
    private int _bag_slot;
    [ProtoMember(1, Name = @"bag_slot", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int bag_slot { get { return _bag_slot; } set { _bag_slot = value; } }
    private int _rep_cell;
    [ProtoMember(2, Name = @"rep_cell", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int rep_cell { get { return _rep_cell; } set { _rep_cell = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBRepRecvFromBagResponse")]
  public class PBRepRecvFromBagResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBRepUnlockRequest")]
  public class PBRepUnlockRequest : IExtensible
  {
    private int _rep_slot;
    [ProtoMember(1, Name = @"rep_slot", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int rep_slot { get { return _rep_slot; } set { _rep_slot = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBRepUnlockResponse")]
  public class PBRepUnlockResponse : IExtensible
  {
    private uint _ret_code;
    [ProtoMember(1, Name = @"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ret_code { get { return _ret_code; } set { _ret_code = value; } }
    private PBParam _code_param = null;
    [ProtoMember(2, Name = @"code_param"), DefaultValue(null)]
    public PBParam code_param { get { return _code_param; } set { _code_param = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBRoleShard")]
  public class PBRoleShard : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBSTBattleEndCamp")]
  public class PBSTBattleEndCamp : IExtensible
  {
    private List<PBSTBattleEndCampMember> _member_list = new List<PBSTBattleEndCampMember>();
    [ProtoMember(1, Name = @"member_list")]
    public List<PBSTBattleEndCampMember> member_list { get { return _member_list; } set { _member_list = value; } }
    private bool _is_win;
    [ProtoMember(2, Name = @"is_win"), DefaultValue(default(bool))]
    public bool is_win { get { return _is_win; } set { _is_win = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBSTBattleEndCampMember")]
  public class PBSTBattleEndCampMember : IExtensible
  {
    private string _char_name = "";
    [ProtoMember(1, Name = @"char_name"), DefaultValue("")]
    public string char_name { get { return _char_name; } set { _char_name = value; } }
    private int _delta_rank_score;
    [ProtoMember(2, Name = @"delta_rank_score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int delta_rank_score { get { return _delta_rank_score; } set { _delta_rank_score = value; } }
    private uint _rank_score;
    [ProtoMember(3, Name = @"rank_score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint rank_score { get { return _rank_score; } set { _rank_score = value; } }
    private uint _score;
    [ProtoMember(4, Name = @"score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint score { get { return _score; } set { _score = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBSearchConditionCfg")]
  public class PBSearchConditionCfg : IExtensible
  {
    private uint _suit;
    [ProtoMember(1, Name = @"suit", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint suit { get { return _suit; } set { _suit = value; } }
    private int _start;
    [ProtoMember(2, Name = @"start", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int start { get { return _start; } set { _start = value; } }
    private uint _ug;
    [ProtoMember(3, Name = @"ug", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ug { get { return _ug; } set { _ug = value; } }
    private uint _class;
    [ProtoMember(4, Name = @"class", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint @class { get { return _class; } set { _class = value; } }
    private string _key = "";
    [ProtoMember(5, Name = @"key"), DefaultValue("")]
    public string key { get { return _key; } set { _key = value; } }
    private int _index;
    [ProtoMember(6, Name = @"index", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int index { get { return _index; } set { _index = value; } }
    private uint _end;
    [ProtoMember(7, Name = @"end", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint end { get { return _end; } set { _end = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBSiftCfg")]
  public class PBSiftCfg : IExtensible
  {
    private List<PBSearchConditionCfg> _item = new List<PBSearchConditionCfg>();
    [ProtoMember(1, Name = @"item")]
    public List<PBSearchConditionCfg> item { get { return _item; } set { _item = value; } }
    private uint _defaultindex;
    [ProtoMember(2, Name = @"defaultindex", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint defaultindex { get { return _defaultindex; } set { _defaultindex = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoContract(Name = @"PBSiftType")]
  public enum PBSiftType
  {
    [ProtoEnum(Name = @"BST_Class", Value = 0)]
    BST_Class = 0,
    [ProtoEnum(Name = @"BST_Level", Value = 1)]
    BST_Level = 1,
    [ProtoEnum(Name = @"BST_Role", Value = 2)]
    BST_Role = 2,
    [ProtoEnum(Name = @"BST_Up", Value = 3)]
    BST_Up = 3,
  }

  [Serializable, ProtoContract(Name = @"PBSignApply")]
  public class PBSignApply : IExtensible
  {
    private uint _apply_cost;
    [ProtoMember(1, Name = @"apply_cost", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint apply_cost { get { return _apply_cost; } set { _apply_cost = value; } }
    private uint _apply_time;
    [ProtoMember(2, Name = @"apply_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint apply_time { get { return _apply_time; } set { _apply_time = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBSignCamp")]
  public class PBSignCamp : IExtensible
  {
    private int _rank;
    [ProtoMember(1, Name = @"rank", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int rank { get { return _rank; } set { _rank = value; } }
    private PBSignApply _apply = null;
    [ProtoMember(2, Name = @"apply"), DefaultValue(null)]
    public PBSignApply apply { get { return _apply; } set { _apply = value; } }
    private PBCamp _camp = null;
    [ProtoMember(3, Name = @"camp"), DefaultValue(null)]
    public PBCamp camp { get { return _camp; } set { _camp = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBSkillStudy")]
  public class PBSkillStudy : IExtensible
  {
    private uint _secial_id;
    [ProtoMember(1, Name = @"secial_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint secial_id { get { return _secial_id; } set { _secial_id = value; } }
    private uint _level;
    [ProtoMember(2, Name = @"level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint level { get { return _level; } set { _level = value; } }
    private uint _cd_time;
    [ProtoMember(3, Name = @"cd_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint cd_time { get { return _cd_time; } set { _cd_time = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBSpanWildReward")]
  public class PBSpanWildReward : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBSwallowItem")]
  public class PBSwallowItem : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoContract(Name = @"PBTeamFollowType")]
  public enum PBTeamFollowType
  {
    [ProtoEnum(Name = @"enPBTeamFollowType_Break", Value = 0)]
    enPBTeamFollowType_Break = 0,
    [ProtoEnum(Name = @"enPBTeamFollowType_Start", Value = 1)]
    enPBTeamFollowType_Start = 1,
  }

  [Serializable, ProtoContract(Name = @"PBTmplExchangeItem")]
  public class PBTmplExchangeItem : IExtensible
  {
    private int _goods_id;
    [ProtoMember(1, Name = @"goods_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int goods_id { get { return _goods_id; } set { _goods_id = value; } }
    private int _camp_count;
    [ProtoMember(2, Name = @"camp_count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int camp_count { get { return _camp_count; } set { _camp_count = value; } }
    private int _person_count;
    [ProtoMember(3, Name = @"person_count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int person_count { get { return _person_count; } set { _person_count = value; } }
    private int _server_count;
    [ProtoMember(4, Name = @"server_count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int server_count { get { return _server_count; } set { _server_count = value; } }
    private List<PBTemplateItemQuantity> _src_items = new List<PBTemplateItemQuantity>();
    [ProtoMember(5, Name = @"src_items")]
    public List<PBTemplateItemQuantity> src_items { get { return _src_items; } set { _src_items = value; } }
    private List<PBTemplateItemQuantity> _dest_items = new List<PBTemplateItemQuantity>();
    [ProtoMember(6, Name = @"dest_items")]
    public List<PBTemplateItemQuantity> dest_items { get { return _dest_items; } set { _dest_items = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBTmplExchangeTimeList")]
  public class PBTmplExchangeTimeList : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBTradeCfg")]
  public class PBTradeCfg : IExtensible
  {
    private int _sifttype;
    [ProtoMember(1, Name = @"sifttype", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int sifttype { get { return _sifttype; } set { _sifttype = value; } }
    private List<PBItemCfg> _item = new List<PBItemCfg>();
    [ProtoMember(2, Name = @"item")]
    public List<PBItemCfg> item { get { return _item; } set { _item = value; } }
    private string _search = "";
    [ProtoMember(3, Name = @"search"), DefaultValue("")]
    public string search { get { return _search; } set { _search = value; } }
    private string _name = "";
    [ProtoMember(4, Name = @"name"), DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBWildBossRankInfo")]
  public class PBWildBossRankInfo : IExtensible
  {
    private string _guild_name = "";
    [ProtoMember(1, Name = @"guild_name"), DefaultValue("")]
    public string guild_name { get { return _guild_name; } set { _guild_name = value; } }
    private uint _damage;
    [ProtoMember(2, Name = @"damage", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint damage { get { return _damage; } set { _damage = value; } }
    private uint _rank;
    [ProtoMember(3, Name = @"rank", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint rank { get { return _rank; } set { _rank = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBWine")]
  public class PBWine : IExtensible
  {
    private uint _type;
    [ProtoMember(1, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint type { get { return _type; } set { _type = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoContract(Name = @"PB_TIME_TYPE")]
  public enum PB_TIME_TYPE
  {
    [ProtoEnum(Name = @"TIME_TYPE_DUNGEON", Value = 0)]
    TIME_TYPE_DUNGEON = 0,
  }

  [Serializable, ProtoContract(Name = @"PBcoupleFloor")]
  public class PBcoupleFloor : IExtensible
  {
    private List<PBcoupleTeam> _couple_team_list = new List<PBcoupleTeam>();
    [ProtoMember(1, Name = @"couple_team_list")]
    public List<PBcoupleTeam> couple_team_list { get { return _couple_team_list; } set { _couple_team_list = value; } }
    private uint _floor_index;
    [ProtoMember(2, Name = @"floor_index", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint floor_index { get { return _floor_index; } set { _floor_index = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBcoupleMember")]
  public class PBcoupleMember : IExtensible
  {
    private PBRelationRoleType _role_type;
    [ProtoMember(1, Name = @"role_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(PBRelationRoleType))]
    public PBRelationRoleType role_type { get { return _role_type; } set { _role_type = value; } }
    private uint _entity_id;
    [ProtoMember(2, Name = @"entity_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint entity_id { get { return _entity_id; } set { _entity_id = value; } }
    private uint _char_camp;
    [ProtoMember(3, Name = @"char_camp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint char_camp { get { return _char_camp; } set { _char_camp = value; } }
    private string _char_name = "";
    [ProtoMember(4, Name = @"char_name"), DefaultValue("")]
    public string char_name { get { return _char_name; } set { _char_name = value; } }
    private uint _char_level;
    [ProtoMember(5, Name = @"char_level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint char_level { get { return _char_level; } set { _char_level = value; } }
    private uint _battle_score;
    [ProtoMember(6, Name = @"battle_score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint battle_score { get { return _battle_score; } set { _battle_score = value; } }
    private uint _char_gender;
    [ProtoMember(7, Name = @"char_gender", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint char_gender { get { return _char_gender; } set { _char_gender = value; } }
    private uint _char_role;
    [ProtoMember(8, Name = @"char_role", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint char_role { get { return _char_role; } set { _char_role = value; } }
    private string _head_icon = "";
    [ProtoMember(9, Name = @"head_icon"), DefaultValue("")]
    public string head_icon { get { return _head_icon; } set { _head_icon = value; } }
    private uint _role_id;
    [ProtoMember(10, Name = @"role_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint role_id { get { return _role_id; } set { _role_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBcouplePVPBattle")]
  public class PBcouplePVPBattle : IExtensible
  {
    private List<PBcoupleTeam> _couple_team = new List<PBcoupleTeam>();
    [ProtoMember(1, Name = @"couple_team")]
    public List<PBcoupleTeam> couple_team { get { return _couple_team; } set { _couple_team = value; } }
    private uint _win_couple_id;
    [ProtoMember(2, Name = @"win_couple_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint win_couple_id { get { return _win_couple_id; } set { _win_couple_id = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name = @"PBcoupleTeam")]
  public class PBcoupleTeam : IExtensible
  {
    private List<PBcoupleMember> _couple_member = new List<PBcoupleMember>();
    [ProtoMember(1, Name = @"couple_member")]
    public List<PBcoupleMember> couple_member { get { return _couple_member; } set { _couple_member = value; } }
    private uint _couple_teamid;
    [ProtoMember(2, Name = @"couple_teamid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint couple_teamid { get { return _couple_teamid; } set { _couple_teamid = value; } }
    private uint _externgwId;
    [ProtoMember(3, Name = @"externgwId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint externgwId { get { return _externgwId; } set { _externgwId = value; } }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoContract(Name = @"PveMatchErrorCode")]
  public enum PveMatchErrorCode
  {
    [ProtoEnum(Name = @"Code_Success", Value = 1)]
    Code_Success = 1,
  }

  [ProtoContract(Name = @"QuestEvent")]
  public enum QuestEvent
  {
    [ProtoEnum(Name = @"QUEST_EVENT_ACCEPT", Value = 0)]
    QUEST_EVENT_ACCEPT = 0,
    [ProtoEnum(Name = @"QUEST_EVENT_GUILD_UPTODATE", Value = 1)]
    QUEST_EVENT_GUILD_UPTODATE = 1,
  }

  [ProtoContract(Name = @"QuestState")]
  public enum QuestState
  {
    [ProtoEnum(Name = @"QS_FINISHED", Value = 0)]
    QS_FINISHED = 0,
    [ProtoEnum(Name = @"QuestActive", Value = 1)]
    QuestActive = 1,
    [ProtoEnum(Name = @"QuestCanCommit", Value = 2)]
    QuestCanCommit = 2,
    [ProtoEnum(Name = @"QuestInanctive", Value = 3)]
    QuestInanctive = 3,
    [ProtoEnum(Name = @"QuestNoGet", Value = 4)]
    QuestNoGet = 4,
  }

  [ProtoContract(Name = @"QuestType")]
  public enum QuestType
  {
    [ProtoEnum(Name = @"MISSION_TYPE_ACHIEVEMENT", Value = 0)]
    MISSION_TYPE_ACHIEVEMENT = 0,
    [ProtoEnum(Name = @"MISSION_TYPE_BIANJING", Value = 1)]
    MISSION_TYPE_BIANJING = 1,
    [ProtoEnum(Name = @"MISSION_TYPE_DAILY", Value = 2)]
    MISSION_TYPE_DAILY = 2,
    [ProtoEnum(Name = @"MISSION_TYPE_GUILD2", Value = 3)]
    MISSION_TYPE_GUILD2 = 3,
    [ProtoEnum(Name = @"MISSION_TYPE_GUILD3", Value = 4)]
    MISSION_TYPE_GUILD3 = 4,
    [ProtoEnum(Name = @"MISSION_TYPE_GUILD4", Value = 5)]
    MISSION_TYPE_GUILD4 = 5,
    [ProtoEnum(Name = @"MISSION_TYPE_JUNTUAN", Value = 6)]
    MISSION_TYPE_JUNTUAN = 6,
    [ProtoEnum(Name = @"MISSION_TYPE_QUESTION", Value = 7)]
    MISSION_TYPE_QUESTION = 7,
    [ProtoEnum(Name = @"MISSION_TYPE_VIP", Value = 8)]
    MISSION_TYPE_VIP = 8,
    [ProtoEnum(Name = @"MISSION_TYPE_ZHIXIAN", Value = 9)]
    MISSION_TYPE_ZHIXIAN = 9,
    [ProtoEnum(Name = @"MISSION_TYPE_ZHUXIAN", Value = 10)]
    MISSION_TYPE_ZHUXIAN = 10,
  }

  [ProtoContract(Name = @"RetCode")]
  public enum RetCode
  {
    [ProtoEnum(Name = @"ItemVitaCodeRetOk", Value = 1)]
    ItemVitaCodeRetOk = 1,
  }

  [ProtoContract(Name = @"T3ErrorDefineOfQuest")]
  public enum T3ErrorDefineOfQuest
  {
    [ProtoEnum(Name = @"ERROR_STATUS_NO_CONFIG", Value = 0)]
    ERROR_STATUS_NO_CONFIG = 0,
    [ProtoEnum(Name = @"ERROR_STATUS_NO_PREV_QUEST_NO_FINISH", Value = 1)]
    ERROR_STATUS_NO_PREV_QUEST_NO_FINISH = 1,
    [ProtoEnum(Name = @"ERROR_STATUS_QUEST_NOT_AVAILABLE", Value = 2)]
    ERROR_STATUS_QUEST_NOT_AVAILABLE = 2,
    [ProtoEnum(Name = @"ERROR_STATUS_ZBJ_IS_FULL", Value = 3)]
    ERROR_STATUS_ZBJ_IS_FULL = 3,
  }

  [ProtoContract(Name = @"TeamNormalErrorCode")]
  public enum TeamNormalErrorCode
  {
    [ProtoEnum(Name = @"enTeamErrorCode_Success", Value = 1)]
    enTeamErrorCode_Success = 1,
    [ProtoEnum(Name = @"enTeamErrorCode_Already_Team_Leader", Value = 0)]
    enTeamErrorCode_Already_Team_Leader = 0,
  }

  [ProtoContract(Name = @"VitBallState")]
  public enum VitBallState
  {
    [ProtoEnum(Name = @"ItemVitaStateBreak", Value = 0)]
    ItemVitaStateBreak = 0,
    [ProtoEnum(Name = @"VitBallStateFullProps", Value = 1)]
    VitBallStateFullProps = 1,
    [ProtoEnum(Name = @"VitBallStateUnvit", Value = 2)]
    VitBallStateUnvit = 2,
    [ProtoEnum(Name = @"VitBallStateVitOk", Value = 3)]
    VitBallStateVitOk = 3,
    [ProtoEnum(Name = @"VitBallStateVitPw", Value = 4)]
    VitBallStateVitPw = 4,
  }

  [ProtoContract(Name = @"enSignState")]
  public enum enSignState
  {
    [ProtoEnum(Name = @"enSignState_Unknown", Value = 0)]
    enSignState_Unknown = 0,
    [ProtoEnum(Name = @"enSignState_NotGet", Value = 1)]
    enSignState_NotGet = 1,
    [ProtoEnum(Name = @"enSignState_VipNotGet", Value = 2)]
    enSignState_VipNotGet = 2,
    [ProtoEnum(Name = @"enSignState_Over", Value = 3)]
    enSignState_Over = 3,
    [ProtoEnum(Name = @"enSignState_VipGet", Value = 4)]
    enSignState_VipGet = 4,
    [ProtoEnum(Name = @"enSignState_ReSign", Value = 5)]
    enSignState_ReSign = 5,
    [ProtoEnum(Name = @"enSignState_Pass", Value = 6)]
    enSignState_Pass = 6,
    [ProtoEnum(Name = @"enSignState_Todo", Value = 7)]
    enSignState_Todo = 7,
  }

}
