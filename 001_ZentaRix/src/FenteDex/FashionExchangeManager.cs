/*
 * Holds the goods list that the exchange panel and its rows share. SetGoodsList stores the
 * reference without copying it, and GetGoodsList returns null until a list is set.
 */
using System.Collections.Generic;
using Common;
using T3Sheets;

namespace FenteDex
{
    /// <summary>
    /// 时装兑换管理器
    /// </summary>
    class FashionExchangeManager : Singleton<FashionExchangeManager>
    {
        private List<CSuperGoods> GoodsList; //物品
        public FashionExchangeManager() { }
        public void SetGoodsList(List<CSuperGoods> goods)
        {
            GoodsList = goods;
        }

        public List<CSuperGoods> GetGoodsList()
        {
            return GoodsList;
        }
    }
}
