using System;

namespace Common
{

	public enum TEquipLimit
	{
		emUndefined = 0,
		emSingleLimit = 1,
		emMarriedLimit = 2,
		emSwornLimit = 3,
		/// <summary>
		/// Unknown (4) is the value after the three real limits.
		/// </summary>
		Unknown = 4,
	}

	/// <summary>
	/// 装备调整提示
	/// </summary>
	public enum TEquipSuggest
	{
		None = 0,
		Move = 1,
		Refresh = 2,
		Remove = 3,
		Equip = 4,
		/// <summary>
		/// Count (5) is the number of suggestion kinds and can size per-kind arrays.
		/// </summary>
		Count = 5,
	}

	public enum TFlyType
	{
		UnKown = 0,
		AttackAnimRand = 1,
		HitAnim2 = 2,
		HitAnim3 = 3,
		HitAnim4 = 4,
		HitAnim5 = 5,
		/// <summary>
		/// Max (6) is one past HitAnim5.
		/// </summary>
		Max = 6
	}

	public enum TGemAttribute
	{
		UnKnown,
		Stable,
		Element,
		PVP,
		DEF
	}

    public enum TGemCuttingType
    {
        EGemCuttingBase,
        EGemCuttingElement,
        EGemIgnoreElement,
        UnKnown
    }

    public enum TGemSlotType
    {
        GemSlotWeapon,
        GemSlotHead,
        GemSlotShield,
        GemSlotNecklace,
        GemSlotChest,
        GemSlotArms,
        GemSlotWristL,
        GemSlotWristR,
        GemSlotFingerL,
        GemSlotFingerR,
        GemSlotLegs,
        GemSlotFeet,
        /// <summary>
        /// GemSlotNum is 12 and counts the slots from weapon to feet.
        /// </summary>
        GemSlotNum
    }

    public enum TGemType
    {
        PhysicalAttack,
        MagicAttack,
        PhysicalDefence,
        MagicDefence,
        PhysicalDodge,
        MagicDodge,
        PhysicalAccurate,
        MagicAccurate,
        HP,
        MP,
        ModifyFireAttack,
        ModifyEarthAttack,
        ModifyIceAttack,
        ModifyElectricityAttack,
        ModifyLightAttack,
        ModifyFancyAttack,
        ModifyWindAttack,
        ModifyPoisonAttack,
        IgnoreFire,
        IgnorePoison,
        IgnoreWind,
        IgnoreIce,
        IgnoreElectricity,
        IgnoreSoil,
        /// <summary>
        /// GemTypeCount is 24, the number of members before it. UNDEFINED is set well above it
        /// (128) so it cannot collide with a new gem type.
        /// </summary>
        GemTypeCount,
        UNDEFINED = 128,
    }

	public enum THarvestStatus
	{
		enNormalStatus = 0, //普通状态
		enHarvestingStatus = 1, //正在收获状态
		enMoveStatus = 2, //开始收获前的移动状态
		/// <summary>
		/// Unknown follows enMoveStatus and is 3.
		/// </summary>
		Unknown
	}

    public enum TIMBattleGetOperatorCode
    {
        Apply,
        GetApplyRank,
        GetBattlePlatformLord,
        GetMember,
        Kick,
        Join,
    }

    public enum TIMBattleSetOperatorCode
    {
        SetApplyRank,
        SetBattlePlatformLord,
        SetMember,
        SetBattlePVPInfo,
        SetBattleDynamicInfo,
        SetBattleReward,
        SetCampMember,
        AddCampMember,
        DeleteCampMember,
        ModifyCampMember,
        SetMemberKillInfo,
    }

    public enum TIMBattleStatusForChar
    {
        Sign,
        Waiting,
        PVP,
        ApplyDrawBack,
        Invalid,
        /// <summary>
        /// NB_Status follows Invalid and is 5.
        /// </summary>
        NB_Status
    }

    /// <summary>
    /// Several members share a value, so Enum.ToString and switch statements over this type cannot
    /// tell them apart.
    /// </summary>
    public enum TInventory
    {
        Handling = 0,
        Temporary = 1,
        Equipment = 2,
        Bag = 3,
        /// <summary>
        /// PetAnimal and PetAnimal1 are both 4, so the four pet inventories occupy 4 to 7.
        /// </summary>
        PetAnimal = 4,
        PetAnimal1 = 4,
        PetAnimal2 = 5,
        PetAnimal3 = 6,
        PetAnimal4 = 7,
        /// <summary>
        /// MaxPetAnimal, NumInventory and Undefined are all 8. A valid index below NumInventory is
        /// always in 0 to 7, and 8 doubles as the "no inventory" marker.
        /// </summary>
        MaxPetAnimal = 8,
        NumInventory = 8,
        Undefined = 8,
        /// <summary>
        /// Values from 9 upward lie past NumInventory. A loop bounded by NumInventory never reaches
        /// them.
        /// </summary>
        ExChange = 9,
        ExChangeProposition = 10,
        Trading = 11,
        RewardSharing = 12,
        Guild = 13,
        PlayerRoom = 14,
        Mission_Bag = 15,
        Enchant_Bag = 16,
        Vitalize_Bag = 17,
        Evaluate_Bag = 18,
        Combine_Bag = 19,
        Disintegrate_Bag = 20,
        Legacy_Bag = 21,
        Gem_Bag = 22,
        Flower_Bag = 23,
        SingleEnchant_Bag = 24,
        /// <summary>
        /// NUM_ALL_INVENTORY (25) counts Handling through SingleEnchant_Bag. The list members after
        /// it fall outside that count.
        /// </summary>
        NUM_ALL_INVENTORY = 25,
        SkillList = 26,
        ShortcutList = 27,
        DesignerList = 28,
        /// <summary>
        /// Count follows DesignerList and is therefore 29.
        /// </summary>
        Count
    }

	/// <summary>
	/// 物品等级枚举一一对应词条颜色：白 绿  蓝  紫 橙  红
	/// </summary>
	public enum TItemClass
	{
		White,
		Green,
		Blue,
		Purple,
		Orange,
		Red,
		UnKnown,
		/// <summary>
		/// NB_ITME_CLASS is 6, the same value as UnKnown. The six colors White to Red take 0 to 5,
		/// and 6 works both as the count and as the unknown class.
		/// </summary>
		NB_ITME_CLASS = 6,
		/// <summary>
		/// The first value past the six colours, under the names the callers use for "no colour
		/// class": THESOUL, TItemCellet, Max and MAX keep a label's own colour from here up, and
		/// Initial (an item without a class) gets no new-item mark.
		/// </summary>
		THESOUL = 6,
		TItemCellet = 6,
		Max = 6,
		MAX = 6,
		Initial = 6
	}

