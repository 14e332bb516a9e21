using System;
using System.Collections.Generic;
using Common;
using FenteDex;
using T3Network;
using T3Sheets;
using ZentaRix;

/// <summary>
/// The trade (consignment) market as the server reports it: the page of goods on sale
/// (mConsignList, mConsignStartIndex, mConsignCount, mEndFlag 1 when the page is the last), the
/// player's own consignments (mMyConsignList, at most m_MyConsginNum), the hot-sale list, the
/// search history / search result item ids, and the last consignment tooltip (for chat links).
/// The category (PBTradeCfg) and filter (PBSiftCfg) configs are held here for the mall panel.
/// Replies come through MsgTrade; each one raises the event the mall panel listens to.
/// </summary>
public class ConsignManager : Singleton<ConsignManager>
{
    private const int MaxSearchHistory = 10;

    public List<ConsignGoods> mConsignList = new List<ConsignGoods>();
    public List<MyConsign> mMyConsignList = new List<MyConsign>();
    public List<PBMsgHotItem> m_ConsignHotSaleList = null;
    public List<uint> m_SearchHistoryIdList = new List<uint>();
    public List<uint> m_SearchItemIdList = null;
    public bool IsShowSearchHistory = false;

    public int m_MyConsginNum = 0;
    public uint mConsignCount = 0;
    public uint mConsignStartIndex = 0;
    public int mEndFlag = 1;

    private readonly List<PBTradeCfg> mTradeCfgList = new List<PBTradeCfg>();
    private readonly Dictionary<int, PBSiftCfg> mSiftCfgs = new Dictionary<int, PBSiftCfg>();

    private PBMsgItem mToolTipItem = null;
    private ulong mToolTipConsignId = 0;

