using System;
using UnityEngine;
using T3StringManager;
using AppBlackBox;
using T3Sheets;
using ClientServiceManager;

using T3Log;
using SimpleAI.Navigation;

using T3Tools;
namespace FenteDex
{
    #region 实体
    /*游戏实体*/
    public enum EntityType
    {
        /// <summary>
        /// Values from User onward are implicit, so each entry's number is its position counted
        /// from User = 0. Inserting or reordering an entry renumbers everything after it.
        /// default(EntityType) is User, not Invalid.
        /// </summary>
        Invalid = -1,
        User = 0,       // Control interface
        Player,         // character loggued in
        SimpleNpc,      // Simple basic npc without any credits
        NPC,            // Generic npc with basic intelligence
        Item,           // Object on the ground
        Collection,     // Benches,... to sit on...
        FX,             // Special Effects
        Weapon,         // Weapons that can be grabed by players
        Mount,          // ride vehicle
        Pet,            // Pet always follow the player
        Statue,         // collection with action
        Bench,          // with bench only
        PetAttach,      // Pet attach
        Wing,           // wing that can be grabed
        Bamboo,         // bamboo that can be grabed
        MagicPet,       // 精灵
        Unknown,
        /// <summary>
        /// Radar slot ids of the area map, which index entities by their byte slot (as
        /// CUINewOverAllRadar does with bare numbers): slot 0 is the user and is never given a
        /// marker, real entities run from 1, and 255 is one past the last slot, the teammate
        /// markers taking the MaxTeamMateCount slots just below it.
        /// </summary>
        ET_INVALID = 0,
        ET_MIN = 1,
        ET_ALLPLAYER = 255,
    };

    /// <summary>
    /// Numbers here are explicit and differ from EntityType. NPCType.Pet is 3 while EntityType.Pet
    /// is 9, so casting one enum to the other lands on a different entry.
    /// </summary>
    public enum NPCType
    {
        Unkown = 0,
        FuncNpc = 1,
        Monster = 2,
        Pet = 3,
        Mount = 4,
        MagicPet = 5,

    };

    /// <summary>
    /// Invalid is 0, so an unassigned ESlotType field reads as Invalid.
    /// </summary>
    public enum ESlotType
    {
        Invalid = 0,
        Server = 1,
        Client = 2,
        NpcAvatar = 3,
        PetAvatar = 4,
        MountAvatar = 5,
        Cinema = 6,
        TreasureMapPetAvatar = 7,
        CinemaNpcAvatar = 8,
        MagicAvatar = 9,
    };
    public delegate void OnStringOk(string str);
    #endregion 实体

    #region 时装相关
    /*子列表索引*/
    public enum ChildListIndex
    {
        Unkown = 0,
        Weapon = 1,//武器
        Mount,//坐骑
        WeaponEx,//武器效果
        /// <summary>
        /// MaxIndex is 4, one more than the last real index WeaponEx (3), because numbering runs on
        /// from Unkown = 0.
        /// </summary>
        MaxIndex
    };
    #endregion 时装相关

    #region 属性
    /// <summary>
    /// 属性
    /// </summary>
    public enum TProperty
    {
        /// <summary>
        /// Values are positional. isInvulnerable is 14 and the freeProperty16 to freeProperty32
        /// placeholders take 15 to 31. isGiddyState is 32 and freeProperty64 is 63, which leaves
        /// Unkonwn at 64. Renaming a placeholder keeps later values, but adding or removing an
        /// entry shifts them.
        /// </summary>
        isSelectable,
        isGivable,
        isTalkableTo,
        isUsable,
        isChargeable,
        isLookableAt,		    //look information
        isAttackable,		    //Pvp tag
        isCurativable,		    //To be healed (mostly by players)
        isInvitable,		    //To be invited into a team
        isHarvestable,          //Pick flower, harvest plant
        canExchangeItem,        //可交易
        isMountable,            //可坐骑
        isLootable,             //可拾取
        isAfk,                  //view-挂机
        isInvulnerable,         //无敌(受伤为0)
        freeProperty16,
        freeProperty17,
        freeProperty18,
        freeProperty19,
        freeProperty20,
        freeProperty21,
        freeProperty22,
        freeProperty23,
        freeProperty24,
        freeProperty25,
        freeProperty26,
        freeProperty27,
        freeProperty28,
        freeProperty29,
        freeProperty30,
        freeProperty31,
        freeProperty32,
        isGiddyState,           //晕眩效果
        isSleepState,           //睡眠效果
        isConfusionState,       //混乱效果
        isSlientState,          //沉默效果
        isTieState,             //定身效果
        isFastenState,          //减速效果
        isFoxState,             //缩身效果
        isStoneState,           //石化效果
        isBlindState,           //致盲效果
        isPhysicalAvoidState,   //物理免疫效果
        isMagicAvoidState,      //魔法免疫效果
        isInvincibleState,      //无敌效果
        isReverseDamageState,   //吸收伤害效果
        isReflectDamageState,   //反弹伤害效果
        isTransformationHP,     //转换生命
        isEnchanceDmgToMonster, //杀戮
        isIceState,             //冰冻效果
        isPoisonState,          //中毒效果
        isElectricityState,     //雷电效果
        isFireState,            //燃烧效果
        isWindState,            //风效果
        isLigthState,           //发光效果
        isFancyState,           //炫光效果
        isWhirlWindStateP1,     //旋铁斩	＋1效果
        isContinued01,          //连续攻击1效果
        isSpawnState,           //复活期间
        isWhirlWindStateM1,     //旋铁斩	＋1效果
        isInvincibleNoWordState,    //金光闪闪
        isHitDown,              //击倒 
        isHitBack,              //击退
        isHitFly,               //击飞
        freeProperty64,
        Unkonwn
    };

