/*
 * Drives a dropped item on the ground through its whole life: building its model from the item
 * sheet, a short arcing fall, waiting to be auto-picked, and a flight into the user's chest once
 * the server destroys it after a pick. Visuals are attached once through SetEntityData, either at
 * once from a cached object or after GameObjectSpawn finishes loading. SetEntityData then starts
 * the Drop state. OnUpdate, which also runs while the item is hidden, dispatches each frame on
 * mItemEntityStatus. OnEntityDestroy either starts FlyToEntity, if AutoPick queued a pick, or
 * raises the delete event at once.
 */
using UnityEngine;
using System.Collections.Generic;
using T3Sheets;
using T3Log;

namespace FenteDex
{
    public class ItemEntity : EntityCL
    {
        /// <summary>
        /// Animation states; the item stays in None until SetEntityData switches it to Drop, and
        /// ChangeItemEntityStatus is the only place the status changes.
        /// </summary>
        private enum EmItemEntityStatus
        {
            None = 0,
            Drop = 1,//抛出
            Stay = 2, //停留
            FlyToEntity = 3, //回收
        }

        private const float mMaxHorVelocity = 15f;
        /// <summary>
        /// Minimum seconds, measured with Time.time, between two pick requests queued by AutoPick.
        /// </summary>
        private const float mDeltaTryPickTime = 3f;
        /// <summary>
        /// Seconds that CheckEngineBuild lets pass before checking whether a deferred build was
        /// ever registered in the creator's drop list.
        /// </summary>
        private const float mDeltaCheckBuildTime = 1f;
        /// <summary>
        /// Serves as the pause before the flight turns toward its target, as the x/z arrival
        /// tolerance in IsArrived, and as the head offset.
        /// </summary>
        private const float C_STAY_TIME = 0.2f;
        /// <summary>
        /// Flight speed in units per second, multiplied by the unit-length direction m_CurFlyDir.
        /// </summary>
        private const float C_FLY_SPEED = 13f;
        private const float C_START_STAY_TIME = 0.5f;
        private EmItemEntityStatus mItemEntityStatus = EmItemEntityStatus.None;
        /// <summary>
        /// Shared scratch vector for every item instance; its value is only meaningful within one
        /// call, and GenerateFlyFx relies on SetEntityData having just written the spawn point into
        /// it.
        /// </summary>
        private static Vector3 sTempVector3;
        private AudioManager.AudioInof mAudioInfo;
        private Vector3 mTargetPos;
        private Common.TItemType mItemType;
        private ParticleInstance mFx;
        private float mVerticalVelocity;
        private float mGravity;
        private bool mIsPicked;
        private EntityCL mTargetEntity;
        private int mQuantity;
        /// <summary>
        /// Dataset id of the NPC that dropped this item, used as the key for the manager's drop
        /// list.
        /// </summary>
        private uint mCreaterId;
        private float mLastTryPickTime;
        private float mCheckBuildTime;
        private bool mBuildFlag = false;
        /// <summary>
        /// Set only when CheckEngineBuild forces the build, which stops SetEntityData from playing
        /// the drop effect.
        /// </summary>
        private bool mForceBuild = false;
        private GameObjectSpawn mGameObjectSpawn;
        /// <summary>
        /// Name label text; EngineBuild rewrites it and UpdateVisualPropertyBehavior appends the
        /// quantity to it.
        /// </summary>
        private string mBar = string.Empty;
        private string mFxName = string.Empty;
        private int mAutoPickTime;
        private ParticleInstance mFlyFx;
        /// <summary>
        /// Used in two ways: it counts down in the motionless branch of Drop, and it counts up from
        /// zero during FlyToEntity.
        /// </summary>
        private float m_fElapsedTime = 0.0f;
        private bool m_bNeedStay = false;
        private Vector3 m_CurFlyDir;
        /// <summary>
        /// Ensures the model is attached only once; later EngineBuild calls only refresh the fields
        /// read from the sheet.
        /// </summary>
        private bool m_setEntityData = false;


        public ItemEntity()
        {
            
        }

        /// <summary>
        /// Shared generator for the random upward speed at the start of a drop.
        /// </summary>
        private static System.Random random = new System.Random();

        /// <summary>
        /// Finalizer that drops references to the target, audio and effect.
        /// </summary>
        ~ItemEntity()
        {
            mTargetEntity = null;
            mAudioInfo = null;
            mFx = null;
        }

