using System;
using System.Collections.Generic;
using Common;
using FenteDex;

/// <summary>
/// The daily-charge red-dot state (ChargeManager.mDailyChargeStatus), read as a count: open shows
/// the dot, drawn (0, also what viewing the panel sets) hides it.
/// </summary>
public enum TDailyChargeStatus
{
    eDrawed = 0,
    eOpen = 1,
}

/// <summary>
/// The recharge offers shown in the recharge panel, the red-dot counts of the recharge activities
/// (per day, sum, each, limited, daily), and the hand-over of a purchase to the platform's payment.
/// Whether anything was paid is decided by the platform and the server, never here.
/// </summary>
public class ChargeManager : Singleton<ChargeManager>
{
    private List<ChargeInfo> mChargeInfoList = new List<ChargeInfo>();

    public int mChargePerDayStatus;
    public int mChargeSumStatus;
    public int mChargeEachStatus;
    public int mChargeLimitStatus;
    public int mDailyChargeStatus;
    /// <summary>Set once the player has opened the recharge activity panel this session.</summary>
    public bool mIsAlreadyOpen;

    public void Init()
    {
        Clear();
    }

    public void Clear()
    {
        mChargePerDayStatus = 0;
        mChargeSumStatus = 0;
        mChargeEachStatus = 0;
        mChargeLimitStatus = 0;
        mDailyChargeStatus = 0;
        mIsAlreadyOpen = false;
    }

    public List<ChargeInfo> GetChargeInfoList()
    {
        return mChargeInfoList;
    }

    /// <summary>
    /// The server's charge offers (its answer to MsgClient.SendChargeConfigRequest) replace the
    /// list; an offer of another channel than the client's (ch_id, as the daily charge's offers
    /// are chosen) is left out. Raises GEChargeListChanged.
    /// </summary>
    public void LoadChargeConfig(ZentaRix.PBChargeConf conf)
    {
        mChargeInfoList.Clear();
        if (conf != null)
        {
            foreach (ZentaRix.PBChargeInfo charge in conf.charge_list)
            {
                if (charge == null || (!string.IsNullOrEmpty(charge.ch_id) && charge.ch_id != xyjClient.mADIDConfg.CHID))
                {
                    continue;
                }
                ChargeInfo info = new ChargeInfo();
                info.Id = charge.id;
                info.Name = charge.name;
                info.Code = charge.code;
                info.BICode = charge.bi_code;
                info.Feename = charge.fee_name;
                info.Info = charge.info;
                info.PriceInfo = charge.price_info;
                info.BlueDiamond = charge.blue_diamond;
                info.RMB = charge.rmb;
                info.TitleInfo = charge.title_info;
                info.ChargeDesc = charge.charge_desc;
                info.DouDou = charge.doudou;
                info.SheetName = charge.sheet_name;
                info.Number = charge.number;
                info.Tag = charge.tag;
                info.AttachCode = charge.attach_code;
                info.IconName = charge.icon_name;
                info.ChargeBuy = charge.charge_buy;
                mChargeInfoList.Add(info);
            }
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEChargeListChanged);
    }

    /// <summary>
    /// The platform's localized product names and descriptions, in offer order: entry i renames
    /// offer i; extra entries are ignored and empty ones keep the offer's own text.
    /// </summary>
    public void LoadTWChargeConfig(List<TWChargeInfo> list)
    {
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count && i < mChargeInfoList.Count; ++i)
        {
            if (list[i] == null || mChargeInfoList[i] == null)
            {
                continue;
            }
            if (!string.IsNullOrEmpty(list[i].productName))
            {
                mChargeInfoList[i].Name = list[i].productName;
            }
            if (!string.IsNullOrEmpty(list[i].productDes))
            {
                mChargeInfoList[i].ChargeDesc = list[i].productDes;
            }
        }
    }

    /// <summary>Opens the recharge panel.</summary>
    public void Go2Charge()
    {
        GameUIManager.instance.ShowWindow("recharge_panel");
    }

    /// <summary>Hands one offer to the platform's payment.</summary>
    public void BuyCharge(string productId, string productName, string productDesc, string amount, string goodsNum, string goodsId)
    {
        PlatformManger.instance.payment(productId, productName, productDesc, amount, goodsNum, goodsId);
    }
}
