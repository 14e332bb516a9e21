using System;
using System.Collections.Generic;
using System.Text;

using UnityEngine;

using Common;
using MBEHAV;
using T3Sheets;
using BattleModule;

namespace FenteDex
{
    /// <summary>
    /// The base of every client entity (characters, NPCs, items, mounts, effects): its slot and ids,
    /// its sheet, where it stands and faces, the scene object it shows itself with, and the hooks
    /// the entity manager drives each frame. Kinds override GetEntityType and the hooks; the Is*
    /// questions answer from the kind.
    /// </summary>
    public class EntityCL
    {
        public enum TEntityStatus
        {
            None = 0,
            Loading,
            Ready,
        }

        /// <summary>
        /// The mouse-position visual property: two 16-bit packed positions in the low 32 bits and
        /// the entity's create tick in the high 32 bits.
        /// </summary>
        public struct UnionMousePos
        {
            public ulong MpValue;

            public ushort Pos1
            {
                get { return (ushort)MpValue; }
            }

            public ushort Pos2
            {
                get { return (ushort)(MpValue >> 16); }
            }

            public uint CreateTime
            {
                get { return (uint)(MpValue >> 32); }
            }
        }

        /// <summary>
        /// Scratch values for decoding the buff and mouse-position properties; shared by all
        /// entities, as decoding is done one property at a time.
        /// </summary>
        public static UnionBuffFX mUnionBF;
        public static UnionMousePos mUnMousePos;

        public const byte INVALID_SLOT = 0xff;

        /// <summary>
        /// The server's id of the entity (a player's character id).
        /// </summary>
        public long mEntityID = 0;

        protected byte mSlot = INVALID_SLOT;
        protected ESlotType mSlotType = ESlotType.Server;
        protected uint mDatasetId = 0;
        protected uint mNpcAlias = 0;
        protected uint mMasterID = 0;
        protected byte mTargetSlot = INVALID_SLOT;
        protected uint mRefurbishTick = 0;

        protected EntitySheet mSheet = null;
        protected SheetID mSheetId = null;
        protected TEntityStatus mEntityStatus = TEntityStatus.None;
        protected bool mActive = false;
        protected bool mIsHided = false;
        protected bool mForceHide = false;
        protected bool mIsVisible = true;
        protected bool mIsLoading = false;
        protected bool mDisplayInRadar = false;
        protected bool mSelectable = true;

        protected Vector3 mPosition = Vector3.zero;
        protected Vector3 mWantPos = Vector3.zero;
        protected Vector3 mWantDir = Vector3.forward;
        protected bool mIsFirstPos = true;
        /// <summary>
        /// Facing in degrees around y: the current one, the one turned to, and what is left of a
        /// turn in progress.
        /// </summary>
        protected float mOrg = 0;
        protected float mWantOrg = 0;
        protected float mRoAngle = 0;
        protected Quaternion mTmpRotation = Quaternion.identity;
        protected Quaternion mWantRotation = Quaternion.identity;
        protected Vector3 mOriginScale = Vector3.one;
        /// <summary>
        /// The box the shown object takes: its centre and its size (as the box collider gives it).
        /// </summary>
        protected Vector3 mOriginalBoundsCenter = Vector3.zero;
        protected Vector3 mOriginalBoundsExtends = Vector3.zero;
        protected float mScale = 1f;
        protected float mHeadOffset = 0f;

        protected EMode mMode = EMode.NORMAL;
        protected EMode mModeWanted = EMode.NORMAL;

        protected EntityInstance mInstance = null;
        protected EntityInstance mPosInstance = null;
        protected VisualPropertyInfo mVpInfo = null;
        protected string mManagerKey = string.Empty;
        protected string mHeadName = string.Empty;
        protected string mHeadBarInfo = string.Empty;
        protected string mHeadTitleInfo = string.Empty;
        protected CharacterSpawn mCharacterSpawn = null;

        protected EntityAnimationManager mAnimationManager = new EntityAnimationManager();
        protected CAnimationSheet mAnimationSheet = null;
        protected CAnimationNameSheet mCurAnimationSheet = null;
        protected AudioManager.AudioInof mCurAnimationAudio = null;
        protected List<AudioManager.AudioInof> mAttachedAudio = new List<AudioManager.AudioInof>();
        protected List<AudioManager.AudioInof> mAttachedAnimAudio = new List<AudioManager.AudioInof>();

