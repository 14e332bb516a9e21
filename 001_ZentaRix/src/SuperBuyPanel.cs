/*
 * A buy window for one shop item. OnShow picks the goods, either the one-shot
 * SuperTradeManager.mTempSuperGoods or a lookup by the static mShopType, mGoodsSubType and
 * mGoodsId that callers set beforehand. It then sets the unit price label and computes
 * mMaxQuantity from the balance and remaining stock. The plus, minus and max buttons and the text
 * input all end in trySetCommonValue, which holds the quantity in range and redraws the total. Buy
 * and Send both run CheckOk against the balance first. Awake must run before OnShow does anything,
 * and after OnRemove, OnShow returns early.
 */
using UnityEngine;

public class SuperBuyPanel : GameUIPanelBase {
    private const int mMinQuantity = 0;
    private const int mMinBuyQuantity = 1;
    private const int mMaxBuyQuantity = 9999;
    public static Common.VoidDelegate OnVipAffirmed;
    /// <summary>
    /// Called at most once, by OnButtonQuitClicked, and then cleared.
    /// </summary>
    public static Common.VoidDelegate OnVipCanceled;

    /// <summary>
    /// Static so callers can choose the goods before the window opens. OnShow overwrites mGoodsId
    /// with the resolved goods' _ID, and buying sets mShopType to NewShop, which stays for the next
    /// open.
    /// </summary>
    public static Common.TSHOPTYPE mShopType = Common.TSHOPTYPE.Unknown;
    public static int mGoodsId = -1;

    private  bool mInitLized = false;
    private UIInput mInput;
    private UIGameItemEx2 mCurrentItem;
    private ExUIRichLabel mRLabelPrice;
    private ExUIRichLabel mRLabelTotalPrice;
    /// <summary>
    /// Upper bound for mCurQuantity. It is recomputed in OnShow and reset to 1 in OnRemove.
    /// </summary>
    private int mMaxQuantity = 1;
     
    private int mCurQuantity;
    private int mPrice;
    private int mPriceType;
    private T3Sheets.ItemSheet mGoodsSheet;
    private GameObject mSendGroup;
    private UIButton mBuyBtn;
    private UIButton mSendBtn;
    private UIButton buttonOk;
    private UIButton mButtonPresent;

