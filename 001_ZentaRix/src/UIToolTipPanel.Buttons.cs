/*
 * Builds and runs the action buttons of an item tooltip panel. AnalyzeTipButton looks at
 * mShowTipsType and the object in mHandleParam, then appends button names to mTipButtons. Along
 * the way, SetCompareEquip fills mTempItemList with the player's occupied equipment locations for
 * the shown item. FlushTipUI turns mTipButtons into button cells through ReloadButton, and the
 * InitPositionByCheckPlayer methods read mTipButtons and mTempItemList to place the equip,
 * compare, avatar and button sub-windows, so AnalyzeTipButton has to run first for the same item.
 * OnBtnClicked maps a pressed button's name back to a sub-window switch or a call to
 * UIToolTipManagerEx, and OnScreenTouch closes the panel on later taps.
 */
using System;
using System.Collections.Generic;
using Common;

using DalrotecGame;
using ResData;
using UnityEngine;
using T3Sheets;
using ZentaRix;

public partial class UIToolTipPanel : GameUIPanelBase {

    #region 逻辑

    // scene中显示悬浮框前，把显示的信息放进来
    // 一定要传入正确的信息
    private void AnalyzeTipButton() {
        // Each case casts mHandleParam (or reads mItemList) to the type it expects and returns at
        // the first missing piece, so a param of the wrong type leaves mTipButtons as it was.
        // Nothing here resets mTipButtons: buttons are appended to whatever array it already
        // holds, so calling this twice adds every button again.
        switch (this.mShowTipsType) {
            case ShowTipsType.STT_Compare:
                // 对比tips
                {
                    // mItemList[0] is the location of the item the tip is for; a second entry,
                    // checked further down, is what enables the comparison buttons.
                    if (this.mItemList == null || this.mItemList.Count <= 0 || this.mItemList[0] == null)
                    {
                        return;
                    }

                    INVENTORY.TInvLocation ownerLocation = this.mItemList[0];
                    if (ownerLocation == null)
                    {
                        return;
                    }

                    GameItemSlot ownerSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(ownerLocation);
                    if (ownerSlot == null)
                    {
                        return;
                    }

                    ItemSheet sheet = ownerSlot.GetSheet();
                    if (sheet == null)
                    {
                        return;
                    }

                    // A non-empty rune slot cost array is the only trigger for Zhenyan; a null or
                    // zero-length array adds nothing.
                    var openRuneSlotConsume = sheet.GetOpenRuneSlotCost();
                    if (openRuneSlotConsume != null && openRuneSlotConsume.Length > 0)
                    {
                        this.ProbeAppendBtnEx(TConsumeBtn.Zhenyan, ref this.mTipButtons);
                    }

                    // 时装之外的模型多出来那一件道具需要显示比装
                    if (sheet.m_ItemType == TItemType.LtArm || sheet.m_ItemType == TItemType.MiArm || sheet.m_ItemType == TItemType.HeArm || sheet.m_ItemType == TItemType.Fashion_Raiment || sheet.m_ItemType == TItemType.BeginFashion || sheet.m_ItemType == TItemType.Fashion_Wing)
                    {
                        // In this case Compare and TryEquip depend on a second location in
                        // mItemList, not on SetCompareEquip, which this case never calls. With a
                        // single entry, even these six types get no comparison buttons.
                        if (this.mItemList.Count > 1 && this.mItemList[1] != null)
                        {
                            // 比装按钮
                            this.ProbeAppendBtnEx(TConsumeBtn.Compare, ref this.mTipButtons);
                            // 试装
                            this.ProbeAppendBtnEx(TConsumeBtn.TryEquip, ref this.mTipButtons);
                        }
                    }

                    //打开道具的升级界面用的
                    if (sheet.m_ItemType == TItemType.Fashion_Arm)
                    {
                        // Fashion_Arm is not among the six types above, so an item gets either
                        // Potential or the comparison pair here, never both.
                        this.ProbeAppendBtnEx(TConsumeBtn.Potential, ref this.mTipButtons);
                    }
                }
            break;
            case ShowTipsType.STT_Package:
                // 背包中的
            {
                 // Package tips take the location straight from mHandleParam and can only gain
                 // Zhenyan and Potential, by the same rules as the compare case; Compare and
                 // TryEquip are never added here.
                 INVENTORY.TInvLocation pInvLocation = this.mHandleParam as INVENTORY.TInvLocation;
                if (pInvLocation == null)
                {
                    return;
                }

                GameItemSlot Slot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(pInvLocation);
                if (Slot == null)
                {
                    return;
                }

                ItemSheet sheet = Slot.GetSheet();
                if (sheet == null)
                {
                    return;
                }

                var openRuneSlotConsume = sheet.GetOpenRuneSlotCost();
                if (openRuneSlotConsume != null && openRuneSlotConsume.Length > 0)
                {
                    this.ProbeAppendBtnEx(TConsumeBtn.Zhenyan, ref this.mTipButtons);
                }

                //打开道具的升级界面用的
                if (sheet.m_ItemType == TItemType.Fashion_Arm)
                {
                    this.ProbeAppendBtnEx(TConsumeBtn.Potential, ref this.mTipButtons);
                }
        }
            break;
            case ShowTipsType.STT_ItemSheet:
            //直接显示道具表，用于奖池
            {
                // In this mode mHandleParam carries the sheet itself, with no inventory slot
                // behind it.
                ItemSheet itemSheet = this.mHandleParam as ItemSheet;
                if (itemSheet == null)
                {
                    return;
                }
                // SetCompareEquip both counts and stores in mTempItemList the player's occupied
                // slots for this item. With zero, only a Gift gets Preview; with one or more, only
                // Fashion_Raiment and Fashion_Wing get Compare and TryEquip, so other equipment
                // shown this way ends up with no buttons.
                this.SetCompareEquip(itemSheet, out int itemCount);
                if (itemCount <= 0)
                {
                    if (itemSheet.m_ItemType == TItemType.Gift)
                    {
                        this.ProbeAppendBtnEx(TConsumeBtn.Preview, ref this.mTipButtons);
                    }
                }
                else
                {
                    if (itemSheet.m_ItemType == TItemType.Fashion_Raiment || itemSheet.m_ItemType == TItemType.Fashion_Wing)
                    {
                        // 比装按钮
                        this.ProbeAppendBtnEx(TConsumeBtn.Compare, ref this.mTipButtons);
                        // 试装
                        this.ProbeAppendBtnEx(TConsumeBtn.TryEquip, ref this.mTipButtons);
                    }
                }
            }
            break;
            case ShowTipsType.STT_CheckPlayer:
            //观察玩家
            {
                PBMsgItem pPBSlot = this.mHandleParam as PBMsgItem;
                if (pPBSlot == null || pPBSlot.slot_info == null)
                {
                    return;
                }

                // GetSheetByID returns a general sheet; the as cast gives null for anything that
                // is not an ItemSheet, which ends this case.
                ItemSheet itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByID(pPBSlot.slot_info.sheet_id) as ItemSheet;

                if (itemSheet == null)
                {
                    return;
                }

                SetCompareEquip(itemSheet, out var itemCount);

                // Returning on zero means an observed item gains buttons only when the player has
                // an occupied slot for it; then the six arm and fashion types get Compare and
                // TryEquip.
                if (itemCount <= 0)
                {
                    return;
                }
                if (itemSheet.m_ItemType == TItemType.LtArm || itemSheet.m_ItemType == TItemType.MiArm || itemSheet.m_ItemType == TItemType.HeArm || itemSheet.m_ItemType == TItemType.Fashion_Raiment || itemSheet.m_ItemType == TItemType.BeginFashion || itemSheet.m_ItemType == TItemType.Fashion_Wing)
                {
                    // 比装按钮
                    this.ProbeAppendBtnEx(TConsumeBtn.Compare, ref this.mTipButtons);
                    // 试装
                    this.ProbeAppendBtnEx(TConsumeBtn.TryEquip, ref this.mTipButtons);
                }
            }
            break;
        case ShowTipsType.STT_Obtain:
            // 获得
            {
                ItemSheet itemSheet = this.mHandleParam as ItemSheet;
                if (itemSheet == null)
                {
                    return;
                }
                // Worked cases: a Fashion_Wing with no occupied slot gets [Obtain, TryEquip]; an
                // LtArm with no occupied slot gets nothing at all; an LtArm with one gets [Obtain,
                // Compare]; a Fashion_Wing with one gets [Obtain, Compare, TryEquip].
                this.SetCompareEquip(itemSheet, out var itemCount);
                if (itemCount <= 0)
                {
                    if (itemSheet.m_ItemType == TItemType.Fashion_Raiment || itemSheet.m_ItemType == TItemType.Fashion_Wing)
                    {
                        ProbeAppendBtnEx(TConsumeBtn.Obtain, ref mTipButtons);
                        ProbeAppendBtnEx(TConsumeBtn.TryEquip, ref mTipButtons);
                    }
                }
                else
                {
                    ProbeAppendBtnEx(TConsumeBtn.Obtain, ref mTipButtons);
                    ProbeAppendBtnEx(TConsumeBtn.Compare, ref mTipButtons);
                    if (itemSheet.m_ItemType == TItemType.Fashion_Raiment || itemSheet.m_ItemType == TItemType.Fashion_Wing)
                    {
                        ProbeAppendBtnEx(TConsumeBtn.TryEquip, ref mTipButtons);
                    }
                }
            }
            break;
        // This mode adds no buttons and does not call SetCompareEquip, so mTempItemList keeps its
        // previous contents.
        case ShowTipsType.STT_TInvLocation:
            // 强化成功转过来的时候
            break;
            case ShowTipsType.STT_LocationObtain:
            // 获得 (用locatioin找到具体物品的列表)
            {
                INVENTORY.TInvLocation ownerLocation = mHandleParam as INVENTORY.TInvLocation;
                if (ownerLocation == null)
                {
                    return;
                }

                GameItemSlot ownerSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(ownerLocation);
                if (ownerSlot == null)
                {
                    return;
                }

                ItemSheet itemSheet = ownerSlot.GetSheet();
                if (itemSheet == null)
                {
                    return;
                }
                // Same shape as STT_Obtain, but the item comes from an inventory location and both
                // type tests cover all six arm and fashion types. For example, an LtArm with no
                // occupied slot gets [Obtain, TryEquip] here, where STT_Obtain gives it nothing.
                this.SetCompareEquip(itemSheet, out var itemCount);
                if (itemCount <= 0)
                {
                    if (itemSheet.m_ItemType == TItemType.LtArm || itemSheet.m_ItemType == TItemType.MiArm || itemSheet.m_ItemType == TItemType.HeArm || itemSheet.m_ItemType == TItemType.Fashion_Raiment || itemSheet.m_ItemType == TItemType.BeginFashion || itemSheet.m_ItemType == TItemType.Fashion_Wing)
                    {
                        this.ProbeAppendBtnEx(TConsumeBtn.Obtain, ref this.mTipButtons);
                        this.ProbeAppendBtnEx(TConsumeBtn.TryEquip, ref this.mTipButtons);
                    }
                }
                else
                {
                    this.ProbeAppendBtnEx(TConsumeBtn.Obtain, ref this.mTipButtons);
                    this.ProbeAppendBtnEx(TConsumeBtn.Compare, ref this.mTipButtons);
                    if (itemSheet.m_ItemType == TItemType.LtArm || itemSheet.m_ItemType == TItemType.MiArm || itemSheet.m_ItemType == TItemType.HeArm || itemSheet.m_ItemType == TItemType.Fashion_Raiment || itemSheet.m_ItemType == TItemType.BeginFashion || itemSheet.m_ItemType == TItemType.Fashion_Wing)
                    {
                        this.ProbeAppendBtnEx(TConsumeBtn.TryEquip, ref this.mTipButtons);
                    }
                }
            }
            break;
            case ShowTipsType.STT_MyMallItem:
                // 自己商城的道具
                {
                    // Consignment tooltips read the item from the response's item field; after the
                    // sheet lookup the rules are the same as STT_CheckPlayer.
                    var pToolTip = this.mHandleParam as PBMsgConsignToolTipResponse;
                    if (pToolTip == null || pToolTip.item == null || pToolTip.item.slot_info == null)
                    {
                        return;
                    }

                    var itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByID(pToolTip.item.slot_info.sheet_id) as ItemSheet;

                    if (itemSheet == null)
                    {
                        return;
                    }

                    this.SetCompareEquip(itemSheet, out int itemCount);

                    if (itemCount <= 0)
                    {
                        return;
                    }

                    if (itemSheet.m_ItemType == TItemType.LtArm || itemSheet.m_ItemType == TItemType.MiArm || itemSheet.m_ItemType == TItemType.HeArm || itemSheet.m_ItemType == TItemType.Fashion_Raiment || itemSheet.m_ItemType == TItemType.BeginFashion || itemSheet.m_ItemType == TItemType.Fashion_Wing)
                    {
                        // 比装按钮
                        this.ProbeAppendBtnEx(TConsumeBtn.Compare, ref this.mTipButtons);
                        // 试装
                        this.ProbeAppendBtnEx(TConsumeBtn.TryEquip, ref this.mTipButtons);
                    }
                }
                break;
            case ShowTipsType.STT_GuildStore:
            {
                INVENTORY.TInvLocation ownerLocation = this.mHandleParam as INVENTORY.TInvLocation;
                if (ownerLocation == null)
                {
                    // This case leaves with break rather than return; since the switch is the
                    // method's last statement, the effect is the same.
                    break;
                }

                GameItemSlot ownerSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(ownerLocation);
                if (ownerSlot == null)
                {
                    break;
                }

                var itemSheet = ownerSlot.GetSheet();
                if (itemSheet == null)
                {
                    break;
                }
                this.SetCompareEquip(itemSheet, out var itemCount);
                if (itemCount <= 0)
                {
                    break;
                }

                if (itemSheet.m_ItemType == TItemType.LtArm || itemSheet.m_ItemType == TItemType.MiArm || itemSheet.m_ItemType == TItemType.HeArm || itemSheet.m_ItemType == TItemType.Fashion_Raiment || itemSheet.m_ItemType == TItemType.BeginFashion || itemSheet.m_ItemType == TItemType.Fashion_Wing)
                {
                    // 比装按钮
                    this.ProbeAppendBtnEx(TConsumeBtn.Compare, ref this.mTipButtons);
                    // 试装
                    this.ProbeAppendBtnEx(TConsumeBtn.TryEquip, ref this.mTipButtons);
                }
            }
            break;
            case ShowTipsType.STT_Wardrobe:
            {
                //时装衣柜
                PBMsgItem pPBSlot = this.mHandleParam as PBMsgItem;
                if (pPBSlot == null || pPBSlot.slot_info == null)
                {
                    return;
                }

                ItemSheet itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByID(pPBSlot.slot_info.sheet_id) as ItemSheet;

                if (itemSheet == null)
                {
                    return;
                }

                // The wardrobe case adds no buttons; its only effect is the mTempItemList left
                // behind by SetCompareEquip.
                SetCompareEquip(itemSheet, out var itemCount);

                if (itemCount <= 0)
                {
                    return;
                }
            }
                break;
        default:
                break;
        }
    }

