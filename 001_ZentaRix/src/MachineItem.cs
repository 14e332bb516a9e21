/*
 * Item-reel cell for the cycle list. It reads a SlotMachineItem from the node, shows that item's
 * sheet and count, takes the node's index, and names its GameObject after that index. Its width is
 * the item widget's size, or 0 without one.
 */
using UnityEngine;
using FenteDex;
using T3Sheets;


public class MachineItem : CycleListItem
{
    public UIGameItemEx2 m_Item = null;
    string m_Sheet = string.Empty;
    /// <summary>
    /// Kept as object and compared with object.Equals, so boxed counts compare by value.
    /// </summary>
    object m_Count = null;

    void Awake()
    {
        m_Item = ObjectCommon.GetComponentAddIfNotExist<UIGameItemEx2>(gameObject);
    }

    public override void Init(ItemNode node)
    {
        if (node == null)
        {
            return;
        }

        SlotMachineItem item = node.m_Data as SlotMachineItem;
        if (item == null)
        {
            return;
        }

        ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(item.mSheetName);
        if (sheet == null)
        {
            return;
        }
        // The sheet is reapplied only when its name or count changes, which skips redundant updates as
        // cells are recycled.
        if (m_Item != null && (m_Sheet != item.mSheetName || !object.Equals(m_Count, item.mCount)))
        {
            m_Item.SetSheet(sheet, item.mCount);
            m_Sheet = item.mSheetName;
            m_Count = item.mCount;
        }

        // Reached only with a valid sheet. On any early return the cell keeps its previous index
        // and name.
        m_Index = node.m_Index;

        if (gameObject != null)
        {
            gameObject.name = m_Index.ToString();
        }
    }

    public override float GetWidth()
    {
        if (m_Item == null)
        {
            return 0;
        }

        return m_Item.GetSize().x;
    }

    void OnDestroy()
    {
        if (m_Item != null)
        {
            m_Item.Clear();
            m_Item = null;
        }
    }
}
