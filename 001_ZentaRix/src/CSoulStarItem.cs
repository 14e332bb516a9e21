/*
 * Shows one inventory item as a choice in skill_select_panel. The row takes the inventory location
 * at its index from CommonSelectManager and looks up the slot and the item sheet through
 * PlayerInvManager. It shows the icon and the name, and for items with a soul definition it also
 * shows a level formatted with the levelSign string. Choosing the row returns the location, not
 * the sheet, to the manager's OK callback and rolls the panel back.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 装备列表项
/// </summary>
class CSoulStarItem : CSelectItemParent
{
    private INVENTORY.TInvLocation mCurrData;

    public CSoulStarItem()
    {
    }

    public override void OnInitItem()
    {
        List<INVENTORY.TInvLocation> itemSheetList = FenteDex.Singleton<CommonSelectManager>.GetInstance().GetInvLocations();
        if (itemSheetList == null || mIndex < 0 || mIndex >= itemSheetList.Count) { return; }
        INVENTORY.TInvLocation item = itemSheetList[mIndex];
        if (item == null) { return; }
        // Stored before the slot and sheet lookups. A location whose slot or sheet is missing
        // leaves the row unfilled, but it can still be chosen or shown in a tooltip.
        mCurrData = item;

        GameItemSlot itemSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(item);
        if (itemSlot == null) { return; }
        T3Sheets.ItemSheet sheet = itemSlot.GetSheet();
        if (sheet == null) { return; }
        if (m_UIItem != null)
        {
            m_UIItem.SetInfo(item);
        }
        if (m_ItemName != null)
        {
            m_ItemName.text = sheet.m_Name;
        }
        T3Sheets.ItemSoulStarDfn itemSoulStar = sheet.GetSoulDfn();
        if(itemSoulStar != null && m_Level != null)
            m_Level.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("levelSign"), itemSoulStar.Level);
    }

    public override void OnClickSelectItem()
    {
        if (listView != null) listView.SetSelectByIndex(mIndex);
        HandleSelectItemEvent();

        base.OnClickSelectItem();
    }

    public override void OnClickGameItemEx2(UIGameItemEx2 currentSelect)
    {
        if (mCurrData == null || m_UIItem == null) { return; }
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(mCurrData,ShowTipsType.STT_TInvLocation);
    }

    public void HandleSelectItemEvent()
    {
        FenteDex.Singleton<CommonSelectManager>.GetInstance().HandleOkBtnClicked(mCurrData);
        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
    }
}
