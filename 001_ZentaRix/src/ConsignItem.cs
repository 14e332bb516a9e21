/*
 * Shows one consignment listing in a UI list and sends buy or tooltip requests for it. OnInitItem
 * takes the entry at mIndex from ConsignManager's mConsignList, caches it and its consign id,
 * fills the item slot and tints the price by the T3MoneyType.UNBOUND_YUANBAO balance. The buy
 * button first runs CheckOk, then sets OnRealBuyClicked as the callback on the shared
 * AffrimManager and opens the confirm window. Only confirming sends the buy request, while
 * clicking the item asks the server for a tooltip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using T3Sheets;
using Common;
public class ConsignItem : UIListItem
{
    private GameObject m_Item;
    private UIGameItemEx2 m_UIItem;
	private UILabel m_Price;

    private ConsignGoods consginGoods;
    private ulong mConsignId;
	private void Awake ()
    {
        // The slot component is added when the "it" child has none, so m_UIItem is set whenever
        // that child exists, and its click goes to the tooltip request.
        m_Item = ObjectCommon.GetChild(gameObject, "it");
        if (m_Item != null)
        {
            m_UIItem = m_Item.GetComponent<UIGameItemEx2>();
            if (m_UIItem == null)
            {
                m_UIItem = m_Item.AddComponent<UIGameItemEx2>();
            }
            if (m_UIItem != null)
                m_UIItem.SetOnClicked(OnButtonItemClicked);
        }
        m_Price = ObjectCommon.GetChildUILabel(gameObject, "price");
        UIButton button = ObjectCommon.GetChildUIButton(gameObject, "b_buy_M");
        if (button != null)
            EventDelegate.Set(button.onClick , OnClickBuyBtn);
    }

    public override void OnInitItem()
    {
        List<ConsignGoods> goodsInfo = FenteDex.Singleton<ConsignManager>.GetInstance().mConsignList;
        if (goodsInfo == null)
        {
            return;
        }
        // An index of -1, or one at or past Count, leaves the row unchanged and keeps whatever it
        // showed before.
        if (mIndex > -1 && mIndex < goodsInfo.Count)
        {
            consginGoods = goodsInfo[mIndex];
            if (consginGoods == null)
            {
                return;
            }
            // The id is stored before the sheet lookup, so the buy and tooltip requests use this
            // listing even when the sheet is missing and the slot and price are not refilled.
            mConsignId = consginGoods._ConsignId;
            ItemSheet item = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(consginGoods._SheetId);
            if (item == null)
            {
                return;
            }
            if (m_UIItem != null)
            {
                m_UIItem.SetSheet(item, (int)consginGoods._Quantity,true);
            }
            long MoneyValue = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.UNBOUND_YUANBAO);
            m_Price.text = consginGoods._Price.ToString();
            // A negative balance keeps the normal colour; otherwise a balance of 50 against a
            // price of 80 turns the price red, and a balance of 80 does not.
            if (MoneyValue >= 0 && MoneyValue < consginGoods._Price)
            {
                m_Price.color = PkgSetting.LackRed;
            }
            else
            {
                m_Price.color = PkgSetting.MainText;
            }
        }
    }
    private void OnClickBuyBtn()
    {
        if (!CheckOk())
            return;
        // The callback is set on the shared manager before the window opens, so its confirm button
        // runs this row's OnRealBuyClicked.
        FenteDex.Singleton<AffrimManager>.GetInstance().OnAffirmed = OnRealBuyClicked;
        FenteDex.Singleton<AffrimManager>.GetInstance().WarningWords = T3StringManager.StringManagerParser.instance().GetStaticStringVal("warning_consign_buy");
        GameUIManager.instance.ShowWindow("affirm_panel");
    }

    /// <summary>
    /// Both requests identify the listing only by the cached mConsignId.
    /// </summary>
    private void OnRealBuyClicked()
    {
        T3MsgHandle.MsgTrade.SendConsignBuyRequest(mConsignId);
    }

    private void OnButtonItemClicked(UIGameItemEx2 currentSelect)
    {
        T3MsgHandle.MsgTrade.SendConsignToolTipRequest(mConsignId);
    }
    private void OnDestroy()
    {
        m_Item = null;
        if (m_UIItem != null)
        {
            m_UIItem.Clear();
        }
        m_UIItem = null;
        m_Price = null;
        consginGoods = null;
    }
    private bool CheckOk()
    {
        if (consginGoods == null)
        {
            return false;
        }
        int mPrice = consginGoods._Price;
        int mMoney = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(TConsumeType.UnBoundYuanBao);
        // When funds fall short the buy stops here, and a prompt is shown whose confirm goes to
        // OnShowChargePanel.
        if (mMoney < mPrice)
        {
            FenteDex.Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("No_Blue_Stone"), OnShowChargePanel);
            return false;
        }
        return true;
    }
    private void OnShowChargePanel()
    {
        FenteDex.Singleton<ChargeManager>.Instance.Go2Charge();
    }
}