    void Awake()
    {
        GameObject goAnchor = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        buttonOk = ObjectCommon.GetChildUIButton(goAnchor, "lv1/b1");
        if (buttonOk != null)
        {
            EventDelegate.Set(buttonOk.onClick, new EventDelegate.Callback(OnButtonOkClicked));
        }
        // Both this button and buttonOk call OnButtonOkClicked. OnShow shows one or the other
        // depending on whether the goods can be given as a gift.
        mBuyBtn = ObjectCommon.GetChildUIButton(goAnchor, "lv1/zengsong/b1");
        if (mBuyBtn != null)
        {
            EventDelegate.Set(mBuyBtn.onClick, new EventDelegate.Callback(OnButtonOkClicked));
        }
        mSendBtn = ObjectCommon.GetChildUIButton(goAnchor, "lv1/zengsong/b2");
        if (mSendBtn != null)
        {
            EventDelegate.Set(mSendBtn.onClick, new EventDelegate.Callback(OnSendClicked));
        }
        mSendGroup = ObjectCommon.GetChild(goAnchor, "lv1/zengsong", false);

        mButtonPresent = ObjectCommon.GetChildUIButton(goAnchor, "lv1/b4");
        if (mButtonPresent != null)
        {
            // Hidden from the start; its handler only shows a message code.
            mButtonPresent.gameObject.SetActive(false);
            EventDelegate.Set(mButtonPresent.onClick, new EventDelegate.Callback(OnButtonPresentedClicked));
        }

        UIButton buttonQuit = ObjectCommon.GetChildUIButton(goAnchor, "lv1/b2");
        if (buttonQuit != null)
        {
            EventDelegate.Set(buttonQuit.onClick, new EventDelegate.Callback(OnButtonQuitClicked));
        }

        UIButton buttonMax = ObjectCommon.GetChildUIButton(goAnchor, "lv1/b3");
        if (buttonMax != null)
        {
            EventDelegate.Set(buttonMax.onClick, new EventDelegate.Callback(OnButtonMaxClicked));
        }

        UIButton buttonAdd = ObjectCommon.GetChildUIButton(goAnchor, "lv2/b+");
        if (buttonAdd != null)
        {
            EventDelegate.Set(buttonAdd.onClick, new EventDelegate.Callback(OnButtonAddClicked));
        }

        UIButton buttonReduce = ObjectCommon.GetChildUIButton(goAnchor, "lv2/b-");
        if (buttonReduce != null)
        {
            EventDelegate.Set(buttonReduce.onClick, new EventDelegate.Callback(OnButtonReduceClicked));
        }
        mInput = ObjectCommon.GetChildComponent<UIInput>(goAnchor, "lv2/Input/ss1");
        if (mInput != null)
        {
            // Add appends rather than replaces, so OnRemove clears onChange to drop this
            // registration.
            EventDelegate.Add(mInput.onChange, new EventDelegate.Callback(OnInputChanged));
        }
        
        GameObject gItem = ObjectCommon.GetChild(goAnchor, "lv2/it1", false);
        if (gItem != null)
        {
            // The item component is added at run time; its click opens the tooltip for
            // mGoodsSheet.
            mCurrentItem = gItem.AddComponent<UIGameItemEx2>();
            if (mCurrentItem != null)
            {
                mCurrentItem.SetOnClicked(OnButtonIconClicked);
            }
        }
       
        mRLabelPrice = ObjectCommon.GetChildRichLabel(goAnchor, "lv2/rl2");
        mRLabelTotalPrice = ObjectCommon.GetChildRichLabel(goAnchor, "lv2/rl3");

        // Set before the gift group is hidden. OnShow does nothing while this is false.
        mInitLized = true;

        // Same path as mSendGroup. It stays hidden until OnShow sets it from _Presentable.
        GameObject goGroup = ObjectCommon.GetChild(goAnchor, "lv1/zengsong", false);
        if (goGroup != null)
        {
            goGroup.SetActive(false);
        }
    }

    void OnButtonIconClicked(UIGameItemEx2 currentItem)
    {
        if(mGoodsSheet != null)
        {
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(mGoodsSheet, ShowTipsType.STT_ItemSheet);
        }
    }

    /// <summary>
    /// Kept after OnShow so that OnSendClicked can hand the same goods to SendGiftManager.
    /// </summary>
    CSuperGoods superGoods;

    private void OnButtonPresentedClicked()
    {
        FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("SERVICE_NOT_OPEN");
    }

    public override void OnClose()
    {
        
    }

    /// <summary>
    /// Clears the input's handlers and the cached widgets and prices, and clears the ready flag, so
    /// a later OnShow on this instance returns early.
    /// </summary>
    public override void OnRemove()
    {
        mInitLized = false;
        if (mInput != null)
        {
            mInput.onChange.Clear();
        }
        mInput = null;

        if(mCurrentItem != null)
        {
            mCurrentItem.Clear();
        }
        mCurrentItem = null;

        mRLabelPrice = null;
        mRLabelTotalPrice = null;
        mMaxQuantity = 1;

        mPrice = 0;
        mGoodsSheet = null;
        mButtonPresent = null;
    }

