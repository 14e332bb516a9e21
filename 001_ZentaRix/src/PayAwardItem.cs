/*
 * Drives one row of the pay-activity list: up to four reward icons, a rich-text description,
 * activity start and end times, and one action button whose label, click handler and state markers
 * depend on the activity state. Init must run first because it looks up every child widget by name
 * and hides the button, markers and effect. After that, exactly one of three setters fills the
 * row. SetIEventBase handles charge and consume content, SetIEventBaseEx handles per-purchase
 * limited items, and SetItemSheet handles client-side entry activities. The first two pass their
 * content to FlushButton or FlushButtonEx to pick the button state, and all three reach
 * ShowActivityTime or write the time labels directly. The click handlers open other windows or
 * fire events, and most of them then close the top-up panel.
 */
using System.Collections.Generic;
using Games.GlobalDefine;
using UnityEngine;
using FenteDex;
using T3Sheets;
using T3StringManager;

/// <summary>
/// The row is reused by the list, so each setter rewrites reward slots, text and markers instead of
/// assuming a fresh row. Every widget field is null until Init runs, and the setters skip missing
/// widgets rather than look them up.
/// </summary>
internal class PayAwardItem : EXUIListItemTest
{
    private UIButton mGetAwardButton = null;

    private UILabel mGetAwardBtnLabel = null;

    private ExUIRichLabel mActivityDesc = null;

    /// <summary>
    /// Four reward slots exist, bound to children named it0 to it3. A reward list longer than four
    /// shows only its first four entries.
    /// </summary>
    private const byte mMaxShowReward = 4;

    /// <summary>
    /// The array is sized from the constant. An entry stays null when its "it{i}" child is missing,
    /// so every later use null-checks each slot.
    /// </summary>
    private UIGameItemEx2[] mRewards = new UIGameItemEx2[(int)mMaxShowReward];

    private GameObject mNotGiveObj = null;

    private GameObject mGiveObj = null;

    private UILabel mTime = null;

    private UILabel mActivityTime = null;

    private GameObject meffect = null;

    /// <summary>
    /// Only SetIEventBase assigns this, and OnGameEvent reads it to find the entrance to fire. Rows
    /// filled by the other setters leave it as it was, and while it is null OnGameEvent does
    /// nothing.
    /// </summary>
    CChargeActExContent mContent = null;

    CChargeEachLimitEx mContentLimit = null; 

    /// <summary>
    /// On a null obj, Init returns before base.Init, so every field stays null. All setters then
    /// return early or skip their widget writes.
    /// </summary>
    public override void Init(GameObject obj)
    {
        if (obj == null)
            return;

        base.Init(obj);

        mGetAwardButton = ObjectCommon.GetChildUIButton(mObj, "b_ok");
        if (mGetAwardButton != null)
        {
            mGetAwardBtnLabel = ObjectCommon.GetChildUILabel(mGetAwardButton.gameObject,"Label");
            // The button, both markers and the effect start hidden. Only the setters and
            // FlushButton or FlushButtonEx reveal them, depending on state.
            mGetAwardButton.gameObject.SetActive(false);
        }

        mActivityDesc = ObjectCommon.GetChildRichLabel(mObj,"rl1");

        mNotGiveObj = ObjectCommon.GetChild(mObj,"s1",false);
        if(mNotGiveObj != null)
        {
            mNotGiveObj.SetActive(false);

        }

        mGiveObj = ObjectCommon.GetChild(mObj,"ss",false);
        if (mGiveObj != null)
        {
            mGiveObj.SetActive(false);
        }

        for (int i = 0; i < mMaxShowReward; i++)
        {
            // The reward children are searched under the obj argument, while the other widgets are
            // searched under mObj set by base.Init. Each found child gets a new UIGameItemEx2
            // component whose click goes to OnItemClick.
            GameObject childObj = ObjectCommon.GetChild(obj, string.Format("it{0}", i), false);
            if (childObj != null)
            {
                mRewards[i] = childObj.AddComponent<UIGameItemEx2>();
                if (mRewards[i] != null)
                {
                    mRewards[i].SetOnClicked(OnItemClick);
                }
            }
        }

        mTime = ObjectCommon.GetChildUILabel(mObj,"l1");

        mActivityTime = ObjectCommon.GetChildUILabel(mObj,"l2");

        meffect = ObjectCommon.GetChild(mObj, "effect", false);
        if (meffect != null)
            meffect.SetActive(false);

    }
    
