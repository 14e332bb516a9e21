/*
 * Declares shared client-wide constants: enums of type codes, a struct of inventory sizes and slot
 * indices, and a callback delegate for Unity GameObjects. Nothing here holds state or runs code;
 * other code reads these values as array lengths, range bounds and codes. Many enums end with a
 * count member (NB_, Nb_, Count) equal to the number of real members, and often None or Unknown
 * shares that value, so a loop from 0 up to the count skips it. Several enums set explicit or
 * shared values, so inserting a member before an explicit value shifts the implicit values between
 * them.
 */
using System;

namespace Common
{
	/// <summary>
	/// Values 0–7 are the eight control states, and NB_ControlType (8) counts them. Ice reuses 8,
	/// so the element group 8–15 starts exactly at that count. NB_ElementAndControl (16) counts
	/// control plus element states, and Physical reuses 16. NB_SpecialProperty (18) counts all of
	/// them, and None shares 18. Because names share values, Enum.ToString on such a value may
	/// return either name.
	/// </summary>
	public enum SpecialPropertyStateType
	{
		Giddy,
		Sleep,
		Confusion,
		Slient,
		Tie,
		Fasten,
		Fox,
		Stone,
		NB_ControlType,
		/// <summary>
		/// Ice through Soil (8–15) use the same numbers as TElementType enIce through enSoil.
		/// </summary>
		Ice = 8,
		/// <summary>
		/// NB_FendControlType takes 9 after Ice, and Poison is set back to 9 so the element run
		/// continues unbroken as 9–15.
		/// </summary>
		NB_FendControlType,
		Poison = 9,
		Electricity,
		Fire,
		Wind,
		Light,
		Fancy,
		Soil,
		NB_ElementAndControl,
		Physical = 16,
		Magic,
		NB_SpecialProperty,
		None = 18
	}

	/// <summary>
	/// Force through FendControl are 0–3; NB_SpecialPropertyType and None both equal 4, one past
	/// the last real type.
	/// </summary>
	public enum SpecialPropertyType
	{
		Force,
		FendForce,
		Ignore,
		FendControl,
		NB_SpecialPropertyType,
		None = 4
	}

	/// <summary>
	/// Compile-time size limits and fixed slot indices for inventories; every constant is uint
	/// except NbEquipComMatCountMax, which is int.
	/// </summary>
	public struct InventorieConst
	{
		public const uint MaxPackAnimal = 3;

		public const uint MaxMektoubMount = 1;

		public const uint MaxInventoryAnimal = 4;

		public const uint MaxNbPackers = 4;

		public const uint NbPackerSlots = 100;

		public const uint NbRoomSlots = 200;

		public const uint NbGuildSlots = 200;

		public const uint NbTempInvSlots = 16;

		/// <summary>
		/// In the operation inventory, slots 0–99 are the bag, and OperItmSlot (100) and
		/// OperStoneSlot (101) follow directly, giving NbOperInvTotalSlots = 100 + 2 = 102.
		/// </summary>
		public const uint NbOperBagSlots = 100;

		public const uint NbOperInvTotalSlots = 102;

		public const uint OperItmSlot = 100;

		public const uint OperStoneSlot = 101;

		/// <summary>
		/// DefaultOperSlot equals the total of 102, one past the last valid index 101, so it never
		/// names a real slot.
		/// </summary>
		public const uint DefaultOperSlot = 102;

		public const uint NbCombineIndex = 100;

		public const uint NbDesignerIndex = 100;

		public const uint NbMaterialCountMax = 6;

		public const int NbEquipComMatCountMax = 3;

		public const uint NbDisintegrateSlots = 100;

		public const uint NbDisintegrateItemsCount = 4;

		public const uint NbDisintegrateTargetCount = 4;

		public const uint NbLegacyIndexCount = 100;
	}

	public enum ObjectPartName
	{
		ObjectBody,
		ObjectFace,
		ObjectHair,
		/// <summary>
		/// ObjectMaxPartNum is 3, the number of parts before it, so it can serve as an array length
		/// indexed by part.
		/// </summary>
		ObjectMaxPartNum
	}

	public enum LegacyStateType
	{
		NoLegacy,
		Legacy,
		Unknown
	}

	public enum PBOpBenchType
	{
		/// <summary>
		/// Values start at 1, so default(PBOpBenchType), which is 0, is not a named member.
		/// </summary>
		enOpBenchType_Start = 1,
		enOpBenchType_Cancel,
		enOpBenchType_Check
	}

