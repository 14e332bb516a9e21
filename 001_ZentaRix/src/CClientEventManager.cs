/*
 * Holds the client-side model of the exchange shop, where each CExchangeContent is one
 * exchangeable good filled from a PBMsgExchangeItem, with SExchangeItem entries for the items it
 * costs and the items it gives. CClientEventFactory creates activity event objects by type and
 * keeps the shop in m_ExchangeShop. It refreshes single goods by goods id and raises
 * GEExchangeShop after each refresh. GetExchangeReSortList reorders goods for display using
 * IsCanExchang, which checks the player's money and bag stock against each cost entry and reports
 * how many exchanges that stock allows. Shop content must be loaded through PlushExchangeShopInfo
 * before UpdateExchangeGoodItem can find any good to update.
 */
using System;
using System.Collections.Generic;

using Common;
/// <summary>
/// One good in the exchange shop; its counts are copied directly from the server message by
/// SerialInfo and are not computed locally.
/// </summary>
public class CExchangeContent
{
    public int m_GoodId;//物品id
    public int m_MaxCampExchangeNum;//阵营可兑换数量
    public int m_MaxSelfExchangeNum;//最大个人兑换数
    public int m_MaxServerExchangeNum;//最大服务器兑换数
    public List<SExchangeItem> m_ItemList = new List<SExchangeItem>();//需要物品的列表
    public List<SExchangeItem> m_ExchangeGoodsList = new List<SExchangeItem>();//兑换物品的列表
    public int m_HadExchangeNum;//已兑换数量
    public int m_LeftExchangeNum;// 剩余兑换数量

    /// <summary>
    /// The exchange event that owns this good; it is set only by the constructor and is read back
    /// through GetParentEvent.
    /// </summary>
    private CExchangeEx mParent = null;
    public CExchangeContent(CExchangeEx parent)
    {
        m_GoodId				= 0;
        m_MaxCampExchangeNum	= 0;
        m_MaxSelfExchangeNum	= 0;
        m_MaxServerExchangeNum	= 0;
		m_ItemList				= new List<SExchangeItem>();
		m_ExchangeGoodsList		= new List<SExchangeItem>();
        m_HadExchangeNum        = 0;
        m_LeftExchangeNum       = 0;

        mParent                 = parent;
    }

    public CExchangeEx GetParentEvent()
    {
        return mParent;
    }

    virtual public void   Serial(ref T3Network.BitMemStream f)
    {

    }

    /// <summary>
    /// Overwrites this good from a server item, and a null message or template leaves every field
    /// unchanged. The counts are assigned before the lists, and m_LeftExchangeNum takes
    /// total_count, which the sort and IsCanExchang later compare against m_HadExchangeNum.
    /// </summary>
    public void SerialInfo(ZentaRix.PBMsgExchangeItem exchangeItem)
    {
        if (exchangeItem == null || exchangeItem.tmpl_item == null)
        {
            return;
        }
        m_GoodId              = exchangeItem.tmpl_item.goods_id;
        m_HadExchangeNum      = exchangeItem.ex_count;
        m_MaxCampExchangeNum  = exchangeItem.tmpl_item.camp_count;
        m_MaxSelfExchangeNum  = exchangeItem.tmpl_item.person_count;
        m_MaxServerExchangeNum = exchangeItem.tmpl_item.server_count;
        m_LeftExchangeNum      = exchangeItem.total_count;
        // With no source items the method returns here, before either list is cleared, so both the
        // cost list and the reward list keep whatever an earlier call put in them.
        if (exchangeItem.tmpl_item.src_items == null || exchangeItem.tmpl_item.src_items.Count <= 0)
        {
            return;
        }
        // Clearing instead of appending makes a repeated update replace the cost list; null
        // entries in the message are skipped, so the list can end up shorter than src_items.
        if (m_ItemList == null)
        {
            m_ItemList = new List<SExchangeItem>();
        }
        else
        {
            m_ItemList.Clear();
        }
        for (int i = 0; i < exchangeItem.tmpl_item.src_items.Count;i++ )
        {
            if (exchangeItem.tmpl_item.src_items[i] == null)
            {
                continue;
            }
            SExchangeItem item = new SExchangeItem();
            item.SerialInfo(exchangeItem.tmpl_item.src_items[i]);
            m_ItemList.Add(item);
        }

        // A missing or empty dest_items likewise leaves the previous reward list in place.
        if (exchangeItem.tmpl_item.dest_items == null || exchangeItem.tmpl_item.dest_items.Count <= 0)
        {
            return;
        }
        if (m_ExchangeGoodsList == null)
        {
            m_ExchangeGoodsList = new List<SExchangeItem>();
        }
        else
        {
            m_ExchangeGoodsList.Clear();
        }
        for (int i = 0; i < exchangeItem.tmpl_item.dest_items.Count; i++)
        {
            if (exchangeItem.tmpl_item.dest_items[i] == null)
            {
                continue;
            }
            SExchangeItem item = new SExchangeItem();
            item.SerialInfo(exchangeItem.tmpl_item.dest_items[i]);
            m_ExchangeGoodsList.Add(item);
        }
    }
}