        /// <summary>
        /// Creates the spawner before InitCommon; Reset reuses this spawner rather than making a
        /// new one.
        /// </summary>
        public override void Init()
        {
            base.Init();
            mGameObjectSpawn = new GameObjectSpawn();
            InitCommon();
        }

        /// <summary>
        /// Counts attempts. While the count is at most AutoPickMax, the AI controller is asked to
        /// walk to the item; after that the pick is sent straight to the server and false is
        /// returned. For example, with AutoPickMax 3, calls 1 to 3 walk and call 4 sends.
        /// </summary>
        public bool TryAutoPick()
        {
            mAutoPickTime++;
            if (mAutoPickTime > xyjClient.Setting.AutoPickMax)
            {
                T3MsgHandle.MsgItem.SendPickItem(GetDatasetId());
                return false;
            }

            AIController.GetInstance().MoveToPickItem(GetPosition(), GetDatasetId());
            return true;
        }


        public override void Reset()
        {
            base.Reset();
            mGameObjectSpawn.Reset();
            InitCommon();
        }

        /// <summary>
        /// Resets per-life state shared by Init and Reset; item type, effects, label and target
        /// position are left for EngineBuild and SetEntityData to overwrite.
        /// </summary>
        private void InitCommon()
        {
            mIsPicked = false;
            mVerticalVelocity = 0;
            mGravity = 0;
            mLastTryPickTime = 0;
            mTargetEntity = null;
            mAutoPickTime = 0;
            mCheckBuildTime = 0;
            mBuildFlag = false;
            mForceBuild = false;
            mItemEntityStatus = EmItemEntityStatus.None;
            m_setEntityData = false;
        }

        public override void Dispose()
        {

        }

        public override EntityType GetEntityType()
        {
            return EntityType.Item;
        }

        public Common.TItemType GetItemType()
        {
            return mItemType;
        }

        /// <summary>
        /// y is reduced by v·t + ½·g·t², so the negative starting velocity first lifts the item.
        /// Example: with v=-15, g=50, dt=0.1, y rises by 1.25 and v becomes -10. The item reaches
        /// its apex after 0.3 s and lands once y reaches the ground target.
        /// </summary>
        private void OnUpdateDropPos(float deltaTime)
        {
            sTempVector3 = mPosition;
            if (mVerticalVelocity != 0 || mGravity != 0)
            {
                sTempVector3.y = mPosition.y - (float)(mVerticalVelocity * deltaTime + 0.5 * mGravity * deltaTime * deltaTime);
                mVerticalVelocity = mVerticalVelocity + mGravity * deltaTime;

                if (sTempVector3.y <= mTargetPos.y)
                {
                    // Clamps to the ground height so the item never sinks below mTargetPos.y.
                    sTempVector3.y = mTargetPos.y;
                    ChangeItemEntityStatus(EmItemEntityStatus.Stay);
                }
            }
            else if (m_fElapsedTime <= 0.0f)
            {
                ChangeItemEntityStatus(EmItemEntityStatus.Stay);
            }
            else
                m_fElapsedTime -= deltaTime;
               

            // The position is written every frame, even while counting down, so the ground effect
            // follows below.
            SetPosition(sTempVector3);

            if (mFx != null)
            {
                mFx.Pos = mPosition;
            }
        }

        private void OnUpdateStay()
        {
            AutoPick();
        }