	public enum ItemLockState
	{
		UnKnown,
		Enchanting,
		Vitalizing,
		Evaluate,
		Combine,
		Legacy,
		Nb_ItemLockState = 5
	}

	public enum ItemAddTipsType
	{
		RewardTips,
		GetItem,
		ChatMsg,
		UnKnown
	}

	public enum LoginFrom
	{
		LoginWindow,
		ChrSelectWindow,
		ChrCreateWindow,
		MainWindow
	}

	public enum MoveOffsetTick
	{
		/// <summary>
		/// The single member acts as a named integer constant, 5.
		/// </summary>
		Tick = 5
	}

	public enum TActivityTypeEx
	{
		enKunLunJing,
		enMultipve,
		enChallenge,
		enMulti,
		enImbattle,
		enGuide,
		enMeet,
		enActNiuerRun,
		enActMystShop,
		enChargeFirst,
		enChargePerDay,
		enChargeSum,
		enChargeEach,
		enExpBonus,
		enWebEvent,
		enTreasureBowl,
		enActivityDungeon,
		enConsumeFirst,
		enConsumePerDay,
		enConsumeSum,
		enConsumeEach,
		enChargeTip,
		enDailyQuest,
		enWisdomQuest,
		enExchangeShop = 23,
		enLottery,
		enDailyCharge,
		enChargeEachLimit,
		enLoginGifts,
		enOnlineGifts,
		enOnearmBandit,
		enOldPlayerBack,
		/// <summary>
		/// enNbActType is 31, one past enOldPlayerBack (30); enNone shares 31, so it already lies
		/// outside the server range that enMaxActType bounds.
		/// </summary>
		enNbActType,
		enNone = 31,
		/// <summary>
		/// Client-side types run from 2013 to Unknown (2019), making enMaxCount 2020, far above the
		/// server types 0–31, so the two sets never collide.
		/// </summary>
		enClientActBegin = 2013,
		enClientActTypeBegin,
		enClientFirstCharge,
		enClientFavorableAct,
		enClientTimeLimitedShop,
		enClientVip,
		Unknown,
		/// <summary>
		/// One past every type, client types included: tabs of a type from here on are ignored.
		/// </summary>
		enMaxCount,
		/// <summary>
		/// One past the server activity types (enNbActType): event records of a type from here
		/// on are refused.
		/// </summary>
		enMaxActType = enNbActType,
	}

	public enum MountFashionChargeType
	{
		None,
		SevenDays,
		ThirtyDays,
		Forever
	}

	public enum MountFashionChargeMoneyType
	{
		None,
		BlueMoney,
		RedMoney
	}

	/// <summary>
	/// Values are not all powers of two: Limited (3) equals New | HotSale bitwise, so each value is
	/// a single code, and combining values with | would be ambiguous. Promotion skips ahead to 8.
	/// </summary>
	public enum GoodsSaleTag
	{
		New = 1,
		HotSale,
		Limited,
		Recommend,
		Promotion = 8
	}

	public enum GoodsSubTab
	{
		Tab1,
		Tab2,
		Tab3,
		Tab4,
		Tab5,
		Tab6,
		Tab7,
		Tab8,
		UnKnown
	}

	public enum ScoresType
	{
		HP,
		MP,
		AP,
		/// <summary>
		/// NB_SocresType (3) counts HP, MP and AP; None shares the value 3.
		/// </summary>
		NB_SocresType,
		None = 3
	}

	public enum SelectType
	{
		TSelectPet,
		TSelectItem,
		TSelectMount,
		TSelectPetSkill,
		TSelectMedicine,
		TSelectNullSkill,
		Unknown
	}

	public enum StateTipType
	{
		Unknown,
		MultiPveActivity,
		MultiActivity,
		Pvp,
		DungeonRush,
		ShilianRush,
		GroupMeet,
		GroupBattle,
		OpenServerActivity,
		ExtraExp,
		GroupBoss,
		FestivalActivity,
		BattlefieldActivity,
		NewMail,
		CrossGroupBattle,
		LineDungeon,
		NineFlower,
		TeamPVP,
		EquipEnduranceFix,
		Guidance,
		PetDie,
		EquipDurableLost,
		ArenaMulHorn,
		NewServer,
		NewServerSpecial,
		SpanBattle,
		SpanBet,
		FirstCharge,
		FirstChargeGift,
		ChargeRegress,
		WildBoss,
		CouplePvP,
		SpanDuel,
		SpringActivity,
		CountDown,
		Questionnaire,
		ManorBattle,
		SpanBattleCnt,
		Custume,
		/// <summary>
		/// Count is 39, covering Unknown (0) and the 38 tip types after it.
		/// </summary>
		Count
	}

