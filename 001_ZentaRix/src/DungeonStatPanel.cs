/*
 * Shows countdown text for the current scene on up to four optional labels: a dungeon time label,
 * a hidden dynamic label, an arena label and a boss label. Awake finds each label by child path
 * and saves its starting color. OnShow picks the path: a guild manor dungeon starts a guild-fire
 * countdown on the main label, while a playing dungeon blanks all labels and calls StartCountDown,
 * which the GERefreshBattleTime event also triggers. Only one countdown is held at a time, in
 * registInfo, so each start cancels the previous registration first and each time-up handler
 * cancels its own. OnRemove drops the references and unsubscribes the handler added in Awake.
 */
using UnityEngine;
using Common;
using FenteDex;

internal class DungeonStatPanel : GameUIPanelBase
{
    UILabel mStatTime;                            // 副本剩余时间
    UILabel mStatTimeDyn;                         // 怪物剩余时间
    UILabel mStatTimePVP;                        //竞技场时间
    UILabel mStatTimeWorldBoss;                 //world boss时间
    /// <summary>
    /// Handle for the one countdown registered with CountDownManager, or null when none is running.
    /// The guild-fire and dungeon paths both use it, which is why each cancels it before
    /// registering a new one.
    /// </summary>
    CountDownManager.CountDonwRegisterInfo registInfo;
    GameObject m_StartTimeGo;
    /// <summary>
    /// Colors read from each label in Awake and restored when the remaining time is above the red
    /// threshold; white stays if the label is missing.
    /// </summary>
    private Color mOriginalColor = Color.white;
    private Color mOriginalColorDyn = Color.white;
    private Color mOriginalColorPVP = Color.white;
    private Color mOriginalColorWorldBoss = Color.white;
    public void Awake()
    {
        m_StartTimeGo = ObjectCommon.GetChild(this.gameObject, "Anchor/Window", false);

        mStatTime = ObjectCommon.GetChildUILabel(this.gameObject, "Anchor/Window/l8");
        if (mStatTime != null)
        {
            mOriginalColor = mStatTime.color;
        }

        mStatTimeDyn = ObjectCommon.GetChildUILabel(this.gameObject, "Anchor/Window/l8test");
        if (mStatTimeDyn != null)
        {
            mOriginalColorDyn = mStatTimeDyn.color;
            // The dynamic label starts hidden.
            mStatTimeDyn.gameObject.SetActive(false);
        }

        mStatTimePVP = ObjectCommon.GetChildUILabel(this.gameObject, "Anchor_pvp/Window/l8");
        if (mStatTimePVP != null)
        {
            mOriginalColorPVP = mStatTimePVP.color;
        }

        mStatTimeWorldBoss = ObjectCommon.GetChildUILabel(this.gameObject, "Anchor_boss/Window/l8");
        if(mStatTimeWorldBoss != null)
        {
            mOriginalColorWorldBoss = mStatTimeWorldBoss.color;
        }

        // Subscribed here and removed in OnRemove, so a refresh event restarts the countdown while
        // the panel exists; the handler ignores the event argument.
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshBattleTime, StartCountDown);
    }

    public override void OnShow(object showParam = null)
    {
        // Guild manor dungeons get the guild-fire countdown first; if a dungeon is also playing,
        // StartCountDown below cancels it and registers its own in the same field.
        if (Singleton<FenteDex.CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_GuildManorDungeon)
        {
            OnGuildFireCountDown();
        }
        if (this.m_StartTimeGo != null)
        {
            // In eSPT_Wild and esPT_BianJing scenes the window is hidden; every other scene type
            // shows it.
            if (FenteDex.Singleton<FenteDex.CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_Wild ||
                FenteDex.Singleton<FenteDex.CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.esPT_BianJing)
            {
                this.m_StartTimeGo.SetActive(false);
            }
            else
            {
                this.m_StartTimeGo.SetActive(true);
            }
        }
        // Outside a running dungeon the labels keep their text and no dungeon countdown starts.
        if (!FenteDex.Singleton<DungeonManager>.GetInstance().DungeonPlaying())
        {
            return;
        }

        // Labels are blanked before the countdown starts, so text from an earlier showing does not
        // remain.
        if (mStatTime != null)
        {
            mStatTime.text = string.Empty;
        }
        if (mStatTimeDyn != null)
        {
            mStatTimeDyn.text = string.Empty;
        }

        if (mStatTimePVP != null)
        {
            mStatTimePVP.text = string.Empty;
        }

        if (mStatTimeWorldBoss != null)
        {
            mStatTimeWorldBoss.text = string.Empty;
        }

        // Passing null is allowed because StartCountDown never reads its event argument.
        StartCountDown(null);
    }

    public override void OnClose()
    {
    }

    public override void OnRemove()
    {
        mStatTime = null;
        mStatTimeDyn = null;
        // Any live registration is cleared and released along with the other references.
        if (registInfo != null)
        {
            registInfo.Clear();
            registInfo = null;
        }
        mStatTimePVP = null;
        m_StartTimeGo = null;
        mStatTimeWorldBoss = null;
        FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshBattleTime, StartCountDown);
    }

    private void OnGuildFireCountDown()
    {
        // The countdown length is taken from GuildManager's m_GuildFireCount.
        int countDownTime = GuildManager.GetInstance().m_GuildFireCount;
        // Only the main label shows guild-fire time, so the other three are blanked.
        if (mStatTimeDyn != null)
        {
            mStatTimeDyn.text = string.Empty;
        }
        if (mStatTimePVP != null)
        {
            mStatTimePVP.text = string.Empty;
        }

        if (mStatTimeWorldBoss != null)
        {
            mStatTimeWorldBoss.text = string.Empty;
        }
        // Cancel any running countdown first, since registInfo holds only one.
        if (registInfo != null)
        {
            Singleton<CountDownManager>.GetInstance().CancleCountDown(ref registInfo);
            registInfo = null;
        }
        // Counts down on Unity engine time with per-second callbacks: OnGuildFireTimeChanged draws
        // each tick and OnGuildFireTimeUp ends it.
        registInfo = Singleton<CountDownManager>.GetInstance().RegisterCountDown(countDownTime,
            new CountDownManager.OnTimeChanged(OnGuildFireTimeChanged),
            new CountDownManager.OnTimeUp(OnGuildFireTimeUp),
            CountDownManager.TimeChangeType.Second,
            0,
            CountDownManager.TimeType.UnityEngineTime,
            CountDownManager.TimeTrendType.Down);
    }

    private void OnGuildFireTimeChanged(float remaintime)
    {
        if (mStatTime != null && mStatTime.gameObject != null)
        {
            // Text turns red in the last 10 seconds: at 12 it keeps its normal color, at 10 it
            // turns red.
            if (remaintime <= 10f)
            {
                mStatTime.color = Color.red;
            }
            else
            {
                mStatTime.color = mOriginalColorDyn;
            }
            // Text is the localized GuildFireCountDown prefix followed by the string
            // GetSecondMinuteStr builds from the remaining time.
            mStatTime.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("GuildFireCountDown") + Singleton<CountDownManager>.GetInstance().GetSecondMinuteStr(remaintime);
            // The label is shown on each tick because OnGuildFireTimeUp hides it.
            mStatTime.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Cancels the countdown, hides the main label and has GuildManager clear the guild fire
    /// effect.
    /// </summary>
    private void OnGuildFireTimeUp()
    {
        if (registInfo != null)
        {
            Singleton<CountDownManager>.GetInstance().CancleCountDown(ref registInfo);
            registInfo = null;
        }
        if (mStatTime != null && mStatTime.gameObject != null)
        {
            mStatTime.gameObject.SetActive(false);
        }

        FenteDex.Singleton<GuildManager>.GetInstance().ClearGuildFireEffect();
    }

    /// <summary>
    /// Restarts the dungeon countdown from DungeonManager statistics, using the overall remaining
    /// time when it is nonzero and the dynamic remaining time otherwise.
    /// </summary>
    private void StartCountDown(ClientEvent eve)
    {
        if (registInfo != null)
        {
            Singleton<CountDownManager>.GetInstance().CancleCountDown(ref registInfo);
            registInfo = null;
        }
        // Ceil rounds up, so a remaining 0.3 becomes 1 and still takes the overall-time branch;
        // only an exact zero switches to the dynamic time, which is rounded the same way.
        float refreshTime = Mathf.Ceil(FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetStatistics().GetTimeRemaining());
        if (refreshTime == 0)
        {
            refreshTime = Mathf.Ceil(FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetStatistics().GetTimeDynRemaining());
            // 怪物剩余时间
            registInfo = Singleton<CountDownManager>.GetInstance().RegisterCountDown(refreshTime,
                new CountDownManager.OnTimeChanged(OnTimeChanged),
                new CountDownManager.OnTimeUp(OnTimeUp),
                CountDownManager.TimeChangeType.Second,
                0, CountDownManager.TimeType.UnityEngineTime,
                CountDownManager.TimeTrendType.Down);
        }
        else
        {
            // A nonzero dungeon time drives the main, arena and boss labels through
            // OnTimeRemainingChanged; both branches end through OnTimeUp.
            registInfo = Singleton<CountDownManager>.GetInstance().RegisterCountDown(refreshTime,
                new CountDownManager.OnTimeChanged(OnTimeRemainingChanged),
                new CountDownManager.OnTimeUp(OnTimeUp),
                CountDownManager.TimeChangeType.Second,
                0, CountDownManager.TimeType.UnityEngineTime,
                CountDownManager.TimeTrendType.Down);
        }
    }

    /// <summary>
    /// Per-second callback for the dynamic label: red at 10 seconds or less, text from
    /// GetSecondMinuteStr.
    /// </summary>
    private void OnTimeChanged(float remainTime)
    {
        if (mStatTimeDyn != null)
        {
            if (remainTime <= 10)
            {
                mStatTimeDyn.color = Color.red;
            }
            else
            {
                mStatTimeDyn.color = mOriginalColorDyn;
            }
            mStatTimeDyn.text = Singleton<CountDownManager>.GetInstance().GetSecondMinuteStr(remainTime);
            if (remainTime <= 0)
            {
                mStatTimeDyn.gameObject.SetActive(false);
            }
            else
            {
                mStatTimeDyn.gameObject.SetActive(false);//测试
            }
        }
    }

    private void OnTimeRemainingChanged(float remainTime)
    {
        // 副本剩余时间
        if (mStatTime != null)
        {
            // The dungeon, arena and boss labels share a 60-second threshold: at 61 they keep
            // their saved colors, at 60 they turn red.
            if (remainTime <= 60)
            {
                mStatTime.color = Color.red;
            }
            else
            {
                mStatTime.color = mOriginalColor;
            }
            // The main label is formatted by GetSecondMinuteHourStr, while the arena and boss
            // labels use GetSecondMinuteStr.
            mStatTime.text = Singleton<CountDownManager>.GetInstance().GetSecondMinuteHourStr(remainTime);
        }

        //竞技场剩余时间
        if (mStatTimePVP != null)
        {
            if (remainTime <= 60)
            {
                mStatTimePVP.color = Color.red;
            }
            else
            {
                mStatTimePVP.color = mOriginalColorPVP;
            }
            string LPVPTime = Singleton<CountDownManager>.GetInstance().GetSecondMinuteStr(remainTime);
            mStatTimePVP.text = LPVPTime;
        }

        //world boss剩余时间
        if(mStatTimeWorldBoss != null)
        {
            if(remainTime <= 60)
            {
                mStatTimeWorldBoss.color = Color.red;
            }
            else
            {
                mStatTimeWorldBoss.color = mOriginalColorWorldBoss;
            }
            string worldBossTime = Singleton<CountDownManager>.GetInstance().GetSecondMinuteStr(remainTime);
            mStatTimeWorldBoss.text = worldBossTime;
        }
    }

    /// <summary>
    /// Cancels and drops the registration, so a later StartCountDown begins from a null handle.
    /// </summary>
    private void OnTimeUp()
    {
        if (registInfo != null)
        {
            Singleton<CountDownManager>.GetInstance().CancleCountDown(ref registInfo);
            registInfo = null;
        }
    }

    /// <summary>
    /// Sets the main label once from the current dungeon time, with the same rounding, 60-second
    /// threshold and format as OnTimeRemainingChanged, but without registering a countdown.
    /// </summary>
    private void UpdateLabelTime()
    {
        if (mStatTime != null)
        {
            float refreshTime = Mathf.Ceil(FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetStatistics().GetTimeRemaining());
            if (refreshTime <= 60)
            {
                mStatTime.color = Color.red;
            }
            else
            {
                mStatTime.color = mOriginalColor;
            }
            mStatTime.text = Singleton<CountDownManager>.GetInstance().GetSecondMinuteHourStr(refreshTime);
        }
    }

    /// <summary>
    /// The same one-off update for the arena and boss labels, reading the time once for both.
    /// </summary>
    private void UpdateOtherLabelTime()
    {
        float refreshTime = Mathf.Ceil(FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetStatistics().GetTimeRemaining());
        if (mStatTimePVP != null)
        {
            if (refreshTime <= 60)
            {
                mStatTimePVP.color = Color.red;
            }
            else
            {
                mStatTimePVP.color = mOriginalColorPVP;
            }
            mStatTimePVP.text = Singleton<CountDownManager>.GetInstance().GetSecondMinuteStr(refreshTime);
        }

        if (mStatTimeWorldBoss != null)
        {
            if (refreshTime <= 60)
            {
                mStatTimeWorldBoss.color = Color.red;
            }
            else
            {
                mStatTimeWorldBoss.color = mOriginalColorWorldBoss;
            }
            mStatTimeWorldBoss.text = Singleton<CountDownManager>.GetInstance().GetSecondMinuteStr(refreshTime);
        }
    }

    /// <summary>
    /// One-off update of the dynamic label from GetTimeDynRemaining, with the 10-second threshold
    /// used by OnTimeChanged.
    /// </summary>
    private void UpdateLabelTimeDyn()
    {
        if (mStatTimeDyn != null)
        {
            float refreshTime = Mathf.Ceil(FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().GetStatistics().GetTimeDynRemaining());
            if (refreshTime <= 10)
            {
                mStatTimeDyn.color = Color.red;
            }
            else
            {
                mStatTimeDyn.color = mOriginalColorDyn;
            }
            mStatTimeDyn.text = Singleton<CountDownManager>.GetInstance().GetSecondMinuteStr(refreshTime);
            if (refreshTime <= 0)
            {
                mStatTimeDyn.gameObject.SetActive(false);
            }
            else
            {
                mStatTimeDyn.gameObject.SetActive(false);//测试
            }
        }
    }
}
