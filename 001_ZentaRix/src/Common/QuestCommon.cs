/*
 * Gathers the shared enumerations, constants and delegates of the Common namespace. They cover
 * friends, achievements, character and battle properties, animation states, activities, config
 * table ids, pets, cutscenes, mail and many UI choices. Only AchieveState carries protobuf-net
 * attributes, so it alone is marked for ProtoBuf serialization. Many enums end with a count or
 * unknown member equal to the number of members before it, ready to size arrays. Others alias that
 * count or leave gaps, so the last value is not always the number of names. Two delegates give
 * callback shapes for a bool and a byte index.
 */
using ProtoBuf;

namespace Common
{
	/// <summary>
	/// Declared without an access modifier, so it is internal to its assembly; Unknow (0) is what
	/// an unset field holds.
	/// </summary>
	enum AddDelFriendState
	{
		Unknow = 0,
		Add = 1,
		Delete = 2,
	};

	public enum EDialogeType
	{
		eDT_Left = 0,
		eDT_Right = 1,
	}
	public enum FriendType
	{
		eFrTUnknow	=0,
		eFrTZM	=1,
		eFrTMaster	=2,
		eFrTProfes	=3,

		eFrTFriend	=4,
		eFrTLove	=5,
		eFrTMarry	=6,
		eFrTBlack	=7,
		/// <summary>
		/// eFrT_MaxCount (8) is one past eFrTBlack (7), the count of kinds 0 to 7, fit for sizing
		/// an array indexed by kind.
		/// </summary>
		eFrT_MaxCount = 8,
	}
	/// <summary>
	/// ProtoContract and ProtoEnum let protobuf-net write these members as their numbers 0, 1 and
	/// 2, so changing a value changes what is serialized.
	/// </summary>
	[ProtoContract]
	public enum AchieveState
	{
        [ProtoEnum]
		UnderWay = 0,
        [ProtoEnum]
		Achieved = 1,
        [ProtoEnum]
		Done = 2
	}
	public enum FriendDeleteReason
	{
		FDR_Standard =0,
		FDR_Malfunction=1,
		FDR_Overdue=2,
		FDR_FriendMe = 3,
		
		/// <summary>
		/// FDR_Max equals FDR_FriendMe (3): it names the highest reason rather than a count, so a
		/// range check has to use &lt;= FDR_Max.
		/// </summary>
		FDR_Max =3,
	}
	public class	ConstDefine
	{
		/// <summary>
		/// A const, so its value is copied into each using assembly at compile time; changing it
		/// needs those assemblies rebuilt.
		/// </summary>
		public	const	int		nMaxFriendSize = 60;
	}
    public class DistanceDefine
    {
        public const int AUTOFOLLOW_TO_LEADER_DISTANCE1 = 700000;  //5米
    }
    public enum CharacterPropertyType //
    {
        Characteristic = 0,	        //角色属性
        Score,	                    //评分
        BattleProperty,	            //战斗属性
        SpecialProperty, //特殊加成属性
        NB_CharacterPropertyType,
        /// <summary>
        /// None shares 4 with NB_CharacterPropertyType, the count of the four property kinds 0 to
        /// 3.
        /// </summary>
        None = NB_CharacterPropertyType,
    }

    public enum CharacteristicsType//角色属性
    {
        //五项基础资质一定要从0开始 不可修改
        CCons = 0,     //体魄
        CEne,       //灵力//
        CStr,       //悟性//
        CIntl,      //根骨//
        CDex,       //身法//
        /// <summary>
        /// NB_Characteristic is 5, the count of the five aptitudes; AttributeType lists the same
        /// five in the same order with the same values 0 to 4.
        /// </summary>
        NB_Characteristic
    };

    public enum BuyType
    {
        Unknown = 0,
        Buy,
        Gift
    };

