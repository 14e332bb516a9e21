/*
 * Runs the camp-switch panel: each shown camp gets its score and name, and tabs pick which camp's
 * cost and gain items are previewed. Tab position i always stands for camp type i + 1.
 * OnReflectionInit wires the buttons, numbers the tabs and builds the item slot arrays that tab
 * refreshes later fill. A tab click stores the chosen index in CCampManager, and confirm sends
 * that index + 1 as the camp type. The panel closes itself when the change-camp success event
 * arrives, and it listens for that event only between OnShow and OnClose.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
using System;
using FenteDex;
using ZentaRix;

public class CChangeCampPanel : GameUIPanelBase
{
    public UIButton m_ExitBtn;
    public UIButton m_SureBtn;
    public UIButton m_ShowTipsBtn;
    public ExUITab[] m_Camps;
    public UILabel[] m_CampScores;
    public UILabel[] m_CampName;
    public GameObject[] m_CampCost;
    public GameObject[] m_CampGain;

    public UIGameItemEx2[] m_CampItemCost;
    public UIGameItemEx2[] m_CampItemGain;

    //继承
    #region
    public CChangeCampPanel() { } 
    #endregion

    /// <summary>
    /// Records whether the success handler is registered, so repeated SetEventListener calls with
    /// the same value neither add the handler twice nor remove one that is absent.
    /// </summary>
    private bool mEveListen = false;
    private void SetEventListener(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }
        if(bListen)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEChangeCampSuccess, OnChangeCampSuccess);
            mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEChangeCampSuccess, OnChangeCampSuccess);
            mEveListen = false;
        }
    }

    /// <summary>
    /// Pairs each GameObject with a UIGameItemEx2 at the same index, adding the component when it
    /// is missing. It stops at the shorter of the two arrays, and a null GameObject leaves its slot
    /// null. Every slot it fills shows an item tooltip when clicked.
    /// </summary>
    private void AttachUIItemComponent(UIGameItemEx2[] items, GameObject[] gos)
    {
        if (items == null || gos == null)
        {
            return;
        }
        for (int i = 0; i < gos.Length; ++i)
        {
            if (i >= items.Length)
            {
                break;
            }
            if (gos[i] == null)
            {
                continue;
            }
            if (gos[i].GetComponent<UIGameItemEx2>() == null)
            {
                gos[i].AddComponent<UIGameItemEx2>();
            }
            items[i] = gos[i].GetComponent<UIGameItemEx2>();
            if (items[i] == null)
            {
                continue;
            }
            items[i].SetOnClicked(OnCostItemClicked);
            
        }
    }


    //刷新
    private void RefreshCampsTab(int index)
    {
        // The index is the zero-based tab position, so it must be below the camp count.
        if (index < 0 || index >= CCampManager.GetInstance().CURRENT_CAMP_COUNT)
        {
            return;
        }
        if (m_CampScores == null || m_CampScores.Length <= 0)
        {
            return;
        }
        // Camp types start at 1, so tab 0 maps to type 1 and tab 2 to type 3.
        ESSCampType campType = (ESSCampType)(index + 1);
        CampInfo info = CCampManager.GetInstance().GetCampInfo(campType);
        if (info == null)
        {
            return;
        }
        //刷新cost
        RefreshItem(m_CampItemCost, info.m_Cost, true);
        //刷新gain
        RefreshItem(m_CampItemGain, info.m_Gain, false);

        // The index is stored only when the refresh gets this far. An early return keeps the
        // previous selection, which OnSureBtnClicked then sends.
        CCampManager.GetInstance().m_CurrentSelectedIndex = index;
    }

    /// <summary>
    /// Fills slots from the list in order. Slots past the end of the list are hidden, so they
    /// never keep whatever they showed before.
    /// </summary>
    private void RefreshItem(UIGameItemEx2[] items, List<CampCostInfo> costlist, bool isCostItem = false)
    {
        if (items == null || costlist == null)
        {
            return;
        }
        for (int i = 0; i < items.Length; ++i)
        {
            if (i >= costlist.Count)
            {
                if (items[i] != null && items[i].gameObject != null)
                {
                    items[i].gameObject.SetActive(false);
                }
                continue;
            }
            if (items[i] == null || costlist[i] == null)
            {
                continue;
            }
            T3Sheets.ItemSheet sheet = SheetManager.GetInstance().GetSheetByName(costlist[i].m_ItemSheet) as T3Sheets.ItemSheet;
            if (sheet == null)
            {
                continue;
            }
            // Cost slots show the quantity required next to how many the bag holds. Gain slots
            // show only the quantity granted.
            if(isCostItem)
            {
                int nHave = PlayerInvManager.GetInstance().GetItemCount(sheet, TItemAssemble.enBag);
                items[i].SetSheet(sheet, nHave, costlist[i].m_Quantity);
            }
            else
            {
                items[i].SetSheet(sheet, costlist[i].m_Quantity);
            }
            if (items[i].gameObject != null)
            {
                items[i].gameObject.SetActive(true);
            }
        }
    }

    //按钮状态
    private void LockOwnCamp(int tabindex)
    {
        if (m_SureBtn == null)
        {
            return;
        }
        // GetUserCampType is 1-based, so subtracting 1 gives the player's own tab. Confirm is
        // disabled while that tab is selected, because moving to the current camp is not offered.
        int index = CCampManager.GetInstance().GetUserCampType() - 1;
        m_SureBtn.isEnabled = !(tabindex == index);
    }

    //回调函数
    private void OnChangeCampSuccess(ClientEvent eve)
    {
        if (eve == null)
        {
            return;
        }
        // Closes by the same window name that the exit button uses.
        GameUIManager.instance.CloseWindowToRollback("changecamp_panel");
    }

    private void OnCostItemClicked(UIGameItemEx2 currentSelect)
    {
        if (currentSelect == null)
        {
            return;
        }
        T3Sheets.ItemSheet curSheet = currentSelect.GetSheet();
        if (curSheet != null)
        {
            CommonTipsManager.GetInstance().ShowItemToolTip(curSheet, ShowTipsType.STT_ItemSheet);
        }
    }   

    private void OnTabClicked(ExUIWidget sender)
    {
        if(sender == null)
        {
            return;
        }
        // data was set to the tab's array position in OnReflectionInit.
        int index = sender.data;
        LockOwnCamp(index);
        RefreshCampsTab(index);
    }

    private void OnSureBtnClicked()
    {
        // Turns the stored zero-based index back into a camp type, so index 1 is sent as camp 2.
        int camptype = CCampManager.GetInstance().m_CurrentSelectedIndex + 1;
        CCampManager.GetInstance().SendTransCampReadyRequest(camptype);
    }

    private void OnExitBtnClicked()
    {
        GameUIManager.instance.CloseWindowToRollback("changecamp_panel");
    }

    private void OnShowTipsBtnClicked()
    {
        FenteDex.Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("change_camp_help");
    }

    public override void OnReflectionInit()
    {
        base.OnStart();
        if (m_ExitBtn != null)
        {
            EventDelegate.Set(m_ExitBtn.onClick, OnExitBtnClicked);
        }
        if (m_SureBtn != null)
        {
            EventDelegate.Set(m_SureBtn.onClick, OnSureBtnClicked);
        }
        if(m_ShowTipsBtn != null)
        {
            EventDelegate.Set(m_ShowTipsBtn.onClick, OnShowTipsBtnClicked);
        }

        // 阵营选项
        if (m_Camps != null)
        {
            for (int i = 0; i < m_Camps.Length; i++)
            {
                if (m_Camps[i] == null)
                {
                    continue;
                }
                m_Camps[i].data = i;
                m_Camps[i].OnClickHandler += OnTabClicked;
            }
        }

        //item
        if (m_CampCost != null)
        {
            // Each slot array is sized to its GameObject array, which replaces any slots assigned
            // earlier.
            m_CampItemCost = new UIGameItemEx2[m_CampCost.Length];
            AttachUIItemComponent(m_CampItemCost, m_CampCost);
        }
        if (m_CampGain != null)
        {
            m_CampItemGain = new UIGameItemEx2[m_CampGain.Length];
            AttachUIItemComponent(m_CampItemGain, m_CampGain);
        }
    }

    public override void OnShow(System.Object showParam = null)
    {
        SetEventListener(true);
        // 显示分数
        if (m_CampScores != null && m_CampScores.Length > 0)
        {
            for (int i = 0; i < m_CampScores.Length; i++ )
            {
                if (i >= CCampManager.GetInstance().CURRENT_CAMP_COUNT)
                {
                    break;
                }
                if (m_CampScores[i] == null)
                {
                    continue;
                }
                ESSCampType camptype = (ESSCampType)(i+1);
                CampInfo info = CCampManager.GetInstance().GetCampInfo(camptype);
                if (info == null)
                {
                    continue;
                }
                // The score is shown in units of 10000, cut down by integer division. For example,
                // 123456 gives 12, followed by the string looked up by key "Wan".
                int score = info.m_CampScore / 10000;
                m_CampScores[i].text = score + T3StringManager.StringManagerParser.instance().GetStaticStringVal("Wan");
                //阵营名称
                if (m_CampName != null && i < m_CampName.Length && m_CampName[i] != null)
                {
                    // A camp whose order equals the camp count is the last-ranked one. Its name
                    // gets the extra string stored under key "ruo".
                    bool isPoor = (info.m_CampOrder == CCampManager.GetInstance().CURRENT_CAMP_COUNT);
                    m_CampName[i].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SSCamp" + (i + 1)) + (isPoor ? T3StringManager.StringManagerParser.instance().GetStaticStringVal("ruo") : String.Empty);
                }
            }
        }

        //重置阵营
        if (m_Camps != null)
        {
            for(int i = 0; i < m_Camps.Length; i++)
            {
                if (m_Camps[i] == null)
                {
                    continue;
                }
                // All tabs are unpressed first so that only the default tab chosen below ends up
                // selected.
                m_Camps[i].pressed = false;
            }
        }

        // The default tab is the camp ranked last, at rank equal to the camp count. With 3 camps,
        // that is the camp at rank 3.
        int defaultindex = CCampManager.GetInstance().GetCampIndexByRank(CCampManager.GetInstance().CURRENT_CAMP_COUNT);
        // An index outside the tab array, or a missing tab, leaves the panel with no tab selected.
        if (defaultindex < 0 || defaultindex >= m_Camps.Length || m_Camps[defaultindex] == null)
        {
            return;
        }
        int index = CCampManager.GetInstance().GetUserCampType() - 1;
        if (index == defaultindex)
        {
            // When the player already belongs to the last-ranked camp, the camp ranked one higher
            // is selected instead, for example rank 2 of 3.
            int nextindex = CCampManager.GetInstance().GetCampIndexByRank(CCampManager.GetInstance().CURRENT_CAMP_COUNT - 1);
            if (nextindex < 0 || nextindex >= m_Camps.Length || m_Camps[nextindex] == null)
            {
                return;
            }
            m_Camps[nextindex].OnTab();
        }
        else
        {
            m_Camps[defaultindex].OnTab();
        }

    }

    public override void OnClose()
    {
        SetEventListener(false);
    }

    /// <summary>
    /// Drops every widget reference. Each item slot is cleared before it is released so that it
    /// gives up the item it displayed.
    /// </summary>
    public override void OnRemove()
    {
        m_SureBtn = null;
        m_ExitBtn = null;
        m_ShowTipsBtn = null;
        m_Camps = null;
        m_CampScores = null;
        m_CampName = null;
        m_CampCost = null;
        m_CampGain = null;
        if (m_CampItemCost != null)
        {
            for (int i= 0; i < m_CampItemCost.Length; i++)
            {
                if (m_CampItemCost[i] == null)
                {
                    continue;
                }
                m_CampItemCost[i].Clear();
                m_CampItemCost[i] = null;
            }
            m_CampItemCost = null;
        }
        if (m_CampItemGain != null)
        {
            for (int i = 0; i < m_CampItemGain.Length; i++)
            {
                if (m_CampItemGain[i] == null)
                {
                    continue;
                }
                m_CampItemGain[i].Clear();
                m_CampItemGain[i] = null;
            }
            m_CampItemGain = null;
        }
    }
}