	public enum StateTipStatus
	{
		Unknown,
		Matching,
		Open,
		Count
	}

	/// <summary>
	/// Menu keys are zero or negative (0, -1, -2), so they stay apart from the positive 1–8 range
	/// in ServiceKeyRange.
	/// </summary>
	public enum MenuTypeKey
	{
		MenuByeKey,
		MenuShopKey = -1,
		MenuTpKey = -2
	}

	public enum ServiceKeyRange
	{
		TpKeyStart = 1,
		TpKeyEnd = 8
	}

	public enum MaterialGuideTypeValue
	{
		gotoFuben,
		gotoMaterialGuide,
		gotoJishou,
		gotoShop
	}

	public enum RuneSelectType
	{
		MainRune,
		ViceRune,
		Unkown
	}

	public enum TChatChannel
	{
		say,
		privateChat,
		team,
		guild,
		activity,
		camp,
		callFriend,
		universe,
		system,
		HornNotice,
		synthetical,
		group,
		/// <summary>
		/// nbChatMode (12) counts say through group. AllMuteChannel (13) and spanhorn (14) follow,
		/// and clientChannelCount (15) counts those as well. notice shares 15 with
		/// clientChannelCount, and cdkReward takes 16.
		/// </summary>
		nbChatMode,
		AllMuteChannel,
		spanhorn,
		clientChannelCount,
		notice = 15,
		cdkReward = 16,	// CDK reward result: the content is a server message code
	}

	public enum NiuerMoneyType
	{
		BlueStone,
		PurpleStone,
		OrangeStone
	}

	public enum TAttactMode
	{
		Peace,
		AllKill,
		Guide,
		Camp,
		Battle,
		Team,
		Union,
		MaxAttackMode
	}

	public enum TAttactTargetType
	{
		DefaultType,
		AttactPlayers,
		AttactMonster
	}

	public enum TBotChatFlags
	{
		noneflag,
		tradeitemflag,
		legacyflag,
		baoshi,
		huodong,
		cangbaoge,
		dazao,
		jingji,
		shilian,
		jicheng,
		jishou,
		xianchong,
		jihuoma,
		wildpvp,
		tradeteleportflag,
		GuildInviteFlag,
		DontFollow,
		WebPageFlag,
		cangqiong,
		xiuxian,
		TradeOutpostBuilding,
		TradeBuildingOptions,
		GuildRoleMaster,
		TradePhraseFlag,
		CreateGuildFlag,
		ChooseMissionFlag,
		Attackable,
		CancelGuildDutyFlag,
		AskGuildDutyFlag,
		TradeFactionFlag,
		TradeCosmeticFlag,
		FashionAdvance,
		unknownflag
	}

	public enum TCallType
	{
		CallNormal,
		CallRemarkable,
		CallPerfect,
		CallBest,
		CallTenPerfect,
		/// <summary>
		/// CallTypeCount (5) counts the five call types; Unknown shares 5.
		/// </summary>
		CallTypeCount,
		Unknown = 5
	}

	public enum TChangeType
	{
		AddOrFlush,
		Remove,
		Unknown
	}

	public enum TClickMenu
	{
		PrivateChat,
		Friend,
		LookInfo,
		Challenge,
		GiveFlower,
		VisitFriend,
		TeamInvite,
		Blacklist,
		ClearChatInfo,
		LookPetInfo,
		GroupInvite,
		HugOther,
		RemoveRecent,
		Duel,
		Interaction,
		Unknown
	}

	internal enum TClientPanelId
	{
		Bag,
		Polish,
		PlayerInfo,
		/// <summary>
		/// Nb_ClientPanel (3) is the panel count, and None shares it.
		/// </summary>
		Nb_ClientPanel,
		None = 3
	}

	public enum TConsignType
	{
		Null,
		Equipment,
		Material,
		Pet,
		Other
	}

	internal enum TDailyStatus
	{
		TDaily_Normal,
		TDaily_Proceed,
		TDaily_NotProceed
	}

	public enum TDungeonMode
	{
		Unknow,
		Hunting,
		Collect,
		Crusade
	}

	public enum TDungeonGroupType
	{
		Unknow,
		Normal,
		Elite,
		Seek
	}

