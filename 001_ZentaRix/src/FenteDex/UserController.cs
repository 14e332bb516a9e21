/*
 * Turns the player's screen input into actions for the local user entity. OnInit binds the
 * joystick callbacks. PickDown raycasts a touch and either hands the nearest character to
 * ProcessTarget or, once the OnUpdate cooldown is full, walks the user to the tapped ground point.
 * ProcessTarget acts by entity kind: it talks, checks benches, harvests, opens menus, resolves
 * mount riders or picks up items, and may hold one collectable that LongTapMove drags by its pull
 * bone until a collect request is sent. Static members cache layer indices, shaders and textures,
 * and helper searches find the nearest talkable NPC or attackable monster.
 */
using System;
using System.Collections.Generic;
using T3Network;
// 网络消息相关
using UnityEngine;


namespace FenteDex
{
    /// <summary>
    /// 用户操控管理类，内部包括移动、点击、摇杆等操控方式
    /// </summary>
    public class UserController : Singleton<UserController>
    {
        /// <summary>
        /// Cooldown in seconds between ground-tap moves; OnUpdate clamps mTouchMoveTime to exactly
        /// this value and PickDown only moves when the two are equal.
        /// </summary>
        private const float TOUCH_MOVE_RATE = 0.3f;

        public delegate void OnTouchEvent();
        /// <summary>
        /// Optional global callback fired by every PickDown that passes the UI, guide and camera
        /// checks, before the raycast runs.
        /// </summary>
        public static OnTouchEvent mTouchEvent = null;

        /// <summary>
        /// Local user entity set by OnInit; most input paths return early while it is null.
        /// </summary>
        public UserEntity mUser;

        /// <summary>
        /// Collectable held by ProcessTarget when none is held yet; LongTapMove drags it, and
        /// LongTapMove or LongTapEnd clear it.
        /// </summary>
        NPCEntity mSelectEntity;
        /// <summary>
        /// Drag state for the long tap: the H_PullBone transform being moved, its screen position
        /// with camera depth captured at drag start (Vector3.zero means not started), and its local
        /// position before the drag so it can be restored.
        /// </summary>
        Transform mMoveBoneTran;
        Vector3 mScreenSpace;
        Vector3 mSrcVector;

        bool mIsTouchMove = false;
        /// <summary>
        /// Seconds counted since the last ground move, rising up to TOUCH_MOVE_RATE.
        /// </summary>
        float mTouchMoveTime = 0f;

        /// <summary>
        /// Layer indices cached lazily by the properties below; -1 means not looked up yet.
        /// </summary>
        private static int mTerrainLayer = -1;
        private static int mPointToObjectLayer = -1;
        private static int mGrassObjectLayer = -1;
        private static int mAirWallLayer = -1;
        private static int mVegetationLayer = -1;
        private static int mObjectLayer = -1;
        private static int mWatersLayer = -1;
        private static int mMousterLayer = -1;
        private static int mUserLayer = -1;
        private static int mPlayerLayer = -1;
        private static int mOutLineLayer = -1;
        private static int mNpcLayer = -1;
        private static int mDefaultLayer = -1;
        // 飞行物体
        private static int mFlyObjectLayer = -1;
        public static bool DirKeyDown = true;
        /// <summary>
        /// While true, MoveDirectionImpl drops joystick direction input.
        /// </summary>
        public static bool ScenceChanging = false;

        #region shader
        /// <summary>
        /// Shaders and textures are loaded once, when the class's static fields are initialized;
        /// Shader.Find and Resources.Load give null for a missing asset, which is why
        /// SetAllShaderLOD tests each shader.
        /// </summary>
        public static Shader NpcShader = Shader.Find("Custom/Mobile/Mobile_VertexLit(NPC)");
        public static Shader CharacterShader = Shader.Find("Custom/Mobile/Mobile_VertexLit(Monster)");
        public static Shader OtherPlayerShader = Shader.Find("Custom/Mobile/Mobile_VertexLit(SPC)");
        public static Shader UserShader = Shader.Find("Custom/Mobile/Mobile_VertexLit(User)");
        public static Shader ObjectShader = Shader.Find("Custom/Mobile/Mobile_VertexLit(Object)");
        /// <summary>
        /// WeaponShader, BurningShader and HightLightShader are not touched by SetAllShaderLOD, so
        /// quality changes leave their maximum LOD alone.
        /// </summary>
        public static Shader WeaponShader = Shader.Find("Custom/Weapon/CutOut");
        public static Shader StreamEffectShader = Shader.Find("Custom/Mobile/Mobile_Stream");

        public static Shader BurningShader = Shader.Find("Hide/Dissolve_Alpha");
        public static Shader HightLightShader = Shader.Find("Hide/HightLight");
        public static Texture XRayTex = Resources.Load("Textures/ghostContour") as Texture;
        public static Texture LightTex = Resources.Load("Textures/toon") as Texture;
        public static Cubemap ReflectionCube = Resources.Load("Textures/ReflectionCube_01") as Cubemap;
        public static Texture2D LiuGuang = Resources.Load("Textures/trail013_1_r") as Texture2D;
		public static bool IsIgnoreUserFxLevel = false;

        #endregion

