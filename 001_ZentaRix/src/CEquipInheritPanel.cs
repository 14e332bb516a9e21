/*
 * Lets the player choose a source and a target equipment for an upgrade inherit and sends both
 * locations to the server. Clicking either slot opens the common item picker over bag equipment
 * with a filter for that side, and the picked location is kept in mOldInvLoc or mNewInvLoc. Every
 * pick and every successful answer redraws both slots through Flush. The legacy answer handler is
 * registered in Awake and removed only in OnRemove, so it stays active while the panel is merely
 * closed. OnShow and OnClose clear both picks, so each opening starts empty.
 */
using UnityEngine;
using System.Collections.Generic;
using T3Sheets;
using Common;
using FenteDex;
using ZentaRix;
using T3MsgHandle;

/// <summary>
/// The upgrade window's inherit: the player picks an upgraded equipment (the Legacy filter) and
/// the equipment that inherits its upgrade, and sends both; each shows its upgrade level.
/// </summary>
public class CEquipInheritPanel : GameUIPanelBase
{
    private INVENTORY.TInvLocation mOldInvLoc = null;
    private INVENTORY.TInvLocation mNewInvLoc = null;

    private UIGameItemEx2 mOldItem;
    private UIGameItemEx2 mNewItem;
    private UILabel mOldLevel;
    private UILabel mNewLevel;
    private UIButton mInheritButton;

    public CEquipInheritPanel() { }

    private void Awake()
    {
        GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        // Slots it0 and it1 are the source and the target. GetGameItem makes sure each has a
        // UIGameItemEx2, adding one when the object lacks it.
        mOldItem = GetGameItem(window, "it0");
        if (mOldItem != null)
        {
            mOldItem.SetOnClicked(OnOldItemClicked);
        }
        mNewItem = GetGameItem(window, "it1");
        if (mNewItem != null)
        {
            mNewItem.SetOnClicked(OnNewItemClicked);
        }
        mOldLevel = ObjectCommon.GetChildUILabel(window, "it0/l_lv");
        mNewLevel = ObjectCommon.GetChildUILabel(window, "it1/l_lv");

        mInheritButton = ObjectCommon.GetChildUIButton(window, "b1");
        if (mInheritButton != null)
        {
            EventDelegate.Set(mInheritButton.onClick, OnInheritClicked);
        }

        // Registered for the panel's whole life rather than for each showing, which matches the
        // removal in OnRemove.
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.enGEItemLegacyRet, OnItemLegacyResponse);
    }

    private UIGameItemEx2 GetGameItem(GameObject window, string path)
    {
        GameObject itemObj = ObjectCommon.GetChild(window, path, false);
        if (itemObj == null)
            return null;
        UIGameItemEx2 item = itemObj.GetComponent<UIGameItemEx2>();
        if (item == null)
        {
            item = itemObj.AddComponent<UIGameItemEx2>();
        }
        return item;
    }

    #region GameUIPanelBase Override
    public override void OnShow(object showParam = null)
    {
        mOldInvLoc = null;
        mNewInvLoc = null;
        Flush();
    }

    public override void OnRemove()
    {
        mOldInvLoc = null;
        mNewInvLoc = null;
        mOldItem = null;
        mNewItem = null;
        mOldLevel = null;
        mNewLevel = null;

        FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.enGEItemLegacyRet, OnItemLegacyResponse);
    }

    public override void OnClose()
    {
        mOldInvLoc = null;
        mNewInvLoc = null;
    }
    #endregion

    #region Operation
    private void OnOldItemClicked(UIGameItemEx2 currentItem)
    {
        ShowItemSelect(TItemSelectType.Legacy, SetOldEquip);
    }

    private void OnNewItemClicked(UIGameItemEx2 currentItem)
    {
        ShowItemSelect(TItemSelectType.Equip, SetNewEquip);
    }

    private void ShowItemSelect(TItemSelectType selectType, CommonSelectManager.OkBtnClicked okBtnDelegate)
    {
        // Both sides list enBagEquip locations sorted by the inventory manager; only the filter
        // taken from selectType differs (Legacy for the source, Equip for the target).
        PlayerInvManager.CItemFilterParam itemFilter = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetFormulaFilterParam(selectType);
        List<INVENTORY.TInvLocation> items = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetSortedList(itemFilter, TItemAssemble.enBagEquip, null);
        FenteDex.Singleton<CommonSelectManager>.GetInstance().ShowItemSelect(CommonSelectType.CST_InvLocation, okBtnDelegate, items, string.Empty);
    }

    private void SetOldEquip(object param)
    {
        // The picker hands back an object; anything that is not a TInvLocation becomes null and
        // clears that slot.
        mOldInvLoc = param as INVENTORY.TInvLocation;
        Flush();
    }

    private void SetNewEquip(object param)
    {
        mNewInvLoc = param as INVENTORY.TInvLocation;
        Flush();
    }

    private void OnInheritClicked()
    {
        MsgItem.SendLegacyRequest(mOldInvLoc, mNewInvLoc);
    }

    /// <summary>
    /// MsgItem passes the raw answer on, so its code is looked at here.
    /// </summary>
    private void OnItemLegacyResponse(ClientEvent eve)
    {
        if (eve == null)
            return;
        // The first event parameter carries the server's answer, and a missing event or answer is
        // ignored.
        PBMsgLegacyResponse response = eve.GetParameter<PBMsgLegacyResponse>(0);
        if (response == null)
            return;
        if (response.ret_code != (int)(ZentaRix.EReturnCode.SUCCESS))
        {
            // On failure the numeric return code is passed to the message manager as text, and the
            // slots are not redrawn.
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
            return;
        }
        // On success both slots are redrawn from the current inventory, keeping the same two
        // locations.
        Flush();
    }
    #endregion

    #region Flush
    private void Flush()
    {
        FlushItem(mOldItem, mOldLevel, mOldInvLoc);
        FlushItem(mNewItem, mNewLevel, mNewInvLoc);
    }

    private void FlushItem(UIGameItemEx2 item, UILabel level, INVENTORY.TInvLocation invLoc)
    {
        // When no slot is found, both the icon and the level text are cleared.
        GameItemSlot itemSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(invLoc);
        ItemSheet itemSheet = itemSlot == null ? null : itemSlot.GetSheet();
        if (item != null)
        {
            item.SetSheet(itemSheet, itemSheet == null);
        }
        if (level != null)
        {
            // The enchant level is shown with a plus sign, so enchant level 7 reads +7.
            level.text = itemSheet == null ? string.Empty : string.Format("+{0}", itemSlot.GetEnchantLv());
        }
    }
    #endregion
}
