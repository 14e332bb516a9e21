/*
 * Shows one replacement pet choice. Each row reads the pet sheet name at its index from
 * PetManager's mCurChangePetArray, resolves a PetSheet, and shows its icon and display name with
 * the level and state text blanked. Clicking the icon shows a tooltip keyed by the sheet ID name.
 * Choosing the row raises a GEPetChangeItem client event carrying the PetSheet, and closes
 * skill_select_panel by rollback if it is visible. The choice travels by client event, not through
 * CommonSelectManager's callback.
 */
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using T3Sheets;

/// <summary>
/// 宠物替代选择
/// </summary>
class CPetChangeItem : CSelectItemParent
{
    /// <summary>
    /// Kept from init so HandleSelectItemEvent reads the same list. The sheet is looked up again
    /// there instead of being taken from m_Petsheet.
    /// </summary>
    private List<string> mPetSheetList = null;
    private PetSheet m_Petsheet;
    public CPetChangeItem()
    {
    }

    public override void OnInitItem()
    {
        mPetSheetList = FenteDex.Singleton<PetManager>.GetInstance().mCurChangePetArray;

        if (mPetSheetList == null || mPetSheetList.Count <= 0) { return; }
        if (mIndex >= mPetSheetList.Count) { return; }
        if (string.IsNullOrEmpty(mPetSheetList[mIndex])) { return; }
        PetSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(mPetSheetList[mIndex]);
        if (sheet == null) { return; }
		m_Petsheet = sheet;

        if (m_UIItem != null)
        {
            m_UIItem.SetPet(sheet);
            // Routes clicks on the icon to OnClickItemClick, which shows the pet tooltip.
            m_UIItem.SetOnClicked(new UIGameItemEx2.HandleItemClicked(OnClickItemClick));
        }
        if (m_ItemName != null)
        {
            m_ItemName.text = sheet.mShowName;
        }

        if (m_Level != null) { m_Level.text = string.Empty; }
        if (m_StateLabel != null) { m_StateLabel.text = string.Empty; }
        
        base.OnInitItem();
    }

    public override void OnClickSelectItem()
    {
        if (listView != null) listView.SetSelectByIndex(mIndex);
        HandleSelectItemEvent();
        base.OnClickSelectItem();
    }

    public void HandleSelectItemEvent()
    {
        if (mPetSheetList == null || mPetSheetList.Count <= 0) { return; }
        if (mIndex >= mPetSheetList.Count) { return; }
        if (string.IsNullOrEmpty(mPetSheetList[mIndex])) { return; }
        PetSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(mPetSheetList[mIndex]);
        if (sheet == null) { return; }

        ClientEvent clientEvent = ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GEPetChangeItem);
        if (clientEvent != null)
        {
            clientEvent.AddParameter(sheet);
        }
        // The visibility check keeps the rollback from running when the panel is not shown, but
        // the event is raised in either case.
        if (GameUIManager.instance.IsPanelVisible("skill_select_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
        }
    }

    private void OnClickItemClick(UIGameItemEx2 gameItem)
    {
        if (m_Petsheet != null && m_Petsheet.sheetID!=null)
        {
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowToolTip(m_Petsheet.sheetID.Name);
        }
    }
}