    /// <summary>
    /// Sets the compare equip.
    /// </summary>
    /// <param name="sheet">Sheet.</param>
    /// <param name="count">Count.</param>
    private void SetCompareEquip(ItemSheet sheet, out int count)
    {
        // A null sheet returns before the list is touched, so mTempItemList keeps the locations
        // from the previous call while count reports zero.
        if (sheet == null)
        {
            count = 0;
            return;
        }

        // Created on first use, then cleared and refilled on every call, so it reflects only the
        // last sheet analysed.
        if (this.mTempItemList == null)
        {
            this.mTempItemList = new List<INVENTORY.TInvLocation>();
        }
        this.mTempItemList.Clear();

        // Only equipment types gather locations; for any other type the list stays empty and count
        // is zero.
        if (ItemTypeSupport.IsEquipment(sheet.m_ItemType))
        {
            //关联装备
            var pPlayerEquipInvLoacation = sheet.GetEquipLocation();
            if (pPlayerEquipInvLoacation != null)
            {
                // Each location the sheet can be worn in is looked up in the player's inventory,
                // and missing or empty slots are skipped. Example: a sheet with two locations
                // where only the second is occupied yields a one-entry list and count 1.
                for (int i = 0; i < pPlayerEquipInvLoacation.Count; i++)
                {
                    var pInvItem = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(pPlayerEquipInvLoacation[i]);
                    if (pInvItem == null || pInvItem.Empty())
                    {
                        continue;
                    }

                    this.mTempItemList.Add(pPlayerEquipInvLoacation[i]);
                }
            }
        }

        // count equals the list size, so a positive count means mTempItemList[0] exists for the
        // layout methods to read.
        count = this.mTempItemList.Count;
    }