        #region Layer属性
        /// <summary>
        /// Default层属性
        /// </summary>
        public static int DefaultLayer
        {
            // Looks the layer up by name on first access and caches it. LayerMask.NameToLayer
            // returns -1 for an undefined name, so in that case the lookup repeats on every access
            // and callers get -1. Each layer property below follows this pattern.
            get
            {
                if (mDefaultLayer == -1)
                    mDefaultLayer = LayerMask.NameToLayer("Default");
                return mDefaultLayer;
            }
        }
        /// <summary>
        /// NPC层属性
        /// </summary>
        public static int NpcLayer
        {
            get
            {
                if (mNpcLayer == -1)
                    mNpcLayer = LayerMask.NameToLayer("NPC");
                return mNpcLayer;
            }
        }
        /// <summary>
        /// OutLine属性
        /// </summary>
        public static int OutLineLayer
        {
            get
            {
                if (mOutLineLayer == -1)
                    mOutLineLayer = LayerMask.NameToLayer("OutLine");
                return mOutLineLayer;
            }
        }
        /// <summary>
        /// 玩家层属性
        /// </summary>
        public static int PlayerLayer
        {
            get
            {
                // The player layer is looked up under the name SPC.
                if (mPlayerLayer == -1)
                    mPlayerLayer = LayerMask.NameToLayer("SPC");
                return mPlayerLayer;
            }
        }
        /// <summary>
        /// 主角层属性
        /// </summary>
        public static int UserLayer
        {
            get
            {
                if (mUserLayer == -1)
                    mUserLayer = LayerMask.NameToLayer("User");
                return mUserLayer;
            }
        }
        /// <summary>
        /// 怪物层属性
        /// </summary>
        public static int MonsterLayer
        {
            get
            {
                if (mMousterLayer == -1)
                    mMousterLayer = LayerMask.NameToLayer("Monster");
                return mMousterLayer;
            }
        }
        /// <summary>
        /// 水层
        /// </summary>
        public static int WatersLayer
        {
            get
            {
                if (mWatersLayer == -1)
                    mWatersLayer = LayerMask.NameToLayer("Waters");
                return mWatersLayer;
            }
        }
        /// <summary>
        /// 物品层
        /// </summary>
        public static int ObjectLayer
        {
            get
            {
                if (mObjectLayer == -1)
                    mObjectLayer = LayerMask.NameToLayer("Object");
                return mObjectLayer;
            }
        }
        /// <summary>
        /// 地上建筑物放置地上植物
        /// </summary>
        public static int VegetationLayer
        {
            get
            {
                if (mVegetationLayer == -1)
                    mVegetationLayer = LayerMask.NameToLayer("Vegetation");
                return mVegetationLayer;
            }
        }
        /// <summary>
        /// 空气墙层
        /// </summary>
        public static int AirWallLayer
        {
            get
            {
                if (mAirWallLayer == -1)
                    mAirWallLayer = LayerMask.NameToLayer("AirWall");
                return mAirWallLayer;
            }
        }
        /// <summary>
        /// 建筑层
        /// </summary>
        public static int PointToObjectLayer
        {
            get
            {
                if (mPointToObjectLayer == -1)
                    mPointToObjectLayer = LayerMask.NameToLayer("PointToObject");
                return mPointToObjectLayer;
            }
        }
        /// <summary>
        /// 地面层
        /// </summary>
        public static int TerrainLayer
        {
            get
            {
                if (mTerrainLayer == -1)
                    mTerrainLayer = LayerMask.NameToLayer("Terrain");
                return mTerrainLayer;
            }
        }
        /// <summary>
        /// 地表植被模型
        /// </summary>
        public static int GrassObjectLayer
        {
            get
            {
                if (mGrassObjectLayer == -1)
                    mGrassObjectLayer = LayerMask.NameToLayer("Grass_Object");
                return mGrassObjectLayer;
            }
        }
        /// <summary>
        /// 飞行物体层
        /// </summary>
        public static int FlyObjectLayer
        {
            get
            {
                if (mFlyObjectLayer == -1)
                    mFlyObjectLayer = LayerMask.NameToLayer("Fly_Object");
                return mFlyObjectLayer;
            }
        }
        #endregion


        #region 属性
        /// <summary>
        /// Read-only view of the collectable held for a long-tap drag; null when nothing is held.
        /// </summary>
        public NPCEntity SelectEntity
        {
            get { return mSelectEntity; }
        }
        #endregion

        /// <summary>
        /// 模型Shader的LOD等级
        /// </summary>
        public void SetAllShaderLOD(int lod)
        {
            // Applies one maximum LOD to the six vertex-lit and stream shaders and skips any that
            // failed to load; subshaders whose LOD is above the limit are then not used.
            if (NpcShader != null)
                NpcShader.maximumLOD = lod;
            if (CharacterShader != null)
                CharacterShader.maximumLOD = lod;
            if (OtherPlayerShader != null)
                OtherPlayerShader.maximumLOD = lod;
            if (UserShader != null)
                UserShader.maximumLOD = lod;
            if (ObjectShader != null)
                ObjectShader.maximumLOD = lod;
            if (StreamEffectShader != null)
                StreamEffectShader.maximumLOD = lod;
        }

