/*
 * Shows the player's five currency balances in labels and opens a currency tip when one of the
 * five entries is clicked. Awake binds the labels under children p0 to p4 and gives each matching
 * button a fixed index for OnClickMoneyTipBtn. OnShow subscribes RefreshMoneyInfo to the
 * user-created and money-changed events and fills the labels at once. OnClose removes the same two
 * handlers that OnShow adds. Every later change reaches the labels through RefreshBalanceInfo.
 */
using UnityEngine;
using Common;
using FenteDex;
using ProtoTable;

// 余额面板
public class CUserBalancePanel : TempPanelBase
{
    private UILabel m_JinYuanBaoValue;
    private UILabel m_YinliangValue;
    private UILabel m_TongqianValue;
    private UILabel m_ZhenqiValue;
    private UILabel m_LingqiValue;
        
    
    private void Awake()
    {
        // Child p4 shows unbound yuanbao, p3 bound yuanbao and p2 bound money, all read from
        // MoneyManger; p1 and p0 show values read from the user entity.
        m_JinYuanBaoValue = ObjectCommon.GetChildUILabel(gameObject, "p4/Label");
        m_YinliangValue = ObjectCommon.GetChildUILabel(gameObject, "p3/Label");
        m_TongqianValue = ObjectCommon.GetChildUILabel(gameObject, "p2/Label");
        m_ZhenqiValue = ObjectCommon.GetChildUILabel(gameObject, "p1/Label");
        m_LingqiValue = ObjectCommon.GetChildUILabel(gameObject, "p0/Label");

        // Each button passes its own fixed int, which OnClickMoneyTipBtn casts to TConsumeType: p0
        // gives 9, p1 gives 10, p2 gives 8, p3 gives 6 and p4 gives 5.
        UIButton btn = ObjectCommon.GetChildUIButton(gameObject, "p0");
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnClickMoneyTipBtn, 9);
        }
        btn = ObjectCommon.GetChildUIButton(gameObject, "p1");
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnClickMoneyTipBtn, 10);
        }
        btn = ObjectCommon.GetChildUIButton(gameObject, "p2");
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnClickMoneyTipBtn, 8);
        }
        btn = ObjectCommon.GetChildUIButton(gameObject, "p3");
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnClickMoneyTipBtn, 6);
        }
        btn = ObjectCommon.GetChildUIButton(gameObject, "p4");
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnClickMoneyTipBtn, 5);
        }
    }

    public override void  OnClose()
    {
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEUserCreated, RefreshMoneyInfo);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMoneyChanged, RefreshMoneyInfo);
    }

    public override void OnShow(object showParam = null)
    {
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEUserCreated, RefreshMoneyInfo);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMoneyChanged, RefreshMoneyInfo);
        RefreshBalanceInfo();
    }

    public override void OnRemove()
    {
        // Once these are null, a late refresh still runs safely, because RefreshBalanceInfo checks
        // each label before writing to it.
        m_JinYuanBaoValue = null;
        m_YinliangValue = null;
        m_TongqianValue = null;
        m_ZhenqiValue = null;
        m_LingqiValue = null;
    }

    /// <summary>
    /// Matches the ClientEvent handler signature for both subscribed events and ignores the event's
    /// contents.
    /// </summary>
    private void RefreshMoneyInfo(ClientEvent eve)
    {
        RefreshBalanceInfo();
    }

    public void RefreshBalanceInfo()
    {
        UserEntity pUserEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        // With no user entity yet, nothing is written and every label keeps its previous text.
        if (pUserEntity == null)
        {
            return;
        }
        if (m_JinYuanBaoValue != null)
        {
            m_JinYuanBaoValue.text = Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.UNBOUND_YUANBAO).ToString();
        }
        if (m_YinliangValue != null)
        {
            m_YinliangValue.text = Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.BOUND_YUANBAO).ToString();
        }
        if (m_TongqianValue != null)
        {
            // The last three values go through GetMoneyValueToMyriad, while the two yuanbao values
            // are shown as plain ToString digits.
            m_TongqianValue.text = ClientCommon.GetMoneyValueToMyriad(Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.BOUND_MONEY));
        }
        if (m_ZhenqiValue != null)
        {
            m_ZhenqiValue.text = ClientCommon.GetMoneyValueToMyriad(pUserEntity.GetZhenQiValue());
        }
        if (m_LingqiValue != null)
        {
            m_LingqiValue.text = ClientCommon.GetMoneyValueToMyriad(pUserEntity.GetLingQiValue());
        }
    }

    private void OnClickMoneyTipBtn(int index)
    {
        Singleton<MoneyManger>.GetInstance().ShowMoneyTip((Common.TConsumeType)index);
    }
}
