using System.Collections.Generic;
using FenteDex;

/// <summary>
/// Suggestions popped up to the player (UIEquipSuggestionPanel): better equipment found in the
/// bag (by bag location, oldest first), a pet or a red packet. m_ShowType is the kind shown now.
/// </summary>
public class EquipSuggestionManager : Singleton<EquipSuggestionManager>
{
    public EquipSuggestionType m_ShowType = EquipSuggestionType.EST_Equip;
    public List<INVENTORY.TInvLocation> m_EquipLocationList = new List<INVENTORY.TInvLocation>();

    public void Init()
    {
        Clear();
    }

    /// <summary>
    /// The next better equipment to suggest (the oldest found); null when none is waiting.
    /// </summary>
    public INVENTORY.TInvLocation GetNextInvItem()
    {
        return m_EquipLocationList.Count > 0 ? m_EquipLocationList[0] : null;
    }

    public void RemoveInvItem(INVENTORY.TInvLocation location)
    {
        m_EquipLocationList.Remove(location);
    }

    /// <summary>
    /// A gift pack (an item holding gifts to choose from) rather than equipment to wear.
    /// </summary>
    public bool IsItemSheetGift(T3Sheets.ItemSheet sheet)
    {
        if (sheet == null)
        {
            return false;
        }
        string[] gifts = sheet.GetSelectableGift();
        return gifts != null && gifts.Length > 0;
    }

    public void Clear()
    {
        m_ShowType = EquipSuggestionType.EST_Equip;
        m_EquipLocationList.Clear();
    }
}