        public void OnInit(UserEntity user)
        {
            // Chooses LOD 200 when the current quality profile enables highlights and 100
            // otherwise, before anything else is set up.
            if (HardWareQuality.GetCurSysQualityInfo().mPlayHeightlight)
            {
                //ShaderLOD200
                SetAllShaderLOD(200);
            }
            else
            {
                //ShaderLOD100
                SetAllShaderLOD(100);
            }

            // Sets the global _AmbientIntensity colour to white with zero alpha for every material
            // that reads it.
            Shader.SetGlobalColor("_AmbientIntensity", new Color(1.0f, 1.0f, 1.0f, 0.0f));

            // 设置用户属性
            this.mUser = user;
            // 设置开启触屏移动地面
            IsTouchMove = Singleton<SysSetPlayerPrefsManager>.GetInstance().GetSysConfigBool("T3SS.PLAYERTOUCHMOVE");

            // Assigning with = replaces any handler already on the joystick, so calling OnInit
            // again rebinds these callbacks instead of adding more. Touch-up reaches PickDown
            // through OnTouchUp, and the long-tap handlers drive the collectable drag.
            Singleton<CustomManager>.GetInstance().CustomJoystickInput.OnMoveDirectionEvent = MoveDirectionImpl;
            Singleton<CustomManager>.GetInstance().CustomJoystickInput.OnTouchUpEvent = OnTouchUp;

            Singleton<CustomManager>.GetInstance().CustomJoystickInput.OnLongTapMoveEvent = LongTapMove;
            Singleton<CustomManager>.GetInstance().CustomJoystickInput.OnLongTapStartEvent = LongTapStart;
            Singleton<CustomManager>.GetInstance().CustomJoystickInput.OnLongTapEndEvent = LongTapEnd;
        }

        #region Front UI model Setting

        /// <summary>
        /// 是否设置点击移动地面
        /// </summary>
        public bool IsTouchMove
        {
            // When false, OnUpdate stops advancing the cooldown and PickDown never moves the user
            // to a ground point.
            get { return mIsTouchMove; }
            set { mIsTouchMove = value; }
        }



        #endregion

        /// <summary>
        ///  叠加速度修正，最低为1
        /// </summary>
        /// <param name="entitySpeed"></param>
        private void OnSpeedModifer(float entitySpeed)
        {
            // Adds entitySpeed to the user's current modifier and floors the result at 1.0: 0.5 +
            // 0.2 = 0.7 is stored as 1.0, while 1.2 + 0.3 stores 1.5. Nothing happens without a
            // user.
            if (mUser != null)
            {
                float test = mUser.GetSpeedModifer() + entitySpeed;
                if (test > 1.0f)
                {
                    mUser.SetSpeedModifer(test);
                }
                else
                {
                    mUser.SetSpeedModifer(1.0f);
                }
            }
        }

        public void OnUpdate(float deltaTime)
        {
            // The cooldown only advances while touch-move is on; turning it on later resumes from
            // the stored value.
            if (IsTouchMove)
            {
                // 触屏移动冷却
                if (mTouchMoveTime < TOUCH_MOVE_RATE)
                    mTouchMoveTime += deltaTime;
                else
                {
                    // Snapped to exactly TOUCH_MOVE_RATE because PickDown compares with ==. With
                    // 0.1 s frames the sum goes 0, 0.1, 0.2 and then reaches 0.3 or more; the
                    // following update sets exactly 0.3, so at least about 0.3 s passes between
                    // ground moves.
                    mTouchMoveTime = TOUCH_MOVE_RATE;
                }
            }
        }

        #region Move Overrides

        public void OnPlayerBeginMove()
        {
            // Cancels whatever the user was doing before a manual move: the AI path and pending
            // move action, skill use, cross-map walking and auto actions, then the minimap,
            // collection and sitting states a move interrupts.
            AIController.GetInstance().RemovePath();
            AIController.GetInstance().StopMoveToDo();
            Singleton<BattleModule.SkillManager>.GetInstance().CancelUseSkill(0);
            AIController.GetInstance().BreakMapsWalk();
            AIController.GetInstance().StopAllAutoAction();

            // 主角移动的时候收取小地图中的外卡按钮
            Singleton<PlayerMenuManager>.GetInstance().OnPlayerMove();

            Singleton<QuestMgrEx>.GetInstance().InitiativeCancelCollection();

            // 主角移动 取消坐下的状态
            Singleton<BattlefieldManager>.GetInstance().SetCanclSitBence();
        }

        /// <summary>
        /// 移动到指定位置
        /// </summary>
        /// <param name="pos"></param>
        private void MoveToPosImpl(Vector3 pos)
        {
            // 做一个阻挡检测
            if (this.mUser == null) return;

            // A blocked target is replaced by what SimpleWorld.GetFinalPos returns for the
            // straight offset from the user's position to the tap, so the AI is not asked to walk
            // onto a blocked point.
            if (Singleton<SimpleWorld>.GetInstance().IsBlocked(pos))
            {
                Vector3 deltaPos = pos - this.mUser.GetPosition();
                pos = Singleton<SimpleWorld>.GetInstance().GetFinalPos(this.mUser.GetPosition(), deltaPos, deltaPos.sqrMagnitude, 1f);
            }

            // The cleanup runs before MoveToPosByAI, because OnPlayerBeginMove removes the AI path
            // and would otherwise cancel the move it is about to start.
            AIController.StopUserCurBehaviour();  //去掉向前走状态
            OnPlayerBeginMove();      //主角开始移动时的特殊处理

            Singleton<TeamAIController>.GetInstance().BreakTeamAI(true);
            AIController.GetInstance().MoveToPosByAI(pos);

            // Tells the user AI manager that the player moved the user directly.
            Singleton<UserAIManager>.GetInstance().TrigerEvent(EmUserTriggerEvent.UserMoveSelf);

        }

