using System;

using UnityEngine;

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

        public override void Reset()
        {
            base.Reset();
            mCanCollection = true;
        }

        public override EntityType GetEntityType()
        {
            return EntityType.NPC;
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
