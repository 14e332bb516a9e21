/*
 * Shows the bag item at the location PackageManager has selected, with its quantity, and sends a
 * compose request for it. OnShow fixes that location once, draws it, and subscribes FlushItem to
 * the compose-result, item-add and item-remove events, so any bag change redraws the two labels.
 * OnClose unsubscribes. The item is fetched again from PlayerInvManager on every redraw and click.
 * A slot emptied by composing therefore shows an empty name and a count of 0 rather than what it
 * held before.
 */
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using Common;

/// <summary>
/// 快速合成界面 (quick_compose_panel), opened by the QuickCompose button of a bag item's tip: the
/// item of the bag cell last chosen (PackageManager's selection) with how many the bag holds, and
/// the compose button, which asks the server to combine it (MSG_MatComb); each result
/// (enGEItemPropComRet) redraws it.
/// </summary>
public class CQuickComposePanel : GameUIPanelBase
{
    UILabel mNameLabel;
    UILabel mCountLabel;
    INVENTORY.TInvLocation mInvLoc;
    /// <summary>
    /// Records whether FlushItem is subscribed. SetEventListen compares against it, so repeated
    /// OnShow or OnClose calls never add or remove the handlers twice.
    /// </summary>
    bool mEveListen = false;

    void Awake()
    {
        mNameLabel = ObjectCommon.GetChildUILabel(gameObject, "Anchor/Window/name");
        mCountLabel = ObjectCommon.GetChildUILabel(gameObject, "Anchor/Window/count");
        UIButton composeBtn = ObjectCommon.GetChildUIButton(gameObject, "Anchor/Window/b_compose");
        if (composeBtn != null)
        {
            EventDelegate.Set(composeBtn.onClick, OnClickComposeBtn);
        }
        UIButton closeBtn = ObjectCommon.GetChildUIButton(gameObject, "trAnchor/Btn0");
        if (closeBtn != null)
        {
            EventDelegate.Set(closeBtn.onClick, OnClickCloseBtn);
        }
    }

    public override void OnShow(object showParam = null)
    {
        List<INVENTORY.TInvLocation> list = PackageManager.Instance.m_IvnLocationList;
        int index = PackageManager.Instance.m_SelectIndex;
        // A missing list or a negative or out-of-range selection leaves mInvLoc null. Every later
        // lookup treats null as no item: an empty name, a count of 0, and a compose click that
        // does nothing.
        mInvLoc = (list != null && index >= 0 && index < list.Count) ? list[index] : null;
        FlushItem(null);
        SetEventListen(true);
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
            return;
        // All three events share one handler, so composing, gaining or losing any item redraws the
        // panel.
        GameEventID[] events = { GameEventID.enGEItemPropComRet, GameEventID.enGEItemAdd, GameEventID.enGEItemRemove };
        for (int i = 0; i < events.Length; i++)
        {
            if (bListen)
                Singleton<ClientEventManager>.GetInstance().AddProcessFunction(events[i], FlushItem);
            else
                Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(events[i], FlushItem);
        }
        mEveListen = bListen;
    }

    void FlushItem(ClientEvent eve)
    {
        GameItemSlot item = mInvLoc != null ? PlayerInvManager.Instance.GetItem(mInvLoc) : null;
        if (mNameLabel != null)
        {
            mNameLabel.text = (item != null && item.GetSheet() != null) ? item.GetSheet().m_Name : string.Empty;
        }
        if (mCountLabel != null)
        {
            mCountLabel.text = item != null ? item.GetQuantity().ToString() : "0";
        }
    }

    void OnClickComposeBtn()
    {
        GameItemSlot item = mInvLoc != null ? PlayerInvManager.Instance.GetItem(mInvLoc) : null;
        if (item == null)
        {
            return;
        }
        // Asks to compose one unit at the stored location and passes along whether the item is
        // bound. The answer arrives as enGEItemPropComRet and redraws through FlushItem.
        T3MsgHandle.MsgItem.SendComposePropRequest(mInvLoc, 1, item.IsBind());
    }

    void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("quick_compose_panel");
    }
}