        public void MoveDirectionImpl(Vector3 dir)
        {
            // Joystick input is dropped during a flagged scene change, without a user, or while
            // the pointer is over UI. Otherwise team AI is broken and the user turns and moves
            // along dir. Unlike MoveToPosImpl, this path does not call OnPlayerBeginMove.
            if (ScenceChanging || this.mUser == null)
                return;

            if (GameUIManager.instance != null && GameUIManager.instance.isOverUI)
                return;
            Singleton<TeamAIController>.GetInstance().BreakTeamAI(true);
            Singleton<UserAIManager>.GetInstance().TrigerEvent(EmUserTriggerEvent.UserMoveSelf);

            mUser.FaceToDirMove(dir);
        }


        private void OnShowEnity()
        {
        }

        #endregion
        /// <summary>
        /// 处理目标（这里的面向也会触发）
        /// </summary>
        /// <param name="slotId"></param>
        /// <returns></returns>
        public bool ProcessTarget(byte slotId)
        {
            // Resolves a slot index through EntityManager; a null result makes the private
            // overload return false.
            EntityCL entity = EntityManager.Instance.GetEntity(slotId);
            return ProcessTarget(entity);
        }

        /// <summary>
        /// 处理目标（这里的面向也会触发）
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool ProcessTarget(GameObject obj)
        {
            // Maps a clicked GameObject back to its entity; an object that belongs to no entity
            // returns false without further checks.
            EntityCL entity = SceneObjManager.GetInstance().GetEntityByGameObject(obj);
            if (entity == null)
                return false;
            bool ret = ProcessTarget(entity);
            return ret;
        }