        /// <summary>
        /// Once OnArrived has snapped the item and zeroed its motion, IsStatic holds on the next
        /// update and the pickup completes. Before that, the item waits C_STAY_TIME, then steers
        /// toward the chest.
        /// </summary>
        private void OnUpdateFlyToEntity(float deltaTime)
        {
            if (IsStatic())
            {
                GetItemSuccess();
                return; 
            }

            m_fElapsedTime += deltaTime;
            if (m_bNeedStay)
            {
                if (m_fElapsedTime >= C_STAY_TIME)
                {
                    m_bNeedStay = false;
                    ComputeFunction();
                }
                return;
            }
            // The target is refreshed every frame by UpdateTargetPos, so the item chases a moving
            // user.
            Vector3 targetDirect = mTargetPos - mPosition;
            if (targetDirect == Vector3.zero)
            {
            }
            else
            {
                Vector3 wantDir = targetDirect.normalized;
                // Turns the current heading at most 3π radians per second toward the target. The
                // max magnitude change of 1 keeps the vector at unit length.
                m_CurFlyDir = Vector3.RotateTowards(m_CurFlyDir, wantDir, 9.424778f*deltaTime, 1);
            }
            Vector3 flyVector = C_FLY_SPEED* m_CurFlyDir * deltaTime;
            Vector3 newPos = mPosition + flyVector;
            // Only the horizontal step is compared, so x and z snap onto the target instead of
            // overshooting, while y keeps flying freely.
            flyVector.y = 0;
            targetDirect.y = 0;
            if (flyVector.magnitude >  targetDirect.magnitude)
            {
                newPos.x = mTargetPos.x;
                newPos.z = mTargetPos.z;
            }
            if (HasFlyFx())
            {
                mFlyFx.Pos = newPos; 
            }
            SetPosition(newPos); 
            // Arrival is judged on x and z only.
            if (IsArrived())
            {
                OnArrived();
            }
        }
        /// <summary>
        /// Launches the flight straight up, unless the target is within 2.5 units. Example: at
        /// distance 1.8 the item heads directly at the chest; at distance 4 it rises and
        /// RotateTowards bends it over.
        /// </summary>
        private void ComputeFunction()
        {
            m_CurFlyDir = Vector3.up;
            Vector3 directionVector = mTargetPos - mPosition;
            float dis = directionVector.magnitude;
            if (dis < 2.5f)
            {
                directionVector = directionVector.normalized;
                m_CurFlyDir = directionVector;
            }
        }

        private bool HasFlyFx()
        {
            if (mFlyFx == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Plays the money or item pickup sound and queues a delete event carrying this entity.
        /// </summary>
        private void GetItemSuccess()
        {
            if (Common.ItemTypeSupport.IsMoney(mItemType))
            {
                PlayInBagAudio("s_pick_money", mPosition);
            }
            else
            {
                PlayInBagAudio("s_pick_item", mPosition);
            }
            ClientEvent clientEvent = ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GEDeleteMonsterEnity);
            if (clientEvent != null)
            {
                clientEvent.AddParameter(this);
                clientEvent.SetID(Common.GameEventID.GEDeleteMonsterEnity);
            }
        }

        /// <summary>
        /// Setting the current status again does nothing.
        /// </summary>
        private void ChangeItemEntityStatus(EmItemEntityStatus status)
        {
            if (mItemEntityStatus == status)
            {
                return;
            }
            switch (status)
            {
                case EmItemEntityStatus.Drop:
                    // Next(10, 20) excludes 20, so the upward speed is a whole number from 10 to
                    // 19.
                    float v = random.Next(10, 20);
                    mVerticalVelocity = -v;
                    mGravity = 50f; 
                    // Unbound money is shrunk during its fall and restored to full scale on Stay.
                    if (mItemType == Common.TItemType.UnboundMoney)
                    {
                        SetScale(0.05f);
                        RefreshFinalScale();
                    }
                    break;
                case EmItemEntityStatus.Stay:
                    if (mItemType == Common.TItemType.UnboundMoney)
                    {
                        SetScale(1f);
                        RefreshFinalScale();
                    }
                    break;
                case EmItemEntityStatus.FlyToEntity:
                    EntityCL user = EntityManager.GetInstance().GetUserEntity();
                    // Without a user there is nothing to fly to; the entity is deleted at once,
                    // and the status is left unchanged because this returns early.
                    if (user == null)
                    {
                        ClientEvent evtItem = ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GEDeleteMonsterEnity);
                        if (evtItem != null)
                        {
                            evtItem.AddParameter(this);
                            evtItem.SetID(Common.GameEventID.GEDeleteMonsterEnity);
                        }
                        return;
                    }
                    m_fElapsedTime = 0.0f;
                    mTargetEntity = EntityManager.GetInstance().GetUserEntity();
                    PlayInBagAudio("s_pick_drag", mPosition);
                    mBuildFlag = false;
                    mCheckBuildTime = 0;
                    // The flight starts with a C_STAY_TIME pause, and ComputeFunction picks the
                    // heading afterward.
                    m_bNeedStay = true;
                    UpdateTargetPos();
                    // Shrinking and the trail effect happen only when a fly effect was created,
                    // which depends on PlayOtherFx.
                    if (HasFlyFx())
                    {
                        SetScale(0.1f);
                        RefreshFinalScale();
                        mFlyFx.Play();
                        mFlyFx.Pos = mPosition;
                    }
                    
                    break;
                default:
                    break;
            }
            mItemEntityStatus = status;
        }

