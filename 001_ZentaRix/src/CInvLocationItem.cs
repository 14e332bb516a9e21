/*
 * Shows inventory locations from CommonSelectManager.GetInvLocations, one per row, and returns the
 * picked one. OnInitItem stores the mIndex-th location, draws its icon, and takes the name from
 * the sheet that PlayerInvManager.GetItemSheet gives for it. Clicking the row selects it in the
 * list view, passes the location to HandleOkBtnClicked and closes the "skill_select_panel" window.
 */
using System;
using System.Collections.Generic;
using Common;
using Engine.Utility;
using UnityEngine;
using UILabel = Engine.UILabel;
using FenteDex;
using T3Sheets;

//物品位置
internal class CInvLocationItem : CSelectItemParent
{
    INVENTORY.TInvLocation mCurrData;

    public CInvLocationItem()
    {

    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void OnInitItem()
    {
        List<INVENTORY.TInvLocation> invenInfos = FenteDex.Singleton<CommonSelectManager>.GetInstance().GetInvLocations();
        if (invenInfos == null || mIndex >= invenInfos.Count)
        {
            return;
        }

        INVENTORY.TInvLocation invenInfo = invenInfos[mIndex];
        // Stored before the null check, so a null entry replaces any earlier location, and the
        // tooltip click then returns at once.
        this.mCurrData = invenInfo;
        if (invenInfo == null || m_UIItem == null)
        {
            return;
        }

        //Icon
        m_UIItem.SetInfo(invenInfo);

        //获取信息
        ItemSheet itemSheet = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemSheet(invenInfo);
        if (itemSheet == null)
        {
            return;
        }

        //名称
        if (m_ItemName != null)
        {
            m_ItemName.text = itemSheet.m_Name;
            m_ItemName.fontSize = 24;
        }

        // 同步selected效果
        if (this.mSelectIndex == this.mIndex)
        {
            SetSelect(true);
        }
        else
        {
            SetSelect(false);
        }
    }

    public override void OnClickGameItemEx2(UIGameItemEx2 currentSelect)
    {
        if (this.mCurrData == null || m_UIItem == null)
        {
            return;
        }

        // The tooltip is built from the location itself, not a sheet.
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(this.mCurrData, ShowTipsType.STT_TInvLocation);
    }

    public override void OnClickSelectItem()
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(this.mIndex);
        }

        HandleSelectItemEvent();
    }

    public void HandleSelectItemEvent()
    {
        // Passes whatever mCurrData holds, null included if initialisation stopped before it was
        // set; the window closes in every case.
        FenteDex.Singleton<CommonSelectManager>.GetInstance().HandleOkBtnClicked(mCurrData);
        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
    }
}
