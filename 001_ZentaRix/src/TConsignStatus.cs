using T3Network;

/// <summary>
/// Values are explicit and fixed: 0 selling, 1 sold, 2 timed out.
/// </summary>
public enum TConsignStatus
{
    enSelling = 0,      //正在出售
    enSold = 1,         //已售
    enTimeout = 2,      //超时（已撤销）
}