	// 物品操作相关的情形，用于统计。
	public enum TItemOpType
	{
		Unknown = 0,	//未知来源
		BuyItem = 1,	//购买
		Sell2Npc = 2,	//出售给npc
		MissionReward = 3,	//任务奖励
		Pickup = 4,	//拾取
		FromDrop = 5,	//物品分配
		Used = 6,	//使用
		OpenGiftPackage = 7,	//打开礼包
		GetByDebugCmd = 8,	//调试指令获得
		Vitalzie = 9,	//注灵
		Evaluate = 10,	//鉴定
		Enchant = 11,	//附魔
		Combine = 12,	//合成
		DisintegrateItem = 13,	//分解
		Leagacy = 14,	//传承
		GemCompose = 15,	//宝石合成

		ConsignmentBuy = 16,	//寄售购买
		ConsignmentSell = 17,	//寄售出售
		BlueDiamond = 18,	//蓝钻商城消费
		RedDiamond = 19,	//红钻商城消费
		Hornor = 20,	//荣誉值商城消费
		ActivityPresent = 21,	//活动奖励
		OpenCard = 22,	//开牌奖励
		VipBuy = 23,	//vip买物品
		ImmortalBuy = 24,	//仙盟高级商城购买
		GemEnchase = 25,	//宝石镶嵌
		GemRemove = 26,	//宝石拆除
		GemTransform = 27,	//宝石转换
		PetSwallow = 28,	//宠物吞噬
		PetAdvance = 29,	//宠物进阶
		PetMaterias = 30,	//宠物材料
		PetAdd = 31,	//宠物加入背包
		XiuXian = 32,	//修仙星梦
		MysteryBuy = 33,	//黑市消费
		IMBattleKillReward = 34,	//生死决杀人奖励
		NiuerCard = 35,	//扭蛋机
		OfflineExp = 36,	//离线修炼
		DailyAchieveMent = 37,	//日常成就
		FashionAdvance = 38,	//时装升级
		ShilianRush = 39,	//时装升级
		VIPCard = 40,	//VIP月卡
		Renew = 41,	//洗练
		ECH1Lock = 42,	//洗练锁定
		ECH1UnLock = 43,	//洗练解锁
		FashionTrans = 44,	//时装洗练
		GambleOut = 45,	//赌博机超出柜子
		BuyBack = 46,	//饕餮购买回放
		PetLearnSkill = 47,//宠物学习技能 
		VIPLoginGift = 48,

		// NOTE: 批量物品操作用起始时间点和计算方式的不同表示不同意义，因此在使用逻辑上如果无法确定使用者是同一个个体则必须使用不同起始时间点的区分。
		enStartItem = 128,	//起始标注点
		/// <summary>
		/// enLootStart (129) to enLootEnd (193) is an inclusive span of 65 values reserved for
		/// loot. The named cases resume at 194.
		/// </summary>
		enLootStart = 129,	//掉落起始标注点
		enLootEnd = 193,	//掉落终止标注点
		enSell = 194,//商店出售
		enDunBossTitle = 195,	//副本首杀奖励
		enDunGift = 196,	//副本活动奖励
		enDunLottery = 197,	//副本随机抽奖
		enDunBillReward = 198,	//副本结算
		enDunReward = 199,	//副本奖励(败方奖励)
		enMissionAdandon = 200,	//任务退出奖励
		enMissionCost = 201,	//任务选择消耗
		enJoinAct = 202,	//开生效期内领取
		enRespawn = 203,	//复活
		enIMLottery = 204,	//生死决倍数奖励
		enPetResolve = 205,	//炼金回收
		enPetExchent = 206,	//炼金置换
		enPetCall = 207,	//驭兽召唤
		enChangeRole = 208,	//改变角色
		enBatFieldReward = 209,	//战场奖励领取
		enFirstClearDungeon = 210,	//首通奖励领取
		enMailAttachment = 211,	//邮件附件领取
		enGoldenBag = 212, //元宝袋
		enPlayPet = 213, //玩物
		enChangeNameBook = 214, //更名道具
		enDailyReward = 215,	//每日一击
		enGrowupReward = 216,	//登录有礼
		enLoginReward = 217,	//连登好礼
		enAchieveReward = 218,	//成就
		enOfflineReward = 219,	//离线

		/// <summary>
		/// enLoad (1024) is far outside both the single and batch blocks.
		/// </summary>
		enLoad = 1024,
	}

	public enum TItemPropId
	{
		Sheet,	// short, 	
		Quality,	// char, 	
		Quantity,	// char, // 品质，决定装备标题的颜色
        UserColor,  // char, // 用户设置的装备颜色类型
        Locked,	// bool,
        Weight,	// char,
        NameId,	// int,
        Enchant,	// int,
        ItemClass,	// unsigned, ,
        ItemBestStat,	// unsigned,
        Price,	// int, 自定义价格，一般是售出价格
        ResaleFlag,	// int, 是否可以出售
        PrerequisitValid, ////装备前提属性可用，就跟装备属性一样，会变化
        Worned,	// num(防止0被处理)	//磨损度 [0-100]
        Expiration,	// time_t,  // 物品过期时间

        /// <summary>
        /// NbItemPropId is 15 because Sheet through Expiration take 0 to 14. The static block
        /// starts at this same value.
        /// </summary>
        NbItemPropId,

        StartStaticProperty = NbItemPropId,
        /// <summary>
        /// StaticProperty1 to StaticProperty4 take 15 to 18, and EndStaticProperty is 19, one past
        /// the last.
        /// </summary>
        StaticProperty1 = StartStaticProperty,
        StaticProperty2,
        StaticProperty3,
        StaticProperty4,
        EndStaticProperty,

        /// <summary>
        /// The additional block starts where the static block ends, so AdditionalProperty0 to
        /// AdditionalProperty9 take 19 to 28.
        /// </summary>
        StartAdditionalProperty = EndStaticProperty,
        AdditionalProperty0 = StartAdditionalProperty,
        AdditionalProperty1,
        AdditionalProperty2,
        AdditionalProperty3,
        AdditionalProperty4,
        AdditionalProperty5,
        AdditionalProperty6,
        AdditionalProperty7,
        AdditionalProperty8,
        AdditionalProperty9,
        EndAdditionalProperty,

        /// <summary>
        /// The total is 29, one past AdditionalProperty9. Adding a member in any earlier block
        /// shifts every later value.
        /// </summary>
        NBTotalItemPropertyId = EndAdditionalProperty
	}

