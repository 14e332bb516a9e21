/*
 * Fills one history row from SlotMachineManager.m_History using the row's list index, or shows the
 * no-record text when the history is empty or missing. Each row shows the player name, the
 * coloured item name and the total amount won.
 */
using UnityEngine;
using System.Collections.Generic;
using ZentaRix;
using FenteDex;
using T3Sheets;
using T3StringManager;

public class HistoryItem : UIListItem
{
    ExUIRichLabel m_Label;

    void Awake()
    {
        m_Label = ObjectCommon.GetChildExUIRichLabel(gameObject, "rl1");
    }

    public override void OnInitItem()
    {
        List<PBOnearmBanditHistoryData> history = Singleton<SlotMachineManager>.GetInstance().m_History;
        if (history == null || history.Count <= 0)
        {
            if (m_Label != null)
            {
                m_Label.text = StringManagerParser.instance().GetStaticStringVal("NoLotteryHistoryRecord");
            }
            return;
        }

        // A row whose index is outside the history keeps its previous text.
        if (mIndex >= 0 && mIndex < history.Count)
        {
            SetContent(history[mIndex]);
        }
    }

    void OnDestroy()
    {
        m_Label = null;
    }

    private void SetContent(PBOnearmBanditHistoryData history)
    {
        if (history == null)
        {
            return;
        }

        ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(history.sheetid);
        if (sheet == null)
        {
            // An unknown item sheet id leaves the label untouched.
            return;
        }

        if (m_Label != null)
        {
            // The total is multiple times num, cast to int. For example, multiple 3 and num 5
            // shows 15.
            int count = (int)(history.multiple * history.num);
            m_Label.text = string.Format(StringManagerParser.instance().GetStaticStringVal("SlotHistory"), history.player_name, sheet.GetNameWithColor(), count);
        }
    }
}
