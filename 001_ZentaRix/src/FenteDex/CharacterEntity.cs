using Client.Extensions;
using UnityEngine;
using System;
using ProtoTable;
using FenteDex;
using Common;
using System.Collections.Generic;
// using GameClient;  (GameClient is the class FenteDex.GameClient, not a namespace)
using T3Sheets;
using FenteDex.BuildEntity;
using Globals;
using Engine.Utility;
using Battle;
using BattleModule;
using T3StringManager;

namespace FenteDex
{
    public partial class CharacterEntity : EntityCL
    {
        private const float MIN_MOVE_DIS = 0.001f;
        private const float MAX_MOVE_DIS = 12f;
        private const int MAX_LEFT_STAGES_CNT = 30;
        private const float MAX_POSITION_MOVE_DELAY = 5f;
        private const int C_EQUIP_QUALITY_ANIMATIONFXSET_ID = 3455;
        private const float DEAD_LIFE_BAR_INIT_TIME = 7.6f;
        private const float SHOW_LIFE_BAR_TIME = 8f;
        private const float SYN_VPB_INTERVAL = 4f;

        public ERole mPlayerRole = ERole.unknown; //角色类型 
        public ESex mPlayerSex = ESex.NoSex;
        public bool mPlayBlockRun = false;//是否播放抖动效果
        public float mPlayBlockRunTime = 0f;//播放抖动开始时间
        public float C_PlayBlockRunDuration = 0.5f;//抖动总时长
        protected Shader mSrcShader = null;
        public bool mIsReturnAlpha = false; //第三人称模式下角色可能会被一些障碍物挡住，这时不在摄象机和角色之间时应该让障碍物透明,以保证玩家随时能看到角色
        protected ExCharacterStaticWeapon mWeapon = null;
        bool HasWeapon = false;
        protected Color mOldColor;
        protected byte mLevelValue = 0;
        /// <summary>
        /// The server sends speed as an integer scaled by a thousand.
        /// </summary>
        public float mSerSpeed = 0f; //服务器这时不能传浮点数据，以一千为比例值
        public float mWalkSpeed;
        protected float mRunSpeed;
        protected float mCurMoveSpeed;
        protected float mSpeedModifer;
        protected string mAnimConfig;

        //针对影子而添加的
        protected GameObject mBlackShadow = null;

        public GameObject BlackShadow
        {
            get { return mBlackShadow; }
        }

        public void shdowShadow(bool shadow)
        {
            if (mBlackShadow)
            {
                mBlackShadow.SetActive(shadow);
            }
        }

        protected ProjectorShadow mShadowComponent = null;//添加投射在原来Shadow上的影子
        protected ProjectorShadow mSelectEffect = null;//添加脚底下的影子效果

        protected float mfVerticalSpeed = 0;
        protected float mfUpMoveTime = 0.0f;
        protected float mfHitFlyStartAddHeight = 0.0f;

        protected float mfFlyStartHeight = 0.0f;
        protected float mfFlyStartTimePoint = 0.0f;
        protected bool mIsFly = false;
        protected float mfFlyHeight = 0.0f;

        protected bool mIsHitFly = false;
        protected EmHitFlyStatus mHitFlyStatus = EmHitFlyStatus.None;
        protected bool mIsNeedExcuteMoveFunc;
        public float mfCurChargeSpd = 0f;
        public float mfCurHitBackSpd = 0f;

        protected float m_fWalkFrontTimePoint = 0.0f;
        protected float m_fWalkFrontDis = 0.0f;
        protected bool m_bWalkFront = false;
        public EmAllowMoveType m_AllowMoveType = EmAllowMoveType.CannotMove;

        #region 坐骑飞行状态变化
        public EMountFlyState m_MountFlyState = EMountFlyState.eMFS_None;
        private float m_EndToHeight = 0.0f;
        private float m_MountFlyHeight = 0f;
        private float m_fFlyHeightSpd = 0f;
        #endregion

        public byte mPetSlot = byte.MaxValue;

        private static float sContinueActionInterval = 0.005f;
        /// <summary>
        /// The per-entity hate timer and hate list are reset both here and in ClearBattleData.
        /// </summary>
        private static float sContinueHitInterval = 0.005f;
        private static float sContinueHpInterval = 0.005f;
        private static float sDefaultProjectileSpeed = 15f;
        private static float sChargeSpeed = 18f;
        private static float sHitBackSpeed = 18f;

        private static float sQuickestMoveSpeed = 50f;
        protected static float CombatHitsOverTime = 3f;

        private static float mGravity = 9.8f;
        protected static float cChangeDirAngleSpeed = 720f;
        private static float c_RestHeightAdjustH = 0.5f;
        private static float c_LowHeightAdjustH = 0.5f;
        private static float c_HighHeightAdjustH = 1;