/// <summary>
/// One quantity of a sheet item, identified by sheet name, used both as a cost entry and as a
/// reward entry.
/// </summary>
public class SExchangeItem
{
    public string m_SheetName;
    public int count;
    public SExchangeItem()
    {
        m_SheetName = string.Empty;
        count = 0;
    }

    public void	Serial(ref T3Network.BitMemStream f)
    {

    }
    /// <summary>
    /// A null item keeps the empty name and zero count set by the constructor.
    /// </summary>
    public void SerialInfo(ZentaRix.PBTemplateItemQuantity item)
    {
        if (item == null)
        {
            return;
        }
        m_SheetName = item.sheet_name;
        count       = item.count;
    }
}
public class CClientEventFactory : FenteDex.Singleton<CClientEventFactory>
{
    public CExchangeEvent m_ExchangeShop = new CExchangeEvent(); //兑换商城的日志
	 
	public CClientEventFactory()
    {
    }
    /// <summary>
    /// Maps an activity type to a new event object, so each call returns a fresh instance. Any type
    /// not listed falls back to a plain IEventBase rather than null, so callers always receive an
    /// object.
    /// </summary>
    public IEventBase CreateEventEx(TActivityTypeEx type)
    {
        IEventBase eventBuffer = null;
		switch(type)
		{
			case TActivityTypeEx.enActNiuerRun:			eventBuffer = new CNiuErEvent();				break;	
            case TActivityTypeEx.enActMystShop:			eventBuffer = new CMythShopEvent();				break;
			case TActivityTypeEx.enChargeFirst:			eventBuffer= new CChargeFirstEvent();			break;	
			case TActivityTypeEx.enChargePerDay:		eventBuffer= new CChargePerDayActEx();			break;	
			case TActivityTypeEx.enChargeSum:			eventBuffer= new CCharegeSumActEx();			break;	
			case TActivityTypeEx.enChargeEach:			eventBuffer= new CChargeEachActEx();			break;	
			case TActivityTypeEx.enExpBonus:			eventBuffer= new CExpBonusActEx();				break;	
			case TActivityTypeEx.enWebEvent:			eventBuffer = new CWebEvent();					break;	
			case TActivityTypeEx.enTreasureBowl:		eventBuffer = new CTreasureBowl();				break;	
			case TActivityTypeEx.enConsumeFirst:		eventBuffer = new CConsumeFirstEvent();			break;
			case TActivityTypeEx.enConsumePerDay:		eventBuffer = new CConsumePerDayActEx();		break;
			case TActivityTypeEx.enConsumeSum:			eventBuffer = new CConsumeSumActEx();			break;
			case TActivityTypeEx.enConsumeEach:			eventBuffer = new CConsumeEachActEx();			break;
            case TActivityTypeEx.enWisdomQuest:         eventBuffer = new CExchangeEx();                break;
			case TActivityTypeEx.enLottery:				eventBuffer = new CLotteryAct();				break;
            case TActivityTypeEx.enDailyCharge:         eventBuffer = new CDailyChargeActEx();          break;
			case TActivityTypeEx.enChargeEachLimit:		eventBuffer = new CChargeEachLimitEx();			break;
            case TActivityTypeEx.enLoginGifts:          eventBuffer = new CLoginGiftsActEx();           break;
            case TActivityTypeEx.enOnlineGifts:         eventBuffer = new COnlineGiftsActEx();          break;  
            case TActivityTypeEx.enOnearmBandit:        eventBuffer = new SlotMachineEvent();           break;   // 摇钱树
			default:									eventBuffer = new IEventBase();					break;
		}
        return eventBuffer;
    }

    /// <summary>
    /// Resets only the shop record; event objects returned by CreateEventEx are not tracked here.
    /// </summary>
    public void Clear()
    {
        m_ExchangeShop.Clear();
    }

    /// <summary>
    /// 规则和日志都有的动态变化,
    /// </summary>
    /// <param name="exchangeShop"></param>
    public void PlushExchangeShopInfo(ZentaRix.PBMsgExchangeShop exchangeShop)
    {
        if (exchangeShop == null)
        {
            return;
        }
        m_ExchangeShop.SerialInfo(exchangeShop);
    }