	public enum BattlePropertyType		//战斗属性类型
	{
		PhyMax = 0,
		MagMax,
		PhyMin,
		MagMin,
		PhyDef,
		MagDef,
		PhyDog,
		MagDog,
		PhyAcr,
		MagAcr,
		PhyBud,
		MagBud,
		Break,
		Parry,
		Lks,
		BatPropClinetCount,
		/// <summary>
		/// BatPropClinetCount is 15, the number of members from PhyMax (0) to Lks (14); HealInc
		/// reuses 15, so the members from HealInc on continue after it.
		/// </summary>
		HealInc = BatPropClinetCount,  //客户端是15个
		DamInc,
        SpPad1,
        SpPad2,
        SpPad3,
        UnKnow,
		/// <summary>
		/// Counting on, DamInc is 16, SpPad1 to SpPad3 are 17 to 19 and UnKnow is 20, so
		/// NB_BattleProperty equals 20: the 15 client properties, HealInc, DamInc and the three
		/// pads.
		/// </summary>
		NB_BattleProperty = UnKnow
	};
    public enum AwardViewType
    {
        LoginMission = 0,
        Achievement,
        GrowUpMission,
        Gift,
        OfflineGift,
        Recharge,
        MonthCard,
        /// <summary>
        /// UnKnown is 7, one past the seven view kinds.
        /// </summary>
        UnKnown,
    }
    /// <summary>
    /// 战斗类型
    /// </summary>
    public enum BattleType
    {
        /// <summary>
        /// Values follow the comments: 0 to 4.
        /// </summary>
        BanBattle = 0,	    //0  禁止战斗
        ScopeBattle,		//1  只能范围内战斗
        EntireMapBattle,	//2  整个地图战斗
        Unknown,			//3  未知
		BT_DungeonPvP,		//4  副本PvP (activity join parameter)
    }
    public enum EBattleShowType
    {
        SuggestBattle,  //推荐战力
        RequireBattle,  //需求战力
        Unkown
    }
    public enum AutoBattleType
    {
        Never = 0,		    //0 永远不会使用 
        CDTime = 1,		    //1 cd时间
        HPScale = 2,		//2 HP比例
        MPScale = 3,		//3 MP比例
        AttackDistance = 4, //4 攻击距离
        /// <summary>
        /// Normal is 0x3FF, 1023 in decimal, far above the other members, which run 0 to 4.
        /// </summary>
        Normal = 0x3FF		//5 常规战斗
    }


    public enum AudioStickModeType
    {
        UserEntity = 0,
        UserAudioMounter = 1,
    }

		//动作配置， 对应buildingAnimation表，目前就2行。
		public enum EAnimationState
		{
			/// <summary>
			/// eAS_Null (-1) lies below every real state; eAS_MaxAnimationCount (8) counts states 0
			/// to 7, so indexing an array of that size with eAS_Null would throw.
			/// </summary>
			eAS_Null=-1,

			eAS_Idle =0,
			eAS_Movement =1,
			eAS_Jump =2,
			eAS_Attack =3,
			eAS_GetHit =4,
			eAs_Dead =5,
			eAs_RideIdle =6,
			eAs_RideRun=7,
			eAS_MaxAnimationCount = 8,
		}

		/** @brief 动画播放模式: 1 Normal N play; 2 Couple N*M play, M in [1,CoupleMAX].	*/
		public enum EAnimRandType
		{
			Rand = 0,	// random play
			Order = 1,  // loop play.
		}

		/** @brief 动画组切换的相应方式.	*/
		public enum EAnimEndTransform
		{
			TRANSF_NULL = 0,		// none.
			TRANSF_NEXTSTATE = 1,
			TRANSF_LASTSTATE = 2,
		}

    /// <summary>
    /// 交叉淡入淡出和骨骼动画混合动画
    /// </summary>
    public enum EAnimCrossFadeType
    {
        /// <summary>
        /// Default is 2, not 0, so an unset field or default(EAnimCrossFadeType) reads as False
        /// rather than Default.
        /// </summary>
        Default = 2,
        True = 1,
        False = 0
    }

