/*
 * Keeps one character model on show for the UI panels, taken either from the local player entity
 * or from an NPC built from a sheet id. InitAvatar picks up an object and parks it at y = -2000,
 * and CreateModelAvatar then parents it under the "model" child of m_AvatarObj with lighting,
 * render queue and camera or shadow switches; RemoveModelAvatar undoes that parenting. The NPC
 * path runs CreateNpcAvatar, then the spawn callback OnNpcSpawnComplete, which calls InitAvatar,
 * CreateModelAvatar and mCallBack in that order. m_GameObj and mIsCloneObj are shared by all these
 * methods and decide which object is shown and whether this manager destroys it when it is
 * replaced or reset.
 */
using UnityEngine;

namespace FenteDex
{
    public class CAvatarManager : Singleton<CAvatarManager>
    {
        /// <summary>
        /// Root whose "model" child receives the displayed object; CreateModelAvatar does nothing
        /// while it is null.
        /// </summary>
        private GameObject m_AvatarObj = null;
        /// <summary>
        /// Object currently shown; it is destroyed by this class only when mIsCloneObj is true.
        /// </summary>
        private GameObject m_GameObj = null;
        /// <summary>
        /// With eDT_UICamera the model is drawn by the UI camera, whose culling mask gains the
        /// "User" layer; otherwise the model camera is switched on.
        /// </summary>
        public enum ECameraType
        {
            eCT_ModelCamera = 0,
            eDT_UICamera = 1,
        }
        public delegate void NpcEntityCreatedCallBack();
        private ECameraType m_CurCameraType;
        /// <summary>
        /// Only y is ever written, to -2000, so a parked avatar sits far below the scene until it
        /// is parented.
        /// </summary>
        Vector3 ObjPos = Vector3.zero;

		/// <summary>
		/// Read through the shadowRender property, which hides it whenever the shadow quality
		/// setting is off.
		/// </summary>
		private ShadowRenderEx mShadowRender;
        private Camera m_AvatarCam = null;
        
        private EntityType m_CurEntityType = EntityType.Invalid;

        /// <summary>
        /// True when m_GameObj was produced by an avatar clone and so is owned by this manager;
        /// original entity instances are left alone.
        /// </summary>
        private bool mIsCloneObj = false;
        /// <summary>
        /// Set when a refresh was asked for while no avatar panel was open; InitUserAvatar then
        /// rebuilds instead of reusing the object.
        /// </summary>
        private bool mIsRefresh = false;
        /// <summary>
        /// Remembered so that InitUserAvatar can restart the same animation when it reactivates an
        /// existing object.
        /// </summary>
        private string mCurPlayAnimName;

        private bool mCanRotate = false;
        /// <summary>
        /// Rotation taken in InitAvatar; RevertDefault restores it after the object has been
        /// turned.
        /// </summary>
        private Quaternion mDefaultQuaternion;
        private string[] mUIName = null;

        //玩家外观UI
        private PlayerEntity mPlayerEntity = null;
        //NPC外观UI
        private NPCEntity m_NpcEntity = null;
        //宠物外观UI
        private PetEntity mPetEntity = null;
        //坐骑外观UI
        private MountEntity m_MountEntity = null;

        /// <summary>
        /// Set by CreateNpcAvatar and cleared only by ClearFlag (through ClearNpc or
        /// ClearCharacter); while set, RefreshAvatar refuses to rebuild the player avatar.
        /// </summary>
        private bool mCreateAvatar = false;
        /// <summary>
        /// Cleared at the start of CreateNewNpcEntity and invoked at most once by
        /// OnNpcSpawnComplete, so it must be assigned after CreateNpcAvatar is called.
        /// </summary>
        public NpcEntityCreatedCallBack mCallBack;

        /// <summary>
        /// CreateModelAvatar gives the first renderer under m_AvatarObj this value plus one, e.g.
        /// 3000 becomes 3001.
        /// </summary>
        private int startingRenderQueue;


        public CAvatarManager()
        {
            OnInit();
        }

        public PlayerEntity GetPlayerEntity()
        {
            return mPlayerEntity;
        }

        public NPCEntity GetNpcEntity()
        {
            return m_NpcEntity;
        }

        public PetEntity GetPetEntity()
        {
            return mPetEntity;
        }

        public void SetPetEntity(PetEntity petEntity)
        {
            mPetEntity = petEntity;
        }

