using UnityEngine;
using FenteDex;
using xys.hot.upgrade;

/// <summary>
/// Activity entry: a sheet name and whether its time gets refreshed.
/// </summary>
public struct ActivityItem
{
    public string m_ActSheetName;
    public bool   m_IsRefresTime;
}
/// <summary>
/// How an asset is fetched.
/// </summary>
public enum AssetLoadType
{
    Default,
    /// <summary>
    /// 对于AB，ResLoad保存AB不存为3,4个文件，加载的时候更方便
    /// </summary>
    ResLoad,
    WWWLoad,
}
/// <summary>
/// Download priority. It starts at 1, so default(AssetPRI), which is 0, is not a named member;
/// higher values mean higher priority.
/// </summary>
public enum AssetPRI
{
    DownloadPRI_Low = 1,
    DownloadPRI_Common = 2,
    DownloadPRI_High = 3,
    DownloadPRI_Superlative = 4,
}
/// <summary>
/// Fetch result. It starts at 1, so an unset value of 0 is neither success nor error.
/// </summary>
public enum AssetResult
{
    /// <summary>
    /// 获取资产成功
    /// </summary>
    Result_Succeed = 1,
    /// <summary>
    /// 获取资产发生错误
    /// </summary>
    Result_Error = 2,
}
public enum AssetType
{
    /// <summary>
    /// AssetBundle
    /// </summary>
    AssetType_AssetBundle,
    /// <summary>
    /// 文本资源
    /// </summary>
    AssetType_Text,
    /// <summary>
    /// 图片
    /// </summary>
    AssetType_Texture,
    /// <summary>
    /// 流媒体音频文件
    /// </summary>
    AssetType_StreamAudio,
    /// <summary>
    /// 视频
    /// </summary>
    AssetType_Movie
}
/// <summary>
/// One reward: an item sheet name and a count.
/// </summary>
public struct AwardItem
{
    public string m_ItemSheetName;
    public int m_ItemNum;
}
/// <summary>
/// 监听节点的类型
/// </summary>
public enum BUTTONTYPE
{
    UIButton,
    ExUIButton,
    ExUITab,
    GameObject,
    UIPopList,
    UIButtonByIndex,
    ExUIButtonByIndex,
    PlayTween
}
/// <summary>
/// 冒泡框类型
/// </summary>
public enum BubbleType
{
    /// <summary>
    /// 右中冒泡
    /// </summary>
    MRBubble = 0,
    /// <summary>
    /// 左中冒泡
    /// </summary>
    MLBubble,
    /// <summary>
    /// 上右冒泡
    /// </summary>
    PRBubble,
    /// <summary>
    /// 上左冒泡
    /// </summary>
    PLBubble,
    /// <summary>
    /// None comes last, so its value is 4, not 0. A zeroed BubbleType means MRBubble.
    /// </summary>
    None
}
/// <summary>
/// Callback with no arguments, used for the pool events in IObjectPool.
/// </summary>
public delegate void CallBackObjPool();
/// <summary>
/// 镜头视角
/// </summary>
public enum CameraDistance
{
    None,
    Near,       //近视角
    Remote,     //远视角
    EndRemote,   //远视角结束
}
/// <summary>
/// 角色属性类型
/// </summary>
public enum CharPropertyType
{
    /// <summary>
    /// 属性枚举开始
    /// </summary>
    CPT_Start   = 0,

    /// <summary>
    /// 体质
    /// </summary>
    CPT_Con = 1,
    /// <summary>
    /// 灵力
    /// </summary>
    CPT_Spr = 2,
    /// <summary>
    /// 力量
    /// </summary>
    CPT_Str = 3,
    /// <summary>
    /// 根骨
    /// </summary>
    CPT_Wis = 4,
    /// <summary>
    /// 定力
    /// </summary>
    CPT_Sta = 5,

    /*** 客户端的属性 ***/
    /// <summary>
    /// HP上限 最大生命值
    /// </summary>
    CPT_MaxHP = 6,
    /// <summary>
    /// MP上限	最大法力值
    /// </summary>
    CPT_MaxMP = 7,
    /// <summary>
    /// 怒气上限    最大怒气值
    /// </summary>
    CPT_MaxAP = 8,			
    /// <summary>
    /// 物理攻击力	物理攻击伤害值
    /// </summary>
    CPT_PAPhyAttack = 9,
    /// <summary>
    /// 法术攻击力	法术攻击伤害值
    /// </summary>
    CPT_PAMagAttack = 10,
    /// <summary>
    /// 物理防御力	物理免伤
    /// </summary>
    CPT_PDefence = 11,
    /// <summary>
    /// 法术防御力  法术免伤
    /// </summary>
    CPT_MDefence = 12,
    /// <summary>
    /// 基础攻击力下限	武器攻击力下限
    /// </summary>
    CPT_PAttackMin = 13,
    /// <summary>
    /// 基础攻击力上限	武器攻击力上限
    /// </summary>
    CPT_PAttackMax = 14,
    /// <summary>
    /// 基础法术攻击力下限	武器法术攻击力下限
    /// </summary>
    CPT_MAttackMin = 15,
    /// <summary>
    /// 基础法术攻击力上限	武器法术攻击力上限
    /// </summary>
    CPT_MAttackMax = 16,
    /// <summary>
    /// 物理闪避 物理回避率
    /// </summary>
    CPT_PhyDodge = 17,
    /// <summary>
    /// 法术闪避 法术回避率
    /// </summary>
    CPT_MagDodge = 18,
    /// <summary>
    /// 物理命中 物理命中率
    /// </summary>
    CPT_PhyAccurate = 19,
    /// <summary>
    /// 法术命中 法术命中率
    /// </summary>
    CPT_MagAccurate = 20,
    /// <summary>
    /// 物理伤害附加比例	物理伤害系数加成
    /// </summary>
    CPT_PAPhyBonus = 21,
    /// <summary>
    /// 法术伤害附加比例	法术伤害系数加成
    /// </summary>
    CPT_PAMagBonus = 22,
    /// <summary>
    /// 破防率	破防概率
    /// </summary>
    CPT_PABreak = 23,
    /// <summary>
    /// 格挡率	格挡加成
    /// </summary>
    CPT_PAParry = 24,

    /// <summary>
    /// 幸运 幸运值
    /// </summary>
    CPT_PALuckyScore = 25,
    /// <summary>
    /// 回血效果加成	附加恢复术恢复值的百分比
    /// </summary>
    CPT_PAHealInc = 26,

