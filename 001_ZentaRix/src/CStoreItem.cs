/*
 * Renders one row of the refresh store list and handles purchases from it. Awake looks up child
 * widgets by path and routes both the buy button and the row's own button to OnClickBuyBtn.
 * OnInitItem then takes the goods at mIndex from SuperTradeManager's refresh-store list and hands
 * it to Fill. Fill stores that goods in mGoods and sets the row from it and from the shop
 * template's refresh_type: item icon, sold-out mark, sale tag, currency icon, price and colour,
 * time left or buy condition, and button caption. The click handlers read mGoods back, so they do
 * nothing until Fill has accepted a goods. Depending on refresh_type, a click opens the buy panel
 * or a confirmation dialog whose callback sends the buy request.
 */
using UnityEngine;
using System;
using Common;
using FenteDex;
using T3StringManager;
using System.Text;

/// <summary>
/// List row for one CShopGoods; mIndex is both its position in m_RefreshStoreGoodList and the goods
/// index sent with a purchase.
/// </summary>
public class CStoreItem : UIListItem
{
    UIButton m_BuyMBtn;
    UIButton m_ButtonBg;
    GameObject m_GoodItem;
    UIGameItemEx2 m_GoodUIItem;
    UILabel m_Price;
	ExUIRichLabel m_Desc;
    UISprite m_Type;
    UISprite m_Icon;
    UIButton m_TipBtn;
    UISprite m_Sell;
	UILabel m_OldPrice;
    /// <summary>
    /// Scratch buffer shared by Fill's VIP description and showBuyConditionNotice; each use sets
    /// Length to 0 first so no earlier text carries over.
    /// </summary>
    StringBuilder mStrBuilder = new StringBuilder(32);
    /// <summary>
    /// Null until Fill succeeds, and while null OnClickBuyBtn returns at its guard. A Fill that
    /// returns early leaves the previous value in place.
    /// </summary>
    CShopGoods mGoods = null;
    UILabel m_BuyBtnLabel;
  
    void Awake()
    {
        m_BuyMBtn = ObjectCommon.GetChildUIButton(gameObject, "b_buy_M");
        if (null != m_BuyMBtn)
        {
            // The caption label is found under the buy button so Fill can switch between exchange
            // and buy wording.
            m_BuyBtnLabel = ObjectCommon.GetChildUILabel(m_BuyMBtn.gameObject, "l1");
            EventDelegate.Set(m_BuyMBtn.onClick, OnClickBuyBtn);
        }

        // The row itself can be a UIButton; wiring it to the same handler makes a tap anywhere on
        // the row act as a buy, and Fill disables its collider when the goods shows as sold.
        m_ButtonBg = gameObject.GetComponent<UIButton>();
        if (null != m_ButtonBg)
        {
            EventDelegate.Set(m_ButtonBg.onClick, OnClickBuyBtn);
        }

        m_GoodItem = ObjectCommon.GetChild(gameObject, "it");
        if (null != m_GoodItem)
        {
            m_GoodUIItem = m_GoodItem.GetComponent<UIGameItemEx2>();
            if (null == m_GoodUIItem)
            {
                // Added at runtime when the prefab lacks it, so Fill can rely on the component
                // whenever the "it" child exists.
                m_GoodUIItem = m_GoodItem.AddComponent<UIGameItemEx2>();
            }
        }
        // Paths are relative to this row; a missing child leaves its field null, and Fill
        // null-checks most of these before use.
        m_Price = ObjectCommon.GetChildUILabel(gameObject, "p1/price");
		m_Desc = ObjectCommon.GetChildExUIRichLabel(gameObject, "rl1");
        m_Type = ObjectCommon.GetChildUISprite(gameObject, "bq");
        m_Icon = ObjectCommon.GetChildUISprite(gameObject, "p1/icon");
        // The price panel itself is the tip button, so tapping the price shows the currency tip.
        m_TipBtn = ObjectCommon.GetChildUIButton(gameObject, "p1");
        m_Sell = ObjectCommon.GetChildUISprite(gameObject, "sell");
        if (null != m_Sell)
        {
            // Hidden until Fill decides the goods is sold out.
            m_Sell.gameObject.SetActive(false);
        }
		m_OldPrice = ObjectCommon.GetChildUILabel(gameObject,"price_old");
		if(null != m_OldPrice)
		{
			// Cleared so nothing shows before Fill runs; Fill only writes a struck old price when
			// _OldPrice is nonzero.
			m_OldPrice.text = string.Empty;
		}
      
    }

