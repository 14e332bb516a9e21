/*
 * Declares the enumerations shared by the program: module ids, login modes, match and member
 * statuses, offline experience sources, enchant kinds, and couple PvP and red-bag states. Every
 * type carries an XmlType and a ProtoContract name, and every member carries an XmlEnum and a
 * ProtoEnum name, so each constant round-trips through XmlSerializer and protobuf-net under a
 * fixed name. Each ProtoEnum Value equals the member's own numeric value, so the integer written
 * by protobuf matches the C# cast. A member that is added or renumbered needs both numbers kept in
 * step. The file holds declarations only.
 */
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{

/// <summary>
/// Module numbers, written mostly in hex up to 0x001C and in decimal after that. No member is 0, so
/// the value of an unset C# field, default(EDalrotecModuleIndex), is not a named module. Because
/// the XmlEnum attribute pins the XML text, renaming a C# member leaves the serialized text
/// unchanged, while changing the attribute string breaks existing XML.
/// </summary>
[XmlType(TypeName = "EDalrotecModuleIndex")]
[ProtoContract(Name = "EDalrotecModuleIndex")]
public enum EDalrotecModuleIndex 
{
    /// <summary>
    /// The XML name and the protobuf name here and below repeat the C# member name, and the
    /// protobuf Value repeats the numeric constant: 0x0001 is 1 on the wire.
    /// </summary>
    [XmlEnum("MOD_SceneManager")]
    [ProtoEnum(Name = "MOD_SceneManager", Value = 1)]
    MOD_SceneManager = 0x0001,											//场景
    [XmlEnum("MOD_PlayerLobby")]
    [ProtoEnum(Name = "MOD_PlayerLobby", Value = 2)]
    MOD_PlayerLobby = 0x0002,												//大厅
    [XmlEnum("MOD_ItemManager")]
    [ProtoEnum(Name = "MOD_ItemManager", Value = 3)]
    MOD_ItemManager = 0x0003,												//道具
    [XmlEnum("MOD_QuestManager")]
    [ProtoEnum(Name = "MOD_QuestManager", Value = 4)]
    MOD_QuestManager = 0x0004,											//任务
    [XmlEnum("MOD_SkillManager")]
    [ProtoEnum(Name = "MOD_SkillManager", Value = 5)]
    MOD_SkillManager = 0x0005,											//技能
    [XmlEnum("MOD_MagicWeaponManager")]
    [ProtoEnum(Name = "MOD_MagicWeaponManager", Value = 6)]
    MOD_MagicWeaponManager = 0x0006,										//宝物
    [XmlEnum("MOD_BattlefieldManager")]
    [ProtoEnum(Name = "MOD_BattlefieldManager", Value = 7)]
    MOD_BattlefieldManager = 0x0007,										//战场
    [XmlEnum("MOD_VipManager")]
    [ProtoEnum(Name = "MOD_VipManager", Value = 8)]
    MOD_VipManager = 0x0008,												//VIP
    [XmlEnum("MOD_ShopManager")]
    [ProtoEnum(Name = "MOD_ShopManager", Value = 9)]
    MOD_ShopManager = 0x0009,                                            //商城
    [XmlEnum("MOD_JobManager")]
    [ProtoEnum(Name = "MOD_JobManager", Value = 10)]
    MOD_JobManager = 0x000A,												//职业
    [XmlEnum("MOD_GemManager")]
    [ProtoEnum(Name = "MOD_GemManager", Value = 11)]
    MOD_GemManager = 0x000B,                                             //宝石
    [XmlEnum("MOD_DungeonManager")]
    [ProtoEnum(Name = "MOD_DungeonManager", Value = 12)]
    MOD_DungeonManager = 0x000C,                                         //副本
    [XmlEnum("MOD_MailManager")]
    [ProtoEnum(Name = "MOD_MailManager", Value = 13)]
    MOD_MailManager = 0x000D,                                                //邮件
    [XmlEnum("MOD_EventManager")]
    [ProtoEnum(Name = "MOD_EventManager", Value = 14)]
    MOD_EventManager = 0x000E,                                                //Event时间
    [XmlEnum("MOD_IUManager")]
    [ProtoEnum(Name = "MOD_IUManager", Value = 15)]
    MOD_IUManager = 0x000F,                                             //互动
    [XmlEnum("MOD_GuildManager")]
    [ProtoEnum(Name = "MOD_GuildManager", Value = 15)]
    MOD_GuildManager = 0x000F,                                             //公会
    [XmlEnum("MOD_PositionManager")]
    [ProtoEnum(Name = "MOD_PositionManager", Value = 16)]
    MOD_PositionManager = 0x0010,                                            //托管
    [XmlEnum("MOD_CommonManager")]
    [ProtoEnum(Name = "MOD_CommonManager", Value = 17)]
    MOD_CommonManager = 0x0011,                                          //统一的Common模块
    [XmlEnum("MOD_FashionManager")]
    [ProtoEnum(Name = "MOD_FashionManager", Value = 18)]
    MOD_FashionManager = 0x0012,                                          //Fashion模块
    [XmlEnum("MOD_SpanIMBattleManager")]
    [ProtoEnum(Name = "MOD_SpanIMBattleManager", Value = 19)]
    MOD_SpanIMBattleManager = 0x0013,                                      //跨服组队模块
    [XmlEnum("MOD_RedPacketManager")]
    [ProtoEnum(Name = "MOD_RedPacketManager", Value = 20)]
    MOD_RedPacketManager = 0x0014,                                          //红包模块
    [XmlEnum("MOD_MountManager")]
    [ProtoEnum(Name = "MOD_MountManager", Value = 21)]
    MOD_MountManager = 0x0015,                                             //坐骑模块
    [XmlEnum("MOD_UIOpenManager")]
    [ProtoEnum(Name = "MOD_UIOpenManager", Value = 22)]
    MOD_UIOpenManager = 0x0016,                                             //UI模块
    [XmlEnum("MOD_FightManager")]
    [ProtoEnum(Name = "MOD_FightManager", Value = 23)]
    MOD_FightManager = 0x0017,                                             //战斗模块
    [XmlEnum("MOD_SinglePvPManager")]
    [ProtoEnum(Name = "MOD_SinglePvPManager", Value = 24)]
    MOD_SinglePvPManager = 0x0018,                                         //单人切磋模块
    [XmlEnum("MOD_PetManager")]
    [ProtoEnum(Name = "MOD_PetManager", Value = 25)]
    MOD_PetManager = 0x0019,											//宠物模块
    [XmlEnum("MOD_TeamManager")]
    [ProtoEnum(Name = "MOD_TeamManager", Value = 26)]
    MOD_TeamManager = 0x001A,                                         //组队模块
    /// <summary>
    /// 0x001b uses a lower-case hex digit and equals 27, the same as the ProtoEnum Value.
    /// </summary>
    [XmlEnum("MOD_MatchManager")]
    [ProtoEnum(Name = "MOD_MatchManager", Value = 27)]
    MOD_MatchManager = 0x001b,                                         //比赛模块
    [XmlEnum("MOD_Friend")]
    [ProtoEnum(Name = "MOD_Friend", Value = 28)]
    MOD_Friend = 0x001C,                                               //好友模块
    /// <summary>
    /// From here the constants are written in decimal. 29 continues straight on from 0x001C, which
    /// is 28.
    /// </summary>
    [XmlEnum("MOD_CangQiongPk")]
    [ProtoEnum(Name = "MOD_CangQiongPk", Value = 29)]
    MOD_CangQiongPk = 29,													//苍穹pk模块
    [XmlEnum("MOD_SignActivity")]
    [ProtoEnum(Name = "MOD_SignActivity", Value = 30)]
    MOD_SignActivity = 30,													//活动模块
    /// <summary>
    /// The numbering skips 31, so no member maps to 31 and a 31 read from either format is not a
    /// named module.
    /// </summary>
    [XmlEnum("MOD_Hold")]
    [ProtoEnum(Name = "MOD_Hold", Value = 32)]
    MOD_Hold = 32,                                                               //挂机模块
    [XmlEnum("MOD_RelationManager")]
    [ProtoEnum(Name = "MOD_RelationManager", Value = 33)]
    MOD_RelationManager = 33,                                                //关系模块
    [XmlEnum("MOD_Channel")]	
    [ProtoEnum(Name = "MOD_Channel", Value = 34)]
    MOD_Channel = 34,							     			//聊天模块	
    [XmlEnum("MOD_Rep")]	
    [ProtoEnum(Name = "MOD_Rep", Value = 35)]
    MOD_Rep = 35,								    			//声望模块
    [XmlEnum("MOD_NewRoleAct")]
    [ProtoEnum(Name = "MOD_NewRoleAct", Value = 36)]
    MOD_NewRoleAct = 36,											//新手冲级模块
    /// <summary>
    /// 0x0025 is 37, matching the ProtoEnum Value and sitting between the decimal neighbours 36 and
    /// 38.
    /// </summary>
    [XmlEnum("MOD_GuildDayReward")]
    [ProtoEnum(Name = "MOD_GuildDayReward", Value = 37)]
    MOD_GuildDayReward = 0x0025,                                              //日常福利
    [XmlEnum("MOD_CharacterTitle")]
    [ProtoEnum(Name = "MOD_CharacterTitle", Value = 38)]
	MOD_CharacterTitle = 38,											//人物称号模块
    [XmlEnum("MOD_ActivityEx")]
    [ProtoEnum(Name = "MOD_ActivityEx", Value = 39)]
    MOD_ActivityEx = 39,											    //活动模块
    [XmlEnum("MOD_Luck")]
    [ProtoEnum(Name = "MOD_Luck", Value = 40)]
    MOD_Luck = 40,													//仙运模块
    [XmlEnum("MOD_Potential")]
    [ProtoEnum(Name = "MOD_Potential", Value = 41)]
    MOD_Potential = 41,                                                //潜能模块
    /// <summary>
    /// The numbering jumps from 41 to 48, so 42 through 47 are unnamed.
    /// </summary>
    [XmlEnum("MOD_CouplePVP")]
    [ProtoEnum(Name = "MOD_CouplePVP", Value = 48)]
    MOD_CouplePVP = 48,											//双人pvp
    [XmlEnum("MOD_WingTrain")]
    [ProtoEnum(Name = "MOD_WingTrain", Value = 49)]
    MOD_WingTrain = 49,												//翅膀培养模块
    [XmlEnum("MOD_GuildRedBag")]
    [ProtoEnum(Name = "MOD_GuildRedBag", Value = 50)]
    MOD_GuildRedBag = 50,											//公会红包
    [XmlEnum("MOD_Xinfa")]
    [ProtoEnum(Name = "MOD_Xinfa", Value = 51)]
    MOD_Xinfa = 51,													//心法
    [XmlEnum("MOD_Xiuzhen")]
    [ProtoEnum(Name = "MOD_Xiuzhen", Value = 52)]
    MOD_Xiuzhen = 52,												//修真
    [XmlEnum("MOD_SpanTeam")]
    [ProtoEnum(Name = "MOD_SpanTeam", Value = 53)]
    MOD_SpanTeam = 53,												//跨服组队模块
    [XmlEnum("MOD_MagicPet")]
    [ProtoEnum(Name = "MOD_MagicPet", Value = 54)]
    MOD_MagicPet = 54,												//仙宠
    /// <summary>
    /// 0x4000 is 16384, the number given to ProtoEnum. This and the next two members sit far above
    /// the small sequential ids.
    /// </summary>
    [XmlEnum("MOD_DimensionExampler")]
    [ProtoEnum(Name = "MOD_DimensionExampler", Value = 16384)]
    MOD_DimensionExampler = 0x4000,					                     //副本模块
    /// <summary>
    /// 0x5000 is 20480 on the wire.
    /// </summary>
    [XmlEnum("MOD_BigWorldBattle")]
    [ProtoEnum(Name = "MOD_BigWorldBattle", Value = 20480)]
    MOD_BigWorldBattle = 0x5000,					                       //跨服模块
    /// <summary>
    /// 0x7000 is 28672. This is the last member, so it has no trailing comma.
    /// </summary>
    [XmlEnum("MOD_MsgToClient")]
    [ProtoEnum(Name = "MOD_MsgToClient", Value = 28672)]
    MOD_MsgToClient = 0x7000                                         //GS->Client
}

/// <summary>
/// Two kinds, numbered 1 and 2. A zero-valued field matches neither member.
/// </summary>
[XmlType(TypeName = "EHoldDownType")]
[ProtoContract(Name = "EHoldDownType")]
public enum EHoldDownType
{
    [XmlEnum("EHT_DROP")]
    [ProtoEnum(Name = "EHT_DROP", Value = 1)]
	EHT_DROP = 0x01,			              		                             //掉落
    [XmlEnum("EHT_DOWN")]
    [ProtoEnum(Name = "EHT_DOWN", Value = 2)]
	EHT_DOWN = 0x02,			              		                             //抽奖
}

/// <summary>
/// Numbered 1 to 4 in declaration order. 0 is unnamed, so a default-initialized field of this type
/// is none of the four events.
/// </summary>
[XmlType(TypeName = "EInstanceEventType")]
[ProtoContract(Name = "EInstanceEventType")]
public enum EInstanceEventType
{
    [XmlEnum("enInsEvent_OverTime")]
    [ProtoEnum(Name = "enInsEvent_OverTime", Value = 1)]
    enInsEvent_OverTime = 1,												// 超时
    [XmlEnum("enInsEvent_Hover")]
    [ProtoEnum(Name = "enInsEvent_Hover", Value = 2)]
    enInsEvent_Hover	= 2,												// 悬停
    [XmlEnum("enInsEvent_Dehover")]
    [ProtoEnum(Name = "enInsEvent_Dehover", Value = 3)]
    enInsEvent_Dehover  = 3,												// 取消悬停
    [XmlEnum("enInsEvent_TriggerName")]
    [ProtoEnum(Name = "enInsEvent_TriggerName", Value = 4)]
    enInsEvent_TriggerName = 4,											// 触发器触发
}

/// <summary>
/// Enchant kinds. Unlike most enums in this file, this one has an explicit zero member.
/// </summary>
[XmlType(TypeName = "ELastEnchantType")]
[ProtoContract(Name = "ELastEnchantType")]
public enum ELastEnchantType
{
    /// <summary>
    /// Enchant_Null is 0, so default(ELastEnchantType) and an unset field both read as this member.
    /// </summary>
    [XmlEnum("Enchant_Null")][ProtoEnum(Name = "Enchant_Null", Value = 0)]  Enchant_Null = 0,
    [XmlEnum("Enchant_XiLian")]
    [ProtoEnum(Name = "Enchant_XiLian", Value = 1)]
    Enchant_XiLian = 1,
    [XmlEnum("Enchant_XiLing")]
    [ProtoEnum(Name = "Enchant_XiLing", Value = 2)]
    Enchant_XiLing = 2,
    [XmlEnum("Enchant_ChongZhu")]             
    [ProtoEnum(Name = "Enchant_ChongZhu", Value = 3)]
    Enchant_ChongZhu = 3,
    [XmlEnum("Enchant_JingLian")]
    [ProtoEnum(Name = "Enchant_JingLian", Value = 4)]
    Enchant_JingLian = 4,
}

/// <summary>
/// Connection modes with an explicit zero member. The comment in the body sits above ELCT_None but
/// describes the type as a whole.
/// </summary>
[XmlType(TypeName = "ELoginConnectType")]
[ProtoContract(Name = "ELoginConnectType")]
public enum ELoginConnectType
{
    //连接目标服
    [XmlEnum("ELCT_None")]
    [ProtoEnum(Name = "ELCT_None", Value = 0)]
    ELCT_None = 0,
    /// <summary>
    /// 1 through 3 name the connection kinds. 0 is kept for ELCT_None.
    /// </summary>
    [XmlEnum("ELCT_Normal")]
    [ProtoEnum(Name = "ELCT_Normal", Value = 1)]
    ELCT_Normal = 1,
    [XmlEnum("ELCT_Span")]
    [ProtoEnum(Name = "ELCT_Span", Value = 2)]
    ELCT_Span = 2,
    [XmlEnum("ELCT_Reconnect")]
    [ProtoEnum(Name = "ELCT_Reconnect", Value = 3)]
    ELCT_Reconnect =3,
}

/// <summary>
/// Control codes 1 to 4. There is no zero member, so an unset value names no code. The closing
/// brace is followed by a semicolon, which C# allows after an enum declaration.
/// </summary>
[XmlType(TypeName = "ELoginControlCode")]
[ProtoContract(Name = "ELoginControlCode")]
public enum ELoginControlCode
{
    [XmlEnum("CTL_EnterGame")]
    [ProtoEnum(Name = "CTL_EnterGame", Value = 1)]
    CTL_EnterGame    = 1 ,             // 进入游戏
    [XmlEnum("CTL_UpdateSrvList")]
    [ProtoEnum(Name = "CTL_UpdateSrvList", Value = 2)]
	CTL_UpdateSrvList = 2,			      // 更新服务器列表
    [XmlEnum("CTL_ShowSrvList")]
    [ProtoEnum(Name = "CTL_ShowSrvList", Value = 3)]
	CTL_ShowSrvList = 3,			          // 显示服务器列表
    [XmlEnum("CTL_WEBEnter")]
    [ProtoEnum(Name = "CTL_WEBEnter", Value = 4)]
	CTL_WEBEnter = 4,			              // 进入WEB游戏
};


/// <summary>
/// Two states numbered 1 and 2. A default value of 0 is neither the matching state nor the
/// non-matching state.
/// </summary>
[XmlType(TypeName = "EMatchStatus")]
[ProtoContract(Name = "EMatchStatus")]
public enum EMatchStatus
{
    [XmlEnum("EMatchStatus_UnMatching")]
    [ProtoEnum(Name = "EMatchStatus_UnMatching", Value = 1)]
    EMatchStatus_UnMatching     = 1,
    [XmlEnum("EMatchStatus_Matching")]
    [ProtoEnum(Name = "EMatchStatus_Matching", Value = 2)]
    EMatchStatus_Matching       = 2,
}

/// <summary>
/// Member states ordered from 0 to 3. The zero member means a default-initialized field reads as
/// EStatus_Invail.
/// </summary>
[XmlType(TypeName = "EMemberStatus")]
[ProtoContract(Name = "EMemberStatus")]
public enum EMemberStatus
{
    /// <summary>
    /// As value 0, this is also what default(EMemberStatus) produces.
    /// </summary>
    [XmlEnum("EStatus_Invail")]
    [ProtoEnum(Name = "EStatus_Invail", Value = 0)]
    EStatus_Invail   = 0,			                     		//无效
    [XmlEnum("EStatus_Offline")]
    [ProtoEnum(Name = "EStatus_Offline", Value = 1)]
    EStatus_Offline	 = 1,			                     		//离线
    [XmlEnum("EStatus_UnReady")]
    [ProtoEnum(Name = "EStatus_UnReady", Value = 2)]
    EStatus_UnReady	 = 2,			                     		//未准备
    [XmlEnum("EStatus_Ready")]
    [ProtoEnum(Name = "EStatus_Ready", Value = 3)]
    EStatus_Ready	 = 3,			                    		//准备
}

/// <summary>
/// Offline-experience source ids run from 1 to 9, with 0 as the unknown entry.
/// </summary>
[XmlType(TypeName = "EOfflineExpId")]
[ProtoContract(Name = "EOfflineExpId")]
public enum EOfflineExpId
{
    /// <summary>
    /// Value 0, so a default or unset field reads as unknown.
    /// </summary>
    [XmlEnum("EOFF_EXP_UNKNOW")]
    [ProtoEnum(Name = "EOFF_EXP_UNKNOW", Value = 0)]
    EOFF_EXP_UNKNOW  = 0,
    [XmlEnum("EOFF_EXP_FUMOGU")]
    [ProtoEnum(Name = "EOFF_EXP_FUMOGU", Value = 1)]
    EOFF_EXP_FUMOGU  = 1,
    [XmlEnum("EOFF_EXP_CHIHUNMJ")]
    [ProtoEnum(Name = "EOFF_EXP_CHIHUNMJ", Value = 2)]
    EOFF_EXP_CHIHUNMJ = 2,
    [XmlEnum("EOFF_EXP_SMALL_SANHUAN")]
    [ProtoEnum(Name = "EOFF_EXP_SMALL_SANHUAN", Value = 3)]
    EOFF_EXP_SMALL_SANHUAN = 3,
    [XmlEnum("EOFF_EXP_WILD")]
    [ProtoEnum(Name = "EOFF_EXP_WILD", Value = 4)]
    EOFF_EXP_WILD = 4,
    [XmlEnum("EOFF_EXP_CITAN")]
    [ProtoEnum(Name = "EOFF_EXP_CITAN", Value = 5)]
    EOFF_EXP_CITAN = 5,
    [XmlEnum("EOFF_EXP_BPBOSS")]
    [ProtoEnum(Name = "EOFF_EXP_BPBOSS", Value = 6)]
    EOFF_EXP_BPBOSS = 6,
    [XmlEnum("EOFF_EXP_BPMOWANG")]
    [ProtoEnum(Name = "EOFF_EXP_BPMOWANG", Value = 7)]
    EOFF_EXP_BPMOWANG = 7,
    [XmlEnum("EOFF_EXP_CLIMBTOWER")]
    [ProtoEnum(Name = "EOFF_EXP_CLIMBTOWER", Value = 8)]
    EOFF_EXP_CLIMBTOWER = 8,
    [XmlEnum("EOFF_EXP_BIG_SANHUAN")]
    [ProtoEnum(Name = "EOFF_EXP_BIG_SANHUAN", Value = 9)]
    EOFF_EXP_BIG_SANHUAN = 9,
    /// <summary>
    /// EOFF_EXP_TOTTAL has the same value, 9, as EOFF_EXP_BIG_SANHUAN, which equals the number of
    /// real ids 1 to 9. In C# the two members compare equal. A loop from 1 to EOFF_EXP_TOTTAL
    /// inclusive covers every source, and adding a source means raising this value as well.
    /// </summary>
    [XmlEnum("EOFF_EXP_TOTTAL")]
    [ProtoEnum(Name = "EOFF_EXP_TOTTAL", Value = 9)]
    EOFF_EXP_TOTTAL = 9,
}

/// <summary>
/// Offline-experience category types 1 to 6, with 0 as unknown. These numbers are separate from
/// EOfflineExpId: for example WILD is 4 there but 3 here, so the two enums cannot be cast into each
/// other.
/// </summary>
[XmlType(TypeName = "EOfflineExpType")]
[ProtoContract(Name = "EOfflineExpType")]
public enum EOfflineExpType
{
    /// <summary>
    /// Value 0 is the default and unset value.
    /// </summary>
    [XmlEnum("ETYPE_EXP_UNKNOW")]
    [ProtoEnum(Name = "ETYPE_EXP_UNKNOW", Value = 0)]
    ETYPE_EXP_UNKNOW  = 0,
    [XmlEnum("ETYPE_EXP_NORMALDUN")]
    [ProtoEnum(Name = "ETYPE_EXP_NORMALDUN", Value = 1)]
    ETYPE_EXP_NORMALDUN  = 1,
    [XmlEnum("ETYPE_EXP_GUILDDUN")]
    [ProtoEnum(Name = "ETYPE_EXP_GUILDDUN", Value = 2)]
    ETYPE_EXP_GUILDDUN = 2,
    [XmlEnum("ETYPE_EXP_WILD")]
    [ProtoEnum(Name = "ETYPE_EXP_WILD", Value = 3)]
    ETYPE_EXP_WILD = 3,
    [XmlEnum("ETYPE_EXP_CITAN")]
    [ProtoEnum(Name = "ETYPE_EXP_CITAN", Value = 4)]
    ETYPE_EXP_CITAN = 4,
    [XmlEnum("ETYPE_EXP_CLIMBTOWER")]
    [ProtoEnum(Name = "ETYPE_EXP_CLIMBTOWER", Value = 5)]
    ETYPE_EXP_CLIMBTOWER = 5,
    [XmlEnum("ETYPE_EXP_TIMEDUN")]
    [ProtoEnum(Name = "ETYPE_EXP_TIMEDUN", Value = 6)]
    ETYPE_EXP_TIMEDUN = 6,
}

/// <summary>
/// Open is 1 and Close is 2. 0 is neither, so a default-initialized field reads as no state.
/// </summary>
[XmlType(TypeName = "EOpenState")]
[ProtoContract(Name = "EOpenState")]
public enum EOpenState
{
    [XmlEnum("EOpenState_Open")]
    [ProtoEnum(Name = "EOpenState_Open", Value = 1)]
    EOpenState_Open  = 1,                                                           //开启
    [XmlEnum("EOpenState_Close")]
    [ProtoEnum(Name = "EOpenState_Close", Value = 2)]
    EOpenState_Close = 2,                                                           //关闭
}

/// <summary>
/// Couple PvP phases. Min and Max are markers that share the values of the first and last real
/// phase. A phase p is in range when ECouplePVP_Min is at most p and p is at most ECouplePVP_Max,
/// which covers Signin through RoundEnd and leaves NULL outside.
/// </summary>
[XmlType(TypeName = "EPBCouplePVPStatus")]
[ProtoContract(Name = "EPBCouplePVPStatus")]
public enum EPBCouplePVPStatus
{
    /// <summary>
    /// -1 marks no phase. In protobuf a negative enum value is encoded as a full-width varint,
    /// which takes more bytes than 0 to 4.
    /// </summary>
    [XmlEnum("ECouplePVP_NULL")][ProtoEnum(Name = "ECouplePVP_NULL", Value = -1)]      ECouplePVP_NULL               = -1,    //初始（CLOSED）
    /// <summary>
    /// Min and Signin are both 0, in C# and in protobuf, so they compare equal, and a zero read
    /// from either format is both of them at once.
    /// </summary>
    [XmlEnum("ECouplePVP_Min")][ProtoEnum(Name = "ECouplePVP_Min", Value = 0)]       ECouplePVP_Min                = 0 ,    //初始（CLOSED）
    /// <summary>
    /// Signin is the first real phase. Each later phase adds 1, up to RoundEnd at 4.
    /// </summary>
    [XmlEnum("ECouplePVP_Signin")][ProtoEnum(Name = "ECouplePVP_Signin", Value = 0)]    ECouplePVP_Signin             = 0 ,    //报名（Signin）
    [XmlEnum("ECouplePVP_RoundBegin")][ProtoEnum(Name = "ECouplePVP_RoundBegin", Value = 1)]  ECouplePVP_RoundBegin       = 1 ,    //轮次开始（Round_Sign）
    [XmlEnum("ECouplePVP_BattleBegin")][ProtoEnum(Name = "ECouplePVP_BattleBegin", Value = 2)]	ECouplePVP_BattleBegin      = 2 ,    //战斗开始（Round_Begin）
    [XmlEnum("ECouplePVP_BattleEnd")][ProtoEnum(Name = "ECouplePVP_BattleEnd", Value = 3)]   ECouplePVP_BattleEnd        = 3 ,    //战斗结束（Round_End）
    [XmlEnum("ECouplePVP_RoundEnd")][ProtoEnum(Name = "ECouplePVP_RoundEnd", Value = 4)]    ECouplePVP_RoundEnd         = 4 ,    //轮次结束（Round_Handout）
    /// <summary>
    /// Max equals RoundEnd at 4. Adding a phase after RoundEnd means moving Max to the new last
    /// value, or range checks against Max will exclude it.
    /// </summary>
    [XmlEnum("ECouplePVP_Max")][ProtoEnum(Name = "ECouplePVP_Max", Value = 4)]         ECouplePVP_Max              = 4 ,    //最大对应值
};

/// <summary>
/// Allocation states 0 to 2, in order. A default-initialized field reads as ERedBagAllot_init.
/// </summary>
[XmlType(TypeName = "EPBRedBagAllotStatus")]
[ProtoContract(Name = "EPBRedBagAllotStatus")]
public enum EPBRedBagAllotStatus
{
    [XmlEnum("ERedBagAllot_init")][ProtoEnum(Name = "ERedBagAllot_init", Value = 0)]        ERedBagAllot_init = 0, //未分配红包
    [XmlEnum("ERedBagAllot_wait")][ProtoEnum(Name = "ERedBagAllot_wait", Value = 1)]        ERedBagAllot_wait = 1, //可分配红包
    [XmlEnum("ERedBagAllot_finish")][ProtoEnum(Name = "ERedBagAllot_finish", Value = 2)]      ERedBagAllot_finish = 2,//已分配红包
};

/// <summary>
/// A single member at 1. 0 is unnamed, so a default-initialized field matches no module type.
/// </summary>
[XmlType(TypeName = "EPBRedBagModuleType")]
[ProtoContract(Name = "EPBRedBagModuleType")]
public enum EPBRedBagModuleType
{
    [XmlEnum("RedBagModuleType_guild")][ProtoEnum(Name = "RedBagModuleType_guild", Value = 1)]		RedBagModuleType_guild = 1, //公会
};

/// <summary>
/// Sender kinds 0 and 1. A default-initialized field reads as RedBagSendSysType_char.
/// </summary>
[XmlType(TypeName = "EPBRedBagSendSysType")]
[ProtoContract(Name = "EPBRedBagSendSysType")]
public enum EPBRedBagSendSysType
{
    [XmlEnum("RedBagSendSysType_char")][ProtoEnum(Name = "RedBagSendSysType_char", Value = 0)]        RedBagSendSysType_char = 0, //玩家发公会红包
    [XmlEnum("RedBagSendSysType_sys")][ProtoEnum(Name = "RedBagSendSysType_sys", Value = 1)]      RedBagSendSysType_sys = 1,//系统发公会红包
};

/// <summary>
/// Round results numbered upward from None at 0 through Rise, Third and Second to First at 4. A
/// higher number ranks higher, so results can be compared as integers.
/// </summary>
[XmlType(TypeName = "EPBRoundResult")]
[ProtoContract(Name = "EPBRoundResult")]
public enum EPBRoundResult
{
    /// <summary>
    /// Value 0 is both the default and the member meaning no result.
    /// </summary>
    [XmlEnum("ERoundResult_None")][ProtoEnum(Name = "ERoundResult_None", Value = 0)]   ERoundResult_None   = 0,
    [XmlEnum("ERoundResult_Rise")][ProtoEnum(Name = "ERoundResult_Rise", Value = 1)]   ERoundResult_Rise   = 1,
    [XmlEnum("ERoundResult_Third")][ProtoEnum(Name = "ERoundResult_Third", Value = 2)]  ERoundResult_Third  = 2,
    [XmlEnum("ERoundResult_Second")][ProtoEnum(Name = "ERoundResult_Second", Value = 3)] ERoundResult_Second = 3,
    [XmlEnum("ERoundResult_First")][ProtoEnum(Name = "ERoundResult_First", Value = 4)]  ERoundResult_First  = 4,
};

}
