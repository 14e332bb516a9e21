/*
 * Drives one row of the activity tab list. Init binds the caption, count label and red-dot sprite
 * under the row object and routes the tab's clicks to OnTabClick. Each Fill overload takes either
 * an event object or a bare activity type, picks the caption from the static string table, and
 * hands both to SetTabLabelInfo, which updates the red dot or count for the types that track one
 * and then writes the caption. A click posts a refresh event carrying the stored event object if
 * the last Fill set one, and the stored type otherwise. Reset, Release and DataClear wipe the
 * display and references so the row can be reused.
 */
using UnityEngine;
using System;
using FenteDex;
using T3StringManager;
using Common;

/// <summary>
/// 活动界面左侧标签列表管理模块。
/// </summary>
class ActivityTabItem : EXUIListItemTest
{
    /// <summary>
    /// Count text under "prompt/l1". Only ShowAwardCount puts a number here, and only for the VIP
    /// type.
    /// </summary>
    public UILabel mAwardCount;
    /// <summary>
    /// Red-dot sprite under "prompt/s1". Init and DataClear hide it, and the badge methods below
    /// toggle it.
    /// </summary>
    public UISprite mRedIcon;
    public UILabel mTabLabel;

    /// <summary>
    /// Set by Fill(IEventBase) and cleared by Fill(TActivityTypeEx). Whether it is null decides
    /// which event OnTabClick sends and whether the charge badge methods do anything.
    /// </summary>
    public IEventBase mIEventBase;  // 具体活动描述。
    public ExUITab uiTab;
    /// <summary>
    /// Stays Unknown until a Fill runs. Reset and DataClear leave it as it is.
    /// </summary>
    public TActivityTypeEx mTActivityTypeEx = TActivityTypeEx.Unknown; //an activity type.

    public override void Init(GameObject obj)
    {
        // A null object returns before base.Init, so every widget field stays null; each later use
        // checks for null.
        if (obj == null)
        {
            return;
        }


        base.Init(obj);
        mObj = obj;

        // The child paths are relative to the row root. A missing child leaves its field null, and
        // the later code skips it.
        mTabLabel = ObjectCommon.GetChildUILabel(mObj, "rl1");
        mAwardCount = ObjectCommon.GetChildUILabel(mObj, "prompt/l1");
        if (mAwardCount != null)
        {
            mAwardCount.text = string.Empty;
        }

        mRedIcon = ObjectCommon.GetChildUISprite(mObj, "prompt/s1");
        if (mRedIcon != null)
        {
            mRedIcon.gameObject.SetActive(false);
        }

        // Without an ExUITab on the root, clicks never reach OnTabClick, so the row raises no
        // refresh event.
        uiTab = mObj.GetComponent<ExUITab>();
        if (uiTab != null)
        {
            uiTab.OnClickHandler = OnTabClick;
        }
    }

    /// <summary>
    /// Clears only the caption and the event reference before the base reset. The red dot and count
    /// text are handled by DataClear.
    /// </summary>
    public override void Reset(GameObject parent)
    {
        if (mTabLabel != null)
        {
            mTabLabel.text = string.Empty;
        }

        mIEventBase = null;

        base.Reset(parent);
    }

    public override void Release()
    {
        if (mTabLabel != null)
        {
            mTabLabel.text = string.Empty;
        }

        mTabLabel = null;
        mIEventBase = null;

        // Unhooks the click handler so the released tab no longer calls back into this item. Only
        // the caption, event and tab references are nulled here.
        if (uiTab != null)
        {
            uiTab.OnClickHandler = null;
        }
        uiTab = null;

        base.Release();
    }