        private static float c_GroundHeightAdjustH = 0.1f;

        private static float c_FlyLowHeight = 1f;
        private static float c_FlyHighHeight = 5.5f;
        private static float c_FlyHeightAcc = 29.4f;

        public uint mLeaderDatasetID = (uint)0;

        protected float mfEntityCreateTime = 0f;
        protected bool mIsInitMount = false;

        //实体的阵营类型
        public int mSSCampType = 0;

        private ParticleInstance mParticle;
        public bool IsInitMount
        {
            get { return mIsInitMount; }
            set { mIsInitMount = value; }
        }

        protected float m_fLastDialogTime = 0;

        private bool m_bHighFlag = false;

        public bool HighFlag
        {
            get { return m_bHighFlag; }
        }


        protected CInteractionData mInteractionData = null;
        protected CFishingData mFishingData = null;
        List<AttachedFX> mAttachedFXListForCurrentAnim;
        List<AttachedFX> mAttachedFXListToRemove;
        protected BuffFXList mBuffFX;
        AttachedFX[] mAuraFX;
        protected CAttack mCurrentAttack;
        T3Sheets.CAttackIDSheet mCurrentAttackID;
        public bool IsBamBoo()
        {
            return mLeaderDatasetID != 0;
        }

        public CInteractionData interactionData
        {
            get { return mInteractionData; }
            set { mInteractionData = value; }
        }

        public void ClearInteractionData()
        {
            CInteractionManager.GetInstance().CancelExpressionInteraction(this);
        }

        protected bool PlayInteraction()
        {
            if (mInteractionData == null)
            {
                return false;
            }

            // A failed play cancels the interaction through the manager, not just by nulling the
            // field.
            bool flag = mInteractionData.PlayInteraction(this);
            if (!flag)
            {
                ClearInteractionData();
            }

            return flag;
        }

        public bool HasInteraction()
        {
            if (mInteractionData == null)
            {
                return false;
            }

            return true;
        }

        protected void UpdateInteraction()
        {
            if (mInteractionData == null)
            {
                return;
            }

            // An Update that returns false ends the interaction the same way a failed play does.
            if (!mInteractionData.Update(this))
            {
                ClearInteractionData();
            }
        }

        public CFishingData fishingData
        {
            get { return mFishingData; }
            set { mFishingData = value; }
        }

        public void ClearFishingData()
        {
            CFishingManager.GetInstance().CancelFishing(this);
        }

        protected bool PlayFishing()
        {
            if (fishingData == null)
            {
                return false;
            }

            bool flag = fishingData.PlayFishing(this);
            if (!flag)
            {
                ClearFishingData();
            }

            return flag;
        }

        public bool IsFishing()
        {
            if (fishingData == null)
            {
                return false;
            }

            return true;
        }

        protected void UpdateFishing()
        {
            if (fishingData == null)
            {
                return;
            }

            // Unlike interactions, the result of the fishing update is ignored, and fishing is not
            // cancelled here.
            fishingData.Update(this);
        }

        /// <summary>
        /// mVP and the static position and bar temporaries are shared by every character, so they
        /// only hold scratch values inside a single call.
        /// </summary>
        protected static ulong[] mVP = new ulong[32];

        #region CONBAT_HIT
        protected static QuickList<float> HitTimes = new QuickList<float>();
        #endregion

        protected static Vector3 mDeltaPos = Vector3.zero;
        protected static Vector3 mTempPos = Vector3.zero;
        protected static Vector3 mTargetPos = Vector3.zero;

        protected static UnionBars mTmpNewValue;
        protected static UnionBars mTmpOldValue;

        public float mAttackTime;
        protected Vector3 mMousePos = new Vector3(0, 0, 0);

        protected uint mCreateTime = 0;
        protected bool mIsPlayDeath = false;
        protected bool mIsPreShowSkillExpressionSucess = false; //是否预演技表情成功
        protected bool mFirstUpdateVisual;
        protected Vector2 mLastMovePosition = Vector2.zero;
        protected CStageSet mStages = null;
        private double mDeathTime = 0;
        private bool mHitBreak = false;
        private double mLastFrameTime = 0;
        protected Vector3 mFirstPos = new Vector3(0, 0, 0);
        protected float mDist2FirstPos = 0f;
        protected Vector3 mDestPos = new Vector3(0, 0, 0);
        protected float mDist2DestPos = 0f;
        protected uint mChargePosTick = 0;
        protected EmMoveType mCurMoveType = EmMoveType.Normal;

        protected Propertis mProperties = null;

        Shader[] OriginalShaders;
        float[] HightLightIntension;

        public static System.Text.StringBuilderEx mDamageText = new System.Text.StringBuilderEx(32);