        /// <summary>
        /// 处理目标（这里的面向也会触发）
        /// </summary>
        /// <param name="entityCl"></param>
        /// <returns></returns>
        private bool ProcessTarget(EntityCL entityCl)
        {
            // Returns false on each early exit below, and true when it reaches the end or holds a
            // collectable. A dead or missing user, or a null target, stops it at once.
            if (mUser == null || mUser.EntityIsDead())
                return false;
            if (entityCl == null)
                return false;

            // 判断是否能操作自己，双修等时点击任何对象无响应
            if (!AIController.CanOperateSelf("HoldMe_Default_Error", false))
            {
                // While the user cannot act, a click still becomes a material pick for a Bamboo
                // member, but the result is false either way.
                if (Singleton<BambooManager>.GetInstance().IsBambooMember(EntityManager.GetInstance().GetUserEntity()))
                {
                    AIController.GetInstance().BambooMemberPickMaterial(entityCl as NPCEntity);
                }
                return false;
            }

            // Characters are handled first; mounts and items are checked only when IsCharacter is
            // false.
            if (entityCl.IsCharacter())
            {
                if (entityCl.IsStatue())
                {
                    // A failed cast returns false before the selection is changed.
                    StatueEntity si = (entityCl as StatueEntity);
                    if (si == null)
                    {
                        return false;
                    }

                    // 主角自动寻路
                    if (si.CanSelect())
                    {
                        AIController.GetInstance().MoveToTalk(GameClient.GetInstance().MapID, si.GetPosition(), si.GetNpcAlias(), 0u, -1);
                    }
                }
                else if (entityCl.IsBench())
                {
                    NPCEntity npcEntity = entityCl as NPCEntity;
                    if (npcEntity == null)
                        return false;

                    Vector3 vEntityPos = npcEntity.GetPosition();

                    // Turns the user toward the bench, then sends a check request carrying the
                    // bench's dataset id.
                    mUser.Dir(vEntityPos - this.mUser.GetPosition());

                    UInt32 benchId = npcEntity.GetDatasetId();
                    T3MsgHandle.MsgDungeon.SendOpBenchRequest(Common.PBOpBenchType.enOpBenchType_Check, (int)benchId);


                }
                // NPC，包括敌对NPC
                else if (entityCl.IsNPC() || entityCl.IsMonster())
                {
                    NPCEntity npcEntity = entityCl as NPCEntity;
                    if (npcEntity == null)
                        return false;
                    // Dead NPCs and monsters are ignored and leave the selection unchanged.
                    if (npcEntity.EntityIsDead())
                        return false;

                    // 可采集物
                    if (npcEntity.IsHarvestMaterial())
                    {                        
                        // Harvestable material is handled by scene type. Each successful attempt
                        // returns false, so nothing after it runs and Selection is not updated. A
                        // failed TryHarvestMaterial or TryCollectMaterialEntity falls through to
                        // the collection and NPC checks below.
                        if( Singleton<CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_Battlefield )
                        {
                            if (Singleton<BattlefieldManager>.GetInstance().TryHarvestMaterial(npcEntity))
                            {
                                Singleton<BattlefieldManager>.GetInstance().MatEntity = entityCl as NPCEntity;
                                return false;
                            }
                        }
                        // 普通采集
                        else
                        {
                            // Normal scenes need the user entity; when
                            // DoSomethingBeforePickMetarial returns true, the click stops here.
                            UserEntity userEntity = EntityManager.GetInstance().GetUserEntity();
                            if (userEntity == null)
                                return false;
                            // 采集前自动调整
                            bool isRengu = AIController.GetInstance().DoSomethingBeforePickMetarial();
                            if (isRengu)
                                return false;
                            // When collecting is allowed, a user riding a multi-rider mount is
                            // refused; otherwise the user AI switches to Collection mode for this
                            // NPC.
                            if (Singleton<BattlefieldManager>.GetInstance().TryCollectMaterialEntity(npcEntity))
                            {
                                // 不能采集
                                if (AIController.GetInstance().IsUserRideMultiMount())
                                    return false;
                                Singleton<UserAIManager>.GetInstance().ChangeAIType(EmUserAiType.Collection, npcEntity);

                                return false;
                            }
                        }
                    }

                    // 立即采集物
                    if (npcEntity.IsCollection())
                    {
                        // 防止采集后再被选中
                        if (npcEntity.CanHarvest() && mSelectEntity == null)
                            mSelectEntity = entityCl as NPCEntity;
                        // Returns true before Selection is set, so clicking a collectable leaves
                        // the user's selection unchanged. Only the first harvestable collectable
                        // clicked while none is held becomes the drag target for LongTapMove.
                        return true;
                    }

                    // NPC            
                    if (npcEntity.IsNPC() && npcEntity.CanSelect() )
                    {
                        // 设置NPC说话
                        npcEntity.TalkToPlayer();
                        // NPC对话时自动寻路
                        AIController.GetInstance().MoveToTalk(GameClient.GetInstance().MapID, npcEntity.GetPosition(), npcEntity.GetNpcAlias(), 0u, -1);
                    }
                }
                // 玩家
                else if (entityCl.IsPlayer())
                {
                    // Clicking another player opens the friend menu by dataset id, except while a
                    // dungeon is being played.
                    bool bPlaying = DungeonManager.GetInstance().DungeonPlaying();
                    if (!bPlaying)
                    {
                        T3MsgHandle.MsgFriend.ShowMenu(entityCl.GetDatasetId());
                    }
                }
                else if (entityCl.IsPet())
                {
                    PetEntity pet = entityCl as PetEntity;
                    // 这样做的目的是为了角色被召唤到同一点位时与主角还是能够点中
                    if (pet != null && pet.mPlayerSlot == 255)
                    {
                        // 客户端点击，claculcat那里是服务器发survive没包含坐标，现在暂时客户端强行播
                        pet.PlayAnimation(Common.TAnimStateStateId.Idle);
                        Vector3 pos = pet.GetInstance().Pos;

                        // AddEvent may return null, in which case no menu event is queued;
                        // otherwise the event's one parameter is the pet instance's current
                        // position.
                        ClientEvent evt = ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GESHOWPETMENU);
                        if (evt != null)
                        {
                            evt.SetID(Common.GameEventID.GESHOWPETMENU);
                            evt.AddParameter(pos);
                        }
                    }
                }

                // Every character branch that does not return early ends by making the clicked
                // entity the user's selection.
                mUser.Selection = entityCl.GetSlot();
            }
            else if (entityCl.IsMount())
            {
                // A click on a mount acts on its rider: the entity in mPlayerSlot is resolved, and
                // a missing rider returns false.
                MountEntity mount = entityCl as MountEntity;
                if (mount == null)
                    return false;

                EntityCL opponent = EntityManager.GetInstance().GetEntity(mount.mPlayerSlot);
                if (opponent == null)
                {
                    return false;
                }

                // A player rider gets the friend menu outside dungeons, and a statue rider gets
                // the MoveToTalk walk. In both cases Selection becomes the rider's slot, not the
                // mount's.
                if (opponent.IsPlayer())
                {
                    bool bPlaying = DungeonManager.GetInstance().DungeonPlaying();
                    if (!bPlaying)
                    {
                        // 点击骑乘者头像后弹出选项菜单的逻辑
                        T3MsgHandle.MsgFriend.ShowMenu(opponent.GetDatasetId());
                    }
                }

                if (opponent.IsStatue())
                {
                    AIController.GetInstance().MoveToTalk(GameClient.GetInstance().MapID, opponent.GetPosition(), opponent.GetNpcAlias(), 0u, -1);
                }

                mUser.Selection = opponent.GetSlot();
            }
            else if (entityCl.IsItem())
            {
                // Items are not selected; their position and dataset id go to MoveToPickItem.
                AIController.GetInstance().MoveToPickItem(entityCl.GetPosition(), entityCl.GetDatasetId());
            }
            return true;

        }
        #region 用户点击
        /// <summary>
        /// OnTouchDown and OnTouchUp both run the same PickDown; of the two, only OnTouchUp is
        /// bound by OnInit.
        /// </summary>
        public void OnTouchDown(Vector3 pos)
        {
            PickDown(pos);
        }
        public void OnTouchUp(Vector3 pos)
        {
            PickDown(pos);
        }

