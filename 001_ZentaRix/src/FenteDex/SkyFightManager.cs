/*
 * Singleton holding the current wave, the total wave count and a map ID. ImpulseMonsterWaveInfo
 * copies both counts from a wave notice, opens the pata_message_panel window if it is not already
 * open, and raises GEFlushFT so that listeners redraw.
 */
using Common;
namespace FenteDex
{
    class SkyFightManager:Singleton<SkyFightManager>
    {
        int mTotalTimes;
        int mMapID;
        int mFightTimes = 1;
        public int TotalTimes
        {
            get { return mTotalTimes; }
            set { mTotalTimes = value; }
        }

        public int FightTimes
        {
            get { return mFightTimes; }
            set { mFightTimes = value; }
        }

        public int MapID
        {
            get { return mMapID; }
            set { mMapID = value; }
        }

        /// <summary>
        /// Init and Clear both reset only the current wave to 1; the total and the map ID keep
        /// their values.
        /// </summary>
        public void Init()
        {
            FightTimes = 1;
          
        }
      

        public void Clear()
        {
            FightTimes = 1;
        }

        public void ImpulseMonsterWaveInfo(ZentaRix.PBMsgNewGroupMonsterComeNotice pb)
        {
            if (pb == null)
                return;
            mFightTimes = (int)pb.pbNotice.group_index;
            mTotalTimes = (int)pb.pbNotice.total_index;

            if (GameUIManager.instance.GetWindow("pata_message_panel") == null)
            {
                GameUIManager.instance.ShowWindow("pata_message_panel");
            }

            Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEFlushFT);

        }

        /// <summary>
        /// Valid only when the total is positive and the current wave is between 1 and the total: 3
        /// of 5 passes, while 0 of 5 and 6 of 5 fail.
        /// </summary>
        public bool isDataOK()
        {
            if (mFightTimes <= 0 || mFightTimes > mTotalTimes)
                return false;
            if (TotalTimes <= 0)
                return false;
            return true;
        }
    }
}
