/*
 * Extends the soul crystal equipment row with a checkbox for decomposition. After the base row is
 * built, the checkbox is shown and set from CommonSelectManager's stored state for this index.
 * Each toggle writes the new state back and raises GECommonSelectStatusChange.
 */
using UnityEngine;

/// <summary>
/// 装备列表项:装备分解
/// </summary>
class CSoulStarDeComposeItem : CSoulStarItem
{
    /// <summary>
    /// Holds only the last toggle. Init reads the state from the manager's dictionary, not from
    /// this field.
    /// </summary>
    private bool mIsCheckBoxSelect = false;

    public CSoulStarDeComposeItem()
    {
    }
	
    public override void OnInitItem()
    {
        base.OnInitItem();

        if (m_CheckBox != null)
        {
            m_CheckBox.gameObject.SetActive(true);
            m_CheckBox.isChecked = IsCheckBoxSelected();
        }

	}

    public override void OnCheckBoxClicked()
    {
        if (m_CheckBox != null) { mIsCheckBoxSelect = m_CheckBox.isChecked; }
        FenteDex.Singleton<CommonSelectManager>.GetInstance().SetCheckBoxSelectDictStatus(mIndex, mIsCheckBoxSelect);
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GECommonSelectStatusChange);
    }

    public bool IsCheckBoxSelected()
    {
        bool isSelected = FenteDex.Singleton<CommonSelectManager>.GetInstance().IsCheckBoxSelected(mIndex);

        return isSelected;
    }   
}