    public static Common.GoodsSubTab mGoodsSubType;
    public override void OnShow(object showParam = null)
    {
        if (!mInitLized)
        {
            return;
        }
        // The temporary goods are used once and then cleared, so the next open falls back to the
        // lookup by the static fields.
        if (FenteDex.Singleton<SuperTradeManager>.GetInstance().mTempSuperGoods != null)
        {
            superGoods = FenteDex.Singleton<SuperTradeManager>.GetInstance().mTempSuperGoods;
            FenteDex.Singleton<SuperTradeManager>.GetInstance().mTempSuperGoods = null;
        }
        else
        {
            superGoods = FenteDex.Singleton<SuperTradeManager>.GetInstance().GetGoods(mShopType,mGoodsSubType,mGoodsId);
        }
        if (superGoods == null)
        {
            // No goods means the window closes, which also fires the pending cancel callback.
            OnButtonQuitClicked();
            return;
        }

        mGoodsId = (int)superGoods._ID;
        T3Sheets.ItemSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(superGoods._GoodsSheet);
        if (sheet == null)
        {
            // Returning here leaves the price, type and mMaxQuantity from any earlier showing, and
            // the quantity is not reset.
            return;
        }
        mGoodsSheet = sheet;
        this.mPrice = (int)superGoods._Price;
        mPriceType = (int)superGoods._Price_type;
        if (mCurrentItem != null)
        {
            mCurrentItem.SetSheet(sheet, false);
        }

        FenteDex.UserEntity entity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        int consumeValue = 0;
        // Each price type picks a balance and a price icon. An unknown type gives a balance of 0
        // and leaves the price label text unchanged.
        switch (superGoods._Price_type)
        {
            case (uint)Common.TConsumeType.BoundMoney:
                consumeValue = (int)FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(FenteDex.T3MoneyType.BOUND_MONEY);
                if (mRLabelPrice != null)
                {
                    mRLabelPrice.text = "[I=1,34,34]#ui_icon_1:tongqian[/I]" + superGoods._Price;
                }
                
                break;
            case (uint)Common.TConsumeType.UnBoundMoney:
                consumeValue = (int)FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(FenteDex.T3MoneyType.UNBOUND_MONEY);
                if (mRLabelPrice != null)
                {
                    mRLabelPrice.text = "[I=1,34,34]#ui_icon_1:tongqian[/I]" + superGoods._Price;
                }
                break;
            case (uint)Common.TConsumeType.BoundYuanBao:
                consumeValue = (int)FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(FenteDex.T3MoneyType.BOUND_YUANBAO);
                if (mRLabelPrice != null)
                {
                    mRLabelPrice.text = "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]" + superGoods._Price;
                }
                break;
            case (uint)Common.TConsumeType.UnBoundYuanBao:
                consumeValue = (int)FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(FenteDex.T3MoneyType.UNBOUND_YUANBAO);
                if (mRLabelPrice != null)
                {
                    mRLabelPrice.text = "[I=1,34,34]#ui_icon_1:xianyu[/I]" + superGoods._Price;
                }
                break;
            case (uint)Common.TConsumeType.PVPHonor:
                if (entity != null)
                {
                    consumeValue = (int)entity.mPvPHonor;
                }
                if (mRLabelPrice != null)
                {
                    mRLabelPrice.text = "[I=1,34,34]#ui_icon_1:rongyu[/I]" + superGoods._Price;
                }
                break;
            case (uint)Common.TConsumeType.GuildContribution:
                if (entity != null)
                {
                    consumeValue = entity.GetGuildContribution();
                }
                if (mRLabelPrice != null)
                {
                    mRLabelPrice.text = "[I=1,34,34]#ui_icon_1:banggong[/I]" + superGoods._Price;
                }
                break;
            default:
                consumeValue = 0;
                break;
        }

        // The colour compares the balance with a single unit, not with a total.
        if (consumeValue < superGoods._Price)
        {
            if (mRLabelPrice != null)
            {
                mRLabelPrice.color = PkgSetting.LackRed;
            }
        }
        else
        {
            if (mRLabelPrice != null)
            {
                mRLabelPrice.color = PkgSetting.MainText;
            }
        }
        // For BoundYuanBao the unbound balance is added after the colour check. For example, bound
        // 50, unbound 100 and price 60 turn the label red, since 50 < 60, yet the cap is 150 / 60
        // = 2.
        if (superGoods._Price_type == (uint)Common.TConsumeType.BoundYuanBao)
        {
            consumeValue += (int)FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(FenteDex.T3MoneyType.UNBOUND_YUANBAO);
        }
        // Integer division rounds down: balance 250 at price 100 gives 2. A balance below the
        // price gives 0.
        mMaxQuantity = consumeValue / superGoods._Price;

        // Stock limits apply only to goods with a total or per-person limit. Then a cap of 5 with
        // 3 left becomes 3.
        if (superGoods._MaxQuantity > 0 || superGoods._PerQuantity > 0)
        {
            if (mMaxQuantity > superGoods._LeftQuantity)
            {
                mMaxQuantity = (int)superGoods._LeftQuantity;
            }
        }

        if (mSendGroup != null && buttonOk != null)
        {
            mSendGroup.SetActive(superGoods._Presentable);
            // The plain OK button is shown only when the gift group is not active, so exactly one
            // buy button is visible.
            this.buttonOk.gameObject.SetActive(!mSendGroup.activeInHierarchy);
        }
        // With mMaxQuantity 0, trySetCommonValue still sets the quantity to 1, and the total is
        // shown red.
        trySetCommonValue(1);
    }

