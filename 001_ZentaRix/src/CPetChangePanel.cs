/*
 * Drives a pet dialog with two modes: "change", which turns one pet into a form listed in its
 * sheet's ChangePet entries, and "inherit", which pairs a main pet with a vice pet. OnShow picks
 * the mode from the first show parameter or from the type already stored on PetManager, shows the
 * matching section and subscribes to four client events. Slot clicks open the separate
 * "skill_select_panel" picker, and the choices come back as GEPetSelect or GEPetChangeItem events
 * that fill the slots and send preview requests. Confirm buttons send ready requests and open
 * "pet_preview_panel"; GEPetOpRefreshCost repaints the cost and GEPetOpSuccess clears the active
 * mode. The selection is mirrored into PetManager fields that OnClose resets.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using T3Sheets;
using ZentaRix;
using FenteDex;
using Common;

public class CPetChangePanel : GameUIPanelBase
{
    /// <summary>
    /// Shows PetManager.mPetOpCost, filled only by RefreshCost and blanked whenever a selection is
    /// cleared.
    /// </summary>
    private UILabel mCost = null;

    /// <summary>
    /// Inherit slots: the old slot holds the main pet and the new slot holds the vice pet.
    /// </summary>
    private UIGameItemEx2 mInheritOld = null;
    private UIGameItemEx2 mInheritNew = null;
    /// <summary>
    /// Placeholder hint, hidden by OnSelectPetEvent after any pick and shown again by the clear
    /// paths.
    /// </summary>
    private GameObject mInheritTips = null;
    private GameObject mInheritObj = null;
    /// <summary>
    /// Records which inherit slot opened the picker, so OnSelectPetEvent knows whether the returned
    /// pet is the main pet or the vice pet.
    /// </summary>
    private bool isMainPet = false;

    /// <summary>
    /// Change slots: the old slot holds the pet being changed and the new slot holds the target
    /// form's sheet.
    /// </summary>
    private UIGameItemEx2 mChangeOld = null;
    private UIGameItemEx2 mChangeNew = null;
    private GameObject mChangeTips = null;
    private GameObject mChangeObj = null;

    /// <summary>
    /// Tracks whether the four event handlers are registered, so SetEventListener never adds or
    /// removes them twice.
    /// </summary>
    private bool mEveListen = false;

    /// <summary>
    /// Pet placed in the old slot in either mode; its entity_id is the first argument of every
    /// preview and ready request.
    /// </summary>
    private PBPetInfo mCurEatPet = null;
    /// <summary>
    /// Vice pet chosen in inherit mode; it is needed together with mCurEatPet before a legacy
    /// request is sent.
    /// </summary>
    private PBPetInfo mCurViceInheritPet = null;

    public CPetChangePanel()
    {
    }

    /// <summary>
    /// If "Anchor/Window" is missing, the method returns before anything is wired, so every field
    /// stays null; the rest of the class null-checks each field for that reason.
    /// </summary>
    private void Awake()
    {
        GameObject dialog = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if(null == dialog)
        {
            return;
        }

        // Looked up from the panel root with its own path rather than from the dialog, although it
        // is reached only when the dialog exists.
        UIButton close_btn = ObjectCommon.GetChildUIButton(gameObject, "cAnchor/bquit");
        if (null != close_btn)
        {
            EventDelegate.Set(close_btn.onClick, this.OnClickClose);
        }

        mCost = ObjectCommon.GetChildUILabel(dialog, "p2/Label1");
        if (null != mCost)
        {
            mCost.text = string.Empty;
        }

        //----Inherit------
        mInheritObj = ObjectCommon.GetChild(dialog, "lv0", false);

        UIButton op_btn = ObjectCommon.GetChildUIButton(dialog, "lv0/b_ok");
        if (null != op_btn)
        {
            EventDelegate.Set(op_btn.onClick, this.OnClickInherit);
        }

        UIButton pre_btn = ObjectCommon.GetChildUIButton(dialog, "lv0/btn1");
        if (null != pre_btn)
        {
            EventDelegate.Set(pre_btn.onClick, this.OnClickInheritPre);
        }

        mInheritTips = ObjectCommon.GetChild(dialog, "lv0/zb/l_tips0", false);

        GameObject child_go = ObjectCommon.GetChild(dialog, "lv0/zb/it0", false);
        if (null != child_go)
        {
            // The slot component is added at runtime, and its click callback opens the picker for
            // that slot.
            mInheritOld = child_go.AddComponent<UIGameItemEx2>();
            mInheritOld.SetOnClicked(this.OnOldItemClicked);
        }

        child_go = ObjectCommon.GetChild(dialog, "lv0/zb/it3", false);
        if (null != child_go)
        {
            mInheritNew = child_go.AddComponent<UIGameItemEx2>();
            mInheritNew.SetOnClicked(this.OnNewItemClicked);
        }

        UIButton ihelp_btn = ObjectCommon.GetChildUIButton(dialog, "lv0/Button");
        if (null != ihelp_btn)
        {
            EventDelegate.Set(ihelp_btn.onClick, this.OnClickIHelpBtn);
        }

        //----Change-----
        mChangeObj = ObjectCommon.GetChild(dialog, "lv1", false);

        UIButton c_op_btn = ObjectCommon.GetChildUIButton(dialog, "lv1/b_ok");
        if (null != c_op_btn)
        {
            EventDelegate.Set(c_op_btn.onClick, this.OnClickChange);
        }

        UIButton c_pre_btn = ObjectCommon.GetChildUIButton(dialog, "lv1/zb/btn1");
        if(null != c_pre_btn)
        {
            EventDelegate.Set(c_pre_btn.onClick, this.OnClickChangePre);
        }

        mChangeTips = ObjectCommon.GetChild(dialog, "lv1/zb/l_tips0", false);

        child_go = ObjectCommon.GetChild(dialog, "lv1/zb/it0", false);
        if (null != child_go)
        {
            mChangeOld = child_go.AddComponent<UIGameItemEx2>();
            mChangeOld.SetOnClicked(this.OnOldChangeClicked);
        }

        child_go = ObjectCommon.GetChild(dialog, "lv1/zb/it3", false);
        if (null != child_go)
        {
            mChangeNew = child_go.AddComponent<UIGameItemEx2>();
            mChangeNew.SetOnClicked(this.OnNewChangeClicked);
        }

        UIButton chelp_btn = ObjectCommon.GetChildUIButton(dialog, "lv1/Button");
        if (null != chelp_btn)
        {
            EventDelegate.Set(chelp_btn.onClick, OnClickCHelpBtn);
        }
    }

    /// <summary>
    /// Only a List&lt;string&gt; whose first entry parses as an int changes the mode; for example,
    /// ["1"] sets type 1, while ["x"] or null keeps the previous mCurUIOpType. Any type other than
    /// enPetChange shows the inherit section.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        List<string> param = showParam as List<string>;
        if (null != param && param.Count > 0)
        {
            int changeType = 0;
            bool ret = Int32.TryParse(param[0], out changeType);
            if (ret)
            {
                FenteDex.Singleton<PetManager>.GetInstance().mCurUIOpType = (EPetUIOpType)changeType;
            }
        }
        // Subscribes before the picker can open, so selection events reach this panel.
        this.SetEventListener(true);

        if (FenteDex.Singleton<PetManager>.GetInstance().mCurUIOpType == EPetUIOpType.enPetChange)
        {
            if (null != mChangeObj)
            {
                mChangeObj.SetActive(true);
            }

            if (null != mInheritObj)
            {
                mInheritObj.SetActive(false);
            }
        }
        else
        {
            if (null != mChangeObj)
            {
                mChangeObj.SetActive(false);
            }

            if (null != mInheritObj)
            {
                mInheritObj.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Clears the slot components and drops the cached references; event subscriptions are handled
    /// by OnClose.
    /// </summary>
    public override void OnRemove()
    {
        mCost = null;
        if (null != mInheritOld)
        {
            mInheritOld.Clear();
            mInheritOld = null;
        }
        if (null != mInheritNew)
        {
            mInheritNew.Clear();
            mInheritNew = null;
        }
        mInheritTips = null;

        if (null != mChangeOld)
        {
            mChangeOld.Clear();
            mChangeOld = null;
        }
        if (null != mChangeNew)
        {
            mChangeNew.Clear();
            mChangeNew = null;
        }
        mChangeTips = null;

        mInheritObj = null;
        mChangeObj = null;
    }

    /// <summary>
    /// Resets every PetManager field that this panel and the picker share, so a reopened panel
    /// starts empty; mCurUIOpType is left as it is, and OnShow reuses it when no parameter is
    /// given.
    /// </summary>
    public override void OnClose()
    {
        if(null != FenteDex.Singleton<PetManager>.GetInstance().mCurChangePetArray) FenteDex.Singleton<PetManager>.GetInstance().mCurChangePetArray.Clear();

        mCurEatPet = null;
        mCurViceInheritPet = null;
        isMainPet = false;
        FenteDex.Singleton<PetManager>.GetInstance().IsOpenChangePre = false;
        FenteDex.Singleton<PetManager>.GetInstance().IsOpenInheritPre = false;
        FenteDex.Singleton<PetManager>.GetInstance().mCurOpInfo = null;
        FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePetSheet = null;
        FenteDex.Singleton<PetManager>.GetInstance().mPetOpCost = 0;
        FenteDex.Singleton<PetManager>.GetInstance().mMainInheritEntityId = 0;
        FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePet = null;
        FenteDex.Singleton<PetManager>.GetInstance().mCurOpMainPet = null;

        if (null != mInheritOld)
        {
            mInheritOld.Clear();
        }
        if (null != mInheritNew)
        {
            mInheritNew.Clear();
        }

        if (null != mChangeOld)
        {
            mChangeOld.Clear();
        }
        if (null != mChangeNew)
        {
            mChangeNew.Clear();
        }

        // The hints are shown again because all slots were just cleared.
        if(null != mInheritTips)
        {
            mInheritTips.SetActive(true);
        }

        if(null != mChangeTips)
        {
            mChangeTips.SetActive(true);
        }

        if (null != mCost)
        {
            mCost.text = string.Empty;
        }

        // Unsubscribes last, after the shared state has been reset.
        SetEventListener(false);
    }


    /// <summary>
    /// Does nothing when the requested state matches mEveListen. Adding and removing use the same
    /// method groups, which is what lets RemoveProcessFunction find the registered handlers.
    /// </summary>
    private void SetEventListener(bool listen)
    {
        if (listen == mEveListen)
        {
            return;
        }

        if (listen)
        {
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPetSelect, OnSelectPetEvent);
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPetChangeItem, OnChangeNewItem);
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPetOpRefreshCost, RefreshCost);
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPetOpSuccess, PetOpSuccess);
            mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPetSelect, OnSelectPetEvent);
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPetChangeItem, OnChangeNewItem);
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPetOpRefreshCost, RefreshCost);
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPetOpSuccess, PetOpSuccess);
            mEveListen = false;
        }
    }

    /// <summary>
    /// Closes through the UI manager's rollback path instead of deactivating the object directly.
    /// </summary>
    private void OnClickClose()
    {
        GameUIManager.instance.CloseWindowToRollback("pet_change_panel");
    }

    /// <summary>
    /// Help page 0 covers the inherit section; OnClickCHelpBtn uses page 1 for the change section.
    /// </summary>
    private void OnClickIHelpBtn()
    {
        FenteDex.Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("pet_change_panel", 0);
    }

    private void OnClickCHelpBtn()
    {
        FenteDex.Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("pet_change_panel", 1);
    }

    /// <summary>
    /// Requires both the main pet and the vice pet; it sends their entity ids in that order, then
    /// opens the preview window that PetOpSuccess later closes.
    /// </summary>
    private void OnClickInherit()
    {
        if(null == mCurEatPet || null == mCurViceInheritPet)
        {
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("Pet_No_Put");
            return;
        }

        T3MsgHandle.MsgPet.SendPetLegacyReadyRequest(mCurEatPet.entity_id, mCurViceInheritPet.entity_id);
        GameUIManager.instance.ShowWindow("pet_preview_panel");
    }

    /// <summary>
    /// Sends the same request and opens the same window as OnClickInherit.
    /// </summary>
    private void OnClickInheritPre()
    {
        if (null == mCurEatPet || null == mCurViceInheritPet)
        {
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("Pet_No_Put");
            return;
        }

        T3MsgHandle.MsgPet.SendPetLegacyReadyRequest(mCurEatPet.entity_id, mCurViceInheritPet.entity_id);
        GameUIManager.instance.ShowWindow("pet_preview_panel");
    }
    /// <summary>
    /// The picker opens in CST_PetSelect mode, and its result arrives through GEPetSelect with
    /// isMainPet set to true.
    /// </summary>
    private void OnOldItemClicked(UIGameItemEx2 currentSelect)
    {
        isMainPet = true;
        FenteDex.Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_PetSelect);
        GameUIManager.instance.ShowWindow("skill_select_panel");
    }

    /// <summary>
    /// The vice pick is refused until a main pet is stored in PetManager.mCurOpMainPet, which
    /// OnSelectPetEvent sets. The picker then opens in CST_PetInherit mode.
    /// </summary>
    private void OnNewItemClicked(UIGameItemEx2 currentSelect)
    {
        if(null == FenteDex.Singleton<PetManager>.GetInstance().mCurOpMainPet)
        {
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("Pet_Inherit_NoMain");
            return;
        }

        isMainPet = false;
        FenteDex.Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_PetInherit);
        GameUIManager.instance.ShowWindow("skill_select_panel");
    }

    /// <summary>
    /// Runs after a successful inherit. It clears both slots, the vice pet and PetManager's main
    /// and vice fields, but leaves the local mCurEatPet unchanged.
    /// </summary>
    private void ClearInheritInfo()
    {
        if(mInheritOld != null)
        {
            mInheritOld.Clear();
        }
        if (mInheritNew != null)
        {
            mInheritNew.Clear();
        }
        mCurViceInheritPet = null;

        if (null != mCost)
        {
            mCost.text = string.Empty;
        }

        if(null != mInheritTips)
        {
            NGUITools.SetActiveSelf(mInheritTips, true);
        }
        FenteDex.Singleton<PetManager>.GetInstance().mMainInheritEntityId = 0;
        FenteDex.Singleton<PetManager>.GetInstance().mCurOpMainPet = null;
        FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePet = null;
        FenteDex.Singleton<PetManager>.GetInstance().IsOpenInheritPre = false;
        FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePetSheet = null;
    }

    /// <summary>
    /// The target form is read back from the new-change slot. If that slot has no sheet or no
    /// sheetID, the method returns without a message.
    /// </summary>
    private void OnClickChange()
    {
        if (null == mCurEatPet || null == mChangeNew)
        {
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("Pet_No_Put");
            return;
        }

        PetSheet change_sheet = mChangeNew.GetPetSheetEx();

        if(null == change_sheet || null == change_sheet.sheetID)
        {
            return;
        }

        // Sends the pet's entity id together with the numeric ID of the target form's sheet.
        T3MsgHandle.MsgPet.SendPetTransReadyRequest(mCurEatPet.entity_id, change_sheet.sheetID.ID);
        GameUIManager.instance.ShowWindow("pet_preview_panel");
    }

    private void OnClickChangePre()
    {
        if (null == mCurEatPet || null == mChangeNew)
        {
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("Pet_No_Put");
            return;
        }

        PetSheet change_sheet = mChangeNew.GetPetSheetEx();
        if (null == change_sheet || null == change_sheet.sheetID)
        {
            return;
        }

        T3MsgHandle.MsgPet.SendPetTransReadyRequest(mCurEatPet.entity_id, change_sheet.sheetID.ID);
        GameUIManager.instance.ShowWindow("pet_preview_panel");
    }

    /// <summary>
    /// Opens the same CST_PetSelect picker as the inherit main slot; change mode ignores isMainPet.
    /// </summary>
    private void OnOldChangeClicked(UIGameItemEx2 currentSelect)
    {
        FenteDex.Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_PetSelect);
        GameUIManager.instance.ShowWindow("skill_select_panel");
    }

    /// <summary>
    /// Shows the target form's name as a tooltip. A slot sheet without a sheetID resets the whole
    /// change selection instead.
    /// </summary>
    private void OnNewChangeClicked(UIGameItemEx2 currentSelect)
    {
        if(null == currentSelect || null == currentSelect.GetPetSheetEx())
        {
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("Pet_No_Put");
            return;
        }

        PetSheet changePetSheet = currentSelect.GetPetSheetEx();
        if (null == changePetSheet.sheetID)
        {
            ClearChangeInfo();
            return;
        }

        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowToolTip(changePetSheet.sheetID.Name);

    }

    /// <summary>
    /// Branches on the ChangePet length. Null or empty clears the target slot and shows
    /// "Pet_Change_NoFit". A single non-empty name fills the slot at once. Several names fill
    /// mCurChangePetArray and open the picker. A single entry that is an empty string matches no
    /// branch, so nothing changes.
    /// </summary>
    private void SetNewChangeItem(PetSheet petsheet)
    {
        if(null == petsheet || null == petsheet.ChangePet || petsheet.ChangePet.Length == 0)
        {
            if(null != mChangeNew)
            {
                mChangeNew.Clear();
            }
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("Pet_Change_NoFit");
            return;
        }
       
        //only one
        if(petsheet.ChangePet.Length == 1 && !string.IsNullOrEmpty(petsheet.ChangePet[0]))
        {
            PetSheet newSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(petsheet.ChangePet[0]);
            if(null == newSheet)
            {
                // An unknown sheet name leaves the slot and PetManager untouched.
                return;
            }
            FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePetSheet = newSheet;
            if (null != mChangeNew)
            {
                mChangeNew.SetPet(newSheet);
            }

            // OnSelectPetEvent sets mCurEatPet before it calls this method, so on that path the
            // preview request is sent.
            if (null != mCurEatPet)
            {
                // The numeric ID comes from a name lookup rather than from newSheet.sheetID,
                // unlike OnChangeNewItem.
                uint change_skId = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetIDByName(petsheet.ChangePet[0]);
                T3MsgHandle.MsgPet.SendPetTransPreviewRequest(mCurEatPet.entity_id, change_skId);
            }
            return;
        }
        //multi-pet
        if(petsheet.ChangePet.Length > 1)
        {
            // Clears the previous candidates first; the list is also cleared in ClearChangeInfo and
            // OnClose.
            FenteDex.Singleton<PetManager>.GetInstance().mCurChangePetArray.Clear();
            // Empty names are skipped. For example, {"A", "", "B"} stores A and B, so the picker
            // sees two candidates.
            for(int i = 0; i < petsheet.ChangePet.Length; i++)
            {
                if (string.IsNullOrEmpty(petsheet.ChangePet[i]))
                {
                    continue;
                }
                FenteDex.Singleton<PetManager>.GetInstance().mCurChangePetArray.Add(petsheet.ChangePet[i]);
            }

            // The picker opens in CST_PetChange mode, and the chosen form returns through
            // GEPetChangeItem to OnChangeNewItem.
            FenteDex.Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_PetChange);
            GameUIManager.instance.ShowWindow("skill_select_panel");
        }
    }

    /// <summary>
    /// Handles a form chosen from several candidates. Parameter 0 is the PetSheet, which is stored,
    /// placed in the slot and previewed in the same way as the single-candidate case.
    /// </summary>
    private void OnChangeNewItem(ClientEvent eve)
    {
        if (null == eve || eve.GetParametersCout() < 1)
        {
            return;
        }

        PetSheet petSheet = null;
        eve.GetParameter(ref petSheet, 0);

        if (null == petSheet)
        {
            return;
        }
        FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePetSheet = petSheet;
        if (null != mChangeNew)
        {
            mChangeNew.SetPet(petSheet);
        }

        if (null != mCurEatPet && null != petSheet && null != petSheet.sheetID)
        {
            T3MsgHandle.MsgPet.SendPetTransPreviewRequest(mCurEatPet.entity_id, petSheet.sheetID.ID);
        }
    }

    /// <summary>
    /// Resets the change section after success or for an invalid target: both slots, the chosen
    /// pet, the cost and the candidate list. PetManager's main pet is cleared, but its vice sheet
    /// is not.
    /// </summary>
    private void ClearChangeInfo()
    {
        if(null != mChangeNew)
        {
            mChangeNew.Clear();
        }
        if(null != mChangeOld)
        {
            mChangeOld.Clear();
        }

        if(null != mChangeTips)
        {
            mChangeTips.SetActive(true);
        }
        mCurEatPet = null;

        if (null != mCost)
        {
            mCost.text = string.Empty;
        }

        if(null != FenteDex.Singleton<PetManager>.GetInstance().mCurChangePetArray)
        {
            FenteDex.Singleton<PetManager>.GetInstance().mCurChangePetArray.Clear();
        }
        FenteDex.Singleton<PetManager>.GetInstance().IsOpenChangePre = false;
        FenteDex.Singleton<PetManager>.GetInstance().mCurOpMainPet = null;
    }

    /// <summary>
    /// Parameter 0 is the chosen PBPetInfo, which is resolved to its PetSheet through sheet_id; if
    /// either is missing, nothing changes. The pet is then routed by the current mode and, in
    /// inherit mode, by isMainPet.
    /// </summary>
    private void OnSelectPetEvent(ClientEvent eve)
    {
        if(null == eve)
        {
            return;
        }

        PBPetInfo pet = null;
        int count = eve.GetParametersCout();
        if (count > 0)
        {
            pet = eve.GetParameter<PBPetInfo>(0);
        }
        if (null == pet)
        {
            return;
        }

        PetSheet petInfo = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByID(pet.sheet_id) as PetSheet;
        if(null == petInfo)
        {
            return;
        }

        if (FenteDex.Singleton<PetManager>.GetInstance().mCurUIOpType == EPetUIOpType.enPetChange)
        {
            FenteDex.Singleton<PetManager>.GetInstance().IsOpenChangePre = false;

            if (null != mChangeOld)
            {
                mChangeOld.SetPet(petInfo);
            }

            // mCurEatPet must be set before SetNewChangeItem runs, because that method uses it for
            // the preview request.
            mCurEatPet = pet;
            SetNewChangeItem(petInfo);
            FenteDex.Singleton<PetManager>.GetInstance().mCurOpMainPet = pet;
        }
        else
        {
            // A new main pet also clears any earlier vice selection, in both the slot and
            // PetManager, so a stale vice pet is never paired with it.
            if(isMainPet)
            {
                if(mInheritOld != null)
                {
                    mInheritOld.SetPet(petInfo);
                }

                mCurEatPet = pet;
                FenteDex.Singleton<PetManager>.GetInstance().mMainInheritEntityId = pet.entity_id;
                FenteDex.Singleton<PetManager>.GetInstance().mCurOpMainPet = pet;
                if(mInheritNew != null)
                {
                    mInheritNew.Clear();
                }
                FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePet = null;
                FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePetSheet = null;
                mCurViceInheritPet = null;
            }
            else
            {
                mCurViceInheritPet = pet;
                FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePet = pet;
                FenteDex.Singleton<PetManager>.GetInstance().IsOpenInheritPre = false;

                if (mInheritNew != null)
                {
                    mInheritNew.SetPet(petInfo);
                }

                FenteDex.Singleton<PetManager>.GetInstance().mCurOpVicePetSheet = petInfo;

                // The legacy preview is sent only once a main pet exists; otherwise the vice pet
                // is only displayed.
                if(null != mCurEatPet)
                {
                    T3MsgHandle.MsgPet.SendPetLegacyPreviewRequest(mCurEatPet.entity_id, pet.entity_id);
                }
            }
        }

        // Both hints are hidden whatever the mode, because only one section is visible.
        if (mInheritTips != null)
        {
            NGUITools.SetActiveSelf(mInheritTips, false);
        }

        if(mChangeTips != null)
        {
            NGUITools.SetActiveSelf(mChangeTips, false);
        }

    }

    /// <summary>
    /// Returns true when the candidate's PetClass is at least that of the current pet's sheet. For
    /// example, with a current class of 3, a candidate of class 3 passes and one of class 2 fails.
    /// A missing pet or sheet returns false.
    /// </summary>
    private bool IsCanInherit(PetSheet petsheet)
    {
        if(null == mCurEatPet || null == petsheet)
        {
            return false;
        }

        PetSheet old = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(mCurEatPet.sheet_id);
        if(null == old)
        {
            return false;
        }

        if (petsheet.PetClass >= old.PetClass)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The label always shows mPetOpCost, and only the colour varies. It turns red only when a user
    /// entity exists and unbound yuanbao is below the cost: for example, a cost of 500 with 300
    /// held is red and 500 held is normal. Without a user entity, the money check is skipped.
    /// </summary>
    private void RefreshCost(ClientEvent eve)
    {
        EntityManager mgr = Singleton<EntityManager>.GetInstance();
        UserEntity player = mgr.GetUserEntity();
        if (null == player)
        {
            if(null != mCost)
            {
                mCost.text = Singleton<PetManager>.GetInstance().mPetOpCost.ToString();
                mCost.color = PkgSetting.MainText;
            }
            return;
        }

        long hasYuanBao = Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.UNBOUND_YUANBAO);

        if (hasYuanBao < Singleton<PetManager>.GetInstance().mPetOpCost)
        {
            if (null != mCost)
            {
                mCost.text = Singleton<PetManager>.GetInstance().mPetOpCost.ToString();
                mCost.color = PkgSetting.LackRed;
            }
            return;
        }

        if (null != mCost)
        {
            mCost.text = Singleton<PetManager>.GetInstance().mPetOpCost.ToString();
            mCost.color = PkgSetting.MainText;
        }
    }

    /// <summary>
    /// Clears whichever mode is active; only change mode shows a success message. It then closes
    /// the preview window that the confirm buttons opened.
    /// </summary>
    private void PetOpSuccess(ClientEvent eve)
    {
        if(FenteDex.Singleton<PetManager>.GetInstance().mCurUIOpType == EPetUIOpType.enPetChange)
        {
            ClearChangeInfo();
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("PetChangeSuccess");
        }
        else
        {
            ClearInheritInfo();
        }

        GameUIManager.instance.CloseWindowToRollback("pet_preview_panel");
    }
}