		public	enum EActivityType
		{
			KunLunJing	 =	0,	   //	昆仑镜	副本
			PVE			 =	1,	   //	玩家PVE
			Challenge	 =	2,	   //	挑战
			Multi		 =	3,	   //	玩家间战斗
			IMBattle	 =	4,	   //	镜花水月
			Guide		 =	5,	   //	新手
			Meet         =  6,      //  集合
            UnionBoss    =  7,      //  门派boss
            MultiTeam    =  8,      //  组队战
            ImmortalMission = 9,    //  仙域奇缘
            SinglePve    = 10,      //  单人副本
            Battlefield = 11,       //  战场

			SummonBoss = 12,       //  领土争夺 召唤boss

			SpIMBattle = 13,		//  罗千湖团队战场

            multiLine = 14,       // 组队多线

            DailyQuestion = 15,     // 每日问答 二合一

            WisdomQuestion = 16,    // 仙心妙算 二合一

            ldz = 17,   // 龙帝池

			/// <summary>
			/// Unknown takes 18, one past ldz (17).
			/// </summary>
			Unknown						//  未知
	};

    public enum ConfigType
    {
        Unknown = 0,
        database,
        msg
    }
    /// <summary>
    /// Internal to its assembly like AddDelFriendState; TDReward_Unknown is 3.
    /// </summary>
    enum DailyRewardType
    {
        TDReward_Normal = 0,
        TDReward_NotEnough,
        TDReward_Received,
        TDReward_Unknown,
    }

    public enum GroundState
    {
        /// <summary>
        /// Height is 0, so an unset field reads as Height.
        /// </summary>
        Height,
        Low
    }

    public enum RespawnType
    {
        RT_None,
        RT_Area,
        RT_TownNum,
        RT_Origenal,
    }

    public enum EOpen
    {
        Close = 0,
        Open = 1,
    }

		public enum EUnVisibleEntityGrade
		{
			NORMAL= 0x0000,
			HALF_INVISIBLE = 0x0001,
			FULL_INVISIBLE = 0x0002,
		}

	/// <summary>
	/// entity类型
	/// </summary>
	public enum EntityInfoType
	{
		eER = 0,            // 环
		eComplex = 1,       // 多边形
		eBox = 2,           // 方框
		eCylinder = 3,      // 圆柱
		eComposite = 4      // 环
	}


	public	enum	ECallResult
	{
		Success		=0,	//	成功调出
		FailTimes	=1,	//	没有调出次数了
		FailCD		=2,	//	CD时间未到
		FailOther	=3,	//	其他原因
		Unknown		=4,	//	未知
	}

	public	enum	PetFormationType
	{
		PFT_PvE = 0,		//	PVE组队
		PFT_PvP	 = 1,		//	PVP组队
				  
		/// <summary>
		/// PFT_MaxCount (2) counts PFT_PvE and PFT_PvP.
		/// </summary>
		PFT_MaxCount = 2,
    };    

	public	enum EAutoBuyMedicineType
	{
		None = 0,	  // 不自动购买
		UseMoney		 = 1,	  // 自动使用金钱进行弥补
		UseMoneyAndBoundYB = 2,	  // 自动使用金钱和绑定的元宝进行弥补
		UseMoneyAndBoundYBAndYB = 3,	  // 自动使用金钱和绑定的元宝和非绑元宝进行弥补
		/// <summary>
		/// Each step from None to UseMoneyAndBoundYBAndYB adds one more payment source, and TypeCnt
		/// (4) counts the four options.
		/// </summary>
		TypeCnt = 4,
	};

	// Common.PetState is also declared in Client_Constant.cs with other members; no code uses
	// either, so this copy carries its own name.
	public	enum	PetSlotState
	{
		eState_Rest	       =0, //	休息状态，在宠物栏内
		eState_Active      =1,	//	出战状态，在队伍中
		eSate_Max	       =2,	//	最大枚举
	}

    public	enum	EPetNatureType
    {
        ePNT_ChengNian	=0,	//	成年
        ePNT_BaoBao		=1,	//	宝宝
        ePNT_BianYi		=2,	//	变异
        ePNT_ShenShou	=3,	//	神兽
    }


