/*
 * A list row that shows one fashion exchange offer and lets the player exchange fragments for it
 * or try it on. The row takes its goods from the shared list in FashionExchangeManager by its list
 * index. It looks up the item sheet and the price-currency sheet, then shows the fragment count in
 * the bag against the price as text and as a slider. The exchange button checks the cached count
 * and sends a buy request for one unit. The try button toggles a fitting state, sends the mesh and
 * color (or the wing sheet) to SuperTradeManager, and restores the worn part on the next click.
 * Both buttons rely on fields that only FlushGood sets.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using StringManager = T3StringManager.StringManagerParser;
using Common;
using T3Sheets;
using FenteDex;
using C2G.Packets;

/// <summary>
/// 时装兑换项
/// </summary>
class FashionExchangeItem : UIListItem
{
    /// <summary>
    /// The offer shown in this row; it stays null until FlushGood runs, and while it is null the
    /// exchange button does nothing.
    /// </summary>
    private CSuperGoods mGoods;
    private ItemSheet mItemSheet;
    private ItemSheet mMoneySheet;
    private int mPrice;   //兑换所需碎片
    /// <summary>
    /// Read from the bag only inside FlushGood, so CheckOk compares against the count from the last
    /// refresh, not the live inventory.
    /// </summary>
    private int mDebrisCount;  //拥有碎片
    private UILabel mLabelDebrisInfo;  //碎片进度文本
    private UISlider mProgress;  //碎片进度条
    private ExUIRichLabel mLabelName;
    private ExUIRichLabel mTotalDebris; //碎片文本
    private UIGameItemEx2 currentItem;
    private UIGameItemEx2 currentChip;
    private UILabel m_TryLabel;
    private string partName = string.Empty;   //替换身体部位
    private string modelName = string.Empty;
    /// <summary>
    /// A one-element array whose element 0 is overwritten with the item's color on each try-on and
    /// handed as is to ChangeEquipmentInfo.
    /// </summary>
    private string[] colorName = new string[1]; //替换的颜色
    /// <summary>
    /// Toggled only by OnTryClicked and read by SetSelect, so the try button's label follows this
    /// flag rather than the list's selection state.
    /// </summary>
    private bool mFittingFlag = false; //是否是试穿状态

    public FashionExchangeItem()
    {
    }

    /// <summary>
    /// 自动查询组件
    /// </summary>
    void Awake()
    {
        // Child paths are relative to this row; a missing child leaves its field null, and later
        // code checks most of these fields before use.
        mLabelDebrisInfo = ObjectCommon.GetChildUILabel(gameObject, "pb1/l1");
        mProgress = ObjectCommon.GetChildUISlider(gameObject, "pb1");
        mLabelName = ObjectCommon.GetChildRichLabel(gameObject, "rl1");
        mTotalDebris = ObjectCommon.GetChildRichLabel(gameObject, "rl2");
        
        if (mProgress != null)
        {
            mProgress.value = 0;
        }

        UIButton button = ObjectCommon.GetChildUIButton(gameObject, "b1");
        if (button != null)
        {
            // EventDelegate.Set replaces whatever handlers the button's onClick already had, so
            // repeated Awake calls do not stack handlers.
            EventDelegate.Set(button.onClick, OnExchangeClicked);   //时装兑换按钮
        }

        button = ObjectCommon.GetChildUIButton(gameObject, "b2");
        if (button != null)
        {
            EventDelegate.Set(button.onClick, OnTryClicked);     //时装兑换试穿按钮
            // The label is looked up only when the b2 button exists, so m_TryLabel is null for
            // rows without a try button.
            m_TryLabel = ObjectCommon.GetChildUILabel(gameObject, "b2/Label");
        }

        var go = ObjectCommon.GetChild(gameObject, "it0", false);
        if (go != null)
        {
            // Attaches a new UIGameItemEx2 to the existing child so FlushGood can fill it through
            // SetSheet.
            currentItem = go.AddComponent<UIGameItemEx2>();
        }

        go = ObjectCommon.GetChild(gameObject, "it1", false);
        if (go != null)
        {
            currentChip = go.AddComponent<UIGameItemEx2>();
        }

        go = ObjectCommon.GetChild(gameObject, "select", false);
        if (go != null)
        {
            go.SetActive(false);
        }
    }

    void OnDestroy()
    {
        mGoods = null;
        mItemSheet = null;
        mMoneySheet = null;
        mPrice = 0;
        mDebrisCount = 0;
        mLabelDebrisInfo = null;
        mProgress = null;
        mLabelName = null;
        mTotalDebris = null;
        currentItem = null;
        currentChip = null;
        m_TryLabel = null;
        mFittingFlag = false;
    }

    /// <summary>
    /// 初始化一项
    /// </summary>
    public override void OnInitItem()
    {
        // This is the list that FashionExchangePanel.FlushPanel stored, so mIndex maps directly to
        // a position in the shop's first goods tab.
        List<CSuperGoods> goodsList = Singleton<FashionExchangeManager>.GetInstance().GetGoodsList();  //拿到兑换管理器中的兑换物品列表
        if (goodsList == null)
        {
            return;
        }

        // A negative or out-of-range index leaves the row showing whatever it showed before.
        if (mIndex > -1 && mIndex < goodsList.Count)
        {
            CSuperGoods good = goodsList[mIndex];
            if (good == null)
            {
                return;
            }

            FlushGood(good);
        }
    }

    /// <summary>
    /// 刷新物品信息
    /// </summary>
    public void FlushGood(CSuperGoods good)
    {
        if (good == null)
        {
            return;
        }

        // These are assigned before the sheet lookups, so an early return below leaves the new
        // goods and price set while the sheets and labels keep their previous values.
        mGoods = good;
        mPrice = good._Price;

        ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(good._GoodsSheet);
        if (itemSheet == null)
        {
            return;
        }

        mItemSheet = itemSheet;

        ItemSheet moneySheet = Singleton<SheetManager>.GetInstance().GetItemSheet(good._PriceSheet);
        if (moneySheet == null)
        {
            return;
        }

        mMoneySheet = moneySheet;

        if (mLabelName != null)  //时装名称
        {
            mLabelName.text = mItemSheet.m_Name;
        }

        if (currentItem != null)  //更新时装
        {
            currentItem.SetSheet(mItemSheet);  //在add项目-UIGameItemEx.cs中
        }

        if (currentChip != null)  //更新碎片图标
        {
            mDebrisCount = Singleton<PlayerInvManager>.GetInstance().GetItemCount(mMoneySheet, TItemAssemble.enBag); //背包中拥有的碎片数量
            currentChip.SetSheet(mMoneySheet, mDebrisCount, mPrice);
        }

        if (mLabelDebrisInfo != null)  //更新碎片进度
        {
            // Read again here because this label can exist without currentChip, in which case the
            // count would not have been read above.
            mDebrisCount = Singleton<PlayerInvManager>.GetInstance().GetItemCount(mMoneySheet, TItemAssemble.enBag);
            mLabelDebrisInfo.text = string.Format("{0}/{1}", mDebrisCount, mPrice);   //更新兑换进度文本
            if (mProgress != null)
            {
                // A zero price would divide by zero, so the slider is set to empty instead.
                if (mPrice != 0)
                {
                    // With 30 fragments against a price of 50 this gives 0.6.
                    mProgress.value = ((float)mDebrisCount) / mPrice;   //更新滑动条进度
                }
                else
                {
                    mProgress.value = 0;
                }
            }
        }

        if (mTotalDebris != null)
        {
            // Uses mDebrisCount as last set. If neither the chip nor the progress label exists,
            // that is the value from an earlier call, or 0 on a fresh row.
            mTotalDebris.text = ClientRTextSupport.GetPriceRichTextEx(mMoneySheet, mDebrisCount);   //碎片文本展示
        }

    }

    /// <summary>
    /// 确认购买
    /// </summary>
    bool CheckOk()
    {
        // A missing currency sheet fails quietly; only a shortage shows a message. For example, 49
        // fragments against a price of 50 shows NO_ENOUGH_FASHIONDEBRIS.
        if (mMoneySheet == null || mMoneySheet.sheetID == null)
        {
            return false;
        }

        if (mDebrisCount < mPrice)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("NO_ENOUGH_FASHIONDEBRIS");
            return false;
        }

        return true;
    }

    /// <summary>
    /// 兑换按钮响应
    /// </summary>
    public void OnExchangeClicked() 
    {
        if (mGoods == null)
        {
            return;
        }

        if (!CheckOk())
        {
            return;
        }

        // CheckOk has already guaranteed this comparison when execution reaches here.
        if (mDebrisCount >= mPrice)
        {
            // Nothing in this row changes after the request; the displayed count only changes when
            // FlushGood runs again.
            Singleton<SuperTradeManager>.GetInstance().BuyGoods(TSHOPTYPE.NewShop, mGoods._ID, 1);   //兑换，参数：商店类型、物品ID、数量
        }
    }

    /// <summary>
    /// The state argument is not used; the label is chosen from mFittingFlag alone.
    /// </summary>
    public override void SetSelect(bool state)
    {
        if (m_TryLabel == null)
        {
            return;
        }

        if (mFittingFlag)
        {
            m_TryLabel.text = StringManager.instance().GetStaticStringVal("TakeOffThe");  //脱下
        }
        else
        {
            m_TryLabel.text = StringManager.instance().GetStaticStringVal("Fitting");   //试穿
        }
    }

    /// <summary>
    /// 试穿按钮响应
    /// </summary>
    public void OnTryClicked()
    {
        if (mItemSheet == null)
        {
            return;
        }

        // The flag is toggled first so that the label and the branches below reflect the new
        // state.
        mFittingFlag = !mFittingFlag;   //切换试穿状态
        if (mFittingFlag)
        {
            m_TryLabel.text = StringManager.instance().GetStaticStringVal("TakeOffThe");  //脱下
        }
        else
        {
            m_TryLabel.text = StringManager.instance().GetStaticStringVal("Fitting");   //试穿
        }

        // 通过试穿类型确定需要替换的部位
        if (mItemSheet.m_ItemType == TItemType.BeginFashion)
        {
            partName = "hair";
        }
        else if (mItemSheet.m_ItemType == TItemType.Fashion_Raiment)
        {
            partName = "body";
        }

        // 试穿结束，将身上原有的部位换回来
        if (!mFittingFlag)
        {
            // Only these three item types are restored when the fitting ends; a type outside them
            // gets no refresh call.
            if (mItemSheet.m_ItemType == TItemType.Fashion_Raiment)
            {
                Singleton<SuperTradeManager>.GetInstance().RefreshBodyInfo();   //刷新服装
            }
            else if (mItemSheet.m_ItemType == TItemType.BeginFashion)
            {
                Singleton<SuperTradeManager>.GetInstance().RefreshHairInfo();   //刷新发型
            }
            else if (mItemSheet.m_ItemType == TItemType.Fashion_Wing)
            {
                Singleton<SuperTradeManager>.GetInstance().RefreshWingInfo();   //刷新翅膀
            }
        }
        // 试穿时的更新
        else
        {
            //更改模型名称
            modelName = mItemSheet.mItemMesh;   //模型路径名
            //更改颜色名称
            colorName[0] = mItemSheet.mItemColor; //贴图路径名

            // 更新翅膀
            if (mItemSheet.m_ItemType == TItemType.Fashion_Wing)  //如果是翅膀
            {
                // Wings are passed by their sheet, while other types go through the part name,
                // mesh path and color array set above.
                Singleton<SuperTradeManager>.GetInstance().ChangeWingInfo(mItemSheet);  //更新翅膀（一个参数：物品静态数据）
            }
            // 更新其他部位
            else
            {
                Singleton<SuperTradeManager>.GetInstance().ChangeEquipmentInfo(partName, modelName, colorName);  //改变装备信息
            }
        }
 
        // 如果点击了试穿按钮，选中改列表项
        if(mFittingFlag && listView != null)
        {
            listView.SetSelectByIndex(mIndex);
        }
    }
}