        /// <summary>
        /// 用户点击
        /// </summary>
        bool PickDown(Vector3 pos)
        {
            // Touches over UI or during a forced guide are ignored, as is any touch when there is
            // no main camera. The method returns false on every path.
            if (UICameraUtil.isOverUI || CGuideManager.GetInstance().IsShowForceGuide()) { return false; }
            // 无主相机
            if (Camera.main == null) return false;
            if (mTouchEvent != null)
            {
                mTouchEvent();
            }
            // RaycastAll returns hits in no guaranteed order, so the loop keeps the index of the
            // nearest hit itself and skips colliders on the air wall, object, water, vegetation
            // and outline layers. For hits at distance 5 on Waters, 8 on Terrain and 3 on AirWall,
            // the kept hit is the Terrain one.
            Ray r = Camera.main.ScreenPointToRay(pos);
            RaycastHit[] hit = Physics.RaycastAll(r, float.PositiveInfinity);
            int index = -1;
            for (int i = 0; i < hit.Length; i++)
            {
                if (hit[i].collider == null)
                    continue;
                int iLayer = hit[i].collider.gameObject.layer;
                if (iLayer == AirWallLayer || iLayer == ObjectLayer || iLayer == WatersLayer || iLayer == VegetationLayer || iLayer == UserController.OutLineLayer)
                {
                    continue;
                }
                if (index < 0)
                {
                    index = i;
                }
                else if (hit[index].distance > hit[i].distance)
                {
                    index = i;
                }
            }
            // 没有结果直接返回
            if (index < 0) { return false; }
            // If every hit was filtered out the method has already returned, so raycastHit is the
            // nearest remaining hit.
            RaycastHit raycastHit = hit[index];
            if (raycastHit.collider != null)
            {
                // Hits on monsters, the user or other players go to ProcessTarget unless the
                // virtual joystick is held; with the joystick held they fall through to the
                // touch-move check.
                if (raycastHit.collider.gameObject.layer == (int)MonsterLayer || raycastHit.collider.gameObject.layer == UserLayer || raycastHit.collider.gameObject.layer == PlayerLayer)
                {
                    bool bTouchDown = false;
                    if (CustomManager.GetInstance().CustomJoystickInput != null && CustomManager.GetInstance().CustomJoystickInput.easyJoystick != null && CustomManager.GetInstance().CustomJoystickInput.easyJoystick.onVirtualJoystick())
                    {
                        bTouchDown = true;
                    }
                    if (!bTouchDown)
                    {
                        ProcessTarget(hit[index].collider.gameObject);
                        return false;
                    }
                }
            }
            
            // A ground move needs touch-move enabled and a full cooldown. The cooldown resets
            // before the layer test, so a tap on a non-ground layer still spends it.
            if (this.IsTouchMove && this.mTouchMoveTime == TOUCH_MOVE_RATE)
            {
                mTouchMoveTime = 0;

                // 碰撞到场景可与之交互的先使用
                if (raycastHit.collider != null && raycastHit.collider.gameObject.layer != (int)TerrainLayer 
                    && raycastHit.collider.gameObject.layer != (int)PointToObjectLayer && raycastHit.collider.gameObject.layer != (int)GrassObjectLayer)
                {
                    // Only Terrain, PointToObject and Grass_Object hits count as ground; any other
                    // layer, NPC included, ends the tap without moving.
                    return false;
                }

                AIController.StopUserCurBehaviour();

                // BambooManager receives the point and the full hit list and can refuse the move.
                if (Singleton<BambooManager>.GetInstance().CheckPosValidByBambooCase(raycastHit.point, hit))
                {
                    MoveToPosImpl(raycastHit.point);
                }
            }

            return false;
        }

        #endregion

        /// <summary>
        /// 获得到另一个目标的距离
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public float GetDistanceProx(CharacterEntity entity)
        {
            // Chebyshev distance on the ground plane: the larger of the x and z gaps, ignoring
            // height. From (0,_,5) to (3,_,1) it is max(3, 4) = 4. Returns 0 when either entity is
            // null.
            if (entity == null || mUser == null) return 0;
            Vector3 src = entity.GetPosition();
            Vector3 dst = mUser.GetPosition();
            return Math.Max(Math.Abs(src.x - dst.x), Math.Abs(src.z - dst.z));
        }

        /// <summary>
        /// Same measure, taken against AutoBattleManager.ScopeBattlePosition instead of the user,
        /// so it needs no instance.
        /// </summary>
        public static float GetDistanceProx1(CharacterEntity entity)
        {
            if (entity == null) return 0;
            Vector3 src = entity.GetPosition();
            Vector3 dst = Singleton<AutoBattleManager>.GetInstance().ScopeBattlePosition;
            return Math.Max(Math.Abs(src.x - dst.x), Math.Abs(src.z - dst.z));
        }