    /// <summary>
    /// 混乱几率
    /// </summary>
    CPT_ForceDazed = 27,
    /// <summary>
    /// 催眠几率
    /// </summary>
    CPT_ForceSleep = 28,
    /// <summary>
    /// 昏迷几率
    /// </summary>
    CPT_ForceChaos = 29,
    /// <summary>
    /// 封印几率
    /// </summary>
    CPT_ForceSlient = 30,
    /// <summary>
    /// 束缚几率
    /// </summary>
    CPT_ForceBound = 31,
    /// <summary>
    /// 定身几率
    /// </summary>
    CPT_ForceFasten = 32,
    /// <summary>
    /// 魅惑几率
    /// </summary>
    CPT_ForceFox = 33,
    /// <summary>
    /// 石化几率
    /// </summary>
    CPT_ForcePetrify = 34,
    /// <summary>
    /// 混乱抗性
    /// </summary>
    CPT_ResistantDazed = 35,

    /// <summary>
    /// 催眠抗性
    /// </summary>
    CPT_ResistantSleep = 36,
    /// <summary>
    /// 昏迷抗性
    /// </summary>
    CPT_ResistantChaos = 37,
    /// <summary>
    /// 封印抗性
    /// </summary>
    CPT_ResistantSlient = 38,
    /// <summary>
    /// 束缚抗性
    /// </summary>
    CPT_ResistantBound = 39,
    /// <summary>
    /// 定身抗性
    /// </summary>
    CPT_ResistantFasten = 40,
    /// <summary>
    /// 魅惑抗性
    /// </summary>
    CPT_ResistantFox = 41,
    /// <summary>
    /// 石化抗性
    /// </summary>
    CPT_ResistantPetrify = 42,
    /// <summary>
    /// 冰冻抗性
    /// </summary>
    CPT_ResistantIce = 43,

    /// <summary>
    /// 中毒抗性
    /// </summary>
    CPT_ResistantPoison = 44,
    /// <summary>
    /// 雷电抗性
    /// </summary>
    CPT_ResistantElect = 45,
    /// <summary>
    /// 火焰抗性
    /// </summary>
    CPT_ResistantFire = 46,
    /// <summary>
    /// 风刃抗性
    /// </summary>
    CPT_ResistantWind = 47,
    /// <summary>
    /// 圣光抗性
    /// </summary>
    CPT_ResistantLight = 48,
    /// <summary>
    /// 幻影抗性
    /// </summary>
    CPT_ResistantFancy = 49,
    /// <summary>
    /// 大地抗性
    /// </summary>
    CPT_ResistantSoil = 50,


    /// <summary>
    /// 物理抗性
    /// </summary>
    CPT_ResistantPhy = 51,
    /// <summary>
    /// 法术抗性
    /// </summary>
    CPT_ResistantMagic = 52,

    /// <summary>
    /// 混乱无视
    /// </summary>
    CPT_IgnoreDazed = 53,
    /// <summary>
    /// 催眠无视
    /// </summary>
    CPT_IgnoreSleep = 54,
    /// <summary>
    /// 昏迷无视
    /// </summary>
    CPT_IgnoreChaos = 55,
    /// <summary>
    /// 封印无视
    /// </summary>
    CPT_IgnoreSlient = 56,
    /// <summary>
    /// 束缚无视
    /// </summary>
    CPT_IgnoreBound = 57,
    /// <summary>
    /// 定身无视
    /// </summary>
    CPT_IgnoreFasten = 58,
    /// <summary>
    /// 魅惑无视
    /// </summary>
    CPT_IgnoreFox = 59,
    /// <summary>
    /// 石化无视
    /// </summary>
    CPT_IgnorePetrify = 60,
    /// <summary>
    /// 冰冻无视
    /// </summary>
    CPT_IgnoreIce = 61,

    /// <summary>
    /// 中毒无视
    /// </summary>
    CPT_IgnorePoison = 62,
    /// <summary>
    /// 雷电无视
    /// </summary>
    CPT_IgnoreElect = 63,
    /// <summary>
    /// 火焰无视
    /// </summary>
    CPT_IgnoreFire = 64,
    /// <summary>
    /// 风刃无视
    /// </summary>
    CPT_IgnoreWind = 65,
    /// <summary>
    /// 圣光无视
    /// </summary>
    CPT_IgnoreLight = 66,
    /// <summary>
    /// 幻影无视
    /// </summary>
    CPT_IgnoreFancy = 67,
    /// <summary>
    /// 大地无视
    /// </summary>
    CPT_IgnoreSoil = 68,

    /// <summary>
    /// 混乱防御
    /// </summary>
    CPT_FendDazed = 69,
    /// <summary>
    /// 催眠防御
    /// </summary>
    CPT_FendSleep = 70,
    /// <summary>
    /// 昏迷防御
    /// </summary>
    CPT_FendChaos = 71,
    /// <summary>
    /// 封印防御
    /// </summary>
    CPT_FendSlient = 72,
    /// <summary>
    /// 束缚防御
    /// </summary>
    CPT_FendBound = 73,
    /// <summary>
    /// 定身防御
    /// </summary>
    CPT_FendFasten = 74,
    /// <summary>
    /// 魅惑防御
    /// </summary>
    CPT_FendFox = 75,
    /// <summary>
    /// 石化防御
    /// </summary>
    CPT_FendPetrify = 76,

        /// <summary>
        /// 冰冻
        /// </summary>
        CPT_AtkIce = 77,

        /// <summary>
        /// 中毒
        /// </summary>
        CPT_AtkPoison = 78,

        /// <summary>
        /// 雷电
        /// </summary>
        CPT_AtkElectricity = 79,

        /// <summary>
        /// 火焰
        /// </summary>
        CPT_AtkFire = 80,

        /// <summary>
        /// 风刃
        /// </summary>
        CPT_AtkWind = 81,

        /// <summary>
        /// 圣光
        /// </summary>
        CPT_AtkLight = 82,

        /// <summary>
        /// 幻影
        /// </summary>
        CPT_AtkFancy = 83,

        /// <summary>
        /// 大地
        /// </summary>
        CPT_AtkSoil = 84,



    /**** 客户端显示计算出来的附加属性 *****/
    /// <summary>
    /// DefAll
    /// </summary>
    CPT_DefAll = 85,
    /// <summary>
    /// CharAll
    /// </summary>
    CPT_CharAll = 86,
    /// <summary>
    /// L1
    /// </summary>
    CPT_L1 = 87,
    /// <summary>
    /// L2
    /// </summary>
    CPT_L2 = 88,
    /// <summary>
    /// L3
    /// </summary>
    CPT_L3 = 89,
    /// <summary>
    /// L4
    /// </summary>
    CPT_L4 = 90,
    /// <summary>
    /// HP回复速度 血量自动回复
    /// </summary>
    CPT_HPRegen = 91,
    /// <summary>
    /// MP回复速度 法力自动回复
    /// </summary>
    CPT_MPRegen = 92,
    /// <summary>
    /// 角色治疗效果
    /// </summary>
    CPT_PHealValue = 93,

