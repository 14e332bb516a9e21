using UnityEngine;

namespace Common
{
    public enum ESkillClass
    {
        White = 0,
        Green,
        Blue,
        Purple,
        Orange,		
    }
	internal enum EQuestEventType 
	{
		EDungeon                        = 0,                   //副本
		EKillMonster                    = 1,                   //打怪
		EVitalize                       = 2,                   //激活图样
		EEnchant                        = 3,                   //附魔
		ELevel                          = 4,                   //升级
		EUseItem                        = 5,                   //使用物品
		EEvaluate                       = 6,                   //鉴定
		ECollectItem                    = 7,                   //收集打包
		EClientEvent                    = 8,                   //玩家手动控制执行的任务事件
		EEquip                          = 9,                   //装备
		ECollect                        = 10,                  //采集
		EFindNpc                        = 11,                  //找NPC
		ERecovery                       = 12,                  //回收
		Disassemble                     = 13,                  //拆解
		HeCheng                         = 14,                  //合成
		DailyCommit                     = 15,                  //日常活动打卡
		Huodong                         = 16,                  //任务日常活动
		XiangQain                       = 17,                  //镶嵌
		JiCheng                         = 18,                  //继承
		CompletNormalDungeon            = 19,                  //完成普通副本
		ClearEliteDungeon               = 20,                  //扫荡副本
		KillMonster                     = 21,                  //杀怪
		Athletics                       = 22,                  //武斗大会
		WorldBoss                       = 23,                  //世界boss
		MutliPVE                        = 24,                  //多人挑战
		IUBattle                        = 25,                  //帮派战
		KillPlayer                      = 26,                  //PK
		BaiGui                          = 27,                  //百鬼夜行
		LianXuDengLu			        = 28,				   //连续登陆
		Recharge				        = 29,				   //充值
		ServerOpenDay			        = 30,				   //开服第几天或者活动开始后第几天
		Flowers				            = 31,				   //鲜花轻点
		IUTalk				            = 32,				   //帮派聊天
		IUDonnate			            = 33,				   //捐献
		ServerOpenPvPRank		        = 34,				   //开服PvP排行榜
		ServerOpenBattleRank	        = 35,				   //开服战力排行榜
		Wealth					        = 36,				   //发财任务
		IUMeet					        = 37,				   //集合动员
		Sweep					        = 38,				   //扫荡
		IUPray					        = 39,				   //祈福
		VipLevelUp				        = 40,				   //VIP升级
		IUSkill					        = 41,				   //帮派技能升级
		XianYun					        = 42,				   //仙缘奇谈玩法
		MagicWeaponTrain		        = 43,				   //法宝培养
		ApplyLottery			        = 44,				   //申请抽奖码
		BattleField				        = 45,				   //战场
		MagicWeaponResolve		        = 46,				   //法宝分解
		MagicWeaponCall			        = 47,				   //法宝召唤
		MagicWeaponAdvance		        = 48,				   //法宝进阶
		IUBoss					        = 49,				   //神兽鏖战
		LuanWu					        = 50,				   //乱物事件
		XiuXian					        = 51,				   //修仙考验
		BattleScore				        = 52,				   //战场积分
		TurnOverCard			        = 53,				   //侠肝义胆
		LingqiCollect			        = 54,				   //灵气收集
		XianYuannMiJing			        = 55,				   //仙缘秘境
		VitlizeToN				        = 56,				   //激活图鉴到第n个
		VIPCard					        = 57,				   //vip卡
		BindPhone				        = 58,				   //绑定手机
		Question				        = 59,				   //答题
		CollectAction			        = 60,				   //采集事件
		CollectGet				        = 61,				   //采集获得
		ShiLian					        = 62,				   //仙途试炼
		DailyLogin				        = 63,				   //每日登录
		ShareWeChat				        = 64,				   //分享到微信
		GoldenBag				        = 65,				   //金葫芦
		ThreeLoop				        = 66,				   //三界宝图
		WildBoss				        = 67,				   //野外boss
		BorderBoss				        = 68,				   //边境boss
		KillOCampPlayer			        = 69,				   //击杀敌对阵营
		KillPlayerByTeam		        = 70,				   //队伍击杀玩家
		Flowers99				        = 71,				   //双倍99鲜花轻点
		Flowers999				        = 72,				   //双倍999鲜花连点
		PraiseGame				        = 73,				   //评价有礼
		JoinGuild				        = 74,				   //加入帮派
		AllActLiveness			        = 75,				   //总活跃度
		KillOCampPlayerLocal	        = 76,				   //击杀敌对阵营[被点击人本地queston] 
		MountEvolveCount                = 77,              //伙伴进化事件次数	
		MonutSwallowCount               = 78,              //伙伴吞噬次数
		MonutLotteryCount               = 79,              //伙伴抽奖次数
		MonutRuneSwallowCount           = 80,              //伙伴灵髓吞噬次数
		GatherEnergy                    = 81,              //消耗自己的精力值获得双倍精力
		GiveEnergy                      = 82,              //赠送精力值	
		Wedding                         = 83,              //参与婚礼	
		PlayerDied                      = 84,              //被玩家杀死	
		QuestionChampion                = 85,              //年度冠军	
		ERecoveryEquip                  = 86,              //回收装备	
		Flowers1                        = 87,              //鲜花轻点
		ERecoveryDesigner               = 88,              //回收设计图
		KoKaoGiveEnergy                 = 89,              //赠送侠客岛精力值
		KoKaoAddFriend                  = 90,              //加为侠岛好友
		ECheckSuit                      = 91,              //检视套装
		ECheckStrengthenEquip           = 92,              //检视锻造装备
		ESeniorStrengthen               = 93,              //进行高级强化
		ECharmChange                    = 94,              //魅力变化
		ELikeDegree                     = 95,              //好感度变化
		GetFashon                       = 96,              //获得时装
		DyeingFashon                    = 97,              //染色时装
		AdvanceFashon                   = 98,              //进阶时装
		StudyPetSkill                   = 99,              //伙伴技能学习
		PetSkill                        = 100,             //伙伴技能激活
		GetPet                          = 101,             //发现伙伴
		Marry                           = 102,             //结婚
		EEventType_QuestionPhoto        = 103,             //拍照答题
		EEventType_Tanbao               = 104,             //探宝
		EEventType_FuCao                = 105,             //拂草
		EEventType_Escort               = 106,             //押镖
		
