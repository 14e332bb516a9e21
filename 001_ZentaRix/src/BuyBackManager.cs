using System.Collections.Generic;
using Common;
using FenteDex;
using ZentaRix;

/// <summary>
/// The shop's buy-back list as the server last sent it (MSG_BuyBackInfo_Response). MsgTrade hands
/// the response in here; the store panel's buy-back page (CStorePanel, CBuyBackItem) reads the list
/// when GEBuyBackInfo is raised.
/// </summary>
public class BuyBackManager : Singleton<BuyBackManager>
{
	public List<PBBuyBackItem> m_BuyBackItemList = new List<PBBuyBackItem>();

	public void DisposeBuyBackInfoResponse(PBBuyBackInfoResponse response)
	{
		m_BuyBackItemList.Clear();
		if (response != null && response.item_list != null)
		{
			m_BuyBackItemList.AddRange(response.item_list);
		}
		Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBuyBackInfo);
	}
}