    #endregion 属性

    #region 消息
    /// <summary>
    /// 消息类型
    /// </summary>
    public enum MessageType
    {
        Unknow = 0,
        Self = 1,             //自己
        Friend = 2            //朋友
    };
    #endregion 消息

    #region 系统设置
    /// <summary>
    /// 系统设置
    /// </summary>
    public enum EShowType
    {
        UnShow = 0,
        Show = 1
    };
    #endregion 系统设置

    #region 城主战
    /// <summary>
    /// 队伍坐标类型
    /// </summary>
    public enum TeamPersonType
    {
        Mate = 0,       //队员
        Applyer = 1,    //申请者
        Invalid = 2,    //无效
    };

    public enum TtmOper
    {
        enMemberBasicFlush = 0,
        enMemberHPMPFlush = 1,
        enMemberPosFlush = 2,
        enMemberClear = 3,
        enApplyerBasicFlush = 4,
        enApplyerClear = 5,
        enTeamFlag = 6,
        enTeamInvited = 7,
        unknown = 8,
    };

    //通讯录 
    public enum EFriendTab
    {
        EMyFriend = 0, // 我的通讯录
        ELately, // 最近联系人列表
        EEnemy, // 仇敌列表
        EBlack, // 黑名单
        EAddFriend //加好友
    }
    #endregion 城主战

    #region 结拜
    /// <summary>
    /// 结拜成员职位类型
    /// </summary>
    public enum PositionType
    {
        Leader = 0,       //盟主
        DeputyLeader = 1,       //副盟主
        Member = 2         //盟员
    };
    #endregion 结拜

    #region 副本/地图
    //副本
    /// <summary>
    /// 标记是什么场景
    /// </summary>
    public enum SceneType
    {
        ST_Default,
        ST_XianYun,
        ST_LingQiCangBaoGe,
        ST_TianZhiShiLian,
        ST_DuoRenFuBen,
        ST_City,
        ST_Jingji,
        ST_XianChongLeYuan,		//仙宠乐园
        ST_WorldBoss,		        //世界BOSS
        ST_CallBoss,		        //召唤（全城）BOSS
        ST_LuanWuCangQiong,	        //乱舞苍穹
        ST_XianMengZhan,	        //结拜/本服仙盟战
        ST_KuaFuXianMengZhan,	    //跨服仙盟战
        ST_YeWaiPK,		            //野外乱斗
        ST_XianMengHui,		        //仙盟会场景
        ST_YingXiongZhanChang,	    //英雄战场
        ST_BaHuangLianYu,		    //八荒炼狱
        ST_BaiCaoFeng,              //百草坪
    }

    // 副本类型
    public enum DungeonType
    {
        StoryDungeon = 0,  // 主线副本
        PreventDungeon = 1,    // 防守副本
        SeekDungeon = 2,   // 随机地图
        PetDungeon = 3,    // 魔石通天塔
        UnknownDungeon = 4 // 未知副本
    };

    public enum LoadLevelType
    {
        EmptyLevel = 0,
        NewLevel = 1,
    };
    #endregion 副本/地图

    #region 头顶框
    /// <summary>
    /// 活动状态
    /// </summary>
    public enum EExpirationState
    {
        e_Expiration = 0,     //过期
        e_NotExpiration = 1,  // 未过期
        e_Forever = 2,        // 永久
    };
    #endregion 头顶框

