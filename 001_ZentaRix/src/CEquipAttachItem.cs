/*
 * Shows one cost item choice for equipment conversion. The row takes the sheet name at its index
 * from the EquipAttach setting list, resolves it to an ItemSheet, and fills the icon, the name and
 * the highlight. Clicking the row selects it, hands the sheet straight to CommonSelectManager's OK
 * callback, and then rolls back the skill_select_panel window.
 */
using System.Collections.Generic;
using UnityEngine;
using T3Sheets;
using FenteDex;

/// <summary>
/// 装备转化
/// </summary>
class CEquipAttachItem : CSelectItemParent
{
	/// <summary>
	/// Stays null when the name is empty or does not resolve. The tooltip click then does nothing,
	/// and the OK callback receives null.
	/// </summary>
	private ItemSheet m_CostSheet = null;
    public CEquipAttachItem()
    {
    }
	
	public override void OnInitItem()
    {
        List<string> config = xyjClient.Setting.EquipAttach;

		if(config == null || mIndex>=config.Count)
		{
			return;
		}
		string sCostSheet = config[mIndex];
		if(string.IsNullOrEmpty(sCostSheet))
		{
			return;
		}
		ItemSheet sheet = SheetManager.GetInstance().GetSheetByName(sCostSheet) as ItemSheet;
		if(sheet == null)
			return;
		m_CostSheet = sheet;
		
		if(m_UIItem!=null)
        {
			m_UIItem.SetSheetNum(sheet,false);
		}
		
		if(m_ItemName!=null){
			m_ItemName.text = sheet.m_Name;
		}
		
		// 选中状态控制
		if(mSelectIndex == mIndex){
			 SetSelect(true);
		}else{
            SetSelect(false);
		}
		// The orange-quality effect child is always hidden on these rows.
		GameObject itemEffs = ObjectCommon.GetChild(gameObject, "effect_cheng", false);
        if (itemEffs != null)
        {
            itemEffs.gameObject.SetActive(false);
        }
	}
    public override void OnClickGameItemEx2(UIGameItemEx2 currentSelect)
    {
		if(m_CostSheet!=null)
        {
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(m_CostSheet, ShowTipsType.STT_Obtain);
		}
	}
    public override void OnClickSelectItem()
    {
        if (listView != null) listView.SetSelectByIndex(mIndex);
        HandleSelectItemEvent();
    }
    public void HandleSelectItemEvent()
    {
        FenteDex.Singleton<CommonSelectManager>.GetInstance().HandleOkBtnClicked(m_CostSheet);
        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
    }
}
