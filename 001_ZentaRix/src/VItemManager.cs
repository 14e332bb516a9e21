using System;
using System.Collections.Generic;
using Common;
using FenteDex;
using T3Sheets;

/// <summary>
/// Pays for store functions ("virtual items"): the vitem table names, per consume function, the
/// currency it costs and the currencies that may replace it. WantConsume picks the first currency
/// the player can afford, asks for confirmation when the table says so (the affirm panel also
/// honours "don't ask again"), and then runs the caller's action.
/// </summary>
public class VItemManager : Singleton<VItemManager>
{
    private VItemTableSheet mTable;

    public void Clear()
    {
        mTable = null;
    }

    private DfnVItemRecord GetRecord(TConsumeFunction func)
    {
        if (mTable == null)
        {
            mTable = Singleton<SheetManager>.GetInstance().GetSheetByName(xyjClient.Setting.VitemTableSheet) as VItemTableSheet;
        }
        return mTable == null ? null : mTable.GetVItemRecordBy((int)func);
    }

    private static bool CanPay(DfnConsume consume, int price)
    {
        return consume != null && Singleton<MoneyManger>.GetInstance().GetMoneyValue((TConsumeType)consume.ConsumeType) >= price;
    }

    /// <summary>
    /// The consume that pays the price: the main one when affordable, else the first affordable
    /// replacement, else (nothing affordable) the main one. Null without a table entry.
    /// </summary>
    private DfnConsume ChooseConsume(TConsumeFunction func, int price, out bool enough)
    {
        enough = false;
        DfnVItemRecord record = GetRecord(func);
        if (record == null || record.Vitem == null || record.Vitem.MainConsume == null)
        {
            return null;
        }
        DfnVItem vitem = record.Vitem;
        if (CanPay(vitem.MainConsume, price))
        {
            enough = true;
            return vitem.MainConsume;
        }
        if (vitem.ReplaceConsume != null)
        {
            for (int i = 0; i < vitem.ReplaceConsume.Length; ++i)
            {
                if (CanPay(vitem.ReplaceConsume[i], price))
                {
                    enough = true;
                    return vitem.ReplaceConsume[i];
                }
            }
        }
        return vitem.MainConsume;
    }

    /// <summary>The currency the function will be paid with, at a price of 1.</summary>
    public TConsumeType GetConsumeReplaceType(TConsumeFunction func)
    {
        bool enough;
        DfnConsume consume = ChooseConsume(func, 1, out enough);
        return consume == null ? TConsumeType.UnBoundYuanBao : (TConsumeType)consume.ConsumeType;
    }

    private static string PriceText(TConsumeType type, int price)
    {
        switch (type)
        {
            case TConsumeType.UnBoundYuanBao:
                return price + "[I=1,34,34]#ui_icon_1:xianyu[/I]";
            case TConsumeType.BoundYuanBao:
                return price + "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]";
        }
        return price.ToString();
    }

    /// <summary>Writes the price with its currency icon; false when the player cannot afford it.</summary>
    public bool GetWantConsumePrice(TConsumeFunction func, int price, ref string value)
    {
        bool enough;
        DfnConsume consume = ChooseConsume(func, price, out enough);
        if (consume == null)
        {
            return false;
        }
        value = PriceText((TConsumeType)consume.ConsumeType, price);
        return enough;
    }

    /// <summary>Static-string key of the confirmation text of a function.</summary>
    public string GetVitemConsumeTip(TConsumeFunction func)
    {
        return "vitem_consume_" + func.ToString();
    }

    /// <summary>
    /// Runs onOk once the price is settled. Without an entry in the vitem table nothing is known
    /// to pay, so onOk runs at once (the server still checks). When no currency covers the price
    /// (plus extraYuanBao unbound yuanbao), onCanNotAfford runs, or a shortage message shows.
    /// Otherwise, when the currency asks for confirmation and skipConfirm is false, the affirm
    /// panel shows the price (through tipFormat when given) before onOk; onCancel runs on refusal.
    /// </summary>
    public void WantConsume(TConsumeFunction func, int price, VoidDelegate onOk, VoidDelegate onCancel = null,
        VoidDelegate onCanNotAfford = null, bool skipConfirm = false, Func<string, string> tipFormat = null, int extraYuanBao = 0)
    {
        bool enough;
        DfnConsume consume = ChooseConsume(func, price, out enough);
        if (consume == null)
        {
            if (onOk != null)
            {
                onOk();
            }
            return;
        }
        if (extraYuanBao > 0 && Singleton<MoneyManger>.GetInstance().GetMoneyValue(TConsumeType.UnBoundYuanBao) < extraYuanBao)
        {
            enough = false;
        }
        if (!enough)
        {
            if (onCanNotAfford != null)
            {
                onCanNotAfford();
            }
            else
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(T3StringManager.StringManagerParser.instance().GetStaticStringVal("xiuxian_money_not_enough"), string.Empty);
            }
            return;
        }
        VItemConsumeSheet sheet = new VItemConsumeSheet();
        sheet.Build(consume);
        if (skipConfirm || !sheet.NeedConsume)
        {
            if (onOk != null)
            {
                onOk();
            }
            return;
        }
        string priceText = PriceText(sheet.ConsumeType, price);
        if (extraYuanBao > 0)
        {
            priceText += "+" + PriceText(TConsumeType.UnBoundYuanBao, extraYuanBao);
        }
        string words = tipFormat != null ? tipFormat(priceText)
            : string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("vitem_consume"), priceText);
        Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(words, onOk, onCancel, func);
    }
}
