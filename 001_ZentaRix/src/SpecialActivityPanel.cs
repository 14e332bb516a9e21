/*
 * Hosts the special activity window: a left tab list with one entry per ENewServerType value and
 * three child panels, of which the selected tab shows at most one. Awake sets the static Instance,
 * finds the list view, attaches the sign-in, 7-day and foundation panels, and builds the tabs.
 * ResetDailyListPositionAndShow then hides tabs that should not appear and packs the rest upward.
 * Tab clicks and SetGoTo both go through SetDailyPage, which records mCurDailyTab and toggles the
 * panels. Day tabs also pass an activity tab to the 7-day panel.
 */
using UnityEngine;
using System.Collections.Generic;
using FenteDex;
public class SpecialActivityPanel : MonoBehaviour
{
    // left tab daily type
    public enum ENewServerType
    {
        NewerSign = 0,
        NewComerFoundation,
        First,
        Second,
        Third,
        Fourth,
        Fifth,
        Sixth,
        Seventh,

        /// <summary>
        /// Count of the values above; CreateLeftTab makes this many tabs, one per value.
        /// </summary>
        ETabCount,
    };

    // right tab activity type
    public enum EActivityType
    {
        ETaskActivity = 0,
        EMysticalShop,
        EhalfPriceBuy,

        ETabCount,
    };
    #region 左边tab栏相关
    private UIListView mDailyListView = null;
    private List<DailyTabItem> mDailyTabs = null;
    /// <summary>
    /// Null until SetDailyPage first runs; compared to avoid rebuilding a page on repeat clicks.
    /// </summary>
    public ENewServerType? mCurDailyTab { get; private set; }
    #endregion
    private Activity7DaysPanel mActivity7DaysPanel = null;
    private NewServerActivityPanel mNewServerActivityPanel = null;
    private NewComerFoundationPanel mNewComerFoundationPanel = null;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy.
    /// </summary>
    public static SpecialActivityPanel Instance = null;
    void Awake()
    {
        Instance = this;
        mDailyTabs = new List<DailyTabItem>();
        mDailyListView = ObjectCommon.GetChildUIListView(gameObject, "listview1/ListView");

        mActivity7DaysPanel = ObjectCommon.AddChildComponent<Activity7DaysPanel>(gameObject, "7day");
        mNewServerActivityPanel = ObjectCommon.AddChildComponent<NewServerActivityPanel>(gameObject, "denglujiangli");
        mNewComerFoundationPanel = ObjectCommon.AddChildComponent<NewComerFoundationPanel>(gameObject, "jvbaopen");
        //创建左边tab栏
        CreateLeftTab();
    }

    //创建Tab
    private void CreateLeftTab()
    {
        // Without the list child, a new list view is used; otherwise old items are cleared so tabs
        // are not added twice.
        if (mDailyListView == null)
        {
            mDailyListView = new UIListView();
        }
        else
        {
            mDailyListView.Clear();
        }

        // Tab item indexes are compared against ENewServerType values below.
        mDailyListView.AddItem<DailyTabItem>((int)ENewServerType.ETabCount);
        ResetDailyListPositionAndShow();
    }

    //重排 dailyListView上的tab，让其挤到上边
    private void ResetDailyListPositionAndShow()
    {
        if (mDailyListView == null)
        {
            return;
        }

        int childInstanceCount = mDailyListView.GetChildInstanceCount();
        if (childInstanceCount == 0)
        {
            return;
        }

        DailyTabItem item = null;
        // Saves each tab's original slot so visible tabs can be moved into the first free slots.
        Vector3[] arrayPosition = new Vector3[childInstanceCount];		//保存原始位置
        for (int i = 0; i < childInstanceCount; ++i)
        {
            item = mDailyListView.GetInstance<DailyTabItem>(i);
            if (item == null)
            {
                continue;
            }

            arrayPosition[i] = item.gameObject.transform.localPosition;
        }

        // j counts visible tabs, and each shown tab takes the j-th saved slot, so hidden tabs
        // leave no gap.
        int j = 0;

        for (int i = 0; i < childInstanceCount; ++i)
        {
            item = mDailyListView.GetInstance<DailyTabItem>(i);
            if (item == null)
            {
                continue;
            }

            if (item.index == (int)ENewServerType.NewComerFoundation && !Singleton<NewComerFoundationManager>.GetInstance().IsNeedShowNewComerFoundation())
            {
                item.gameObject.SetActive(false);
            }
            else if ((item.index >= (int)ENewServerType.First) &&
                (item.index <= (int)ENewServerType.Seventh))
            {
                // A day tab shows only up to the current activity day. With mNewserverActivityDay
                // 2, First (offset 0) and Second (offset 1) stay, and Third (offset 2 > 1) is
                // hidden. All day tabs are hidden once the activity is closed.
                if ((item.index - (int)ENewServerType.First) > (Singleton<Activity7DaysManager>.GetInstance().mNewserverActivityDay - 1) ||
                    Singleton<Activity7DaysManager>.GetInstance().IsActivityClose())
                {
                    item.gameObject.SetActive(false);
                    continue;
                }

                item.gameObject.transform.localPosition = arrayPosition[j++];
            }
            else
            {
                item.gameObject.transform.localPosition = arrayPosition[j++];
            }
        }
    }