	public enum TDunRushOperType
	{
		AddTask,
		RemoveTask,
		StartRush,
		ForceStop,
		RequireTask,
		ClearTask,
		AccessRush,
		None,
		/// <summary>
		/// The count 7 equals None. TDungeonRushInfoType repeats the layout, with InfoNone and
		/// Nb_DungeonRushInfoType both 7.
		/// </summary>
		Nb_DunRushOperType = 7
	}

	public enum TDungeonRushInfoType
	{
		RushSetting,
		RushBegin,
		RushStart,
		RushFinish,
		RushEnd,
		TaskChangeRespone,
		RushStop,
		InfoNone,
		Nb_DungeonRushInfoType = 7
	}

	public enum TEnchantRange
	{
		LockProp,
		UnLockProp,
		AllProp,
		Unknown
	}

	/// <summary>
	/// Begin and Fashion are both 0 and End is 4, so Begin..End is a half-open range: a loop from
	/// Begin while below End visits Fashion, Wing, FashionWeapon and FashionHead.
	/// </summary>
	public enum TCharAuth
	{
		Begin,
		Fashion = 0,
		Wing,
		FashionWeapon,
		FashionHead,
		End = 4
	}

	public enum TChildItemClass
	{
		/// <summary>
		/// Numbering starts at 4, so Shen is 5, Sheng 6 and UnKnown 7; 0–3 are not members.
		/// </summary>
		Normal = 4,
		Shen,
		Sheng,
		UnKnown
	}

	internal enum TCampId
	{
		/// <summary>
		/// TCampId_A is 3 and TCampId_B is 4, the same numbers as TBattleCamp enCampPVP1 and
		/// enCampPVP2.
		/// </summary>
		TCampId_A = 3,
		TCampId_B
	}

	internal enum TCangQiongState
	{
		Free,
		Matching,
		MatchingSpan,
		Unknown
	}

	public enum TEnergyRecoverType
	{
		Day,
		FiveMin
	}

	public enum TDungeonType
	{
		SinglePvE,
		TeamPvE,
		SinglePvP,
		TeamPvP,
		SingleGameble,
		PetHouse,
		ChallengePvP,
		MultiPVP,
		IMBattle,
		BossPvE,
		WildPvP,
		Meet,
		CangQiongPK,
		HLWildPvP,
		UnionBoss,
		VipDungeon,
		Battlefield,
		SummonBoss,
		SPIMBattle,
		Equipmaterial,
		GhostDungeon,
		ClimbTower,
		LinkDungeon,
		BianJing,
		TupoDungeon,
		WeddingDungeon,
		MarriageDungeon,
		ArenaFirstDungeon,
		InteractDungeon,
		SpanWildDungeon,
		PetBattlePvE,
		CouplePVP,
		DuelDungeon,
		PetBattlePvP,
		WestRegionPvE,
		Unknown
	}

	public enum SheetType
	{
		SITEM,
		ANIMATION_FX_SET,
		ANIMATION,
		PHRASE_TREE,
		RACE_STATES,
		FX,
		CREATURE,
		ITEM_ADDITIONAL_PROPERTY_DFNLIST,
		ITEM_ADDITIONAL_PROPERTY_COUNT_TABLE,
		DUNGEON,
		MAGIC_WEAPON,
		ACTIVITY,
		DGLIST,
		ATTACK_LIST,
		SPHRASE,
		SBRICK,
		ATTACK_ID,
		ANIMATION_FX,
		ATTACK,
		SPECIAL_EFFECT,
		MATERIAL,
		COMBINE_LIST,
		GEM_RULE,
		VITEM_TABLE,
		XP_TABLE,
		VIP_LIMIT_TABLE,
		RANK_REWARD,
		TITLE,
		XIUXIANINFO,
		XIUXIAN_LEVEL_REQUEST,
		XIUXIAN_ADVANCE,
		GROUP_BUILDING,
		TZ_RUSH,
		COMBINE_LIST2,
		FEST_ACTIVITY,
		DGCHAPTER,
		DGACTIVITY,
		FORMATION,
		CALL_PET_LIST,
		EXCHANGE_LIST,
		LEGACY_COST,
		ITEM_LIST,
		INSPIRE_LIST,
		MOUNT,
		MOUNT_CLASS_UP,
		MOUNT_LEVEL_UP,
		MOUNT_SHOW_BUY_RULER_TABLE,
		RUNE_LEVEL_UP,
		MAGIC_WEAPON_DEBRIS,
		REGION_MAP,
		BUBBLE_SPEAK,
		/// <summary>
		/// NBType (51) is one past BUBBLE_SPEAK (50), and UNKNWON shares it, so a table indexed by
		/// sheet type needs 51 entries.
		/// </summary>
		NBType,
		UNKNWON = 51
	}

