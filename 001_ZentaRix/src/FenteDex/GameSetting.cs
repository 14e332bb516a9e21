/*
 * Holds the client's tunable settings as one object of public, writable fields, each with a
 * built-in default or left at its type's zero value. Nested classes group related values, and
 * outer fields point at them; some of those objects are created with the GameSetting, while others
 * stay null until something assigns them. The class has no methods and checks nothing, so every
 * reader sees whatever was last written to a field. Many string fields pack several values into
 * one string using commas, semicolons or colons, and splitting them is up to the code that reads
 * them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using T3Framework;
using t3;
using GamesirSDK;

namespace FenteDex
{
    /// <summary>
    /// Each new instance builds its own lists and nested objects from the initializers below, so
    /// two instances start with separate objects. Value-type fields such as GuildFirePosition are
    /// held inside each instance.
    /// </summary>
    public class GameSetting
    {
        // VIP增加的活动类型
        public List<CVIPAddActivityType> VIPAddActivityTypeList = new List<CVIPAddActivityType>();

        public int MaxItemCD = 6;

        //首充钮CD时间
        public float FirstChargeBtnCD = 30.0f;


        /// <summary>
        /// 是否开启debug模式
        /// </summary>
        public bool DebugFlg;

        /// <summary>
        /// 默认地表模型名
        /// </summary>
        public string DefaultItemMesh;

        /// <summary>
        /// 默认地表材质名
        /// </summary>
        public string DefaultItemTexture;

        /// <summary>
        /// 资源管理器配置
        /// </summary>
        public GameSetting.UnLoadUIInfo UnLoadUI = new UnLoadUIInfo();

        /// <summary>
        /// 是否使用和DigUpdate一样的新版本更新流程
        /// </summary>
        public bool UseNewUpdateWay = true;

        /// <summary>
        /// 游戏网络延迟设置
        /// </summary>
        public GameSetting.PingElement Ping;


        /// <summary>
        /// Built with the instance. ChatElement has its own ChatMaxLinePerChannel, which defaults
        /// to 30 and is distinct from the outer MaxLinePerChannel of 20; changing one leaves the
        /// other alone.
        /// </summary>
        public GameSetting.ChatElement Chat = new GameSetting.ChatElement();

        /// <summary>
        /// The object exists from construction, but its three floats start at 0 until they are
        /// assigned.
        /// </summary>
        public GameSetting.PetEffectElement PetEffect = new GameSetting.PetEffectElement();

        /// <summary>
        /// Created empty: its three strings are null until set, so code that displays them must
        /// allow for null.
        /// </summary>
        public GameSetting.GameStaticSettingElement GameStaticSetting = new GameSetting.GameStaticSettingElement();

        /// <summary>
        /// 服务器公告频道
        /// </summary>
        public List<GameSetting.MsgCodeChannel> Channels;

        /// <summary>
        /// 充值礼包配置
        /// </summary>
        public List<GameSetting.RechargeReward> RechargeRewards;

        /// <summary>
        /// 安装情况下游戏运营平台
        /// </summary>
        public int Platform;

        /// <summary>
        /// 宝物道具
        /// </summary>
        public int ValuableItem;

        /// <summary>
        /// 新手村id
        /// </summary>
        public List<int> NewbieLand;

        public int NewbieDungeon;

        /// <summary>
        /// Item references like this one are names ending in .sitem. The table references below use
        /// a file.table form instead, as the sheet names show.
        /// </summary>
        public string ExpRune = "u_or_601.sitem";

        /// <summary>
        /// 聊天信息删除倒计时间
        /// </summary>
        public float DeltaChatInfoTime;

        /// <summary>
        /// 红药闪烁频率
        /// </summary>
        public float MedicationFlashRate;

        /// <summary>
        /// 红药开始闪烁的阈值
        /// </summary>
        public float MedicationBeginFlashValue;

        /// <summary>
        /// 红药开始点黄灯的阈值
        /// </summary>
        public float MedicationGuideBeginValue = 0.5f;

        /// <summary>
        /// 是否使用字符串缓存
        /// </summary>
        public bool UseStringCache;

        /// <summary>
        /// Integer id that defaults to 0. Other fields hold game ids as text, such as HideBtnGameID
        /// and the semicolon pairs in OpenScanFunc and CloseScanFunc, and none of them is derived
        /// from this one.
        /// </summary>
        public int GameId;

        /// <summary>
        /// 能接任务特效
        /// </summary>
        public string CanAccFx;

        /// <summary>
        /// 能完成任务特效
        /// </summary>
        public string CanCommitFx;

        /// <summary>
        /// 不能完成任务特效
        /// </summary>
        public string CanNotCommitFx;


        /// <summary>
        /// Default id that pairs with the OpenLogTaskId switch on the next line. Both have values
        /// from construction, so the pair is set even without outside configuration.
        /// </summary>
        public int LogTaskId = 1000342;
        public bool OpenLogTaskId = true;

        /// <summary>
        /// Both device limit objects are null until assigned, unlike the nested settings objects
        /// created with the instance, so reads need a null check.
        /// </summary>
        public DeviceLimitSetting IOSLimitSetting;

        public DeviceLimitSetting AndroidLimitSetting;

        public string ScreenBlendAudio;

        public int ViewScope;

        /// <summary> 游戏逻辑Sheet </summary>
        public string YQSheetName = "youqing.sitem";

        public string ExpSheetName = "exp.sitem";

        /// <summary>
        /// Three item names joined by colons rather than commas. Reading them needs a split on ':',
        /// which at this default gives three entries.
        /// </summary>
        public string BetSheetList = "g_zc_001.sitem:g_zc_002.sitem:g_zc_003.sitem";

        /// <summary>
        /// Null until assigned. Once an object exists, its NetWork fields are ints and one bool,
        /// defaulting to 0 and false.
        /// </summary>
        public GameSetting.NetWork NetConfig;

        public uint ConsignRequestNb;

        public uint HighLevel;
        public float PvPCalcDelay = 1.0f;
        public int GroupCreateMoney;
        public string GroupCreateHornour;
        public string GroupCreateUbyb;
        /// <summary>
        /// Empty string, not null. An IsNullOrEmpty check treats it as unset, while string methods
        /// can still be called on it.
        /// </summary>
        public string SkyShilianSheet = string.Empty;
        public float GuideRemainTime = 1.0f;

        public int GMREPLYCOUNT = 10;
        public int MaxLinePerChannel = 20;
        public string ChannelCD = String.Empty;
        public bool UseVItemConsume = true;
        public bool ForceConsume = true;
        public string PetActiveFx;
        public string PetBornFx;
        public string PetAdvancedFx;
        public string PetPlayFx;
        public int PetMenuPos = -100;
        /// <summary>
        /// Same limit of 32 as InstanceWaiterMaxLimitOfFx on the next line. They are separate
        /// fields and must be changed separately.
        /// </summary>
        public int WaitingInfoMaxLimitOfFx = 32;
        public int InstanceWaiterMaxLimitOfFx = 32;  // 副本等待队列中，最多显示多少角色的特效
        public float PetSpeedModifer = 5.0f;
        public int SinglePVECheckPetMinLevel = 15;

        /// <summary>每分钟孵化所需元宝价格，小于等于1分钟按一分钟计费</summary>
        public uint PetHatchCostPerMinute = 5;

        /// <summary>自动选择资质的最低阈值</summary>
        public uint PetAutoSelectLevel;
        public int PetAutoQuality;

        /// <summary> 邀请码MD5Key </summary>
        public string InviteMD5Key = String.Empty;
        public int InviteCodeLen = 10;
        /// <summary>
        /// Same factor of 10 as SellFactor further down; the two are independent fields.
        /// </summary>
        public float ItemSellFactor = 10.0f;
        public float PetAutoSelectProtectTime = 0.8f;

        /// <summary> 频道默认打开状态 </summary>
        public string ChannelSwitch = "5,7,3";

        /// <summary>
        /// Null until assigned, so RandomRoleNameCount cannot be read before a RandomRoleNameInfo
        /// object is supplied.
        /// </summary>
        public GameSetting.RandomRoleNameInfo RandomRoleName;

        public int DefSelCreateRoleIndex = 4;

        public int LoginNoticeTimeOut = 30000;
        public float LoginNoticeDurationTime = 20.0f;
        public float LoginNoticeSpeed = 100.0f;
        public int LoginNoticeWidth = 700;

        // 渲染模型时Width
        public int RenderTextureWidth = 600;

        // 渲染模型时Height
        public int RenderTextureHeight = 600;

        // 渲染模型时Width
        public int RenderTextureWidthLow = 300;

        // 渲染模型时Height
        public int RenderTextureHeightLow = 300;


        public int AvatarAnimLoopCount = 3;

        // 模型是否销毁Avatar子对象
        public bool IsModelAvatarChildDestroy = true;

        public int StateTipGoItem = 7;

        // 客户端检查间隔下界
        public float MinSkillCDCheckInClient = 2.0f;

        // 客户端检查间隔上界
        public float MaxSkillCDCheckInClient = 7.0f;

        // 技能CD时间在客户端加上一个预订时间
        public uint DeltaTimeInClientCD = 100;

        public float MixLengthWhenSendUserPos = 0.6f;

        public bool SendPhrasePosFlag = true;

        /// <summary>
        /// Defaults to false. FirstChargeBtnCD above holds 30 regardless of this switch.
        /// </summary>
        public bool IsShowFirstChargeBtn;

        public int AskForTeammatesCost;
        public int MaxHeadDynamic = 15;

        public int LevelLimit = 6;
        // 顶类tween动画时间
        public float m_TopTweenTime = 0.3f;
        // 顶类状态变化tween动画时间
        public float m_TopStateTipTweenTime = 0.2f;
        // 底类tween动画时间
        public float m_BottomTweenTime = 0.2f;
        // 通用UI总tab个数
        public int MaxTabCount = 4;

        // 通用UI每个显示栏一页最多显示多少个
        public int MaxItemCount = 12;

        public int EntryDungeonNeedNum = 4;
        public int SkyFightTotalTimes = 100;

        public bool IsDirectGotoArena = true;

        /// <summary>
        /// 秒为单位
        /// </summary>
        public int XiuxianCDLimit = 3600;

        // 天际战场地图id配置
        public ushort SkyFightMapID = 1027;

        /// <summary>
        /// Empty by default. An empty value still yields one empty entry from string.Split, so
        /// readers that split it get a single blank part.
        /// </summary>
        public string BuffsNeedToShow = string.Empty;

        /// <summary>
        /// Named like a switch but typed int with a default of 1, so values other than 0 and 1 can
        /// be stored.
        /// </summary>
        public int IsExecuteLeaveDungeon = 1;
        public float AttackTimeLimit = 5.0f;
        public float RepCheckUpateTime = 5f;
        public float BiddingUpateTime = 30f;
        public string PVPRankReward = "reward_pvp.rank_reward";

        public string LeaveWildCost = "020001015.sitem";

        public string CURUnLockSingleEnchantItem = "s_xl_101.sitem";
        public string CURLockSingleEnchantItem = "s_xl_201.sitem";
        public string CURTianYunStoneItem = "g_nr_001.sitem";
        public string CURHONORITEM = "700001004.sitem";
        public string CURExpItem = "700001002.sitem";
        public string CURZhenqiItem = "700001008.sitem";
        /// <summary>
        /// Same item name as CoinMoney and SSGold further down. Each field holds its own value, so
        /// changing one leaves the others as they are.
        /// </summary>
        public string CURUBoundMoneyItem = "700001009.sitem";
        /// <summary>
        /// Same value as BoundYuanbao, and the next line matches UnBoundYuanbao. The two field
        /// names here differ only by the U after CUR.
        /// </summary>
        public string CURBoundYuanBaoItem = "700001011.sitem";
        public string CURUBoundYuanBaoItem = "700001010.sitem";
        public string CURLingQiItem = "lingqi.sitem";
        /// <summary>
        /// Holds the literal text undefine rather than an empty string, as does the next field, so
        /// a null-or-empty test sees a value in both.
        /// </summary>
        public string CURIMUCapitalItem = "undefine";
        public string CURIMMHorItem = "undefine";

        public string successAudio = "m_success";

        public string failedAudio = "m_error";

        public string CreatePlayerDestoryAudio = "choose_show";


        // 语音频道功能开启VIP等级
        public int VoiceFunVipLevel = 3;


        /// <summary>
        /// With OnePageSize 9 and RowSize 3, the defaults divide evenly: 27 is three pages of 9,
        /// and 9 is three rows of 3.
        /// </summary>
        public int SrvUiSize = 27;

        public int OnePageSize = 9;

        public int RowSize = 3;

        public float OneButtonX = 240f;

        // 装备槽位权重
        public string EquipSlotWeight = "12,6,13,9,1,11,7,15,18,5,21,22,20,19,23";

        /// <summary>
        /// Uses two levels of delimiters: semicolons separate ten groups, and commas separate slot
        /// numbers within a group. For example, the first group 4,5,6,7 has four entries, while 21
        /// stands alone. EquipSlotWeight above is a single flat list of 15 numbers.
        /// </summary>
        public string BagEquipSlotWeight = "4,5,6,7;9,11,13;21;20;8,10,12;14,15;16;17;18;19";

        public int OneEnergyTime = 3000;

        // 异常任务id
        public string ExceptionQuestId = "1000090,1000093,1000096,1000102,1000105,1000108,1000111,1000114,1000117,1000121,1000123,1000126,1000136,1000139,1000145,1000148,1000151,1000157,1000163,1000166,1000169,1000172,1000175,1000178,1000181,1000184,1000187,1000196,1000199,1000203,1000210,1000217,1000221,1000225,1000229,1000233,1000240,1000244";

        public float DistanceForce = 6f;

        //不能进行自动对话的NPC距离
        public float CannotAutoTalkNpcDis = 144f;

        //建筑表名称
        public string BuildTable = "building.group_all_buildings";

        //最大建筑等级
        public int MaxBuildLevel = 10;

        //建筑间隔符
        public string BuildSpaces = "   ";

        //[0点时分秒]
        public string TimeZero = "00:00:00";

        public int GroupSkillCloneControls = 10;

        public uint LoveTreeRewardItmCount = 3;

        public string LoveTreeExpStr = "virtualexp_01.sitem";

        public string LoveTreeMoneyStr = "money.sitem";

        public string LoveTreeZhengqiStr = "zhenqi.sitem";

        //最大公会等级
        public int MaxGroupLevel = 10;

        /// <summary>
        /// Uses the .dungeon suffix, the same form as the five entries in TuPoDungeon.
        /// </summary>
        public string MeetDungeonName = "meet.dungeon";

        //设置每个角色次数上限
        public uint MaxAttendTimes = 1;

        /// <summary>
        /// The default of 50 is above RedPercent's 30 two lines down.
        /// </summary>
        public int YellowPercent = 50;

        public int RedPercent = 30;

        public int NewServerOpenDyas = 14;


        // 设置必须暂停的地图id列表
        public List<int> MustPauseMaps = new List<int>
        {
            771,
            1037,
            1038,
            1039
        };

        public uint MaxFashionQuality = 10;

        public int OffLineFriendNumber;

        // 聊天信息默认显示条数
        public int RecvMsgCount = 2;

        // 聊天信息默认显示条数_new
        public int RecvMsgCountNew = 20;

        // 怪和角色显示的距离
        public float ShowDistance = 6;

        public int MonsterForce = 4;

        public int AddFashionLevelMention = 1;

        public int FashionPropertySwap = 1;
        public int RuneOpenLevel = 20;

        public int AdvanceFashionSlodId = 2;
        public int RuneLotteryMessageShowNum = 3;
        public int PickupItemShowItemNum = 2;
        //出售价格系数
        public float SellFactor = 10f;
        //vitemtable表的名字
        public string VitemTableSheet = "vitem_table.vitem_table";
        //viplimit表的名字
        public string VipLimitSheet = "vip_limit.vip_limit_table";
        //itemaddprop数量表的名字
        public string AddPropCountSheet = "item_additional_property_count_table.item_additional_property_count_table";
        // 道具附加属性描述列表
        public string AddPropNameSheet = "item_additional_property_list.item_addtional_property_dfnlist";
        public string CombineListName = "exchange.combine_list";
        public string CombineList2Name = "exchange2.combine_list2";

        public string XiuxianAdvanceSheetName = "xiuxianAdvance.xiuxianadvande";

        public string XiuxianInfoSheetName = "xiuxianInfo.xiuxianinfo";

        public string XiuxianLeveReqSheetName = "xiuxian_level_request.xiuxian_level_request";

        public string XiuxianSkillTreeSheetName = "xiuxian_skill_tree.xiuxian_skill_tree";

        public string ShilianRushSheetName = "tz_rush_001.tz_rush";


        /// <summary>
        /// A panel name and a number separated by a colon. JoinActivity further down uses the same
        /// colon form with five parts.
        /// </summary>
        public string PayAwardPanel = "PAw_Award:3";

        public string NiuerRunSheet = "5niuerrun.activity";

        // 神秘商店活动列表描述
        public string MysteryShopSheet = "5shenmishangdian.activity";


        public string PetShowItemSheet1 = "f_sp_001_03.sitem";
        public string PetShowItemSheet2 = "f_jh_001_01.sitem";
        public string PetShowItemSheet3 = "f_jh_002_01.sitem";
        public string PetShowItemSheet4 = "f_jh_003_01.sitem";

        //召唤宠物表名字
        public string PetCallPetListSheet = "duihuan.call_pet_list";

        //宠物兑换表名字
        public string PetExchangeListSheet = "pet.exchange_list";

        //法宝兑换表的名字
        public string MagicExchangeListSheet = "magicweapon.exchange_list";

        public string PetExpItemSheet = "test_1_magicweaponexp.sitem";

        public string LegacyCostSheet = "legacy.legacy_cost";

        //副本鼓舞表名字
        public string DungeonInspireSheet = "dungeon.inspire_list";

        //时装兑换表名字
        public string FashionExchangeListSheet = "fashion.exchange_list";
        /// <summary>
        /// A number kept as text, so comparing it with an int needs a parse first.
        /// </summary>
        public string StableJewelType = "8";
        /// <summary>
        /// Android and iOS get separate values, which both default to 0.1.
        /// </summary>
        public float ShakeRedPointAndroid = 0.1f;
        public float ShakeRedPointIos = 0.1f;

        public string SummonStoneSheet = "e_xc_003_01.sitem";

        public int FashionAdvanceOpenLvl = 40;

        // 邀请的url地址
        public string FBInviteUrl = "http://invite.game.example";

        // 寻敌范围
        public float FindDistance = 10000f;

        // 攻击距离
        public float AttackDistance = 1.5f;

        // 技能攻击间隔
        public int SkillUseTime = 330;

        public float TemporaryOperateTime = 1.5f;

        public string BattleScoreEffectsName = "BattleScoreEffects";

        public float PlayEffectsIntervalTime;

        public float SuspendTime;

        //自动战斗使用技能
        public List<GameSetting.AutoBattleSkill> AutoBattleSkillList;

        // 副本奖励的数量
        public int RewardNumber = 2;
        // 声效和音乐的默认值
        public int DefaultMusicVolume;

        /// <summary>
        /// Audio starts at 100, while DefaultMusicVolume above is left at 0.
        /// </summary>
        public int DefaultAudioVolume = 100;

        // 副本奖励页停留时间
        public float DefaultStayTime = 1.0f;

        public bool IfKeepAutoBattle = true;
        public bool UseRemoteChargeConfig = true;
        public string LimitChargeServerList = string.Empty;
        public bool ReadLangUILanguage = true;
        public float RuneLotteryDelTime = 1.0f;
        public bool IsOpenMulPvp;
        public string MulPvpActName = "act81.activity_entry";
        public string LoterryOneAudio = "u_jianwen_01";
        public string LoterryTenAudio = "u_jianwen_02";
        public bool IsOpenImediatelySwithAudio = true;
        /// <summary>
        /// Five map ids in one comma string, rather than a List&lt;int&gt; like MustPauseMaps.
        /// </summary>
        public string NeedGraduallySwitchAudioMapId = "9,24,1299,1301,1300";
        public float ImmediatelyStayTime = 0.5f;
        /// <summary>
        /// Null until assigned. Its GroupLevel defaults to 6 only once a GroupSkillHide object
        /// exists, and its SkillIds list is null even then.
        /// </summary>
        public GameSetting.GroupSkillHide GroupSkillRemove;
        public bool UseTickCheck;
        public uint PauseTimeOut = 300000;
        public float ToolTipPosX = -1000f;
        public float AutoClickCardTime = 3f;
        public float WinLeaveDungeonTime = 10f;
        public float FailLeaveDungeonTime = 5f;
        public float ChatItemInterval = 40f;
        public uint LYSYActivityID = 3250;
        public float RewardTipsShowTime = 2f;
        /// <summary>
        /// A composite format string with five placeholders, {0} to {4}; given to string.Format
        /// with fewer than five arguments, it throws FormatException. Text outside the braces,
        /// including the bracketed part, is copied as is.
        /// </summary>
        public string RewardTipsLabelStyle = "[I=1,30,30]#{0}:{1}[/I] {2} {3} {4}";
        public int MaxRewardTipsCount = 5;
        public float RewardTipsReplayTime = 0.5f;
        /// <summary>
        /// Typed byte, so values range from 0 to 255 and 80 fits; a value above 255 cannot be
        /// stored here.
        /// </summary>
        public byte ShiLianLimit = 80;
        public int BattleLimit = 400000;
        public int AssetPF = 2;
        public int VitalizeBallCount = 27;
        public int DungeonRewardCost = 10;

        // 近战召唤持续时间
        public int MeleeSummaryTime = 3;

        // 灵兽召唤持续时间
        public float MagicPetSummaryTime = 1.5f;

        // 灵兽等级限制
        public int mPetLevelUpperLimit = 10;

        // 冒泡持续时间
        public int mDurationTime = 3;

        // 冒泡持续时间-玩家
        public int mPLYDurationTime = 5;

        public int mPickupItemDurationTime = 3;

        // 播放呼叫好友语音动作的持续时间
        public int mShowCallFriendDurationTime = 1;

        // 播放呼叫好友语音动作的整体时间
        public int mShowCallFriendLastDurationTime = 8;

        // 是否呼叫好友语音
        public bool mIsShowCallFrienMsg = true;

        public bool mCountPetExp;

        /// <summary>
        /// A float fraction of 0.2, whereas EnduranceRecoverMax below is an int of 100 and
        /// EquipFixRecoverEndurance starts at 0.
        /// </summary>
        public float EquipEnduranceStateTipMax = 0.2f;
        public string EquipFixItemName = "700001030.sitem";
        public string EquipFixBigItemName = "700001031.sitem";
        public int EquipFixRecoverEndurance;
        public int EnduranceRecoverMax = 100;
        // 宠物空闲动作概率
        public int PetIdleAnimationPercent = 50;
        public float EquipSuggestionGiftTipTime = 5;

        public bool ShowLoading = true;
        public float TartgetTipAutoCloseTime = 3.0f;

        /// <summary>
        /// A single map id wrapped in square brackets, a different list syntax from the comma
        /// strings elsewhere.
        /// </summary>
        public string CannotShowKillPlayerPromptMapId = "[6]";

        public float CollectionPromptDis = 3.5f;
        public float DeadFlagResetInterval = 2f;

        // 清理缓存，检查手机空闲容量
        public bool EnableCheckFreeSize = true;
        /// <summary>
        /// Computed in int arithmetic and then widened to long: 100 * 1024 * 1024 = 104,857,600,
        /// which fits in an int. A product above 2,147,483,647 would overflow before widening
        /// unless one factor were written as a long.
        /// </summary>
        public long NeedFreeSize = 100 * 1024 * 1024;

        /// <summary>
        /// Null until assigned, unlike MustPauseMaps above, which starts with four ids.
        /// </summary>
        public List<int> PauseMiniClientUpdaterMapIDs;

        public string AutoCollectNpcSheetName = string.Empty;

        public float AutoBattleReSelectTargetDis = 8f;

        public float LoadingWaitRateTime = 0.4f;

        public bool EnableCheckHeadSlot;

        /// <summary>
        /// Both camera parameter fields start null, and neither is created from the other.
        /// </summary>
        public CameraPram CameraPramList;

        public CameraPram NewCameraPramList;

        public int MountRuneBaseLevel = 1;

        // 挂点名称
        public string HugOtherPoint = "Bip001 L Forearm";

        public string HugMePoint = "Bip000";

        public float HugOtherHeadOffset0;

        /// <summary>
        /// The list starts null, while the single point names above are plain strings with
        /// defaults.
        /// </summary>
        public List<HugOtherPoint> HugOtherPoints;

        public bool HugMountFlyAnim;

        public bool TeamAICCinemaControl = true;

        // 攻击属于其他玩家的怪物则加仇恨
        public int UserAttackOtherHateValue = 5;

        public int UserAttackOtherHateValueEx = 4;

        // 宠物攻击属于其他玩家的怪物则加仇恨
        public int PetAttackOtherHateValue = 3;

        public int UserBeAttackHateValue = 2;

        public int PetBeAttackHateValue = 1;

        /// <summary>
        /// Ends a run of hate defaults that step down by one: 5 and 4 for a user attacking others'
        /// monsters, 3 for a pet doing so, 2 and 1 for a user and a pet being attacked, and 0 here.
        /// </summary>
        public int DefaultRoundHateValue = 0;

        public float AutoBattleDonotCollectionDis = 12f;

        public float ReStartCollectTime = 0.5f;

        public float StartCollectTime = 0.5f;

        // 更新网络延迟时间
        public float NetWorkStateUpdateTime = 3f;

        public int GemTransformMaxCount = 99;

        public int OpenRefreshColor;

        public bool ShowPetTransformEffectSwitch;

        public float PetReliveInterval = 2f;

        // 是否坚持同步其他玩家位置
        public bool ForceSynOtherPlayerPos = true;

        /// <summary>
        /// This name and the next two default to empty strings, not null.
        /// </summary>
        public string LockDfnEnchantOneName = "";

        public string UnLockDfnEnchantOneName = "";

        public string ValueDfnEnchantOneName = "";

        /// <summary>
        /// Shop parameters held as text. The second is a nine-digit number in string form; it is
        /// below 2,147,483,647, so parsing it as an int fits.
        /// </summary>
        public string GoToOtherShopParm1 = "0";

        public string GoToOtherShopParm2 = "459100508";

        /// <summary>
        /// The other-server spacing (280 and 83) matches the MyServer pair below, though the
        /// MyServer lines list line spacing first.
        /// </summary>
        public int m_OtherServerRowSpace = 280;
        public int m_OtherServerLineSpace = 83;

        public int m_MyServerLineSpace = 83;
        public int m_MyServerRowSpace = 280;

        //交易系统搜索最大历史个数
        public int MaxTradeSearchHistoryNum = 10;

        public int ETPAtlasOrigineLevel = 100;
        /// <summary>
        /// Four numbers in one comma string.
        /// </summary>
        public string AffrimNoNoticeConsumeFunctionTypeValue = "21,455,262,100";

        public bool mIsOpenAutoPlayVoice = true;
        public bool mChickEnjoyFlag = true;

        public int mAddNewPackage = 10;

        //战斗界面背景音乐
        public string mBattleUIBgMusic = "m_battle";

        public bool IsOpenGoToRevengePoint = false;
        public bool IsCheckCutsceneStatus = true;

        public List<int> ShowfIdPriorityHighThanPlayBuffSettingIDs;

        public int MarrySureTime = 30;

        // How many additional properties are fixed per item class, indexed by TItemClass.
        public List<int> AddPropLockCount;

        // 加载流程超时检测
        public bool EnableCheckLoadingTimeout = true;
        /// <summary>
        /// Pairs with EnableCheckLoadingTimeout above; the value of 6 is kept even when that switch
        /// is false.
        /// </summary>
        public float LoadingTimeout = 6f;

        // 自定义战斗模式
        public List<int> CustomAttackMode;

        // 跨服荒野战斗模式
        public List<int> SpanWildAttackMode;

        public bool UnionFunctionSwitch = true;

        public bool IsPetFreeData = true;
        public bool EnableFreeNpcRes = true;
        /// <summary>
        /// Android uses level 3 and iOS level 2; they are separate thresholds.
        /// </summary>
        public int AndroidFreeResHardWareLevel = 3;
        public int IOSFreeResHardWareLevel = 2;

        public bool IsNewClearSpawnRes = true;

        public List<int> ShowfIdPriorityHighThanPlayEffectSwitchIDs;

        public int LowMemorySize = 512;
        /// <summary>
        /// Pairs with LowMemorySize of 512 on the line above.
        /// </summary>
        public bool IsCheckLowMemorySize = true;

        public bool IsChangeCurPlayerCount = true;

        public float RadarUpdateRecycleTime = 2.0f;

        // 公会通知最大条数
        public int GuildBulletinNum = 50;

        public bool IsUseServerPos = true;

        // 刷新队伍HPMP间隔
        public float TeamUpdateHPMPTime = 1f;

        public bool CreateUserForPb= false;
        // 是否开启坐骑阴影
        public bool IsOpenMountShadow = true;
        // 骑乘坐骑的坐骑点到玩家的偏移
        public float RideMountOffsetHeight = 0.35f;
        // 被抱骑乘坐骑的坐骑的偏移
        public float BeHugedAndRideMountOffsetHeight = 0.1f;

        public string SendGoldByUersIDUrl = "http://192.168.42.225:8899/webInterface/SendGoldByUersIDEx";
        public string SendGoldByUersIDUrlEditor = "http://10.10.41.89:8899/webInterface/SendGoldByUersIDEx";

        // 一键领取邮件附件时，每次领取的附件数量
        public int OneKeyGetMailAttachmentCntPerTime = 10;

        // 一键领取邮件附件时，每次领取后的等待时间
        public float OneKeyNextGetMailAttachmentTime = 1.5f;

        public bool MiniClientUpdateUseThread = true;
        public int MiniClientSortUpdateUserLevel = 30;

        // 新手期：开启任务节点采集
        public bool EnableEventNodeCollection = true;
        // 任务节点采集开启等级限制
        public int EventNodeCollectionMaxLevel = 45;
        // 新粒子加载开关
        public bool EnableNewParticleLoad;
        public int QuestRecoveryType = 5;
        public int DayIndex = 0;
        public float NewComerFoundationFlushTime = 1.0f;

        public float DialogBtnShowDistance = 4.5f;
        public float DialogBtnShowFlushInterval = 0.4f;
        // 每日刷新钟点
        public int NewDayRefresh = 22;
        /// <summary>
        /// Created with the instance, unlike QRChargeLimit on the next line, which is explicitly
        /// null.
        /// </summary>
        public QrCodeConf mQrCodeConf = new QrCodeConf();
        public List<string> QRChargeLimit = null;
        public float CannotAddHateValueTime = 1.2f;

        // google 成就等级限制
        public int GoogleAchivementLimitLevel = 60;

        public float TalkBtnAlphaWhenHide = 0.2f;
        public float TalkBtnAlphaChangeSpd = 2.5f;

        // 泡泡渐变速度
        public float BubbleAlphaChangeSpd = 2.5f;
        public float MonsterBubbleAlphaChangeSpd = 2.5f;

        // 开启扫码充值功能的gameid
        public string OpenScanFunc = "153;153";
        // 关闭扫码充值功能的gameid
        public string CloseScanFunc = "0;0";

        public int TeamMapID = 21;

        /// <summary>
        /// This field and PetEquipcClassUpTime both default to 0.
        /// </summary>
        public float PetEquipLevelUpTime;

        public float PetEquipcClassUpTime;

        /// <summary>
        /// A null list. By contrast, MustPauseMaps and CanntUseMedicineMap start filled, the latter
        /// with the eleven consecutive ids 3088 to 3098.
        /// </summary>
        public List<int> ShowAllLifeBarMapList;

        public int RegionMapStar = 3;

        // 是否使用优化之后的新位置同步算法
        public uint UseNewPosSyncVersion = 1;

        public int MsgPanelWight = 40;
        public int FlushGroundHeightInterval = 5;

        public int ChangeEquipClass = 4;

        public int BubbleBoardH = 36;
        public int BubbleBoardW = 8;
        public float mStatueAvaterScale = 1f;
        public bool mWeaponAutoRotate = true;
        public float mWeaponAutoRotateDelta = 0.5f;

        public int mLabelTipsDesTime = 3;

        /// <summary>
        /// Null until assigned, as is ShieldedServerMsgs below.
        /// </summary>
        public EvelSetting EvelSettings;
        // 观战界面透明度
        public float UserWatchBattleAlpha = 0.5f;

        //屏蔽服务器消息设置
        public ShieldedServerMsg ShieldedServerMsgs;


        public int mMaxRecommondCnt = 3;

        //pc端事件上报
        public string PCEventUrl = "http://datacenter.game.example:9180/dataCenter/eventServlet?gameId={0}&eventId={1}&eventPid={2}&eventDesc={3}&serverId={4}&userId={5}&deviceId={6}&key={7}";

        public bool UseNewCustomMsgPrompt = false;

        public bool UseOldExpShow = false;

        public bool PreLoadResourcesBeforeSelectRole = true;

        public bool UseNewPreLoadMode = true;

        public bool UsePreLoadAudioBeforeSelectRole = true;

        public bool UseBagItemMsg = true;

        public bool UseNewPickUpItemPrompt;

        public ComBatMusic ComBatMusicSetting;

        public float CanSitBenceResponseTime = 0.2f;

        public bool AudioCallBackSetTime = true;

        public bool AutoHeadImgFlag = true;

        public bool AutoHeadImgFlag1 = true;

        //PVP界面默认头像
        public string DefaultPvPHeadAtlas = "head_1";
        public string DefaultPvPHeadIcon = "bt_001_s";

        public int NoviceProtectionLevel = 45;
        //限制BUFF栏显示个数
        public int BuffIconMaxCut = 4;

        public int ShowSocreUp;

        public string ILuckyAwardPassivityUrl = "http://www.lottery-partner.example/lottery/awardPassivity2";

        public string ILuckyAwardQueryUrl = "http://www.lottery-partner.example/lottery/awardQuery";

        public string ILuckyAwardQueryUrl2 = "http://www.lottery-partner.example/lottery/awardQuery2";

        public string ILuckyExchangeAwardUrl = "http://www.lottery-partner.example/static/langang/index.html?appUserId=";

        /// <summary>
        /// By default, six equipment pieces and six stars, with five attributes. The three limits
        /// are independent fields.
        /// </summary>
        public int PetEquipMaxNum = 6;
        
        //宠物装备最大星级
        public int PetEquipStarMaxNum = 6;

        public int PetEquipAttriMaxNum = 5;

        //宠物装备sheet配置
        public string PetEquipSheetName = "pet_equip_temp.pet_equip";

        public int PetTipItemHeight = 100;

        public int PetTipItemDistance = 400;

        public int PetTipItemNoPetEquipDistance = 150;

        public int PetEquipTipItemDistance = 155;

        //宠物tip技能一行显示数量
        public int PetTipSkillRowCount = 4;
        /// <summary>
        /// Tip layout offsets as whole numbers: 19 on the left, 97 between items and 23 between
        /// lines, with four skills per row from the field above.
        /// </summary>
        public int PetTipSkillLeftDis = 19;
        public int PetTipSkillItemDis = 97;
        public int PetTipSkillLineDis = 23;

        public bool OpenNoTargetUseSkill = true;
        public int MaxDuJieIndex = 8;
        public bool IsSelectWardrobe = true;
        public List<string> TrackQuest;
        //自动战斗开放等级
        public int AutoBattleOpenLevel = 10;

        public PowerInfoCtrl PowerCtrl;
        public float SpecialTransformDis = 1.5f;

        public bool SetPalyerWeapon = true;

        public int GuideLevelLimit = 40;

        public List<BattlePushDescContent> BattlePushDescContentCfg;

        public int QuestDigStatus = 1;
        public int PetEquipMaxClass = 5;

        public int GuildStoreId = 2;

        public string WingAttachPointName = "wing";

        //符文图鉴
        public string RuneHandBook = "rune_handbook.rune_handbook";

        /// <summary>
        /// Lower-case names are kept as they stand. fumolevel 80 and fumoclass 4 sit apart from
        /// FumoSheet further down.
        /// </summary>
        public int fumolevel=80;

        public int fumoclass=4;

        //决斗是否开放
        public bool DuelIsOpen = true;

        //跨服聊天的消耗物品ID
        public string SpanChatCostItem = "280001018.sitem";

        public int HornUINum = 3;

        public int HornShowNum = 2;

        public float HornDuraringTime = 1f;

        public float HornItemSpace = 65;

        public float HornResetPostion = 34;

        public float HornPerSecondDis = 5f;

        public float HornBoottomPosY = -161;

        public float HornTopPosY = -31;

        /// <summary>
        /// The three rows are spaced by HornItemSpace: -31 - 65 = -96, and -96 - 65 = -161.
        /// Changing the spacing without moving these positions breaks that pattern.
        /// </summary>
        public float HornMiddlePosY = -96;

        public int HornLimitCharacter = 30;

        public float WingDeletAddTime = 3.0f;

        /// <summary>
        /// Two pairs split by a semicolon, each holding two comma-separated numbers: 1,1 and 3,0.7.
        /// The second value of the later pair is a decimal.
        /// </summary>
        public string HornSpeed = "1,1;3,0.7";

        public int RedBagDesNum = 8;

        public string RedBagSheet = "280001111.sitem";

        public string FumoSheet = "280001080.sitem";

        public int HornFaceLength = 30;
        public int HornFaceWidth = 30;


        public List<NewLoginLogo> NewLoginPicChIds;

        //启动动态图路径
        public string LoginEffectPath = string.Empty;

        //启动静态图路径
        public string LoginPicPath = string.Empty;

        //vivoid
        public int VivoId = 2046;

        /// <summary>
        /// Explicitly null; assigning it is left to other code.
        /// </summary>
        public CAvatarWingConfig AvatarWingConfig = null;

        public string EquipRuneColor = "SkillTipsTitle";

        // 竹林副本最大人数
        public int BamRange = 1;
        // 竹林副本抱人范围
        public float BamMemberPickRange = 3.5f;

        // 切换角色类型提示
        public int CheckMyRoleType = 1;
        // 配置：竹子高度
        public float BambooHeight = 30.6f;

        // 调查问卷填写连接地址
        public string QuestionnaireUrl = "http://survey.game.example/answer/home/article_interface";
        // 调查问卷回答连接地址
        public string QuestionnaireAnswerUrl = "http://survey.game.example/answer/home/t_answer";
        // 调查问卷奖励发放连接地址
        public string QuestionnaireFinishUrl = "http://survey.game.example/answer/home/giveItem";
        // 调查问卷连接签名key
        public string QuestionnaireToken = "YOUR_QUESTIONNAIRE_TOKEN";
        public int LoginGiftItemNum = 4;

        public float InteractionCancelDis = 0.5f;
        public int InteractionOpenLevel = 30;
        // 公会地标点Sheet名称
        public string GuildAreaSheetName = "act109.activity_entry";
        // 不允许使用药剂的地图id
        public List<int> CanntUseMedicineMap = new List<int>
        {
            3088,
            3089,
            3090,
            3091,
            3092,
            3093,
            3094,
            3095,
            3096,
            3097,
            3098
        };

        //设置屏蔽服务器消息异常码
        public List<string> ShieldMessageCode;

        public float InteractionBtnAutoHideTime = 2.5f;

        // 命星表
        public string SoulStarSheetName = "soul_star.soul_star";

        public string SoulStarClipEast = "423700154.sitem";

        public string SoulStarClipWest = "423700152.sitem";

        /// <summary>
        /// A null list, separate from the two single clip names above.
        /// </summary>
        public List<string> SoulStarClips;

        /// <summary>
        /// Starts with three item names. The list is mutable, so additions change this instance
        /// only.
        /// </summary>
        public List<string> MagicPetGiftExpItem = new List<string>{
            "280001185.sitem",
            "280001186.sitem",
            "280001187.sitem"
        };

        public int ChatSpaceTime = 300;

        public int OpenAttrLevel = 16;

        // 公会火焰特效名字
        public string GuildFireEffect = "fire009_huopen01";
        // 公会火焰特效位置
        public Vector3 GuildFirePosition = new Vector3(36f, 13f, 27f);

        // 自动捕宠开关
        public bool AutoCollectPet = true;

        /// <summary>
        /// Four growth item names. The two low items start with 031 and the two high items with
        /// 033.
        /// </summary>
        public string  PetGrowthLowItem = "031001014.sitem";
        public string  PetGrowthHighItem = "033001015.sitem";
        public string  PetGrowthPropLowItem = "031001016.sitem";
        public string  PetGrowthPropHighItem = "033001017.sitem";

        public List<string> EquipAttach;

        public bool TeamPushAddFriend = true;
        public int TeamPushTime = 300;
        public int TeamPushTimeInterval = 5;

        public string SlotMachineStartAudio = "sm_play";
        public string SlotMachineStopAudio = "sm_decrease";

        public string ManorHeadStyle = "UserHealMP";

        public string XinFaSheetName = "xinfashuxing.xinfa";

        // 进入省电模式时间
        public int PSEnterTime = 900; // 15 Minutes
        // 省电模式时帧率
        public int PSEnterFPS = 24;
        // 进入省电模式时亮度
        public float PSEnterBrightness = 0.1f;
        // 开局打开省电模式
        public bool OpenPowersaving= true;

        // 经脉物品配置文件
        public string MeridianSheetName = "jingmai.meridian";

        // 是否追踪日常任务
        public bool TrackDailyTask = true;
        public int EliteLevel = 50;

        /// <summary>
        /// Same text as each half of OpenScanFunc, but a separate value.
        /// </summary>
        public string HideBtnGameID = "153";

        /// <summary>
        /// PetPos defaults to (0, 1.2, -0.5), while MinePetPos further down is (-0.5, 1.2, -0.5);
        /// only X differs.
        /// </summary>
        public float PetPosX;
        public float PetPosY = 1.2f;
        public float PetPosZ = -0.5f;
        // 私聊开放等级
        public int PrivateChatLimitLevel = 40;
        public float BossUpdateHPMPTime = 8;

        public float SlotMachineAwardShowingSpeed = 0.5f;
        public float SlotMachineTimesShowingSpeed = 1f;

        public bool OpenGuildBossAutoBattle = true;
        public int BackShopID = 128;
        public bool MiniThreadOpen = true;

        public string TeleportDuJieDungeon = "teleport_dujiefuben.creature";
        // 剧情
        public string TeleportJuQingDungeon = "teleport_juqingfuben.creature";
        // 探宝
        public string TeleportTanBaoDungeon = "teleport_tanbaofuben.creature";
        // 野外
        public string TeleportYeWaiDungeon = "teleport_yewaiqvyu.creature";
        public string TeleportYeWaiDungeon1 = "teleport_yewaiqvyu_1.creature";
        public string TeleportYeWaiDungeon2 = "teleport_yewaiqvyu_2.creature";
        //宝石岛
        public string TeleportBaoShiDungeon = "teleport_baoshifuben.creature";
        //经验副本
        public string TeleportJingYanDungeon = "teleport_jingyanfuben.creature";
        //铜钱副本
        public string TeleportTongQianDungeon = "teleport_tongqianfuben.creature";
        //真气副本
        public string TeleportZhenQiDungeon = "teleport_zhenqifuben.creature";
        public float HarvestDistance = 1.0f;
        /// <summary>
        /// DefaultNameLength
        /// </summary>
        public int DefaultNameLength = 5;
        public float DefoultSpeed = 4.5f;

        public int DailyChargeMaxItemNum = 3;

        public int DailyChargeEveryItemNum = 4;

        public string NameSpriteSword = "2.0_bg_fj1";
        public string NameSpriteStaff = "2.0_bg_fz1";
        public string NameSpritePestle = "2.0_bg_xmc1";
        public string NameSpriteBow = "2.0_bg_gj1";
        /// <summary>
        /// Reuses NameSpritePestle's sprite name, and NameSpriteQiXia on the next line reuses
        /// NameSpriteBow's.
        /// </summary>
        public string NameSpriteDianCang = "2.0_bg_xmc1";
        public string NameSpriteQiXia = "2.0_bg_gj1";
        public string NameSpriteClothes = "2.0_bg_ylc";
        public string NameSpritePet = "2.0_bg_z1";
        public string NameSpriteBox = "2.0_bg_bx";
        //NpcFun图集名字
        public string NameNPCFunAtlas = "icon_ui_6";

        //语音发送间隔
        public float SendVoiceTime = 0.5f;



        //NpcFun名字
        public string NameNPCFunSprite = "Quest_007_s";


        //邮件存储时间
        public int MailSaveTime = 7;

        public string HornorShopTab = "shopglory";
        public string ImmortalShopTab = "shopimmortal";
        public string VipShopTab = "shopvip";
        public string BlueShopTab = "shopblue";
        public string RedShopTab = "shopred";
        public string TimeShopTab = "shoptime";
        //时装商店
        public string FashionShopExchange = "shopfashionexchange";
        /// <summary>
        /// This tab name, RuneExchange on the next line and FashionShopExchange above are the three
        /// names listed in FiltrateShop. Renaming one here does not update that string.
        /// </summary>
        public string FriendPointExchange = "shopfriendpoint";
        public string RuneExchange = "runeexchange";
        //药水商店
        public string MedicineShopTab = "medicine";

        /// <summary>
        /// With PageMailNB at 10, a full count of 100 mails fills ten pages.
        /// </summary>
        public int MaxMailNB = 100;


        //"每页数量"
        public int PageMailNB = 10;

        /// <summary>
        /// Seven item names in one comma string.
        /// </summary>
        public string PowerMedicineSheet = "g_tl_001_01.sitem,g_tl_001_02.sitem,g_tl_001_03.sitem,g_tl_001_04.sitem,g_tl_001_05.sitem,g_tl_001_06.sitem,g_tl_001_07.sitem";

        public List<int> DungeonGuideMapId;
        public int DungeonGuideLevel = 2;
        public int NewGuideMapID = 24;

        // 世界聊天的CD时间
        public int SpeakInternal = 8;
        // 公会和组队聊天的CD时间
        public int SpeakInternalTwo = 10;

        public float AutoBatSqrPickMax = 8;
        public int AutoPickMax = 1;

        public float UpdateFrequency = 20.0f;

        public float WornTime = 60.0f;
        public float ConnectTimeout = 5.0f;


        //过滤聊天表情
        public int ChatFaceMax = 5;
        public bool FilterChatFace = true;
        public bool FilterRTextSymbol = true;
        public bool FriendJudgeNew = true;

        //玩家特写阈值距离
        public float fCloseUpDis = 7;
        //玩家特写阈值高度
        public float fCloseUpHei = 2.5f;
        public int MaxLiveness;
        public string UnBoundYuanbao = "700001010.sitem";
        public string BoundYuanbao = "700001011.sitem";
        //铜钱
        public string CoinMoney = "700001009.sitem";
        public string ZhenQiSheetName = "700001008.sitem";
        public string LingQiSheetName = "700001005.sitem";
        public string HornSheetName = "700001004.sitem";
        public string EnergySheetName = "700001001.sitem";
        /// <summary>
        /// Same item name as JiFenSheetName two lines down.
        /// </summary>
        public string FriendValueSheetName = "700001061.sitem";
        public string RushTicketSheetName = "700001006.sitem";
        public string JiFenSheetName = "700001061.sitem";
        public string PetJiFenSheetName = "700001080.sitem";
        public string SpanBattleSheetName = "700001082.sitem";

        public List<int> MailPromptLevel;

        public string VipRewardPanel = "PPA_PayAward";
        public string VipRewardTab = "SelectVipTab";
        public int VipRewardStateTipLevel = 0;
        public string VipFistRewardGuide = "32";

       
        public string ActivityShowExpSheetName = "act26.activity_entry";

        public string ActivityShowExpItemSheetName = "010003005.sitem";

        /// <summary>
        /// A number stored as text.
        /// </summary>
        public string ActivityShowExpDouble = "2";

        public float PetMaxSpeed;

        /// <summary>
        /// Two server ids in one comma string.
        /// </summary>
        public string HideServerID = "153999,215999";

        public GameSetting.ButtonPosType DunButtonPosList;

        public int InspireTipPrice = 100;
       //宠物在主角界面中，显示的宠物数量
        public int PetShowNumber = 12;

        public int GuideTrackingStopLevel;

        public int UseMedicineGuideStopLevel;

        //是否追踪任务
        public bool IsOpenQuestTracking = true;

        public string BattleShop = "shopbattle";

        /// <summary>
        /// Each of the three names matches a tab field above: FashionShopExchange,
        /// FriendPointExchange and RuneExchange.
        /// </summary>
        public string FiltrateShop = "shopfashionexchange,shopfriendpoint,runeexchange";


        //动画时间
        public float PlayAdvanceFxTime = 1.9f;

        /// <summary>
        /// The count of 16 is not tied to the length of XiuXianIcons below, which is null until
        /// assigned.
        /// </summary>
        public int KindsOfXiuXian = 16;

        public List<GameSetting.XiuXianIcon> XiuXianIcons;

        public float IMBattleTime = 600f;

        public bool VipRemoveIMCD = false;

        public bool UseNewBuffIcon = true;

        public float CloseNPCDialogDistance;

        //头饰物品类型名
        public string HeaddressGoods = "headdress";

        //时装物品类型名
        public string FashionGoods = "fashion";

        public List<int> BattleMap;

        /// <summary>
        /// Five colon-separated parts: a panel name followed by four numbers.
        /// </summary>
        public string JoinActivity = "PAT_Activity:3:0:0:1";

        public string GoTask = "PTa_Task";

        public string GoRush = "PDS_DungeonInformation";


        public string SuperFlowerTab = "flower";

        public bool EnableReConnect = true;

        // 重新请求连接服务器，限制请求次数
        public int ReConnectNumLimit = 1;

        public float ReConnectWaitTime = 20.0f;

        public bool SaveTokenString;

        public bool LoginHideAllActiveUI = true;

        /// <summary>
        /// Fractions of 1: 0.5 for player HP, 0.2 for player MP and 0.3 for pet HP.
        /// </summary>
        public float DefaultPlayerUseMedicineHPPercent = 0.5f;
        public float DefaultPlayerUseMedicineMPPercent = 0.2f;
        public float DefaultPetUseMedicineHPPercent = 0.3f;


        public float AutoBattleMinDis = 1f;

        public float MinePetPosX = -0.5f;
        public float MinePetPosY = 1.2f;
        public float MinePetPosZ = -0.5f;

        public float GuideFxVoidRadius = 3.0f;

        // 活动推送链接地址
        public string WebEventURL = "http://events.game.example/gameEntrance";
        // VIP任务ID
        public string VipQuestID = "08000031,08000032,08000033,08000034,08000035,08000036,08000037,08000038," +
        "08000039,08000040,08000041,08000042,08000043,08000044,08000045,08000046,08000047,08000048,08000049," +
        "08000050,08000051,08000052,08000053,08000054,08000055,08000056,08000057,08000058,08000059,08000060," +
        "08000061,08000062,08000063,08000064,08000065,08000066,08000067,08000068,08000069,08000070,08000071," +
        "08000072,08000073,08000074,08000075,08000076,08000077,08000078,08000079,08000080";
        // EventKey
        public string EventKey = "YOUR_EVENT_KEY";

        public List<int> VoiceChannels;

        // miniteam聊天气泡显示时间
        public float MiniTeamChatViewTime = 5f;
        public float MiniTeamChatLabelX = -108;
        public float MiniTeamChatLabelY = 21;
        public float MiniTeamOffsetWidth = 36f;
        public float MiniTeamOffsetHeight = 20;
        // miniteam聊天气泡最大行数
        public float MiniTeamChatLabelMaxLine = 2f;

        public bool IsClientAutoClearEntityByChangeScene;
        // 频道开关默认配置
        public string ChannelSetting = "channel0=true;channel1=true;channel2=true;channel3=true;channel4=true;channel5=true;channel6=true;channel7=true;channel8=true;channel9=true;channel10=true;channel11=true;channel12=true;channel13=true;channel14=true";
        /// <summary>
        /// Kept apart from the ChannelSetting string above, which holds 15 semicolon-separated
        /// key=value entries, channel0 through channel14, all set to true.
        /// </summary>
        public string ChannelOpenSetKey = "OpenStatusChannel";
        public string WuGuiHuanZhenSheetName = "act23.activity_entry";
        // 每日答题
        public string DailyQuestionSheetName = "act67.activity_entry";
        public string WisdomQuestionSheetName = "act68.activity_entry";
        /// <summary>
        /// Two activity entries joined by a colon; the second is the same name as
        /// WuGuiHuanZhenSheetName.
        /// </summary>
        public string ActivityNoLeftTimeEntry = "act30.activity_entry:act23.activity_entry";
        public string RedEffectName = "u_pinjiehong";
        // 橙色品阶
        public string OrangeEffectName = "u_pinjiecheng";
        // 紫色品阶
        public string PurpleEffectName = "u_pinjiezi";
        public int ScreenFxMaxNum = 5;
        public bool ShowFashionDyeingTarget = true;
        public string FriendHelpIcon = "haoyou";

        public int SoulStageRedNoticeLevel = 1;
        
        public bool SoulStageUpOpenRedDot = false;
        public bool FixItemDrop = true;
        public bool FixDungeonTrack = true;
        
        public  float RequestInternelProtect = 0.5f;
        
        public string Web8864APIHost = "http://sdkapi.game.example";
        public string Web8864UninAPIHost = "http://api.union.game.example/mps/common";
        public string Md5KeyGetRoleStateOnGW = "YOUR_MD5_KEY";

        // 绑定手机验证码发送间隔 5分钟
        public int BindPhoneCodeCD = 300;

        public bool BanBaiduPush = false;

        public float DialogCD = 5f;//5秒

        /// <summary>
        /// Item names for several currencies. SSGold repeats CoinMoney and SSRongYu repeats
        /// HornSheetName, each as its own field.
        /// </summary>
        public string SSGold = "700001009.sitem";
        public string SSShenWang = "700001015.sitem";
        public string SSBangGong = "700001003.sitem";
        public string SSZiJin = "700001007.sitem";
        public string SSRongYu = "700001004.sitem";
        public string SSGongXun = "700001012.sitem";
        public string SSDianJinShi = "700001058.sitem";
        //登录面板背景音效
        public int LoginSceneMusicId = 8888;

        //自动战斗死亡后自动复活的时间
        public float AutoBattleReliveTime = 30f;

        public string QCloudBucket = "http://YOUR_BUCKET-YOUR_APP_ID.image.myqcloud.com/{0}!simple";

        //判断android低端机和高端机
        public int AndroidLowDeviceFlag = 1;
        //判断ios低端机和高端机
        public int IOSLowDeviceFlag = 9;

        /// <summary>
        /// Five dungeon names in one comma string.
        /// </summary>
        public string TuPoDungeon = "436905000.dungeon,436901000.dungeon,436902000.dungeon,436903000.dungeon,436904000.dungeon";

        public int NpcPry = 447400531;

        /// <summary>
        /// Every field has a default, so an object created with new is ready to use without further
        /// setup.
        /// </summary>
        public class UnLoadUIInfo
        {
            /// <summary>
            /// 自动释放频率
            /// </summary>
            public float AutoRepeatrate = 10f;

            /// <summary>
            /// 图集自动销毁时间
            /// </summary>
            public float OverTime = 50;

            /// <summary>
            /// The atlas removal time of 60 is above OverTime's 50. Both are plain floats, and
            /// nothing enforces an order between them.
            /// </summary>
            public float AtlasRemoveTime = 60;

            public float AtlasRemoveRepeatrate = 10f;
            /// <summary>
            /// 资源自动释放的阀值
            /// </summary>
            public int UnLoadResouceThreshod = 50;

        }

        /// <summary>
        /// All three values default to 0, and the Ping field that would hold this object starts
        /// null.
        /// </summary>
        public class PingElement
        {
            /// <summary>
            /// ping值良好的值
            /// </summary>
            public int PingFastValue;
            /// <summary>
            /// ping之一般的值
            /// </summary>
            public int PingNormalValue;
            /// <summary>
            /// ping的检查间隔
            /// </summary>
            public float RefreshPingRate; 
        }

        public class ChatElement
        {
            /// <summary>
            /// Separate from GameSetting.MaxLinePerChannel, whose default is 20.
            /// </summary>
            public int ChatMaxLinePerChannel = 30;

            /// <summary>
            /// 每个聊天频道所具有的聊天信息容量
            /// </summary>
            public int ChatMaxInfoCount = 30;

            /// <summary>
            /// 任一时刻聊天窗显示信息的条数
            /// </summary>
            public int ChatMaxShowCount = 3;

            /// <summary>
            /// 主界面聊天窗任一时刻最多显示的字符数量
            /// </summary>
            public int ChatMaxShowChars = 30;
        }

        public class PetEffectElement
        {
            public float PetOneTime;

            public float PetShiTime;

            public float BackBtnShowTime;
        }

        public class GameStaticSettingElement
        {
            /// <summary>
            /// 批准文号
            /// </summary>
            public string ApproveNum;

            /// <summary>
            /// ISBN编号
            /// </summary>
            public string IsbnNum;


            public string CopyRight;
        }

        // 频道
        public class MsgCodeChannel
        {
            public string Chanel;
        }

        

        public class ExcludeWindow
        {
            public string Name;
        }

        /// <summary>
        /// Pairs a role with a reward sheet string; both are null until set.
        /// </summary>
        public class RechargeReward //充值奖励
        {
            public string Role;

            public string RewardSheet; //奖励物品序列
        }

        /// <summary>
        /// Holds only a land id. NewbieLand above stores ids as plain ints, not as LandElement
        /// objects.
        /// </summary>
        public class LandElement
        {
            /// <summary>
            /// 新手土地Id
            /// </summary>
            public int LandId;
        }

        /// <summary>
        /// 游戏内相关网络设置
        /// </summary>
        public class NetWork
        {
        	//客户端ping间隔
            public int PingInterval;
            //上层调用的超时时间
            public int NetTimeout;
            /// <summary>
            /// A bool among the ints, defaulting to false.
            /// </summary>
            public bool ReportSendError;
          	public int HttpSvlTimeout;
        	//http(登录)超时时间
          	public int HttpLoginTimeout;
          	//http(检查)超时时间
          	public int HttpCheckTimeout;
        }

        /// <summary>
        /// 游戏画面相关设置
        /// </summary>
        public class DisplaySetting
        {
            /// <summary>
            /// 最多显示玩家数量
            /// </summary>
            public int MaxPlayerNum;
            /// <summary>
            /// 最多显示玩家数量（下限）
            /// </summary>
            public int MinPlayerNum;
            public int VisibleEntityChangeRate;
            public int MaxPetNum;

            public int VisiblePetChangeRate;

            public bool IsFxHide;

            public bool IsHeadInfoShow;

            /// <summary>
            /// 是否开启声音
            /// </summary>
            public bool IsAudioOn;

            /// <summary>
            /// 是否开启音乐
            /// </summary>
            public bool IsMusicOn;

            /// <summary>
            /// Private, so code outside DisplaySetting cannot write new DisplaySetting(). Creating
            /// one needs code inside this class or reflection.
            /// </summary>
            private DisplaySetting()
            {
                // Sets every field explicitly, including ones already at their type default
                // (MinPlayerNum and MaxPetNum at 0, IsFxHide false), so the full starting state
                // reads here: at most 10 players, a rate of 5 for both entity and pet changes, and
                // head info, audio and music on.
                MaxPlayerNum = 10;
                MinPlayerNum = 0;
                VisibleEntityChangeRate = 5;
                MaxPetNum = 0;
                VisiblePetChangeRate = 5;
                IsFxHide = false;
                IsHeadInfoShow = true;
                IsAudioOn = true;
                IsMusicOn = true;
            }
        }

        /// <summary>
        /// 挂机（自动战斗）模式下 可使用的技能
        /// </summary>
        public class AutoBattleSkill
        {
            public int SkillID;
            public int AutoType;
            public int AutoParam;

            /// <summary>
            /// A float that defaults to 0, unlike the three int fields above; it is the only
            /// m-prefixed field in this class.
            /// </summary>
            public float mNextTime;
        }

        /// <summary>
        /// Integer coordinates, so positions here hold whole numbers only.
        /// </summary>
        public class ConfVector
        {
            public int PosX;

            public int PosY;

            public int PosZ;
        }

        /// <summary>
        /// Three lists of ConfVector, each null until assigned.
        /// </summary>
        public class ButtonPosType
        {
            public List<ConfVector> Btn1Pos;

            public List<ConfVector> Btn2Pos;

            public List<ConfVector> Btn3Pos;
        }

        public class RandomRoleNameInfo
        {
            public int RandomRoleNameCount;
        }

        public class XiuXianIcon
        {
            public string Icon;
        }

        // VIP增加活动类型
        public class CVIPAddActivityType
        {
            /// <summary>
            /// 经验类型
            /// </summary>
            public uint VipAddExpType;

            /// <summary>
            /// 经验活动名
            /// </summary>
            public string ActivityName;
        }

        public class GroupSkillHide
        {
            /// <summary>
            /// Defaults to 6, the same number as the outer LevelLimit, but the two are separate
            /// fields.
            /// </summary>
            public int GroupLevel = 6;

            /// <summary>
            /// Null until assigned, even when a GroupSkillHide object exists.
            /// </summary>
            public List<int> SkillIds;
        }
    }
}
