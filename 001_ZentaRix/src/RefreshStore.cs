/*
 * Holds the client-side state of one refreshable shop, filled from a shop info response.
 * SetStoreInfo drops incomplete responses and those whose shop id differs from SuperTradeManager's
 * m_CurrRefreshStoreId. It then copies the refresh intervals and template, rebuilds the goods
 * list, and raises GEStoreInfo.
 */
using System.Collections.Generic;
using ZentaRix;
using FenteDex;
using Common;

public class RefreshStore{
    public int m_ShopId = 0;

    public uint m_SysRefreshTime = 0; //系统刷新间隔
    public uint m_DyRefreshTime = 0; //随机商品刷新时间间隔
    public uint m_MoneyRefreshTime = 0; //指定货币刷新时间

    public PBShopTmpl m_ShopTmpl = null;

    public List<CShopGoods> m_RefreshStoreGoodList = new List<CShopGoods>();

    public void SetStoreInfo(PBShopInfoResponse response)
    {
        if (response == null || response.shop == null || response.shop.goods_list == null || response.shop.shop_tmpl == null)
            return;
        // A reply for a different shop is ignored, so the fields keep the data of the shop whose
        // id is stored there.
        if (Singleton<SuperTradeManager>.GetInstance().m_CurrRefreshStoreId != (int)response.shop.shop_id)
            return;

        m_ShopId = response.shop.shop_id;
        m_SysRefreshTime = response.shop.sys_refreshtime;
        m_DyRefreshTime = response.shop.dy_refreshtime;
        m_MoneyRefreshTime = response.shop.dy_moneyrefreshtime;

        m_ShopTmpl = response.shop.shop_tmpl;

        m_RefreshStoreGoodList.Clear();

        // Null entries are skipped, so the list can be shorter than goods_list: three entries with
        // one null give two goods.
        for (int i = 0; i < response.shop.goods_list.Count; i++)
        {
            if (response.shop.goods_list[i] == null)
                continue;
            CShopGoods shopGoods = new CShopGoods();
            shopGoods.sold_out = response.shop.goods_list[i].sold_out;
            shopGoods.m_SuperGoods.SetGoodsInfo(response.shop.goods_list[i].goods_tmpl);
            m_RefreshStoreGoodList.Add(shopGoods);
        }

        // The event is raised only after every field is set, so handlers read complete data.
        ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GEStoreInfo);
    }
}