        protected CharacterSpawn mRide = null;
        protected GameObject mRideObj = null;
        protected bool mIsRide = false;
        //全局坐骑组表id。如果0表示未设置坐骑
        protected uint mNewVillageMountSheetId = 0;
        //当前角色的骑手，主要是宠物用，宠物slot为255，骑手slot记录在mRider中
        protected byte mRider = byte.MaxValue;
        //在骑乘坐骑有动画时，记录真正坐上坐骑时间，在勾出坐骑时清除
        protected bool mRealRideMountFlag = false;

        protected ExCharacterStaticWeapon mWeaponEx = null;
        bool HasWeaponEx = false;

        protected MountInfoCfgManager.MountInfo mMountInfo = null;
        protected float mMountAnimationInterval = 0f;

        protected int mMountSheet = 0;
        protected int mCombatHits = 0;
        protected int mLastMaxCombatHits = 0;
        protected float mCombatHitsOverTime;

        private float mUserDistance = 0;

        private float mLastTime = 0f;
        private uint mLastNpcID = 0;

        /// <summary>
        /// The audio mounter object is looked up by scene path each time a character is
        /// constructed.
        /// </summary>
        private GameObject mAudioMounter = GameObject.Find("/AudioMounter");

        //尸体状态隐藏后显示出来之后的问题
        //1.  播放死亡动画
        //2.  显示挥砍状态
        protected bool m_isDead;
        protected float m_isDeadResetTime;
        private float mStandTime = 0.0f;
        private static float C_INIT_MOUNT_TIME = 1.0f;

        #region 是否显示敌我对立的血条
        protected float m_fHardStraight = -1.0f;
        protected EmFriendShipType m_FriendShipType = EmFriendShipType.EmNone;
        private TPkValueType m_PKValueType = TPkValueType.TPkValue_None;
        protected float m_fLastCheckFriend = 0.0f;
        #endregion

        protected List<AttachedFX> mEquipQualityStaticFX = null;

        protected bool m_IsForceStand2Stand1Status = false;
        protected int m_SpecialBattleStatus = 0;

        protected static System.Text.StringBuilderEx builder = new System.Text.StringBuilderEx();

        #region 抱人

#if false // repeat of HugState in CharacterEntity.StatusAndBars.cs, which the other pieces use
        enum HugState
        {
            NONE = 0,

            HUG = 1,
            HUGED = 2
        }
#endif

        private HugState mHugState = HugState.HugState_None;
        private CharacterEntity mHugTargetEntity = null;
        Vector3 mHugStateScale = Vector3.one;

        #endregion

        private bool _tmpMoveFlag = false;
        protected Vector3 mLastPosition = Vector3.zero;
        public float UserDistance 
        {
            get 
            { 
                return mUserDistance; 
            } 
        }

        protected byte mSelectionSlot = (byte)0;

        public BattleModule.TPkValueType PKValueType
        {
            get { return m_PKValueType; }
            set { m_PKValueType = value; }
        }

        public BattleModule.EmFriendShipType FriendShipType
        {
            get { return m_FriendShipType; }
        }

        private CHatredManager mHatridManager = null;
        private float mCannotAddHateDataTime = 0f;

        #region 动画改变事件
        public delegate void AnimitionChanged(string name);

        protected AnimitionChanged m_OnAnimitionChanged = null;
        #endregion

        ~CharacterEntity()
        {

        }

        private bool mIsNeedFirstSynPb = false;
        private bool mIsShowBar = false;
        private float mShowLifeBarTime;
        private bool m_isUseVPTreeSynHp = true;
        private float m_fSynVpbInterval;
        private int m_nCurPBHp = 0;
        private int m_nCurPBMaxHp = 0;
        private int m_nCurPBActualHp = 0;
        private int m_nCurPBActualMaxHp = 0;

        private List<CFlushLifeBarData> m_LifeBarDataList;

        public override void Init()
        {
            // The lists and arrays made here are reused for the entity's lifetime; Reset only
            // clears them and does not reallocate them, except for the visual info.
            base.Init();
            mCurrentAttackID = new T3Sheets.CAttackIDSheet();
            mBuffFX = new BuffFXList(this);
            mAuraFX = new AttachedFX[2];
            mAttachedFXListForCurrentAnim = new List<AttachedFX>();
            mAttachedFXListToRemove = new List<AttachedFX>();

            mStages = new CStageSet();
            mBars = new EnttityBars();

            OriginalShaders = new Shader[10];
            mProperties = new Propertis();

            HightLightIntension = new float[4];
            // -1 marks each highlight intensity slot as unset.
            for (int i = 0; i < 4; ++i)
                HightLightIntension[i] = -1.0f;
            InitCommon();
        }

        public override void OnHideObj()
        {
            if (mBuffFX != null)
            {
                mBuffFX.HideFX();
            }
			
			SwitchAllStaticFxs(false);
			RemoveAllFXAboutBattle();
			
            mIsHided = true;
            CancelHugState();
        }