		/// <summary>
		/// Takes the value after EEventType_Escort, so it is 107 and equals the number of defined events. A new
		/// event must go above it with the next number, or the count goes stale.
		/// </summary>
		EEventTypeCount                 ,

        /// <summary>
        /// Shares the value 107 with EEventTypeCount. A switch on this enum cannot have a case for
        /// both.
        /// </summary>
        EUnknown                        = EEventTypeCount,
	}
	
	public enum EQuestFinishState
	{
		NotFinished,
		Finished,
		Failed,
	}

	/// <summary>
	/// PreReqDoneNotCommit (4) is the highest state.
	/// </summary>
	public enum EQuestState
	{
		PreReqSuccess			= 0,	//前置条件成功
		PreReqFailAlreadyDone	= 1,	//已经做过
		PreReqFail				= 2,	//前置条件不成功，不能接任务
		PreReqFailRunning		= 3,	//任务正在执行中，不能再接
		PreReqDoneNotCommit		= 4,	//任务已经做完了，但是没有提交。注：需求中说这种情况不让接，但实际上可以接
	}
	public enum EQuestSubEventType
	{
		UnKonw = 0,//未知
		enLove,//情缘
	}
	public enum EQuestTalkType
	{
		BeforePick = 0, //显示在接受文本里
		AfterPick,      //显示在执行文本里
		BeforeCommit,   //显示在交付文本里
		/// <summary>
		/// TalkTypeNum is 3, the count of talk types above it, so it can size a per-type array.
		/// </summary>
		TalkTypeNum,
	}
	public enum EQuestListState
	{
		AcceptedQuests = 0,		// 已接受
		TempQuests = 1,			// 就是从holder取出来的，是有上限的。上限内会从去holder里选择一些放进来
		UnacceptedQuests = 2,		// 剩余的任务，满足前置条件的
		/// <summary>
		/// Invalid is 3, the first value after the three real list states.
		/// </summary>
		Invalid = 3,				// 无效
	}
	public enum EWrapMode
	{
		Default = 0,
		Once = 1,
		/// <summary>
		/// Once and Clamp are both 1 and so are the same value. A switch cannot list both, and
		/// converting 1 to text may give either name.
		/// </summary>
		Clamp = 1,
		Loop = 2,
		PingPong = 4,
		ClampForever = 8,
	}

