/*
 * Rows of sellable bag items, each with a checkbox whose state lives in CommonSelectManager, keyed
 * by row index. OnInitItem hides m_Select and sets the box from the manager's IsCheckBoxSelected.
 * It then shows the icon, the name and the battle score for the mIndex-th location from
 * GetInvLocations. Clicking the row sets the box to the opposite of the stored state.
 * OnCheckBoxClicked copies the box into mIsCheckBoxSelect, stores it with
 * SetCheckBoxSelectDictStatus and raises GECommonSelectStatusChange. HandleCheckBoxSelected sets
 * only the visible box.
 */
using System;
using System.Collections.Generic;
using Common;
using Engine.Utility;
using UnityEngine;
using UILabel = Engine.UILabel;
using FenteDex;
using T3Sheets;
using T3StringManager;

// 背包可出售物品
internal class CPackageSellItem : CSelectItemParent
{
    INVENTORY.TInvLocation mCurrData;
    /// <summary>
    /// Last value sent to the manager; with no checkbox it keeps its old value, and that old value
    /// is stored again.
    /// </summary>
    private bool mIsCheckBoxSelect;

    public CPackageSellItem()
    {

    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void OnInitItem()
    {
        if (m_Select != null)
        {
            m_Select.gameObject.SetActive(false);
        }

        if (m_CheckBox != null)
        {
            m_CheckBox.gameObject.SetActive(true);
            // Done before the list lookup, so even a row whose lookup fails shows the stored state
            // for its index.
            m_CheckBox.isChecked = IsCheckBoxSelected();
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

        //名称
        if (m_ItemName != null)
        {
            m_ItemName.text = itemSheet.m_Name;
            m_ItemName.fontSize = 24;
        }
        
        //等级
        if (m_Level != null)
        {
            // Any nonzero score is shown as the localised "ShtBatScore" string followed by the
            // number; zero blanks the label.
            if (gameSlot.GetBattleScore() != 0)
            {
                m_Level.text = string.Format("{0}{1}", StringManagerParser.instance().GetStaticStringVal("ShtBatScore"), gameSlot.GetBattleScore().ToString());
            }
            else
            {
                m_Level.text = string.Empty;
            }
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
            // Flips against the stored state rather than the box's current look, so a click
            // toggles relative to the manager.
            m_CheckBox.isChecked = !IsCheckBoxSelected();
        }

        OnCheckBoxClicked();
    }

    public override void OnCheckBoxClicked()
    {
        if (m_CheckBox != null)
        {
            mIsCheckBoxSelect = m_CheckBox.isChecked;
        }

        FenteDex.Singleton<CommonSelectManager>.GetInstance().SetCheckBoxSelectDictStatus(mIndex, mIsCheckBoxSelect);
        // The event carries no parameters; listeners read the states from the manager.
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GECommonSelectStatusChange);
    }

    public bool IsCheckBoxSelected()
    {
        bool isSelect = FenteDex.Singleton<CommonSelectManager>.GetInstance().IsCheckBoxSelected(mIndex);
        return isSelect;
    }

    /// <summary>
    /// Changes only the visible box; the manager's state and mIsCheckBoxSelect are left as they
    /// are.
    /// </summary>
    public void HandleCheckBoxSelected(bool isChecked)
    {
        if (m_CheckBox != null)
        {
            m_CheckBox.isChecked = isChecked;
        }
    }
}
