using System;
using System.Collections.Generic;
using ZentaRix;
using INVENTORY;
using TInventory = INVENTORY.TInventory;
using Common;
using UnityEngine;
using T3Sheets;
using T3StringManager;
using FenteDex;
using ItemShowManager = FenteDex.ItemShowManager;

/// <summary>
/// Reached through FenteDex.Singleton&lt;PlayerInvManager&gt;.GetInstance(). The static filter
/// methods further down also look up slots through that instance, so they only ever see this
/// singleton's containers, whatever list they are handed.
/// </summary>
public class PlayerInvManager : FenteDex.Singleton<PlayerInvManager>
{
    /// <summary>
    /// FilterLvMin falls back to this value as its minimum level when its parameter cannot be cast
    /// to int. With that fallback, every item whose sheet minimum level is below this value is
    /// removed from the list.
    /// </summary>
    public const int InvaidGameSlot = 268435455;
    const int ItemCacheMax = 16;

    /// <summary>
    /// Sheet key read once by the SuitSheet property. GetEquipSuitByType then picks the pet array,
    /// the whole-suit array or the strength array out of that sheet.
    /// </summary>
    private const string mEquipSuitSheetStr = "equip_suit.equip_whole_suit"; //装备套装Sheet名

    /// <summary>
    /// One pending item-detail request: the sequence ID sent to the server, the callback to run
    /// when the answer arrives, and an absolute deadline in real seconds since startup.
    /// </summary>
    class CItemRequest
    {
        /// <summary>
        /// Seconds added to Time.realtimeSinceStartup when a handler is set, giving the deadline
        /// that isTimeOut checks against.
        /// </summary>
        private const float mTimeOut = 5.0f; //请求超时5秒


        private HandleItemInfo mHandle;
        private int mQueID;
        /// <summary>
        /// Absolute deadline rather than a duration. A request that never had SetHandle succeed
        /// keeps 0 here.
        /// </summary>
        private float mOut;

        public CItemRequest()
        {
            mHandle = null;
            mQueID = 0;
            mOut = 0;
        }

        public void Clear()
        {
            mQueID = 0;
            mHandle = null;
            mOut = 0;
        }

        /// <summary>
        /// Reports true once real time has passed the stored deadline. A request with the initial
        /// deadline of 0 counts as timed out at once. The method only reads state and never removes
        /// or clears the request.
        /// </summary>
        public bool isTimeOut()
        {
            float curTime = Time.realtimeSinceStartup;
            if (mOut < curTime)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null handler is rejected and the request keeps its previous state. Otherwise the ID
        /// and callback are stored and the deadline becomes now plus five seconds, so a call at
        /// 12.0 s gets a deadline of 17.0 s.
        /// </summary>
        public bool SetHandle(int nQueID, HandleItemInfo hHandle)
        {
            if (null == hHandle)
            {
                return false;
            }
            mQueID = nQueID;
            mHandle = hHandle;
            mOut = Time.realtimeSinceStartup + mTimeOut;
            return true;
        }

        public HandleItemInfo GetHandle()
        {
            return mHandle;
        }

        public int GetQueID()
        {
            return mQueID;
        }

        public float GetOut()
        {
            return mOut;
        }
    }
    /// <summary>
    /// Pending requests kept in the order they were made. Each request gets a fresh ID from a
    /// counter that only goes up, and an entry leaves the list only when OnResponseItem finds its
    /// ID.
    /// </summary>
    class CItemQueue
    {
        List<CItemRequest> mItemRequestList;
        /// <summary>
        /// Starts at 1, so the 0 that RequestItem writes to its out parameter on failure can never
        /// be mistaken for a real ID.
        /// </summary>
        int mNextQueID;

        public CItemQueue()
        {
            mItemRequestList = new List<CItemRequest>();
            mNextQueID = 1;
        }

        /// <summary>
        /// Empty body: pending requests are not dropped here, so an unanswered request stays in the
        /// list.
        /// </summary>
        public void Clear()
        {

        }
        /// <summary>
        /// Empty body: the queue never looks at deadlines on its own, so isTimeOut results are not
        /// acted on here.
        /// </summary>
        public void Update()
        {

        }

        /// <summary>
        /// Post-increment returns the current value and then moves the counter on: the first call
        /// gives 1, the next gives 2, and so on.
        /// </summary>
        private int GetNextQueID()
        {
            return mNextQueID++;
        }

        /// <summary>
        /// The null check comes before the counter is advanced, so a rejected call uses up no ID.
        /// On success the new request is appended and its ID is written to rOutQueID.
        /// </summary>
        public bool RequestItem(HandleItemInfo hHandle, out int rOutQueID)
        {
            rOutQueID = 0;
            if (null == hHandle)
            {
                return false;
            }

            int newQueID = GetNextQueID();
            CItemRequest req = new CItemRequest();
            if (false == req.SetHandle(newQueID, hHandle))
            {
                return false;
            }

            mItemRequestList.Add(req);
            rOutQueID = newQueID;
            return true;
        }

        /// <summary>
        /// Linear search for the request with the matching ID. When one is found its callback is
        /// handed out and the entry is removed, so a second response with the same ID finds nothing
        /// and returns false with a null handler.
        /// </summary>
        public bool OnResponseItem(int queID, out HandleItemInfo hHandle)
        {
            hHandle = null;
            int nSize = mItemRequestList.Count;
            for (int nIndex = 0; nIndex < nSize; nIndex++)
            {
                CItemRequest req = mItemRequestList[nIndex];
                if (null == req)
                {
                    continue;
                }
                if (req.GetQueID() != queID)
                {
                    continue;
                }
                hHandle = req.GetHandle();
                req.Clear();
                // Removing inside the loop is fine here because the method returns straight after
                // and never visits the shifted entries.
                mItemRequestList.RemoveAt(nIndex);
                return true;
            }

            return false;
        }

    }

    /// <summary>
    /// A filter selection: a bit mask of filters plus one parameter slot per filter handler. Slot i
    /// goes with bit i of TItemFilterType and with mItemFilterHandles[i], and that index match is
    /// what lets GetSortedList and GetItemList hand each filter its own argument.
    /// </summary>
    public class CItemFilterParam
    {     
        /// <summary>
        /// Bit set of the filters to run, read by GetSortedList and GetItemList. Callers set it
        /// directly, and SetParam does not change it.
        /// </summary>
        public TItemFilterType mType;

        /// <summary>
        /// Stays null when the constructor gets a size of zero or less. In that state SetParam
        /// returns false and GetParam always returns null.
        /// </summary>
        private object[] mParamList = null;
        //--Constructors-------------------------------------------------
        public CItemFilterParam(int nSize)
        {
            // PlayerInvManager passes the handler count (19 entries in mItemFilterHandles), so
            // every bit that has a handler also has a parameter slot.
            if (nSize > 0)
            {
                mParamList = new object[nSize];
            }
            // enEmpty is the starting mask. GetFilterParam and callers replace it before a query.
            mType = TItemFilterType.enEmpty;
        }

        /// <summary>
        /// Writes the same param into every slot whose bit is set in tType, so a mask with two bits
        /// fills two slots. For example, a tType with bits 0 and 8 set stores param at indices 0
        /// and 8. Returns false only when there is no slot array.
        /// </summary>
        public bool SetParam(TItemFilterType tType, object param)
        {
            if (null == mParamList)
            {
                return false;
            }

            int nParamSize = mParamList.Length;
            for(int nIndex = 0; nIndex <nParamSize; nIndex++)
            {
                ulong mask = (ulong)tType;
                // The shift is done on int and then widened, and only bits below the slot count
                // are looked at. Higher bits in tType are ignored without any error.
                ulong val = (ulong)(1 << nIndex);
                if ((mask & val) == 0)
                {
                    continue;
                }
                mParamList[nIndex] = param;
            }

            return true;
        }

        /// <summary>
        /// Out-of-range indices, negative ones included, and a missing slot array all give null.
        /// The filter methods treat a null param as "leave the list as it is", except for the two
        /// that ignore their param.
        /// </summary>
        public object GetParam( int nIndex)
        {
            if( null == mParamList)
            {
                return null;
            }
            int nParamSize = mParamList.Length;
            if ( nIndex < 0
                || nIndex >= nParamSize)
            {
                return null;
            }

            return mParamList[nIndex];
        }


        /// <summary>
        /// Nulls every parameter slot but leaves mType alone. GetFilterParam sets mType straight
        /// after calling this.
        /// </summary>
        public void Clear()
        {
            if ( null == mParamList)
            {
                return;
            }
            int nParamSize = mParamList.Length;
            for (int nIndex = 0; nIndex < nParamSize; nIndex++)
            {
                mParamList[nIndex] = null;
            }
        }

    }

    /// <summary>
    /// A filter narrows the list in place by removing entries. It receives the parameter stored in
    /// its own slot of CItemFilterParam.
    /// </summary>
    delegate void HandleItemFilter(ref List<INVENTORY.TInvLocation> itemList, object param);
    /// <summary>
    /// The order here is the contract with TItemFilterType: entry i runs when bit i of the mask is
    /// set and gets parameter slot i. Reordering or inserting entries needs matching changes to the
    /// enum bits. As a field initializer this array exists before the constructor body runs, so its
    /// Length can size mItemFilterParam there.
    /// </summary>
    readonly HandleItemFilter[] mItemFilterHandles = { new HandleItemFilter(FilterClass)
                                                    ,new HandleItemFilter(FilterType)
                                                    ,new HandleItemFilter(FilterSheetID)
                                                    ,new HandleItemFilter(FilterSheetName)                                                
                                                    ,new HandleItemFilter(FilterRole)
                                                    ,new HandleItemFilter(FilterLvMin)
                                                    ,new HandleItemFilter(FilterBind)
                                                    ,new HandleItemFilter(FilterEquipment)
                                                    ,new HandleItemFilter(FilterClassList)
                                                    ,new HandleItemFilter(FilterTypeList)
                                                    ,new HandleItemFilter(FilterSheetIDList)
                                                    ,new HandleItemFilter(FilterSheetNameList)
                                                    ,new HandleItemFilter(FilterRoleList)
                                                    ,new HandleItemFilter(FilterVitalizeMin)
                                                    ,new HandleItemFilter(FilterVitalizeMax)
                                                    ,new HandleItemFilter(FilterSellAble)
                                                    ,new HandleItemFilter(FilterComposeEquip)
                                                    ,new HandleItemFilter(FilterExceptType)
                                                    ,new HandleItemFilter(FilterEquipSlot)
                                                  };

   
    /// <summary>
    /// Callback for item-detail responses. OnMsgItemInfo always passes 1 as retCode, and seqID is
    /// the ID returned by RequireItemList.
    /// </summary>
    public delegate void HandleItemInfo(int retCode, int seqID, List<PBMsgItem> itemList);

    /// <summary>
    /// One container per inventory kind. GetInventory, UpdatePBSlot and UpdatePBPlayerInvInfo send
    /// requests to these by TInventory value, with the twelve warehouse kinds handed to
    /// mInvWarehouses.
    /// </summary>
    InvBag mInvBag;
    InvEquip mInvEquip;
	InvGuildStore mInvGuildStore;
    InvRune mInvRune;
    InvRuneEquip mInvRuneEquip;
    InvSoulStar mInvSoulStar;
    InvWarehouses mInvWarehouses;
    InvWardrobe mInvWardrobe;
    /// <summary>
    /// Source of the bag order used by every bag query. OnMsgPlayerInvInfo, OnMsgItemAdd,
    /// OnMsgItemRemove and OnMsgItemMove call OnItemChanged on it after changing slots so the order
    /// follows the bag contents.
    /// </summary>
    SortBagList mSortedBagList;

    
    /// <summary>
    /// Pending item-detail requests keyed by sequence ID. RequireItemList fills it and
    /// OnMsgItemInfo empties it.
    /// </summary>
    CItemQueue mItemRequestQueue;
    /// <summary>
    /// The single shared filter object that every GetFilterParam and GetFormulaFilterParam call
    /// returns. A new call clears whatever an earlier caller set, so a filter must be used before
    /// another query is prepared.
    /// </summary>
    CItemFilterParam mItemFilterParam;
    /// <summary>
    /// Bag locations of recently added items, oldest first, without duplicates and capped by
    /// Setting.mAddNewPackage. SetAddNewItem adds to it, the remove and move handlers drop from it,
    /// and ClearData empties it.
    /// </summary>
    public List<INVENTORY.TInvLocation> mAddNewIvnList = new List<INVENTORY.TInvLocation>();
    /// <summary>
    /// Per-slot expansion costs indexed by slot number, loaded by InitBagExpandCostSheet. It stays
    /// null until Init runs, and in that state every cost lookup gives 0.
    /// </summary>
    private long[] mBagExpandCost = null; //背包扩展费用
    /// <summary>
    /// Rune-bag counterpart of mBagExpandCost, loaded by InitRuneExpandCostSheet.
    /// </summary>
    private long[] mRuneExpandCost = null; //符文扩展费用
    public EquipSuitType ESuitType = EquipSuitType.eUserPlayer;

    private T3Sheets.EquipSuitSheet mSuitSheet;
    /// <summary>
    /// Split form of Setting.EquipSlotWeight, filled on first use by GetWeaponSortWeight and kept
    /// afterwards.
    /// </summary>
    private string[] m_EquipedWeight;
    /// <summary>
    /// Split form of Setting.BagEquipSlotWeight, filled on first use by GetBagWeaponSortWeight and
    /// kept afterwards.
    /// </summary>
    private string[] m_BagWeaponWeight;
    /// <summary>
    /// Suit tier reached the last time EquipSuitActive ran. It is compared with the new tier so the
    /// activation message appears only when the tier changes.
    /// </summary>
    private DfnEquipSuit mCurInfo;
    /// <summary>
    /// Set true when EquipSuitActive announces a newly reached tier, and false when no tier is
    /// reached or ClearData runs.
    /// </summary>
    public bool isActive;