    /// <summary>
    /// The tooltip appears only when the clicked slot currently holds a sheet. Slots cleared with a
    /// null sheet produce no tooltip.
    /// </summary>
    void OnItemClick(UIGameItemEx2 obj)
    {
        if (obj == null)
            return;

        ItemSheet sheet = obj.GetSheet();
        if (sheet != null)
        {
            CommonTipsManager.GetInstance().ShowItemToolTip(sheet, ShowTipsType.STT_ItemSheet);
        }
    }

    /// <summary>
    /// Each reward component is cleared before the array is dropped. From then on the three setters
    /// return at their mRewards null check.
    /// </summary>
    public override void Release()
    {
        mGetAwardButton = null;

        if (mRewards != null)
        {
            for (int i = 0; i < mRewards.Length; i++)
            {
                if (mRewards[i] != null)
                {
                    mRewards[i].Clear();
                    mRewards[i] = null;
                }
            }
        }

        mRewards = null;

        mActivityDesc = null;

        mNotGiveObj = null;

        mGiveObj = null;

        mTime = null;

        mActivityTime = null;

        meffect = null;

        mContent = null;

        base.Release();
    }

    /// <summary>
    /// This fills the row for a per-purchase limited item. Rewards are filled like in
    /// SetIEventBase, but the description shows a current/limit counter and the button state comes
    /// from FlushButtonEx. A null entry in the reward list returns immediately, leaving the
    /// description and button as they were.
    /// </summary>
    public void SetIEventBaseEx(
        CMsgChargeEachLimitItem cChargeActExContent,
        Common.TActivityTypeEx tActivityTypeEx,
        int chargeProgress = 0)
    {
        if (cChargeActExContent == null || mRewards == null)
            return;

        List<SItemInfo> rewardList = cChargeActExContent.mRewardList;
        if (rewardList == null)
            return;

        int i = 0;
        // i is declared outside the loop so the clearing loop below continues from where this loop
        // stopped. For example, two rewards fill slots 0 and 1, and slots 2 and 3 are then emptied
        // of anything left from a previous use of the row.
        for (; i < rewardList.Count && i < mRewards.Length; ++i )
        {
            SItemInfo itemInfo = rewardList[i];
            if (itemInfo == null)
                return;

            ItemSheet itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(itemInfo.itemSheetId);
            // If the sheet lookup fails, slot i keeps its current contents. isPercentFormat passes
            // false as the third SetSheet argument, and every other entry passes true, both with
            // the entry's count.
            if(itemSheet != null)
            {
                if (rewardList[i].isPercentFormat)
                {
                    if (mRewards[i] != null)
                        mRewards[i].SetSheet(itemSheet, itemInfo.count, false);
                }
                else
                {
                    if (mRewards[i] != null)
                        mRewards[i].SetSheet(itemSheet, itemInfo.count, true);
                }
            }
        }

        for (; i < mRewards.Length; ++i)
        {
            if (mRewards[i] != null)
                mRewards[i].SetSheet(null, false);
        }

        if (mActivityDesc == null)
            return;


        // A limit of zero shows the plain charge description with no counter. Otherwise
        // "(cur/limit)" is appended in the TextGreen style while cur is below the limit, and in
        // TextRed once it is reached. For example, limit 3 with cur 1 gives green "(1/3)", and cur
        // 3 gives red "(3/3)".
        if (cChargeActExContent.mLimitCount == 0)
        {
            mActivityDesc.text = cChargeActExContent.mDescCharge;
        }
        else if (cChargeActExContent.mCurCount < cChargeActExContent.mLimitCount)
        {
            mActivityDesc.text = string.Format("{0}[S=TextGreen]({1}/{2})[/S]", 
                cChargeActExContent.mDescCharge,
                cChargeActExContent.mCurCount.ToString(),
                cChargeActExContent.mLimitCount.ToString());
        }
        else
        {
            mActivityDesc.text = string.Format("{0}[S=TextRed]({1}/{2})[/S]", 
                cChargeActExContent.mDescCharge,
                cChargeActExContent.mCurCount.ToString(),
                cChargeActExContent.mLimitCount.ToString());
        }

        // This call is reached only when mActivityDesc exists, because the early return above
        // skips both the text and the button refresh.
        FlushButtonEx(cChargeActExContent);
    }

