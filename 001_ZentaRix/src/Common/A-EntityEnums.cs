using UnityEngine;

namespace Common
{
    public enum EmHitFlyStatus
    {
        None = 0,   //正常
        Up = 1,     //上飞
        Down = 2,   //下飞
    };

    public enum EmSkillType
    {
        InstantiateSkill = 0,   //技能
        PassivitySkill   = 1,   //天赋
        UniqueSkill      = 2,   //职业专属技能
		MarrySkill       = 3,	//婚礼相关技能      
		MagicPetSkill    = 4,   //法宝技能
        /// <summary>
        /// SkillTypeCnt is 5, the number of skill types.
        /// </summary>
        SkillTypeCnt    
    }
	public enum EmSkillTypeEx
	{
		None = 0,
		/// <summary>
		/// These numbers differ from EmSkillType: UniqueSkill is 1 here but 2 there, and MarrySkill
		/// is 2 here but 3 there. A cast between the two changes the meaning.
		/// </summary>
		UniqueSkill = 1,
		MarrySkill = 2,
	}
	public enum EmUseSkillEntity
	{
		User = 0,
		BattlePet = 1,
		/// <summary>
		/// TypeCnt is 2, the number of skill users.
		/// </summary>
		TypeCnt,
		// Names the skill code uses: the user's own skills, and the count.
		EmUseSkillEntity_Mine = User,
		Max = TypeCnt,
	}

	public enum EmMoveType
	{
		Normal = 0,
		Charge = 1,
		HitBack = 2,
		WalkFront = 3,
	}
	public enum EmRemoveHugRelationReason
	{
		VPTree = 0,
		DelateEntity = 1,
		HideEntity = 2,
	}
	
	
	//Mount Ride EmLogicCode
	public enum EmLogicCode
	{
		/// <summary>
		/// None (0) is the starting value. OperateOK is 1.
		/// </summary>
		None = 0,                                   //初始
		OperateOK = 1,                              //操作正确
		UnValidSlot = 2,                            //无效的坐骑栏位置
		NotExistMount = 3,                          //不存在的坐骑
		NoMountRideUnit = 4,                        //当前无坐骑
		HasExistMountRideUnit = 5,                  //已经存在坐骑
		NotExistRider = 6,                          //不存在的骑手
		MountResNotReady = 7,                       //坐骑资源还没准备好
		NoRiderRideMount = 8,                       //骑手没上坐骑
		HasRiderRideMount = 9,                      //骑手已经上了坐骑
		HasRiderDownMount = 10,                     //骑手已经下了坐骑
		NullPointer = 11,                           //空指针出错
		RideErrorBecauseDead = 12,                  //因为死亡打坐失败
		RiderResNotReady = 13,                      //骑手资源未准备好
		RiderMountSlotChanged = 14,                 //骑手的坐骑槽位改变
		RideOK = 15,
        NotExistHugRelation = 16,                   //不存在的组队关系
        CanRemoveHugRelation = 17,                  //能够删除的组队关系
        HasRemoveHugRelation = 18,                  //已经删除的组队关系
        ResNotReady = 19,                           //资源未准备好
        MountResIsNotReady = 20,                    //坐骑资源未准备好
		DownMount = 21,                             //下马了
		HasUpMount = 22,							//已经上了骑乘
		ConfigDataIsNull = 23,                      //配置数据为空
	}

    public struct FlushRootBrick
    {
        public const string FlushRootBrick_WuSheng = "flush_root_ws.sbrick";    //无声刷新label点
        public const string FlushRootBrick_WuLing = "flush_root_wl.sbrick";    //无灵刷新label点
        public const string FlushRootBrick_XianYi = "flush_root_xy.sbrick";     //仙易刷新label点
    }

	public enum EmPetTabType // 三趴标签页：此状态需要与 apply_stateM.bin 中tipStr2StateType处的状态对应。
	{
		Aptitude = 0,//资质
		Back = 1,//内观
		Grow = 2,//成长
		Skill = 3,//技能
		Guard = 4,//守护
		Book = 5,//图鉴
		Equip = 6,//装备
	}

	//伙伴属性
	public enum EmPetAttribute
	{
		Undefine = 0,			//无
		Levelup = 1,			//等级
		Upgrade = 2,			//幼体等级
		enAtrResult = 3,
	}

	//伙伴技能
	public enum EmPetSkill
	{
		Undefine = 0,			//无
		Learn = 1,			//学习
		Pick = 2,				//领悟
		enSkillSelfSkill = 3,
	}

	//伙伴资质
	public enum EmPetAptitude
	{
		Undefine = 0,		//无
		BackChild = 1,		//回炉
		Foster = 2,			//培养
		enAptitudeFix = 3,
	}

	//养育方式
	public enum FosterType
	{
		TMoney = 0,			//金钱
		TItem = 1,			//物品
		Unknown = 2
	}

	public enum EStickBone
	{
		// Biped骨骼
		Head,
		Chest,
		LeftHand,
		RightHand,
		LeftArm,
		RightArm,
		LeftLeg,
		RightLeg,
		LeftFoot,
		RightFoot,
		// 非Biped结构
		LeftHorm,
		RightHorm,
		LeftEye,
		RightEye,
		Tail,
		/// <summary>
		/// Head is 0 and Tail is 14, so NB_StickBone is 15, the count of attach points above it.
		/// </summary>
		NB_StickBone,

		/// <summary>
		/// Foot (16) and FootBip (17) lie past the count. An array sized by NB_StickBone cannot be
		/// indexed with them.
		/// </summary>
		Foot = NB_StickBone + 1,//角色是少林的时候星星只需要挂脚
		FootBip = NB_StickBone + 2,//角色是少林的时候星星需要挂脚踝骨
		/// <summary>
		/// Equals NB_StickBone (15), so the two names are one value.
		/// </summary>
		UnKnown = NB_StickBone
	};

	public enum EStickMode
	{
		Spawn = 0,              // 直接跟随父节点
		UserBone = 1,           // 挂载到指定骨骼点上
		Follow = 2,             // 漂浮旁边
		AttachWeapon = 3,       // 贴武器的
		VisualBone = 4,         //枪口等的特效自带骨骼点
		BoxColiderTop = 5,      //盒子碰撞体顶部
		/// <summary>
		/// None is 6, not 0. default(EStickMode) is Spawn.
		/// </summary>
		None = 6,               //没特效

	}

	public enum ESpellMode
	{
		Bomb = 0,
		Chain = 1,
		Spray = 2,
		Parabola = 3,
		TargetPoint = 4,
		Ghost = 5,
		Self = 6,
		UnknownSpellMode = 7,
	}
}
