using UnityEngine;
using Common;
using FenteDex;
using T3MsgHandle;

/// <summary>
/// 充值界面 (recharge_panel, PkgSetting.NameUIChargePanel, opened by ChargeManager.Go2Charge): the
/// charge offers of ChargeManager's list as ChargeItem rows, each paying through
/// ChargeManager.BuyCharge. With GameSetting.UseRemoteChargeConfig the offers are asked of the
/// server on each show and the rows redrawn when they come (GEChargeListChanged).
/// </summary>
public class ChargePanel : GameUIPanelBase
{
    private UIListView mListView;
    private bool mEveListen = false;

    void Awake()
    {
        GameObject wnd = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (null == wnd)
        {
            return;
        }
        UIButton closeBtn = ObjectCommon.GetChildUIButton(wnd, "Btn0");
        if (null != closeBtn)
        {
            EventDelegate.Set(closeBtn.onClick, OnClickClose);
        }
        mListView = ObjectCommon.GetChildUIListView(wnd, "list/ListView");
    }

    public override void OnShow(object showParam = null)
    {
        SetListener(true);
        RefreshUI(null);
        if (xyjClient.Setting.UseRemoteChargeConfig)
        {
            MsgClient.SendChargeConfigRequest();
        }
    }

    public override void OnClose()
    {
        SetListener(false);
    }

    public override void OnRemove()
    {
        mListView = null;
    }

    void SetListener(bool listener)
    {
        if (mEveListen == listener) return;
        if (listener)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEChargeListChanged, RefreshUI);
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEChargeListChanged, RefreshUI);
        }
        mEveListen = listener;
    }

    void RefreshUI(ClientEvent eve)
    {
        if (null != mListView)
        {
            mListView.Clear();
            mListView.AddItem<ChargeItem>(Singleton<ChargeManager>.GetInstance().GetChargeInfoList().Count, false);
        }
    }

    void OnClickClose()
    {
        GameUIManager.instance.CloseWindowToRollback("recharge_panel");
    }
}