    /// <summary>
    /// 体力
    /// </summary>
    CPT_Endurance = 94,
    /// <summary>
    /// 体力上限
    /// </summary>
    CPT_Endurance_max = 95,

    /// <summary>
    /// 混乱几率
    /// </summary>
    CPT_AddVertigoPro = 96,
    /// <summary>
    /// 混乱抗性
    /// </summary>
    CPT_AddReduceVertigoPro = 97,
    /// <summary>
    /// 混乱无视
    /// </summary>
    CPT_AddIgnoreReduceVertigoPro = 98,
    /// <summary>
    /// 昏迷几率
    /// </summary>
    CPT_AddConfusionPro = 99,
    /// <summary>
    /// 昏迷抗性
    /// </summary>
    CPT_AddReduceConfusionPro = 100,
    /// <summary>
    /// 昏迷无视
    /// </summary>
    CPT_AddIgnoreReduceConfusionPro = 101,
    /// <summary>
    /// 定身几率
    /// </summary>

    CPT_AddSilentPro = 102,
    /// <summary>
    /// 定身抗性
    /// </summary>
    CPT_AddReduceSilentPro = 103,
    /// <summary>
    /// 定身无视
    /// </summary>
    CPT_AddIgnoreReduceSilentPro = 104,
    /// <summary>
    /// 束缚几率
    /// </summary>
    CPT_AddFastenPro = 105,
    /// <summary>
    /// 束缚抗性
    /// </summary>
    CPT_AddReduceFastenPro = 106,
    /// <summary>
    /// 束缚无视
    /// </summary>
    CPT_AddIgnoreReduceFastenPro = 107,

    /// <summary>
    /// Current values start here, after the maximums (CPT_MaxHP=6 and so on) and the derived stats.
    /// </summary>
    CPT_CurHP = 108,//当前的HP
    CPT_CurMP = 109,//当前的MP
    CPT_CurAP = 110,//当前的AP
    CPT_Level = 111,//角色等级

    /// <summary>
    /// 112 is skipped, so code that loops over a contiguous range hits a gap here.
    /// </summary>
    CPT_SkillLevelAdd = 113, //有效技能等级

    // 武器伤害前端显示属性
    CPT_Common_Attack = 114,//攻击
    CPT_Common_Defence = 115,//防御
    CPT_Common_Dodge = 116,//躲避
    CPT_Common_Accurate = 117,//命中
    CPT_Common_Critical = 118,//暴击

    CPT_HurtAddPercent   = 119, //伤害增加结果百分比
    CPT_HurtReboundFactor = 120, //伤害反弹系统
    CPT_eLuckValue = 121,     //吉运
    CPT_eCurseValue = 122,    //凶运

    CPT_ResistantPhyAndMag = 123,//物理和法术抗性

    /// <summary>
    /// 124 to 145 repeat the five schools named in EquipOccupationType (TianMen to DianCang) in the
    /// same order for each group of five.
    /// </summary>
    CPT_AllAtk = 124,           // 五行攻击
    CPT_AllIgnore = 125,        // 五行穿透
    CPT_AtkTianMen = 126,       // 天门功力
    CPT_AtkBaiCao = 127,        // 百草功力
    CPT_AtkMiaoYin = 128,       // 眇音功力
    CPT_AtkLingYun = 129,       // 0凌云功力
    CPT_AtkDianCang = 130,      // 电仓功力
    CPT_DefTianMen = 131,		/// 天门防御
    CPT_DefBaiCao = 132,		/// 百草防御
    CPT_DefMiaoYin = 133,		/// 眇音防御
    CPT_DefLingYun = 134,		/// 凌云防御
    CPT_DefDianCang = 135,		/// 电仓防御

    CPT_AddControlTianMen = 136,  // 天门增加控制
    CPT_AddControlBaiCao = 137,   // 百草增加控制
    CPT_AddControlMiaoYin = 138,  // 眇音增加控制
    CPT_AddControlLingYun = 139,  // 凌云增加控制
    CPT_AddControlDianCang = 140, // 电仓增加控制
    CPT_ReduceControlTianMen = 141, // 天门减少控制
    CPT_ReduceControlBaiCao = 142,  // 百草减少控制
    CPT_ReduceControlMiaoYin = 143, // 眇音减少控制
    CPT_ReduceControlLingYun = 144, // 凌云减少控制
    CPT_ReduceControlDianCang = 145, // 电仓减少控制
}
/// <summary>配合界面使用，也是界面的枚举类型</summary>
public enum CommonSelectType
{
    None = 0,
    CST_Skill				= 1,
    CST_BattleMode			= 2,
    CST_PetSkillAtlas		= 3,
    CST_StateTip			= 4,
    CST_AutoBattleMedicine  = 5, //挂机药剂
    CST_JewelSelect         = 6, //珍珠选择界面
    CST_PetSavvyItem        = 7, //宠物灵性项目
    CST_PetLevelItem        = 8, //宠物培养等级项目
    CST_PetSkillLearn       = 9, //宠物技能格子学习项目
    CST_PetSkillPick        = 10, //宠物技能挂载选择
    CST_ItemGiftUse         = 11, //包裹礼包使用项目
    CST_GuildBattle         = 12, // 帮会战争
    CST_PackageSell			= 13, // 出售物品
    CST_ItemSheet			= 14, // 物品ItemSheet信息
    CST_ItemGiftShow		= 15, // 礼包预览
    CST_LivenessGift		= 16, // 活跃奖励
    CST_InvLocation			= 17, // 打开物品背包
    CST_FengMoEnemyList		= 18, // 封魔打开仇人列表
    CSTEnchantOneCostItem	= 19, // 单件装备附魔材料
    CST_FashionColorItem	= 20, // 衣柜染色时材料选择
    CST_RuneSelect			= 21, // 符文选择
    CST_MountFood			= 22, // 坐骑喂养
    CST_MarryItem			= 23, // 婚礼道具
    CST_EquipRune			= 24, // 装备符文
    CST_WareHouse			= 25, // 仓库
    CST_EquipSelect			= 26, // 装备选择
    CST_MountTrainLuck      = 27,//坐骑培养幸运
    CST_MountTrainCurse     = 28,//坐骑培养诅咒
    CST_GuildStore			= 29, // 仓库存取
    CST_EquipGoldChange     = 30, // 装备金币进阶
    CST_PetSelect           = 31, // 宠物选择，用于家园剑魔挑战等活动中上阵宠物使用
    CST_PetEquipSelect      = 32, // 宠物装备文选，用于家园剑魔挑战等活动中给宠物装备
    CST_Wardrobe     = 33,//衣橱取材料
    CST_PetChange = 34, // 宠物置换
    CST_PetInherit = 35,// 宠物继承，选择目标宠物
    CST_SpanBattle          = 36, // 跨服战
    CST_SoulStar            = 37, // 星宿系统
    CST_SoulStarClipSelect  = 38, // 星宿系统选择宝石背包
    CST_EquipAttachSelect   = 39, // 选择要附加的装备
    CST_ChargeGiftShow = 40 ,	 //充值礼包选择
    CST_SoulStarMulDecopose  = 41,// 星宿系统批量洗练
    CST_MagicPetGiftLvUpItem = 42,// 圣灵礼包 升级道具选择
}
/// <summary>
/// Data for one character choice on the create-role screen.
/// </summary>
public struct CreateRoleInfo
{
    public int m_RoleId;
    public string m_RolePicName;
    public string m_RolePicAtlas;
    public string m_RoleIntroduceTitle;
    public string m_RoleIntroduceInfo;
    public int m_UseDif;
}
public enum DefaultIconType
{
    DIT_Item,
    DIT_Head,
    DIT_Skill,
    DIT_Boss,
    DIT_Moster,
    DIT_Map,
    DIT_Activity
}
/// <summary>
/// 婚礼Npc状态
/// </summary>
public enum EActivityStatus
{
    //暂未确定
    e_ActivityNone = 0,
    //未开放状态
    e_ActivityClose = 1,
    //正常开放状态
    e_ActivityOpen = 2,
}
/// <summary>
/// 每日活动 标签
/// </summary>
public enum EActivityTabType
{
    e_Daily = 0,
    e_LimitTime = 1,
    e_Guild = 2,
    e_Festival = 3,
    e_NotOpen = 4,
    e_Wild = 6,
    e_WildGuaji = 7,
    e_None = 8,
}
/// <summary>
/// 活动开启的时间状态
/// </summary>
public enum EActivityTimeStatus
{
    /// <summary>
    ///   e_None				开服时间不够
    /// </summary>
    e_None = 0,


