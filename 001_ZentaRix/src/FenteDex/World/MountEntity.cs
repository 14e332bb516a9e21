using UnityEngine;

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

        public override EntityType GetEntityType()
        {
            return EntityType.Mount;
        }

        public override NPCType GetNPCType()
        {
            return NPCType.Mount;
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
