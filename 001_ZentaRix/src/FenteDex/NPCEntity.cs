using System;
using System.Collections.Generic;

using UnityEngine;

using Common;

using T3Sheets;

namespace FenteDex
{
    /// <summary>
    /// An NPC or monster of the scene, described by its NpcSheet: whether it can be talked to,
    /// collected or harvested, and how.
    /// </summary>
    public class NPCEntity : CharacterEntity
    {
        /// <summary>
        /// Cleared once the user has collected the entity, so it cannot be collected twice.
        /// </summary>
        public bool mCanCollection = true;

        /// <summary>
        /// Riders of the NPC as a (many-seat) mount: the ones the server has put on it, and the ones
        /// sitting on it now.
        /// </summary>
        private List<byte> mLogicRiders = new List<byte>();
        private List<byte> mRealRiders = new List<byte>();

        public override void Reset()
        {
            base.Reset();
            mCanCollection = true;
            mLogicRiders.Clear();
            mRealRiders.Clear();
        }

        public void AddLogicRider(byte riderSlot)
        {
            if (!mLogicRiders.Contains(riderSlot))
            {
                mLogicRiders.Add(riderSlot);
            }
        }

        public void RemoveLogicRider(byte riderSlot)
        {
            mLogicRiders.Remove(riderSlot);
        }

        /// <summary>
        /// Seats the rider on the NPC, which needs both alive and both models loaded; the rider
        /// then stands where the NPC stands.
        /// </summary>
        public EmLogicCode AddRealRider(CharacterEntity rider)
        {
            if (rider == null)
            {
                return EmLogicCode.NullPointer;
            }
            if (EntityIsDead() || rider.EntityIsDead())
            {
                return EmLogicCode.RideErrorBecauseDead;
            }
            if (!IsCharacterResourceReady())
            {
                return EmLogicCode.MountResNotReady;
            }
            if (!rider.IsCharacterResourceReady())
            {
                return EmLogicCode.RiderResNotReady;
            }
            if (!mRealRiders.Contains(rider.GetSlot()))
            {
                mRealRiders.Add(rider.GetSlot());
            }
            rider.SetPosition(mPosition);
            return EmLogicCode.RideOK;
        }

        /// <summary>
        /// The rider gets off; with placeOnGround it is set down on the ground where the NPC is.
        /// </summary>
        public void RemoveOneRider(byte riderSlot, bool placeOnGround)
        {
            if (!mRealRiders.Remove(riderSlot) || !placeOnGround)
            {
                return;
            }
            CharacterEntity rider = Singleton<EntityManager>.GetInstance().GetEntity(riderSlot) as CharacterEntity;
            if (rider != null)
            {
                Vector3 pos = mPosition;
                pos.y = SceneManager.GetInstance().GetHeight(pos);
                rider.SetPosition(pos);
            }
        }

        /// <summary>
        /// All seated riders get off (they stay the NPC's riders and may sit again).
        /// </summary>
        protected void RemoveAllRealRiders()
        {
            for (int i = mRealRiders.Count - 1; i >= 0; --i)
            {
                RemoveOneRider(mRealRiders[i], true);
            }
        }

        protected override bool IfMultiMountHasRider()
        {
            return mRealRiders.Count > 0;
        }

        /// <summary>
        /// The seated riders move with the NPC.
        /// </summary>
        protected override void SetUserPostionIfUserRide(Vector3 pos)
        {
            for (int i = 0; i < mRealRiders.Count; ++i)
            {
                CharacterEntity rider = Singleton<EntityManager>.GetInstance().GetEntity(mRealRiders[i]) as CharacterEntity;
                if (rider != null)
                {
                    rider.SetPosition(pos);
                }
            }
        }

        /// <summary>
        /// The NPC's default name is its sheet's show name (as StatueEntity gives its own); it
        /// reaches the head bar the way a name string from the server does.
        /// </summary>
        public override bool EngineBuild()
        {
            NpcSheet npcSheet = mSheet as NpcSheet;
            if (mBars != null && npcSheet != null)
            {
                string name = npcSheet.mShowName;
                onStringAvailable(0, ref name);
                mBars.SetRealName(npcSheet.mShowName);
            }
            if (!base.EngineBuild())
            {
                return false;
            }
            if (npcSheet != null)
            {
                mVpInfo.SetDefaultClothe(npcSheet.mMeshName, npcSheet.mColorName);
                OnCharacterGenerate();
            }
            return true;
        }