    /// <summary>
    /// Grows btnList by exactly one: a new array of length n+1 gets the old entries copied in order
    /// and the enum member's name at the end. Example: ["Zhenyan"] plus Compare becomes ["Zhenyan",
    /// "Compare"], and a null array becomes a one-entry array. Duplicates are not filtered, and
    /// OnBtnClicked compares these strings against literals, so renaming a TConsumeBtn member
    /// changes what it must match.
    /// </summary>
    void ProbeAppendBtnEx(TConsumeBtn type, ref string[] btnList)
    {
        int iBtnCount = btnList != null ? btnList.Length : 0;
        string[] new_btnList = new string[iBtnCount + 1];
        if (btnList == null)
        {
            new_btnList[0] = type.ToString();
            btnList = new_btnList;
        }
        else
        {
            (btnList as Array).CopyTo(new_btnList, 0);
            new_btnList[iBtnCount] = type.ToString();
            btnList = new_btnList;
        }
    }
    /// <summary>
    /// Adds two entries at once, and only when mItemList holds at least one location. With an
    /// existing array, Compare or Obtain is written followed by TryEquip, e.g. ["Zhenyan"] with
    /// Compare gives ["Zhenyan", "Compare", "TryEquip"]; for any other type both new entries stay
    /// null. With a null array only TryEquip is written and the second entry stays null;
    /// ReloadButton skips null entries when filling cells.
    /// </summary>
    void ProbeAppendBtn(TConsumeBtn type, ref string[] btnList)
    {
        int iItemCount = mItemList != null ? mItemList.Count : 0;
        int iBtnCount = btnList != null ? btnList.Length : 0;

        if (iItemCount < 1)
        {
            return;
        }

        string[] new_btnList = new string[iBtnCount + 2];
        if (btnList == null)
        {
            new_btnList[0] = TConsumeBtn.TryEquip.ToString();
            btnList = new_btnList;
        }
        else
        {
            (btnList as Array).CopyTo(new_btnList, 0);
            if (type == TConsumeBtn.Compare)
            {
                new_btnList[iBtnCount] = TConsumeBtn.Compare.ToString();
                new_btnList[iBtnCount + 1] = TConsumeBtn.TryEquip.ToString();
            }
            else if (type == TConsumeBtn.Obtain)
            {
                new_btnList[iBtnCount] = TConsumeBtn.Obtain.ToString();
                new_btnList[iBtnCount + 1] = TConsumeBtn.TryEquip.ToString();
            }

            btnList = new_btnList;
        }
    }

