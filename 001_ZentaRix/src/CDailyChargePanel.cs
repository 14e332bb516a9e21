/*
 * Shows the daily top-up activity panel. Awake binds the widgets once, and OnShow registers for
 * the row click event and resets the labels. ShowInfo takes the activity object, builds or reuses
 * one CDailyChargeItemEx row per day, and then fills the progress bar and the bonus reward slots.
 * Update runs every frame to count down a click cooldown and refresh the remaining activity time
 * from the stored event base. When a row raises GEChargeSignUpChargeClick, OnChargeClick enforces
 * the cooldown and passes the row's prices and product id to the platform payment call. OnClose
 * unregisters the listener and OnRemove drops the widget references.
 */
using Common;
using ZentaRix;

using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 每日充值面板.
/// </summary>
class CDailyChargePanel : TempPanelBase
{
    /// <summary>
    /// 倒计时充值按钮时间.
    /// </summary>
    const float m_TotalCDTime = 60f;

    /// <summary>
    /// 进度条.
    /// </summary>
    private UISlider m_ChargeSlider;

    private ExUIListViewTest m_ChargeListView;

    /// <summary>
    /// 充值按钮.
    /// </summary>
    private UIButton m_ChargeBtn;

    /// <summary>
    /// 活动开放时间.
    /// </summary>
    private ExUIRichLabel m_ActiveOpenTimeLabel;

    private GameObject m_DayChildGo;

    private GameObject m_DayParentGo;


    private NewUIRichLabel m_ChargeMaxDesLabel;

    /// <summary>
    /// The slot count comes from the client setting DailyChargeMaxItemNum.
    /// </summary>
    private UIGameItemEx2[] m_GameItemArray = new UIGameItemEx2[xyjClient.Setting.DailyChargeMaxItemNum];

    private UILabel m_ChargeDayLabel;

    private UILabel m_TitleLabel;

    private UILabel m_ChargeProgressLabel;

    /// <summary>
    /// 进度条长度.
    /// </summary>
    private float m_BarLength;

    /// <summary>
    /// Holds the number of day entries in the activity content, set by ShowInfo. GetLinePos divides
    /// the bar by this count, and SetDayLabelPos places this many markers.
    /// </summary>
    private int m_MaxDrawDay;

    /// <summary>
    /// pass cd time.
    /// </summary>
    private float m_PassCDTime;

    /// <summary>
    /// is begin cd start.
    /// </summary>
    private bool m_IsBeginCD;

    /// <summary>
    /// 当前充值天数.
    /// </summary>
    private int m_CurDay;

    /// <summary>
    /// The zero-based form of m_CurDay, which SetChargeBar shows as the day count.
    /// </summary>
    private int m_CurDayIndex;

    /// <summary>
    /// Holds the activity object last passed to ShowInfo. Update and the reward code cast it to the
    /// types they need on each use.
    /// </summary>
    private IEventBase mEventBase;
    
    /// <summary>
    /// Tracks whether OnChargeClick is registered, so SetEventListen never adds or removes it
    /// twice.
    /// </summary>
    private bool mEveListen = false;

    /// <summary>
    /// 横线体.
    /// </summary>
    private List<GameObject> m_LineGos = new List<GameObject>();


    private void Awake()
    {
        GameObject objTemp = gameObject;
        m_ChargeSlider = ObjectCommon.GetChildUISlider(objTemp, "bar");
        if (m_ChargeSlider != null)
        {
            var bgSprite = ObjectCommon.GetChildUISprite(m_ChargeSlider.gameObject, "Background");
            if (bgSprite != null)
            {
                // The usable bar width is the background width minus 10, and GetLinePos scales day
                // positions against it.
                m_BarLength = bgSprite.width - 10;
            }
        }
        m_TitleLabel = ObjectCommon.GetChildUILabel(objTemp, "Label");
        var go = ObjectCommon.GetChild(objTemp, "lv1", false);
        if (go != null)
        {
            m_ChargeBtn = ObjectCommon.GetChildUIButton(go, "b1");
            if (m_ChargeBtn != null)
            {
                EventDelegate.Set(m_ChargeBtn.onClick, OnClickChargeBtn);
            }

            m_ChargeListView = ObjectCommon.GetChildExUIListViewTest(go, "sv/ExUIGrid/ExUIDragPanelContents/mission");
           
            m_ActiveOpenTimeLabel = ObjectCommon.GetChildRichLabel(go, "rl1");
        } 

        for (int i = 0; i < m_GameItemArray.Length; i++)
        {
            // AddChildComponent attaches the item component to children it0, it1 and so on, one
            // per array slot.
            m_GameItemArray[i] = ObjectCommon.AddChildComponent<UIGameItemEx2>(objTemp, "it" + i.ToString());
        }
        m_ChargeMaxDesLabel = ObjectCommon.GetChildNewUIRichLabel(objTemp, "l_1");

        m_DayParentGo = ObjectCommon.GetChild(objTemp, "bar", false);
        m_DayChildGo = ObjectCommon.GetChild(objTemp, "bar/gang", false);

        if (m_DayChildGo != null)
        {
            // The day marker template is hidden, and SetDayLabelPos clones it under the bar.
            m_DayChildGo.SetActive(false);
        }

        m_ChargeProgressLabel = ObjectCommon.GetChildUILabel(objTemp, "l_3");

        m_ChargeDayLabel = ObjectCommon.GetChildUILabel(objTemp, "l_2");

    }



