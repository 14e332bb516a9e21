/*
 * Shows a popup that suggests one thing at a time: an inventory item to equip or use, a pet, or a
 * guild red bag. The mode comes from the EquipSuggestionManager's m_ShowType. Awake finds the
 * child widgets under "Anchor/Window" once and subscribes to the equip, unequip and dungeon-stat
 * events, and OnRemove unsubscribes them. OnShow fills the panel for the current mode; in equip
 * mode it takes the next queued inventory location and passes it to ShowBetterEquip, which checks
 * it against the player's role and level. Close removes the current location from the manager's
 * queue and, while locations remain, calls ShowWindow on this same panel again; otherwise it rolls
 * the window back.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ZentaRix;
using T3Sheets;
using Carriage;
using AnimationOrTween;
using System;

internal class UIEquipSuggestionPanel : GameUIPanelBase
{
    /// <summary>
    /// Item widget added at runtime to the "it1" child in Awake; clicking it opens an item tooltip
    /// through OnBagItemClicked.
    /// </summary>
    UIGameItemEx2 mUIItem;
    UILabel mLabel;
    UILabel mScore;
    UILabel mName;
    UILabel mTitle;
    UILabel mBtnLabel;

    /// <summary>
    /// Location currently suggested in equip mode. Close hands it to RemoveInvItem to drop it from
    /// the manager's queue, and OnClose clears it.
    /// </summary>
    INVENTORY.TInvLocation mItemInv;
    /// <summary>
    /// Pet taken from showParam in pet mode and handed to ShowPet.
    /// </summary>
    PBPetInfo mPet;
    GameObject window = null;
    GameObject mLabelObj = null;

    void Awake()
    {
        // If "Anchor/Window" is missing, Awake returns here, so no widget is found and no event
        // handler is registered; every other method null-checks these fields.
        window = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (window == null)
        {
            return;
        }
        window.SetActive(true);

        UIButton btn = ObjectCommon.GetChildUIButton(window, "b1");
        if (btn != null)
        {
            // EventDelegate.Set replaces any handlers already on the button instead of adding
            // another, so a repeated Awake does not stack callbacks.
            EventDelegate.Set(btn.onClick, OnClickCloseBtn);
        }

        btn = ObjectCommon.GetChildUIButton(window, "b2");
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnClickEquipBtn);
            mBtnLabel = ObjectCommon.GetChildUILabel(btn.gameObject, "l");
        }

        GameObject itemCon = ObjectCommon.GetChild(window, "it1", false);
        if (null != itemCon)
        {
            mUIItem = itemCon.AddComponent<UIGameItemEx2>();
            if (mUIItem != null)
            {
                mUIItem.SetOnClicked(OnBagItemClicked);
            }
        }

        // Despite its name, this label shows the battle score in equip mode, while mScore shows
        // the caption text.
        mLabel = ObjectCommon.GetChildUILabel(window, "rl1");
        if (mLabel != null)
        {
            mLabel.text = string.Empty;
        }

        mScore = ObjectCommon.GetChildUILabel(window, "rl2");
        mName = ObjectCommon.GetChildUILabel(window, "rl3");

        mTitle = ObjectCommon.GetChildUILabel(window, "$l1");

        // The "l3" object stays hidden except in red-bag mode, and OnShow hides it again at the
        // start of each show.
        mLabelObj = ObjectCommon.GetChild(window, "l3", false);
        if (null != mLabelObj)
        {
            mLabelObj.SetActive(false);
        }

        FenteDex.ClientEventManager evtMgr = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance();
        // Equip and unequip both go to OnItemSwap, which reads the move message to tell them
        // apart. OnRemove must remove the same three delegates.
        evtMgr.AddProcessFunction(Common.GameEventID.enGEItemUnEquip, OnItemSwap);
        evtMgr.AddProcessFunction(Common.GameEventID.enGEItemEquip, OnItemSwap);
        evtMgr.AddProcessFunction(Common.GameEventID.GEUIDungeonStatChanged, OnFlush);
    }

    public override void OnRemove()
    {
        if (mUIItem != null)
        {
            // Clears the click callback so the item widget no longer calls back into this panel
            // after removal.
            mUIItem.SetOnClicked(null);
            mUIItem = null;
        }

        mLabel = null;
        mScore = null;
        mName = null;
        mTitle = null;
        mBtnLabel = null;
        mLabelObj = null;

        FenteDex.ClientEventManager evtMgr = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance();
        evtMgr.RemoveProcessFunction(Common.GameEventID.enGEItemUnEquip, OnItemSwap);
        evtMgr.RemoveProcessFunction(Common.GameEventID.enGEItemEquip, OnItemSwap);
        evtMgr.RemoveProcessFunction(Common.GameEventID.GEUIDungeonStatChanged, OnFlush);
    }

    /// <summary>
    /// showParam depends on the mode: equip mode ignores it, pet mode expects a PBPetInfo, and
    /// red-bag mode expects an item sheet ID string. A wrong type fails the cast, and that branch
    /// returns before the guide check below.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        if (window != null)
        {
            window.SetActive(true);
        }

        if (null != mLabelObj)
        {
            mLabelObj.SetActive(false);
        }

        if (FenteDex.Singleton<EquipSuggestionManager>.GetInstance().m_ShowType == EquipSuggestionType.EST_Equip)
        {
            // A null result means the queue is empty. Close then runs with mItemInv null and rolls
            // the window back if the manager's location list is empty too.
            INVENTORY.TInvLocation betterItems = FenteDex.Singleton<EquipSuggestionManager>.GetInstance().GetNextInvItem();
            mItemInv = betterItems;
            if (mItemInv == null)
            {
                Close();
                return;
            }

            // ShowBetterEquip returns null only after it has already closed or rolled back the
            // panel, so the null check below stops any further label writes.
            GameItemSlot sourceSlot = ShowBetterEquip(mItemInv);
            bool isGift = false;
            if (sourceSlot != null)
            {
                isGift = FenteDex.Singleton<EquipSuggestionManager>.GetInstance().IsItemSheetGift(sourceSlot.GetSheet());
            }
            if (sourceSlot == null)
            {
                return;
            }
            // Every slot-level failure inside ShowBetterEquip has already gone through Close. Here
            // the slot is only needed to pick the button text and to decide whether the labels are
            // cleared.
            betterItems = null;

            if (mBtnLabel != null)
            {
                // For example, a gift item gets the "ItBtnNameUse" text and any other item gets
                // "Lab_ZhuangBei".
                mBtnLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(isGift ? "ItBtnNameUse" : "Lab_ZhuangBei");
            }

            // For gift items both labels are blanked, because ShowBetterEquip has just written a
            // battle score and its caption into them.
            if (isGift)
            {
                if (mLabel != null)
                {
                    mLabel.text = string.Empty;
                }
                if (mScore != null)
                {
                    mScore.text = string.Empty;
                }
            }
        }
        else if (FenteDex.Singleton<EquipSuggestionManager>.GetInstance().m_ShowType == EquipSuggestionType.EST_Pet)
        {
            mPet = showParam as PBPetInfo;
            if (mPet == null)
            {
                return;
            }

            if (mBtnLabel != null)
            {
                mBtnLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ItBtnNameInfo");
            }

            ShowPet(mPet);
        }
        else if (FenteDex.Singleton<EquipSuggestionManager>.GetInstance().m_ShowType == EquipSuggestionType.EST_RedBag)
        {
            string itemSheetID = showParam as string;
            if (string.IsNullOrEmpty(itemSheetID))
            {
                return;
            }

            // If the sheet lookup fails, the item widget keeps its previous content, but the
            // labels and button below still switch to red-bag layout.
            ItemSheet sheetInstance = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(itemSheetID);
            if (sheetInstance != null && mUIItem != null)
            {
                mUIItem.SetSheet(sheetInstance, false);
            }

            if (mBtnLabel != null)
            {
                mBtnLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ItBtnNameInfo");
            }

            // These two labels stay hidden until a later ShowBetterEquip activates them again.
            if (mLabel != null)
            {
                mLabel.gameObject.SetActive(false);
            }

            if (mScore != null)
            {
                mScore.gameObject.SetActive(false);
            }

            if (null != mLabelObj)
            {
                mLabelObj.SetActive(true);
            }
        }

        // Once filled, the window is deactivated rather than closed while a guide overlay is
        // visible. The focus guide panel is the exception when the current guide is this
        // suggestion's own guide; the NPC or new-function guide panel always hides it.
        if ((GameUIManager.instance.IsPanelVisible("guide_focus_panel") && !FenteDex.Singleton<CGuideManager>.GetInstance().IsCurSuggestionGuide())
            || GameUIManager.instance.IsPanelVisible("guide_npc_panel")
            || GameUIManager.instance.IsPanelVisible("guide_new_func_panel"))
        {
            GameUIManager.instance.ActiveUIWindow("equip_suggestion_panel", false);
        }
    }

    /// <summary>
    /// Sets the pet layout: score labels hidden, name shown, pet title. If the pet sheet is not
    /// found, it returns after the title is set, leaving the name and item widget unchanged.
    /// </summary>
    public void ShowPet(PBPetInfo pet)
    {
        if (pet == null)
        {
            return;
        }
        if (mLabel != null)
        {
            mLabel.gameObject.SetActive(false);
        }
        if (mScore != null)
        {
            mScore.gameObject.SetActive(false);
        }
        if (mName != null)
        {
            mName.gameObject.SetActive(true);
        }

        if (mTitle != null)
        {
            mTitle.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetSuggestion");
        }

        PetSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(pet.sheet_id);
        if (sheet == null)
        {
            return;
        }

        if (mName != null)
        {
            mName.text = FenteDex.Singleton<PetManager>.GetInstance().GetPetName(pet.name);
        }

        if (mUIItem != null)
        {
            mUIItem.SetPetNum(sheet, 1, false);
        }

        // Marks one new pet for the red-icon counter and raises GENewPetChange; the pet-mode
        // button in OnClickEquipBtn sets the counter back to 0.
        FenteDex.Singleton<RedIconManger>.Instance.PetAddCount = 1;
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GENewPetChange);
    }

    /// <summary>
    /// Returns the slot when the item can be shown. A null location rolls the window back directly
    /// without touching the queue. A missing slot or sheet, or any failed check, goes through
    /// Close, which also removes the location from the queue.
    /// </summary>
    public GameItemSlot ShowBetterEquip(INVENTORY.TInvLocation betterItems)
    {
        if (betterItems == null)
        {
            GameUIManager.instance.CloseWindowToRollback("equip_suggestion_panel");
            return null;
        }

        if (mTitle != null)
        {
            mTitle.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("EquipSuggestion");
        }

        GameItemSlot slot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(betterItems);
        if (slot == null || slot.GetSheet() == null)
        {
            Close();
            return null;
        }

        // Role and level checks apply only to non-gift items and only when the CheckMyRoleType
        // setting is above zero; otherwise any item with a sheet is shown.
        if (!FenteDex.Singleton<EquipSuggestionManager>.GetInstance().IsItemSheetGift(slot.GetSheet()))
        {
            if (xyjClient.Setting != null && xyjClient.Setting.CheckMyRoleType > 0)
            {
                T3Sheets.ItemSheet tmpItemSheet = slot.GetSheet();
                if (tmpItemSheet == null)
                {
                    Close();
                    return null;
                }

                if (!Common.ItemTypeSupport.IsEquipment(tmpItemSheet.m_ItemType))
                {
                    Close();
                    return null;
                }

                List<Common.ERole> roleList = tmpItemSheet.GetRolReqList();
                // An item that lists no required roles is treated as unusable and skipped.
                if (roleList == null || roleList.Count == 0)
                {
                    Close();
                    return null;
                }

                FenteDex.UserEntity userEntity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
                // Without a user entity, the role and level checks are skipped and the item is
                // still shown.
                if (userEntity != null)
                {
                    // For example, an item with userMinLevel 40 offered to a level 35 player is
                    // closed out here, as is an item whose role list lacks the player's role.
                    if ((!roleList.Contains(userEntity.mPlayerRole)) || userEntity.GetLevelValue() < tmpItemSheet.userMinLevel)
                    {
                        Close();
                        return null;
                    }
                }
            }
        }

        if (mScore != null)
        {
            mScore.gameObject.SetActive(true);
        }

        if (mName != null)
        {
            mName.gameObject.SetActive(false);
        }

        if (mLabel != null)
        {
            mLabel.gameObject.SetActive(true);
            mLabel.text = slot.GetBattleScore().ToString();
        }

        if (mScore != null)
        {
            mScore.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ShtBatScore1");
        }

        if (mUIItem != null)
        {
            mUIItem.SetInfo(betterItems, Common.ERole.NB_ROLES, Common.ESex.NoSex);
        }

        return slot;
    }

    void OnClickCloseBtn()
    {
        Close();
    }

    void Close()
    {
        if (FenteDex.Singleton<EquipSuggestionManager>.GetInstance().m_ShowType == EquipSuggestionType.EST_Equip)
        {
            FenteDex.Singleton<EquipSuggestionManager>.GetInstance().RemoveInvItem(mItemInv);

            List<INVENTORY.TInvLocation> locations = FenteDex.Singleton<EquipSuggestionManager>.GetInstance().m_EquipLocationList;
            if (locations == null || locations.Count == 0)
            {
                GameUIManager.instance.CloseWindowToRollback("equip_suggestion_panel");
                return;
            }
            GameUIManager.instance.ShowWindow("equip_suggestion_panel", true, null, null);
        }
        else
        {
            GameUIManager.instance.CloseWindowToRollback("equip_suggestion_panel");
        }
    }

    public override void OnClose()
    {
        mItemInv = null;
    }

    /// <summary>
    /// In equip mode, a gift item is used through the tooltip handler and the panel advances with
    /// Close. Other items only send an equip request, and the resulting equip event reaches
    /// OnItemSwap, which moves to the next suggestion.
    /// </summary>
    void OnClickEquipBtn()
    {
        if (FenteDex.Singleton<EquipSuggestionManager>.GetInstance().m_ShowType == EquipSuggestionType.EST_Equip)
        {
            // Both early returns leave the panel open with nothing sent.
            if (mItemInv == null)
                return;

            GameItemSlot sourceSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(mItemInv);
            if (sourceSlot == null)
                return;

            if (FenteDex.Singleton<EquipSuggestionManager>.GetInstance().IsItemSheetGift(sourceSlot.GetSheet()))
            {
                FenteDex.Singleton<UIToolTipManagerEx>.GetInstance().HandleTipUse(mItemInv);
                Close();
                return;
            }

            FenteDex.Singleton<PlayerInvManager>.GetInstance().RequireEquipItem(mItemInv.Slot);
        }
        else if (FenteDex.Singleton<EquipSuggestionManager>.GetInstance().m_ShowType == EquipSuggestionType.EST_Pet)
        {
            FenteDex.Singleton<RedIconManger>.Instance.PetAddCount = 0;
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEFreeCallPetChange);
            GameUIManager.instance.ShowWindow("pet_background_panel", true, null, null);
            Close();
        }
        else if (FenteDex.Singleton<EquipSuggestionManager>.GetInstance().m_ShowType == EquipSuggestionType.EST_RedBag)
        {
            // Sets the quick-grab flag and requests the red-bag list and count before opening the
            // guild red-bag panel.
            FenteDex.Singleton<GuildManager>.GetInstance().IsQuikRobRed = true;
            T3MsgHandle.MsgGuild.SendRedBagListRequest();
            T3MsgHandle.MsgGuild.SendRedBagCountRequest();
            GameUIManager.instance.ShowWindow("guild_hbgive_panel", true, null, null);
            Close();
        }
    }

    /// <summary>
    /// Redraws the item widget with an unknown role whenever the dungeon stat changes.
    /// </summary>
    void OnFlush(ClientEvent eve)
    {
        if (mUIItem != null)
        {
            mUIItem.Flush(Common.ERole.unknown, Common.ESex.NoSex);
        }
    }

    /// <summary>
    /// Reads a PBMsgItemMoveInform from parameter 0. With no current location or no moved source
    /// item, the panel closes, which advances the queue in equip mode.
    /// </summary>
    void OnItemSwap(ClientEvent eve)
    {
        if (eve == null)
        {
            return;
        }

        PBMsgItemMoveInform msg = null;
        eve.GetParameter<PBMsgItemMoveInform>(ref msg, 0);
        if (mItemInv == null || msg == null || msg.src_item == null)
        {
            Close();
            return;
        }

        //从人物穿上
        if (msg.src_inv_type == 2 && msg.dst_inv_type == 1 && msg.src_item != null && mItemInv.Slot == msg.src_item.slot)
        {
            //移除当前队列状态
            FenteDex.Singleton<EquipSuggestionManager>.GetInstance().RemoveInvItem(mItemInv);

            //继续推荐队列下一个装备
            mItemInv = FenteDex.Singleton<EquipSuggestionManager>.GetInstance().GetNextInvItem();
            if (mItemInv == null)
            {
                Close();
                return;
            }
        }

        //脱下人物装备
        if (msg.src_inv_type == 1 && msg.dst_inv_type == 2 && msg.dsc_item != null && mItemInv.Slot == msg.dsc_item.slot)
        {
            //移除当前队列状态
            FenteDex.Singleton<EquipSuggestionManager>.GetInstance().RemoveInvItem(mItemInv);

            //继续推荐队列下一个装备
            mItemInv = FenteDex.Singleton<EquipSuggestionManager>.GetInstance().GetNextInvItem();
            if (mItemInv == null)
            {
                Close();
                return;
            }
        }

        // Reached after an advance, or for a move that did not involve the shown slot. Either way
        // the current item is redrawn, and ShowBetterEquip may itself close the panel if the item
        // no longer qualifies.
        ShowBetterEquip(mItemInv);
    }

    void OnBagItemClicked(UIGameItemEx2 currentSelect)
    {
        if (currentSelect == null)
        {
            return;
        }
        // Opens the tooltip for the widget's location, using the TInvLocation display type.
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(currentSelect.GetInfo(), ShowTipsType.STT_TInvLocation);
    }

    /// <summary>
    /// Writes a countdown into the score label using the "left_time_1" format, with the time cut to
    /// whole seconds; for example, 12.8 shows as 12.
    /// </summary>
    void OnTimeRemainingChanged(float remainTime)
    {
        if (mScore != null)
        {
            mScore.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("left_time_1"), (int)remainTime);
        }
    }

    /// <summary>
    /// Behaves like the close button, so in equip mode the queue moves to its next location.
    /// </summary>
    void OnTimeUp() {
        Close();
    }
}   
