/*
 * Renders one row of the buy-back list and handles buying that item back. OnInitItem takes the
 * PBBuyBackItem at mIndex from BuyBackManager's list and passes it to Fill. Fill stores it in
 * mGoods and draws the item slot, the currency sprite, the price (in the lack color when the
 * player's balance in that currency is short) and the buy label. A click on the buy button or on
 * the row background goes to OnClickBuyBtn, which asks for confirmation through VItemManager or
 * the affirm panel. Only the confirmation callback, OnConfirmBuyBtn, sends the buy-back request
 * for mGoods.item_id. Awake has to run before Fill, because Fill only touches the widgets that
 * Awake found.
 */
using UnityEngine;
using ZentaRix;

public class CBuyBackItem : UIListItem
{
    private UIButton m_BuyMBtn;
    private UIButton m_ButtonBg;
    private GameObject m_GoodItem;
    private UIGameItemEx2 m_GoodUIItem;
    private UILabel m_Price;
    private ExUIRichLabel m_Desc;
    private UISprite m_Type;
    private UISprite m_Icon;
    private UISprite m_Sell;
    private UILabel m_OldPrice;
    private UILabel m_BuyBtnLabel;
    /// <summary>
    /// Goods this row currently shows. Fill sets it and every click handler reads it; while it is
    /// null, the click handlers do nothing.
    /// </summary>
    PBBuyBackItem mGoods = null;
    void Awake()
    {
        m_BuyMBtn = ObjectCommon.GetChildUIButton(this.gameObject, "b_buy_M");
		if( m_BuyMBtn != null)
		{
            m_BuyBtnLabel = ObjectCommon.GetChildUILabel(m_BuyMBtn.gameObject, "l1");
			EventDelegate.Set( m_BuyMBtn.onClick, OnClickBuyBtn );
		}
        // The row's own UIButton gets the same buy handler, so a tap anywhere on the background
        // starts the same purchase flow as the buy button.
        m_ButtonBg = this.gameObject.GetComponent<UIButton>();
        if (m_ButtonBg != null)
        {
            EventDelegate.Set(m_ButtonBg.onClick, OnClickBuyBtn);
        }
        m_GoodItem = ObjectCommon.GetChild(this.gameObject, "it");
        if (m_GoodItem != null)
        {
            m_GoodUIItem = m_GoodItem.GetComponent<UIGameItemEx2>();
            // OnClickItem is attached only when UIGameItemEx2 has to be added here. A component
            // already on the child keeps whatever click handler it had.
            if (m_GoodUIItem == null)
            {
                m_GoodUIItem = m_GoodItem.AddComponent<UIGameItemEx2>();
                m_GoodUIItem.SetOnClicked(OnClickItem);
            }
        }
        m_Price = ObjectCommon.GetChildUILabel(this.gameObject, "price");
        m_Desc = ObjectCommon.GetChildExUIRichLabel(this.gameObject, "rl1");
        m_Type = ObjectCommon.GetChildUISprite(this.gameObject, "bq");
        m_Icon = ObjectCommon.GetChildUISprite(this.gameObject, "icon");
        m_Sell = ObjectCommon.GetChildUISprite(this.gameObject, "sell");
        // The sold marker starts hidden, and Fill hides it again on every fill.
        if (m_Sell != null)
            m_Sell.gameObject.SetActive(false);
        m_OldPrice = ObjectCommon.GetChildUILabel(this.gameObject, "price_old");
        if (m_OldPrice != null)
        {
            m_OldPrice.text = string.Empty;
        }
    }

	void OnDestroy()
	{
		m_BuyMBtn = null;
		m_ButtonBg = null;
		m_GoodItem = null;
		// The slot component gets the chance to release its own state before the reference is
		// dropped.
		if(m_GoodUIItem != null)
		{
			m_GoodUIItem.Clear();
		}
		m_GoodUIItem = null;
		m_Price = null;
		m_Desc = null;
		m_Type = null;
		m_Icon = null;
		m_Sell = null;
		mGoods = null;
		m_OldPrice = null;
		m_BuyBtnLabel = null;
	}

    public override void OnInitItem()
    {
		// Rows are recycled by index: mIndex picks the entry. A null list, an index outside the
		// list or a null entry leaves the row showing whatever it held before.
		System.Collections.Generic.List<PBBuyBackItem> list = FenteDex.Singleton<BuyBackManager>.GetInstance().m_BuyBackItemList;
		if( list == null )
		{
			return;
		}

		if( 0 <= mIndex && mIndex < list.Count )
		{
			PBBuyBackItem item = list[mIndex];
			if( item == null )
			{
				return ;
			}
            Fill(item);
		}
    }

