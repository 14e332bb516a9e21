/*
 * Keeps client-side equipment endurance state: a per-slot cost list set by RefreshCostList, two
 * lazily loaded repair item sheets, a stored recover-item sheet ID, and whether the endurance
 * state tip is open. Three paths decide that tip with one test, current endurance at or below max
 * times EquipEnduranceStateTipMax. These are a one-time scan of worn equipment, a scan of a server
 * endurance notice, and a rescan of the cost list after each endurance update. Updates raise
 * GEEnduranceRefresh so views such as the repair rows can redraw, and Clear resets the one-time
 * scan and the tip flag.
 */
using System.Collections.Generic;
using FenteDex;
using UnityEngine;

public class CEquipFixManager : Singleton<CEquipFixManager>
{
	/// <summary>
	/// Null until RefreshCostList runs, and slot lookups return null until then; entries are
	/// matched by slot and the first match wins.
	/// </summary>
	private List<ZentaRix.PBEnduranceCostInfo> mCostListInfos;

	private T3Sheets.ItemSheet mSheetLeft;

	private T3Sheets.ItemSheet mSheetRight;

	private uint mEnduranceRecoverItemSheetID;

	public EquipFixTabType m_EquipFixTabType;

	private bool mIsEquipFixStateTipShow;

	/// <summary>
	/// Lets CheckAllEquipEndurance scan only once until Clear runs.
	/// </summary>
	private bool mCheckAllEquipEndurance;

	public T3Sheets.ItemSheet SheetLeft
	{
		get
		{
			// Loaded on first access by a sheet name from settings; if the lookup fails or is not
			// an ItemSheet, it stays null and is tried again on the next access.
			if (this.mSheetLeft == null)
			{
				this.mSheetLeft = (Singleton<SheetManager>.GetInstance().GetSheetByName(xyjClient.Setting.EquipFixItemName) as T3Sheets.ItemSheet);
			}
			return this.mSheetLeft;
		}
	}

	public T3Sheets.ItemSheet SheetRight
	{
		get
		{
			if (this.mSheetRight == null)
			{
				this.mSheetRight = (Singleton<SheetManager>.GetInstance().GetSheetByName(xyjClient.Setting.EquipFixBigItemName) as T3Sheets.ItemSheet);
			}
			return this.mSheetRight;
		}
	}

	public void Clear()
	{
		this.mCheckAllEquipEndurance = false;
		this.mIsEquipFixStateTipShow = false;
	}

	public void CheckAllEquipEndurance()
	{
		if (this.mCheckAllEquipEndurance)
		{
			return;
		}
		List<INVENTORY.TInvLocation> sortedList = Singleton<PlayerInvManager>.GetInstance().GetSortedList(TItemAssemble.enEquip, null);
		if (sortedList == null)
		{
			return;
		}
		// The scan is marked done only when some equipment exists, so a call made while the list
		// is empty runs again later.
		if (sortedList.Count > 0)
		{
			this.mCheckAllEquipEndurance = true;
		}
		for (int i = 0; i < sortedList.Count; i++)
		{
			if (sortedList[i] != null)
			{
				GameItemSlot item = Singleton<PlayerInvManager>.GetInstance().GetItem(sortedList[i]);
				if (item != null)
				{
					int itemEndurance = item.GetItemEndurance();
					int itemEnduranceMax = item.GetItemEnduranceMax();
					// The first worn item at or below the threshold opens the tip and stops the
					// scan, e.g. with max 200 and a setting of 0.25, endurance 50 opens it and 51
					// does not; this path never closes the tip.
					if ((float)itemEndurance <= (float)itemEnduranceMax * xyjClient.Setting.EquipEnduranceStateTipMax)
					{
						Singleton<StateTipManager>.GetInstance().ChangeState(true, Common.StateTipType.EquipEnduranceFix, Common.StateTipStatus.Open, 0u);
						this.mIsEquipFixStateTipShow = true;
						break;
					}
				}
			}
		}
	}

