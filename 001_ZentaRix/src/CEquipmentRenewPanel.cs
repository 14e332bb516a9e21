/*
 * Renews a time-limited equipment slot for a chosen number of days, from 0 to 30. The panel holds
 * the inventory location and a day counter. The plus/minus buttons, the text input, item selection
 * and server events all change that state and then call Flush. Flush redraws the expiry countdown,
 * the input, the item icon and the honor and money cost. Confirm sends the location and days to
 * the server, and a response with code 1 resets the counter. The two event handlers registered in
 * Awake are removed in OnRemove.
 */
using UnityEngine;
using System.Collections.Generic;
using T3Sheets;
using Common;
using FenteDex;
using ZentaRix;
using T3MsgHandle;

public class CEquipmentRenewPanel : GameUIPanelBase
{
    /// <summary>
    /// Passed to the cost displays when no cost applies; because it is not positive, those labels
    /// are blanked.
    /// </summary>
    private const int mInvalidSlot = -1;
    /// <summary>
    /// Upper bound on the day counter, enforced by the plus button, the input handler and confirm.
    /// </summary>
    private const int mRenewHighestDays = 30;
    /// <summary>
    /// Number of days to add; multiplied into both the cost and the extra countdown seconds.
    /// </summary>
    private int mEquipmentRenewDays = 0;
    /// <summary>
    /// Null means no item is placed, and HasRenewItem then blocks every day or confirm action.
    /// </summary>
    private INVENTORY.TInvLocation mCurTInvLoc = null;

    private ExUIRichLabel mConsumeHonor;
    private ExUIRichLabel mConsumeMoney;
    private ExUIRichLabel mExpireTime;
    private UIButton mConfirmButton;
    private UIButton mQuitButton;
    private UIButton mAddButton;
    private UIButton mMinusButton;
    private UIInput mDaysInput;
    private UIGameItemEx2 mRenewItem;

    public CEquipmentRenewPanel() { }