    public enum TItemSiteType
    {
        UNDEFINED,				///< 无定义
        FASHIONWEAPON,			///< 时装武器
        FASHIONHARDDRESS,		///< 时装头饰
        FASHIONCLOTH,			///< 时装衣服
        WING,					///< 翅膀
        LOVEKNOT,			    ///< 同心结
        WEAPON,					///< 武器
        ASSISTANT,				///< 副手
        ORNAMENT,				///< 饰物
        RING,					///< 戒指
        SHOES,					///< 鞋
        HEADDRESS,				///< 头饰
        NECKLACE,				///< 项链
        CLOTHS,					///< 衣服
        BRACELET,				///< 手镯
        WAISTBAND,				///< 腰带
        HONORWEAPON				///< 声望武器
    }

    /// <summary>
    /// 注灵物品状态
    /// </summary>
    public enum TItemSoulState
    {
        Normal,
        /// <summary>
        /// After Normal (0), the states jump to 101.
        /// </summary>
        Empty = 101,
        /// <summary>
        /// NoCanVitalize and Valid are both 102, so code comparing against either accepts the
        /// other.
        /// </summary>
        NoCanVitalize = 102,
        Valid = 102,     // 有效
        Invalid = 103,   // 已浸透
        Full = 104,      // 已饱和
        UnKnown = 200
    }

    public enum TItemType
    {
        /// <summary>
        /// Begin/End pairs mark inclusive ranges that share values with real members. For example,
        /// BeginWeapon..EndWeapon is Sword (4) through Pestle (7), so a range test is Begin &lt;= t
        /// &amp;&amp; t &lt;= End.
        /// </summary>
        BeginMoney = 0,
        BoundMoney = 0,
        UnboundMoney = 1,
        BoundYuanbao = 2,
        UnboundYuanbao = 3,
        /// <summary>
        /// EndMondy equals UnboundYuanbao (3), so the money range is 0 to 3.
        /// </summary>
        EndMondy = 3,

        /// <summary>
        /// The whole-equipment range runs from 4 to 21 and covers weapons, armor and pendants.
        /// </summary>
        BeginTotalEquip = 4,
        BeginWeapon = 4,
        Sword = 4,
        Bow = 5,
        Staff = 6,
        Pestle = 7,
        EndWeapon = 7,

        BeginArmor = 8,
        LtHel = 8,
        LtArm = 9,
        MiHel = 10,
        MiArm = 11,
        HeHel = 12,
        HeArm = 13,
        Shield = 14,
        Cuff = 15,
        Glove = 16,
        Belt = 17,
        Boots = 18,
        EndArmor = 18,

        BeginPendant = 19,
        Necklace = 19,
        Bracelet = 20,
        Ring = 21,
        EndPendant = 21,
        /// <summary>
        /// EndTotalEquip equals EndPendant and Ring (21). It does not reach the fashion items at 31
        /// to 34.
        /// </summary>
        EndTotalEquip = 21,

        BeginMedicine = 22,
        Medicine = 22,
        /// <summary>
        /// Single-member ranges such as medicine, food, mission items and magic-weapon exp items
        /// have Begin equal to End.
        /// </summary>
        EndMedicine = 22,
        BeginFood = 23,
        Food = 23,
        EndFood = 23,
        SkillBk = 24,
        BeginMissionItem = 25,
        MissItm = 25,
        EndMissionItem = 25,

        BeginStones = 26,
        EnchantStone = 26,	//附魔石
        LuckyStone = 27,	//幸运石
        EvaluateStone = 28,	//鉴定石
        Designer = 29,		//制作神符
        EndStones = 29,

        BeginMagicWeaponExpItem = 30,
        MagicWeaponItem = 30,
        EndMagicWeaponExpItem = 30,

        BeginFashion = 31,
        Fashion_Headgear = 31,	// 11 头冠
        Fashion_Raiment = 32,	// 12 衣服
        Fashion_Arm = 33,	// 13 武器
        Fashion_Wing = 34,	// 14 羽翼
        EndFashion = 34,

        Material = 35,	// 材料类（包括裁剪后的物品）

        RespawnStone = 36,	//复活石

        // gift package begin

        PickGiftItem = 37,	// 拾取类礼包

        // gift package end

        KunLun = 38,	// 昆仑结晶

        ZhenQi = 39,	// 真气
        LingQi = 40,	// 灵气
        Exp = 41,	// 经验
        Horn = 42,	//世界频道喇叭
        Gem = 43,	// 宝石
        WorldBuff = 44,	// 世界BUFF
        Title = 45,	// 称谓
        HonorWater = 46,    // 荣誉汤
        Flower = 47,
        SpecialEffect = 48,	// 特效
        FirmamentMirror = 49,	// 星空镜
        TreasureMap = 50,    //藏宝图
        Gift = 51,		//礼包

        VipCard = 52,		// 月卡

        FormationActive = 53,
        GoldenBag = 54, // 元宝袋
        ItemDesigner = 55, //神符

        ChangeNameBook = 56, // 更名道具
        Honor = 57, //装备 - 勋章
        Rune = 58, // 勋章符文
        RuneChip = 59, // 符文碎片
        RushTicket = 60,		//扫荡券
        Energy = 61,		//能量

        PetItem = 62,   // 宠物道具
        PetSkillBook = 63,	//宠物技能书
        PetExp = 64,	//宠物经验
        PetLifeItem = 65,	//宠物寿命道具

        GuildSalary = 66,		//公会工资
        GuildContribution = 67,

        PetLootSrc = 68,//灵兽来源

        MagicWeaponItemEx = 69,
        
        QiLi = 70,	//气力
        Renown = 71,

        ShowNameEquip = 72,	// 显示名字的装备

        PetContainer = 73, // 宠物 容器
        PetCage = 74, // 宠物 宠物之家
        SelectableGift = 75,		//可选物品礼包
        FashionColorDyeItem = 76,	// 时装染色
        FashionColorSoapItem = 77,	// 染色剂
        LinkGood = 78,//链接物品
        RuneExpItem = 79,//符文经验卡
        RuneClassUpItem = 80,//符文晋阶卡
        Apron = 81,	//袖珍围裙
        Relation = 82,	//关系类

        //1.7.0

        FireWorks = 83,

        //1.7.4

        HonorValue = 84,

        //1.8.0

        EquipRune = 85,

        Exploit = 86,

        //1.9.0

        WareHouse = 87,

        //1.9.00

        CharmPoint = 88,

        ZhengQiItem = 89, //正气道具
        XieQiItem = 90, //邪气道具

