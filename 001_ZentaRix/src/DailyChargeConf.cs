/*
 * Plain data holders for a daily charge setup: activity start, end and reset time strings, a list
 * of award items, and per-VIP-level lists of charge entries, each giving a day, an amount and its
 * awards.
 */
using System.Collections.Generic;

using Common;

public class DailyChargeConf
{
    public string m_ActivityTimeStart = string.Empty;

    public string m_ActivityTimeEnd = string.Empty;

    public string m_ResetTime = string.Empty;

    public List<VipLimitConf> m_VipLimitList = null;

    public List<AwardItem> m_MaxChargeItemList = null;
}

public class VipLimitConf
{
    //VIP等级
    public int m_VipLevel = 0;

    //每日充值列表
    public List<EveryDayCharge> m_EveryDayChargeList = null;
}

public class EveryDayCharge
{
    //充值第几天
    public int m_ChargeDay = 0;

    //该天充值钱数
    public int m_ChargeMoney = 0;

    //奖励物品
    public List<AwardItem> m_AwardItemList = null;
}
