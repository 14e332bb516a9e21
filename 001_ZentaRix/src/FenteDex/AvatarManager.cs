/*
 * Keeps one off-screen 3D preview at a time (the user's character, a statue, an NPC, a pet, a
 * mount, a magic pet or an item) and shows it in an NGUI sprite through a shared runtime atlas on
 * a GameObject named UserAvatar. Most Create* calls first tear down the previous preview with
 * ClearAllEntity and then build an entity that loads asynchronously. The matching spawn-complete
 * handler passes the loaded GameObject to the private InitAvatar, which parks it off-screen, hands
 * it to Avatar.Init and records its rotation. CreateUserAvatarPreview then binds the sprite to the
 * avatar material. OnUpdate, driven from outside, alternates Stand with a configured animation and
 * applies auto-rotation, while press and drag on the sprite spin the model.
 */
using System;
using UnityEngine;
using Common;
using FenteDex;
using T3Sheets;
namespace FenteDex
{
    public class AvatarManager : Singleton<AvatarManager>
    {
        /// <summary>
        /// Receives each preview object through Init, exposes AvatarCamera, and supplies the
        /// material that CreateUserAvatarPreview gives the UserAvatar atlas.
        /// </summary>
        private Avatar mUserAvatar;

        /// <summary>
        /// The object currently previewed, or null when nothing is loaded. Whether teardown may
        /// destroy it depends on mIsCloneObj.
        /// </summary>
        private GameObject mGameObj;

        /// <summary>
        /// Wing child cached by HideWing(bool) after a name search. ClearAllEntity nulls it so that
        /// the next model is searched again.
        /// </summary>
        private GameObject mWingObj;

        /// <summary>
        /// Set only after a mount loads. While it is non-null, drag rotation turns this bone
        /// instead of mGameObj.
        /// </summary>
        private GameObject mMountBoneObj;
        /// <summary>
        /// The bone's local Euler angles captured at load. ClearAllEntity and ClearMount write them
        /// back before dropping the bone, so drag rotation does not persist on the mount model.
        /// </summary>
        private Vector3 mMountRotate = Vector3.zero;

        private CameraRender.ERenderTargetType m_RenderTargetType;

        /// <summary>
        /// The kind of preview currently built. The Create* methods compare it against their
        /// request to skip rebuilding the same preview, and ClearFlag returns it to Invalid.
        /// </summary>
        private EntityType m_CurEntityType = EntityType.Invalid;

        /// <summary>
        /// True when mGameObj is a copy made for the preview, which teardown destroys with
        /// DestroyImmediate. When false, the object belongs to an entity and is only deactivated or
        /// dereferenced.
        /// </summary>
        private bool mIsCloneObj;

        /// <summary>
        /// Set when the user's look changes while none of the avatar panels is open. The next
        /// InitAvatar(renderTargetType) then rebuilds instead of reusing the cached object.
        /// </summary>
        private bool mIsRefresh;

        /// <summary>
        /// When false, InitObjectAnimation plays Stand instead of the state configured in
        /// xyjClient.mAvatarSetting.
        /// </summary>
        private bool m_IsPlayAssignAnim = true;

        /// <summary>
        /// Gates the switch from Stand to the wanted state in OnUpdate. It is cleared by
        /// CheckIsUpdateAnim, or when the wanted animation cannot be found.
        /// </summary>
        private bool m_IsUpdateAnim = true;

        private UIAtlas mUserAvatarAtlas;

        private GameObject mUserAtlas;

        private string m_CurPlayAnimName = string.Empty;

        private CAnimationSheet m_CurAnimationSheet;

        /// <summary>
        /// The state OnUpdate switches to after Stand has looped for m_AnimPlayTime. ClearFlag
        /// resets it to Idle.
        /// </summary>
        private TAnimStateStateId m_WantAnimStateStateId;

        private TAnimStateStateId m_CurAnimStateStateId = TAnimStateStateId.Stand;

        private AnimationState m_CurAnimationState;

        /// <summary>
        /// Seconds of Stand playback before the switch, computed in SetObjectAnimation as clip
        /// length times AvatarAnimLoopCount.
        /// </summary>
        private float m_AnimPlayTime;

        /// <summary>
        /// Only y is ever assigned, so every preview object is placed at (0, -2000, 0).
        /// </summary>
        private Vector3 ObjPos = Vector3.zero;

        /// <summary>
        /// True while the preview sprite is held down. Drag rotates the model only then, and
        /// OnUpdate pauses auto-rotation meanwhile.
        /// </summary>
        private bool mCanRotate;

        /// <summary>
        /// The previewed object's rotation captured in InitAvatar. RevertDefault restores it after
        /// the user has dragged the model.
        /// </summary>
        private Quaternion mDefaultQuaternion;

        private string[] mUIName;

        private StatueEntity mStatueEntity;

        private PlayerEntity mPlayerEntity;

        private NPCEntity m_NpcEntity;

        private PetEntity mPetEntity;

        private MountEntity m_MountEntity;

        private uint m_MountFashionId;

        private ExStaticWeapon mStaticWeapon;

        private MagicPetEntity m_MagicPetEntity;

        private UISlicedSprite mAvatarSprite;

        /// <summary>
        /// Set by InitAvatarObj and the Create* entry points, and reset only by ClearFlag. While it
        /// is true, RefreshAvatar ignores changes to the user's look, so a statue, NPC or item
        /// preview is not replaced by the user model.
        /// </summary>
        private bool mCreateAvatar;

        private ParticleInstance mParticle = null;

        private GameObject mObjParticle = null;

        /// <summary>
        /// One-shot callback that OnNpcSpawnComplete invokes and then clears. ClearFlag also drops
        /// it.
        /// </summary>
        private VoidDelegate OnNpcAvatarLoadComplete;

        /// <summary>
        /// Starts true, but ClearFlag sets it false, so after any teardown auto-rotation stays off
        /// until SetAutoRotate turns it back on.
        /// </summary>
        private bool m_AutoRotate = true;

        private Vector2 m_AutoRotateDelta = Vector2.zero;

        /// <summary>
        /// Wing child name read from the entity in InitAvatar(CharacterEntity). HideWing(bool) does
        /// nothing while it is empty.
        /// </summary>
        private string mWingName = string.Empty;

        /// <summary>
        /// Running OnInit here guarantees that mUserAvatar and the flags exist before the first
        /// InitAvatar call.
        /// </summary>
        public AvatarManager()
        {
            this.OnInit();
        }

        public PlayerEntity GetPlayerEntity()
        {
            return this.mPlayerEntity;
        }

        public NPCEntity GetNpcEntity()
        {
            return this.m_NpcEntity;
        }

        public PetEntity GetPetEntity()
        {
            return this.mPetEntity;
        }

        public void SetmPetEntity(PetEntity petEntity)
        {
            this.mPetEntity = petEntity;
        }

        public Avatar userAvater
        {
            get { return this.mUserAvatar; }
        }

        public GameObject userCloneGameObject
        {
            get { return this.mGameObj; }
        }

        public CameraRender.ERenderTargetType renderTargetType
        {
            set
            {
                this.m_RenderTargetType = value;
            }
            get { return this.m_RenderTargetType; }
        }

        /// <summary>
        /// Creates a fresh Avatar and resets the basic flags. It does not touch entities or
        /// mGameObj, so any preview already loaded keeps its object but loses its link to the old
        /// Avatar.
        /// </summary>
        public void OnInit()
        {
            this.mIsRefresh = false;

            this.mUserAvatar = new Avatar();

            this.mUserAtlas = null;

            this.mIsCloneObj = false;

            this.m_IsPlayAssignAnim = true;

            this.m_IsUpdateAnim = true;

            this.mUIName = new string[3];

            this.m_CurPlayAnimName = string.Empty;

            this.mDefaultQuaternion = Quaternion.identity;

            return;
        }

        /// <summary>
        /// Advances the animation cycle and auto-rotation by one step. It must be called repeatedly
        /// from outside, because nothing in this class schedules it. The animation part only runs
        /// once SetObjectAnimation has stored a state, which happens through InitObjectAnimation on
        /// the character-entity path.
        /// </summary>
        public void OnUpdate()
        {
            if (null != m_CurAnimationState)
            {
                if (m_CurAnimStateStateId == TAnimStateStateId.Stand)
                {
                    // Example: a 2.0 s Stand clip with AvatarAnimLoopCount 3 gives m_AnimPlayTime
                    // 6.0. The clip loops and its time keeps growing past its length, so after 6.0
                    // s the wanted state starts.
                    if (m_IsUpdateAnim && (m_CurAnimationState.time >= m_AnimPlayTime))
                    {
                        SetObjectAnimation(m_WantAnimStateStateId);
                    }
                }
                else
                {
                    // Any non-Stand state plays through one clip length and then hands back to
                    // Stand, which restarts the Stand countdown.
                    if (m_CurAnimationState.time >= m_CurAnimationState.length)
                    {
                        SetObjectAnimation(TAnimStateStateId.Stand);
                    }
                }
            }

            // The delta is applied once per call with no frame-time scaling. For example, a delta
            // of 1 turns the model -1 degree each update, which is 60 degrees a second at 60 calls
            // a second. Holding the sprite (mCanRotate) pauses this.
            if (m_AutoRotate)
            {
                if (!mCanRotate)
                {
                    RotateAvatarObj(m_AutoRotateDelta);
                }
            }

            return;
        }