	public enum EchType
	{
		enEchInfo = 0,
		enEnchant = 1,
		enReplace = 2,
		UnKnown = 3
	}
	public enum EvaluateSlot
	{
		/// <summary>
		/// These numbers match those of EnchantInvSlot, so a plain integer slot cannot tell the two
		/// apart.
		/// </summary>
		CurrentEvaluateItem = 100,
		CurrentEvaluateStone = 101,
	}
	public enum EnchantInvSlot
	{
		CurrentEnchantItemSlot = 100,         
		CurrentStoneSlot = 101,
	}
	public enum EShopTypeGroup
	{
		//枚举值需要与shop.bin对应，不要随意改动.
		e_Other = 0,	//其他
		e_Contribute,	//贡献
		e_Fashion,		//时装
		e_Grocery,		//杂货
		e_Medicine,		//药品
		e_Black,		//黑市
		e_Hide,			//隐藏
		e_Integral,     //积分
		e_PetIntegral,	//伙伴
		e_Manor,		//帮派
		/// <summary>
		/// e_SpanBattle is 10. New groups go at the end so that earlier numbers keep matching
		/// shop.bin.
		/// </summary>
		e_SpanBattle,   //跨服积分
	}

	/// <summary>
	/// 由UI使用的转职三趴阵营的ID
	/// </summary>
	public enum ESSCampType
	{
		unknown = 0,
		ZongHeng,	//	纵横派
		XiaoYao,	//	逍遥派
		TianMing,	//	天命派
		BianJing,	//	彼境派
		/// <summary>
		/// NB_CAMP_TYPE is 5, one past BianJing (4).
		/// </summary>
		NB_CAMP_TYPE,
		/// <summary>
		/// eSCT_Error is no camp (unknown); eSCT_End and SSCT_MAX are the count NB_CAMP_TYPE.
		/// </summary>
		eSCT_Error = unknown,
		eSCT_End = NB_CAMP_TYPE,
		SSCT_MAX = NB_CAMP_TYPE,
		/// <summary>
		/// The first and the third of the three camps of the camp battle (ZongHeng, TianMing).
		/// </summary>
		Camp_One = ZongHeng,
		Camp_Three = TianMing,
		
		/// <summary>
		/// The min/max range runs from ZongHeng (1) to TianMing (3). BianJing (4) falls outside it.
		/// </summary>
		enMinCampID		= ZongHeng,
		enMaxCampID		= TianMing,
	}
	/// <summary>
	/// 由UI使用的（7种真正职业）职业ID
	/// </summary>
	public enum ERole
	{
		unknown,
		TianMen,		// 玩家职业 天门
		BaiCao,			// 玩家职业 百草
		MiaoYin,		// 玩家职业 妙音
		LingYun,		// 玩家职业 凌云
		DianCang,		// 玩家职业 点苍
		QiXia,			// 玩家职业 栖霞
		/// <summary>
		/// NB_ROLES is 7: unknown plus six roles. It can size an array indexed by ERole, with slot
		/// 0 left for unknown.
		/// </summary>
		NB_ROLES,
		/// <summary>
		/// Other names of the count NB_ROLES (7), used as the first value that is no role.
		/// </summary>
		MAX_NB = NB_ROLES,
		Count = NB_ROLES,
	}
	
