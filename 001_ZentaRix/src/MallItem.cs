/*
 * Shows one goods row of the mall list and handles its try-on, buy and currency-tip clicks.
 * OnInitItem takes the entry at mIndex from CMallPanel.m_SuperGoodList and passes it to FillNear
 * when CMallPanel.mShopNmae is "shopzhoubian", otherwise to Fill. Both cache the goods and its
 * item sheet in mGoods and mItemSheet, which the click handlers read later. mFittingFlag records
 * whether this row's item is being tried on: it is set from the list selection on init, flipped by
 * the try button, and it picks the try label text. For the "shopzhoubian" shop, buying opens a URL
 * from the item sheet; otherwise it checks conditions, the time window and stock before opening
 * the buy window.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Common;
using T3Sheets;
using FenteDex;

public class MallItem : UIListItem
{
    private UILabel m_TryLabel;
    private UIButton m_TryFitBtn;
    private UIButton m_BuyBtn;
    private UIButton m_BuyMBtn;
    private UILabel m_BuyMBtnLabel;
    private GameObject m_GoodItem;
    private UIGameItemEx2 m_GoodUIItem;
    private UILabel m_Price;
    private ExUIRichLabel m_Desc;
    private UISprite m_Type;
    private UISprite m_Icon;
    private UIButton m_TipBtn;

    private UILabel m_OldPrice;

    private ItemSheet mItemSheet;
    private CSuperGoods mGoods;

    /// <summary>
    /// True while this row's item is being tried on; it selects the "TakeOffThe" or the "Fitting"
    /// label text.
    /// </summary>
    private bool mFittingFlag = false;
    /// <summary>
    /// Reused for condition texts, and cleared by setting Length to 0 before each use.
    /// </summary>
    private System.Text.StringBuilder mStrBuilder = new System.Text.StringBuilder(32);

    /// <summary>
    /// Body part passed to the try-on call. It is set only for the hair and body item types, so
    /// other types reuse the previous value, which starts empty.
    /// </summary>
    private string partName = string.Empty;
    private string modelName = string.Empty;
    /// <summary>
    /// One-element array reused to pass the sheet's colour to ChangeEquipmentInfo.
    /// </summary>
    private string[] colorName = new string[1];

    private void Awake()
    {
        m_TryFitBtn = ObjectCommon.GetChildUIButton(gameObject, "b_try");
        if (m_TryFitBtn != null)
        {
            m_TryLabel = ObjectCommon.GetChildUILabel(m_TryFitBtn.gameObject, "l1");
            EventDelegate.Set(m_TryFitBtn.onClick, OnClickTryFitBtn);
        }
        m_BuyBtn = ObjectCommon.GetChildUIButton(gameObject, "b_buy");
        if (m_BuyBtn != null)
        {
            EventDelegate.Set(m_BuyBtn.onClick, OnClickBuyBtn);
        }
        m_BuyMBtn = ObjectCommon.GetChildUIButton(gameObject, "b_buy_M");
        if (m_BuyMBtn != null)
        {
            m_BuyMBtnLabel = ObjectCommon.GetChildUILabel(m_BuyMBtn.gameObject, "l1");
            // The second buy button starts hidden. Both Fill methods show it, and it shares
            // OnClickBuyBtn with the first buy button.
            m_BuyMBtn.gameObject.SetActive(false);
            EventDelegate.Set(m_BuyMBtn.onClick, OnClickBuyBtn);
        }

        // UIGameItemEx2 is added if the "it" child has none, so the slot can be filled whenever
        // the child exists.
        m_GoodItem = ObjectCommon.GetChild(gameObject, "it");
        if (m_GoodItem != null)
        {
            m_GoodUIItem = m_GoodItem.GetComponent<UIGameItemEx2>();
            if (m_GoodUIItem == null)
            {
                m_GoodUIItem = m_GoodItem.AddComponent<UIGameItemEx2>();
            }
        }

        m_Price = ObjectCommon.GetChildUILabel(gameObject, "p1/price");
        m_Desc = ObjectCommon.GetChildExUIRichLabel(gameObject, "rl1");
        m_Type = ObjectCommon.GetChildUISprite(gameObject, "bq");
        m_Icon = ObjectCommon.GetChildUISprite(gameObject, "p1/icon");
        m_TipBtn = ObjectCommon.GetChildUIButton(gameObject, "p1");
        m_OldPrice = ObjectCommon.GetChildUILabel(gameObject, "price_old");

        // The old price starts blank, so a row without a discount shows no strikethrough text.
        if (m_OldPrice != null)
        {
            m_OldPrice.text = string.Empty;
        }
    }

    private void OnDestroy()
    {
        m_TryLabel = null;
        m_TryFitBtn = null;
        m_BuyBtn = null;
        m_BuyMBtn = null;
        m_GoodItem = null;
        // The slot is cleared before its reference is dropped.
        if (m_GoodUIItem != null) {
            m_GoodUIItem.Clear();
        }
        m_GoodUIItem = null;
        m_Price = null;
        m_Desc = null;
        m_Type = null;
        m_Icon = null;
        m_TipBtn = null;
        mItemSheet = null;
        mGoods = null;
        mStrBuilder = null;
        m_OldPrice = null;
    }

    public override void OnInitItem()
    {
        List<CSuperGoods> goodsInfo = CMallPanel.m_SuperGoodList;
        if (goodsInfo == null)
        {
            return;
        }
        // Out-of-range indexes, including -1, leave the row unchanged.
        if (mIndex > -1 && mIndex < goodsInfo.Count)
        {
            CSuperGoods item = goodsInfo[mIndex];
            if (item == null)
            {
                return;
            }
            // The shop name is compared to a fixed string to choose the layout: FillNear for that
            // shop, and Fill for every other shop.
            if (CMallPanel.mShopNmae == "shopzhoubian")
                FillNear(item);
            else
                Fill(item);
            // The selected row is marked as fitting. If SuperTradeManager's mIsFirstOpen is set,
            // it is cleared before the buy runs, so the automatic buy happens once and only for
            // the selected row.
            if (mSelectIndex == mIndex)
            {
                mFittingFlag = true;
                if (FenteDex.Singleton<SuperTradeManager>.GetInstance().mIsFirstOpen)
                {
                    FenteDex.Singleton<SuperTradeManager>.GetInstance().mIsFirstOpen = false;
                    OnClickBuyBtn();
                }
            }
            else
                mFittingFlag = false;
            // Refreshes the try label from the flag just set.
            SetSelect(mFittingFlag);
        }
    }
    /// <summary>
    /// Fills a row for the "shopzhoubian" shop with only the item, its sale tag and a button
    /// labelled "b_buy_Go"; the price, currency icon, description and old price are blanked.
    /// </summary>
    private void FillNear(CSuperGoods goods)
    {
        // The button label is set before the null checks, so it changes even when the goods or the
        // sheet is missing.
        if (m_BuyMBtnLabel != null)
        {
            m_BuyMBtnLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("b_buy_Go");
        }
        if (goods == null)
        {
            return;
        }
        ItemSheet item = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(goods._GoodsSheet);
        if (item == null)
        {
            return;
        }
        // mGoods and mItemSheet are replaced only after the sheet is found; on failure they keep
        // the previous row's values.
        mGoods = goods;
        mItemSheet = item;
        if (m_TryFitBtn != null)
        {
            m_TryFitBtn.gameObject.SetActive(false);
        }
        if (m_BuyBtn != null)
        {
            m_BuyBtn.gameObject.SetActive(false);
        }
        if (m_BuyMBtn != null)
        {
            m_BuyMBtn.gameObject.SetActive(true);
        }

        if (m_GoodUIItem != null)
        {
            m_GoodUIItem.SetSheet(item, false);
        }

        if (m_Type != null)
        {
            m_Type.gameObject.SetActive(true);
            // Any tag other than the four handled values hides the tag sprite.
            switch (goods._SaleTag)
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

        if (m_Icon != null)
        {
            m_Icon.gameObject.SetActive(false);
        }

        if (m_Price != null)
        {
            m_Price.text = string.Empty;
        }
        if (m_Desc != null)
        {
            m_Desc.text = string.Empty;
        }
        if (m_OldPrice != null)
        {
            m_OldPrice.text = string.Empty;
        }
    }
    /// <summary>
    /// Fills a priced row: the item with stock counts, the sale tag, the currency icon and tip, the
    /// price coloured by balance, a struck-through old price and a description for a time limit or
    /// a buy condition.
    /// </summary>
    private void Fill(CSuperGoods goods)
    {
        if (m_BuyMBtnLabel != null)
        {
            m_BuyMBtnLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("b_buy_M");
        }
        if (goods == null)
        {
            return;
        }
        ItemSheet item = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(goods._GoodsSheet);
        if (item == null)
        {
            return;
        }
        mGoods = goods;
        mItemSheet = item;
        if (m_TryFitBtn != null)
        {
            m_TryFitBtn.gameObject.SetActive(false);
        }
        if (m_BuyBtn != null)
        {
            m_BuyBtn.gameObject.SetActive(false);
        }
        if (m_BuyMBtn != null)
        {
            m_BuyMBtn.gameObject.SetActive(true);
        }



        // _MaxQuantity takes precedence over _PerQuantity as the shown limit, and the last
        // argument is true once _LeftQuantity is 0 or below. For example, 0 left of max 5 gives
        // SetSheet(item, 0, 5, true), and 3 left of max 5 passes false. With both limits at 0 the
        // slot shows the item without counts.
        if (goods._MaxQuantity > 0)
        {
            if (m_GoodUIItem != null)
            {
                if (goods._LeftQuantity <= 0)
                {
                    m_GoodUIItem.SetSheet(item, goods._LeftQuantity, goods._MaxQuantity, true);
                }
                else
                {
                    m_GoodUIItem.SetSheet(item, goods._LeftQuantity, goods._MaxQuantity, false);
                }
            }
        }
        else if (goods._PerQuantity > 0)
        {
            if (m_GoodUIItem != null)
            {
                if (goods._LeftQuantity <= 0)
                {
                    m_GoodUIItem.SetSheet(item, goods._LeftQuantity, goods._PerQuantity, true);
                }
                else
                {
                    m_GoodUIItem.SetSheet(item, goods._LeftQuantity, goods._PerQuantity, false);
                }
            }
        }
        else
        {
            if (m_GoodUIItem != null)
            {
                m_GoodUIItem.SetSheet(item, false);
            }
        }

        if (m_Type != null)
        {
            m_Type.gameObject.SetActive(true);
            switch (goods._SaleTag)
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

        if (m_Icon != null)
        {
            m_Icon.gameObject.SetActive(true);

            // Only the listed price types change the sprite; any other type keeps the previous
            // sprite name while the icon stays visible.
            switch (goods._Price_type)
            {
                case 5:
                    m_Icon.spriteName = "xianyu";
                    break;
                case 6:
                    m_Icon.spriteName = "jinyuanbao";
                    break;
                case 7:
                    m_Icon.spriteName = "rongyu";
                    break;
                case 10:
                    m_Icon.spriteName = "xiuwei";
                    break;
                case 14:
                    m_Icon.spriteName = "tongqian";
                    break;
                case 17:
                    m_Icon.spriteName = "banggong";
                    break;
                default:
                    break;
            }
        }

        if (m_TipBtn != null)
        {
            // The tip button passes the price type as an int, which OnClickMoneyTipBtn casts back
            // to TConsumeType.
            EventDelegate.Set(m_TipBtn.onClick, OnClickMoneyTipBtn, (int)goods._Price_type);
        }
        // The price type is cast directly to TConsumeType to read the balance used for the colour
        // check below.
        int MoneyValue = FenteDex.Singleton<MoneyManger>.GetInstance().GetMoneyValue((TConsumeType)goods._Price_type);
        // An old price of 0 means no discount text. Any other value is shown inside [s] tags after
        // the "OldPrice" string, so 120 yields the label text followed by 120, struck through.
        if (goods._OldPrice == 0)
        {
            if (m_Price != null)
            {
                m_Price.text = goods._Price.ToString();
            }
            if (m_OldPrice != null)
            {
                m_OldPrice.text = string.Empty;
            }
        }
        else
        {
            if (m_Price != null)
            {
                m_Price.text = goods._Price.ToString();
            }
            if (m_OldPrice != null)
            {
                m_OldPrice.text = string.Format("[s]{0} {1}[/s]",
                    T3StringManager.StringManagerParser.instance().GetStaticStringVal("OldPrice"),
                    goods._OldPrice);
            }
        }
        // Any balance below the price, such as 40 against 100, turns the price red; an equal or
        // higher balance keeps the main colour.
        if (MoneyValue < goods._Price)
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

        // Without a description label the method stops here, after the price is done.
        if (m_Desc == null)
        {
            return;
        }
        // Time-limited goods show the remaining time instead of any buy condition, and the text
        // turns red while the server time is still before _BeginTime.
        if (goods._TimeLimited)
        {
            System.DateTime cur = Common.ClientTime.GetDataTime(FenteDex.Singleton<CountDownManager>.GetInstance().GetTimeNow());
            System.DateTime end = Common.ClientTime.GetDataTime(goods._EndTime);

            if (ClientCommon.GetServerCurTime() < goods._BeginTime)
            {
                m_Desc.color = PkgSetting.LackRed;
            }
            else
            {
                m_Desc.color = PkgSetting.MainText;
            }

            // Remaining time is split from total hours. With 50.5 hours, days is 2 and hours is 2,
            // shown as days and hours; with 5.5 hours, days is 0, hours is 5 and minutes is 30,
            // shown as hours and minutes.
            double totalHours = (end - cur).TotalHours;
            int days = (int)(totalHours / 24);
            int hours = (int)(totalHours - days * 24);
            int minutes = (int)((totalHours - hours) * 60);
            if (days >= 1)
            {
                m_Desc.text = String.Format("{0}{1}{2}{3}", days,
                    T3StringManager.StringManagerParser.instance().GetStaticStringVal("day"),
                    hours,
                    T3StringManager.StringManagerParser.instance().GetStaticStringVal("time_hour"));
            }
            else
            {
                m_Desc.text = String.Format("{0}{1}{2}{3}", hours,
                    T3StringManager.StringManagerParser.instance().GetStaticStringVal("hour"),
                    minutes,
                    T3StringManager.StringManagerParser.instance().GetStaticStringVal("minutes"));
            }
        }
        else if (goods.isBuyable())
        {
            // Buyable goods without a time limit get no description; the following branches show
            // the unmet condition with its limit from getGoodsLimit.
            m_Desc.text = String.Empty;
        }
        else if (goods.getGoodsCondition() == EGoodsConditon.VipLevel)
        {
            mStrBuilder.Length = 0;
            mStrBuilder.Append(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Buy_Condition"));
            // The VIP condition is shown as an inline image tag built from the limit, so a limit
            // of 3 produces "#vip:vip3" inside the [I=...] tag.
            mStrBuilder.AppendFormat("[I=1,80,32]#vip:vip{0}[/I]",goods.getGoodsLimit());
            m_Desc.text = mStrBuilder.ToString();
        }
        else if (goods.getGoodsCondition() == EGoodsConditon.CharLevel)
        {
            m_Desc.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Buy_Condition") + goods.getGoodsLimit().ToString() + T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl");
        }
        else if (goods.getGoodsCondition() == EGoodsConditon.ImmortalLevel)
        {
            m_Desc.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Buy_Condition")
                + T3StringManager.StringManagerParser.instance().GetStaticStringVal("ImmortalLevel")
                + goods.getGoodsLimit().ToString()
                + T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl");
        }
        else if (goods.getGoodsCondition() == EGoodsConditon.ImmortalShopLevel)
        {
            m_Desc.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Buy_Condition")
                            + T3StringManager.StringManagerParser.instance().GetStaticStringVal("ImmortalShopLevel")
                + goods.getGoodsLimit().ToString()
                + T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl");
        }
    }

    public override void SetSelect(bool state)
    {
        // Rows without a try label skip the update.
        if (m_TryLabel == null)
        {
            return;
        }
        // The text is picked from mFittingFlag, which OnInitItem sets just before calling this
        // method.
        if (mFittingFlag)
        {
            m_TryLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("TakeOffThe");
        }
        else
        {
            m_TryLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Fitting");
        }
    }

    private void OnClickTryFitBtn()
    {
        if (mItemSheet == null)
        {
            return;
        }
        // Each click toggles try-on for this row's item, and the label is updated right away.
        mFittingFlag = !mFittingFlag;
        if (mFittingFlag)
        {
            m_TryLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("TakeOffThe");
        }
        else
        {
            m_TryLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Fitting");
        }
        // partName is chosen from the item type; wing items use ChangeWingInfo instead and need no
        // part name.
        if (mItemSheet.m_ItemType == TItemType.BeginFashion)
        {
            partName = "hair";
        }
        else if (mItemSheet.m_ItemType == TItemType.Fashion_Raiment)
        {
            partName = "body";
        }
        // Taking off calls the matching Refresh method on SuperTradeManager for body, hair or wing
        // items; other item types trigger no call.
        if (!mFittingFlag)
        {
            if (mItemSheet.m_ItemType == TItemType.Fashion_Raiment)
            {
                FenteDex.Singleton<SuperTradeManager>.GetInstance().RefreshBodyInfo();
            }
            else if (mItemSheet.m_ItemType == TItemType.BeginFashion)
            {
                FenteDex.Singleton<SuperTradeManager>.GetInstance().RefreshHairInfo();
            }
            else if (mItemSheet.m_ItemType == TItemType.Fashion_Wing)
            {
                FenteDex.Singleton<SuperTradeManager>.GetInstance().RefreshWingInfo();
            }
        }
        else
        {
            // Trying on passes the sheet's mesh and colour, while wings go through ChangeWingInfo
            // with the whole sheet.
            modelName = mItemSheet.mItemMesh;
            colorName[0] = mItemSheet.mItemColor;
            if (mItemSheet.m_ItemType == TItemType.Fashion_Wing)
            {
                FenteDex.Singleton<SuperTradeManager>.GetInstance().ChangeWingInfo(mItemSheet);
            }
            else
            {
                FenteDex.Singleton<SuperTradeManager>.GetInstance().ChangeEquipmentInfo(partName, modelName, colorName);
            }
        }
        // On try-on, the list selection moves to this row and GEMallTryChanged carries mGoods; on
        // take-off, the same event carries null.
        if (mFittingFlag)
        {
            if (listView != null)
                listView.SetSelectByIndex(mIndex);

            ClientEvent mallTry = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMallTryChanged);
            if (mallTry != null)
            {
                mallTry.AddParameter(mGoods);
            }
        }
        else
        {
            ClientEvent mallTry = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMallTryChanged);
            if (mallTry != null)
            {
                mallTry.AddParameter(null);
            }
        }
    }

    private void OnClickBuyBtn()
    {
        /////周边商城
        if(CMallPanel.mShopNmae == "shopzhoubian")
        {
            // For this shop the buy button opens the URL given by the item's background
            // description instead of starting a purchase.
            if (mItemSheet == null)
            {
                return;
            }
            string ItemBackGroundDesc =  mItemSheet.GetItemBackGroundDescription();
            Application.OpenURL(ItemBackGroundDesc);
            return;
        }
        if (mGoods == null)
        {
            return;
        }
        // Server time is read once for the time-window check below.
        uint curTime = ClientCommon.GetServerCurTime();
        if (!mGoods.isBuyable())
        {
            // Unbuyable goods show a notice naming the unmet condition and its limit; any other
            // condition shows nothing.
            switch (mGoods.getGoodsCondition())
            {
                case EGoodsConditon.CharLevel:
                    showBuyConditionNotice(T3StringManager.StringManagerParser.instance().GetStaticStringVal("CharLevel"), mGoods.getGoodsLimit());
                    break;
                case EGoodsConditon.VipLevel:
                    showBuyConditionNotice(T3StringManager.StringManagerParser.instance().GetStaticStringVal("VipLevel"), mGoods.getGoodsLimit());
                    break;
                case EGoodsConditon.ImmortalLevel:
                    showBuyConditionNotice(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ImmortalLevel"), mGoods.getGoodsLimit());
                    break;
                case EGoodsConditon.ImmortalShopLevel:
                    showBuyConditionNotice(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ImmortalShopLevel"), mGoods.getGoodsLimit());
                    break;
                default:
                    break;
            }
        }
        else
        {
            // The checks run in order: first the time window, then quantity-limited goods with
            // _MaxQuantity 0. Only when both pass does the buy window open.
            if ((mGoods._TimeLimited && (curTime > mGoods._EndTime || curTime < mGoods._BeginTime)))
            {
                FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(T3StringManager.StringManagerParser.instance().GetStaticStringVal("shop_time_error"));
            }
            else if (mGoods._QuantityLimited && mGoods._MaxQuantity == 0)
            {
                FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(T3StringManager.StringManagerParser.instance().GetStaticStringVal("shop_quantity_zero"));
            }
            else
            {
                // The shop type and goods id are stored in SuperBuyPanel's static fields before
                // the window is shown, so they hold this goods when it opens.
                SuperBuyPanel.mShopType = FenteDex.Singleton<SuperTradeManager>.GetInstance().GetShopType();
                SuperBuyPanel.mGoodsId = mGoods._ID;
                GameUIManager.instance.ShowWindow("mallbuy_panel");
            }
        }
    }

    private void OnClickMoneyTipBtn(int index)
    {
        FenteDex.Singleton<MoneyManger>.GetInstance().ShowMoneyTip((TConsumeType)index);
    }

    /// <summary>
    /// Fills the BuyConditionNotice format string with the condition name as {0} and the limit as
    /// {1}, then shows it as clause text.
    /// </summary>
    private void showBuyConditionNotice(string typeString, int value)
    {
        mStrBuilder.Length = 0;
        mStrBuilder.AppendFormat(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuyConditionNotice"), typeString, value);
        FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(mStrBuilder.ToString());
    }
}
