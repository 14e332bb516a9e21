using System.Collections.Generic;
using FenteDex;

/// <summary>
/// Remembers the tab of the property panel (attribute, skill, soul, xinfa, meridian...): the
/// panel opens on it, and it outlives the panel so that it reopens on the last tab used. It also
/// puts the title lists of the title tab in their shown order.
/// </summary>
public class PropertyOperateManager : Singleton<PropertyOperateManager>
{
    public PropertyOperateType m_PropertyOperateType = PropertyOperateType.POT_Attribute;

    /// <summary>
    /// Sorts each title type's list as the title tab shows it (titles in use first, then the
    /// configured order); the same lists are given back.
    /// </summary>
    public List<T3Sheets.TitleSheet>[] GetSortedSheetList(List<T3Sheets.TitleSheet>[] typeSheetsMap)
    {
        if (typeSheetsMap == null)
        {
            return null;
        }
        for (int i = 0; i < typeSheetsMap.Length; i++)
        {
            if (typeSheetsMap[i] != null)
            {
                typeSheetsMap[i].Sort(PropertyTitleManager.GetInstance().CompareTitle);
            }
        }
        return typeSheetsMap;
    }
}
