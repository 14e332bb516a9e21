/// <summary>
/// How a shop template refreshes its goods (PBShopTmpl.refresh_type). 0 is a fixed shop that never
/// refreshes; 3 refreshes on the day and sells one unit per purchase (CStoreBuyPanel).
/// </summary>
public enum EShopRefreshType
{
    SRT_CDTIME = 1,     // 倒计时刷新
    SRT_TIMEPOINT = 2,  // 定时刷新 (refresh_moment, hour*100+minute)
    SRT_MOMENT = 3,     // 当天刷新
}
