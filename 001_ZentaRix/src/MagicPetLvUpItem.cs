/*
 * Shows one pet experience item choice. The row takes an item sheet ID at its index from the
 * MagicPetGiftExpItem setting. It shows the sheet's icon with the count held in the bag, the
 * sheet's name, and an effect that is turned on only for orange items. Clicking the icon shows a
 * tooltip. Choosing the row hands the sheet to CommonSelectManager's OK callback and rolls back
 * skill_select_panel.
 */
using System.Collections.Generic;
using UnityEngine;
using T3Sheets;
using FenteDex;

class MagicPetLvUpItem : CSelectItemParent
{
    private ItemSheet m_CurSheet = null;
    public MagicPetLvUpItem()
    {
    }

    public override void OnInitItem()
    {
        List<string> magicPetGiftExpItem = xyjClient.Setting.MagicPetGiftExpItem;
        if (magicPetGiftExpItem == null) { return; }
        if (mIndex < 0 || mIndex >= magicPetGiftExpItem.Count) { return; }
        string itemSheetID = magicPetGiftExpItem[mIndex];

        T3Sheets.ItemSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(itemSheetID);
        if (sheet == null) { return; }
        // Only the bag is counted, so the number shown leaves out items kept in other assembles.
        int hasCount = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(sheet, TItemAssemble.enBag);

        m_CurSheet = sheet;

        if (m_ItemName != null)
        {
            m_ItemName.text = sheet.m_Name;
        }

        if (m_UIItem != null)
        {
            m_UIItem.SetSheet(sheet, hasCount);
        }
        GameObject itemEffs = ObjectCommon.GetChild(gameObject, "effect_cheng", false);
        if (itemEffs != null)
        {
            // The effect is set on every init because rows are filled by index and the same row
            // can show an orange item on one pass and another item on the next.
            itemEffs.gameObject.SetActive(sheet.ItemClass == Common.TItemClass.Orange);
        }
    }

    public override void OnClickGameItemEx2(UIGameItemEx2 currentSelect)
    {
        if (m_CurSheet == null || m_UIItem == null) { return; }
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(m_CurSheet);
    }
    public override void OnClickSelectItem()
    {
        if (listView != null) listView.SetSelectByIndex(mIndex);
        HandleSelectItemEvent();

        base.OnClickSelectItem();
    }
    public void HandleSelectItemEvent()
    {
        FenteDex.Singleton<CommonSelectManager>.GetInstance().HandleOkBtnClicked(m_CurSheet);
        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
    }
}