        #region 4.9 添加

        /// <summary>
        /// Budget (91) counts as bound money (see MoneyManger); 92 is skipped.
        /// </summary>
        Budget = 91,
        CompleteQuestAtOnceItem = 93, // 完成任务道具
        TenLotteryJiFen = 94,	// 10w赌博计分币
        SpanHorn = 95,  // 跨服喇叭
        DuelItem = 96,	//决斗卡 

        GuildRedBagItem = 97,

        PetPvPJiFen = 98, // 御灵大会积分
        ILuckyLottery = 99, // 大奖抽奖道具
		/// <summary>
		/// All five names here are 100, so the second equipment range contains only Claw. It is
		/// outside BeginTotalEquip..EndTotalEquip.
		/// </summary>
		NewAddBeginTotleEquip = 100,
		NewAddBeginWeapon = 100,
		Claw = 100,
		NewAddEndWeapon = 100,
		NewAddEndTotleEquip = 100,
		
		/// <summary>
		/// Pet equipment starts at 201, leaving 101 to 200 unused.
		/// </summary>
		PetEquipTouGuan = 201, 	// 头冠
		PetEquipHuJia = 202, 	// 护甲
		PetEquipWuQi = 203, 	// 武器
		PetEquipDiaoZhui = 204, // 吊坠
		PetEquipLingFu = 205, 	// 灵符
		PetEquipZhiBao = 206, 	// 至宝

        SoulStar = 207, // 星魂
        SoulStarChip = 208, // 星魂碎片：只作用在背包 111、112格子
        SoulStarGift = 209, // 星魂礼包：开启后获得随机星魂碎片

        SpanTeamScore = 210, // 组队竞技场积分道具

        LingbaoExp = 211, //灵宝书经验增益道具

        #endregion

        Other = 1023,
        /// <summary>
        /// UNDEFINED and NB_ITEM_TYPE are both 1024, one above Other (1023). Every defined type is
        /// therefore below NB_ITEM_TYPE.
        /// </summary>
        UNDEFINED = 1024,
        NB_ITEM_TYPE = 1024,
    }

	

	/// <summary>
	/// 关于scene的公共枚举内容
	/// </summary>
	public enum TLevel
	{
		Level1st,
		Level2nd,
		Level3rd,
		Unkown
	}

	public enum TLoginDlgType
	{
		ServerDlg = 0,
		QkLoginDlg = 1,
		LoginDlg = 2,
		LogonDlg = 3,
		Max = 4
	}

    public enum TLoginState
    {
        TLoginState_Normal = 0,
        TLoginState_Deleting = 1,
    }

	public enum TMLSMailStatus
	{
		ENormal = 1,
		EUnreadNormal = 2,
		EReadall = 3,
		EUnReasHasAcs = 4,
		EReadHasAcs = 5,
		EDeleting = 6,
		/// <summary>
		/// Statuses start at 1, so 0 is not a member. Unknown follows EDeleting and is 7.
		/// </summary>
		Unknown
	}

	public enum TMLSMailType
	{
		EPlayer = 1,
		ESystem = 2,
		/// <summary>
		/// Types start at 1. Unknown is 3.
		/// </summary>
		Unknown
	}
	
	public enum TMWPotential
	{
		Noraml,
		Elite,
		Legend
	}

	//魔武选择模式
	public enum TMWSelectMode
	{
		Active,
		View,
		SwollowSelect,
		AdvanceSelect,
		UpGradeSelect
	}
	
	public enum TMWSkillType
	{
		Main,
		Vice,
		/// <summary>
		/// TMWSkillCount (2) counts Main and Vice.
		/// </summary>
		TMWSkillCount
	}

    public enum TMagicWeaponState
    {
        CanSwallow,
        CannotAdvance,
        CanAdvance
    }

    public enum TMagicWeaponType
    {
        Attack,	//攻击
        Defence,	//防御
        Element,	//属性
        Assist,		//辅助
        /// <summary>
        /// Count (4) counts the four weapon kinds.
        /// </summary>
        Count
    }

    public enum TMatchStatus
    {
        enNormalStatus = 0, //普通状态
        enMatchingStatus = 1, //匹配状态
        enMatchingSpanStatus = 2, //跨服匹配状态
        enMatchNotDoing = 3, //该赛事暂未开启

        /// <summary>
        /// Unknown follows enMatchNotDoing and is 4.
        /// </summary>
        Unknown
    }

    public enum TMissionEventType
    {
        MissionDone,
        MissionFinish,
        MissionAccept
    }

    public enum TMissionState
    {
        CannotCommit = 0,
        CanCommit = 1,
        Commited = 2,
    }

    public enum TMonsterType
    {
        Herbivore,
        Predator,
        Unkonwn
    }

    public enum TMountFashionBuyType
    {
        None = 0,       //无效
        SevenDays = 1,  //7天
        ThirtyDays = 2, //30天
        Forever = 3     //永久
    }

    public enum TMoveToWorkType
    {
        Attack = 0, // 攻击
        PickMaterial = 1, // 采集
        Talk = 2, // 交谈 
        PickItem = 3, // 拾取
        Teleport = 4, // 瞬移(使用传送门)
        PickMaterialTemp = 5,
        AutoAttack = 6, // 战斗模式点杀怪
        AutoPickMaterial = 7, // 战斗模式点采集物
        AutoLook = 8, // 战斗模式点NPC
        UseItem = 9, // 任务模式对话NPC点击使用物品
        DownMountAndAttack = 10, // 坐骑攻击下坐骑
        UseTreasureMap = 11, // 使用藏宝图寻宝
        TeleportChangeLine = 12, // 瞬移换线
        Move2Boating = 13, // 进入划船
        Pos = 14, // 移动到指定位置
        SitBench = 15, // 向椅子移动
        MoveBamboo = 16, //向竹子移动
        Move2Interactive = 17,          //向交互物移动
        /// <summary>
        /// Undefine follows Move2Interactive and is 18.
        /// </summary>
        Undefine,

        // 以上必须和 ECS::move 中的定义一致 

    }

	public enum TMsgType
	{
		MsgString = 0,
		MsgID = 1,
	}
	public enum TOfficeLvl
	{
        Normal = 0,
        Elite = 1, //精英
        Capital = 2, //首都
        Boss = 3, //首领
    }
    enum TPetBookGroupState
    {
        TPBGroup_HasActivate,
        TPBGroup_CanActivate,
        TPBGroup_NotActovate,
        TPBGroup_Unknown
    }
    enum TPetBookPropertyType
    {
        TProperty_Slot,
        TProperty_Group,
        TProperty_Unknown
    }

