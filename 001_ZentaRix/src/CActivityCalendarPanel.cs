/*
 * Shows the activity calendar window. Awake looks up the close button, the seven weekday header
 * sprites and the list view under "Anchor". OnShow fills the list with one CalendarItem per
 * calendar entry that ActivityManager reports, then highlights today's header. OnClose empties the
 * list, and OnRemove drops the cached references. Each cell draws itself, so this panel only
 * supplies the item count.
 */
using UnityEngine;
using GameFramework;
using Common;
using T3Sheets;
class CActivityCalendarPanel : GameUIPanelBase
{
    private UIListView m_CaledarList;
    private const int WEEK_DAY = 7;//一周几天
    private UISprite[] m_WeekSps = new UISprite[WEEK_DAY];//星期tag背景Sprite
    private void Awake()
    {
        GameObject obj = ObjectCommon.GetChild(this.gameObject, "Anchor", false);
        if (obj == null)
        {
            // Without "Anchor" every field stays null, and the null checks in the later methods
            // tolerate that.
            return;
        }        
        UIButton uiBtn = ObjectCommon.GetChildUIButton(obj, "guanbi");
        if (uiBtn != null)
        {
            EventDelegate.Set(uiBtn.onClick, OnClickClostBtn);
        }

        GameObject uiHeaderGo = ObjectCommon.GetChild(obj, "header", false);
        if (uiHeaderGo != null)
        {
            for (int i = 0; i < WEEK_DAY; ++i)
            {
                // Header children are named t2 to t8, so index 0 reads "t2" and index 6 reads
                // "t8".
                int temp = i + 2;
                m_WeekSps[i] = ObjectCommon.GetChildUISprite(uiHeaderGo, "t" + temp.ToString());
            }
        }
        m_CaledarList = ObjectCommon.GetChildComponent<UIListView>(obj, "listview/ListView");        
    }   

    public override void OnShow(object showParam = null)
    {
        ShowCalendarUI();
    }

    void ShowCalendarUI()
    {
        int calendarItemCount = ActivityManager.GetInstance().GetAllCalendarItemCount();
        if(m_CaledarList != null)
        {//显示自定义模版ListItem      
            m_CaledarList.AddItem<CalendarItem>(calendarItemCount, false);
        }
        if(m_WeekSps == null)
        {
            return;
        }
        for (int i = 0; i < m_WeekSps.Length; ++i)
        {
            if(m_WeekSps[i] == null)
            {
                continue;
            }
            //today week tips
            if (i + 1 == (int)ActivityManager.GetInstance().GetTodayWeek())
            {
                m_WeekSps[i].spriteName = "biaotidixuanzhong";
            }
            else
            {
                m_WeekSps[i].spriteName = "biaotidi";
            }
        }
    }

    void ClearCalendarUI()
    {
        if (m_CaledarList != null)
        {
            m_CaledarList.Clear();
        }
    }

    public override void OnRemove()
    {
        if (m_WeekSps != null)
        {
            for (int i = 0; i < m_WeekSps.Length; ++i)
            {
                m_WeekSps[i] = null;
            }
            m_WeekSps = null;
        }
        m_CaledarList = null;
    }

    public override void OnClose()
    {
        ClearCalendarUI();
    }

    private void OnClickClostBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("calendar_panel");
    }
}
