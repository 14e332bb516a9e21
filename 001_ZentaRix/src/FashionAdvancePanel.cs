/*
 * Runs the fashion advance screen. The player fills a main and a vice fashion slot from the bag,
 * and the panel shows the advanced item, the materials needed against those held, and the prices;
 * confirming sends the advance request. FashionAdvanceManager holds the selection state and this
 * panel keeps only mirrored locations. Picking an item raises GEClickFashionItem, and the slots
 * are drawn only when the flush events registered in Awake arrive; OnRemove must unregister the
 * same handlers. An advance runs OnAdvanceClick, CheckCorrectly, FashionComsume,
 * VItemManager.WantConsume, a confirmation window, OnRealAdvance and finally SendAdvance.
 */
using UnityEngine;
using System;
using FenteDex;
using Common;
using System.Collections.Generic;
using Network.Packet;
using T3Utility;
using INVENTORY;
using T3Sheets;
using T3StringManager;
using ExUI;

internal class FashionAdvancePanel : TempPanelBase
{
    /// <summary>
    /// Reused buffer for the level-requirement message; CheckCorrectly resets Length to 0 before
    /// each use so old text is not kept.
    /// </summary>
    private StringBuilderEx mStrBuilder = new StringBuilderEx(32);
    /// <summary>
    /// Matches the three material indices, 0 to 2, that the panel asks the manager about.
    /// </summary>
    private const int MaterialCount = 3;
    /// <summary>
    /// Shows the main fashion sheet's FashionComsumeLingQi value.
    /// </summary>
    private UILabel mLabPriceXQ = null;
    /// <summary>
    /// Shows the money cost; FlushMoney and OnAdvancedInfoChanged both write it, and whichever runs
    /// last sets the value.
    /// </summary>
    private UILabel mLabPriceTQ = null;
    /// <summary>
    /// Shows the legacy YB cost; FlushMoney makes it visible only while the checkbox is checked.
    /// </summary>
    private UILabel mLabPriceYB = null;
    /// <summary>
    /// Icon for the YB cost, shown and hidden together with mLabPriceYB.
    /// </summary>
    private UISprite mSpriteYB = null;
    private ExUIRichLabel mMainRichLabel = null;
    private ExUIRichLabel mPreLookRichLabel = null;
    private UIButton mAdvanceBtn = null;
    /// <summary>
    /// Preview icon for the item the main fashion advances into (AdvanceFashionSheet).
    /// </summary>
    private UIGameItemEx2 mPreLookIcon = null;
    private UIGameItemEx2 mMainFashionIcon = null;
    private UIGameItemEx2 mViceFashionIcon = null;
    private ExUIButton mSelectMainFashionBtn = null;
    /// <summary>
    /// Shows material index 1 with its held and needed counts; index 0 has no icon here.
    /// </summary>
    private UIGameItemEx2 mItemOne = null;
    /// <summary>
    /// Shows material index 2 with its held and needed counts.
    /// </summary>
    private UIGameItemEx2 mItemTwo = null;
    /// <summary>
    /// When checked, the YB cost is added to the consume call, the money price includes the legacy
    /// cost, the effect plays, and SendAdvance receives true.
    /// </summary>
    private ExUICheckbox mFashionProChkBox = null;
    /// <summary>
    /// Panel copy of the main slot location; null means the slot is empty, and the icon click
    /// handler uses this to choose between opening the picker and clearing the slot.
    /// </summary>
    private TInvLocation mMainInvLoc = null;
    /// <summary>
    /// Panel copy of the vice slot location; FlushViceFashionInfo copies it from the manager, not
    /// the selection callback.
    /// </summary>
    private TInvLocation mViceInvLoc = null;
    private AudioSource mSuccessAudio = null;
    private UIDynamicEffect mEffect = null;
    private UILabel mMainFashionLabel = null;
    private UILabel mViceFashionLabel = null;

