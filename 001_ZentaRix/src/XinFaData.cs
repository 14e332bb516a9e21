/*
 * Client-side record of one XinFa slot, filled from server data and sheet definitions. It can look
 * up the item and amount needed to raise its current level.
 */
using UnityEngine;
using T3Sheets;
using FenteDex;
using Common;

/// <summary>
/// 心法的客户端数据
/// </summary>
public class XinFaData
{
    public uint m_Slot;
    public ERole m_Role;
    public XinFaType m_Type;
    public uint m_Level;
    public uint m_CurExp;
    public uint m_MaxExp;
    public uint m_BatScore;
    public uint m_CurProperty;
    public uint m_NxtProperty;
    public double m_ConvertPara;
    public string m_Atlas = string.Empty;
    public string m_Icon = string.Empty;

    /// <summary>
    /// 获得当前等级升级所需消耗的物品和数量
    /// </summary>
    /// <param name="sheet">消耗物品的sheet定义</param>
    /// <param name="count">消耗数量</param>
    public void GetCostSheetInfo(ref ItemSheet sheet, ref uint count)
    {
        // Resolves the slot definition, then the level-up row for m_Level, through XinFaManager.
        // If either is missing, it returns early and sheet and count keep whatever values the
        // caller passed in.
        XinFaSlotDfn dfn = Singleton<XinFaManager>.GetInstance().GetSlotInfoBySlotId(m_Slot);
        if (null == dfn)
        {
            return;
        }
        XinFaLevelUpItem levelItem = Singleton<XinFaManager>.GetInstance().GetLevelUpItem(dfn, m_Level);
        if (null == levelItem)
        {
            return;
        }
        sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(levelItem.CostSheet);
        count = levelItem.CostNum;
    }
}
