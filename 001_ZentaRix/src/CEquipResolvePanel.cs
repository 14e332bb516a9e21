/*
 * Holds at most one chosen equipment for resolving and shows the lingqi the server returned.
 * Clicking the slot opens the common picker over bag items with the Disintegrate filter. A picked
 * location replaces the single entry in mCurrentInvList, which is the list OnResolveClicked sends.
 * The enGEItemDisRet handler, registered in Awake and removed in OnRemove, empties the selection,
 * redraws the slot and writes the gain. OnShow clears both the selection and the gain text, so
 * each opening starts blank.
 */
using UnityEngine;
using System.Collections.Generic;
using T3Sheets;
using Common;
using FenteDex;
using ZentaRix;
using T3MsgHandle;

/// <summary>
/// The equipment screen's resolve tab: the player picks a bag equipment (the Disintegrate filter)
/// and resolves it; the server's answer shows the lingqi it gave.
/// </summary>
public class CEquipResolvePanel : GameUIPanelBase
{
    /// <summary>
    /// Kept as a list because the send call takes a list; this panel only ever puts zero or one
    /// entry in it.
    /// </summary>
    private List<INVENTORY.TInvLocation> mCurrentInvList = new List<INVENTORY.TInvLocation>();

    private UIGameItemEx2 mResolveItem;
    private UIButton mResolveButton;
    private UILabel mGainLingQi;

    public CEquipResolvePanel() { }

    private void Awake()
    {
        GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        mGainLingQi = ObjectCommon.GetChildUILabel(window, "lq/l_num");
        if (mGainLingQi != null)
        {
            // The gain stays blank until a server answer arrives.
            mGainLingQi.text = string.Empty;
        }

        mResolveButton = ObjectCommon.GetChildUIButton(window, "b1");
        if (mResolveButton != null)
        {
            EventDelegate.Set(mResolveButton.onClick, OnResolveClicked);
        }

        GameObject itemObj = ObjectCommon.GetChild(window, "it1", false);
        if (itemObj != null)
        {
            mResolveItem = itemObj.GetComponent<UIGameItemEx2>();
            if (mResolveItem == null)
            {
                mResolveItem = itemObj.AddComponent<UIGameItemEx2>();
            }
            if (mResolveItem != null)
            {
                mResolveItem.SetOnClicked(OnItemClicked);
            }
        }

        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.enGEItemDisRet, OnItemDisResponse);
    }

    #region GameUIPanelBase Override
    public override void OnShow(object showParam = null)
    {
        mCurrentInvList.Clear();
        if (mGainLingQi != null)
        {
            mGainLingQi.text = string.Empty;
        }
        FlushResolveItem();
    }

    public override void OnRemove()
    {
        mCurrentInvList.Clear();
        if (mResolveItem != null)
        {
            mResolveItem.Clear();
        }
        mResolveItem = null;
        mGainLingQi = null;

        FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.enGEItemDisRet, OnItemDisResponse);
    }

    public override void OnClose()
    {
        mCurrentInvList.Clear();
    }
    #endregion

    #region Operation
    private void OnItemClicked(UIGameItemEx2 currentItem)
    {
        PlayerInvManager.CItemFilterParam itemFilter = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetFormulaFilterParam(TItemSelectType.Disintegrate);
        List<INVENTORY.TInvLocation> items = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetSortedList(itemFilter, TItemAssemble.enBag, null);
        FenteDex.Singleton<CommonSelectManager>.GetInstance().ShowItemSelect(CommonSelectType.CST_InvLocation, SetResolveEquip, items, string.Empty);
    }

    private void SetResolveEquip(object param)
    {
        INVENTORY.TInvLocation tempInvLoc = param as INVENTORY.TInvLocation;
        // A pick that is not a location leaves the current selection untouched.
        if (tempInvLoc == null)
            return;
        mCurrentInvList.Clear();
        mCurrentInvList.Add(tempInvLoc);
        FlushResolveItem();
    }

    private void OnResolveClicked()
    {
        MsgItem.SendDisintegrateItem(mCurrentInvList);
    }

    private void OnItemDisResponse(ClientEvent eve)
    {
        if (eve == null)
            return;
        PBMsgItemDisResponse response = eve.GetParameter<PBMsgItemDisResponse>(0);
        if (response == null)
            return;
        // Any answer empties the slot, and its gain_lq then replaces the gain text.
        mCurrentInvList.Clear();
        FlushResolveItem();
        if (mGainLingQi != null)
        {
            mGainLingQi.text = response.gain_lq.ToString();
        }
    }
    #endregion

    #region Flush
    private void FlushResolveItem()
    {
        if (mResolveItem == null)
            return;

        ItemSheet itemSheet = null;
        if (mCurrentInvList.Count > 0)
        {
            itemSheet = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemSheet(mCurrentInvList[0]);
        }
        // With no sheet, the slot is shown empty through SetSheet(null, true).
        if (itemSheet == null)
        {
            mResolveItem.SetSheet(null, true);
            return;
        }
        mResolveItem.SetSheet(itemSheet, false);
    }
    #endregion
}
