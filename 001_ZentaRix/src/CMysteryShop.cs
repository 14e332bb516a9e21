/*
 * Rebuilds the mystery shop's goods list from a bit stream and marks goods as sold when updates
 * arrive. The field order must match the sender exactly.
 */
using T3Network;
using FenteDex;

public class CMysteryShop : CSuperShop 
{
    public uint _FlushTime;
    public uint _CurBuyTime;

    public override void Serial(ref BitMemStream stream)
    {
        _SuperGoodList.Clear();

        uint laseTimeSeconds = 0;
        stream.Serial(ref laseTimeSeconds);
        // Remaining seconds are turned into an absolute time: a current time of 1000 plus 300
        // seconds remaining gives a _FlushTime of 1300.
        _FlushTime = FenteDex.Singleton<CountDownManager>.GetInstance().GetTimeNow() + laseTimeSeconds;

        uint goodsNum = 0;
        stream.Serial(ref goodsNum);
        for (uint i = 0; i < goodsNum; ++i)
        {
            CMysteryGoods goods = new CMysteryGoods();
            goods.Serial(ref stream);
            _SuperGoodList.Add(goods);
        }

        stream.Serial(ref _CurBuyTime);
    }

    public void OnGoodsSold(ref BitMemStream bms)
    {
        int goodsId = 0;
        bms.Serial(ref goodsId);
        bms.Serial(ref _CurBuyTime);
        CMysteryGoods goodsSold = null;
        for (int i = 0; i < _SuperGoodList.Count; ++i)
        {
            goodsSold = _SuperGoodList[i] as CMysteryGoods;
            if (goodsSold == null)
            {
                continue;
            }

            // Only the first goods with this id that is not yet sold is marked, so duplicate ids
            // are sold off one per notice.
            if (goodsSold._ID == goodsId && !goodsSold._SoldOut)
            {
                goodsSold._SoldOut = true;
                break;
            }
        }
    }
}