    e_NotArrive 		= 3,		//未到时间
    e_Arrive 			= 2,		//在开启时间
    e_PassOver 			= 1,		//已过时间
}
public enum EBaptizeBtnState
{
    e_Cancel,
    e_Baptize
}
/// <summary>
/// Count equals the number of input kinds (2), so it can size arrays.
/// </summary>
public enum ECommonInputType
{
    ECTT_GuildBulletin      = 0,        // 帮派公告
    ECTT_GuildLimitPower	= 1,        // 帮派权限自定义输入标题
    Count,
};
public enum ECommonTipsDataType
{
    ECTDT_None = 0,         // 空
    ECTDT_InvLoc = 1,       // 用来显示装备tips装备属性
    ECTDT_ItemSheet = 2,    // 用来显示装备tips装备属性
    ECTDT_Pet = 3,          // 用来显示宠物tips
    ECTDT_PetSheet = 4,     // 用来显示宠物tips
    ECTDT_OtherItem = 5,    // 用来显示装备tips装备属性
    ECTDT_FillGem = 6,      // 宝石镶嵌查看
}
public enum ECreateRoleUI
{
    eLoginUI = 0,
    eSelCharUI = 1,
    eCreateCharUI = 2
}
public enum EGuildBossState
{
    e_None = 0,
    e_Open,
    e_Close,
    e_NPC
}
/// <summary>
/// ETabCount is the number of tabs (2).
/// </summary>
enum EInnerTabType
{
    EWorldTab = 0,
    ECampTab,
    ETabCount
}
public enum ELivenessAwardState
{
    e_Reward_Unknown = 0,       // 未知状态
    e_Reward_Received = 1,      // 已领取
    e_Reward_NotEnough = 2,    // 未满足条件
    e_Reward_Normal = 3,        // 可以领取
}
/// <summary>
/// 圣灵礼包界面显示类型
/// </summary>
public enum EMagicPetGiftLvUpShowType
{
    /// <summary>
    /// enNone is -1, so default(EMagicPetGiftLvUpShowType) is enLvUp, not enNone.
    /// </summary>
    enNone = -1,
    enLvUp = 0, // 使用升级道具显示
    enBreak = 1,// 突破显示
}
/// <summary>
/// Performance modes set by MainGameState: Busy while leaving the game, BusyMap on maps listed in
/// PauseMiniClientUpdaterMapIDs, Idle otherwise. Busy is 0, so an unset value reads as Busy.
/// </summary>
public enum EPerformanceState
{
    EState_Busy,
    EState_Idle,
    EState_BusyMap,
}
public enum EPetType
{
    None = 0,
    ePetBattle = 1, //宠物战斗类型
    ePetGuard = 2, //宠物守护类型
    eOther = 3,//宠物）不需要守护识别的状态
}
public enum EPlayerType
{
    /// <summary>
    /// 单人
    /// </summary>
    single = 0,
    /// <summary>
    /// 多人
    /// </summary>
    multiplayer = 1,
} 
/// <summary>
/// 属性的最新升级状态
/// </summary>
public enum EPropertyDec
{
    e_None,
    e_Up,
    e_Down
}
public enum EPropertyTitleType
{
    EPropertyTitleType_OTHER			=0,
    EPropertyTitleType_CZ			= 1,
    EPropertyTitleType_CJ			= 2,
    EPropertyTitleType_RY			= 3,
    EPropertyTitleType_Count = 4,
}
public enum EQuestRewardNoticeState
{
    Undefined = 0,
    UnReported = 1,
    Reported = 2,
    Count = 3
}
/// <summary>
/// ID ranges: 0 to 99 are player ranks and 100 to 199 guild ranks. Both ends are inclusive as
/// written; a sub type is checked against these bounds.
/// </summary>
enum ERankTypeSub
{
    ERankTypeSub_PlayerBegin = 0,
    ERankTypeSub_PlayerEnd = 99,
    ERankTypeSub_GuildBegin = 100,
    ERankTypeSub_GuildEnd = 199,
}
/// <summary>
/// Resource kinds. The User members (the own character) come before Player (other players).
/// EResType_Count is 14 and can size per-type tables.
/// </summary>
public enum EResType
{
    EResType_User = 0,
    EResType_UserWeapon,
    EResType_UserWing,
    EResType_UserMount,