    public void Fill(PBBuyBackItem goods)
    {
        if (goods == null)
        {
            return;
        }

        // The sheet lookup comes before mGoods is assigned. When the sheet is missing, the row
        // keeps its previous goods and display, and clicks still act on that older goods.
        T3Sheets.ItemSheet item = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet( goods.item_sheet );
		if( item == null )
		{
			return ;
		}
		mGoods = goods;
		if(m_GoodUIItem != null)
		{
            m_GoodUIItem.SetSheet(item, goods.item_count, true);
		    // Bind state and enchant level come from slot_info. Goods without an item or without
		    // slot_info keep what SetSheet drew.
		    if(goods.item != null && goods.item.slot_info != null)
		    {
				m_GoodUIItem.FlushBind(goods.item.slot_info.bind != 0);
				m_GoodUIItem.FlushPolishLv(goods.item.slot_info.enchant_lv);
			}
		}

		if( m_Sell != null )
		{
			m_Sell.gameObject.SetActive( false );
		}
        // The buy button is shown again and the background collider re-enabled on every fill, so a
        // recycled row can always be clicked again.
        if (m_BuyMBtn != null)
        {
            m_BuyMBtn.gameObject.SetActive(true);
        }
        if (m_ButtonBg != null)
        {
            m_ButtonBg.collider.enabled = true;
        }

        if (m_Type != null)
        {
            m_Type.gameObject.SetActive(false);
        }

        // The sprite name follows price_id, and both money kinds share one sprite. Any other
        // currency falls through to the default and keeps the sprite from the row's last fill.
        if (m_Icon != null)
        {
            switch (mGoods.price_id)
            {
                case (uint)Common.TConsumeType.UnBoundYuanBao:
                    m_Icon.spriteName = "xianyu";
                    break;
                case (uint)Common.TConsumeType.BoundYuanBao:
                    m_Icon.spriteName = "jinyuanbao";
                    break;
                case (uint)Common.TConsumeType.PVPHonor:
                    m_Icon.spriteName = "rongyu";
                    break;
                case (uint)Common.TConsumeType.ZhenQi:
                    m_Icon.spriteName = "xiuwei";
                    break;
                case (uint)Common.TConsumeType.LingQi:
                    m_Icon.spriteName = "lingqi";
                    break;
                case (uint)Common.TConsumeType.UnBoundMoney:
                case (uint)Common.TConsumeType.BoundMoney:
                    m_Icon.spriteName = "tongqian";
                    break;
                case (uint)Common.TConsumeType.GuildContribution:
                    m_Icon.spriteName = "banggong";
                    break;
                case (uint)Common.TConsumeType.Renown:
                    m_Icon.spriteName = "shengwang";
                    break;
                case (uint)Common.TConsumeType.Exploit:
                    m_Icon.spriteName = "gongxun";
                    break;
                default:
                    break;
            }
        }

        if(m_Price != null)
        {
            m_Price.text = mGoods.price.ToString();
        }

        if (m_OldPrice != null)
        {
            m_OldPrice.text = string.Empty;
        }
		// The balance in the price currency decides the price color. For example, a price of 500
		// with a balance of 320 gives 320 < 500 and the lack color. A balance of exactly 500 uses
		// the main text color.
		int count = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue((Common.TConsumeType)mGoods.price_id);
        if (count < mGoods.price)
        {
            if (m_Price != null)
            {
                m_Price.color = PkgSetting.LackRed;
            }
        }
        else
        {
            if (m_Price != null)
            {
                m_Price.color = PkgSetting.MainText;
            }
        }

		if(m_Desc != null)
		{
			m_Desc.text = string.Empty;
		}
		if(m_BuyBtnLabel != null)
		{
            // The label switches between two static string keys according to
            // CStorePanel.m_IsIntegrationShop, which is read at fill time.
            m_BuyBtnLabel.text = (CStorePanel.m_IsIntegrationShop ? T3StringManager.StringManagerParser.instance().GetStaticStringVal("JiFenStoreExchange") : T3StringManager.StringManagerParser.instance().GetStaticStringVal("JiFenStoreBuy"));
		}
    }

    /// <summary>
    /// Selection has no visual effect on this row.
    /// </summary>
    public override void SetSelect(bool state)
    {
    }

