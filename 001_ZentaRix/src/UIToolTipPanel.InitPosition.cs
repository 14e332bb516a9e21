/*
 * Lays out the tooltip panel's sub-windows for each place a tooltip can be opened from. Each
 * InitPosition method works the same way. It resolves an item sheet from mHandleParam, or from
 * mItemList in InitPosition, and returns with nothing changed if that fails. Otherwise it calls
 * ClearData, fills the windows through PlushEquip, PlushItem, PlushObtainWindow, PlushCompare and
 * SetAvatarInfo, and activates the equipment, object, obtain, compare, avatar and button windows
 * at fixed local positions that share y=60 and differ only in x. The layout is chosen by the item
 * type, by whether mTipButtons has entries, by whether mTempItemList or mItemList holds an item to
 * compare, and sometimes by the sheet's role requirement list. GetSheetByMyMall and GetSheetByInv
 * only resolve a sheet and leave the windows alone.
 */
using System;
using System.Collections.Generic;
using Common;
using T3Sheets;
using UnityEngine;

public partial class UIToolTipPanel : GameUIPanelBase
{
    /// <summary>
    /// 当放在背包，且ObtainWindow没有内容
    /// </summary>
    private void InitPositionByLocationObtain()
    {
        // The as-cast gives null when mHandleParam holds another type, so calling this layout for
        // a tooltip opened with a sheet or a response leaves the panel exactly as it was.
        INVENTORY.TInvLocation invCell = mHandleParam as INVENTORY.TInvLocation;
        if (invCell == null)
        {
            return;
        }

        // The inventory lookup is made through the PlayerInvManager singleton. A null item ends
        // the method before ClearData, so the earlier tooltip contents remain.
        GameItemSlot item = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(invCell);
        if (item == null)
        {
            return;
        }

        ItemSheet sheetInfo = item.GetSheet();
        if (sheetInfo == null)
        {
            return;
        }

        // ClearData runs only after all three lookups succeeded, so a failed lookup never leaves
        // an emptied panel.
        ClearData();

        // Unlike the other layouts, this test leaves out the Gem type, so
        // gems placed in the bag fall to the plain item branch.
        if (sheetInfo.m_ItemType >= TItemType.BeginTotalEquip && sheetInfo.m_ItemType <= TItemType.EndTotalEquip || sheetInfo.m_ItemType >= TItemType.BeginFashion && sheetInfo.m_ItemType <= TItemType.EndFashion
            || sheetInfo.m_ItemType >= TItemType.NewAddBeginTotleEquip && sheetInfo.m_ItemType <= TItemType.NewAddEndTotleEquip
            || sheetInfo.m_ItemType == TItemType.Honor
            || sheetInfo.m_ItemType == TItemType.Relation)
        {
            // The second argument is null because this layout has no second inventory cell;
            // InitPosition passes mItemList[1] here when it has one.
            PlushEquip(invCell, null);
            PlushObtainWindow(invCell);

            // These six types are the ones that may get an avatar preview. BeginFashion is both
            // the start of the fashion range tested above and a value tested on its own here.
            if (sheetInfo.m_ItemType == TItemType.LtArm
            || sheetInfo.m_ItemType == TItemType.MiArm
            || sheetInfo.m_ItemType == TItemType.HeArm
            || sheetInfo.m_ItemType == TItemType.Fashion_Raiment
            || sheetInfo.m_ItemType == TItemType.BeginFashion
            || sheetInfo.m_ItemType == TItemType.Fashion_Wing)
            {
                // With buttons there are three columns: buttons at x=420, equipment at 138, and
                // obtain, avatar and compare all at -230. Without buttons there are two columns:
                // equipment at 180 and obtain at -180.
                if (mTipButtons != null && mTipButtons.Length > 0)
                {
                    if (mTempItemList != null && mTempItemList.Count > 0)
                    {

                        // SetAvatarInfo runs only when the sheet lists at least one required role;
                        // a null or empty list skips the preview but not the compare.
                        List<Common.ERole> rolereqList = sheetInfo.GetRolReqList();
                        if (rolereqList != null && rolereqList.Count > 0)
                        {
                            SetAvatarInfo(sheetInfo);
                        }
                        // Only the first entry of mTempItemList is compared, however many the list
                        // holds.
                        PlushCompare(mTempItemList[0]);
                    }
                    else
                    {
                        List<Common.ERole> rolereqList = sheetInfo.GetRolReqList();
                        if (rolereqList != null && rolereqList.Count > 0)
                        {
                            SetAvatarInfo(sheetInfo);
                        }
                    }

                    if (m_TipButtonWindow != null)
                    {
                        m_TipButtonWindow.SetActive(true);
                        m_TipButtonWindow.transform.localPosition = new Vector3(420, 60, 0);
                    }

                    if (m_EquipWindow != null)
                    {
                        m_EquipWindow.SetActive(true);
                        m_EquipWindow.transform.localPosition = new Vector3(138, 60, 0);
                    }

                    if(m_ObtainWindow != null)
                    {
                        m_ObtainWindow.SetActive(true);
                        m_ObtainWindow.transform.localPosition = new Vector3(-230, 60, 0);
                    }

                    // The avatar and compare windows are only moved onto the obtain window's slot
                    // here, not activated, so whether they show is not decided by this method.
                    if (m_AvatarWindow != null)
                    {
                        m_AvatarWindow.transform.localPosition = new Vector3(-230, 60, 0);
                    }

                    if (m_CompareWindow != null)
                    {
                        m_CompareWindow.transform.localPosition = new Vector3(-230, 60, 0);
                    }
                }
                else
                {
                    if (m_EquipWindow != null)
                    {
                        m_EquipWindow.SetActive(true);
                        m_EquipWindow.transform.localPosition = new Vector3(180, 60, 0);
                    }

                    if (m_ObtainWindow != null)
                    {
                        m_ObtainWindow.SetActive(true);
                        m_ObtainWindow.transform.localPosition = new Vector3(-180, 60, 0);
                    }
                }
            }
            else
            {
                // Same positions as the avatar branch above; the only difference is that
                // SetAvatarInfo is never called.
                if (mTipButtons != null && mTipButtons.Length > 0)
                {
                    if (mTempItemList != null && mTempItemList.Count > 0)
                    {
                        PlushCompare(mTempItemList[0]);
                    }

                    if (m_TipButtonWindow != null)
                    {
                        m_TipButtonWindow.SetActive(true);
                        m_TipButtonWindow.transform.localPosition = new Vector3(420, 60, 0);
                    }

                    if (m_EquipWindow != null)
                    {
                        m_EquipWindow.SetActive(true);
                        m_EquipWindow.transform.localPosition = new Vector3(138, 60, 0);
                    }

                    if (m_ObtainWindow != null)
                    {
                        m_ObtainWindow.SetActive(true);
                        m_ObtainWindow.transform.localPosition = new Vector3(-230, 60, 0);
                    }

                    if (m_AvatarWindow != null)
                    {
                        m_AvatarWindow.transform.localPosition = new Vector3(-230, 60, 0);
                    }

                    if (m_CompareWindow != null)
                    {
                        m_CompareWindow.transform.localPosition = new Vector3(-230, 60, 0);
                    }
                }
                else
                {
                    if (m_EquipWindow != null)
                    {
                        m_EquipWindow.SetActive(true);
                        m_EquipWindow.transform.localPosition = new Vector3(180, 60, 0);
                    }

                    if (m_ObtainWindow != null)
                    {
                        m_ObtainWindow.SetActive(true);
                        m_ObtainWindow.transform.localPosition = new Vector3(-180, 60, 0);
                    }
                }
            }
        }
        else
        {
            // Non-equipment items ignore mTipButtons and mTempItemList: the object window goes to
            // x=180 and the obtain window to -180.
            PlushItem(invCell);
            PlushObtainWindow(invCell);

            if (m_ObjectWindow != null)
            {
                m_ObjectWindow.SetActive(true);
                m_ObjectWindow.transform.localPosition = new Vector3(180, 60, 0);
            }

            if (m_ObtainWindow != null)
            {
                m_ObtainWindow.SetActive(true);
                m_ObtainWindow.transform.localPosition = new Vector3(-180, 60, 0);
            }
        }
    }