    EResType_Player,
    EResType_PlayerWeapon,
    EResType_PlayerWing,
    EResType_PlayerMount,
    EResType_Pet,
    
    EResType_Monster,
    EResType_NPC,

    EResType_UI,
    EResType_Scene,
    EResType_Other,

    EResType_Count,
}
public enum ERuneShow
{
    e_DrawRune = 0,  //打造符文
    e_RuneInlay,    //符文镶嵌
}
public enum ERuneTab
{
    e_Property = 0,
    e_Build,
    e_Baptize
}
public enum ESlotMachineState
{
    Stop,
    Running,
    Decelerating,
    Showing,
}
/// <summary>
/// e_Max is the number of difficulties (2).
/// </summary>
enum ETowerDiff
{
    e_SimpleDif = 0,
    e_HardDif,
    e_Max
}
/// <summary>
/// 宝石界面 HoleSet的名字与Lua中的WindowName保持一致
/// </summary>
public enum EUIGemType
{
    e_GemInlay = 0,
    e_GemCompose  = 1,
    e_GemTransform  = 2,
    e_GemCarve   = 3,
    None,
}
public enum EUseItemDataType
{
    EUIDT_None			= 0,
    EUIDT_Common		= 1,
    EUIDT_TreasureMap	= 2,
}
public enum EVipAddExpType
{
    en_TeamPve = 1,
    en_VipDungeon = 2,
    en_BgyxDungeon = 3,
}
/// <summary>
/// 飘字状态
/// </summary>
public enum EmFloatMsgStatus
{
    Start = 0,      //从初状态开始播放，消息加入的时候
    Wait = 1,       //等待播放队列的出队，喇喇的向上飘
    DisAppear = 2,  //消失，自动回收
    NoUse = 3,      //闲置状态，等待外部使用激活Focus
}
/// <summary>
/// 飘字类型
/// </summary>
public enum EmFloatMsgType
{
    Normal,
    Exp,
    Money,
    LingQi,
    ZhenQi,
}
/// <summary>
/// 交互系统模式
/// </summary>
enum EmInteractionSysMode
{
    None = 0,
    VPTree = 1,     //采用二叉树数据存储
}
/// <summary>
/// 交互对象类型
/// </summary>
enum EmInteractionType
{
    OnePeople,
    TwoPeople,
    Cnt,
}
/// <summary>
/// 冒泡模式
/// </summary>
public enum EmMessagePopType
{
    EmInsteadRecentMessage, //替换为最新的消息(需要配合Existing Count才有意义)
    EmRemoveAllAndShow,     //删除所有旧的消息然后显示最新的消息(Existing Count没用)
    EmDonotAffectOthers,    //不影响别的消息直接显示当前消息(配合消息大厅聊天窗口不显示冒泡，气泡的出现一定是某种消息导致的，当前消息等级比其他消息高，所以总起来说不影响别的消息)
}
public enum EmUserAiType
{
    None,       // 无AI行为
    Collection, // 采集AI
}
public enum EmUserTriggerEvent
{
    None,
    UserMoveSelf,   //玩家自动移动
    MissionFinish,  //任务完成
    EnterCombatMode,//进入战斗模式
    CollectStart,   //采集开始
    Collecting,     //正在采集
    CollectFinish,  //采集结束
}

public enum EquipFixTabType
{
    EPuTongFixTab = 0,
    EXianFuFixTab = 1,
    ERecoverTab = 2,
}
/// <summary>
/// 装备职业类型
/// </summary>
public enum EquipOccupationType
{
    /// <summary>
    /// 全职业
    /// </summary>
    EOT_AllOccupation = 0,
    /// <summary>
    /// 本职业
    /// </summary>
    EOT_MyOccupation = 1,
    /// <summary>
    /// 天门
    /// </summary>
    EOT_TianMen =2,
    /// <summary>
    /// 百草
    /// </summary>
    EOT_BaiCao = 3,
    /// <summary>
    /// 妙音
    /// </summary>
    EOT_MiaoYin = 4,
    /// <summary>
    /// 凌云
    /// </summary>
    EOT_LingYun = 5,
    /// <summary>
    /// 电仓
    /// </summary>
    EOT_DianCang = 6,
        /// <summary>
    /// 奇侠
    /// </summary>
    EOT_QiXia = 7
}
/// <summary>
/// 装备界面操作类型
/// </summary>
public enum EquipOperateType
{
    EOT_Null = 0,
    EOT_Upgrade = 1,
    EOT_Identify = 2,
    EOT_Baptize = 3,
    EOT_Resolve = 4,
    EOT_Produce = 5,
    EOT_Fix = 6,
    EOT_Fumo = 7,
    /// <summary>
    /// EOT_Count is the number of operations, including EOT_Null.
    /// </summary>
    EOT_Count = 8,
}
/// <summary>
/// 装备属性比较
/// </summary>
public enum EquipProCompareType
{
    /// <summary>
    /// 装备属性对比
    /// </summary>
    EPCT_Null = 0,
    /// <summary>
    /// 属性比当前装备大
    /// </summary>
    EPCT_Increase = 1,
    /// <summary>
    /// 属性比当前装备小
    /// </summary>
    EPCT_Reduce = 2,
    /// <summary>
    /// 属性和当前装备相等
    /// </summary>
    EPCT_Invariant = 3,
    /// <summary>
    /// 当前角色没装备
    /// </summary>
    EPCT_New = 4,
    /// <summary>
    /// Count of compare results, including EPCT_Null.
    /// </summary>
    EPCT_Count = 5
}
/// <summary>
/// 装备生产类型
/// </summary>
public enum EquipProduceType
{
    /// <summary>
    /// 卷轴
    /// </summary>
    ETP_Rouleau = 0,
    /// <summary>
    /// 装备
    /// </summary>
    ETP_Equip = 1,
    /// <summary>
    /// 图谱
    /// </summary>
    ETP__Atlas  =2
}
/// <summary>
/// 符文标签
/// </summary>
public enum EquipRuneType
{
    /// <summary>
    /// 我的符文
    /// </summary>
    RUNE_My = 0,
    /// <summary>
    /// 镶嵌符文
    /// </summary>
    RUNE_Inlay = 1,
    /// <summary>
    /// 可以置换符文
    /// </summary>
    RUNE_Change = 2,
    /// <summary>
    /// 计数
    /// </summary>
    RUNE_Count = 3,
}
/// <summary>
/// 装备建议类型
/// </summary>
public enum EquipSuggestionType
{
    /// <summary>
    /// 装备
    /// </summary>
    EST_Equip = 0,
    /// <summary>
    /// 宠物
    /// </summary>
    EST_Pet = 1,
    /// <summary>
    /// 法宝
    /// </summary>
    EST_FaBao = 2,
    /// <summary>
    /// 红包-优惠券
    /// </summary>
    EST_RedBag = 3,
}
/// <summary>
/// 装备穿戴类型
/// </summary>
public enum EquipSuitType
{
    /// <summary>
    /// 其他玩家被查看时
    /// </summary>
    eOtherPlayer = 0,
    /// <summary>
    /// 玩家自己查看自己
    /// </summary>
    eUserPlayer = 1,