        protected string mModelName = string.Empty;
        protected string mResourceName = string.Empty;
        protected string mBoneName = string.Empty;
        protected string mAssetPath = string.Empty;
        protected bool mUseDefault = false;

        protected bool mAttackable = false;
        protected bool mChargeable = false;
        protected bool mInvincible = false;
        protected bool mInvincibleNoWord = false;
        protected bool mCanTurn = true;
        protected static StringBuilder mTmpStringBuffer = new StringBuilder();

        public EntityCL()
        {
            Init();
        }

        #region life

        /// <summary>
        /// Called once when the entity object is made; what it allocates is kept across Reset.
        /// </summary>
        public virtual void Init()
        {
            mInstance = new EntityInstance();
            mVpInfo = new VisualPropertyInfo();
            InitCommon();
        }

        /// <summary>
        /// Returns the entity to its just-made state for reuse from the pool.
        /// </summary>
        public virtual void Reset()
        {
            if (mInstance == null)
            {
                mInstance = new EntityInstance();
            }
            mVpInfo = new VisualPropertyInfo();
            InitCommon();
        }

        public virtual void Dispose()
        {
        }

        private void InitCommon()
        {
            mEntityID = 0;
            mSlot = INVALID_SLOT;
            mDatasetId = 0;
            mNpcAlias = 0;
            mMasterID = 0;
            mTargetSlot = INVALID_SLOT;
            mRefurbishTick = 0;
            mSheet = null;
            mSheetId = null;
            mEntityStatus = TEntityStatus.None;
            mActive = false;
            mIsHided = false;
            mForceHide = false;
            mIsVisible = true;
            mIsLoading = false;
            mDisplayInRadar = false;
            mSelectable = true;
            mPosition = Vector3.zero;
            mWantPos = Vector3.zero;
            mWantDir = Vector3.forward;
            mIsFirstPos = true;
            mOrg = 0;
            mWantOrg = 0;
            mRoAngle = 0;
            mWantRotation = Quaternion.identity;
            mOriginScale = Vector3.one;
            mScale = 1f;
            mHeadOffset = 0f;
            mMode = EMode.NORMAL;
            mModeWanted = EMode.NORMAL;
            mPosInstance = null;
            mManagerKey = string.Empty;
            mHeadName = string.Empty;
            mHeadBarInfo = string.Empty;
            mHeadTitleInfo = string.Empty;
        }

        /// <summary>
        /// Logic then engine build; false when either fails.
        /// </summary>
        public virtual bool BuildEntity(byte slot, EntitySheet entitySheet)
        {
            LogicBuild(slot, entitySheet);
            return EngineBuild();
        }

        /// <summary>
        /// Takes the slot and sheet; needs no scene object.
        /// </summary>
        public virtual void LogicBuild(byte slot, EntitySheet entitySheet)
        {
            mSlot = slot;
            mSheet = entitySheet;
            mSheetId = entitySheet != null ? entitySheet.sheetID : null;
            mActive = true;
        }

        /// <summary>
        /// Prepares the scene side; fails without a sheet.
        /// </summary>
        public virtual bool EngineBuild()
        {
            if (mSheet == null)
            {
                return false;
            }
            if (mInstance == null)
            {
                mInstance = new EntityInstance();
            }
            mInstance.Pos = mPosition;
            return true;
        }

        public virtual void EngineRemove()
        {
            mEntityStatus = TEntityStatus.None;
        }

        public virtual void LogicRemove()
        {
            mActive = false;
        }

        public virtual void OnEntityBirth()
        {
        }

        public virtual void OnEntityDestroy()
        {
            EngineRemove();
            LogicRemove();
        }

        public virtual void OnRemoveOldEntity()
        {
        }

        /// <summary>
        /// The entity leaves the scene: the user no longer has it selected and no entity keeps it
        /// as its target.
        /// </summary>
        protected void EntityLost()
        {
            if (mSlot == INVALID_SLOT)
            {
                return;
            }
            EntityManager manager = Singleton<EntityManager>.GetInstance();
            UserEntity user = manager.GetUserEntity();
            if (user != null && user != this && user.Selection == mSlot)
            {
                user.Selection = INVALID_SLOT;
            }
            for (int i = 0; i < INVALID_SLOT; ++i)
            {
                EntityCL entity = manager.GetEntity(i);
                if (entity != null && entity != this && entity.mTargetSlot == mSlot)
                {
                    entity.mTargetSlot = INVALID_SLOT;
                }
            }
        }

