using FenteDex;

/// <summary>
/// One of the player's own consignments (ConsignManager.mMyConsignList, shown by CommonItemInfo):
/// id, item, count, price, status (0 on sale, 1 sold, 2 expired) and the server time (seconds)
/// the sale ends at; 0 means it has already ended.
/// </summary>
public class MyConsign
{
    public ulong _ConsignId = 0;
    public uint _SheetId = 0;
    public uint _Quantity = 0;
    public uint _Price = 0;
    public int _Status = 0;
    public uint _Expiration = 0;

    public bool Expired()
    {
        return _Expiration == 0 || Singleton<CountDownManager>.GetInstance().GetTimeNow() >= _Expiration;
    }

    /// <summary>The time left until the end, as CountDownManager writes spans ("hh:mm:ss").</summary>
    public string GetRemainingTimeStr()
    {
        uint now = Singleton<CountDownManager>.GetInstance().GetTimeNow();
        return Singleton<CountDownManager>.GetInstance().GetTimeStr(_Expiration > now ? _Expiration - now : 0);
    }
}