        /// <summary>
        /// Lazily resolves the shared atlas. It first looks for an existing UserAvatar object and
        /// creates one with a UIAtlas only if none exists, so every caller shares a single atlas.
        /// </summary>
        private UIAtlas GetUserAvatarAtlas()
        {
            if (null == this.mUserAvatarAtlas)
            {
                this.mUserAtlas = GameObject.Find("UserAvatar");

                if (null == this.mUserAtlas)
                {
                    this.mUserAtlas = new GameObject();
                    this.mUserAtlas.name = "UserAvatar";
                    this.mUserAvatarAtlas = this.mUserAtlas.AddComponent<UIAtlas>();
                    // Called on the component, which keeps its whole GameObject alive across scene
                    // loads.
                    UnityEngine.MonoBehaviour.DontDestroyOnLoad(this.mUserAvatarAtlas);
                }
                else
                {
                    // If a UserAvatar object exists without a UIAtlas, this stays null and the
                    // next call searches again.
                    this.mUserAvatarAtlas = this.mUserAtlas.GetComponent<UIAtlas>();
                }
            }

            return this.mUserAvatarAtlas;
        }

        /// <summary>
        /// Makes a sprite draggable: it adds a BoxCollider sized to the UISprite when none exists
        /// and ensures a UIEventListener routes press and drag to this manager. A null object is
        /// ignored.
        /// </summary>
        public void SetChildBoxCllider(GameObject addObj)
        {
            if (null == addObj)
            {
                return;
            }

            BoxCollider boxCollider = addObj.GetComponent<BoxCollider>();

            if (null == boxCollider)
            {
                boxCollider = addObj.AddComponent<BoxCollider>();

                UISprite uiSprite = addObj.GetComponent<UISprite>();
                if (null != uiSprite)
                {
                    // Example: a 256 by 512 sprite gets a 256 by 512 collider with zero depth. An
                    // existing collider keeps its own size.
                    Vector3 size = new Vector3(uiSprite.width, uiSprite.height, 0.0f);
                    boxCollider.size = size;
                }
            }

            UIEventListener uiEvent = boxCollider.gameObject.GetComponent<UIEventListener>();

            if (null == uiEvent)
            {
                uiEvent = boxCollider.gameObject.AddComponent<UIEventListener>();
            }

            // Plain assignment replaces any press or drag handlers that were already on the
            // listener.
            uiEvent.onPress = OnPress;
            uiEvent.onDrag = OnDrag;

            return;
        }

        public void OnPress(GameObject go, bool pressed)
        {
            this.mCanRotate = pressed;
            return;
        }

        public void OnDrag(GameObject go, Vector2 delta)
        {
            if (this.mCanRotate)
            {
                this.RotateAvatarObj(delta);
            }

            return;
        }

        /// <summary>
        /// Spins the preview by -delta.x degrees around a local axis. For example, a drag of x = 12
        /// turns it -12 degrees. The axis depends on what is loaded: a mount bone when one is set,
        /// otherwise the item or the character object.
        /// </summary>
        public void RotateAvatarObj(Vector2 delta)
        {
            if (null == this.mGameObj)
            {
                return;
            }

            if (null == this.mMountBoneObj)
            {
                if (null == this.mStaticWeapon)
                {
                    this.mGameObj.transform.Rotate(Vector3.up, -delta.x);
                }
                else
                {
                    // OnItemSpawnComplete rotates items -90 degrees about X, which leaves their
                    // local forward pointing along world up. Spinning about forward therefore
                    // turns them about the vertical like the characters.
                    this.mGameObj.transform.Rotate(Vector3.forward, -delta.x);
                }
            }
            else
            {
                // Mount bones spin about their own right axis. ClearAllEntity and ClearMount later
                // restore the bone from mMountRotate.
                this.mMountBoneObj.transform.Rotate(Vector3.right, -delta.x);
            }

            return;
        }

        public void RevertDefault()
        {
            if (null != this.mGameObj)
            {
                this.mGameObj.transform.rotation = this.mDefaultQuaternion;
            }

            return;
        }

        /// <summary>
        /// Ensures the shared atlas holds the single playerAvatar entry and optionally makes the
        /// sprite draggable. It logs and returns null for a null sprite, and it returns the atlas,
        /// which can be null if none was resolved.
        /// </summary>
        public UIAtlas AddUserAvatarSprite(UISprite uiSprite, string spriteName, bool isDrag)
        {
            if (null == uiSprite)
            {
                UnityEngine.Debug.LogError("uiSprite is null");
                return null;
            }

            GetUserAvatarAtlas();

            if (null != this.mUserAvatarAtlas)
            {
                // The check uses spriteName, while the entry added below is always named
                // playerAvatar, the name CreateUserAvatarPreview selects.
                if (null == this.mUserAvatarAtlas.GetSprite(spriteName))
                {
                    UISpriteData uiSpriteData = new UISpriteData();

                    uiSpriteData.name = "playerAvatar";

                    // At HardWareLevel 2 or above, the rect uses the RenderTextureWidthLow and
                    // RenderTextureHeightLow sizes. Below 2 it uses the full RenderTextureWidth
                    // and RenderTextureHeight.
                    if (HardWareQuality.HardWareLevel >= 2)
                    {
                        uiSpriteData.SetRect(0, 0, xyjClient.Setting.RenderTextureWidthLow, xyjClient.Setting.RenderTextureHeightLow);
                    }
                    else
                    {
                        uiSpriteData.SetRect(0, 0, xyjClient.Setting.RenderTextureWidth, xyjClient.Setting.RenderTextureHeight);
                    }

                    uiSpriteData.paddingLeft = 0;

                    uiSpriteData.paddingRight = 0;

                    uiSpriteData.paddingBottom = 0;

                    uiSpriteData.paddingTop = 0;

                    // Clearing first leaves the atlas with exactly one entry covering the whole
                    // avatar texture from (0, 0).
                    this.mUserAvatarAtlas.spriteList.Clear();
                    this.mUserAvatarAtlas.spriteList.Add(uiSpriteData);
                }
            }

            if (isDrag)
            {
                SetChildBoxCllider(uiSprite.gameObject);
            }

            return this.mUserAvatarAtlas;
        }

        /// <summary>
        /// Points the atlas at the Avatar's current full-avatar material and shows its playerAvatar
        /// entry on the sprite. Every spawn-complete handler calls this after InitAvatar, so the
        /// sprite reflects the newly initialised object. A null sprite leaves everything unchanged.
        /// </summary>
        public void CreateUserAvatarPreview(UISprite uiSprite)
        {
            GetUserAvatarAtlas();

            if (null != uiSprite)
            {
                if (null != this.mUserAvatarAtlas)
                {
                    this.mUserAvatarAtlas.spriteMaterial = AvatarManager.GetInstance().userAvater.GetFullAvatar();
                    uiSprite.atlas = this.mUserAvatarAtlas;
                    uiSprite.spriteName = "playerAvatar";
                }
            }

            return;
        }

        public void SetMagicPetPaticle(GameObject obj)
        {
            this.mObjParticle = obj;
        }

        /// <summary>
        /// Builds the user character preview and attaches a named particle effect to it. The
        /// MagicPetManager flag is raised first, so it is set before CreateAvatar starts loading.
        /// </summary>
        public void CreateUserAvatarPreviewWithParticle(UISlicedSprite uiSprite, string ParticleName)
        {
            MagicPetManager.GetInstance().mIsCreateAtMagicPetUI = true;

            CreateAvatar(uiSprite);

            // The previous particle instance, which is null on the first call, is passed to AddFX
            // before the field is overwritten with a new one.
            ParticleManager.GetInstance().AddFX(mParticle);

            mParticle = ParticleManager.GetInstance().CreateParticleInstance(ParticleName, Vector3.zero, 16, false, Ixlelia.Common.EParticleType.Unknown, true);

            // The player model loads asynchronously. If its instance or transform does not exist
            // yet, the new particle is created but neither parented nor played.
            if (null != mParticle && null != mPlayerEntity && null != mPlayerEntity.GetInstance() && null != mPlayerEntity.GetInstance().GetTransform())
            {

                foreach (Transform k in mPlayerEntity.GetInstance().GetTransform())
                {
                    if (k.gameObject.name.Equals("MagicPetGiftEffect"))
                    {
                        // Destroy takes effect at the end of the frame, so removing old
                        // MagicPetGiftEffect children inside this loop does not disturb the
                        // enumeration.
                        MonoBehaviour.Destroy(k.gameObject);
                    }
                }


                mParticle.Parent(mPlayerEntity.GetInstance().GetTransform());
                mParticle.LocalPos = Vector3.zero;
                mParticle.Play();
            }

            return;
        }

        /// <summary>
        /// Stops, hides and clears the particle but keeps the mParticle reference. The next
        /// CreateUserAvatarPreviewWithParticle therefore passes it to AddFX.
        /// </summary>
        public void ClearMaigcPetGiftEffect()
        {
            if (mParticle != null)
            {
                mParticle.Stop();
                mParticle.SetActive(false);
                mParticle.Clear();
            }
        }