    /// <summary>
    /// 当放在Obtain商城中, 且只有一个界面
    /// </summary>
    private void InitPositionByObtain()
    {
        // This layout expects a sheet rather than an inventory cell, so there is no inventory
        // lookup and no instance data.
        ItemSheet itemSheet = mHandleParam as ItemSheet;
        if (itemSheet == null)
        {
            return;
        }

        ClearData();
        // PlushObtainWindow is called once, before the type test, so every item type gets it,
        // whichever branch follows.
        PlushObtainWindow(itemSheet);

        if (itemSheet.m_ItemType >= TItemType.BeginTotalEquip && itemSheet.m_ItemType <= TItemType.EndTotalEquip || itemSheet.m_ItemType >= TItemType.BeginFashion && itemSheet.m_ItemType <= TItemType.EndFashion
            || itemSheet.m_ItemType >= TItemType.NewAddBeginTotleEquip && itemSheet.m_ItemType <= TItemType.NewAddEndTotleEquip
            || itemSheet.m_ItemType == TItemType.Honor
            || itemSheet.m_ItemType == TItemType.Relation
            || itemSheet.m_ItemType == TItemType.Gem)
        {
            // This is the one-argument, sheet-based PlushEquip call, unlike the
            // cell-plus-second-item call used by the inventory layouts.
            PlushEquip(itemSheet);

            // The avatar test here leaves out LtArm, MiArm and HeArm, so arms opened from this
            // entry take the plain branch below and never get SetAvatarInfo.
            if (itemSheet.m_ItemType == TItemType.Fashion_Raiment
            || itemSheet.m_ItemType == TItemType.BeginFashion
            || itemSheet.m_ItemType == TItemType.Fashion_Wing)
            {
                // The positions match InitPositionByLocationObtain: 420, 138 and -230 with
                // buttons, and ±180 without them.
                if (mTipButtons != null && mTipButtons.Length > 0)
                {
                    if (mTempItemList != null && mTempItemList.Count > 0)
                    {

                        List<Common.ERole> rolereqList = itemSheet.GetRolReqList();
                        if (rolereqList != null && rolereqList.Count > 0)
                        {
                            SetAvatarInfo(itemSheet);
                        }
                        PlushCompare(mTempItemList[0]);
                    }
                    else
                    {
                        List<Common.ERole> rolereqList = itemSheet.GetRolReqList();
                        if (rolereqList != null && rolereqList.Count > 0)
                        {
                            SetAvatarInfo(itemSheet);
                        }
                    }

                    if (m_TipButtonWindow != null)
                    {
                        m_TipButtonWindow.SetActive(true);
                        m_TipButtonWindow.transform.localPosition = new Vector3(420, 60, 0);
                    }

                    if (m_EquipWindow != null)
                    {
                        m_EquipWindow.SetActive(true);
                        m_EquipWindow.transform.localPosition = new Vector3(138, 60, 0);
                    }

                    if (m_ObtainWindow != null)
                    {
                        m_ObtainWindow.SetActive(true);
                        m_ObtainWindow.transform.localPosition = new Vector3(-230, 60, 0);
                    }

                    if (m_AvatarWindow != null)
                    {
                        m_AvatarWindow.transform.localPosition = new Vector3(-230, 60, 0);
                    }

                    if (m_CompareWindow != null)
                    {
                        m_CompareWindow.transform.localPosition = new Vector3(-230, 60, 0);
                    }
                }
                else
                {
                    if (m_EquipWindow != null)
                    {
                        m_EquipWindow.SetActive(true);
                        m_EquipWindow.transform.localPosition = new Vector3(180, 60, 0);
                    }

                    if (m_ObtainWindow != null)
                    {
                        m_ObtainWindow.SetActive(true);
                        m_ObtainWindow.transform.localPosition = new Vector3(-180, 60, 0);
                    }
                }
            }
            else
            {
                // Non-avatar equipment uses the same layout as the avatar branch minus the
                // preview, and compares against mTempItemList[0] only when the list is non-empty.
                if (mTipButtons != null && mTipButtons.Length > 0)
                {
                    if (mTempItemList != null && mTempItemList.Count > 0)
                    {
                        PlushCompare(mTempItemList[0]);
                    }

                    if (m_TipButtonWindow != null)
                    {
                        m_TipButtonWindow.SetActive(true);
                        m_TipButtonWindow.transform.localPosition = new Vector3(420, 60, 0);
                    }

                    if (m_EquipWindow != null)
                    {
                        m_EquipWindow.SetActive(true);
                        m_EquipWindow.transform.localPosition = new Vector3(138, 60, 0);
                    }

                    if (m_ObtainWindow != null)
                    {
                        m_ObtainWindow.SetActive(true);
                        m_ObtainWindow.transform.localPosition = new Vector3(-230, 60, 0);
                    }

                    if (m_AvatarWindow != null)
                    {
                        m_AvatarWindow.transform.localPosition = new Vector3(-230, 60, 0);
                    }

                    if (m_CompareWindow != null)
                    {
                        m_CompareWindow.transform.localPosition = new Vector3(-230, 60, 0);
                    }
                }
                else
                {
                    if (m_EquipWindow != null)
                    {
                        m_EquipWindow.SetActive(true);
                        m_EquipWindow.transform.localPosition = new Vector3(180, 60, 0);
                    }

                    if (m_ObtainWindow != null)
                    {
                        m_ObtainWindow.SetActive(true);
                        m_ObtainWindow.transform.localPosition = new Vector3(-180, 60, 0);
                    }
                }
            }
        }
        else
        {
            // Plain items get the object window at 180 beside the obtain window at -180;
            // mTipButtons is not consulted.
            PlushItem(itemSheet);

            if (m_ObjectWindow != null)
            {
                m_ObjectWindow.SetActive(true);
                m_ObjectWindow.transform.localPosition = new Vector3(180, 60, 0);
            }

            if (m_ObtainWindow != null)
            {
                m_ObtainWindow.SetActive(true);
                m_ObtainWindow.transform.localPosition = new Vector3(-180, 60, 0);
            }
        }
    }