        public virtual void OnCharacterCreated()
        {
            mEntityStatus = TEntityStatus.Ready;
        }

        /// <summary>
        /// Whether the entity manager may keep the entity a while after the server removed it.
        /// </summary>
        public virtual bool IsDelayRemove()
        {
            return false;
        }

        #endregion

        #region update

        public virtual bool OnUpdate(float deltaTime)
        {
            return true;
        }

        public virtual void OnUpdateCommon(float deltaTime)
        {
        }

        public virtual bool OnUnvisbleUpdate(float deltaTime)
        {
            return true;
        }

        public virtual bool OnHideObjUpdate(float deltaTime)
        {
            return true;
        }

        public virtual void OnUpdateEntityVisible()
        {
        }

        public virtual void UpdateEntityAttach()
        {
        }

        public virtual void ComputeHeight()
        {
        }

        public virtual void OnHideObj()
        {
            mIsHided = true;
        }

        public virtual void OnShowObj()
        {
            mIsHided = false;
        }

        public virtual void SetActive(bool b)
        {
            mActive = b;
            if (mInstance != null && mInstance.InstanceObject != null)
            {
                mInstance.InstanceObject.SetActive(b);
            }
        }

        public virtual void SetAllLayer(int layer)
        {
        }

        public virtual void OnChangeElement()
        {
        }

        #endregion

        #region visual properties

        /// <summary>
        /// The server changed a property of the entity: its new value is the entity's database leaf
        /// of that index (GameClient.CreateUser writes the three visual values at 10, 11 and 12).
        /// </summary>
        public virtual void UpdateVisualProperty(uint gameCycle, byte slot, ushort prop, int pI, string strValue = null)
        {
            long value = T3Network.DBRoot.GetInstance().GetValue64ByChildIndex(mDBEntry, prop);
            switch (prop)
            {
                case 0:
                    UpdateVisualPropertyPos(gameCycle, value, pI);
                    break;
                case 10:
                    UpdateVisualPropertyVpa(gameCycle, value, 0);
                    break;
                case 11:
                    UpdateVisualPropertyVpb(gameCycle, value, 0);
                    break;
                case 12:
                    UpdateVisualPropertyVpc(gameCycle, value, 0);
                    break;
            }
        }

        /// <summary>
        /// The server placed the entity: prop is its server x (leaf 0), leaf 1 its server y.
        /// </summary>
        public virtual void UpdateVisualPropertyPos(uint gameCycle, long prop, int pI)
        {
            Vector3 pos = Vector3.zero;
            int y = (int)T3Network.DBRoot.GetInstance().GetValue64ByChildIndex(mDBEntry, 1);
            GameClient.ServerPosToClientPos((int)prop, y, 0, ref pos.x, ref pos.y, ref pos.z);
            mWantPos = pos;
            SetPosition(pos);
        }

        public virtual void UpdateVisualPropertyMousePos(uint gamCycle, long prop)
        {
        }

        public virtual void UpdateVisualPropertyMode(uint gameCycle, long prop)
        {
        }

        public virtual void UpdateVisualPropertyTarget(uint gameCycle, long prop)
        {
            SetTargetSlot((byte)prop);
        }

        public virtual void UpdateVisualPropertyVisualFX(uint gameCycle, long prop)
        {
        }

        public virtual void UpdateVisualPropertyBehavior(uint gameCycle, long prop)
        {
        }

        public virtual void UpdateVisualPropertyVpa(uint gameCycle, long prop, long oldProp)
        {
        }

        public virtual void UpdateVisualPropertyVpb(uint gameCycle, long prop, long oldProp)
        {
        }

        public virtual void UpdateVisualPropertyVpc(uint gameCycle, long prop, long oldProp)
        {
        }

        public virtual void onStringAvailable(uint stringId, ref string value)
        {
        }

        #endregion

        #region ids and kind

        public virtual EntityType GetEntityType()
        {
            return EntityType.Unknown;
        }

        public virtual NPCType GetNPCType()
        {
            return NPCType.Unkown;
        }

        public byte GetSlot()
        {
            return mSlot;
        }

        public void SetSlot(byte slot)
        {
            mSlot = slot;
        }

        public void SetSlotType(ESlotType slotType)
        {
            mSlotType = slotType;
        }

        public uint GetDatasetId()
        {
            return mDatasetId;
        }

