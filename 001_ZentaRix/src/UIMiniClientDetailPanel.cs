/// <summary>
/// Shows the progress of the download tracked by MiniClientControl and lets the player pause or
/// resume it. OnShow fills the detail view from totalSize and needDownSize, enables whichever of
/// the play and pause buttons fits the current pause flag, starts a one-second coroutine that
/// animates dots after the downloading text, and subscribes to GEMiniUpdateChanged so the view
/// refreshes while the detail view is active. OnClose stops the coroutines and unsubscribes. When
/// the player resumes on a carrier data network and the limit asks for confirmation, a warning view
/// replaces the detail view, and OnPlayYetClick or OnLaterClick then resume or pause.
/// </summary>
public class UIMiniClientDetailPanel : GameUIPanelBase
{
    public UnityEngine.GameObject mDetailObj;
    public UnityEngine.GameObject mWarnDialogObj;

    public UILabel mProgressLabel;                 /**< 进度百分比*/
    public UILabel mDownStateInfoLabel;            /**< 当前状态信息*/
    public UILabel mProgressInfoLabel;             /**< 下载信息*/
    public UIProgressBar mProgressBar;                 /**< 进度条*/
    public UILabel mWarnInfoLabel;                 /**< 提示信息 */
    public UIButton mPlayBtn;                      /**< 播放继续按钮*/
    public UIButton mPauseBtn;                     /**< 暂停按钮*/

    /// <summary>
    /// 下载中字符串
    /// </summary>
    protected string mStrDownloading = string.Empty;
    /// <summary>
    /// 下载暂停字符串
    /// </summary>
    protected string mStrDownPause = string.Empty;
    /// <summary>
    /// 刷新下载状态点点必备
    /// </summary>
    protected string[] dotArray = new string[4] { string.Empty, ".", "..", "..." };

    private void Awake()
    {
        // Looked up once here and reused every time the state text is refreshed.
        mStrDownloading = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MiniDowning");
        mStrDownPause = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MiniDownPause");
    }

