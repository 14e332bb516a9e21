/*
 * Drives the three-tab task view of the seven-day activity. Each tab lists the Activity7DaysData
 * for the current day and tab index in a UIListView, and the rows read that data from
 * Activity7DaysTaskDataManager. SetTab is the entry point: it takes the day from
 * SpecialActivityPanel, presses or re-handles the chosen tab and refreshes the red dots.
 * OnActivityTabHandle then fills the tab labels and the list. A GERefreshActivity7DaysTask event
 * redraws at once while the panel is active; otherwise it sets a flag that OnEnable acts on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
/// <summary>
/// 七日活动界面活动选择；
/// 
/// </summary>
public class Activity7DaysPanel : MonoBehaviour
{
    private ExUITab[] mActivityTabs = new ExUITab[3];
    private UILabel[] mActivityLabels = new UILabel[3];
    private GameObject[] mRedDots = new GameObject[3];
    private UIListView mTaskListView;
    /// <summary>
    /// Static, so the chosen tab is shared by every instance and kept after the panel is destroyed.
    /// It starts on the task tab.
    /// </summary>
    public static SpecialActivityPanel.EActivityType? mCurActivityTab = SpecialActivityPanel.EActivityType.ETaskActivity;
    /// <summary>
    /// Day index, one less than SpecialActivityPanel's mCurDailyTab, and null until SetTab runs.
    /// </summary>
    private SpecialActivityPanel.ENewServerType? mCurDailyTab = null;
    private bool mRefreshFlag = false;

    void Awake()
	{
        mTaskListView = ObjectCommon.GetChildUIListView(gameObject, "listview/ListView");
        string tabStr = string.Empty;
        for (int i = 0; i < 3; ++i)
        {
            tabStr = string.Format("Tab{0}", i);
            mActivityTabs[i] = ObjectCommon.GetChildExUITab(gameObject, tabStr);
            mActivityLabels[i] = ObjectCommon.GetChildUILabel(gameObject, tabStr + "/Label");
            mRedDots[i] = ObjectCommon.GetChild(gameObject, tabStr + "/cue", false);
            if (null != mRedDots[i])
            {
                mRedDots[i].SetActive(false);
            }
            if (mActivityTabs[i] != null)
            {
                mActivityTabs[i].relateObject = null;
                // A tab's data is its position, and OnClickActivityTab casts it straight to
                // EActivityType, so tab i must match enum value i.
                mActivityTabs[i].data = i;
                mActivityTabs[i].OnClickHandler = OnClickActivityTab;
            }
        }
        // Registered here and removed in OnDestroy, so the event manager does not call into a
        // destroyed panel.
        ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GERefreshActivity7DaysTask, OnRefreshTask);
    }

    private void OnRefreshTask(ClientEvent evt)
    {
        if (gameObject.activeSelf)
        {
            SetTab(mCurActivityTab);
        }
        else
        {
            mRefreshFlag = true;
        }
    }

    private void OnRefreshTaskDot()
    {
        if (mRedDots == null || mCurDailyTab == null)
            return;
        for (var i = 0; i < mRedDots.Length; i++)
        {
            if (mRedDots[i] == null)
                continue;
            List<Activity7DaysData> aDataList = Activity7DaysManager.GetInstance().GetActivity7DaysData((int)mCurDailyTab.Value, i);
            if (aDataList == null)
                continue;
            int j = 0;
            // The loop stops at the first entry the server marks as claimable and lights that
            // tab's dot. Reaching the end means none was found, so the dot is turned off. A null
            // list leaves the dot as it was.
            for (; j < aDataList.Count; j++)
            {
                if (aDataList[j] == null)
                    continue;
                if (aDataList[j].GetServerStatus() == (int)ZentaRix.PBNewserverActivityTaskState.NEWSERVER_ACTIVITY_CAN_GET)
                {
                    mRedDots[i].SetActive(true);
                    break;
                }
            }
            if (j == aDataList.Count)
                mRedDots[i].SetActive(false);
        }
    }

    void OnEnable()
    {
        if (mRefreshFlag)
        {
            mRefreshFlag = false;
            // Catches up on a refresh missed while the panel was inactive. Unlike SetTab, it
            // doesn't re-read the day or update the red dots.
            OnActivityTabHandle(mCurActivityTab);
        }
    }

    public void SetTab(SpecialActivityPanel.EActivityType? type = null)
    {
        if (type == null)
            type = mCurActivityTab;
        mCurActivityTab = type;
        if (SpecialActivityPanel.Instance != null)
        {
            // Example: a panel value of 3 gives day 2 here.
            if (SpecialActivityPanel.Instance.mCurDailyTab != null)
                mCurDailyTab = SpecialActivityPanel.Instance.mCurDailyTab - 1;
            else
                mCurDailyTab = SpecialActivityPanel.Instance.mCurDailyTab;
        }
        if (mActivityTabs != null)
        {
            if (mActivityTabs.Length > (int)mCurActivityTab)
            {
                if (mActivityTabs[(int)mCurActivityTab] != null)
                {
                    // A tab that is already pressed is refreshed by calling the handler directly.
                    // Otherwise the tab is only set to pressed, and this method does not call the
                    // handler itself.
                    if (mActivityTabs[(int)mCurActivityTab].pressed)
                    {
                        OnClickActivityTab(mActivityTabs[(int)mCurActivityTab]);
                    }
                    else
                    {
                        mActivityTabs[(int)mCurActivityTab].pressed = true;
                    }
                }
            }
        }
        OnRefreshTaskDot();
    }

    private void OnClickActivityTab(ExUIWidget sender)
    {
        OnActivityTabHandle((SpecialActivityPanel.EActivityType)sender.data);
    }

    private void OnActivityTabHandle(SpecialActivityPanel.EActivityType? tabType)
    {
        if(tabType == null)
            tabType = SpecialActivityPanel.EActivityType.ETaskActivity;
        mCurActivityTab = tabType;
        // SetTab must already have set mCurDailyTab, because casting a null nullable to int
        // throws.
        SetTaskLabelName((int)mCurDailyTab);
        switch (tabType)
        {
            case SpecialActivityPanel.EActivityType.ETaskActivity:
                FlushTaskDailyData((int)mCurDailyTab, (int)SpecialActivityPanel.EActivityType.ETaskActivity);
                break;
            case SpecialActivityPanel.EActivityType.EMysticalShop:
                FlushTaskDailyData((int)mCurDailyTab, (int)SpecialActivityPanel.EActivityType.EMysticalShop);
                break;
            case SpecialActivityPanel.EActivityType.EhalfPriceBuy: 
                FlushTaskDailyData((int)mCurDailyTab, (int)SpecialActivityPanel.EActivityType.EhalfPriceBuy);
                break;
        }

        // When the tab being viewed equals WelfareManager's mTab3Index, that index is reset to 0.
        if ((int)tabType == WelfareManager.GetInstance().mTab3Index)
            WelfareManager.GetInstance().mTab3Index = 0;

        // The event id is 30171 plus the day, so day 2 sends 30173, with the tab's enum name as
        // the text.
        PlatformManger.instance.EventNodeCollectionFunc(30171 + (int)mCurDailyTab, 30170, mCurActivityTab.ToString());
    }

    private void SetTaskLabelName(int day)
    {
        string taskDescText = Activity7DaysManager.GetInstance().GetDayDesc(day);
        // The day description holds one comma-separated name per tab, and labels beyond the parts
        // keep their old text. Example: "A,B" sets labels 0 and 1 only.
        string[] splitArray = taskDescText.Split(',');
        for (int i = 0; i < mActivityLabels.Length; i++)
        {
            if (i >= splitArray.Length)
                continue;
            mActivityLabels[i].text = splitArray[i];
        }
    }

    private void FlushTaskDailyData(int day, int tab)
    {
        if (mTaskListView != null)
        {
            mTaskListView.Clear();
            List<Activity7DaysData> aDataList = Activity7DaysManager.GetInstance().GetActivity7DaysData(day, tab);
            // Rows read from this shared list, so it is set before AddItem creates them.
            Activity7DaysTaskDataManager.GetInstance().m_ListViewDataList = aDataList;
            int num = aDataList.Count;
            mTaskListView.AddItem<Activity7DaysTaskItem>(num);
            // Restores the selection and scroll position kept in Activity7DaysTaskDataManager's
            // m_CurrentIndex.
            mTaskListView.SetSelectByIndex(Activity7DaysTaskDataManager.GetInstance().m_CurrentIndex);
            mTaskListView.MoveTo(Activity7DaysTaskDataManager.GetInstance().m_CurrentIndex);
        }
    }

    public void Clear()
    {
        // Only drops references; the event handler is removed in OnDestroy.
        mActivityTabs = null;
        mActivityLabels = null;
        mRedDots = null;
        mTaskListView = null;
        mCurDailyTab = null;
    }

    void OnDestroy()
	{
        ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GERefreshActivity7DaysTask, OnRefreshTask);
    }
}
