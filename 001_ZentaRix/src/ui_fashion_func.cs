using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using UnityEngine;
using Common;
using T3Sheets;
using T3StringManager;

/// <summary>
/// A cell for a costume shown in one of two modes: a shop offer (price, currency icon, VIP widgets,
/// buy button) or an owned inventory item (equip button only). Init must run before either SetInfo
/// overload, since both read the widgets it looks up.
/// </summary>
public class FashionItem
{
	/// <summary>
	/// Decides which source OnClickIconBtn uses for the tooltip; None until a SetInfo call gets a
	/// non-null argument.
	/// </summary>
	private enum FashionType
	{
		None,
		FT_Shop,
		FT_InvLoc
	}

	public GameObject m_Obj;
	private UIButton m_BuyBtn;
	private UIButton m_EquipBtn;
	private UISlicedSprite m_Icon;
    private UIButton m_IconBtn;
	private UISlicedSprite m_Class;
	private UILabel m_Name;
	private UILabel m_Price;
	private UISlicedSprite m_PriceIcon;
    private UISlicedSprite m_PriceBg;
    private UISlicedSprite m_VipBg;
    private UILabel m_Vip;
	/// <summary>
	/// Created at construction and set to null by Clear, so after Clear this cell can't show an
	/// icon again even if Init is called once more.
	/// </summary>
	private UIIconBaseEx m_IconBase = new UIIconBaseEx ();

	private INVENTORY.TInvLocation m_InvLoc;
	private CSuperGoods m_Goods;
	private FashionType m_FashionType;

	public void Init(GameObject obj)
	{
		if (obj == null) 
		{
			return;
		}

		m_Obj = obj;
		
		m_BuyBtn = ObjectCommon.GetChildUIButton(obj, "b_buy");
		if (m_BuyBtn != null)
		{
			EventDelegate.Set(m_BuyBtn.onClick, new EventDelegate.Callback(OnClickBuyBtn));	
		}

		m_EquipBtn = ObjectCommon.GetChildUIButton(obj, "b_equip");
		if (m_EquipBtn != null) 
		{
			// Starts hidden so a cell that never gets SetInfo shows no equip action; the SetInfo
			// overloads toggle it afterwards.
			m_EquipBtn.gameObject.SetActive(false);
			EventDelegate.Set(m_EquipBtn.onClick, new EventDelegate.Callback(OnClickEquipBtn));
		}

		m_Icon = ObjectCommon.GetChildUISlicedSprite(obj, "ss2");
		if (m_Icon != null && m_IconBase != null)
		{
			m_IconBase.Clear();
			m_IconBase.SetSprite(m_Icon);
		}

        m_IconBtn = ObjectCommon.GetChildUIButton(obj, "ss1");
        if (m_IconBtn != null)
        {
            EventDelegate.Set(m_IconBtn.onClick, new EventDelegate.Callback(OnClickIconBtn));
        }

		m_Class = ObjectCommon.GetChildUISlicedSprite(obj, "ss3");
		m_PriceIcon = ObjectCommon.GetChildUISlicedSprite(obj, "img");
        m_PriceBg = ObjectCommon.GetChildUISlicedSprite(obj, "bg1");
        m_VipBg = ObjectCommon.GetChildUISlicedSprite(obj, "bg2");

		m_Name = ObjectCommon.GetChildUILabel(obj, "name");
		m_Price = ObjectCommon.GetChildUILabel(obj, "price1");
        m_Vip = ObjectCommon.GetChildUILabel(obj, "vip");
	}

