using System.Collections.Generic;

namespace FenteDex
{
    /// <summary>
    /// A character's hatred list: how much it hates each entity (by dataset id). Hatred toward an
    /// entity fades out 8 seconds after it was last added to; the most hated entity still in the
    /// list is the one to attack.
    /// </summary>
    public class CHatredManager
    {
        private List<CHatedData> mHatedList = new List<CHatedData>();

        private CHatedData Find(uint datasetID)
        {
            for (int i = 0; i < mHatedList.Count; i++)
            {
                if (mHatedList[i].m_uDatasetID == datasetID)
                {
                    return mHatedList[i];
                }
            }
            return null;
        }

        private CHatedData FindOrAdd(uint datasetID)
        {
            CHatedData data = Find(datasetID);
            if (data == null)
            {
                data = new CHatedData();
                data.m_uDatasetID = datasetID;
                mHatedList.Add(data);
            }
            return data;
        }

        /// <summary>
        /// Adds hateValue to the hatred toward the entity.
        /// </summary>
        public void SetHateValue(uint datasetID, int hateValue)
        {
            FindOrAdd(datasetID).AddHateValue(hateValue);
        }

        /// <summary>
        /// Raises the hatred toward the entity to at least hateValue (more stays as it is); either
        /// way it lasts anew.
        /// </summary>
        public void SetMaxHateValue(uint datasetID, int hateValue)
        {
            CHatedData data = FindOrAdd(datasetID);
            data.AddHateValue(hateValue > data.m_nHateValue ? hateValue - data.m_nHateValue : 0);
        }

        public void ClearHateValue()
        {
            mHatedList.Clear();
        }

        public bool IfHateEntityByDatasetID(uint datasetID)
        {
            CHatedData data = Find(datasetID);
            return data != null && data.IsValid();
        }

        /// <summary>
        /// The slot of the most hated entity that is still in the scene; 255 when there is none.
        /// </summary>
        public byte GetAttackTargetSlot()
        {
            CHatedData best = null;
            EntityCL bestEntity = null;
            for (int i = 0; i < mHatedList.Count; i++)
            {
                CHatedData data = mHatedList[i];
                if (!data.IsValid() || (best != null && !(data > best)))
                {
                    continue;
                }
                EntityCL entity = Singleton<EntityManager>.GetInstance().GetEntityByDatasetId(data.m_uDatasetID);
                if (entity != null)
                {
                    best = data;
                    bestEntity = entity;
                }
            }
            return bestEntity != null ? bestEntity.GetSlot() : EntityCL.INVALID_SLOT;
        }

        /// <summary>
        /// Lets hatred fade; entities whose hatred has run out leave the list.
        /// </summary>
        public void UpdateHatedList(float deltaTime)
        {
            for (int i = mHatedList.Count - 1; i >= 0; i--)
            {
                mHatedList[i].Update(deltaTime);
                if (!mHatedList[i].IsValid())
                {
                    mHatedList.RemoveAt(i);
                }
            }
        }
    }
}
