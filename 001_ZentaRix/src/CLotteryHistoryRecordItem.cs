/*
 * Shows one line of lottery history for the currently selected lottery activity. Each row reads
 * the record at its own index and uses only the first item in that record. It looks up that item's
 * sheet and fills a localized format string with the player name, a colour prefix for the item
 * class, the item name and the count. GetColorString reads the colour prefixes from the lottery
 * manager's loaded display config.
 */
using Assets.Scripts.Common;
using ZentaRix;
using Assets.Scripts.Logic;
using ProtoBuf;
using FenteDex;
using T3MsgHandle;
using T3Sheets;
using UnityEngine;


class CLotteryHistoryRecordItem : UIListItem
{
    UILabel m_Content;

    void Awake()
    {
        m_Content = ObjectCommon.GetChildUILabel(gameObject, "content");
    }


    public override void OnInitItem()
    {
        if (m_Content == null)
        {
            return;
        }
        CLotteryAct act = Singleton<CLotteryManager>.GetInstance().GetCurLotteryAct();
        if (act == null)
        {
            // Without a selected activity the row text is cleared.
            m_Content.text = string.Empty;
            return;
        }
        CLotteryHistoryRecord record = act.GetHistoryRecord(index);
        if (record == null || record.m_Items == null)
        {
            // A missing record or item list shows the localized no-history text. An empty item
            // list, a null first item or an unknown sheet instead return early and leave the
            // label's text as it was.
            m_Content.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NoLotteryHistoryRecord");
            return;
        }
        if (record.m_Items.Count == 0)
        {
            return;
        }
        CLotteryActItem lotteryItem = record.m_Items[0];
        if (lotteryItem == null)
        {
            return;
        }
        T3Sheets.ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(lotteryItem.m_itemSheetName);
        if (sheet == null)
        {
            return;
        }
        m_Content.text = string.Format(
			T3StringManager.StringManagerParser.instance().GetStaticStringVal("HistoryLotteryFormat"),
            record.m_playerName,
            GetColorString(sheet.ItemClass),
            sheet.m_Name, 
            lotteryItem.m_num.ToString());
    }

    private string GetColorString(Common.TItemClass itemClass)
    {
        CLotteryShowCfg cfg = Singleton<CLotteryManager>.GetInstance().mLotteryCfg;
        if (cfg == null)
        {
            // Without loaded config a fixed white colour tag is used. With config, any class not
            // listed below falls back to cfg.white.
            return "[ffffff]";
        }
        switch (itemClass)
        {
            case Common.TItemClass.White:
                return cfg.white;
            case Common.TItemClass.Green:
                return cfg.green;
            case Common.TItemClass.Blue:
                return cfg.blue;
            case Common.TItemClass.Purple:
                return cfg.purple;
            case Common.TItemClass.Orange:
                return cfg.orange;
            case Common.TItemClass.Red:
                return cfg.red;
            default:
                return cfg.white;
        }
    }
}
