/*
 * Holds the pending gift choice (goods, count, recipient and shop id) and sends it. ClearData,
 * which the constructor also calls, resets everything except ShopId.
 */
using System;
using ZentaRix;
using FenteDex;
using T3MsgHandle;
using Common;

public class SendGiftManager : Singleton<SendGiftManager>
{
    public SendGiftManager()
    {
        ClearData();
    }
    public int Count { get; set; }
    public CSuperGoods Goods { get; set; }
    public UInt64 CharId { get; set; }

    public int ShopId { get; set; }

    public void ClearData()
    {
        Goods = null;
        Count = 0;
        CharId = 0;
    }

    public void SendGiftToFriend()
    {
        // A zero CharId means no friend was picked and shows a message; a null goods returns
        // silently.
        if (CharId == 0)
        {
            MessageCodeMgr.GetInstance().ShowMessage("NOT_SELECT_FRIEND");
            return;
        }
        if (Goods == null)
        {
            return;
        }
        MsgTrade.SendGiftRequest(CharId, (uint)Goods._ID, ShopId, Count);
    }
}