    private void InitValue()
    {
        if (m_TitleLabel != null)
        {
            m_TitleLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("DailyChargeTitle");
        }
        if (m_ChargeMaxDesLabel != null)
        {
            m_ChargeMaxDesLabel.text = string.Empty;
        }
        if (m_ChargeSlider != null)
        {
            m_ChargeSlider.value = 0;
        }
        if (m_ActiveOpenTimeLabel != null)
        {
            m_ActiveOpenTimeLabel.text = string.Empty;
        }
        if (m_GameItemArray != null)
        {
            for (int i = 0; i < m_GameItemArray.Length; i++)
            {
                if (m_GameItemArray[i] == null)
                {
                    continue;
                }
                m_GameItemArray[i].Clear();
            }
        }
    }


    public override void OnShow(object showParam = null)
    {        
        // OnShow only registers the listener and clears values. The content itself is filled by
        // ShowInfo.
        SetEventListen(true);
        InitValue();
    }

    private void Update()
    {
        UpdateBtnCd();

        UpdateActivityTime();
    }

    public override void OnRemove()
    {
        m_ChargeSlider = null;
        m_ChargeListView = null;
        m_ChargeBtn = null;
        m_ActiveOpenTimeLabel = null;

        if (m_GameItemArray != null)
        {
            for (int i = 0; i < m_GameItemArray.Length; i++)
            {
                if (m_GameItemArray[i] == null)
                {
                    continue;
                }
                m_GameItemArray[i].Clear();
                m_GameItemArray[i] = null;
            }
            m_GameItemArray = null;
        }

        m_DayChildGo = null;
        m_DayParentGo = null;
    }

    public override void OnClose()
    {
        SetEventListen(false);    
    }