    public void Init()
    {
        mConsignList.Clear();
        mMyConsignList.Clear();
        m_ConsignHotSaleList = null;
        m_SearchHistoryIdList.Clear();
        m_SearchItemIdList = null;
        IsShowSearchHistory = false;
        m_MyConsginNum = 0;
        mConsignCount = 0;
        mConsignStartIndex = 0;
        mEndFlag = 1;
        mToolTipItem = null;
        mToolTipConsignId = 0;
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCTradeConfig, "trade_config", LoadTradeConfig, mTradeCfgList.Clear);
    }

    #region configs
    // The trade config (交易配置): the categories of the trade's buy page, in their order.
    private void LoadTradeConfig(string xmlText)
    {
        List<PBTradeCfg> list = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<List<PBTradeCfg>>(xmlText);
        if (list == null)
        {
            return;
        }
        mTradeCfgList.Clear();
        mTradeCfgList.AddRange(list);
    }

    public List<PBTradeCfg> GetPBTradeCfgList()
    {
        return mTradeCfgList;
    }

    /// <summary>The filter config of one PBSiftType (role, class, level, pet up), or null.</summary>
    public PBSiftCfg GetPBSiftCfg(int siftType)
    {
        PBSiftCfg cfg;
        return mSiftCfgs.TryGetValue(siftType, out cfg) ? cfg : null;
    }

    /// <summary>
    /// The category whose sub-entries list the item's type as a site type (PBItemCfgTypeItem.sitetype
    /// is taken to be the item sheet's TItemType), or null when no category sells it.
    /// </summary>
    public PBTradeCfg GetPBTradeCfgByItemSheet(ItemSheet itemSheet)
    {
        if (itemSheet == null)
        {
            return null;
        }
        int siteType = (int)itemSheet.m_ItemType;
        for (int i = 0; i < mTradeCfgList.Count; i++)
        {
            PBTradeCfg cfg = mTradeCfgList[i];
            if (cfg == null || cfg.item == null)
            {
                continue;
            }
            for (int j = 0; j < cfg.item.Count; j++)
            {
                if (cfg.item[j] == null || cfg.item[j].typeItem == null)
                {
                    continue;
                }
                for (int k = 0; k < cfg.item[j].typeItem.Count; k++)
                {
                    if (cfg.item[j].typeItem[k] != null && cfg.item[j].typeItem[k].sitetype == siteType)
                    {
                        return cfg;
                    }
                }
            }
        }
        return null;
    }
    #endregion

    #region search
    /// <summary>The newest id goes first; a repeated id moves to the front; the oldest drop out.</summary>
    public void AddSearchHistoryItem(uint itemId)
    {
        m_SearchHistoryIdList.Remove(itemId);
        m_SearchHistoryIdList.Insert(0, itemId);
        if (m_SearchHistoryIdList.Count > MaxSearchHistory)
        {
            m_SearchHistoryIdList.RemoveRange(MaxSearchHistory, m_SearchHistoryIdList.Count - MaxSearchHistory);
        }
    }
    #endregion

    #region my consignments
    public bool CanConsignMore()
    {
        return mMyConsignList.Count < m_MyConsginNum;
    }

    private static MyConsign ToMyConsign(PBMsgMyConsign pb)
    {
        if (pb == null || pb.info == null)
        {
            return null;
        }
        MyConsign my = new MyConsign();
        my._ConsignId = pb.info.id;
        my._SheetId = pb.info.sheet_id;
        my._Quantity = (uint)pb.info.quantity;
        my._Price = (uint)pb.info.price;
        my._Status = pb.sale_status;
        my._Expiration = pb.expiration;
        return my;
    }

    private void SetMyList(List<PBMsgMyConsign> list)
    {
        mMyConsignList.Clear();
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            MyConsign my = ToMyConsign(list[i]);
            if (my != null)
            {
                mMyConsignList.Add(my);
            }
        }
    }

    private int FindMyConsign(ulong consignId)
    {
        for (int i = 0; i < mMyConsignList.Count; i++)
        {
            if (mMyConsignList[i] != null && mMyConsignList[i]._ConsignId == consignId)
            {
                return i;
            }
        }
        return -1;
    }

    public void DisposeConsignMyListResponse(PBMsgConsignMyListResponse param)
    {
        m_MyConsginNum = param.max_count;
        SetMyList(param.my_list);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMyConsignFlus);
    }

    public void DisposeConsignUpResponse(PBMsgConsignUpResponse param)
    {
        SetMyList(param.my_list);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEAddMyConsign);
    }

    public void DisposeConsignDownResponse(PBMsgConsignDownResponse param)
    {
        SetMyList(param.my_list);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERemoveMyConsign);
    }

    public void DisposeConsignGetRewardResponse(PBMsgConsignGetRewardResponse param)
    {
        SetMyList(param.my_list);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMyConsignFlus);
    }

    // The BOTCHAT my-consignment messages carry no declared layout; each record is read in the
    // order of MyConsign's fields: id (uint64), sheet id, quantity, price (uint32), status (int32),
    // expiration (uint32, server seconds).
    private static MyConsign ReadMyConsign(ref BitMemStream impulse)
    {
        MyConsign my = new MyConsign();
        impulse.SerialUInt64(ref my._ConsignId);
        impulse.Serial(ref my._SheetId);
        impulse.Serial(ref my._Quantity);
        impulse.Serial(ref my._Price);
        impulse.Serial(ref my._Status);
        impulse.Serial(ref my._Expiration);
        return my;
    }

    /// <summary>"BOTCHAT:ANSWER_MY_CONSIGN": the capacity (uint32), a count (uint32), then the records.</summary>
    public void OnRecievedMyConsign(ref BitMemStream impulse)
    {
        uint capacity = 0;
        uint count = 0;
        impulse.Serial(ref capacity);
        impulse.Serial(ref count);
        mMyConsignList.Clear();
        m_MyConsginNum = (int)capacity;
        for (uint i = 0; i < count; i++)
        {
            mMyConsignList.Add(ReadMyConsign(ref impulse));
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMyConsignFlus);
    }

    /// <summary>"BOTCHAT:Add_MY_CONSIGN": one record.</summary>
    public void AddMyConsign(ref BitMemStream impulse)
    {
        MyConsign my = ReadMyConsign(ref impulse);
        int index = FindMyConsign(my._ConsignId);
        if (index >= 0)
        {
            mMyConsignList[index] = my;
        }
        else
        {
            mMyConsignList.Add(my);
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEAddMyConsign);
    }

    /// <summary>"BOTCHAT:UPDATE_MY_CONSIGN": one record replacing the one with its id.</summary>
    public void OnUpdateMyConsign(ref BitMemStream impulse)
    {
        MyConsign my = ReadMyConsign(ref impulse);
        int index = FindMyConsign(my._ConsignId);
        if (index < 0)
        {
            return;
        }
        mMyConsignList[index] = my;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUpdateMyConsign);
    }

    /// <summary>"BOTCHAT:REMOVE_MY_CONSIGN": the consignment id (uint64).</summary>
    public void OnRemoveMyConsign(ref BitMemStream impulse)
    {
        ulong consignId = 0;
        impulse.SerialUInt64(ref consignId);
        int index = FindMyConsign(consignId);
        if (index < 0)
        {
            return;
        }
        mMyConsignList.RemoveAt(index);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERemoveMyConsign);
    }
    #endregion

    #region goods on sale
    private void SetConsignPage(int startIndex, int totalCount, List<PBMsgConsign> list)
    {
        mConsignList.Clear();
        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] == null)
                {
                    continue;
                }
                ConsignGoods goods = new ConsignGoods();
                goods._ConsignId = list[i].id;
                goods._SheetId = list[i].sheet_id;
                goods._Quantity = (uint)list[i].quantity;
                goods._Price = list[i].price;
                mConsignList.Add(goods);
            }
        }
        mConsignStartIndex = startIndex > 0 ? (uint)startIndex : 0;
        mConsignCount = totalCount > 0 ? (uint)totalCount : 0;
        // the page is the last one when it reaches the total
        mEndFlag = mConsignStartIndex + (uint)mConsignList.Count >= mConsignCount ? 1 : 0;
    }

    public void DisposeConsignListResponse(PBMsgConsignListResponse param)
    {
        SetConsignPage(param.start_index, param.total_count, param.consign_list);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEConsignListFlush);
    }

    public void DisposeConsignSearchResponse(PBMsgConsignSearchResponse param)
    {
        SetConsignPage(param.start_index, param.total_count, param.consign_list);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEConsignListFlush);
    }

    public void DisposeConsignShowInfoRespose(PBMsgConsignShowInfoRespose param)
    {
        SetConsignPage(param.start_index, param.total_count, param.consign_list);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEConsignListFlush);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEConsignShowInfoRespose);
    }

    public void DisposeConsignBuyResponse(PBMsgConsignBuyResponse param)
    {
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEConsignBuySuccess);
    }

    public void DisposeConsignHotSaleResponse(PBMsgConsignHotSaleResponse param)
    {
        m_ConsignHotSaleList = param.hotitem_list != null ? param.hotitem_list.hot_item_list : new List<PBMsgHotItem>();
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEConsignHotSale);
    }

    // "BOTCHAT:ANSWER_CONSIGN" carries no declared layout; it is read as the page fields of the
    // protobuf list reply (start index, total count, uint32 each), a count (uint32), then each
    // goods in the order of ConsignGoods' fields: id (uint64), sheet id, quantity, price (uint32).
    public void OnRecieveConsingGoods(ref BitMemStream impulse)
    {
        uint startIndex = 0;
        uint totalCount = 0;
        uint count = 0;
        impulse.Serial(ref startIndex);
        impulse.Serial(ref totalCount);
        impulse.Serial(ref count);
        List<PBMsgConsign> list = new List<PBMsgConsign>();
        for (uint i = 0; i < count; i++)
        {
            ulong id = 0;
            uint sheetId = 0;
            uint quantity = 0;
            uint price = 0;
            impulse.SerialUInt64(ref id);
            impulse.Serial(ref sheetId);
            impulse.Serial(ref quantity);
            impulse.Serial(ref price);
            PBMsgConsign goods = new PBMsgConsign();
            goods.id = id;
            goods.sheet_id = sheetId;
            goods.quantity = (int)quantity;
            goods.price = (int)price;
            list.Add(goods);
        }
        SetConsignPage((int)startIndex, (int)totalCount, list);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEConsignListFlush);
    }

    /// <summary>"BOTCHAT:REMOVE_CONSIGN": the id (uint64) of goods no longer on sale.</summary>
    public void OnRemoveConsign(ref BitMemStream impulse)
    {
        ulong consignId = 0;
        impulse.SerialUInt64(ref consignId);
        for (int i = 0; i < mConsignList.Count; i++)
        {
            if (mConsignList[i] != null && mConsignList[i]._ConsignId == consignId)
            {
                mConsignList.RemoveAt(i);
                if (mConsignCount > 0)
                {
                    mConsignCount--;
                }
                Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERemoveConsign);
                return;
            }
        }
    }
    #endregion

    #region tooltip / chat link
    /// <summary>
    /// Shows the consignment's item in the mall-item tooltip (UIToolTipPanel reads the reply as
    /// STT_MyMallItem) and keeps it, so that a chat message naming the consignment id becomes a
    /// mall item link (ChatManager.TransMallItemLink).
    /// </summary>
    public void DisposeConsignToolTipResponse(PBMsgConsignToolTipResponse param)
    {
        mToolTipItem = param.item;
        mToolTipConsignId = param.consign_id;
        CommonTipsManager.GetInstance().ShowItemToolTip(param, ShowTipsType.STT_MyMallItem);
    }

    public bool IsHaveMsgConsignToolTipResponse()
    {
        return mToolTipItem != null;
    }

    /// <summary>
    /// True when token is the id of the last consignment shown; showName is then its item's name.
    /// </summary>
    public bool GetShowItemName(string token, ref string showName)
    {
        if (mToolTipItem == null || string.IsNullOrEmpty(token))
        {
            return false;
        }
        ulong consignId;
        if (!ulong.TryParse(token.Trim(), out consignId) || consignId != mToolTipConsignId)
        {
            return false;
        }
        if (mToolTipItem.slot_info == null)
        {
            return false;
        }
        ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(mToolTipItem.slot_info.sheet_id);
        if (sheet == null)
        {
            return false;
        }
        showName = sheet.m_Name;
        return true;
    }
    #endregion
}