        public GameObject userCloneGameObject
        {
            get { return m_GameObj; }
            set { m_GameObj = value; }
        }

        public ShadowRenderEx shadowRender
        {
            get
            {
				// Returning null when shadows are off makes every caller skip shadow work through
				// its own null check.
				bool flag = HardWareQuality.GetCurSysQualityInfo ().mShadowQuality;

				if (!flag)
					return null;

				return mShadowRender;
            }
        }

        public void OnInit()
        {
            mIsRefresh = false;
            mIsCloneObj = false;

            mUIName = new string[3];

            mCurPlayAnimName = string.Empty;
            mDefaultQuaternion = Quaternion.identity;
        }

        // 外观初始化
        public bool InitUserAvatar()
        {
            // Nothing is built while none of the avatar panels is visible.
            if (!WindowsIsOpen())
            {
                return false;
            }

            // Rebuild from entity slot 0 when the last avatar was not the user, when nothing is
            // held, or when a refresh was deferred; otherwise reuse the parked object.
            if (m_CurEntityType != EntityType.User || m_GameObj == null || mIsRefresh)
            {
                InitAvatar(0, LayerMask.NameToLayer("User"));
                mIsRefresh = false;
                m_CurEntityType = EntityType.User;
            }
            else
            {
                if (!string.IsNullOrEmpty(mCurPlayAnimName) && (m_GameObj.animation != null))
                {
                    m_GameObj.animation.Play(mCurPlayAnimName);
                }

                m_GameObj.SetActive(true);
            }

            return true;
        }

        private bool WindowsIsOpen()
        {
            // Returns true as soon as any one of the listed panels is visible.
            if (!GameUIManager.instance.IsPanelVisible("package_panel")
                && !GameUIManager.instance.IsPanelVisible("property_fashion_panel")
                && !GameUIManager.instance.IsPanelVisible("property_attribute_panel")
                && !GameUIManager.instance.IsPanelVisible("property_property_panel")
                && !GameUIManager.instance.IsPanelVisible("mall_panel")
                && !GameUIManager.instance.IsPanelVisible("store_panel")
                && !GameUIManager.instance.IsPanelVisible("player_background_panel")
                && !GameUIManager.instance.IsPanelVisible("fashion_panel"))
            {
                return false;
            }

            return true;
        }

        public bool RefreshAvatar()
        {
            // An NPC avatar is in use, so the player avatar must not replace it until ClearFlag
            // runs.
            if (mCreateAvatar)
            {
                return false;
            }

            if (!WindowsIsOpen())
            {
                // Deferred: the next InitUserAvatar sees the flag and rebuilds.
                mIsRefresh = true;
                return false;
            }

            InitAvatar(0, LayerMask.NameToLayer("User"));
            return true;
        }

        public void CreateNpcAvatar(uint sheetId)
        {
            mCreateAvatar = true;
            CreateNewNpcEntity(sheetId);
        }

        private void CreateNewNpcEntity(uint sheetId)
        {
            // Drops any callback from an earlier request before the new entity starts loading.
            mCallBack = null;
            T3Sheets.NpcSheet mNpcSheet = Singleton<SheetManager>.GetInstance().GetSheetByID(sheetId) as T3Sheets.NpcSheet;
            if (mNpcSheet == null)
            {
                return;
            }
            if (m_NpcEntity == null)
            {
                m_NpcEntity = new NPCEntity();
            }
            else
            {
                // The same NPC is already built or loading, so nothing is rebuilt and the pending
                // spawn stays valid.
                if (m_NpcEntity.getSheetID().ID == sheetId)
                {
                    return;
                }
                // A different NPC is wanted: the old entity is torn down and the same NPCEntity
                // object is rebuilt with the new sheet.
                m_NpcEntity.OnRemoveOldEntity();
            }

            m_NpcEntity.SetSlotType(ESlotType.NpcAvatar);
            m_NpcEntity.BuildEntity(0xFF, mNpcSheet);
            m_NpcEntity.SetMode(MBEHAV.EMode.NORMAL);
        }

