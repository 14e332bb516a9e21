/*
 * Runs a shop purchase dialog: it shows one goods entry, lets the player pick a quantity, shows
 * the total price in the goods' currency, and sends the buy request. OnShow receives a CShopGoods
 * and calls PlushInfo, which works out the largest quantity allowed, resets the count to 1 and
 * draws the price. The plus, minus and max buttons and the text input all change the shared
 * m_NumValue field and then call SetPrice to redraw the total. The buy button runs CheckOk first
 * and sends the request only when the balance covers the total. A shortfall shows a message, a
 * consume prompt or a recharge prompt instead.
 */
using Common;
using Games.GlobeDefine;
using UnityEngine;
using T3Sheets;
using FenteDex;

//商店购买界面
class CStoreBuyPanel : GameUIPanelBase
{
    private const int m_MaxNum = 9999;                                  //最大数量

    private UIGameItemEx2 mCurrentItem = null;                          //道具
    private ExUIRichLabel m_Price = null;                               //价格

    private UIInput mInput = null;                                      //输入框
    /// <summary>
    /// The current quantity. Every input path keeps it between 1 and m_MaxNumValue and then redraws
    /// the price from it.
    /// </summary>
    private int m_NumValue;                                             //购买数

	private CShopGoods m_CShopGoods = null;
    /// <summary>
    /// Upper limit for m_NumValue, set by PlushInfo. It is never below 1, even when the player
    /// cannot afford a single unit.
    /// </summary>
    private int m_MaxNumValue = 1;
    //初始化
    private void Awake()
    {
        UIButton buyButton = null;

        // Every control is looked up under this window node, so if it is missing no button is
        // wired and the panel stays inert.
        GameObject goWindow = ObjectCommon.GetChild(this.gameObject, "Anchor/Window", false);
        if (goWindow != null)
        {

            buyButton = ObjectCommon.GetChildUIButton(goWindow, "lv1/b1");
            if (buyButton != null)
            {
                // Set replaces any handler already on the button, so running Awake again does not
                // stack callbacks.
                EventDelegate.Set(buyButton.onClick, new EventDelegate.Callback(OnClickBuyBtn));
            }

            UIButton closeButton = ObjectCommon.GetChildUIButton(goWindow, "lv1/b2");
            if (closeButton != null)
            {
                EventDelegate.Set(closeButton.onClick, new EventDelegate.Callback(OnClickCloseBtn));
            }

            UIButton maxButton = ObjectCommon.GetChildUIButton(goWindow, "lv1/b3");
            if (maxButton != null)
            {
                EventDelegate.Set(maxButton.onClick, new EventDelegate.Callback(OnClickMaxBtn));
            }

            UIButton cancelButton = ObjectCommon.GetChildUIButton(goWindow, "lv1/b4");
            if (cancelButton != null)
            {
                // The cancel button shares the close handler, so both just close the panel through
                // the rollback path.
                EventDelegate.Set(cancelButton.onClick, new EventDelegate.Callback(OnClickCloseBtn));
            }

            UIButton subButton = ObjectCommon.GetChildUIButton(goWindow, "lv2/b-");
            if (subButton != null)
            {
                EventDelegate.Set(subButton.onClick, new EventDelegate.Callback(OnClickReduceBtn));
            }

            UIButton addButton = ObjectCommon.GetChildUIButton(goWindow, "lv2/b+");
            if (addButton != null)
            {
                EventDelegate.Set(addButton.onClick, new EventDelegate.Callback(OnClickAddBtn));
            }

            m_Price = ObjectCommon.GetChildRichLabel(goWindow, "lv2/rl3");
            if (m_Price != null)
            {
                m_Price.text = string.Empty;
            }

            mInput = ObjectCommon.GetChildUIInput(goWindow, "lv2/Input/ss1");
            if (mInput != null)
            {
                // Add appends to onChange instead of replacing it, so OnInputChanged runs on every
                // edit to the quantity text.
                EventDelegate.Add(mInput.onChange, OnInputChanged);
            }
                     
            GameObject goGameItem = ObjectCommon.GetChild(goWindow, "lv2/it1", false);
            if (goGameItem != null)
            {
                mCurrentItem = goGameItem.GetComponent<UIGameItemEx2>();
                if (mCurrentItem == null)
                {
                    // Attaches the item view when the prefab lacks one, so later SetSheet and
                    // Clear calls have a component to work on.
                    mCurrentItem = goGameItem.AddComponent<UIGameItemEx2>();
                }
            }

        }
    }