    /// <summary>
    /// Any tap closes the panel except in three cases: there is no gesture, the tap comes within
    /// half a second of mShowTime, or it is the first tap after a drag, which only clears m_IsDrag.
    /// Example: shown at 10.2 s, a tap at 10.5 s is ignored (0.3 &lt; 0.5), and one at 10.8 s
    /// closes the panel if a UI camera is current.
    /// </summary>
    void OnScreenTouch(Gesture gesture)
    {
        if (gesture == null)
        {
            return;
        }

        if ((Time.realtimeSinceStartup - this.mShowTime) < 0.5f)
        {
            return;
        }
        if (this.m_IsDrag == true)
        {
            this.m_IsDrag = false;
            return;
        }
        Camera curCamera = UICamera.currentCamera;
        if (curCamera == null)
        {
            return;
        }

        Vector2 pos = gesture.position;
        Ray ray = curCamera.ScreenPointToRay(pos);
        RaycastHit hit;
        // The ray uses the camera's culling mask as its layer mask and its depth range as its
        // length, e.g. near 0.1 and far 100 give 99.9. Both the hit and the miss branch close the
        // window, so the raycast result does not change the outcome.
        int mask = curCamera.cullingMask;
        float distance = curCamera.farClipPlane - curCamera.nearClipPlane;
        Physics.Raycast(ray, out hit, distance, mask);

        if (hit.transform == null)
        {
            // 点击到底板关闭对应的行会tips
            this.CloseWindow();
            return;
        }

        this.CloseWindow();
        return;
    }