    /// <summary>
    /// This fills the row for charge and consume activities. The content is stored in mContent
    /// right after the null checks, so OnGameEvent can use it even when the reward list is null and
    /// the method returns early.
    /// </summary>
    public void SetIEventBase(
        CChargeActExContent cChargeActExContent, 
        Common.TActivityTypeEx tActivityTypeEx,
        int chargeProgress = 0)
    {
        if (cChargeActExContent == null || mRewards == null)
            return;

        mContent = cChargeActExContent;

        List<SItemInfo> rewardList = cChargeActExContent.mRewardList;
        if (rewardList == null)
            return;

        int i = 0;
        for (; i < rewardList.Count && i < mRewards.Length; ++i )
        {
            SItemInfo itemInfo = rewardList[i];
            if (itemInfo == null)
                return;

            ItemSheet itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(itemInfo.itemSheetId);
            if(itemSheet != null)
            {
                if (rewardList[i].isPercentFormat)
                {
                    if (mRewards[i] != null)
                        mRewards[i].SetSheet(itemSheet, itemInfo.count, false);
                }
                else
                {
                    if (mRewards[i] != null)
                        mRewards[i].SetSheet(itemSheet, itemInfo.count, true);
                }
            }
        }

        for (; i < mRewards.Length; ++i)
        {
            if (mRewards[i] != null)
                mRewards[i].SetSheet(null, false);
        }

        if(mActivityDesc == null)
            return;

        string valueDesc = string.Empty;

        // A non-empty mDesc is shown verbatim. Otherwise a localized title chosen by activity type
        // is used as a format string, with {0} set to the value text and {1} set to an inline icon
        // markup.
        if (cChargeActExContent.mDesc != null && cChargeActExContent.mDesc != string.Empty)
        {
            mActivityDesc.text = cChargeActExContent.mDesc;
        }
        else
        {
            string FormatOp = "{0}/{1}";
            string fromatVal = string.Empty;
            // Types keyed on a single threshold (first and per-day) show only mValue. Sum, each
            // and each-limit types show progress as "chargeProgress/mValue", for example 30 and
            // 100 give "30/100". Any other type leaves valueDesc empty, so the description becomes
            // an empty string.
            switch (tActivityTypeEx)
            {
                case Common.TActivityTypeEx.enChargeFirst:
                    valueDesc = T3StringManager.StringManagerParser.instance().GetStaticStringVal("enChargeFirstTitle");
                    fromatVal = cChargeActExContent.mValue.ToString();
                    break;
                case Common.TActivityTypeEx.enChargePerDay:
                    valueDesc = T3StringManager.StringManagerParser.instance().GetStaticStringVal("enChargePerDayTitle");
                    fromatVal = cChargeActExContent.mValue.ToString();
                    break;
                case Common.TActivityTypeEx.enChargeSum:
                    valueDesc = T3StringManager.StringManagerParser.instance().GetStaticStringVal("enChargeSumTitle");
                    fromatVal = string.Format(FormatOp, chargeProgress.ToString(), cChargeActExContent.mValue.ToString());
                    break;
                case Common.TActivityTypeEx.enChargeEach:
                    valueDesc = T3StringManager.StringManagerParser.instance().GetStaticStringVal("enChargeEachTitle");
                    fromatVal = string.Format(FormatOp, chargeProgress.ToString(), cChargeActExContent.mValue.ToString());
                    break;
                // The first-consume type reads the "enChargeConsumeTitle" key, not a key named
                // after its enum value.
                case Common.TActivityTypeEx.enConsumeFirst:
                    valueDesc = T3StringManager.StringManagerParser.instance().GetStaticStringVal("enChargeConsumeTitle");
                    fromatVal = cChargeActExContent.mValue.ToString();
                    break;
                case Common.TActivityTypeEx.enConsumePerDay:
                    valueDesc = T3StringManager.StringManagerParser.instance().GetStaticStringVal("enConsumePerDayTitle");
                    fromatVal = cChargeActExContent.mValue.ToString();
                    break;
                case Common.TActivityTypeEx.enConsumeSum:
                    valueDesc = T3StringManager.StringManagerParser.instance().GetStaticStringVal("enConsumeSumTitle");
                    fromatVal = string.Format(FormatOp, chargeProgress.ToString(), cChargeActExContent.mValue.ToString());
                    break;
                case Common.TActivityTypeEx.enConsumeEach:
                    valueDesc = T3StringManager.StringManagerParser.instance().GetStaticStringVal("enConsumeEachTitle");
                    fromatVal = string.Format(FormatOp, chargeProgress.ToString(), cChargeActExContent.mValue.ToString());
                    break;
                case Common.TActivityTypeEx.enChargeEachLimit:
                    valueDesc = T3StringManager.StringManagerParser.instance().GetStaticStringVal("enChargeLimitTitle");
                    fromatVal = string.Format(FormatOp, chargeProgress.ToString(), cChargeActExContent.mValue.ToString());
                    break;
                default:
                    break;
            }

            mActivityDesc.text = string.Format(valueDesc,fromatVal,"[I=1,34,34]#ui_icon_1:xianyu[/I]");

        }

        // FlushButton runs only when mActivityDesc exists, because of the early return above.
        FlushButton(cChargeActExContent);

    }

