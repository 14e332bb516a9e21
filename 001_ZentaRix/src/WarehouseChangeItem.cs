/*
 * Shows one row of the warehouse change list for the warehouse equipped at index mIndex: its name,
 * the expiry time of its pack item, the pack's icon and name, and the number of slots that pack
 * gives. Clicking the icon stores this warehouse in WareHouseManager.m_CurUnLoadRepIndex and opens
 * a tooltip with an unload button. The change button opens an item picker filtered by that slot
 * number; a picked bag item goes through a confirm dialog, and only after confirmation is the
 * change request sent. The picked location is kept in a field between the picker callback and the
 * confirmation.
 */
using UnityEngine;
using Client;
using Network;
using PROTOCOL;
using PROTOCOL.CLIENT;
using GameCmd = PROTOCOL.GameCmd;
using Games.Item;
using Games.GlobeDefine;
using Games.Core;
using Games.ExpressionImage;
using Games.LogicObj;
using GCGame.Manager;
using FenteDex;

///////////////////////////仓库变换界面
internal class WareHouseChangeItem : UIListItem
{
	ExUIRichLabel m_PackNameLabel;
	ExUIRichLabel m_TimeLabel;
	UILabel m_RepName;
	UIGameItemEx2 m_Item;
    /// <summary>
    /// Warehouse inventory type of this row, used for the name lookup, the unload target and the
    /// change request.
    /// </summary>
    INVENTORY.TInventory m_CurInventory;
    /// <summary>
    /// Slot count of the current pack, handed to the picker.
    /// </summary>
    uint m_WareItemSlotNum = 0;
    INVENTORY.TInvLocation m_SelectBagSlotLoc;
    
    void Awake()
    {
		m_PackNameLabel = ObjectCommon.GetChildExUIRichLabel(this.gameObject, "name");
		m_TimeLabel = ObjectCommon.GetChildExUIRichLabel(this.gameObject, "time");
		m_Item = ObjectCommon.AddChildComponent<UIGameItemEx2>(this.gameObject, "it");
		if (m_Item != null)
		{
			m_Item.SetOnClicked(OnClickRepSlotItem);
		}
        m_RepName = ObjectCommon.GetChildUILabel(this.gameObject, "l1");
        UIButton btn = ObjectCommon.GetChildUIButton(this.gameObject, "Btn1");
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, ChangeWarehouseBtn);
        }
    }
    #region init
    public override void OnInitItem()
    {
        // Reset first, so a row that returns early offers 0 to the picker.
        m_WareItemSlotNum = 0;
        InvBase cur = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetEquipRepSlot(mIndex);
        if (cur == null)
        {
            ClearUI();
            return;
        }
        m_CurInventory = cur.GetInvType();
        if (m_RepName != null)
            m_RepName.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("RepName" + (int)m_CurInventory);
        GameItemSlot repItemSlot = cur.GetRepItemSlot();
        if (repItemSlot == null)
        {
            ClearUI();
            return;
        }
        if(m_TimeLabel != null)
        {
            // Red when GetExpirationState returns 0, matching the panel's expiry label.
            m_TimeLabel.color = ( 0 == FenteDex.Singleton<FenteDex.WareHouseManager>.GetInstance().GetExpirationState(repItemSlot.GetExpirtedTime()) ) ? PkgSetting.BgRed : PkgSetting.MainText;
            m_TimeLabel.text = FenteDex.Singleton<FenteDex.WareHouseManager>.GetInstance().GetExpirationStr(repItemSlot.GetExpirtedTime()) ;
        }
        T3Sheets.ItemSheet sheet = repItemSlot.GetSheet();
        if(sheet == null)
        {
            ClearUI();
            return;
        }
        if(m_Item != null)
        {
			m_Item.SetInfo(m_CurInventory);
            // Set only when the icon exists; otherwise the slot number stays 0.
            m_WareItemSlotNum = sheet.GetPackItemSlotNum();
        }
        if (m_PackNameLabel != null)
        {
			m_PackNameLabel.text = sheet.GetNameWithColor();
        }


    }
    #endregion

    #region 清理UI界面
    void ClearUI()
    {
        if (m_Item != null)
        {
            m_Item.Clear();
        }
        if (m_PackNameLabel != null)
        {
            m_PackNameLabel.text = string.Empty;
        }
        if (m_TimeLabel != null)
        {
            m_TimeLabel.text = string.Empty;
        }
        if (m_RepName != null)
            m_RepName.text = string.Empty;
    }
    #endregion

    #region UI中事件
    void OnClickRepSlotItem(UIGameItemEx2 currentSelect)
    {
        if(null == currentSelect)
        {
            return;
        }
        FenteDex.Singleton<FenteDex.WareHouseManager>.GetInstance().m_CurUnLoadRepIndex = m_CurInventory;

        string[] arrStrSelectAdd = new string[] { "UnLoadFromRep" };
        UIToolTipManagerEx.CTipBtnCSS consumeBtnCSS = FenteDex.Singleton<UIToolTipManagerEx>.GetInstance().GetConsumeBtnCSS(arrStrSelectAdd);
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(currentSelect.GetInfo(), consumeBtnCSS, ShowTipsType.STT_UnloadFromRep);
    }

    void ChangeWarehouseBtn()
    {
        // The picker gets the slot number both through CommonSelectManager and as the filter for
        // GetWarehouseItemList.
        FenteDex.Singleton<CommonSelectManager>.GetInstance().m_WareSlotNum = m_WareItemSlotNum;
        FenteDex.Singleton<CommonSelectManager>.GetInstance().ShowItemSelect(CommonSelectType.CST_WareHouse, OnClickChangeBtn, FenteDex.Singleton<FenteDex.WareHouseManager>.GetInstance().GetWarehouseItemList(m_WareItemSlotNum), "cst_default_title");
    }
    void OnClickChangeBtn(object param)
    {
        // Kept in a field because the confirm dialog later calls ChangeAffirm without parameters.
        m_SelectBagSlotLoc = param as INVENTORY.TInvLocation;
        if(m_SelectBagSlotLoc == null)
        {
            return;
        }
        GameItemSlot itemSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(m_SelectBagSlotLoc);
        if(itemSlot == null)
        {
            return;
        }
        string strChange = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("change_ware_item"), itemSlot.GetNameRText(false));
        FenteDex.Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(strChange, ChangeAffirm, null, Common.TConsumeFunction.None);

    }
    void ChangeAffirm()
    {
        if (m_SelectBagSlotLoc == null)
        {
            return;
        }
        // Sends the chosen bag slot together with this row's warehouse type.
        FenteDex.Singleton<FenteDex.WareHouseManager>.GetInstance().SendChangeWareItem(m_SelectBagSlotLoc.Slot, (int)m_CurInventory);
    }
    #endregion
}
