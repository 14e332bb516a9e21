/*
 * Window that lists the team activities the player can join and starts team matching for the
 * chosen one. ShowActiveList takes the joinable activities from ActivityManager and stores the
 * list, with a selected index of 0, on TargetActiveManager. OnClickOK reads back whichever list
 * and index that manager holds at click time. While the window is shown the main mask gets a
 * special Z, and both closing and removing the window reset it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZentaRix;
using T3Sheets;
using FenteDex;
using T3UE;
using T3StringManager;
using Tsanl;

class CTargetActivePanel : GameUIPanelBase
{
    private UIListView m_ListView;
    private UILabel m_TitleLabel;

    private UIButton m_OKBtn;

    void Awake()
    {
        UIButton btn = null;
        GameObject obj = ObjectCommon.GetChild(gameObject, "Anchor/window", false);
        if(obj != null)
        {
            m_ListView = ObjectCommon.GetChildUIListView(obj,"listview/ListView");

            btn = ObjectCommon.GetChildUIButton(obj, "btn0");
            if (btn != null)
            {
                EventDelegate.Set(btn.onClick, OnClickClose);
            }

            m_OKBtn = ObjectCommon.GetChildUIButton(obj, "Btn1");
            if (m_OKBtn != null)
            {
                EventDelegate.Set(m_OKBtn.onClick, OnClickOK);
            }

            m_TitleLabel = ObjectCommon.GetChildUILabel(obj, "Label");
            if(m_TitleLabel != null)
            {
                m_TitleLabel.text = StringManagerParser.instance().GetStaticStringVal("SelectTeamActive");
            }
        }
    }

    public override void OnShow(object showParam = null)
    {
        if(CUIMainMask.Instance != null)
        {
            // The mask Z is set to the negative of maskZ. OnClose and OnRemove both call
            // ResetSpecialZ, so it is restored either way.
            CUIMainMask.Instance.SetSpecialZ(-CUIMainMask.Instance.maskZ);
        }

        ShowActiveList();
    }

    private void ShowActiveList()
    {
        if(m_ListView == null)
        {
            return;
        }

        List<TeamActiveData> list = Singleton<ActivityManager>.GetInstance().GetCanJoinTeamActData();
        // Stored before the null check, so a null result also replaces any earlier list on the
        // manager, and OnClickOK then does nothing.
        Singleton<TargetActiveManager>.GetInstance().list = list;
        if(list == null)
        {
            return;
        }

        m_ListView.Clear();
        m_ListView.AddItem<CTargetActiveItem>(list.Count);
        // The first row is selected and index 0 stored to match the view, so OK works even without
        // a click on a row.
        m_ListView.SetSelectByIndex(0);

        Singleton<TargetActiveManager>.GetInstance().index = 0;
    }

    public override void OnClose()
    {
        if (CUIMainMask.Instance != null)
        {
            CUIMainMask.Instance.ResetSpecialZ();
        }
    }

    public override void OnRemove()
    {
        if (CUIMainMask.Instance != null)
        {
            CUIMainMask.Instance.ResetSpecialZ();
        }

        m_ListView = null;
    }

    void OnClickClose()
    {
        GameUIManager.instance.CloseWindowToRollback("target_active_panel");
    }

    void OnClickOK()
    {
        int index = Singleton<TargetActiveManager>.GetInstance().index;
        List<TeamActiveData> list = Singleton<TargetActiveManager>.GetInstance().list;
        TeamActiveData data = null;

        // The index must fall within the stored list. A missing list, an out-of-range index, a
        // null entry or a missing sheet all skip matching.
        if(list != null && index >= 0 && index < list.Count)
        {
            data = list[index];
            if(data != null)
            {
                ActivityEntrySheet sheet = Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(data.mActSheetName);
                // With a valid sheet, the activity is recorded first. MatchTeam is then sent with
                // the sheet, the dungeon sheet, the sheet's name, -1 and true.
                if(sheet != null && sheet.sheetID != null)
                {
                    //记录当前活动
                    Singleton<ActivityManager>.GetInstance().SetRecordActive(sheet.sheetID.Name, data.mDungeonSheet);
                    //记录并发送匹配信息
                    Singleton<ActivityManager>.GetInstance().MatchTeam(sheet, data.mDungeonSheet, sheet.GetName(), -1, true);
                }
            }
        }

        // The window closes after OK whether or not matching was started.
        OnClickClose();
    }
}