    ///清空数据。
    public override void DataClear()
    {
        if (mAwardCount != null)
        {
            mAwardCount.text = string.Empty;
        }

        if (mTabLabel != null)
        {
            mTabLabel.text = string.Empty;
        }

        if (mRedIcon != null)
        {
            mRedIcon.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 填充标签的展示内容，由其逻辑子类IEvent传入。
    /// </summary>
    /// <param name="iEventBase">IEvent目标。</param>
    public void Fill(IEventBase iEventBase)
    {
        // A null event returns early, so the previous type, event and caption stay as they were.
        if (iEventBase == null)
        {
            return;
        }
        mIEventBase = iEventBase;
        mTActivityTypeEx = iEventBase.GetActivityType();
        string tabText = string.Empty;

        IChargeActEx chargeEvent = iEventBase as IChargeActEx;

        // A charge event with a non-empty mDesc uses its own description as the caption. An empty
        // mDesc fails the second test and falls through to the type table.
        if ((chargeEvent != null) && !ReferenceEquals(chargeEvent.mDesc, string.Empty)
            && chargeEvent.mDesc != string.Empty)
        {
            tabText = chargeEvent.mDesc;
        }
        else
        {
            // Captions come from the static string table. enActNiuerRun and enActMystShop share
            // "favorableAct", and enWisdomQuest reads "enExchangeShop". Unlisted types use their
            // enum name as the key, so enLottery reads "enLottery" through the default branch.
            switch (iEventBase.GetActivityType())
            {
                case TActivityTypeEx.enKunLunJing:
                    tabText = StringManagerParser.instance().GetStaticStringVal("enKunLunJing");
                    break;
                case TActivityTypeEx.enMultipve:
                    tabText = StringManagerParser.instance().GetStaticStringVal("enMultipve");
                    break;
                case TActivityTypeEx.enChallenge:
                    tabText = StringManagerParser.instance().GetStaticStringVal("enChallenge");
                    break;
                case TActivityTypeEx.enMulti:
                    tabText = StringManagerParser.instance().GetStaticStringVal("enMulti");
                    break;
                case TActivityTypeEx.enImbattle:
                    tabText = StringManagerParser.instance().GetStaticStringVal("enImbattle");
                    break;
                case TActivityTypeEx.enGuide:
                    tabText = StringManagerParser.instance().GetStaticStringVal("enGuide");
                    break;
                case TActivityTypeEx.enMeet:
                    tabText = StringManagerParser.instance().GetStaticStringVal("enMeet");
                    break;
                case TActivityTypeEx.enActNiuerRun:      //优惠提醒:牛二
                    tabText = StringManagerParser.instance().GetStaticStringVal("favorableAct");
                    break;
                case TActivityTypeEx.enActMystShop:        //优惠提醒:暗器商铺
                    tabText = StringManagerParser.instance().GetStaticStringVal("favorableAct");
                    break;
                case TActivityTypeEx.enChargeFirst:        //充值赠送:首冲奖励
                    tabText = StringManagerParser.instance().GetStaticStringVal("enChargeFirst");
                    break;
                case TActivityTypeEx.enChargePerDay:        //充值赠送:每日首冲
                    tabText = StringManagerParser.instance().GetStaticStringVal("enChargePerDay");
                    break;
                case TActivityTypeEx.enChargeSum:        //充值赠送:累计充值
                    tabText = StringManagerParser.instance().GetStaticStringVal("enChargeSum");
                    break;
                case TActivityTypeEx.enChargeEach:        //充值赠送:单笔充值
                    tabText = StringManagerParser.instance().GetStaticStringVal("enChargeEach");
                    break;
                case TActivityTypeEx.enExpBonus:        //优惠提醒:经验副本双倍
                    tabText = StringManagerParser.instance().GetStaticStringVal("enExpBonus");
                    break;
                case TActivityTypeEx.enTreasureBowl:        //优惠提醒:聚宝盆
                    tabText = StringManagerParser.instance().GetStaticStringVal("enTreasureBowl");
                    break;
                case TActivityTypeEx.enNbActType:        // 限时特惠标签
                    tabText = StringManagerParser.instance().GetStaticStringVal("enNbActType");
                    break;
                case TActivityTypeEx.enWisdomQuest:        //江湖闲侠-兑换商店
                    tabText = StringManagerParser.instance().GetStaticStringVal("enExchangeShop");
                    break;
                case TActivityTypeEx.enDailyCharge:    //每日充值
                    tabText = StringManagerParser.instance().GetStaticStringVal("enDailyCharge");
                    break;
                default:
                    tabText = StringManagerParser.instance().GetStaticStringVal(iEventBase.GetActivityType().ToString());
                    break;
            }
        }
        SetTabLabelInfo(mTActivityTypeEx, tabText);
    }

    public void Fill(TActivityTypeEx tActivityTypeEx)
    {
        // Values at or past enMaxCount are rejected and nothing changes.
        if (tActivityTypeEx >= TActivityTypeEx.enMaxCount)
        {
            return;
        }
        mTActivityTypeEx = tActivityTypeEx;
        // Dropping the event makes later clicks send the type-based refresh event, and the charge
        // badge methods then see no event and return without changes.
        mIEventBase = null;

        string tabText = string.Empty;
        // There is no default branch here. enClientFirstCharge and any type not listed, such as
        // enDailyCharge, keep the empty caption.
        switch (tActivityTypeEx)
        {
            //特殊情况。
            case TActivityTypeEx.enClientFirstCharge:
                break;
            case TActivityTypeEx.enKunLunJing:
                tabText = StringManagerParser.instance().GetStaticStringVal("enKunLunJing");
                break;
            case TActivityTypeEx.enMultipve:
                tabText = StringManagerParser.instance().GetStaticStringVal("enMultipve");
                break;
            case TActivityTypeEx.enChallenge:
                tabText = StringManagerParser.instance().GetStaticStringVal("enChallenge");
                break;
            case TActivityTypeEx.enMulti:
                tabText = StringManagerParser.instance().GetStaticStringVal("enMulti");
                break;
            case TActivityTypeEx.enImbattle:
                tabText = StringManagerParser.instance().GetStaticStringVal("enImbattle");
                break;
            case TActivityTypeEx.enGuide:
                tabText = StringManagerParser.instance().GetStaticStringVal("enGuide");
                break;
            case TActivityTypeEx.enMeet:
                tabText = StringManagerParser.instance().GetStaticStringVal("enMeet");
                break;
            case TActivityTypeEx.enActNiuerRun:      //优惠提醒:牛二
                tabText = StringManagerParser.instance().GetStaticStringVal("favorableAct");
                break;
            case TActivityTypeEx.enActMystShop:        //优惠提醒:暗器商铺
                tabText = StringManagerParser.instance().GetStaticStringVal("favorableAct");
                break;
            case TActivityTypeEx.enChargeFirst:        //充值赠送:首冲奖励
                tabText = StringManagerParser.instance().GetStaticStringVal("enChargeFirst");
                break;
            case TActivityTypeEx.enChargePerDay:        //充值赠送:每日首冲
                tabText = StringManagerParser.instance().GetStaticStringVal("enChargePerDay");
                break;
            case TActivityTypeEx.enChargeSum:        //充值赠送:累计充值
                tabText = StringManagerParser.instance().GetStaticStringVal("enChargeSum");
                break;
            case TActivityTypeEx.enChargeEach:        //充值赠送:单笔充值
                tabText = StringManagerParser.instance().GetStaticStringVal("enChargeEach");
                break;
            case TActivityTypeEx.enExpBonus:        //优惠提醒:经验副本双倍
                tabText = StringManagerParser.instance().GetStaticStringVal("enExpBonus");
                break;
            case TActivityTypeEx.enNbActType:        // 限时特惠标签
                tabText = StringManagerParser.instance().GetStaticStringVal("enNbActType");
                break;
            case TActivityTypeEx.enClientFavorableAct:        //优惠提醒
                tabText = StringManagerParser.instance().GetStaticStringVal("favorableAct");
                break;
            case TActivityTypeEx.enClientVip:  //VIP特权
                tabText = StringManagerParser.instance().GetStaticStringVal("enClientVip");
                break;
            case TActivityTypeEx.enTreasureBowl:                //聚宝盆
                tabText = StringManagerParser.instance().GetStaticStringVal("enTreasureBowl");
                break;
            case TActivityTypeEx.enWisdomQuest:        //江湖闲侠-兑换商店
                tabText = StringManagerParser.instance().GetStaticStringVal("enExchangeShop");
                break;
            case TActivityTypeEx.enLottery://幸运转盘
                tabText = StringManagerParser.instance().GetStaticStringVal("enLottery");
                break;
        }
        SetTabLabelInfo(mTActivityTypeEx, tabText);
    }

    private void SetTabLabelInfo(TActivityTypeEx type, string tabText)
    {
        // Updates the badge for the given type before the caption is written. Types in the bare
        // break groups, and any type not listed, leave the red dot and count as they were.
        switch (type)
        {
            case TActivityTypeEx.enClientFirstCharge:
            case TActivityTypeEx.enKunLunJing:              //昆仑镜
            case TActivityTypeEx.enMultipve:
            case TActivityTypeEx.enChallenge:
            case TActivityTypeEx.enMulti:
            case TActivityTypeEx.enImbattle:
            case TActivityTypeEx.enGuide:
            case TActivityTypeEx.enMeet:
            case TActivityTypeEx.enActNiuerRun:     //优惠提醒:牛二
            case TActivityTypeEx.enActMystShop:       //优惠提醒:暗器商铺
            case TActivityTypeEx.enChargeFirst:       //充值赠送:首冲奖励
                break;
            case TActivityTypeEx.enChargePerDay:       //充值赠送:每日首冲
                // All three charge types read their status from ChargeManager. SetChargeRedIcon
                // acts only when mIEventBase is an IChargeActEx, so after Fill(TActivityTypeEx)
                // these cases change nothing.
                SetChargeRedIcon(ChargeManager.GetInstance().mChargePerDayStatus);
                break;
            case TActivityTypeEx.enChargeSum:      //充值赠送:累计充值
                SetChargeRedIcon(ChargeManager.GetInstance().mChargeSumStatus);
                break;
            case TActivityTypeEx.enChargeEach:     //充值赠送:单笔充值
                SetChargeRedIcon(ChargeManager.GetInstance().mChargeEachStatus);
                break;
            case TActivityTypeEx.enExpBonus:       //优惠提醒:经验副本双倍
            case TActivityTypeEx.enNbActType:      // 限时特惠标签
            case TActivityTypeEx.enClientFavorableAct:       //优惠提醒
                break;
            case TActivityTypeEx.enClientVip:   //VIP
                // The VIP tab shows how many VIP quest awards the quest manager reports as
                // claimable.
                uint n = QuestMgrEx.GetInstance().GetCanAwardVIPQuestNB();
                ShowAwardCount(n);
                break;
            case TActivityTypeEx.enTreasureBowl:         //聚宝盆
            case TActivityTypeEx.enWisdomQuest:    //江湖闲侠-兑换商店
                break;
            case TActivityTypeEx.enLottery:
                // Shows the red dot while the lottery manager reports a non-zero free count.
                SetRedPointShowFlag(CLotteryManager.GetInstance().GetFreeLotteryActCnt() != 0);
                break;
            case TActivityTypeEx.enDailyCharge:    //每日充值
                ShowActivtiyCount(ChargeManager.GetInstance().mDailyChargeStatus);
                break;
            case TActivityTypeEx.enChargeEachLimit:     //每日限额充值
                // Same pattern as the charge types, but it needs mIEventBase to be a
                // CChargeEachLimitEx.
                SetChargeRedIconEx(ChargeManager.GetInstance().mChargeLimitStatus);
                break;
            case TActivityTypeEx.enOnearmBandit:
                SetRedPointShowFlag(SlotMachineManager.GetInstance().m_ShowRedPoint > 0);
                break;
        }

        // The caption is written after the badge update. A missing label only logs an error, and
        // the badge changes still stand.
        if (mTabLabel != null)
        {
            mTabLabel.text = tabText;
        }
        else
        {
            DebugLog.LogError("mTabLabel is not exsit");
        }
    }

    private void OnTabClick(ExUIWidget sender)
    {
        // With an event stored, the event object rides on GEPayAwardRefurbish. Otherwise the type
        // rides on GEPayAwardTypeRefurbish.
        if (mIEventBase != null)
        {
            // 刷新右侧显示具体的活动信息
            ClientEvent clientEvent = ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GEPayAwardRefurbish);
            // If AddEvent returns null, the click sends no parameter.
            if (clientEvent != null)
            {
                clientEvent.AddParameter(mIEventBase);
            }
        }
        else
        {
            // 刷新右侧显示具体的活动信息
            ClientEvent clientEvent = ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GEPayAwardTypeRefurbish);
            if (clientEvent != null)
            {
                clientEvent.AddParameter(mTActivityTypeEx);
            }
        }
    }