	/// <summary>
	/// 性别
	/// </summary>
	public enum ESex
	{
		/// <summary>
		/// Male is 0 here but 1 in EratingSex. Convert between the two by name, not by cast.
		/// </summary>
		Male = 0,
		Female,
		NoSex,
		/// <summary>
		/// ST_NB (2) counts the two real sexes (it equals NoSex); ST_MAX (3) marks "no sex
		/// chosen yet".
		/// </summary>
		ST_NB = NoSex,
		ST_MAX = 3,
	}
	public enum EShadowType
	{
		eNone = 0,
		eProjectionShadow = 1,  //使用PROJECTOR
		eRealShadow = 2,        //使用SHADOWCASTER
		eSelectProjection = 3,  //根据是否oOnlyMotion
	}

    public enum ETitleType							// 称号分类
    {
        GrowUp = 0,									//成长	 // <------ 和配置文件eTileType（tip_title.bin)顺序一致
        Achievement,								//成就	 // <------ 和配置文件eTileType（tip_title.bin)顺序一致
		Honour,										//荣耀  // <------ 和配置文件eTileType（tip_title.bin)顺序一致
		Others,										//其他	 // <------ 和配置文件eTileType（tip_title.bin)顺序一致		
        /// <summary>
        /// NBTitleType is 4, the number of title categories.
        /// </summary>
        NBTitleType
    };

    public enum EWeekDay                           // 星期几
    {
        /// <summary>
        /// Monday is 1 through Sunday 7. In System.DayOfWeek, Monday through Saturday share these
        /// numbers but Sunday is 0, so a direct cast turns Sunday into None.
        /// </summary>
        None = 0,
        eMonday,
        eTuesday,
        eWednesday,
        eThursday,
        eFriday,
        eSaturday,
        eSunday
    }


    public enum ETitleTimeType
    {
        Forever,								//获得马上获得一直有，配置参数是空的
        TimePoint,								//指定时间内有效，配置参数是起始时间UTC值
        TimeDuration,							//持续多少时间内有效，配置参数是持续的时间长度，具体看称号
        TimeInterval,							//每个星期几的哪些小时有效，参数读取的是TimeInfo
    };

	public enum EratingSex
	{
		/// <summary>
		/// 0 means unknown here, while in ESex it means Male. Male is 1 and Female 2, one above
		/// ESex.
		/// </summary>
		Unknown = 0,
		Male = 1,
		Female = 2,
	}
	public enum FriendListType
	{
		Unknow = 0,
		Friend = 1,
		Approve = 2,
		Blacklist = 3,
	}
	public enum FriendChatOpenType
	{
		Unknow = 0,
		FriendBtnClick = 1,
		PrivateBtnClick = 2,
	}	
	public enum EnrollType
	{
		TeamEnroll = 0,       
		NearByTeam = 1,
		/// <summary>
		/// Count is 2, the number of enroll types.
		/// </summary>
		Count = 2,
	}
	public enum EWipeType
	{
		/// <summary>
		/// Numbering starts at 1. default(EWipeType) is 0, which has no name.
		/// </summary>
		e_SingleTimes = 1,  //单次扫荡
		e_MuiltpTimes = 2,  //多次扫荡
	}

	public enum GambleCostType
	{
		RedDiamond = 0, //钻石
		BlueDiamon = 1, //点劵
		Point = 2,      //积分
		/// <summary>
		/// UnKnown (3) follows the three real cost types.
		/// </summary>
		UnKnown = 3,
	}

	public enum EmScreenEffect
	{
		None = 0,
		Death = 1,
	}

	// Wardrobe
	public enum EWardrobeOpType
	{
		EUnKonw = 0,
		EGetOut = 1,
		EPutDown = 2,
		EApply = 3,
	}
}
