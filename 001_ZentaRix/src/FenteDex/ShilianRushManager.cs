/*
 * Tracks the trial tower sweep on the client: the panel picks how many layers to sweep,
 * StartRushShilian asks the server, and the server's replies drive everything else.
 * OnTowerRushResponse starts the sweep. Each OnTowerRushResultNotice adds one layer's gains and
 * moves the cleared layer forward, until a notice marked is_end, or a cancel reply, calls EndRush.
 * OnTowerRushStateResponse loads the current state and the highest layer. The static callbacks let
 * an open panel redraw after each of these steps. The countdown is kept as an absolute end time,
 * so the time left can be read again on every frame without a timer.
 */
using System.Collections.Generic;
using Common;
using T3MsgHandle;
using T3Network;
using ZentaRix;

namespace FenteDex
{
    /// <summary>
    /// The trial tower sweep: the layers cleared and the highest reached (from the state reply),
    /// the layers the player wants to sweep next, the sweep's countdown, and what each swept layer
    /// gave (exp, zhenqi, money and the drops per layer). The sweep costs the config's
    /// rush_cost_num of rush_cost_sheet per layer and takes each layer's rush_cd seconds. The open
    /// sweep panel hooks the static callbacks.
    /// </summary>
    internal class ShilianRushManager : Singleton<ShilianRushManager>
    {
        /// <summary>
        /// Shared by all the static hooks below; each hook is null when no panel has hooked it, and
        /// every call site checks for null first.
        /// </summary>
        public delegate void RushDelegate();

        public static RushDelegate mOneLayerRushOver;
        public static RushDelegate mBeginRushShilian;
        public static RushDelegate mAddBeginItem;
        public static RushDelegate mEndRushShilian;
        public static RushDelegate mOnWaveChanged;

        /// <summary>
        /// IsInRush from a successful start or state reply until EndRush; most methods branch on
        /// it.
        /// </summary>
        private ShilianRushStatu mStatus = ShilianRushStatu.IsFree;
        /// <summary>
        /// The last cleared layer; sweeps always start from the layer after this one.
        /// </summary>
        private int mAlreadyRushWave;
        /// <summary>
        /// The highest layer the player reached, from the state reply and raised by result notices;
        /// it caps how far a sweep can go.
        /// </summary>
        private int mHighestWave;
        /// <summary>
        /// A count of layers relative to mAlreadyRushWave, not an absolute layer number.
        /// </summary>
        private int mRushWave;
        /// <summary>
        /// Cached seconds: the estimated duration while idle, the time left while sweeping; see
        /// OnCutdownTimeChanged.
        /// </summary>
        private double mCutdownTime;
        // while sweeping: when the sweep ends (UnityEngine.Time.realtimeSinceStartup)
        private double mRushEndTime;
        /// <summary>
        /// Only OnCostMoneyChanged sets this, so call it again after mRushWave changes or the shown
        /// cost stays stale.
        /// </summary>
        private uint mNeedCostNum;
        private long mGainExp;
        private long mGainZq;
        private long mGainMoney;
        /// <summary>
        /// Keyed by absolute layer number. A repeated layer replaces its drop list, while the exp,
        /// zhenqi and money totals still add up.
        /// </summary>
        private readonly Dictionary<int, List<ShilisnRushDrop>> mRewardMap = new Dictionary<int, List<ShilisnRushDrop>>();

        /// <summary>
        /// Resets everything, including the gains that EndRush keeps.
        /// </summary>
        public void Clear()
        {
            mStatus = ShilianRushStatu.IsFree;
            mAlreadyRushWave = 0;
            mHighestWave = 0;
            mRushWave = 0;
            mCutdownTime = 0;
            mRushEndTime = 0;
            mNeedCostNum = 0;
            ClearGains();
        }

        private void ClearGains()
        {
            mGainExp = 0;
            mGainZq = 0;
            mGainMoney = 0;
            mRewardMap.Clear();
        }