        public void SetDatasetId(uint datasetId)
        {
            mDatasetId = datasetId;
        }

        public uint GetNpcAlias()
        {
            return mNpcAlias;
        }

        public void SetNpcAlias(uint alias)
        {
            mNpcAlias = alias;
        }

        public uint GetMasterID()
        {
            return mMasterID;
        }

        public void SetMasterID(uint masterID)
        {
            mMasterID = masterID;
        }

        public byte GetTargetSlot()
        {
            return mTargetSlot;
        }

        public void SetTargetSlot(byte slot)
        {
            mTargetSlot = slot;
        }

        public uint GetRefurbishTick()
        {
            return mRefurbishTick;
        }

        public void SetRefurbishTick(uint tick)
        {
            mRefurbishTick = tick;
        }

        public EntitySheet GetEntitySheet()
        {
            return mSheet;
        }

        public SheetID getSheetID()
        {
            return mSheetId;
        }

        public string GetEntitySheetName()
        {
            return mSheetId != null ? mSheetId.Name : string.Empty;
        }

        public TEntityStatus GetEntityStatus()
        {
            return mEntityStatus;
        }

        public bool IsActive()
        {
            return mActive;
        }

        /// <summary>
        /// Hidden by the visibility rules (or forced hidden); setting it sets the rules' part.
        /// </summary>
        public bool IsHided
        {
            get { return mIsHided || mForceHide; }
            set { mIsHided = value; }
        }

        public bool IsVisible
        {
            get { return mIsVisible; }
            set { mIsVisible = value; }
        }

        public bool IsLoading
        {
            get { return mIsLoading; }
        }

        public bool DisplayInRadar
        {
            get { return mDisplayInRadar; }
        }

        public bool CanTurn()
        {
            return mCanTurn;
        }

        public virtual bool CanSelect()
        {
            return mSelectable && mActive;
        }

        public bool IsUser()
        {
            return GetEntityType() == EntityType.User;
        }

        public bool IsPlayer()
        {
            return GetEntityType() == EntityType.Player;
        }

        /// <summary>
        /// The user or another player.
        /// </summary>
        public bool IsCharacter()
        {
            EntityType type = GetEntityType();
            return type == EntityType.User || type == EntityType.Player;
        }

        public bool IsNPC()
        {
            return GetEntityType() == EntityType.NPC && GetNPCType() != NPCType.Monster;
        }

        public bool IsMonster()
        {
            return GetEntityType() == EntityType.NPC && GetNPCType() == NPCType.Monster;
        }

        public bool IsPet()
        {
            return GetEntityType() == EntityType.Pet;
        }

        /// <summary>
        /// A pet whose master is not the user.
        /// </summary>
        public bool IsNotMyPet()
        {
            return IsPet() && mMasterID != 0 && !IsMasterUser();
        }

        public bool IsPetAttach()
        {
            return GetEntityType() == EntityType.PetAttach;
        }

        public bool IsItem()
        {
            return GetEntityType() == EntityType.Item;
        }

        public bool IsMount()
        {
            return GetEntityType() == EntityType.Mount;
        }

        public bool IsStatue()
        {
            return GetEntityType() == EntityType.Statue;
        }

        public bool IsBench()
        {
            return GetEntityType() == EntityType.Bench;
        }

        public bool IsFxEntity()
        {
            return GetEntityType() == EntityType.FX;
        }

        /// <summary>
        /// Monsters show no name over their head; everything else does.
        /// </summary>
        public virtual bool NeedShowName()
        {
            return !IsMonster();
        }

        private bool IsMasterUser()
        {
            EntityCL user = Singleton<EntityManager>.GetInstance().GetEntity(0);
            return user != null && user.GetDatasetId() == mMasterID;
        }

        #endregion

        #region place

        public EntityInstance GetInstance()
        {
            return mInstance;
        }

        /// <summary>
        /// The object whose place the entity takes (a mount it rides, for one); its own one unless
        /// set.
        /// </summary>
        public EntityInstance GetPosInstance()
        {
            return mPosInstance != null ? mPosInstance : mInstance;
        }

        public void SetPosInstance(EntityInstance instance)
        {
            mPosInstance = instance;
        }

        public virtual GameObject GetAvatarInstance()
        {
            return null;
        }

        public Vector3 GetPosition()
        {
            return mPosition;
        }

        public virtual void SetPosition(Vector3 pos)
        {
            mPosition = pos;
            if (mInstance != null)
            {
                mInstance.Pos = pos;
            }
        }

