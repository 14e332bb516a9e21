using UnityEngine;

namespace FenteDex
{
    /// <summary>
    /// A model shown in a window or a cut scene (no scene entity behind it): the mesh and colours
    /// given, spawned like an NPC model under the cinema slot it was added to. Whoever added it
    /// hears when its model is ready.
    /// </summary>
    public class CCinemaEntity : ObjectEntity
    {
        public delegate void LoadCompleteHandle(CCinemaEntity entity);

        private LoadCompleteHandle mLoadComplete = null;

        public void RegisterLoadCompleteEvent(LoadCompleteHandle handle)
        {
            if (handle != null)
            {
                mLoadComplete += handle;
            }
        }

        /// <summary>
        /// Asks for the model: the mesh in the colours given (the first colour names the model's
        /// cache key, as for NPC models). The spawn answers under the slot, which is also the
        /// dataset id the spawn goes by.
        /// </summary>
        public bool EngineBuild(byte slot, string meshName, string[] colorName)
        {
            if (string.IsNullOrEmpty(meshName) || colorName == null || colorName.Length == 0)
            {
                return false;
            }
            if (mInstance == null)
            {
                mInstance = new EntityInstance();
            }
            mSlot = slot;
            mDatasetId = slot;
            mSlotType = ESlotType.Cinema;
            m_EntityType = ESlotType.Cinema;
            mModelName = meshName;
            mResourceName = meshName;
            mBoneName = string.Format("{0}_characterbase", meshName);
            mManagerKey = string.Format("{0}-{1}", meshName, colorName[0]);
            mVpInfo.Clothe = meshName;
            mVpInfo.ClotheColor = colorName;
            mCharacterSpawn = new NPCSpawn(NPCType.FuncNpc);
            mCharacterSpawn.SetSlot(slot, mDatasetId);
            OnCharacterGenerate(ESlotType.Cinema);
            return true;
        }

        public string GetManagerKey()
        {
            return mManagerKey;
        }

        public override void OnCharacterCreated()
        {
            base.OnCharacterCreated();
            if (mEntityStatus == TEntityStatus.Ready && mLoadComplete != null)
            {
                mLoadComplete(this);
            }
        }
    }
}