        /// <summary>
        /// 获得附近可说话的npc或雕像
        /// </summary>
        public CharacterEntity GetNearCanTalkEntity()
        {
            // dist starts at xyjClient.Setting.DistanceForce and is an exclusive limit: only
            // entities strictly closer can win, and each winner lowers it. Ties keep the earlier
            // entity in the visible list, and null comes back when none qualifies.
            float dist = xyjClient.Setting.DistanceForce;
            CharacterEntity target = null;
            CharacterEntity tmp = null;
            var list = EntityManager.GetInstance().VisibleList;
            var enList = EntityManager.GetInstance().entityList;
            if (list == null || enList == null) return null;
            for (int i = 0, icnt = list.size; i < icnt; ++i)
            {
                // VisibleList holds slot numbers that index entityList; a slot past the array end
                // is skipped.
                byte slot = list[i];
                if (slot >= enList.Length) continue;
                tmp = enList[slot] as CharacterEntity;
                // 不可选做了
                if (tmp == null || tmp.EntityIsDead())
                    continue;
                // Only live, selectable NPCs and statues with an mPvpClamp of 0 qualify.
                if (!tmp.IsNPC() && !tmp.IsStatue())
                    continue;
                if (!tmp.CanSelect() || tmp.mPvpClamp != 0)
                    continue;
                // 主角啊受保护状态是打不了npc肯定不能选，顺序优化下
                if (mUser != null && mUser.IsProtectButCanAttackMonsterStatus() && AttackModeManager.IsCollecMetarial(tmp))
                {
                    continue;
                }
                // Uses the XZ measure of GetDistanceProx; with mUser null, every candidate
                // measures 0, so the first qualifying one wins.
                float curDist = GetDistanceProx(tmp);
                if (curDist < dist)
                {
                    dist = curDist;
                    target = tmp;
                }
            }
            return target;
        }



        /// <summary>
        /// 获得与自己最近的怪物 该方法对外发敌对状态判断，除了传入的列表 其它方法都用该方法中的逻辑，除发消息部分
        /// </summary>
        /// <param name="minDistance">有效距离</param>
        /// <returns></returns>
        public static CharacterEntity GetNearestAuthenticMonsterEntity(CharacterEntity userEntity, float minDistance)
        {
            // Scans the whole entity table, not the visible list, and keeps the closest entity
            // that passes both attack checks and lies strictly within minDistance. Ties keep the
            // lower slot. Returns null for a null user, a missing table or no match.
            if (userEntity == null) return null;
            float dist = minDistance;
            CharacterEntity target    = null;
            CharacterEntity monstertemp = null;
            var monsterList = EntityManager.GetInstance().entityList;
            if (monsterList == null) return null;

            for (int i = 0, icnt = monsterList.Length; i < icnt; ++i)
            {
                // The as-cast gives null for empty slots and non-character entries;
                // CanAttackBaseCondition is the first filter applied to the result.
                monstertemp = monsterList[i] as CharacterEntity;
                // 不能打的直接跳出去
                if (!AttackModeManager.CanAttackBaseCondition(monstertemp))
                {
                    continue;
                }
                // 判断和玩家自己是敌对状态可以打
                if (!AttackModeManager.IsCanAttackMonster(userEntity, monstertemp))
                {
                    continue;
                }

                float curDist = 0;
                // 取自己到怪物的距离
                curDist = BattleModule.BattleAsset.GetDistance(userEntity.GetPosition(), monstertemp.GetPosition());
                if (curDist < dist)
                {
                    dist = curDist;
                    target = monstertemp;
                }
            }

            return target;
        }

        /// <summary>
        /// Same search as GetNearestAuthenticMonsterEntity, but entities whose dataset id is in
        /// list are skipped. Adding each returned id to list makes the next call return the next
        /// nearest target.
        /// </summary>
        public static CharacterEntity GetNearestAuthenticMonsterEntityLoop(CharacterEntity userEntity, float minDistance, List<UInt32> list)
        {
            if (userEntity == null || list == null) return null;
            float dist = minDistance;
            CharacterEntity target      = null;
            CharacterEntity monstertemp = null;
            var monsterList = EntityManager.GetInstance().entityList;
            if (monsterList == null) return null;
            for (int i = 0, icnt = monsterList.Length; i < icnt; ++i)
            {
                monstertemp = monsterList[i] as CharacterEntity;
                // 不能打的直接跳出去
                if (!AttackModeManager.CanAttackBaseCondition(monstertemp))
                {
                    continue;
                }
                // List.Contains scans linearly, so each candidate costs one pass over list.
                if (list.Contains(monstertemp.GetDatasetId()))
                {
                    continue;
                }

                // 判断和玩家自己是敌对状态可以打
                if (!AttackModeManager.IsCanAttackMonster(userEntity, monstertemp))
                {
                    continue;
                }

                float curDist = 0;
                // 取自己到怪物的距离
                curDist = BattleModule.BattleAsset.GetDistance(userEntity.GetPosition(), monstertemp.GetPosition());
                if (curDist < dist)
                {
                    dist = curDist;
                    target = monstertemp;
                }
            }


            return target;
        }

        /// <summary>
        /// 右键进入对话
        /// </summary>
        public void TalkToCharacterEntity()
        {
            // Runs ProcessTarget again on the entity in the user's current Selection slot; nothing
            // happens without a user or when that slot holds no entity.
            if (mUser == null)
                return;
            EntityCL entity = EntityManager.GetInstance().GetEntity(mUser.Selection);
            if (entity != null)
            {
                ProcessTarget(entity);
            }
        }