        public override void OnShowObj()
        {
            if (mBuffFX != null)
            {
                mBuffFX.ShowFX();
            }

            // An animation that cannot be interrupted is left running on show; any other animation
            // is stopped first and the death pose is corrected.
            if (!CurAnimationIsBrk())
                SetCurAnimationStop();

            AdjustDeathStatus();
			SwitchAllStaticFxs(true);
			
            mIsHided = false;
        }

        public override void Reset()
        {
            // The base class is reset first, then the animation, FX and attachment state.
            // InitCommon runs last to restore the default values.
            base.Reset();
            mAnimationManager.Reset();
            mAnimationSheet = null;
            mCurAnimationSheet = null;
            mAttachedFXListForCurrentAnim.Clear();
            mAttachedFXListToRemove.Clear();
            mBuffFX.Reset();
            mSrcShader = null;
            for (int i = 0; i < mAuraFX.Length; ++i)
            {
                if (mAuraFX[i] != null)
                {
                    mAuraFX[i].Clear();
                    mAuraFX[i] = null;
                }
            }
            for (int i = 0; i < 4; ++i)
                HightLightIntension[i] = -1.0f;

            mCurrentAttack = null;
            mCurrentAttackID.Reset();
            // A fresh visual info drops the old callbacks; EngineBuild binds them again.
            mVpInfo = new VisualPropertyInfo();
            mStages.Reset();
            mBars.Reset();
            mBlackShadow = null;
            mRide = null;
            mRideObj = null;
            if (mWeapon != null)
                mWeapon.Reset();
            mWeapon = null;
            mProperties.Reset();

            if (mShadowComponent != null)
            {
                mShadowComponent.Reset();
            }
            mShadowComponent = null;

            for (int i = 0; i < OriginalShaders.Length; ++i)
            {
                if (OriginalShaders[i] != null)
                    OriginalShaders[i] = null;
            }

            if (mWeaponEx != null)
            {
                mWeaponEx.Reset();
                mWeaponEx = null;
            }
            InitCommon();
        }

        public void ClearBattleData()
        {
            if (mProperties != null)
            {
                // All property flags are cleared together, then the global battle managers are
                // cleared as well. This is meant for leaving battle or losing the connection.
                mProperties.SetValue(0);
            }

            mBuffFX.Clear();

            ProjectileManager.GetInstance().CancleAllProjectile();

            ProjectileManager.GetInstance().ShutDownUnActivedProjectileImmediately();

            UserAIManager.GetInstance().Clear();
            m_SpecialBattleStatus = 0;

            mCannotAddHateDataTime = 0;

            ClearHateValue();

            ClearBoatingMountWhenNetDisconnect();

            CNewVillageManager.GetInstance().ClearNewVillageData();

            MedicineManager.GetInstance().ClearUseMedicineTime();

            DungeonManager.GetInstance().ClearWatchBattleData();

            CBuffIconManager.GetInstance().ClearBuffIconData();

			ClearInteractionData();

            ClearFishingData();
        }

        private void InitCommon()
        {
            mLevelValue = 0;
            mSheet = null;
            mIsPreShowSkillExpressionSucess = false;
            mSerSpeed = 0f;
            // All three speeds start at the configured default, with a modifier of 1.
            mRunSpeed = global::xyjClient.Setting.DefoultSpeed;
            mWalkSpeed = global::xyjClient.Setting.DefoultSpeed;
            mCurMoveSpeed = global::xyjClient.Setting.DefoultSpeed;
            mSpeedModifer = 1f;
            mCurMoveType = EmMoveType.Normal;
            mAnimConfig = "";
            mIsReturnAlpha = false;
            mEntityStatus = EntityCL.TEntityStatus.None;
            mIsPlayDeath = false;
            // Attack time is stamped at init, not zero, so time-since-attack checks start from the
            // moment of creation.
            mAttackTime = Time.time;
            mMousePos.Set(0f, 0f, 0f);
            mFirstUpdateVisual = true;
            mDeathTime = 0;
            mLastFrameTime = 0;
            mTempPos.Set(0f, 0f, 0f);
            mFirstPos.Set(0f, 0f, 0f);
            mDist2FirstPos = 0f;
            mDestPos.Set(0f, 0f, 0f);
            mDist2DestPos = 0f;
            mHeadOffset = 0f;
            mCreateTime = 0;
            mCombatHits = 0;
            mLastMaxCombatHits = 0;
            mCombatHitsOverTime = CombatHitsOverTime;
            mIsRide = false;
            mRider = byte.MaxValue;
            mPetSlot = byte.MaxValue;
            mUserDistance = 0;
            m_isDead = false;
            mIsFly = false;
            mfFlyHeight = 0;
            mfVerticalSpeed = 0;
            m_fHardStraight = -1.0f;
            m_AllowMoveType = EmAllowMoveType.CannotMove;
            mIsShowBar = false;
            mHitFlyStatus = EmHitFlyStatus.None;
            mfCurChargeSpd = 0;
            mfCurHitBackSpd = 0;
            mfHitFlyStartAddHeight = 0;
            m_fWalkFrontTimePoint = 0;
            mfFlyStartTimePoint = 0;

            PKValueType = TPkValueType.TPkValue_None;

            // The equip-quality FX list is created only once and kept through later resets.
            if(mEquipQualityStaticFX ==null)
                mEquipQualityStaticFX = new List<AttachedFX>();
            m_bWalkFront = false;

            m_bHighFlag = false;
            m_MountFlyState = EMountFlyState.eMFS_None;

            mSSCampType = 0;

            IsInitMount = false;
            
            m_FriendShipType = EmFriendShipType.EmNone;
            m_fLastCheckFriend = 0.0f;
            m_IsForceStand2Stand1Status = false;
            m_SpecialBattleStatus = 0;
            mRealRideMountFlag = false;

            HasWeaponEx = false;
            mMountInfo = null;
            mCannotAddHateDataTime = 0;
            ClearHateValue();
            mNewVillageMountSheetId = 0;
            mLeaderDatasetID = 0;
            ClearInteractionData();
            ClearFishingData();
        }

