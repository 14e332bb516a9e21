/*
 * Shows a server queue window with server name, rank and an estimated wait that counts down each
 * frame. OnShow takes a list of strings holding server name, rank and total wait seconds, and an
 * empty server name switches whichQueue to EM_ENTER_QUEUE, which hides the server name row. In the
 * login queue, Update calls RetryLogin once per show when either the countdown or the 3-second
 * retry timer runs out. Closing in the enter queue disconnects from the server first.
 */
using System;
using System.Collections.Generic;
using FenteDex;
using UnityEngine;

public class CServerQuenePanel : GameUIPanelBase
{
    #region Private Define

    private const float RETRY_TIME = 3f;
    #endregion

    #region Public Mothod

    #endregion

    #region Public Field

    #endregion

    #region Private Mothod

    private void Awake()
    {
        GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (null == window)
        {
            Debug.LogError("Init CServerQuenePanel Failed");
            return;
        }

        mCloseBtn = ObjectCommon.GetChildUIButton(window, "Btn0");
        if (null != mCloseBtn) { EventDelegate.Add(mCloseBtn.onClick, OnCloseClicked); }

        mCancelBtn = ObjectCommon.GetChildUIButton(window, "b2");
        if (null != mCancelBtn) { EventDelegate.Add(mCancelBtn.onClick, OnCancelClicked); } 

        mQueneRankLabel = ObjectCommon.GetChildUILabel(window, "l1value");
        SetLabelContent(mQueneRankLabel, string.Empty);

        mWaitTimeLabel = ObjectCommon.GetChildUILabel(window, "l2value");
        SetLabelContent(mWaitTimeLabel, string.Empty);

        mServerNameKey = ObjectCommon.GetChildUILabel(window, "l0");

        mServerNameLabel = ObjectCommon.GetChildUILabel(window, "l0value");
        SetLabelContent(mServerNameLabel, string.Empty);

        mServerDiban = ObjectCommon.GetChild(window, "ss3", false);
    }

    /// <summary>
    /// The field below starts as EM_LOGIN_QUEUE, the enum's first value.
    /// </summary>
    private enum EWhichQueue
    {
        EM_LOGIN_QUEUE,
        EM_ENTER_QUEUE,
    }

    private EWhichQueue whichQueue;

    /// <summary>
    /// A null parameter closes the window at once; missing list entries stay empty strings.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        if(null == showParam)
        {
            OnCloseClicked();
            return;
        }

        // showParam应该是一个size = 3 的List 第一个元素是 服名,
        // 第二个是 rank
        // 第三个是 totalRank 
        List<string> showList = showParam as List<string>;

        string server = string.Empty;
        string rank = string.Empty;
        string totalRank = string.Empty;

        if(null != showList && 1 <= showList.Count)
        {
            server = showList[0];
        }
        if (null != showList && 2 <= showList.Count)
        {
            rank = showList[1];
        }
        if (null != showList && 3 <= showList.Count)
        {
            totalRank = showList[2];
        }

        //如果没有传入服名，那应该是进入排队界面
        if (string.IsNullOrEmpty(server))
        {
            whichQueue = EWhichQueue.EM_ENTER_QUEUE;
        }

        if (EWhichQueue.EM_ENTER_QUEUE == whichQueue)
        {
            if (null != mServerNameKey)
            { mServerNameKey.gameObject.SetActive(false); }

            if (null != mServerDiban)
            { mServerDiban.SetActive(false); }
        }

        
        int tick = 0;
        // Total rank is read as wait seconds; a failed parse leaves 0.
        int.TryParse(totalRank, out tick);

        SetLabelContent(mServerNameLabel, server);
        SetLabelContent(mQueneRankLabel, string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("rank_rank"), rank));

        // 65535 marks the first show; then, or once the countdown has ended, it restarts at tick.
        // Otherwise it keeps its value and drains faster or slower to reach zero in tick seconds:
        // e.g. 120 left and tick 60 give a scale of 2.
        if (mTickTime == 65535f || mTickTime <= 0)
        {
            SetTickTime(tick);
        }
        else
        {
            if (tick != 0)
            {
                mTimeScale = mTickTime / tick;
            }
        }

        // Each show restarts the 3-second retry timer and allows one more retry.
        mRetryTime = RETRY_TIME;
        bRetryOnce = false;
    }

    private void Update()
    {
        // Both timers stop decreasing once they go negative.
        if (mTickTime >= 0)
        {
            mTickTime -= Time.deltaTime * mTimeScale;
            SetTickLabel(mTickTime);
        }

        if (mRetryTime >= 0)
        {
            mRetryTime -= Time.deltaTime;
        }

        if (EWhichQueue.EM_LOGIN_QUEUE == whichQueue)
        {
            if (mTickTime < 0f || mRetryTime < 0f)
            {
                if (!bRetryOnce)
                {
                    mTweenEffect = null;

                    FenteDex.Singleton<FenteDex.LoginManager>.Instance.RetryLogin();

                    bRetryOnce = true;
                }
            }
        }
    }

    private float mTickTime = 65535f;
    private float mRetryTime = RETRY_TIME;
    private int Second2Minute = 60;
    private float mTimeScale = 1f;

    /// <summary>
    /// Splits whole seconds into minutes and seconds, e.g. 125.7 gives 2 and 5; absolute values
    /// keep negatives readable, and a failing format yields an empty string.
    /// </summary>
    private string GetTickTimeStr(float tick)
    {
        string resStr = string.Empty;

        int minute = (int)(tick) / Second2Minute;
        minute = Mathf.Abs(minute);
        int second = (int)(tick) % Second2Minute;
        second = Mathf.Abs(second);
        
        try
        {
            resStr = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("WaitLabel"), minute.ToString(), second.ToString());
        }
        catch
        {
        }

        return resStr;
    }

    private void SetTickLabel(float tick)
    {
        if(null != mWaitTimeLabel)
        {
            // Formats mTickTime plus 0.5 rather than the tick argument, rounding to the nearest
            // second: 4.6 shows as 5.
            mWaitTimeLabel.text = GetTickTimeStr(mTickTime + 0.5f);
        }
    }

    private void SetTickTime(float tick)
    {
        mTickTime = tick;
    }
    
    public override void OnRemove()
    {
        
    }

    public override void OnClose()
    {

    }

    private void OnCancelClicked()
    {
        Debug.LogError("OnCancelClicked");
        OnCloseClicked();
    }

    /// <summary>
    /// In the enter queue this disconnects with the Enter_Queue reason before rolling the window
    /// back.
    /// </summary>
    private void OnCloseClicked()
    {
        if(EWhichQueue.EM_ENTER_QUEUE == whichQueue)
        {
            FenteDex.Singleton<FenteDex.GameClient>.GetInstance().GetNetManager().DisconnectServer((int)packethandler.CloseReason.Enter_Queue);
        }
        GameUIManager.instance.CloseWindowToRollback("sever_queue_panel");
    }

    private void SetLabelContent(UILabel ul, string content)
    {
        if (null != ul)
        {
            ul.text = content;
        }
    }
    #endregion

    #region Private Field

    private UIButton mCloseBtn = null;
    private UIButton mCancelBtn = null;

    private UILabel mQueneRankLabel = null;
    private UILabel mWaitTimeLabel = null;
    private UILabel mServerNameKey = null;
    private UILabel mServerNameLabel = null;
    private GameObject mServerDiban = null;
    // Queue tween effect; dropped when the login queue retries.
    private UITweener mTweenEffect = null;

    private string mTimeFormatStr = string.Empty;

    private bool bRetryOnce = false;
    #endregion
}