    void FlushTipUI()
    {
        FlushButtons();
    }

    /// <summary>
    /// Needs both the button container and the template. mTipButtons must already hold the names
    /// from AnalyzeTipButton; when it is null, ReloadButton returns before clearing, so the old
    /// cells stay as they were.
    /// </summary>
    void FlushButtons()
    {
        if (m_TipButtonList == null || m_TipButtonTemp == null)
        {
            return;
        }

        ReloadButton(mTipButtons);

    }

    /// <summary>
    /// Reuses the pooled TipButton cells in mBtnList and clones m_TipButtonTemp only for entries
    /// beyond the pool. ClearButton runs first on every pooled cell, so cells past the new config
    /// length stay cleared, and only cells that receive a name are activated again.
    /// </summary>
    private void ReloadButton(string[] buttonConf)
    {
        if (m_TipButtonList == null || m_TipButtonTemp == null || buttonConf == null)
        {
            return;
        }

        ClearButton();
        if (m_TipButtonBg != null)
        {
            // The background grows 84 units per button on a base of 55, e.g. 3 buttons give 55 + 3
            // * 84 = 307.
            m_TipButtonBg.height = 55 + buttonConf.Length * 84;
        }
        // With more names than cells, the first mBtnList.Count cells are refilled and new cells
        // are created for the rest; otherwise only the first buttonConf.Length cells are refilled.
        if (buttonConf.Length > mBtnList.Count)
        {
            for (int i = 0; i < mBtnList.Count; i++)
            {
                if (!string.IsNullOrEmpty(buttonConf[i]) && mBtnList[i] != null)
                {
                    if (mBtnList[i].m_Obj != null)
                    {
                        mBtnList[i].m_Obj.SetActive(true);
                    }
                    mBtnList[i].SetInfo(buttonConf[i], i, OnBtnClicked, mHandleParam);
                }
            }

            for (int i = mBtnList.Count; i < buttonConf.Length; i++)
            {
                // A null or empty name is skipped without creating a cell.
                if (string.IsNullOrEmpty(buttonConf[i]))
                {
                    continue;
                }

                GameObject obj = Instantiate(m_TipButtonTemp) as GameObject;
                obj.SetActive(true);
                obj.name = string.Format("btn{0}", i);
                obj.transform.parent = m_TipButtonList.transform;
                obj.transform.localScale = Vector3.one;
                // Each new clone sits 84 units below the previous slot, starting at y = 31; for
                // example, index 2 lands at 31 - 168 = -137.
                obj.transform.localPosition = new Vector3(2, 31 + i * (-84), -1);

                TipButton pCell = new TipButton();
                pCell.Init(obj);
                // The index i goes to SetInfo together with OnBtnClicked, and OnBtnClicked reads
                // its argument as an index into mTipButtons.
                pCell.SetInfo(buttonConf[i], i, OnBtnClicked, mHandleParam);
                mBtnList.Add(pCell);
            }
        }
        else
        {
            for (int i = 0; i < buttonConf.Length; i++)
            {
                if (!string.IsNullOrEmpty(buttonConf[i]) && mBtnList[i] != null)
                {
                    if (mBtnList[i].m_Obj != null)
                    {
                        mBtnList[i].m_Obj.SetActive(true);
                    }
                    mBtnList[i].SetInfo(buttonConf[i], i, OnBtnClicked, mHandleParam);
                }
            }
        } 
    }

    /// <summary>
    /// Calls Clear on every pooled cell but keeps the cells in mBtnList, so ReloadButton can reuse
    /// them.
    /// </summary>
    private void ClearButton()
    {
        if (mBtnList == null)
        {
            return;
        }

        for (int i = 0; i < mBtnList.Count; i++)
        {
            if (mBtnList[i] != null)
            {
                mBtnList[i].Clear();
            }
        }
    }

