using System;
using System.Collections.Generic;
using Common;
using FenteDex;
using INVENTORY;

/// <summary>
/// Uses bag items: remembers the item being used (for the panels it opens) and, per the item's
/// use event, uses it at once, asks the player first, or opens the panel its trigger names.
/// </summary>
public class UseItemManager : Singleton<UseItemManager>
{
    public EUseItemDataType mUseItemDataType = EUseItemDataType.EUIDT_None;
    private TInvLocation mCurInvLocation;

    public TInvLocation GetCurInvLocation()
    {
        return mCurInvLocation;
    }

    /// <summary>Sends the use request for count items of a bag slot.</summary>
    public void UseItemCanAfford(int slot, int count)
    {
        mUseItemDataType = EUseItemDataType.EUIDT_Common;
        PlayerInvManager.Instance.RequireUseItem(slot, count);
    }

    /// <summary>
    /// Unknown: used at once. Common: the trigger's text is shown for confirmation first. Any
    /// other event opens the panel the trigger names (which reads the item from
    /// GetCurInvLocation), or uses the item when there is no trigger.
    /// </summary>
    public void UseDiffItemManager(string trigger, UseItemEventType eventType, TInvLocation loc)
    {
        if (loc == null)
        {
            return;
        }
        mCurInvLocation = loc;
        int slot = loc.Slot;
        switch (eventType)
        {
            case UseItemEventType.Unknown:
                UseItemCanAfford(slot, 1);
                break;
            case UseItemEventType.Common:
                Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(
                    T3StringManager.StringManagerParser.instance().GetStaticStringVal(trigger),
                    () => UseItemCanAfford(slot, 1));
                break;
            default:
                if (string.IsNullOrEmpty(trigger))
                {
                    UseItemCanAfford(slot, 1);
                }
                else
                {
                    GameUIManager.instance.ShowWindow(trigger);
                }
                break;
        }
    }
}
