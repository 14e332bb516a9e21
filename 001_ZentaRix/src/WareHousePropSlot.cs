/*
 * Wraps one warehouse slot's GameObject. InitComponent must run first to find the item view and
 * the lock, add and select markers; after that InitValue shows the inventory's item, a lock or an
 * empty slot. Clicking a locked slot sends an unlock request. Clicking an empty slot opens an item
 * picker and asks for confirmation before SendChangeWareItem. Clicking a filled slot raises
 * WarehouseSlotItemClick with the inventory index.
 */
using FenteDex;
using T3StringManager;
using UnityEngine;

/// <summary>
/// 仓库中的物品槽
/// </summary>
class WareHousePropSlot
{
	private UIGameItemEx2 m_SlotItem = null;
	private GameObject m_LockGo = null;
	private GameObject m_AddGo = null;
	private GameObject m_SelectGo = null;
	private GameObject m_Go = null;
	private INVENTORY.TInventory m_CurInventory;
	private InvBase m_RepGameSlot = null;
	/// <summary>
	/// Bag slot chosen in the picker, held until the confirm window's ChangeAffirm sends it.
	/// </summary>
	private int m_BagSlotId = 0;
	public WareHousePropSlot()
	{
	}
	public void InitComponent(GameObject go)
	{
		m_Go = go;
		m_SlotItem = ObjectCommon.AddChildComponent<UIGameItemEx2>(go, "it");
		if (null != m_SlotItem)
		{
			m_SlotItem.SetOnClicked(ClickGameItemSlot);
		}

		m_LockGo = ObjectCommon.GetChild(go, "suo", false);
		if (null != m_LockGo)
			m_LockGo.SetActive(false);

		m_AddGo = ObjectCommon.GetChild(go, "jia", false);
		if (null != m_AddGo)
			m_AddGo.SetActive(false);

		m_SelectGo = ObjectCommon.GetChild(go, "select", false);
		if (null != m_SelectGo)
			m_SelectGo.SetActive(false);
	}
	/// <summary>
	/// Only drops references; the GameObjects themselves are not destroyed.
	/// </summary>
	public void RemoveUI()
	{
		if (m_SlotItem != null)
		{
			m_SlotItem = null;
		}

		if (m_LockGo != null)
		{
			m_LockGo = null;
		}

		if (m_AddGo != null)
		{
			m_AddGo = null;
		}

		if (m_SelectGo != null)
		{
			m_SelectGo = null;
		}

		if (m_Go != null)
		{
			m_Go = null;
		}
	}
	public void InitValue(INVENTORY.TInventory inventoryIndex)
	{
		// Does nothing when InitComponent found no item view.
		if (m_SlotItem == null)
			return;
		m_CurInventory = inventoryIndex;

		m_RepGameSlot = PlayerInvManager.GetInstance().GetInventory(inventoryIndex);
		// With no inventory for this index, the slot shows as locked, and ClickGameItemSlot then
		// sends an unlock request instead.
		if (m_RepGameSlot == null)
		{
			if (m_LockGo != null)
				m_LockGo.SetActive(true);
			m_SlotItem.Clear();
			return;
		}

		if (m_LockGo != null)
			m_LockGo.SetActive(false);
		GameItemSlot tempItemSlot = m_RepGameSlot.GetRepItemSlot();
		if (tempItemSlot == null)
		{
			m_SlotItem.Clear();
			return;
		}
		T3Sheets.ItemSheet tempItemSheet = tempItemSlot.GetSheet();
		if (tempItemSheet != null)
			m_SlotItem.SetSheet(tempItemSheet);
		else
		{
			m_SlotItem.Clear();
		}
		// An item whose expiry time WareHouseManager reports as expired is shown grey.
		EExpirationState expState = WareHouseManager.GetInstance().GetExpirationState(tempItemSlot.GetExpirtedTime());
		m_SlotItem.SetGrey(expState == EExpirationState.e_Expiration);
	}
	public void SetActive(bool active)
	{
		if (m_Go == null)
			return;
		m_Go.SetActive(active);
	}
	public void SetSelect(bool select)
	{
		if (null != m_SelectGo)
			m_SelectGo.SetActive(select);
	}
	private void ClickGameItemSlot(UIGameItemEx2 currentSelect)
	{
		if (m_RepGameSlot == null)
		{
			WareHouseManager.GetInstance().SendUnlockWareItem((int)m_CurInventory);
			return;
		}
		GameItemSlot itemSlot = m_RepGameSlot.GetRepItemSlot();
		if (itemSlot == null || itemSlot.GetSheet() == null)
		{
			// Resets the picker's m_WareSlotNum to 0 and opens it on the warehouse item list. The
			// chosen location comes back to OnClickChangeBtn.
			CommonSelectManager.GetInstance().m_WareSlotNum = 0;
			CommonSelectManager.GetInstance().ShowItemSelect(CommonSelectType.CST_WareHouse, new CommonSelectManager.OkBtnClicked(OnClickChangeBtn), 
				WareHouseManager.GetInstance().GetWarehouseItemList(0), "cst_default_title");
		}
		else
		{
			ClientEvent evt = ClientEventManager.GetInstance().AddEvent(Common.GameEventID.WarehouseSlotItemClick);
			if (evt != null)
			{
				evt.AddParameter((int)m_CurInventory);
			}
		}
	}

	private void OnClickChangeBtn(object param)
	{
		// A parameter that is not a TInvLocation, or a location holding no item, returns without
		// showing the confirm window.
		INVENTORY.TInvLocation loc = param as INVENTORY.TInvLocation;
		if (loc == null)
		{
			return;
		}
		m_BagSlotId = loc.Slot;
		GameItemSlot itemSlot = PlayerInvManager.GetInstance().GetItem(loc);
		if (itemSlot == null)
		{
			return;
		}
		string itemString = string.Format(StringManagerParser.instance().GetStaticStringVal("equip_ware_item"), itemSlot.GetNameRText(false));
		AffrimManager.GetInstance().ShowAffrimWindow(itemString, ChangeAffirm, null, Common.TConsumeFunction.None);
	}

	private void ChangeAffirm()
	{
		WareHouseManager.GetInstance().SendChangeWareItem(m_BagSlotId, (int)m_CurInventory);
	}
}