	public enum TElementType
	{
		/// <summary>
		/// enStart (8) equals enIce and enEnd (16) is one past enSoil, so enEnd - enStart = 8
		/// element types in the half-open range.
		/// </summary>
		enStart = 8,
		enIce = 8,
		enPoison = 9,
		enElectron = 10,
		enFire = 11,
		enWind = 12,
		enLight = 13,
		enDarkness = 14,
		enSoil = 15,
		enEnd = 16
	}

	/// <summary>
	/// Ids are explicit and sparse (172 and 173 are unused, for example), so a new member needs its
	/// own value. StaticStateCount (208) is one past ExtraState5, and UnknownState (65535) lies far
	/// outside that range.
	/// </summary>
	public enum TAnimStateStateId
	{
		Idle,
		Run,
		Walk,
		Emote = 5,
		AcidCastInit = 39,
		Attack1 = 108,
		Attack2 = 109,
		Death = 112,
		Attack3 = 133,
		WithWeaponRun = 134,
		Stand = 135,
		Attack5 = 136,
		GetHit = 137,
		Attack4 = 138,
		Chongfeng = 139,
		Attack6 = 140,
		Stand1 = 141,
		Attack7 = 142,
		StartAnimtion = 143,
		Attack1End = 144,
		Attack8 = 145,
		Attack2End = 146,
		Attack9 = 147,
		Borm = 148,
		Aggress = 149,
		Attack10 = 150,
		FlyStand = 151,
		FlyRun = 152,
		Sd3 = 153,
		call = 154,
		Attack11 = 155,
		Attack12 = 156,
		Attack13 = 157,
		down = 158,
		faint = 159,
		fly = 160,
		jumpout = 161,
		jumpin = 162,
		gethitfly01 = 163,
		gethitfly02 = 164,
		gethitfly03 = 165,
		xrjump = 166,
		jumpout01 = 167,
		FlyDown = 168,
		FlyUp = 169,
		run01 = 170,
		xrjump01 = 171,
		hold = 174,
		holdrun = 175,
		holdstand = 176,
		xrcall = 177,
		FlyDown_hold = 178,
		FlyUp_hold = 179,
		story06 = 180,
		story08 = 181,
		xp01 = 182,
		deathstand = 183,
		story12 = 184,
		sitStand = 185,
		caiji = 186,
		zuoxia_01 = 187,
		zuoxia_02 = 188,
		tangxia_01 = 189,
		tangxia_02 = 190,
		fuwocheng_01 = 191,
		bai_01 = 192,
		tiaowu_01 = 193,
		feiwen_01 = 194,
		tiaoxin_01 = 195,
		sajiao_01 = 196,
		bidong_01 = 197,
		bidong_02 = 198,
		yongwen_01 = 199,
		yongwen_02 = 200,
		diaoyu_01 = 201,
		diaoyu_02 = 202,
		ExtraState1 = 203,
		ExtraState2 = 204,
		ExtraState3 = 205,
		ExtraState4 = 206,
		ExtraState5 = 207,
		StaticStateCount = 208,
		UnknownState = 65535
	}

	public enum TAnimationType
	{
		MOVE,
		MOVE_BLEND_OUT,
		ACTION,
		animTypeCount
	}

	/// <summary>
	/// Several names share values: enCampNone and enCampPeace are 0, enCampA and enCampDungeon are
	/// 1, enCampB and enCampMonster are 2, and enCampPVPStart and enCampPVP1 are 3. Only
	/// enCampInvalid is negative.
	/// </summary>
	internal enum TBattleCamp
	{
		enCampInvalid = -1,
		enCampNone,
		enCampPeace = 0,
		enCampA,
		enCampB,
		enCampDungeon = 1,
		enCampMonster = 2,
		enCampPVPStart = 3,
		enCampPVP1 = 3,
		enCampPVP2 = 4,
		enCampPVP3 = 5
	}