    /// <summary>
    /// Turns a pressed slot back into its button name through mTipButtons; a null array or an
    /// out-of-range slot just closes the panel. Obtain, TryEquip and Compare each show one of the
    /// obtain, avatar and compare sub-windows, hide the other two and keep the panel open. Every
    /// other name closes the panel after acting.
    /// </summary>
    void OnBtnClicked(int nSlot)
    {
        if (mTipButtons == null)
        {
            this.CloseWindow();
            return;
        }
        if (nSlot < 0 || nSlot >= mTipButtons.Length)
        {
            this.CloseWindow();
            return;
        }
        string pBtnName = mTipButtons[nSlot];
        // These literals must equal the TConsumeBtn names written by ProbeAppendBtnEx.
        if (pBtnName.Equals("Obtain"))
        {
            if (m_ObtainWindow != null)
            {
                m_ObtainWindow.gameObject.SetActive(true);
            }

            if (this.m_AvatarWindow != null)
            {
                this.m_AvatarWindow.gameObject.SetActive(false);
            }

            if (this.m_CompareWindow != null)
            {
                this.m_CompareWindow.gameObject.SetActive(false);
            }
        }
        else if (pBtnName.Equals("TryEquip"))
        {
            if (this.m_AvatarWindow != null)
            {
                this.m_AvatarWindow.gameObject.SetActive(true);
            }

            if (m_ObtainWindow != null)
            {
                m_ObtainWindow.gameObject.SetActive(false);
            }

            if (this.m_CompareWindow != null)
            {
                this.m_CompareWindow.gameObject.SetActive(false);
            }
        }
        else if (pBtnName.Equals("Compare"))
        {
            if (m_CompareWindow != null)
            {
                m_CompareWindow.gameObject.SetActive(true);
            }

            if (m_ObtainWindow != null)
            {
                m_ObtainWindow.gameObject.SetActive(false);
            }

            if (this.m_AvatarWindow != null)
            {
                this.m_AvatarWindow.gameObject.SetActive(false);
            }
        }
        else if (pBtnName.Equals("Preview"))
        {
            // Preview opens the gift selection for the sheet only in the reward-pool mode, where
            // mHandleParam is an ItemSheet; in any other mode it goes to UIToolTipManagerEx like
            // other names. If the param in that mode is not an ItemSheet, nothing opens but the
            // panel still closes.
            if (this.mShowTipsType == ShowTipsType.STT_ItemSheet)
            {
                var pSheet = this.mHandleParam as ItemSheet;
                if (pSheet != null)
                {
                    FenteDex.Singleton<PlayerInvManager>.GetInstance().OpenGiftInfoSelectPanel(pSheet);
                }
            }
            else
            {
                FenteDex.Singleton<UIToolTipManagerEx>.GetInstance().OnTipButtonClicked(pBtnName, mHandleParam);
            }
            this.CloseWindow();
        }
        else
        {
            // All remaining names, such as Zhenyan and Potential, are handed to UIToolTipManagerEx
            // together with mHandleParam.
            FenteDex.Singleton<UIToolTipManagerEx>.GetInstance().OnTipButtonClicked(pBtnName, mHandleParam);
            this.CloseWindow();
        }

    }

    /// <summary>
    /// Hides all seven sub-windows, so each layout method starts from a blank panel and shows only
    /// what it positions.
    /// </summary>
    private void ClearData()
    {
        if (m_ObjectWindow != null)
        {
            m_ObjectWindow.SetActive(false);
        }

        if (m_ObtainWindow != null)
        {
            m_ObtainWindow.SetActive(false);
        }

        if (m_EquipWindow != null)
        {
            m_EquipWindow.SetActive(false);
        }

        if (m_CompareWindow != null)
        {
            m_CompareWindow.SetActive(false);
        }

        if (m_TipButtonWindow != null)
        {
            m_TipButtonWindow.SetActive(false);
        }

        if (this.m_SkillWindow != null)
        {
            this.m_SkillWindow.SetActive(false);
        }

        if (this.m_AvatarWindow != null)
        {
            this.m_AvatarWindow.SetActive(false);
        }
    }

