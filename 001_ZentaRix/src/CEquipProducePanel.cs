using System.Collections.Generic;
using UnityEngine;
using Common;
using FenteDex;

/// <summary>
/// 装备打造面板. Its list rows (CEquipProduceItem, CSiftEquipItem, EquipAtlasItem) bind by index
/// to the statics here: the worn-equipment locations, the craftable entries of the chosen site,
/// that site, and whether crafting uses unbound materials only. They are cleared when the view
/// is destroyed. The window lists the recipes of EquipAtlasManager's atlas for the player's level
/// (EquipAtlasItem rows, whose Btn0 sends the compose) and lists them again after a compose.
/// </summary>
public class CEquipProducePanel : GameUIPanelBase
{
    public static List<INVENTORY.TInvLocation> m_LocationList = new List<INVENTORY.TInvLocation>();
    public static List<EquipItem> m_EquipItemList = new List<EquipItem>();
    public static EquipSite m_CurrEquipSite = null;
    public static bool mIsUnBind = false;

    private UIListView m_AtlasList = null;

    private void Awake()
    {
        m_AtlasList = ObjectCommon.GetChildComponent<UIListView>(gameObject, "Anchor/Window/ListView");
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEComposeSuccess, OnComposeSuccess);
    }

    public override void OnShow(object showParam = null)
    {
        Singleton<EquipAtlasManager>.GetInstance().SetDefautLevelSelect();
        FlushAtlasList();
    }

    public override void OnRemove()
    {
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEComposeSuccess, OnComposeSuccess);
        m_AtlasList = null;
        m_LocationList.Clear();
        m_EquipItemList.Clear();
        m_CurrEquipSite = null;
        mIsUnBind = false;
    }

    private void FlushAtlasList()
    {
        if (m_AtlasList == null)
        {
            return;
        }
        m_AtlasList.Clear();
        List<CombineInfo> combineList = Singleton<EquipAtlasManager>.GetInstance().GetEquipAtlasSift();
        if (combineList == null || combineList.Count == 0)
        {
            return;
        }
        m_AtlasList.AddItem<EquipAtlasItem>(combineList.Count);
        m_AtlasList.SetSelectByIndex(0);
    }

    private void OnComposeSuccess(ClientEvent eve)
    {
        FlushAtlasList();
    }
}