	public enum TCharacterStaticFXType
	{
		None = 0,
		PlayerSpawnFx = 1,
		LevelUpFx = 2,
		ReliveFx = 3,
		MissionCompleteFx = 4,
		RecieveExp = 5,
		RecieveZhenQi = 6,
		VitalizeSuccess = 7,
		Death = 8,
		Destroy = 9,
		Harvest = 10,
		Dialogue = 11,
		CreateBoy = 12,
		CreateGirl = 13,
		Normal = 14,
		Transmit = 15,
		MountRideFx = 16,
		MountRestFx = 17,
		XrCall = 18,
		MountRide_Hold_Fx = 19,
		MountRest_Hold_Fx = 20,
		CollectFinish = 21,
		HideWing = 22,
		/// <summary>
		/// Count (23) equals the number of values 0–22, None included.
		/// </summary>
		Count = 23
	}

	public enum TClienBatProperty
	{
		enPhyAtk,
		enMagAtk,
		enPhyDef,
		enMagDef,
		enPhyDog,
		enMagDo,
		enPhyAcr,
		enMagAcr,
		enPhyBud,
		enMagBud,
		enBreak,
		enParry
	}

	public enum TActionType
	{
		None,
		Combat,
		Spell,
		Faber,
		Repair,
		Refine,
		Memorize,
		Forage,
		Harvest,
		Training,
		Tame,
		Teleport,
		Disconnect,
		Mount,
		Unmount,
		ConsumeItem,
		NumClientActionType
	}

	public enum TCounterType
	{
		Counter_mission,
		Counter_activity,
		Counter_other
	}

	public enum TConsumeType
	{
		IxleLiaCurrency = 3,
		UnBoundYuanBao = 5,
		BoundYuanBao = 6,
		Horn = 7,
		UnBoundMoney = 8,
		LingQi = 9,
		ZhenQi = 10,
		YouQingPoints = 11,
		Energy = 12,
		Time = 13,
		BoundMoney = 14,
		RushTicket = 15,
		GuildSalary = 16,
		GuildContribution = 17,
		GuildAssets = 18,
		Renown = 19,
		Exploit = 20,
		QiLi = 21,
		ResetDungeonNum = 22,
		TenDrawScore = 23,
		PetPvPJiFen = 24,
		SpanTeamScore = 25,
		PVPHonor = 26,	// 荣誉 (UserEntity.mPvPHonor)
		enGX = 27,		// 功勋 shop price (gongxun icon)
		enJiFen = 28,	// 积分 shop price (jifen icon)
		None = 23,
		Nb_ConsumeType = 23
	}