    /// <summary>
    /// Looks up the widgets and registers the honor-renew response and item-slot-update handlers.
    /// OnRemove unregisters those same two.
    /// </summary>
    private void Awake()
    {
        mCurTInvLoc = null;
        GameObject widow = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        mConsumeHonor = ObjectCommon.GetChildRichLabel(widow, "lv1/rl1");
        if (mConsumeHonor != null)
        {
            mConsumeHonor.text = string.Empty;
        }
        mConsumeMoney = ObjectCommon.GetChildRichLabel(widow, "lv1/rl2");
        if (mConsumeMoney != null)
        {
            mConsumeMoney.text = string.Empty;
        }
        mExpireTime = ObjectCommon.GetChildRichLabel(widow, "lv1/rl3");
        if (mExpireTime != null)
        {
            mExpireTime.text = string.Empty;
        }

        mQuitButton = ObjectCommon.GetChildUIButton(widow, "lv0/b2");
        if (mQuitButton != null)
        {
            EventDelegate.Set(mQuitButton.onClick, OnQuitClicked);
        }

        mConfirmButton = ObjectCommon.GetChildUIButton(widow, "lv2/b1");
        if (mConfirmButton != null)
        {
            EventDelegate.Set(mConfirmButton.onClick, OnConfirmRenewClicked);
        }

        mAddButton = ObjectCommon.GetChildUIButton(widow, "lv2/b+");
        if (mAddButton != null)
        {
            EventDelegate.Set(mAddButton.onClick, OnAddDaysClicked);
        }
        mMinusButton = ObjectCommon.GetChildUIButton(widow, "lv2/b-");
        if (mMinusButton != null)
        {
            EventDelegate.Set(mMinusButton.onClick, OnMinusDaysClicked);
        }

        mDaysInput = ObjectCommon.GetChildComponent<UIInput>(widow, "lv2/Input/ss1");
        if (mDaysInput != null)
        {
            // Add is used here while the buttons use Set, which replaces their onClick list.
            EventDelegate.Add(mDaysInput.onChange, OnDaysInputChanged);
        }

        GameObject itemObj = ObjectCommon.GetChild(widow, "lv2/it1", false);
        if (itemObj != null)
        {
            // Reuses an existing item component or attaches one, so clicking the slot always has a
            // handler.
            mRenewItem = itemObj.GetComponent<UIGameItemEx2>();
            if(mRenewItem == null)
            {
                mRenewItem = itemObj.AddComponent<UIGameItemEx2>();
            }
            if (mRenewItem != null)
            {
                mRenewItem.SetOnClicked(OnItemClicked);
            }
        }


        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEHonorEquipRes, OnHonorRenewResponse);
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.enGEItemSlotUpdate, OnItemRefurbish);

    }

    #region GameUIPanelBase Override
    public override void OnShow(object showParam = null)
    {
        // A parameter that is not a TInvLocation leaves the panel with no item.
        mCurTInvLoc = showParam as INVENTORY.TInvLocation;
        Flush();
    }
    public override void OnRemove()
    {
        mCurTInvLoc = null;
        mEquipmentRenewDays = 0;

        if (mConsumeHonor != null)
        {
            mConsumeHonor.text = string.Empty;

        }
        if (mConsumeMoney != null)
        {
            mConsumeMoney.text = string.Empty;

        }
        if (mExpireTime != null)
        {
            mExpireTime.text = string.Empty;
        }
        mConsumeHonor = null;
        mConsumeMoney = null;
		mDaysInput = null;
        mExpireTime = null;

        if (mRenewItem != null)
        {
            mRenewItem.Clear();
        }
        mRenewItem = null;


        FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.enGEItemSlotUpdate, OnItemRefurbish);
        FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEHonorEquipRes, OnHonorRenewResponse);
    }
    /// <summary>
    /// Resets the item and counter but leaves the event handlers and widget references in place.
    /// </summary>
    public override void OnClose()
    {
        mCurTInvLoc = null;
        mEquipmentRenewDays = 0;
    }
    #endregion
    #region Operation

    private void OnQuitClicked() 
    {
        GameUIManager.instance.CloseWindowToRollback("xufei_panel");
    }

    /// <summary>
    /// Needs an item and a counter above 0, so the counter never goes negative through this button.
    /// </summary>
    private void OnMinusDaysClicked()
    {
        if (!HasRenewItem())
            return;
        if (!JudgeMinRenewDay())
            return;

        mEquipmentRenewDays--;
        Flush();
    }

    /// <summary>
    /// Needs an item and a counter below 30; at 30 it shows the max-days message and does nothing.
    /// </summary>
    private void OnAddDaysClicked()
    {
        if (!HasRenewItem())
            return;
        if (!JudgeMaxRenewDay())
            return;
        
        mEquipmentRenewDays++;
        Flush();
    }

    /// <summary>
    /// Text that is not an integer blanks the input, shows the 1-to-30 message and leaves the
    /// counter unchanged. Values above 30 are clamped to 30 with the same message; for example, 45
    /// becomes 30. Negative numbers pass through here and are stopped at confirm.
    /// </summary>
    private void OnDaysInputChanged()
    {
        if (mDaysInput == null)
            return;

        int input = 0;
        bool bParseOk = int.TryParse(UIInput.current.value, out input);
        if (!bParseOk)
        {
            mDaysInput.value = string.Empty;
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowClauseText(T3StringManager.StringManagerParser.instance().GetStaticStringVal("input_1to30_Number"), string.Empty);
            return;
        }

        if (input > mRenewHighestDays)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowClauseText(T3StringManager.StringManagerParser.instance().GetStaticStringVal("input_1to30_Number"), string.Empty);
            input = mRenewHighestDays;
        }

        mEquipmentRenewDays = input;
        mDaysInput.value = input.ToString();
        Flush();
    }

    /// <summary>
    /// Rejects counts below 0 or above 30. A count of 0 is not rejected here and is sent as is.
    /// </summary>
    private void OnConfirmRenewClicked()
    {
        if (!HasRenewItem())
            return;

        if (mEquipmentRenewDays < 0)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowClauseText(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Equipment_Renew_Min_Days"), string.Empty);
            return;
        }

        if (mEquipmentRenewDays > mRenewHighestDays)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowClauseText(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Equipment_Renew_Max_Days"), string.Empty);
            return;
        }

        MsgItem.SendRenewItemEx(mCurTInvLoc, mEquipmentRenewDays);
    }

    /// <summary>
    /// Lists bag equipment that matches the Honor select filter and opens a picker. The choice
    /// comes back through SetRenewEquip.
    /// </summary>
    private void OnItemClicked(UIGameItemEx2 currentItem)
    {
        PlayerInvManager.CItemFilterParam itemFilter = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetFormulaFilterParam(TItemSelectType.Honor);
        List<INVENTORY.TInvLocation> items = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetSortedList(itemFilter, TItemAssemble.enBagEquip, null);
        FenteDex.Singleton<CommonSelectManager>.GetInstance().ShowItemSelect(CommonSelectType.CST_InvLocation, SetRenewEquip, items, string.Empty);
    }

    /// <summary>
    /// Ignores anything that is not an inventory location. The current day count is kept for the
    /// new item.
    /// </summary>
    private void SetRenewEquip(object param)
    {
        INVENTORY.TInvLocation tempInvLoc = param as INVENTORY.TInvLocation;
        if (tempInvLoc == null)
            return;
        mCurTInvLoc = tempInvLoc;
        Flush();
    }

    /// <summary>
    /// Any item-slot update only redraws the expiry text, so a new expiry shows without resetting
    /// the other widgets.
    /// </summary>
    private void OnItemRefurbish(ClientEvent eve)
    {
        FlushRenewTime();
    }

    /// <summary>
    /// Return code 1 means success: the counter goes back to 0 and everything is redrawn. Any other
    /// code is shown through MessageCodeMgr using the code's string form as its key.
    /// </summary>
    private void OnHonorRenewResponse(ClientEvent eve)
    {
        if (eve == null)
            return;
        PBMsgItemReNewResponse response = eve.GetParameter<PBMsgItemReNewResponse>(0);
        if (response == null) 
        {
            DebugLog.LogError("server no response!");
            return;
        }
        if (response.ret_code == 1)
        {
            mEquipmentRenewDays = 0;
            Flush();
        }
        else
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
        }
    }

    #endregion

    #region Flush
    /// <summary>
    /// Time is drawn before the days input, and cost is drawn last; each step reads the same
    /// location and counter.
    /// </summary>
    private void Flush()
    {
        FlushRenewTime();
        FlushRenewDays();
        FlushRenewItem();
        FlushRenewConsume();
    }

    /// <summary>
    /// Each day adds 86400 seconds to the shown countdown, for example 3 days adds 259200. An
    /// expiry of 0 uses the sheet's LimitTime as the base, or shows "NoLimit" for items without a
    /// time limit. A future expiry uses the time remaining. A past expiry uses 0, so only the added
    /// days are shown.
    /// </summary>
    private void FlushRenewTime()
    {
        if (mExpireTime == null)
            return;

        GameItemSlot itemSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(mCurTInvLoc);
        if (itemSlot == null)
        {
            mExpireTime.text = string.Empty;
            return;
        }
        ItemSheet itemSheet = itemSlot.GetSheet();
        if (itemSheet == null)
        {
            mExpireTime.text = string.Empty;
            return;
        }

        uint timeNow = FenteDex.Singleton<CountDownManager>.GetInstance().GetTimeNow();
        uint expireTime = itemSlot.GetExpirtedTime();


        // The value is unsigned, so this branch is taken only when it is exactly 0.
        if (expireTime <= 0)
        {
            if (itemSheet.TimeLimited())
            {
               mExpireTime.text =  ClientRTextSupport.GetCountDownRTextEx(itemSheet.LimitTime() + mEquipmentRenewDays * 24 * 60 * 60);

            }
            else
            {
                mExpireTime.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NoLimit");
            }
        }
        else if (expireTime > timeNow)
        {
            mExpireTime.text = ClientRTextSupport.GetCountDownRTextEx(expireTime - timeNow + mEquipmentRenewDays * 24 * 60 * 60);

        }
        else
        {
            mExpireTime.text = ClientRTextSupport.GetCountDownRTextEx(mEquipmentRenewDays * 24 * 60 * 60);

        }
    }

    private void FlushRenewDays()
    {
        if (mDaysInput != null)
        {
            //ensured that render value is Int32.
            mDaysInput.value = mEquipmentRenewDays.ToString();
        }
    }

    /// <summary>
    /// With no resolvable sheet the slot is set to empty, passing true; otherwise the sheet is
    /// shown, passing false.
    /// </summary>
    private void FlushRenewItem()
    {
        if (mRenewItem == null)
            return;

        ItemSheet itemSheet = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemSheet(mCurTInvLoc);
        if (itemSheet == null)
        {
            mRenewItem.SetSheet(null, true);
            return;
        }

        mRenewItem.SetSheet(itemSheet, false);
    }

    /// <summary>
    /// Cost is the per-day price from the renew config times the counter, for example 50 honor × 3
    /// days = 150. A missing sheet or config blanks both costs.
    /// </summary>
    private void FlushRenewConsume()
    {
        ItemSheet itemSheet = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemSheet(mCurTInvLoc);
        if (itemSheet == null)
        {
            FlushCostHonor(mInvalidSlot);
            FlushCostMoney(mInvalidSlot);
            return;
        }
        RenewInfo renewInfo = ConfigInfo.GetRenewInfo(itemSheet.sheetID.ID);
        if (renewInfo == null)
        {
            FlushCostHonor(mInvalidSlot);
            FlushCostMoney(mInvalidSlot);
            return;
        }

        int costHonor = (int)renewInfo.GetHonor() * mEquipmentRenewDays;
        FlushCostHonor(costHonor);

        int costMoney = renewInfo.GetMoney() * mEquipmentRenewDays;
        FlushCostMoney(costMoney);

    }

    /// <summary>
    /// A cost of 0 or below blanks the label; this covers both 0 days and mInvalidSlot. Otherwise
    /// the amount turns red when the player's PvP honor is below it, with honor treated as 0 if
    /// there is no user entity.
    /// </summary>
    private void FlushCostHonor(int costHonor)
    {
        if (mConsumeHonor == null)
            return;

        if (costHonor <= 0)
        {
            mConsumeHonor.text = string.Empty;
            return;
        }

        UserEntity userEntity = FenteDex.Singleton<EntityManager>.GetInstance().GetUserEntity();
        uint currHonor = 0;
        if (userEntity != null)
        {
            currHonor = userEntity.mPvPHonor;
        }

        if (currHonor < costHonor)
        {
            mConsumeHonor.color = PkgSetting.LackRed;
        }
        else
        {
            mConsumeHonor.color = PkgSetting.MainText;
        }

        string typeText = FenteDex.Singleton<MoneyManger>.GetInstance().GetImgRTxt(TConsumeType.Horn, TSizeType.TST_30);
        mConsumeHonor.text = string.Format("{0}{1}", costHonor, typeText);

    }

    /// <summary>
    /// Has the same blank rule as honor but no affordability colouring; the price is shown as
    /// unbound money.
    /// </summary>
    private void FlushCostMoney(int costMoney)
    {
        if (mConsumeMoney == null)
            return;

        if (costMoney <= 0)
        {
            mConsumeMoney.text = string.Empty;
            return;
        }

        mConsumeMoney.text = ClientRTextSupport.GetPriceRichTextEx(TConsumeType.UnBoundMoney, costMoney, TSizeType.TST_30);
    }
    #endregion
    #region InternalLogic
    /// <summary>
    /// As a side effect, returns false after prompting the player to put in an honor equipment
    /// item.
    /// </summary>
    private bool HasRenewItem()
    {
        if (mCurTInvLoc != null)
            return true;

        string message = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Put_In_HonorEquipment");
        FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowClauseText(message,string.Empty);
        return false;
    }
    /// <summary>
    /// Checks the value after the increment, so at 30 the next step is refused.
    /// </summary>
    private bool JudgeMaxRenewDay()
    {
        if (mEquipmentRenewDays+1 > mRenewHighestDays)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowClauseText(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Equipment_Renew_Max_Days"), string.Empty);
            return false;
        }
        return true;
    }
    private bool JudgeMinRenewDay()
    {
        if (mEquipmentRenewDays > 0)
            return true;
        FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowClauseText(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Equipment_Renew_Min_Days"), string.Empty);
        return false;
    }
    #endregion
}