    #region NPC

    #region 仙缘任务
    //仙缘任务状态
    public enum TNPCMissionGiverState
    {
        AwaitingFirstData = 0,   //等待状态
        NotAMissionGiver = 1,   //不是任务发布者
        ListHasOutOfReachMissions = 2,   //至今还不能完成以任务
        ListHasAlreadyTakenMissions = 3,   //只有已经接收的任务
        ListHasAvailableMission = 4,     //至少有一个任务
        AutoHasUnavailableMissions = 5,   //所有任务不可见
        AutoHasAvailableMission = 6,     //至少有一个任务隐含可见

        //任务没有完全完成之前的状态
        ListHasAlreadyDoneMissions = 7,       // show the done mission list(隐含无法提交任务)
        /// <summary>
        /// NbMissionGiverStates equals the count of states 0 to 7. The entries after it continue
        /// from 9 (EnterDgTpState 10, LeaveDgTpState 11, EnterWildTpState 12, Unkonwn 13), so they
        /// fall outside that count.
        /// </summary>
        NbMissionGiverStates = 8,           // the number of states

        NpcTeleportState = 9,
        EnterDgTpState,
        LeaveDgTpState,
        EnterWildTpState,
        //////////////////////////////////////////////////////////////////////////
        //客户端使用的

        Unkonwn
    };
    #endregion 仙缘任务

    /// <summary>
    /// NPC类型
    /// </summary>
    public enum SimpleNpcType
    {
        NPC = 0,
        Teleport,
        Monster,
        Collection,
        EnterDgTp,
        LeaveDgTp,
        EnterWildTp,
        DynamicPlace,
        ClimbTower,
        Statue,
        Bench,
        PetAttach,
        Unknown
    };
    #endregion NPC

    #region AI
    public enum EmPetAIType
    {
        None = 0,
        Born = 1,
        Patrol = 2,
        FollowMaster = 3,
        RunAfterMaster = 4,
        Attack = 5,
        Transmit = 6,
        Relive = 7,
        Dead = 8,
        RideMount = 9,
        /// <summary>
        /// PetAICnt has the same value as RideMount. The two compare equal, ToString on 9 may give
        /// either name, and they cannot both be case labels in one switch.
        /// </summary>
        PetAICnt = 9,
    };

    public enum EmTeamAIType
    {
        None = 0,
        TeamAIBegin = 1,
        TeamAIBeginResponse = 2,
        TeamAIMoveTo = 3,
        FollowTeamLeader = 4,
        MissTeamLeader = 5,
        TeamAIAutoBattle = 6,
        TeamAIBreak = 7,
    };

    public enum EmAutoBattleSettingType
    {
        None = 0,
        PlayerUseMedicineByHp = 1,
        PlayerUseMedicineByMp = 2,
        PetUseMedicineByHp = 3,
        /// <summary>
        /// UseMedicineSettingTypeCnt shares the value 3 with PetUseMedicineByHp, matching the three
        /// settings numbered 1 to 3. None (0) is not counted.
        /// </summary>
        UseMedicineSettingTypeCnt = 3,
    };
    #endregion AI

    #region 莲花

    #region 巡航

    /// <summary>
    /// 副本结果返回码
    /// </summary>
    enum CShilianRushResultCode
    {
        /// <summary>
        /// No access modifier, so this enum and ShilianRushStatu are visible only inside their own
        /// assembly.
        /// </summary>
        IsInRush = 0,           // 当前是否巡航中。
        InInRushDungeon = 1,    // 当前是否副本中。
        BagNotEnough = 2,       // 包裹不足。
        RushBegin = 3,          // 游戏启动
        RushEnd = 4,            // 游戏结束
        ClearTimeFailed = 5,    // 没有巡航券
        ClaerTimeOk = 6,        // 使用巡航券
        OnerLayerOver = 7,		// 已经到了第一层
        MoneyNotEnough = 8,	    //金钱	不足
    };

    enum ShilianRushStatu
    {
        IsInRush = 0,
        IsFree = 1,
    };
    #endregion 巡航

    #region 莲花

    //莲花操作

    public enum MountLevelStatus
    {
        e_NotMaxLevelWithoutExpProp = 0,    //没有达到满级, 但是是没有带了经验丹的时候.
        e_NotMaxLevel = 1,                  //没有达到最高级
        e_AlreadyMaxLevel = 2,              //已经是最高级
        e_AlreadyPlayerLevel = 3,           //已经达到玩家等级
        e_ArrivalMaxLevel = 4,              //达到莲花的最高级
        e_ArrivalPlayerLevel = 5,           //达到玩家的等级,但是坐骑不是最高级
    };