        /// <summary>
        /// Destroys the preview object whether or not it is a clone. mGameObj is nulled before
        /// ClearAllEntity runs, so ClearAllEntity's clone branch is skipped and the object is not
        /// destroyed a second time.
        /// </summary>
        public void Reset()
        {
            if (null != this.mGameObj)
            {
                MonoBehaviour.Destroy(this.mGameObj);
                this.mGameObj = null;
            }

            ClearAllEntity();

            return;
        }

        public void SetRefresh()
        {
            this.mIsRefresh = true;

            return;
        }

        /// <summary>
        /// The order matters here. ClearAllEntity ends in ClearFlag, which resets mCreateAvatar and
        /// the animation flags, so those flags are set only after the clear. The result comes from
        /// InitAvatar and is false only for a null object.
        /// </summary>
        public bool InitAvatarObj(GameObject obj, int layer, CharacterLight.CharacterType characterType = CharacterLight.CharacterType.Player)
        {
            this.ClearAllEntity();

            this.mCreateAvatar = true;

            this.CheckIsUpdateAnim();

            return this.InitAvatar(obj, layer, characterType);
        }

        /// <summary>
        /// Installs obj as the preview object. A different previous object is destroyed if it was a
        /// clone and only deactivated otherwise, and the last animation name is forgotten. Passing
        /// null leaves mGameObj null and returns false, after the old object has already been
        /// removed.
        /// </summary>
        private bool InitAvatar(GameObject obj, int layer, CharacterLight.CharacterType characterType = CharacterLight.CharacterType.Player, bool isClone = false)
        {
            if (this.mGameObj != null && this.mGameObj != obj)
            {
                if (this.mIsCloneObj)
                {
                    NGUITools.DestroyImmediate(this.mGameObj);
                }
                else
                {
                    this.mGameObj.SetActive(false);
                    UnityEngine.Debug.Log(string.Format("!!!!InitAvatar mGameObj : {0} is not destroy.", this.mGameObj.name));
                }

                this.m_CurPlayAnimName = string.Empty;
            }
            
            this.mGameObj = obj;

            if (null == this.mGameObj)
            {
                return false;
            }
            // The object is kept across scene loads, and all of its children are moved to the
            // preview layer so that only the avatar camera's culling sees them.
            GameObject.DontDestroyOnLoad(this.mGameObj);
            ObjectCommon.SetObjAllChildLayer(this.mGameObj, layer);
            this.ObjPos.y = -2000.0f;
            this.mGameObj.transform.position = this.ObjPos;
            this.mIsCloneObj = isClone;
            if (this.mUserAvatar != null)
            {
                this.mUserAvatar.Init(this.mGameObj, layer, this.m_RenderTargetType);
            }

            // The rotation is captured after positioning and after Avatar.Init, and RevertDefault
            // returns to this value.
            this.mDefaultQuaternion = this.mGameObj.transform.rotation;
            if (this.mUserAvatar != null && this.mUserAvatar.AvatarCamera != null)
            {
                // Detaching the camera means that rotating or destroying the previewed object does
                // not carry the camera with it.
                this.mUserAvatar.AvatarCamera.transform.parent = null;
            }

            return true;
        }

        /// <summary>
        /// Previews a character entity. With isClone it uses the entity's separate avatar copy,
        /// which teardown destroys. Otherwise it uses the live instance object, which is only
        /// hidden. It also records the wing name and starts the animation cycle. It returns false
        /// only when the entity, its instance or the clone is missing, or when the entity is not a
        /// character.
        /// </summary>
        public bool InitAvatar(CharacterEntity entity, int layer, CharacterLight.CharacterType characterType, bool isClone)
        {
            if (null == entity || null == entity.GetInstance() || null == entity.GetInstance().InstanceObject || !entity.IsCharacter())
            {
                return false;
            }

            this.mWingName = entity.GetWingName();

            GameObject obj;
            if (isClone)
            {
                obj = entity.GetAvatarInstance();
                if (null == obj)
                {
                    return false;
                }
            }
            else
            {
                obj = entity.GetInstance().InstanceObject;
            }

            this.InitAvatar(obj, layer, characterType, isClone);

            this.InitObjectAnimation(entity);
            return true;
        }

        /// <summary>
        /// Resolves the entity in the given slot and maps it to a light type: user or player gives
        /// Player, NPC gives NPC, anything else gives Monster. It then always previews a clone. It
        /// returns false when the slot holds no CharacterEntity.
        /// </summary>
        public bool InitAvatar(int slot, int layer)
        {
            CharacterEntity entity = EntityManager.GetInstance().GetEntity(slot) as CharacterEntity;
            if (null == entity)
            {
                return false;
            }

            CharacterLight.CharacterType characterType = CharacterLight.CharacterType.Player;
            if (entity.IsUser() || entity.IsPlayer())
            {
                characterType = CharacterLight.CharacterType.Player;
            }
            else if (entity.IsNPC())
            {
                characterType = CharacterLight.CharacterType.NPC;
            }
            else
            {
                characterType = CharacterLight.CharacterType.Monster;
            }

            this.InitAvatar(entity, layer, characterType, true);

            return true;
        }

        /// <summary>
        /// Shows the user's own character, but only while one of the avatar panels is open. The
        /// model is rebuilt from slot 0 when the previous preview was not the user, has no object,
        /// was flagged for refresh, or used a different render target. Otherwise the cached object
        /// is reactivated and resumes its last animation. isPlayAssignAnim only takes effect on a
        /// rebuild.
        /// </summary>
        public bool InitAvatar(CameraRender.ERenderTargetType renderTargetType = CameraRender.ERenderTargetType.EFullRenderTarget, bool isPlayAssignAnim = true,bool bHideWing=true)
        {
            if (!this.WindowsIsOpen())
            {
                return false;
            }
            if (EntityType.User != m_CurEntityType
            || null == this.mGameObj || this.mIsRefresh || this.m_RenderTargetType != renderTargetType)
            {
                this.ClearAllEntity();
                this.m_RenderTargetType = renderTargetType;
                this.m_IsPlayAssignAnim = isPlayAssignAnim;

                this.InitAvatar(0, LayerMask.NameToLayer("User"));
                this.mIsRefresh = false;
                this.m_CurEntityType = EntityType.User;
            }
            else
            {
                // The reused object may have been deactivated by RemoveUserGameObject, so its last
                // animation is restarted explicitly.
                if (!string.IsNullOrEmpty(this.m_CurPlayAnimName))
                {
                    this.mGameObj.animation.Play(this.m_CurPlayAnimName);
                }

                this.mGameObj.SetActive(true);
            }

            CheckAndHandleOtherBone();
            this.HideWing(bHideWing);
            return true;
        }
        /// <summary>
        /// Shows or hides the wing child of the preview object, found by the name taken from the
        /// entity. The first match is cached in mWingObj, so later calls skip the search until
        /// ClearAllEntity resets the cache.
        /// </summary>
        private void HideWing(bool bhide)
        { 
             if (null == this.mGameObj || string.IsNullOrEmpty(mWingName))
            {
                return;
            }
             if (this.mWingObj != null)
             {
                 this.mWingObj.SetActive(!bhide);
                 return;
             }
            Transform[] objtrasform = this.mGameObj.GetComponentsInChildren<Transform>();
            if (objtrasform == null || objtrasform.Length <= 0)
            {
                return;
            }

            // GetComponentsInChildren includes the root object itself, so the root can also match
            // the wing name.
            for (int i = 0; i < objtrasform.GetLength(0); i++)
            {
                Transform child = objtrasform[i];

                if (child == null)
                {
                    continue;
                }

                if (child.name.Equals(mWingName) && child.gameObject != null)
                {
                    child.gameObject.SetActive(!bhide);
                    mWingObj=child.gameObject;
                    break;
                }
            }
        
        }

        /// <summary>
        /// Applies the user entity's hugging bone handling to the preview object, but only when the
        /// preview is the user and the user entity reports IsHuging.
        /// </summary>
        public void CheckAndHandleOtherBone()
        {
            UserEntity userEntity = EntityManager.GetInstance().GetUserEntity();
            if (EntityType.User == m_CurEntityType && null != userEntity && userEntity.IsHuging())
            {
                userEntity.CheckAndHandleOtherBone(this.mGameObj);
            }
        }

