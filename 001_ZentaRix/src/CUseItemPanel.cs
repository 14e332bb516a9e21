/*
 * Shows a single item with a name, icon and use button, in one of two modes read from
 * UseItemManager.mUseItemDataType. In treasure-map mode OnShow looks in the bag for the map whose
 * stored location matches TreasureMapManager's current map info, and using it spends one item from
 * that slot through UseItemCanAfford. In other modes the sheet id arrives as the first string of
 * showParam, and use goes through PlayerInvManager.UseItemBySheetName. FlushUI loads the ItemSheet
 * into node, which the non-map use reads, and every use closes the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using INVENTORY;
using Common;
using T3Sheets;
using FenteDex;
using System;


public class CUseItemPanel : GameUIPanelBase 
{    
    UIGameItemEx2 m_UIItem= null;

    /// <summary>
    /// Holds the sheet from the last successful FlushUI. It stays set after a failed parse or
    /// lookup, and OnRemove clears it.
    /// </summary>
    ItemSheet node = null;

    /// <summary>
    /// Kept between shows: if a later non-map show supplies no id, this earlier id is displayed
    /// again.
    /// </summary>
    string m_ItemSheet = string.Empty;

    GameObject mArrow;
    UILabel mBtnlab;
    UILabel mItemName;
    /// <summary>
    /// The bag slot matched in treasure-map mode; both the use button and the icon tooltip act on
    /// it.
    /// </summary>
    GameItemSlot mCurItemSlot;
    
    void Awake()
	{
        GameObject fram = ObjectCommon.GetChild(gameObject, "Anchor/Window");
        if (null == fram)
        {
            Debug.LogError("can't find win obj in CUseItemPanel");
            return;
        }

        // Controls come from fixed child names: "$l1" for the name, "btn0" to close, "btn1" to use
        // (with its "Label"), "it" for the icon and "arrow".
        this.mItemName = ObjectCommon.GetChildUILabel(fram, "$l1");
        UIButton useBtn;
        
        UIButton closeButton = ObjectCommon.GetChildComponent< UIButton>(fram, "btn0");
        if (null != closeButton)
        {
            EventDelegate.Add(closeButton.onClick, OnClickCloseBtn);
        }

        useBtn = ObjectCommon.GetChildComponent<UIButton>(fram, "btn1");
        if (null != useBtn)
        {
            EventDelegate.Add( useBtn.onClick, OnClickUseBtn);
            this.mBtnlab = ObjectCommon.GetChildUILabel(useBtn.gameObject, "Label");
        }

        GameObject itemObj = ObjectCommon.GetChild(fram, "it");
        if (itemObj != null)
        {
            m_UIItem = itemObj.AddComponent<UIGameItemEx2>();
            if (null != m_UIItem)
            {
                m_UIItem.SetOnClicked(OnEquipItemClicked);
            }
        }

        this.mArrow = ObjectCommon.GetChild(fram, "arrow");
        if (null != this.mArrow)
        {
            mArrow.SetActive(false);
        }
    }
    public override void OnShow(object showParam = null)
    {
        EUseItemDataType type = FenteDex.Singleton<UseItemManager>.Instance.mUseItemDataType;
        if (type == EUseItemDataType.EUIDT_TreasureMap)
        {
            GameItemSlot itemSlot = GetNextTreasureMap();
            if (itemSlot != null)
            {
                mCurItemSlot = itemSlot;
                // Turns the numeric sheet id into a string, so FlushUI parses it back the same way
                // as on the non-map path.
                this.m_ItemSheet = itemSlot.GetSheetID() + string.Empty;
                if (m_ItemSheet != string.Empty){
                    FlushUI(m_ItemSheet);
                }
            }
        }
        else
        {
            List<string> param;
            param = showParam as List<string>;
            if (null != param &&
                param.Count > 0)
            {
                try
                {
                    m_ItemSheet = param[0];
                }
                catch (Exception ex)
                {
                    DebugLog.LogException(ex.Message);
                }
            }
            
            if (m_ItemSheet != string.Empty) {
                FlushUI(m_ItemSheet);
            }

            param = null;
        }
    }

    public override void OnRemove()
    {
        mArrow = null;
        mBtnlab = null;

        if (m_UIItem != null)
        {
            m_UIItem.Clear();
            m_UIItem = null;
        }
        node = null;

        mCurItemSlot = null;

        // Resets the quest manager's use-item slot when the panel is torn down.
        FenteDex.Singleton<QuestMgrEx>.GetInstance().mUseItemSlot = 0;
    }

    public override void OnClose()
    {
    }

    void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("use_item_panel");
    }
    void OnClickUseBtn()
    {
        SendUseItem( );
    }



    #region 物品使用

    void SendUseItem()
    {
        if (FenteDex.Singleton<UseItemManager>.Instance.mUseItemDataType == EUseItemDataType.EUIDT_TreasureMap)
        {
            if (mCurItemSlot != null )
            {
                // Spends one item from the matched slot; with no match on show nothing is used,
                // but the panel still closes.
                FenteDex.Singleton<UseItemManager>.GetInstance().UseItemCanAfford(mCurItemSlot.GetSlot(), 1);
            }
        }
        else
        {
            if (node != null && node.sheetID != null)
            {
                // Non-map use goes by sheet name, so the choice of bag slot is left to
                // PlayerInvManager.
                FenteDex.Singleton<PlayerInvManager>.GetInstance().UseItemBySheetName(node.sheetID.Name);
            }
        }
        OnClickCloseBtn();
    }
    /// <summary>
    /// Parses the id as a uint, so "1001" works while "" or "abc" return before any label changes;
    /// an unknown id also leaves the UI as it was.
    /// </summary>
    void FlushUI(string itemSheet)
    {
        uint sheetid = 0;
        if (false == uint.TryParse(itemSheet, out sheetid))
        {
            return;
        }

        node = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(sheetid);
        if (null == node)
        {
            return;
        }
        
        if (this.mItemName != null)
        {
            this.mItemName.text = node.m_Name;
        }

        if (this.mBtnlab != null)
        {
            mBtnlab.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ItBtnNameUse");
        }

        if (null != m_UIItem)
        {
            m_UIItem.SetSheet(node, false);
        }
    }
    void OnEquipItemClicked(UIGameItemEx2 currentSelect)
    {
        if (null == currentSelect)
        {
            return;
        }

        ItemSheet sheet = currentSelect.GetSheet();
        if (sheet == null) return;

        // A matched treasure map shows its tooltip by bag location, so the tooltip reflects that
        // slot's own item. Otherwise the tooltip is built from the sheet alone.
        if (sheet.m_ItemType == Common.TItemType.TreasureMap)
        {
            if (this.mCurItemSlot != null)
            {
                FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(
                    new TInvLocation(this.mCurItemSlot.GetInvType(), this.mCurItemSlot.GetSlot()),
                    ShowTipsType.STT_TInvLocation);
            }
            else
            {
                FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(currentSelect.GetSheet(), ShowTipsType.STT_ItemSheet);
            }
        }
        else
        {
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(currentSelect.GetSheet(), ShowTipsType.STT_ItemSheet);
        }
    }
    /// <summary>
    /// Returns the first bag slot, in slot order, holding a treasure-map item whose camp, map and
    /// x/y all equal the current map info. It returns null if the bag is missing, there is no
    /// current info, or nothing matches.
    /// </summary>
    public GameItemSlot GetNextTreasureMap()
    {

        InvBase bagInv = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetInventory(INVENTORY.TInventory.enBag);
        if (bagInv == null)
        {
            return null;
        }

        // 当前地图信息为空，表示在地图中没有检测到该物品，则不执行后续操作
        if (FenteDex.Singleton<TreasureMapManager>.GetInstance().CurTreasureMapInfo == null)
        {
            return null;
        }

        int size = bagInv.GetSlotCount();
        for (int i = 0; i < size; i++)
        {
            GameItemSlot itemSlot = bagInv.GetItemSlot(i);
            if (itemSlot == null || itemSlot.GetTreasureMapInfo() == null) continue;

            ItemSheet itemSheet = itemSlot.GetSheet();
            if (itemSheet == null || itemSheet.m_ItemType != Common.TItemType.TreasureMap) continue;

            ZentaRix.PBTreasureMapInfo tInfo = itemSlot.GetTreasureMapInfo();

            if (FenteDex.Singleton<TreasureMapManager>.GetInstance().CurTreasureMapInfo.camp_id == tInfo.camp_id &&
                FenteDex.Singleton<TreasureMapManager>.GetInstance().CurTreasureMapInfo.map_id == tInfo.map_id &&
                FenteDex.Singleton<TreasureMapManager>.GetInstance().CurTreasureMapInfo.coordinate_x == tInfo.coordinate_x &&
                FenteDex.Singleton<TreasureMapManager>.GetInstance().CurTreasureMapInfo.coordinate_y == tInfo.coordinate_y)
            {
                return itemSlot;
            }
        }

        return null;
    }
    #endregion
}
