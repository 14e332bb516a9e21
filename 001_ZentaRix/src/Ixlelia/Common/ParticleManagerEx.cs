/*
 * Singleton that hands out pooled ParticleInstanceEx objects under a shared root that survives
 * scene loads, and tracks each handed-out instance in one of three per-type counters: real, fake
 * or failed. GetParticleInstance asks hasFake whether an effect should skip loading, based on the
 * effect type, hardware quality settings and how many real effects are live, then registers the
 * instance in the matching counter. Instances come back through AddCache, either directly, through
 * ClearType, or when the removal time set by AddRemoveFX expires in the instance's Update.
 * AddCache clears the instance, which removes it from its counter, before pooling it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;

namespace Ixlelia.Common
{
    public class ParticleManagerEx : FenteDex.Singleton<ParticleManagerEx>
    {
        protected const float PARTICLE_MANAGER_DEFAULT_TIMEOUT = 5;

        protected Transform m_ActiveParticleRootTran;

        /// <summary>
        /// Each handed-out instance is added to one of these by state; removal picks the counter
        /// again from the instance's loadFailed and useFake flags.
        /// </summary>
        private CommonCounter<EParticleType, ParticleInstanceEx> m_ParticleCounter = new CommonCounter<EParticleType, ParticleInstanceEx>();
        private CommonCounter<EParticleType, ParticleInstanceEx> m_ParticleFakeCounter = new CommonCounter<EParticleType, ParticleInstanceEx>();
        private CommonCounter<EParticleType, ParticleInstanceEx> m_ParticleFailedCounter = new CommonCounter<EParticleType, ParticleInstanceEx>();

        /// <summary>
        /// Created on first use and kept across scene loads, so instances parented here survive a
        /// scene change; SetParticleActive toggles this one object to hide or show all of them.
        /// </summary>
        protected Transform activeRootTran
        {
            get
            {
                if (m_ActiveParticleRootTran == null)
                {
                    GameObject obj = new GameObject("Fx_Active");
                    GameObject.DontDestroyOnLoad(obj);
                    m_ActiveParticleRootTran = obj.transform;
                }
                return m_ActiveParticleRootTran;
            }
        }
        
        protected MonoBehaviourPool<ParticleInstanceEx> mParticlePool = new MonoBehaviourPool<ParticleInstanceEx>();
        
        /// <summary>
        /// Clear runs first, which also removes the instance from its counter and returns its
        /// loaded object to the resource cache; with no pool the GameObject is destroyed instead.
        /// </summary>
        public void AddCache(ParticleInstanceEx parInstance)
        {
            if (parInstance == null)
                return;

            parInstance.Clear();

            if (mParticlePool == null)
            {
                GameObject.Destroy(parInstance.gameObject);
                return;
            }
            mParticlePool.AddToCache(parInstance);
        }

        public void ClearAllCache()
        {
            mParticlePool.Clear();
        }

        /// <summary>
        /// Clears each type whose enum value is 0 through 9 inclusive.
        /// </summary>
        public void ClearAll()
        {
            for (int i = 0; i <= 9; ++i)
            {
                ClearType((EParticleType)i);
            }
        }

        /// <summary>
        /// Iterates a copied list because each AddCache removes the instance from the live counter
        /// lists.
        /// </summary>
        public void ClearType(EParticleType type)
        {
            List<ParticleInstanceEx> pList = GetParticleList(type);
            if (null == pList ||  pList.Count < 1)
                return;
            for (int i = 0; i < pList.Count; ++i)
            {
                AddCache(pList[i]);
            }
        }

        /// <summary>
        /// Returns null for an empty name or when the pool yields nothing. A caller's useFake true
        /// is kept; otherwise hasFake decides. The instance is counted by its state right after
        /// LoadRes: failed only if failure was reported before LoadRes returned, and a later
        /// failure is moved over by ChangeCounterToFake.
        /// </summary>
        public ParticleInstanceEx GetParticleInstance(string name, EParticleType type, bool useFake = false)
        {
            if (mParticlePool == null || string.IsNullOrEmpty(name))
                return null;

            ParticleInstanceEx p = mParticlePool.GetMonoBehaviour();
            if (null == p)
                return null;

            p.gameObject.transform.parent = activeRootTran;
            p.gameObject.SetActive(true);
            p.gameObject.name = name;
            p.particleType = type;
            if (false == useFake)
            {
                useFake = hasFake(type);
            }
            p.LoadRes(name, useFake);
            if (p.loadFailed)
            {
                m_ParticleFailedCounter.AddValue(type, p);
            }
            else if (p.useFake)
            {
                m_ParticleFakeCounter.AddValue(type, p);
            }
            else
            {
                m_ParticleCounter.AddValue(type, p);
            }
            return p;
        }

        /// <summary>
        /// State_All sums the three counters for the type; other states give 0.
        /// </summary>
        public int GetParticleCount(EParticleType type, EParticleState state)
        {
            switch (state)
            {
                case EParticleState.State_Real:
                    return m_ParticleCounter.GetTypeCount(type);
                case EParticleState.State_Fake:
                    return m_ParticleFakeCounter.GetTypeCount(type);
                case EParticleState.State_Failed:
                    return m_ParticleFailedCounter.GetTypeCount(type);
                case EParticleState.State_All:
                    return m_ParticleCounter.GetTypeCount(type) + m_ParticleFakeCounter.GetTypeCount(type) + m_ParticleFailedCounter.GetTypeCount(type);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the counter's own list, unlike the internal overload, and gives null for
        /// State_All.
        /// </summary>
        public List<ParticleInstanceEx> GetParticleList(EParticleType type, EParticleState state)
        {
            switch (state)
            {
                case EParticleState.State_Real:
                    return m_ParticleCounter.GetList(type);
                case EParticleState.State_Fake:
                    return m_ParticleFakeCounter.GetList(type);
                case EParticleState.State_Failed:
                    return m_ParticleFailedCounter.GetList(type);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Must run before the instance's flags are reset, as Clear does, since the flags select
        /// which counter to remove from.
        /// </summary>
        internal void RemoveFromParticleCounter(ParticleInstanceEx parInstance)
        {
            if (parInstance == null)
                return;

            if (parInstance.loadFailed)
            {
                m_ParticleFailedCounter.RemoveValue(parInstance.particleType, parInstance);
            }
            else if (parInstance.useFake)
            {
                m_ParticleFakeCounter.RemoveValue(parInstance.particleType, parInstance);
            }
            else
            {
                m_ParticleCounter.RemoveValue(parInstance.particleType, parInstance);
            }
        }

        /// <summary>
        /// Records the instance as failed: adds it to the failed counter and removes it from the
        /// real and fake counters.
        /// </summary>
        internal void ChangeCounterToFake(ParticleInstanceEx parInstance)
        {
            if (parInstance == null)
                return; 
            m_ParticleFailedCounter.AddValue(parInstance.particleType, parInstance);
            m_ParticleCounter.RemoveValue(parInstance.particleType, parInstance);
            m_ParticleFakeCounter.RemoveValue(parInstance.particleType, parInstance);
        }

        /// <summary>
        /// Order matters. MustPlay is never fake; with FX display off every other type is fake,
        /// User and UI included; otherwise User and UI are never fake; other types are fake once
        /// the real-effect budget is full; and at particle level 2 or above Player, PlayerPet and
        /// Monster are fake when quality or the current map closes FX.
        /// </summary>
        internal bool hasFake(EParticleType type)
        {
            if (type == EParticleType.MustPlay)
            {
                return false;
            }

            if (HardWareQuality.GetFXShow() == false)
            {
                return true;
            }

            if (type == EParticleType.User || type == EParticleType.UI)
            {
                return false;
            }

            if (IsSystemLeisure(type) == false)
            {
                return true;
            }

            if (HardWareQuality.GetCurSysQualityInfo() != null && HardWareQuality.GetCurSysQualityInfo().mParticleLevel >= 2)
            {
                if (type == EParticleType.Player || type == EParticleType.PlayerPet || type == EParticleType.Monster)
                {
                    if (Singleton<ParticleManager>.GetInstance().IsQualityLevelTypeCloseFx() || Singleton<FxOpConfigManager>.GetInstance().IsCurMapCloseFx())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Builds a new list from all three counters for the type, so callers can change the
        /// counters while iterating it.
        /// </summary>
        internal List<ParticleInstanceEx> GetParticleList(EParticleType type)
        {
            List<ParticleInstanceEx> pList = new List<ParticleInstanceEx>();
            CommonUtils.CopyFrom<ParticleInstanceEx>(pList, m_ParticleCounter.GetList(type), true);
            CommonUtils.CopyFrom<ParticleInstanceEx>(pList, m_ParticleFakeCounter.GetList(type), true);
            CommonUtils.CopyFrom<ParticleInstanceEx>(pList, m_ParticleFailedCounter.GetList(type), true);
            return pList;
        }

        public void AddRemoveFX(ParticleInstanceEx parInstance)
        {
            AddRemoveFX(parInstance, 0);
        }

        /// <summary>
        /// Halves the delay at hardware level 2 or above. A delay of 0 stops the effect now and
        /// sets removal to the current time, so the next Update recycles it. Example: timeOut 4 at
        /// level 2 at time 100 gives removal at 102, with the effect still playing until then.
        /// </summary>
        public void AddRemoveFX(ParticleInstanceEx parInstance, float timeOut)
        {
            if (parInstance == null)
                return;

            if (HardWareQuality.HardWareLevel >= 2)
            {
                timeOut *= 0.5f;
            }

            if (timeOut == 0)
            {
                parInstance.Stop();
            }

            float time = timeOut + Time.time;
            parInstance.RemoveTime = time;
        }

        /// <summary>
        /// Showing the root again calls Play on every instance whose objects are active, restarting
        /// each whether or not it was playing before.
        /// </summary>
        public void SetParticleActive(bool active)
        {
            if (activeRootTran == null)
                return;

            activeRootTran.gameObject.SetActive(active);
            if (active)
            {
                ParticleInstanceEx[] pRoot = activeRootTran.GetComponentsInChildren<ParticleInstanceEx>(false);
                for (int i = 0, max = pRoot.Length; i < max; ++i)
                {
                    ParticleInstanceEx particle = pRoot[i];
                    if (particle != null)
                    {
                        particle.Play();
                    }
                }
            }
        }

        /// <summary>
        /// Compares only the real counter's total across all types with the quality budget, which
        /// is 32 when no quality info exists. Example: budget 32 with 32 real effects returns
        /// false, so hasFake makes new non-exempt effects fake.
        /// </summary>
        internal bool IsSystemLeisure(EParticleType type)
        {
            int _ParticleBalanceCount = 32;
            QualityInfo qInfo = HardWareQuality.GetCurSysQualityInfo();
            if (null != qInfo)
            {
                _ParticleBalanceCount = qInfo.mParticleBalanceCount;
            }
            if (m_ParticleCounter.GetTotalCount() >= _ParticleBalanceCount)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Selects counters in GetParticleCount and GetParticleList; only GetParticleCount handles
        /// State_All.
        /// </summary>
        public enum EParticleState
        {
            State_Real = 0,
            State_Fake = 1,
            State_Failed = 2,
            State_All = 3
        }
    }
}