    //莲花操作
    public enum ERuneOpration
    {
        e_Attribute = 0,
        e_Build = 1,
        e_Baptize = 2,//洗练
    };
    //运行对象
    public struct RunePro
    {
        public string ProName;
        public int ProValue;
    };

    /// <summary>
    /// 标签页
    /// </summary>
    public enum EMountTab
    {
        e_Attribute = 0,//属性
        e_Rune = 1,//莲花含义
        e_Illusion = 2,//祈愿
        e_Train = 3,//培养
        e_Star = 4, //升星
    };

    #endregion 莲花

    #endregion 莲花

    #region 账户/号
    public enum CtlCode
    {
        Undefine = 0,
        LoginGame = 1,
        UpdateSrvList = 2,
        LoginErr = 3,
        MyServer = 4
    };
    #endregion 账户/号
	
	#region 内功
	/// <summary>
	/// Starts at 1 and is internal to the assembly. default(LineQuality) is 0, which names no
	/// quality.
	/// </summary>
	enum LineQuality
    {
        WHITE = 1,
        GRENN = 2,
        BLUE = 3,
        PURPLE = 4,
        ORANGE = 5
    }
	#endregion 内功

    #region 公会
    public enum IUState
    {
        IUState_Normal,        //大于N天正常状态
        IUState_Disbanding     //N天内进入解散
    };
    #endregion 公会

    #region 引导
    public enum EGuideTipsType
    {
        eGTT_Left,		// 文字在左边，默认值
        eGTT_Right,		// 文字在右边
        /// <summary>
        /// eGTT_Count (2) and eGN_Count (5) below equal the number of entries before them, because
        /// numbering starts at 0.
        /// </summary>
        eGTT_Count,
    };
    public enum EGuideNotice
    {
        eGN_ImageTip,	// 图片说明
        eGN_Rocker,		// 摇杆
        eGN_AttackIcon,	// 左下角攻击按钮
        eGN_Skill,		// 技能按钮
        eGN_XP,		    // XP按钮
        eGN_Count,
    };
    #endregion 引导

    #region UI框架
    /// <summary>
    /// 菜单弹出方向
    /// </summary>
    public enum EMenuDir
    {
        eTop = 0,
        eRight,
        eBottom,
        eFix
    }
    /// <summary>
    /// 界面类型
    /// </summary>
    public enum EInterfaceType
    {
        eCity = 0,   // 城内界面
        eBattle,     // 战斗界面
        eMax
    }
    #endregion UI框架

    #region 沙盘
    public enum TargetEnum
    {
        Height = 0,
        Distance,
        PanX,
        PanY,
        Pivot
    };
    #endregion 沙盘

    #region 卖东西
    public enum EMoneyType
    {
        Blue = 0,
        Red,
        Coin,
        Energy,
        ZhenQi,
        LingQi,
        /// <summary>
        /// MoneyTypeCount is 6, the number of currency entries before it.
        /// </summary>
        MoneyTypeCount,
    };

    public enum T3MoneyType
    {
        BOUND_MONEY = 0,
        UNBOUND_MONEY = 1,
        BOUND_YUANBAO = 2,
        UNBOUND_YUANBAO = 3,
        /// <summary>
        /// NB_MoneyType is the count of the four money kinds 0 to 3.
        /// </summary>
        NB_MoneyType = 4,
    };

    /// <summary>
    /// Stored in a byte, so any added value must stay within 0 to 255. Count (2) is the number of
    /// cost kinds.
    /// </summary>
    public enum ECostType : byte
    {
        Curreny = 0,
        Item = 1,
        Count = 2,
    };
    #endregion 卖东西