	public void SetInfo(INVENTORY.TInvLocation loc)
	{
		if (loc == null)
		{
			return;
		}

		// The mode and location are stored before the slot lookup, so even when the slot or sheet
		// is missing below, the equip and icon buttons still act on this location.
		m_InvLoc = loc;
		m_FashionType = FashionType.FT_InvLoc;

		// Owned items hide every price and VIP widget; the shop overload turns the same set back
		// on, so a reused cell must not keep widgets from its earlier mode.
		if (m_BuyBtn != null) 
		{
			m_BuyBtn.gameObject.SetActive(false);	
		}

        if (m_PriceIcon != null)
        {
            m_PriceIcon.gameObject.SetActive(false);
        }
        
        if (m_PriceBg != null)
        {
            m_PriceBg.gameObject.SetActive(false);
        }
        
        if (m_Price != null)
        {
            m_Price.gameObject.SetActive(false);
        }

        if (m_Vip != null)
        {
            m_Vip.gameObject.SetActive(false);
        }

        if (m_VipBg != null) 
        {
            m_VipBg.gameObject.SetActive(false);
        }

		if (m_EquipBtn != null) 
		{
			m_EquipBtn.gameObject.SetActive(true);
		}

		GameItemSlot itemSlot = PlayerInvManager.GetInstance().GetItem(m_InvLoc);
		if (itemSlot == null)
		{
			return;
		}

		ItemSheet sheet = itemSlot.GetSheet();
		if (sheet == null)
		{
			return;
		}

		if (m_Name != null)
		{
			m_Name.text = sheet.m_Name;
		}

		if (m_Class != null)
		{
			m_Class.spriteName = ClientCommon.GetItemClassSpriteName(sheet.ItemClass, false);
		}

		if (m_IconBase != null) 
		{
			m_IconBase.SetIcon(sheet.m_Atlas, sheet.m_Icon, DefaultIconType.DIT_Item);
		}
	}

	public void SetInfo(CSuperGoods goods, int shop_id, uint goods_index)
	{
		if (goods == null)
		{
			return;
		}

		// Only m_Goods is replaced here; m_InvLoc from an earlier inventory use stays set, but the
		// equip button that reads it is hidden.
		m_Goods = goods;
		m_FashionType = FashionType.FT_Shop;

		if (m_BuyBtn != null) 
		{
			m_BuyBtn.gameObject.SetActive(true);	
		}

        if (m_PriceIcon != null)
        {
            m_PriceIcon.gameObject.SetActive(true);
        }
        
        if (m_PriceBg != null)
        {
            m_PriceBg.gameObject.SetActive(true);
        }
        
        if (m_Price != null)
        {
            m_Price.gameObject.SetActive(true);
        }
        
        if (m_Vip != null)
        {
            m_Vip.gameObject.SetActive(true);
        }

        if (m_VipBg != null) 
        {
            m_VipBg.gameObject.SetActive(true);
        }
        
		if (m_EquipBtn != null) 
		{
			m_EquipBtn.gameObject.SetActive(false);
		}

		ItemSheet sheet = SheetManager.GetInstance().GetItemSheet(goods._GoodsSheet);
		if (sheet == null)
		{
			return;
		}
		
		if (m_Name != null)
		{
			m_Name.text = sheet.m_Name;
		}
		
		if (m_IconBase != null) 
		{
			m_IconBase.SetIcon(sheet.m_Atlas, sheet.m_Icon, DefaultIconType.DIT_Item);
		}

		if (m_Class != null)
		{
			m_Class.spriteName = ClientCommon.GetItemClassSpriteName(sheet.ItemClass, false);
		}

		if (m_PriceIcon != null && m_Price != null)
		{
			//显示购买的价格
			switch (goods._Price_type)
			{
                case (int)TConsumeType.UnBoundYuanBao:
                    m_PriceIcon.spriteName = "xianyu";
                    ClientRTextSupport.SetPriceLabelText(TConsumeType.UnBoundYuanBao, goods._Price, m_Price);
					break;

                case (int)TConsumeType.BoundYuanBao:
                    m_PriceIcon.spriteName = "jinyuanbao";
                    ClientRTextSupport.SetPriceLabelText(TConsumeType.BoundYuanBao, goods._Price, m_Price);
					break;

                case (int)TConsumeType.Horn:
					m_PriceIcon.spriteName = "rongyu";
                    ClientRTextSupport.SetPriceLabelText(TConsumeType.Horn, goods._Price, m_Price);
					break;

                case (int)TConsumeType.LingQi:
					m_PriceIcon.spriteName = "lingqi";
                    ClientRTextSupport.SetPriceLabelText(TConsumeType.LingQi, goods._Price, m_Price);
					break;

                case (int)TConsumeType.ZhenQi:
					m_PriceIcon.spriteName = "xiuwei";
                    ClientRTextSupport.SetPriceLabelText(TConsumeType.ZhenQi, goods._Price, m_Price);
					break;

                case (int)TConsumeType.BoundMoney:
					m_PriceIcon.spriteName = "tongqian";
                    ClientRTextSupport.SetPriceLabelText(TConsumeType.BoundMoney, goods._Price, m_Price);
					break;

				case (int)TConsumeType.GuildSalary:
					m_PriceIcon.spriteName = "gongzi";
					ClientRTextSupport.SetPriceLabelText(TConsumeType.GuildSalary, goods._Price, m_Price);
					break;

				case (int)TConsumeType.GuildContribution:
					m_PriceIcon.spriteName = "banggong";
					ClientRTextSupport.SetPriceLabelText(TConsumeType.GuildContribution, goods._Price, m_Price);
					break;
			}
		}
	}

