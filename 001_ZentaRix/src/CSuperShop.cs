/*
 * Builds one shop's tabs from a PBGoodsShopType. Each shelf becomes a tab name in Shelf_NameList
 * and a goods list at the same index of _TabSuperGoodList. Only goods visible to the player and
 * not past their end time are kept. Unless flag is set, a shop with at least one tab also
 * registers its bulletin and tab text with SuperTradeManager, whose lookups by name rely on that
 * registration order.
 */
using System.Collections.Generic;
using UnityEngine;
using T3Sheets;
using T3Network;
using FenteDex;
using ZentaRix;
using T3MsgHandle;

/// <summary>
/// 特卖所物品列表
/// </summary>
public class CSuperShop
{
    string _ShopName;
    public List<CSuperGoods> _SuperGoodList = new List<CSuperGoods>();
    public List<List<CSuperGoods>> _TabSuperGoodList = new List<List<CSuperGoods>>();
    public List<string> Shelf_NameList = new List<string>();
    public string mTypeName = string.Empty;

    public virtual void Serial(ref BitMemStream stream)
    {
    }

    public void SetShopTypeInfo(ZentaRix.PBGoodsShopType mGoodsShopType,bool flag= false)
    {
        if (mGoodsShopType == null || mGoodsShopType.shelf_list == null)
        {
            return ;
        }

        if (Shelf_NameList != null)
        {
            Shelf_NameList.Clear();
        }

        if (_TabSuperGoodList != null)
        {
            _TabSuperGoodList.Clear();
        }

        for (int j = 0; j < mGoodsShopType.shelf_list.Count; j++)
        {
            ZentaRix.PBGoodsShelfTmpl ItemDate = mGoodsShopType.shelf_list[j];
            if (ItemDate == null)
            {
                continue;
            }

            List<CSuperGoods> ItemGoods = new List<CSuperGoods>();
            for (int i = 0; i < ItemDate.goods_list.Count; i++)
            {
                CSuperGoods goods = new CSuperGoods();
                goods.SetGoodsInfo(ItemDate.goods_list[i]);

                if (goods == null || goods.IsVisable() == false)
                {
                    continue;
                }

                // 确定物品是否在有效期内
                if (goods._TimeLimited == true)
                {
                    if (goods._EndTime < ClientCommon.GetServerCurTime())
                    {
                        continue;
                    }
                }

                ItemGoods.Add(goods);
            }

			// Every non-null shelf is appended, even one whose goods were all filtered out, so tab
			// positions follow the shelf order and skip only null shelves.
			if( ItemGoods != null && ItemGoods.Count >= 0 )
			{
				Shelf_NameList.Add( ItemDate.shelf_name );
				_TabSuperGoodList.Add( ItemGoods );
			}
        }

		mTypeName = mGoodsShopType.type_name;

		if(_TabSuperGoodList != null && _TabSuperGoodList.Count >0 && !flag)
		{
			ShopTextInfo textItem = new ShopTextInfo();
			textItem.Bulletin = mGoodsShopType.bulletin;
			textItem.TabText = mGoodsShopType.type_name;
            Singleton<SuperTradeManager>.Instance.AddShopTextInfo(textItem);
		}
    }

    /// <summary>
    /// Searches _SuperGoodList, which SetShopTypeInfo does not fill. It finds goods only in shops
    /// whose Serial filled that list, such as CMysteryShop.
    /// </summary>
    public CSuperGoods GetGoods(int key)
    {
        for (int i = 0; i < _SuperGoodList.Count; ++i)
        {
            if (_SuperGoodList[i]._ID == key)
            {
                return _SuperGoodList[i];
            }
        }

        return null;
    }
}