        public string GetCurCampName()
        {
            // Camp types 1 to 3 have names; 0 and any other value fall back to the "Non" string.
            switch (mSSCampType)
            {
                case 1:
                    return StringManagerParser.instance().GetStaticStringVal("SSCamp1");
                case 2:
                    return StringManagerParser.instance().GetStaticStringVal("SSCamp2");
                case 3:
                    return StringManagerParser.instance().GetStaticStringVal("SSCamp3");
                default:
                    return StringManagerParser.instance().GetStaticStringVal("Non");
            }
        }

        public override void Dispose()
        {

        }

        public override void SetActive(bool b)
        {
            mActive = b;
            // The active flag is stored even when no instance exists yet.
            if (GetInstance().InstanceObject != null)
            {
                GetInstance().InstanceObject.SetActive(b);
            }
        }

        public override bool OnUnvisbleUpdate(float deltaTime)
        {
            // Even when the entity is not visible, the frame time is stamped and queued stages are
            // drained each tick. This stops stages from piling up while off screen.
            mLastFrameTime = ((float)ClientTime.GetInstance().TickTime) / 1000.0f;
            ApplyAllStage();
            // FX is updated only once the entity is Ready and its first position has been
            // received.
            if (mEntityStatus != EntityCL.TEntityStatus.Ready || mIsFirstPos == true)
            {
                return false;
            }

            UpdateFX();
            return true;
        }

        public override bool OnHideObjUpdate(float deltaTime)
        {
            bool bSuccess = false;
            // The setting chooses between two update paths. The new one moves the entity and its
            // mount state while hidden; the old one only applies stages and FX.
            if (global::xyjClient.Setting.UseNewUpdateWay)
            {
                bSuccess = NewHideObjUpdate(deltaTime);
            }
            else
            {
                bSuccess = OldHideObjUpdate();
            }

            return bSuccess;
        }

        private bool OldHideObjUpdate()
        {
            mLastFrameTime = ((float)ClientTime.GetInstance().TickTime) / 1000.0f;
            ApplyAllStage();
            if (mEntityStatus != EntityCL.TEntityStatus.Ready || mIsFirstPos == true)
            {
                return false;
            }

            UpdateFX();

            if (mShadowComponent != null)
            {
                mShadowComponent.OnUpdate();
            }

            if (mSelectEffect != null)
            {
                mSelectEffect.OnUpdate();
            }

            return true;
        }

        private bool NewHideObjUpdate(float deltaTime)
        {
            // An entity that is not ready still drains its stages, so they cannot build up before
            // its first position arrives.
            if (mEntityStatus != EntityCL.TEntityStatus.Ready || mIsFirstPos == true)
            {
                mLastFrameTime = ((float)ClientTime.GetInstance().TickTime) / 1000.0f;
                ApplyAllStage();
                return false;
            }

            OnUpdatePosition(deltaTime);
            UpdateMountState(deltaTime);

            if (mShadowComponent != null)
            {
                mShadowComponent.OnUpdate();
            }

            if (mSelectEffect != null)
            {
                mSelectEffect.OnUpdate();
            }
            return true;
        }

        public override void OnUpdateEntityVisible()
        {
            bool oldVis = IsVisible;
            base.OnUpdateEntityVisible();
            // The shadow is re-placed and reset only on the transition from invisible to visible.
            // If it was already visible, nothing is done.
            if (oldVis)
            {
                return;
            }

            if (mShadowComponent != null && IsVisible)
            {
                // The position is set again before the shadow is reset, so the shadow starts from
                // the current spot and not from where it was hidden.
                SetPosition(mPosition);
                mShadowComponent.Reset();
            }
        }