    /// <summary>
    /// 设置“红点”提示的显示状态。
    /// </summary>
    /// <param name="showFlag">是否显示。</param>
    public void SetRedPointShowFlag(bool showFlag)
    {
        // SetActive is called only when the state actually changes.
        if (mRedIcon != null && mRedIcon.gameObject.activeSelf != showFlag)
        {
            mRedIcon.gameObject.SetActive(showFlag);
        }
    }

    public void ShowAwardCount(uint count)
    {
        // A number appears only when this row is the VIP type and the count is positive. For
        // example, count 3 shows "3" with the dot, while count 0, or any count on another type,
        // clears the text and hides the dot.
        if (mTActivityTypeEx == TActivityTypeEx.enClientVip && count > 0)
        {
            if (mAwardCount != null)
            {
                mAwardCount.text = count.ToString();
            }
            if (mRedIcon != null)
            {
                mRedIcon.gameObject.SetActive(true);
            }
        }
        else
        {
            if (mAwardCount != null)
            {
                mAwardCount.text = string.Empty;
            }
            if (mRedIcon != null)
            {
                mRedIcon.gameObject.SetActive(false);
            }
        }
    }

    public void ShowActivtiyCount(int count)
    {
        if (mRedIcon != null)
        {
            // Any positive count shows the dot. Zero or a negative count hides it.
            mRedIcon.gameObject.SetActive(count > 0 ? true : false);
        }
        //无论何种情况不应该显示计数。
        if (mAwardCount != null && mAwardCount.gameObject != null)
        {
            // This deactivates the whole count object. ShowAwardCount and DataClear set only its
            // text, so after this call the count stays hidden.
            mAwardCount.gameObject.SetActive(false);
        }
    }