    private void SetEventListen(bool bListen)
    {
        // A request for the state already held is ignored, which keeps registration to at most
        // one.
        if (bListen == mEveListen)
            return;
        if (bListen)
        {
            //充值点击
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEChargeSignUpChargeClick,
                OnChargeClick);          
        }
        else
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEChargeSignUpChargeClick,
                OnChargeClick);
        }
        mEveListen = bListen;
    }
    
    public void ShowInfo(IEventBase iEventBase)
    {
        mEventBase = iEventBase;
        // Each refresh resets the click cooldown, even when it returns early below.
        m_IsBeginCD = false;

        if (m_ChargeListView == null)
        {
            return;
        }
        m_ChargeListView.Clear();

        if (iEventBase == null)
        {
            return;
        }
        var cDailyChargeActEx = iEventBase as CDailyChargeActEx;
        if (cDailyChargeActEx == null || cDailyChargeActEx.mContent == null)
        {
            return;
        }

        m_CurDay = (int)cDailyChargeActEx.mCurDay;
        // A current day of zero is treated as the last day. With 7 content entries, m_CurDay
        // becomes 7 and m_CurDayIndex becomes 6.
        if (m_CurDay == 0)
        {
            m_CurDay = cDailyChargeActEx.mContent.Count;
        }
        m_CurDayIndex = m_CurDay - 1;
        
        m_MaxDrawDay = cDailyChargeActEx.mContent.Count;       

        for (int i = 0; i < cDailyChargeActEx.mContent.Count; i++)
        {
            if (cDailyChargeActEx.mContent[i] == null)
            {
                continue;
            }
            CDailyChargeItemEx dailyItemEx;
            // Rows already in the list view are reused by slot, and missing rows are appended.
            // Null content entries get no row update.
            if (i >= m_ChargeListView.GetCount())
            {
                dailyItemEx = m_ChargeListView.AddElmToList<CDailyChargeItemEx>();
            }
            else
            {
                dailyItemEx = m_ChargeListView.GetElmBySlot(i) as CDailyChargeItemEx;
            }
            if (dailyItemEx == null)
            {
                continue;
            }
            // The row's day comes from the content's mDay rather than from the loop index.
            dailyItemEx.SetInfo(cDailyChargeActEx.mContent[i], cDailyChargeActEx.mChargeSum, cDailyChargeActEx.mContent[i].mDay);
        }

        SetChargeBar(cDailyChargeActEx);
        SetChargeMaxMoneyAwardItem();

    }

    private void SetChargeBar(CDailyChargeActEx iChargeActEx)
    {
        if (m_ChargeSlider == null)
        {
            return;
        }
        if (iChargeActEx == null || iChargeActEx.mContent == null || iChargeActEx.mContent.Count == 0)
        {
            m_ChargeSlider.value = 0;
            return;
        }
        int curDay = m_CurDayIndex;
        if (m_ChargeDayLabel != null)
        {
            // The day label is formatted with the zero-based index, so a current day of 3 shows 2.
            m_ChargeDayLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("AddChargeDay"), curDay);
        }

        // Float division gives the fill fraction, so 3 of 7 top-ups sets the slider to about 0.43.
        float progressValue = iChargeActEx.mChargeTime / (float)iChargeActEx.mMaxChargeTime;
        m_ChargeSlider.value = progressValue;
        if (m_ChargeProgressLabel != null)
        {
            m_ChargeProgressLabel.text = string.Format("{0}/{1}", iChargeActEx.mChargeTime, iChargeActEx.mMaxChargeTime);
        }
    }

    /// <summary>
    /// Places one marker per day along the bar. It clones the hidden template when the list has
    /// fewer entries than days and reuses existing clones otherwise. This method never activates
    /// marker 0, and a clone of the hidden template starts hidden.
    /// </summary>
    private void SetDayLabelPos()
    {
        if (m_DayChildGo == null || m_DayParentGo == null)
        {
            return;
        }
        if (m_LineGos == null)
            m_LineGos = new List<GameObject>();

        for (int i = 0; i < m_MaxDrawDay; i++)
        {
            GameObject childGo = null;
            if (i >= m_LineGos.Count)
            {
                childGo = NGUITools.AddChild(m_DayParentGo, m_DayChildGo);
                m_LineGos.Add(childGo);
            }
            childGo = m_LineGos[i];
            if (childGo == null)
            {
                continue;
            }
            if (i != 0)
            {
                childGo.SetActive(true);
            }
            childGo.name = "day" + i.ToString();
            childGo.transform.localPosition = GetLinePos(i);
        }     
    }

    /// <summary>
    /// Adds frame time while the cooldown is active. Once FirstChargeBtnCD seconds have passed, it
    /// clears the flag and resets the counter for the next click.
    /// </summary>
    private void UpdateBtnCd()
    {
        if (!m_IsBeginCD)
        {
            return;
        }
        m_PassCDTime += Time.deltaTime;
        if (m_PassCDTime >= xyjClient.Setting.FirstChargeBtnCD)
        {
            m_PassCDTime = 0;
            m_IsBeginCD = false;
        }
    }

    private void UpdateActivityTime()
    {        
        if (m_ActiveOpenTimeLabel == null || mEventBase == null)
        {
            return;
        }
        var chargeActEx = mEventBase as IChargeActEx;
        if (chargeActEx == null)
        {
            return;
        }

        // When this check reports no time limit, the label is left unchanged.
        if (ClientRTextSupport.CheckTimeNoLimit(chargeActEx.mStartTime, chargeActEx.mEndTime))
        {
            return;
        }

        // Both times are unsigned, so the early return below keeps the subtraction from wrapping.
        // An end time of 1000 and a server time of 940 give a countdown of 60.
        uint endTime = (uint)(chargeActEx.mEndTime);
        uint serverTime = ClientCommon.GetServerCurTime();
        if (endTime <= serverTime)
        {
            m_ActiveOpenTimeLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ActivityTimeOver");
            return;
        }
        uint countDown = endTime - serverTime;
        m_ActiveOpenTimeLabel.text = ClientRTextSupport.GetCountDownRTextEx3(countDown);               
    }

    private void SetChargeMaxMoneyAwardItem()
    {       
        // Without a daily activity the slots are cleared, but their active state is left as it
        // was.
        var act = mEventBase as CDailyChargeActEx;
        if (act == null)
        {
            ClearMaxItems();
            return;
        }
        if (m_ChargeMaxDesLabel != null)
        {
            m_ChargeMaxDesLabel.text = act.mMaxChargeDes;
        }

        if (m_GameItemArray == null)
        {
            return;
        }
        var awardList = act.mMaxChargeRewardList;
        int i2 = 0;
        if (awardList != null)
        {
            for (; i2 < awardList.Count; i2++)
            {
                if (i2 >= m_GameItemArray.Length)
                {
                    break;
                }
                if (m_GameItemArray[i2] == null)
                {
                    continue;
                }
                var itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(awardList[i2].itemSheetId);
                m_GameItemArray[i2].SetSheet(itemSheet, awardList[i2].count, true);
                NGUITools.SetActiveSelf(m_GameItemArray[i2].gameObject, true);
            }
        }
        
        // Continues from the first unused slot, clearing and hiding every remaining one. With no
        // reward list, every slot is cleared and hidden.
        for (; i2 < m_GameItemArray.Length; i2++)
        {
            if (m_GameItemArray[i2] == null)
            {
                continue;
            }
            m_GameItemArray[i2].Clear();
            NGUITools.SetActiveSelf(m_GameItemArray[i2].gameObject, false);           
        }        
    }

    private void ClearMaxItems()
    {
        if (m_GameItemArray == null)
        {
            return;
        }
        for (int i = 0; i < m_GameItemArray.Length; i++)
        {
            if (m_GameItemArray[i] == null)
            {
                continue;
            }
            m_GameItemArray[i].Clear();           
        }
    }

    /// <summary>
    /// Sums mValue over all non-null day entries. It returns 0 when there is no activity or no
    /// content.
    /// </summary>
    private int GetChargeMaxMoney()
    {
        var chargeActEx = mEventBase as IChargeActEx;
        if (chargeActEx == null || chargeActEx.mContent == null || chargeActEx.mContent.Count == 0)
        {
            return 0;
        }
        int chargeMaxSum = 0;
        for (int i = 0; i < chargeActEx.mContent.Count; i++)
        {
            if (chargeActEx.mContent[i] == null)
            {
                continue;
            }
            chargeMaxSum += chargeActEx.mContent[i].mValue;
        }
        return chargeMaxSum;
    }

    private Vector3 GetLinePos(int day)
    {
        if (m_DayChildGo == null)
        {
            return Vector3.zero;
        }
        float progressValue = m_MaxDrawDay == 0 ? 0 : day / (float)m_MaxDrawDay;

        // The position is the bar fraction, plus 9, plus 2 for each step the day lies before the
        // middle, where the middle uses integer division. With a length of 300, 7 days and day 2:
        // 300*2/7 ≈ 85.7, plus 9, plus (8/2-2)*2 = 4, giving about 98.7.
        float addPos = m_BarLength * progressValue + 9 - ((m_MaxDrawDay + 1) / 2 - day) * -2;
        Vector3 retVec = new Vector3(addPos, 0);
        return retVec;
    }

    private void OnClickChargeBtn()
    {
        if (FenteDex.Singleton<ChargeManager>.GetInstance() != null)
        {
            FenteDex.Singleton<ChargeManager>.GetInstance().Go2Charge();
            // After handing off to ChargeManager, the window registered as top_up_panel is closed
            // through the rollback path.
            GameUIManager.instance.CloseWindowToRollback("top_up_panel");
        }
    }

    private void OnChargeClick(ClientEvent eve)
    {
        if (eve == null)
        {
            return;
        }
        // A second click inside the cooldown only shows a tip message.
        if (m_IsBeginCD)
        {
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("FIRST_CHARGE_BTN_TIP");
            return;
        }
        // The cooldown starts before the parameters are read, so it runs even when the event
        // carries no content.
        m_IsBeginCD = true;
        CDailyChargeContent dailyChargeContent = null;       
        int day = 0;

        if (eve.GetParametersCout() > 0)
        {
            eve.GetParameterInt32(ref day, 0);
        }
        if (eve.GetParametersCout() > 1)
        {
            eve.GetParameter(ref dailyChargeContent, 1);
        }
        if (dailyChargeContent == null)
        {
            return;
        }
        // The attach text is formatted from the ChargeDay string with the day and the diamond
        // amount. The payment call receives every numeric field as a string.
        string iAttach = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChargeDay"), day, dailyChargeContent.mBlueDiamond);
        string bodyName = T3StringManager.StringManagerParser.instance().GetStaticStringVal("UnboundYuanbao");
        PlatformManger.instance.payment(
            dailyChargeContent.mDouDou.ToString(),
            bodyName,
            iAttach,
            dailyChargeContent.mChargeValue.ToString(),
            dailyChargeContent.mBlueDiamond.ToString(),
            dailyChargeContent.mProduceId.ToString()
             );
    }
}