    /// <summary>
    /// 当放在背包两个界面同时存在, 先面板默认第一个适合装备的物品
    /// </summary>
    private void InitPosition()
    {
        // mItemList[0] is the item the tip describes, and a non-null mItemList[1] selects the
        // comparison layout. An empty or null list, or a null first entry, returns before any
        // change.
        if (mItemList == null || mItemList.Count <= 0 || mItemList[0] == null)
        {
            return;
        }
        
        INVENTORY.TInvLocation invCell = mItemList[0];
        if (invCell == null)
        {
            return;
        }

        // As in the other inventory layouts, a missing item or sheet returns before ClearData.
        GameItemSlot item = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(invCell);
        if (item == null)
        {
            return;
        }

        ItemSheet sheetInfo = item.GetSheet();
        if (sheetInfo == null)
        {
            return;
        }

        ClearData();

        // The type test mirrors the other layouts: the equipment, fashion and
        // added-equipment ranges, plus Honor, Relation and Gem, get the
        // equipment detail window; anything else gets the plain item window. The ranges depend on
        // the enum order of TItemType, so inserting a value inside one of them changes which
        // layout it gets.
        if (sheetInfo.m_ItemType >= TItemType.BeginTotalEquip && sheetInfo.m_ItemType <= TItemType.EndTotalEquip || sheetInfo.m_ItemType >= TItemType.BeginFashion && sheetInfo.m_ItemType <= TItemType.EndFashion
            || sheetInfo.m_ItemType >= TItemType.NewAddBeginTotleEquip && sheetInfo.m_ItemType <= TItemType.NewAddEndTotleEquip
            || sheetInfo.m_ItemType == TItemType.Honor
            || sheetInfo.m_ItemType == TItemType.Relation
            || sheetInfo.m_ItemType == TItemType.Gem
            )
        {
            // In the comparison layout, buttons go to 420, equipment to 138 and compare to -230.
            // The windows are positioned before PlushEquip and PlushCompare fill them with the
            // first and second cells.
            if (mItemList.Count > 1 && mItemList[1] != null)
            {
                if (sheetInfo.m_ItemType == TItemType.LtArm
                    || sheetInfo.m_ItemType == TItemType.MiArm
                    || sheetInfo.m_ItemType == TItemType.HeArm
                    || sheetInfo.m_ItemType == TItemType.Fashion_Raiment
                    || sheetInfo.m_ItemType == TItemType.BeginFashion
                    || sheetInfo.m_ItemType == TItemType.Fashion_Wing)
                {
                    // For avatar types the avatar window is placed at -230 but hidden, because the
                    // compare window is shown on that same spot below; SetAvatarInfo still runs
                    // with the cell.
                    if (m_AvatarWindow != null)
                    {
                        m_AvatarWindow.SetActive(false);
                        m_AvatarWindow.transform.localPosition = new Vector3(-230, 60, 0);
                    }
                    // This is the cell-based SetAvatarInfo call, and unlike the sheet layouts no
                    // role requirement list is checked before it.
                    SetAvatarInfo(invCell);
                }

                if (m_EquipWindow != null)
                {
                    m_EquipWindow.SetActive(true);
                    m_EquipWindow.transform.localPosition = new Vector3(138, 60, 0);
                }
                
                if (m_CompareWindow != null)
                {
                    m_CompareWindow.SetActive(true);
                    m_CompareWindow.transform.localPosition = new Vector3(-230, 60, 0);
                }

                if (m_TipButtonWindow != null)
                {
                    m_TipButtonWindow.SetActive(true);
                    m_TipButtonWindow.transform.localPosition = new Vector3(420, 60, 0);
                }

                PlushEquip(invCell, mItemList[1]);
                PlushCompare(mItemList[1]);
            }
            else
            {


                // In the single-item case nothing is compared, so the compare window is hidden.
                // PlushObtainWindow is called here, before the obtain-way check below.
                PlushEquip(invCell, null);
                PlushObtainWindow(invCell);

                if (m_CompareWindow != null)
                {
                    m_CompareWindow.SetActive(false);
                }

                // Avatar types get three columns (buttons at 420, avatar at -230, equipment at
                // 138); other equipment gets two (equipment at -100, buttons at 183).
                if (sheetInfo.m_ItemType == TItemType.LtArm
                    || sheetInfo.m_ItemType == TItemType.MiArm
                    || sheetInfo.m_ItemType == TItemType.HeArm
                    || sheetInfo.m_ItemType == TItemType.Fashion_Raiment
                    || sheetInfo.m_ItemType == TItemType.BeginFashion
                    || sheetInfo.m_ItemType == TItemType.Fashion_Wing)
                {
                    if (m_TipButtonWindow != null)
                    {
                        m_TipButtonWindow.SetActive(true);
                        m_TipButtonWindow.transform.localPosition = new Vector3(420, 60, 0);
                    }

                    if (m_AvatarWindow != null)
                    {
                        m_AvatarWindow.SetActive(true);
                        m_AvatarWindow.transform.localPosition = new Vector3(-230, 60, 0);
                    }

                    if (m_EquipWindow != null)
                    {
                        m_EquipWindow.SetActive(true);
                        m_EquipWindow.transform.localPosition = new Vector3(138, 60, 0);
                    }
                    SetAvatarInfo(invCell);
                }
                else
                {
                    if (m_EquipWindow != null)
                    {
                        m_EquipWindow.SetActive(true);
                        m_EquipWindow.transform.localPosition = new Vector3(-100, 60, 0);
                    }

                    if (m_TipButtonWindow != null)
                    {
                        m_TipButtonWindow.SetActive(true);
                        m_TipButtonWindow.transform.localPosition = new Vector3(183, 60, 0);
                    }
                }

                // This check runs after the layout above and overrides it. With an obtain sheet
                // whose GotoType is 0 or 1, the obtain window takes the -230 slot. For example,
                // plain equipment first placed at -100 with buttons at 183 ends with equipment at
                // 138, buttons at 420 and obtain at -230.
                if (isHaveObtainWay && m_CurrObtainSheet != null)
                {
                    if (m_CurrObtainSheet.GotoType == 1 || m_CurrObtainSheet.GotoType == 0)
                    {
                        if (m_TipButtonWindow != null)
                        {
                            m_TipButtonWindow.SetActive(true);
                            m_TipButtonWindow.transform.localPosition = new Vector3(420, 60, 0);
                        }

                        if (m_ObtainWindow != null)
                        {
                            m_ObtainWindow.SetActive(true);
                            m_ObtainWindow.transform.localPosition = new Vector3(-230, 60, 0);
                        }

                        if (sheetInfo.m_ItemType == TItemType.LtArm
                          || sheetInfo.m_ItemType == TItemType.MiArm
                          || sheetInfo.m_ItemType == TItemType.HeArm
                          || sheetInfo.m_ItemType == TItemType.Fashion_Raiment
                          || sheetInfo.m_ItemType == TItemType.BeginFashion
                          || sheetInfo.m_ItemType == TItemType.Fashion_Wing)
                        {
                            // The avatar window, shown at -230 a few steps earlier, is hidden
                            // again because the obtain window now occupies that position.
                            if (m_AvatarWindow != null)
                            {
                                m_AvatarWindow.SetActive(false);
                                m_AvatarWindow.transform.localPosition = new Vector3(-230, 60, 0);
                            }
                        }


                        if (m_EquipWindow != null)
                        {
                            m_EquipWindow.SetActive(true);
                            m_EquipWindow.transform.localPosition = new Vector3(138, 60, 0);
                        }
                    }
                }
            }
        }
        else
        {
            // Non-equipment starts with the object window at -100 and buttons at 183, then gets
            // the same obtain override, which moves the object window to 138.
            PlushItem(invCell);
            PlushObtainWindow(invCell);

            if (m_ObjectWindow != null)
            {
                m_ObjectWindow.SetActive(true);
                m_ObjectWindow.transform.localPosition = new Vector3(-100, 60, 0);
            }

            if (m_TipButtonWindow != null)
            {
                m_TipButtonWindow.SetActive(true);
                m_TipButtonWindow.transform.localPosition = new Vector3(183, 60, 0);
            }

            if (isHaveObtainWay && m_CurrObtainSheet != null)
            {
                // Any other GotoType, or no obtain way, keeps the two-column layout with no
                // visible obtain window set here.
                if (m_CurrObtainSheet.GotoType == 1 || m_CurrObtainSheet.GotoType == 0)
                {
                    if (m_TipButtonWindow != null)
                    {
                        m_TipButtonWindow.SetActive(true);
                        m_TipButtonWindow.transform.localPosition = new Vector3(420, 60, 0);
                    }

                    if (m_ObtainWindow != null)
                    {
                        m_ObtainWindow.SetActive(true);
                        m_ObtainWindow.transform.localPosition = new Vector3(-230, 60, 0);
                    }

                    if (m_ObjectWindow != null)
                    {
                        m_ObjectWindow.SetActive(true);
                        m_ObjectWindow.transform.localPosition = new Vector3(138, 60, 0);
                    }
                }
            }
        }
    }