    void OnDestroy()
    {
        m_BuyMBtn = null;
        m_ButtonBg = null;
        m_GoodItem = null;
        if (null != m_GoodUIItem)
        {
            // Releases what the item widget holds before the reference is dropped.
            m_GoodUIItem.Clear();
        }
        m_GoodUIItem = null;
        m_Price = null;
        m_Desc = null;
        m_Type = null;
        m_Icon = null;
        m_TipBtn = null;
        m_Sell = null;
		mGoods = null;
		m_OldPrice = null;
    }

    public override void OnInitItem()
    {
        var refreshStoreList = SuperTradeManager.GetInstance().m_RefreshStore.m_RefreshStoreGoodList;
        if (null == refreshStoreList)
        {
            return;
        }
        // Indices outside 0..Count-1 and null entries leave the row as it was; with 8 goods,
        // mIndex 8 is skipped.
        if (mIndex > -1 && mIndex < refreshStoreList.Count)
        {
            CShopGoods goods = refreshStoreList[mIndex];
            if (null == goods)
            {
                return;
            }
            Fill(goods);
        }
    }

    public void Fill(CShopGoods goods)
    {
        // Any missing piece (store, template, goods, item sheet) returns before mGoods is set, so
        // the row keeps its previous content and click target.
        if (SuperTradeManager.GetInstance().m_RefreshStore == null || SuperTradeManager.GetInstance().m_RefreshStore.m_ShopTmpl == null )
        {
            return;
        }
        if(null == goods || null == goods.m_SuperGoods)
        {
            return;
        }
        // Item sheet is looked up by the goods' sheet id; without one the row is not filled.
        var data = SheetManager.GetInstance().GetItemSheet(goods.m_SuperGoods._GoodsSheet);
        if (null == data)
        {
            return;
        }
        mGoods = goods;
        // refresh_type 0 judges stock by _LeftQuantity alone; every other type uses sold_out and
        // the stack size in the else branch below.
        if (SuperTradeManager.GetInstance().m_RefreshStore.m_ShopTmpl.refresh_type == 0)
        {
            if (m_GoodUIItem != null)
            {
                // In the integration shop the item shows left and per-purchase quantities, with
                // the last argument true once nothing is left (_LeftQuantity 0 or below).
                if (CStorePanel.m_IsIntegrationShop)
                {
                    CSuperGoods superGoods = mGoods.m_SuperGoods;
                    if (superGoods._LeftQuantity <= 0)
                    {
                        
                        m_GoodUIItem.SetSheet(data, superGoods._LeftQuantity, superGoods._PerQuantity, true);
                    }
                    else
                    {
                        m_GoodUIItem.SetSheet(data, superGoods._LeftQuantity, superGoods._PerQuantity, false);
                    }
                }
                else
                {
                    
                   m_GoodUIItem.SetSheet(data, false);
                }              
            }
            // Only exactly 0 counts as sold out here: the Sell mark shows, the buy button hides
            // and the row collider is disabled so neither control reacts.
            if (mGoods.m_SuperGoods._LeftQuantity == 0)
            {
                m_Sell.gameObject.SetActive(true);
                if (null != m_BuyMBtn)
                {
                    m_BuyMBtn.gameObject.SetActive(false);
                }
                if (null != m_ButtonBg)
                {
                    m_ButtonBg.collider.enabled = false;
                }
              
            }
            else
            {
                m_Sell.gameObject.SetActive(false);
                if (null != m_BuyMBtn)
                {
                    m_BuyMBtn.gameObject.SetActive(true);
                }
                if (null != m_ButtonBg)
                {
                    m_ButtonBg.collider.enabled = true;
                }
               
            }
           
            
        }
        else
        {
            if (m_GoodUIItem != null)
            {
                // Other refresh types show the stack size on the item.
                m_GoodUIItem.SetSheet(data, mGoods.m_SuperGoods._StackSize, true);
            }
           
            if (null != m_Sell)
            {
                // A nonzero sold_out always shows Sold. Otherwise a negative _LeftQuantity counts
                // as available, and a nonnegative one must cover a full stack: with _StackSize 10,
                // left 10 is buyable while left 5 or 0 shows Sold. OnClickBuyBtn repeats these
                // tests.
                if (mGoods.sold_out == 0)
                {
                    if (mGoods.m_SuperGoods._LeftQuantity < 0)
                    {
                        m_Sell.gameObject.SetActive(false);
                        if (null != m_BuyMBtn)
                        {
                            m_BuyMBtn.gameObject.SetActive(true);
                        }
                        if (null != m_ButtonBg)
                        {
                            m_ButtonBg.collider.enabled = true;
                        }
                    }
                    else
                    {
                        if (mGoods.m_SuperGoods._LeftQuantity < mGoods.m_SuperGoods._StackSize)
                        {
                            m_Sell.gameObject.SetActive(true);   
                            if (null != m_BuyMBtn)
                            {
                                m_BuyMBtn.gameObject.SetActive(false);
                            }
                            if (null != m_ButtonBg)
                            {
                                m_ButtonBg.collider.enabled = false;
                            }                      
                        }
                        else
                        {
                            m_Sell.gameObject.SetActive(false);
                            if (null != m_BuyMBtn)
                            {
                                m_BuyMBtn.gameObject.SetActive(true);
                            }
                            if (null != m_ButtonBg)
                            {
                                m_ButtonBg.collider.enabled = true;
                            }
                        }
                    }
                }
                else
                {
                    m_Sell.gameObject.SetActive(true);               
                    if (null != m_BuyMBtn)
                    {
                        m_BuyMBtn.gameObject.SetActive(false);
                    }
                    if (null != m_ButtonBg)
                    {
                        m_ButtonBg.collider.enabled = false;
                    }
                }
            }
        }
        if(null != m_Type)
        {
            m_Type.gameObject.SetActive(true);
            // Known sale tags pick a badge sprite; any other tag hides the badge.
            switch(mGoods.m_SuperGoods._SaleTag)
            {
                case GoodsSaleTag.New:
                    m_Type.spriteName = "xinpin";
                    break;
                case GoodsSaleTag.HotSale:
                    m_Type.spriteName = "remai";
                    break;
                case GoodsSaleTag.Promotion:
                    m_Type.spriteName = "dazhe";
                    break;
                case GoodsSaleTag.Recommend:
                    m_Type.spriteName = "tuijian";
                    break;
                default:
                    m_Type.gameObject.SetActive(false);
                    break;
            }
        }
        if(null != m_Icon)
        {
            // Currency types without a case keep whatever sprite was set before.
            switch(mGoods.m_SuperGoods._Price_type)
            {
                case (int)TConsumeType.UnBoundYuanBao:
                    m_Icon.spriteName = "xianyu";
                    break;
                case (int)TConsumeType.BoundYuanBao:
                    m_Icon.spriteName = "jinyuanbao";
                    break;
                case (int)TConsumeType.PVPHonor:
                    m_Icon.spriteName = "rongyu";
                    break;
                case (int)TConsumeType.ZhenQi:
                    m_Icon.spriteName = "xiuwei";
                    break;
                case (int)TConsumeType.UnBoundMoney:
                case (int)TConsumeType.BoundMoney:
                    m_Icon.spriteName = "tongqian";
                    break;
                case (int)TConsumeType.GuildContribution:
                    m_Icon.spriteName = "banggong";
                    break;
                case (int)TConsumeType.Renown:
                    m_Icon.spriteName = "shengwang";
                    break;
                case (int)TConsumeType.Exploit:
                    m_Icon.spriteName = "gongxun";
                    break;
                case (int)TConsumeType.TenDrawScore:
                    m_Icon.spriteName = "jifen";
                    break; 
                case (int)TConsumeType.PetPvPJiFen:
                    m_Icon.spriteName = "jifen1";
                    break;
                case (int)TConsumeType.SpanTeamScore:
                    m_Icon.spriteName = "jifen3";
                    break;


            } 
        }
        if(null != m_TipBtn)
        {
            // The price type is bound as the callback argument so the tip shows the matching
            // currency.
            EventDelegate.Set(m_TipBtn.onClick, OnClickMoneyTipBtn, (int)mGoods.m_SuperGoods._Price_type);
        }
		// The current price is shown either way; a nonzero _OldPrice adds the localized prefix and
		// old price inside [s] strike-through markup, and zero blanks that label.
		if(mGoods.m_SuperGoods._OldPrice == 0)
		{
	         if(null != m_Price)
	         {
	             m_Price.text = mGoods.m_SuperGoods._Price.ToString();
	         }
			if(null != m_OldPrice)
			{
				m_OldPrice.text = string.Empty;
			}
		}
		else
		{
			if(null != m_Price)
	         {
	             m_Price.text = mGoods.m_SuperGoods._Price.ToString();
	         }
			if(null != m_OldPrice)
			{
				m_OldPrice.text = string.Format("[s]{0} {1}[/s]",StringManagerParser.instance().GetStaticStringVal("OldPrice"),mGoods.m_SuperGoods._OldPrice);
			}
		}
      
        
        
        // Player balance in the goods' currency; a price above it turns the price red. Balance 90
        // and price 100 give LackRed, balance 100 gives MainText.
        int costYuanBao = MoneyManger.GetInstance().GetMoneyValue((TConsumeType)mGoods.m_SuperGoods._Price_type);
        if(costYuanBao < mGoods.m_SuperGoods._Price)
        {
            if(null != m_Price)
            {
                m_Price.color = PkgSetting.LackRed;
            }
        }
        else
        {
            if(null != m_Price)
            {
                m_Price.color = PkgSetting.MainText;
            }         
        }
        if (mGoods.m_SuperGoods._TimeLimited)
        {
            // Current time is taken from the server clock and compared with the goods' end time.
            DateTime dateTimeNow = ClientTime.GetDataTime(ClientCommon.GetServerCurTime());
            DateTime endDateTime = ClientTime.GetDataTime(mGoods.m_SuperGoods._EndTime);

            // Before the sale window opens, the text is drawn in LackRed.
            if (ClientCommon.GetServerCurTime() < mGoods.m_SuperGoods._BeginTime)
            {
                m_Desc.color = PkgSetting.LackRed;
            }
            else
            {
                m_Desc.color = PkgSetting.MainText;
            }

            // Hours left are split into whole days and hours, or into hours and minutes under a
            // day. 50.25 h gives day 2, hour 2 and shows days and hours; 2.5 h gives day 0, hour
            // 2, minute (2.5-2)*60 = 30.
            double tSpan = (endDateTime - dateTimeNow).TotalHours;
            int day = (int)(tSpan / 24);
            int hour = (int)(tSpan - day * 24);
            int minute = (int)((tSpan - hour) * 60);
            if (day >= 1)
            {
                m_Desc.text = string.Format("{0}{1}{2}{3}",day, StringManagerParser.instance().GetStaticStringVal("day"), hour, StringManagerParser.instance().GetStaticStringVal("time_hour"));
            }
            else
            {              
                m_Desc.text = string.Format("{0}{1}{2}{3}",hour, StringManagerParser.instance().GetStaticStringVal("hour"), minute, StringManagerParser.instance().GetStaticStringVal("minutes"));
            }

        }
        else
        {
            // Without a time limit the description explains why the goods cannot be bought yet, or
            // is empty when it can; condition types not listed leave the text unchanged.
            if (mGoods.m_SuperGoods.isBuyable())
            {
                m_Desc.text = string.Empty;
            }
            else if (mGoods.m_SuperGoods.getGoodsCondition() == EGoodsConditon.VipLevel)
            {
                mStrBuilder.Length = 0;
                mStrBuilder.Append(StringManagerParser.instance().GetStaticStringVal("Buy_Condition"));
                // The VIP limit is shown as an inline image tag naming the VIP level sprite rather
                // than as a number.
                mStrBuilder.AppendFormat("[I=1,80,32]#vip:vip{0}[/I]", mGoods.m_SuperGoods.getGoodsLimit());
                m_Desc.text = mStrBuilder.ToString();

            }
            else if (mGoods.m_SuperGoods.getGoodsCondition() == EGoodsConditon.CharLevel)
            {
                m_Desc.text = StringManagerParser.instance().GetStaticStringVal("Buy_Condition") + mGoods.m_SuperGoods.getGoodsLimit() + StringManagerParser.instance().GetStaticStringVal("Lvl");         
            }
            else if (mGoods.m_SuperGoods.getGoodsCondition() == EGoodsConditon.ImmortalLevel)
            {
                m_Desc.text = StringManagerParser.instance().GetStaticStringVal("Buy_Condition") + StringManagerParser.instance().GetStaticStringVal("ImmortalLevel") + mGoods.m_SuperGoods.getGoodsLimit() + StringManagerParser.instance().GetStaticStringVal("Lvl");
            }
            else if (mGoods.m_SuperGoods.getGoodsCondition() == EGoodsConditon.ImmortalShopLevel)
            {
                m_Desc.text = StringManagerParser.instance().GetStaticStringVal("Buy_Condition") + StringManagerParser.instance().GetStaticStringVal("ImmortalShopLevel") + mGoods.m_SuperGoods.getGoodsLimit() + StringManagerParser.instance().GetStaticStringVal("Lvl");
            }
        }

        if (null != m_BuyBtnLabel)
        {
            // Caption follows the shop mode: exchange wording in the integration shop, buy wording
            // otherwise.
            if (CStorePanel.m_IsIntegrationShop)
            {
                m_BuyBtnLabel.text = StringManagerParser.instance().GetStaticStringVal("JiFenStoreExchange");
            }
            else
            {
                m_BuyBtnLabel.text = StringManagerParser.instance().GetStaticStringVal("JiFenStoreBuy");
            }                          
        }

    }

