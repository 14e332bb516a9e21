/*
 * Drives one row of an equipment repair list. Awake finds the child widgets by name. OnInitItem
 * takes this row's location from CEquipFixPanel.m_EquipInvList at mIndex, fills the icon and level
 * label, and shows a repair tip when that slot's endurance is at or below the configured fraction
 * of its maximum. Clicking the row or its icon selects this index in the parent list view and
 * raises GEEquipFixItemChanged with the location. The tip reads CEquipFixManager's cost list only
 * when RefreshTipLabelStatus runs.
 */
using System;
using System.Collections.Generic;
using FenteDex;
using UnityEngine;

public class CEquipFixItem : UIListItem
{
	public delegate void OnClickDelegate(INVENTORY.TInvLocation loc);

	private UIButton m_EventBtn;
	private GameObject m_GameSlotObj;
	private UIGameItemEx2 m_GameUIItem;
	private GameObject m_Select;
	private GameObject m_Select1;
	private UILabel m_lv;
	/// <summary>
	/// Bound in OnInitItem and null until a valid index is bound; RefreshTipLabelStatus and
	/// OnClickItem do nothing while it is null.
	/// </summary>
	public INVENTORY.TInvLocation m_Loc;
	public CEquipFixItem.OnClickDelegate OnClick;
	private ExUIRichLabel mFixTipLabel;

	private void Awake()
	{
		this.m_EventBtn = base.gameObject.GetComponent<UIButton>();
		if (this.m_EventBtn != null)
		{
			// Set replaces any existing onClick handlers instead of adding one more.
			EventDelegate.Set(this.m_EventBtn.onClick, new EventDelegate.Callback(this.OnBtnEventClick));
		}
		this.m_GameSlotObj = ObjectCommon.GetChild(base.gameObject, "it", false);
		if (this.m_GameSlotObj != null)
		{
			this.m_GameUIItem = this.m_GameSlotObj.GetComponent<UIGameItemEx2>();
			if (this.m_GameUIItem == null)
			{
				// Adds the component when the prefab lacks it, so the icon click hook below always
				// has a target.
				this.m_GameUIItem = this.m_GameSlotObj.AddComponent<UIGameItemEx2>();
			}
			this.m_GameUIItem.SetOnClicked(new UIGameItemEx2.HandleItemClicked(this.OnClickItem));
		}
		this.m_Select = ObjectCommon.GetChild(base.gameObject, "ss1", false);
		if (this.m_Select != null)
		{
			this.m_Select.SetActive(false);
		}
		this.m_Select1 = ObjectCommon.GetChild(base.gameObject, "ss2", false);
		if (this.m_Select1 != null)
		{
			this.m_Select1.SetActive(false);
		}
		this.m_lv = ObjectCommon.GetChildUILabel(base.gameObject, "l_lv");
		this.mFixTipLabel = ObjectCommon.GetChildRichLabel(base.gameObject, "tip");
		if (this.mFixTipLabel != null)
		{
			this.mFixTipLabel.gameObject.SetActive(false);
			this.mFixTipLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixTipTxt");
		}
	}

	private void OnDestroy()
	{
		this.m_EventBtn = null;
		this.m_GameSlotObj = null;
		this.m_Select = null;
		this.m_Select1 = null;
		this.m_lv = null;
		this.m_Loc = null;
		if (this.m_GameUIItem != null)
		{
			this.m_GameUIItem.Clear();
		}
		this.m_GameUIItem = null;
	}

	public override void OnInitItem()
	{
		List<INVENTORY.TInvLocation> list = CEquipFixPanel.m_EquipInvList;
		if (list == null)
		{
			return;
		}
		// An out-of-range index skips binding but still reaches RefreshTipLabelStatus, which then
		// uses whatever location was bound before.
		if (this.mIndex > -1 && this.mIndex < list.Count)
		{
			INVENTORY.TInvLocation m_Loc = list[this.mIndex];
			if (m_Loc == null)
			{
				return;
			}
			this.m_Loc = m_Loc;
			if (this.m_GameSlotObj == null)
			{
				return;
			}
			if (this.m_GameUIItem != null)
			{
				this.m_GameUIItem.SetMask(false);
				this.m_GameUIItem.SetLock(false);
				this.m_GameUIItem.SetInfo(m_Loc, Common.ERole.NB_ROLES, Common.ESex.NoSex);
			}
			if (this.m_lv != null)
			{
				T3Sheets.ItemSheet itemSheet = Singleton<PlayerInvManager>.GetInstance().GetItemSheet(m_Loc);
				if (itemSheet != null)
				{
					// Shows the item's minimum user level followed by the localized level suffix.
					this.m_lv.text = string.Format("{0}{1}", itemSheet.userMinLevel.ToString(), T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl"));
				}
			}
			// Rebinding the selected row replays the click, so listeners get GEEquipFixItemChanged
			// for the current selection without a user click.
			if (this.mIndex == this.mSelectIndex)
			{
				this.SetSelect(true);
				this.OnBtnEventClick();
			}
			else
			{
				this.SetSelect(false);
			}
		}
		this.RefreshTipLabelStatus();
	}

	public void RefreshTipLabelStatus()
	{
		if (this.m_Loc == null)
		{
			return;
		}
		int slot = (int)this.m_Loc.Slot;
		ZentaRix.PBEnduranceCostInfo enduranceCostInfoBySlot = Singleton<CEquipFixManager>.GetInstance().GetEnduranceCostInfoBySlot(slot);
		if (enduranceCostInfoBySlot == null)
		{
			// With no cost entry for this slot, the tip label keeps its previous visibility.
			return;
		}
		// For example, with max 100 and a setting of 0.2, current 20 shows the tip and 21 hides
		// it.
		bool flag = (float)enduranceCostInfoBySlot.cur_endurance <= (float)enduranceCostInfoBySlot.max_endurance * xyjClient.Setting.EquipEnduranceStateTipMax;
		if (this.mFixTipLabel != null)
		{
			this.mFixTipLabel.gameObject.SetActive(flag);
		}
	}

	public override void SetSelect(bool state)
	{
		if (this.m_Select != null)
		{
			this.m_Select.SetActive(state);
		}
		if (this.m_Select1 != null)
		{
			this.m_Select1.SetActive(state);
		}
	}

	private void OnClickItem(UIGameItemEx2 currentSelect)
	{
		if (this.m_Loc == null)
		{
			return;
		}
		if (this.m_EventBtn != null)
		{
			// Runs the row button's handlers, so an icon click selects the row just as a row click
			// does.
			EventDelegate.Execute(this.m_EventBtn.onClick);
		}
		bool flag = Singleton<CGuideManager>.GetInstance().IsShowForceGuide();
		// During a forced guide the selection still happens, but the tooltip is suppressed.
		if (flag)
		{
			return;
		}
		Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(this.m_Loc, ShowTipsType.STT_TInvLocation);
	}

	public void OnBtnEventClick()
	{
		if (base.listView != null)
		{
			base.listView.SetSelectByIndex(this.mIndex);
		}
		// The location is the event's only parameter and is null if none was bound.
		ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEEquipFixItemChanged);
		if (clientEvent != null)
		{
			clientEvent.AddParameter(this.m_Loc);
		}
	}
}
