/*
 * A single row in a top-up list. It reads its entry from the ChargeManager list at position
 * mIndex, and flush copies that entry's price, description, title and icon into child widgets
 * cached once in Awake. Clicking the buy button either starts the purchase right away or, when the
 * entry has ChargeBuy set, fills the shared CommonSelectManager with the gift's contents and opens
 * a preview window whose OK callback starts the purchase. Each handler fetches the list again and
 * checks mIndex against it instead of keeping the entry.
 */
using UnityEngine;
using System.Collections.Generic;

class ChargeItem : UIListItem
{
    private UIButton mButton;
    private UILabel mLabelPrice;
    private UISprite mIcon;
    private NewUIRichLabel mYuanBaoNum;
    private UILabel mAward;
    private NewUIRichLabel mChageInfo;
    private UISprite mImg;

    /// <summary>
    /// Shown only when the entry's Tag is not NoGive. It is toggled only when both mChageInfo and
    /// charge.Info are non-null, so otherwise it keeps its previous state.
    /// </summary>
    private GameObject mGiveUpBg;

    void Awake()
    {
        // Each lookup may come back null, and every later use of these widgets checks for null
        // first, so a prefab that lacks a child still works with that part left blank.
        mButton = ObjectCommon.GetChildUIButton(this.gameObject, "btn0");
        if (mButton != null)
        {
            // EventDelegate.Set replaces the delegates already on onClick, so running Awake again
            // binds the handler only once.
            EventDelegate.Set(mButton.onClick, new EventDelegate.Callback(OnBuyButtionClick));
        }
        mLabelPrice = ObjectCommon.GetChildUILabel(gameObject, "btn0/l");
        mIcon = ObjectCommon.GetChildUISprite(gameObject, "icon");
        mImg = ObjectCommon.GetChildUISprite(gameObject, "bg3");

        mYuanBaoNum = ObjectCommon.GetChildNewUIRichLabel(gameObject, "l1");
        mChageInfo = ObjectCommon.GetChildNewUIRichLabel(gameObject, "l2");
        mAward = ObjectCommon.GetChildUILabel(gameObject, "l3");
         mGiveUpBg = ObjectCommon.GetChild(this.gameObject, "bg6", false);

    }

    /// <summary>
    /// Called by the list to fill the row. A missing list is logged, and an index outside the list
    /// leaves the row as it was.
    /// </summary>
    public override void OnInitItem()
    {
        var list = FenteDex.Singleton<ChargeManager>.GetInstance().GetChargeInfoList();
        if (list == null)
        {
            Debug.LogError("charge list null!!!");
            return;
        }
        // mIndex of -1 or less, or past the end of the list, is skipped without a message.
        if (mIndex > -1 && mIndex < list.Count)
        {
            var data = list[mIndex];
            flush(data);
        }
    }

    public override void SetSelect(bool state)
    {

    }