        public void OnNpcSpawnComplete(uint entityID)
        {
            // Spawn events for other datasets are ignored, so only the entity requested last can
            // complete.
            if (m_NpcEntity == null || m_NpcEntity.GetDatasetId() != entityID)
                return;

            m_NpcEntity.OnCharacterCreated();

            if (m_NpcEntity.GetInstance() == null ||
                m_NpcEntity.GetInstance().InstanceObject == null)
                return;

            m_NpcEntity.GetInstance().InstanceObject.layer = LayerMask.NameToLayer("User");

            // isClone is false: the NPC's own instance is shown, and later replacement does not
            // destroy it here.
            InitAvatar(m_NpcEntity, LayerMask.NameToLayer("User"), false);
            m_CurEntityType = EntityType.NPC;
            CreateModelAvatar(CharacterLight.CharacterType.NPC);
            if (mCallBack != null)
                mCallBack();
            mCallBack = null;
        }

        public void ClearNpc()
        {
            if (m_NpcEntity != null)
            {
                m_NpcEntity.OnRemoveOldEntity();
                m_NpcEntity = null;
            }

            ClearFlag();
        }

        public void SetRenderQue(int renderQueue)
        {
            startingRenderQueue = renderQueue;
        }

        // 通过场景的local player来获取相应的外观
        public bool InitAvatar(int slot, int layer)
        {
            // Looks up the entity in the given slot of the entity manager and shows a clone of its
            // avatar; returns false when that slot holds no character.
            CharacterEntity entity = Singleton<EntityManager>.GetInstance().GetEntity(slot) as CharacterEntity;
            if (entity == null)
            {
                return false;
            }
            InitAvatar(entity, layer, true);

            return true;
        }

        // 根据外观实体创建外观
        public bool InitAvatar(CharacterEntity entity, int layer, bool isClone)
        {
            // Requires a spawned character instance; for a clone the avatar instance must also
            // exist.
            if (entity == null || entity.GetInstance().InstanceObject == null || !entity.IsCharacter())
            {
                return false;
            }

            GameObject gameObj;
            if (isClone) //从模型克隆体中加载
            {
                gameObj = entity.GetAvatarInstance();
                if (gameObj == null)
                {
                    return false;
                }
                ObjectCommon.SetObjAllChildLayer(m_GameObj, layer);
            }
            else //原模型加载
            {
                gameObj = entity.GetInstance().InstanceObject;
            }

            // The object is placed first, so that SetObjectAnimation finds the new m_GameObj and
            // starts its stand animation.
            InitAvatar(gameObj, layer, isClone);
            SetObjectAnimation(entity);
            return true;
        }

        public bool InitAvatar(GameObject obj, int layer, bool isClone = false)
        {
            // Only owned clones are destroyed, and at once, so the old and new objects never exist
            // together; a borrowed instance is just let go.
            if (m_GameObj != null && mIsCloneObj)
            {
                NGUITools.DestroyImmediate(m_GameObj);
                mCurPlayAnimName = string.Empty;
            }

            m_GameObj = obj;

            if (m_GameObj == null)
            {
                return false;
            }

            // Keeps the avatar alive across scene loads; it is released only through Reset or a
            // later InitAvatar.
            GameObject.DontDestroyOnLoad(m_GameObj);
            ObjectCommon.SetObjAllChildLayer(m_GameObj, layer);

            ObjPos.y = -2000;
            m_GameObj.transform.position = ObjPos;
            mIsCloneObj = isClone;

            mDefaultQuaternion = m_GameObj.transform.rotation;

            return true;
        }

        private void SetModelCameraActive(bool active)
        {
            if (null != m_AvatarCam)
            {
                m_AvatarCam.gameObject.SetActive(active);
            }
        }