    /// <summary>
    /// 当放在商城, 只有一个窗口, 默认不能放置
    /// </summary>
    private void InitPositionBySheet()
    {
        // This layout expects a sheet, so like InitPositionByObtain it works without an inventory
        // cell.
        ItemSheet sheetInfo = mHandleParam as ItemSheet;
        if (sheetInfo == null)
        {
            return;
        }


        ClearData();

        // Unlike InitPositionByLocationObtain, Gem counts as equipment here, and windows are
        // placed before the Plush calls fill them.
        if (sheetInfo.m_ItemType >= TItemType.BeginTotalEquip && sheetInfo.m_ItemType <= TItemType.EndTotalEquip || sheetInfo.m_ItemType >= TItemType.BeginFashion && sheetInfo.m_ItemType <= TItemType.EndFashion
         || sheetInfo.m_ItemType >= TItemType.NewAddBeginTotleEquip && sheetInfo.m_ItemType <= TItemType.NewAddEndTotleEquip
         || sheetInfo.m_ItemType == TItemType.Honor
         || sheetInfo.m_ItemType == TItemType.Relation
         || sheetInfo.m_ItemType == TItemType.Gem
            )
        {
            // Only the three fashion types reach the avatar layouts; arms are treated as plain
            // equipment from this entry.
            if (sheetInfo.m_ItemType == TItemType.Fashion_Raiment
            || sheetInfo.m_ItemType == TItemType.BeginFashion
            || sheetInfo.m_ItemType == TItemType.Fashion_Wing)
            {
                if (mTipButtons != null && mTipButtons.Length > 0)
                {
                    if (mTempItemList != null && mTempItemList.Count > 0)
                    {

                        // Without required roles the layout is two columns with equipment at 180
                        // and compare at -180, and the button window is not shown. With roles it
                        // is three columns: buttons at 420, equipment at 138, and compare at -230
                        // with the avatar window moved onto the same spot.
                        List<Common.ERole> rolereqList = sheetInfo.GetRolReqList();
                        if (rolereqList == null || rolereqList.Count == 0)
                        {
                            if (m_EquipWindow != null)
                            {
                                m_EquipWindow.SetActive(true);
                                m_EquipWindow.transform.localPosition = new Vector3(180, 60, 0);
                            }

                            if (m_CompareWindow != null)
                            {
                                m_CompareWindow.SetActive(true);
                                m_CompareWindow.transform.localPosition = new Vector3(-180, 60, 0);
                            }
                        }
                        else
                        {
                            if (m_TipButtonWindow != null)
                            {
                                m_TipButtonWindow.SetActive(true);
                                m_TipButtonWindow.transform.localPosition = new Vector3(420, 60, 0);
                            }
                            if (m_EquipWindow != null)
                            {
                                m_EquipWindow.SetActive(true);
                                m_EquipWindow.transform.localPosition = new Vector3(138, 60, 0);
                            }
                            if (m_CompareWindow != null)
                            {
                                m_CompareWindow.SetActive(true);
                                m_CompareWindow.transform.localPosition = new Vector3(-230, 60, 0);
                            }
                            if (m_AvatarWindow != null)
                            {
                                m_AvatarWindow.transform.localPosition = new Vector3(-230, 60, 0);
                            }
                            SetAvatarInfo(sheetInfo);
                        }
                        // Every fashion branch ends by calling PlushEquip and PlushObtainWindow;
                        // only this one also compares, using mTempItemList[0].
                        PlushEquip(sheetInfo);
                        PlushObtainWindow(sheetInfo);
                        PlushCompare(mTempItemList[0]);
                    }
                    else
                    {
                        // With nothing to compare, an item without roles is shown alone with
                        // equipment centred at x=0, while one with roles shows equipment at 180
                        // and the avatar at -180. Having entries in mTipButtons does not by itself
                        // show the button window here.
                        List<Common.ERole> rolereqList = sheetInfo.GetRolReqList();
                        if (rolereqList == null || rolereqList.Count == 0)
                        {
                            if (m_EquipWindow != null)
                            {
                                m_EquipWindow.SetActive(true);
                                m_EquipWindow.transform.localPosition = new Vector3(0, 60, 0);
                            }
                        }
                        else
                        {
                            if (m_EquipWindow != null)
                            {
                                m_EquipWindow.SetActive(true);
                                m_EquipWindow.transform.localPosition = new Vector3(180, 60, 0);
                            }
                            if (m_AvatarWindow != null)
                            {
                                m_AvatarWindow.SetActive(true);
                                m_AvatarWindow.transform.localPosition = new Vector3(-180, 60, 0);
                            }
                            SetAvatarInfo(sheetInfo);
                        }
                        PlushEquip(sheetInfo);
                        PlushObtainWindow(sheetInfo);

                    }
                }
                else
                {
                    // The no-buttons case repeats the no-compare layout exactly, including the
                    // role test that decides whether the avatar appears.
                    List<Common.ERole> rolereqList = sheetInfo.GetRolReqList();
                    if (rolereqList == null || rolereqList.Count == 0)
                    {
                        if (m_EquipWindow != null)
                        {
                            m_EquipWindow.SetActive(true);
                            m_EquipWindow.transform.localPosition = new Vector3(0, 60, 0);
                        }
                    }
                    else
                    {
                        if (m_EquipWindow != null)
                        {
                            m_EquipWindow.SetActive(true);
                            m_EquipWindow.transform.localPosition = new Vector3(180, 60, 0);
                        }
                        if (m_AvatarWindow != null)
                        {
                            m_AvatarWindow.SetActive(true);
                            m_AvatarWindow.transform.localPosition = new Vector3(-180, 60, 0);
                        }
                        SetAvatarInfo(sheetInfo);
                    }
                    PlushEquip(sheetInfo);
                    PlushObtainWindow(sheetInfo);

                }
            }
            else
            {
                // Non-fashion equipment ignores mTipButtons. A compare item gives equipment at 180
                // and compare at -180; otherwise the equipment window is centred at 0.
                if (mTempItemList != null && mTempItemList.Count > 0)
                {

                    if (m_EquipWindow != null)
                    {
                        m_EquipWindow.SetActive(true);
                        m_EquipWindow.transform.localPosition = new Vector3(180, 60, 0);
                    }

                    if (m_CompareWindow != null)
                    {
                        m_CompareWindow.SetActive(true);
                        m_CompareWindow.transform.localPosition = new Vector3(-180, 60, 0);
                    }
                    PlushEquip(sheetInfo);
                    PlushObtainWindow(sheetInfo);
                    PlushCompare(mTempItemList[0]);
                }

                else
                {
                    if (m_EquipWindow != null)
                    {
                        m_EquipWindow.SetActive(true);
                        m_EquipWindow.transform.localPosition = new Vector3(0, 60, 0);
                    }
                    PlushEquip(sheetInfo);
                    PlushObtainWindow(sheetInfo);
                }
            }
        }
        else
        {
            // Only Gift items with buttons get a second column, with object at -100 and buttons at
            // 183. Every other non-equipment type, and a Gift without buttons, is shown alone at
            // x=0.
            if (sheetInfo.m_ItemType == TItemType.Gift)
            {
                if (mTipButtons != null && mTipButtons.Length > 0)
                {
                    if (m_ObjectWindow != null)
                    {
                        m_ObjectWindow.SetActive(true);
                        m_ObjectWindow.transform.localPosition = new Vector3(-100, 60, 0);
                    }

                    if (m_TipButtonWindow != null)
                    {
                        m_TipButtonWindow.SetActive(true);
                        m_TipButtonWindow.transform.localPosition = new Vector3(183, 60, 0);
                    }
                }
                else
                {
                    if (m_ObjectWindow != null)
                    {
                        m_ObjectWindow.SetActive(true);
                        m_ObjectWindow.transform.localPosition = new Vector3(0, 60, 0);
                    }
                }
            }
            else
            {
                if (m_ObjectWindow != null)
                {
                    m_ObjectWindow.SetActive(true);
                    m_ObjectWindow.transform.localPosition = new Vector3(0, 60, 0);
                }
            }

            // Both plain-item branches share these fill calls after the window is placed.
            PlushItem(sheetInfo);
            PlushObtainWindow(sheetInfo);
        }
    }