	public void Clear()
	{
		m_Obj = null;
		m_BuyBtn = null;
		m_EquipBtn = null;
		m_Icon = null;
        m_IconBtn = null;
		m_Class = null;
		m_Name = null;
		m_Price = null;
		m_PriceIcon = null;
        m_PriceBg = null;
        m_VipBg = null;
		m_Vip = null;

		if (m_IconBase != null) 
		{
			m_IconBase.Clear();	
		}
		
		m_IconBase = null;
	}

	void OnClickBuyBtn()
	{
		if (m_Goods == null)
		{
			return;
		}

		uint now = ClientCommon.GetServerCurTime ();
		// A non-buyable offer stops the purchase even when its condition has no case below; then
		// nothing is shown to the player.
		if (!m_Goods.isBuyable())
		{
			switch(m_Goods.getGoodsCondition())//EGoodsConditon
			{
				case EGoodsConditon.CharLevel:
					showBuyConditionNotice(StringManagerParser.instance().GetStaticStringVal("CharLevel"), m_Goods.getGoodsLimit());
					break;

				case EGoodsConditon.VipLevel:
					showBuyConditionNotice(StringManagerParser.instance().GetStaticStringVal("VipLevel"), m_Goods.getGoodsLimit());
					break;

				case EGoodsConditon.ImmortalLevel:
					showBuyConditionNotice(StringManagerParser.instance().GetStaticStringVal("ImmortalLevel"), m_Goods.getGoodsLimit());
					break;

				case EGoodsConditon.ImmortalShopLevel:
					showBuyConditionNotice(StringManagerParser.instance().GetStaticStringVal("ImmortalShopLevel"), m_Goods.getGoodsLimit());
					break;
			}

			return;
		}
		
		// The window is inclusive: a purchase exactly at _BeginTime or _EndTime passes.
		if (m_Goods._TimeLimited) 
		{
			if (now > m_Goods._EndTime || now < m_Goods._BeginTime) 
			{
				MessageCodeMgr.GetInstance().ShowClauseText (StringManagerParser.instance ().GetStaticStringVal ("shop_time_error"), string.Empty);
				return;
			}
		}
		
		// Only a quantity-limited offer with a limit of zero is refused here; for offers without a
		// quantity limit, _MaxQuantity is ignored.
		if (m_Goods._QuantityLimited && m_Goods._MaxQuantity == 0) 
		{
			MessageCodeMgr.GetInstance().ShowClauseText (StringManagerParser.instance ().GetStaticStringVal ("shop_quantity_zero"), string.Empty);
			return;
		}

        // In the VIP shop the buy panel takes the mall panel's shop type instead of the trade
        // manager's.
        if (SuperTradeManager.GetInstance().GetShopType() == TSHOPTYPE.Vip)
        {
            SuperBuyPanel.mShopType = CMallPanel.mShopType;
        }
        else
        {
            SuperBuyPanel.mShopType = SuperTradeManager.GetInstance().GetShopType();
        }

		// The buy panel reads these static fields, so they must be set before the window is shown.
		SuperBuyPanel.mGoodsId = m_Goods._ID;
		GameUIManager.instance.ShowWindow("mallbuy_panel");
	}

