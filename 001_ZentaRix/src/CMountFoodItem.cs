/*
 * Rows of food items from the inventory, each with a checkbox tied to a shared index list in
 * CommonSelectManager. OnInitItem hides the m_Select highlight and takes the mIndex-th location
 * from GetInvLocations. It shows the icon and the sheet name, coloured by item class, and ticks
 * the box when FindInSelectIndexList holds mIndex. A click sets the box to the opposite of that
 * lookup. OnCheckBoxClicked then calls RemoveSelectIndexList for the index and asks the list view
 * to ChangeAllItem, so after the refresh the shared list decides each box's state.
 */
using System;
using System.Collections.Generic;
using Common;
using Engine.Utility;
using UnityEngine;
using UILabel = Engine.UILabel;
using FenteDex;
using T3Sheets;

// 幻兽投食物品
internal class CMountFoodItem : CSelectItemParent
{
    INVENTORY.TInvLocation mCurrData;

    public CMountFoodItem()
    {

    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void OnInitItem()
    {
        // Hidden every time, so these rows never show the selection highlight.
        if (m_Select != null)
        {
            m_Select.gameObject.SetActive(false);
        }

        List<INVENTORY.TInvLocation> invenInfos = FenteDex.Singleton<CommonSelectManager>.GetInstance().GetInvLocations();
        if (invenInfos == null || mIndex >= invenInfos.Count)
        {
            return;
        }

        INVENTORY.TInvLocation invenInfo = invenInfos[mIndex];
        mCurrData = invenInfo;
        if (invenInfo == null || m_UIItem == null)
        {
            return;
        }

        //Icon
        m_UIItem.SetInfo(invenInfo);

        //获取信息
        GameItemSlot gameSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(invenInfo);
        if (gameSlot == null)
        {
            return;
        }

        ItemSheet itemSheet = gameSlot.GetSheet();
        if (itemSheet == null)
        {
            return;
        }

        // Name and class come from the slot's sheet, so a location without a slot or sheet shows
        // no name.
        FlushName(itemSheet.m_Name, itemSheet.ItemClass);

        //等级
        if (m_Level != null)
        {
            m_Level.text = string.Empty;
        }

        if (m_CheckBox != null)
        {
            m_CheckBox.gameObject.SetActive(true);
            // Read from the manager on every initialisation, so a redrawn row matches the shared
            // list.
            m_CheckBox.isChecked = FenteDex.Singleton<CommonSelectManager>.GetInstance().FindInSelectIndexList(mIndex);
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

    /// <summary>
    /// Returns false only when there is no name label; a null or empty name blanks the text and
    /// returns true.
    /// </summary>
    private bool FlushName(string strName, Common.TItemClass tItemClass)
    {
        if (m_ItemName == null)
        {
            return false;
        }

        if (string.IsNullOrEmpty(strName))
        {
            m_ItemName.text = string.Empty;
            return true;
        }

        // Classes at or above TItemCellet keep the label's current colour and font size; lower
        // classes get ClientCommon.GetFontColor's colour and size 24.
        if (tItemClass >= Common.TItemClass.TItemCellet)
        {
            m_ItemName.text = strName;
            return true;
        }

        m_ItemName.color = ClientCommon.GetFontColor(tItemClass);
        m_ItemName.fontSize = 24;
        m_ItemName.text = strName;
        return true;
    }

    public override void OnClickGameItemEx2(UIGameItemEx2 currentSelect)
    {
        if (this.mCurrData == null || m_UIItem == null)
        {
            return;
        }

        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(this.mCurrData, ShowTipsType.STT_TInvLocation);
    }

    public override void OnClickSelectItem()
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(this.mIndex);
        }

        if (m_CheckBox != null)
        {
            // Set before OnCheckBoxClicked runs and triggers the refresh of every row.
            m_CheckBox.isChecked = !(FenteDex.Singleton<CommonSelectManager>.GetInstance().FindInSelectIndexList(mIndex));
        }

        OnCheckBoxClicked();
    }

    public override void OnCheckBoxClicked()
    {
        // Uses only the row index, not the location, so the list is only meaningful while the row
        // order is unchanged.
        FenteDex.Singleton<CommonSelectManager>.GetInstance().RemoveSelectIndexList(mIndex);
        listView.ChangeAllItem();
    }

    public void HandleSelectItemEvent()
    {

    }

}