    void OnClickSelect()
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(index);
        }
    }
    /// <summary>
    /// The button handler. An entry without ChargeBuy is bought right away. Otherwise the goods
    /// sheet is resolved to its item sheet and the contents are previewed first. If the goods sheet
    /// cannot be resolved, nothing happens.
    /// </summary>
    void OnBuyButtionClick()
    {
        var list = FenteDex.Singleton<ChargeManager>.GetInstance().GetChargeInfoList();
        if (list == null)
        {
            Debug.LogError("charge list null!!!");
            return;
        }
        if (mIndex > -1 && mIndex < list.Count)
        {
            var data = list[mIndex];
            if (data != null)
            {
                if (data.ChargeBuy == null)
                {
                    BuyCharge(data);
                }
                else
                {
                    T3Sheets.GoodsSheet goodsSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetGoodsSheet(data.ChargeBuy.goods_sheet);
                    if (goodsSheet != null)
                    {
                        T3Sheets.ItemSheet giftSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(goodsSheet.Itemsheet);
                        OpenSelectPanel(giftSheet);
                    }
                }             
            }
            else
            {
                Debug.Log("ChargeInfo null!!!");
            }
        }
    }

    /// <summary>
    /// Turns the gift sheet into display entries and registers each one whose name resolves to an
    /// ItemSheet, together with its count. Null entries and names that do not resolve are skipped.
    /// The window opens only if at least one entry was registered; otherwise the click has no
    /// visible effect.
    /// </summary>
    void OpenSelectPanel(T3Sheets.ItemSheet giftSheet)
    {
        if (giftSheet == null)
        {
            return;
        }
        List<FenteDex.ShowItemInfo> showItemInfoList = FenteDex.Singleton<FenteDex.ItemShowManager>.GetInstance().GetShowItemInfoByItemSheet(giftSheet);
        if (showItemInfoList == null)
        {
            return;
        }
        // The manager is a shared singleton, so without this clear, items from an earlier preview
        // would pile up with the new ones.
        FenteDex.Singleton<CommonSelectManager>.GetInstance().ClearItemSheetsInfo();
        foreach (FenteDex.ShowItemInfo ShowItemInfo in showItemInfoList)
        {
            if (ShowItemInfo == null)
            {
                continue;
            }
            T3Sheets.ItemSheet tempItemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(ShowItemInfo.itemName) as T3Sheets.ItemSheet;
            if (tempItemSheet == null)
            {
                continue;
            }
            FenteDex.Singleton<CommonSelectManager>.GetInstance().AddItemSheetInfo(tempItemSheet, ShowItemInfo.itemNumber);

        }
        if (FenteDex.Singleton<CommonSelectManager>.GetInstance().GetItemSheets() != null &&
            FenteDex.Singleton<CommonSelectManager>.GetInstance().GetItemSheets().Count > 0)
        {
            FenteDex.Singleton<CommonSelectManager>.GetInstance().m_ShowGiftSheet = giftSheet;
            // The object overload of BuyCharge is passed as the OK callback. It looks up the entry
            // again at mIndex when the user confirms, not when the preview opens.
            FenteDex.Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_ChargeGiftShow, new CommonSelectManager.OkBtnClicked(BuyCharge), "cst_preview_title", true);
            GameUIManager.instance.ShowWindow("skill_select_panel", true, null, null);
        }
    }

    /// <summary>
    /// The parameter is ignored. The entry bought is whatever sits at mIndex in the list at the
    /// moment of the call.
    /// </summary>
    void BuyCharge(object param = null)
    {
        var list = FenteDex.Singleton<ChargeManager>.GetInstance().GetChargeInfoList();
        if (list == null)
        {
            Debug.LogError("charge list null!!!");
            return;
        }
        if (mIndex > -1 && mIndex < list.Count)
        {
            var data = list[mIndex];
            if (data != null)
            {
                BuyCharge(data);
            }
            else
            {
                Debug.Log("ChargeInfo null!!!");
            }
        }
    }

    /// <summary>
    /// Fills in default text and forwards every field as a string. For example, BlueDiamond 60 with
    /// an empty ChargeDesc gives the description "60" followed by the fixed suffix.
    /// </summary>
    void BuyCharge(FenteDex.ChargeInfo data)
    {
        if (data == null)
        {
            return;
        }
        if (string.IsNullOrEmpty(data.Name))
        {
            // This writes to the shared ChargeInfo itself, so the default name stays on the entry
            // for later reads.
            data.Name = "元宝";
        }
        string desc = string.Empty;
        if (string.IsNullOrEmpty(data.ChargeDesc))
        {
            desc = string.Format("{0}元宝", data.BlueDiamond);
        }
        else
        {
            desc = data.ChargeDesc;
        }

        FenteDex.Singleton<ChargeManager>.GetInstance().BuyCharge(data.DouDou.ToString(), data.Name, desc, data.RMB.ToString(), data.BlueDiamond.ToString(), data.Id.ToString());
    }


    /// <summary>
    /// Shows a tooltip for the clicked item's sheet; a null item or sheet is ignored.
    /// </summary>
    void OnItemClick(UIGameItemEx2 obj)
    {
        if (obj == null)
        {
            return;
        }
        var SheetData = obj.GetSheet();
        if (SheetData != null)
        {
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(SheetData, ShowTipsType.STT_ItemSheet);
        }
    }

    /// <summary>
    /// Copies one entry into the row's widgets. Each widget is updated only if it exists, and a
    /// null entry leaves the row untouched.
    /// </summary>
    void flush(FenteDex.ChargeInfo charge)
    {
        if (charge == null)
        {
            return;
        }
        

        if (mLabelPrice != null)
        {
            if (string.IsNullOrEmpty(charge.PriceInfo))
            {
                // An empty PriceInfo falls back to the amount plus a localized suffix; for
                // example, RMB 6 gives "6" followed by the "Yuan" string.
                mLabelPrice.text = string.Format("{0}{1}", charge.RMB.ToString(), T3StringManager.StringManagerParser.instance().GetStaticStringVal("Yuan"));
            }
            else
            {
                mLabelPrice.text = charge.PriceInfo;
            }
        }

        if (mChageInfo != null && charge.Info != null)
        {
            // NoGive clears the text, Draw shows Info unchanged, and any other tag appends the
            // localized "chargeGive" string to Info.
            switch (charge.Tag)
            {
                case (int)FenteDex.PushChargeTag.NoGive:
                mChageInfo.text = string.Empty;
                    break;
                case (int)FenteDex.PushChargeTag.Draw:
                    mChageInfo.text = charge.Info;
                    break;
                default:
                mChageInfo.text = charge.Info + T3StringManager.StringManagerParser.instance().GetStaticStringVal("chargeGive");
                    break;
            }

            if (mGiveUpBg != null)
            {
                mGiveUpBg.SetActive(charge.Tag != (int)FenteDex.PushChargeTag.NoGive);
            }
        }

        // The bg3 image and the l3 award label appear only for NoGive entries. This does not
        // depend on Info being set.
        if (charge.Tag == (int)FenteDex.PushChargeTag.NoGive)
        {
            if (mImg != null && mImg.gameObject != null)
            {
                mImg.gameObject.SetActive(true);
            }
            if (mAward != null && mAward.gameObject != null)
            {
                mAward.gameObject.SetActive(true);
            }

        }
        else
        {
            if (mImg != null && mImg.gameObject != null)
            {
                mImg.gameObject.SetActive(false);
            }
            if (mAward != null && mAward.gameObject != null)
            {
                mAward.gameObject.SetActive(false);
            }
        }


        if (mYuanBaoNum != null)
        {
            if (string.IsNullOrEmpty(charge.TitleInfo))
            {
                // Without TitleInfo, the title is the BlueDiamond count followed by inline icon
                // markup for the rich label; for example, 300 gives "300" with the icon after it.
                mYuanBaoNum.text = charge.BlueDiamond + "[I=1,34,34]#ui_icon_1:xianyu[/I]";
            }
            else
            {
                mYuanBaoNum.text = charge.TitleInfo;
            }
        }

        // An empty IconName leaves the sprite unchanged, so a reused row keeps showing whatever
        // icon it had before.
        if (mIcon != null && !string.IsNullOrEmpty(charge.IconName))
        {
            mIcon.spriteName = charge.IconName;
        }
    }
}
