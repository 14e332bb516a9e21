using System.Collections.Generic;

/// <summary>CommonTipsManager: tips of the player's own items, with the buttons of their place.</summary>
public partial class CommonTipsManager
{
    /// <summary>
    /// The tip of the item at loc, with the buttons the tip config gives for the place it is shown
    /// from (bag, equipment...).
    /// </summary>
    public void ShowItemToolTip(UIToolTipManagerEx.TTipPlaceType place, INVENTORY.TInvLocation loc)
    {
        if (loc == null)
        {
            return;
        }
        TipShowParam param = new TipShowParam();
        param.m_ShowTipsType = ShowTipsType.STT_Package;
        param.mHandleParam = loc;
        param.mItemList = new List<INVENTORY.TInvLocation> { loc };
        param.mTipSource = place;
        param.mTipButtons = Singleton<UIToolTipManagerEx>.GetInstance().GetTipButton(place, loc);
        Show(TipsWindow, param);
    }

    /// <summary>
    /// The tip of an item a chat link points at: the slot loc of character charId, reached through
    /// gateway gatewayId. The item is asked of the server; the reply shows the tip (enGEItemInfo,
    /// PlayerInvManager.GetItemInfo). The place is where the link was clicked.
    /// </summary>
    public void ShowItemToolTip(UIToolTipManagerEx.TTipPlaceType place, ulong charId, INVENTORY.TInvLocation loc, uint gatewayId)
    {
        if (loc == null)
        {
            return;
        }
        Singleton<PlayerInvManager>.GetInstance().RequireItem(loc, null, charId, gatewayId);
    }
}