    /// <summary>
    /// 异常解体原因，TPetDeactiveReason
    /// </summary>
    public enum TPetDeactiveReason
    {
        enPetDeactiveReason_None,   // 正常解体
        enPetDeactiveReason_LifeOver,   // 宠物寿命耗尽
    }
    
    /// <summary>
    /// 灵兽成长类型
    /// </summary>
    public enum TPetGrowType
    {
        e_PetGrow_Test,       //测试
        e_PetGrow_Save,       //保存
        e_PetGrow_Cancel      //取消
    }

	public enum TPetSkillType
	{
		MainSkill = 0,
		ViceSkill = 1,
		ThirdSkill = 2,
		ForthSkill = 3,
		/// <summary>
		/// SkillEnd and MainSkillFlushed are both 4. The four real slots are 0 to 3 and the
		/// flushed/replace states follow at 4 to 7.
		/// </summary>
		SkillEnd = 4,
		MainSkillFlushed = 4,
		ViceSkillFlushed = 5,
		ThirdSkillReplace = 6,
		ForthSkillReplace = 7
	}

	/// <summary>
	/// 药瓶激活位置
	/// </summary>
	public enum TPotionShorCutSlot
	{ShortCutHpSlot=6,	///<补血瓶快捷栏
        ShortCutMpSlot,	///<补蓝瓶快捷栏
        ShortCutHpMpSlot///<血蓝瓶快捷栏
	}


    public enum TPresentType
    {
        /// <summary>
        /// Values start at 12, and 18 and 19 are unused before PVPReward (20).
        /// </summary>
        ChargePresent = 12, // 充值获得
        NewbiewPresent = 13, // 新手获得
        InvitePresent = 14, // 邀请获得
        ActivePresent = 15, // 活动获得
        SysPresent = 16, // 系统获得
        UpdateClientPresent = 17, // 更新客户端条件获得

        PVPReward = 20, // 战场奖励
        TitleReward = 21, // 成就奖励
        CharmReward = 22, // 道场奖励
        CombatReward = 23, // 战力提升奖励
        LevelReward = 24, // 等级提升奖励
        LingQiReward = 25, // 灵气提升奖励
        ShiLianReward = 26, // 历练提升奖励
        KillReward = 27, // 击杀首领奖励 
		
		ChargeFirst = 28, // 首冲
		ChargePerDay = 29, // 天天首冲
		ChargeSum = 30, // 累计充值
		ChargeEach = 31, // 单笔充值
    }

	enum TPro_Func
	{
		TProFunc_None = 0,	   ///< 无效属性变换
		TProFunc_Add_Fix = 1,	///< 基础值加法
		TProFunc_Dec_Fix = 2,	   ///< 基础值减法
		TProFunc_Add_Per = 3,	   ///< 比率值加法
		TProFunc_Dec_Per = 4,	   ///< 比率值减法
	}

	public enum TProduceItemClass
	{
		Purple,  // 紫色
		Orange,  // 橙色
		Sheng,   // 橙色-圣
		Shen,    // 橙色-神
		UnKnown // 未知等级
	}

    public enum TQuestTime
    {
        enReadQuest = 0,    // 题目阅读时间
        enFirstAnswer = 1,    // 第一次答题时间
        enSecondAnswer = 2,    // 第二次答题时间
        enQuestResult = 3,    // 题目结果阅读时间
        enTimeCount = 4,    // 题目答题总时间
    }
    
    /// <summary>
    /// 复活类型; 对应net模块定义
    /// 与备注的 clnestate 的不同体现： if(RespawnFlag.nIsTip == 0) 给服务器发消息; UIStateMgr.Instance.SwitchToState(UIStateMgr.ESTATE_INSTANCEMODE, 进入副本; 
    /// else if(返回主城; else UIStateMgr.Instance.SwitchToState(UIStateMgr.ESTATE_INSTANCEMODE, 进入副本;
    /// </summary>
    public enum TRespawnType
    {
        PointRespawn,               // 原地复活	nRespawnHpMp / 1000	CON_Respawn_Here	0		无CD		
        PayRespawn,					// 付费复活		CON_Respawn_Pay	1000		无CD
        GiveUpDungeonRespawn,		// 放弃本关	读表	CON_RESPAWN_GIVEUP_INSTANCE	0	返回主城	无CD
        GMRespawn,					// 管理员复活	100	 			无CD
        StrengthenRespawn,			// 原地增强复活	nRespawnHpMp / 1000				无CD
        HelpClan,					// 求助总ID复活	读表	CON_Respawn_Clan_Help	0		无CD
        /// <summary>
        /// NB_RespawnType and UnKnown are both 6. The six respawn kinds take 0 to 5.
        /// </summary>
        NB_RespawnType,             // 最大缓存值
        UnKnown = 6,
    }

    /// <summary>
    /// 首次开启奖励状态
    /// </summary>
    public enum TRewardStatus
    {
        Empty,      //不知道什么状态
        HasReward,  //可以领取
        DrewReward, //已领取
        None        //不可领取
    }

    /// <summary>
    /// 财富类型
    /// </summary>
    public enum TRichesType
    {
        FriendPoint,    // 亲密度
        LingQi,         // 灵气（跟灵力有些关系）
        OfflineFriendPoint, // 离线亲密度
        /// <summary>
        /// TRichesCount (3) counts the riches kinds before it.
        /// </summary>
        TRichesCount,        // 个数
    }

    public enum TSHOPREFRESHTYPE
    {
        enShopRefresh_None,
        enShopRefresh_Time,
        enShopRefresh_Moment,
        enShopRefresh_Step,
    }
    /// <summary>
    /// 商店类型
    /// </summary>
    public enum TSHOPTYPE
    {
        /// <summary>
        /// ShopBegin and BlueDiamond are both 0. The implicit members continue from there, so
        /// NewShop is 8, the same value as ShopEnd. The normal shop range is therefore inclusive at
        /// both ends.
        /// </summary>
        ShopBegin = 0,   //商店开始
        BlueDiamond = 0, //蓝钻商城
        RedDiamond,      //红钻商城
        Vip,             //VIP商城
        TimeLimited,     //限时购商城
        Hornor,          //荣誉商城
        Immortal,        //仙盟高级商城
        NPC,             // NPC商店
        Hide,            // 隐藏商店
        NewShop,         // 新商店
        ShopEnd = 8,       //商店结束

