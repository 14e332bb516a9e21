/*
 * Lists the player's warehouses in a list view and keeps the list current. Awake finds the close
 * button and the list view. OnShow subscribes to the rep-change success event and builds the list,
 * each success event rebuilds it, and OnClose unsubscribes.
 */
using UnityEngine;
using FenteDex;
using Common;

public class CChangeWareHousePanel : GameUIPanelBase
{
    private UIListView m_ListView = null;
    private bool m_EveListen = false;

    public CChangeWareHousePanel()
    {
        
    }
    private void Awake() 
    {
        GameObject goRoot = ObjectCommon.GetChild(gameObject, "Anchor/window", false);
        if (goRoot == null)
            return;

        UIButton btn_0 = ObjectCommon.GetChildUIButton(goRoot, "btn0");
        if (btn_0 != null)
        {
            EventDelegate.Set(btn_0.onClick, OnClickCloseBtn);
        }

        GameObject goLV = ObjectCommon.GetChild(goRoot, "listview/ListView", false);
        if (goLV != null)
            m_ListView = goLV.GetComponent<UIListView>();
    }

    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);
        FlushWareList();
    }

    public override void OnRemove()
    {
        if (m_ListView != null)
        {
            m_ListView.Clear();
            // Once the reference is dropped here, FlushWareList returns false from then on.
            m_ListView = null;
        }
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    private void SetEventListen(bool bListen)
    {
        // This guard means repeated OnShow or OnClose calls never add or remove the handler twice.
        if (bListen == m_EveListen)
            return;

        if (bListen)
        {
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEChangeRepSuccess, OnChangeRepSuccess);
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEChangeRepSuccess, OnChangeRepSuccess);
        }
        m_EveListen = bListen;
    }

    private void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("change_wh_panel");
    }

    private bool FlushWareList()
    {
        if (m_ListView == null)
            return false;

        InvWarehouses warhouses = PlayerInvManager.GetInstance().GetInvWarehouses();
        if (warhouses == null)
        {
            m_ListView.Clear();
            return false;
        }

        // The list is rebuilt from scratch each time: for 3 warehouses it is cleared and 3
        // WareHouseChangeItem rows are added.
        m_ListView.Clear();

        int hCount = warhouses.GetInvWarehouseListCount();
        m_ListView.AddItem<WareHouseChangeItem>(hCount,false);

        return true;
    }

    private void OnChangeRepSuccess(ClientEvent eve)
    {
        FlushWareList();
    }
}