    private void SetChargeRedIconEx(int redStatus)
    {
        int totalTimes = 0;
        // With no stored event, or one of another class, the badge is left untouched.
        if (mIEventBase != null)
        {
            CChargeEachLimitEx eventEx = mIEventBase as CChargeEachLimitEx;
            if (eventEx == null || eventEx.mContent == null)
            {
                return;
            }
            // Counts rows that still have uses left (mCurCount below mLimitCount) and skips null
            // rows.
            for (int i = 0; i < eventEx.mContent.Count; ++i)
            {
                if (eventEx.mContent[i] == null)
                {
                    continue;
                }
                bool cntAward = eventEx.mContent[i].mCurCount < eventEx.mContent[i].mLimitCount ? true : false;
                if (cntAward)
                {
                    totalTimes++;
                }
            }
            // If any row has uses left, the dot follows redStatus. For example, rows at 1/3 and
            // 3/3 give a total of 1, so redStatus decides. If every row is at its limit, the total
            // is 0 and the dot is hidden.
            if (totalTimes > 0)
            {
                ShowActivtiyCount(redStatus);
            }
            else
            {
                ShowActivtiyCount(0);
            }
        }
    }

    private void SetChargeRedIcon(int redStatus)
    {
        int totalTimes = 0;
        if (mIEventBase != null)
        {
            IChargeActEx eventEx = mIEventBase as IChargeActEx;
            if (eventEx == null || eventEx.mContent == null)
            {
                return;
            }
            for (int i = 0; i < eventEx.mContent.Count; ++i)
            {
                if (eventEx.mContent[i] == null)
                {
                    continue;
                }
                // A row counts when mChargeSum reaches its mValue threshold and HavePresent
                // reports no present for its mSubId.
                bool canHasReward = PresentManager.GetInstance().HavePresent(eventEx.mContent[i].mSubId);
                bool meetCond = eventEx.mChargeSum >= eventEx.mContent[i].mValue ? true : false;
                if (meetCond && !canHasReward)
                {
                    totalTimes++;
                }
            }
            // The dot follows redStatus unless every row counted. For example, with mChargeSum 100
            // and rows at 50 and 200, only the first row can count, 1 < 2, so redStatus decides. A
            // null row adds to mContent.Count but never to the total, so such a list never reaches
            // the hide branch.
            if (totalTimes < eventEx.mContent.Count)
            {
                ShowActivtiyCount(redStatus);
            }
            else
            {
                ShowActivtiyCount(0);
            }
        }
    }
}