        /// <summary>
        /// Before a target entity is set, mTargetPos keeps its ground position. After that it
        /// follows the chest bone, and it stays unchanged in any frame where the bone is missing.
        /// </summary>
        private void UpdateTargetPos()
        {
            if (mTargetEntity != null)
            {
                Transform tran = mTargetEntity.GetBoneByName(Common.EStickBone.Chest);
                if (tran != null)
                {
                    mTargetPos = tran.position;
                }
            }
        }

        private bool IsStatic()
        {
            if (IsArrived() && mVerticalVelocity == 0 && mGravity == 0)
            {
                return true;
            }
            return false;
        }

        private bool IsArrived()
        {
            if (System.Math.Abs(mTargetPos.x - mPosition.x) < C_STAY_TIME && System.Math.Abs(mTargetPos.z - mPosition.z) < C_STAY_TIME)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks a square around the item, not a circle: each of the x and z distances to the user
        /// must be at most AutoBatSqrPickMax.
        /// </summary>
        private bool InPickRange()
        {
            UserEntity userEntity = EntityManager.GetInstance().GetUserEntity();
            if (userEntity == null)
            {
                return false;
            }
            if (System.Math.Abs(userEntity.GetInstance().Pos.x - mPosition.x) <= xyjClient.Setting.AutoBatSqrPickMax && System.Math.Abs(userEntity.GetInstance().Pos.z - mPosition.z) <= xyjClient.Setting.AutoBatSqrPickMax)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Snaps the item onto the target and zeroes its motion, which makes IsStatic true on the
        /// next update.
        /// </summary>
        private void OnArrived()
        {
            SetPosition(mTargetPos);
            mVerticalVelocity = 0;
            mGravity = 0;
        }

        /// <summary>
        /// Hidden items keep animating, so drops and flights still finish while unseen.
        /// </summary>
        public override bool OnUnvisbleUpdate(float deltaTime)
        {
            OnUpdate(deltaTime);
            return true;
        }

        /// <summary>
        /// The build check and the target refresh run before the state update, so the flight uses
        /// this frame's chest position.
        /// </summary>
        public override bool OnUpdate(float deltaTime)
        {
            CheckEngineBuild();
            UpdateTargetPos();
            switch (mItemEntityStatus)
            {
                case EmItemEntityStatus.Drop:
                    OnUpdateDropPos(deltaTime);
                    break;
                case EmItemEntityStatus.Stay:
                    OnUpdateStay();
                    break;
                case EmItemEntityStatus.FlyToEntity:
                    OnUpdateFlyToEntity(deltaTime);
                    break;
                default:
                    break;
            }
            return true;
        }

        public override void ComputeHeight() 
        {
            base.ComputeHeight();
            // Keeps the landing height equal to the ground height just computed by the base class.
            mTargetPos.y = mPosition.y;
        }

        /// <summary>
        /// Requests are throttled to one per three seconds while the user is in range. Because
        /// mLastTryPickTime starts at 0, no request is made before Time.time reaches three seconds.
        /// mIsPicked makes a later destroy play the flight.
        /// </summary>
        private void AutoPick()
        {
            if(!InPickRange())
            {
                return;
            }

            if (Time.time - mLastTryPickTime < mDeltaTryPickTime)
            {
                return;
            }
            PickManager.GetInstance().addItemTobePicked(GetDatasetId(),Common.ItemTypeSupport.IsMoney(mItemType));
            mLastTryPickTime = Time.time;
            mIsPicked = true;
        }

        /// <summary>
        /// Works only when FixItemDrop is on and the item is not built yet. After about one second,
        /// counted with Time.deltaTime, the item builds itself as a forced build unless its slot is
        /// still listed in the creator's drop list.
        /// </summary>
        public void CheckEngineBuild()
        {
            if (xyjClient.Setting == null || !xyjClient.Setting.FixItemDrop)
            {
                return;
            }
            if (mBuildFlag)
            {
                return;
            }
            if (mCheckBuildTime < mDeltaCheckBuildTime)
            {
                mCheckBuildTime += Time.deltaTime;
                return;
            }
            var list = EntityManager.GetInstance().GetDropEntitys(mCreaterId);
            if (list != null && list.Contains(mSlot))
            {
                return;
            }
            mForceBuild = true;
            EngineBuild();
        }

        /// <summary>
        /// Does nothing while audio is paused; it stops this item's previous sound so each item
        /// plays at most one at a time.
        /// </summary>
        public void PlayInBagAudio(string audioName, Vector3 pos)
        {
            bool isPause = AudioManager.GetInstance().IsAudioPause();
            if (isPause)
            {
                return;
            }
            if (mAudioInfo != null)
            {
                mAudioInfo.StopAudio();
            }
            int weight = AudioManager.GetInstance().GetEntityTypeFxWeight(GetEntityType());
            mAudioInfo = AudioManager.GetInstance().CreateAudioInfoWithLifeTime(audioName, pos, -1, weight);
            if (mAudioInfo != null)
            {
                mAudioInfo.PlayAudio(false, 0f);
            }
        }

        /// <summary>
        /// Only the logic side is built here; the model comes later from EngineBuild.
        /// </summary>
        public override bool BuildEntity(byte slot, T3Sheets.EntitySheet entitySheet)
        {
            LogicBuild(slot,entitySheet);
            return true;
        }

        /// <summary>
        /// Adds to validRes every mesh or material path that WWWLoaderManager reports as not yet
        /// present. If either sheet path is empty, both fall back to the default item assets.
        /// </summary>
        protected override void CheckResource(List<string> validRes)
        {
            ItemSheet sheet = mSheet as ItemSheet;
            if (sheet == null)
            {
                return;
            }
            string mesh = sheet.mItemDropMesh;
            string mat = sheet.mItemDropColor;
            string meshFullPath = CharacterVersionManager.GetInstance().GetAssetPath(mesh);
            string matFullPath = CharacterVersionManager.GetInstance().GetAssetPath(mat);
            if (string.IsNullOrEmpty(meshFullPath) || string.IsNullOrEmpty(matFullPath))
            {
                mesh = xyjClient.Setting.DefaultItemMesh;
                mat = xyjClient.Setting.DefaultItemTexture;
                meshFullPath = CharacterVersionManager.GetInstance().GetAssetPath(mesh);
                matFullPath = CharacterVersionManager.GetInstance().GetAssetPath(mat);
            }
            if (!string.IsNullOrEmpty(meshFullPath))
            {
                if (!WWWLoaderManager.CheckResource(meshFullPath))
                {
                    validRes.Add(meshFullPath);
                }
            }
            if (!string.IsNullOrEmpty(matFullPath))
            {
                if (!WWWLoaderManager.CheckResource(matFullPath))
                {
                    validRes.Add(matFullPath);
                }
            }
        }

        public override bool EngineBuild()
        {
            bool ret = base.EngineBuild();
            if (!ret)
            {
                return false;
            }
            ItemSheet sheet = mSheet as ItemSheet;
            if (sheet == null)
            {
                return false;
            }
            // Set before the model exists, so CheckEngineBuild stops checking even while the load
            // is still pending.
            mBuildFlag = true;
            mSheetId = sheet.sheetID;
            mItemType = sheet.m_ItemType;
            mFxName = sheet.mItemDropFx;
            mBar = string.Format("[S=NameLv{0}_h]{1}[/S]", sheet.itemClassValue, sheet.m_Name);
            // A second build only refreshes the sheet fields above and does not attach another
            // model.
            if (m_setEntityData)
            {
                return true;
            }
            string mesh = sheet.mItemDropMesh;
            string mat = sheet.mItemDropColor;
            string meshFullPath = CharacterVersionManager.GetInstance().GetAssetPath(mesh);
            string matFullPath = CharacterVersionManager.GetInstance().GetAssetPath(mat);
            // Unlike CheckResource, the full paths are not recomputed after falling back here.
            if (string.IsNullOrEmpty(meshFullPath) || string.IsNullOrEmpty(matFullPath))
            {
                mesh = xyjClient.Setting.DefaultItemMesh;
                mat = xyjClient.Setting.DefaultItemTexture;
            }
            // On the mini client, assets that fail CheckRes are replaced by the default item
            // resource; the build fails if that resource is incomplete.
            if (Singleton<MiniClientControl>.GetInstance().bMiniClient)
            {
                if (!CheckRes(false))
                {
                    DefaultResource.DefaultAsset itemSource = xyjClient.GetDefaultItemReSource();
                    if (itemSource == null || string.IsNullOrEmpty(itemSource.DefaultMesh) || itemSource.DefaultMat == null || itemSource.DefaultMat.Count == 0 || string.IsNullOrEmpty(itemSource.DefaultMat[0]))
                    {
                        return false;
                    }
                    mesh = itemSource.DefaultMesh;
                    mat = itemSource.DefaultMat[0];
                }
            }
            // Cache key built from mesh and material, e.g. "m_a" for mesh "m" and material "a".
            string hashKey = string.Format("{0}_{1}", mesh, mat);
            GameObject item = null;
            // Low-end devices get an empty GameObject instead of a cached model.
            if(HardWareQuality.IsLowDeveice())
            {
                item = new GameObject();
            }
            else
            {
                item = Singleton<CharacterSpawnManager>.GetInstance().GetGameObjectFromList(hashKey);
            }
            
            if (item != null)
            {
                SetEntityData(item);
                return true;
            }
            // No ready object was found, so the model loads asynchronously and
            // LoadResourceComplete calls SetEntityData.
            mGameObjectSpawn.Reset();
            mGameObjectSpawn.LoadCompleteEvent += new GameObjectSpawn.LoadCompleteHandle(LoadResourceComplete);
            mGameObjectSpawn.Load(mesh, mat, string.Empty, false);
            return true;
        }

        /// <summary>
        /// Objects arriving when data is already set, for example from a duplicate load, are
        /// destroyed so only the first one is used.
        /// </summary>
        public void SetEntityData(GameObject item)
        {
            if (item == null || m_setEntityData)
            {
                if(item != null)
                {
                    GameObject.Destroy(item);
                }
                return;
            }
            m_setEntityData = true;
            GetInstance().Cast(item, true);
            Singleton<CharacterSpawnManager>.GetInstance().AddCharacterDataToRoot(item);
            item.SetActive(true);
            // Places the item at ground height and makes that the landing target for the Drop
            // state.
            sTempVector3 = GetWantPos();
            sTempVector3.y = SceneManager.GetInstance().GetHeight(sTempVector3);
            SetPosition(sTempVector3);
            mTargetPos = mPosition;
            SceneObjManager.GetInstance().Link(item, this);
            item.layer = LayerMask.NameToLayer("Monster");
            bool isPlayOtherFx = HardWareQuality.PlayOtherFx;
            if (isPlayOtherFx)
            {
                mFx = ParticleManager.GetInstance().CreateParticleInstance(mFxName, sTempVector3);
                if (mFx != null)
                {
                    mFx.Play();
                }
                GenerateFlyFx();
            }
            if (GetInstance().Boxcollider != null)
            {
                SetOriginalBoundsExtends(GetInstance().Boxcollider.size);
                SetOriginalBoundsCenter(GetInstance().Boxcollider.center);
            }
            SetOriginalScale(GetInstance().InstanceObject.transform.localScale);
            RefreshFinalScale();
            RefreshHeadOffset();
            SetActive(true);
            // Compares the server tick, truncated to short, with the tick stored in the entry's
            // child 2. Within 60 ticks and not forced, the drop effect plays.
            if (T3Network.DBRoot.CheckBranchNode(mDBEntry))
            {
                int tick = (int)Singleton<T3Network.DBRoot>.GetInstance().GetValue64ByChildIndex(mDBEntry, 2);
                int now = (short)Common.ClientTime.GetInstance().CurrentServerTick;
                if (System.Math.Abs(now - tick) < 60 && !mForceBuild)
                {
                    PlayDropEffect();
                }
            }
            // Drop starts last, after the position and scale are final, because it reads
            // mItemType.
            ChangeItemEntityStatus(EmItemEntityStatus.Drop);
        }

        private void GenerateFlyFx()
        {
            string fxName = GetFlyFxName();
            mFlyFx = ParticleManager.GetInstance().CreateParticleInstance(fxName, sTempVector3);
        }


        /// <summary>
        /// Money uses the gold effect; ZhenQi, LingQi and Exp have their own effect names, and any
        /// other type returns null.
        /// </summary>
        private string GetFlyFxName()
        {
            string name = null;
            if(Common.ItemTypeSupport.IsMoney(mItemType))
            {
                name = "o_absorb_gold";
                return name;
            }
            switch (mItemType)
            {
                case Common.TItemType.ZhenQi:
                    name = "o_absorb_exp";
                    break;
                case Common.TItemType.LingQi:
                    name = "o_absorb_ling";
                    break;
                case Common.TItemType.Exp:
                    name = "o_absorb_zhen";
                    break;
                default:
                    break;
            }
            return name;
        }

        public void LoadResourceComplete()
        {
            if (mGameObjectSpawn == null)
            {
                return;
            }
            GameObject item = null;
            // Removing a new delegate instance works because C# delegates compare by target and
            // method.
            mGameObjectSpawn.LoadCompleteEvent -= new GameObjectSpawn.LoadCompleteHandle(LoadResourceComplete);
            item = mGameObjectSpawn.GetGameObjectSpawned();
            SetEntityData(item);
        }

        public void PlayDropEffect()
        {
        }

        /// <summary>
        /// Hands the model back to the spawn cache under the sheet id, and returns both particle
        /// effects to the particle manager.
        /// </summary>
        public override void OnRemoveOldEntity()
        {
            base.OnRemoveOldEntity();
            mActive = false;
            EntityLost();
            if (GetInstance().InstanceObject != null)
            {
                Singleton<SceneObjManager>.GetInstance().DeLink(GetInstance().InstanceObject);
                GetInstance().InstanceObject.SetActive(false);
                Singleton<CharacterSpawnManager>.GetInstance().AddObjectToCache(mSheetId.ToString(), GetInstance().UnCast());
            }
            if (mFx != null)
            {
                Singleton<ParticleManager>.GetInstance().AddFX(mFx);
                mFx = null;
            }
            if(mFlyFx != null)
            {
                Singleton<ParticleManager>.GetInstance().AddFX(mFlyFx); 
                mFlyFx = null;
            }
        }

        public override void UpdateVisualPropertyVisualFX(uint gameCycle, long prop)
        {

        }

        /// <summary>
        /// The low byte of prop is the dropper's dataset id. Zero builds at once. If the user is
        /// within 18 units (324 is 18 squared) and the NPC exists and is not playing its death, the
        /// slot is registered as a drop and the build waits. Every other case builds at once.
        /// </summary>
        public override void UpdateVisualPropertyTarget(uint gameCycle, long prop)
        {
            byte datasetId = (byte)prop;
            float dis2 = 0.0f;
            UserEntity userEntity = EntityManager.GetInstance().GetUserEntity();
            if (userEntity == null)
            {
                return;
            }
            if (datasetId == 0)
            {
                EngineBuild();
                return;
            }
            Vector3 v3 = userEntity.GetInstance().Pos;
            Vector3 thisV3 = GetWantPos();
            dis2 = (v3.x - thisV3.x) * (v3.x - thisV3.x) + (v3.z - thisV3.z) * (v3.z - thisV3.z);
            if (dis2 < 324)
            {
                NPCEntity npc = EntityManager.GetInstance().GetEntity(datasetId) as NPCEntity;
                if (npc == null)
                {
                    EngineBuild();
                    return;
                }
                mCreaterId = npc.GetDatasetId();
                if (npc.IsPlayDeath())
                {
                    EngineBuild();
                    return;
                }
                EntityManager.GetInstance().AddDropEntity(mCreaterId, mSlot);
            }
            else
            {
                EngineBuild();
            }
        }

        public override void UpdateVisualPropertyBehavior(uint gameCycle, long prop)
        {
            mQuantity = (int)prop;
            // Appends the quantity to the existing label, so each call with a quantity of 1 or
            // more adds another suffix.
            if (mQuantity >= 1)
            {
                mBar = string.Format("{0}({1})", mBar, mQuantity.ToString());
            }
        }

        /// <summary>
        /// Uses C_STAY_TIME, 0.2, as the head offset reference.
        /// </summary>
        public override float GetHeadOffSetRef()
        {
            return C_STAY_TIME;
        }

        /// <summary>
        /// Delayed removal keeps the entity alive, so the flight and the delete event can finish
        /// after the server destroys it.
        /// </summary>
        public override bool IsDelayRemove()
        {
            return true;
        }

        /// <summary>
        /// Picked items fly to the user and raise the delete event from GetItemSuccess; any other
        /// item raises it right away.
        /// </summary>
        public override void OnEntityDestroy()
        {
            if (mIsPicked)
            {
                ChangeItemEntityStatus(EmItemEntityStatus.FlyToEntity);
            }
            else
            {
                ClientEvent evt = ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GEDeleteMonsterEnity);
                if (evt != null)
                {
                    evt.AddParameter(this);
                    evt.SetID(Common.GameEventID.GEDeleteMonsterEnity);
                }
            }
            base.OnEntityDestroy();
        }

    }
}
