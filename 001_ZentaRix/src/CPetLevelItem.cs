/*
 * Shows the entries of PetManager.GetPetLevel as item rows and reports the chosen one. Each
 * SelectUnit names a sheet through mSheetID, which is looked up as an ItemSheet for the icon, the
 * name and the tooltip. Selecting a row moves the list view's selection and then calls
 * HandleSelectItemEvent. That method re-reads the list and, if this row is selected, raises
 * GERefreshPetSavvy with the SelectUnit. It then closes "skill_select_panel".
 */
using System;
using Common;
using Engine.Utility;
using UnityEngine;
using UILabel = Engine.UILabel;
using FenteDex;
using T3Sheets;
using T3StringManager;

// 宠物色子天赋
internal class CPetLevelItem : CSelectItemParent
{
    private SelectUnit mCurrData;
    
    public CPetLevelItem()
    {

    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void OnInitItem()
    {
        var levelInfo = FenteDex.Singleton<PetManager>.GetInstance().GetPetLevel();
        if (levelInfo == null || mIndex >= levelInfo.Count)
        {
            return;
        }

        mCurrData = levelInfo[mIndex];
        if (mCurrData == null)
        {
            return;
        }
        
        // A sheet of another type turns null through the as cast and stops setup before the icon
        // and name are drawn.
        var itemSheet = SheetManager.GetInstance().GetSheetByID(mCurrData.mSheetID) as ItemSheet;
        if (itemSheet == null)
        {
            return;
        }

        // Icon
        if (m_UIItem != null)
        {
            m_UIItem.SetSheetNum(itemSheet, false);
        }

        // Text
        if (m_ItemName != null)
        {
            m_ItemName.text = itemSheet.m_Name;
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

        // Any child named "effect_cheng" is hidden on every initialisation, including when the row
        // is selected.
        var effect = ObjectCommon.GetChild(gameObject, "effect_cheng", false);
        if (effect != null)
        {
            effect.gameObject.SetActive(false);
        }
    }

    public override void OnClickGameItemEx2(UIGameItemEx2 currentSelect)
    {
        if (mCurrData == null)
        {
            return;
        }
        // Looked up again from mSheetID rather than stored, and no tooltip shows if the sheet is
        // not an ItemSheet.
        var itemSheet = SheetManager.GetInstance().GetSheetByID(mCurrData.mSheetID) as ItemSheet;
        if (itemSheet != null)
        {
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(itemSheet, ShowTipsType.STT_ItemSheet);
        }
    }

    public override void OnClickSelectItem()
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(mIndex);
        }

        HandleSelectItemEvent();
    }
    
    public void HandleSelectItemEvent()
    {
        var levelInfo = FenteDex.Singleton<PetManager>.GetInstance().GetPetLevel();
        // Every index and null check must hold along with IsSelected, or the event is skipped
        // while the window still closes.
        if (IsSelected() && levelInfo != null && mIndex < levelInfo.Count && levelInfo[mIndex] != null)
        {
            var newEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance()
                .AddEvent(Common.GameEventID.GERefreshPetSavvy);
            if (newEvent != null)
            {
                // The SelectUnit object itself is the event parameter.
                newEvent.AddParameter(levelInfo[mIndex]);
            }
        }

        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
    }
}