        /// <summary>
        /// Rebuilds the user preview after the user's look changes. It returns false without
        /// rebuilding for a non-user type or while another preview holds mCreateAvatar. When no
        /// avatar panel is open it only sets mIsRefresh and defers the rebuild to the next
        /// InitAvatar(renderTargetType).
        /// </summary>
        public bool RefreshAvatar(EntityType entityType)
        {
            if (EntityType.User != entityType || mCreateAvatar)
            {
                return false;
            }

            if (!this.WindowsIsOpen())
            {
                this.mIsRefresh = true;
                return false;
            }
            
            this.InitAvatar(0, LayerMask.NameToLayer("User"));

            CheckAndHandleOtherBone();
            bool rst = WindowsIsOpenEx();
            // The wing is shown only when one of the five panels in WindowsIsOpenEx is open. For
            // any other open panel it is hidden.
            HideWing(!rst);
            return true;

        }
        /// <summary>
        /// True when any of five panels (store, mall, package, property or attribute) is visible.
        /// This subset decides wing visibility.
        /// </summary>
        private bool WindowsIsOpenEx()
        {
            if (GameUIManager.instance.IsPanelVisible("store_panel")
                || GameUIManager.instance.IsPanelVisible("mall_panel")
                || GameUIManager.instance.IsPanelVisible("package_panel")
                || GameUIManager.instance.IsPanelVisible("property_property_panel")
                || GameUIManager.instance.IsPanelVisible("property_attribute_panel"))
            {
                return true;
            }

            return false;
        
        }

        /// <summary>
        /// True when any of the fourteen listed panels is visible. Only then does the user preview
        /// get built or refreshed.
        /// </summary>
        private bool WindowsIsOpen()
        {
            if (!GameUIManager.instance.IsPanelVisible("package_panel")
                && !GameUIManager.instance.IsPanelVisible("property_fashion_panel")
                && !GameUIManager.instance.IsPanelVisible("property_attribute_panel")
                && !GameUIManager.instance.IsPanelVisible("property_property_panel")
                && !GameUIManager.instance.IsPanelVisible("mall_panel")
                && !GameUIManager.instance.IsPanelVisible("store_panel")
                && !GameUIManager.instance.IsPanelVisible("team_panel")
                && !GameUIManager.instance.IsPanelVisible("welfare_panel")
                && !GameUIManager.instance.IsPanelVisible("talk_panel")
                && !GameUIManager.instance.IsPanelVisible("fashion_panel")
                && !GameUIManager.instance.IsPanelVisible("player_background_panel")
                && !GameUIManager.instance.IsPanelVisible("story_panel")
                && !GameUIManager.instance.IsPanelVisible("recharge_panel")
                && !GameUIManager.instance.IsPanelVisible("activity_teambattleteam_panel"))
                return false;

            return true;
        }

        /// <summary>
        /// Animation switching is turned off when assigned animations are disabled or when the
        /// fuben, talk or story panel is visible. In those cases OnUpdate keeps the model on Stand.
        /// </summary>
        private void CheckIsUpdateAnim()
        {
            if (!this.m_IsPlayAssignAnim || GameUIManager.instance.IsPanelVisible("fuben_panel") || GameUIManager.instance.IsPanelVisible("talk_panel") || GameUIManager.instance.IsPanelVisible("story_panel"))
            {
                this.m_IsUpdateAnim = false;
            }
            else
            {
                this.m_IsUpdateAnim = true;
            }

            return;
        }

        /// <summary>
        /// Hides the preview and restores its rotation, then schedules OnTimeUp after a countdown
        /// of 60.0. If the user preview is shown again within that time, the cached object is
        /// reused instead of rebuilt.
        /// </summary>
        public void RemoveUserGameObject()
        {
            CountDownManager.GetInstance().RegisterCountDown(60.0f, this.OnTimeRemainingChanged, this.OnTimeUp, CountDownManager.TimeChangeType.Second);

            ObjectCommon.SetObjActive(AvatarManager.GetInstance().userCloneGameObject, false);

            this.RevertDefault();

            return;
        }

        /// <summary>
        /// Same as RemoveUserGameObject but with a countdown of 0.0, so the object is released on
        /// the countdown's first completion.
        /// </summary>
        public void RemoveGameObject()
        {
            CountDownManager.GetInstance().RegisterCountDown(0.0f, this.OnTimeRemainingChanged, this.OnTimeUp, CountDownManager.TimeChangeType.Second);

            ObjectCommon.SetObjActive(AvatarManager.GetInstance().userCloneGameObject, false);

            this.RevertDefault();

            return;
        }

        private void OnTimeRemainingChanged(float remainTime)
        {
            return;
        }

        /// <summary>
        /// Releases the preview object only if it is still inactive when the countdown ends, so an
        /// object shown again in the meantime survives. Clones are destroyed, while entity-owned
        /// objects are only dereferenced.
        /// </summary>
        private void OnTimeUp()
        {
            if (null != this.mGameObj && !this.mGameObj.activeInHierarchy)
            {
                if (this.mIsCloneObj)
                {
                    NGUITools.DestroyImmediate(this.mGameObj);
                }

                this.mGameObj = null;
            }

            return;
        }

        /// <summary>
        /// Sets the object's local yaw from the camera sight type plus offAngle. For example, with
        /// offAngle 10 the result is 55 degrees for RightTop, -35 degrees for LeftTop and 10
        /// degrees otherwise.
        /// </summary>
        public void RefreshObjRotate(GameObject characterObj, float offAngle)
        {
            if (null == characterObj)
            {
                return;
            }

            SmoothCameraAdvanced.CameraSight sight = SmoothCameraAdvanced.Instance.SightType;
            if (sight == SmoothCameraAdvanced.CameraSight.RightTop)
            {
                characterObj.transform.localEulerAngles = new Vector3(0f, 45f + offAngle, 0f);
            }
            else if (sight == SmoothCameraAdvanced.CameraSight.LeftTop)
            {
                characterObj.transform.localEulerAngles = new Vector3(0.0f, -45f + offAngle, 0.0f);
            }
            else
            {
                characterObj.transform.localEulerAngles = new Vector3(0.0f, offAngle, 0.0f);
            }
        }

        /// <summary>
        /// Tears down every kind of preview entity, the mount bone, the weapon and the preview
        /// object, then resets all flags through ClearFlag. It does not touch mParticle or the
        /// atlas.
        /// </summary>
        private void ClearAllEntity()
        {
            if (null != this.mStatueEntity)
            {
                this.mStatueEntity.OnRemoveOldEntity();

                this.mStatueEntity = null;
            }

            if (null != this.mPlayerEntity)
            {
                this.mPlayerEntity.OnRemoveOldEntity();

                this.mPlayerEntity = null;
            }

            if (null != this.mPetEntity)
            {
                this.mPetEntity.OnRemoveOldEntity();

                this.mPetEntity = null;
            }

            if (null != this.m_NpcEntity)
            {
                this.m_NpcEntity.OnRemoveOldEntity();

                this.m_NpcEntity = null;
            }

            // The bone is restored before the mount entity is removed, so the bone transform is
            // still in place when its rotation is written back.
            if (null != this.mMountBoneObj)
            {
                this.mMountBoneObj.transform.localEulerAngles = this.mMountRotate;
                this.mMountBoneObj = null;
            }

            if (null != this.m_MountEntity)
            {
                this.m_MountEntity.OnRemoveOldEntity();

                this.m_MountEntity = null;
            }

            if (null != this.mStaticWeapon)
            {
                this.mStaticWeapon.Reset();

                this.mStaticWeapon = null;
            }

            if (null != this.m_MagicPetEntity)
            {
                this.m_MagicPetEntity.OnRemoveOldEntity();

                this.m_MagicPetEntity = null;
            }

            // Only clones are destroyed. An entity-owned object is simply forgotten, because its
            // entity was already removed above.
            if (null != this.mGameObj)
            {
                if (this.mIsCloneObj)
                {
                    NGUITools.DestroyImmediate(this.mGameObj);
                }
                this.mGameObj = null;
            }

            this.mWingObj = null;

            this.ClearFlag();

            return;
        }

        /// <summary>
        /// Removes only the player entity and resets the flags. mGameObj and the other entities are
        /// left as they are.
        /// </summary>
        public void ClearCharacter()
        {
            if (null != this.mPlayerEntity)
            {
                this.mPlayerEntity.OnRemoveOldEntity();

                this.mPlayerEntity = null;
            }
            this.ClearFlag();
            return;
        }

        /// <summary>
        /// Returns every mode and animation flag to its default. It also disables auto-rotation and
        /// switches the render target back to full, so callers must set these again for the next
        /// preview.
        /// </summary>
        public void ClearFlag()
        {
            this.mCreateAvatar = false;

            this.m_IsPlayAssignAnim = true;

            this.m_IsUpdateAnim = true;

            this.mAvatarSprite = null;

            this.m_CurEntityType = EntityType.Invalid;

            this.m_RenderTargetType = CameraRender.ERenderTargetType.EFullRenderTarget;

            this.m_CurPlayAnimName = string.Empty;

            this.m_CurAnimationSheet = null;

            this.m_WantAnimStateStateId = TAnimStateStateId.Idle;

            this.m_CurAnimStateStateId = TAnimStateStateId.Stand;

            this.m_CurAnimationState = null;

            this.m_AnimPlayTime = 0.0f;

            this.m_AutoRotate = false;

            this.m_AutoRotateDelta = Vector2.zero;

            if (null != this.OnNpcAvatarLoadComplete)
            {
                this.OnNpcAvatarLoadComplete = null;
            }

            return;
        }