	#region
	public enum EChangeType
	{
		/// <summary>
		/// AddNewEntity is 0x0080 (128) and the members after it count up from 129 to 132.
		/// </summary>
		AddNewEntity = 0x0080,
		RemoveOldEntity,
		ConnectionReady,
		LagDetected,
		ProbeReceived,
	}

#endregion

#region
	public enum ECutsceneType
	{
		eCT_Common = 0,
		eCT_Task,
		eCT_Map,
		eCT_Dungeon,
		eCT_Adventure
	}

	public enum ECutsceneStatus
	{
		eCS_None = 0,				    // 正常
		eCS_Waiting,                    // 队列中
		eCS_Loading,				    // 播放时加载
		eCS_LoadDependAsset,		    // 加载依赖资源中
		eCS_Playing,                    // 播放中
		eCS_Pause                       // 暂停
	}

    public enum ECameraViewType
    {
        eCVT_Classics,
        eCVT_New,
        /// <summary>
        /// eCVT_Count is 2, the number of camera views.
        /// </summary>
        eCVT_Count
    }

		#endregion 

		#region
		//系统配置ID，导表用
		public enum EConfigID
		{
			eCClientConfig	=0, //客户端配置
			eCDatabase		=1,	//资料数据库
			eCMsgBin		=2,	//消息服务端返回
			eCUISymbol		=3,	//UI相关标识
			eCRadarIcon		=4,	//雷达图标
			eCGMCommand		=5,	//GM指令
			eCHeadInfo		=6,	//头显显示信息
			eCStyleConfig	=7,	//显隐样式
			eCMessageCode	=8,	//服务端消息错误代码message_code
			eCNpcFun		=9,	//npc功能表
			eCHideItem		=10,	//隐藏NPC
			eCPanelConfig	=11,	//面板配置
			eCGameUILayer   =12,    //面板配置
			eCGroupSkill	=13,	//组队技能表
			eCGroupUpdate	=14,	//组队升级表
			eCGroupLottery	=15,	//组队福利
			eCGroupLottery_BestReward	=16,	//组队福利最佳福利
			eCSerGroupInfo	=17,	//组队属性表
			eCXiuXian       =18,	//修仙
			eCSceneUI       =19,	//场景UI类
			eCNpcFunction   =20,    //NPC功能
			eCBattleScoreUp =21,    //战力提升
			eCUseBagItem    =22,    //使用背包物品
			eCMask     =23,          //遮罩表
			eCPushMsg  =24,	//消息推送
			eCUserComment =25,      //评价邀请表
			eCBackLingQi  =26,      //返还灵气
			eCItemLayer	= 27,		//物品图标层级
			eCLegacyCost =28,  ///传家属性最大值消耗与倍数系数
			eCNewTreasureShow = 29, //新横幅
			eCActivityEnroll = 30,  //宠物所在表(邮件)
			eCBubbleSpeak	=31,	//气泡说话
			eCExpression = 32,   //表情系统
			eCPetSheet =33,       //宠物表
			eCUIEffects = 34,       //UI相关Effect
			eCGiftsItem = 35,       //礼包表
			eCAddItemTips = 36,
			eCEquipGuide_WuSheng = 37,
			eCEquipGuide_XianYi = 38,
			eCEquipGuide_WuLing = 39,
			eCEquipGuide_FeiYu = 40,
			eCVipCardReward = 41,
			eCLoginScene = 42,      //登录场景
			eCAutoBattle = 43,      //自动战斗
			eCCommonLogic = 44,     //常规逻辑
			eCVipReward   = 45,     //VIPCard礼包
			eCMenuFunction  = 46,  //菜单表ss
			eCPetFoster = 47,   //宠物专精
			eCPetSwallow = 48,  //宠物吞噬
			eCShopMoney = 49,  //商城货币类型
			eCShader=50,  //选人场景用到的Shader
			eCGroupBoss= 51,   //boss表
			eCPetBook=52,	//宠物图鉴
			eCMenu =53,	//快捷菜单表
			eCMount = 54,
			eCAnswer = 55,
			eCCreateRole = 56, // 新的捏脸... 
			eCSymbol = 57,    // CSymbal.cs --> .txt
			eCNewStyleConfig = 58, // 特效，光效渐变的配置
			eCAnimationConfig = 59, // 人物动作配置表， 对应buildingAnimation表，目前就2行。
			eCGuildIcon = 60,  // 门派标志数据管理  10.11.20
            eCGuildRecruitMemberInfo = 61, //门派招募宣言，以及候选人名单
			eCGuildConfig = 62, // 门派升级配置 10.12.28
			eCRegionMap = 63, // 分析区域logicID与地图id的对应关系，也包括所有region id
			eCCinema = 64,  // 电影，配置cg等内容 10.1.5

