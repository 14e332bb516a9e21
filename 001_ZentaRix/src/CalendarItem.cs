/*
 * Renders one cell of the activity calendar grid and opens the matching activity window when the
 * cell is tapped. OnInitItem asks ActivityManager for the cell's column, row and calendar entry,
 * and looks up that entry's ActivityEntrySheet. It then sets the label and picks a background. The
 * click handler reads the sheet cached by OnInitItem, so a click before OnInitItem, or on an empty
 * cell, does nothing.
 */
using UnityEngine;
using GameFramework;
using System.Collections.Generic;
using Common;
using T3Sheets;

class CalendarItem : UIListItem
{
    private UISprite m_ItemBgSp;
    private UILabel m_ItemLabel;
    private ActivityCalcudarItem m_CalcudarItem;
    private ActivityEntrySheet m_ActivityEntrySheet;

    private void Awake()
    {
        UIButton uiBtn = ObjectCommon.GetChildUIButton(this.gameObject, "it0/b1");
        if (uiBtn != null)
        {
            EventDelegate.Set(uiBtn.onClick, OnClickCaledarItem);
        }
        m_ItemBgSp = ObjectCommon.GetChildUISprite(this.gameObject, "ss_bkg");
        m_ItemLabel = ObjectCommon.GetChildUILabel(this.gameObject, "l1");
        if (m_ItemLabel != null)
        {
            m_ItemLabel.text = string.Empty;
        }
    }
    //btn回调    
    private void OnClickCaledarItem()
    {
        if (m_ActivityEntrySheet == null
            || m_ActivityEntrySheet.sheetID == null)
        {
            return;
        }
        // With one button, a single tips window opens, keyed by the sheet name. Otherwise a list
        // holding that one name goes to the team battle multi panel or to the general multi panel,
        // chosen by counter type.
        if (m_ActivityEntrySheet.GetBtnNum() == 1)
        {
            GameUIManager.instance.ShowWindow("activity_tips_panel", true, m_ActivityEntrySheet.sheetID.Name);
        }
        else
        {
            if (m_ActivityEntrySheet.GetCounterType() == (int)FenteDex.ECounterType.counter_teambattle_multi)
            {
                List<string> sheetNameList = new List<string>();
                sheetNameList.Add(m_ActivityEntrySheet.sheetID.Name);
                GameUIManager.instance.ShowWindow(
                    "activity_teambattlemultips_panel", true, sheetNameList);
            }
            else
            {
                List<string> sheetNameList = new List<string>();
                sheetNameList.Add(m_ActivityEntrySheet.sheetID.Name);
                GameUIManager.instance.ShowWindow(
                    "activity_multips_panel", true, sheetNameList);
            }
        }
    }

    public override void OnInitItem()
    {
        int weekNum = ActivityManager.GetInstance().GetColumnNum(mIndex);
        int lineNum = ActivityManager.GetInstance().GetLineNum(mIndex);
        string itemLabelText = string.Empty;
        m_CalcudarItem = ActivityManager.GetInstance().GetCalcudarItem(base.index);
        // An empty cell clears its label and drops the cached sheet, so later clicks on it are
        // ignored.
        if(m_CalcudarItem == null)
        {
            ClearUI();
            m_ActivityEntrySheet = null;
        }
        else
        {
            m_ActivityEntrySheet = SheetManager.GetInstance().GetActivityEntrySheet(m_CalcudarItem.m_SheetName);
            itemLabelText = m_CalcudarItem.m_ShowName;
        }

        if(m_ItemLabel!=null)
        {//显示名称
            m_ItemLabel.text = itemLabelText;
        }
        if (m_ItemBgSp != null)
        {//背景
            // The background is reactivated here even when ClearUI hid it above, so empty cells
            // still show the grid background.
            m_ItemBgSp.gameObject.SetActive(true);
            // Today's column wins over row striping. With today equal to column 3, a cell at
            // column 3, row 2 gets "diyi3"; a cell at column 1, row 2 gets "diyi2", and one at row
            // 1 gets "diyi".
            if (weekNum == (int)ActivityManager.GetInstance().GetTodayWeek())
            {//当前天
                m_ItemBgSp.spriteName = "diyi3";
            }
            else if(lineNum % 2 == 0)
            {//偶数行
                m_ItemBgSp.spriteName = "diyi2";
            }
            else
            {
                m_ItemBgSp.spriteName = "diyi";
            }
        }
    }
   
    /// <summary>
    /// 还原UI
    /// </summary>
    private void ClearUI()
    {
        if (m_ItemBgSp != null)
        {
            m_ItemBgSp.gameObject.SetActive(false);
        }
        if (m_ItemLabel != null)
        {
            m_ItemLabel.text = string.Empty;
        }
    }

    override public void Clear()
    {
        base.Clear();
        ClearUI();
    }

    void OnDestory()
    {
        m_ItemBgSp = null;
        m_ItemLabel = null;
    }
}