        /// <summary>
        /// 查询NPC或雕像渲染管理层
        /// 雕像属性见EResourceType.SystemLogin分类(XXX.csv --- XXX ==　雕像.csv)
        /// </summary>
        public void CreateStatueAvatar(UISlicedSprite avatarSprite, StatueEntity statueEntity)
        {
            // Shows a statue preview on a half-size render target. If the same sprite already
            // shows a statue with identical visual properties, the existing object is reactivated.
            // Otherwise everything is rebuilt and the model loads asynchronously into
            // OnStatuePlayerSpawnComplete.
            if (null == avatarSprite || null == statueEntity)
            {
                return;
            }

            VisualPropertyInfo vpInfo = statueEntity.GetVpInfo();
            if (null == vpInfo)
            {
                return;
            }
            if (this.IfSameStatueAvatar(avatarSprite, vpInfo))
            {
                ObjectCommon.SetObjActive(this.mGameObj, true);
                return;
            }

            this.ClearAllEntity();

            if (null == this.mStatueEntity)
            {
                this.mStatueEntity = new StatueEntity();
                mStatueEntity.SetAvatarFlag(true);
            }

            this.mCreateAvatar = true;
            this.mAvatarSprite = avatarSprite;
            // Uses the property setter, which ClearFlag would otherwise have left at
            // EFullRenderTarget.
            this.renderTargetType = CameraRender.ERenderTargetType.EHalfRenderTarget;

            this.mStatueEntity.LoadLight = false;

            this.mStatueEntity.BuildEntity(254, statueEntity.GetEntitySheet());
            this.mStatueEntity.SetMode(MBEHAV.EMode.NORMAL);

            PlayerSpawn spawn = this.mStatueEntity.EntitySpawn as PlayerSpawn;
            if (null == spawn) return;

            // Unregistering before registering leaves exactly one handler, even if this spawn
            // already had one.
            spawn.UnRegisterLoadCompleteEvent(OnStatuePlayerSpawnComplete);
            spawn.RegisterLoadCompleteEvent(OnStatuePlayerSpawnComplete);

            // The visual-property updates run after the handler is in place, and they copy the
            // source statue's three 64-bit properties onto the new entity.
            this.mStatueEntity.UpdateVisualPropertyVpa(0u, (long)vpInfo.CurVPA.VProperty64, 0);
            this.mStatueEntity.UpdateVisualPropertyVpb(0u, (long)vpInfo.CurVPB.VProperty64, 0);
            this.mStatueEntity.UpdateVisualPropertyVpc(0u, (long)vpInfo.CurVPC.VProperty64, 0);

            this.m_CurEntityType = EntityType.Statue;

            return;
        }