        public override void OnUpdateCommon(float deltaTime)
        {
            UpdateFriendShipWithUser();
            float myDeltaTime = deltaTime;
            UpdateJump();
            UpdateHitFly();
            UpdateAttackWalkFront();
            ShowLifeBarUpdate();
            ResetDeadFlagUpdate();
            // 更新仇恨列表
            UpdateHatridList(myDeltaTime);
            UpdateInteraction();
            UpdateFishing();
        }

        public float UpdateEntityDistance()
        {
            // The distance is the larger of the X and Z gaps to the user; height is ignored. For
            // example, gaps of 3 and 4 give 4, not 5.
            float distanceX = Mathf.Abs(UserEntity.UserPostion.x - mPosition.x);
            float distanceZ = Mathf.Abs(UserEntity.UserPostion.z - mPosition.z);
            mUserDistance = Mathf.Max(distanceX, distanceZ);
            return mUserDistance;
        }

        public override bool OnUpdate(float deltaTime)
        {
            if (mEntityStatus != EntityCL.TEntityStatus.Ready || mIsFirstPos == true)
            {
                mLastFrameTime = ((float)ClientTime.GetInstance().TickTime) / 1000.0f;
                ApplyAllStage();
                return false;
            }

            OnUpdatePosition(deltaTime);
            mAnimationManager.OnUpdate();
            UpdateFX();
            if (mShadowComponent != null)
            {
                mShadowComponent.OnUpdate();
            }

            if (mSelectEffect != null)
            {
                mSelectEffect.OnUpdate();
            }

            AnimationUpdateForRideMount();
            return true;
        }

        public override string GetHalfAtlas()
        {
            return string.Empty;
        }

        public override string GetHalfIcon()
        {
            return string.Empty;
        }

        public override GameObject GetAvatarInstance()
        {
            if (mCharacterSpawn == null)
            {
                return null;
            }

            return mCharacterSpawn.Generate();
        }

        public override bool BuildEntity (byte slot, EntitySheet entitySheet)
        {
            try
            {
                // Logic setup runs before the engine build. Any exception is logged and reported
                // as a failed build, so callers only see false.
                LogicBuild(slot, entitySheet);
                return EngineBuild();
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogWarning("CharacterBuildEntity: " + e.ToString());
            }

            return false;
        }

        public override bool EngineBuild()
        {
            mfEntityCreateTime = Time.time;
            // The sheet must already be set by the logic build; it is read here without a null
            // check.
            mSheetId = mSheet.sheetID;
            mLastFrameTime = ((float)ClientTime.GetInstance().TickTime) / 1000.0f;
            bool success = base.EngineBuild();
            if (!success)
            {
                return false;
            }

            // FX sheets need no character spawn or visual callbacks, so they finish here.
            if (mSheet.mSheetType == EntitySheet.ESheetType.eST_Fx)
            {
                return true;
            }

            if (mCharacterSpawn == null)
            {
                // A spawn is created only once per entity and kept across rebuilds. An unknown
                // sheet type leaves it null, and the callbacks are still wired.
                switch (mSheet.mSheetType)
                {
                    case EntitySheet.ESheetType.eST_Creature:
                        {
                            mCharacterSpawn = new NPCSpawn(GetNPCType());
                        }
                        break;
                    case EntitySheet.ESheetType.eST_RaceStates:
                        {
                            mCharacterSpawn = new PlayerSpawn();
                        }
                        break;
                    case EntitySheet.ESheetType.eST_Pet:
                        {
                            mCharacterSpawn = new NPCSpawn(NPCType.Pet);
                        }
                        break;
                    default:
                        Debug.LogError("mSheetType===" + mSheet.mSheetType);
                        break;
                }
            }

            if (mCharacterSpawn != null)
            {
                mCharacterSpawn.Build(mSheet);
                mCharacterSpawn.SetSlot(mSlot, GetDatasetId());
            }
			
            // The visual property and property callbacks are bound on every engine build. The
            // visual info is recreated on Reset, so the bindings must be set again.
            mVpInfo.OnUpdateShowInfo = UpdateShowInfo;
            mVpInfo.OnChangeEquipmentInfo = ChangeEquipmentInfo;
            mVpInfo.OnChangeWeaponInfo = ChangeWeaponInfo;
            mVpInfo.OnChangeWingInfo = ChangeWingInfo;
            mVpInfo.OnChangeMountInfo = ChangeMountInfo;
            mVpInfo.OnChangeMountFlyState = new VisualPropertyInfo.ChangeMountFlyState(ChangeMountFlyStateVPB);
            mVpInfo.OnChangeMagicPetInfo = new VisualPropertyInfo.ChangeMagicPetInfo(ChangeMagicPetInfo);
            mVpInfo.OnChangeMagicPetGifteffcet = new VisualPropertyInfo.ChangeMagicPetGifteffcet(ChangeMagicPetGiftEffect);
            mProperties.OnPropertyChanged = PropertyChanged;
            // Stages queued before the build are dropped, not applied.
            if (mStages != null)
                mStages.Reset();

            return true;
        }