    public override void OnShow(object showParam = null)
    {
        ShowDetailInfo();

        // When paused, only play is enabled; when downloading, only pause.
        if (FenteDex.Singleton<MiniClientControl>.GetInstance().pause)
        {
            if (null != mPlayBtn)
            {
                mPlayBtn.isEnabled = true;
            }
            if (null != mPauseBtn)
            {
                mPauseBtn.isEnabled = false;
            }
        }
        else
        {
            if (null != mPlayBtn)
            {
                mPlayBtn.isEnabled = false;
            }
            if (null != mPauseBtn)
            {
                mPauseBtn.isEnabled = true;
            }
        }

        if (mDownStateInfoLabel != null)
        {
            // Paused shows the fixed pause text; only a running download gets the animated text.
            if (FenteDex.Singleton<MiniClientControl>.GetInstance().pause)
            {
                mDownStateInfoLabel.text = mStrDownPause;
            }
            else
            {
                StopCoroutine(RefreshStateInfo());
                StartCoroutine(RefreshStateInfo());
            }
        }
        // Added on each OnShow and removed in OnClose.
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEMiniUpdateChanged, OnMiniInfoChange);
    }

    public override void OnRemove()
    {
       
    }

    public override void OnClose()
    {
        StopAllCoroutines();
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEMiniUpdateChanged, OnMiniInfoChange);
    }

    /// <summary>
    /// Example: at 0 s the label shows the text alone, at 1 s with ".", at 2 s "..", at 3 s "...",
    /// and at 4 s the text alone again.
    /// </summary>
    protected System.Collections.IEnumerator RefreshStateInfo()
    {
        if (mDownStateInfoLabel == null)
        {
            yield break;
        }
        int dotCount = 0;
        while (true)
        {
            string strDotInfo = string.Empty;
            if (dotArray != null)
            {
                if (dotCount >= dotArray.Length)
                {
                    dotCount = 0;
                }
                strDotInfo = dotArray[dotCount];
            }

            mDownStateInfoLabel.text = string.Format("{0}{1}", mStrDownloading, strDotInfo);
            dotCount++;
            yield return new UnityEngine.WaitForSeconds(1f);
        }
    }
    /// <summary>
    /// 显示详细信息面板
    /// </summary>
    protected void ShowDetailInfo()
    {
        if (mWarnDialogObj != null)
        {
            mWarnDialogObj.SetActive(false);
        }

        if (mDetailObj == null)
        {
            return;
        }

        mDetailObj.SetActive(true);

        // A zero total, nothing left to download, or more left than the total is logged and hides
        // the panel instead of showing progress.
        ulong totalSize = FenteDex.Singleton<MiniClientControl>.GetInstance().totalSize;
        ulong needDownSize = FenteDex.Singleton<MiniClientControl>.GetInstance().needDownSize;
        if (totalSize == 0 || needDownSize == 0 || needDownSize > totalSize)
        {
            Common.DebugLog.LogWarning(string.Format("ShowDetailInfo Failed totalSize = {0}, needDownSize = {1}", totalSize, needDownSize));
            OnQuitClick();
            return;
        }

        // Example: total 200 MB with 50 MB left gives 150 MB downloaded, progress 0.75 and "75%".
        // The percentage is truncated, so 0.999 shows 99%.
        float downloadedSize = totalSize - needDownSize;

        float process = downloadedSize / totalSize;

        if (mProgressBar != null)
        {
            mProgressBar.value = process;
        }

        if (mProgressInfoLabel != null)
        {
            string strProgressInfo = string.Format("{0}/{1}", ClientCommon.ConvertByteSize2String((ulong)downloadedSize), ClientCommon.ConvertByteSize2String(totalSize));
            mProgressInfoLabel.text = strProgressInfo;
        }

        if (mProgressLabel != null)
        {
            string strProgress = string.Format("{0}%", (int)(process * 100));
            mProgressLabel.text = strProgress;
        }
    }
    /// <summary>
    /// 显示警告信息面板
    /// </summary>
    protected void ShowWarnInfo()
    {
        if (mDetailObj != null)
        {
            mDetailObj.SetActive(false);
        }

        if (mWarnDialogObj == null)
        {
            return;
        }

        mWarnDialogObj.SetActive(true);

        if (mWarnInfoLabel == null)
        {
            return;
        }

        string strWarnInfo = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MiniWarnInfo");
        // An empty result, or one equal to the key itself, is treated as a missing string, and the
        // label is left as it was.
        if (string.IsNullOrEmpty(strWarnInfo) || strWarnInfo.Equals("MiniWarnInfo"))
        {
            return;
        }
        // The localized text gets the remaining download size as its placeholder value.
        mWarnInfoLabel.text = string.Format(strWarnInfo, ClientCommon.ConvertByteSize2String(FenteDex.Singleton<MiniClientControl>.GetInstance().needDownSize));
    }
    #region 事件
    protected void OnMiniInfoChange(ClientEvent eve)
    {
        // Changes are ignored while the detail view is hidden, for example while the warning is
        // shown.
        if (mDetailObj == null || !mDetailObj.activeSelf)
        {
            return;
        }
        ShowDetailInfo();
    }
    #endregion
    #region 点击事件
    protected void OnPlayClick()
    {
        // Needing confirmation on a carrier data network shows the warning instead of resuming;
        // otherwise the download resumes and the panel hides.
        if (FenteDex.Singleton<MiniClientControl>.GetInstance().limit == MiniClientControl.DownLimit.NEED_CONFIRM &&
            FenteDex.Singleton<NetWorkMonitor>.GetInstance().currentNetState == NetWorkMonitor.NetState.ReachableViaCarrierDataNetwork)
        {
            ShowWarnInfo();
            return;
        }

        FenteDex.Singleton<MiniClientControl>.GetInstance().ForcePause(false);
        OnQuitClick();

    }

    protected void OnPauseClick()
    {
        FenteDex.Singleton<MiniClientControl>.GetInstance().ForcePause(true);
        OnQuitClick();
    }

    protected void OnPlayYetClick()
    {
        FenteDex.Singleton<MiniClientControl>.GetInstance().ForcePause(false);
        OnQuitClick();
    }

    protected void OnLaterClick()
    {
        FenteDex.Singleton<MiniClientControl>.GetInstance().ForcePause(true);
        OnQuitClick();
    }

    /// <summary>
    /// Hides this window by its GameObject name.
    /// </summary>
    protected void OnQuitClick()
    {
        GameUIManager.instance.ShowWindow(name, false);
    }
    #endregion
}