        #region TAB课选择目标
        public void TabKeyInput()
        {
            // 脚本控制
        }
        #endregion

        #region 长按选中

        public void LongTapStart(Vector3 pos)
        {
        }
        /// <summary>
        /// 根据是否仍然位于区域内
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="IsOver"></param>
        public void LongTapEnd(Vector3 pos, bool IsOver)
        {
            // Ends a drag. With no collectable held there is nothing to undo; otherwise the pull
            // bone returns to its original local position and all drag state is cleared, so the
            // next LongTapMove starts fresh.
            if (mSelectEntity == null)
                return;

            if (mMoveBoneTran != null)
                mMoveBoneTran.localPosition = mSrcVector;
            mScreenSpace = Vector3.zero;
            mSelectEntity = null;
            mMoveBoneTran = null;
        }
        public void LongTapMove(Vector3 pos, Vector3 startPos)
        {
            // Needs a held collectable with a spawned instance, and a main camera.
            if (mSelectEntity == null || mSelectEntity.GetInstance().InstanceObject == null|| Camera.main == null)
                return;

            // 开始新状态
            if (mMoveBoneTran == null || mMoveBoneTran.name != "H_PullBone")
            {
                // The bone is searched again when none is cached or the cached transform has
                // another name; if several children are named H_PullBone, the last one found is
                // kept.
                Transform[] childList = mSelectEntity.GetInstance().InstanceObject.GetComponentsInChildren<Transform>();
                if (childList != null)
                {
                    foreach (var child in childList)
                    {
                        if (child.name == "H_PullBone")
                        {
                            mMoveBoneTran = child;
                        }
                    }
                }
            }

            // A collectable without that bone cannot be dragged.
            if (mMoveBoneTran == null)
                return;

            // 开始移动时
            if (mScreenSpace == Vector3.zero)
            {
                // Vector3.zero in mScreenSpace marks the first move of a drag: the bone's original
                // local position and its screen position, whose z is its distance from the camera,
                // are captured once.
                mSrcVector = mMoveBoneTran.localPosition;
                mScreenSpace = Camera.main.WorldToScreenPoint(mMoveBoneTran.position);
            }

            // The bone follows the finger at a depth one unit closer to the camera than where it
            // started, converted back to world space.
            Vector3 vecScreenSpace = new Vector3(pos.x, pos.y, mScreenSpace.z - 1);
            Vector3 vecWorldSpace = Camera.main.ScreenToWorldPoint(vecScreenSpace);
            mMoveBoneTran.position = vecWorldSpace;

           
            // 位移距离足够大后，判定为有效移动采集
            if ((mMoveBoneTran.localPosition - mSrcVector).sqrMagnitude > 0.7f)
            {
                // A squared local offset above 0.7 counts as a collect; for example, (0.6, 0.6, 0)
                // gives 0.72. The bone snaps back, its parent moves to where the bone was, the
                // collider is turned off so it can't be clicked again, and a collect request is
                // sent with the dataset id.
                Vector3 pos2 = mMoveBoneTran.position;
                mMoveBoneTran.localPosition = mSrcVector;
                mMoveBoneTran.parent.position = pos2;
                mSelectEntity.GetInstance().Boxcollider.enabled = false;
                T3MsgHandle.MsgPhrase.SendCollect(mSelectEntity.GetDatasetId());

                // 放开此特效的表现
                mSelectEntity.PlayCharacterEventFx(Common.TCharacterStaticFXType.Harvest, 5f);

                // The entity is marked as no longer collectable and the drag state is cleared, so
                // a later LongTapEnd finds nothing held.
                mSelectEntity.mCanCollection = false;
                mScreenSpace = Vector3.zero;
                mSelectEntity = null;
                mMoveBoneTran = null;
            }
        }
        #endregion

        #region LInput
        /// <summary>
        /// A long press opens the friend menu for the nearest collider on the other-player layer
        /// under the touch; hits on other layers are ignored, even nearer ones.
        /// </summary>
        public void OnLongTapStart(Vector2 pos)
        {
            if (Camera.main == null)
                return;

            Ray r = Camera.main.ScreenPointToRay(pos);
            RaycastHit[] hit = Physics.RaycastAll(r, float.PositiveInfinity);
            int index = -1;
            for (int i = 0; i < hit.Length; i++)
            {
                if (hit[i].collider == null || hit[i].collider.gameObject == null)
                    continue;
                int iLayer = hit[i].collider.gameObject.layer;
                if (iLayer != (int)PlayerLayer)
                {
                    continue;
                }
                if (index < 0)
                {
                    index = i;
                }
                else if (hit[index].distance > hit[i].distance)
                {
                    index = i;
                }
            }
            if (index < 0 || index >= hit.Length || hit[index].collider == null || hit[index].collider.gameObject == null)
                return;

            // The result of GetEntityByGameObject is cast to CharacterEntity; anything else gives
            // null and no menu is shown.
            CharacterEntity character = SceneObjManager.GetInstance().GetEntityByGameObject(hit[index].collider.gameObject) as CharacterEntity;

            if (character != null)
            {
                T3MsgHandle.MsgFriend.ShowMenu(character.GetDatasetId());
                return;
            }
        }
        #endregion


    }
}