        /// <summary>
        /// The mystery shops count up from 10: MysteryBangYuan is 10 and MysterySpan is 23.
        /// MysteryEnd leaves room up to 60 and must stay above the last entry.
        /// </summary>
        MysteryStart = 10, //黑市开始
        MysteryBangYuan = MysteryStart,//帮源黑市
        MysteryRongYu,   //荣誉黑市
        MysteryGongXun,  //功勋黑市
        MysteryGongXi,   //贡献黑市
        MysteryShengWang,//威望黑市
        MysteryHide,     //神秘黑市
        MysteryFasion,   //时装坊黑市
        MysteryGrocery,  //杂货铺黑市
        MysteryYaoPin,   //药品黑市
        MysteryBlack,    //符文仓库
        MysteryJiFen,    // 通天塔黑市
        MysteryPetJiFen, // 御兽排位黑市
        MysteryManor, // 庄园黑市
		MysterySpan,	// 跨服积分商店
        MysteryEnd = 60,   //黑市结束，修改时请保证allrowid_shop.csv和allrowid_shop_mystery.csv的index唯一

        /// <summary>
        /// Unknown (128) sits past both shop ranges.
        /// </summary>
        Unknown = 128,	//
    }

    public enum TSelectPetType
    {
        enFormation, enActive, enLearnSkill, enLingWuSkill, enAdvance, enUpgrade
        , enSwollowSelect, enResolve, enFoster, enRune, enMount, enSelectMount, enMountUpgrade, enMountUpgradeFood, enMountAdvanced
        , enPetBookSkill, enMedicine, enPetNullSkill,
        Unknown
    }

    public enum TServerCode
    {
        enSuccess = 1,
        enSys_NULL = 2,
        enErrorNoTip = 4,
        /// <summary>
        /// enTimeOut (20000) lies far from the small result codes and is separate from them. Values
        /// 3 and 5 are absent.
        /// </summary>
        enTimeOut = 20000, 
    }

	public enum TShortcutOpration
	{
		None = 0,
		Add = 1,
		Delete = 2,
		Move = 3,
		/// <summary>
		/// NbShortcut (4) counts None through Move.
		/// </summary>
		NbShortcut = 4,
	}

    /// <summary>
    /// 大中小 尺寸 用于连击数字字符的大小调整
    /// </summary>
    public enum TSizeType
    {
        TST_15,
        TST_20,
        TST_30,
    }



    public enum TSkillResultType
    {
        Unknown = 0,

        HPDmgFirstNormal = 1,
        HPDmgFirstBound = 2,
        HPDmgFirstBoundAndBreak = 3,
        HPDmgFirstBreak = 4,
        HPDmgSecondNormal = 5,
        HPDmgThirdNormal = 6,
        HPDmgFourthNormal = 7,
        HPHealFirstNormal = 8,
        HPHealSecondNormal = 9,
        HPHealThirdNormal = 10,
        HPHealFourthNormal = 11,
        MPDmgFirstNormal = 12,
        MPDmgFirstBound = 13,
        MPDmgFirstBoundAndBreak = 14,
        MPDmgFirstBreak = 15,
        MPDmgSecondNormal = 16,
        MPDmgThirdNormal = 17,
        MPDmgFourthNormal = 18,
        MPHealFirstNormal = 19,
        MPHealSecondNormal = 20,
        MPHealThirdNormal = 21,
        APDmgFirstNormal = 22,
        APDmgFirstBound = 23,
        APDmgFirstBoundAndBreak = 24,
        APDmgFirstBreak = 25,
        APDmgSecondNormal = 26,
        APDmgThirdNormal = 27,
        APDmgFourthNormal = 28,
        APHealFirstNormal = 29,
        APHealSecondNormal = 30,
        APHealThirdNormal = 31,
        AttackFaildMiss_Char = 32,
        AttackFaildMiss_Creature = 33,
        AttackFaildParry = 34,
        AttackFaildInv = 35,
        AttackFaildInvNoWord = 36,
        AttackFaildPhy = 37,
        AttackFaildMagic = 38,

        PosCoordinateX = 39,
        PosCoordinateY = 40,

        PosCoordinateX2 = 41,
        PosCoordinateY2 = 42,
    }

    
    public enum TSkillType
    {
        Offensive = 0,
        Curative,
        Respawn,
        FlushMagic,
        Neutral,
        Npc,
        MountPhrase,
        MountWeapon,
        Undefine,
    }

    /// <summary>
    /// 召唤BOSS类型
    /// </summary>
    enum TSummonBossType
    {
        TSummon_JI,
        TSummon_Hunag,
        /// <summary>
        /// TSummon_Count (2) counts the two summon kinds.
        /// </summary>
        TSummon_Count
    }

    enum TTBowlPurchaseState
    {
        TTBowl_NotPurchase,
        TTBowl_CanPurchase,
        TTBowl_HasPurchased,
        Unknown
    }

    enum TTBowlRewardState
    {
        TTBowl_NotReward,
        TTBowl_CanReward,
        TTBowl_HasRewarded,
        Unknown
    }

    /// <summary>
    /// 与此类型对照的是TLISTMISSION
    /// </summary>
    public enum TTabMission
    {
        enDefalult,
        enZhuxian,
        enZhixian,
        enDaily,
        enXianmeng,
        enShiMen,
        enBianjing,
        enActive,
        /// <summary>
        /// enUnknown is 1024, leaving the tab values below it free for growth.
        /// </summary>
        enUnknown = 1024,
    }

    /// <summary>
    /// 健壮性考虑使用的顶级类型
    /// </summary>
    public enum TTargetType
    {
        None,		// 	无类型
        Self,
        Target,
        MousePos,
        MouseDir,
        Undefine,
    }

    public enum TWebServerError
    {
        Unknow = 0,
        INVALID_IP = 1,        //错误的IP地址访问   
    }

    public enum TabType
    {
        Unkonw,
        Announcement,
        UpdateContent,
        Help,
        Vip
    }

    /// <summary>
    /// UI层的优先级，支持分级
    /// </summary>
    public enum UILayerLevel
    {
        /// <summary>
        /// Levels rise in steps of 5, leaving room between neighbours. MinsLevel (-2) sorts below
        /// MinLevel.
        /// </summary>
        MinsLevel = -2,
        MinLevel = 0,
        Level_0_5 = 5,
        Level_1 = 10,
        Level_2 = 15,
        Level_3 = 20,
        Level_4 = 25,
        Level_5 = 30,
        Level_6 = 35,
        Level_7 = 40,
        Level_8 = 45,
        Level_9 = 50,
        Level_10 = 55,
        Level_11 = 60,
        /// <summary>
        /// The three top levels, 65 to 75, are for popups and notification bars that must draw
        /// above every numbered level.
        /// </summary>
        MaxLevel = 65,       //Poppo 弹窗
        MaxLevel_1 = 70,     //上方顶部通知栏
        MaxLevel_2 = 75,     //盾击弹窗
    }