	/// <summary>
	/// Vitalize1 through Vitalize21 take 0–20, so VitalizeN is N - 1; for example, Vitalize5 = 4.
	/// </summary>
	public enum TConsumeFunction
	{
		Vitalize1,
		Vitalize2,
		Vitalize3,
		Vitalize4,
		Vitalize5,
		Vitalize6,
		Vitalize7,
		Vitalize8,
		Vitalize9,
		Vitalize10,
		Vitalize11,
		Vitalize12,
		Vitalize13,
		Vitalize14,
		Vitalize15,
		Vitalize16,
		Vitalize17,
		Vitalize18,
		Vitalize19,
		Vitalize20,
		Vitalize21,
		Enchant,
		Evaluate,
		PetUpgrate,
		PetEnchant,
		PetTrain,
		DunRush,
		EnergyValue,
		LotteryBoundYuanBao,
		LotteryUnBoundYuanBao,
		LotteryPad,
		Respawn,
		GemCompose,
		GemSlotOpen,
		GemRemove,
		ConsignTax,
		Legacy,
		CreateImmortal,
		/// <summary>
		/// ActivityBegin is set to 37, so ActivityN is 37 + N: Activity1 = 38 and Activity30 = 67,
		/// and the next two members are 68 and 69.
		/// </summary>
		ActivityBegin = 37,
		Activity1,
		Activity2,
		Activity3,
		Activity4,
		Activity5,
		Activity6,
		Activity7,
		Activity8,
		Activity9,
		Activity10,
		Activity11,
		Activity12,
		Activity13,
		Activity14,
		Activity15,
		Activity16,
		Activity17,
		Activity18,
		Activity19,
		Activity20,
		Activity21,
		Activity22,
		Activity23,
		Activity24,
		Activity25,
		Activity26,
		Activity27,
		Activity28,
		Activity29,
		Activity30,
		AskForTeammatesCost,
		GemTransform,
		PlayPet = 72,
		GroupBuildKillCd,
		FashionAdvance,
		ClearXiuxianCd = 80,
		RemoveJoInCdIU,
		ClearShilian = 84,
		DunRewardUnBoundYuanBao = 89,
		CallPet1,
		CallPet2,
		GoldenBag,
		DungeonInspire1,
		DungeonInspire2,
		SummonBoss1,
		SummonBoss2,
		BagExpand,
		CombineLegacy,
		/// <summary>
		/// enVitalizeExN is 99 + N, so enVitalizeEx1 = 100 and enVitalizeEx27 = 126.
		/// enVitalizeExMax (200) leaves room up to 199 and shares its value with enAuthPurchase.
		/// </summary>
		enVitalizeEx1 = 100,
		enVitalizeEx2,
		enVitalizeEx3,
		enVitalizeEx4,
		enVitalizeEx5,
		enVitalizeEx6,
		enVitalizeEx7,
		enVitalizeEx8,
		enVitalizeEx9,
		enVitalizeEx10,
		enVitalizeEx11,
		enVitalizeEx12,
		enVitalizeEx13,
		enVitalizeEx14,
		enVitalizeEx15,
		enVitalizeEx16,
		enVitalizeEx17,
		enVitalizeEx18,
		enVitalizeEx19,
		enVitalizeEx20,
		enVitalizeEx21,
		enVitalizeEx22,
		enVitalizeEx23,
		enVitalizeEx24,
		enVitalizeEx25,
		enVitalizeEx26,
		enVitalizeEx27,
		enVitalizeExMax = 200,
		/// <summary>
		/// Purchase codes fill 200–203 inside the block bounded by enAuthPurchaseEnd (249); the
		/// next block starts at 250.
		/// </summary>
		enAuthPurchase = 200,
		enAuthJBPCopper,
		enAuthJBPSliver,
		enAuthJBPGold,
		enAuthPurchaseEnd = 249,
		enBuyMountFashion1 = 250,
		enBuyMountFashion2,
		enGemQuickCompose,
		enDungeonRush,
		enRuneLvUp,
		enBuyMountFashion,
		enPetBuySlot,
		enBuyEquipdgTimes,
		enSkillStudyCDTime,
		enDungeonReset,
		enOpenBanquet,
		enMakeWineResetCD,
		enPayRespawn,
		enPointRespawn,
		enCreateWedding = 266,
		enBuyWeddingTicket,
		enBuyWeddingCandy,
		enWeddingDrawLow,
		enWeddingDrawHigh,
		enMarriageMarchNormal,
		enLingQiBuyBack = 273,
		enTongQianBuyBack,
		enOneDrawUnBoundYuanBao,
		enOneDrawBoundYuanBao,
		enTenDrawUnBoundYuanBao,
		enTenDrawBoundYuanBao,
		enBattleBetBYB,
		enWeaponFashion,
		enWardrobeOpenSlot,
		enDuelScore,
		/// <summary>
		/// RefreshMysteryN is 399 + N (400–414), bounded by RefreshMysteryMax at 450;
		/// enBuyLittleDrug then continues at 451.
		/// </summary>
		RefreshMystery1 = 400,
		RefreshMystery2,
		RefreshMystery3,
		RefreshMystery4,
		RefreshMystery5,
		RefreshMystery6,
		RefreshMystery7,
		RefreshMystery8,
		RefreshMystery9,
		RefreshMystery10,
		RefreshMystery11,
		RefreshMystery12,
		RefreshMystery13,
		RefreshMystery14,
		RefreshMystery15,
		RefreshMysteryMax = 450,
		enBuyLittleDrug = 451,
		enBuyMiddleDrug,
		enBuyLargeDrug,
		enBuyBYBGoods,
		RuneLoterry,
		enEquipTransLegacy,
		enEquipTransUnlegacy,
		/// <summary>
		/// Pad1 through Pad9 run from 1015 to 1023, ending just below None and Nb_ConsumeFunction,
		/// which are both 1024.
		/// </summary>
		Pad1 = 1015,
		Pad2,
		Pad3,
		Pad4,
		Pad5,
		Pad6,
		Pad7,
		Pad8,
		Pad9,
		None = 1024,
		Nb_ConsumeFunction = 1024
	}

	public enum TAOEType
	{
		Undefine,
		AREA_RECT_C
	}

	/// <summary>
	/// A callback that receives a Unity GameObject and returns nothing.
	/// </summary>
	public delegate void ObjectDelegate(UnityEngine.GameObject obj);

	public enum LoadingWord
	{
		Loading,
		Connecting,
		EnterGame,
		Teleport
	}