    /// <summary>
    /// 当放在背包中，只有一个界面
    /// </summary>
    private void InitPositionByInvLoc()
    {
        // This is the simplest inventory layout: a single window centred at x=0, with no buttons,
        // compare or avatar consulted.
        INVENTORY.TInvLocation invCell = mHandleParam as INVENTORY.TInvLocation;
        if (invCell == null)
        {
            return;
        }

        GameItemSlot item = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(invCell);
        if (item == null)
        {
            return;
        }

        ItemSheet sheetInfo = item.GetSheet();
        if (sheetInfo == null)
        {
            return;
        }

        ClearData();

        // Gem is included here as in InitPosition, so gems in this layout get the equipment window
        // rather than the object window.
        if (sheetInfo.m_ItemType >= TItemType.BeginTotalEquip && sheetInfo.m_ItemType <= TItemType.EndTotalEquip || sheetInfo.m_ItemType >= TItemType.BeginFashion && sheetInfo.m_ItemType <= TItemType.EndFashion
            || sheetInfo.m_ItemType >= TItemType.NewAddBeginTotleEquip && sheetInfo.m_ItemType <= TItemType.NewAddEndTotleEquip
            || sheetInfo.m_ItemType == TItemType.Honor
            || sheetInfo.m_ItemType == TItemType.Relation
            || sheetInfo.m_ItemType == TItemType.Gem
            )
        {
            if (m_EquipWindow != null)
            {
                m_EquipWindow.SetActive(true);
                m_EquipWindow.transform.localPosition = new Vector3(0, 60, 0);
            }
            PlushEquip(invCell, null);
            PlushObtainWindow(invCell);
        }
        else
        {

            // Here the fill calls come before the window is placed, the reverse of the equipment
            // branch above; both end with the same single centred window.
            PlushItem(invCell);
            PlushObtainWindow(invCell);

            if (m_ObjectWindow != null)
            {
                m_ObjectWindow.SetActive(true);
                m_ObjectWindow.transform.localPosition = new Vector3(0, 60, 0);
            }
        }
    }

