/*
 * Holds the latest exchange shop list. A non-null response with a list replaces the stored list
 * and raises GEExchangeShopName, which the shop panel handles by rebuilding its tabs.
 */
using Common;
using ZentaRix;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FenteDex;
using T3Sheets;

public class ExchangeShopManager : FenteDex.Singleton<ExchangeShopManager>
{
	public List<PBMsgExchangeShopName> m_ExchangeShopNamelist = new List<PBMsgExchangeShopName>();
    public void DisposeExchangeShopListResponse(PBMsgExchangeShopListResponse response)
	{
		if (response == null || response.shop_list == null)
		{
			return;
		}
		this.m_ExchangeShopNamelist = response.shop_list;
		Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEExchangeShopName);
	}
}