	/// <summary>
	/// Chooses the confirmation path by currency. LingQi and both money kinds go through
	/// VItemManager.WantConsume with the matching buy-back function and the price. Every other
	/// currency shows affirm_panel with a message built from the price and its inline icon. In all
	/// paths, the purchase happens only when OnConfirmBuyBtn is called back.
	/// </summary>
	void OnClickBuyBtn()
	{
		if(mGoods == null)
		{
			return;
		}
		if( mGoods.price_id == (uint)Common.TConsumeType.LingQi)
		{
			Common.TConsumeFunction function = Common.TConsumeFunction.enLingQiBuyBack;
			FenteDex.Singleton<VItemManager>.GetInstance().WantConsume( function, (int)mGoods.price, OnConfirmBuyBtn );
		}
		else if( mGoods.price_id == (uint)Common.TConsumeType.UnBoundMoney || mGoods.price_id == (uint)Common.TConsumeType.BoundMoney)
		{
			Common.TConsumeFunction function = Common.TConsumeFunction.enTongQianBuyBack;
			FenteDex.Singleton<VItemManager>.GetInstance().WantConsume( function, (int)mGoods.price, OnConfirmBuyBtn );
		}
		else 
		{
			// Price and icon tag are concatenated. A price of 120 in a currency that has a tag
			// gives "120" followed by that rich-text tag; a currency without a tag leaves just
			// "120".
			string price = (int)mGoods.price + GetPriceIcon();
		    string lable = System.String.Format( T3StringManager.StringManagerParser.instance().GetStaticStringVal("OnConfirmStoreBuy"), price );
			// The warning text and the callback are set on AffrimManager before the window opens,
			// so they are in place when the panel shows.
			FenteDex.Singleton<AffrimManager>.GetInstance().WarningWords = lable;
			FenteDex.Singleton<AffrimManager>.GetInstance().OnAffirmed = OnConfirmBuyBtn;
			GameUIManager.instance.ShowWindow("affirm_panel");
		}
	}

	/// <summary>
	/// Callback for both confirmation paths. It sends the request with the goods' item_id and
	/// changes no local state here.
	/// </summary>
	void OnConfirmBuyBtn()
    {
		if(mGoods == null)
		{
			return ;
		}
		T3MsgHandle.MsgTrade.SendBuyBackInfoRequest(mGoods.item_id);
    }
	
	/// <summary>
	/// Builds the inline icon tag for the rich-text confirmation message. It covers enGX and
	/// enJiFen, which Fill's sprite switch does not, and returns an empty string for a null mGoods
	/// or any other currency.
	/// </summary>
	string GetPriceIcon()
	{
		string priceStr = string.Empty;
		if(mGoods == null)
		{
			return priceStr;
		}
        switch (mGoods.price_id)
        {
            case (uint)Common.TConsumeType.UnBoundYuanBao:
                priceStr = "[I=1,34,34]#ui_icon_1:xianyu[/I]";
                break;
            case (uint)Common.TConsumeType.BoundYuanBao:
                priceStr = "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]";                
                break;
            case (uint)Common.TConsumeType.PVPHonor:
                priceStr = "[I=1,34,34]#ui_icon_1:rongyu[/I]";
                break;
            case (uint)Common.TConsumeType.ZhenQi:
                priceStr = "[I=1,34,34]#ui_icon_1:zhenqi[/I]";
                break;
            case (uint)Common.TConsumeType.LingQi:
                priceStr = "[I=1,34,34]#ui_icon_1:lingqi[/I]";
                break;
            case (uint)Common.TConsumeType.UnBoundMoney:
            case (uint)Common.TConsumeType.BoundMoney:
                priceStr = "[I=1,34,34]#ui_icon_1:tongqian[/I]";
                break;
            case (uint)Common.TConsumeType.GuildContribution:
                priceStr = "[I=1,34,34]#ui_icon_1:banggong[/I]";
                break;
            case (uint)Common.TConsumeType.Renown:
                priceStr = "[I=1,34,34]#ui_icon_1:shengwang[/I]";
                break;
            case (uint)Common.TConsumeType.Exploit:
                priceStr = "[I=1,34,34]#ui_icon_1:gongxun[/I]";
                break;
            // enGX shares the gongxun icon with Exploit.
            case (uint)Common.TConsumeType.enGX:
                priceStr = "[I=1,34,34]#ui_icon_1:gongxun[/I]";
                break;
            case (uint)Common.TConsumeType.enJiFen:
                priceStr = "[I=1,34,34]#ui_icon_1:jifen1[/I]";
                break;
            default:
                break;
        }
        return priceStr;
	}
    /// <summary>
    /// The tooltip uses the full item data and passes no role or sex filter (NB_ROLES and NoSex).
    /// Rows without item data show nothing.
    /// </summary>
    void OnClickItem(UIGameItemEx2 currentSelect)
    {
		if(mGoods == null || mGoods.item == null)
		{
			return ;
		}

		FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip( mGoods.item, Common.ERole.NB_ROLES, Common.ESex.NoSex );
    }
}