    /// <summary>
	/// 玩家自己查看自己的宠物装备
	/// </summary>
	eUserPetEquip = 2,

    /// <summary>
    /// 当玩家查看玩家时只装备强化装备不装备洗练属性
    /// </summary>
    eStrongUserPlayer = 3,

    // 当玩家查看装备的时只装备强化装备不装备洗练属性
    eStrongOtherEquip = 4,
}
/// <summary>
/// 统计节点ID枚举表
/// </summary>
public enum EventNodeId
{
    //  ------------ 进入游戏节点-----------
    EnterGameParentId = 0,
    TouchIconId = 1,//App图标
    EnterGameId = 2,//进入游戏
    InitConfigId = 3,//初始化配置
    InitConfigSuccessId = 4,
    CopyResourceId = 5,
    CopyResourceSuccessId = 6,
    StartUpdataId = 7,//进入游戏初始化
    GetUpdataXmlId = 8,//请求服务器配置文件
    StartLoadSeverList = 9,//请求服务器列表
    LoadSeverListSuccess = 10,
    BigVersionNotSame = 11,//大版本不同
    StartUpdataResource = 12,//进入资源更新
    UpdataSuccessId = 13,
    OKSDKStartInitId = 14,
    OKSDKEndInitId = 15,


    // ------------登陆节点--------------
    LoginParentID = 10000,
    EnterLoginId = 10001,//进入登陆界面
    ExitLoginId = 10002,//通过SDK注册


    EnterRegisterId = 10003,//进入注册界面
    ExitRegisterId = 10004,//退出注册界面
    ScanLoginId = 10005,//扫码登陆

    // ------------选择角色节点--------------
    CreateRoleParentId = 20000,
    EnterCreateRoleId = 20001,//进入选择角色界面
    ExitCreateRoleId = 20002,//退出选择角色界面，进入游戏
    SelectRoleEnterGameId = 20003,



    // ------------游戏场景节点--------------
    EnterGameSceneParentId = 30000,//进入游戏场景统计
    EnterGameSceneId = 30001,//进入游戏场景
  
    // ------------场景节点--------------
    // 场景统计
    SceneParentID = 30050,

    // 副本范围内
    BeforeDungeonID = 30051,
    DungeonLoadingEndID = 30052,
    AfterDungeonID = 30053,

    // 非副本的大世界场景
    // 非副本的大世界场景切换节点
    BeforeLoadSceneID = 30054,

    AfterLoadSceneID = 30055,
    // ------------------------------------
      
    //剧情Cinema节点
    CinemaParentID = 30060,
    
    BeforeCinemaID = 30061,
    
    AfterCinemaID = 30062,
    
    //------------------------------------
    
    //引导
    GuideParentID = 30070,
	StaFocusGuideID = 30071,//界面引导开始统计
	EndFocusGuideID = 30072,
	StaNewFuncGuideID = 30073,//新功能引导开始
	EndNewFuncGuideID = 30074,
	StaNpcGuideID = 30075,//npc引导开始
	EndNpcGuideID = 30076,
	StaEventGuideID = 30077,//服务器自动完成的引导这个可能位置变动，就不填ID了
    
    //------------------------------------
    
    //活动
    ActivityParentID = 30090,

    EnterActivityFBID = 30091,
    EndActivityID = 30092,
    
    //任务
    TaskParentID = 30100,

    BeforeAcceptTaskID = 30101,
    AfterAcceptTaskID = 30102,
    FinishTaskID = 30103,
    
    //------------------------------------

    
    //UI节点
    UIParentID = 30110,
    //福利
    ClickWelfareID = 30111,
    ClickWelfareTabID = 30112,

    //商城
    ClickMallID = 30130,//商场
    ClickMallTabID = 30131,
    /// <summary>
    /// Same value as ClickMallTabID (30131). Turning the value back into a name cannot tell these
    /// two apart.
    /// </summary>
    ClickYuanBaoShopID = 30131, //大厅节点
    ClickBangDingShopID = 30132,
    ClickVIPShopID = 30133,
    ClickLimitShopID = 30134,
    ClickJiaoYiID = 30135,
    /// <summary>
    /// The shop IDs 30131 to 30136 follow MallTabType order, so tab n maps to 30131 + n. For
    /// example, MTT_NearShop=5 gives 30136.
    /// </summary>
    ClickNearShopID = 30136,    // 附近商铺
                                // 充值
    ClickRechargeID = 30150,//充值
    ShowChargeID = 30151,
    ClickRechargeTabID = 30152,

    //新服冲榜
    ClickNewServerID = 30170,//新服冲榜
    ClickNewServerTabID = 30171,
    
    //冲榜礼包
    ClickNewerSignTabID = 30171,//冲榜礼包统计点击修改成点击冲榜的签到
    ClickFirstTabID = 30172,//冲榜第一天数据统计
    ClickSecondTabID = 30173,
    ClickThirdTabID = 30174,
    ClickFourthTabID = 30175,
    ClickFifthTabID = 30176,
    ClickSixthTabID = 30177,
    ClickSeventhTabID = 30178,

    //-------------------------------------
    //副本内部相关的事件
    DungeonEventParentID = 30190, 


    // -----------支付节点--------------
    PaymentParentId = 50000,
    PaymentStartId = 50001,//客户端发送创建订单
    PaymentEndId = 50002,//客户端收到创建订单成功返回
}
/// <summary>
/// The order decides the numbers. EMaxType is the count (6) and can size per-state tables.
/// </summary>
public enum GameStateType
{
    EGameUpdate,
    EGameStart,

    ELogin,
    EChrSelect,
    ELoadScene,
    EMainGame,

    EMaxType
}

