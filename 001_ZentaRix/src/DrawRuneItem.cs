using UnityEngine;
using System.Collections.Generic;
using FenteDex;
using ZentaRix;

/// <summary>
/// One of the runes the mount rune window (CMountRunesPanel) shows as prizes of the current draw
/// pool ("it"): the rune at this row of the pool the current mount draws from next.
/// </summary>
public class DrawRuneItem : UIListItem
{
    private UIGameItemEx2 mIcon = null;

    void Awake()
    {
        mIcon = ObjectCommon.AddChildComponent<UIGameItemEx2>(gameObject, "it");
        if (mIcon == null)
        {
            mIcon = gameObject.AddComponent<UIGameItemEx2>();
        }
    }

    public override void OnInitItem()
    {
        if (mIcon == null)
        {
            return;
        }
        List<PBRuneList> runes = Singleton<MountManager>.GetInstance().GetCurLotteryRuneList();
        PBRuneList rune = (runes != null && mIndex >= 0 && mIndex < runes.Count) ? runes[mIndex] : null;
        T3Sheets.ItemSheet sheet = rune != null ? Singleton<SheetManager>.GetInstance().GetItemSheet(rune.rune_sheet) : null;
        mIcon.SetSheet(sheet, false);
    }
}