    public void UpdateExchangeGoodItem(ZentaRix.PBMsgExchangeItem exchange_item)
    {
        if (exchange_item == null || exchange_item.tmpl_item == null)
        {
            return;
        }
        if (m_ExchangeShop      == null ||
            m_ExchangeShop.mContent == null)
        {
            return;
        }

        // Only the first good whose id matches is refreshed. If no good matches, nothing is added
        // to the shop.
        for (int i = 0; i < m_ExchangeShop.mContent.Count;i++)
        {
            if (m_ExchangeShop.mContent[i] == null)
            {
                continue;
            }
            // 需要更新的部分就更新,不需要的部分就不需要更新
            if (m_ExchangeShop.mContent[i].m_GoodId == exchange_item.tmpl_item.goods_id)
            {
                m_ExchangeShop.mContent[i].SerialInfo(exchange_item);
                break;
            }
        }

        // Reached whenever the null checks above pass, whether or not a good matched, so listeners
        // for GEExchangeShop are notified on every accepted update.
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEExchangeShop);
    }
    /// <summary>
    /// 根据新的可兑换数量重新排序
    /// </summary>
    /// <param name="content"></param>
    /// <returns></returns>
    public List<CExchangeContent> GetExchangeReSortList(List<CExchangeContent> content)
    {
        if (content == null)
        {
            return null;
        }
        List<CExchangeContent> mResortList = new List<CExchangeContent>();
        for (int i = 0; i<content.Count;i++)
        {
            if (content == null)
            {
                continue;
            }
            CExchangeContent temp = content[i];
            if (temp == null || temp.m_ItemList == null)
            {
                continue;
            }

            int mListCount = mResortList.Count;
            bool IsInert = false;
            int maxNum = 0;
            for (int j = 0; j < mListCount; j++) 
            {
                CExchangeContent mTemp = mResortList[j];
                if (mTemp == null)
                {
                    continue;
                }

                // First rule: a good the player can afford goes ahead of a placed good they cannot
                // afford, provided it still has exchanges left or the placed good has no positive
                // left count. The placed good is checked first, and the new good is checked only
                // when that check fails; maxNum only receives counts and does not affect the
                // ordering.
                if (!IsCanExchang(mTemp, ref maxNum) && IsCanExchang(temp, ref maxNum) )
                {
                    if (temp.m_HadExchangeNum < temp.m_LeftExchangeNum || mTemp.m_LeftExchangeNum <= 0)
                    {
                        mResortList.Insert(j, temp);
                        IsInert = true;
                        break;
                    }
                }
                //可兑换不为0，但是剩余数量为0的情况
                if (mTemp.m_HadExchangeNum >= mTemp.m_LeftExchangeNum && mTemp.m_LeftExchangeNum > 0)
                {
                    if (temp.m_HadExchangeNum < temp.m_LeftExchangeNum || mTemp.m_LeftExchangeNum <= 0)
                    {
                        mResortList.Insert(j, temp);
                        IsInert = true;
                        break;
                    }
                }
            }
            // A good that precedes nothing already placed goes to the end, so goods that match no
            // rule keep their input order.
            if (!IsInert)
            {
                mResortList.Add(temp);
            }
        }
        return mResortList;
    }

    /// <summary>
    /// Returns true when money or bag stock covers every cost entry at least once, and writes into
    /// mMaxNum how many full exchanges the scarcest entry allows. Each sheet name is first checked
    /// against MoneyManger: currency is counted from the money store and anything else from the
    /// bag. Entries whose sheet is not found are skipped, so a good whose sheets are all unknown
    /// counts as exchangeable at the starting ratio.
    /// </summary>
    public bool IsCanExchang(CExchangeContent content,ref int mMaxNum)
    {
        if (content == null || content.m_ItemList == null)
        {
            return false;
        }
        T3Sheets.ItemSheet item = null;
        //记录可兑换比例最小的情况
        int MinRatio = 99;
        //记录可兑换信息
        for (int j = 0; j < content.m_ItemList.Count; j++)
        {
            //兑换比例
            int mRatio = 0;
            if (content.m_ItemList[j] == null)
            {
                continue;
            }
            item = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(content.m_ItemList[j].m_SheetName);
            if (item == null)
            {
                continue;
            }
            bool IsMoneySheet = false;            //需要的数据表是否为货币表
            IsMoneySheet = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().IsMoneySheet(content.m_ItemList[j].m_SheetName);
            int mMoneyCount = 0;//本地数量
            if (IsMoneySheet)
            {
                mMoneyCount = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyNumBySheet(content.m_ItemList[j].m_SheetName);
            }
            else
            {
                mMoneyCount = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(content.m_ItemList[j].m_SheetName, TItemAssemble.enBag, false);
            }
            // A shortfall on any single entry ends the check immediately and leaves mMaxNum
            // unchanged for the caller.
            if (mMoneyCount < content.m_ItemList[j].count)
            {
                mRatio = 0;
                MinRatio = 0;
                return false;//数量不足
            }
            else
            {
                // Integer division gives whole exchanges only; for example, a stock of 250 against
                // a cost of 100 gives 2.
                mRatio = mMoneyCount / content.m_ItemList[j].count;
                if (MinRatio > mRatio)
                {
                    MinRatio = mRatio;
                }
            }
        }
        // When a positive left count exists, the result is also limited to what remains. For
        // example, left 10 and had 7 with a stock ratio of 5 gives 3.
        if (content.m_LeftExchangeNum > 0 && MinRatio > content.m_LeftExchangeNum - content.m_HadExchangeNum)
        {
            MinRatio = content.m_LeftExchangeNum - content.m_HadExchangeNum;
        }
        mMaxNum = MinRatio;
        return true;
    }
}
