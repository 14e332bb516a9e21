/*
 * Tracks which warehouse and bag slots the player is working with and turns them into server
 * requests for moving items between bag and warehouse, swapping, unlocking and unloading
 * warehouses. Item lists for the UI come from PlayerInvManager. GetSortedList gathers and sorts
 * the non-empty slots of the inventory in m_CurrType. GetWarehouseItemList takes the
 * warehouse-filtered bag list and drops expired items using GetExpirationState. The Go and Send
 * methods read only the fields and arguments they are given, so callers must set m_CurrType,
 * m_CurrWareLoc, m_CurrBagLoc or m_CurUnLoadRepIndex before calling them.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Logic.Utility;
namespace FenteDex
{
	public class WareHouseManager : Singleton<WareHouseManager>
	{
		// 操作的对象类型
		public INVENTORY.TInventory m_CurrType = INVENTORY.TInventory.enRepBagOne;
		public INVENTORY.TInvLocation m_CurrWareLoc;              // 仓库当前的位置
		public INVENTORY.TInvLocation m_CurrBagLoc;               // 包裹当前的位置

		/// <summary>
		/// Parsed warehouse cell config; null until LoadRepCfg runs, and GetRepCount uses its
		/// fallback while this or its cell list is missing.
		/// </summary>
		private REP.PBCellAll       m_RepAll;
        public INVENTORY.TInventory m_CurUnLoadRepIndex = INVENTORY.TInventory.enInvCount;      //卸载仓库代码使用，和m_CurrType分开使用，防止冲突

		public WareHouseManager()
		{
		}

        public void InitInvWarehouses()
		{
        }

        private void LoadRepCfg(string xmlText)
        {
            // Replaces any earlier config as a whole rather than merging into it.
            m_RepAll = GenericXmlSerializer.ReadFromXmlString<REP.PBCellAll>(xmlText);
        }

        private void ClearConfigData()
        {
            // Empties the cell list but keeps m_RepAll, so GetRepCount then returns 0 rather than
            // the fallback.
            if (m_RepAll != null && m_RepAll.cell != null)
                m_RepAll.cell.Clear();
        }

		// 获取仓库的个数
		public int GetRepCount()
		{
			if (m_RepAll != null && m_RepAll.cell != null)
				return m_RepAll.cell.Count;
			// Fixed fallback used when no config or no cell list has been loaded.
			return 5;
		}

		/// <summary>
		/// Returns null if the inventory for m_CurrType is missing, or an empty list if every slot
		/// is empty.
		/// </summary>
		public List<INVENTORY.TInvLocation> GetSortedList()
		{
			// 获取个包裹
			InvBase invBase = PlayerInvManager.GetInstance().GetInventory(m_CurrType);
			if (invBase == null)
			{
				return null;
			}

			// 获取排序后的列表
			List<INVENTORY.TInvLocation> invList = new List<INVENTORY.TInvLocation>();
			List<GameItemSlot> itemList = new List<GameItemSlot>();
			int nCount = invBase.GetSlotCount();
			for (int i = 0; i < nCount; i++)
			{
				GameItemSlot itemSlot = invBase.GetItemSlot(i);
				if (itemSlot == null || itemSlot.Empty())
					continue;
				itemList.Add(itemSlot);
			}
			// Sorts in place through ref; only non-empty slots reach this point.
			PlayerInvManager.GetInstance().SortSlotList(ref itemList);
			for (int i = 0; i < itemList.Count; i++)
			{
				GameItemSlot itemSlot = itemList[i];
				if (itemSlot == null)
					continue;
				int slot = (int)itemSlot.GetSlot();
				// A slot reporting -1 has no position and cannot become a location, so it is
				// skipped.
				if (slot == -1)
					continue;
				// The location takes its inventory type from m_CurrType, not from the slot itself.
				INVENTORY.TInvLocation invLoc = new INVENTORY.TInvLocation(m_CurrType, slot);
				invList.Add(invLoc);
			}
			return invList;
		}

		/// <summary>
		/// slotNum is not read. The list is the bag filtered for the warehouse, already sorted,
		/// minus unresolvable and expired items; items with expiry 0 count as e_Forever and are
		/// kept.
		/// </summary>
		public List<INVENTORY.TInvLocation> GetWarehouseItemList(uint slotNum)
		{
			PlayerInvManager.CItemFilterParam param = PlayerInvManager.GetInstance().GetFormulaFilterParam(TItemSelectType.Warehouse);
			List<INVENTORY.TInvLocation> invList = PlayerInvManager.GetInstance().GetSortedList(param, TItemAssemble.enBag, null);

			if(null == invList)
			{
				return null;
			}
			else
			{
				List<INVENTORY.TInvLocation> resultList = new List<INVENTORY.TInvLocation>();

				for(int i = 0;i < invList.Count;i ++)
				{
					GameItemSlot itemSlot = PlayerInvManager.GetInstance().GetItem(invList[i]);

					// Only e_Expiration excludes an item; e_Forever and e_NotExpiration both pass.
					if(itemSlot == null || GetExpirationState(itemSlot.GetExpirtedTime()) == EExpirationState.e_Expiration)
					{
						continue;
					}
					else
					{
						resultList.Add(invList[i]);
					}
				}

				return resultList;
			}
		}

		// 从仓库中取物品到包裹
		public void GoToBag()
		{
			if (m_CurrWareLoc == null)
			{
				return;
			}
			
			// Sends the location's own inventory type, so the item leaves whichever warehouse
			// m_CurrWareLoc points at.
			T3MsgHandle.MsgItem.SendRepMoveToBagRequest((int)m_CurrWareLoc.InvType, m_CurrWareLoc.Slot);
		}

		// 从包裹中存物品到仓库
		public void GoToWare()
		{
			if (m_CurrBagLoc == null)
			{
				return;
			}
			
			// Unlike GoToBag, the target is m_CurrType, not a type taken from m_CurrBagLoc; only
			// the bag slot number is read from that location.
			T3MsgHandle.MsgItem.SendRepRecvFromBagRequest((int)m_CurrType, m_CurrBagLoc.Slot);
		}

        //从仓库中卸载物品
        public void UnLoadFromRep()
        {
            // Sends -1 as the bag slot together with m_CurUnLoadRepIndex, which stays enInvCount
            // until a caller sets it.
            T3MsgHandle.MsgWareHouse.SendChanageRepRequest(-1, (int)m_CurUnLoadRepIndex);
        }

        public void SendChangeWareItem(int bgSlot, int repIndex)
        {
            T3MsgHandle.MsgWareHouse.SendChanageRepRequest(bgSlot, repIndex);
        }

        public void SendUnlockWareItem(int repSlot)
        {
            T3MsgHandle.MsgWareHouse.SendUnLockRequest(repSlot);
        }


		//物品过期
		public EExpirationState GetExpirationState(uint expirationTime)
		{
			if (expirationTime == 0)                                                              // 永不过期
				return EExpirationState.e_Forever;
			
			// Compared as uint server time, and a time equal to the expiry already counts as
			// expired. Example: expiry 1000 with server time 999 gives e_NotExpiration, and 1000
			// gives e_Expiration.
			uint serverTime = ClientCommon.GetServerCurTime();
			
			if ((uint)serverTime < expirationTime)
			{
				return EExpirationState.e_NotExpiration;                                          // 未过期
			}
			
			return EExpirationState.e_Expiration;                                                 // 过期
		}

		//获得物品过期时间字符串
		public string GetExpirationStr(uint expirationTime)
		{
			// The state picks the text: localized strings by key for expired and forever, or the
			// expiry time formatted with the enDateTimeHHmm layout.
			EExpirationState expirationState = WareHouseManager.GetInstance().GetExpirationState(expirationTime);
			string expirationStr = string.Empty;
			
			switch (expirationState)
			{
			case EExpirationState.e_Expiration:
				expirationStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Consign_Expired");
				break;
				
			case EExpirationState.e_NotExpiration:
				string str = string.Empty;
				
				ClientRTextSupport.GetLocalTimeRTextEx(expirationTime, ClientRTextSupport.TDateTimeType.enDateTimeHHmm, ref str);
				
				expirationStr = str;
				break;
				
			case EExpirationState.e_Forever:
				expirationStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("forever");
				break;
			}
			
			return expirationStr;
		}

		public void Clear()
		{

		}
	}

}