        /// <summary>
        /// Can return null; every caller treats a null config as zero cost, zero time or an empty
        /// sheet name.
        /// </summary>
        private static PBTowerRush GetConfig()
        {
            return Singleton<CClimbTowerManager>.GetInstance().GetTowerRushCfg();
        }

        private static double Now()
        {
            // Real time since startup, so the countdown does not follow timeScale changes.
            return UnityEngine.Time.realtimeSinceStartup;
        }

        #region 状态

        public ShilianRushStatu GetShilianRushStatus()
        {
            return mStatus;
        }

        public void SetShilianRushStatus(ShilianRushStatu status)
        {
            mStatus = status;
        }

        public int GetAlreadyRushWave()
        {
            return mAlreadyRushWave;
        }

        public int GetHighestWave()
        {
            return mHighestWave;
        }

        public long GetGainExp()
        {
            return mGainExp;
        }

        public long GetGainZq()
        {
            return mGainZq;
        }

        public long GetGainMoney()
        {
            return mGainMoney;
        }

        /// <summary>Swept layer -> its drops, in the order the layers were swept.</summary>
        public Dictionary<int, List<ShilisnRushDrop>> GetRewardMap()
        {
            return mRewardMap;
        }

        public int GetRewardMapCount()
        {
            return mRewardMap.Count;
        }

        public List<ShilisnRushDrop> GetRewardList(int wave)
        {
            List<ShilisnRushDrop> drops;
            return mRewardMap.TryGetValue(wave, out drops) ? drops : null;
        }

        /// <summary>Shows the sweep among the state tips while it runs.</summary>
        public void HandleStateTip()
        {
            // The bool tells the tip manager whether the sweep tip is active, so calling this when
            // idle switches it off.
            Singleton<StateTipManager>.GetInstance().ChangeState(mStatus == ShilianRushStatu.IsInRush, StateTipType.ShilianRush, StateTipStatus.Open);
        }

        #endregion

        #region 扫荡层数

        /// <summary>How many layers past the cleared ones the next sweep covers.</summary>
        public int GetRushWave()
        {
            return mRushWave;
        }

        private int GetMaxRushWave()
        {
            // The most layers a sweep can cover, e.g. highest 30 and cleared 20 gives 10, or 0 if
            // nothing is left above the cleared layer.
            return mHighestWave > mAlreadyRushWave ? mHighestWave - mAlreadyRushWave : 0;
        }

        public void SetRushWave(byte rushWave)
        {
            // Clamps to the maximum, e.g. 15 with a maximum of 10 stores 10.
            mRushWave = rushWave > GetMaxRushWave() ? GetMaxRushWave() : rushWave;
        }

        public void SetMaxRushWave()
        {
            mRushWave = GetMaxRushWave();
        }

        public void ResetRushWave()
        {
            mRushWave = 0;
        }

        public void AddRushWave()
        {
            if (mRushWave < GetMaxRushWave())
            {
                mRushWave++;
            }
        }

        public void MinusRushWave()
        {
            // Stops at 1, so the minus button never reaches 0; a value already at 0 (after
            // ResetRushWave) stays 0.
            if (mRushWave > 1)
            {
                mRushWave--;
            }
        }

        /// <summary>The seconds the chosen layers take: each layer's rush_cd from the config.</summary>
        private double GetRushSeconds(int fromLayer, int layerCount)
        {
            PBTowerRush cfg = GetConfig();
            if (cfg == null)
            {
                return 0;
            }
            double seconds = 0;
            // Adds rush_cd for every config entry in the half-open range (fromLayer, fromLayer +
            // layerCount], e.g. 20 and 5 sums layers 21 to 25. A layer missing from the config
            // adds nothing, and a duplicate entry counts twice.
            for (int i = 0; i < cfg.tower_rush.Count; i++)
            {
                PBTowerRunshInfo info = cfg.tower_rush[i];
                if (info != null && info.layer > fromLayer && info.layer <= fromLayer + layerCount)
                {
                    seconds += info.rush_cd;
                }
            }
            return seconds;
        }

