using UnityEngine;
using FenteDex;
using Common;

/// <summary>
/// One row of the rune bag list in the mount rune window (CMountRunesPanel): the owned rune at its
/// row of RuneManager.m_OwenRuneList ("it"). Clicking it makes that bag rune RuneManager's pick
/// and sends GERuneChange, and shows the rune's tip (rune_tips_panel) with the mount rune buttons.
/// </summary>
public class InlayRuneItem : UIListItem
{
    private UIGameItemEx2 mIcon = null;
    private INVENTORY.TInvLocation mLocation = null;

    void Awake()
    {
        mIcon = ObjectCommon.AddChildComponent<UIGameItemEx2>(gameObject, "it");
        if (mIcon == null)
        {
            mIcon = gameObject.AddComponent<UIGameItemEx2>();
        }
        UIButton btn = gameObject.GetComponent<UIButton>();
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnClick);
        }
    }

    public override void OnInitItem()
    {
        // Rows past the owned runes are empty bag slots.
        var list = Singleton<RuneManager>.GetInstance().m_OwenRuneList;
        mLocation = (list != null && mIndex >= 0 && mIndex < list.Count) ? list[mIndex] : null;
        if (mIcon == null)
        {
            return;
        }
        if (mLocation == null)
        {
            mIcon.SetSheet(null, false);
            return;
        }
        mIcon.SetInfo(mLocation, ERole.NB_ROLES, ESex.NoSex);
    }

    private void OnClick()
    {
        if (mLocation == null)
        {
            return;
        }
        GameItemSlot item = Singleton<PlayerInvManager>.GetInstance().GetItem(mLocation);
        if (item == null)
        {
            return;
        }
        Singleton<RuneManager>.GetInstance().SetSelectGameSlot(item, -1, INVENTORY.TInventory.enRune);
        ClientEventManager.GetInstance().AddEvent(GameEventID.GERuneChange);
        Singleton<CommonTipsManager>.GetInstance().ShowRuneToolTip(item, ShowTipsType.STT_RunePackSlot, mLocation);
    }
}
