/*
 * Fills one task row from the task data manager's entry at the row's list index and lets the
 * player act on it. OnInitItem hides the row when there is no data. Otherwise it writes the
 * description and progress and shows at most one of the two buttons, chosen by the server status.
 * Both click handlers check the data again, store the row index in the manager's m_CurrentIndex,
 * and then send the award request or fire the link event.
 */
using FenteDex;
using ZentaRix;

/// <summary>
/// One row of the seven-day task list: the task text, its progress (the setup's progress format,
/// e.g. "{0}/{1}"), a claim button while the reward can be taken, and a go button that follows
/// the task's link event otherwise.
/// </summary>
public class Activity7DaysTaskItem : UIListItem
{
    private UILabel mDescLabel;
    private UILabel mProgressLabel;
    private UIButton mGetBtn;
    private UIButton mGoBtn;
    private Activity7DaysData mData;

    private void Awake()
    {
        mDescLabel = ObjectCommon.GetChildUILabel(gameObject, "desc");
        mProgressLabel = ObjectCommon.GetChildUILabel(gameObject, "progress");
        mGetBtn = ObjectCommon.GetChildUIButton(gameObject, "btnGet");
        mGoBtn = ObjectCommon.GetChildUIButton(gameObject, "btnGo");
        if (mGetBtn != null)
        {
            EventDelegate.Set(mGetBtn.onClick, OnClickGet);
        }
        if (mGoBtn != null)
        {
            EventDelegate.Set(mGoBtn.onClick, OnClickGo);
        }
    }

    public override void OnInitItem()
    {
        // A null result hides the whole row, so no earlier text stays visible.
        mData = Singleton<Activity7DaysTaskDataManager>.GetInstance().GetData(mIndex);
        if (mData == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        if (mDescLabel != null)
        {
            mDescLabel.text = mData.mDesc;
        }
        if (mProgressLabel != null)
        {
            string format = Singleton<Activity7DaysManager>.GetInstance().GetTaskProgressFormat();
            if (string.IsNullOrEmpty(format))
            {
                // This fallback applies when the setup gives no format: with mCur 3 and mMax 7 the
                // label reads 3/7.
                format = "{0}/{1}";
            }
            mProgressLabel.text = string.Format(format, mData.mCur, mData.mMax);
        }
        bool canGet = mData.GetServerStatus() == (int)PBNewserverActivityTaskState.NEWSERVER_ACTIVITY_CAN_GET;
        if (mGetBtn != null)
        {
            mGetBtn.gameObject.SetActive(canGet);
        }
        if (mGoBtn != null)
        {
            // The go button shows only when nothing can be claimed and a link event exists, so at
            // most one button is visible. With neither, the row has no button.
            mGoBtn.gameObject.SetActive(!canGet && !string.IsNullOrEmpty(mData.mLinkEvent));
        }
    }

    private void OnClickGet()
    {
        // Status is read again at click time, so a row drawn earlier sends nothing once its task
        // is no longer claimable.
        if (mData == null || mData.GetServerStatus() != (int)PBNewserverActivityTaskState.NEWSERVER_ACTIVITY_CAN_GET)
        {
            return;
        }
        // The index is stored on the manager before the request goes out, where other code can
        // read which row started it.
        Singleton<Activity7DaysTaskDataManager>.GetInstance().m_CurrentIndex = mIndex;
        T3MsgHandle.MsgActivity7days.SendActivityAwardRequest(mData.mDay, mData.mId);
    }

    private void OnClickGo()
    {
        if (mData == null || string.IsNullOrEmpty(mData.mLinkEvent))
        {
            return;
        }
        Singleton<Activity7DaysTaskDataManager>.GetInstance().m_CurrentIndex = mIndex;
        NpcFuncManager.Instance.NpcFuncEvent(mData.mLinkEvent);
    }
}