    /// <summary>
    /// Passes an index and a sheet id as unsigned 32-bit values.
    /// </summary>
    public delegate void Uint32Delegate(UInt32 index, UInt32 sheetId);
    public enum UseItemEventType
    {
        Unknown = 0,  //没有二次确定
        Common = 1,   //通用的客户端 物品使用二次确认
        UseItem = 2,  //使用物品，服务器发二次确认
        UseDesigner = 3,  //使用神符
        UseSecondSure = 4, //第二次确认
		UseItemEx = 5,  //神抚二次操作
    }

	public enum VitalzieInvSlot
	{
        /// <summary>
        /// The vitalize slots start at 100, above the low slot numbers used elsewhere.
        /// </summary>
        CurrentVitalizeItemSlot = 100,
        CurrentLuckyStoneSlot = 101,
	}
	
	/// <summary>
	/// Takes no arguments and returns nothing, for plain callbacks.
	/// </summary>
	public delegate void VoidDelegate();

    public enum WildType
    {
        Normal = 0,     //通常野外首领
        HighLevel = 1,  //高级野外首领
    }

    public enum Window
    {
        Character = 0,  // 角色
        Bag = 1,  // 背包
        Mission = 2,  // 任务
        DaZhao = 3,  // 大招
        Skill = 4,  // 技能
        BattlePet = 5,  // 灵兽
        Consign = 6,  // 寄售
        Friend = 7,  // 好友
        Help = 8,  // 帮助
        Mall = 9,  // 商城
        Dungeon = 10,  // 副本
        Achieve = 11, // 成就
        Arena = 12, // 竞技场
        Daily = 13, // 日常
        Activity = 14, // 活动
        Zhuling = 15, // 注灵
        Xilian = 16, // 洗炼
        JianDing = 17, // 鉴定
        FenJie = 18, // 分解
        HeCheng = 19, // 合成
        JiCheng = 20, // 传承

        /// <summary>
        /// SkillBegin and XpSkill are both 21, and SkillEnd and Skill4 are both 26. The skill range
        /// is 21 to 26 inclusive.
        /// </summary>
        SkillBegin = 21, // 技能第一项 // 已废弃，使用占位符
        XpSkill = 21, // 特消技能窗口
        Skill0 = 22, // 技能 0
        Skill1 = 23, // 技能 1
        Skill2 = 24, // 技能 2
        Skill3 = 25, // 技能 3
        Skill4 = 26, // 技能 4
        SkillEnd = 26, // 技能 4
        XianMeng = 27, // 仙盟
        TabRiChang = 28,//日常的2个tab
        TabCangBao = 29,
        TabDuoRen = 30, //任务下的tab 夺人
        Jewel = 31, // 宝石界面
        MagicWeapon = 32, // 魂武器界面
        TabChallenge = 33,//日常的排行榜过度界面
        TabWorldBoss = 34,//日常的世界boss过度界面
        Xiuxian = 35, // 闲置修炼
        TabFeature = 36,
        WelFare = 37, // 赛季奖励
        InitiactiveSkill = 38, // 主动技能
        PassiveSkill = 39, // 被动技能
        JueJi = 40, // 绝技
        DuanZao = 41, // 锻造
        TabWeekend = 42, //周末狂欢
        PetGift = 43, // 奇宠来袭
        Guaji = 44,
        Recharge = 45, // 充值商城
        TabDeputy = 46,
        QuestDaily = 47,
        QuestZhixian = 48,
        QuestActivity = 49,
        QuestCamp = 50,
        SkyTrail = 51, // 仙缘
        XianYuan = 52, // 仙缘界面
        ApplyBtn = 53, //申请加入仙盟特权
        DailyActivity = 54,//日常活动入口
        Mount = 55,//座驾

        RushMultShow = 56,  //扫荡倍数状态
        RushMultOpen = 57,  //开启扫荡倍数
        DungeonEliteBtn = 58,//副本按钮，保证按键红点显示用

        /// <summary>
        /// Shop1 to Shop6 take 59 to 64. 65 is skipped because Shop7 is set to 66, which puts
        /// Shop15 at 74.
        /// </summary>
        ShopBegin = 59,
        Shop1 = ShopBegin,  // 商店 1
        Shop2,  // 商店 2
        Shop3,  // 商店 3
        Shop4,  // 商店 4
        Shop5,  // 商店 5
        Shop6,  // 商店 6
        Shop7 = 66,  // 商店 7
        Shop8,  // 商店 8
        Shop9,  // 商店 9
        Shop10, // 商店 10
        Shop11, // 商店 11
        Shop12, // 商店 12
        Shop13, // 商店 13
        Shop14, // 商店 14
        Shop15, // 商店 15
        /// <summary>
        /// ShopEnd (100) is well past Shop15 (74). Values 75 to 99 are inside the shop range but
        /// have no member.
        /// </summary>
        ShopEnd = 100, // 商店 15

        MeleeBattle = 101,//

        LinkDungeon = 102,  //
        RankingList = 103, //多种排行榜
        NewServer = 104,//庆典

        Festival = 105,//节日活动

        MultiDungeon = 106,  //多人副本
        WildBoss = 107, // 野外Boss
        System = 108,  // 系统设置
        GrabGhost = 109, // 夺鬼
        GuildBoss = 110,
        WolrdBoss = 111,
        GuildWar = 112,
        GuildGold = 113,
        ShareWeChat = 114,
        DirectEntryDungeon = 115,//直接进行副本
        QuestShiMen = 116,
        IMBattle = 117, // 跨服生死决
        ShakeRedPack = 118, // 摇一摇
        Mail = 119, // 邮件
        QuestBianDaily = 120, // 边境日常
        QuestFestival = 121, // 节日
        Fashion = 122,	// 时装
        WorldLevel = 123,	// 世界等级
        MountRune = 124,  // 坐骑符石
        MountAttribute = 125, //坐骑属性
        TencentAct = 126,// 腾讯活动
        WareHouse = 127, // 符文仓库

		GemCutting = 128, // 宝石裁减

        MountTrain = 129, // 座驾淬炼
        Potential = 130, // 潜能

        GuardPet = 131, // 守护宠物
        KakaoCommunicate = 132, // kakao沟通通道
        Charge = 133, // 充值中心
        PetEquip = 134, // 灵兽装备
        Wardrobe = 135,    // 衣橱