	public enum StoryGuideKey
	{
		zhu_ling,
		xi_lian,
		jian_ding,
		he_cheng,
		lian_hua,
		cai_ji,
		ji_cheng,
		xiang_qian,
		xian_chong,
		zhuanhuan,
		xian_you,
		xianyou_yaoqing,
		duoren_fuben,
		tiaozhan_fuben,
		duan_zao,
		huo_dong,
		xiu_xian,
		ji_shou
	}

	public enum MsgCodeId
	{
		Shard_Close = 12010,
		Shard_Opening = 15005
	}

	public enum PromptUIType
	{
		DisConnect,
		Dead,
		Sell,
		Info,
		LeaveDungeon,
		EnterDungeon,
		Login,
		UnKnown,
		/// <summary>
		/// NB_PromptUIType (7) counts the seven prompt types and shares its value with UnKnown.
		/// </summary>
		NB_PromptUIType = 7
	}

	public enum MeridianClass
	{
		MeridianUnknown,
		MeridianGray,
		MeridianWhite,
		MeridianGreen,
		MeridianBlue,
		MeridianPurple,
		MeridianOrange,
		MeridianRed,
		/// <summary>
		/// Count (8) includes MeridianUnknown at 0.
		/// </summary>
		Count
	}

	public enum ItemBgColorType
	{
		IBCT_Orange,
		IBCT_Purple,
		IBCT_Blue,
		IBCT_Green,
		IBCT_Red,
		IBCT_Normal,
		IBCT_Normal_1,
		IBCT_Disabled,
		IBCT_Selected,
		IBCT_Grey,
		IBCT_Weapon,
		DarkColor,
		VeryLightColor2,
		IBCT_Count
	}

	public enum Platform
	{
		WEB,
		PC,
		ANDROID,
		IOS,
		EDITOR
	}

	public enum SoulStarType
	{
		Undefine,
		TanLang,
		PoJun,
		HongLuan,
		QiSha,
		ZiWei
	}

	public enum SoulStarDir
	{
		Undefine,
		North,
		West,
		East,
		South
	}

	public enum SoulStarFilterType
	{
		Undefine,
		Type,
		Direction
	}

	/// <summary>
	/// ShopBegin and Normal are 0, and ShopEnd is 2 (Honour, inclusive), so valid shops run from
	/// ShopBegin through ShopEnd. ShopCount is 3, and InvalidShop shares 3.
	/// </summary>
	public enum ShopType
	{
		ShopBegin,
		Normal = 0,
		Mall,
		Honour,
		ShopEnd = 2,
		ShopCount,
		InvalidShop = 3
	}

	public enum MallShopType
	{
		BlueDiamond,
		RedDiamond,
		Vip,
		TimeLimited,
		Hornor,
		UnKnown
	}

	public enum PetState
	{
		BornDeactive,
		BornActive,
		Hatch,
		Deputy,
		UnKnow
	}

	public enum PetActiveState
	{
		Deactive,
		Active,
		UnKnow
	}

	public enum PetHatchState
	{
		Hatch,
		Born,
		UnKnow
	}

	/// <summary>
	/// Default shares 0 with Straight, so an unset Path value reads as Straight.
	/// </summary>
	public enum Path
	{
		Straight,
		Default = 0,
		Parabola,
		TouMing
	}

	internal enum LotteryState
	{
		NotSeasoned,
		Seasoned,
		OutOfData
	}

	public enum SendCause
	{
		Stop,
		Move,
		Attack,
		Teleport,
		PosCharge,
		PosTeleport,
		PosPullPerson,
		PosPushPerson,
		PosTransPosition,
		Unknown
	}

	public enum MessageBoxUIType
	{
		PlayerPK,
		CouplePvP
	}

	public enum MountProperty
	{
		e_Level,
		e_MoveSpd,
		e_Energy,
		e_Power,
		/// <summary>
		/// MountAttriCnt (4) counts the four properties before it.
		/// </summary>
		MountAttriCnt
	}

	public enum PolishActive
	{
		ChangeAddProp,
		EnchantAddProp,
		SelectItemSoul,
		Vitalizing,
		RollNextStaticProp,
		EnchantNextStaticProp,
		SetWantVatilizeStoneCount,
		CombineItem,
		SetCombineDesingerIndex,
		DisintegrateItem,
		RemoveDisintegrateItem,
		LegacyItem,
		RemoveOldLegacyItem,
		RemoveNewLegacyItem,
		EnchantOneLockProp,
		EnchantOneUnlockProp,
		CombineItemEx,
		/// <summary>
		/// NB_EnchantActive (17) counts the actions before it.
		/// </summary>
		NB_EnchantActive
	}
}