        /// <summary>
        /// Idle: the time the chosen layers would take. Sweeping: the time left.
        /// </summary>
        public void OnCutdownTimeChanged()
        {
            if (mStatus == ShilianRushStatu.IsInRush)
            {
                // Clamped at 0 so a sweep past its end time, or one whose wait was cleared, never
                // shows a negative time.
                mCutdownTime = mRushEndTime > Now() ? mRushEndTime - Now() : 0;
            }
            else
            {
                mCutdownTime = GetRushSeconds(mAlreadyRushWave, mRushWave);
            }
        }

        public double GetCutdownTime()
        {
            // While sweeping, the time left is recomputed on every read, so a panel polling each
            // frame sees it count down.
            if (mStatus == ShilianRushStatu.IsInRush)
            {
                OnCutdownTimeChanged();
            }
            return mCutdownTime;
        }

        public void OnCostMoneyChanged()
        {
            PBTowerRush cfg = GetConfig();
            // Per-layer cost times the layer count, e.g. rush_cost_num 3 and 5 layers gives 15; 0
            // when there is no config or the per-layer cost is not positive.
            mNeedCostNum = cfg != null && cfg.rush_cost_num > 0 ? (uint)(cfg.rush_cost_num * mRushWave) : 0;
        }

        public string GetRushCostSheetName()
        {
            PBTowerRush cfg = GetConfig();
            return cfg != null && cfg.rush_cost_sheet != null ? cfg.rush_cost_sheet : string.Empty;
        }

        public uint GetNeedCostSheetNum()
        {
            return mNeedCostNum;
        }

        #endregion

        #region 消息

        /// <summary>Sweeps rushWave layers past the cleared ones (0 sweeps none).</summary>
        public void StartRushShilian(int rushWave)
        {
            // Ignores a new request while a sweep is running, so only one sweep is ever in flight
            // from this client.
            if (rushWave <= 0 || mStatus == ShilianRushStatu.IsInRush)
            {
                return;
            }
            // The server gets an absolute target layer, e.g. cleared 20 plus 5 asks for 25, always
            // at Simple difficulty.
            MsgShilianRush.SendTowerRushRequest(PBETowerDifficulty.eTowerDifficulty_Simple, mAlreadyRushWave + rushWave);
        }