    /// <summary>
    /// The balance check comes first. A quantity outside 1..mMaxQuantity shows the top-limit
    /// message and closes instead of buying.
    /// </summary>
    void OnButtonOkClicked()
    {
        if (!CheckOk())
        {
            return;
        }

        if (mCurQuantity >= 1 && mCurQuantity <= mMaxQuantity)
        {
            mShopType = Common.TSHOPTYPE.NewShop;
            FenteDex.Singleton<SuperTradeManager>.GetInstance().BuyGoods(mShopType, mGoodsId, (uint)mCurQuantity);
        }
        else
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("MallBuyIsTopLimit");
            GameUIManager.instance.CloseWindowToRollback("mallbuy_panel");
        }
    }

    void OnButtonQuitClicked()
    {
        if (OnVipCanceled != null)
        {
            OnVipCanceled();
            OnVipCanceled = null;
        }
        GameUIManager.instance.CloseWindowToRollback("mallbuy_panel");
    }

    /// <summary>
    /// When the next quantity would pass the cap, the balance of the price type alone is compared
    /// with the next total to pick the message. For example, price 100, quantity 2 and balance 250
    /// need 300, so the not-enough-money message is shown.
    /// </summary>
    void OnButtonAddClicked()
    {
        if (mCurQuantity + 1 > mMaxQuantity)
        {
            int currentCosumeValue = mPrice * (mCurQuantity + 1);
            int totalConsumValue = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue((Common.TConsumeType)mPriceType);
            if (totalConsumValue < currentCosumeValue)
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("MallBuyIsNotFullMoney");
            }
            else
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("MallBuyIsTopLimit");
            }
            return;
        }
        trySetCommonValue(mCurQuantity + 1);
    }

    /// <summary>
    /// Stops at 1 with a message; the quantity never drops to zero from here.
    /// </summary>
    void OnButtonReduceClicked()
    {
        if (mCurQuantity - 1 <= 0)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("MallBuyIsNotZero");
            return;
        }
        trySetCommonValue(mCurQuantity - 1);
    }

    /// <summary>
    /// Steps in tens, capped at the maximum. With a cap of 25 it goes 1, 10, 20, 25, and pressing
    /// again at 25 gives the same message choice as the plus button.
    /// </summary>
    void OnButtonMaxClicked()
    {
        if (mCurQuantity == mMaxQuantity)
        {
            int currentCosumeValue = mPrice * (mCurQuantity + 1);
            int totalConsumValue = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue((Common.TConsumeType)mPriceType);
            if (totalConsumValue < currentCosumeValue)
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("MallBuyIsNotFullMoney");
            }
            else
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("MallBuyIsTopLimit");
            }
            return;
        }

        if (mCurQuantity < 10)
        {
            mCurQuantity = 10;
        }
        else
        {

            mCurQuantity = mCurQuantity + 10;
        }
        if (mCurQuantity > mMaxQuantity)
        {
            mCurQuantity = mMaxQuantity;
        }
        trySetCommonValue(mCurQuantity);
    }

    /// <summary>
    /// UIInput.current is the input that raised the event. Text that is not a number, or that is 0,
    /// clears the field and leaves mCurQuantity unchanged. Values above the cap are rewritten to
    /// the cap. Negative values reach trySetCommonValue, which resets them to 1.
    /// </summary>
    void OnInputChanged()
    {
        int value = 0;
        bool isInt = System.Int32.TryParse(UIInput.current.value,out value);
        if (!isInt || value == 0)
        {
            UIInput.current.value = string.Empty;
            return;
        }
        if (value > mMaxQuantity)
        {
            value = mMaxQuantity;
            UIInput.current.value = value.ToString();
        }
        trySetCommonValue(value);
    }

    /// <summary>
    /// Confirmation window with localized text; its OK closes this window and opens the top-up
    /// flow.
    /// </summary>
    void CanNotAffordNotice()
    {
        FenteDex.Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("No_Blue_Stone"),
            OnShowChargePanel, null, Common.TConsumeFunction.None);
    }

    void OnShowChargePanel()
    {
        GameUIManager.instance.CloseWindowToRollback("mallbuy_panel");
        FenteDex.Singleton<ChargeManager>.Instance.Go2Charge();
    }

    /// <summary>
    /// Returns false and shows a prompt for the price type when the balance is below price times
    /// quantity. For BoundYuanBao, the case passes currentCosumeValue to WantConsume with
    /// OnOkClicked as one callback and CanNotAffordNotice as another. The handed-off call may
    /// therefore buy through OnOkClicked even though this method returns false.
    /// </summary>
    bool CheckOk()
    {
        // The balance is read for the price type alone, so for BoundYuanBao the unbound balance
        // used in the OnShow cap is not added here.
        int currentCosumeValue = mPrice * mCurQuantity;
        int totalConsumValue = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue((Common.TConsumeType)mPriceType);
        if (totalConsumValue < currentCosumeValue)
        {
            switch (mPriceType)
            {
                case (int)Common.TConsumeType.BoundMoney:
                    FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowClauseText(T3StringManager.StringManagerParser.instance().GetStaticStringVal("xiuxian_money_not_enough"),string.Empty);
                    break;
                case (int)Common.TConsumeType.UnBoundMoney:
                    FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowClauseText(T3StringManager.StringManagerParser.instance().GetStaticStringVal("xiuxian_money_not_enough"),string.Empty);
                    break;
                case (int)Common.TConsumeType.BoundYuanBao:
                    FenteDex.Singleton<VItemManager>.GetInstance().WantConsume(Common.TConsumeFunction.enBuyBYBGoods, currentCosumeValue, OnOkClicked, null, CanNotAffordNotice, false, null, 0);
                    break;
                case (int)Common.TConsumeType.UnBoundYuanBao:
                    FenteDex.Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("No_Blue_Stone"),
                        OnShowChargePanel, null, Common.TConsumeFunction.None);
                    break;
                case (int)Common.TConsumeType.PVPHonor:
                    FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("NO_PVP_HONOR");
                    break;
                case (int)Common.TConsumeType.GuildContribution:
                    FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("MALL_NO_CONTRIBUTE");
                    break;
                default:
                    // An unknown price type shows no prompt; it only clears the total label.
                    mRLabelTotalPrice.text = string.Empty;
                    break;
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Buys the current quantity and closes the window. Unlike OnButtonOkClicked, it does not check
    /// the quantity against mMaxQuantity.
    /// </summary>
    void OnOkClicked()
    {
        mShopType = Common.TSHOPTYPE.NewShop;
        FenteDex.Singleton<SuperTradeManager>.GetInstance().BuyGoods(mShopType, mGoodsId, (uint)mCurQuantity);
        GameUIManager.instance.CloseWindowToRollback("mallbuy_panel");
    }

    /// <summary>
    /// After the balance check, the count, the goods and a fixed shop id go to SendGiftManager.
    /// This window then closes before the send window opens.
    /// </summary>
    void OnSendClicked()
    {
        if (!CheckOk())
        {
            return;
        }
        FenteDex.Singleton<SendGiftManager>.Instance.Count = mCurQuantity;
        FenteDex.Singleton<SendGiftManager>.Instance.Goods = superGoods;
        FenteDex.Singleton<SendGiftManager>.Instance.ShopId = 8;
        GameUIManager.instance.CloseWindowToRollback("mallbuy_panel");
        GameUIManager.instance.ShowWindow("mall_sendflowers_panel", true, null, null);
    }

    /// <summary>
    /// A quantity outside 1..mMaxQuantity is reset to 1, not clamped to the cap: with a cap of 5, a
    /// request for 7 gives 1. Only the text input clamps to the cap beforehand.
    /// </summary>
    void trySetCommonValue(int quantity)
    {
        if (quantity > mMaxQuantity || quantity < 1)
        {
            quantity = 1;
        }
        mCurQuantity = quantity;
        mInput.value = mCurQuantity.ToString();

        // totalConsumeValue is the cost of the chosen quantity, and totalConsumValue, read next,
        // is the balance for the price type.
        int totalConsumeValue = mPrice * mCurQuantity;
        int totalConsumValue = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue((Common.TConsumeType)mPriceType);
        switch (mPriceType)
        {
            case (int)Common.TConsumeType.BoundMoney:
                if (mRLabelTotalPrice != null)
                {
                    mRLabelTotalPrice.text = "[I=1,34,34]#ui_icon_1:tongqian[/I]" + totalConsumeValue;
                }
                break;
            case (int)Common.TConsumeType.UnBoundMoney:
                if (mRLabelTotalPrice != null)
                {
                    mRLabelTotalPrice.text = "[I=1,34,34]#ui_icon_1:tongqian[/I]" + totalConsumeValue;
                }
                break;
            case (int)Common.TConsumeType.BoundYuanBao:
                if (mRLabelTotalPrice != null)
                {
                    mRLabelTotalPrice.text = "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]" + totalConsumeValue;
                }
                break;
            case (int)Common.TConsumeType.UnBoundYuanBao:
                if (mRLabelTotalPrice != null)
                {
                    mRLabelTotalPrice.text = "[I=1,34,34]#ui_icon_1:xianyu[/I]" + totalConsumeValue;
                }
                break;
            case (int)Common.TConsumeType.PVPHonor:
                if (mRLabelTotalPrice != null)
                {
                    mRLabelTotalPrice.text = "[I=1,34,34]#ui_icon_1:rongyu[/I]" + totalConsumeValue;
                }
                break;
            case (int)Common.TConsumeType.GuildContribution:
                if (mRLabelTotalPrice != null)
                {
                    mRLabelTotalPrice.text = "[I=1,34,34]#ui_icon_1:banggong[/I]" + totalConsumeValue;
                }
                break;
            default:
                mRLabelTotalPrice.text = string.Empty;
                break;
        }

        // The total turns red when the balance of the price type alone is below the cost. For
        // BoundYuanBao, the unbound balance that OnShow added to the cap is not counted here.
        if (totalConsumValue < totalConsumeValue)
        {
            if (mRLabelTotalPrice != null)
            {
                mRLabelTotalPrice.color = PkgSetting.LackRed;
            }
            return;
        }

        if (mRLabelTotalPrice != null)
        {
            mRLabelTotalPrice.color = PkgSetting.MainText;
        }
    }
}