        PetBattlePve = 136, // 灵兽台-pve
        CouplePvP = 137, // 情缘
        EquipAttach = 138, // 装备附灵

        WingTrain = 139, // 翅膀培养
        PetTrans = 140, // 炼金
        PetLegacy = 141, // 灵兽传承
        SpringActivity = 142, // 春节活动
        PetBattlePvP = 143, // 灵兽台-pvp
        MountStar = 144, // 座驾升星
        TenLottoy = 145, // 千人通天塔
        XinFa = 146,
        Meridian = 147,
        MagicPet = 148,
        // Menu ids OpenUIManager opens that have no window above (149 to 171).
        CTID_EQUIP = 149,
        CTID_UPGRADE_EQUIP = 150,
        CTID_MOSAIC_EQUIP = 151,
        CTID_ADVANCE_QUIP = 152,
        CTID_EQUIP_FIX = 153,
        CTID_GAINS_EQUIP_SUIT = 154,
        CTID_PROPERTY = 155,
        CTID_PHYSIQUE_SOULNUM = 156,
        CTID_CALL_PET = 157,
        CTID_FABAO = 158,
        CTID_YINGLING = 159,
        CTID_GUILD_CHALLENGE = 160,
        CTID_CANGQIONG_PK = 161,
        CTID_SERVICE_NOT_OPEN = 162,
        CTID_GUILD_JOIN_BIDDING = 163,
        CTID_EQUIP_ATTRIBUTE = 164,
        CTID_PHOTOGRAPH = 165,
        CTID_BATTLE_PUSH = 166,
        CTID_TOD_BOSS = 167,
        CTID_TOD_BOSS_TIPS = 168,
        CTID_RPGAME_PANEL = 169,
        CTID_PETCHANGE_PANEL = 170,
        CTID_PETSEPARATE_PANEL = 171,

        /// <summary>
        /// WindowCount follows CTID_PETSEPARATE_PANEL and is 172. MaxWindowCount (256) is a separate, larger
        /// bound and does not count members.
        /// </summary>
        WindowCount,
        MaxWindowCount = 256
    }
    
    public enum WingFXType
    {
        Undefine,   //No event set
        Static,     //静止
        CharDeath,  //人物死亡
        WingHide    //翅膀模型隐藏/开启
    }

    public enum XinFaType
    {
        eT_Undefine,
        eT_Attack,
        eT_Defence,
        eT_AddControl,
        eT_ReduceControl
    }

    /// <summary>
    /// CS状态位和mail状态位相同
    /// </summary>
    public enum enAwardState
    {
        enCannotAward,
        enCanAward,
        enAwarded
    }

    public enum enMailChangeType
    {
        enChInit = 0,
        enChAdd = 1,
        enChChange = 2,
        enChDelete = 3,
        /// <summary>
        /// enChUnknown (4) is one past the real change kinds.
        /// </summary>
        enChUnknown = 4,
    }


    enum enMailOpType
    {
        enOpRequireInit = 0,
        enOpRead = 1, // 通知服务器阅读邮件
        enOpDelete = 2,    // 通知服务器删除邮件
        enOpGetAttachMent = 3,    // 通知服务器领取邮件
        /// <summary>
        /// enOpUnknown (4) is one past the real operations.
        /// </summary>
        enOpUnknown = 4,
    }

    /// <summary>
    /// CS状态位和award状态位一致
    /// </summary>
    public enum enMailStatus
    {
        enUnRead, //未读
        enRead, //已读
        enAttached //有附件
    }
    public enum enParamType
    {
        enKey = 1,
        enValue = 2,
        enItem = 3,
        enPet = 4,
        enServer = 5,
    }

    public enum enQuestOpSubType
    {
        Unknown,
        FinishMission,//完成
        AcceptMission,//接受
        GiveupMission,//放弃
        RewardMission, //奖励
    }

    public enum enQuestOpType
    {
        enInit = 0,        // 初始化
        enAdd = 1,        // 增加
        enRemove = 2,        // 移除
        enChange = 3,        // 任务状态改变
    }

    /// <summary>
    /// CS状态位和任务状态位一致
    /// </summary>
    public enum enQuestState
    {
        enCannotAcc, /*不可接受*/
        enCanAcc, /*可接受*/
        enCannotCommit, /*已接受，不可提交*/
        enCanCommit, /*已接受，可提交*/
    }
    /// <summary>
    /// 新增任务枚举标记需要保证P/vs和此一致
    /// </summary>
    public enum enQuestType
    {
        MISSION_TYPE_ZHENGZHUAN = 0,	///< 整传
        MISSION_TYPE_ZHIXIAN = 1,	///< 直线
        MISSION_TYPE_JUQING = 2,	///< 剧情
        MISSION_TYPE_JUNTUAN = 3,	///< 军团
        MISSION_TYPE_DAILY = 4,	///< 日常
        MISSION_TYPE_HUODONG = 5,	///< 活动
        MISSION_TYPE_VIP = 6,	///< 特权任务
        MISSION_TYPE_GROUP = 7,	///< 组队任务
        MISSION_TYPE_RAND = 8,
        MISSION_TYPE_SHIMEN = 9,	///< 师门
        MISSION_TYPE_ACHIEVE = 10, ///<成就任务
        MISSION_TYPE_LOGIN = 11, ///<登录任务
        MISSION_TYPE_GROWUP = 12, ///<成长任务
        MISSION_TYPE_SERVER_OPEN = 13, ////<开服活动
        MISSION_TYPE_PVP_RANK = 14, ///<竞技场
        MISSION_TYPE_BATTLE_RANK = 15, ///<战场
        MISSION_TYPE_GUILD_BUILDING = 16, ///<军团建设
        MISSION_TYPE_GUILD_DAILY = 17, ///<军团日常
        MISSION_TYPE_HIDE = 18,
        MISSION_TYPE_BIANJING = 19,         //边境任务
        MISSION_TYPE_DAILY_TRACE = 20,         //活跃度日常任??
        /// <summary>
        /// MISSION_TYPE_UNKNOWN (21) is one past the last real quest type.
        /// </summary>
        MISSION_TYPE_UNKNOWN = 21,
    }

    /// <summary>
    /// CS状态位和awardState状态位相同
    /// </summary>
    public enum livenessState
    {
        /// <summary>
        /// CannotAcc is -1, so code storing this in an unsigned field cannot hold it. The other two
        /// match TMissionState's first two values.
        /// </summary>
        CannotAcc = -1,
        CannotCommit = 0,
        CanCommit = 1
    }

}