        public void OnTowerRushResponse(ref BitMemStream msg)
        {
            PBTowerRushResponse response = msg.ReadPB<PBTowerRushResponse>();
            if (response == null)
            {
                return;
            }
            // 1 is the only success code; any other code is shown as a message keyed by its
            // number, and the state is left untouched.
            if (response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            mStatus = ShilianRushStatu.IsInRush;
            mAlreadyRushWave = response.cur_layer;
            // Turns the server's absolute last layer back into a relative count, clamped at 0.
            mRushWave = response.max_rush_layer > response.cur_layer ? response.max_rush_layer - response.cur_layer : 0;
            // rush_cd is taken as seconds from now and turned into an absolute end time.
            mRushEndTime = Now() + response.rush_cd;
            // Runs before the begin callback, so the panel opens the new sweep with empty totals
            // and no drops.
            ClearGains();
            OnCutdownTimeChanged();
            if (mBeginRushShilian != null)
            {
                mBeginRushShilian();
            }
        }

        /// <summary>One layer swept: its gains and drops are added; the last one ends the sweep.</summary>
        public void OnTowerRushResultNotice(ref BitMemStream msg)
        {
            PBMsgTowerRushResultNotice notice = msg.ReadPB<PBMsgTowerRushResultNotice>();
            if (notice == null)
            {
                return;
            }
            mGainExp += notice.exp;
            mGainZq += notice.zhenqi;
            mGainMoney += notice.money;
            List<ShilisnRushDrop> drops = new List<ShilisnRushDrop>();
            for (int i = 0; i < notice.drop_list.Count; i++)
            {
                if (notice.drop_list[i] == null)
                {
                    continue;
                }
                ShilisnRushDrop drop = new ShilisnRushDrop();
                drop.sheetId = notice.drop_list[i].sheet_id;
                drop.count = notice.drop_list[i].count;
                drops.Add(drop);
            }
            mRewardMap[notice.layer] = drops;
            // Moves the sweep forward by the notice's layer. For example, cleared 20, 5 to go and
            // layer 22 leaves 3 to go with 22 cleared. A layer at or below the cleared one only
            // records its drops.
            if (notice.layer > mAlreadyRushWave)
            {
                mRushWave = mRushWave > notice.layer - mAlreadyRushWave ? mRushWave - (notice.layer - mAlreadyRushWave) : 0;
                mAlreadyRushWave = notice.layer;
            }
            if (notice.layer > mHighestWave)
            {
                mHighestWave = notice.layer;
            }
            // Each notice restarts the countdown with the server's remaining time.
            mRushEndTime = Now() + notice.rush_cd;
            // Both per-layer callbacks run after the totals are updated, and before EndRush, so
            // the panel sees the last layer before the end callback.
            if (mAddBeginItem != null)
            {
                mAddBeginItem();
            }
            if (mOneLayerRushOver != null)
            {
                mOneLayerRushOver();
            }
            if (notice.is_end)
            {
                EndRush();
            }
        }

        /// <summary>
        /// Keeps the gains and the reward map so the panel can still show the finished sweep; only
        /// Clear or the next start reply empties them.
        /// </summary>
        private void EndRush()
        {
            mStatus = ShilianRushStatu.IsFree;
            mRushEndTime = 0;
            mRushWave = 0;
            if (mEndRushShilian != null)
            {
                mEndRushShilian();
            }
        }

        public void OnTowerRushStateResponse(ref BitMemStream msg)
        {
            PBMsgTowerRushStateResponse response = msg.ReadPB<PBMsgTowerRushStateResponse>();
            if (response == null)
            {
                return;
            }
            if (response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            // Any nonzero rush_state counts as sweeping.
            mStatus = response.rush_state != 0 ? ShilianRushStatu.IsInRush : ShilianRushStatu.IsFree;
            mAlreadyRushWave = response.cur_layer;
            mHighestWave = response.max_layer;
            if (mStatus == ShilianRushStatu.IsInRush)
            {
                // Takes the layers left from the server's client_layer, so a sweep that was
                // running when the state was asked for is picked up again.
                mRushWave = response.client_layer > response.cur_layer ? response.client_layer - response.cur_layer : 0;
                mRushEndTime = Now() + response.rush_cd;
            }
            else if (mRushWave > GetMaxRushWave())
            {
                // When idle, the chosen count is only shrunk to fit the new maximum and is
                // otherwise kept.
                mRushWave = GetMaxRushWave();
            }
            OnCutdownTimeChanged();
            // Game event first, then the static hook; both run even when the player is idle.
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEShilianInfoReady);
            if (mOnWaveChanged != null)
            {
                mOnWaveChanged();
            }
        }

        /// <summary>The sweep ticket clears the wait: the rest of the layers come at once.</summary>
        public void OnTowerRushClearCDResponse(ref BitMemStream msg)
        {
            PBMsgTowerRushClearCDResponse response = msg.ReadPB<PBMsgTowerRushClearCDResponse>();
            if (response == null)
            {
                return;
            }
            if (response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            // Only the wait is cleared; the status stays IsInRush until a notice with is_end
            // arrives.
            mRushEndTime = Now();
            mCutdownTime = 0;
        }

        public void OnTowerRushCancelResponse(ref BitMemStream msg)
        {
            PBMsgTowerRushCancalResponse response = msg.ReadPB<PBMsgTowerRushCancalResponse>();
            if (response == null)
            {
                return;
            }
            if (response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            // Same ending as the last result notice, so the end callback runs either way.
            EndRush();
        }

        #endregion
    }
}