        /// <summary>
        /// Needs both the root and a held object; characterType only selects how CharacterLight
        /// shows the model.
        /// </summary>
        public void CreateModelAvatar(CharacterLight.CharacterType characterType = CharacterLight.CharacterType.Player)
        {
            if (m_AvatarObj == null || m_GameObj == null)
            {
                return;
            }
            GameObject parent = ObjectCommon.GetChild(m_AvatarObj, "model", false);
            if (parent == null)
            {
                return;
            }

			Renderer r = m_AvatarObj.GetComponentInChildren<Renderer>();
			if(r != null && r.material != null)
			{
				r.material.renderQueue = startingRenderQueue + 1;
			}

            // Fixed light colours and directions are set only when the component is first added;
            // an existing CharacterLight keeps its values and only ShowType changes.
            CharacterLight characterLight = m_GameObj.GetComponent<CharacterLight>();
            if (characterLight == null)
            {
                characterLight = m_GameObj.AddComponent<CharacterLight>();
                if (characterLight == null)
                {
                    return;
                }
                characterLight.lightColor0 = new Color(214f/255f, 226f / 255f, 255f / 255f, 0.0f);
                characterLight.lightColor1 = new Color(255f / 255f, 201f / 255f, 159f / 255f, 0.0f);
                characterLight.lightDir0 = new Vector4(1.25f,1.36f,-3f,0f);
                characterLight.lightDir1 = new Vector4(-6.71f, -4.79f, 0.81f, 0f);
                characterLight.SelfIllum = 0.1f;
            }
            characterLight.ShowType = characterType;

            // Resetting the local transform makes the object sit exactly at the "model" anchor,
            // replacing the y = -2000 parking spot.
            m_GameObj.transform.parent = parent.transform;
            m_GameObj.transform.localPosition = Vector3.zero;
            m_GameObj.transform.localEulerAngles = Vector3.zero;
            m_GameObj.transform.localScale = Vector3.one;

            ECameraType type = m_CurCameraType;
            if (type != ECameraType.eDT_UICamera)
            {
                SetModelCameraActive(true);

                if(null != shadowRender)
                {
                    shadowRender.OpenShadow(m_GameObj.transform, null);
                }
            }
            else
            {
                if (null != UICamera.currentCamera)
                {
                    // Shows both the UI and the User layers, e.g. layers 5 and 8 give the mask
                    // 0x120.
                    UICamera.currentCamera.cullingMask = 1 << LayerMask.NameToLayer("UI") | 1 << LayerMask.NameToLayer("User");
                }
                SetModelCameraActive(false);
            }
            m_GameObj.SetActive(true);
        }

        /// <summary>
        /// Detaches and resets the object but does not destroy it; Reset does that for clones.
        /// </summary>
        public void RemoveModelAvatar()
        {
            if (m_GameObj == null)
            {
                return;
            }
            m_GameObj.transform.parent = null;
            m_GameObj.transform.localPosition = Vector3.zero;
            m_GameObj.transform.localEulerAngles = Vector3.zero;
            m_GameObj.transform.localScale = Vector3.one;

            ECameraType type = m_CurCameraType;
            if (type != ECameraType.eDT_UICamera)
            {
			    if(null != shadowRender)
			    {
				    shadowRender.CloseShadow(false,false);
			    }

                SetModelCameraActive(false);
            }
            else
            {
                if (null != UICamera.currentCamera)
                {
                    UICamera.currentCamera.cullingMask = 1 << LayerMask.NameToLayer("UI");
                }

            }

            // Later calls use the model camera again until m_CurCameraType is changed.
            m_CurCameraType = ECameraType.eCT_ModelCamera;
        }

        private bool SetObjectAnimation(CharacterEntity entity)
        {
            if (m_GameObj == null || m_GameObj.animation == null)
            {
                return false;
            }

            CharacterEntity cacheEntity = entity;
            if (cacheEntity == null)
            {
                return false;
            }

            // Uses the stand animation for the normal mode, looped at the speed given by the
            // sheet.
            T3Sheets.CAnimationNameSheet pAnimSheet = cacheEntity.GetAnimationNameSheet(MBEHAV.EMode.NORMAL, Common.TAnimStateStateId.Stand);
            if (pAnimSheet == null)
            {
                return false;
            }

            // Returns false when the model has no clip of that name, leaving mCurPlayAnimName
            // unchanged.
            AnimationState animationState = m_GameObj.animation[pAnimSheet.AnimaitonName];
            if (null == animationState)
            {
                return false;
            }

            animationState.speed = pAnimSheet.AnimationSpeed;
            animationState.wrapMode = WrapMode.Loop;

            m_GameObj.animation.Play(pAnimSheet.AnimaitonName);
            mCurPlayAnimName = pAnimSheet.AnimaitonName;

            return true;
        }

        public void SetRefresh()
        {
            mIsRefresh = true;
        }

        public void RevertDefault()
        {
            if (m_GameObj != null)
            {
                m_GameObj.transform.rotation = mDefaultQuaternion;
            }
        }

        public void ClearFlag()
        {
            mCreateAvatar = false;
        }

        public void Reset()
        {
            if (mIsCloneObj)
            {
                // Destroy is deferred to the end of the frame, unlike the DestroyImmediate used in
                // InitAvatar.
                GameObject.Destroy(m_GameObj);
            }
            m_GameObj = null;
            mIsCloneObj = false;
        }