public enum GuildActiveType
{
    None = 0,
    GAT_Boss = 1,
}
public enum GuildControlType
{
    GCT_GuildUp = 0,		//帮会进阶
    GCT_BuildUp = 1,		//降帮会建筑升至60级
    GCT_SkillUp = 2,		//提升帮会技能至60级，在技能界面修改帮会头衔（在成员界面）
    GCT_ActiveOpen = 3,		//开启帮会活动
    GCT_Apply = 4,			//同意入帮申请
    GCT_SetMember = 5,		//设置权限
    GCT_SetGuild = 6,		//设置帮会
    GCT_Trsform = 7,		//转让帮主（在成员界面）
    GCT_Pay = 8,          //帮会捐献
    /// <summary>
    /// GCT_Count is the number of guild controls (9).
    /// </summary>
    GCT_Count   = 9
}
public enum GuildOperateType
{
    GOT_NUll = 0,			//默认
    GOT_Detial = 1,			//帮会详情
    GOT_Member = 2,			//成员
    GOT_Active = 3,			//帮会活动
    GOT_Building = 4,		//帮会建筑
    GOT_Examine = 5,		//入帮审批
    GOT_Setting = 6,		//帮会设置
    GOT_Store = 7,			//帮会仓库
    GOT_Count = 8
}
public enum GuildRankType
{
    GRT_NUll = 0,
    GRT_Battle = 1,
    GRT_Score = 2,
    GRT_Count=3
}
public enum GuildRecordType
{
    GRT_Record = 0,
    GRT_DonationRecord = 1
}
public enum GuildType
{
    GT_NUll = 0,	//默认
    GT_Jion = 1,	//加入
    GT_Create = 2,	//创建
    GT_Search = 3,	//搜索
    GT_Count = 4
}
/// <summary>
/// Pool contract. Initialize takes the type, constructor arguments and min/max sizes. Objects go
/// back by hash code, not by reference, so a rented object's hash code must not change while it is
/// out.
/// </summary>
public interface IObjectPool
{
    event CallBackObjPool PoolShrinked;
    event CallBackObjPool MemoryUseOut;


    bool Initialize(System.Type objType, object[] cArgs, int minNum, int maxNum);
    object RentObject();
    void GiveBackObject(int objHashCode);

    void Dispose();

    int MinObjCount { get; }
    int MaxObjCount { get; }
    int CurObjCount { get; }
    int IdleObjCount { get; }
}

/// <summary>
/// Bridge to the platform and store SDK. The objName arguments name the Unity object that receives
/// callback messages; ext is passed through to the SDK.
/// </summary>
public interface IPlatformState
{
    void registerKeyBoardListenerIos();
    void removeKeyBoardListenerIos();
    void setMessageObjName(string objName);
    void OKSDKInit(string objName, string ext);

    void OKSDKLogin(string objName, string ext);
    void onBindAccount(string objName, string ext);
    /// <summary>
    /// 上传角色信息
    /// </summary>
    /// <param name="json">数据格式：
    /// roleinfo = {
    ///        'exchangeId' : '25',
    ///        'roleId' : '10001',
    ///        'roleName' : '阿三',
    ///        'roleLevel' : '1',
    ///        'zoneId' : '11',
    ///        'zoneName ' : '东丰',
    ///        'balance' : '12',
    ///        'vipLevel' : '0',
    ///        'partyName' : '帮派',
    ///        'partyId' : '29',
    ///        'roleGender' : '1',
    ///        'rolePower' : '3',
    ///        'partyRoleId' : '21',
    ///        'partyRoleName' : '青龙首领',
    ///        'professionId' : '55',
    ///        'professionName' : '魔杀',
    ///        'friendlist' : '20'}
    /// </param>
    void OKSDKCreateRole(string json);
    void onOpenUrl(string url, string ext);
    void OKSDKEnterGame(string json);

    //微信分享
    void facebookShare(string objectName,string receiveMethod, string shareInfo);

    void OKSDKLogout(string objName, string ext);

    void OKSDKUserCenter(string ext);

    /// <summary>
    /// 请求订单
    /// </summary>
    /// <param name="objName"></param>
    /// <param name="amount"></param>
    /// <param name="customInfo"></param>
    /// <param name="productName">请求的订单标题（如：50元宝或月卡）  必填，可调用  xyjClient.UrlEncodeStr  进行编码</param>
    /// <param name="productId">产品ID：0x80 暂不使用  必填</param>
    /// <param name="ext"></param>
    void OKSDKPay(string objName, string amount, string customInfo, string productName, string productId, string ext);

    /// <summary>
    /// 进入sdk论坛
    /// </summary>
    /// <param name="ext"></param>
    void OKSDKEnterBBS(string ext);

    void OKSDKExit(string objName);

    void log(string tag, string msg);
}

/// <summary>
/// Pooled objects are reset on return and disposed when the pool lets them go.
/// </summary>
public interface IPooledObjSupporter : System.IDisposable
{
    void Reset();
}
public enum MEMBERTYPE
{
    Label,
    Sprite,
    SlicedSprite,
    Input,
    ExUIButton,
    ExTabs,
    GameObject,
    Transform,
    ExListViewTest,
    UICenterOnChild,
    PlayTween,
    UITexture,
    UISlider,
    UITweener,
    UIWidget,
    UIScrollView,
    UIButton,
    ExUIRichLabel,
    UIPopupList,
    UIListView,
    CheckBox,
    UIProgressBar,
    NewUIRichLabel
}
public enum MallTabType
{
    MTT_YuanBaoShop = 0,
    MTT_BangDingShop = 1,
    MTT_VIPShop = 2,
    MTT_LimitShop = 3,
    MTT_JiaoYiShop = 4,
    MTT_NearShop = 5,	// 附近商铺
}
/// <summary>
/// 地图类型
/// </summary>
public enum MapType
{
    /// <summary>
    /// 未知类型地图
    /// </summary>
    MapType_Unknown = 0,
    /// <summary>
    /// 区域地图
    /// </summary>
    MapType_Area,
    /// <summary>
    /// 国家地图
    /// </summary>
    MapType_Country,
    /// <summary>
    /// 世界地图
    /// </summary>
    MapType_World,
}
/// <summary>
/// Map上的标记类型
/// </summary>
public enum MarkType
{
    /// <summary>
    /// 未知类型标记
    /// </summary>
    MarkType_Unknown = 0,
    /// <summary>
    /// NPC
    /// </summary>
    MarkType_NPC,
    /// <summary>
    /// 怪物
    /// </summary>
    MarkType_Monster,
    /// <summary>
    /// 传送门
    /// </summary>
    MarkType_Teleport,
}
/// <summary>
/// 气穴位置
/// </summary>
public enum MeridianType
{
    Left,// 左侧气穴
    Right// 右侧气穴
}
/// <summary>
/// 小包更新的方式
/// </summary>
public enum MiniUpdateLimit
{
    RunningOnlyWifi,//后台下载，只使用wifi
    Running,        //后台下载，不限网络
    NeverRunning    //不在后台下载
}
/// <summary>
/// 飘字类型
/// </summary>
public enum MsgType
{
	MT_SCRSYS,
	MT_PLYMSG,
	MT_PickupItem,
}
/// <summary>
/// 订单类型
/// </summary>
public enum OrderType
{
    OT_Common = 0,//普通订单
    OT_Server = 1,//服务器订单
}
/// <summary>
/// 统计nodeId枚举表
/// 按钮响应型的事件需要在统计节点枚举表中注册，并在下面的编辑器中配置对应的脚本名称和对应的回调函数名称
/// </summary>
public enum PlatformEventNodeId
{
    // 基础操作
    TouchIconId = 1,