    /// <summary>
    /// This chooses one of four button states. A web event gets an entrance button. A pending
    /// present gets the claim button with the effect. A reached threshold with no present shows the
    /// given marker and hides the button. Anything else gets the pay button.
    /// </summary>
    void FlushButton(CChargeActExContent cChargeActExContent)
    {
        if (cChargeActExContent == null)
            return;

        IChargeActEx cEventChargeActEx = cChargeActExContent.GetParentEvent();
        if (cEventChargeActEx == null)
            return;

        // The activity time is refreshed before branching, so every state shows it.
        ShowActivityTime(cEventChargeActEx.GetID());

        if (cEventChargeActEx.GetActivityType() == Common.TActivityTypeEx.enWebEvent)
        {
            if(mGetAwardButton != null)
            {
                mGetAwardButton.gameObject.SetActive(true);
                // EventDelegate.Set replaces the existing onClick list instead of appending to it.
                // A reused row therefore never runs handlers from an earlier state.
                EventDelegate.Set(mGetAwardButton.onClick, OnGameEvent);

				if(string.IsNullOrEmpty(cChargeActExContent.mEntranceName))
				{
					mGetAwardBtnLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("go");
				}
				else
				{
					mGetAwardBtnLabel.text = cChargeActExContent.mEntranceName;
				}

            }

            if(meffect != null)
            {
                meffect.SetActive(false);
            }

            if(mNotGiveObj != null)
            {
                mNotGiveObj.SetActive(false);
            }

            if(mGiveObj != null)
            {
                mGiveObj.SetActive(false);
            }

            return;
        }

        // The pending-present check comes first and wins over the threshold. For example,
        // mChargeSum 120 and mValue 100 with a present pending shows the claim button, and once
        // the present is gone the given marker shows instead.
        bool haveReward = PresentManager.GetInstance().HavePresent(cChargeActExContent.mSubId);
        // The threshold counts as reached when the parent event's mChargeSum equals mValue, not
        // only when it exceeds it.
        bool bCanGetPresent = ((cEventChargeActEx.mChargeSum >= cChargeActExContent.mValue) ? true : false);

        if (haveReward == true)
        {
            if(mGetAwardButton != null)
            {
                mGetAwardButton.gameObject.SetActive(true);
                EventDelegate.Set(mGetAwardButton.onClick, OnGetAwardClicked);
            }

            if(mGetAwardBtnLabel != null)
            {
                mGetAwardBtnLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("achieve_state_achieve");
            }
            
            if(meffect != null)
            {
                meffect.SetActive(true);
            }

            if(mNotGiveObj != null)
            {
                mNotGiveObj.SetActive(false);
            }

            if(mGiveObj != null)
            {
                mGiveObj.SetActive(false);
            }

        }
        else if (bCanGetPresent && haveReward == false)
        {
            if(mNotGiveObj != null)
            {
                mNotGiveObj.SetActive(false);
            }

            if(mGiveObj != null)
            {
                mGiveObj.SetActive(true);
            }

            if(meffect != null)
            {
                meffect.SetActive(false);
            }

            if(mGetAwardButton != null)
            {
                mGetAwardButton.gameObject.SetActive(false);
            }
        }
        else
        {
            if(mGetAwardButton != null)
            {
                mGetAwardButton.gameObject.SetActive(true);
                EventDelegate.Set(mGetAwardButton.onClick, OnChargeClick);
            }

            if(mGetAwardBtnLabel != null)
            {
                mGetAwardBtnLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Pay");
            }

            if(meffect != null)
            {
                meffect.SetActive(false);
            }

            if(mNotGiveObj != null)
            {
                mNotGiveObj.SetActive(false);
            }

            if(mGiveObj != null)
            {
                mGiveObj.SetActive(false);
            }
        }

    }