	/// <summary>
	/// The notice format gets the condition name as argument 0 and the required value as argument
	/// 1.
	/// </summary>
	void showBuyConditionNotice(string typeString ,int  value)
	{
		StringBuilder sb = new StringBuilder(32);
		sb.Length = 0;
		sb.AppendFormat(StringManagerParser.instance().GetStaticStringVal("BuyConditionNotice"), typeString, value);
		MessageCodeMgr.GetInstance().ShowClauseText(sb.ToString(), string.Empty);
	}

	void OnClickEquipBtn()
	{
		if (m_InvLoc == null) 
		{
			return;
		}

		// Equipping is requested by slot only; the rest of the location is not passed on.
		PlayerInvManager.GetInstance().RequireEquipItem(m_InvLoc.Slot);
	}

	void OnClickIconBtn()
	{
		// Until a SetInfo call has succeeded there is nothing to describe, so the click is
		// ignored.
		if (m_FashionType == FashionType.None)
        {
			return;
		}

		if(m_FashionType == FashionType.FT_InvLoc)
		{
			if (m_InvLoc == null)
			{
				return;
			}

            //显示这个物品的TIP
            CommonTipsManager.GetInstance().ShowItemToolTip(m_InvLoc, ShowTipsType.STT_TInvLocation);
		}
		else if (m_FashionType == FashionType.FT_Shop)
        {
			if (m_Goods == null)
			{
				return;
			}

			ItemSheet sheet = SheetManager.GetInstance().GetItemSheet(m_Goods._GoodsSheet);
			if (sheet == null)
			{
				return;
			}
			
			//显示这个物品的TIP
			CommonTipsManager.GetInstance().ShowItemToolTip(sheet, ShowTipsType.STT_ItemSheet);
		}
	}
}




/// <summary>
/// A plain named range from m_Start to m_End; nothing here reads it.
/// </summary>
#if false // a second copy of EquipAtlasSiftItem; the one built is in EquipAtlasManager.cs
public class EquipAtlasSiftItem
{
	public int m_ID;
	public int m_Start;
	public int m_End;
	public string m_Name;
}
#endif

/// <summary>
/// Root of the equipment-production filter XML: one suit element per entry, and each suit holds
/// site elements, which hold level elements, which hold item elements.
/// </summary>
[XmlRoot("equip_produce_sift")]
public class EquipProduceSift
{
    [XmlElement(ElementName = "suit")]
    public List<EquipProduceSiftItem> m_EquipProduceSiftItemList;
}

public class EquipProduceSiftItem
{
    [XmlAttribute("id")]
    public int m_Suit;

    [XmlElement(ElementName = "site")]
    public List<EquipSite> m_EquipSiteList;
}

public class EquipSite
{
    [XmlAttribute("name")]
    public string m_Name = string.Empty;

    [XmlAttribute("type")]
    public int m_Site;

    [XmlElement(ElementName = "level")]
    public List<EquipLevel> m_EquipLevelList;
}

public class EquipLevel
{
    [XmlAttribute("start")]
    public int m_Start;

    [XmlAttribute("end")]
    public int m_End;

    /// <summary>
    /// Ordinary items and recommended items are read into separate lists; the XML element name for
    /// the recommended ones must be spelled item_recommond exactly as written here.
    /// </summary>
    [XmlElement(ElementName = "item")]
    public List<EquipItem> m_EquipItemList;

    [XmlElement(ElementName = "item_recommond")]
    public List<EquipItem> m_RecommondEquipItemList;
}


public class EquipItem
{
    [XmlAttribute("type")]
    public int m_Type;

    /// <summary>
    /// Starts as an empty string, so the value is never null when the sheet attribute is missing.
    /// </summary>
    [XmlAttribute("sheet")]
    public string m_SheetName = string.Empty;
}