    // 登录
    EnterRegisterId = 10003,
    ExitRegisterId = 10004,
    ScanLoginId = 10005,

    // 福利
    ClickWelfareID = 30111,
    ClickWelfareTabID = 30112,

    // 充值
    ClickRechargeID = 30150,
    ClickRechargeTabID = 30152,

    // 商城
    ClickMallID = 30130,//商场
    ClickMallTabID = 30131,
    ClickYuanBaoShopID = 30131, //大厅节点
    ClickBangDingShopID = 30132,
    ClickVIPShopID = 30133,
    ClickLimitShopID = 30134,
    ClickJiaoYiID = 30135,
    ClickNearShopID = 30136,    // 附近商铺
                                // 充值
    ShowChargeID = 30151,

    // 支付
    PaymentParentId = 50000,
    PaymentStartId = 50001,
    PaymentEndId = 50002,



    /// <summary>
    /// 这个事件不通过脚本回调触发
    /// </summary>
    EnterActivityFBID = 30091,

    /// <summary>
    /// 这个事件没有按钮回调
    /// 该事件为客户端根据服务端下发的引导描述文件进行判断统计的类型
    /// 不用去菜单配置面板里面去处理回调方法
    /// </summary>
    StaEventGuideID = 30077,

    
    /// <summary>
    /// 这些节点不会在游戏中用到了
    /// 是之前的进度条加载相关的事件代码
    /// </summary>
    EnterGameId = 2,//进入游戏
    InitConfigId = 3,//初始化配置
    InitConfigSuccessId = 4,
    CopyResourceId = 5,
    CopyResourceSuccessId = 6,
    StartUpdataId = 7,//进入游戏初始化
    GetUpdataXmlId = 8,//请求服务器配置文件
    StartLoadSeverList = 9,//请求服务器列表
    LoadSeverListSuccess = 10,
    BigVersionNotSame = 11,//大版本不同
    StartUpdataResource = 12,//进入资源更新
    UpdataSuccessId = 13,
    OKSDKStartInitId = 14,
    OKSDKEndInitId = 15,


    /// <summary>
    /// 登录
    /// </summary>
    LoginParentID = 10000,
    EnterLoginId = 10001,//进入登陆界面
    ExitLoginId = 10002,//通过SDK注册
  
    /// <summary>
    /// 角色
    /// </summary>
    CreateRoleParentId = 20000,
    EnterCreateRoleId = 20001,//进入选择角色界面
    ExitCreateRoleId = 20002,//退出选择角色界面，进入游戏
    SelectRoleEnterGameId = 20003,


    /// <summary>
    ///   游戏场景节点
    /// </summary>
    EnterGameSceneParentId = 30000,//进入游戏场景统计
    EnterGameSceneId = 30001,//进入游戏场景

    /// <summary>
    /// 场景统计
    /// </summary>
    SceneParentID = 30050,

    // 副本范围内
    BeforeDungeonID = 30051,
    DungeonLoadingEndID = 30052,
    AfterDungeonID = 30053,

    // 非副本的大世界场景
    // 非副本的大世界场景切换节点
    BeforeLoadSceneID = 30054,  
    AfterLoadSceneID = 30055,

    /// <summary>
    /// 剧情Cinema节点
    /// </summary>
    CinemaParentID = 30060,
    BeforeCinemaID = 30061,
    AfterCinemaID = 30062,
    //------------------------------------

    /// <summary>
    /// 引导
    /// </summary>
    GuideParentID = 30070,
	StaFocusGuideID = 30071,//界面引导开始统计
	EndFocusGuideID = 30072,
	StaNewFuncGuideID = 30073,//新功能引导开始
	EndNewFuncGuideID = 30074,
	StaNpcGuideID = 30075,//npc引导开始
	EndNpcGuideID = 30076,

    /// <summary>
    /// 活动
    /// </summary>
    ActivityParentID = 30090,
    EndActivityID = 30092,


    /// <summary>
    /// 任务
    /// </summary>
    TaskParentID = 30100,
    BeforeAcceptTaskID = 30101,
    AfterAcceptTaskID = 30102,
    FinishTaskID = 30103,
    //------------------------------------

    
    //UI节点
    UIParentID = 30110,
}
/// <summary>
/// 角色属性设置
/// </summary>
public enum PlayerPropertyOperateType
{
    POT_NUll = 0,

    POT_Att = 1,		//属性剧情还未开发

    POT_Pet = 2,         //宠物
    POT_Jewel = 3,		//珍珠
    POT_Mount = 4,		//角色坐骑
    POT_Gem = 5,		//宝石
    POT_XinFa = 6,      //心法
    POT_MagicPet = 7,   // 圣灵
}

/// <summary>
/// enStatusNum is the count of real statuses (3). enInvalid at -1 keeps it out of that range.
/// </summary>
public enum ProgressStatus
{
    enInvalid = -1,
    enSign = 0,
    enRace = 1,
    enIdle = 2,
    enStatusNum = 3,
    enEnd = 4,
}
/// <summary>
/// 角色属性设置
/// </summary>
public enum PropertyOperateType
{
    POT_NUll = 0,

    POT_Attribute = 1,		//属性剧情还未开发

    POT_Property = 2,       //技能属性

    POT_Skill = 3,	        //技能

    POT_Soul = 4,		//元魂

    POT_Talent = 5,		//天赋属性

    POT_XinFa = 6,		//心法

    POT_Meridian=7,		//气穴

    /// <summary>
    /// POT_Count is 8, one past POT_Meridian.
    /// </summary>
    POT_Count
}
/// <summary>
/// Ui质量等级
/// </summary>
public enum QualityLevelType
{
    /// <summary>
    /// 高
    /// </summary>
    High,
    /// <summary>
    /// 中等
    /// </summary>
    Medium,
    /// <summary>
    /// 低
    /// </summary>
    Low,
    /// <summary>
    /// 极低
    /// </summary>
    VeryLow,
    /// <summary>
    /// 总数
    /// </summary>
    Count
}