    /// <summary>
    /// showParam must be a CShopGoods with m_SuperGoods set. Anything else closes the panel
    /// straight away.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
		//商店数据无效时直接返回
		if ( FenteDex.Singleton<SuperTradeManager>.GetInstance().m_RefreshStore == null )
		{
			// Returns without closing the panel, so it stays open with whatever it showed before.
			return;
		}

        if (null == showParam)
        {
            GameUIManager.instance.CloseWindowToRollback("buy_panel");
            return;
        }

		m_CShopGoods = showParam as CShopGoods;

		if ( m_CShopGoods == null || m_CShopGoods.m_SuperGoods == null )
		{
            GameUIManager.instance.CloseWindowToRollback("buy_panel");
			return;
		}
              
        // PlushInfo must run before any button or input handler, because it sets m_MaxNumValue and
        // resets m_NumValue.
        PlushInfo();
        SetEventListen(true);
    }

    /// <summary>
    /// Clears the price text and the item view so a reopened panel does not briefly show the
    /// previous goods.
    /// </summary>
    public override void OnClose()
    {
        if (null != m_Price)
        {
            m_Price.text = string.Empty;
        }

        if (null != mCurrentItem)
        {
            mCurrentItem.Clear();
        }


        SetEventListen(false);
    }

    /// <summary>
    /// Drops all widget and goods references, so every handler that null-checks them does nothing
    /// after removal.
    /// </summary>
    public override void OnRemove()
    {
        m_Price = null;
        mInput = null;
        
        if (null != mCurrentItem)
        {
            mCurrentItem.Clear();
        }

        mCurrentItem = null;
		m_CShopGoods = null;
    }

    /// <summary>
    /// Leaves the rollback data untouched, so this panel adds nothing to it.
    /// </summary>
    public override void GetRollbackdata(ref object data)
    {
        
    }

    private bool mEveListen = false;
    /// <summary>
    /// Only toggles the mEveListen flag; calls that repeat the current state return early.
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            mEveListen = true;
        }
        else
        {
            mEveListen = false;
        }
    }

    /// <summary>
    /// 更新显示
    /// </summary>
    private void PlushInfo()
    {
		// Checks the store and its template first, because the refresh_type test below reads the
		// template.
		if ( FenteDex.Singleton<SuperTradeManager>.GetInstance().m_RefreshStore == null 
			|| FenteDex.Singleton<SuperTradeManager>.GetInstance().m_RefreshStore.m_ShopTmpl == null )
			return;
		if(m_CShopGoods == null || m_CShopGoods.m_SuperGoods == null)
            return;
		T3Sheets.ItemSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(m_CShopGoods.m_SuperGoods._GoodsSheet);

        if (null == sheet)
        {
            return;
        }

        if (null != mCurrentItem)
        {
            mCurrentItem.SetSheet(sheet, false);
        }

		// Balance of the currency named by the goods' price type. It is the starting point for the
		// affordable count.
		long value = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue((global::Common.TConsumeType)m_CShopGoods.m_SuperGoods._Price_type);

        //计算购买数
        m_MaxNumValue = (int)value / m_CShopGoods.m_SuperGoods._Price;
        if (m_MaxNumValue == 0)
        {
            // Balance 20 with price 30 gives 0, which is raised to 1 so the quantity controls
            // always allow one unit.
            m_MaxNumValue = 1;
        }

        // A template with refresh_type 3 limits the purchase to exactly one unit, whatever the
        // balance.
        if (FenteDex.Singleton<SuperTradeManager>.GetInstance().m_RefreshStore.m_ShopTmpl.refresh_type == 3)
        {
            m_MaxNumValue = 1;
            m_NumValue = 1;
            if (null != mInput)
            {
                mInput.value = m_NumValue.ToString();
            }
        }
        else
        {

            if (m_CShopGoods.m_SuperGoods._Price_type == (int)Common.TConsumeType.UnBoundYuanBao)
            {

                // For this price type the UNBOUND_YUANBAO balance is added, and the limit is
                // worked out again. Balances 100 and 50 with price 30 give 150 / 30 = 5.
                value += FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(FenteDex.T3MoneyType.UNBOUND_YUANBAO);

                m_MaxNumValue = (int)value / m_CShopGoods.m_SuperGoods._Price;
            }
            // Goods with a total or per-player quantity limit are further capped by _LeftQuantity.
            // A limit of 5 with 3 left lowers 5 to 3.
            if (m_CShopGoods.m_SuperGoods._MaxQuantity > 0 || m_CShopGoods.m_SuperGoods._PerQuantity > 0)
            {
                if (m_MaxNumValue > m_CShopGoods.m_SuperGoods._LeftQuantity)
                {
                    m_MaxNumValue = m_CShopGoods.m_SuperGoods._LeftQuantity;
                }

                m_NumValue = 1;
                if (null != mInput)
                {
                    mInput.value = m_NumValue.ToString();
                }
            }
            else
            {
                m_NumValue = 1;
                if (null != mInput)
                {
                    mInput.value = m_NumValue.ToString();
                }
            }
        }

        // Draws the total for the reset quantity of 1.
        SetPrice(m_NumValue);
    }

    /// <summary>
    /// The parameter has the same name as the field and hides it. Callers pass the field's current
    /// value.
    /// </summary>
    private void SetPrice(int m_NumValue)
    {
		if(m_CShopGoods == null)
			return;
        if (null != m_Price)
        {
			// Only the single balance of the price type is checked here, not the combined total
			// PlushInfo may use for the limit.
			int moneyValue = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue((global::Common.TConsumeType)m_CShopGoods.m_SuperGoods._Price_type);
            bool appearLackRed = false;
			// A negative balance never triggers the shortfall style. Price 30 times 4 is 120
			// against a balance of 100, so the total is shown as short.
			if (moneyValue >= 0 && moneyValue < m_CShopGoods.m_SuperGoods._Price * m_NumValue)
            {
                appearLackRed = true;
            }

			// Each branch builds the same markup: an icon from the "ui_icon_1" atlas with the
			// currency's sprite name, then the total. When short, the total is wrapped in the
			// SLackRed style. A price type with no case here leaves the old text in place.
			switch (m_CShopGoods.m_SuperGoods._Price_type)
            {
				case (int)Common.TConsumeType.BoundYuanBao:
                    if (appearLackRed)
                    {
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I][S=SLackRed]{2}[/S]", "ui_icon_1", "xianyu", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
                    }
                    else
                    {
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I]{2}", "ui_icon_1", "xianyu", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
                    }
                    break;
				case (int)Common.TConsumeType.UnBoundYuanBao:
					if( appearLackRed)
					{
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I][S=SLackRed]{2}[/S]", "ui_icon_1", "jinyuanbao", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
					}
					else
					{
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I]{2}", "ui_icon_1", "jinyuanbao", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
					}
					break;
				case (int)Common.TConsumeType.PVPHonor:
                    if (appearLackRed)
                    {
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I][S=SLackRed]{2}[/S]", "ui_icon_1", "rongyu", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
                    }
                    else
                    {
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I]{2}", "ui_icon_1", "rongyu", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
                    }
                    break;
				case (int)Common.TConsumeType.LingQi:
					if( appearLackRed)
					{
						// This tag opens with ']' like the other branches. The markup is
						// kept as the label parser receives it.
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I][S=SLackRed]{2}[/S]", "ui_icon_1", "lingqi", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
					}
					else
					{
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I]{2}", "ui_icon_1", "lingqi", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
					}
					break;
				case (int)Common.TConsumeType.ZhenQi:
					if( appearLackRed)
					{
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I][S=SLackRed]{2}[/S]", "ui_icon_1", "xiuwei", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
					}
					else
					{
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I]{2}", "ui_icon_1", "xiuwei", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
					}
					break;
				case (int)Common.TConsumeType.BoundMoney:
				case (int)Common.TConsumeType.UnBoundMoney:
                    if (appearLackRed)
                    {
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I][S=SLackRed]{2}[/S]", "ui_icon_1", "tongqian", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
                    }
                    else
                    {
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I]{2}", "ui_icon_1", "tongqian", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
                    }
                    break;
				case (int)Common.TConsumeType.GuildSalary:
					if(appearLackRed)
					{
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I][S=SLackRed]{2}[/S]", "ui_icon_1", "gongzi", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
					}
					else
					{
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I]{2}", "ui_icon_1", "gongzi", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
					}
					break;
				case (int)Common.TConsumeType.GuildContribution:
					if(appearLackRed)
					{
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I][S=SLackRed]{2}[/S]", "ui_icon_1", "banggong", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
					}
					else
					{
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I]{2}", "ui_icon_1", "banggong", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
					}
					break;
				case (int)Common.TConsumeType.TenDrawScore:
					if(appearLackRed)
					{
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I][S=SLackRed]{2}[/S]", "ui_icon_1", "jifen", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
					}
					else
					{
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I]{2}", "ui_icon_1", "jifen", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
					}
					break;
				case (int)Common.TConsumeType.PetPvPJiFen:
					if(appearLackRed)
					{
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I][S=SLackRed]{2}[/S]", "ui_icon_1", "jifen1", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
					}
					else
					{
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I]{2}", "ui_icon_1", "jifen1", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
					}
					break;
				case (int)Common.TConsumeType.Exploit:
					if(appearLackRed)
					{
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I][S=SLackRed]{2}[/S]", "ui_icon_1", "gongxun", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
					}
					else
					{
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I]{2}", "ui_icon_1", "gongxun", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
					}
					break;
				case (int)Common.TConsumeType.SpanTeamScore:
					if(appearLackRed)
					{
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I][S=SLackRed]{2}[/S]", "ui_icon_1", "jifen3", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
					}
					else
					{
						m_Price.text = string.Format("[I=1,30,30]#{0}:{1}[/I]{2}", "ui_icon_1", "jifen3", m_CShopGoods.m_SuperGoods._Price * m_NumValue);
					}
					break;
            }
		}
    }

    //购买数发生变化
    private void OnInputChanged()
    {
        long value = 0;
        // UIInput.current is the input whose change fired this handler. Text that is not a number
        // fails TryParse.
        bool bRet = long.TryParse(UIInput.current.value, out value);

        if (!bRet || value <= 0)
        {
            m_NumValue = 1;
            // Empty, non-numeric or non-positive text clears the field but counts as 1, so the
            // price shows one unit while the box is blank.
            UIInput.current.value = string.Empty;
        }
        else
        {

            if (value > m_MaxNumValue)
            {
				// Entries above the limit are clamped and written back. With a limit of 8, typing
				// 12 leaves 8 in the box.
				value = m_MaxNumValue;
                UIInput.current.value = value.ToString();
            }

            m_NumValue = (int)value;
        }

        SetPrice(m_NumValue);
    }

    //点击关闭按钮
    private void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("buy_panel");
    }

    private void OnClickBuyBtn()
    {
        // CheckOk shows its own prompt when funds are short. Returning here stops the direct send;
        // for some price types the send happens later through OnOkClicked.
        if (!CheckOk())
        {
            return;
        }
        
		if ( FenteDex.Singleton<SuperTradeManager>.GetInstance().m_RefreshStore == null || FenteDex.Singleton<SuperTradeManager>.GetInstance().m_RefreshStore.m_ShopTmpl == null )
		{
			return;
		}
		if(m_CShopGoods == null || m_CShopGoods.m_SuperGoods == null)
        {
            return;
        }

		// The request carries the shop id, the chosen count, the goods id, the unit price and the
		// store NPC id. Each is cast to the type the message expects.
		T3MsgHandle.MsgTrade.SendShopGoodsBuyRequest((int)FenteDex.Singleton<SuperTradeManager>.GetInstance().m_RefreshStore.m_ShopTmpl.shop_id,
													(uint)m_NumValue, 
													(uint)m_CShopGoods.m_SuperGoods._ID,
													(uint)m_CShopGoods.m_SuperGoods._Price, 
                                                    (uint)FenteDex.Singleton<SuperTradeManager>.GetInstance().m_StoreNpcID);

        // Closes right after sending, without waiting for any reply.
        GameUIManager.instance.CloseWindowToRollback("buy_panel");
        return;
    }

    private bool CheckOk()
    {
		if(m_CShopGoods == null || m_CShopGoods.m_SuperGoods == null)
        {
            return false;
        }
        
		// Total cost is the unit price times the current quantity, compared with the single
		// balance of the price type.
		int nTotalPrice = m_CShopGoods.m_SuperGoods._Price * m_NumValue;
		int nValue = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue((global::Common.TConsumeType)m_CShopGoods.m_SuperGoods._Price_type);

        if (nValue < nTotalPrice)
        {
			switch(m_CShopGoods.m_SuperGoods._Price_type)
			{
				case (int)Common.TConsumeType.BoundMoney:
					// Both copper price types show the same message.
					FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowClauseText(T3StringManager.StringManagerParser.instance().GetStaticStringVal("xiuxian_money_not_enough"), string.Empty);
					break;
				case (int)Common.TConsumeType.UnBoundMoney:
					FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowClauseText(T3StringManager.StringManagerParser.instance().GetStaticStringVal("xiuxian_money_not_enough"), string.Empty);
					break;
				case (int)Common.TConsumeType.UnBoundYuanBao:
                    // For this price type the shortfall goes to WantConsume, with OnOkClicked as
                    // the callback that sends the purchase.
                    FenteDex.Singleton<VItemManager>.GetInstance().WantConsume(Common.TConsumeFunction.enBuyBYBGoods, 
                                                nTotalPrice, 
                                                OnOkClicked, 
                                                null);
					break;
				case (int)Common.TConsumeType.BoundYuanBao:
                    // Opens a confirmation that leads to the recharge flow through
                    // OnShowChargePanel.
                    FenteDex.Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("No_Blue_Stone"),
                                                OnShowChargePanel,
                                                null);
					break;
				case (int)Common.TConsumeType.PVPHonor:
					FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("NO_PVP_HONOR");
                    break;
				case (int)Common.TConsumeType.GuildContribution:
					FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("MALL_NO_CONTRIBUTE");
					break;
                case (int)Common.TConsumeType.TenDrawScore:
					FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("NOTENOUGH_JIFEN");
                    break;
                case (int)Common.TConsumeType.PetPvPJiFen:
					// Passes the message code in its string form, the same way the other cases
					// pass keys.
					FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage((-23341).ToString());
                    break;
                case (int)Common.TConsumeType.Exploit:
					FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("NO_Exploit");
                    break;
                default:
                    // Price types not listed return false without any message.
                    break;
            }

            return false;
        }

        return true;
    }

    /// <summary>
    /// 购买物品
    /// </summary>
    private void OnOkClicked()
    {
		if ( FenteDex.Singleton<SuperTradeManager>.GetInstance().m_RefreshStore == null || FenteDex.Singleton<SuperTradeManager>.GetInstance().m_RefreshStore.m_ShopTmpl == null )
		{
			return;
		}

		T3MsgHandle.MsgTrade.SendShopGoodsBuyRequest((int)FenteDex.Singleton<SuperTradeManager>.GetInstance().m_RefreshStore.m_ShopTmpl.shop_id,
													(uint)m_NumValue, 
													(uint)m_CShopGoods.m_SuperGoods._ID,
													(uint)m_CShopGoods.m_SuperGoods._Price, 
                                                    (uint)FenteDex.Singleton<SuperTradeManager>.GetInstance().m_StoreNpcID);

        GameUIManager.instance.CloseWindowToRollback("buy_panel");
    }

    private void OnShowChargePanel()
    {
        // Opens the recharge flow and closes this panel so it does not stay under the recharge
        // screen.
        FenteDex.Singleton<ChargeManager>.Instance.Go2Charge();

        GameUIManager.instance.CloseWindowToRollback("buy_panel");
    }
    /// <summary>
    /// 设置最多购买数
    /// </summary>
    private void OnClickMaxBtn()
    {
        SetMaxValue();
    }

	private void SetMaxValue()
    {
		if ( FenteDex.Singleton<SuperTradeManager>.GetInstance().m_RefreshStore == null || FenteDex.Singleton<SuperTradeManager>.GetInstance().m_RefreshStore.m_ShopTmpl == null )
        {
            return;
        }

		if(m_CShopGoods == null || m_CShopGoods.m_SuperGoods == null)
        {
            return;
        }

        // Already at the limit: asks whether one more unit would be affordable. If not, the money
        // message is shown; otherwise the quantity cap message.
        if (m_NumValue == m_MaxNumValue)
        {
			int nTotalPrice = m_CShopGoods.m_SuperGoods._Price * (m_NumValue + 1);

			int nValue = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue((global::Common.TConsumeType)m_CShopGoods.m_SuperGoods._Price_type);

            if (nValue < nTotalPrice)
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("MallBuyIsNotFullMoney");
            }
            else
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("MallBuyIsTopLimit");
            }
            return;
        }

        // Goes up in steps of ten. With a limit of 25, a count of 3 goes to 10, then 20, then 30
        // which is clamped to 25. The next press shows the limit message.
        if (m_NumValue < 10)
        {
            m_NumValue = 10;
        }
        else
        {
            m_NumValue = m_NumValue + 10;
        }

        if (m_NumValue > m_MaxNumValue)
        {
            m_NumValue = m_MaxNumValue;
        }

        if (null != mInput)
        {
            // The quantity is written back to the box so the text matches m_NumValue before the
            // price is redrawn.
            mInput.value = m_NumValue.ToString();
        }

        SetPrice(m_NumValue);
    }

    //降低购买数
    private void OnClickReduceBtn()
    {
		if(m_CShopGoods == null || m_CShopGoods.m_SuperGoods == null)
        {
            return;
        }

        // The quantity never drops below 1. Pressing minus at 1 shows a message and leaves the
        // display as it is.
        if (m_NumValue > 1)
        {
            m_NumValue = m_NumValue - 1;
        }
        else
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("MallBuyIsNotZero");
            return;
        }

        if (null != mInput)
        {
            mInput.value = m_NumValue.ToString();
        }

        SetPrice(m_NumValue);
    }
    //提高购买数
    private void OnClickAddBtn()
    {
		if(m_CShopGoods == null || m_CShopGoods.m_SuperGoods == null)
        {
            return;
        }

        // Adds one up to m_MaxNumValue. At the limit it picks a message by the same rule as the
        // max button.
        if (m_NumValue < m_MaxNumValue)
        {
            m_NumValue = m_NumValue + 1;
        }
        else
        {
			int nTotalPrice = m_CShopGoods.m_SuperGoods._Price * (m_NumValue + 1);
            
			int nValue = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue((global::Common.TConsumeType)m_CShopGoods.m_SuperGoods._Price_type);

            if (nValue < nTotalPrice)
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("MallBuyIsNotFullMoney");
            }
            else
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("MallBuyIsTopLimit");
            }
            return;
        }

        if (null != mInput)
        {
            // Keeps the input text in step with the new count before the price is redrawn.
            mInput.value = m_NumValue.ToString();
        }

        SetPrice(m_NumValue);
    }
}