    #region 计数器
    public enum ECounterType
    {
        /// <summary>
        /// Every value is explicit, so the gaps (9, 10, 27 to 29, 31, 42) stay free and adding
        /// entries never renumbers the others. Casting a gap number yields a value with no name.
        /// </summary>
        counter_none = -1,
        counter_mission = 0,
        counter_activity = 1,
        counter_other = 2,
        counter_dungeon = 3,
        counter_Equipdungeon = 4,
        counter_login = 5,
        counter_guild_donate = 6,
        counter_wildboss = 7,
        counter_dungeon_ghost = 8,
        counter_dungeon_reset = 11,
        counter_arena = 12,
        counter_climb_to = 13,
        counter_dungeon_payrespawn = 14,
        counter_wild_payrespawn = 15,
        counter_dungeon_pointrespawn = 16,
        counter_wild_pointrespawn = 17,
        counter_guild_build = 18,
        counter_guild_drink = 19,
        counter_cangqiong_pk = 20,
        counter_guild_boss = 21,
        counter_worldboss = 22,
        counter_guildBattle = 23,
        counter_sanHuan = 24,
        counter_spawnbot = 25,
        counter_notice = 26,
        counter_battle_pk = 30,
        counter_redpacket = 32,
        counter_death = 33,
        counter_wild_guaji = 34,
        counter_tupo = 35,
        counter_Pry = 36,
        counter_daily_question = 37,
        counter_wisdom_question = 38,
        counter_campunion_begin = 39,
        counter_campunion_end = 40,
        counter_exp_bonus = 41,
        counter_create_wedding = 43,
        counter_marriage_dungeon = 44,
        counter_wedding_exp_cnt = 45,
        counter_wedding_draw_cnt = 46,
        counter_FreeMountRuneLottery = 47,
        counter_first_arena = 48,
        counter_happy_encounter = 49,
        counter_gem_treasuremap = 50,
        counter_normal_treasuremap = 51,
        counter_changejob_cnt = 52,
        counter_chargesgin_cnt = 53,
        counter_spanimbattle = 54,
        counter_eat_pet_cnt = 55,
        counter_span_bet = 56,
        counter_apron = 57,
        counter_petbattle_pve = 58,
        counter_petbattle_pvp = 59,
        counter_interact_task = 60,
        counter_event = 61,
        counter_couple_pvp = 62,
        counter_spring = 63,
        counter_guild_redbag = 64,
        counter_west_region = 65,
        counter_guild_manor = 66,
        counter_login_gifts_active_cnt = 67,
        counter_login_gifts_get_cnt = 68,
        counter_item_use_times_cnt = 69,
        counter_monor_battle = 70,
        counter_onearmbandit_get_cnt = 71,
        counter_monorcity_reward_cnt = 72,
        counter_back_once_reward_cnt = 73,
        counter_back_day_reward_cnt = 74,
        counter_spanteam_cnt = 75,
        counter_raid = 76,                  // 团队副本 (activity panels: xiangxie raid)
        counter_dgroulette = 77,            // 破阵副本
        counter_second_hero_sengoku = 78,
        counter_bing_exp_stage = 79,
        counter_guild_boss_invade = 80,
        counter_teambattle_multi = 81,
        counter_fwz_activity = 82,          // activity entries that never show the liveness finish mark
    };

    public enum ECounterOtherId
    {
        counterid_pvp_honor = 0,
        counterid_energy = 1,
        counterid_friend_get_energy_value = 2,
        counterid_give_energy_friend_num = 3,
        counterid_wild_monster_kill_num = 4,
        counterid_mystery_buy = 5,
        counterid_vipcard_gift = 6,
        counterid_viplogin_gift = 7,
        counterid_golden_bag = 8,
        counterid_send_vip_mail = 9,
    };
    #endregion 计数器

    #region 自定义快捷键
    /// <summary>
    /// 快捷键
    /// </summary>
    public struct SCustom
    {
        public short Key;//键.
        public short Ctrl;//ctrl键.
        public short Alt;//ALT键
        public short Shift;//shift键
    };

    public enum ECustomEvent
    {
        Zero = 0,
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Seven = 7,
        Eight = 8,
        Nine = 9,
        UniqueZero = 10,
        UniqueOne = 11,
        UniqueTwo = 12,
        UniqueThree = 13,
        MoveUp = 14,
        MoveDown = 15,
        MoveLeft = 16,
        MoveRight = 17,
        SpeedUp = 18,
        SpeedDown = 19,
        Escape = 20,
        LogShow = 21,
        PackShow = 22,
        RideMount = 23,
        ShowEntity = 24,
        PickItem = 25,
        TabKey = 26,
        TestKey = 27,
        XPKey = 28,
        /// <summary>
        /// Undefine (29) follows the highest bound event, so it is last by value.
        /// </summary>
        Undefine = 29,
    };
    #endregion 自定义快捷键

    #region 其他
    public enum RetCode
    {
        /// <summary>
        /// Success is 1, so default(RetCode) is 0, which has no name and is not Success.
        /// </summary>
        Success = 1,
    };

    public interface ISampleService
    {
        void TestPrime(uint msgId, string msgInfo, uint value);
    }
    #endregion 其他
}
