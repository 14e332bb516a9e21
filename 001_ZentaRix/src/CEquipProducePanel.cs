using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 装备打造面板. Its list rows (CEquipProduceItem, CSiftEquipItem, EquipAtlasItem) bind by index
/// to the statics here: the worn-equipment locations, the craftable entries of the chosen site,
/// that site, and whether crafting uses unbound materials only. They are cleared when the view
/// is destroyed.
/// </summary>
public class CEquipProducePanel : GameUIPanelBase
{
    public static List<INVENTORY.TInvLocation> m_LocationList = new List<INVENTORY.TInvLocation>();
    public static List<EquipItem> m_EquipItemList = new List<EquipItem>();
    public static EquipSite m_CurrEquipSite = null;
    public static bool mIsUnBind = false;

    public override void OnRemove()
    {
        m_LocationList.Clear();
        m_EquipItemList.Clear();
        m_CurrEquipSite = null;
        mIsUnBind = false;
    }
}