    /// <summary>
    /// Builds every container, sizes the shared filter object to the handler table, and registers
    /// this instance's event handlers with ClientEventManager. Because it is a singleton, the
    /// registrations happen once per instance.
    /// </summary>
    public PlayerInvManager()
    {
        mInvBag = new InvBag();
        mInvEquip = new InvEquip();
        mInvGuildStore = new InvGuildStore();
        mInvRune = new InvRune();
        mInvRuneEquip = new InvRuneEquip();
        mInvSoulStar = new InvSoulStar();
        mInvWarehouses = new InvWarehouses();
        mSortedBagList = new SortBagList();
        // mItemFilterHandles is already set by its field initializer at this point, so the
        // parameter array gets one slot per handler.
        mItemFilterParam = new CItemFilterParam(mItemFilterHandles.Length);

        mItemRequestQueue = new CItemQueue();

        mInvWardrobe = new InvWardrobe();

        // GENBItemUse is posted by the number-input panel that UseItem opens, and
        // OnConfirmUseItemEx then uses the chosen count.
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GENBItemUse, OnConfirmUseItemEx);
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEREQUIREITEMINFO, GetLinkItemInfo);
        // enGEItemInfo is posted by DelegateItemInfo, so item-detail responses without their own
        // callback end up in GetItemInfo and show a tooltip.
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemInfo,GetItemInfo);

        // These events are posted by this class after it has updated the containers: OnMsgItemAdd
        // posts enGEItemAdd, OnMsgItemRemove posts enGEItemRemove, and OnMsgItemMove posts
        // enGEItemEquip or enGEItemUnEquip. The handlers therefore work on already-updated slots.
        // Moves posted as enGEItemSwap get no handler here.
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemAdd, SetAddNewItem);
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemRemove, SetRemoveNewItem);
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemUnEquip, SetMoveNewItem);
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemEquip, SetMoveNewItem);
    }

    /// <summary>
    /// Loads the suit sheet on first read and keeps it. A failed lookup is not cached, so the next
    /// read tries the sheet manager again.
    /// </summary>
    public T3Sheets.EquipSuitSheet SuitSheet
    {
        get
        {
            if (mSuitSheet == null)
            {
                mSuitSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(mEquipSuitSheetStr) as T3Sheets.EquipSuitSheet;
            }
            return mSuitSheet;
        }
    }

    /// <summary>
    /// Loads both expansion-cost tables. Until this runs, the expansion cost methods return 0 for
    /// every slot.
    /// </summary>
    public void Init()
    {
        InitBagExpandCostSheet();
        InitRuneExpandCostSheet();
    }

    /// <summary>
    /// 清除数据
    /// </summary>
    public void ClearData()
    {
        // ClearData resets the per-session helper state: the recent-items list, the shared
        // candidate list used by the equip-selection methods, and the remembered suit tier with
        // its active flag. The containers themselves are emptied by Clear, not here.
        if (mAddNewIvnList != null)
        {
            mAddNewIvnList.Clear();
        }

        if (mEquipSlotlist != null)
		{
			mEquipSlotlist.Clear();
		}
		
		// Clearing the remembered tier makes the next EquipSuitActive treat any reached tier as
		// new and show the activation message.
		mCurInfo = null;
        isActive = false;

    }

    /// <summary>
    /// When the sheet is missing, the previous table, or null, is kept, so costs fall back to 0.
    /// </summary>
    public void InitBagExpandCostSheet()
    {
        T3Sheets.XpTableSheet cost_sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName("bagexpandcost.xp_table") as T3Sheets.XpTableSheet;
        if (cost_sheet != null)
        {
            // The sheet's Exp array is used directly as the cost for each slot index.
            // GetBagExpandCostBySlotIndex and CalcBagExpandCost read it.
            mBagExpandCost = cost_sheet.Exp;
        }
    }

    /// <summary>
    /// Same as InitBagExpandCostSheet but for the rune bag's cost sheet.
    /// </summary>
    public void InitRuneExpandCostSheet()
    {
        T3Sheets.XpTableSheet cost_sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName("runebagexpandcost.xp_table") as T3Sheets.XpTableSheet;
        if (cost_sheet != null)
        {
            mRuneExpandCost = cost_sheet.Exp;
        }
    }

    #region PropertyAndAttribute
    /// <summary>
    /// 获取武器的排序权值（自定义权值,从小到大排序）
    /// </summary>
    public int GetWeaponSortWeight(int equipSlot)
    {
        // GetWeaponSortWeight returns the position of the slot number in the comma-separated
        // Setting.EquipSlotWeight, or -1 when it is absent. With "3,1,2", slot 1 gives 1 and slot
        // 5 gives -1. An empty setting is not cached, so it is read again on the next call.
        if (m_EquipedWeight == null)
        {
            string weightStr = xyjClient.Setting.EquipSlotWeight;
            if (string.IsNullOrEmpty(weightStr))
            {
                return -1;
            }
            // Split once and kept for the rest of the session, so later changes to the setting are
            // not picked up.
            m_EquipedWeight = weightStr.Split(',');
        }

        if (m_EquipedWeight == null)
        {
            return -1;
        }

        for (int nIndex = 0; nIndex < m_EquipedWeight.Length; nIndex++)
        {
            if (string.IsNullOrEmpty(m_EquipedWeight[nIndex]))
            {
                continue;
            }

            // Exact string match of the slot number with an entry. Empty entries, as from "3,,1",
            // are skipped but still count as positions.
            if (m_EquipedWeight[nIndex] == equipSlot.ToString())
            {
                return nIndex;
            }
        }

        return -1;
    }

    /// <summary>
    /// 获取武器的排序权值（自定义权值,从小到大排序）
    /// </summary>
    public int GetBagWeaponSortWeight(int equipSlot)
    {
        // GetBagWeaponSortWeight works like GetWeaponSortWeight but splits
        // Setting.BagEquipSlotWeight on semicolons, so each position can list several values that
        // share one weight.
        if (m_BagWeaponWeight == null)
        {
            string weightStr = xyjClient.Setting.BagEquipSlotWeight;
            if (string.IsNullOrEmpty(weightStr))
            {
                return -1;
            }
            // Split once and kept. Each piece is a group of values, compared by substring below.
            m_BagWeaponWeight = weightStr.Split(';');
        }

        if (m_BagWeaponWeight == null)
        {
            return -1;
        }

        for (int nIndex = 0; nIndex < m_BagWeaponWeight.Length; nIndex++)
        {
            if (string.IsNullOrEmpty(m_BagWeaponWeight[nIndex]))
            {
                continue;
            }

            // Contains is a substring test, so the first group whose text contains the digits of
            // the value wins. For "3,4;7", both 3 and 4 get weight 0 and 7 gets weight 1.
            if ( m_BagWeaponWeight[nIndex].Contains(equipSlot.ToString()))
            {
                return nIndex;
            }
        }

        return -1;
    }

    /// <summary>
    /// Returns 0, not an error, for a missing table or an index outside it. Callers adding up
    /// ranges therefore count slots beyond the table as free.
    /// </summary>
    public long GetBagExpandCostBySlotIndex( int slotIndex)
    {
        if ( null == mBagExpandCost 
            || slotIndex < 0
            || slotIndex >= mBagExpandCost.Length )
        {
            return 0;
        }

        return mBagExpandCost[slotIndex];
    }

    /// <summary>
    /// Rune-bag counterpart of GetBagExpandCostBySlotIndex, with the same 0 fallback.
    /// </summary>
    public long GetRuneExpandCostBySlotIndex( int slotIndex )
    {
        if (null == mRuneExpandCost
            || slotIndex < 0
            || slotIndex >= mRuneExpandCost.Length)
        {
            return 0;
        }

        return mRuneExpandCost[slotIndex];
    }

    /// <summary>
    /// Adds up the cost of every slot from nOpenCount through nDestSlotIndex inclusive. With 40
    /// slots open and a target of 42, it sums the costs at 40, 41 and 42. A target below nOpenCount
    /// gives 0.
    /// </summary>
    public int CalcBagExpandCost(int nOpenCount, int nDestSlotIndex)
    {
        int allCost = 0;
        if (nDestSlotIndex >= nOpenCount)
        {
            for (int nBagSlotIndex = nOpenCount ; nBagSlotIndex <= nDestSlotIndex; nBagSlotIndex++)
            {
                // Each long cost is cast to int before it is added to the running total.
                allCost += (int)GetBagExpandCostBySlotIndex(nBagSlotIndex);
            }
        }
        return allCost;
    }

    /// <summary>
    /// Rune-bag version of CalcBagExpandCost, with the same inclusive range.
    /// </summary>
    public int CalcRuneExpandCost(int nOpenCount, int nDestSlotIndex)
    {
        int allCost = 0;
        if (nDestSlotIndex >= nOpenCount)
        {
            for (int nRuneSlotIndex = nOpenCount; nRuneSlotIndex <= nDestSlotIndex; nRuneSlotIndex++)
            {
                allCost += (int)GetRuneExpandCostBySlotIndex(nRuneSlotIndex);
            }
        }
        return allCost;
    }

    /// <summary>
    /// Only sends the request. Containers are updated later, when the server's answer reaches
    /// OnBagExpandResponse.
    /// </summary>
    public void BagExpand(int nDestSlot, TInventory type = TInventory.enBag)
    {
        T3MsgHandle.MsgItem.BagExpandRequest(nDestSlot, type);
      
    }

    /// <summary>
    /// ret_code 1 means success. The grid update goes to the bag for bag_type 2 and to the rune bag
    /// for bag_type 3, and any other bag_type updates nothing but still shows the success message
    /// and refresh event.
    /// </summary>
    public void OnBagExpandResponse(PBMsgExternBagResponse pbMsg)
    {
        if (pbMsg == null)
        {
            return;
        }

        int retCode = pbMsg.ret_code;
        // Any ret_code other than 1, whatever its value, gives the same generic failure message.
        if (retCode == 1) //成功
        {
            PBMsgInvGrid msgGrid = pbMsg.bag_grid;
            if (pbMsg.bag_type == 2)
            {
                UpdatePBPlayerInvInfo(TInventory.enBag, msgGrid);
            }
            else if (pbMsg.bag_type == 3)
            {
                UpdatePBPlayerInvInfo(TInventory.enRune, msgGrid);
            }
            // Posted after the grid update so that listeners redraw from the new slot count.
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFlushBagPage);
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("BAG_EXPAND_SUCCESS");
           
        }
        else //失败
        {
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("BAG_EXPAND_FAILED");
        }
    }

    /// <summary>
    /// Guild store expansion result. The member argument only decides whether messages are shown,
    /// and only the guild leader sees them.
    /// </summary>
    public void OnBagExpandResponse(PBMsgGuildStoreExtenBagResponse pbMsg, PBGuildMember member)
    {
        if (pbMsg == null)
        {
            return;
        }

        // On failure the return code itself is shown as a message key, and no store or money data
        // is touched.
        if (pbMsg.ret_code != 1)
        {
            if (member != null && member.post == PBEGuildMemberPost.eGMP_Leader)
            {
                FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage(pbMsg.ret_code.ToString());
            }
            return;
        }

        // 更新帮派仓库信息
        PBMsgInvGrid msgGrid = pbMsg.bag_grid;
        // The guild store grid is updated before the refresh event so listeners read the new
        // capacity.
        UpdatePBPlayerInvInfo(TInventory.enInvGuildStore, msgGrid);

        // The server's reply carries the guild's remaining money, which replaces the cached value.
        FenteDex.Singleton<GuildManager>.GetInstance().SetGuildMoney(pbMsg.guild_money);
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshGuildStore);

        if( member != null && member.post == PBEGuildMemberPost.eGMP_Leader)
        {
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("BAG_EXPAND_SUCCESS");
        }
        
    }

    #endregion

    #region InventoryManager
    /// <summary>
    /// Empties every container but leaves the sorted bag list, the recent-items list and the suit
    /// state alone. ClearData resets those.
    /// </summary>
    public void Clear()
    {
        if (mInvEquip != null)
        {
            mInvEquip.Clear();
        }

        if ( mInvGuildStore != null)
            mInvGuildStore.Clear();

        if (mInvBag != null)
        {
            mInvBag.Clear();
        }

        if ( mInvRune != null)
        {
            mInvRune.Clear();
        }

        if ( mInvRuneEquip != null)
        {
            mInvRuneEquip.Clear();
        }

        if ( mInvWarehouses != null)
        {
            mInvWarehouses.Clear();
        } 
        if ( mInvWardrobe != null)
        {
            mInvWardrobe.Clear();
        }
        if (null != mInvSoulStar)
        {
            mInvSoulStar.Clear();
        }
    }

    /// <summary>
    /// Scratch fields reused by IsBagFull instead of locals. They hold the values from the most
    /// recent call.
    /// </summary>
    private int temp_hasCount = 0;
    private int temp_slotCount = 0;
    private bool temp_ret;
    /// <summary>
    /// The bag counts as full when the number of sorted bag entries reaches the slot count: 60
    /// items in 60 slots gives true. If the counts cannot be read, the answer is false rather than
    /// full.
    /// </summary>
    public bool IsBagFull()
    {
        temp_hasCount = 0;
        temp_slotCount = 0;

        temp_ret = GetBagItemCntInfo(ref temp_hasCount, ref temp_slotCount);
        if (!temp_ret)
        {
            return false;
        }

        if (temp_hasCount >= temp_slotCount)
        {
            return true;
        }
        return false;
    }

	//--- Attribute-------------------------------------------------------
    public InvBase GetInventory(TInventory invType)
    {
		// Maps an inventory kind to its container. Kinds not listed, the soul-star equipment kind
		// among them, give null, and callers treat that as "no such item".
		InvBase fInv = null;
		switch( invType)
		{
		    case TInventory.enBag:
                fInv = mInvBag;
			    break;
		    case TInventory.enEquipment:
                fInv = mInvEquip;
			    break;
            case TInventory.enInvGuildStore:
                fInv = mInvGuildStore;
                break;
            case TInventory.enRune:
                fInv = mInvRune;
                break;
            case TInventory.enRuneEquip:
                fInv = mInvRuneEquip;
                break;
            case TInventory.enInvWardRobeBag:
                fInv = mInvWardrobe;
                break;
            case TInventory.enInvSoulStarBag:
                fInv = mInvSoulStar;
                break;
		    // The twelve warehouse kinds share mInvWarehouses, which returns the container for the
		    // given kind, or whatever it holds for that kind.
		    case TInventory.enRepBagOne:
		    case TInventory.enRepBagTwo:
		    case TInventory.enRepBagThree:
		    case TInventory.enRepBagFour:
		    case TInventory.enRepBagFive:
		    case TInventory.enRepBagSix:
		    case TInventory.enRepBagSeven:
		    case TInventory.enRepBagEight:
		    case TInventory.enRepBagNine:
		    case TInventory.enRepBagTen:
		    case TInventory.enRepBagEleven:
		    case TInventory.enRepBagTwelve:
			    if ( mInvWarehouses == null)
			    {
				    return null;
			    }
			    fInv = mInvWarehouses.GetInvBase( invType);
			    break;
		    default:
			    fInv = null;
			    break;
		}
        return fInv;
    }

    /// <summary>
    /// A null location gives null instead of throwing, so callers can pass list entries without
    /// checking them.
    /// </summary>
    public GameItemSlot GetItem(INVENTORY.TInvLocation tInvLocation)
    {
        if (tInvLocation == null)
        {
            return null;
        }
        return GetItem( tInvLocation.InvType, tInvLocation.Slot );
    }
    /// <summary>
    /// Looks up the container and then the slot within it. A missing container gives null.
    /// </summary>
    public GameItemSlot GetItem(TInventory invType, int slot)
    {
        InvBase inv = GetInventory(invType);
        if (inv == null)
        {
            return null;
        }

        GameItemSlot itemSlot = null;
        // When the container's type value lies between 4 and 15 inclusive and slot is -1, the
        // container's own rep item slot is returned instead of a numbered slot.
        if ( (int)inv.GetInvType() <= 15
            && (int)inv.GetInvType() >= 4
            && slot == -1)
        {
            itemSlot = inv.GetRepItemSlot();
        }
        else
        {
            itemSlot = inv.GetItemSlot(slot);
        }
        return itemSlot;
    }
    /// <summary>
    /// Sheet of the item at a location, or null when the location, slot or sheet is missing.
    /// </summary>
    public T3Sheets.ItemSheet GetItemSheet(INVENTORY.TInvLocation tInvLocation)
    {
        if (tInvLocation == null)
        {
            return null;
        }
		GameItemSlot slot = GetItem( tInvLocation );
		if ( slot == null)
        {
			return null;
		}
		return slot.GetSheet();
	}

    /// <summary>
    /// Quantity at one location, or 0 when the location or slot is missing.
    /// </summary>
    public int GetItemCount(INVENTORY.TInvLocation tInvLocation)
    {
		int nItemCount = 0;
		if (tInvLocation == null)
        {
			return nItemCount;
		}
		GameItemSlot slot = GetItem( tInvLocation );
		if ( slot == null)
        {
			return nItemCount;
		}
		
		nItemCount = slot.GetQuantity();
		return nItemCount;
	}

    /// <summary>
    /// Total quantity of one item type across the chosen containers. The shared filter is set up
    /// for the type bit only, then the sorted list is filtered and the quantities are added up.
    /// </summary>
    public int GetItemCount(Common.TItemType itemType, TItemAssemble itemAsssemble = TItemAssemble.enBag, bool isUnBind = false)
    {
		// Clears and takes over the shared filter object. A filter prepared earlier by another
		// caller is lost at this point.
		CItemFilterParam param = GetFilterParam(TItemFilterType.enType);
		if (null == param)
        {
			return 0;
		}

		param.SetParam(TItemFilterType.enType, itemType);
		List<TInvLocation> itemList = GetSortedList( param, itemAsssemble );
		if ( itemList == null)
        {
			return 0;
		}
		
		int nItemCount = 0;
		int nItemSize = itemList.Count;	
		for(int nIndex = 0; nIndex < nItemSize; nIndex++)
        {
			TInvLocation tRes = itemList[nIndex];
			GameItemSlot slot = GetItem( tRes );
			if ( slot == null)
            {
				continue;
			}

            // With isUnBind set, bound stacks are skipped, so only tradeable quantity is counted.
            if (isUnBind && slot.IsBind())
            {
                continue;
            }
			nItemCount += slot.GetQuantity();
		}
		
		return nItemCount;
		
	}


    /// <summary>
    /// Returns the filtered location list itself, not copies. The filter object stays set to this
    /// type until the next GetFilterParam call.
    /// </summary>
    public List<INVENTORY.TInvLocation> GetItemListByType(Common.TItemType itemType, TItemAssemble itemAsssemble = TItemAssemble.enBag)
    {
        CItemFilterParam param = GetFilterParam(TItemFilterType.enType);
        if (null == param)
        {
            return null;
        }

        param.SetParam(TItemFilterType.enType, itemType);
        List<TInvLocation> itemList = GetSortedList(param, itemAsssemble);
        return itemList;
    }

    /// <summary>
    /// Like the type count but matches by sheet name, and also adds each counted location to
    /// rOutList, creating the list when null. Existing entries in rOutList are kept, so the caller
    /// must clear it between calls.
    /// </summary>
    public int GetItemCount(String itemSheet, ref List<INVENTORY.TInvLocation> rOutList, TItemAssemble itemAssemble = TItemAssemble.enBag, bool isUnBind = false)
    {
        if (string.IsNullOrEmpty(itemSheet))
        {
            return 0;
        }
        CItemFilterParam param = GetFilterParam(TItemFilterType.enSheetName);
        if (null == param)
        {
            return 0;
        }
        // FilterSheetName splits this string on colons, so "a:b" counts items of both sheets
        // together.
        param.SetParam(TItemFilterType.enSheetName, itemSheet);
        List<TInvLocation> itemList = GetSortedList(param, itemAssemble);
        if (itemList == null)
        {
            return 0;
        }
        // The list is created only after the sheet name and filter checks pass. On an early return
        // a null rOutList stays null.
        if (null == rOutList)
        {
            rOutList = new List<INVENTORY.TInvLocation>();
        }

        int nListCount = itemList.Count;
        int nItemCount = 0;
        for (int nIndex = 0; nIndex < nListCount; nIndex++)
        {
            TInvLocation tRes = itemList[nIndex];
            GameItemSlot slot = GetItem(tRes);
            if (slot == null)
            {
                continue;
            }
            if (isUnBind && slot.IsBind())
            {
                continue;
            }
            rOutList.Add(tRes);
            nItemCount += slot.GetQuantity();
        }

        return nItemCount;
    }
    /// <summary>
    /// The third argument is passed to GetItemCountEx as its isUnBind flag, so true here leaves out
    /// bound items. The default assembly here includes equipped items.
    /// </summary>
    public int GetItemCount(String itemSheet, TItemAssemble itemAssemble = TItemAssemble.enBagEquip, bool isBind = false)
    {
        if (string.IsNullOrEmpty(itemSheet))
        {
            return 0;
        }
        int nItemCount = GetItemCountEx(itemSheet, itemAssemble, isBind);
        return nItemCount;
    }

    //对外获取道具数量接口
    public int GetItemCountEx(String itemSheet, TItemAssemble itemAssemble = TItemAssemble.enBag, bool isUnBind = false)
    {
        // GetItemCountEx uses GetItemList rather than GetSortedList, so equipped items are
        // gathered without sorting. The total is the same, but the walk order differs.
        if (string.IsNullOrEmpty(itemSheet))
        {
            return 0;
        }
        CItemFilterParam param = GetFilterParam(TItemFilterType.enSheetName);
        if ( null == param)
        {
            return 0;
        }
        param.SetParam( TItemFilterType.enSheetName, itemSheet);
        List<TInvLocation> itemList = GetItemList( param, itemAssemble );
        if ( itemList == null)
        {
            return 0;
        }
        
        int nListCount = itemList.Count;
        int nItemCount = 0;
        for(int nIndex = 0; nIndex < nListCount; nIndex++)
        {
            TInvLocation tRes = itemList[nIndex];
            GameItemSlot slot = GetItem( tRes );
            if ( slot == null)
            {
                continue;
            }
            if (isUnBind && slot.IsBind())
            {
                continue;
            }
            nItemCount += slot.GetQuantity();
        }

        return nItemCount;
    }

    /// <summary>
    /// Counts like GetItemCountEx and also raises EnchantLv to the highest enchant level among the
    /// counted stacks. The caller's starting value acts as a floor: passing 5 when every stack is
    /// at 3 leaves it at 5.
    /// </summary>
    public int GetItemCountExAndEnchantLv(String itemSheet, ref int EnchantLv, TItemAssemble itemAssemble = TItemAssemble.enBag, bool isUnBind = false)
    {
        if (string.IsNullOrEmpty(itemSheet))
        {
            return 0;
        }
        CItemFilterParam param = GetFilterParam(TItemFilterType.enSheetName);
        if (null == param)
        {
            return 0;
        }
        param.SetParam(TItemFilterType.enSheetName, itemSheet);
        List<TInvLocation> itemList = GetItemList(param, itemAssemble);
        if (itemList == null)
        {
            return 0;
        }

        int nListCount = itemList.Count;
        int nItemCount = 0;
        for (int nIndex = 0; nIndex < nListCount; nIndex++)
        {
            TInvLocation tRes = itemList[nIndex];
            GameItemSlot slot = GetItem(tRes);
            if (slot == null)
            {
                continue;
            }
            if (isUnBind && slot.IsBind())
            {
                continue;
            }
            // Only counted stacks affect the level, so bound stacks skipped by isUnBind never
            // raise it.
            if (slot.GetEnchantLv() > EnchantLv)
            {
                EnchantLv = slot.GetEnchantLv();
            }
            
           
            nItemCount += slot.GetQuantity();
        }

        return nItemCount;
    }

    /// <summary>
    /// Slot number of the first matching item, or -1. GetItemList puts equipped items ahead of bag
    /// items, so with the default assembly an equipped match is returned first. Only the slot is
    /// returned, not which container it came from.
    /// </summary>
    public int GetSheetFirstSlotId(String itemSheet, TItemAssemble itemAssemble = TItemAssemble.enBagEquip, bool isUnBind = false)
    {
        if (string.IsNullOrEmpty(itemSheet))
        {
            return -1;
        }
        CItemFilterParam param = GetFilterParam(TItemFilterType.enSheetName);
        if (null == param)
        {
            return -1;
        }
        param.SetParam(TItemFilterType.enSheetName, itemSheet);
        List<TInvLocation> itemList = GetItemList(param, itemAssemble);
        // An empty result and a null first entry both give -1.
        if (itemList == null || itemList.Count == 0 || itemList[0] == null)
        {
            return -1;
        }
        return itemList[0].Slot;
    }

    /// <summary>
    /// Builds one combined location list from the containers selected in tAssemble and then runs
    /// the filters picked by filterParam. Equipment comes first (unsorted), then the sorted bag,
    /// then the mount bag list. A null filterParam returns the combined list unfiltered.
    /// </summary>
    public List<INVENTORY.TInvLocation> GetItemList(CItemFilterParam filterParam, TItemAssemble tAssemble = TItemAssemble.enBag)
    {
        if (null == mSortedBagList)
        {
            return null;
        }
        List<TInvLocation> tAllList = new List<TInvLocation>();

        // TItemAssemble is a bit set, so one call can cover several containers, as in enBagEquip.
        if ((tAssemble & TItemAssemble.enEquip) != 0)
        {
            List<TInvLocation> tEquipList = GetAllEquip(false);
            tAllList.AddRange(tEquipList);
        }

        if ((tAssemble & TItemAssemble.enBag) != 0)
        {
            // Whatever the sorted bag list returns is appended to a fresh combined list.
            List<TInvLocation> tBagList = mSortedBagList.GetSortedList();
            tAllList.AddRange(tBagList);
        }

        if ((tAssemble & TItemAssemble.enRune) != 0)
        {
            // The rune bit brings in the mount manager's sorted list, not mInvRune.
            List<TInvLocation> mountBagList = FenteDex.Singleton<MountManager>.GetInstance().GetSortedList(); // 骑宠背包需要添加到GetItemList查找列表中
            tAllList.AddRange(mountBagList);
        }

        // Filters run only when there is something to filter, so an empty list is returned without
        // touching the param slots.
        if (filterParam != null && 0 < tAllList.Count)
        {
            ulong mask = (ulong)filterParam.mType;
            int nHandleSize = mItemFilterHandles.Length;
            for (int nHandleIndex = 0; nHandleIndex < nHandleSize; nHandleIndex++)
            {
                HandleItemFilter HandleItem = mItemFilterHandles[nHandleIndex];
                if (null == HandleItem)
                {
                    continue;
                }

                // Bit i selects handler i and parameter slot i. Handlers run in array order, each
                // seeing the list already narrowed by the ones before it.
                ulong valBit = (ulong)(1 << nHandleIndex);

                if (0 == (mask & valBit))
                {
                    continue;
                }

                object param = filterParam.GetParam(nHandleIndex);

                HandleItem(ref tAllList, param);
            }
        }

        return tAllList;
    }

    //这个接口只计算绑定和未绑定的道具 不计算其他属性的道具
    public int GetItemCount(ItemSheet itemSheet, TItemAssemble itemAssemble = TItemAssemble.enBag, bool isBind = false)
    {
        // Works from the sheet's name. A sheet without an ID gives 0. The bind flag is passed on
        // unchanged to the string overload, where it becomes GetItemCountEx's isUnBind.
        if (itemSheet == null || itemSheet.sheetID == null)
        {
            return 0;
        }
        String itemSheetName = itemSheet.sheetID.Name;
        return GetItemCount(itemSheetName, itemAssemble, isBind);
    }

	
    /// <summary>
    /// Returns the one shared filter object after wiping its parameters and setting its mask to
    /// type. Every query helper in this class calls this, so a filter set up by one caller must be
    /// used before anything else asks for a filter.
    /// </summary>
    public CItemFilterParam GetFilterParam(TItemFilterType type)
    {
        if (null != mItemFilterParam)
        {
            mItemFilterParam.Clear();
        }

        if (null != mItemFilterParam)
        {
            mItemFilterParam.mType = type;
        }
        return mItemFilterParam;
    }


    /// <summary>
    /// 创建Filter Param
    /// </summary>
    /// <param name="tSelectType"></param>
    /// <returns></returns>
    public CItemFilterParam GetFormulaFilterParam(TItemSelectType tSelectType)
    {
        // GetFormulaFilterParam turns a selection kind into a ready filter on the shared object:
        // it sets the mask bits and the matching parameters. Unknown kinds return null, and the
        // query methods answer a null filter with null (GetSortedList) or an unfiltered list
        // (GetItemList).
        CItemFilterParam param = GetFilterParam(TItemFilterType.enEmpty);
        if (null == param)
        {
            return param;
        }
        // Each case sets mType itself, replacing the enEmpty set above. SetParam calls only fill
        // slots and do not add bits.
        switch (tSelectType)
        {
            case TItemSelectType.Vitalize:
            case TItemSelectType.Enchant:
            case TItemSelectType.Evaluate:
            case TItemSelectType.Equip:
            case TItemSelectType.SingleEnchant:
            {
                // All of these kinds pick equipment only, with no parameter, because
                // FilterEquipment ignores its param.
                param.mType = TItemFilterType.enEquip;
            }
            break;
            case TItemSelectType.Legacy:
            {
                // Equipment with enchant level at least 1. The boxed int 1 is stored in the
                // enVitalizeMin slot and read back as int by FilterVitalizeMin.
                param.mType = TItemFilterType.enEquip | TItemFilterType.enVitalizeMin;

                param.SetParam(TItemFilterType.enVitalizeMin, 1);
            }
            break;
            case TItemSelectType.Disintegrate:
            {
                // Equipment whose class is in the six-class list below. FilterClassList reads the
                // slot as List<TItemClass>, so the parameter must keep that exact type.
                param.mType = TItemFilterType.enEquip | TItemFilterType.enClassList;

                List<TItemClass> itemClassList = new List<TItemClass>();
                itemClassList.Add(TItemClass.White);
                itemClassList.Add(TItemClass.Green);
                itemClassList.Add(TItemClass.Blue);
                itemClassList.Add(TItemClass.Purple);
                itemClassList.Add(TItemClass.Orange);
                itemClassList.Add(TItemClass.Red);

                var itemClass = itemClassList;
                param.SetParam(TItemFilterType.enClassList, itemClass);
            }
            break;
            case TItemSelectType.UnderGreen:
            {
                // Without the equipment bit, these class-ceiling kinds match any item type whose
                // class is in the list.
                param.mType = TItemFilterType.enClassList;
                List<TItemClass> itemClassList = new List<TItemClass>();
                itemClassList.Add(TItemClass.White);
                itemClassList.Add(TItemClass.Green);
                var itemClass = itemClassList;
                param.SetParam(TItemFilterType.enClassList, itemClass);
            }
            break;
            case TItemSelectType.UnderBlue:
            {
                param.mType = TItemFilterType.enClassList;
                List<TItemClass> itemClassList = new List<TItemClass>();
                itemClassList.Add(TItemClass.White);
                itemClassList.Add(TItemClass.Green);
                itemClassList.Add(TItemClass.Blue);
                var itemClass = itemClassList;
                param.SetParam(TItemFilterType.enClassList, itemClass);
            }
            break;
            case TItemSelectType.UnderPurple:
            {
                param.mType = TItemFilterType.enClassList;
                List<TItemClass> itemClassList = new List<TItemClass>();
                itemClassList.Add(TItemClass.White);
                itemClassList.Add(TItemClass.Green);
                itemClassList.Add(TItemClass.Blue);
                itemClassList.Add(TItemClass.Purple);
                var itemClass = itemClassList;
                param.SetParam(TItemFilterType.enClassList, itemClass);
            }
            break;
            case TItemSelectType.UnderOrange:
            {
                param.mType = TItemFilterType.enClassList;
                List<TItemClass> itemClassList = new List<TItemClass>();
                itemClassList.Add(TItemClass.White);
                itemClassList.Add(TItemClass.Green);
                itemClassList.Add(TItemClass.Blue);
                itemClassList.Add(TItemClass.Purple);
                itemClassList.Add(TItemClass.Orange);
                var itemClass = itemClassList;
                param.SetParam(TItemFilterType.enClassList, itemClass);
            }
            break;
            case TItemSelectType.UnderRed:
            {
                param.mType = TItemFilterType.enClassList;
                List<TItemClass> itemClassList = new List<TItemClass>();
                itemClassList.Add(TItemClass.White);
                itemClassList.Add(TItemClass.Green);
                itemClassList.Add(TItemClass.Blue);
                itemClassList.Add(TItemClass.Purple);
                itemClassList.Add(TItemClass.Orange);
                itemClassList.Add(TItemClass.Red);
                var itemClass = itemClassList;
                param.SetParam(TItemFilterType.enClassList, itemClass);
            }
            break;
            case TItemSelectType.Green:
            {
                // A single class goes through the enClass bit and FilterClass, which compares for
                // equality.
                param.mType = TItemFilterType.enClass;
                param.SetParam(TItemFilterType.enClass, TItemClass.Green);
            }
            break;
            case TItemSelectType.Blue:
            {
                param.mType = TItemFilterType.enClass;
                param.SetParam(TItemFilterType.enClass, TItemClass.Blue);
            }
            break;
            case TItemSelectType.Purple:
            {
                param.mType = TItemFilterType.enClass;
                param.SetParam(TItemFilterType.enClass, TItemClass.Purple);
            }
            break;
            case TItemSelectType.Orange:
            {
                param.mType = TItemFilterType.enClass;
                param.SetParam(TItemFilterType.enClass, TItemClass.Orange);
            }
            break;
            case TItemSelectType.Red:
            {
                param.mType = TItemFilterType.enClass;
                param.SetParam(TItemFilterType.enClass, TItemClass.Red);
            }
            break;
            case TItemSelectType.DisGreen:
            {
                // The Dis kinds add the equipment bit to the single-class check, so only equipment
                // of exactly that class remains.
                param.mType = TItemFilterType.enEquip | TItemFilterType.enClass;
                param.SetParam(TItemFilterType.enClass, TItemClass.Green);
            }
            break;
            case TItemSelectType.DisBlue:
            {
                param.mType = TItemFilterType.enEquip | TItemFilterType.enClass;
                param.SetParam(TItemFilterType.enClass, TItemClass.Blue);
            }
            break;
            case TItemSelectType.DisPurple:
            {
                param.mType = TItemFilterType.enEquip | TItemFilterType.enClass;
                param.SetParam(TItemFilterType.enClass, TItemClass.Purple);
            }
            break;
            case TItemSelectType.DisOrange:
            {
                param.mType = TItemFilterType.enEquip | TItemFilterType.enClass;
                param.SetParam(TItemFilterType.enClass, TItemClass.Orange);
            }
            break;
            case TItemSelectType.DisRed:
            {
                param.mType = TItemFilterType.enEquip | TItemFilterType.enClass;
                param.SetParam(TItemFilterType.enClass, TItemClass.Red);
            }
            break;
            case TItemSelectType.Pet:
            {
                // Type lists go through enTypeList and FilterTypeList, which keeps items whose
                // type is any of those listed.
                param.mType = TItemFilterType.enTypeList;
                List<TItemType> itemTypeList = new List<TItemType>();
                itemTypeList.Add(TItemType.PetContainer);
                itemTypeList.Add(TItemType.PetCage);
                itemTypeList.Add(TItemType.PetLootSrc);
                itemTypeList.Add(TItemType.PetItem);
                itemTypeList.Add(TItemType.PetSkillBook);
                itemTypeList.Add(TItemType.PetExp);
                itemTypeList.Add(TItemType.PetLifeItem);

                var itemType = itemTypeList;
                param.SetParam(TItemFilterType.enTypeList, itemType);
            }
            break;
            case TItemSelectType.EnchaseGem:
            case TItemSelectType.ComposeGem:
            case TItemSelectType.TransformGem:
            case TItemSelectType.BagGem:
            {
                // All four gem kinds pick the same single item type.
                param.mType = TItemFilterType.enType;
                param.SetParam(TItemFilterType.enType, TItemType.Gem);
            }
            break;
            case TItemSelectType.BagMaterial:
            {
                param.mType = TItemFilterType.enTypeList;
                List<TItemType> itemTypeList = new List<TItemType>();
                itemTypeList.Add(TItemType.Designer);
                itemTypeList.Add(TItemType.Material);
                itemTypeList.Add(TItemType.RuneChip);
                var itemType = itemTypeList;
                param.SetParam(TItemFilterType.enTypeList, itemType);
            }
            break;
            case TItemSelectType.DesignerList:
            {
                param.mType = TItemFilterType.enTypeList;
                List<TItemType> itemTypeList = new List<TItemType>();
                itemTypeList.Add(TItemType.Designer);
                itemTypeList.Add(TItemType.ItemDesigner);
                var itemType = itemTypeList;
                param.SetParam(TItemFilterType.enTypeList, itemType);
            }
            break;
            case TItemSelectType.ItemDesigner:
            {
                param.mType = TItemFilterType.enType;
                param.SetParam(TItemFilterType.enType, TItemType.ItemDesigner);
            }
            break;
            case TItemSelectType.Fashion:
            {
                param.mType = TItemFilterType.enTypeList;
                List<TItemType> itemTypeList = new List<TItemType>();
                itemTypeList.Add(TItemType.Fashion_Arm);
                itemTypeList.Add(TItemType.BeginFashion);
                itemTypeList.Add(TItemType.Fashion_Raiment);
                itemTypeList.Add(TItemType.Fashion_Wing);
                itemTypeList.Add(TItemType.Relation);

                var itemType = itemTypeList;
                param.SetParam(TItemFilterType.enTypeList, itemType);
            }
            break;
            case TItemSelectType.FashTransMain:
            {
                param.mType = TItemFilterType.enTypeList;
                List<TItemType> itemTypeList = new List<TItemType>();
                itemTypeList.Add(TItemType.Fashion_Arm);
                itemTypeList.Add(TItemType.BeginFashion);
                itemTypeList.Add(TItemType.Fashion_Raiment);
                itemTypeList.Add(TItemType.Fashion_Wing);
                itemTypeList.Add(TItemType.Relation);

                var itemType = itemTypeList;
                param.SetParam(TItemFilterType.enTypeList, itemType);
            }
            break;
            case TItemSelectType.FashTransVice:
            {
                param.mType = TItemFilterType.enTypeList;

                List<TItemType> itemTypeList = new List<TItemType>();
                itemTypeList.Add(TItemType.Fashion_Arm);
                itemTypeList.Add(TItemType.BeginFashion);
                itemTypeList.Add(TItemType.Fashion_Raiment);
                itemTypeList.Add(TItemType.Fashion_Wing);
                itemTypeList.Add(TItemType.Relation);

                var itemType = itemTypeList;
                param.SetParam(TItemFilterType.enTypeList, itemType);
            }
            break;
            case TItemSelectType.Fashion_Arm:
            {
                param.mType = TItemFilterType.enTypeList;
                List<TItemType> itemTypeList = new List<TItemType>();
                itemTypeList.Add(TItemType.Fashion_Arm);
                var itemType = itemTypeList;
                param.SetParam(TItemFilterType.enTypeList, itemType);
            }
            break;
            case TItemSelectType.Fashion_Headgear:
            {
                param.mType = TItemFilterType.enTypeList;
                List<TItemType> itemTypeList = new List<TItemType>();
                itemTypeList.Add(TItemType.BeginFashion);
                var itemType = itemTypeList;
                param.SetParam(TItemFilterType.enTypeList, itemType);
            }
            break;
            case TItemSelectType.Fashion_Raiment:
            {
                param.mType = TItemFilterType.enTypeList;
                List<TItemType> itemTypeList = new List<TItemType>();
                itemTypeList.Add(TItemType.Fashion_Raiment);
                var itemType = itemTypeList;
                param.SetParam(TItemFilterType.enTypeList, itemType);
            }
            break;
            case TItemSelectType.Fashion_Wing:
            {
                param.mType = TItemFilterType.enTypeList;
                List<TItemType> itemTypeList = new List<TItemType>();
                itemTypeList.Add(TItemType.Fashion_Wing);
                var itemType = itemTypeList;
                param.SetParam(TItemFilterType.enTypeList, itemType);
            }
            break;
            case TItemSelectType.Relation:
            {
                param.mType = TItemFilterType.enTypeList;
                List<TItemType> itemTypeList = new List<TItemType>();
                itemTypeList.Add(TItemType.Relation);
                var itemType = itemTypeList;
                param.SetParam(TItemFilterType.enTypeList, itemType);
            }
            break;
            case TItemSelectType.FashDyeItem:
            {
                param.mType = TItemFilterType.enTypeList;
                List<TItemType> itemTypeList = new List<TItemType>();
                itemTypeList.Add(TItemType.FashionColorDyeItem);
                var itemType = itemTypeList;
                param.SetParam(TItemFilterType.enTypeList, itemType);
            }
            break;
            case TItemSelectType.DyeEquip:
            {
                param.mType = TItemFilterType.enTypeList;

                List<TItemType> itemTypeList = new List<TItemType>();
                itemTypeList.Add(TItemType.LtArm);
                itemTypeList.Add(TItemType.MiArm);
                itemTypeList.Add(TItemType.HeArm);
                itemTypeList.Add(TItemType.Fashion_Raiment);
                itemTypeList.Add(TItemType.BeginFashion);
                itemTypeList.Add(TItemType.Fashion_Wing);

                var itemType = itemTypeList;
                param.SetParam(TItemFilterType.enTypeList, itemType);
            }
            break;

            case TItemSelectType.UnBindedItems:
            {
                // Stores false so that FilterBind keeps only items whose IsBind() is false.
                param.mType = TItemFilterType.enBind;
                param.SetParam(TItemFilterType.enBind, false);
            }
            break;

            case TItemSelectType.EnchantStone:
            {
                param.mType = TItemFilterType.enType;
                param.SetParam(TItemFilterType.enType, TItemType.EvaluateStone);
            }
            break;
            case TItemSelectType.SellAble:
            {
                // FilterSellAble only checks that its parameter is not null and never reads the
                // string's value.
                param.mType = TItemFilterType.enSellAble;
                string sBool = "true";
                param.SetParam(TItemFilterType.enSellAble, sBool);
            }
            break;
            case TItemSelectType.PetSkillBook:
            {
                param.mType = TItemFilterType.enType;
                param.SetParam(TItemFilterType.enType, TItemType.SkillBk);
            }
            break;
            case TItemSelectType.Flower:
            {
                param.mType = TItemFilterType.enType;
                param.SetParam(TItemFilterType.enType, TItemType.Flower);
            }
            break;
            case TItemSelectType.HonorWater:
            {
                param.mType = TItemFilterType.enType;
                param.SetParam(TItemFilterType.enType, TItemType.HonorWater);
            }
            break;
            case TItemSelectType.Honor:
            {
                param.mType = TItemFilterType.enType;
                param.SetParam(TItemFilterType.enType, TItemType.Honor);
            }
            break;
            case TItemSelectType.Rune:
            {
                param.mType = TItemFilterType.enType;
                param.SetParam(TItemFilterType.enType, TItemType.Rune);
            }
            break;
            case TItemSelectType.ComposeEquip:
            {
                // A null parameter is fine here because FilterComposeEquip does not check or read
                // its param.
                param.mType = TItemFilterType.enComposeEquip;
                param.SetParam(TItemFilterType.enComposeEquip, null);
            }
            break;
            case TItemSelectType.Gift:
            {
                param.mType = TItemFilterType.enTypeList;
                List<TItemType> itemTypeList = new List<TItemType>();
                itemTypeList.Add(TItemType.GoldenBag);
                itemTypeList.Add(TItemType.Gift);
                itemTypeList.Add(TItemType.PickGiftItem);
                itemTypeList.Add(TItemType.SelectableGift);

                var itemType = itemTypeList;
                param.SetParam(TItemFilterType.enTypeList, itemType);
            }
            break;
            case TItemSelectType.EquipRune:
            {
                param.mType = TItemFilterType.enTypeList;
                List<TItemType> itemTypeList = new List<TItemType>();
                itemTypeList.Add(TItemType.EquipRune);

                var itemType = itemTypeList;
                param.SetParam(TItemFilterType.enTypeList, itemType);
            }
            break;
            case TItemSelectType.Warehouse:
            {
                param.mType = TItemFilterType.enTypeList;
                List<TItemType> itemTypeList = new List<TItemType>();
                itemTypeList.Add(TItemType.WareHouse);

                var itemType = itemTypeList;
                param.SetParam(TItemFilterType.enTypeList, itemType);
            }
            break;
            case TItemSelectType.FashionNotArm:
            {
                param.mType = TItemFilterType.enTypeList;

                List<TItemType> itemTypeList = new List<TItemType>();
                itemTypeList.Add(TItemType.BeginFashion);
                itemTypeList.Add(TItemType.Fashion_Raiment);
                itemTypeList.Add(TItemType.Fashion_Wing);
                itemTypeList.Add(TItemType.Relation);

                var itemType = itemTypeList;
                param.SetParam(TItemFilterType.enTypeList, itemType);
            }
            break;
            case TItemSelectType.FashionNotWings:
            {
                param.mType = TItemFilterType.enTypeList;

                List<TItemType> itemTypeList = new List<TItemType>();
                itemTypeList.Add(TItemType.Fashion_Arm);
                itemTypeList.Add(TItemType.BeginFashion);
                itemTypeList.Add(TItemType.Fashion_Raiment);
                itemTypeList.Add(TItemType.Relation);

                var itemType = itemTypeList;
                param.SetParam(TItemFilterType.enTypeList, itemType);
            }
            break;
            case TItemSelectType.FashionNotWingsAndArm:
            {
                param.mType = TItemFilterType.enTypeList;

                List<TItemType> itemTypeList = new List<TItemType>();
                itemTypeList.Add(TItemType.BeginFashion);
                itemTypeList.Add(TItemType.Fashion_Raiment);
                itemTypeList.Add(TItemType.Relation);

                var itemType = itemTypeList;
                param.SetParam(TItemFilterType.enTypeList, itemType);
            }
            break;
            case TItemSelectType.GreenNotWings:
            {
                // The NotWings kinds combine three bits: the type given in the enFilterType slot
                // is excluded, and equipment and class are required. This depends on
                // enFilterType's bit lining up with the handler that removes one item type.
                param.mType = TItemFilterType.enFilterType | TItemFilterType.enEquip | TItemFilterType.enClass;
                param.SetParam(TItemFilterType.enFilterType, TItemType.Fashion_Wing);
                param.SetParam(TItemFilterType.enClass, TItemClass.Green);
            }
            break;
            case TItemSelectType.BlueNotWings:
            {
                param.mType = TItemFilterType.enFilterType | TItemFilterType.enEquip | TItemFilterType.enClass;
                param.SetParam(TItemFilterType.enFilterType, TItemType.Fashion_Wing);
                param.SetParam(TItemFilterType.enClass, TItemClass.Blue);
            }
            break;
            case TItemSelectType.PurpleNotWings:
            {
                param.mType = TItemFilterType.enFilterType | TItemFilterType.enEquip | TItemFilterType.enClass;
                param.SetParam(TItemFilterType.enFilterType, TItemType.Fashion_Wing);
                param.SetParam(TItemFilterType.enClass, TItemClass.Purple);
            }
            break;
            case TItemSelectType.OrangeNotWings:
            {
                param.mType = TItemFilterType.enFilterType | TItemFilterType.enEquip | TItemFilterType.enClass;
                param.SetParam(TItemFilterType.enFilterType, TItemType.Fashion_Wing);
                param.SetParam(TItemFilterType.enClass, TItemClass.Orange);
            }
            break;
            case TItemSelectType.RedNotWings:
            {
                param.mType = TItemFilterType.enFilterType | TItemFilterType.enEquip | TItemFilterType.enClass;
                param.SetParam(TItemFilterType.enFilterType, TItemType.Fashion_Wing);
                param.SetParam(TItemFilterType.enClass, TItemClass.Red);
            }
            break;
            case TItemSelectType.AllNotWings:
            {
                // Same exclusion and equipment bits as above, with no class restriction.
                param.mType = TItemFilterType.enFilterType | TItemFilterType.enEquip;
                param.SetParam(TItemFilterType.enFilterType, TItemType.Fashion_Wing);
            }
            break;
            default:
            {
                // Unknown kinds return null, not the shared object. The shared object keeps its
                // cleared state with the enEmpty mask.
                param = null;
            }
            break;
        }

        return param;
    }

    /// <summary>
    /// Locations of every occupied equipment slot, sorted by the slot-weight setting unless
    /// sortFlag is false. GetItemList asks for the unsorted form, and GetSortedList for the sorted
    /// one.
    /// </summary>
    public List<INVENTORY.TInvLocation> GetAllEquip(bool sortFlag = true)
    {
        InvBase fInv = GetInventory(TInventory.enEquipment);
        if( fInv == null)
        {
            return null;
        }
		int nSlotCount = fInv.GetSlotCount();

		List<TInvLocation> itemList = new List<TInvLocation>();
		for( int nIndex = 0; nIndex < nSlotCount; nIndex++)
        {
			GameItemSlot slot = fInv.GetItemSlot( nIndex );
			if ( slot == null
                || slot.Empty() )
            {
				continue;
			}
            // A slot that reports -1 as its own index is left out even though it is not empty.
            int nSlot = slot.GetSlot();
            if (nSlot == -1)
            {
                continue;
            }
			TInvLocation resLoc = new TInvLocation( TInventory.enEquipment,  nSlot );
			itemList.Add(resLoc);
		}

        // Sorting uses CompareEquipSlot, so slots missing from the setting get weight -1 and come
        // before listed ones.
        if (sortFlag)
        {
            // 装备列表排序
            SortEquipSlotList(ref itemList);
        }
       
		return itemList;
	}

    /// <summary>
    /// Occupied guild store slots in sort-weight order. The slots themselves are sorted first and
    /// then turned into locations, so the weight is read once per slot rather than once per
    /// comparison.
    /// </summary>
    public List<INVENTORY.TInvLocation> GetAllGuildStoreItem()
    {
        InvBase fInv = GetInventory(TInventory.enInvGuildStore);
        if (fInv == null)
        {
            return null;
        }

        List<TInvLocation> itemList = new List<TInvLocation>();

        List<GameItemSlot> slotList = new List<GameItemSlot>();
        int nSlotCount = fInv.GetSlotCount();
        for (int nIndex = 0; nIndex < nSlotCount; nIndex++)
        {
            GameItemSlot slot = fInv.GetItemSlot(nIndex);
            if (slot == null
                || slot.Empty())
            {
                continue;
            }
            slotList.Add(slot);
        }

        // SortSlotList orders by GetSortWeight ascending. List.Sort is not stable, so equal
        // weights can come out in any order.
        SortSlotList(ref slotList);
        int nSortCount = slotList.Count;
        for (int nIndex = 0; nIndex < nSortCount; nIndex++)
        {
            GameItemSlot slot = slotList[nIndex];
            if (slot == null)
            {
                continue;
            }

            int nInvSlot = slot.GetSlot();
            if (nInvSlot == -1)
            {
                continue;
            }

            TInvLocation resLoc = new TInvLocation(TInventory.enInvGuildStore, nInvSlot);
            itemList.Add(resLoc);
        }

        return itemList;
    }

    /// <summary>
    /// Unfiltered combined list: sorted equipment, then the sorted bag, then the mount bag, with
    /// the excluded locations taken out. excludeList matches on both inventory type and slot.
    /// </summary>
    public List<INVENTORY.TInvLocation> GetSortedList( TItemAssemble tAssemble = TItemAssemble.enBag, List<INVENTORY.TInvLocation> excludeList = null )
    {
        if (null == mSortedBagList)
        {
            return null;
        }
        List<TInvLocation> tAllList = new List<TInvLocation>();
        if ( (tAssemble & TItemAssemble.enEquip) != 0)
        {
            // Unlike GetItemList, equipment here goes through the slot-weight sort.
            List<TInvLocation> tEquipList = GetAllEquip();
            tAllList.AddRange(tEquipList);
        }

        if ( (tAssemble & TItemAssemble.enBag) != 0 )
        {
            List<TInvLocation> tBagList = mSortedBagList.GetSortedList();
            tAllList.AddRange(tBagList);
        }

        if ((tAssemble & TItemAssemble.enRune) != 0)
        {
            List<TInvLocation> mountBagList = FenteDex.Singleton<MountManager>.GetInstance().GetSortedList(); // 骑宠背包需要添加到GetItemList查找列表中
            tAllList.AddRange(mountBagList);
        }

        // Exclusion runs on the combined list, so one exclude list can cover equipment and bag
        // entries together.
        if (null != excludeList)
        {
            FilterExcludeList(ref tAllList, excludeList);
        }

        return tAllList;
    }

    /// <summary>
    /// Fills hasCnt with the number of sorted bag entries and slotCnt with the bag's slot count. It
    /// returns false, leaving both untouched, when either source is missing.
    /// </summary>
    public bool GetBagItemCntInfo(ref int hasCnt, ref int slotCnt)
    {
        if ( null == mSortedBagList || null == mInvBag)
        {
            return false;
        }
        List<TInvLocation> tBagList = mSortedBagList.GetSortedList();
        if (null == tBagList)
        {
            return false;
        }
        // The count of sorted entries stands for occupied slots. IsBagFull compares it with the
        // slot count.
        hasCnt = tBagList.Count;
        slotCnt = mInvBag.GetSlotCount();
        return true;
    }

    /// <summary>
    /// Filtered form of GetSortedList. A null filter gives null, unlike GetItemList, which would
    /// return the unfiltered list.
    /// </summary>
    public List<INVENTORY.TInvLocation> GetSortedList(CItemFilterParam tFilterParam, TItemAssemble tAssemble = TItemAssemble.enBag, List<INVENTORY.TInvLocation> excludeList = null)
    {
        if (tFilterParam == null)
        {
            return null;
        }
        // Exclusion is applied before the filters, so excluded locations never reach a filter.
        List<TInvLocation> tAllList = GetSortedList(tAssemble, excludeList);
        if (tAllList == null
            || 0 == tAllList.Count)
        {
            return tAllList;
        }

        // Same bit-to-handler walk as in GetItemList: bit i runs handler i with parameter slot i,
        // in array order.
        ulong mask = (ulong)tFilterParam.mType;
        int nHandleSize = mItemFilterHandles.Length;
        for (int nHandleIndex = 0; nHandleIndex < nHandleSize; nHandleIndex++)
        {
            HandleItemFilter HandleItem = mItemFilterHandles[nHandleIndex];
            if (null == HandleItem)
            {
                continue;
            }

            ulong valBit = (ulong)(1 << nHandleIndex);

            if (0 == (mask & valBit))
            {
                continue;
            }

            object param = tFilterParam.GetParam(nHandleIndex);

            HandleItem(ref tAllList, param);
        }

        return tAllList;
    }

    /// <summary>
    /// Sends the player toward an item's source based on the sheet's GotoType. It returns true for
    /// any non-null sheet, even when the chosen path does nothing.
    /// </summary>
    public bool Go2ItemGuide(ItemSheet itemSheet)
    {
        if (itemSheet == null)
        {
            return false;
        }
         
        // GotoType 0 posts a dungeon event and 1 opens the material guide. All other values,
        // including 2 and 3, show the item tooltip.
        switch (itemSheet.GotoType)
        {
            case 0://副本
                Go2Dungeon( itemSheet);
                break;
            case 1://材料引导
                Go2MaterialGuide( itemSheet);
                break;
            case 2://交易行
                DefaultItemTips(itemSheet);
                break;
            case 3://商城
                DefaultItemTips(itemSheet);
                break;
            default:
                DefaultItemTips(itemSheet);
                break;
        }

        return true;
    }

    /// <summary>
    /// Posts an enter-dungeon event carrying the first entry of the semicolon-separated
    /// OriginPlace. Later entries are ignored.
    /// </summary>
    void Go2Dungeon(ItemSheet sheet)
    {
        if (sheet == null)
            return;

        if (string.IsNullOrEmpty(sheet.OriginPlace))
            return;

        // Split on a non-empty string always returns at least one element, so dungeons[0] exists
        // after the empty check above.
        string[] dungeons = sheet.OriginPlace.Split(';'); 
        if (dungeons == null || dungeons.Length == 0)
            return;

        ClientEvent clntEvent = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEENTERDUNGDON);
        if (clntEvent != null)
        {
            clntEvent.SetID(GameEventID.GEENTERDUNGDON);
            clntEvent.AddParameter(dungeons[0]);
        }
    }

    /// <summary>
    /// The material guide panel receives the origin text and the sheet ID as two strings, in that
    /// order.
    /// </summary>
    void Go2MaterialGuide( ItemSheet sheet)
    {
        if (sheet == null || sheet.sheetID == null)
            return;

        List<string> infoList = new List<string>();
        infoList.Add(sheet.OriginPlace);
        infoList.Add(sheet.sheetID.ID.ToString());
        GameUIManager.instance.ShowWindow("material_guide2_panel", true, infoList, null);
    }

    void Go2Auction(ItemSheet sheet)
    {

    }

    void Go2Shop( ItemSheet sheet)
    { 

    }

    /// <summary>
    /// Fallback for guide kinds without a dedicated path: shows the sheet's tooltip.
    /// </summary>
    void DefaultItemTips(ItemSheet sheet)
    {
        if (sheet == null)
        {
            return;
        }

        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(sheet, ShowTipsType.STT_ItemSheet);
    }
    #endregion
    #region ItemRequest

    /// <summary>
    /// Uses one unit of the first bag item whose sheet name matches, without asking for a count. It
    /// returns false when no such item is in the bag.
    /// </summary>
    public bool UseItemBySheetName(string sheetName)
    {
        TInvLocation invLoc = GetInvLocationBySheetName(sheetName);
        if (null == invLoc )
        {
            return false;
        }
		
        // The use is keyed by bag slot only, since GetInvLocationBySheetName only searches the
        // bag.
        FenteDex.Singleton<UseItemManager>.GetInstance().UseItemCanAfford( invLoc.Slot, 1 );
		return true;
    }

    /// <summary>
    /// With isShowUsePopup false this is the plain one-unit use. Otherwise it goes through UseItem
    /// with useFlag false, so a single stack still opens the count panel unless its type is one of
    /// the direct-use types.
    /// </summary>
    public bool UseItemBySheetName(string sheetName, bool isShowUsePopup)
    {
        if (!isShowUsePopup)
        {
            return UseItemBySheetName(sheetName);
        }
        else
        {
            TInvLocation invLoc = GetInvLocationBySheetName(sheetName);
            if (null == invLoc)
            {
                return false;
            }

            UseItem(invLoc, false);
            return true;
        }
    }

    /// <summary>
    /// First bag location whose item matches the sheet name and has a sheet, in sorted bag order,
    /// or null.
    /// </summary>
    TInvLocation GetInvLocationBySheetName(string sheetName)
    {
        // If the shared filter is unavailable, null reaches GetSortedList, which then returns
        // null, so the method returns null too.
        CItemFilterParam param = GetFilterParam( TItemFilterType.enSheetName );
        if (param != null)
        {
            param.SetParam( TItemFilterType.enSheetName, sheetName);
        }

        List<TInvLocation> itemList = GetSortedList( param, TItemAssemble.enBag, null );
        if (itemList == null)
        {
            return null;
        }


        int nItemSize = itemList.Count;
        TInvLocation invLoc = null;
        // Stops at the first slot that resolves to an item with a sheet, which is the first match
        // in sorted bag order.
        for (int nIndex = 0; nIndex < nItemSize; nIndex++)
        {
            GameItemSlot gameItemSlot = GetItem(itemList[nIndex]);
            if (gameItemSlot == null)
            {
                continue;
            }
            ItemSheet itemSheet = gameItemSlot.GetSheet();
            if (itemSheet == null)
            {
                continue;
            }
            invLoc = itemList[nIndex];
            break;
        }

        return invLoc;
    }

    /// <summary>
    /// Like UseItemBySheetName but matches by numeric sheet ID, stored boxed as uint. FilterSheetID
    /// reads it back as uint.
    /// </summary>
    public bool UseItemBySheet(uint sheetId)
    {
        CItemFilterParam param = GetFilterParam(TItemFilterType.enSheetID);        
        if (param != null)
        {
            param.SetParam(TItemFilterType.enSheetID, sheetId);
        }

        List<TInvLocation> itemList = GetSortedList(param, TItemAssemble.enBag, null);
        if (itemList == null)
        {
            return false;
        }

        int nItemSize = itemList.Count;
        TInvLocation invLoc = null;
        for (int nIndex = 0; nIndex < nItemSize; nIndex++)
        {
            GameItemSlot gameItemSlot = GetItem(itemList[nIndex]);
            if ( gameItemSlot == null)
            {
                continue;
            }
            ItemSheet itemSheet = gameItemSlot.GetSheet();
            if (itemSheet == null)
            {
                continue;
            }
            invLoc = itemList[nIndex];
            break;
        }

        if (invLoc == null)
        {
            return false;
        }

        FenteDex.Singleton<UseItemManager>.GetInstance().UseItemCanAfford(invLoc.Slot, 1);
        return true;
    }

    //在背包里的道具能用
    public bool UseItem(TInvLocation tInvLoc, bool useFlag = true)
    {
        // UseItem is the bag-only entry point for using an item. Special item types get their own
        // flows, single-use cases are sent at once, and everything else opens a count panel whose
        // result comes back through the GENBItemUse event to OnConfirmUseItemEx.
        if (tInvLoc == null || tInvLoc.InvType != TInventory.enBag)
        {
            return false;
        }
		
        GameItemSlot gameItemSlot = GetItem(tInvLoc);
        if (gameItemSlot == null)
        {
            return false;
        }

        ItemSheet itemSheet = gameItemSlot.GetSheet();
        if (itemSheet == null)
        {
            return false;
        }



        // Treasure maps skip the normal use request and go through their own manager's request.
        if (itemSheet.m_ItemType == Common.TItemType.TreasureMap)
        {
            FenteDex.Singleton<TreasureMapManager>.GetInstance().UseTreasureMapRequest(gameItemSlot);
            return true;
        }
        // Guild red-bag items always ask for a count, up to the stack size. OnConfirmUseItemEx
        // later opens the guild chat for this type.
        if (itemSheet.m_ItemType == Common.TItemType.GuildRedBagItem)
        {
            ConsignNBInputPanel.ItemNBInputParam param = new ConsignNBInputPanel.ItemNBInputParam();
            param.mEventId = GameEventID.GENBItemUse;
            param.mMaxCount = gameItemSlot.GetQuantity();
            param.mInvLoc = tInvLoc;
            GameUIManager.instance.ShowWindow("input_num_panel", true, param);
            return true;
        }

        // With no user entity the player is treated as dead, which blocks Apron items below.
        UserEntity userEntity = FenteDex.Singleton<EntityManager>.GetInstance().GetUserEntity();
        bool isRoleDead = userEntity == null || userEntity.EntityIsDead();
        if (itemSheet.m_ItemType == TItemType.Apron
            && isRoleDead)
        {
            // The message key is the string form of a fixed negative message code.
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage((-23500).ToString());
            return false;
        }
		
        // && binds tighter than ||, so the direct path runs when useFlag is set and the stack
        // holds exactly one, or when the type is one of the five listed. Flower items never take
        // it. For example, a stack of 3 SkillBk items is used one at a time with no panel.
        if ((useFlag && gameItemSlot.GetQuantity() == 1
              || itemSheet.m_ItemType == TItemType.BeginMedicine
              || itemSheet.m_ItemType == TItemType.SkillBk
              || itemSheet.m_ItemType == TItemType.FormationActive
              || itemSheet.m_ItemType == TItemType.Energy
              || itemSheet.m_ItemType == TItemType.SelectableGift)
            && itemSheet.m_ItemType != TItemType.Flower)
        {
            FenteDex.Singleton<UseItemManager>.GetInstance().UseItemCanAfford(tInvLoc.Slot, 1);
            return true;
        }
        
        // Every other case asks for a count up to the stack size before anything is sent.
        ConsignNBInputPanel.ItemNBInputParam param2 = new ConsignNBInputPanel.ItemNBInputParam();
        param2.mEventId = GameEventID.GENBItemUse;
        param2.mMaxCount = gameItemSlot.GetQuantity();
        param2.mInvLoc = tInvLoc;
        GameUIManager.instance.ShowWindow("input_num_panel", true, param2);
        return true;
    }

    #endregion
    #region ItemProcess
    /// <summary>
    /// Looks through each occupied equipment slot for the property whose funcType is 94 and returns
    /// true as soon as the value held after a slot is 0.
    /// </summary>
    public bool HasEnduranceIs0Equip()
    {
        InvBase fInv = GetInventory(TInventory.enEquipment);
        if (fInv == null)
        {
            return false;
        }

        // Declared outside the slot loop, so a slot whose property list lacks funcType 94 keeps
        // the value from the previous slot, or 0 for the first slot checked. Slots with a null
        // property list are skipped without being checked.
        int allEnduranceValue = 0;
        int nSlotCount = fInv.GetSlotCount();
        for (int nIndex = 0; nIndex < nSlotCount; nIndex++)
        {
            GameItemSlot slot = fInv.GetItemSlot(nIndex);
            if (slot == null
                || slot.Empty() )
            {
                continue;
            }

            List<PBProperty> tEndProList = slot.GetEnduranceProList();
            if (tEndProList == null)
            {
                continue;
            }

            int nEndProSize = tEndProList.Count;
            for (int nEndProIndex = 0; nEndProIndex < nEndProSize; nEndProIndex++)
            {
                if (tEndProList[nEndProIndex] == null)
                {
                    continue;
                }
                // Only the first property with this funcType in each slot is read.
                if (tEndProList[nEndProIndex].funcType == 94)           
                {
                    allEnduranceValue = tEndProList[nEndProIndex].value;
                    break;
                }
            }
        
            if (allEnduranceValue == 0)
            {
                return true;
            }
        }

        return false;
    }

    #endregion
    #region EquipSuit

    /// <summary>
    /// 取得高品质装备的数量
    /// </summary>
    public int GetHigherClassEquipCount(int type, int level, EquipSuitType from, Common.TChildItemClass childType = TChildItemClass.Normal)
    {
        // GetHigherClassEquipCount counts items that qualify for one suit tier, with the source
        // picking the check. For player kinds, type is read as an item class; for pet equipment it
        // is a class number and level is a star count; the strength kinds compare enchant level
        // with level. Sources not listed give 0.
        int count = 0;
        switch (from)
        {
            case EquipSuitType.eUserPlayer:
                {
                    count = GetUserEquipCount((Common.TItemClass)type, childType);
                }
                break;
            case EquipSuitType.eOtherPlayer:
                {
                    count = GetOtherEquipCount((Common.TItemClass)type, childType);
                }
                break;
            case EquipSuitType.eUserPetEquip:
                {
                    // For pet equipment, level is passed on as the minimum star count.
                    count = GetUserHigherClassPetEquipCount(type, level);
                    
                }
                break;

            case  EquipSuitType.eStrongUserPlayer:
            {
                count = GetUserStrongEquipCount(level);
            }
                break;
            case  EquipSuitType.eStrongOtherEquip:
            {
                count = GetOtherStrongEquipCount(level);   
            }break;
        }
        return count;
    }

    /// <summary>
    /// Counts worn items in slots 0 to 18 whose class and child class are both at least the
    /// requested ones. For example, with a type of Purple, a worn Orange item counts and a Blue one
    /// does not.
    /// </summary>
    private int GetUserEquipCount(TItemClass type, TChildItemClass childType = TChildItemClass.Normal)
    {
        int count = 0;

        // GetFormulaFilterParam takes over the shared filter and sets it to equipment only for
        // this count.
        PlayerInvManager.CItemFilterParam param = GetFormulaFilterParam(TItemSelectType.Equip);

        List<TInvLocation> tAllList = GetSortedList(param, TItemAssemble.enEquip);
        if (null == tAllList)
        {
            return 0;
        }

        for (int nIndex = 0; nIndex < tAllList.Count; nIndex++)
        {
            GameItemSlot slot = GetItem(tAllList[nIndex]);

            if (slot == null)
                continue;

            ItemSheet itemSheet = slot.GetSheet();
            if (itemSheet == null)
                continue;

            // Only slots 0 through 18 take part in suit counts. Worn items in any other slot are
            // ignored.
            if ((slot.GetSlot() >= 0) && (slot.GetSlot() <= 18))
            {
                if ((int)itemSheet.ItemClass >= (int)type && (int)itemSheet.ChildItemClass >= (int)childType)
                {
                    count ++;
                }
            }
        }


        return count;
    }

    /// <summary>
    /// Same class test as GetUserEquipCount, applied to the equipment list of the player being
    /// inspected, which OtherCharManager provides as raw messages. Sheets are looked up by
    /// sheet_id.
    /// </summary>
    private int GetOtherEquipCount(Common.TItemClass type, TChildItemClass childType = TChildItemClass.Normal)
    {
        int count = 0;

        List<PBMsgItem> EquipList = FenteDex.Singleton<OtherCharManager>.GetInstance().GetEquipList();
        if (null == EquipList)
        {
            return 0;

        }
        ItemSheet sheetInfo = null;
        for (int nIndex = 0; nIndex < EquipList.Count; nIndex++)
        {
            if (null == EquipList[nIndex] || null == EquipList[nIndex].slot_info)
            {
                continue;
            }
            // Uses the same 0 to 18 slot range as the player's own count.
            if (EquipList[nIndex].slot_info.slot <0 || EquipList[nIndex].slot_info.slot>18)
            {
                continue;
            }
            sheetInfo = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByID(EquipList[nIndex].slot_info.sheet_id) as ItemSheet;
            if (null == sheetInfo)
            {
                continue;
            }
            if ((int)sheetInfo.ItemClass >= (int)type && (int)sheetInfo.ChildItemClass >= (int)childType)
            {
                count ++;
            }

        }
        return count;
    }

    /// <summary>
    /// Counts worn items in slots 0 to 18 whose enchant level is at least level.
    /// </summary>
    private int GetUserStrongEquipCount(int level)
    {
        int count = 0;

        
        PlayerInvManager.CItemFilterParam param = GetFormulaFilterParam(TItemSelectType.Equip);

        List<TInvLocation> tAllList = GetSortedList(param, TItemAssemble.enEquip);
        if (null == tAllList)
        {
            return 0;
        }

        for (int nIndex = 0; nIndex < tAllList.Count; nIndex++)
        {
            GameItemSlot slot = GetItem(tAllList[nIndex]);

            if (slot == null)
                continue;
         
            if ((slot.GetSlot() >= 0) && (slot.GetSlot() <= 18))
            {
                // The enchant level is compared directly; item class plays no part in the strength
                // tiers.
                if ((int)slot.GetEnchantLv() >= level)
                {
                    count ++;
                }
            }
        }
        return count;
    }

    /// <summary>
    /// Strength count for the inspected player, read from the message's enchant_lv. An item still
    /// has to have a known sheet to count.
    /// </summary>
    private int GetOtherStrongEquipCount( int level)
    {
        int count = 0;

        List<PBMsgItem> EquipList = FenteDex.Singleton<OtherCharManager>.GetInstance().GetEquipList();
        if (null == EquipList)
        {
            return 0;
        }
        ItemSheet sheetInfo = null;
        for (int nIndex = 0; nIndex < EquipList.Count; nIndex++)
        {
            if (null == EquipList[nIndex] || null == EquipList[nIndex].slot_info)
            {
                continue;
            }
            if (EquipList[nIndex].slot_info.slot < 0 || EquipList[nIndex].slot_info.slot > 18)
            {
                continue;
            }
            sheetInfo = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByID(EquipList[nIndex].slot_info.sheet_id) as ItemSheet;
            if (null == sheetInfo)
            {
                continue;
            }
            // The sheet looked up above is used only to skip unknown items. The enchant level
            // comes from the message.
            if (EquipList[nIndex].slot_info.enchant_lv >= level)
            {
                count ++;
            }

        }
        return count;
    }

    /// <summary>
    /// Counts equipment of the pet currently selected in PetEquipManager whose class number is at
    /// least type and whose star count is at least star.
    /// </summary>
    private int GetUserHigherClassPetEquipCount(int type, int star)
    {
        List<PetEquipItemInfo> tAllPetEquiplist = FenteDex.Singleton<PetEquipManager>.GetInstance().GetPetAllEquipList(FenteDex.Singleton<PetEquipManager>.GetInstance().m_CurPetEntityId);
        if( null == tAllPetEquiplist)
        {
            return 0;
        }
        
        int count = 0;
        for (int nIndex = 0; nIndex < tAllPetEquiplist.Count; nIndex++)
        {
            PetEquipItemInfo petEquip = tAllPetEquiplist[nIndex];
            if (null == petEquip)
            {
                continue;
            }
            // Both limits are inclusive, so a class-3, 2-star item meets a type of 3 and a star of
            // 2.
            if (petEquip.m_EquipClassNum >= type
                && star <= petEquip.m_EquipStar)
            {
                count ++;
            }
           
        }

        return count;

    }

    private int GetOtherHigherClassPetEquipCount(Common.TItemClass type, int level)
    {
        return 0;
    }

    /// <summary>
    /// GetEquipSuitProprety walks the suit tiers in order and leaves curInfo at the highest tier
    /// reached through consecutive met tiers and nextInfo at the tier after it. Example with tiers
    /// A, B and C where A and B are met and C is not: i=0 sets cur A and next B, finds B met and
    /// moves to cur B, next C; i=1 finds C unmet and returns cur B, next C. curInfo is not reset on
    /// entry, so callers pass null.
    /// </summary>
    public bool GetEquipSuitProprety(ref DfnEquipSuit curInfo, ref DfnEquipSuit nextInfo, EquipSuitType from = EquipSuitType.eUserPlayer)
    {
        // Refreshes the cached sheet through the lazy property before the tier array is chosen.
        mSuitSheet = SuitSheet;
        DfnEquipSuit[] suitList = GetEquipSuitByType(from);

        if (null == mSuitSheet || null == suitList)
        {
            return false;
        }

        int suitCount = suitList.Length;
        for (int i = 0; i < suitCount; ++i)
        {
            if (null == suitList[i])
            {
                continue;
            }

            int eqClass = suitList[i].equipClass;
            int eqLevel = suitList[i].equipLevel;
            // Pet tiers keep their requirements in petEquipClass and PetEquipStar instead of
            // equipClass and equipLevel.
            if (from == EquipSuitType.eUserPetEquip)
            {
                eqClass = suitList[i].petEquipClass;
                eqLevel = suitList[i].PetEquipStar;
            }
            int userCount = GetHigherClassEquipCount(eqClass, eqLevel, from, suitList[i].ChildItemClass);
            
            // Tiers whose count is not reached are skipped, so the loop keeps checking later
            // tiers.
            if (userCount < suitList[i].equipNum) //如果当前装备套装没有达到，则处理下一个
                continue;

            // Reaching the last tier means there is nothing above it, so nextInfo is null.
            if (i == (suitCount - 1)) //如果是最后一个,那么curInfo指向是当前数据，nextInfo 指向下一个，由于是最后一个，其为空
            {
                curInfo = suitList[i];
                nextInfo = null;
                return true;
            }

            // The tier at i is reached, so it becomes current and the next tier is checked
            // straight away.
            curInfo = suitList[i];
            if (i + 1 <= suitCount - 1)
            {
                nextInfo = suitList[i + 1];
            }
            else
            {
                nextInfo = null;
            }

            if (nextInfo != null)
            {
                int neqClass = nextInfo.equipClass;
                int neqLevel = nextInfo.equipLevel;
                if (from == EquipSuitType.eUserPetEquip)
                {
                    neqClass = nextInfo.petEquipClass;
                    neqLevel = nextInfo.PetEquipStar;
                }
                // When the next tier is also met, both pointers move one step further before the
                // loop's own step.
                userCount = GetHigherClassEquipCount(neqClass, neqLevel, from, nextInfo.ChildItemClass);
                if (userCount < nextInfo.equipNum) //如果下一个装备套装不符合
                {
                    return true;
                }

                // The loop then moves i forward by one and checks the new current tier again
                // before looking one further.
                curInfo = nextInfo;
                if (i + 2 <= suitCount - 1)
                {
                    nextInfo = suitList[i + 2];
                }
                else
                {
                    nextInfo = null;
                }
            }
        }

        // When no tier was reached and the caller passed null, nextInfo points at the first tier
        // so the interface can show the first goal.
        if (null == curInfo && 0 < suitList.Length)
        {
            nextInfo = suitList[0];
        }
        return true;
    }

    /// <summary>
    /// 取得当前的下一级属性
    /// </summary>
    public DfnEquipSuit GetNextProprety(DfnEquipSuit curInfo, EquipSuitType suitFrom)
    {
        // GetNextProprety finds the tier that matches curInfo on equipClass, equipNum and
        // equipLevel and returns the one after it, or null when it is the last tier or no tier
        // matches.
        mSuitSheet = SuitSheet;
        DfnEquipSuit[] suitList = GetEquipSuitByType(suitFrom);
        if (null == curInfo || null == mSuitSheet || null == suitList)
        {
            return null;
        }

        int suitCount = suitList.Length;
        for (int i = 0; i < suitCount; ++i)
        {
            if (null == suitList[i])
            {
                continue;
            }

            // The i + 1 < suitCount part means a match on the last tier falls through and the
            // method returns null.
            if (suitList[i].equipClass == curInfo.equipClass && suitList[i].equipNum == curInfo.equipNum && suitList[i].equipLevel == curInfo.equipLevel && i + 1 < suitCount)
            {
                return suitList[i + 1];
            }

        }
        return null;
    }

    /// <summary>
    /// Picks the tier array for a source: pet equipment, the whole-suit tiers shared by own and
    /// inspected players, or the strength tiers shared by both strength kinds. Other sources give
    /// null.
    /// </summary>
    private DfnEquipSuit[] GetEquipSuitByType(EquipSuitType from)
    {
        if (null == mSuitSheet)
        {
            mSuitSheet = SuitSheet;
        }

        if (null == mSuitSheet)
        {
            return null;
        }
        DfnEquipSuit[] suitList = null;
        // Sources not listed leave suitList null, and the callers treat that as failure.
        switch(from)
        {
            case EquipSuitType.eUserPetEquip:
                suitList = mSuitSheet.m_PetEquipWholeSuit;
            break;
            case EquipSuitType.eOtherPlayer:
            case EquipSuitType.eUserPlayer:
                suitList = mSuitSheet.equipWholeSuit;
            break;
            case EquipSuitType.eStrongOtherEquip:
            case EquipSuitType.eStrongUserPlayer:
                suitList = mSuitSheet.equipWholeSuitQ;
                break;
        }
        return suitList;
    }
    /// <summary>
    /// 取得当前的上一级属性
    /// </summary>
    public DfnEquipSuit GetUpProprety(DfnEquipSuit curInfo, EquipSuitType from)
    {
        // GetUpProprety finds the tier matching curInfo and returns the one before it, or null for
        // the first tier or no match. For pet equipment the match uses the pet class and star
        // fields instead of equipClass and equipLevel.
        mSuitSheet = SuitSheet;
        DfnEquipSuit[] suitList = GetEquipSuitByType(from);
        if (null == curInfo || null == mSuitSheet || null == suitList)
        {
            return null;
        }

        int suitCount = suitList.Length;
        for (int i = 0; i < suitCount; ++i)
        {
            if (null == suitList[i])
            {
                continue;
            }

            // equipNum takes part in the match for both pet and player tiers.
            bool condition = (suitList[i].equipClass == curInfo.equipClass && suitList[i].equipNum == curInfo.equipNum && suitList[i].equipLevel == curInfo.equipLevel);
            if (from == EquipSuitType.eUserPetEquip)
            {
                condition = (suitList[i].petEquipClass == curInfo.petEquipClass && suitList[i].equipNum == curInfo.equipNum && suitList[i].PetEquipStar == curInfo.PetEquipStar);
            }
            // i - 1 >= 0 is what rules out the first tier.
            if (condition && i - 1 < suitCount && i - 1 >= 0)
            {
                return suitList[i - 1];
            }

        }
        return null;
    }


    /// <summary>
    /// Collects bag equipment that the player's role and level allow and that can be worn in the
    /// given equipment slot, then reorders it with sortPower. The result is the shared
    /// mEquipSlotlist, which the next call to this method, GetCanGuideEquipList or GetEquipShenList
    /// clears and refills.
    /// </summary>
    public List<TInvLocation> GetCanEquipList(int slot)
    {
        InvBase fInv = GetInventory(TInventory.enBag);
        if (fInv == null)
        {
            return null;
        }

        int nSlotCount = fInv.GetSlotCount();
        if (nSlotCount == 0)
        {
            return null;
        }

        // Reuses one list instead of allocating, so callers holding an earlier result see it
        // change.
        if (mEquipSlotlist == null)
        {
            mEquipSlotlist = new List<TInvLocation>();
        }

        mEquipSlotlist.Clear();
        for (int nIndex = 0; nIndex < nSlotCount; nIndex++)
        {
            GameItemSlot itemSlot = fInv.GetItemSlot(nIndex);
            if (itemSlot == null)
            {
                continue;
            }

            ItemSheet pItemSheet = itemSlot.GetSheet();
            if (pItemSheet == null)
            {
                continue;
            }

            if (!ItemTypeSupport.IsEquipment(pItemSheet.m_ItemType))
            {
                continue;
            }

            // Items without a role requirement list are left out rather than treated as open to
            // every role.
            List<ERole> pRoleList = pItemSheet.GetRolReqList();
            if (pRoleList == null
                || pRoleList.Count == 0)
            {
                continue;
            }

            UserEntity userEntity = FenteDex.Singleton<EntityManager>.GetInstance().GetUserEntity();
            // With no user entity the role and level checks are skipped, so every equipment piece
            // with a role list and a matching location is kept.
            if (userEntity != null
                && (!pRoleList.Contains(userEntity.mPlayerRole)
                    || userEntity.GetLevelValue() < pItemSheet.userMinLevel))
            {
                continue;
            }

            List<TInvLocation> pEquipLocationList = pItemSheet.GetEquipLocation();
            if (pEquipLocationList == null
                || pEquipLocationList.Count == 0)
            {
                continue;
            }

            // One matching equip location is enough, and break avoids adding the same bag slot
            // twice.
            for (int nLocIndex = 0; nLocIndex < pEquipLocationList.Count; nLocIndex++)
            {
                if (pEquipLocationList[nLocIndex] == null)
                {
                    continue;
                }
                if (slot == pEquipLocationList[nLocIndex].Slot)
                {
                    TInvLocation eqLocation = new TInvLocation(itemSlot.GetInvType(), itemSlot.GetSlot());
                    mEquipSlotlist.Add(eqLocation);
                    break;
                }
            }
        }
        // sortPower works in place and returns the same list, so the field keeps the same list
        // object.
        mEquipSlotlist = sortPower(mEquipSlotlist);
        return mEquipSlotlist;
    }

    /// <summary>
    /// Shared result list for the equip-selection methods. GetCanEquipTempList returns it as it
    /// stands, and ClearData empties it.
    /// </summary>
    List<TInvLocation> mEquipSlotlist = new List<TInvLocation>();

    /// <summary>
    /// Same body as GetCanEquipList, filling and returning the same shared list.
    /// </summary>
    public List<TInvLocation> GetCanGuideEquipList(int slot)
    {
        InvBase fInv = GetInventory(TInventory.enBag);
        if (fInv == null)
        {
            return null;
        }

        int nSlotCount = fInv.GetSlotCount();
        if (nSlotCount == 0)
        {
            return null;
        }

        if (mEquipSlotlist == null)
        {
            mEquipSlotlist = new List<TInvLocation>();
        }

        mEquipSlotlist.Clear();
        for (int nIndex = 0; nIndex < nSlotCount; nIndex++)
        {
            GameItemSlot itemSlot = fInv.GetItemSlot(nIndex);
            if (itemSlot == null)
            {
                continue;
            }

            ItemSheet pItemSheet = itemSlot.GetSheet();
            if (pItemSheet == null)
            {
                continue;
            }

            if (!ItemTypeSupport.IsEquipment(pItemSheet.m_ItemType))
            {
                continue;
            }

            List<ERole> pRoleList = pItemSheet.GetRolReqList();
            if (pRoleList == null
                || pRoleList.Count == 0)
            {
                continue;
            }

            UserEntity userEntity = FenteDex.Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (userEntity != null
                && (!pRoleList.Contains(userEntity.mPlayerRole)
                    || userEntity.GetLevelValue() < pItemSheet.userMinLevel))
            {
                continue;
            }

            List<TInvLocation> pEquipLocationList = pItemSheet.GetEquipLocation();
            if (pEquipLocationList == null
                || pEquipLocationList.Count == 0)
            {
                continue;
            }

            for (int nLocIndex = 0; nLocIndex < pEquipLocationList.Count; nLocIndex++)
            {
                if (pEquipLocationList[nLocIndex] == null)
                {
                    continue;
                }
                if (slot == pEquipLocationList[nLocIndex].Slot)
                {
                    TInvLocation eqLocation = new TInvLocation(itemSlot.GetInvType(), itemSlot.GetSlot());
                    mEquipSlotlist.Add(eqLocation);
                    break;
                }
            }
        }
        mEquipSlotlist = sortPower(mEquipSlotlist);
        return mEquipSlotlist;
    }

    /// <summary>
    /// First bag slot whose sheet is the very same sheet object. Reference equality is used, so
    /// another instance describing the same item does not match.
    /// </summary>
    public TInvLocation FindEquipFromBag(ItemSheet itemSheet)
    {
        InvBase fInv = GetInventory(TInventory.enBag);
        if (fInv == null)
        {
            return null;
        }
        int nSlotCount = fInv.GetSlotCount();
        if (nSlotCount == 0)
        {
            return null;
        }


        for (int nIndex = 0; nIndex < nSlotCount; nIndex++)
        {
            GameItemSlot slot = fInv.GetItemSlot(nIndex);
            if (slot == null)
            {
                continue;
            }

            ItemSheet pItemSheet = slot.GetSheet();
            if (pItemSheet == null || pItemSheet != itemSheet)
            {
                continue;
            }
            // The returned location is one static object that every call overwrites, so the caller
            // must copy its InvType and Slot before calling again.
            if (s_TempInvForUnderMethod == null)
            {
                s_TempInvForUnderMethod = new TInvLocation();
            }

            s_TempInvForUnderMethod.InvType = slot.GetInvType();
            s_TempInvForUnderMethod.Slot = slot.GetSlot();
            return s_TempInvForUnderMethod;
        }
        return null;
    }
    static TInvLocation s_TempInvForUnderMethod = null;

    /// <summary>
    /// Reorders the given list in place and returns it. For each position j it fetches the slot at
    /// j once, then walks every position s and swaps the entries at j and s whenever that fetched
    /// slot's battle score is higher than the one at s. Null locations and locations without a slot
    /// are skipped.
    /// </summary>
    List<TInvLocation> sortPower(List<TInvLocation> mlist) //从大到小排序战斗力
    {
        if (mlist == null)
        {
            return null;
        }

        TInvLocation pLocation = null;
        GameItemSlot pBSlot = null;
        GameItemSlot psslot = null;
        for (int i = mlist.Count, j = 0; j < i; j++)
        {
            if (mlist[j] == null)
            {
                continue;
            }
            pBSlot = GetItem(mlist[j]);
            if (pBSlot == null)
            {
                continue;
            }
            // The inner walk covers the whole list, not only the entries after j.
            for (int s = 0; s < i; s++)
            {
                if (mlist[s] == null)
                {
                    continue;
                }
                psslot = GetItem(mlist[s]);
                if (psslot == null)
                {
                    continue;
                }
                // pBSlot is not fetched again after a swap, so later comparisons in this inner
                // loop still use the score of the slot first read at j.
                if (pBSlot.GetBattleScore() > psslot.GetBattleScore())
                {
                    pLocation = mlist[j];
                    mlist[j] = mlist[s];
                    mlist[s] = pLocation;
                }
            }
        }

        return mlist;
    }


    /// <summary>
    /// Returns the shared list left by the last equip-selection call, without recomputing it.
    /// </summary>
    public List<TInvLocation> GetCanEquipTempList()
    {
        return mEquipSlotlist;
    }


    /// <summary>
    /// Refills the shared list with bag equipment that is either Orange with a child class above
    /// classType, or of a class whose enum value lies strictly between Orange and Red. It does no
    /// sorting.
    /// </summary>
    public List<TInvLocation> GetEquipShenList(int classType)
    {
        InvBase fInv = GetInventory(TInventory.enBag);
        if (fInv == null)
        {
            return null;
        }

        int nSlotCount = fInv.GetSlotCount();
        if (nSlotCount == 0)
        {
            return null;
        }

        if (mEquipSlotlist == null)
        {
            mEquipSlotlist = new List<TInvLocation>();
        }

        mEquipSlotlist.Clear();
        GameItemSlot pBSlot = null;
        for (int nIndex = 0; nIndex < nSlotCount; nIndex++)
        {
            pBSlot = fInv.GetItemSlot(nIndex);
            if (pBSlot == null)
            {
                continue;
            }

            ItemSheet pItemSheet = pBSlot.GetSheet();
            if (pItemSheet == null)
            {
                continue;
            }

            if (!ItemTypeSupport.IsEquipment(pItemSheet.m_ItemType))
            {
                continue;
            }

            // The second test compares enum values, so it depends on the order of TItemClass. With
            // classType 1, an Orange item with child class 2 qualifies and one with child class 1
            // does not.
            if ( (pItemSheet.ItemClass == TItemClass.Orange && ((int)pItemSheet.ChildItemClass) > classType)
                || ((int)pItemSheet.ItemClass > (int)TItemClass.Orange && (int)pItemSheet.ItemClass < (int)TItemClass.Red))
            {
                TInvLocation eqLocation = new TInvLocation(pBSlot.GetInvType(), pBSlot.GetSlot());
                mEquipSlotlist.Add(eqLocation);
            }
        }
        
        return mEquipSlotlist;
    }

    /// <summary>
    /// 获取装备列表额外属性点数
    /// </summary>
    public int GetEquipListAddtionNum()
    {
        // Adds up GetVitaValue over every occupied equipment slot, in any slot number. No
        // equipment container gives 0.
        InvBase fInv = GetInventory(TInventory.enEquipment);
        if (fInv == null)
        {
            return 0;
        }

        int nEquipAdditionNum = 0;
        int nSlotCount = fInv.GetSlotCount();
        for (int nIndex = 0; nIndex < nSlotCount; nIndex++)
        {
            GameItemSlot slot = fInv.GetItemSlot(nIndex);
            if (slot == null
                || slot.Empty())
            {
                continue;
            }

            // Each slot's value is added as it is, with no per-slot limit.
            nEquipAdditionNum += slot.GetVitaValue();
        }

        return nEquipAdditionNum;
    }

    /// <summary>
    /// Adds up GetProStar over every occupied equipment slot.
    /// </summary>
    public int GetEquipListTotalStar()
    {
        InvBase fInv = GetInventory(TInventory.enEquipment);
        if ( fInv == null)
        {
            return 0;
        }
        int nEquipTotalStar = 0;
        int nSlotCount = fInv.GetSlotCount();
        for (int nIndex = 0; nIndex < nSlotCount; nIndex++)
        {
            GameItemSlot slot = fInv.GetItemSlot(nIndex);
            if (slot == null
                || slot.Empty() )
            {
                continue;
            }
            nEquipTotalStar += slot.GetProStar();
        }

        return nEquipTotalStar;

    }

    /// <summary>
    /// 装备列表中所有附加属性的数量
    /// </summary>
    /// <returns></returns>
    public int GetEquipAddProCount()
    {
        // Counts the extra properties on worn equipment, leaving out for each item the number of
        // locked properties that its class allows.
        InvBase fInv = GetInventory(TInventory.enEquipment);
        if (fInv == null)
        {
            return 0;
        }
        int pEquipTotalAddProCount = 0;
        int nSlotCount = fInv.GetSlotCount();
        for (int nIndex = 0; nIndex < nSlotCount; nIndex++)
        {
            GameItemSlot slot = fInv.GetItemSlot(nIndex);
            if (slot == null
                || slot.Empty())
            {
                continue;
            }
            List<PBProperty> pAddProList = slot.GetEquipAddProList();
            if (pAddProList == null)
            {
                continue;
            }
            ItemSheet pItemSheet = slot.GetSheet();
            if (pItemSheet == null)
            {
                continue;
            }
            
            // For example, a slot with 5 extra properties whose class has a lock count of 1 adds
            // 4. A slot without a sheet adds nothing, even when it has properties.
            pEquipTotalAddProCount += pAddProList.Count - ItemCommonConf.GetAddPrpLockCount(pItemSheet.ItemClass);
        }

        return pEquipTotalAddProCount;
    }

    /// <summary>
    /// 取得可以附魔的物品列表(穿戴的装备)
    /// </summary>
    public List<TInvLocation> GetCanFumoEquip()
    {
        // Worn items in slots 1 to 18 whose sheet minimum level and class meet the thresholds in
        // the client settings. A missing settings object gives null rather than an empty list.
        InvBase fInv = GetInventory(TInventory.enEquipment);
        if (fInv == null)
        {
            return null;
        }

        if (xyjClient.Setting == null)
        {
            return null;
        }
        int nSlotCount = fInv.GetSlotCount();

        List<TInvLocation> itemList = new List<TInvLocation>();
        for (int nIndex = 0; nIndex < nSlotCount; nIndex++)
        {
            GameItemSlot slot = fInv.GetItemSlot(nIndex);
            if (slot == null
                || slot.Empty() )
            {
                continue;
            }

            int nSlot = slot.GetSlot();
            // Slot 0 is left out here, unlike the suit counts, which start at 0.
            if ( nSlot < 1
                || nSlot > 18
                )
            {
                continue;
            }

            ItemSheet tSheet = slot.GetSheet();
            if (tSheet == null)
            {
                continue;
            }

            // Both thresholds are inclusive, and the class is compared by its enum value.
            if (tSheet.userMinLevel >= xyjClient.Setting.fumolevel
                && (int)tSheet.ItemClass >= xyjClient.Setting.fumoclass)
            {
                TInvLocation resLoc = new TInvLocation(TInventory.enEquipment, nSlot);
                itemList.Add(resLoc);
            }
        }

        return itemList;
    }
    #endregion
    #region ItemContainerModify
    /// <summary>
    /// Applies each slot message to the container for tInvType, skipping null entries. It returns
    /// false only for a null list; the results of individual slot updates are not checked.
    /// </summary>
    bool UpdatePBSlotList( TInventory tInvType, List<PBMsgInvSlot> pbSlotList)
    {
        if (pbSlotList == null)
        {
            return false;
        }
        int size = pbSlotList.Count;
        for( int i = 0; i < size; ++i)
        {
            PBMsgInvSlot pbSlot = pbSlotList[i];
            if (pbSlot == null)
            {
                continue;
            }
	        UpdatePBSlot( tInvType, pbSlot);
        }
        return true;
    }

    /// <summary>
    /// Sends one slot message to its container. The warehouse kinds go through mInvWarehouses with
    /// the kind attached, and every other listed kind uses its own container. The wardrobe kind is
    /// not listed, so its updates return false.
    /// </summary>
    bool UpdatePBSlot( TInventory tInvType, PBMsgInvSlot pbSlot )
    {
        InvBase fInv = null;
        switch (tInvType)
        {
            case TInventory.enBag:
                fInv = mInvBag;
                break;
            case TInventory.enEquipment:
                fInv = mInvEquip;
                break;
            case TInventory.enInvGuildStore:
                fInv = mInvGuildStore;
                break;
            case TInventory.enRune:
                fInv = mInvRune;
                break;
            case TInventory.enRuneEquip:
                fInv = mInvRuneEquip;
                break;
            case TInventory.enInvSoulStarBag:
                fInv = mInvSoulStar;
                break;
            case TInventory.enRepBagOne:
            case TInventory.enRepBagTwo:
            case TInventory.enRepBagThree:
            case TInventory.enRepBagFour:
            case TInventory.enRepBagFive:
            case TInventory.enRepBagSix:
            case TInventory.enRepBagSeven:
            case TInventory.enRepBagEight:
            case TInventory.enRepBagNine:
            case TInventory.enRepBagTen:
            case TInventory.enRepBagEleven:
            case TInventory.enRepBagTwelve:
                if (mInvWarehouses == null)
                {
                    return false;
                }
                // The warehouse result is returned directly, skipping the general path below.
                bool tRet = mInvWarehouses.UpdateSlot(tInvType, pbSlot);
                return tRet;       
            default:
                break;
        }
        // Unlisted kinds leave fInv null and return false without touching anything.
        if (fInv == null)
        {
            return false;
        }
        bool ret = fInv.UpdateSlot( pbSlot );
        return ret;
    }

    /// <summary>
    /// Makes sure a warehouse bag exists before its data is applied. Non-warehouse kinds need
    /// nothing and return true.
    /// </summary>
    bool UpdateInvType(TInventory tInvType)
    {
        switch (tInvType)
        {
            case TInventory.enRepBagOne:
            case TInventory.enRepBagTwo:
            case TInventory.enRepBagThree:
            case TInventory.enRepBagFour:
            case TInventory.enRepBagFive:
            case TInventory.enRepBagSix:
            case TInventory.enRepBagSeven:
            case TInventory.enRepBagEight:
            case TInventory.enRepBagNine:
            case TInventory.enRepBagTen:
            case TInventory.enRepBagEleven:
            case TInventory.enRepBagTwelve:

                if (mInvWarehouses == null)
                {
                    return false;
                }
                // Called before any other update in OnMsgRepOneInfo so the later GetInvBase
                // lookups find the bag.
                mInvWarehouses.AddInvWarehouse(tInvType);
                break;
            default:
                break;
        }
        return true;
    }

    /// <summary>
    /// Direct access to the warehouse collection, for callers working across all warehouse bags.
    /// </summary>
    public InvWarehouses GetInvWarehouses()
    {
        return mInvWarehouses;
    }

    /// <summary>
    /// Passes invIndex straight to the warehouse collection. Null when the collection is missing.
    /// </summary>
    public InvBase GetEquipRepSlot(int invIndex)
    {
        if (mInvWarehouses == null)
        {
            return null;
        }
        return mInvWarehouses.GetEquipRepSlot(invIndex);
    }

    /// <summary>
    /// Applies a warehouse bag's own item record. Only the twelve warehouse kinds are accepted, and
    /// every other kind returns false.
    /// </summary>
    bool UpdateRepSlotItemInfo(TInventory tInvType, PBRepositoryItem slotItem)
    {
        InvBase fInv = null;
        switch (tInvType)
        {
            case TInventory.enRepBagOne:
            case TInventory.enRepBagTwo:
            case TInventory.enRepBagThree:
            case TInventory.enRepBagFour:
            case TInventory.enRepBagFive:
            case TInventory.enRepBagSix:
            case TInventory.enRepBagSeven:
            case TInventory.enRepBagEight:
            case TInventory.enRepBagNine:
            case TInventory.enRepBagTen:
            case TInventory.enRepBagEleven:
            case TInventory.enRepBagTwelve:
                if (mInvWarehouses == null)
                {
                   return false;
                }
                fInv = mInvWarehouses.GetInvBase(tInvType);
                break;
            default:
                break;
        }
        if (fInv == null)
        {
            return false;
        }
        bool bRet = fInv.UpdateRepSlotItem(slotItem);
        return bRet;
    }
   

    /// <summary>
    /// Applies grid information to one container, using the same routing as UpdatePBSlot. The
    /// warehouse bags are looked up through GetInvBase rather than updated through the collection.
    /// </summary>
    public bool UpdatePBPlayerInvInfo( TInventory  tInvType , PBMsgInvGrid pbGrid)
    {
        InvBase fInv = null;
        switch (tInvType)
        {
            case TInventory.enBag:
                fInv = mInvBag;
                break;
            case TInventory.enEquipment:
                fInv = mInvEquip;
                break;
            case TInventory.enInvGuildStore:
                fInv = mInvGuildStore;
                break;
            case TInventory.enRune:
                fInv = mInvRune;
                break;
            case TInventory.enRuneEquip:
                fInv = mInvRuneEquip;
                break;
            case TInventory.enInvSoulStarBag:
                fInv = mInvSoulStar;
                break;
            case TInventory.enRepBagOne:
            case TInventory.enRepBagTwo:
            case TInventory.enRepBagThree:
            case TInventory.enRepBagFour:
            case TInventory.enRepBagFive:
            case TInventory.enRepBagSix:
            case TInventory.enRepBagSeven:
            case TInventory.enRepBagEight:
            case TInventory.enRepBagNine:
            case TInventory.enRepBagTen:
            case TInventory.enRepBagEleven:
            case TInventory.enRepBagTwelve:
                if (mInvWarehouses == null)
                {
                    return false;
                }
                fInv = mInvWarehouses.GetInvBase(tInvType);
                break;
            default:
                break;
        }
        if (fInv == null)
        {
            return false;
        }
        // The container decides what the grid message changes. Only its success flag is passed
        // back.
        bool ret = fInv.UpdatePlayerInvInfo(pbGrid);
        return ret;
    }

    bool UpdatePBItem( PBMsgItem pbItem )
    {
        return true;
    }
    #endregion

    #region NetRequest
    //--- Net Request-------------------------------------------------------
    public void RequireSellItemList(List<int> slotList)
    {
        // RequireSellItemList sells the whole stack in each listed bag slot in a single message.
        // Slots that no longer hold an item are dropped, and if none are left nothing is sent.
        if (slotList == null || slotList.Count <= 0)
        {
            return;
        }
		
        int nItemListSize = slotList.Count;
        List<PBMsgSlotQuantity> pItemList = new List<PBMsgSlotQuantity>();
        for (int nItemListIndex = 0; nItemListIndex < nItemListSize; nItemListIndex++)
        {
            int nSlotIndex = slotList[nItemListIndex];
            GameItemSlot pItemSlot = GetItem(TInventory.enBag, nSlotIndex);
            if (pItemSlot == null)
            {
                continue;
            }
            PBMsgSlotQuantity pGameItemSlot = new PBMsgSlotQuantity();
            pGameItemSlot.inv_type = (int)TInventory.enBag;
            pGameItemSlot.slot = nSlotIndex;
            // The count is the current stack size, so the server is asked to sell everything in
            // that slot.
            pGameItemSlot.count = pItemSlot.GetQuantity();
            pItemList.Add(pGameItemSlot);
        }

        // No request goes out when every listed slot was empty.
        if (pItemList.Count <= 0)
        {
            return;
        }
        T3MsgHandle.MsgItem.SendSellItem(pItemList);
    }

    /// <summary>
    /// Sells nQuantity from one bag slot without checking it locally. The server decides whether
    /// the slot and count are valid.
    /// </summary>
    public void RequireSellItem(int nSlot, int nQuantity)
    {
        PBMsgSlotQuantity pGameItemSlot = new PBMsgSlotQuantity();
        pGameItemSlot.inv_type = (int)TInventory.enBag;
        pGameItemSlot.slot = nSlot;
        pGameItemSlot.count = nQuantity;

        List<PBMsgSlotQuantity> pItemList;
        pItemList = new List<PBMsgSlotQuantity>();
        pItemList.Add(pGameItemSlot);


        T3MsgHandle.MsgItem.SendSellItem(pItemList);
    }

    public void RequireInventory()
    {

    }
    /// <summary>
    /// Queues a detail request for the given locations and sends it under a new sequence ID. It
    /// returns that ID, or -1 when the list is null or the queue refuses. The answer arrives in
    /// OnMsgItemInfo and goes to hHandle.
    /// </summary>
    public int RequireItemList(List<TInvLocation> tInvLocList, HandleItemInfo hHandle, ulong charId = 0, uint gatewayId = 0)
    {
        if (tInvLocList == null)
        {
            return -1;
        }
        int nQueID = 0;
        if (mItemRequestQueue == null)
        {
            mItemRequestQueue = new CItemQueue();
        }

        bool ret = false;
        // Without a callback, DelegateItemInfo is queued, so the result is posted as an
        // enGEItemInfo event and shown as a tooltip by GetItemInfo.
        if (hHandle == null)
        {
            ret = mItemRequestQueue.RequestItem(new HandleItemInfo(DelegateItemInfo), out nQueID);
        }
        else
        {
            ret = mItemRequestQueue.RequestItem(hHandle, out nQueID);
        }

        if (false == ret)
        {
            return -1;
        }

        // Sent only after the request is queued, so even a very quick response finds its callback.
        T3MsgHandle.MsgItem.SendItemRequest(charId, nQueID, tInvLocList, gatewayId);
        return nQueID;
    }

    /// <summary>
    /// Single-location wrapper around RequireItemList with the same return values.
    /// </summary>
    public int RequireItem(TInvLocation tLoc, HandleItemInfo hHandle, ulong charId = 0, uint gatewayId = 0)
    {
        if (tLoc == null)
        {
            return -1;
        }
        List<TInvLocation> itemList = new List<TInvLocation>();
        itemList.Add(tLoc);
        int nQueID = RequireItemList(itemList, hHandle, charId, gatewayId);
        return nQueID;
    }

    /// <summary>
    /// Default callback: posts enGEItemInfo with retCode, seqID and the item list as parameters 0,
    /// 1 and 2. GetItemInfo expects exactly that order and count.
    /// </summary>
    void DelegateItemInfo( int retCode, int seqID, List<PBMsgItem> itemList)
    {
        ClientEvent clientEvent = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.enGEItemInfo);
        if (clientEvent != null)
        {
            clientEvent.AddParameter(retCode);
            clientEvent.AddParameter(seqID);
            clientEvent.AddParameter(itemList);
        }
    }
    /// <summary>
    /// Sends a use request for a bag slot. Negative slots and counts of zero or less are ignored
    /// without a message.
    /// </summary>
    public void RequireUseItem(int nSlot, int nCount)
    {
        if (nSlot < 0 || nCount <= 0)
        {
            return;
        }
        GameItemSlot gameSlot = GetItem(TInventory.enBag, nSlot);
        // Selectable gifts open the gift selection panel with the slot and count instead of
        // sending a request.
        if ( gameSlot != null
            && gameSlot.GetSheet() != null
            && gameSlot.GetSheet().m_ItemType == TItemType.SelectableGift)
        {
            CGiftSelectPanel.CGiftSelectItem selItem = new CGiftSelectPanel.CGiftSelectItem();
            selItem.m_nSlot = nSlot;
            selItem.m_nCount = nCount;
            GameUIManager.instance.ShowWindow("gift_select_panel", true, selItem);
            return;
        }

        // When the gift list panel is open, the gathered open-gift results are dropped before a
        // new use, so OpenGiftInfoSelectPanel starts again from empty lists.
        if( GameUIManager.instance.IsPanelVisible("skill_select_panel"))
        {
            ClearOpenGiftListData();
        }
        T3MsgHandle.MsgItem.SendUseItemEx(nSlot, nCount, string.Empty);
    }

    /// <summary>
    /// Negative slots are ignored. Any other bag slot is sent, and the server decides whether it
    /// can be equipped.
    /// </summary>
    public void RequireEquipItem(int nSlot)
    {
        if ( nSlot < 0)
        {
            return;
        }
        T3MsgHandle.MsgItem.SendEquip(nSlot);
    }

    /// <summary>
    /// Only slots 0 through 23 are sent. Anything outside that range is ignored without a message.
    /// </summary>
    public void RequireUnEquipItem(int nSlot)
    {
        if (nSlot < 0)
        {
            return;
        }

        if ( nSlot >= 24 )
        {
            return;
        }
        T3MsgHandle.MsgItem.SendUnequip(nSlot);
    }

    #endregion

    #region Response
    /// <summary>
    /// Applies a single-slot change and then posts enGEItemSlotUpdate with the slot's location.
    /// </summary>
    public void OnSlotInform(PBMsgSlotInform inform)
    {
        if (inform == null)
        {
            return;
        }

        TInventory tInvType = (TInventory)inform.inv_type;
        // UpdatePBSlot is called even when slot_info is null. The event below is posted only when
        // there is a slot to report.
        UpdatePBSlot(tInvType, inform.slot_info);
        if (inform.slot_info != null)
        {
            TInvLocation loc = new TInvLocation( tInvType, inform.slot_info.slot );
            ClientEvent clientEvent = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent( GameEventID.enGEItemSlotUpdate );
            if (clientEvent != null)
            {
                clientEvent.AddParameter(loc);
            }
        }
    }

    /// <summary>
    /// Full snapshot of the player's own containers. Each container is cleared before its data is
    /// applied, so items missing from the message do not remain, and one enGEInvInfo event is
    /// posted at the end.
    /// </summary>
    public void OnMsgPlayerInvInfo(PBMsgInvInfoInform pbMsg)
    {
        if ( pbMsg == null)
        {
            return;
        }

        // The server's current time arrives in the same message and is stored first.
        ClientCommon.SetServerCurTime(pbMsg.time_now);

        // Bag: cleared, then its grid, then its slots.
        InvBase fBag = GetInventory(TInventory.enBag);
        if (fBag != null)
        {
            fBag.Clear();
        }
        UpdatePBPlayerInvInfo(TInventory.enBag, pbMsg.bag_gird);
        UpdatePBSlotList(TInventory.enBag, pbMsg.bag);



        InvBase fEquip = GetInventory(TInventory.enEquipment);
        if (fEquip != null)
        {
            fEquip.Clear();
        }

        UpdatePBSlotList(TInventory.enEquipment, pbMsg.equip);

        //整理排序背包物品序列
        if (mSortedBagList != null)
        {
            // The bag order is rebuilt after both bag and equipment are loaded, since bag queries
            // read this order.
            mSortedBagList.OnItemChanged();
        }

        //骑宠背包数据
        UpdatePBPlayerInvInfo(TInventory.enRune, pbMsg.rune_grid);
        InvBase fRune = GetInventory(TInventory.enRune);
        if ( fRune != null)
        {
            fRune.Clear();
        }
        UpdatePBSlotList(TInventory.enRune, pbMsg.rune_bag);
        // The mount manager rebuilds its own list from the rune bag after the rune slots are
        // applied.
        FenteDex.Singleton<MountManager>.GetInstance().OnItemChanged();

        //灵宠背包数据
        InvBase mSoulStar = GetInventory(TInventory.enInvSoulStarBag);
        if ( null != mSoulStar)
        {
            mSoulStar.Clear();
        }
        UpdatePBPlayerInvInfo(TInventory.enInvSoulStarBag, pbMsg.soul_star_grid);
        UpdatePBSlotList(TInventory.enInvSoulStarBag, pbMsg.soul_star_bag);
              
        // Posted after every container is loaded, so listeners see a complete inventory.
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.enGEInvInfo);
    }

    /// <summary>
    /// Replaces the whole guild store: cleared, then slots, then grid. A notice without info is
    /// ignored.
    /// </summary>
    public void OnUpdateGuildStoreInfo(PBMsgGuildStoreNotice notice)
    {
        if (null == notice || null == notice.info)
        {
            return;
        }

        InvBase storeUnit = GetInventory(TInventory.enInvGuildStore);
        if (null != storeUnit)
        {
            storeUnit.Clear();
        }

        UpdatePBSlotList(TInventory.enInvGuildStore, notice.info.slot_info);
        UpdatePBPlayerInvInfo(TInventory.enInvGuildStore, notice.info.inv_grid);
    }

    /// <summary>
    /// Applies every warehouse bag in the message and then posts enGEInvInfo, which is posted even
    /// when the list is empty.
    /// </summary>
    public void OnMsgRepAllInfo(PBMsgRepAll pbMsg)
    {
        if (pbMsg == null)
        {
            return;
        }
        if ( pbMsg.rep_one != null
            && pbMsg.rep_one.Count > 0)
        {
            int nRepOneSize = pbMsg.rep_one.Count;
            for (int nRepOneIndex = 0; nRepOneIndex < nRepOneSize; nRepOneIndex++)
            {
                if (pbMsg.rep_one[nRepOneIndex] == null)
                {
                    continue;
                }
                // The range check relies on the twelve warehouse kinds being contiguous enum
                // values from enRepBagOne to enRepBagTwelve. Entries outside that range are
                // skipped.
                if ( (int)pbMsg.rep_one[nRepOneIndex].type > (int)TInventory.enRepBagTwelve
                    || (int)pbMsg.rep_one[nRepOneIndex].type < (int)TInventory.enRepBagOne)
                {
                    continue;
                }
                OnMsgRepOneInfo(pbMsg.rep_one[nRepOneIndex]);
            }
        }

        // The event is posted whether or not individual bags failed, since OnMsgRepOneInfo's
        // result is not checked.
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.enGEInvInfo);
    }

    /// <summary>
    /// Creates the warehouse bag if needed, then applies its own record, its grid and its slots.
    /// All four steps run even when an earlier one fails, and the result is false if any step
    /// failed.
    /// </summary>
    public bool OnMsgRepOneInfo(PBMsgRepOne repOne)
    {
        if (repOne == null)
        {
            return false;
        }

        // Failures are collected instead of returned early, so a partly bad message still applies
        // what it can.
        bool ret = true;
        if ( !UpdateInvType( (TInventory)repOne.type ))
        {
            ret = false;
        }

        if (!UpdateRepSlotItemInfo((TInventory)repOne.type, repOne.repository_item))
        {
            ret = false;
        }

        if ( !UpdatePBPlayerInvInfo( (TInventory)repOne.type, repOne.bag_gird) )
        {
            ret = false;
        }
        
        if ( !UpdatePBSlotList( (TInventory)repOne.type, repOne.bag) )
        {
            ret = false;
        }

        return ret;
    }

    /// <summary>
    /// Matches the response's seq_id to a queued request and runs its callback with return code 1.
    /// When no queued request matches, the default event path is used, so late or unknown responses
    /// still show a tooltip.
    /// </summary>
    public void OnMsgItemInfo(PBMsgItemInfoResponse pbMsg)
    {
        if ( pbMsg == null)
        {
            return;
        }

        int nQueID = pbMsg.seq_id;
        if ( mItemRequestQueue == null)
        {
            return;
        }
        HandleItemInfo hHandle = null;
        // The returned bool is not needed; a null handler already means "not found".
        mItemRequestQueue.OnResponseItem(nQueID, out hHandle);
        // The queue is checked before this point, so a missing queue drops the response without
        // any tooltip.
        if (hHandle == null)
        {
            DelegateItemInfo(1, nQueID, pbMsg.item_list);
        }
        else
        {
            hHandle(1, nQueID, pbMsg.item_list);
        }
    }

    #region NewItemIcon

    /// <summary>
    /// 设置道具新获得标志
    /// </summary>
    public void SetAddNewItem(ClientEvent eve)
    {
        // SetAddNewItem is the enGEItemAdd handler, run after OnMsgItemAdd has stored the slots.
        // It flags each added item as new unless its class is Initial, records bag additions in
        // the recent list, and posts enGEItemNewItemAdd when at least one flag changed.
        if (eve == null)
        {
            return;
        }
        PBMsgItemAddInform tempInvItem = eve.GetParameter<PBMsgItemAddInform>(0);
        if (tempInvItem == null)
        {
            return;
        }
        List<PBMsgInvSlot> tmpInvSlotLst = tempInvItem.item_list;
        if (tmpInvSlotLst != null)
        {
            bool isGetNew = false;
            for (int j = 0; j < tmpInvSlotLst.Count; j++)
            {
                PBMsgInvSlot tempInvSlot = tmpInvSlotLst[j];
                if (tempInvSlot == null)
                {
                    continue;
                }
                GameItemSlot slot = GetItem((TInventory)tempInvItem.inv_type, tempInvSlot.slot);
                if (slot == null)
                {
                    continue;
                }

                ItemSheet itemSheet = slot.GetSheet();
                if (itemSheet == null)
                {
                    continue;
                }
                // Items of the Initial class never get the new-item flag, though bag additions are
                // still recorded below.
                if (itemSheet.ItemClass != TItemClass.Initial)
                {
                    if (slot.SetNewItem(true))
                    {
                        if (!isGetNew)
                            isGetNew = true;
                    }
                }
                
                // The recent list only tracks bag slots. inv_type is compared as uint because that
                // is how the message carries it.
                if (tempInvItem.inv_type == (uint)TInventory.enBag)
                {
                    AddNewItemList((TInventory)tempInvItem.inv_type, tempInvSlot);
                }
                
            }
            // One event per message, whatever the number of items flagged.
            if (isGetNew)
            {
                FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.enGEItemNewItemAdd);
            }
        }
    }

    /// <summary>
    /// Appends a bag location to the recent list unless it is already there, then drops the oldest
    /// entry once the list is longer than Setting.mAddNewPackage. With a cap of 3 and three
    /// entries, adding a fourth removes the first.
    /// </summary>
    void AddNewItemList(TInventory inv_type, PBMsgInvSlot tempInvSlot)
    {
        if (xyjClient.Setting == null)
        {
            return;
        }

        if (tempInvSlot == null)
        {
            return;
        }

        if (mAddNewIvnList == null)
        {
            mAddNewIvnList = new List<INVENTORY.TInvLocation>();
        }
        // Duplicate check by kind and slot, so the same slot gaining more items keeps its place in
        // the list.
        bool bHaveInsert = false;
        for ( int nAddLstIndex = 0; nAddLstIndex <mAddNewIvnList.Count; nAddLstIndex++)
        {
            if (mAddNewIvnList[nAddLstIndex] == null)
            {
                continue;
            }
            if (mAddNewIvnList[nAddLstIndex].InvType == inv_type
                && mAddNewIvnList[nAddLstIndex].Slot == tempInvSlot.slot)
            {
                bHaveInsert = true;
                break;
            }
        }
        if (!bHaveInsert)
        {
            TInvLocation invLoc = new TInvLocation(inv_type, tempInvSlot.slot);
            mAddNewIvnList.Add(invLoc);
        }
        // Only one entry is removed per call, so the list can go over the cap by more than one
        // only if the cap setting is lowered.
        if (mAddNewIvnList.Count > xyjClient.Setting.mAddNewPackage
            && mAddNewIvnList.Count > 0
            && mAddNewIvnList[0] != null)
        {
            mAddNewIvnList.Remove(mAddNewIvnList[0]);
        }
    }

    /// <summary>
    /// Removes one matching location from the recent list, searching from the newest end.
    /// </summary>
    void RemoveNewItemList(TInventory inv_type, PBMsgInvSlot tempInvSlot)
    {
        if ( null == mAddNewIvnList
            || null == tempInvSlot)
        {
            return;
        }

        // Walking backward lets the removal happen inside the loop, and break stops after the
        // first match.
        for (int nAddLstIndex = mAddNewIvnList.Count - 1; nAddLstIndex >= 0; nAddLstIndex-- )
        {
            if (mAddNewIvnList[nAddLstIndex] == null)
            {
                continue;
            }
            if (mAddNewIvnList[nAddLstIndex].InvType == inv_type
                && mAddNewIvnList[nAddLstIndex].Slot == tempInvSlot.slot)
            {
                mAddNewIvnList.RemoveAt(nAddLstIndex);
                break;
            }
        }
    }
    #endregion

    //以各种形式添加物品，请在这里处理，以避免重复代码处理。
    public void OnMsgItemAdd(PBMsgItemAddInform pbMsg)
    {
        // OnMsgItemAdd stores added slots, refreshes the order of the affected bag, and posts
        // enGEItemAdd with the original message. The constructor's SetAddNewItem handler then does
        // the new-item work.
        if (pbMsg == null)
        {
            return;
        }

        // A null item list stops here, before any re-sort or event.
        bool ret = UpdatePBSlotList((TInventory)pbMsg.inv_type, pbMsg.item_list);
        if (!ret)
        {
            return;
        }

        // Only the main bag and the rune bag keep a sorted order that needs rebuilding.
        if (pbMsg.inv_type == (int)TInventory.enBag)
        {
            //整理排序背包物品序列
            if (mSortedBagList != null)
            {
                mSortedBagList.OnItemChanged();
            }
        }
        else if (pbMsg.inv_type == (uint)TInventory.enRune)
        {
            FenteDex.Singleton<MountManager>.GetInstance().OnItemChanged();
        }

        // The message is passed as parameter 0, which is what SetAddNewItem reads.
        ClientEvent clientEvent = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.enGEItemAdd);
        if (clientEvent != null)
        {
            clientEvent.AddParameter(pbMsg);
        }
    }

    /// <summary>
    /// Shows a pickup notice built from the localized "get_item" format. Its arguments are the
    /// atlas, the icon resolved for the player's role and sex, a class style name, the item name
    /// and the quantity.
    /// </summary>
    public void ShowPickUpItem( ItemSheet sheet, int quantity)
    {
        if (sheet == null)
        {
            return;
        }

        string sIconName = string.Empty;
        UserEntity userEntity = FenteDex.Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (userEntity != null)
        {
            // Without a user entity the icon name stays empty, and the notice is still shown.
            sIconName = ClientCommon.GetAssetFileNameForWildcard(sheet.m_Icon, userEntity.mPlayerRole, userEntity.mPlayerSex);
        }

        string sClass = string.Empty;
        // Classes other than the six listed give an empty style name.
        switch (sheet.ItemClass)
        {
            case TItemClass.White:
                sClass = "SClassWhite";
                break;
            case TItemClass.Green:
                 sClass = "SClassGreen";
                break;
            case TItemClass.Blue:
                sClass = "SClassBlue";
                break;
            case TItemClass.Purple:
                sClass = "SClassPurple";
                break;
            case TItemClass.Orange:
                 sClass = "SClassOrange";
                break;
            case TItemClass.Red:
                  sClass = "SClassRed";
                break;
            default:
                break;
        }

        // The format string sets where each of the five arguments appears.
        string sUpdate = string.Format(StringManagerParser.instance().GetStaticStringVal( "get_item"), sheet.m_Atlas, sIconName, sClass, sheet.m_Name, quantity); //物品更新

        FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowPickupItemMsgText(sUpdate);
    }

    /// <summary>
    /// SetRemoveNewItem is the enGEItemRemove handler. It clears the new flag on each affected
    /// slot, drops bag slots from the recent list, and posts enGEItemNewItemRemove when at least
    /// one flag changed.
    /// </summary>
    public void SetRemoveNewItem(ClientEvent eve)
    {
        if (eve == null)
        {
            return;
        }

        PBMsgItemRemoveInform tempInvItem = eve.GetParameter<PBMsgItemRemoveInform>(0);
        if ( tempInvItem == null)
        {
            return;
        }
        List<PBMsgInvSlot> tmpInvSlotLst = tempInvItem.item_list;
        if (tmpInvSlotLst != null)
        {
            bool isRemNew = false;
            for (int j = 0; j < tmpInvSlotLst.Count; j++)
            {
                PBMsgInvSlot tempInvSlot = tmpInvSlotLst[j];
                if (tempInvSlot == null)
                {
                    continue;
                }
                GameItemSlot slot = GetItem((TInventory)tempInvItem.inv_type, tempInvSlot.slot);
                if (slot == null)
                {
                    continue;
                }
                // SetNewItem's result says whether the flag actually changed, so slots that were
                // not new do not trigger the event.
                if (slot.SetNewItem(false))
                {
                    if ( !isRemNew)
                        isRemNew = true;
                }
                if (tempInvItem.inv_type == (uint)TInventory.enBag)
                {
                    RemoveNewItemList((TInventory)tempInvItem.inv_type, tempInvSlot);
                }
            }
            if (isRemNew)
            {
                FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.enGEItemNewItemRemove);
            }
        }
    }

    /// <summary>
    /// Applies removed slots and rebuilds the affected bag order, then posts enGEItemRemove with
    /// the message. For removals from equipment, rune group data is dropped first, from the rune
    /// list carried in the message.
    /// </summary>
    public void OnMsgItemRemove(PBMsgItemRemoveInform pbMsg)
    {
        if (pbMsg == null)
        {
            return;
        }

        // The rune data is read from the message's own slot records, so it is handled before or
        // regardless of the slot update.
        if ( pbMsg.inv_type == (int)TInventory.enEquipment)
        {
            if ( pbMsg.item_list != null)
            {
                for ( int nIndex = 0; nIndex  < pbMsg.item_list.Count; nIndex++)
                {
                    if (pbMsg.item_list[nIndex] == null
                        || pbMsg.item_list[nIndex].equip_rune_list == null
                        || pbMsg.item_list[nIndex].equip_rune_list.rune_list == null)
                    {
                        continue;
                    }

                    for (int nRuneIndex = 0; nRuneIndex < pbMsg.item_list[nIndex].equip_rune_list.rune_list.Count; nRuneIndex++)
                    {
                        if (pbMsg.item_list[nIndex].equip_rune_list.rune_list[nRuneIndex] == null)
                        {
                            continue;
                        }
                        FenteDex.Singleton<CEquipRuneManager>.GetInstance().RemoveEquipRuneGroupData(pbMsg.item_list[nIndex].equip_rune_list.rune_list[nRuneIndex].rune_sheet);
                    }
                }
            }
        }

        // A null item list stops here, so no re-sort or event follows.
        bool ret = UpdatePBSlotList((TInventory)pbMsg.inv_type, pbMsg.item_list);
        if (!ret)
        {
            return;
        }

        if (pbMsg.inv_type == (uint)TInventory.enBag)
        {
            // Messages with op_type 6 show one line per changed item when the UseBagItemMsg
            // setting is on. The line is built from the item's coloured name and the count.
            if (pbMsg.op_type == 6
                && xyjClient.Setting.UseBagItemMsg
                && pbMsg.delta_list != null )
            {
                for ( int nDeltaIndex = 0; nDeltaIndex < pbMsg.delta_list.Count; ++nDeltaIndex)
                {
                    if (pbMsg.delta_list[nDeltaIndex] == null)
                    {
                        continue;
                    }


                    ItemSheet TempSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet( pbMsg.delta_list[nDeltaIndex].sheet_id);
                    if (TempSheet != null)
                    {
                        string strName = TempSheet.GetNameWithColor();

                        string[] tmpStrs = new string[2];
                        tmpStrs[0] = strName;
                        tmpStrs[1] = pbMsg.delta_list[nDeltaIndex].count.ToString();
                        // The string key is the string form of a fixed negative code. The name and
                        // count fill its two arguments.
                        string tmpStr = FenteDex.Singleton<StrMgrEx>.GetInstance().GetStr((-23502).ToString(), tmpStrs);
                        FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(tmpStr, string.Empty);
                    }

                }
            }
            //整理排序背包物品序列
            if (mSortedBagList != null)
            {
                // The bag order is rebuilt after any bag removal, whether or not messages were
                // shown.
                mSortedBagList.OnItemChanged();
            }
        }
        else if (pbMsg.inv_type == (uint)TInventory.enRune)
        {
            FenteDex.Singleton<MountManager>.GetInstance().OnItemChanged();
        }


        ClientEvent clientEvent = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.enGEItemRemove);
        if (clientEvent != null)
        {
            clientEvent.AddParameter(pbMsg);
        }
    }

    /// <summary>
    /// SetMoveNewItem runs for equip and unequip moves only, since only those events are
    /// registered. It clears the new flag on the bag end of the move and drops the source slot from
    /// the recent list.
    /// </summary>
    public void SetMoveNewItem(ClientEvent eve)
    {
        if (eve == null)
        {
            return;
        }
        PBMsgItemMoveInform tempInvItem = eve.GetParameter<PBMsgItemMoveInform>(0);
        if (tempInvItem == null)
        {
            return;
        }
        // When the bag is the source, its slot loses the flag and its recent-list entry.
        if (tempInvItem.src_inv_type == (uint) TInventory.enBag)
        {
            PBMsgInvSlot tempInvSlot = tempInvItem.src_item;
            if (tempInvSlot != null)
            {
                GameItemSlot slot = GetItem((TInventory)tempInvItem.src_inv_type, tempInvSlot.slot);
                if (slot != null)
                {
                    slot.SetNewItemEvent(false);
                }
                if (tempInvItem.src_inv_type == (uint)TInventory.enBag)
                {
                    RemoveNewItemList((TInventory)tempInvItem.src_inv_type, tempInvSlot);
                }
            }
           
        }
        // When the bag is the destination, only the flag is cleared. Nothing is added to the
        // recent list for items coming back from equipment.
        if (tempInvItem.dst_inv_type == (uint)TInventory.enBag)
        {
            PBMsgInvSlot tempInvSlot = tempInvItem.dsc_item;
            if (tempInvSlot != null)
            {
                GameItemSlot slot = GetItem((TInventory)tempInvItem.dst_inv_type, tempInvSlot.slot);
                if (slot != null)
                {
                    slot.SetNewItemEvent(false);
                }
            }

        }
    }

    /// <summary>
    /// Drops rune group data for an equipment slot that a move empties. It runs only when the
    /// source is equipment and the source record's sheet_id is not positive, and reads the rune
    /// list from the client's slot before OnMsgItemMove overwrites it.
    /// </summary>
    void UpdateEquipRuneGroupData(PBMsgItemMoveInform pbMsg)
    {
        if (pbMsg == null)
        {
            return;
        }

        INVENTORY.TInventory pInv = (INVENTORY.TInventory)pbMsg.src_inv_type;
        if ( pInv != INVENTORY.TInventory.enEquipment)
        {
            return;
        }

        if (pbMsg.src_item == null)
        {
            return;
        }

        // A positive sheet_id means the source slot still holds an item, so its runes stay.
        if ( pbMsg.src_item.sheet_id >0)
        {
            return;
        }
        // The rune list is read from the client's current slot because the source record no longer
        // describes the item that left.
        INVENTORY.TInvLocation pTempLocation = new INVENTORY.TInvLocation(INVENTORY.TInventory.enEquipment, pbMsg.src_item.slot);
        GameItemSlot pSlot = GetItem(pTempLocation);
        if (pSlot == null)
        {
            return;
        }

        List<PBEquipRune> pEquipRunList = pSlot.GetEquipRuneList();
        if (null == pEquipRunList || pEquipRunList.Count <= 0)
        {
            return;
        }

        for (int nIndex = 0; nIndex < pEquipRunList.Count; nIndex++)
        {
            if (null == pEquipRunList[nIndex])
            {
                continue;
            }
            FenteDex.Singleton<CEquipRuneManager>.GetInstance().RemoveEquipRuneGroupData(pEquipRunList[nIndex].rune_sheet);
        }
    }

    /// <summary>
    /// Applies both ends of a move, rebuilds orders, posts the matching move event, and rechecks
    /// the player's suit when equipment was involved.
    /// </summary>
    public void OnMsgItemMove(PBMsgItemMoveInform pbMsg)
    {
        if (pbMsg == null)
        {
            return;
        }
        // Must come before the slot updates, because it reads the equipment slot's old runes.
        UpdateEquipRuneGroupData(pbMsg);
        UpdatePBSlot((TInventory)pbMsg.src_inv_type, pbMsg.src_item);
        UpdatePBSlot((TInventory)pbMsg.dst_inv_type, pbMsg.dsc_item);

        //整理排序背包物品序列
        if (mSortedBagList != null)
        {
            // The bag order is rebuilt for every move, including moves that do not touch the bag.
            mSortedBagList.OnItemChanged();
        }
        // The mount list is rebuilt only when the source is the rune bag or the soul-star
        // equipment kind.
        if (pbMsg.src_inv_type == (uint)TInventory.enRune || pbMsg.src_inv_type == (uint)TInventory.enSoulStarEquip)
        {
            FenteDex.Singleton<MountManager>.GetInstance().OnItemChanged();
        }

        // Equipment to bag is an unequip and bag to equipment is an equip. Every other pair is a
        // swap, which has no handler in this class.
        GameEventID gameEventID = GameEventID.enGEItemSwap;
        if (pbMsg.src_inv_type == (int)TInventory.enEquipment
            && pbMsg.dst_inv_type == (int)TInventory.enBag)
        {
            gameEventID = GameEventID.enGEItemUnEquip;
        }
        if (pbMsg.src_inv_type == (int)TInventory.enBag
            && pbMsg.dst_inv_type == (int)TInventory.enEquipment)
        {
            gameEventID = GameEventID.enGEItemEquip;
        }
        ClientEvent clientEvent = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(gameEventID);
        if (clientEvent != null)
        {
            clientEvent.AddParameter(pbMsg);
        }

        // Suit state depends only on worn items, so moves that do not involve equipment skip the
        // check.
        if (pbMsg.src_inv_type == (uint)TInventory.enEquipment
            || pbMsg.dst_inv_type == (uint)TInventory.enEquipment)
        {
            EquipSuitActive(EquipSuitType.eUserPlayer);
        }
    }

    /// <summary>
    /// Recomputes the reached suit tier for the given source. When no tier is reached it clears the
    /// remembered tier and posts GEUpdateEquipSuit. When a different tier is reached it shows the
    /// activation message with the tier title and posts the same event. The same tier again does
    /// nothing.
    /// </summary>
    public void EquipSuitActive(EquipSuitType type)
    {
        DfnEquipSuit cur = null;
        DfnEquipSuit next = null;
       bool bSu = GetEquipSuitProprety(ref cur, ref next, type);
            if (!bSu) return;
            // No tier reached but a first goal exists. The remembered tier is cleared and the
            // update event is posted without a message.
            if (null == cur && next != null)
            {
                mCurInfo = cur;
                isActive = false;
                FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUpdateEquipSuit);
                return;
            }

            if (null != cur)
            {
                if (null != mCurInfo)
                {
                    // The tier is the same as before, so nothing is announced and no event is
                    // posted.
                    if (mCurInfo.Equals(cur))
                    {
                        mCurInfo = cur;
                        return;
                    }
                    mCurInfo = cur;
                    isActive = true;
                    string str = string.Format(StringManagerParser.instance().GetStaticStringVal("EquipSuitActive" ),cur.equipTitle);
                    FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMsgText(str);
                }
                else
                {
                    mCurInfo = cur;
                    isActive = true;
                    string str = string.Format(StringManagerParser.instance().GetStaticStringVal("EquipSuitActive" ), cur.equipTitle);
                    FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMsgText(str);
                }
                // Posted once for a newly reached tier, after the message.
                FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUpdateEquipSuit);
                return;
            }

    }
    #region API2

    /// <summary>
    /// Handler for enGEItemInfo as posted by DelegateItemInfo. It needs exactly three parameters
    /// and shows a tooltip for the first item only, and empty or null lists show nothing.
    /// </summary>
    void GetItemInfo(ClientEvent eve)
    {
        if (eve == null
            || eve.GetParametersCout() != 3)
        {
            return;
        }
        int retCode = 0;
        int seqID = 0;
        List<PBMsgItem> itemList = new List<PBMsgItem>();
        eve.GetParameterInt32(ref retCode, 0);
        eve.GetParameterInt32(ref seqID, 1);
        // The list parameter replaces the list created above, so that initial list is only a
        // placeholder.
        eve.GetParameter(ref itemList, 2);
        if (itemList == null)
        {
            return;
        }
        if (itemList.Count < 1)
        {
            return;
        }
        PBMsgItem it = itemList[0];
        if (it == null)
        {
            return;
        }
        // NB_ROLES and NoSex are passed so the tooltip is not tied to the viewer's role or sex.
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(it, ERole.NB_ROLES, ESex.NoSex);
    }

    //请求链接物品信息
    void GetLinkItemInfo(ClientEvent eve)
    {
        // GetLinkItemInfo is the handler for linked items in chat or elsewhere. Three string
        // parameters mean a pet link (character, item and pet IDs), four mean an item link
        // (character, inventory kind, slot and a further ID). Anything else, or a value that fails
        // to parse, is ignored.
        if (eve == null)
        {
            return;
        }

        // Any parse failure inside the block returns without a request, so a half-parsed link
        // never gets through.
        if (eve.GetParametersCout() == 3)
        {
            UInt64 charId = 0;
            UInt64 itemId = 0;
            UInt32 petId = 0;
            try
            {
                string strCharId = string.Empty;
                string strItemId = string.Empty;
                string strPetId = string.Empty;
                eve.GetParameter(ref strCharId, 0);
                eve.GetParameter(ref strItemId, 1);
                eve.GetParameter(ref strPetId, 2);
                charId = Convert.ToUInt64(strCharId);
                itemId = Convert.ToUInt64(strItemId);
                petId = Convert.ToUInt32(strPetId);
            }
            catch(System.Exception )
            {
                return;
            }
            FenteDex.Singleton<OtherCharManager>.GetInstance().ShowOtherCharPetRequest(charId, itemId, petId);
            return;
        }

        // Only the four-parameter form goes on to the item tooltip.
        if (eve.GetParametersCout() != 4)
        {
            return;
        }

        UInt64 cId = 0;
        UInt32 lid = 0;
        TInventory invType = TInventory.enInvCount;
        int slot = 0;
        try
        {
            string strCharId = string.Empty;
            string strInvType = string.Empty;
            string strSlot = string.Empty;
            string strlid = string.Empty;
            eve.GetParameter(ref strCharId, 0);
            eve.GetParameter(ref strInvType, 1);
            eve.GetParameter(ref strSlot, 2);
            eve.GetParameter(ref strlid, 3);
            cId = Convert.ToUInt64(strCharId);
            // The inventory kind arrives as its numeric value in text and is cast to TInventory
            // without a range check.
            invType = (TInventory)Convert.ToInt32(strInvType);
            slot = Convert.ToInt32(strSlot);
            lid = Convert.ToUInt32(strlid);

        }
        catch (Exception)
        {
            return;
        }

        // The tooltip looks up the other character's item at this location. lid goes along
        // unchanged.
        TInvLocation reqLocation = new TInvLocation(invType, slot);
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(UIToolTipManagerEx.TTipPlaceType.enOther, cId, reqLocation, lid);    
    }

    

    /// <summary>
    /// Handler for the count panel's GENBItemUse event. Parameter 0 is the count and parameter 1 is
    /// the location. It uses that many units, then opens the guild chat when the item is a guild
    /// red-bag item.
    /// </summary>
    void OnConfirmUseItemEx(ClientEvent eve)
    {
        if ( eve == null
            || eve.GetParametersCout() != 2)
        {
            return;
        }
        INVENTORY.TInvLocation invType = null;
        int useCnt =0;
        // Counts of zero or less, or a missing location, send nothing.
        eve.GetParameterInt32(ref useCnt, 0);
        eve.GetParameter(ref invType, 1);
        if ( null == invType
            || useCnt <= 0 )
        {
            return;
        }
        // The item is looked up again after the use request goes out. Since that only sends a
        // request, the slot is normally still there when it is read.
        FenteDex.Singleton<UseItemManager>.GetInstance().UseItemCanAfford(invType.Slot, useCnt);
        GameItemSlot sltNousePlay = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(invType);
	    if( null == sltNousePlay)
	    {
	       return;
	    }
        T3Sheets.ItemSheet sheet = sltNousePlay.GetSheet();

        // Only guild red-bag items lead on to the chat window.
        if (sheet == null || sheet.m_ItemType != Common.TItemType.GuildRedBagItem)
        {
            return;
        }

        FenteDex.Singleton<FenteDex.ChatManager>.GetInstance().ShowChatWindow(Common.TChatChannel.guild);
    }
    #endregion

    #endregion

    #region CompareEquip
    /// <summary>
    /// Orders slots by GetSortWeight, smallest first. A null slot sorts ahead of anything; when
    /// both are null, -1 is returned because slotA is checked first.
    /// </summary>
    static int CompareSlot(GameItemSlot slotA, GameItemSlot slotB)
    {
        if (slotA == null)
        {
            return -1;
        }

        if (slotB == null)
        {
            return 1;
        }
        if (slotA.GetSortWeight() < slotB.GetSortWeight())
        {
            return -1;
        }
        else if (slotA.GetSortWeight() == slotB.GetSortWeight())
        {
            return 0;
        }
        else
        {
            return 1;
        }

    }

    /// <summary>
    /// Orders equipment locations by their position in the EquipSlotWeight setting. Slots missing
    /// from the setting get -1 and sort first, and equal positions compare equal.
    /// </summary>
    int CompareEquipSlot(TInvLocation slotA, TInvLocation slotB)
    {
        if (slotA == null)
        {
            return -1;
        }
        if (slotB == null)
        {
            return 1;
        }
        int nSortIndexA = GetEquipWeight(slotA.Slot);

        int nSortIndexB = GetEquipWeight(slotB.Slot);
        if (nSortIndexA != nSortIndexB)
        {
            if (nSortIndexA < nSortIndexB)
            {
                return -1;
            }
            else 
            {
                return 1;
            }
        }       

        return 0;
    }

    /// <summary>
    /// Bag weapon order: by the BagEquipSlotWeight group of the item type, then by lower minimum
    /// level, then by higher class value. A location without an item or sheet sorts first.
    /// </summary>
    int CompareBagWeaponSlot(TInvLocation slotLocA, TInvLocation slotLocB)
    {
        GameItemSlot tSlotA = GetItem(slotLocA);
        GameItemSlot tSlotB = GetItem(slotLocB);
        if (tSlotA == null)
        {
            return -1;
        }
        if (tSlotB == null)
        {
            return 1;
        }
        ItemSheet sheetA = tSlotA.GetSheet();
        ItemSheet sheetB = tSlotB.GetSheet();
        if (sheetA == null)
        {
            return -1;
        }
        if (sheetB == null)
        {
            return 1;
        }
        // The item type's number, not its slot, is what gets looked up in the grouped setting.
        int nSortIndexA = GetBagWeaponWeight((int)sheetA.m_ItemType);

        int nSortIndexB = GetBagWeaponWeight((int)sheetB.m_ItemType);

        if (nSortIndexA != nSortIndexB)
        {
            if (nSortIndexA < nSortIndexB)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
        // Within a group, a level-10 item comes before a level-20 one.
        if (sheetB.userMinLevel != sheetA.userMinLevel)
        {
            if (sheetA.userMinLevel < sheetB.userMinLevel)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }        

        // At equal level, the higher itemClassValue comes first.
        if (sheetA.itemClassValue != sheetB.itemClassValue)
        {
            if (sheetA.itemClassValue > sheetB.itemClassValue)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
        return 0;
    }

    /// <summary>
    /// Breakdown order: lower class value first, then higher minimum level first. Missing items or
    /// sheets sort first.
    /// </summary>
    int CompareBagWeaponResolveSlot(TInvLocation slotLocA, TInvLocation slotLocB)
    {
        GameItemSlot tSlotA = GetItem(slotLocA);
        GameItemSlot tSlotB = GetItem(slotLocB);
        if (tSlotA == null)
        {
            return -1;
        }
        if (tSlotB == null)
        {
            return 1;
        }
        ItemSheet sheetA = tSlotA.GetSheet();
        ItemSheet sheetB = tSlotB.GetSheet();
        if (sheetA == null)
        {
            return -1;
        }
        if (sheetB == null)
        {
            return 1;
        }
        int nSortIndexA = sheetA.itemClassValue;

        int nSortIndexB = sheetB.itemClassValue;

        if (nSortIndexA != nSortIndexB)
        {
            if (nSortIndexA < nSortIndexB)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
        // At equal class, a level-40 item comes before a level-30 one, the reverse of
        // CompareBagWeaponSlot.
        if (sheetB.userMinLevel != sheetA.userMinLevel)
        {
            if (sheetA.userMinLevel > sheetB.userMinLevel)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
        return 0;
    }

    /// <summary>
    /// Scores each item as 1000 for matching the player's role plus 100 when the equipment atlas
    /// says it can be produced, and sorts higher scores first. Ties, including equal items, return
    /// 1.
    /// </summary>
    public int CompareEquipProduct(TInvLocation slotLocA, TInvLocation slotLocB)
    {
        GameItemSlot tSlotA = GetItem(slotLocA);
        GameItemSlot tSlotB = GetItem(slotLocB);
        if (tSlotA == null)
        {
            return -1;
        }
        if (tSlotB == null)
        {
            return 1;
        }
        // The role match outweighs producibility, so a matching but unproducible item (1000) beats
        // a producible but non-matching one (100).
        int tSortValueA = tSlotA.IsEqualsUserRole() ? 1000 : 0;
        int tSortValueB = tSlotB.IsEqualsUserRole() ? 1000 : 0;
        // 符合条件的优先
        bool isCanProduceA = FenteDex.Singleton<EquipAtlasManager>.GetInstance().IsCanProduceBySheet(tSlotA.GetSheet());
        bool isCanProduceB = FenteDex.Singleton<EquipAtlasManager>.GetInstance().IsCanProduceBySheet(tSlotB.GetSheet());
        tSortValueA += isCanProduceA ? 100 : 0;
        tSortValueB += isCanProduceB ? 100 : 0;
        // Only a strictly higher score on A gives -1.
        return tSortValueA > tSortValueB ? -1 : 1;
    }
    int GetEquipWeight(int slotId)
    {        
        int nSortWeight = GetWeaponSortWeight(slotId);
        return nSortWeight;
    }

    int GetBagWeaponWeight(int slotId)
    {
        int nSortWeight = GetBagWeaponSortWeight(slotId);
        return nSortWeight;
    }
    /// <summary>
    /// Null locations sort first, then the items at both locations are compared with CompareSlot by
    /// sort weight.
    /// </summary>
    public int CompateInv( TInvLocation invA, TInvLocation invB)
    {
        if ( null == invA)
        {
            return -1;
        }
        if ( null == invB)
        {
            return 1;
        }
        return CompareSlot( GetItem( invA ), GetItem( invB ) );
    }

    /// <summary>
    /// Sorts in place; ref changes nothing here because the list is never replaced.
    /// </summary>
    public void SortSlotList(ref List<GameItemSlot> slotList)
    {
        if ( null == slotList)
        {
            return;
        }
        slotList.Sort(new Comparison<GameItemSlot>(CompareSlot));
    }

    /// <summary>
    /// Sorts equipment locations by the slot-weight setting. GetAllEquip uses this for its sorted
    /// form.
    /// </summary>
    public void SortEquipSlotList(ref List<TInvLocation> slotList)
    {
        if (null == slotList)
        {
            return;
        }
        slotList.Sort(new Comparison<TInvLocation>(CompareEquipSlot));
    }

    public void SortBagWeaponSlotList(ref List<TInvLocation> slotList)
    {
        if (null == slotList)
        {
            return;
        }
        slotList.Sort(new Comparison<TInvLocation>(CompareBagWeaponSlot));
    }

    public void SortBagWeaponResolveList(ref List<TInvLocation> slotList)
    {
        if (null == slotList)
        {
            return;
        }
        slotList.Sort(new Comparison<TInvLocation>(CompareBagWeaponResolveSlot));
    }

    /// <summary>
    /// Filtered bag list sorted by CompareBagWeaponSlot. It returns null when param is null, and
    /// sorting a null list does nothing.
    /// </summary>
    public List<TInvLocation> GetBagWeaponSortList(CItemFilterParam param)
    {
        List<TInvLocation> itemList = GetSortedList(param, TItemAssemble.enBag);

        SortBagWeaponSlotList(ref itemList);
        return itemList;
    }

    /// <summary>
    /// Equipped items in slot-weight order followed by bag items in weapon order. The same filter
    /// applies to both parts.
    /// </summary>
    public List<TInvLocation> GetEquipSortList(CItemFilterParam param)
    {
        List<TInvLocation> itemList = GetSortedList(param, TItemAssemble.enEquip);
        if (itemList == null)
        {
            itemList = new List<TInvLocation>();
        }
        // The filter object is not reset between the two queries, so both parts run under the same
        // mask and parameters.
        List<TInvLocation> bagWeaponList = GetBagWeaponSortList(param);
        if (bagWeaponList != null)
        {
            itemList.AddRange(bagWeaponList);
        }
        
        return itemList;
    }

    #endregion

    #region HelpFun
    /// <summary>
    /// Deep copy of a location list. Null entries are kept as nulls so positions stay the same.
    /// </summary>
    List<TInvLocation> CloneList(List<TInvLocation> oriList)
    {
        if (oriList == null)
        {
            return null;
        }
        List<TInvLocation> ret = new List<TInvLocation>();
        int cnt = oriList.Count;
        for (int i = 0; i < cnt; i++)
        {
            TInvLocation loc = oriList[i];
            if (loc == null)
            {
                ret.Add(null);
            }
            else
            {
                ret.Add(loc.Clone());
            }
        }
        return ret;
    }

    /// <summary>
    /// Turns item messages into GameItemEx objects, skipping null entries, so the result can be
    /// shorter than the input.
    /// </summary>
    public List<GameItemEx> LoadItemList(List<PBMsgItem> pbItemList)
    {
        if (null == pbItemList)
        {
            return null;
        }
        List<GameItemEx> retList = new List<GameItemEx>();
        int nItemSize = pbItemList.Count;
        for (int nIndex = 0; nIndex < nItemSize; nIndex++)
        {
            PBMsgItem pItem = pbItemList[nIndex];
            if (pItem == null)
            {
                continue;
            }
            GameItemEx tItem = new GameItemEx();
            tItem.LoadFromPB(pItem);
            retList.Add(tItem);
        }
        return retList;
    }

    /// <summary>
    /// First bag location, in sorted order, holding an item with the given sheet ID, or null.
    /// </summary>
    private TInvLocation GetInvLocationInBagEquipBySheet(uint sheet_id)
    {
        List<TInvLocation> tLocList = GetSortedList(TItemAssemble.enBag);
        if (null == tLocList)
        {
            return null;
        }
        int nLocListCount = tLocList.Count;
        for (int nLocIndex = 0; nLocIndex < nLocListCount; nLocIndex++)
        {
            TInvLocation pLoc = tLocList[nLocIndex];
            if (pLoc == null)
            {
                continue;
            }
            GameItemSlot pItemSlot = GetItem(pLoc);
            if (pItemSlot == null
                || pItemSlot.GetSheet() == null)
            {
                continue;
            }
            if (pItemSlot.GetSheetID() == sheet_id)
            {
                return pLoc;
            }
        }
        return null;
    }

    /// <summary>
    /// Empties both open-gift lists, keeping the list objects, so the next gift result starts from
    /// nothing.
    /// </summary>
    public void ClearOpenGiftListData()
    {
        if (null != m_OpenGiftIvnLocationList)
        {
            m_OpenGiftIvnLocationList.Clear();
        }

        if (null != m_OpenGiftCountList)
        {
            m_OpenGiftCountList.Clear();
        }
    }

    /// <summary>
    /// Like GetInvLocationInBagEquipBySheet, but the item must also carry the new-item flag.
    /// </summary>
    private TInvLocation GetInvLocationInBagEquipBySheetNew(uint sheet_id)//检测背包是否有指定物品 
    {
        List<TInvLocation> tLocList = GetSortedList(TItemAssemble.enBag);
        if (null == tLocList)
        {
            return null;
        }
        int nLocListCount = tLocList.Count;
        for (int nLocIndex = 0; nLocIndex < nLocListCount; nLocIndex++)
        {
            TInvLocation pLoc = tLocList[nLocIndex];
            if (pLoc == null)
            {
                continue;
            }
            GameItemSlot pItemSlot = GetItem(pLoc);
            if (pItemSlot == null
                || pItemSlot.GetSheet() == null)
            {
                continue;
            }
            if (pItemSlot.GetSheetID() == sheet_id && pItemSlot.IsNewItem())
            {
                return pLoc;
            }
        }
        return null;
    }
    public List<TInvLocation> GetOpenGiftIvnLocationList()
    {
        return m_OpenGiftIvnLocationList;
    }
    public List<int> GetOpenGiftCountList()
    {
        return m_OpenGiftCountList;
    }
    /// <summary>
    /// Fills CommonSelectManager with the contents of a gift sheet, skipping names without a sheet.
    /// It opens the preview panel only when at least one entry was added.
    /// </summary>
    public void OpenGiftInfoSelectPanel(T3Sheets.ItemSheet giftSheet)
    {
        if (giftSheet == null)
        {
            return;
        }

        var itemShowContainer = FenteDex.Singleton<FenteDex.ItemShowManager>.GetInstance().GetShowItemInfoByItemSheet(giftSheet);
        if (itemShowContainer == null)
        {
            return;
        }

        T3Sheets.ItemSheet itemSheet = null;
        // Earlier entries are cleared first so the preview shows only this gift.
        FenteDex.Singleton<CommonSelectManager>.GetInstance().ClearItemSheetsInfo();
        foreach (FenteDex.ShowItemInfo info in itemShowContainer)
        {
            if (info == null)
            {
                continue;
            }
            itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(info.itemName) as T3Sheets.ItemSheet;
           
            if (itemSheet == null)
            {
                continue;
            }

            FenteDex.Singleton<CommonSelectManager>.GetInstance().AddItemSheetInfo(itemSheet, info.itemNumber);
        }

        // The gift sheet is kept on the manager before the panel is set up, so the panel can show
        // what it previews.
        if (null != FenteDex.Singleton<CommonSelectManager>.GetInstance().GetItemSheets() && FenteDex.Singleton<CommonSelectManager>.GetInstance().GetItemSheets().Count > 0)
        {
            FenteDex.Singleton<CommonSelectManager>.GetInstance().m_ShowGiftSheet = giftSheet;
            FenteDex.Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_ItemGiftShow, null, "cst_preview_title");
            GameUIManager.instance.ShowWindow("skill_select_panel");
        }
    }

    /// <summary>
    /// Quantities matching m_OpenGiftIvnLocationList entry for entry. Both lists grow together in
    /// OpenGiftInfoSelectPanel.
    /// </summary>
    public List<int> m_OpenGiftCountList = null;
    public List<TInvLocation> m_OpenGiftIvnLocationList = null;
    /// <summary>
    /// Adds the bag locations and quantities of items received from opening a gift to the two
    /// open-gift lists. The lists are added to, not replaced, until ClearOpenGiftListData runs.
    /// Then it refreshes the open list panel or opens it.
    /// </summary>
    public void OpenGiftInfoSelectPanel(PBMsgOpenGiftNotice giftNotice)
    {
        if( m_OpenGiftIvnLocationList == null )
        {
            m_OpenGiftIvnLocationList = new List<INVENTORY.TInvLocation>();
        }
        if( m_OpenGiftCountList == null )
        {
            m_OpenGiftCountList = new List<int>();
        }
        TInvLocation Location = null;
        PBMsgOpenGiftNotice pOpenGiftNotice = giftNotice;
        if (null == pOpenGiftNotice)
        {
            return;
        }

        if (null == pOpenGiftNotice.item_list)
        {
            return;
        }

        // Each received item is matched to the first bag slot with its sheet ID, so two results of
        // the same sheet point to the same location.
        for (int nItemIndex = 0, nSize = pOpenGiftNotice.item_list.Count; nItemIndex < nSize; ++nItemIndex)
        {

            PBMsgItem pItem = pOpenGiftNotice.item_list[nItemIndex];
            // A null item or slot record ends the whole method, so later items are not recorded
            // and the panel is neither refreshed nor opened.
            if (null == pItem || null == pItem.slot_info)
            {
                return;
            }
            Location = GetInvLocationInBagEquipBySheet(pItem.slot_info.sheet_id);
            if (Location != null)
            {
                m_OpenGiftIvnLocationList.Add(Location);
                m_OpenGiftCountList.Add(pItem.slot_info.quantity);
            }
        }

        // An open panel only needs a refresh event. Otherwise the panel opens when there is at
        // least one result.
        if (GameUIManager.instance.IsPanelVisible("skill_select_panel"))
        {
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEItemGiftUseRefreshList);
        }
        else 
        {
            if (m_OpenGiftIvnLocationList.Count > 0)
            {
                FenteDex.Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_ItemGiftUse, null, "cst_giftuse_title");
                GameUIManager.instance.ShowWindow("skill_select_panel");
            }
        }
    }
    #endregion

    #region FilterMethod

    /// <summary>
    /// Removes every entry whose kind and slot match any entry in excludeList. Null entries in
    /// either list are kept or ignored.
    /// </summary>
    private void FilterExcludeList(ref List<TInvLocation> slotList, List<INVENTORY.TInvLocation> excludeList)
    {
        if (null == slotList
            || 0 == slotList.Count)
        {
            return;
        }

        if ( null == excludeList
            || 0 == excludeList.Count)
        {
            return;
        }

        // The index moves on only when nothing is removed, so the entry shifted into the removed
        // place is checked next.
        for (int nIndex = 0; nIndex < slotList.Count; )
        {
            if ( null == slotList[nIndex])
            {
                ++nIndex;
                continue;
            }
            bool bExcute = false;
            for ( int nExcludeIndex = 0; nExcludeIndex < excludeList.Count; nExcludeIndex++)
            {
                if (excludeList[nExcludeIndex] == null)
                {
                    continue;
                }

                if ( excludeList[nExcludeIndex].InvType == slotList[nIndex].InvType
                    && excludeList[nExcludeIndex].Slot == slotList[nIndex].Slot)
                {
                    bExcute = true;
                    break;
                }
            }
            if (bExcute)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }

            ++nIndex;
        }
        
    }
    /// <summary>
    /// Keeps only items of exactly the given class. Entries without a slot or sheet are removed,
    /// and a null param leaves the list untouched.
    /// </summary>
    static void FilterClass(ref List<TInvLocation> slotList, object param)
    {
        if (null == slotList)
        {
            return;
        }
        if (null == param)
        {
            return;
        }
        // If the cast fails, UnKnown stays, and only items of that class survive.
        TItemClass nClass = TItemClass.UnKnown;
        try
        {
            nClass = (TItemClass)param;
        }
        catch (System.Exception)
        {

        }
        // Removal without moving the index, like every filter below, so no entry is skipped after
        // a removal.
        for (int nIndex = 0; nIndex < slotList.Count; )
        {
            TInvLocation tLocInfo = slotList[nIndex];
            GameItemSlot tItemInfo = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tLocInfo);
            if (null == tItemInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            ItemSheet sheetInfo = tItemInfo.GetSheet();
            if (null == sheetInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }

            if (sheetInfo.ItemClass != nClass)
            {
                slotList.RemoveAt(nIndex);
            }
            else
            {
                ++nIndex;
            }
        }

    }

    /// <summary>
    /// Keeps only items of exactly the given item type. A failed cast falls back to UNDEFINED.
    /// </summary>
    static void FilterType(ref List<TInvLocation> slotList, object param)
    {
        if (null == slotList)
        {
            return;
        }
        if (null == param)
        {
            return;
        }
        Common.TItemType nType = Common.TItemType.UNDEFINED;
        try
        {
            nType = (Common.TItemType)param;
        }
        catch (System.Exception)
        {

        }
        for (int nIndex = 0; nIndex < slotList.Count; )
        {
            TInvLocation tLocInfo = slotList[nIndex];
            GameItemSlot tItemInfo = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tLocInfo);
            if (null == tItemInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            ItemSheet sheetInfo = tItemInfo.GetSheet();
            if (null == sheetInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }

            if (sheetInfo.m_ItemType != nType)
            {
                slotList.RemoveAt(nIndex);
            }
            else
            {
                ++nIndex;
            }
        }

    }

    /// <summary>
    /// Keeps items that can be worn in at least one of the slot type names given as a string array.
    /// A param that is not a string array leaves the list untouched.
    /// </summary>
    static void FilterEquipSlot(ref List<TInvLocation> slotList, object param)
    {
        if (null == slotList)
        {
            return;
        }
        if (null == param)
        {
            return;
        }
        string[] nEquipList = null;
        try
        {
            // as never throws, so the catch here is never reached, and a wrong type simply gives
            // null.
            nEquipList = param as string[];
        }
        catch (System.Exception)
        {

        }
        if (null == nEquipList )
        {
            return;
        }
        for (int nIndex = 0; nIndex < slotList.Count; )
        {
            TInvLocation tLocInfo = slotList[nIndex];
            GameItemSlot tItemInfo = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tLocInfo);
            if (null == tItemInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            ItemSheet sheetInfo = tItemInfo.GetSheet();
            // Items whose sheet gives no slot list are removed.
            string[] itemSheetEquips = sheetInfo != null ? sheetInfo.GetItemEquipSlotInfo() : null; 
            if (null == sheetInfo || null == itemSheetEquips)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }

            if (!IsIncludeSlot(itemSheetEquips, nEquipList))
            {
                slotList.RemoveAt(nIndex);
            }
            else
            {
                ++nIndex;
            }
        }

    }

    /// <summary>
    /// True when any name in the first array parses to a slot type, other than UNKNOWN, that also
    /// appears in the second array. Names that fail to parse are skipped.
    /// </summary>
    static bool IsIncludeSlot(string[] itemSlotStrOne, string[] itemSlotStrTwo)
    {
        if (null == itemSlotStrOne)
        {
            return false;
        }

        SLOTTYPE.TSlotType itemEquipSlot = SLOTTYPE.TSlotType.NB_SLOT_TYPE;
        for (int i = 0; i < itemSlotStrOne.Length ; i ++)
        {
            try
            {
                itemEquipSlot = (SLOTTYPE.TSlotType)Enum.Parse(typeof(SLOTTYPE.TSlotType), itemSlotStrOne[i]);
            }
            catch (Exception)
            {
                continue;
            }
            if (itemEquipSlot == SLOTTYPE.TSlotType.UNKNOWN)
            {
                continue;
            }

            if (IsIncludeOneItem(itemSlotStrTwo, itemEquipSlot))
            {
                return true;
            }

        }
        return false;
    }

    /// <summary>
    /// Parses each name in the array and reports whether any matches slotEquip. Names that fail to
    /// parse and UNKNOWN never match.
    /// </summary>
    static bool IsIncludeOneItem(string[] itemSlotStrTwo, SLOTTYPE.TSlotType slotEquip)
    {
        if (null == itemSlotStrTwo)
        {
            return false;
        }
        SLOTTYPE.TSlotType itemEquipSlot = SLOTTYPE.TSlotType.NB_SLOT_TYPE;
        for (int i = 0; i < itemSlotStrTwo.Length; i++)
        {
            try
            {
                itemEquipSlot = (SLOTTYPE.TSlotType)Enum.Parse(typeof(SLOTTYPE.TSlotType), itemSlotStrTwo[i]);
            }
            catch (Exception)
            {
                continue;
            }
            if (itemEquipSlot == SLOTTYPE.TSlotType.UNKNOWN)
            {
                continue;
            }

            if (itemEquipSlot == slotEquip)
            {
                return true;
            }

        }
        return false;
    }
    /// <summary>
    /// Keeps items whose sheet ID equals the given uint. A failed cast leaves 0, and only sheet ID
    /// 0 would survive.
    /// </summary>
    static void FilterSheetID(ref List<TInvLocation> slotList, object param)
    {
        if (null == slotList)
        {
            return;
        }
        if (null == param)
        {
            return;
        }
        uint nSheetID = 0;
        try
        {
            nSheetID = (uint)param;
        }
        catch (System.Exception)
        {

        }
        for (int nIndex = 0; nIndex < slotList.Count; )
        {
            TInvLocation tLocInfo = slotList[nIndex];
            GameItemSlot tItemInfo = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tLocInfo);
            if (null == tItemInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            ItemSheet sheetInfo = tItemInfo.GetSheet();
            if (null == sheetInfo || null == sheetInfo.sheetID)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }

            if (sheetInfo.sheetID.ID != nSheetID)
            {
                slotList.RemoveAt(nIndex);
            }
            else
            {
                ++nIndex;
            }
        }
    }

    /// <summary>
    /// Keeps items whose sheet name equals any part of the colon-separated param. Empty parts are
    /// ignored, and a null or empty string leaves the list untouched.
    /// </summary>
    static void FilterSheetName(ref List<TInvLocation> slotList, object param)
    {
        if ( null == slotList)
        {
            return;
        }
        if ( null == param)
        {
            return;
        }
        String[] sheetNames = null;

        try
        {
            String tmpStrSheetNames = (string)param;
            if (!string.IsNullOrEmpty(tmpStrSheetNames))
            {
                // "a:b" becomes ["a","b"], so one query can gather several sheets.
                sheetNames = tmpStrSheetNames.Split(':');
            }
                
        }
        catch (System.Exception)
        {

        }
        if ( null ==  sheetNames
            || sheetNames.Length < 1)
        {
            return;
        }
        for (int nIndex = 0; nIndex < slotList.Count; )
        {
            TInvLocation tLocInfo = slotList[nIndex];
            GameItemSlot tItemInfo = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tLocInfo);
            if ( null == tItemInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            ItemSheet sheetInfo = tItemInfo.GetSheet();
            if ( null == sheetInfo || null == sheetInfo.sheetID )
            {
                slotList.RemoveAt(nIndex);
                continue;
            }

            bool bNameExcute = false;
            for (int nNameIndex = 0; nNameIndex < sheetNames.Length; nNameIndex++)
            {
                if (string.IsNullOrEmpty(sheetNames[nNameIndex]))
                {
                    continue;
                }
                if (sheetNames[nNameIndex].Equals(sheetInfo.sheetID.Name))
                {
                    bNameExcute = true;
                    break;
                }
            }
           
            if (!bNameExcute)
            {
                slotList.RemoveAt(nIndex);
            }
            else
            {
                ++nIndex;
            }
        }
    }

    /// <summary>
    /// Keeps items whose sheet accepts the given role, as decided by IsRoleFix. A failed cast falls
    /// back to unknown.
    /// </summary>
    static void FilterRole(ref List<TInvLocation> slotList, object param)
    {
        if (null == slotList)
        {
            return;
        }
        if (null == param)
        {
            return;
        }
        ERole rRole = ERole.unknown;
        try
        {
            rRole = (ERole)param;
        }
        catch (System.Exception)
        {

        }
        for (int nIndex = 0; nIndex < slotList.Count; )
        {
            TInvLocation tLocInfo = slotList[nIndex];
            GameItemSlot tItemInfo = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tLocInfo);
            if (null == tItemInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            ItemSheet sheetInfo = tItemInfo.GetSheet();
            if (null == sheetInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }

            if (!sheetInfo.IsRoleFix(rRole))
            {
                slotList.RemoveAt(nIndex);
            }
            else
            {
                ++nIndex;
            }
        }
    }
    /// <summary>
    /// Keeps items whose sheet minimum level is at least the given value.
    /// </summary>
    static void FilterLvMin(ref List<TInvLocation> slotList, object param)
    {
		if ( null == slotList)
        {
			return;
		}
        if (null == param)
        {
            return;
        }
		// The fallback when the cast fails. Every item whose minimum level is below it gets
		// removed.
		int nLvMin = PlayerInvManager.InvaidGameSlot;
        try
         {
		 	nLvMin = (int)param;
        }
        catch (System.Exception)
        {

        }
        
        for (int nIndex = 0; nIndex < slotList.Count;)
        {
            TInvLocation tLocInfo = slotList[nIndex];
            GameItemSlot tItemInfo = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tLocInfo);
            if ( null == tItemInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            ItemSheet sheetInfo = tItemInfo.GetSheet();
            if (null == sheetInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }

            if (sheetInfo.userMinLevel < nLvMin)
            {
                slotList.RemoveAt(nIndex);
            }
            else
            {
                ++nIndex;
            }
        }
        return;
    }


    /// <summary>
    /// Keeps items whose bind state equals the given bool. UnBindedItems passes false to keep
    /// unbound items.
    /// </summary>
    static void FilterBind(ref List<TInvLocation> slotList, object param)
    {
        if (null == slotList)
        {
            return;
        }
        if (null == param)
        {
            return;
        }
        // A failed cast leaves true, which keeps only bound items.
        bool bBind = true;
        try
        {
            bBind = (bool)param;
        }
        catch (System.Exception)
        {
        }

        for (int nIndex = 0; nIndex < slotList.Count; )
        {
            TInvLocation tLocInfo = slotList[nIndex];
            GameItemSlot tItemInfo = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tLocInfo);

            if (null == tItemInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            
            if (tItemInfo.IsBind() != bBind)
            {
                slotList.RemoveAt(nIndex);
            }
            else
            {
                ++nIndex;
            }
        }
    }


    /// <summary>
    /// Keeps equipment only. The param is never read, so a null param still filters.
    /// </summary>
    static void FilterEquipment(ref List<TInvLocation> slotList, object param)
    {
        if ( null == slotList)
        {
            return;
        }
        for (int nIndex = 0; nIndex < slotList.Count;)
        {
            TInvLocation tLocInfo = slotList[nIndex];
            GameItemSlot tItemInfo = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tLocInfo);

            if ( null == tItemInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            ItemSheet sheetInfo = tItemInfo.GetSheet();
            if (null == sheetInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            if (!ItemTypeSupport.IsEquipment(sheetInfo.m_ItemType))
            {
                slotList.RemoveAt(nIndex);
            }
            else
            {
                ++nIndex;
            }
        }
    }

    /// <summary>
    /// Keeps items whose class is in the given List&lt;TItemClass&gt;. A param of any other type
    /// leaves the list untouched.
    /// </summary>
    static void FilterClassList(ref List<TInvLocation> slotList, object param)
    {
        if (null == slotList)
        {
            return;
        }
        if (null == param)
        {
            return;
        }
        List<TItemClass> tClassList = param as List<TItemClass> ;
        if (null == tClassList)
        {
            return;
        }

        for (int nIndex = 0; nIndex < slotList.Count; )
        {
            TInvLocation tLocInfo = slotList[nIndex];
            GameItemSlot tItemInfo = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tLocInfo);

            if (null == tItemInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            ItemSheet sheetInfo = tItemInfo.GetSheet();
            if (null == sheetInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            bool itemBExcute = false;
            for (int nClassIndex = 0; nClassIndex < tClassList.Count; nClassIndex++)
            {
                if (sheetInfo.ItemClass != tClassList[nClassIndex])
                {
                    continue;
                }
                itemBExcute = true;
                break; 
            }

            if (!itemBExcute)
            {
                slotList.RemoveAt(nIndex);
            }
            else
            {
                ++nIndex;
            }
        }


    }

    /// <summary>
    /// Keeps items whose type is in the given List&lt;TItemType&gt;. A param of any other type
    /// leaves the list untouched.
    /// </summary>
    static void FilterTypeList(ref List<TInvLocation> slotList, object param)
    {
        if (null == slotList)
        {
            return;
        }
        if (null == param)
        {
            return;
        }
        List<TItemType> tTypeList = param as List<TItemType>;
        if (null == tTypeList)
        {
            return;
        }

        for (int nIndex = 0; nIndex < slotList.Count;)
        {
            TInvLocation tLocInfo = slotList[nIndex];
            GameItemSlot tItemInfo = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tLocInfo);

            if (null == tItemInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            ItemSheet sheetInfo = tItemInfo.GetSheet();
            if (null == sheetInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            bool itemBExcute = false;
            for (int nTypeIndex = 0; nTypeIndex < tTypeList.Count; nTypeIndex++)
            {
                if (sheetInfo.m_ItemType != tTypeList[nTypeIndex] )
                {
                    continue;
                }
                itemBExcute = true;
                break;
            }

            if (!itemBExcute)
            {
                slotList.RemoveAt(nIndex);
            }
            else
            {
                ++nIndex;
            }
        }
    }

    /// <summary>
    /// Keeps items whose sheet ID is in the given List&lt;uint&gt;. Items without a sheet ID are
    /// removed.
    /// </summary>
    static void FilterSheetIDList(ref List<TInvLocation> slotList, object param)
    {
        if (null == slotList)
        {
            return;
        }
        if (null == param)
        {
            return;
        }
        List<uint> tSheetIDList= param as List<uint>;
        if (null == tSheetIDList)
        {
            return;
        }

        for (int nIndex = 0; nIndex < slotList.Count;)
        {
            TInvLocation tLocInfo = slotList[nIndex];
            GameItemSlot tItemInfo = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tLocInfo);

            if (null == tItemInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            ItemSheet sheetInfo = tItemInfo.GetSheet();
            if (null == sheetInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            if ( null == sheetInfo.sheetID)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            uint nSheetID = sheetInfo.sheetID.ID;
            bool bItemExcute = false;
            for (int nSheetIDIndex = 0; nSheetIDIndex < tSheetIDList.Count; nSheetIDIndex++)
            {
                if ( nSheetID != tSheetIDList[nSheetIDIndex])
                {
                    continue;
                }
                bItemExcute = true;
                break;
            }

            if (!bItemExcute)
            {
                slotList.RemoveAt(nIndex);
            }
            else
            {
                ++nIndex;
            }
        }
    }


    /// <summary>
    /// Keeps items whose sheet name is in the given List&lt;String&gt;, compared exactly. Unlike
    /// FilterSheetName, this does no colon splitting.
    /// </summary>
    static void FilterSheetNameList(ref List<TInvLocation> slotList, object param)
    {
        if (null == slotList)
        {
            return;
        }
        if (null == param)
        {
            return;
        }
        List<String> tSheetNameList = param as List<String>;
        if (null == tSheetNameList)
        {
            return;
        }

        for (int nIndex = 0; nIndex < slotList.Count;)
        {
            TInvLocation tLocInfo = slotList[nIndex];
            GameItemSlot tItemInfo = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tLocInfo);

            if (null == tItemInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            ItemSheet sheetInfo = tItemInfo.GetSheet();
            if (null == sheetInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            if (null == sheetInfo.sheetID)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            String sSheetName = sheetInfo.sheetID.Name;
            bool bItemExcute = false;
            for (int nSheetIndex = 0; nSheetIndex < tSheetNameList.Count; nSheetIndex++)
            {
                if (sSheetName != tSheetNameList[nSheetIndex])
                {
                    continue;
                }
                bItemExcute = true;
                break;
            }

            if (!bItemExcute)
            {
                slotList.RemoveAt(nIndex);
            }
            else
            {
                ++nIndex;
            }
        }
    }

    /// <summary>
    /// Keeps items whose sheet accepts at least one role from the given List&lt;ERole&gt;.
    /// </summary>
    static void FilterRoleList(ref List<TInvLocation> slotList, object param)
    {
        if (null == slotList)
        {
            return;
        }
        if (null == param)
        {
            return;
        }
        List<ERole> tRoleList = param as List<ERole> ;
        if (null == tRoleList)
        {
            return;
        }

        for (int nIndex = 0; nIndex < slotList.Count;)
        {
            TInvLocation tLocInfo = slotList[nIndex];
            GameItemSlot tItemInfo = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tLocInfo);

            if (null == tItemInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            ItemSheet sheetInfo = tItemInfo.GetSheet();
            if (null == sheetInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            bool itemBExcute = false;
            for (int nRoleIndex = 0; nRoleIndex < tRoleList.Count; nRoleIndex++)
            {
                ERole tRole = tRoleList[nRoleIndex];
                if (!sheetInfo.IsRoleFix(tRole))
                {
                    continue;
                }
                itemBExcute = true;
                break;
            }

            if (!itemBExcute)
            {
                slotList.RemoveAt(nIndex);
            }
            else
            {
                ++nIndex;
            }
        }
    }

    /// <summary>
    /// Keeps items whose enchant level is at least the given int. The Legacy selection uses 1. A
    /// failed cast leaves 0, which keeps every item that has a sheet.
    /// </summary>
    static void FilterVitalizeMin(ref List<TInvLocation> slotList, object param)
    {
        if (null == slotList)
        {
            return ;
        }
        if (null == param)
        {
            return ;
        }
        int nVitalize = 0;
        try
        {
            nVitalize = (int)param;
        }
        catch (System.Exception)
        {

        }

        for (int nIndex = 0; nIndex < slotList.Count;)
        {
            TInvLocation tLocInfo = slotList[nIndex];
            GameItemSlot tItemInfo = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tLocInfo);

            if (null == tItemInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            ItemSheet sheetInfo = tItemInfo.GetSheet();
            if (null == sheetInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }



            if (tItemInfo.GetEnchantLv() < nVitalize)
            {
                slotList.RemoveAt(nIndex);
            }
            else
            {
                ++nIndex;
            }
        }

        return ;
    }


	/// <summary>
	/// Keeps items whose enchant level is at most the given int. A failed cast leaves 0, keeping
	/// only unenchanted items.
	/// </summary>
	static void FilterVitalizeMax(ref List<TInvLocation> slotList, object param)
    {
        if (null == slotList)
        {
            return ;
        }
        if (null == param)
        {
            return ;
        }
        int nVitalize = 0;
        try
        {
            nVitalize = (int)param;
        }
        catch (System.Exception)
        {
        }

        for (int nIndex = 0; nIndex < slotList.Count;)
        {
            TInvLocation tLocInfo = slotList[nIndex];
            GameItemSlot tItemInfo = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tLocInfo);

            if (null == tItemInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            ItemSheet sheetInfo = tItemInfo.GetSheet();
            if (null == sheetInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }



            if (tItemInfo.GetEnchantLv() > nVitalize)
            {
                slotList.RemoveAt(nIndex);
            }
            else
            {
                ++nIndex;
            }
        }
        return ;
    }

	/// <summary>
	/// Keeps saleable items. The param only has to be non-null; its value is never read.
	/// </summary>
	static void FilterSellAble(ref List<TInvLocation> slotList, object param)
    {
        if (null == slotList)
        {
            return ;
        }
        if (null == param)
        {
            return ;
        }

        for (int nIndex = 0; nIndex < slotList.Count;)
        {
            TInvLocation tLocInfo = slotList[nIndex];
            GameItemSlot tItemInfo = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tLocInfo);

            if (null == tItemInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            ItemSheet sheetInfo = tItemInfo.GetSheet();
            if (null == sheetInfo || null == sheetInfo.sheetID)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            if (!sheetInfo.Saleable)
            {
                slotList.RemoveAt(nIndex);
            }
            else
            {
                ++nIndex;
            }
        }
        return ;
    }
	
	/// <summary>
	/// Keeps equipment whose sheet name has combine information in ItemCombineListSheet2Manager.
	/// The param is never read.
	/// </summary>
	static void FilterComposeEquip(ref List<TInvLocation> slotList, object param)
    {
        if (null == slotList)
        {
            return ;
        }

        for (int nIndex = 0; nIndex < slotList.Count;)
        {
            TInvLocation tLocInfo = slotList[nIndex];
            GameItemSlot tItemInfo = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tLocInfo);

            if (null == tItemInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            ItemSheet sheetInfo = tItemInfo.GetSheet();
            if (null == sheetInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }

            if (!ItemTypeSupport.IsEquipment(sheetInfo.m_ItemType))
            {
                slotList.RemoveAt(nIndex);
                continue;
            }

            // 客户端暂无法动态获得目标装备，重新设计了策划表，在表里加定义，改一改逻辑
            bool haveTargetCombInfo = FenteDex.Singleton<FenteDex.ItemCombineListSheet2Manager>.GetInstance().IsHaveCombineIngoByLegacy(sheetInfo.sheetID.Name);
            // Items without combine information are removed, and those with it stay.
            if (false == haveTargetCombInfo)
            {
                slotList.RemoveAt(nIndex);
            }
            else
            {
                ++nIndex;
            }
        }

    }

    /// <summary>
    /// Removes items of exactly the given type and keeps everything else. A failed cast falls back
    /// to UNDEFINED, so only items of that type are removed.
    /// </summary>
    static void FilterExceptType(ref List<TInvLocation> slotList, object param)
    {
        if (null == slotList)
        {
            return;
        }
        if (null == param)
        {
            return;
        }
        Common.TItemType nType = Common.TItemType.UNDEFINED;
        try
        {
            nType = (Common.TItemType)param;
        }
        catch (System.Exception)
        {

        }
        for (int nIndex = 0; nIndex < slotList.Count; )
        {
            TInvLocation tLocInfo = slotList[nIndex];
            GameItemSlot tItemInfo = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tLocInfo);
            if (null == tItemInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }
            ItemSheet sheetInfo = tItemInfo.GetSheet();
            if (null == sheetInfo)
            {
                slotList.RemoveAt(nIndex);
                continue;
            }

            if (sheetInfo.m_ItemType == nType)
            {
                slotList.RemoveAt(nIndex);
            }
            else
            {
                ++nIndex;
            }
        }

    }

    #endregion

    #region XiLian

    /// <summary>
    /// Replaces the wardrobe contents with the given slots. A null or empty list returns early and
    /// leaves the current wardrobe as it is.
    /// </summary>
    public void SetWardrobeInfo(List<GameItemSlot> mlist)
    {
        if (null == mlist || 0 >= mlist.Count)
        {
            return;
        }
        if (null == mInvWardrobe)
        {
            return;
        }
        // Cleared before being filled, so slots from an earlier call do not remain.
        mInvWardrobe.Clear();
        mInvWardrobe.InitWardrobeArray(mlist, mlist.Count);
    }
    #endregion
}