			eCMountFashion = 65,
			eCItemSoulBallConfig = 66,
			eCPlot = 67,// 同cutscene
			eCPetGrow = 68,  //宠物培养配置文件
			eCActivity = 69,  //活动表新增 10.1.12

			eCMacthList = 70,  //跨服配置
			ePanelHead = 71,  //添加头像界面用的.txt
			eArena = 72, //竞技场源代码，统配规则，初赛，复赛
			eCClimbTower = 73, //爬塔配置
			eCRespawnBase = 74, //复活点大区管理
			eCShopType = 75, // 商店类型
			eCGuildControl = 76,		// 门派控制相关配置
			eCMedicine = 77,   // 药水设置

			eCGuildBoss = 78, //门派boss活动
			eCGuildActiveOpen = 79, //门派共享活动
			eCAudioConfig = 80, //游戏音效，对应Audio表
			eCRank = 81,		// 排行榜（命名约定：暂时定为排行＋排行榜上级类型的缩写＋排行榜「缩写」，例如：排行英雄榜  ->  eCRankYXB）
			eCMTeamAIConfig = 82, //合作站斗AI包配置
			eCMapMarkConfig = 83, //玩家寻路模块配置

			/// <summary>
			/// 84 is skipped, so eCWelfareConfig follows eCMapMarkConfig (83) with 85.
			/// </summary>
			eCWelfareConfig = 85, //福利配置文件

			eCGrapGhostConfig = 86, //抓鬼配置

			eCFuncOpenCtl = 87,//功能开关

			eCMatchConfig = 88, //比赛配置，统配赛物品、技能等信息

			eCActivity7DaysConfig = 89, //七天活动
			eCColorConfig = 90,  //每个界面显示的现在的颜色
			eCItemUseConfig = 91, //物品可使用的次数
			eCFriendConfig = 92, //好友相关设定
			eCLoadingTips = 93, //loading提示语表

			 eCDefaultResource = 94, 

            eHelpPanelConfig = 95,   // 帮助面板

            eCSheetT3SortConfig = 96, //背包整理需要读取的新装备配置表
            eClanManifesto = 97,//帮派宣言
			eWorldLevelConfig = 98, // 世界等级公式参数配置

			eCColorListConfig = 99,//世界等级调整获得信物配置

			eNpcAvaterConfig = 100, //NPC不同时间段头像皮肤
			ePetSkillAtlasConfig = 101, //宠物技能图谱配置

			eFxOpConfig = 102, //Fx操作配置

			eLoadingBgConfig = 103, // 长loadingBg配置

			eRuneLottery = 104, //X银币选符

			eKillAndDeadEffectConfig = 105, // 击杀特效等配置

			eCTradeConfig = 106, //交易配置

			eCMarryConfig = 107,

			eCChanageTitle = 108,

			eCMountInfoCfg = 109,  //坐骑配置表
			eCShowPropertyConfig = 110, //测试人体宝宝战斗力
		
			eCQuestionConfig = 111,  //问答系统
			eCPetEmotionConfig = 112,  //宠物表情配置文件

			eCEquipAtlasSift = 113, //装备图鉴配置文件
			eCEquipProduceSift = 114, //装备打造特效配置

            eCTreasureMapConfig = 115,//藏宝图配置