    /// <summary>
    /// Only two states exist here: the limit is reached, or the pay button shows. A zero
    /// mLimitCount is never treated as reached. For example, limit 2 with cur 2 shows the given
    /// marker and hides the button.
    /// </summary>
    void FlushButtonEx(CMsgChargeEachLimitItem cChargeActExContent)
    {
        if (cChargeActExContent == null)
            return;

        IChargeActEx cEventChargeActEx = cChargeActExContent.GetParentEvent();
        if (cEventChargeActEx == null)
            return;

        ShowActivityTime(cEventChargeActEx.GetID());

        bool bLimitCharge;
        if (cChargeActExContent.mLimitCount == 0)
        {
            bLimitCharge = false;
        }
        else
        {
            bLimitCharge = ((cChargeActExContent.mCurCount >= cChargeActExContent.mLimitCount) ? true : false);
        }        

        if (bLimitCharge == true)
        {
            if (mNotGiveObj != null)
            {
                mNotGiveObj.SetActive(false);
            }

            if (mGiveObj != null)
            {
                mGiveObj.SetActive(true);
            }

            if (meffect != null)
            {
                meffect.SetActive(false);
            }

            if (mGetAwardButton != null)
            {
                mGetAwardButton.gameObject.SetActive(false);
            }

        }
        else
        {
            if (mGetAwardButton != null)
            {
                mGetAwardButton.gameObject.SetActive(true);
                EventDelegate.Set(mGetAwardButton.onClick, OnChargeClick);
            }

            if (mGetAwardBtnLabel != null)
            {
                mGetAwardBtnLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Pay");
            }

            if (meffect != null)
            {
                meffect.SetActive(false);
            }

            if (mNotGiveObj != null)
            {
                mNotGiveObj.SetActive(false);
            }

            if (mGiveObj != null)
            {
                mGiveObj.SetActive(false);
            }
        }

    }