    //根据浏览装备的玩家，调整悬浮窗位置
    private void InitPositionByCheckPlayerEx()
    {
        // Lays out only Fashion_Raiment, BeginFashion and Fashion_Wing, and only when mTipButtons
        // is non-empty; once past the PBMsgItem check, any other case ends with every sub-window
        // hidden by ClearData. It reads mTempItemList and mTipButtons as AnalyzeTipButton left
        // them.
        var pPBSlot = this.mHandleParam as PBMsgItem;
        if (pPBSlot == null || pPBSlot.slot_info == null)
        {
            return;
        }

        this.ClearData();
        ItemSheet itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByID(pPBSlot.slot_info.sheet_id) as ItemSheet;

        if (itemSheet == null)
        {
            return;
        }

        if (itemSheet.m_ItemType == TItemType.Fashion_Raiment || itemSheet.m_ItemType == TItemType.BeginFashion || itemSheet.m_ItemType == TItemType.Fashion_Wing)
        {
            if (this.mTipButtons != null && this.mTipButtons.Length > 0)
            {
                if (this.mTempItemList != null && this.mTempItemList.Count > 0)
                {
                    // With an occupied slot to compare and no role requirement, there are two
                    // columns: equip at x 180 and compare at -180, with the button window left
                    // hidden. Any role requirement adds the button window at 420 and shifts equip
                    // to 138 and compare to -230.
                    List<ERole> roleReqList = itemSheet.GetRolReqList();
                    if (roleReqList == null || roleReqList.Count == 0)
                    {
                        if (this.m_EquipWindow != null)
                        {
                            this.m_EquipWindow.SetActive(true);
                            this.m_EquipWindow.transform.localPosition = new Vector3(180f, 60f, 0f);
                        }

                        if (this.m_CompareWindow != null)
                        {
                            this.m_CompareWindow.SetActive(true);
                            this.m_CompareWindow.transform.localPosition = new Vector3(-180f, 60f, 0f);
                        }
                    }
                    else
                    {
                        if (this.m_TipButtonWindow != null)
                        {
                            this.m_TipButtonWindow.SetActive(true);
                            this.m_TipButtonWindow.transform.localPosition = new Vector3(420f, 60f, 0f);
                        }

                        if (this.m_EquipWindow != null)
                        {
                            this.m_EquipWindow.SetActive(true);
                            this.m_EquipWindow.transform.localPosition = new Vector3(138f, 60f, 0f);
                        }

                        if (this.m_CompareWindow != null)
                        {
                            this.m_CompareWindow.SetActive(true);
                            this.m_CompareWindow.transform.localPosition = new Vector3(-230f, 60f, 0f);
                        }
                    }
                    this.PlushEquip(pPBSlot);
                    // Only the first occupied location is shown for comparison, even if
                    // mTempItemList holds several.
                    PlushCompare(this.mTempItemList[0]);
                }
                else
                {
                    // With no occupied slot, the button window sits at x 183 and equip at -100,
                    // and no compare window is shown.
                    if (m_TipButtonWindow != null)
                    {
                        m_TipButtonWindow.SetActive(true);
                        m_TipButtonWindow.transform.localPosition = new Vector3(183f, 60f, 0f);
                    }

                    if (m_EquipWindow != null)
                    {
                        m_EquipWindow.SetActive(true);
                        m_EquipWindow.transform.localPosition = new Vector3(-100f, 60f, 0f);
                    }
                    PlushEquip(pPBSlot);
                }
            }
        }
    }