        private bool IsHaveEffectState(TProperty property)
        {
            switch (property)
            {
                case TProperty.isGiddyState:
                case TProperty.isSleepState:
                case TProperty.isConfusionState:
                case TProperty.isSlientState:
                case TProperty.isTieState:
                case TProperty.isFastenState:
                case TProperty.isFoxState:
                case TProperty.isStoneState:
                case TProperty.isBlindState:
                case TProperty.isPhysicalAvoidState:
                case TProperty.isMagicAvoidState:
                case TProperty.isInvincibleState:
                case TProperty.isReverseDamageState:
                case TProperty.isReflectDamageState:
                case TProperty.isTransformationHP:
                case TProperty.isEnchanceDmgToMonster:
                case TProperty.isIceState:
                case TProperty.isPoisonState:
                case TProperty.isElectricityState:
                case TProperty.isFireState:
                case TProperty.isWindState:
                case TProperty.isLigthState:
                case TProperty.isFancyState:
                case TProperty.isWhirlWindStateP1:
                case TProperty.isWhirlWindStateM1:
                case TProperty.isInvincibleNoWordState:
                return true;
            }

            return false;
        }

        void PropertyChanged(TProperty property, bool bValue)
        {
            // Only properties 0 to 63 are handled; anything outside that range is ignored before
            // the buff lookup or flag updates run.
            if ((int)property < 0 || (int)property > 31 + 32)
                return;

            if (IsHaveEffectState(property))
            {
                // Effect states sit in the upper half of the property range, so the buff config id
                // is 3001 plus the offset from 32; for example a property of value 35 looks up
                // buff config 3004.
                int cfgId = 3001 + ((int)property - 32);
                BUFFData buffData = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.Buff, cfgId) as BUFFData;
                if (buffData != null)
                {
                    // The visible buff effect follows the flag: it is added when the state turns
                    // on and removed when it turns off, keyed by the buff's show id. If no buff
                    // config exists for the id, no effect is touched, but the flag switch below
                    // still runs.
                    if (bValue == true)
                        mBuffFX.AddBuffFX(this, buffData.m_nShowID);
                    else
                        mBuffFX.RemoveBuffFX(this, buffData.m_nShowID);
                }

                if (bValue == true)
                {
                    switch(property)
                    {
                        // Giddy and confusion force the stand animation only when they are
                        // switched on; switching them off leaves the animation alone.
                        case TProperty.isGiddyState:
                        case TProperty.isConfusionState:
                            ForceSetAnimationStand();
                            break;
                    }
                }
            }

            // This switch runs for every property in range, whether or not it has a buff effect,
            // so invincibility and fox state both show an effect and set their own flags.
            switch (property)
            {
                case TProperty.isSelectable:
                    {
                        mSelectable = bValue;
                    }
                    break;
                case TProperty.isChargeable:
                    {
                        mChargeable = bValue;
                    }
                    break;
                case TProperty.isAttackable:
                    {
                        mAttackable = bValue;
                    }
                    break;
                case TProperty.isInvincibleState:
                    {
                        mInvincible = bValue;
                    }
                    break;
                case TProperty.isInvincibleNoWordState:
                    {
                        mInvincibleNoWord = bValue;
                    }
                    break;
                case TProperty.isFoxState:
                    {
                        m_IsForceStand2Stand1Status = bValue;
                    }
                    break;
            }
        }

        public virtual void CheckAllChildEntityAttach()
        {
            EntityCL child = null;
            for (int i = 0; i < mChildren.Length; ++i)
            {
                if (mChildren[i].mEntityType == ESlotType.Server)
                {
                    child = EntityManager.GetInstance().GetEntity(mChildren[i].mSlotID);
                }
                else
                {
                    child = EntityManager.GetInstance().GetObjEntity(mChildren[i].mSlotID);
                }
                if (child != null)
                {
                    child.UpdateEntityAttach();
                }
            }
        }

        public void UpdateColliderHeight(float flyHeight)
        {
            var ctr = mInstance.InstanceObject.GetComponent<CharacterController>();
            if (ctr == null)
            {
                return;
            }

            float height = ctr.height;
            Vector3 center = ctr.center;
            // The height and center are read before the change, so each call grows the collider by
            // flyHeight and moves its center down by half of it. For example, height 2 with
            // flyHeight 1 gives height 3 and a center 0.5 lower. Repeated calls add up; they are
            // not reset to the original shape.
            if (ctr != null)
            {
                center.Set(ctr.center.x, ctr.center.y - flyHeight / 2, ctr.center.z);
                ctr.center = center;
                ctr.height = height + flyHeight;
            }
        }