        public void SetPosition(float x, float y, float z)
        {
            SetPosition(new Vector3(x, y, z));
        }

        public Vector3 GetWantPos()
        {
            return mWantPos;
        }

        public Quaternion GetWantRotation()
        {
            return mWantRotation;
        }

        public void SetWantRotation(Quaternion rotation)
        {
            mWantRotation = rotation;
        }

        public float GetWantOrg()
        {
            return mWantOrg;
        }

        /// <summary>
        /// Turns to face the direction (on the ground plane); a zero direction keeps the facing.
        /// </summary>
        public virtual void Dir(Vector3 destDir)
        {
            destDir.y = 0;
            if (destDir.sqrMagnitude < 1e-8f)
            {
                return;
            }
            mWantDir = destDir.normalized;
            mWantRotation = Quaternion.LookRotation(mWantDir);
            mWantOrg = mWantRotation.eulerAngles.y;
        }

        /// <summary>
        /// Turns to the angle in degrees around y.
        /// </summary>
        protected virtual void Dir(float destDir)
        {
            mWantOrg = destDir;
            mWantRotation = Quaternion.Euler(0, destDir, 0);
            mWantDir = mWantRotation * Vector3.forward;
        }

        /// <summary>
        /// The offset from the entity's place at which effects attached to it are shown.
        /// </summary>
        public virtual Vector3 GetPosOffset()
        {
            return Vector3.zero;
        }

        public virtual float GetHeadOffSetRef()
        {
            return mHeadOffset;
        }

        public virtual float GetScaleRef()
        {
            return mScale;
        }

        public virtual void RefreshHeadOffset()
        {
        }

        /// <summary>
        /// The world point over the head where the head info is shown.
        /// </summary>
        public virtual Vector3 GetHeadInfoPos()
        {
            return mPosition + Vector3.up * GetHeadOffSetRef();
        }

        public virtual Vector3 GetHeadInfoPosEx()
        {
            return GetHeadInfoPos();
        }

        /// <summary>
        /// The head info point on the screen of the given camera.
        /// </summary>
        public Vector3 GetHeadBarPosNow(Camera camera)
        {
            Vector3 pos = GetHeadInfoPos();
            return camera != null ? camera.WorldToScreenPoint(pos) : pos;
        }

        public virtual string GetHeadBarInfo()
        {
            return mHeadBarInfo;
        }

        public virtual void OnUpdateHeadInfo(bool checkName = true)
        {
        }

        public virtual void OnUpdateHeadPos(Vector3 pos)
        {
        }

        /// <summary>
        /// Tells the head panels about the entity (its slot is the event's parameter): queued for
        /// the next event pass, or handled at once with immediately.
        /// </summary>
        protected void PushHeadPanelEvent(GameEventID id, bool immediately = false)
        {
            ClientEventManager events = Singleton<ClientEventManager>.GetInstance();
            ClientEvent eve = events.AddEvent(id, mSlot);
            if (immediately && eve != null)
            {
                events.ImmediatelyActiveEvent(eve);
            }
        }

        public void SetOriginalBoundsCenter(Vector3 center)
        {
            mOriginalBoundsCenter = center;
        }

        public void SetOriginalBoundsExtends(Vector3 size)
        {
            mOriginalBoundsExtends = size;
        }

        /// <summary>
        /// The box kept by SetOriginalBoundsCenter/Extends, for the skinned mesh of a stand-in
        /// object, so it is culled like the entity's own model.
        /// </summary>
        public Bounds GetSkinnedMeshRendererBounds()
        {
            return new Bounds(mOriginalBoundsCenter, mOriginalBoundsExtends);
        }

        /// <summary>
        /// Keeps the box around the renderers' local boxes as the entity's box; without renderers
        /// the box stays as it was.
        /// </summary>
        protected void ComputBound(GameObject obj, SkinnedMeshRenderer[] renderers)
        {
            if (obj == null || renderers == null || renderers.Length == 0)
            {
                return;
            }
            Bounds box = renderers[0].localBounds;
            for (int i = 1; i < renderers.Length; i++)
            {
                Bounds b = renderers[i].localBounds;
                box.Encapsulate(b.min);
                box.Encapsulate(b.max);
            }
            mOriginalBoundsCenter = box.center;
            mOriginalBoundsExtends = box.size;
        }

        public void SetOriginalScale(Vector3 scale)
        {
            mOriginScale = scale;
        }