        public void ClearCharacter()
        {
            if (mPlayerEntity != null)
            {
                mPlayerEntity.OnRemoveOldEntity();
                mPlayerEntity = null;
            }

            ClearFlag();
        }

        // 主角模型加载
        void OnPlayerSpawnComplete(int result)
        {
            UpdateUserStatus();
            if (null == mPlayerEntity)
            {
                return;
            }

            CharacterEntity pLocalCharacter = mPlayerEntity;
            if (pLocalCharacter == null || pLocalCharacter.GetInstance() == null || pLocalCharacter.GetInstance().InstanceObject == null)
            {
                return;
            }

            pLocalCharacter.GetInstance().InstanceObject.layer = LayerMask.NameToLayer("User");
            // The isClone default is false, so this instance is not destroyed when replaced.
            InitAvatar(pLocalCharacter.GetInstance().InstanceObject, LayerMask.NameToLayer("User"));

            // 为避免时装面板下重复设置
            SuperTradeManager.GetInstance().RefreshHairInfo();
            SuperTradeManager.GetInstance().RefreshBodyInfo();
            SuperTradeManager.GetInstance().RefreshWingInfo();
        }

        // 更新玩家状态
        private void UpdateUserStatus()
        {
            if (null == mPlayerEntity)
            {
                return;
            }
            if (null != mPlayerEntity)
            {
                if (null == mPlayerEntity.GetInstance() || null == mPlayerEntity.GetInstance().InstanceObject)
                {
                    // When the instance is missing but the spawn reports READY, the handler is
                    // unregistered so it stops firing.
                    if (mPlayerEntity.EntitySpawn.Status == SpawnData.SpawnStatus.READY)
                    {
                        mPlayerEntity.EntitySpawn.UnRegisterLoadCompleteEvent(OnPlayerSpawnComplete);
                    }
                }
            }
        }

        // 多外观创建接口,默认输入剪切过的avatarObj
        public bool CreateMultiModelAvatar(GameObject avatarObj, GameObject obj, int layer)
        {
            if (!GameUIManager.instance.IsPanelVisible("team_panel")
                && !GameUIManager.instance.IsPanelVisible("changerole_panel")
                && !GameUIManager.instance.IsPanelVisible("activity_teambattleteam_panel"))
            {
                return false;
            }

            if (avatarObj == null || obj == null)
            {
                return false;
            }
			// The object carries its own placement for the anchor: position, Euler rotation and a
			// uniform size.
			CameraRenderProperty prop = obj.GetComponent<CameraRenderProperty>();
			if (prop == null)
            {
				return false;
            }

			GameObject parent = ObjectCommon.GetChild(avatarObj, "model", false);
			if (parent == null)
			{
				return false;
			}
			// Clears anything already under the anchor, so only obj is left showing there.
			CheckModelChildren (parent.transform);
            ObjectCommon.SetObjAllChildLayer(obj, layer);
			parent.transform.localPosition = prop.ModelPos;
			parent.transform.localRotation =  Quaternion.Euler(prop.ModelRot);
			parent.transform.localScale = new Vector3(prop.ModelSize,prop.ModelSize,prop.ModelSize);

            obj.transform.parent = parent.transform;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localEulerAngles = Vector3.zero;
            obj.transform.localScale = Vector3.one;

            if (null != UICamera.currentCamera)
            {
                UICamera.currentCamera.cullingMask = 1 << LayerMask.NameToLayer("UI") | 1 << LayerMask.NameToLayer("User");
            }

            return true;
        }

        public void RemoveAllMultiGameObject()
        {
            if (null != UICamera.currentCamera)
            {
                // Turns off the User layer that CreateMultiModelAvatar turned on; the models
                // themselves are not removed.
                UICamera.currentCamera.cullingMask = 1 << LayerMask.NameToLayer("UI");
            }
        }

		private void CheckModelChildren(Transform tran)
		{
			if (tran == null || tran.childCount <= 0)
				return;
			Debug.Log (string.Format("!!!!CreateMultiModelAvatar : {0} had other child.", tran.name));

			// A client setting chooses between destroying the leftover children and just hiding
			// them.
			if (xyjClient.Setting.IsModelAvatarChildDestroy) {
				NGUITools.DestroyChildren (tran);
			} else {
				NGUITools.SetActiveChildren (tran.gameObject,false);
			}
		}
    }
}