        /// <summary>
        /// Decides reuse. It is true only when the current preview is a statue on the same sprite
        /// and all three visual-property values are equal. Any null input or a missing current
        /// value counts as different.
        /// </summary>
        private bool IfSameStatueAvatar(UISlicedSprite avatarSprite, VisualPropertyInfo vpInfo)
        {
            if (null == this.mStatueEntity || this.mAvatarSprite != avatarSprite
            || this.m_CurEntityType != EntityType.Statue
            || null == avatarSprite || null == vpInfo)
            {
                return false;
            }

            VisualPropertyInfo curVpInfo = this.mStatueEntity.GetVpInfo();
            if (null == curVpInfo)
            {
                return false;
            }

            if (vpInfo.CurVPA.VProperty64 != curVpInfo.CurVPA.VProperty64
            || vpInfo.CurVPB.VProperty64 != curVpInfo.CurVPB.VProperty64
            || vpInfo.CurVPC.VProperty64 != curVpInfo.CurVPC.VProperty64)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Completes the statue preview once loading finishes. The instance is created if the spawn
        /// is ready, faced forward, moved to the User layer, installed and bound to the sprite. The
        /// camera is then set from the statue configuration, and the wing is hidden either now or
        /// when it finishes loading.
        /// </summary>
        private void OnStatuePlayerSpawnComplete(int result)
        {
            this.UpdateStatueStatus();

            if (null == this.mStatueEntity)
            {
                return;
            }

            this.mStatueEntity.GetInstance().LocalRotate = Quaternion.identity;

            CharacterEntity userEntity = this.mStatueEntity;
            if (null == userEntity || null == userEntity.GetInstance() || null == userEntity.GetInstance().InstanceObject)
            {
                return;
            }

            userEntity.GetInstance().InstanceObject.layer = LayerMask.NameToLayer("User");
            this.InitAvatar(userEntity.GetInstance().InstanceObject, LayerMask.NameToLayer("User"));

            this.CreateUserAvatarPreview(this.mAvatarSprite);

            this.AdjustStatueAvatarCameraParam();

            // A wing that has not loaded yet is hidden later through the HideWing(ObjectType)
            // callback, which unregisters itself after one use.
            WingEntity wing = userEntity.GetWing();
            if (null != wing)
            {
                if (null != wing.AttachObj)
                {
                    wing.HideWing();
                }
                else
                {
                    wing.RegisterLoadCompleteHanle(this.HideWing);
                }
            }

            return;
        }

        /// <summary>
        /// Wing load callback for statues. It ignores other object types and the case where the
        /// statue has already been cleared.
        /// </summary>
        private void HideWing(WingEntity.ObjectType type)
        {
            if (WingEntity.ObjectType.Wing != type || null == this.mStatueEntity)
            {
                return;
            }

            WingEntity wing = this.mStatueEntity.GetWing();
            if (null == wing)
            {
                return;
            }

            wing.UnRegisterLoadCompleteHanle(this.HideWing);
            wing.HideWing();

            return;
        }

        /// <summary>
        /// Places the avatar camera using the statue configuration looked up by the entity's role.
        /// Position, Euler rotation and orthographic size all come from that configuration. If the
        /// camera, the statue or the configuration is missing, the camera keeps its values from
        /// Avatar.Init.
        /// </summary>
        private void AdjustStatueAvatarCameraParam()
        {
            if (null == this.mUserAvatar || null == this.mUserAvatar.AvatarCamera || null == this.mStatueEntity)
            {
                return;
            }

            CStatueSettingManager.CStatueAvatarCameraCfg cfg =
            CStatueSettingManager.GetInstance().GetStatueAvatarCfg((int)this.mStatueEntity.mPlayerRole);

            if (null == cfg)
            {
                return;
            }

            this.mUserAvatar.AvatarCamera.transform.position = cfg.GetPos();

            Quaternion rot = Quaternion.identity;
            rot.eulerAngles = cfg.GetRot();
            this.mUserAvatar.AvatarCamera.transform.rotation = rot;
            this.mUserAvatar.AvatarCamera.orthographicSize  = cfg.size;

            return;
        }

        /// <summary>
        /// Creates the statue's character instance when its spawn is READY but no instance object
        /// exists yet.
        /// </summary>
        private void UpdateStatueStatus()
        {
            if (null == this.mStatueEntity)
            {
                return;
            }

            if (null == this.mStatueEntity.GetInstance() || null == this.mStatueEntity.GetInstance().InstanceObject)
            {
                if (this.mStatueEntity.EntitySpawn.Status == SpawnData.SpawnStatus.READY)
                {
                    this.mStatueEntity.EntitySpawn.UnRegisterLoadCompleteEvent(OnPlayerSpawnComplete);

                    this.mStatueEntity.OnCharacterCreated();
                }
            }

            return;
        }

        /// <summary>
        /// 查询玩家渲染管理层
        /// 玩家属性见EResourceType.SystemLogin分类(XXX.csv --- XXX ==　玩家.csv)
        /// </summary>
        public void CreateAvatar(UISlicedSprite avatarSprite)
        {
            // Previews the currently selected character with the user entity's visual properties.
            // Unlike the other Create* methods it does not call ClearAllEntity, so an existing
            // player entity is reused and rebuilt.
            if (null == avatarSprite)
            {
                return;
            }

            this.mCreateAvatar = true;
            this.mAvatarSprite = avatarSprite;

            CharSummary charSummary = GameClient.GetInstance().GetSelectChar();
            this.CreateNewPlayerEntity(charSummary);

            return;
        }

        /// <summary>
        /// Builds the player entity from the character sheet, then registers for load completion
        /// before copying the user's three visual-property values. The method stops quietly if the
        /// sheet, the user entity, its properties or a PlayerSpawn is missing.
        /// </summary>
        private void CreateNewPlayerEntity(CharSummary characteSummary)
        {
            if (null == characteSummary)
            {
                return;
            }

            CharacterSheet characterSheet = SheetManager.GetInstance().GetSheetByID(characteSummary.SheetID) as CharacterSheet;
            if (null != characterSheet)
            {
                if (null == this.mPlayerEntity)
                {
                    this.mPlayerEntity = new PlayerEntity();
                }

                // A previous preview object is reactivated while the new model loads.
                if (null != this.mGameObj)
                {
                    ObjectCommon.SetObjActive(this.mGameObj, true);
                }

                this.mPlayerEntity.LoadLight = false;
                this.mPlayerEntity.BuildEntity(254, characterSheet);
                this.mPlayerEntity.SetMode(MBEHAV.EMode.NORMAL);

                UserEntity userEntity = EntityManager.GetInstance().GetUserEntity();
                if (null == userEntity)
                {
                    return;
                }

                VisualPropertyInfo info = userEntity.GetVpInfo();
                if (null == info)
                {
                    return;
                }

                PlayerSpawn spawn = this.mPlayerEntity.EntitySpawn as PlayerSpawn;
                if (null == spawn)
                {
                    return;
                }

                spawn.RegisterLoadCompleteEvent(OnPlayerSpawnComplete);

                this.mPlayerEntity.UpdateVisualPropertyVpa(0u, (long)info.CurVPA.VProperty64, 0);
                this.mPlayerEntity.UpdateVisualPropertyVpb(0u, (long)info.CurVPB.VProperty64, 0);
                this.mPlayerEntity.UpdateVisualPropertyVpc(0u, (long)info.CurVPC.VProperty64, 0);
            }

            return;
        }

        /// <summary>
        /// Finishes the player preview: the instance is created if needed, faced forward, set to
        /// the User layer, installed and bound to the sprite. The Default and Effect layers are
        /// added to the camera, and SuperTradeManager is then asked to refresh its hair, body and
        /// wing info.
        /// </summary>
        private void OnPlayerSpawnComplete(int result)
        {
            this.UpdateUserStatus();

            if (null == this.mPlayerEntity)
            {
                return;
            }

            this.mPlayerEntity.GetInstance().LocalRotate = Quaternion.identity;

            CharacterEntity userEntity = this.mPlayerEntity;
            if (null == userEntity || null == userEntity.GetInstance() || null == userEntity.GetInstance().InstanceObject)
            {
                return;
            }
            userEntity.GetInstance().InstanceObject.layer = LayerMask.NameToLayer("User");

            this.InitAvatar(userEntity.GetInstance().InstanceObject, LayerMask.NameToLayer("User"));

            this.CreateUserAvatarPreview(this.mAvatarSprite);

            if (null != this.mUserAvatar)
            {
                // Adding these layers lets the preview camera draw objects on Default and Effect
                // in addition to the User layer.
                this.mUserAvatar.AddCameraLayer(LayerMask.NameToLayer("Default"));
                this.mUserAvatar.AddCameraLayer(LayerMask.NameToLayer("Effect"));
            }
            SuperTradeManager.GetInstance().RefreshHairInfo();
            SuperTradeManager.GetInstance().RefreshBodyInfo();
            SuperTradeManager.GetInstance().RefreshWingInfo();

            return;
        }

        /// <summary>
        /// Creates the player's character instance when the spawn reports READY but no instance
        /// object exists, and unregisters the completion handler first.
        /// </summary>
        private void UpdateUserStatus()
        {
            if (null == this.mPlayerEntity)
            {
                return;
            }

            if (null == this.mPlayerEntity.GetInstance() || null == this.mPlayerEntity.GetInstance().InstanceObject)
            {
                if (this.mPlayerEntity.EntitySpawn.Status == SpawnData.SpawnStatus.READY)
                {
                    this.mPlayerEntity.EntitySpawn.UnRegisterLoadCompleteEvent(OnPlayerSpawnComplete);

                    this.mPlayerEntity.OnCharacterCreated();
                }
            }

            return;
        }

        /// <summary>
        /// 查询NPC渲染管理层
        /// NPC属性见EResourceType.SystemLogin分类(XXX.csv --- XXX ==　NPC.csv)
        /// </summary>
        public void CreateNpcAvatarbyName(UISlicedSprite avatarSprite, string sheetName,
                    CameraRender.ERenderTargetType renderTargetType = CameraRender.ERenderTargetType.EFullRenderTarget,
                    bool isPlayAssignAnim = true,
                    ESlotType eSlotType = ESlotType.NpcAvatar)
        {
            // Resolves the sheet by name and builds an NPC preview with the given slot type.
            // Asking again with the same sheet name for the same sprite while an NPC is shown does
            // nothing.
            if (null == avatarSprite)
            {
                return;
            }

            if (EntityType.NPC == this.m_CurEntityType && null != this.m_NpcEntity
            && null != this.m_NpcEntity.getSheetID() && this.m_NpcEntity.getSheetID().Name.Equals(sheetName)
            && this.mAvatarSprite == avatarSprite)
            {
                return;
            }

            this.ClearAllEntity();

            this.mCreateAvatar = true;
            this.mAvatarSprite = avatarSprite;
            this.m_RenderTargetType = renderTargetType;
            this.m_IsPlayAssignAnim = isPlayAssignAnim;

            this.CheckIsUpdateAnim();

            // Name lookup here, while the reuse check above compares names and CreateNpcAvatar
            // compares IDs.
            uint sheetId =  SheetManager.GetInstance().GetSheetIDByName(sheetName);

            this.CreateNewNpcEntity(sheetId,  eSlotType);
        }

        /// <summary>
        /// 查询NPC渲染管理层
        /// NPC属性见EResourceType.SystemLogin分类(XXX.csv --- XXX ==　NPC.csv)
        /// </summary>
        public void CreateNpcAvatar(UISlicedSprite avatarSprite, uint sheetId,
                    CameraRender.ERenderTargetType renderTargetType = CameraRender.ERenderTargetType.EFullRenderTarget,
                    bool isPlayAssignAnim = true)
        {
            // Same as CreateNpcAvatarbyName but keyed by sheet ID, always using the default
            // NpcAvatar slot type.
            if (null == avatarSprite)
            {
                return;
            }

            if (EntityType.NPC == this.m_CurEntityType && null != this.m_NpcEntity
            && null != this.m_NpcEntity.getSheetID() && this.m_NpcEntity.getSheetID().ID == sheetId
            && this.mAvatarSprite == avatarSprite)
            {
                return;
            }

            this.ClearAllEntity();

            this.mCreateAvatar = true;
            this.mAvatarSprite = avatarSprite;
            this.m_RenderTargetType = renderTargetType;
            this.m_IsPlayAssignAnim = isPlayAssignAnim;

            this.CheckIsUpdateAnim();

            this.CreateNewNpcEntity(sheetId);

            return;
        }

        /// <summary>
        /// Builds the NPC entity for the sheet. An unknown sheet ID leaves nothing built, while
        /// m_CurEntityType keeps the Invalid value set by ClearFlag.
        /// </summary>
        private void CreateNewNpcEntity(uint sheetId, ESlotType eSlotType = ESlotType.NpcAvatar)
        {

            NpcSheet npcSheet = SheetManager.GetInstance().GetSheetByID(sheetId) as NpcSheet;
            if (null == npcSheet)
            {
                return;
            }

            if (null == this.m_NpcEntity)
            {
                this.m_NpcEntity = new NPCEntity();
            }
            else
            {
                if (this.m_NpcEntity.getSheetID().ID == sheetId)
                {
                    return;
                }

                this.m_NpcEntity.OnRemoveOldEntity();
            }

            this.m_NpcEntity.SetSlotType(eSlotType);
            this.m_NpcEntity.BuildEntity(255, npcSheet);
            this.m_NpcEntity.SetMode(MBEHAV.EMode.NORMAL);
            this.m_CurEntityType = EntityType.NPC;

            return;
        }

        /// <summary>
        /// Completes an NPC preview. The instance is created and activated, reset to identity
        /// rotation and unit scale, detached and installed as an entity-owned object, which also
        /// starts its animation cycle. The load callback fires once afterwards.
        /// </summary>
        public void OnNpcSpawnComplete()
        {
            if (null == this.m_NpcEntity)
            {
                return;
            }

            this.m_NpcEntity.OnCharacterCreated();
            if (null == this.m_NpcEntity.GetInstance())
            {
                return;
            }

            GameObject obj = this.m_NpcEntity.GetInstance().InstanceObject;
            if (null == obj)
            {
                return;
            }

            obj.layer = LayerMask.NameToLayer("User");

            obj.SetActive(true);
            obj.transform.localRotation = Quaternion.identity;
            obj.transform.localScale = Vector3.one;
            // Detaching means the NPC transform no longer follows any parent, so InitAvatar's
            // world position holds.
            obj.transform.parent = null;

            this.InitAvatar(this.m_NpcEntity, LayerMask.NameToLayer("User"), CharacterLight.CharacterType.NPC, false);
            this.CreateUserAvatarPreview(this.mAvatarSprite);
            this.m_CurEntityType = EntityType.NPC;
            if (OnNpcAvatarLoadComplete != null)
            {
                // Under the mini client the callback waits until the instance's isDefault is
                // false. It stays registered for a later call of this method until then.
                if (!MiniClientControl.GetInstance().bMiniClient || (m_NpcEntity.GetInstance() != null && !m_NpcEntity.GetInstance().isDefault))
                {
                    OnNpcAvatarLoadComplete();
                    OnNpcAvatarLoadComplete = null;
                }
            }
            return;
        }

        /// <summary>
        /// Removes only the NPC entity, then resets the flags.
        /// </summary>
        public void ClearNpc()
        {
            if (null != this.m_NpcEntity)
            {
                this.m_NpcEntity.OnRemoveOldEntity();

                this.m_NpcEntity = null;
            }

            this.ClearFlag();

            return;
        }

        /// <summary>
        /// Resets and drops only the item entity, then resets the flags.
        /// </summary>
        public void ClearItem()
        {
            if (null != this.mStaticWeapon)
            {
                this.mStaticWeapon.Reset();
                this.mStaticWeapon = null;
            }

            this.ClearFlag();

            return;
        }

        /// <summary>
        /// 查询道具渲染管理层
        /// </summary>
        public void CreateItemAvatar(UISlicedSprite avatarSprite, uint sheetId, Transform parent, CameraRender.ERenderTargetType renderTargetType = CameraRender.ERenderTargetType.EFullRenderTarget)
        {
            // Previews an item from its sheet, parented under the given transform. There is no
            // reuse check, so every call clears the previous preview and reloads the item.
            if (null == avatarSprite)
            {
                return;
            }

            this.ClearAllEntity();

            this.mCreateAvatar = true;
            this.mAvatarSprite = avatarSprite;
            this.m_RenderTargetType = renderTargetType;

            this.CreateNewItemEntity(sheetId, parent);

            return;
        }

        /// <summary>
        /// Equips the item on a fresh or reset ExStaticWeapon bound to the user entity.
        /// OnItemSpawnComplete is registered before EquipInstance, so the handler is in place when
        /// loading starts.
        /// </summary>
        private void CreateNewItemEntity(uint sheetId, Transform parent)
        {
            ItemSheet itemSheet = SheetManager.GetInstance().GetSheetByID(sheetId) as ItemSheet;
            if (null == itemSheet)
            {
                return;
            }

            if (null == this.mStaticWeapon)
            {
                this.mStaticWeapon = new ExStaticWeapon();
            }
            else
            {
                if (this.mStaticWeapon.SheetID == sheetId)
                {
                    return;
                }

                this.mStaticWeapon.Reset();
            }

            this.mStaticWeapon.SetAttachedEntity(EntityManager.GetInstance().GetUserEntity());
            this.mStaticWeapon.RegisterLoadCompleteHanle(this.OnItemSpawnComplete);
            this.mStaticWeapon.EquipInstance(itemSheet, parent, true);

            return;
        }

        /// <summary>
        /// Runs once per load, because it unregisters itself. If no object was produced, the weapon
        /// is reset and dropped. Otherwise the item is placed at the origin, turned -90 degrees
        /// about X, installed as a non-clone with Monster lighting and bound to the sprite.
        /// </summary>
        public void OnItemSpawnComplete(WingEntity.ObjectType type)
        {
            if (null == this.mStaticWeapon)
            {
                return;
            }
            this.mStaticWeapon.UnRegisterLoadCompleteHanle(this.OnItemSpawnComplete);

            if (null == this.mStaticWeapon.Object)
            {
                this.mStaticWeapon.Reset();
                this.mStaticWeapon = null;

                return;
            }

            Transform trans = this.mStaticWeapon.Object.transform;

            trans.position = Vector3.zero;
            // This turn is what makes RotateAvatarObj spin items about local forward.
            trans.rotation = Quaternion.Euler(new Vector3(-90.0f, 0.0f, 0.0f));

            this.InitAvatar(this.mStaticWeapon.Object, LayerMask.NameToLayer("User"), CharacterLight.CharacterType.Monster);
            this.CreateUserAvatarPreview(this.mAvatarSprite);

            if (null != this.mUserAvatar)
            {
                this.mUserAvatar.AddCameraLayer(LayerMask.NameToLayer("Default"));
                this.mUserAvatar.AddCameraLayer(LayerMask.NameToLayer("Effect"));
            }

            this.m_CurEntityType = EntityType.Item;

            return;
        }

        /// <summary>
        /// 查询宠物渲染管理层
        /// 宠物属性见EResourceType.SystemLogin分类(XXX.csv --- XXX ==　宠物.csv)
        /// </summary>
        public void CreatePetAvatar(UISlicedSprite avatarSprite, uint sheetId)
        {
            // Previews a pet by sheet ID. Asking again for the same pet on the same sprite does
            // nothing.
            if (null == avatarSprite)
            {
                return;
            }

            if (EntityType.Pet == this.m_CurEntityType && null != this.mPetEntity
            && null != this.mPetEntity.getSheetID() && this.mPetEntity.getSheetID().ID == sheetId
            && this.mAvatarSprite == avatarSprite)
            {
                return;
            }

            this.ClearAllEntity();

            this.mCreateAvatar = true;
            this.mAvatarSprite = avatarSprite;

            this.CreateNewPetEntity(sheetId);

            return;
        }

        /// <summary>
        /// Builds the pet entity with the PetAvatar slot type. An unknown sheet ID leaves nothing
        /// built.
        /// </summary>
        private void CreateNewPetEntity(uint sheetId)
        {
            PetSheet petSheet = SheetManager.GetInstance().GetSheetByID(sheetId) as PetSheet;
            if (null == petSheet)
            {
                return;
            }

            if (null == this.mPetEntity)
            {
                this.mPetEntity = new PetEntity();
            }
            else
            {
                if (this.mPetEntity.getSheetID().ID == sheetId)
                {
                    return;
                }

                this.mPetEntity.OnRemoveOldEntity();
            }
            this.mPetEntity.SetSlotType(ESlotType.PetAvatar);
            this.mPetEntity.BuildEntity(255, petSheet);
            this.mPetEntity.SetMode(MBEHAV.EMode.NORMAL);

            return;
        }

        /// <summary>
        /// Completes a pet preview: the instance is created, activated, reset to identity rotation
        /// and unit scale, and installed as an entity-owned object with Monster lighting, which
        /// also starts its animation cycle.
        /// </summary>
        public void OnPetSpawnComplete()
        {
            if (null == this.mPetEntity)
            {
                return;
            }

            this.mPetEntity.OnCharacterCreated();
            if (null == this.mPetEntity.GetInstance())
            {
                return;
            }

            GameObject obj = this.mPetEntity.GetInstance().InstanceObject;
            if (null == obj)
            {
                return;
            }

            obj.layer = LayerMask.NameToLayer("User");

            obj.SetActive(true);
            obj.transform.localRotation = Quaternion.identity;
            obj.transform.localScale = Vector3.one;

            this.InitAvatar(this.mPetEntity, LayerMask.NameToLayer("User"), CharacterLight.CharacterType.Monster, false);
            this.CreateUserAvatarPreview(this.mAvatarSprite);

            this.m_CurEntityType = EntityType.Pet;

            return;
        }

        public void ClearPet()
        {
            if (null != this.mPetEntity)
            {
                this.mPetEntity.OnRemoveOldEntity();

                this.mPetEntity = null;
            }

            this.ClearFlag();

            return;
        }

        /// <summary>
        /// 查询坐骑渲染管理层
        /// 坐骑属性见EResourceType.SystemLogin分类(XXX.csv --- XXX ==　坐骑.csv)
        /// </summary>
        public void CreateMountAvatar(UISlicedSprite avatarSprite, MountSheet entitySheet, int fashionSlotId)
        {
            // Previews a mount in a given fashion slot. A rebuild is skipped only when the type,
            // sheet name, sprite and fashion slot all match the current preview.
            if (null == avatarSprite)
            {
                return;
            }

            if (EntityType.Mount == this.m_CurEntityType && null != this.m_MountEntity
            && null != entitySheet && null != entitySheet.sheetID
            && this.m_MountEntity.GetEntitySheetName() == entitySheet.sheetID.Name
            && this.mAvatarSprite == avatarSprite && this.m_MountFashionId == fashionSlotId)
            {
                return;
            }

            this.ClearAllEntity();

            this.mCreateAvatar = true;
            this.mAvatarSprite = avatarSprite;

            // Unlike NPC and pet, the type is recorded before loading, so a repeated request
            // during loading also counts as a match.
            this.m_CurEntityType = EntityType.Mount;

            this.CreateNewMountEntity(entitySheet, fashionSlotId);

            return;
        }

        private void CreateNewMountEntity(EntitySheet entitySheet, int fashionSlotId)
        {
            if (null == entitySheet)
            {
                return;
            }

            if (null == this.m_MountEntity)
            {
                this.m_MountEntity = new MountEntity();
            }

            // The signed slot is stored as uint, so the comparison in CreateMountAvatar converts
            // it the same way.
            this.m_MountFashionId = (uint)fashionSlotId;
            this.m_MountEntity.SetShowType((uint)fashionSlotId);
            this.m_MountEntity.m_EntityType = ESlotType.MountAvatar;
            this.m_MountEntity.BuildEntity(254, entitySheet);
            this.m_MountEntity.SetMode(MBEHAV.EMode.NORMAL);
        }

        /// <summary>
        /// Completes a mount preview. It returns early when an instance object already exists, so
        /// repeated calls do not install it twice. It finds the fashion-specific bone, saving its
        /// rotation for restoration, then installs the object, starts the static effects and binds
        /// the sprite.
        /// </summary>
        public void OnMountSpawnComplete()
        {
            if (null == this.m_MountEntity || (null != this.m_MountEntity.GetInstance() && null != this.m_MountEntity.GetInstance().InstanceObject))
            {
                return;
            }

            this.m_MountEntity.OnCharacterCreated();
            if (null == this.m_MountEntity.GetInstance() || null == this.m_MountEntity.GetInstance().InstanceObject)
            {
                return;
            }

            GameObject obj = this.m_MountEntity.GetInstance().InstanceObject;

            obj.layer = LayerMask.NameToLayer("User");

            obj.SetActive(true);
            obj.transform.localRotation = Quaternion.identity;
            obj.transform.localScale = Vector3.one;

            // When this bone is found, drag rotation turns the bone instead of the whole mount
            // object.
            this.mMountBoneObj = ObjectCommon.GetChild(obj, this.m_MountEntity.GetBoneName(this.m_MountFashionId), false);
            if (null != this.mMountBoneObj)
            {
                this.mMountRotate = this.mMountBoneObj.transform.localRotation.eulerAngles;
            }

            this.InitAvatar(obj, LayerMask.NameToLayer("User"), CharacterLight.CharacterType.Monster);

            this.m_MountEntity.InitStaticFx();
            this.CreateUserAvatarPreview(this.mAvatarSprite);

            if (null != this.mUserAvatar)
            {
                this.mUserAvatar.AddCameraLayer(LayerMask.NameToLayer("Default"));
                this.mUserAvatar.AddCameraLayer(LayerMask.NameToLayer("Effect"));
            }

            this.m_CurEntityType = EntityType.Mount;

            return;
        }

        /// <summary>
        /// Restores and drops the mount bone, removes the mount entity, then resets the flags.
        /// </summary>
        public void ClearMount()
        {
            if (null != this.mMountBoneObj)
            {
                this.mMountBoneObj.transform.localEulerAngles = this.mMountRotate;
                this.mMountBoneObj = null;
            }

            if (null != this.m_MountEntity)
            {
                this.m_MountEntity.OnRemoveOldEntity();

                this.m_MountEntity = null;
            }

            this.ClearFlag();

            return;
        }

        /// <summary>
        /// 查询神兔渲染管理层
        /// 神兔属性见EResourceType.SystemLogin分类(XXX.csv --- XXX ==　神兔.csv)
        /// </summary>
        public void CreateMagicPetAvatar(UISlicedSprite avatarSprite, MagicPetSheet entitySheet)
        {
            // Previews a magic pet from its sheet. A rebuild is skipped only when the type, sheet
            // name and sprite match the current preview.
            if (null == avatarSprite)
            {
                return;
            }

            if (EntityType.MagicPet == this.m_CurEntityType && null != this.m_MagicPetEntity
            && null != entitySheet && null != entitySheet.sheetID
            && this.m_MagicPetEntity.GetEntitySheetName() == entitySheet.sheetID.Name
            && this.mAvatarSprite == avatarSprite)
            {
                return;
            }

            this.ClearAllEntity();

            this.mCreateAvatar = true;
            this.mAvatarSprite = avatarSprite;
            this.m_CurEntityType = EntityType.MagicPet;

            this.CreateNewMagicPetEntity(entitySheet);

            return;
        }

        /// <summary>
        /// Builds the magic pet entity with the MagicAvatar slot type. A null sheet leaves nothing
        /// built.
        /// </summary>
        private void CreateNewMagicPetEntity(EntitySheet entitySheet)
        {
            if (null == entitySheet)
            {
                return;
            }

            if (null == this.m_MagicPetEntity)
            {
                this.m_MagicPetEntity = new MagicPetEntity();
            }

            this.m_MagicPetEntity.m_EntityType = ESlotType.MagicAvatar;
            this.m_MagicPetEntity.BuildEntity(254, entitySheet);
            this.m_MagicPetEntity.SetMode(MBEHAV.EMode.NORMAL);

            return;
        }

        /// <summary>
        /// Completes a magic pet preview. Like the mount handler, it returns early once an instance
        /// object exists, then installs the object with Monster lighting, binds the sprite and adds
        /// the Default and Effect camera layers.
        /// </summary>
        public void OnMagicPetSpawnComplete()
        {
            if (null == this.m_MagicPetEntity || (null != this.m_MagicPetEntity.GetInstance() && null != this.m_MagicPetEntity.GetInstance().InstanceObject))
            {
                return;
            }

            this.m_MagicPetEntity.OnCharacterCreated();
            if (null == this.m_MagicPetEntity.GetInstance() || null == this.m_MagicPetEntity.GetInstance().InstanceObject)
            {
                return;
            }

            GameObject obj = this.m_MagicPetEntity.GetInstance().InstanceObject;

            obj.layer = LayerMask.NameToLayer("User");

            obj.SetActive(true);
            obj.transform.localRotation = Quaternion.identity;
            obj.transform.localScale = Vector3.one;

            this.InitAvatar(obj, LayerMask.NameToLayer("User"), CharacterLight.CharacterType.Monster);

            this.CreateUserAvatarPreview(this.mAvatarSprite);

            if (null != this.mUserAvatar)
            {
                this.mUserAvatar.AddCameraLayer(LayerMask.NameToLayer("Default"));
                this.mUserAvatar.AddCameraLayer(LayerMask.NameToLayer("Effect"));
            }

            this.m_CurEntityType = EntityType.MagicPet;

            return;
        }

        /// <summary>
        /// Removes only the magic pet entity, then resets the flags.
        /// </summary>
        public void ClearMagicPet()
        {
            if (null != this.m_MagicPetEntity)
            {
                this.m_MagicPetEntity.OnRemoveOldEntity();

                this.m_MagicPetEntity = null;
            }

            this.ClearFlag();

            return;
        }

        //---------------------------------------------------
        //动画管理相关

        private bool InitObjectAnimation(CharacterEntity entity)
        {
            // Chooses and starts the first animation. Stand is used when assigned animations are
            // off; otherwise the configured CommonStateId, or the previous wanted state if no
            // avatar setting exists. If that state's clip is missing, it falls back to Stand and
            // disables further switching. It returns false when no clip can be played.
            if (null == this.mGameObj || null == this.mGameObj.animation)
            {
                return false;
            }

            CharacterEntity characterEntity = entity as CharacterEntity;
            if (null == characterEntity)
            {
                return false;
            }

            this.m_CurAnimationSheet = characterEntity.GetAnimationSheet();
            if (null == this.m_CurAnimationSheet)
            {
                return false;
            }

            if (!this.m_IsPlayAssignAnim)
            {
                this.m_WantAnimStateStateId = TAnimStateStateId.Stand;
            }
            else if (null != xyjClient.mAvatarSetting)
            {
                this.m_WantAnimStateStateId = (TAnimStateStateId)xyjClient.mAvatarSetting.CommonStateId;
            }

            // After this fallback both flags are false, so OnUpdate never attempts the missing
            // state again for this preview.
            if (!this.SetObjectAnimation(this.m_WantAnimStateStateId))
            {
                this.m_WantAnimStateStateId = TAnimStateStateId.Stand;
                this.m_IsPlayAssignAnim = false;
                this.m_IsUpdateAnim = false;
                return this.SetObjectAnimation(TAnimStateStateId.Stand);
            }

            return true;
        }

        /// <summary>
        /// Looks up the clip for a state in NORMAL mode, sets its speed from the sheet and makes it
        /// loop, then plays it and remembers it. It returns false if the sheet, the object, its
        /// animation component, the name entry or the named clip is missing.
        /// </summary>
        private bool SetObjectAnimation(TAnimStateStateId stateId)
        {
            if (null == this.m_CurAnimationSheet || null == this.mGameObj || null == this.mGameObj.animation)
            {
                return false;
            }
            CAnimationNameSheet animationNameSheet = this.m_CurAnimationSheet.GetAnimation(MBEHAV.EMode.NORMAL, stateId);
            if (null == animationNameSheet)
            {
                return false;
            }
            this.m_CurAnimationState = this.mGameObj.animation[animationNameSheet.AnimaitonName];
            if (null == this.m_CurAnimationState)
            {
                return false;
            }

            this.m_CurAnimationState.speed = animationNameSheet.AnimationSpeed;
            this.m_CurAnimationState.wrapMode = UnityEngine.WrapMode.Loop;
            this.m_CurAnimStateStateId = stateId;
            this.m_CurPlayAnimName = animationNameSheet.AnimaitonName;

            this.mGameObj.animation.Play(this.m_CurPlayAnimName);
            if (m_CurAnimStateStateId == TAnimStateStateId.Stand)
            {
                // Example: a 1.5 s Stand clip with AvatarAnimLoopCount 4 gives 6.0 s before
                // OnUpdate switches. Other states keep the previous value, because OnUpdate times
                // them by clip length.
                this.m_AnimPlayTime = this.m_CurAnimationState.length* xyjClient.Setting.AvatarAnimLoopCount;
            }
            return true;
        }

        /// <summary>
        /// Replaces any earlier callback. OnNpcSpawnComplete invokes it once, and ClearFlag
        /// discards it.
        /// </summary>
        public void SetNpcAvatarLoadComplete(VoidDelegate callback)
        {
            this.OnNpcAvatarLoadComplete = callback;
            return;
        }

        /// <summary>
        /// The delta becomes the x component that OnUpdate feeds to RotateAvatarObj on every call
        /// while auto is true.
        /// </summary>
        public void SetAutoRotate(bool auto, float delta)
        {
            this.m_AutoRotate = auto;
            this.m_AutoRotateDelta = new Vector2(delta, 0.0f);
        }
    }
}
