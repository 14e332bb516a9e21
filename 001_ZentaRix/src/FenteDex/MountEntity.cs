using UnityEngine;

using T3Sheets;

namespace FenteDex
{
    /// <summary>
    /// A mount (or boat) entity that characters ride. Its show type is the fashion slot it is
    /// shown with; mPlayerSlot is the slot of the character it belongs to.
    /// </summary>
    public class MountEntity : ObjectEntity
    {
        public byte mPlayerSlot = EntityCL.INVALID_SLOT;
        public uint mLeaderDatasetID = 0;

        private uint mShowType = 0;
        private bool mIsRiding = false;
        private ParticleSystem[] mStaticParticles = null;

        /// <summary>
        /// Whether the rider stands on the mount (instead of sitting).
        /// </summary>
        public bool IsStandRideMount = false;

        public override EntityType GetEntityType()
        {
            return EntityType.Mount;
        }

        public override NPCType GetNPCType()
        {
            return NPCType.Mount;
        }

        public override void Reset()
        {
            base.Reset();
            mPlayerSlot = EntityCL.INVALID_SLOT;
            mLeaderDatasetID = 0;
            mShowType = 0;
            mIsRiding = false;
            IsStandRideMount = false;
            mStaticParticles = null;
        }

        /// <summary>
        /// Whether the mount's model is loaded and shown, so riders can be put on it.
        /// </summary>
        public bool IsCharacterResourceReady()
        {
            EntityInstance instance = GetInstance();
            return mEntityStatus == TEntityStatus.Ready && instance != null && instance.InstanceObject != null && !mIsHided;
        }

        /// <summary>
        /// Shows the mount's model; false while it is not loaded.
        /// </summary>
        public bool ShowMount()
        {
            EntityInstance instance = GetInstance();
            if (instance == null || instance.InstanceObject == null)
            {
                return false;
            }
            mIsHided = false;
            SetActive(true);
            return true;
        }

        /// <summary>
        /// Whether the owner sits on the mount now.
        /// </summary>
        public bool IsRidingNow()
        {
            return mIsRiding;
        }

        /// <summary>
        /// Puts the owner (the character in mPlayerSlot) on the mount: the owner then takes the
        /// mount's place.
        /// </summary>
        public void AttachPlayerEntity()
        {
            CharacterEntity owner = Singleton<EntityManager>.GetInstance().GetEntity(mPlayerSlot) as CharacterEntity;
            if (owner == null)
            {
                return;
            }
            owner.SetPosInstance(GetInstance());
            mIsRiding = true;
        }

        /// <summary>
        /// Shows the mount as the sheet (in the fashion) says; a new sheet builds it anew.
        /// </summary>
        public void Flush(MountSheet sheet, uint fashionSlotId = 0)
        {
            SetShowType(fashionSlotId);
            if (sheet != null && sheet != mSheet)
            {
                BuildEntity(mSlot, sheet);
            }
        }

        /// <summary>
        /// Shows the mount in another fashion: a new show type builds the mount anew.
        /// </summary>
        public void ChangeMountShow(uint fashionSlotId)
        {
            if (mShowType == fashionSlotId)
            {
                return;
            }
            SetShowType(fashionSlotId);
            if (mSheet != null)
            {
                BuildEntity(mSlot, mSheet);
            }
        }

        /// <summary>
        /// Takes the effects the mount's model carries (its particle systems) as its static effects
        /// and starts them.
        /// </summary>
        public void InitStaticFx()
        {
            EntityInstance instance = GetInstance();
            if (instance == null || instance.InstanceObject == null)
            {
                mStaticParticles = null;
                return;
            }
            mStaticParticles = instance.InstanceObject.GetComponentsInChildren<ParticleSystem>(true);
            ResetStaticFX();
        }

        /// <summary>
        /// Starts the static effects over (after the mount was hidden or its effects were off).
        /// </summary>
        public void ResetStaticFX()
        {
            if (mStaticParticles == null)
            {
                return;
            }
            for (int i = 0; i < mStaticParticles.Length; ++i)
            {
                if (mStaticParticles[i] == null)
                {
                    continue;
                }
                mStaticParticles[i].Stop();
                mStaticParticles[i].Clear();
                mStaticParticles[i].Play();
            }
        }

        /// <summary>
        /// The name of the mount's body bone in the given fashion (turning it turns the whole mount).
        /// </summary>
        public string GetBoneName(uint fashionSlotId)
        {
            MountSheet sheet = mSheet as MountSheet;
            if (sheet == null)
            {
                return string.Empty;
            }
            return sheet.GetBoneName(fashionSlotId, Common.EStickBone.Chest);
        }

        public void SetShowType(uint fashionSlotId)
        {
            mShowType = fashionSlotId;
        }

        public uint GetShowType()
        {
            return mShowType;
        }

        /// <summary>
        /// Moves the mount straight to the position.
        /// </summary>
        public void SetPositionEx(Vector3 pos)
        {
            SetPosition(pos);
        }

        /// <summary>
        /// Faces the direction at once, without turning over time.
        /// </summary>
        public void DirAtOnce(Vector3 dir)
        {
            Dir(dir);
            mOrg = mWantOrg;
            EntityInstance instance = GetInstance();
            if (instance != null)
            {
                instance.Rotate = mWantRotation;
            }
        }
    }
}