    /// <summary>
    /// Selection has no visual effect on this row.
    /// </summary>
    public override void SetSelect(bool state)
    {
       
    }

    /// <summary>
    /// Handler for both the buy button and the row. Checks run in order (buy condition, time
    /// window, quantity, then per-refresh-type stock), and the first failure returns.
    /// </summary>
    void OnClickBuyBtn()
    {
        if (SuperTradeManager.GetInstance().m_RefreshStore == null || SuperTradeManager.GetInstance().m_RefreshStore.m_ShopTmpl == null)
        {
            return;
        }
        if (mGoods == null || mGoods.m_SuperGoods == null)
        {
            return;
        }
        // Read once so both window bounds are compared against the same instant.
        uint curTime = ClientCommon.GetServerCurTime();  
        // An unmet condition shows a notice naming it and its required value, then returns,
        // including for condition types without a case.
        if(!mGoods.m_SuperGoods.isBuyable())
        {
            switch(mGoods.m_SuperGoods.getGoodsCondition())
            {
                case EGoodsConditon.CharLevel:
                    showBuyConditionNotice(StringManagerParser.instance().GetStaticStringVal("CharLevel"), mGoods.m_SuperGoods.getGoodsLimit());
                    break;
                case EGoodsConditon.VipLevel:
                    showBuyConditionNotice(StringManagerParser.instance().GetStaticStringVal("VipLevel"), mGoods.m_SuperGoods.getGoodsLimit());  
                    break;
                case EGoodsConditon.ImmortalLevel:
                     showBuyConditionNotice(StringManagerParser.instance().GetStaticStringVal("ImmortalLevel"), mGoods.m_SuperGoods.getGoodsLimit());  
                    break;
                case EGoodsConditon.ImmortalShopLevel:
                    showBuyConditionNotice(StringManagerParser.instance().GetStaticStringVal("ImmortalShopLevel"), mGoods.m_SuperGoods.getGoodsLimit());  
                    break;
            }

            return;
        }

        if (mGoods.m_SuperGoods._TimeLimited)
        {
            // Outside [_BeginTime, _EndTime] the purchase is refused with a message; both ends are
            // inclusive.
            if (curTime > mGoods.m_SuperGoods._EndTime || curTime < mGoods.m_SuperGoods._BeginTime)
            {

                MessageCodeMgr.GetInstance().ShowClauseText(StringManagerParser.instance().GetStaticStringVal("shop_time_error"), string.Empty);
                return;
            }                
        }

        // A quantity-limited goods with _MaxQuantity 0 cannot be bought at all.
        if (mGoods.m_SuperGoods._QuantityLimited && mGoods.m_SuperGoods._MaxQuantity == 0 )
        {
            MessageCodeMgr.GetInstance().ShowClauseText(StringManagerParser.instance().GetStaticStringVal("shop_quantity_zero"), string.Empty);
            return;
        }
        else
        {
            // refresh_type 0: nothing happens when stock is exactly 0; otherwise the row index
            // goes to m_StoreBuyIndex and buy_panel opens with mGoods as its argument.
            if (SuperTradeManager.GetInstance().m_RefreshStore.m_ShopTmpl.refresh_type == 0)
            {
                if (mGoods.m_SuperGoods._LeftQuantity == 0)
                {
                    return;
                }
                SuperTradeManager.GetInstance().m_StoreBuyIndex = mIndex;
                GameUIManager.instance.ShowWindow("buy_panel", true, mGoods);
            }
            else if (SuperTradeManager.GetInstance().m_RefreshStore.m_ShopTmpl.refresh_type == 3)
            {
                // Type 3 applies Fill's stock rule and then opens buy_panel like type 0; all of it
                // sits under the m_Sell check, so a row without that sprite does nothing.
                if (null != m_Sell)
                {
                    if (mGoods.sold_out == 0)
                    {
                        if (mGoods.m_SuperGoods._LeftQuantity < 0)
                        {
                            SuperTradeManager.GetInstance().m_StoreBuyIndex = mIndex;
                            GameUIManager.instance.ShowWindow("buy_panel", true, mGoods);
                        }
                        else
                        {
                            if (mGoods.m_SuperGoods._LeftQuantity < mGoods.m_SuperGoods._StackSize)
                            {
                                return;
                            }
                            SuperTradeManager.GetInstance().m_StoreBuyIndex = mIndex;
                            GameUIManager.instance.ShowWindow("buy_panel", true, mGoods);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
            else
            {
                // Remaining types skip buy_panel and ask for confirmation: the price plus its
                // currency icon markup fills the OnConfirmStoreBuy text, and OnConfirmBuyBtn is
                // registered as the affirm callback before affirm_panel opens.
                if (null != m_Sell)
                {
                    if (mGoods.sold_out == 0)
                    {
                        if (mGoods.m_SuperGoods._LeftQuantity < 0)
                        {
                            string str = mGoods.m_SuperGoods._Price.ToString() + GetPriceIcon();
                            AffrimManager.GetInstance().WarningWords = string.Format(StringManagerParser.instance().GetStaticStringVal("OnConfirmStoreBuy"), str);
                            AffrimManager.GetInstance().OnAffirmed = OnConfirmBuyBtn;
                            GameUIManager.instance.ShowWindow("affirm_panel", true, null);
                        }
                        else
                        {
                            if (mGoods.m_SuperGoods._LeftQuantity < mGoods.m_SuperGoods._StackSize)
                            {
                                return;
                            }
                            string str = mGoods.m_SuperGoods._Price.ToString() + GetPriceIcon();
                            AffrimManager.GetInstance().WarningWords = string.Format(StringManagerParser.instance().GetStaticStringVal("OnConfirmStoreBuy"), str);
                            AffrimManager.GetInstance().OnAffirmed = OnConfirmBuyBtn;
                            GameUIManager.instance.ShowWindow("affirm_panel", true, null);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }

        }

      
    }
    

    /// <summary>
    /// Receives the price type bound in Fill and shows the tip for that currency.
    /// </summary>
    void OnClickMoneyTipBtn(int index)
    {
        MoneyManger.GetInstance().ShowMoneyTip((TConsumeType)index);
      
    }

    /// <summary>
    /// Builds inline image markup for the currency shown after the price in the confirmation text;
    /// null goods or a currency type without a case gives an empty string, leaving just the number.
    /// </summary>
    string GetPriceIcon()
    {
        string icon = string.Empty;
        if(null == mGoods || null == mGoods.m_SuperGoods)
        {
            return icon;
        }
        switch(mGoods.m_SuperGoods._Price_type)
        {
            case (int)TConsumeType.UnBoundYuanBao:
                icon = "[I=1,34,34]#ui_icon_1:xianyu[/I]";
                break;
            case (int)TConsumeType.BoundYuanBao:
                icon = "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]";
                break;
            case (int)TConsumeType.PVPHonor:
                icon = "[I=1,34,34]#ui_icon_1:rongyu[/I]";
                break;
            case (int)TConsumeType.ZhenQi:
                icon = "[I=1,34,34]#ui_icon_1:zhenqi[/I]";
                break;
            case (int)TConsumeType.UnBoundMoney:
            case (int)TConsumeType.BoundMoney:
                icon = "[I=1,34,34]#ui_icon_1:tongqian[/I]";
                break;
            case (int)TConsumeType.GuildContribution:
                icon = "[I=1,34,34]#ui_icon_1:banggong[/I]";
                break;
            case (int)TConsumeType.Renown:
                icon = "[I=1,34,34]#ui_icon_1:shengwang[/I]";
                break;
            case (int)TConsumeType.Exploit:
                icon = "[I=1,34,34]#ui_icon_1:gongxun[/I]";
                break; 

        } 
        return icon;
    }

    void OnConfirmBuyBtn()
    {
        // Sends shop id, row index, price and store NPC id. It has no guards of its own and is
        // reached through the dialog that OnClickBuyBtn opens only after its checks pass.
        T3MsgHandle.MsgTrade.SendShopGoodsBuyRequest((int)SuperTradeManager.GetInstance().m_RefreshStore.m_ShopTmpl.shop_id, (int)mIndex, (uint)mGoods.m_SuperGoods._Price, (uint)SuperTradeManager.GetInstance().m_StoreNpcID);

    }

    /// <summary>
    /// Fills the localized BuyConditionNotice format with the condition name and required value,
    /// then shows it as a message.
    /// </summary>
    void showBuyConditionNotice(string typeString, int value)
    {
        mStrBuilder.Length = 0;
        mStrBuilder.AppendFormat(StringManagerParser.instance().GetStaticStringVal("BuyConditionNotice"),typeString,value);
        MessageCodeMgr.GetInstance().ShowClauseText(mStrBuilder.ToString(), string.Empty);        
    }

}