			eCOfflineExpConfig = 116,//离线经验配置
			 eLCActivitiesName = 117,//活动名字和ID
			eCReoConfig = 118,		//除魔会
			eCAchievementConfig = 119,//成就配置
			eLotteryShowConfig = 120,	//幸运转盘
			eDailyTabInfoConfig = 121,  //每日活动面板
			eLuckModuleConfig = 122,    //自动刷幸运不停猫
			eChangeJobConfig = 123,     //转职
			eGuildStoreExpandCostCfg = 124,//门派仓库配置
			eNewVillageConfig = 125,	// 新手村出入口配置
			eChangeRoleConfig = 126,    //转门派配置
			eBattleBetConfig = 127,       //门派可用称号配置
            eStatueConfig = 128,        //拜师等级
            eBattleRewardConfig = 129,	//战斗后提示领取每日积分
            eQuestNoticeConfig = 130,	//任务完成自动弹窗配置
			eWardrobeConfig = 131, //衣柜配置表
            ePetPvEDungeonConfig = 132, // 宠物PvE副本配置
			eCouplePvPConfig = 133, // 情义对决
			eMiniSortConfig = 134,      // 小地图排序，
        eDuelConfig = 135,
		eWingConfig = 136,
		eWardrobeTipsConfig = 137,
		eCGuildRedBagConfig = 138, //门派红包配置
		  eMultBoatConfig = 139,//组队小船配置
          eInteractiveConfig = 140, //功能交互数据配置

		  eWestRegionConfig = 141,   // 是否为西域中的养魂池等地图
		  eSpanBattleConfig = 142, //金兰大会活动
		  eMagicPetConfig = 143,   // 法宝宠物配置
                /// <summary>
                /// eCCount is 144, one past eMagicPetConfig (143); since 84 has no member, an array
                /// sized by eCCount holds one slot that no id reaches.
                /// </summary>
                eCCount,
            }

        #endregion
	
		public enum EVisitActionType
		{
			viActMsg = 0,
			viActGet,
			viActExec,
			/// <summary>
			/// viActMax is 3, the number of actions before it.
			/// </summary>
			viActMax
		}

		public enum EQUEST_CYCLE_TYPE
		{
			EQCT_None = 0,				    // 正常
			EQCT_InstantAccept,             // 瞬接
			EQCT_SmartAccept				// 自接、自修、自交
		}


		public enum EQuestAction
		{
			viAccept = 0,
			viAbandon,
			viCommit,
			viFail,
			/// <summary>
			/// viActMax here is 4, not the 3 of EVisitActionType's member of the same name, so the
			/// two cannot stand in for each other.
			/// </summary>
			viActMax
		}
		public enum EMissionActionType
		{
			Attack = 0,
			Talk = 1,
			Guide = 2,
			Undefine = 3
		}
		/// <summary>
		/// 状态
		/// </summary>
		public enum EntityState
		{
			Dead = 0,			//死亡
			Idle = 1,			//待机
			AttackDesire = 2,	//发动攻击
			AttackWait = 3,		//攻击动作
			BeHit = 4,			//受攻击
			MoveItem = 5,		//搬运物品
			Move = 6,			//移动
			/// <summary>
			/// None takes 7, after Move (6).
			/// </summary>
			None
		}


		public enum EMailChangeType
		{
			Add = 0,
			Deltete = 1,
			AccessoryGot = 2,	//邮件取回
			Readed = 3,            //已读
			Unknown = 4
		}

	public enum AttributeType
	{
		constitution = 0,
		energy,
		strength,
		interlligence,
		dexterity,
	}

	/// <summary>
	/// Callback shape for handlers that receive one bool, named isChecked.
	/// </summary>
	public delegate void BoolDelegate(bool isChecked);

	/// <summary>
	/// Callback shape for handlers that receive one byte index.
	/// </summary>
	public delegate void ByteDelegate(byte index);

	public enum DebugMonmentType
	{
		None = 0,
		/// <summary>
		/// Members are separate bits, 1 through 32, so they combine with |, e.g. Audio | Fx is 3;
		/// without the Flags attribute, ToString of such a mix prints the number, not the names.
		/// </summary>
		Audio = 1 << 0,
		Fx = 1 << 1,
		Animation = 1 << 2,
		SpecialEffect = 1 << 3,
		VisualProperty = 1 << 4,
		FxResourceLoad = 1 << 5,
	}

	public enum DesignerType
	{
		Unknown = 0,
		Equip,
		Prop,
	}