    void Awake()
    {
        // Binds the advance button, whose click starts the validation and consume chain.
        mAdvanceBtn= ObjectCommon.GetChildUIButton(gameObject,"b1");
        if (mAdvanceBtn!=null)
            EventDelegate.Set(mAdvanceBtn.onClick, OnAdvanceClick);
               
        // Success sound, restarted when GEClearFashionInfo arrives and stopped in OnShow.
        mSuccessAudio = ObjectCommon.GetChildComponent<AudioSource>(gameObject, "music/m_monster");
        
        // AddChildComponent attaches the item widget to the named child instead of only looking it
        // up.
        mPreLookIcon = ObjectCommon.AddChildComponent<UIGameItemEx2>(gameObject, "it0");
            
        mMainFashionIcon = ObjectCommon.AddChildComponent<UIGameItemEx2>(gameObject, "it1");
        // The main and vice icons act as toggles: a click on an empty slot opens the picker, and a
        // click on a filled slot empties it.
        if (mMainFashionIcon != null)
            mMainFashionIcon.SetOnClicked(OnSelectMainFashionClick);
        mMainFashionLabel=ObjectCommon.GetChildUILabel(gameObject,"l_tips1");

        mViceFashionIcon = ObjectCommon.AddChildComponent<UIGameItemEx2>(gameObject, "it2");
        if (mViceFashionIcon != null)
            mViceFashionIcon.SetOnClicked(OnSelectViceFashionClick);
        mViceFashionLabel=ObjectCommon.GetChildUILabel(gameObject,"l_tips2");

        mMainRichLabel= ObjectCommon.GetChildExUIRichLabel(gameObject, "rl5");
        mPreLookRichLabel= ObjectCommon.GetChildExUIRichLabel(gameObject, "rl4");
                
        mLabPriceTQ= ObjectCommon.GetChildUILabel(gameObject, "p1/Label1");
        mLabPriceYB= ObjectCommon.GetChildUILabel(gameObject, "p2/Label2");
        mLabPriceXQ= ObjectCommon.GetChildUILabel(gameObject, "p3/Label3");
        mSpriteYB=ObjectCommon.GetChildUISprite(gameObject, "Img2");
        // Prices start at "0" until a main fashion is shown.
        ClearPrice();

        UIButton btn = ObjectCommon.GetChildUIButton(gameObject, "p1");
        if (btn != null)
        {
            // Each price row binds its own consume-type value, which OnClickMoneyTipBtn casts to
            // TConsumeType to show that currency's tip.
            EventDelegate.Set(btn.onClick, OnClickMoneyTipBtn, 8);
        }

        btn = ObjectCommon.GetChildUIButton(gameObject, "p2");
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnClickMoneyTipBtn, 5);
        }

        btn = ObjectCommon.GetChildUIButton(gameObject, "p3");
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnClickMoneyTipBtn, 9);
        }

        mItemOne = ObjectCommon.AddChildComponent<UIGameItemEx2>(gameObject, "it3");
        if (mItemOne != null)
            mItemOne.SetOnClicked(OnClickItem);
        mItemTwo = ObjectCommon.AddChildComponent<UIGameItemEx2>(gameObject, "it4");
        if (mItemTwo != null)
            mItemTwo.SetOnClicked(OnClickItem);

        mFashionProChkBox = ObjectCommon.GetChildCheckBox(gameObject, "cb");
        if (mFashionProChkBox != null)
        {
            // Starts unchecked so the hidden YB cost, the stopped effect and the plain consume
            // path all agree when the panel first opens.
            mFashionProChkBox.isChecked = false;
            mFashionProChkBox.onClickEvent = OnClickFashionProChkBox;
        }
        mEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(gameObject,"cb/effect");
        // Five handlers go on the shared ClientEventManager; OnRemove removes exactly these five,
        // so any handler added here needs a matching removal there.
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEFlushMainFashionInfo, FlushMainFashionInfo);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEFlushViceFashionInfo, FlushViceFashionInfo);        
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMoneyChanged, OnAdvancedInfoChanged);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEClearFashionInfo, ClearFashionInfo);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEFlushFashionMoney, FlushMoney);
        
    }


    /// <summary>
    /// Entry point of the advance chain; nothing is spent unless CheckCorrectly passes.
    /// </summary>
    void OnAdvanceClick()
    {
        if (CheckCorrectly())
        {
            // Both branches call FashionComsume, so this setting does not change the result here.
            if(xyjClient.Setting.FashionPropertySwap == 1)
            {
                FashionComsume();
            }
            else
            {
                FashionComsume();
            }            
        }
    }

    /// <summary>
    /// Asks VItemManager to take the LingQi cost for FashionAdvance. With the checkbox checked it
    /// also passes the legacy YB cost as the last argument, otherwise 0, and it picks the callback
    /// that opens the matching confirmation text.
    /// </summary>
    private void FashionComsume()
    {
        bool isFashionPro = false;
        if (mFashionProChkBox != null)
        {
            isFashionPro = mFashionProChkBox.isChecked;
        }
        if (isFashionPro)
        {            
            Singleton<VItemManager>.GetInstance().WantConsume(TConsumeFunction.FashionAdvance, FashionAdvanceManager.GetInstance().GetComsumeLingQi(), PropopertyCheck, null, null, false, null, FashionAdvanceManager.GetInstance().GetLegacyUBYBCost());
        }
        else
        {
            Singleton<VItemManager>.GetInstance().WantConsume(TConsumeFunction.FashionAdvance, FashionAdvanceManager.GetInstance().GetComsumeLingQi(), PropopertyNoneCheck, null, null, false, null, 0);
        }
    }

    /// <summary>
    /// Confirmation for the checked path; accepting it runs OnRealAdvance.
    /// </summary>
    private void PropopertyCheck()
    {
        Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(StringManagerParser.instance().GetStaticStringVal("FashionAdvancePropertyTips"), OnRealAdvance, null, TConsumeFunction.None);
    }

    /// <summary>
    /// Confirmation for the unchecked path; accepting it runs OnRealAdvance.
    /// </summary>
    private void PropopertyNoneCheck()
    {
        Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(StringManagerParser.instance().GetStaticStringVal("FashionAdvanceProNoneTips"), OnRealAdvance, null, TConsumeFunction.None);
    }

    /// <summary>
    /// Reads the checkbox again when the player confirms, so the mode sent is the checkbox state at
    /// that moment.
    /// </summary>
    private void OnRealAdvance()
    {        
        bool isFashionPro = false;
        if (mFashionProChkBox != null)
        {
            isFashionPro = mFashionProChkBox.isChecked;
        }
        Singleton<FashionAdvanceManager>.GetInstance().SendAdvance(isFashionPro);
    }

    /// <summary>
    /// Full pre-advance validation, run in order and stopping at the first failure; some failures
    /// show a message and others return silently. Int32.MaxValue and uint.MaxValue from the manager
    /// are sentinels for a value it could not resolve. Materials 1 and 2 are optional: a null sheet
    /// skips the check.
    /// </summary>
    bool CheckCorrectly()
    {
        if (!Singleton<FashionAdvanceManager>.GetInstance().MainFashionFilled)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("PUT_MAINFASHION_FIRST");
            return false;
        }

        if (Singleton<FashionAdvanceManager>.GetInstance().ViceFashionSheet == null)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("FASHION_TRANS_EMPTY");
            return false;
        }

        if (Singleton<FashionAdvanceManager>.GetInstance().GetComsumeLingQi() == Int32.MaxValue)
        {
            return false;
        }

        if (!Singleton<FashionAdvanceManager>.GetInstance().checkSameSheet())
        {
            return false;
        }

        ItemSheet mainFashionSheet = Singleton<FashionAdvanceManager>.GetInstance().MainFashionSheet;
        if (mainFashionSheet == null)
        {
            return false;
        }

        ItemSheet materialOneSheet = Singleton<FashionAdvanceManager>.GetInstance().GetMaterialSheet(0);
        if (materialOneSheet == null)
        {
            return false;
        }

        // Material 0 is counted by sheet name across bag and equipment (enBagEquip); the int
        // against uint comparison below widens both to long. Example: 1 held and 2 needed gives 1
        // < 2, so "NO_FASHION" is shown.
        int materialOneNumber = (int)Singleton<PlayerInvManager>.GetInstance().GetItemCount(materialOneSheet.sheetID.Name, TItemAssemble.enBagEquip, false);
        UInt32 neededNumber = Singleton<FashionAdvanceManager>.GetInstance().GetMaterialNumber(0);
        if (neededNumber == uint.MaxValue)
        {
            return false;
        }

        if (materialOneNumber < neededNumber)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("NO_FASHION");
            return false;
        }

        UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (userEntity == null)
        {
            return false;
        }

        // Required character level for the advance; the value is inserted into the
        // LowerLevelThanFashion format string as its first argument.
        int advanceLevel = Singleton<FashionAdvanceManager>.GetInstance().getAdvanceFashionLevel();
        if (advanceLevel == int.MaxValue)
        {
            return false;
        }
        if (userEntity.GetLevelValue() < advanceLevel)
        {
            mStrBuilder.Length = 0;
            mStrBuilder.AppendFormat(StringManagerParser.instance().GetStaticStringVal("LowerLevelThanFashion"), advanceLevel);
            Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(mStrBuilder.ToString(), string.Empty);
            return false;
        }

        // Material index 1 is counted in the bag only and reports the MATERIAL_ONE messages.
        ItemSheet materialTwoSheet = Singleton<FashionAdvanceManager>.GetInstance().GetMaterialSheet(1);
        UInt32 materialTwoNumber = Singleton<FashionAdvanceManager>.GetInstance().GetMaterialNumber(1);
        if (materialTwoSheet != null)
        {
            if (materialTwoNumber == uint.MaxValue)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage("MATERIAL_ONE_NUMBER_ERROR");
                return false;
            }
            int holdingNumber = (int)Singleton<PlayerInvManager>.GetInstance().GetItemCount(materialTwoSheet, TItemAssemble.enBag, false);
            if (holdingNumber < (int)materialTwoNumber)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage("MATERIAL_ONE_NOT_ENOUGH");
                return false;
            }
        }

        // Material index 2 is counted in the bag only and reports the MATERIAL_TWO messages.
        ItemSheet materialThreeSheet = Singleton<FashionAdvanceManager>.GetInstance().GetMaterialSheet(2);
        UInt32 materialThreeNumber = Singleton<FashionAdvanceManager>.GetInstance().GetMaterialNumber(2);
        if (materialThreeSheet != null)
        {
            if (materialThreeNumber == uint.MaxValue)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage("MATERIAL_TWO_NUMBER_ERROR");
                return false;
            }
            var holdingNumber = Singleton<PlayerInvManager>.GetInstance().GetItemCount(materialThreeSheet, TItemAssemble.enBag, false);
            if (holdingNumber < materialThreeNumber)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage("MATERIAL_TWO_NOT_ENOUGH");
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Runs on GEMoneyChanged. Without a main sheet it empties the main slot, which also resets the
    /// manager; otherwise it rewrites the LingQi and money prices straight from the sheet.
    /// </summary>
    void OnAdvancedInfoChanged(ClientEvent eve)
    {
        ItemSheet mainFashionSheet = Singleton<FashionAdvanceManager>.GetInstance().MainFashionSheet;
        if (mainFashionSheet == null)
        {
            clearFashionItem(FashioAdvanceMode.MainFashion);
            return;
        }
        if (mLabPriceXQ != null)
        {
            mLabPriceXQ.text = mainFashionSheet.FashionComsumeLingQi.ToString();
        }
        if (mLabPriceTQ != null)
        {
            mLabPriceTQ.text = (mainFashionSheet.FashionComsumeMoney).ToString();
        }
        PlayBtnEffect();
    }

    /// <summary>
    /// Silent version of CheckCorrectly that is stricter. The main item must still exist in the bag
    /// at the manager's ItemIndex, and materials 1 and 2 must both have sheets and counts.
    /// PlayBtnEffect calls it after each refresh.
    /// </summary>
    bool CheckFashionAdvance()
    {
        if (Singleton<FashionAdvanceManager>.GetInstance().GetComsumeLingQi() == Int32.MaxValue)
        {
            return false;
        }

        if (!Singleton<FashionAdvanceManager>.GetInstance().MainFashionFilled)
        {
            return false;
        }

        if (Singleton<FashionAdvanceManager>.GetInstance().ViceFashionSheet == null)
        {
            return false;
        }

        if (!Singleton<FashionAdvanceManager>.GetInstance().checkSameSheet())
        {
            return false;
        }

        ItemSheet mainFashionSheet = Singleton<FashionAdvanceManager>.GetInstance().MainFashionSheet;
        if (mainFashionSheet == null)
        {
            return false;
        }

        // Looks the main item up in the bag (enBag) by index, while material 0 below is counted in
        // bag and equipment.
        GameItemSlot mainFashionInfo = Singleton<PlayerInvManager>.GetInstance().GetItem(INVENTORY.TInventory.enBag, Singleton<FashionAdvanceManager>.GetInstance().ItemIndex);
        if (mainFashionInfo == null)
        {
            return false;
        }
				
		ItemSheet materialOneSheet = Singleton<FashionAdvanceManager>.GetInstance().GetMaterialSheet(0);
        if (materialOneSheet == null)
        {
            return false;
        }

        int materialOneNumber = (int)Singleton<PlayerInvManager>.GetInstance().GetItemCount(materialOneSheet.sheetID.Name, TItemAssemble.enBagEquip, false);
        UInt32 neededNumber = Singleton<FashionAdvanceManager>.GetInstance().GetMaterialNumber(0);
        if (neededNumber == uint.MaxValue)
        {
            return false;
        }

        if (materialOneNumber < neededNumber)
        {
            return false;
        }


        UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (userEntity == null)
        {
            return false;
        }

        int advanceLevel = Singleton<FashionAdvanceManager>.GetInstance().getAdvanceFashionLevel();
        if (advanceLevel == int.MaxValue)
        {
            return false;
        }
        if (userEntity.GetLevelValue() < advanceLevel)
        {
            return false;
        }

        ItemSheet materialTwoSheet = Singleton<FashionAdvanceManager>.GetInstance().GetMaterialSheet(1);
        if (materialTwoSheet == null)
        {
            return false;
        }
        UInt32 materialTwoNumber = Singleton<FashionAdvanceManager>.GetInstance().GetMaterialNumber(1);
        if (materialTwoNumber == uint.MaxValue)
        {
            return false;
        }
        int holdingTwoNumber = (int)Singleton<PlayerInvManager>.GetInstance().GetItemCount(materialTwoSheet, TItemAssemble.enBag, false);
        if (holdingTwoNumber < (int)materialTwoNumber)
        {
            return false;
        }

        ItemSheet materialThreeSheet = Singleton<FashionAdvanceManager>.GetInstance().GetMaterialSheet(2);
        if (materialThreeSheet == null)
        {
            return false;
        }
        UInt32 materialThreeNumber = Singleton<FashionAdvanceManager>.GetInstance().GetMaterialNumber(2);
        if (materialThreeNumber == uint.MaxValue)
        {
            return false;
        }
        var holdingThreeNumber = Singleton<PlayerInvManager>.GetInstance().GetItemCount(materialThreeSheet, TItemAssemble.enBag, false);
        if (holdingThreeNumber < materialThreeNumber)
        {
            return false;
        }
        return true;
    }

    void OnCloseClick()
    {

    }

    /// <summary>
    /// Clearing the main slot goes through clearFashionItem(MainFashion), which also empties the
    /// vice slot. That is why both hint labels are shown again and the name labels are blanked.
    /// </summary>
    void OnSelectMainFashionClick(UIGameItemEx2 currentSelect)
    {
        if (mMainInvLoc == null)
            ShowSelectionPanel(FashioAdvanceMode.MainFashion);
        else
        {
            setFashionSelete(FashioAdvanceMode.MainFashion, null);
            if (mMainRichLabel != null)
            {
                mMainRichLabel.text = string.Empty;
            }
            if (mPreLookRichLabel != null)
            {
                mPreLookRichLabel.text = string.Empty;
            }            
            if (mMainFashionLabel != null)
            {
                mMainFashionLabel.gameObject.SetActive(true);
            }
            if (mViceFashionLabel != null)
            {
                mViceFashionLabel.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Clearing the vice slot leaves the main slot and its preview untouched, so only the vice hint
    /// returns.
    /// </summary>
    void OnSelectViceFashionClick(UIGameItemEx2 currentSelect)
    {
        if (mViceInvLoc == null)
            ShowSelectionPanel(FashioAdvanceMode.ViceFashion);
        else
        {
            setFashionSelete(FashioAdvanceMode.ViceFashion, null);
            if (mViceFashionLabel != null)
            {
                mViceFashionLabel.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// A null slot, or one without a sheet, clears the given mode's slot; a slot that has a sheet
    /// leaves the panel unchanged.
    /// </summary>
    void setFashionSelete(FashioAdvanceMode mode, GameItemSlot fashionItem)
    {        
        ItemSheet itemSheet = null;
        if (fashionItem != null)
        {
            itemSheet = fashionItem.GetSheet();
        }
        if (itemSheet == null)
        {
            clearFashionItem(mode);
            return;
        }
    }

    /// <summary>
    /// Opens the shared item picker for one slot. The location of the other slot is excluded so one
    /// item cannot fill both slots. The list holds non-wing fashions from bag and equipment, sorted
    /// by PlayerInvManager. FashionMode is stored on the manager so the later selection is applied
    /// to the right slot.
    /// </summary>
    void ShowSelectionPanel(FashioAdvanceMode mode)
    {
        List<TInvLocation> excludeList=new List<TInvLocation>();
        if (mode == FashioAdvanceMode.MainFashion)
        {
            // Resets the local copy before picking; if the picker is dismissed, the slot stays
            // empty locally until a flush event restores it from the manager.
            mMainInvLoc = null;            
            if (mViceInvLoc!=null)
            {
                excludeList.Add(mViceInvLoc);
            }
            PlayerInvManager.CItemFilterParam filterParam = PlayerInvManager.GetInstance().GetFormulaFilterParam(TItemSelectType.FashionNotWings);
            List<TInvLocation> invList = Singleton<PlayerInvManager>.GetInstance().GetSortedList(filterParam, TItemAssemble.enBagEquip, excludeList);            
            Singleton<CommonSelectManager>.GetInstance().ShowItemSelect(CommonSelectType.CST_InvLocation, OnMainFashSelectd, invList);
            Singleton<FashionAdvanceManager>.GetInstance().FashionMode = mode;
        }
        else
        {
            mViceInvLoc = null;            
            if (mMainInvLoc!=null)
            {
                excludeList.Add(mMainInvLoc);
            }

            PlayerInvManager.CItemFilterParam filterParam = PlayerInvManager.GetInstance().GetFormulaFilterParam(TItemSelectType.FashionNotWings);
            List<TInvLocation> invList = Singleton<PlayerInvManager>.GetInstance().GetSortedList(filterParam, TItemAssemble.enBagEquip, excludeList);            
            Singleton<CommonSelectManager>.GetInstance().ShowItemSelect(CommonSelectType.CST_InvLocation, OnViceFashSelectd, invList);
            // Only the vice branch also opens the "skill_select_panel" window.
            GameUIManager.instance.ShowWindow("skill_select_panel", true);
            Singleton<FashionAdvanceManager>.GetInstance().FashionMode = mode;
        }
    }

    /// <summary>
    /// Picker callback for the main slot: raises GEClickFashionItem with the chosen location and
    /// records it locally. The icons themselves are filled later by FlushMainFashionInfo.
    /// </summary>
    public void OnMainFashSelectd(System.Object param)
    {
        TInvLocation invLocation = param as TInvLocation;
        if (invLocation == null)
        {
            return;
        }
        // AddEvent returns the queued event so the location can be attached; if it returns null,
        // the event carries no parameter.
        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEClickFashionItem);
        if (eve != null)
            eve.AddParameter(invLocation);
        mMainInvLoc = invLocation;
        if (mMainFashionLabel != null)
        {
            mMainFashionLabel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// A vice item is refused until a main item is recorded. Unlike the main callback, this does
    /// not set mViceInvLoc; FlushViceFashionInfo sets it from the manager.
    /// </summary>
    public void OnViceFashSelectd(System.Object param)
    {
        if (mMainInvLoc == null)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("PUT_MAINFASHION_FIRST");
            return;
        }
        TInvLocation invLocation = param as TInvLocation;
        if (invLocation == null)
        {
            return;
        }
        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEClickFashionItem);
        if (eve != null)
            eve.AddParameter(invLocation);
    }

    /// <summary>
    /// Material icon click: shows the item tooltip in obtain mode, and does nothing for an empty
    /// icon.
    /// </summary>
    void OnClickItem(UIGameItemEx2 currentSelect)
    {
        if (currentSelect == null)
        {
            return;
        }

        ItemSheet itemSheet = currentSelect.GetSheet();
        if (itemSheet == null)
        {
            return;
        }
        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(itemSheet, ShowTipsType.STT_Obtain);
    }


    /// <summary>
    /// Keeps the checkbox effect in step with the checkbox: it plays while checked and closes
    /// otherwise. Missing either widget skips the update.
    /// </summary>
    private void ChangeEffectStatus()
    {
        if (mEffect == null || mFashionProChkBox == null)
        {
            return;
        }
        if (mFashionProChkBox.isChecked)
        {            
            mEffect.OnPlay(-1);
        }
        else
        {
            
            mEffect.OnClose();
        }
    }

    /// <summary>
    /// Recomputes prices first so the YB row and the money total match the new checkbox state, then
    /// updates the effect.
    /// </summary>
    private void OnClickFashionProChkBox()
    {
        FlushMoney(null);
        ChangeEffectStatus();
    }

    /// <summary>
    /// The index comes from the values bound in Awake for the three price rows.
    /// </summary>
    private void OnClickMoneyTipBtn(int index)
    {
        FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().ShowMoneyTip((Common.TConsumeType)index);
    }
    /// <summary>
    /// Rebuilds the panel from manager state each time it opens: it stops any leftover sound, syncs
    /// the effect, resets the labels, then raises both flush events to redraw the slots.
    /// </summary>
    public override void OnShow(System.Object showParam = null)
    {
        if (mSuccessAudio != null)
        {
            mSuccessAudio.Stop();
        }
        ChangeEffectStatus();
        ClearTipsLabel();        
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFlushMainFashionInfo);        
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFlushViceFashionInfo);

    }

    /// <summary>
    /// Tooltip for material index 1 using the plain sheet mode (STT_ItemSheet).
    /// </summary>
    void OnShowTipClickOne()
    {
        ItemSheet itemSheet = Singleton<FashionAdvanceManager>.GetInstance().GetMaterialSheet(1);
        if (itemSheet != null)
        {
            Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(itemSheet, ShowTipsType.STT_ItemSheet);
        }
    }

    /// <summary>
    /// Tooltip for material index 2 using the plain sheet mode.
    /// </summary>
    void OnShowTipClickTwo()
    {
        ItemSheet itemSheet = Singleton<FashionAdvanceManager>.GetInstance().GetMaterialSheet(2);
        if (itemSheet != null)
        {
            Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(itemSheet, ShowTipsType.STT_ItemSheet);
        }        
    }

    /// <summary>
    /// Clears only the panel side; the manager keeps its selection, so the next OnShow can redraw
    /// the same slots through the flush events.
    /// </summary>
    public override void OnClose()
    {        
        ClearPanelInfo();
    }

    /// <summary>
    /// Releases widget references, clears item widgets, and unregisters the five handlers added in
    /// Awake.
    /// </summary>
    public override void OnRemove()
    {
        if (mLabPriceXQ != null)
        {
            mLabPriceXQ = null;
        }
        if (mLabPriceTQ != null)
        {
            mLabPriceTQ = null;
        }
        if (mLabPriceYB != null)
        {
            mLabPriceYB = null;
        }
        if (mMainRichLabel != null)
        {
            mMainRichLabel = null;
        }
        if (mPreLookRichLabel != null)
        {
            mPreLookRichLabel = null;
        }
        if (mAdvanceBtn != null)
        {            
            mAdvanceBtn = null;
        }
        if (mPreLookIcon != null)
        {
            mPreLookIcon.Clear();
            mPreLookIcon = null;
        }
        if (mMainFashionIcon != null)
        {
            mMainFashionIcon.Clear();
            mMainFashionIcon = null;
        }
        mMainFashionLabel= null;
        if (mViceFashionIcon != null)
        {
            mViceFashionIcon.Clear();
            mViceFashionIcon = null;
        }
        mViceFashionLabel= null;
        if (mSelectMainFashionBtn != null)
        {
            mSelectMainFashionBtn.OnButtonClick = null;
            mSelectMainFashionBtn = null;
        }
        if (mItemOne != null)
        {
            mItemOne.Clear();
            mItemOne = null;
        }
        if (mItemTwo != null)
        {
            mItemTwo.Clear();
            mItemTwo = null;
        }
        if (mMainInvLoc != null)
        {
            mMainInvLoc = null;
        }
        if (mViceInvLoc != null)
        {
            mViceInvLoc = null;
        }
        if (mSpriteYB != null)
            mSpriteYB = null;
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFlushMainFashionInfo, FlushMainFashionInfo);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMoneyChanged, OnAdvancedInfoChanged);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFlushViceFashionInfo, FlushViceFashionInfo);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEClearFashionInfo, ClearFashionInfo);        
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFlushFashionMoney, FlushMoney);
    }

    /// <summary>
    /// Runs on GEClearFashionInfo: restarts the success sound from the beginning (Stop then Play),
    /// clears the panel and labels, and resets the manager selection.
    /// </summary>
    private void ClearFashionInfo(ClientEvent eve)
    {
        if (mSuccessAudio != null)
        {
            mSuccessAudio.Stop();
            mSuccessAudio.Play();
        }
        ClearPanelInfo();
        ClearTipsLabel();        
        Singleton<FashionAdvanceManager>.GetInstance().ResetInfo();
    }

    /// <summary>
    /// Redraws the vice slot from the manager's ViceInvLoc. The vice item must exist, and the main
    /// location and item must also be valid, otherwise the main slot is cleared and that empties
    /// everything. The vice must match the main in FashionQuality and m_ItemType; a main of quality
    /// 3 with a vice of quality 2 clears only the vice.
    /// </summary>
    void FlushViceFashionInfo(ClientEvent eve)
    {        
        if (eve == null)
        {            
            clearFashionItem(FashioAdvanceMode.ViceFashion);
            return;
        }
        TInvLocation invLocation = Singleton<FashionAdvanceManager>.GetInstance().ViceInvLoc ;
        mViceInvLoc = invLocation;
        if (invLocation == null)
        {            
            clearFashionItem(FashioAdvanceMode.ViceFashion);
            if (mViceFashionLabel!=null)
            {
                mViceFashionLabel.gameObject.SetActive(true);
            }
            return;
        }
        
        GameItemSlot iteminfoone = Singleton<PlayerInvManager>.GetInstance().GetItem(invLocation);
        if (iteminfoone == null || iteminfoone.GetSheet() == null)
        {           
            clearFashionItem(FashioAdvanceMode.ViceFashion);
            if (mViceFashionLabel!=null)
            {
                mViceFashionLabel.gameObject.SetActive(true);
            }
            return;
        }
        TInvLocation mainFashionLocation = Singleton<FashionAdvanceManager>.GetInstance().MainInvLoc;
        if (mainFashionLocation == null)
        {            
            clearFashionItem(FashioAdvanceMode.MainFashion);
            return;
        }
        GameItemSlot mainGameItemSlot = Singleton<PlayerInvManager>.GetInstance().GetItem(mainFashionLocation);
        if (mainGameItemSlot == null || mainGameItemSlot.GetSheet() == null)
        {            
            clearFashionItem(FashioAdvanceMode.MainFashion);
            return;
        }
        if (iteminfoone.GetSheet().FashionQuality != mainGameItemSlot.GetSheet().FashionQuality || iteminfoone.GetSheet().m_ItemType != mainGameItemSlot.GetSheet().m_ItemType)
        {
            clearFashionItem(FashioAdvanceMode.ViceFashion);
            return;
        }

        if (mViceFashionIcon != null)
        {            
            mViceFashionIcon.SetInfo(invLocation, ERole.NB_ROLES, ESex.NoSex);
        }     
        if (mViceFashionLabel != null)
        {
            mViceFashionLabel.gameObject.SetActive(false);
        }
        PlayBtnEffect();
    }

    /// <summary>
    /// Redraws the main slot, its preview, the materials and the prices from manager state; the
    /// main item must exist and be a fashion type. Each return below stops the rest. A missing
    /// advance sheet leaves the hint visible and mMainInvLoc unchanged. A missing material 1 skips
    /// material 2, the LingQi price and the money refresh.
    /// </summary>
    void FlushMainFashionInfo(ClientEvent eve)
    {
        if (eve == null)
        {
            clearFashionItem(FashioAdvanceMode.MainFashion);
            return;
        }
        ItemSheet mainFashionSheet = Singleton<FashionAdvanceManager>.GetInstance().MainFashionSheet;
        if (mainFashionSheet == null)
        {            
            clearFashionItem(FashioAdvanceMode.MainFashion);
            return;
        }
        TInvLocation invLocation = Singleton<FashionAdvanceManager>.GetInstance().MainInvLoc;
        if (invLocation == null)
        {            
            clearFashionItem(FashioAdvanceMode.MainFashion);
            return;
        }
        GameItemSlot gameItemSlot = Singleton<PlayerInvManager>.GetInstance().GetItem(invLocation);
        if (gameItemSlot == null || gameItemSlot.GetSheet() == null || !ItemTypeSupport.isFashion(gameItemSlot.GetSheet().m_ItemType))
        {            
            clearFashionItem(FashioAdvanceMode.MainFashion);
            return;
        }

        if (mMainFashionIcon != null)
        {   
            mMainFashionIcon.SetInfo(invLocation,ERole.NB_ROLES,ESex.NoSex);
            if (mMainRichLabel != null)
            {
                mMainRichLabel.text = mainFashionSheet.m_Name;
            }
        }
        ItemSheet advanceFashionSheet = Singleton<FashionAdvanceManager>.GetInstance().AdvanceFashionSheet;
        if (advanceFashionSheet == null)
        {
            return;
        }
        if (advanceFashionSheet != null && mPreLookIcon != null)
        {            
            mPreLookIcon.SetSheet(advanceFashionSheet, false);
            if (mPreLookRichLabel != null)
            {
                mPreLookRichLabel.text = advanceFashionSheet.m_Name;
            }
        }
        if (mMainFashionLabel != null)
        {
            mMainFashionLabel.gameObject.SetActive(false);
        }

        // The local main location is recorded only once the preview is known, so a main item
        // without an advance sheet still counts as empty for the icon click toggle.
        mMainInvLoc = invLocation;
        ItemSheet materialOneSheet = Singleton<FashionAdvanceManager>.GetInstance().GetMaterialSheet(1);
        if (materialOneSheet == null)
        {
            return;
        }
        if (mItemOne != null)
        {
            UInt32 neededNumber = Singleton<FashionAdvanceManager>.GetInstance().GetMaterialNumber(1);
            if (neededNumber == uint.MaxValue)
            {
                return;
            }
            int holdingNumber = (int)Singleton<PlayerInvManager>.GetInstance().GetItemCount(materialOneSheet, TItemAssemble.enBag, false);
            // The icon receives held and needed counts, for example 3 held and 5 needed, from the
            // bag-only count and the manager requirement.
            mItemOne.SetSheet(materialOneSheet, holdingNumber, (int)neededNumber, true);
        }

        ItemSheet materialTwoSheet = Singleton<FashionAdvanceManager>.GetInstance().GetMaterialSheet(2);
        if (materialTwoSheet == null)
        {
            return;
        }
        if (mItemTwo != null)
        {
            UInt32 neededNumber = Singleton<FashionAdvanceManager>.GetInstance().GetMaterialNumber(2);
            if (neededNumber == uint.MaxValue)
            {
                return;
            }
            int holdingNumber = (int)Singleton<PlayerInvManager>.GetInstance().GetItemCount(materialTwoSheet, TItemAssemble.enBag, false);
            mItemTwo.SetSheet(materialTwoSheet, holdingNumber, (int)neededNumber, true);
        }

        UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (userEntity == null)
        {
            return;
        }
        if (mLabPriceXQ != null)
        {
            mLabPriceXQ.text = mainFashionSheet.FashionComsumeLingQi.ToString();
        }

        // Money labels are not written here; the raised GEFlushFashionMoney event triggers
        // FlushMoney.
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFlushFashionMoney);
        PlayBtnEffect();
    }

    /// <summary>
    /// Recomputes whether an advance is currently possible, but only while the advance button
    /// exists.
    /// </summary>
    private void PlayBtnEffect()
    {
        if (mAdvanceBtn != null)
        {
            bool hasPlayEffect = CheckFashionAdvance();
        }
    }

    /// <summary>
    /// Fills the money and YB price rows from the manager; the event argument is not read, which
    /// lets the checkbox handler call it with null. The money cost adds the legacy money cost when
    /// checked: 100 plus 50 gives 150 checked and 100 unchecked. The YB label is always written but
    /// only shown while checked.
    /// </summary>
    void FlushMoney(ClientEvent eve)
    {
        System.Boolean isFashionPro = false;
        if (mFashionProChkBox != null && mFashionProChkBox.isChecked)
        {
            isFashionPro = true;
        }
        if (mLabPriceTQ != null)
        {            
            int cost = 0;
            if (isFashionPro)
            {
                cost = FashionAdvanceManager.GetInstance().GetLegacyUBMCost() + FashionAdvanceManager.GetInstance().GetUBMCost();
            }
            else
            {                
                cost = FashionAdvanceManager.GetInstance().GetUBMCost();
            }
            mLabPriceTQ.text = cost.ToString();
        }
        if (mLabPriceYB != null)
        {            
            int cost = 0;
            cost = FashionAdvanceManager.GetInstance().GetLegacyUBYBCost();
            mLabPriceYB.text = cost.ToString();
            mLabPriceYB.gameObject.SetActive(isFashionPro);
        }
        if (mSpriteYB != null)
        {
            mSpriteYB.gameObject.SetActive(isFashionPro);
        }
    }
    
    /// <summary>
    /// Resets widgets, prices and local locations without touching the manager or the hint and name
    /// labels; ClearTipsLabel and ResetInfo are called separately where needed.
    /// </summary>
    private void ClearPanelInfo()
    {
        ClearPrice();
        if (mPreLookIcon != null)
        {
            mPreLookIcon.Clear();            
        }
        if (mMainFashionIcon != null)
        {
            mMainFashionIcon.Clear();            
        }
        if (mViceFashionIcon != null)
        {
            mViceFashionIcon.Clear();            
        }
        if (mItemOne != null)
        {
            mItemOne.Clear();            
        }
        if (mItemTwo != null)
        {
            mItemTwo.Clear();            
        }
        if (mMainInvLoc != null)
        {
            mMainInvLoc = null;
        }
        if (mViceInvLoc != null)
        {
            mViceInvLoc = null;
        }
    }

    /// <summary>
    /// The vice slot depends on the main slot, so clearing main also clears both locations, all
    /// icons, the materials and prices, and resets the manager. Clearing vice drops only the vice
    /// location and icon, and calls ClearViceFashion. Hint labels are left to the callers.
    /// </summary>
    void clearFashionItem(FashioAdvanceMode mode)
    {
        if (mode == FashioAdvanceMode.MainFashion)
        {
            if (mMainInvLoc != null)
            {
                mMainInvLoc = null;            
            }
            if (mViceInvLoc != null)
            {
                mViceInvLoc = null;            
            }
            ClearPrice();            
            if (mItemOne != null)
            {
                mItemOne.Clear();                  
            }
            if (mItemTwo != null)
            {
                mItemTwo.Clear();                
            }
            if (mPreLookIcon != null)
            {
                mPreLookIcon.Clear();                
            }
            if (mMainFashionIcon != null)
            {
                mMainFashionIcon.Clear();                
            }
            if (mViceFashionIcon != null)
            {
                mViceFashionIcon.Clear();                
            }
            Singleton<FashionAdvanceManager>.GetInstance().ResetInfo();
        }
        else
        {
            if (mViceInvLoc != null)
            {
                mViceInvLoc = null;
            }
            if (mViceFashionIcon != null)
            {
                mViceFashionIcon.Clear();
            }
            Singleton<FashionAdvanceManager>.GetInstance().ClearViceFashion();
        }
    }

    /// <summary>
    /// Resets every price row to "0" without hiding the YB row; FlushMoney controls its visibility.
    /// </summary>
    void ClearPrice()
    {
        if (mLabPriceXQ != null)
        {
            mLabPriceXQ.text = "0";            
        }
        if (mLabPriceTQ != null)
        {
            mLabPriceTQ.text = "0";            
        }
        if (mLabPriceYB != null)
        {
            mLabPriceYB.text = "0";           
        }
    }

    /// <summary>
    /// Blanks the main and preview names and shows both slot hints, the look of an empty panel.
    /// </summary>
    private void ClearTipsLabel()
    {
        if (mMainRichLabel != null)
        {
            mMainRichLabel.text = string.Empty;
        }
        if (mPreLookRichLabel != null)
        {
            mPreLookRichLabel.text = string.Empty;
        }
        if (mMainFashionLabel!=null)
        {
            mMainFashionLabel.gameObject.SetActive(true);
        }
        if  (mViceFashionLabel!=null)
        {
            mViceFashionLabel.gameObject.SetActive(true);
        }        
    }
}