    /// <summary>
    /// This fills the row for a client-side entry activity from plain item sheets. Null entries are
    /// skipped, leaving that slot unchanged, and slots past the list are cleared. Types other than
    /// the three handled below keep their previous description and click handler.
    /// </summary>
    public void SetItemSheet(List<ItemSheet> itemSheetList, Common.TActivityTypeEx tActivityTypeEx)
    {
        if (itemSheetList == null || mRewards == null)
            return;

        int i = 0;
        for (; i < itemSheetList.Count && i < mRewards.Length; ++i )
        {
            if(itemSheetList[i] != null)
            {
                if (mRewards[i] != null)
                    mRewards[i].SetSheet(itemSheetList[i], false);
            }
        }

        for (; i < mRewards.Length; ++i)
        {
            if (mRewards[i] != null)
                mRewards[i].SetSheet(null, false);
        }

        if (tActivityTypeEx == Common.TActivityTypeEx.enActNiuerRun)
        {
            if (mActivityDesc != null)
            {
                mActivityDesc.text = StringManagerParser.instance().GetStaticStringVal("ActNiuerRun");
            }

            if (mGetAwardButton != null)
            {
                EventDelegate.Set(mGetAwardButton.onClick, ShowNiuerRunPnnel);
            }
        }
        else if (tActivityTypeEx == Common.TActivityTypeEx.enActMystShop)
        {
            if (mActivityDesc != null)
            {
                mActivityDesc.text = StringManagerParser.instance().GetStaticStringVal("ActMystShop");
            }

            if (mGetAwardButton != null)
            {
                EventDelegate.Set(mGetAwardButton.onClick, ShowMystShopPnnel);
            }
        }
        else if (tActivityTypeEx == Common.TActivityTypeEx.enClientTimeLimitedShop)
        {
            if (mActivityDesc != null)
            {
                mActivityDesc.text = StringManagerParser.instance().GetStaticStringVal("TimeLimitedShopDesc");
            }

            if (mGetAwardButton != null)
            {
                EventDelegate.Set(mGetAwardButton.onClick, ShowTimeLimitedShop);
            }
        }


        // For every type, the button is then shown with the "pvp_join" label and the effect is
        // switched on. The effect is touched only when the button exists.
        if (mGetAwardButton != null)
        {
            mGetAwardButton.gameObject.SetActive(true);

            if (mGetAwardBtnLabel != null)
            {
                mGetAwardBtnLabel.text = StringManagerParser.instance().GetStaticStringVal("pvp_join");
            }

            if (meffect != null)
                meffect.SetActive(true);
        }

        // The time-limited shop has no event to look up, so it shows a fixed label in mTime and
        // hides mActivityTime. Other types look up their event by type and pass its ID to
        // ShowActivityTime.
        if (tActivityTypeEx != Common.TActivityTypeEx.enClientTimeLimitedShop)
        {
            IEventBase cEventBase = ClientEventExManager.GetInstance().GetEvent(tActivityTypeEx);
            if (cEventBase != null)
            {
                ShowActivityTime(cEventBase.GetID());
            }
        }
        else
        {
            if (mTime != null)
            {
                mTime.text = StringManagerParser.instance().GetStaticStringVal("TimeLimitedShop");
            }

            if (mActivityTime != null)
            {
                mActivityTime.gameObject.SetActive(false);
            }
        }

        if (mNotGiveObj != null)
        {
            mNotGiveObj.SetActive(false);
        }

        if (mGiveObj != null)
        {
            mGiveObj.SetActive(false);
        }
    }


    /// <summary>
    /// Go2Charge is called only when the manager instance is non-null.
    /// </summary>
    void OnChargeClick()
    {
        if (ChargeManager.GetInstance() != null)
        {
            ChargeManager.GetInstance().Go2Charge();
        }
    }

    /// <summary>
    /// Opens the window registered as "mail_panel", then closes the top-up panel if it is visible.
    /// </summary>
    void OnGetAwardClicked()
    {
        GameUIManager.instance.ShowWindow("mail_panel", true, null as object);
        HidePayActivity();
    }

    /// <summary>
    /// This fires only for rows filled by SetIEventBase, which sets mContent. A missing content or
    /// an empty entrance name does nothing.
    /// </summary>
    void OnGameEvent()
    {
        if (mContent == null)
            return;

        string entranceName = mContent.mEntrance;
        if (string.IsNullOrEmpty(entranceName))
            return;

        ExUIRichCommon.SendGameEvent(entranceName);
    }

