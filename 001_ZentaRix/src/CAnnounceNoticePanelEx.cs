/*
 * Scrolls each queued notice across a label at a constant speed and replays it
 * TextDisPlayTotalTimes times before taking the next one. OnShow starts the first notice. Update
 * then moves the label each frame, based on real time since that notice started. When the time is
 * up, OnFinishCurrentNotice either replays the same text or clears it, so StartNewNotice pops the
 * next one from AnnounceNoticeManagerEx. With the queue empty the panel closes its own window, and
 * the manager asks to show it again on the next push if the panel is missing or inactive.
 */
using UnityEngine;
using FenteDex;
using Common;

public class CAnnounceNoticePanelEx : GameUIPanelBase
{
     static CAnnounceNoticePanelEx _Instance;
    public static CAnnounceNoticePanelEx Instance { get { return _Instance; } }
    NewUIRichLabel mLabel;
    public int TextDisPlayTotalTimes = 1; // 播放次数

    public float mDuration = 20; // 公告播放总时间

    public float mSpeed = 50; //匀速速度 v/s

    string mText;
    /// <summary>
    /// Counts finished plays of mText; it goes back to 0 when the text is dropped or the queue runs
    /// dry.
    /// </summary>
    int mCurNoticeTime = 0;
    Vector3 mFromPostion;
    Vector3 mToPosition;
    float mCurNoticeStartTime;

    protected UIPanel mLabelPanel;

    private void Awake()
    {
        _Instance = this;

        mLabel = ObjectCommon.GetChildNewUIRichLabel(gameObject, "Anchor/Window/rl1");

        if (mLabel != null)
        {
            mLabel.text = string.Empty;
        }

        TweenPosition pos = ObjectCommon.GetChildComponent<TweenPosition>(gameObject, "Anchor/Window/rl1");

        if (pos != null)
        {
            // The label's position is driven only by UpdateTextPosition, so any TweenPosition on
            // it is removed.
            GameObject.Destroy(pos);
            pos = null;
        }
    }

    void Update()
    {
        if (mCurNoticeTime < TextDisPlayTotalTimes)
        {
            UpdateTextPosition();   
        }        
    }

    void OnFinishCurrentNotice()
    {
        mCurNoticeTime += 1;

        if (mCurNoticeTime < TextDisPlayTotalTimes)
        {
            StartNewNotice();
        }
        else
        {
            mCurNoticeTime = 0;
            mText = string.Empty;

            StartNewNotice();
        }
    }

    void StartNewNotice()
    {
        if (mLabel == null)
        {
            return;
        }

        if (string.IsNullOrEmpty(mText))
        {
            mText = Singleton<AnnounceNoticeManagerEx>.GetInstance().PopNextNotice();

            if (string.IsNullOrEmpty(mText))
            {
                mText = string.Empty;
                mCurNoticeTime = 0;

                GameUIManager.instance.CloseWindowToRollback("gm_information_panel");

                return;
            }
                
        }

        mLabel.text = mText;

        // Start and end x mirror each other around 0: a label height of 100 gives w = 400, so the
        // text moves from x = 400 to x = -400.
        int w = mLabel.height / 2 + 350;

        mFromPostion.x = w;
        mFromPostion.y = 0;
        mFromPostion.z = -1;

        mToPosition.x = -w;
        mToPosition.y = 0;
        mToPosition.z = -1;

        mMoveDistance = mToPosition - mFromPostion;

        // Duration is distance over speed and replaces the serialized value: 800 / 50 = 16 seconds
        // for the example above.
        mDuration = Mathf.Abs(mMoveDistance.x / mSpeed);

        mCurNoticeStartTime = Time.realtimeSinceStartup;   
    }

    public override void OnClose()
    {
    }

    public override void OnShow(object showParam = null)
    {
        StartNewNotice();
    }

    public override void OnRemove()
    {
        _Instance = null;
        mLabel = null;
    }

    Vector3 mMoveDistance;
    Vector3 tempVect;
    void UpdateTextPosition()
    {
        if (mLabel == null)
        {
            return;
        }

        // Real time is used, so the scroll ignores Time.timeScale.
        float realTime = Time.realtimeSinceStartup;
        float costTime = realTime - mCurNoticeStartTime;

        if (costTime >= mDuration)
        {
            OnFinishCurrentNotice();
            return;
        }

        // Linear interpolation by the elapsed fraction, with x truncated to a whole unit before it
        // is applied.
        tempVect = mMoveDistance * (costTime / mDuration) + mFromPostion;

        tempVect.x = (int)tempVect.x;
        mLabel.transform.localPosition = tempVect;
    }
}