	public enum DisconReson
	{
		/// <summary>
		/// Starts at 100, and the following members count up to Discon_Rank at 108.
		/// </summary>
		Discon_Logout = 100,
		Discon_SelBackToLogin,
		Discon_CreateBackToLogin,
		Discon_ExitAndLogin,
		Discon_EnterGameNoExit,
		Discon_Return2Login,
		Discon_Return2Update,
		Discon_Reconnect,
		Discon_Rank,
	}

	public enum EChangeTitleType
	{
		enTTypeNormal = 0,
		enTTypeMarriage,
		enTUnknown,
	}

	public enum EChatSysType
	{
		enUnKown = 0,
		enMessage,
		enRedBag,
		enRedBagSystem,
	}

	public enum EChestType
	{
		e_RegionChest = 0,
		e_RoadChest,
	}

	public enum EChrMoveMode
	{
		eCMM_Walk = 0,
		eCMM_Run,
	}

	public enum ECinemaID
	{
		eCID_Start = 0,
		eCID_Marry,
		eCID_Couple_Win,
		eCID_Couple_Lose,
	}

	public enum EDungeonStar
	{
		enAIDS_KillAllMonster = 0,
		enAIDS_KillMonster,
		enAIDS_OpenAllBox,
		enAIDS_OpenCollection,
		enAIDS_PlayerDie,
		enAIDS_TimeLimit,
		enAIDS_DungeonEnd_PlayerHpPercent,
		enAIDS_PlayerHpPercent,
		enAIDS_NoUseMagicWeapon,
		enAIDS_NpcHpPercent,
	}

	public enum EFashionType
	{
		e_FashionInit = 0,
		e_FashionSingle,
		e_FashionConvert,
		e_FashionBuy,
		ShowTypeCnt,
	}

	public enum EFriendAck
	{
		enFriend_Cancle = 0,
		enFriend_Agree,
	}

	public enum EGoodsConditon
	{
		CharLevel = 0,
		VipLevel,
		ImmortalLevel,
		CharRole,
		CharPK,
		ImmortalShopLevel,
		Title,
		Achieve,
	}

	public enum EGroupBuildingType
	{
		SkillTree = 0,
		SacriAltar,
		WareHouse,
		Mall,
		LoveTree,
		UnKnow,
	}

	public enum EGuideType
	{
		eGT_Invalid = 0,
		eGT_NewGuide,
		eGT_Pet,
		/// <summary>
		/// eGT_VipAward is 32 and eGT_HpTooLow 34, leaving 3 to 31 and 33 unnamed; GuideCount
		/// follows at 35, while MaxGuideCount is set apart at 63.
		/// </summary>
		eGT_VipAward = 32,
		eGT_HpTooLow = 34,
		GuideCount,
		MaxGuideCount = 63,
	}

	public enum EHardwareLevel
	{
		/// <summary>
		/// NoneLevel is -1, so HighLevel lands on 0 and an unset field reads as HighLevel.
		/// </summary>
		NoneLevel = -1,
		HighLevel,
		MediumLevel,
		LowLevel,
	}

	public enum ELangConfigID
	{
		eLCStatic = 0,
		elFuncStaticString,
		eLCStatic_Help,
		eLCUiText,
		eLCLoadingTips,
		eLCMap,
		eLCInvite,
		eLCDailyActivities,
		eLCDailyGuide,
		eLCGeneralReward,
		eLCStateTip,
		eLCPhrasesTip,
		/// <summary>
		/// The explicit 15 and 17 leave 12 to 14 and 16 unnamed.
		/// </summary>
		eLCExpression = 15,
		eLCAssistant = 17,
		eLCUserAgree,
		eLCInvalidWords,
		eLCQuest,
		eLCPhrase,
		eLCMsgServer,
		eLCMsgClient,
		eLCFbWord,
		eLCCreatureWord,
		eLCDungeonWords,
		eLCNpcnameWords,
		eLCActionWords,
		eLCCreateRole,
		elCNpcWelcome,
		eLCNewGuide,
		eLCHelp,
		eLCGameLang,
		eLCSheetLang,
		eLCActCalcudar,
		eLCDiffControl,
		/// <summary>
		/// eLCCount is 37, one past eLCDiffControl (36), although only 33 ids are named, so it
		/// bounds the range rather than counting members.
		/// </summary>
		eLCCount,
	}

