/*
 * Shows the gift packs the player can open, one per row, with a quantity and battle score.
 * OnInitItem takes the mIndex-th location from PlayerInvManager.GetOpenGiftIvnLocationList and
 * resolves its slot and sheet. It reads the quantity at the same index of GetOpenGiftCountList, so
 * the two lists must stay in the same order. The sheet is kept for the tooltip. A row click only
 * moves the list view's selection; no selection handler is defined here.
 */
using System;
using System.Collections.Generic;
using Common;
using Engine.Utility;
using UnityEngine;
using UILabel = Engine.UILabel;
using FenteDex;
using T3Sheets;
using T3StringManager;

// 礼包物品使用
internal class CItemGiftUseItem : CSelectItemParent
{
    private T3Sheets.ItemSheet mCurrData;
    public CItemGiftUseItem()
    {

    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void OnInitItem()
    {
        List<INVENTORY.TInvLocation> giftUseInventroyList = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetOpenGiftIvnLocationList();
        if (giftUseInventroyList == null || this.mIndex >= giftUseInventroyList.Count)
        {
            return;
        }

        INVENTORY.TInvLocation giftUnit = giftUseInventroyList[mIndex];
        if (giftUnit == null)
        {
            return;
        }

        GameItemSlot gameSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(giftUnit);
        if (gameSlot == null || m_UIItem == null)
        {
            return;
        }

        ItemSheet itemSheet = gameSlot.GetSheet();
        if (itemSheet == null)
        {
            return;
        }

        // Only the sheet is kept, so the tooltip is built from sheet data rather than from this
        // particular slot.
        this.mCurrData = itemSheet;

        //Icon
        m_UIItem.SetInfo(giftUnit);

        List<int> giftUseItemCountList = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetOpenGiftCountList();
        // When the count list is null or shorter, FlushQuantity is skipped. For example, counts
        // [3, 1] with mIndex 1 flushes a quantity of 1.
        if (giftUseItemCountList != null && this.mIndex < giftUseItemCountList.Count)
        {
            //物品数量
            m_UIItem.FlushQuantity(giftUseItemCountList[this.mIndex]);
        }

        //名称
        if (m_ItemName != null)
        {
            m_ItemName.text = itemSheet.m_Name;
            m_ItemName.fontSize = 24;

        }

        //等级
        if (this.m_Level != null)
        {
            // Cleared first so a reused row loses an old score; a score of 0 or below leaves it
            // blank.
            m_Level.text = string.Empty;
            if (gameSlot.GetBattleScore() > 0)
            {
                // The text is the localised "ShtBatScore" string followed directly by the score
                // digits.
                m_Level.text = string.Format("{0}{1}", StringManagerParser.instance().GetStaticStringVal("ShtBatScore"), gameSlot.GetBattleScore().ToString());
            }
        }

        // 同步selected效果
        if (this.mSelectIndex == this.mIndex)
        {
            SetSelect(true);
        }
        else
        {
            SetSelect(false);
        }
    }

    public override void OnClickGameItemEx2(UIGameItemEx2 currentSelect)
    {
        if (this.mCurrData == null || m_UIItem == null)
        {
            return;
        }

        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(this.mCurrData, ShowTipsType.STT_ItemSheet);
    }

    public override void OnClickSelectItem()
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(this.mIndex);
        }
    }
}