        public virtual void SetEntityComponent()
        {
            if (GetInstance().InstanceObject == null)
            {
                GameObject obj = null;
                // A hidden entity takes a shared placeholder object from the pool. Its skinned
                // mesh bounds are overwritten, so culling uses the entity's bounds and not the
                // placeholder's.
                if (mIsHided || mForceHide)
                {
                    obj = CharacterSpawnManager.GetInstance().GetGameObjectFromList("TemObj");
                    if (obj == null)
                        obj = mCharacterSpawn.Generate(mIsHided || mForceHide);
                    if (obj == null)
                    {
                        return;
                    }
                    SkinnedMeshRenderer renderer = obj.GetComponent<SkinnedMeshRenderer>();
                    if (renderer != null)
                        renderer.localBounds = GetSkinnedMeshRendererBounds();
                }
                else
                {
                    // Pooled models are reused by key for entities that are not NPC, user or pet,
                    // and also whenever the spawn has no character data.
                    if (!IsNPC() && !IsUser() && !IsPet() || mCharacterSpawn.CharacterSoIsNull())
                    {
                        obj = CharacterSpawnManager.GetInstance().GetGameObjectFromList(mManagerKey);
                        if (obj != null && mCharacterSpawn != null)
                        {
                            mCharacterSpawn.SetBoneData(obj);
                            var p = this as PlayerEntity;
                            // A pooled model still carries the colours of its last owner. A
                            // player's hair and cloth materials are therefore repainted on all
                            // three mask channels from this entity's style ids. An id of 0 leaves
                            // that material as it is.
                            if (p != null) //Player need re change color
                            {
                                Transform trans = null;
                                int count = obj.transform.childCount;
                                for (int i = 0; i < count; i++)
                                {
                                    trans = obj.transform.GetChild(i);
                                    if (trans.gameObject.renderer == null)
                                        continue;
                                    var material = trans.gameObject.renderer.material;
                                    uint colorSheetID = 0;
                                    if (trans.name == "hair")
                                        colorSheetID = mVpInfo.HairStyleID;
                                    else
                                        colorSheetID = mVpInfo.ClothStyleID;

                                    if (colorSheetID != 0)
                                    {
                                        var colorCol = Singleton<CreatePlayerManager>.GetInstance().GetColorInfo(colorSheetID);
                                        if (colorCol != null)
                                        {
                                            mCharacterSpawn.ChangeMatColor(material, colorCol.m_RChannelColor, EMaskColor.ColorMask0);
                                            mCharacterSpawn.ChangeMatColor(material, colorCol.m_GChannelColor, EMaskColor.ColorMask1);
                                            mCharacterSpawn.ChangeMatColor(material, colorCol.m_BChannelColor, EMaskColor.ColorMask2);
                                        }
                                    }
                                }
                            }
                        }
                    }


                    // A fresh model is generated only when the pool gave nothing back. Only the
                    // user and players record the bone name at this point.
                    if (obj == null)
                    {
                        obj = mCharacterSpawn.Generate(mIsHided || mForceHide);
                        if (IsUser() || IsPlayer())
                        {
                            mBoneName = mCharacterSpawn.GetBoneName();
                        }
                    }
                }

                if (obj == null)
                {
                    return;
                }

                GetInstance().Cast(obj, true, true);
                CharacterSpawnManager.GetInstance().AddCharacterDataToRoot(obj);
            }

            SceneObjManager.GetInstance().Link(GetInstance().InstanceObject, this);
            ComputBound(GetInstance().InstanceObject, GetInstance().Renderers);

            // NPCs and monsters skip recording their original scale; every entity still refreshes
            // its final scale and head offset from the instance.
            if (!IsNPC() && !IsMonster())
            {
                SetOriginalScale(GetInstance().InstanceObject.transform.localScale);
            }
            RefreshFinalScale();
            RefreshHeadOffset();
            // The instance-created event carries only the slot, so listeners have to look the
            // entity up again.
            ClientEvent evt = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEEntityInstanceCreated);
            if (evt != null)
            {
                evt.SetID(GameEventID.GEEntityInstanceCreated);
                evt.AddParameter(mSlot);
            }
        }

        /// <summary>
        /// Stages queued while the entity was not ready are applied in list order. The set is
        /// cleared afterwards so that no stage is applied twice.
        /// </summary>
        public void ApplyAllStage()
        {
            List<CStage> stageList = mStages.GetStageList();
            for (int i = 0; i < stageList.Count; ++i)
            {
                ApplyStage(stageList[i], true);
            }
            mStages.Reset();
        }
    }
}