	public enum ELogGrade
	{
		ALL = 0,
		Log,
		Warning,
		Error,
		Undefined,
	}

	public enum EMagicOpType
	{
		e_Default = 0,
		e_Adorn,
		e_Unload,
		e_LevelUp,
		e_Understand,
		e_Exchange,
	}

	public enum EMountFlyState
	{
		eMFS_None = 0,
		eMFS_Rest = 1,
		eMFS_RestEnd = 2,
		/// <summary>
		/// 3 and 4 are skipped, so the flying states start at 5.
		/// </summary>
		eMFS_FlyHigh = 5,
		eMFS_FlyLow = 6,
		eMFS_FlyNewVillage = 7,
	}

	public enum EOpCollectType
	{
		/// <summary>
		/// Starts at 1, so 0 names no operation.
		/// </summary>
		enOpCollectType_Start = 1,
		enOpCollectType_Cancel,
	}

	public enum EOpSuit
	{
		enOpSuit = 1,
		enOpPower,
	}

	public enum EPVPState
	{
		EFree = 0,
		EMatching,
		EConfirming,
		EConfirmed,
		EMatchingSpan,
		/// <summary>
		/// EPvpStateCount is 5, the count of states before it.
		/// </summary>
		EPvpStateCount,
	}

	public enum EPetAvtiveType
	{
		e_Adult = 0,
		e_Baby,
		e_Variation,
		e_God,
	}

	public enum EPetGradeType
	{
		/// <summary>
		/// EPetGradeType, EPetOccupationType and EPetProfessionType all give 0 to the NeiGong
		/// member and 1 to WaiGong, so casting between them keeps the meaning.
		/// </summary>
		e_NeiGong = 0,
		e_WaiGong,
	}

	public enum EPetOccupationType
	{
		ePOT_NeiGong = 0,
		ePOT_WaiGong,
	}

	public enum EPetOpType
	{
		e_OpInit = 0,
		e_OpAdd,
		e_OpDelete,
		e_OpModify,
		e_OpGuardUpdate,
	}

	public enum EPetProfessionType
	{
		e_NeiGong = 0,
		e_WaiGong,
	}

	public enum EPetSkillType
	{
		e_PetSkill_Sp = 0,
		e_PetSkill_Self,
		e_PetSkill_Master,
		enPetSkill_Normal,
		/// <summary>
		/// e_PetSkill_Num (4) counts the four kinds before it; e_AutoBattle_Skill comes after the
		/// count, at 5.
		/// </summary>
		e_PetSkill_Num,
		e_AutoBattle_Skill,
	}

	public enum EPetUIOpType
	{
		enUnKown = 0,
		enPetChange,
		enPetInherit,
	}

	public enum EPresentType
	{
		ChargePresent = 12,
		NewbiewPresent,
		InvitePresent,
		ActivePresent,
		SysPresent,
		UpdateClientPresent,
		/// <summary>
		/// EGSRewardBegin jumps to 20 and RankPVPReward shares it, so the reward members run 20 to
		/// 37 and 18 and 19 stay unnamed; ChargePresent to UpdateClientPresent cover 12 to 17.
		/// </summary>
		EGSRewardBegin = 20,
		RankPVPReward = EGSRewardBegin,
		RankTitleReward,
		RankCharmReward,
		RankCombatReward,
		RankLevelReward,
		RankLingQiReward,
		RankShiLianReward,
		RankKillReward,
		ChargeFirst,
		ChargePerDay,
		ChargeSum,
		ChargeEach,
		RankCurExpReward,
		RankPetBattleScoreReward,
		RankPlayerJusticereward,
		RankPlayerEvilReward,
		RankPlayerDeathReward,
		RankPlayerClimbTower,
	}

	public enum EProgressType
	{
		enCollect = 0,
		enUseItem,
		eProgressQuest,
	}
	
}