    public void SetGoTo(ENewServerType dailyType, EActivityType activityType)
    {
        if (mDailyListView != null)
        {
            // Selects the tab in the list view as well as showing its page.
            mDailyListView.SetSelectByIndex((int)dailyType);
        }

        SetDailyPage(dailyType);
        // SetDailyPage has just set mCurDailyTab, so the activity tab is forwarded for every tab
        // except NewerSign.
        if (mCurDailyTab != ENewServerType.NewerSign || mCurDailyTab == null)
        {
            SetActivityPage(activityType);
        }
    }


    public void LeftTabClickHandler(int index)
    {
        //只是重复点击的状况
        if (mCurDailyTab == (ENewServerType)index)
        {
            return;
        }

        SetDailyPage((ENewServerType)index);		//设置右边tab的内容

        switch ((ENewServerType)index)
        {
            case ENewServerType.NewerSign:
            case ENewServerType.NewComerFoundation:
                break;
            default:
                // Day tabs reset the 7-day panel's inner tab with null; the sign-in and foundation
                // tabs leave it alone.
                SetActivityPage(null);
                break;
        }
    }

    //右边tab页
    private void SetDailyPage(ENewServerType? index)
    {
        // A null index falls back to the sign-in tab.
        if (index == null)
        {
            index = ENewServerType.NewerSign;
        }
        //只是重复点击的状况
        if (mCurDailyTab == index && mCurDailyTab != null)
        {
            return;
        }

        mCurDailyTab = (ENewServerType)index;

        // 新手签到
        SetNewerSignShowFlag(index == ENewServerType.NewerSign);

        // 开服活动
        bool status = index != null ? ((index >= ENewServerType.First && index <= ENewServerType.Seventh) ? true : false) : false;
        SetActivity7DaysPanelShowFlag(status);
        //新服基金
        SetNewComerFoundationShowFlag(index == ENewServerType.NewComerFoundation);

        if (index == ENewServerType.NewerSign)
        {
            // The sign-in and foundation tabs report the same event points, told apart by the tab
            // name string.
            PlatformManger.instance.EventNodeCollectionFunc((int)BuryingPoint.Point30171, (int)BuryingPoint.Point30170, mCurDailyTab.ToString());
        }

        if (index == ENewServerType.NewComerFoundation)
        {
            PlatformManger.instance.EventNodeCollectionFunc((int)BuryingPoint.Point30171, (int)BuryingPoint.Point30170, mCurDailyTab.ToString());
        }
    }

    //新手签到
    private void SetNewerSignShowFlag(bool showFlag)
    {
        if (mNewServerActivityPanel != null)
        {
            mNewServerActivityPanel.gameObject.SetActive(showFlag);
        }
    }
    //7日活动
    private void SetActivity7DaysPanelShowFlag(bool showFlag)
    {
        if (mActivity7DaysPanel != null)
        {
            mActivity7DaysPanel.gameObject.SetActive(showFlag);
        }
    }


    //新服基金
    private void SetNewComerFoundationShowFlag(bool showFlag)
    {
        if (mNewComerFoundationPanel != null)
        {
            mNewComerFoundationPanel.SetActive(showFlag);
        }
    }

    //7日活动左边tab
    private void SetActivityPage(EActivityType? type)
    {
        if (mActivity7DaysPanel != null)
        {
            // The type can be null when it comes from a left tab click.
            mActivity7DaysPanel.SetTab(type);
        }
    }

    public void Clear()
    {
    }

    /// <summary>
    /// Clears the tab list and the sign-in and 7-day panels, then drops all references and the
    /// static Instance.
    /// </summary>
    void OnDestroy()
    {
        // 清空左边tab
        if (mDailyListView != null)
        {
            mDailyListView.Clear();
            mDailyListView = null;
        }

        if (mDailyTabs != null)
        {
            mDailyTabs.Clear();
            mDailyTabs = null;
        }

        if (mNewServerActivityPanel != null)
        {
            mNewServerActivityPanel.Clear();
            mNewServerActivityPanel = null;
        }

        if (mActivity7DaysPanel != null)
        {
            mActivity7DaysPanel.Clear();
            mActivity7DaysPanel = null;
        }

        Instance = null;
        mNewComerFoundationPanel = null;
    }

}