    //根据浏览装备的玩家，调整悬浮窗位置
    private void InitPositionByCheckPlayer()
    {
        // Full layout for an observed player's item: types that pass the numeric range test get
        // the equip, compare and avatar arrangement, and everything else is shown as a plain item.
        // The return on a bad param happens before ClearData, so the previous layout then stays
        // visible.
        var pPBSlot = this.mHandleParam as PBMsgItem;
        if (pPBSlot == null || pPBSlot.slot_info == null)
        {
            return;
        }

        this.ClearData();
        ItemSheet itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByID(pPBSlot.slot_info.sheet_id) as ItemSheet;

        if (itemSheet == null)
        {
            return;
        }

        // The range test compares raw TItemType values: 4 through 21, 31 through 34, Honor,
        // Relation, and a last clause whose bounds are both 100, so it matches only 100.
        if (((int)itemSheet.m_ItemType >= 4 && (int)itemSheet.m_ItemType <= 21) ||
            ((int)itemSheet.m_ItemType >= 31 && (int)itemSheet.m_ItemType <= 34) ||
            itemSheet.m_ItemType == Common.TItemType.Honor ||
            itemSheet.m_ItemType == Common.TItemType.Relation ||
            ((int)itemSheet.m_ItemType >= 100 && (int)itemSheet.m_ItemType <= 100))
        {
            //时装之外的模型多出来那一件道具需要显示比装
            if (itemSheet.m_ItemType == TItemType.LtArm || itemSheet.m_ItemType == TItemType.MiArm || itemSheet.m_ItemType == TItemType.HeArm ||itemSheet.m_ItemType == TItemType.Fashion_Raiment || itemSheet.m_ItemType == TItemType.BeginFashion || itemSheet.m_ItemType == TItemType.Fashion_Wing)
            {
                // Arm and fashion types branch on three things in turn: whether mTipButtons has
                // entries, whether mTempItemList holds an occupied slot, and whether the sheet
                // lists role requirements.
                if (this.mTipButtons != null && this.mTipButtons.Length > 0)
                {
                    if (this.mTempItemList != null && this.mTempItemList.Count > 0)
                    {
                        List<ERole> roleReqList = itemSheet.GetRolReqList();
                        if (roleReqList == null || roleReqList.Count == 0)
                        {
                            if (m_EquipWindow != null)
                            {
                                m_EquipWindow.SetActive(true);
                                m_EquipWindow.transform.localPosition = new Vector3(180f, 60f, 0f);
                            }

                            if (m_CompareWindow != null)
                            {
                                m_CompareWindow.SetActive(true);
                                m_CompareWindow.transform.localPosition = new Vector3(-180f, 60f, 0f);
                            }
                        }
                        else
                        {
                            if (m_TipButtonWindow != null)
                            {
                                m_TipButtonWindow.SetActive(true);
                                m_TipButtonWindow.transform.localPosition = new Vector3(420f, 60f, 0f);
                            }

                            if (m_EquipWindow != null)
                            {
                                m_EquipWindow.SetActive(true);
                                m_EquipWindow.transform.localPosition = new Vector3(138f, 60f, 0f);
                            }

                            if (m_CompareWindow != null)
                            {
                                m_CompareWindow.SetActive(true);
                                m_CompareWindow.transform.localPosition = new Vector3(-230f, 60f, 0f);
                            }
                            // The avatar window is moved onto the compare window's spot at -230
                            // but not activated; OnBtnClicked's TryEquip is what shows it there
                            // while hiding compare.
                            if (m_AvatarWindow != null)
                            {
                                m_AvatarWindow.transform.localPosition = new Vector3(-230f, 60f, 0f);
                            }
                            this.SetAvatarInfo(pPBSlot);
                        }
                        this.PlushEquip(itemSheet);
                        PlushCompare(this.mTempItemList[0]);
                    }
                    else
                    {
                        // With no occupied slot and role requirements, the equip window moves
                        // right to 180 and the avatar window is shown at -180; without role
                        // requirements, equip alone is centred at x 0.
                        List<ERole> roleReqList = itemSheet.GetRolReqList();
                        if (roleReqList == null || roleReqList.Count == 0)
                        {
                            if (m_EquipWindow != null)
                            {
                                m_EquipWindow.SetActive(true);
                                m_EquipWindow.transform.localPosition = new Vector3(0f, 60f, 0f);
                            }
                        }
                        else
                        {
                            if (m_EquipWindow != null)
                            {
                                m_EquipWindow.SetActive(true);
                                m_EquipWindow.transform.localPosition = new Vector3(180f, 60f, 0f);
                            }

                            if (m_AvatarWindow != null)
                            {
                                m_AvatarWindow.SetActive(true);
                                m_AvatarWindow.transform.localPosition = new Vector3(-180f, 60f, 0f);
                            }

                            this.SetAvatarInfo(pPBSlot);
                        }
                        this.PlushEquip(itemSheet);
                    }
                }
                else
                {
                    // With no buttons at all, the same role-based layout as the branch above is
                    // used, and there is never a compare window.
                    List<ERole> roleReqList = itemSheet.GetRolReqList();
                    if (roleReqList == null || roleReqList.Count == 0)
                    {
                        if (m_EquipWindow != null)
                        {
                            m_EquipWindow.SetActive(true);
                            m_EquipWindow.transform.localPosition = new Vector3(0f, 60f, 0f);
                        }
                    }
                    else
                    {
                        if (m_EquipWindow != null)
                        {
                            m_EquipWindow.SetActive(true);
                            m_EquipWindow.transform.localPosition = new Vector3(180f, 60f, 0f);
                        }

                        if (m_AvatarWindow != null)
                        {
                            m_AvatarWindow.SetActive(true);
                            m_AvatarWindow.transform.localPosition = new Vector3(-180f, 60f, 0f);
                        }

                        this.SetAvatarInfo(pPBSlot);
                    }

                    this.PlushEquip(itemSheet);
                }
            }
            else if (this.mTempItemList != null && this.mTempItemList.Count > 0)
            {
                if (m_EquipWindow != null)
                {
                    m_EquipWindow.SetActive(true);
                    m_EquipWindow.transform.localPosition = new Vector3(180f, 60f, 0f);
                }

                if (m_CompareWindow != null)
                {
                    m_CompareWindow.SetActive(true);
                    m_CompareWindow.transform.localPosition = new Vector3(-180f, 60f, 0f);
                }

                PlushCompare(this.mTempItemList[0]);
            }
            else if (m_EquipWindow != null)
            {
                m_EquipWindow.SetActive(true);
                m_EquipWindow.transform.localPosition = new Vector3(0f, 60f, 0f);
            }

            // This runs for every type that passed the range test, including the arm and fashion
            // branch, which already called PlushEquip(itemSheet), so this call comes after that
            // one. An inv_id of 20 takes the sheet overload; any other value uses the received
            // slot.
            if (pPBSlot.inv_id != 20u)
            {
                this.PlushEquip(pPBSlot);
            }
            else
            {
                this.PlushEquip(itemSheet);
            }
        }
        else
        {
            // Types outside the range get only the centred object window, filled by PlushItem from
            // the received slot.
            if (m_ObjectWindow != null)
            {
                m_ObjectWindow.SetActive(true);
                m_ObjectWindow.transform.localPosition = new Vector3(0f, 60f, 0f);
            }

            PlushItem(pPBSlot);
        }
    }
    #endregion
}