    /// <summary>
    /// 当放在宝石框中，有一个界面为宝石
    /// </summary>
    private void InitPositionByGemGrid()
    {
        // Every sheet gets the object window at -100 and the button window at 183, whatever its
        // type and whether or not mTipButtons has entries.
        ItemSheet sheetInfo = mHandleParam as ItemSheet;
        if (sheetInfo == null)
        {
            return;
        }
        ClearData();

        if (m_ObjectWindow != null)
        {
            m_ObjectWindow.SetActive(true);
            m_ObjectWindow.transform.localPosition = new Vector3(-100, 60, 0);
        }

        if (m_TipButtonWindow != null)
        {
            m_TipButtonWindow.SetActive(true);
            m_TipButtonWindow.transform.localPosition = new Vector3(183, 60, 0);
        }

        PlushItem(sheetInfo);
        PlushObtainWindow(sheetInfo);
    }

    /// <summary>
    /// 当放在符文界面
    /// </summary>
    private void InitPositionByEquipRune()
    {
        // The layout is the same as InitPositionByGemGrid: object at -100, buttons at 183, then
        // PlushItem and PlushObtainWindow with the sheet.
        ItemSheet sheetInfo = mHandleParam as ItemSheet;
        if (sheetInfo == null)
        {
            return;
        }
        ClearData();

        if (m_ObjectWindow != null)
        {
            m_ObjectWindow.SetActive(true);
            m_ObjectWindow.transform.localPosition = new Vector3(-100, 60, 0);
        }

        if (m_TipButtonWindow != null)
        {
            m_TipButtonWindow.SetActive(true);
            m_TipButtonWindow.transform.localPosition = new Vector3(183, 60, 0);
        }

        PlushItem(sheetInfo);
        PlushObtainWindow(sheetInfo);
    }

    /// <summary>
    /// The sheet is resolved from a consign tooltip response through its slot's sheet_id. A
    /// response of another type, or a null item or slot_info, gives null, and the as-cast also
    /// gives null when that id is not an ItemSheet.
    /// </summary>
    ItemSheet GetSheetByMyMall()
    {
        ZentaRix.PBMsgConsignToolTipResponse response = mHandleParam as ZentaRix.PBMsgConsignToolTipResponse;
        if (response == null || response.item == null || response.item.slot_info == null)
        {
            return null;
        }

        return FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByID(response.item.slot_info.sheet_id) as ItemSheet;
    }

    /// <summary>
    /// The sheet is resolved from an inventory cell in mHandleParam. Null is returned when the
    /// lookup yields no item; otherwise the item's sheet is returned, which may itself be null, as
    /// the layouts above test.
    /// </summary>
    ItemSheet GetSheetByInv()
    {
        INVENTORY.TInvLocation invCell = mHandleParam as INVENTORY.TInvLocation;
        GameItemSlot item = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(invCell);
        if (item == null)
        {
            return null;
        }

        return item.GetSheet();
    }
}
