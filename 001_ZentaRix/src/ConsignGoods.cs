/// <summary>
/// A consignment on sale in the trade market (ConsignManager.mConsignList, shown by ConsignItem):
/// its id, the item sheet, how many, and the unit price in unbound yuanbao.
/// </summary>
public class ConsignGoods
{
    public ulong _ConsignId = 0;
    public uint _SheetId = 0;
    public uint _Quantity = 0;
    public int _Price = 0;
}