    /// <summary>
    /// The only effect of this handler is closing the top-up panel.
    /// </summary>
    void ShowNiuerRunPnnel()
    {
        HidePayActivity();
    }

    void ShowMystShopPnnel()
    {
        // The "mall_panel" window opens with the argument list "3", "0", then the top-up panel
        // closes.
        GameUIManager.instance.ShowWindow("mall_panel", true, new List<string> { "3", "0"});
        HidePayActivity();
    }
    void ShowTimeLimitedShop()
    {
        GameUIManager.instance.ShowWindow("mall_panel", true, null as object);
        // The shop type is set on SuperTradeManager after the mall window is requested and before
        // the top-up panel closes.
        FenteDex.Singleton<SuperTradeManager>.GetInstance().SetShopType(Common.TSHOPTYPE.TimeLimited);
        HidePayActivity();
    }

    /// <summary>
    /// CloseWindowToRollback is called only when "top_up_panel" is visible, so the handlers above
    /// can call this in any state.
    /// </summary>
    void HidePayActivity()
    {
        if (GameUIManager.instance.IsPanelVisible("top_up_panel"))
            GameUIManager.instance.CloseWindowToRollback("top_up_panel");
    }

    /// <summary>
    /// The event is looked up by ID. If none is found, the labels are left unchanged. If the event
    /// does not implement IChargeActEx, the time text is cleared. Otherwise mTime gets the
    /// "ActivityTime" label and both labels are activated, which also undoes the hide done for the
    /// time-limited shop on a reused row.
    /// </summary>
    void ShowActivityTime(uint activityId)
    {
        if (mActivityTime == null)
            return;

        IEventBase cEventBase = ClientEventExManager.GetInstance().GetEvent(activityId);
        if (cEventBase == null)
            return;

        IChargeActEx cEventChargeActEx = cEventBase as IChargeActEx;
        if (cEventChargeActEx == null)
        {
            mActivityTime.text = string.Empty;
            return;
        }

        if (mActivityTime != null)
        {
            if (mTime != null)
            {
                mTime.gameObject.SetActive(true);
                mTime.text = StringManagerParser.instance().GetStaticStringVal("ActivityTime");
            }

            mActivityTime.gameObject.SetActive(true);
            // The NiuerRun and MystShop types format start and end as time only (enTimeHHmm). All
            // other types include the date (enDateTimeHHmm). Both times are cast to uint before
            // formatting, and the result is joined as "start - end".
            if (cEventBase.GetActivityType() == Common.TActivityTypeEx.enActNiuerRun
                || cEventBase.GetActivityType() == Common.TActivityTypeEx.enActMystShop)
            {
                string startTimeStr = string.Empty;
                ClientRTextSupport.GetLocalTimeRTextEx2((uint)cEventChargeActEx.mStartTime,
                    ClientRTextSupport.TDateTimeType.enTimeHHmm, ref startTimeStr);

                string endTimeStr = string.Empty;
                ClientRTextSupport.GetLocalTimeRTextEx2((uint)cEventChargeActEx.mEndTime, 
                    ClientRTextSupport.TDateTimeType.enTimeHHmm, ref endTimeStr);

                mActivityTime.text = string.Format("{0} - {1}", startTimeStr, endTimeStr);
            }
            else
            {
                string startTimeStr = string.Empty;
                ClientRTextSupport.GetLocalTimeRTextEx2((uint)cEventChargeActEx.mStartTime, 
                    ClientRTextSupport.TDateTimeType.enDateTimeHHmm, ref startTimeStr);

                string endTimeStr = string.Empty;
                ClientRTextSupport.GetLocalTimeRTextEx2((uint)cEventChargeActEx.mEndTime, 
                    ClientRTextSupport.TDateTimeType.enDateTimeHHmm, ref endTimeStr);
                
                mActivityTime.text = string.Format("{0} - {1}", startTimeStr, endTimeStr);
            }
        }

    }

}