        /// <summary>
        /// The NPC's model is asked of the spawn data its clothe and colour share (as an object
        /// entity's): the first to ask loads it; each asker is created once it is there
        /// (SpawnDataManager, OnCharacterCreated).
        /// </summary>
        public override void OnCharacterGenerate()
        {
            if (mVpInfo.ClotheColor == null || mVpInfo.ClotheColor.Length == 0)
            {
                return;
            }
            mManagerKey = string.Format("{0}-{1}", mVpInfo.Clothe, mVpInfo.ClotheColor[0]);
            SpawnData spawnData = Singleton<CharacterSpawnManager>.GetInstance().GetNpcSpawnData(mManagerKey);
            EntitySpawnData spawnRequest = new EntitySpawnData();
            spawnRequest.mEntityType = mSlotType;
            spawnRequest.mEntityId = GetDatasetId();
            spawnRequest.mMapID = Singleton<GameClient>.GetInstance().MapID;
            spawnData.AddRequestEntityUID(spawnRequest);
            if (spawnData.GetSpawnStatus() == SpawnData.SpawnStatus.EMPTY)
            {
                spawnData.SetSpawnStatus(SpawnData.SpawnStatus.LOADING);
                mCharacterSpawn.CreateOgreWithConfig(mModelName, mVpInfo);
            }
            else
            {
                mCharacterSpawn.SetManagerKey(mManagerKey);
                Singleton<SpawnDataManager>.GetInstance().AddSpawnData(spawnData);
            }
        }

        /// <summary>
        /// The model is there: the NPC takes it as its instance, then is shown.
        /// </summary>
        public override void OnCharacterCreated()
        {
            SetEntityComponent();
            base.OnCharacterCreated();
        }

        public override EntityType GetEntityType()
        {
            return EntityType.NPC;
        }

        /// <summary>
        /// A chief (boss) by its sheet's rank.
        /// </summary>
        public bool IsBoss()
        {
            NpcSheet sheet = GetNpcSheetOfEntity();
            return sheet != null && sheet.mOfficeLvl == TOfficeLvl.Boss;
        }

        protected NpcSheet GetNpcSheetOfEntity()
        {
            return mSheet as NpcSheet;
        }

        /// <summary>
        /// The kind the sheet's NpcType names; NPC when it names none.
        /// </summary>
        public virtual SimpleNpcType GetSimpleNpcType()
        {
            NpcSheet sheet = GetNpcSheetOfEntity();
            SimpleNpcType type;
            if (sheet != null && Enum.TryParse<SimpleNpcType>(sheet.NpcType, out type))
            {
                return type;
            }
            return SimpleNpcType.NPC;
        }

        public override NPCType GetNPCType()
        {
            return GetSimpleNpcType() == SimpleNpcType.Monster ? NPCType.Monster : NPCType.FuncNpc;
        }

        /// <summary>
        /// Picked up at once when clicked (no harvesting time).
        /// </summary>
        public bool IsCollection()
        {
            return GetSimpleNpcType() == SimpleNpcType.Collection;
        }

        public bool IsHarvestMaterial()
        {
            NpcSheet sheet = GetNpcSheetOfEntity();
            return sheet != null && sheet.mHarvestMaterial;
        }

        public bool CanHarvest()
        {
            NpcSheet sheet = GetNpcSheetOfEntity();
            return mCanCollection && sheet != null && (sheet.mHarvestable || sheet.mMissionHarvestable);
        }

        public int CollectTime()
        {
            NpcSheet sheet = GetNpcSheetOfEntity();
            return sheet != null ? sheet.mCollectTime : 0;
        }

        public int GetColloctAnimation()
        {
            NpcSheet sheet = GetNpcSheetOfEntity();
            return sheet != null ? sheet.mCollectAnimation : 0;
        }

        public string GetColloctAniWeapon()
        {
            NpcSheet sheet = GetNpcSheetOfEntity();
            return sheet != null ? sheet.mAniWeapon : string.Empty;
        }

        /// <summary>
        /// The name of the NPC's model, which its pictures are named after.
        /// </summary>
        public string GetResourceName()
        {
            NpcSheet sheet = GetNpcSheetOfEntity();
            return sheet != null && sheet.mMeshName != null ? sheet.mMeshName : string.Empty;
        }

        /// <summary>
        /// Turns the NPC to the user, if it may turn.
        /// </summary>
        public void TalkToPlayer()
        {
            NpcSheet sheet = GetNpcSheetOfEntity();
            if (sheet != null && !sheet.mTurn)
            {
                return;
            }
            EntityCL user = Singleton<EntityManager>.GetInstance().GetEntity(0);
            if (user == null)
            {
                return;
            }
            Dir(user.GetPosition() - GetPosition());
        }
    }
}