	public bool IsEquipFixStateTipShow()
	{
		// The query runs the one-time scan first, so the first call may open the state tip as a
		// side effect.
		this.CheckAllEquipEndurance();
		return this.mIsEquipFixStateTipShow;
	}

	public void SetEnduranceRecoverItemSheetID(uint index)
	{
		this.mEnduranceRecoverItemSheetID = index;
	}

	public uint GetEnduranceRecoverItemSheetID()
	{
		return this.mEnduranceRecoverItemSheetID;
	}

	public ZentaRix.PBEnduranceCostInfo GetEnduranceCostInfoBySlot(int slot)
	{
		if (this.mCostListInfos == null)
		{
			return null;
		}
		for (int i = 0; i < this.mCostListInfos.Count; i++)
		{
			if (this.mCostListInfos[i] != null)
			{
				if (this.mCostListInfos[i].slot == slot)
				{
					return this.mCostListInfos[i];
				}
			}
		}
		return null;
	}

	public List<ZentaRix.PBEnduranceCostInfo> GetCostListInfos()
	{
		return this.mCostListInfos;
	}

	public void RefreshCostList(List<ZentaRix.PBEnduranceCostInfo> list)
	{
		// The previous list is emptied before the reference is swapped, so passing the current
		// list back in leaves it empty.
		if (this.mCostListInfos != null)
		{
			this.mCostListInfos.Clear();
		}
		this.mCostListInfos = list;
		ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEEnduranceRefresh);
		if (clientEvent != null)
		{
			clientEvent.SetID(Common.GameEventID.GEEnduranceRefresh);
		}
	}

	public void RefreshEnduranceRecoverValue(int slot, int cur_endurance, int max_endurance, int after_endurance)
	{
		ZentaRix.PBEnduranceCostInfo enduranceCostInfoBySlot = this.GetEnduranceCostInfoBySlot(slot);
		if (enduranceCostInfoBySlot != null)
		{
			// The gain is taken before the entry is overwritten, e.g. old max 80 and new max 100
			// give 20 for the RecoverPropTips message; no message appears unless max rose.
			int num = max_endurance - enduranceCostInfoBySlot.max_endurance;
			enduranceCostInfoBySlot.cur_endurance = cur_endurance;
			enduranceCostInfoBySlot.max_endurance = max_endurance;
			enduranceCostInfoBySlot.after_endurance = after_endurance;
			if (num > 0)
			{
				string message = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("RecoverPropTips"), num);
				Singleton<Common.MessageCodeMgr>.GetInstance().ShowMsgText(message);
			}
		}
		// Runs even when the slot has no entry, so the tip state and refresh event follow the list
		// as it stands.
		this.CheckEquipEnduranceStateTipStatus();
		ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEEnduranceRefresh);
		if (clientEvent != null)
		{
			clientEvent.SetID(Common.GameEventID.GEEnduranceRefresh);
		}
	}

	public void RefreshCurEnduranceCostInfo(int slot, int endurance)
	{
		ZentaRix.PBEnduranceCostInfo enduranceCostInfoBySlot = this.GetEnduranceCostInfoBySlot(slot);
		if (enduranceCostInfoBySlot != null)
		{
			// After a full recovery all three endurance fields equal the new value and both costs
			// are zero.
			enduranceCostInfoBySlot.cur_endurance = endurance;
			enduranceCostInfoBySlot.max_endurance = endurance;
			enduranceCostInfoBySlot.after_endurance = endurance;
			enduranceCostInfoBySlot.money = 0;
			enduranceCostInfoBySlot.xianfu = 0;
			string message = T3StringManager.StringManagerParser.instance().GetStaticStringVal("RecoverPropSucceedTips");
			Singleton<Common.MessageCodeMgr>.GetInstance().ShowMsgText(message);
		}
		this.CheckEquipEnduranceStateTipStatus();
		ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEEnduranceRefresh);
		if (clientEvent != null)
		{
			clientEvent.SetID(Common.GameEventID.GEEnduranceRefresh);
		}
	}

	public List<INVENTORY.TInvLocation> GetEnduranceRecoverItems()
	{
		List<INVENTORY.TInvLocation> list = null;
		// Keeps bag equipment whose sheet has a positive EnduranceRecover value, in sorted order,
		// and returns null rather than an empty list when none match.
		List<INVENTORY.TInvLocation> sortedList = Singleton<PlayerInvManager>.GetInstance().GetSortedList(TItemAssemble.enBagEquip, null);
		for (int i = 0; i < sortedList.Count; i++)
		{
			if (sortedList[i] != null)
			{
				GameItemSlot item = Singleton<PlayerInvManager>.GetInstance().GetItem(sortedList[i]);
				if (item != null)
				{
					T3Sheets.ItemSheet sheet = item.GetSheet();
					if (sheet != null)
					{
						if (sheet.EnduranceRecover() > 0)
						{
							if (list == null)
							{
								list = new List<INVENTORY.TInvLocation>();
							}
							list.Add(sortedList[i]);
						}
					}
				}
			}
		}
		return list;
	}

	public void RefreshItemEnduranceInfo(ZentaRix.PBMsgAllItemEnduranceNotice pb)
	{
		if (pb == null || pb.all_endurance_list == null)
		{
			return;
		}
		ZentaRix.PBMsgItemEnduranceNotice pBMsgItemEnduranceNotice = null;
		for (int i = 0; i < pb.all_endurance_list.Count; i++)
		{
			// Once the tip is open, later entries in the notice are not examined and their items'
			// endurance is not set here.
			if (this.mIsEquipFixStateTipShow)
			{
				break;
			}
			pBMsgItemEnduranceNotice = pb.all_endurance_list[i];
			if (pBMsgItemEnduranceNotice != null)
			{
				if ((float)pBMsgItemEnduranceNotice.cur_endurance <= (float)pBMsgItemEnduranceNotice.max_endurance * xyjClient.Setting.EquipEnduranceStateTipMax)
				{
					// Only a low entry is matched to a worn item by slot; the first match gets its
					// endurance set and opens the tip, which also ends the outer loop.
					List<INVENTORY.TInvLocation> sortedList = Singleton<PlayerInvManager>.GetInstance().GetSortedList(TItemAssemble.enEquip, null);
					for (int j = 0; j < sortedList.Count; j++)
					{
						if (sortedList[j] != null)
						{
							GameItemSlot item = Singleton<PlayerInvManager>.GetInstance().GetItem(sortedList[j]);
							if (item != null)
							{
								if (pBMsgItemEnduranceNotice.slot == item.GetSlot())
								{
									item.SetEnduranceValue(pBMsgItemEnduranceNotice.cur_endurance);
									Singleton<StateTipManager>.GetInstance().ChangeState(true, Common.StateTipType.EquipEnduranceFix, Common.StateTipStatus.Open, 0u);
									this.mIsEquipFixStateTipShow = true;
									break;
								}
							}
						}
					}
				}
			}
		}
		// Both events are raised whatever the notice contained.
		Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEBattleScoreChanged);
		Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEEquipDurableLost);
	}

	private void CheckEquipEnduranceStateTipStatus()
	{
		if (this.mCostListInfos == null)
		{
			return;
		}
		for (int i = 0; i < this.mCostListInfos.Count; i++)
		{
			if (this.mCostListInfos[i] != null)
			{
				// Unlike the other checks, this one also closes the tip and clears the flag when
				// no entry is low.
				if ((float)this.mCostListInfos[i].cur_endurance <= (float)this.mCostListInfos[i].max_endurance * xyjClient.Setting.EquipEnduranceStateTipMax)
				{
					Singleton<StateTipManager>.GetInstance().ChangeState(true, Common.StateTipType.EquipEnduranceFix, Common.StateTipStatus.Open, 0u);
					this.mIsEquipFixStateTipShow = true;
					return;
				}
			}
		}
		Singleton<StateTipManager>.GetInstance().ChangeState(false, Common.StateTipType.EquipEnduranceFix, Common.StateTipStatus.Open, 0u);
		this.mIsEquipFixStateTipShow = false;
	}
}
