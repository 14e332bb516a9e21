/*
 * Keeps the client's scene entities in fixed tables of 256 slots and drives their creation,
 * per-frame update, lookup and removal. Entities arrive by slot number through AddEntity, which
 * picks a concrete type from the sheet and builds it. Client-only objects such as weapons, mounts
 * and pets go through AddObjEntity into a second table, and preview models go into a third.
 * UpdateAllEntity visits both main tables every frame and then keeps ticking entities whose
 * removal was delayed until a delete-monster event or a bulk clear destroys them. Slot 0 of the
 * main table holds the user entity, and slot 255 serves as the "no slot" marker throughout.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Mogo.Util;

namespace FenteDex
{
    /// <summary>
    /// Singleton registry of all scene entities; every lookup below is a linear scan over the slot
    /// arrays, so its cost grows with the table size and not with the number of live entities.
    /// </summary>
    public class EntityManager : Singleton<EntityManager>
    {
        public EntityManager()
        {
            // Creating the singleton allocates the tables and registers the delete-monster
            // handler, so no other set-up call is needed before use.
            OnInit();
        }

        ~EntityManager()
        {
        }

        /// <summary>
        /// Static and shared by every caller; when false, UpdateAllEntity sends every entity down
        /// the invisible-update path, and RemoveEntity destroys entities at once instead of
        /// delaying removal. OnInit and ClearOther both reset it to true.
        /// </summary>
        static public bool IsAllEntityVisible = true;

        /// <summary>
        /// Slot table for entities added by AddEntity; slot 0 is read by GetUserEntity as the user,
        /// and the index is the slot number passed to BuildEntity.
        /// </summary>
        private EntityCL[] mEntities;
        /// <summary>
        /// Client-side objects added by AddObjEntity, indexed by the slot FindNullSlot picked; it
        /// has the same length as mEntities, and UpdateAllEntity relies on that when it walks both
        /// with one index.
        /// </summary>
        private EntityCL[] mObjEntities; 
        /// <summary>
        /// Preview models indexed by slot, filled by AddCinemaEntity and emptied by
        /// RemoveAllCinemaEntity.
        /// </summary>
        private CCinemaEntity[] mCinemaEntities;
        /// <summary>
        /// Entities already taken out of mEntities whose destruction is delayed; they keep
        /// receiving OnUpdate until OnDeleteMonsterEnity, ClearRemoveEntities or ClearOther
        /// destroys them.
        /// </summary>
        private List<EntityCL> mRemoveEntities = new List<EntityCL>();
        public bool needFlushPlayerName
        {
            get{return mNeedFlushPlayerName;}
            set { mNeedFlushPlayerName = value; }
        }
        /// <summary>
        /// Counter behind GetObjEnitytID, seeded randomly in OnInit.
        /// </summary>
        private uint ObjEntityID;
        private Dictionary<uint, List<byte>> mDropEntitys = new Dictionary<uint, List<byte>>(); //唯一的实体id和他附属在身上的acc实体和掉落物,方便将他们一起清理掉
        /// <summary>
        /// Slots queued by AddTeleportEntity, each held at most once, and built and emptied
        /// together by ShowTeleportEntity.
        /// </summary>
        private List<byte> mTeleportSlotList = new List<byte>();
        private bool mNeedFlushPlayerName = false; // 选择战斗阵营后需要刷新玩家阵营3d头顶名字


        public void OnInit()
        {
            // 256 entries per table lets a byte slot index any entry, although IsSlotValid admits
            // only 0 to 254.
            InitEntitys(256);
            // Random.Range with integer bounds excludes the upper bound, so the first id handed
            // out lies between 0 and 9999.
            ObjEntityID = (uint)UnityEngine.Random.Range(0, 10000);
            IsAllEntityVisible = true;
            // Delayed-removal entities are destroyed only when this event arrives (see
            // OnDeleteMonsterEnity), so the handler must be registered before any entity reaches
            // mRemoveEntities.
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEDeleteMonsterEnity, OnDeleteMonsterEnity);
        }

        public EntityCL[] entityList
        {
            get { return mEntities; }
        }

        public CCinemaEntity[] cinemaEntities
        {
            get { return mCinemaEntities; }
        }

        /// <summary>
        /// Returns the current value and then increments it: a seed of 42 yields 42, then 43, and
        /// so on. Being a uint, the counter wraps to 0 after its maximum.
        /// </summary>
        public uint GetObjEnitytID()
        {
            return ObjEntityID++;
        }

        /// <summary>
        /// Only the switch to visible does extra work: any character for which IsHuging is true is
        /// put back into the Stand animation. Switching to hidden only sets the flag, which
        /// UpdateAllEntity and RemoveEntity read.
        /// </summary>
        public void SetAllEntityVisible(bool visible)
        {
            IsAllEntityVisible = visible;
            if (IsAllEntityVisible && mEntities != null)
            {
                for (int i = 0; i < mEntities.Length; ++i)
                {
                    var entity = mEntities[i] as CharacterEntity;
                    if (entity != null && entity.IsHuging())
                    {
                        // 把等待、骑乘依附状态切回stand状态
                        entity.SetAnimation(Common.TAnimStateStateId.Stand);
                    }
                }
            }
        }

        public void OnUpdateQuality()
        {
        }
        /// <summary>
        /// Allocates all three tables at the same size; UpdateAllEntity indexes mObjEntities with
        /// the loop counter of mEntities, so the two must stay equal in length.
        /// </summary>
        private void InitEntitys(int count)
        {
            mEntities = new EntityCL[count];
            mObjEntities = new EntityCL[count];
            mCinemaEntities = new CCinemaEntity[count];
        }

        public EntityCL[] GetObjEntityList()
        {
            return mObjEntities;
        }

        /// <summary>
        /// Groups the byte slots of entities that belong to one id, so they can later be built or
        /// forgotten together. A repeated slot is appended again, and the list is created on the
        /// first call for an id.
        /// </summary>
        public void AddDropEntity(uint id, byte ie)
        {
            bool hasKey = mDropEntitys.ContainsKey(id);
            if (hasKey)
            {
                List<byte> entitys = mDropEntitys[id];
                if (entitys != null)
                {
                    entitys.Add(ie);
                }
            }
            else
            {
                List<byte> entitys = new List<byte>();
                if (entitys != null)
                {
                    entitys.Add(ie);
                }

                mDropEntitys.Add(id, entitys);
            }
        }

        public void RemoveDropEntitys(uint id)
        {
            if (mDropEntitys.ContainsKey(id))
            {
                mDropEntitys.Remove(id);
            }
        }

        /// <summary>
        /// Looks up each listed slot in mEntities, calls EngineBuild on those holding an
        /// ItemEntity, then drops the whole group. The returned count is the size of the list and
        /// not the number built: with slots [3, 7, 9] where slot 7 is empty, items 3 and 9 are
        /// built and 3 is returned. An unknown id returns 0 and leaves the table unchanged.
        /// </summary>
        public int DropAllAttachedGifts(uint id)
        {
            List<byte> attachedEntitys = GetDropEntitys(id);
            if (attachedEntitys == null)
            {
                return 0;
            }
            int count = attachedEntitys.Count;
            for (int i = 0; i < count; i++)
            {
                EntityCL entity = Singleton<EntityManager>.GetInstance().GetEntity(attachedEntitys[i]);
                if (entity == null)
                {
                    continue;
                }
                ItemEntity itemEntity = entity as ItemEntity;
                if (itemEntity == null)
                {
                    continue;
                }
                itemEntity.EngineBuild();
            }
            RemoveDropEntitys(id);
            return count;
        }

        /// <summary>
        /// Returns the stored list itself and not a copy, or null when the id has no group.
        /// </summary>
        public List<byte> GetDropEntitys(uint id)
        {
            if (mDropEntitys.ContainsKey(id))
            {
                return mDropEntitys[id];
            }
            return null;
        }

        /// <summary>
        /// 将实体id压入缓存队列
        /// </summary>
        /// <param name="slot"></param>
        public void AddTeleportEntity(byte slot)
        {
            // The Contains check keeps each slot in the queue at most once, so ShowTeleportEntity
            // builds each one a single time per flush.
            if (!mTeleportSlotList.Contains(slot))
            {
                mTeleportSlotList.Add(slot);
            }
        }

        /// <summary>
        /// 创建出所有加入缓存的实体
        /// </summary>
        public void ShowTeleportEntity()
        {
            for (int index = 0, length = mTeleportSlotList.Count; index < length; ++index)
            {
                var entity = GetEntity(mTeleportSlotList[index]) as SimpleEntity;
                if (entity != null)
                {
                    entity.EngineBuild();
                    entity.OnCharacterCreated();
					if (entity.GetInstance() != null && entity.GetInstance().InstanceObject != null) 
					{
	                    // Both coordinates are truncated toward zero and passed with position.x
	                    // first and position.z second: a position of (12.7, 0, -3.2) becomes
	                    // ReciveGuideDst(12, -3).
	                    int x = (int)(entity.GetInstance().InstanceObject.transform.position.z);
	                    int y = (int)(entity.GetInstance().InstanceObject.transform.position.x);
	                    GuideFx.GetInstance().ReciveGuideDst(y, x);
	                }
                }
            }
            mTeleportSlotList.Clear();
        }

        /// <summary>
        /// 根据objEntity的DatasetId在objEntitiy里找matchEntity
        /// </summary>
        /// <param name="objEntityID"></param>
        /// <returns></returns>
        public EntityCL GetObjEntityByObjEntityID(uint objEntityID)
        {
            // The value 16777215 is treated as "no id" and always yields null without a scan.
            if (objEntityID != 16777215u)
            {
                // Scans from the highest slot down, so when several objects share a dataset id the
                // one in the highest slot is returned.
                for (int index = mObjEntities.Length - 1; index >= 0; --index)
                {
                    ObjectEntity objEntity;
                    if ((objEntity = mObjEntities[index] as ObjectEntity) != null 
                        && objEntityID == objEntity.GetDatasetId())
                        return mObjEntities[index];
                }
            }

            return null;
        }

        /// <summary>
        /// 根据slot在objEntitiy里取entity
        /// </summary>
        /// <param name="slot"></param>
        /// <returns></returns>
        public EntityCL GetObjEntity(int slot)
        {
            // Accepts indexes offset by 256 as well as plain slots: 300 maps to 44 and 256 to 0.
            // Anything that is still out of range after the shift, including 255 and 511, yields
            // null.
            if (slot > 255)
            {
                slot = slot - 256;
            }
            if (IsSlotValid(slot))
            {
                return mObjEntities[slot];
            }
            return null;
        }

        /// <summary>
        /// 找空位
        /// </summary>
        /// <returns></returns>
        private byte FindNullSlot()
        {
            for (byte i = 0; i < 255; ++i)
            {
                if (mObjEntities[i] == null)
                {
                    return i;
                }
            }
            return (byte)255;
        }

        // 可作为特效接口,也提供兼容老的
        public EntityCL AddObjEntity(uint sheetId)
        {
            // Passes 255 as the master id for objects created without an owner.
            return AddObjEntity(255, sheetId);
        }

        // 给lua提供sheet名字的接口
        public EntityCL AddObjEntity(string sheetName)
        {
            // Resolves the sheet name to an id and then behaves like the id overload with master
            // 255.
            var id = SheetManager.GetInstance().GetSheetIDByName(sheetName);
            return AddObjEntity(255, id);
        }

        // 武器接口
        public EntityCL AddObjEntity(uint masterID, uint sheetId)
        {
            // Logs and returns null when the id has no sheet, so callers must handle a null
            // entity.
            T3Sheets.EntitySheet sheet = SheetManager.GetInstance().GetSheetByID(sheetId);
            if (sheet == null)
            {
                ClientCommon.Log("can't find sheetid ");
                return null;
            }

            return AddObjEntity(masterID, sheet);
        }


        public EntityCL AddObjEntity(uint masterID, T3Sheets.EntitySheet entitysheet, uint fashionSlotId = 0)
        {
            // The free slot is chosen before the sheet is checked; a full table returns null
            // without logging.
            byte slot = FindNullSlot();
            if (!IsSlotValid(slot))
            {
                return null;
            }

            if(entitysheet == null)
            {
                ClientCommon.Log("can't find sheetid ");
                return null;
            }
            EntityCL entity = null;
            // Only item, creature, mount, pet and magic-pet sheets produce an object; creature and
            // mount sheets both create a mount entity, and any other sheet type leaves the slot
            // empty and returns null.
            switch (entitysheet.mSheetType)
            {
                case T3Sheets.EntitySheet.ESheetType.eST_Sitem:
                    mObjEntities[slot] = SceneObjManager.GetInstance().CreateEntity(EntityType.Weapon);
                    break;
                case T3Sheets.EntitySheet.ESheetType.eST_Creature:
                case T3Sheets.EntitySheet.ESheetType.eST_Mount:
                    mObjEntities[slot] = SceneObjManager.GetInstance().CreateEntity(EntityType.Mount);
                    break;
                case T3Sheets.EntitySheet.ESheetType.eST_Pet:
                    mObjEntities[slot] = SceneObjManager.GetInstance().CreateEntity(EntityType.Pet);
                    break;
                case T3Sheets.EntitySheet.ESheetType.eST_MagicPet:
                    mObjEntities[slot] = SceneObjManager.GetInstance().CreateEntity(EntityType.MagicPet);
                    break;
                default:
                    mObjEntities[slot] = null;
                    break;
            }

            entity = mObjEntities[slot];
            if (entity == null)
            {
                return null;
            }
            // Only mounts receive fashionSlotId, which is 0 unless the caller passes one.
            if (entity is MountEntity)
            {
                (entity as MountEntity).SetShowType(fashionSlotId);
            }

            // Master and slot are set before BuildEntity, so the build can read both.
            entity.SetMasterID(masterID);
            entity.SetSlot(slot);

            var succ = entity.BuildEntity(slot, entitysheet);
            if (succ == false)
            {
                // On a failed build the master id is reset to 0 and null is returned.
                entity.SetMasterID(0);
                return null;
            }
            return entity;
        }

        /// <summary>
        /// Destroys the object in the slot and empties it; returns false for slot 255 or an empty
        /// slot, so it can be called on any slot.
        /// </summary>
        public bool RemoveObjEntity(byte slot)
        {
            if (!IsSlotValid(slot))
            {
                return false;
            }

            EntityCL entity = mObjEntities[slot];
            if (entity == null)
            {
                return false;
            }
            entity.OnRemoveOldEntity();
            SceneObjManager.GetInstance().DestroyEntity(entity);
            mObjEntities[slot] = null;
            return true;
        }

        public void RemoveAllClientEntity()
        {
            // Visits every byte value; slot 255 fails IsSlotValid inside RemoveObjEntity, so in
            // effect slots 0 to 254 are emptied.
            for (int i = 0; i < 256; ++i)
            {
                RemoveObjEntity((byte)i);
            }
        }
		/// <summary>
		/// Recomputes height only for entities that report IsActive; empty and inactive slots are
		/// skipped.
		/// </summary>
		public void UpdateAllEntityHeight()
		{
			for (int i = mEntities.Length - 1; i >= 0; --i)
			{
				EntityCL entity = mEntities[i];
				if (entity != null && entity.IsActive())
				{
					entity.ComputeHeight();
				}
			}
		}
        /// <summary>
        /// Per-frame tick. Each main entity first refreshes its visibility, then gets a full update
        /// if it is visible, loaded and globally shown; a hidden-object update if it is also
        /// hidden; otherwise an invisible update. OnUpdateCommon runs in every case. The object in
        /// the same index of mObjEntities is ticked right after, then the delayed removals, then
        /// the visibility manager.
        /// </summary>
        public void UpdateAllEntity(float deltaTime)
        {
            // Emptying the shared list here makes the next read of VisibleList rebuild it from
            // this frame's state instead of returning last frame's result.
            mVisibleEntityList.Clear();
            for (int i = mEntities.Length - 1; i >= 0; --i)
            {
                EntityCL entity = mEntities[i];
                if (entity != null)
                {
                    entity.OnUpdateEntityVisible();
                    if (entity.IsVisible && IsAllEntityVisible && !entity.IsLoading)
                    {
                        if (!entity.IsHided)
                        {
                            entity.OnUpdate(deltaTime);
                        }
                        else
                        {
                            entity.OnHideObjUpdate(deltaTime);
                        }
                    }
                    else
                    {
                        entity.OnUnvisbleUpdate(deltaTime);
                    }
                    entity.OnUpdateCommon(deltaTime);
                }
                entity = mObjEntities[i];
                if (entity != null)
                {
                    entity.OnUpdate(deltaTime);
                }
            }

            // The count is read once before the loop, so the loop covers only the entries present
            // when it starts.
            for (int i = 0, count = mRemoveEntities.Count; i < count; ++i)
            {
                if (mRemoveEntities[i] != null)
                {
                    mRemoveEntities[i].OnUpdate(deltaTime);
                }
            }
            EntityVisibilityManager.GetInstance().OnUpdate(deltaTime);
        }

        /// <summary>
        /// Slot 255 and out-of-range values return null, so this is the bounds-checked way to read
        /// mEntities.
        /// </summary>
        public EntityCL GetEntity(int slot)
        {
            if (IsSlotValid(slot))
            {
                return mEntities[slot];
            }
            return null;
        }
        /// <summary>
        /// Compares the full 64-bit entity id, unlike GetPlayerEntityByPlayerId, which ignores the
        /// low 8 bits; the first match in slot order wins.
        /// </summary>
        public EntityCL GetEntityByEntityID(long entityID)
        {
            if (mEntities == null)
                return null;

            for (int i = 0; i < mEntities.Length; ++i)
            {
                if (mEntities[i] == null )
                    continue;

                if (mEntities[i].mEntityID == entityID)
                    return mEntities[i];
            }
            return null;
        }
        /// <summary>
        /// Resolves the user's current selection to a slot and returns it only if that entity is an
        /// NPCEntity; returns null when there is no user or the selection is of another type.
        /// </summary>
        public NPCEntity GetCurSelectEntity()
        {
            UserEntity user = GetUserEntity();

            if (user == null)
                return null;

            NPCEntity ent = EntityManager.GetInstance().GetEntity(user.Selection) as NPCEntity;
            return ent;
        }

        /// <summary>
        /// Same as GetCurSelectEntity, but returns the selection only when it is a StatueEntity.
        /// </summary>
        public StatueEntity GetCurSelectStatueEntity()
        {
            UserEntity user = GetUserEntity();

            if (user == null)
                return null;

            StatueEntity ent = EntityManager.GetInstance().GetEntity(user.Selection) as StatueEntity;
            return ent;
        }

        /// <summary>
        /// Scans slots 0 to 254 and considers only character entities; the first alias match in
        /// slot order is returned.
        /// </summary>
        public EntityCL GetEntityByAlias(uint alias)
        {
            for (int i = 0; i < 255; ++i)
            {
                var ent = mEntities[i] as CharacterEntity;
                if (ent != null && ent.GetNpcAlias() == alias)
                {
                    return ent;
                }
            }
            return null;
        }

        /// <summary>
        /// Skips entities with no sheet id; the lowest matching slot wins.
        /// </summary>
        public EntityCL GetEntityBySheetID(uint sheetID)
        {
            for (int i = 0; i < 255; ++i)
            {
                EntityCL ent = mEntities[i];
                if (ent == null)
                {
                    continue;
                }
                var sid = ent.getSheetID();
                if (sid != null && sid.ID == sheetID)
                {
                    return ent;
                }
            }
            return null;
        }
		
		/// <summary>
		/// Among characters with the given sheet, returns the one with the smallest GetDistanceProx
		/// value; because the test is strict, a tie keeps the lower slot. Returns null when no
		/// character matches.
		/// </summary>
		public EntityCL GetNearestEntityBySheetID(uint sheetID)
        {
			float dis = 0;
			float nearestDis = float.MaxValue;
			CharacterEntity ent = null;
			EntityCL nearest = null;
            for (int i = 0; i < 255; ++i)
            {
                ent = mEntities[i] as CharacterEntity;
                if (ent == null)
                {
                    continue;
                }
                var sid = ent.getSheetID();
                if (sid != null && sid.ID == sheetID)
                {
					dis = UserController.GetInstance().GetDistanceProx(ent);
					if(nearestDis > dis)
					{
						nearestDis = dis;
						nearest = ent;
					}
                }
            }
			
			
            return nearest;
        }

        /// <summary>
        /// Considers only character entities, so an item or effect with the same dataset id is
        /// never returned.
        /// </summary>
        public EntityCL GetEntityByDatasetId(uint id)
        {
            for (int i = 0; i < 255; ++i)
            {
                CharacterEntity ce = mEntities[i] as CharacterEntity;
                if (ce != null && ce.GetDatasetId() == id)
                {
                    return mEntities[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Searches only the delayed-removal list, so it finds an entity that has already left its
        /// slot but has not yet been destroyed.
        /// </summary>
        public EntityCL GetRomovingEntityByDatasetID(uint id)
        {
            if (mRemoveEntities == null)
                return null;
            for (int i = 0; i < mRemoveEntities.Count; ++i)
            {
                if (mRemoveEntities[i].GetDatasetId() == id)
                {
                    return mRemoveEntities[i];
                }
            }
            return null;
        }


        /// <summary>
        /// Returns the lowest-slot living character of the given NPC type; dead characters and
        /// non-character entities are skipped.
        /// </summary>
        public EntityCL GetFirstAroundEntity(NPCType type)
        {
            for (int i = 0; i < Singleton<EntityManager>.GetInstance().entityList.Length; ++i)
            {
                EntityCL entity = Singleton<EntityManager>.GetInstance().GetEntity(i);
                if (entity == null)
                {
                    continue;
                }
                CharacterEntity charEntity = entity as CharacterEntity;
                if (charEntity == null)
                {
                    continue;
                }
                if (charEntity.EntityIsDead())
                {
                    continue;
                }
                if (entity.GetNPCType() == type)
                {
                    return entity;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the lowest-slot entity of the given type, or null when there is none.
        /// </summary>
        public EntityCL GetFirstEntityByType(EntityType type)
        {
            for (int i = 0; i < Singleton<EntityManager>.GetInstance().entityList.Length; ++i)
            {
                EntityCL entity = Singleton<EntityManager>.GetInstance().GetEntity(i);
                if (entity == null)
                {
                    continue;
                }


                if (entity.GetEntityType() == type)
                {
                    return entity;
                }
            }
            return null;
        }

        /// <summary>
        /// The user always sits in slot 0 (see AddEntity); null means no user has been created yet.
        /// </summary>
        public UserEntity GetUserEntity()
        {
            return mEntities[0] as UserEntity;
        }

        /// <summary>
        /// Same result as GetCurSelectEntity.
        /// </summary>
        public NPCEntity GetSelectNPC()
        {
            UserEntity user = GetUserEntity();

            if (user == null)
                return null;

            return EntityManager.GetInstance().GetEntity(user.Selection) as NPCEntity;
        }
        /// <summary>
        /// Only the bits above the low 8 take part in the match: a player id of 0x1234AB and an
        /// entity id of 0x1234CD both reduce to 0x1234 and match. Only entities whose type is
        /// Player are compared.
        /// </summary>
        public PlayerEntity GetPlayerEntityByPlayerId(ulong playerId)
        {
            if (entityList == null)
                return null;
            playerId >>= 8;//最低位存储apprace
            EntityCL entity = null;
            PlayerEntity player = null;
            for (int index = 0, length = entityList.Length; index < length; ++index)
            {
                entity = entityList[index];
                if (entity == null || entity.GetEntityType() != EntityType.Player)
                {
                    continue;
                }

                if ((long)playerId == entity.mEntityID >> 8)
                {
                    player = entity as PlayerEntity;
                    break;
                }
            }

            return player;
        }

        /// <summary>
        /// Only entities whose type is Player are compared, and the first match in slot order is
        /// returned.
        /// </summary>
        public PlayerEntity GetPlayerEntityByDatasetId(uint datasetId)
        {
            if (entityList == null)
                return null;

            EntityCL entity = null;
            PlayerEntity player = null;
            for (int index = 0, length = entityList.Length; index < length; ++index)
            {
                entity = entityList[index];
                if (entity == null || entity.GetEntityType() != EntityType.Player)
                {
                    continue;
                }

                if (datasetId == entity.GetDatasetId())
                {
                    player = entity as PlayerEntity;
                    break;
                }
            }

            return player;
        }

        /// <summary>
        /// Compares against the dataset id of any entity type and scans from the highest slot down;
        /// 16777215 returns null at once, as in GetObjEntityByObjEntityID.
        /// </summary>
        public EntityCL GetEntityByCompressedIndex(uint compressedIndex)
        {
            if (compressedIndex != 16777215u)
            {
                for (int index = mEntities.Length - 1; index >= 0; --index)
                {
                    EntityCL entity = mEntities[index];
                    if (entity != null && compressedIndex == entity.GetDatasetId())
                        return entity;
                }
            }

            return null;
        }

        public void UpdateVisualProperty(uint gameCycle, byte slot, ushort prop, int pI, string strValue = null)
        {
            // Slot 255 is rejected, matching IsSlotValid; a byte is never negative.
            if (slot < 0 || 255 <= slot)
                return;

            if (mEntities[slot] == null)
                return;
            mEntities[slot].UpdateVisualProperty(gameCycle, slot, prop, pI, strValue);
        }

        /// <summary>
        /// Builds in ascending slot order, so the user in slot 0 is built first.
        /// </summary>
        public void EngineBuildAll()
        {
            for (int i = 0; i < mEntities.Length; ++i)
            {
                if (mEntities[i] != null)
                {
                    mEntities[i].EngineBuild();
                }
            }
        }

        /// <summary>
        /// Removes in descending slot order, the reverse of EngineBuildAll, so slot 0 is handled
        /// last.
        /// </summary>
        public void EngineRemoveAll()
        {
            for (int i = mEntities.Length - 1; i >= 0; --i)
            {
                if (mEntities[i] != null)
                {
                    mEntities[i].EngineRemove();
                }
            }
        }

        /// <summary>
        /// Creates the entity for a slot from its sheet type, gives it its dataset id and alias,
        /// and builds it. Returns false for an invalid slot, an unknown sheet, an unsupported type
        /// or a failed build, and for an existing user in slot 0.
        /// </summary>
        public bool AddEntity(byte slot, uint sheetId, T3Network.TNewEntityInfo NewEntityInfo)
        {
            if (!IsSlotValid(slot))
            {
                return false;
            }

            var sheet = SheetManager.GetInstance().GetSheetByID(sheetId);
            if (sheet == null)
            {
                ClientCommon.Log("can't find sheetid " + sheetId);
                return false;
            }

            // Slot 0 is reserved for the user whatever the sheet type. If a user already exists,
            // only its dataset id is updated and the load-complete report is sent, so the existing
            // user is kept and no new entity is built.
            if (slot == 0)
            {
                if (mEntities[slot] != null)
                {
                    mEntities[slot].SetDatasetId((uint)NewEntityInfo.DataSetIndex);
                    T3MsgHandle.MsgClient.SendLoadUserCompleteReport();
                    return false;
                }
                mEntities[slot] = SceneObjManager.GetInstance().CreateEntity(EntityType.User);                
            }
            else
            {
                switch(sheet.mSheetType)
                {
                    case T3Sheets.EntitySheet.ESheetType.eST_RaceStates:
                        mEntities[slot] = SceneObjManager.GetInstance().CreateEntity(EntityType.Player);
                        break;
                    case T3Sheets.EntitySheet.ESheetType.eST_Creature:
                        // The NPC kind is read from the sheet's NpcType string by enum name. A
                        // name that is not in SimpleNpcType throws, is logged and returns false,
                        // and so does a known kind that creates nothing; only a created entity
                        // breaks out to the shared build steps below.
                        var npc = sheet as T3Sheets.NpcSheet;
                        try
                        {
                            SimpleNpcType snType = (SimpleNpcType)Enum.Parse(typeof(SimpleNpcType), npc.NpcType);
                            switch (snType)
                            {
                                case SimpleNpcType.Teleport:
                                case SimpleNpcType.EnterDgTp:
                                case SimpleNpcType.LeaveDgTp:
                                case SimpleNpcType.EnterWildTp:
                                case SimpleNpcType.DynamicPlace:
                                case SimpleNpcType.ClimbTower:
                                    mEntities[slot] = SceneObjManager.GetInstance().CreateEntity(EntityType.SimpleNpc);
                                    break;
                                case SimpleNpcType.Statue:
                                    mEntities[slot] = SceneObjManager.GetInstance().CreateEntity(EntityType.Statue);
                                    break;
                                case SimpleNpcType.NPC:
                                case SimpleNpcType.Monster:
                                case SimpleNpcType.Bench:
                                    mEntities[slot] = SceneObjManager.GetInstance().CreateEntity(EntityType.NPC);
                                    break;
                                case SimpleNpcType.PetAttach:
                                    mEntities[slot] = SceneObjManager.GetInstance().CreateEntity(EntityType.PetAttach);
                                    break;
                            }
                            if (mEntities[slot] != null)
                            {
                                break;
                            }
                        }
                        catch(Exception e)
                        {
                            global::ClientCommon.Log(e.Message);
                        }
                        return false;
                    case T3Sheets.EntitySheet.ESheetType.eST_Material:
                        mEntities[slot] = SceneObjManager.GetInstance().CreateEntity(EntityType.Collection);
                        break;
                    case T3Sheets.EntitySheet.ESheetType.eST_Sitem:
                        mEntities[slot] = SceneObjManager.GetInstance().CreateEntity(EntityType.Item);
                        break;
                    case T3Sheets.EntitySheet.ESheetType.eST_Fx:
                        mEntities[slot] = SceneObjManager.GetInstance().CreateEntity(EntityType.FX);
                        break;
                    case T3Sheets.EntitySheet.ESheetType.eST_Pet:
                        mEntities[slot] = SceneObjManager.GetInstance().CreateEntity(EntityType.Pet);
                        break;
                    case T3Sheets.EntitySheet.ESheetType.eST_MagicPet:
                        mEntities[slot] = SceneObjManager.GetInstance().CreateEntity(EntityType.MagicPet);
                        break;
                    default:
                        mEntities[slot] = null;
                        break;
                }
            }

            EntityCL entity = mEntities[slot];

            if (entity == null)
            {
                return false;
            }

            // Dataset id and alias are set before BuildEntity, so the build can read them.
            entity.SetDatasetId((uint)NewEntityInfo.DataSetIndex);
            entity.SetNpcAlias(NewEntityInfo.Alias);
            bool successed = false;
            successed = entity.BuildEntity(slot, sheet);
            if (successed == false)
            {
                return false;
            }

            // Items raise no add event; every other new entity raises one carrying the slot and
            // then the sheet id.
            if (!entity.IsItem())
            {
                var eve = ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GEUIAddEntity);
                if(eve != null)
                {
                    eve.SetID(Common.GameEventID.GEUIAddEntity);
                    eve.AddParameter(slot);
                    eve.AddParameter(sheetId);
                }
                
            }
			
            // While the quest portal flag is set, each successful add also raises the
            // load-task-end event.
            if (QuestMgrEx.GetInstance().mPortalFlag)
            {
                ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GEFindLoadTaskEnd);
            }

            return true;
        }

        /// <summary>
        /// 此过程不涉及逻辑部分，仅仅是为了提高不退出程序清理实体的效率
        /// </summary>
        public void RemoveAllEntity()
        {
            // Clears every main slot, including the user in slot 0, without the delay and events
            // of RemoveEntity, then destroys the delayed removals as well.
            for (int i = 0; i < 256; ++i)
            {
                RemoveEntityNoLogic((byte)i);
            }
             ClearOther();
        }

        /// <summary>
        /// 移除地图所有实体 别人 怪物 NPC  不移除用户个体 此过程不涉及逻辑部分
        /// </summary>
        /// <param name="refreshUser">是否刷新用户个体</param>
        public void RemoveAllEntityNotUser(bool refreshUser)
        {
            // Starts at slot 1, so the user in slot 0 survives; the refreshUser argument is not
            // read here.
            for (int i = 1; i < 256; ++i)
            {
                RemoveEntityNoLogic((byte)i);
            }
            ClearOther();     
        }

        /// <summary>
        /// Destroys every delayed removal, then also forgets all drop groups and sets
        /// IsAllEntityVisible back to true; the bulk removals rely on this to leave no state from
        /// the old scene.
        /// </summary>
        private void ClearOther()
        {
            for (int i = 0; i < mRemoveEntities.Count; ++i)
            {
                EntityCL entity = mRemoveEntities[i];
                if (entity != null)
                {
                    entity.OnRemoveOldEntity();
                    SceneObjManager.GetInstance().DestroyEntity(entity);
                    // Slot 255 marks the entity as having no slot.
                    entity.SetSlot(255);
                    mRemoveEntities[i] = null;
                }
            }

            mRemoveEntities.Clear();
            mDropEntitys.Clear();
			IsAllEntityVisible = true;
        }

        public void ClearCampInfo()
        {
            mNeedFlushPlayerName = false;
            CrossGroupManager.GetInstance().mBattleCampValue = 0;
        }

        /// <summary>
        /// Same destruction of delayed removals as ClearOther, but drop groups and the visibility
        /// flag are left as they are.
        /// </summary>
        public void ClearRemoveEntities()
        {
            for (int i = 0; i < mRemoveEntities.Count; ++i)
            {
                EntityCL entity = mRemoveEntities[i];
                if (entity != null)
                {
                    entity.OnRemoveOldEntity();
                    SceneObjManager.GetInstance().DestroyEntity(entity);
                    entity.SetSlot(255);
                    mRemoveEntities[i] = null;
                }
            }

            mRemoveEntities.Clear();
        }

        /// <summary>
        /// 此过程不涉及逻辑部分，仅仅是为了提高不退出程序清理实体的效率
        /// </summary>
        /// <param name="slot"></param>
        public void RemoveEntityNoLogic(byte slot)
        {
            if (!IsSlotValid(slot))
            {
                return;
            }

            EntityCL entity = mEntities[slot];
            if (entity == null)
            {
                return;
            }

            entity.OnRemoveOldEntity();
            SceneObjManager.GetInstance().DestroyEntity(entity);
            entity.SetSlot(255);
            mEntities[slot] = null;
        }

        /// <summary>
        /// Frees the slot in either case and raises the UI delete event with the slot number. An
        /// entity is kept alive in mRemoveEntities only when it asks for delayed removal, no scene
        /// change is in progress and all entities are shown; otherwise it is destroyed at once.
        /// Returns false for an invalid or empty slot.
        /// </summary>
        public bool RemoveEntity(byte slot)
        {
            if (!IsSlotValid(slot))
            {
                return false;
            }

            EntityCL entity = mEntities[slot];
            if (entity != null)
            {
                if (!(entity.IsDelayRemove() && !UserController.ScenceChanging && IsAllEntityVisible))
                {
                    entity.OnRemoveOldEntity();
                    SceneObjManager.GetInstance().DestroyEntity(entity);
                }
                else
                {
                    // A delayed entity gets OnEntityDestroy now and keeps being ticked by
                    // UpdateAllEntity until OnDeleteMonsterEnity or a clear destroys it.
                    mRemoveEntities.Add(entity);
                    entity.OnEntityDestroy();
                }
                entity.SetSlot(255);
                mEntities[slot] = null;
                var eve = ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GEUIDeleteEnity);
                if (eve != null)
                {
                    eve.SetID(Common.GameEventID.GEUIDeleteEnity);
                    eve.AddParameter(slot);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Skips characters whose slot is the 255 marker, so an entity that has already been
        /// detached gets no head refresh.
        /// </summary>
        public void UpdateAllEntityHeadInfo()
        {
            for (int i = 0; i < mEntities.Length; ++i)
            {
                var ent = mEntities[i] as CharacterEntity;
                if (ent == null || ent.GetSlot() == 255)
                    continue;

                ent.OnUpdateHeadInfo(true);
            }
        }

        /// <summary>
        /// Refreshes head info for NPC entities only, with no check of the slot marker.
        /// </summary>
        public void UpdateNPCHead()
        {
            for (int i = 0; i < mEntities.Length; ++i)
            {
                var ent = mEntities[i] as NPCEntity;
                if (ent == null)
                    continue;
                ent.OnUpdateHeadInfo(true);
            }
        }
        /// <summary>
        /// Valid slots are 0 to 254; 255 is the "no slot" value used by SetSlot(255) and by
        /// FindNullSlot when the table is full.
        /// </summary>
        protected bool IsSlotValid(int slot)
		{
            if (slot >= 0 && slot < 255)
            {
                return true;
            }
            return false;
        }

		/// <summary>
		/// The owner slot must itself be valid; the first pet whose mPlayerSlot equals it is
		/// returned, or null when none is found.
		/// </summary>
		public PetEntity GetPetEntityByOwnerSlotId(byte slot)
		{
			if(IsSlotValid(slot))
			{
				for(int i = 0 ; i < mEntities.Length ; i++)
				{
					EntityCL entity = mEntities[i];
					if(entity != null)
					{
						if(entity.IsPet())
						{
							PetEntity petEntity = entity as PetEntity;
							if(petEntity != null)
							{
								if(petEntity.mPlayerSlot == slot)
									return petEntity;
							}
						}
					}
				}
			}
			return null;
		}

        #region 副本内临时制造的怪物实体
        /// <summary>
        /// 临时怪物的死亡回调
        /// </summary>
        /// <param name="eve"></param>
        private void OnDeleteMonsterEnity(ClientEvent eve)
        {
            // Matches by reference, so only the exact entity carried by the event is destroyed;
            // the break right after RemoveAt keeps the cached length from running past the
            // shortened list.
            EntityCL tmpEntity = eve.GetParameter<EntityCL>(0);
            for (int i = 0, length = mRemoveEntities.Count; i < length; ++i)
			{
				if (mRemoveEntities[i] == tmpEntity && tmpEntity != null)
				{
                    tmpEntity.OnRemoveOldEntity();
                    SceneObjManager.GetInstance().DestroyEntity(tmpEntity);
                    mRemoveEntities.RemoveAt(i);
					break;
				}
			}
        }
        #endregion

        #region 玩家展示界面entity其实不能算是entity
        /// <summary>
        /// 加入动画实体
        /// </summary>
        /// <param name="slot"></param>
        /// <param name="meshName"></param>
        /// <param name="colorName"></param>
        /// <param name="eve"></param>
        /// <returns></returns>
        public bool AddCinemaEntity(byte slot, string meshName, string[] colorName,CCinemaEntity.LoadCompleteHandle eve)
        {
            if (mCinemaEntities == null)
                return false;
            if (!IsSlotValid(slot))
            {
                return false;
            }
            mCinemaEntities[slot] = new CCinemaEntity();
            mCinemaEntities[slot].RegisterLoadCompleteEvent(eve);
            mCinemaEntities[slot].EngineBuild(slot, meshName, colorName);
            return true;
        }



        public CCinemaEntity GetCinemaEntityByEntityID(uint slot)
        {
            if (mCinemaEntities == null)
                return null;
            // Indexes the table directly with the given slot.
            return mCinemaEntities[slot];
        }

        /// <summary>
        /// Counts preview models whose manager key equals the given key exactly; a null or empty
        /// key counts as 0.
        /// </summary>
        public int GetCinemaEntityCountByKey(string managerKey)
        {
            if (string.IsNullOrEmpty(managerKey) || mCinemaEntities == null)
                return 0;
            int result = 0;
            for (int i = 0; i < mCinemaEntities.Length; ++i)
            {
                if (mCinemaEntities[i] != null && managerKey.Equals(mCinemaEntities[i].GetManagerKey()))
                    result++;
            }

            return result;
        }

        /// <summary>
        /// 移除所有展示实体
        /// </summary>
        public void RemoveAllCinemaEntity()
        {
            if (mCinemaEntities == null)
                return;

            for (int i = 0; i < mCinemaEntities.Length; ++i)
            {
                if (mCinemaEntities[i] != null)
                {
                    mCinemaEntities[i].OnEntityDestroy();
                    mCinemaEntities[i] = null;
                }
            }
            // The loop has already nulled every entry; this clear empties the table as a whole.
            Array.Clear(mCinemaEntities, 0, mCinemaEntities.Length);
        }

        #endregion

        #region 世界boss的玩家名字显示
        /// <summary>
        /// 血量改变时，玩家的名字区别显示
        /// </summary>
        public void UpdatePlayerShowNameByUnion()
        {       
            if (entityList == null)
                return;
			if(!CMapManager.GetInstance().IsWild()){
				return;
			}
            CharacterEntity ch = null;
            for (int i = 0; i < entityList.Length; ++i)
            {
                ch = entityList[i] as CharacterEntity;
                if (ch == null || !ch.IsPlayer())
                    continue;
                ch.OnUpdateHeadInfo(true);
            } 
        }
		
        /// <summary>
        /// 检测当前场景中是否存在好友
        /// </summary>
        public bool CheckCurSceneCantainsFriends(ulong charId)
        {
            if (entityList == null)
                return false;
            CharacterEntity ch = null;
            for (int i = 0; i < entityList.Length; ++i)
            {
				ch = entityList[i] as CharacterEntity;
                if (ch == null)
                    continue;
                if (FriendManager.IsShortIdEqual((ulong)ch.mEntityID, charId))
                    return true;
            }
            return false;
        }
        #endregion
        /// <summary>
        /// One buffer of slot numbers shared by VisibleList and EntityList and cleared at the start
        /// of each UpdateAllEntity. Both properties return this same instance, so a result held by
        /// a caller changes when either property is read again or the next update runs.
        /// </summary>
        private QuickList<byte> mVisibleEntityList = new QuickList<byte>();

        // 取得可见实体列表
        public QuickList<byte> VisibleList
        {
            get
            {
                // A non-empty buffer is returned as it is, so the scan runs at most once between
                // updates unless the buffer is empty.
                if (mVisibleEntityList.Count > 0)
                {
                    return mVisibleEntityList;
                }
                
                mVisibleEntityList.Clear();
                EntityCL entity = null;
                // Slots are added from highest to lowest, so the list is in descending slot order:
                // visible entities in slots 5 and 2 give [5, 2].
                for (int i = mEntities.Length - 1; i >= 0; --i)
                {
                    entity = mEntities[i];
                    if (entity == null)
                    {
                        continue;
                    }
                    if (entity.IsVisible)
                    {
                        mVisibleEntityList.Add((byte)i);
                    }
                }
                return mVisibleEntityList;
            }
        }
        // 取得所有实体列表
        public QuickList<byte> EntityList
        {
            // Always refills the shared buffer with every occupied slot in descending order,
            // replacing whatever VisibleList had stored.
            get
            {
                mVisibleEntityList.Clear();
                EntityCL entity = null;
                for (int i = mEntities.Length - 1; i >= 0; --i)
                {
                    entity = mEntities[i];
                    if (entity == null)
                    {
                        continue;
                    }
                    mVisibleEntityList.Add((byte)i);
                }
                return mVisibleEntityList;
            }
        }
    }
}
