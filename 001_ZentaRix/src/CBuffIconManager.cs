/*
 * Keeps the current set of buff icons from the latest notice and counts down their remaining time
 * every frame, recycling entry objects through a lazily created pool. ReceiveBuffIconInfo queues a
 * flush event, returns the previous entries to the pool, rents one entry per incoming buff and
 * stamps the current real time. Update subtracts the real time elapsed since that stamp from each
 * entry. Each entry scales its incoming times by 1e-3 and offers a progress factor, a table lookup
 * for UI data and a remaining-time text.
 */
using ZentaRix;
using FenteDex;
using UnityEngine;
using System.Collections.Generic;
using BattleModule;
using Common;

public class CBuffIconManager : Singleton<CBuffIconManager>
{
    private List<CBuffIconData> mBuffList;
    private SimpleObjectPool mSimpleObjPool;
    private float mCurrentTime = 0;
    public void ReceiveBuffIconInfo(PBBuffShowInfoNotice notice)
    {
        // The event is queued before the empty check, so listeners are told to refresh even when
        // the notice clears every icon.
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMFlushBuffIconDisplay);
        if (notice == null || notice.buff_info == null || notice.buff_info.Count == 0)
        {
            ClearBuffIconData();
            return;
        }

        // The first notice creates the list; later notices first hand the old entries back to the
        // pool, so the list only ever mirrors the latest notice.
        if (mBuffList == null)
        {
            mBuffList = new List<CBuffIconData>();
        }
        else
        {
            ClearBuffIconData();
        }

        CBuffIconData tmpIconData = null;
        PBBuffShowInfo tmpPBInfo = null;
        for (int i = 0; i < notice.buff_info.Count; ++i)
        {
            tmpPBInfo = notice.buff_info[i];
            tmpIconData = GetBuffIconData();
            // A failed rent skips that buff, so the list can hold fewer entries than the notice
            // sent.
            if (tmpIconData == null)
            {
                continue;
            }
            tmpIconData.InitData(tmpPBInfo);
            mBuffList.Add(tmpIconData);
        }
        // Stamping here makes the first Update measure from receipt of the notice, not from an
        // older frame.
        mCurrentTime = Time.realtimeSinceStartup;
    }

    public void Update()
    {
        if (mBuffList == null || mBuffList.Count == 0)
        {
            return;
        }
        CBuffIconData tmpData = null;
        float tmpTime = Time.realtimeSinceStartup;

        // realtimeSinceStartup ignores time scale, so countdowns keep running while the game is
        // paused or slowed.
        float tmpDiff = tmpTime - mCurrentTime;
        mCurrentTime = tmpTime;

        for (int i = 0; i < mBuffList.Count; ++i )
        {
            tmpData = mBuffList[i];
            if (tmpData != null)
            {
                tmpData.Update(tmpDiff);
            }
        }
    }

    public List<CBuffIconData> GetBuffList()
    {
        // This is the live list, so a later notice or clear empties and refills what the caller
        // holds.
        return mBuffList;
    }

    public void ClearBuffIconData()
    {
        if (mBuffList == null)
        {
            return;
        }

        SimpleObjectPool tmpObjPool = GetCacheClassData();
        if(tmpObjPool == null)
        {
            return;
        }

        // Each entry goes back to the pool, so references taken earlier may be reused for other
        // buffs.
        while (mBuffList.Count > 0)
        {
            tmpObjPool.GiveBackClassData(mBuffList[0]);
            mBuffList.RemoveAt(0);
        }
    }

    private CBuffIconData GetBuffIconData()
    {
        SimpleObjectPool tmpObjPool = GetCacheClassData();
        if (tmpObjPool == null)
        {
            return null;
        }
        return tmpObjPool.RentClassData() as CBuffIconData;
    }

    private SimpleObjectPool GetCacheClassData()
    {
        if (mSimpleObjPool == null)
        {
            mSimpleObjPool = new SimpleObjectPool();
            mSimpleObjPool.InitType(typeof(CBuffIconData), 0);
        }

        return mSimpleObjPool;
    }

    public class CBuffIconData
    {
        private float mLeftTime;
        private float mTotalTime;
        public int mBuffID;

        public bool mValid;

        /// <summary>
        /// Progress from 0 to 1; for example a total of 10 with 2.5 left gives 1 - 0.25 = 0.75, and
        /// a total of zero or less reports 1.
        /// </summary>
        public float mFactor
        {
            get
            {
                if(mTotalTime <= 0)
                {
                    return 1f;
                }

                return 1f - mLeftTime / mTotalTime;
            }
        }

        public void InitData(PBBuffShowInfo pbBuffShowInfo)
        {
            if(pbBuffShowInfo == null)
            {
                return;
            }

            mBuffID = pbBuffShowInfo.buff_id;
            // A value of 5000 becomes 5, which is the unit Update subtracts real-time seconds
            // from.
            mLeftTime = pbBuffShowInfo.left_time * 1e-3f;
            mTotalTime = pbBuffShowInfo.total_time * 1e-3f;

            mValid = pbBuffShowInfo.is_valid;
        }

        public void Update(float deltaTime)
        {
            // Buffs without a total time, and those already at zero, are left unchanged.
            if(mTotalTime <= 0 || mLeftTime == 0)
            {
                return;
            }

            mLeftTime -= deltaTime;
            // Clamping to zero keeps mFactor at most 1 and stops later updates through the check
            // above.
            if (mLeftTime <= 0)
            {
                mLeftTime = 0;
            }
        }

        // 读表获取ui相关信息
        public SkillUIInfoData GetUIInfo()
        {
            BUFFData tmpBuffData = Singleton<BattleDataManager>.GetInstance().GetConfigData(BattleCfgType.Buff, mBuffID, 0) as BUFFData;
            if (tmpBuffData == null)
            {
                return null;
            }
            return tmpBuffData.m_SkillUIInfoData;
        }

        private static string s_BuffTipsFormatKey = null;
        public string GetLeftSecondsDes()
        {
            // With no total time a fixed string is shown, looked up once and kept in the static
            // field; otherwise the remaining time is cut to whole seconds and formatted.
            if(mTotalTime == 0)
            {
                if(string.IsNullOrEmpty(s_BuffTipsFormatKey))
                {
                    s_BuffTipsFormatKey = T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuffTipsFormatKey2");
                }
                return s_BuffTipsFormatKey;
            }
            return ClientRTextSupport.GetLeftTimeFormatHourMinuteSecond((int)mLeftTime);
        }
    }
}