        public void SetScale(float scale)
        {
            mScale = scale;
            RefreshFinalScale();
        }

        /// <summary>
        /// Sizes the shown object: its original size times the entity's scale.
        /// </summary>
        public void RefreshFinalScale()
        {
            if (mInstance == null || mInstance.InstanceObject == null)
            {
                return;
            }
            mInstance.InstanceObject.transform.localScale = mOriginScale * GetScaleRef();
        }

        /// <summary>
        /// The name of the bone the sheet attaches stick points of the given kind to; empty when
        /// the sheet names none.
        /// </summary>
        protected virtual string GetStickBoneName(EStickBone bone)
        {
            NpcSheet npcSheet = mSheet as NpcSheet;
            if (npcSheet != null)
            {
                return npcSheet.GetBoneName(bone);
            }
            PetSheet petSheet = mSheet as PetSheet;
            if (petSheet != null)
            {
                return petSheet.GetBoneName(bone);
            }
            return string.Empty;
        }

        /// <summary>
        /// The bone of the shown object that stick points of the given kind attach to; null when
        /// it has none.
        /// </summary>
        public virtual Transform GetBoneByName(EStickBone bone)
        {
            return mInstance != null ? mInstance.GetBoneByID(GetBoneIDByName(bone)) : null;
        }

        /// <summary>
        /// 255 when the entity has no such bone.
        /// </summary>
        public virtual int GetBoneIDByName(EStickBone bone)
        {
            string name = GetStickBoneName(bone);
            if (mInstance == null || string.IsNullOrEmpty(name))
            {
                return EntityInstance.NO_BONE;
            }
            return mInstance.GetBoneIDByName(name);
        }

        public virtual Vector3 GetVisualBoneOffset(EStickBone bone, NpcSheet.VisualBones.VisualBoneType type)
        {
            return Vector3.zero;
        }

        #endregion

        #region mode

        public EMode GetMode()
        {
            return mMode;
        }

        public virtual bool SetMode(EMode m)
        {
            mModeWanted = m;
            mMode = m;
            return true;
        }

        #endregion

        #region animation and sound

        /// <summary>
        /// Plays the animation of the state at the given speed; false when the entity cannot show
        /// it.
        /// </summary>
        public virtual bool PlayAnimation(TAnimStateStateId animState, float speedModifer = 1f)
        {
            return false;
        }

        public virtual bool SetAnimation(TAnimStateStateId animState, WrapMode wrapMode = WrapMode.Default, EAnimCrossFadeType type = EAnimCrossFadeType.Default, bool playLastFrame = false)
        {
            return false;
        }

        public virtual bool IsAnimationPlaying()
        {
            return false;
        }

        public virtual void OnAnimationChanged(TAnimStateStateId stateFrom, TAnimStateStateId stateTo)
        {
        }

        public virtual void PlayAnimationAudio(AudioSheet audio, TAnimStateStateId animState, bool breakCurrent = false)
        {
        }

        public virtual void StopCurAnimationAudio(bool removeAfterStop = true)
        {
        }

        public virtual void PlayAttachedAudio(AudioData audio, Vector3 offset, byte slot)
        {
        }

        #endregion

        #region head info

        /// <summary>
        /// The bars (name, hit and mana points) shown over the head; only characters have them.
        /// </summary>
        public virtual EnttityBars GetBars()
        {
            return null;
        }

        public virtual string GetHalfAtlas()
        {
            return string.Empty;
        }

        public virtual string GetHalfIcon()
        {
            return string.Empty;
        }

        #endregion

        #region resources

        protected virtual void CheckResource(List<string> validRes)
        {
        }

        /// <summary>
        /// Whether every resource the entity is made of is here (CheckResource lists what is
        /// not); with logMissing the missing ones are logged.
        /// </summary>
        protected bool CheckRes(bool logMissing)
        {
            List<string> missing = new List<string>();
            CheckResource(missing);
            if (logMissing && missing.Count > 0)
            {
                Debug.LogWarning("missing resources: " + string.Join(", ", missing.ToArray()));
            }
            return missing.Count == 0;
        }

        /// <summary>
        /// The entity's node in the client database (the entity's slot); its children hold the
        /// values the server sent for it.
        /// </summary>
        protected long mDBEntry
        {
            get { return T3Network.DBRoot.GetInstance().GetEntityNode(mSlot); }
        }

        #endregion
    }
}
