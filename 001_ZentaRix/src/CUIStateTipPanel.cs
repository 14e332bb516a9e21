/*
 * Shows a row of clickable status tips (activities, new-server gift, first charge, charge regress,
 * guidance, online reward, questionnaire) along the top of the screen. Each tip lives in a fixed
 * slot of mStateItemArray, and one event handler per slot fills, shows or clears it when the
 * matching game event fires; OnShow runs every handler once with a null event to sync the slots.
 * After any change, MoveStateItem packs the visible slots into a row. Update and InvokeRepeating
 * timers drive the per-second countdowns, and StateItem turns a click into a window or a client
 * event.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using Common;
using T3StringManager;
using FenteDex;
using T3MsgHandle;
using T3Sheets;
using ZentaRix;

public class CUIStateTipPanel : GameUIPanelBase
{
    /// <summary>
    /// Slot array sized from settings; slot index fixes the tip kind: 0 state list head, 1
    /// new-server special, 2 first charge or its VIP gift, 3 charge regress, 4 guidance, 5 online
    /// countdown, 6 questionnaire.
    /// </summary>
    private StateItem[] mStateItemArray = new StateItem[(int)xyjClient.Setting.StateTipGoItem];
    private uint mLeftCDTime = 0;   // 离活动开始剩余时间
    /// <summary>
    /// Seconds accumulated by Update toward the next one-second tick of mLeftCDTime.
    /// </summary>
    float mStartTime = 0;
    private GameObject mChildGo;     // 子状态普通组积按钮
    private GameObject mParentGo;    // 父状态容器
    /// <summary>
    /// Tween on the window root; OnTopMenuChange uses it to slide the whole tip row.
    /// </summary>
    private TweenPosition m_TweenPos;
    /// <summary>
    /// Tween endpoints captured once in Awake, so every later slide reuses the configured
    /// positions.
    /// </summary>
    private Vector3 m_TweenPosFrom;
    private Vector3 m_TweenPosTo;
    /// <summary>
    /// Template's original local position; it is both the spawn point of clones and the right-most
    /// layout position.
    /// </summary>
    private Vector3 mChildPos;
    /// <summary>
    /// Remaining charge-regress seconds, counted down by UpdateCounter.
    /// </summary>
    private uint m_TmpTime = 0;
    private int m_QuestionnaireTime = 0;//问卷时间
    private uint mCountTime = 0; //在线领取剩余时间
    /// <summary>
    /// Seconds accumulated by Update toward the next one-second tick of mCountTime.
    /// </summary>
    private float mStartCountTime = 0;

    /// <summary>
    /// Wraps one cloned tip: its button, the "act_name" label, an icon built over the "ss2" sprite
    /// and an optional "effect" child. It remembers the element it shows so a click can be routed
    /// by its type.
    /// </summary>
    public class StateItem
    {
        private ExUIButton mButton;
        private SimpleIcon mIcon;
        private UIDynamicEffect mEffect;
        private StateTipManager.StateElement mStateElement;
        // 继承自状态容器项的Go

        private GameObject mGo;
        private UILabel mText;
        public StateItem(GameObject go)
        {
            // With a null object every field stays null; each method checks for null, and the
            // panel skips slots whose ItemGo is null.
            if (go == null)
                return;
            mGo = go;
            mButton = go.GetComponent<ExUIButton>();
            if (mButton != null)
            {
                mButton.OnButtonClick = OnButtonClick;
                mText = ObjectCommon.GetChildUILabel(mButton.gameObject, "act_name");
            }
            UISprite uiIcon = ObjectCommon.GetChildUISprite(go, "ss2");
            if (uiIcon != null)
            {
                // SimpleIcon is added at runtime and pointed at the existing sprite, so SetIcon
                // can swap atlas and sprite.
                mIcon = uiIcon.gameObject.AddComponent<SimpleIcon>();
                if (mIcon != null)
                {
                    mIcon.mSprite = uiIcon;
                }
            }

            mEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(go, "effect");
        }

        /// <summary>
        /// Float overload of SetCountDown; both format seconds through CountDownManager.
        /// </summary>
        public void SetItemCountDown(float remaintime)
        {
            if (mText != null)
            {
                mText.text = Singleton<CountDownManager>.GetInstance().GetSecondMinuteHourStr(remaintime);
            }
        }

        public void SetItem(StateTipManager.StateElement se)
        {
            if (se == null)
                return;

            if (mText != null)
            {
                mText.text = se.mDescription;
            }

            if (mIcon != null)
            {
                mIcon.SetIcon(se.mAtlas, se.mSprite);
            }
            // The new-server tip glows only after the sign days pass DayIndex + 1, which is the
            // same condition under which OnPetGetCount sets its text to the claim string. Every
            // other type follows the element's own mShowEffect flag.
            if (se.mType == StateTipType.NewServerSpecial)
            {
                if (xyjClient.Setting != null)
                {
                    if (Singleton<WelfareManager>.GetInstance().m_NewerSignDays > xyjClient.Setting.DayIndex + 1)
                    {
                        ShowEffect(true);
                    }
                    else
                    {
                        ShowEffect(false);
                    }
                }
                else
                {
                    ShowEffect(false);
                }
            }
            else
            {
                ShowEffect(se.mShowEffect);
            }
            // Stored last, so a null element returns early and keeps the previous element and its
            // click behaviour.
            mStateElement = se;
        }

        public void SetCountDown(uint leftCDTime)
        {
            if (mText != null)
            {
                mText.text = Singleton<CountDownManager>.GetInstance().GetSecondMinuteHourStr(leftCDTime);
            }
        }

        public void Settext(string str)
        {
            if (mText != null)
            {
                mText.text = str;
            }
        }

        /// <summary>
        /// OnPlay is called even when hiding.
        /// </summary>
        public void ShowEffect(bool isShow)
        {
            if (mEffect != null)
            {
                mEffect.gameObject.SetActive(isShow);
                mEffect.OnPlay();
            }
        }

        private void OnButtonClick()
        {
            if (mStateElement == null)
                return;

            // Writing false back into the shared element keeps the glow off when the same element
            // is set again later.
            if (mStateElement.mClickEffectHide)
            {
                mStateElement.mShowEffect = false;
                ShowEffect(false);
            }

            // Only the types outside this list give StateTipManager a chance to handle the click
            // first.
            if (mStateElement.mType != StateTipType.CountDown &&
                mStateElement.mType != StateTipType.NewServerSpecial &&
                mStateElement.mType != StateTipType.FirstCharge &&
                mStateElement.mType != StateTipType.ChargeRegress &&
                mStateElement.mType != StateTipType.Questionnaire &&
                mStateElement.mType != StateTipType.FirstChargeGift &&
                mStateElement.mType != StateTipType.Guidance)
            {
                // 执行点击状态容器按钮特定方法， 返回true则直接退出， false则继续处理
                if (Singleton<StateTipManager>.GetInstance().CheckAndHandleStateTipEvent())
                    return;
            }

            switch (mStateElement.mType)
            {
                case StateTipType.MultiPveActivity:
                case StateTipType.MultiActivity:
                    {
                        ActivityEntrySheet actEntrySheet = Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(mStateElement.mSheetId);
                        if (actEntrySheet != null)
                        {
                            // Two activity sheets, matched by name, get their own event links. Any
                            // other activity opens activity_panel on its tab, and nothing opens if
                            // the lookup leaves mainTab at -1.
                            if (actEntrySheet.sheetID != null && actEntrySheet.sheetID.Name == xyjClient.Setting.WisdomQuestionSheetName)
                            {
                                //超录答题活动
                                GotToOtherUI(actEntrySheet.GetJoinParam());
                            }
                            else if (actEntrySheet.sheetID != null && actEntrySheet.sheetID.Name == xyjClient.Setting.WuGuiHuanZhenSheetName)
                            {
                                //乌龟换珍活动
                                GotToOtherUI(mStateElement.mEvent);
                            }
                            else
                            {
                                int mainTab = -1;
                                int nSubIndex = 0;
                                Singleton<ActivityManager>.GetInstance().GetActivityTabIndex(ref mainTab, ref nSubIndex, Singleton<SheetManager>.GetInstance().GetSheetNameByID(mStateElement.mSheetId));
                                if (mainTab != -1)
                                {
                                    List<string> parms = new List<string>();
                                    parms.Add(mainTab.ToString());
                                    parms.Add(nSubIndex.ToString());
                                    GameUIManager.instance.ShowWindow("activity_panel", true, parms);
                                }
                            }
                        }
                        break;
                    }
                case StateTipType.GroupBattle:
                case StateTipType.GroupBoss:
                    {
                        // Without a guild (id 0 or below), a guild search request goes out and the
                        // guild panel opens instead of the tip's link.
                        if (Singleton<GuildManager>.GetInstance().m_MyGuildID <= 0)
                        {
                            MsgGuild.SendGuildSearchRequest(0, false);
                            GameUIManager.instance.ShowWindow("guild_general_panel", true);
                        }
                        else
                        {
                            GotToOtherUI(mStateElement.mEvent);
                        }
                        break;
                    }
                case StateTipType.NewServerSpecial:
                    {
                        List<string> paramsList = new List<string>();
                        // welfare_panel is opened with a single parameter "2".
                        paramsList.Add(2.ToString());
                        GameUIManager.instance.ShowWindow("welfare_panel", true, paramsList);
                        break;
                    }
                default:
                    GotToOtherUI(mStateElement.mEvent);
                    break;
            }

            // Removal happens after navigation, so the element's fields are still valid for the
            // switch above.
            if (mStateElement.mClickStateRemove)
            {
                Singleton<StateTipManager>.GetInstance().ChangeState(false, mStateElement.mType, mStateElement.mStatus, mStateElement.mSheetId);
            }
        }

        /// <summary>
        /// Parses a link of the form "id:p1,p2,…". For example "12:a,b" posts event 12 with
        /// parameters "a" and "b", and "12" alone posts event 12 with none. A non-numeric id does
        /// nothing, and exceptions are only logged.
        /// </summary>
        private void GotToOtherUI(string eventLink)
        {
            if (String.IsNullOrEmpty(eventLink))
                return;
            string[] ps = eventLink.Split(':');
            if (ps == null || ps.Length < 1)
                return;

            try
            {
                int eveID = 0;
                if (int.TryParse(ps[0], out eveID))
                {
                    ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent((GameEventID)eveID);
                    if (eve != null)
                    {
                        eve.SetID((GameEventID)eveID);
                        if (ps.Length > 1)
                        {
                            string[] pss = ps[1].Split(',');
                            if (pss != null)
                            {
                                for (int i = 0; i < pss.Length; ++i)
                                {
                                    eve.AddParameter(pss[i]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ClientCommon.Log(e.Message);
            }
        }

        public StateTipType GetCurElementType()
        {
            if (mStateElement == null)
                return StateTipType.Unknown;
            return mStateElement.mType;
        }

        /// <summary>
        /// Hides the slot and forgets its element, so GetCurElementType returns Unknown until
        /// SetItem runs again.
        /// </summary>
        public void Clear()
        {
            mStateElement = null;
            if (mIcon != null)
            {
                mIcon.ClearIcon();
            }
            if (mGo != null)
            {
                mGo.SetActive(false);
            }
        }
        // 返回状态容器项GO
        public GameObject ItemGo
        {
            get { return mGo; }
        }
    }


    void Awake()
    {
        // Without the window node the panel returns early: it registers no handlers and builds no
        // slots.
        GameObject frontGo = ObjectCommon.GetChild(gameObject, "Anchor/Window");
        if (frontGo == null)
            return;

        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEStateTipChange, OnStateTipChanged);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEUserCreated, OnUserReady);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GELoadSceneEnd, OnLoadSceneEnd);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshSecondDays, OnPetGetCount);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEVipLevelChanged, OnFirstChargeChange);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEChargeRegress, OnChargeRegress);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEVIPQuestChange, OnVipCanAwardChange);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GETopMenuChange, OnTopMenuChange);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GELevelChanged, OnUserLevelChange);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GECanGetOnlineAward, OnCountDown);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEQuestionnaireOpen, OnQuestionnaireOpen);

        mParentGo = frontGo;
        // "b1" is the hidden template that InitStateItemGo clones for each slot.
        mChildGo = ObjectCommon.GetChild(frontGo, "b1");
        if (mChildGo != null)
        {
            mChildGo.SetActive(false);
            mChildPos = mChildGo.transform.localPosition;
        }

        m_TweenPos = frontGo.GetComponent<TweenPosition>();
        if (m_TweenPos == null)
        {
            m_TweenPos = frontGo.AddComponent<TweenPosition>();
        }

        m_TweenPosFrom = m_TweenPos.from;
        m_TweenPosTo = m_TweenPos.to;
    }

    /// <summary>
    /// The handlers are called with null so each slot reads current state instead of event
    /// parameters. Charge regress and questionnaire are not refreshed here; their handlers return
    /// on a null event, so those slots only change when their events arrive.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        InitStateItemGo();
        Singleton<ActivityManager>.GetInstance().ShowStateTip();
        OnStateTipChanged(null);
        OnPetGetCount(null);
        OnFirstChargeChange(null);
        OnVipCanAwardChange(null);
        OnUserLevelChange(null);
        OnCountDown(null);

        // Final layout pass after all slots have been set.
        MoveStateItem();
    }

    /// <summary>
    /// Zeroes both per-second countdowns and their accumulators, so Update does not tick stale
    /// values while the panel is closed.
    /// </summary>
    public override void OnClose()
    {
        mLeftCDTime = 0;
        mStartTime = 0;
        mCountTime = 0;
        mStartCountTime = 0;
    }

    /// <summary>
    /// Unregisters the same eleven handlers that Awake registered.
    /// </summary>
    public override void OnRemove()
    {
        mChildGo = null;
        mParentGo = null;
        m_TweenPos = null;
        m_TmpTime = 0;

        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEStateTipChange, OnStateTipChanged);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEUserCreated, OnUserReady);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GELoadSceneEnd, OnLoadSceneEnd);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshSecondDays, OnPetGetCount);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEVipLevelChanged, OnFirstChargeChange);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEVIPQuestChange, OnVipCanAwardChange);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GETopMenuChange, OnTopMenuChange);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEChargeRegress, OnChargeRegress);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GELevelChanged, OnUserLevelChange);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GECanGetOnlineAward, OnCountDown);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEQuestionnaireOpen, OnQuestionnaireOpen);
    }

    void Update()
    {
        //在线领取
        if (mStateItemArray != null && mStateItemArray.Length > 5 && mStateItemArray[5] != null
            && mStateItemArray[5].ItemGo != null && mStateItemArray[5].ItemGo.activeSelf)
        {
            // When the online countdown reaches zero, the label switches to the claim text during
            // the activity period, and the new-server countdown below still runs.
            if (mCountTime <= 0)
            {
                if (Singleton<Activity7DaysManager>.GetInstance().GetOnActivity())
                    mStateItemArray[5].Settext(StringManagerParser.instance().GetStaticStringVal("Gift_Show_Button_Name"));
            }
            else
            {
            // Example: at 60 fps about sixty frames add up to 1 s, then mCountTime drops by one
            // and the label is redrawn. The leftover fraction is discarded by the reset to zero.
            mStartCountTime = mStartCountTime + UnityEngine.Time.deltaTime;
            if (mStartCountTime >= 1f)
            {
                mStartCountTime = 0f;
                mCountTime--;
                mStateItemArray[5].SetCountDown(mCountTime);
            }
            }
        }
        if (xyjClient.Setting != null)
        {
            // Once the sign days pass DayIndex + 1, slot 1 shows the claim text, so its countdown
            // stops.
            if (Singleton<WelfareManager>.GetInstance().m_NewerSignDays > xyjClient.Setting.DayIndex + 1)
            {
                return;
            }
            // 新服特惠礼包状态容器
            if (mStateItemArray == null || mStateItemArray.Length < 2 || mStateItemArray[1] == null || mStateItemArray[1].ItemGo == null)
            {
                return;
            }
            if (mLeftCDTime <= 0)
            {
                return;
            }

            mStartTime += Time.deltaTime;
            if (mStartTime >= 1f)
            {
                mStartTime = 0f;
                mLeftCDTime = mLeftCDTime - 1;
                mStateItemArray[1].SetCountDown(mLeftCDTime);
            }
        }
    }

    /// <summary>
    /// User creation triggers a full OnShow, and InitStateItemGo skips slots that already exist.
    /// </summary>
    private void OnUserReady(ClientEvent eve)
    {
        OnShow(null);
    }

    /// <summary>
    /// After a scene load only slot 0's visibility is synced to whether the tip list is empty; its
    /// content and the layout are left as they are.
    /// </summary>
    private void OnLoadSceneEnd(ClientEvent eve)
    {
        if (mStateItemArray == null || mStateItemArray.Length == 0 ||
            mStateItemArray[0] == null || mStateItemArray[0].ItemGo == null)
        {
            return;
        }
        List<StateTipManager.StateElement> statelist = Singleton<StateTipManager>.GetInstance().GetStateTipList();
        if (statelist == null || statelist.Count <= 0)
        {
            mStateItemArray[0].ItemGo.SetActive(false);
        }
        else
        {
            mStateItemArray[0].ItemGo.SetActive(true);
        }
    }
    // 初始化状态容器项GO
    private bool InitStateItemGo()
    {
        if (mStateItemArray == null)
        {
            mStateItemArray = new StateItem[xyjClient.Setting.StateTipGoItem];
        }
        for (int i = 0; i < mStateItemArray.Length; ++i)
        {
            if (mStateItemArray[i] != null)
            {
                continue;
            }
            GameObject childGo = NGUITools.AddChild(mParentGo, mChildGo);
            if (childGo == null)
            {
                continue;
            }
            childGo.SetActive(false);
            childGo.transform.localPosition = mChildPos;
            childGo.name = "state" + i.ToString();
            mStateItemArray[i] = new StateItem(childGo);
        }
        return true;
    }

    /// <summary>
    /// Slot 0 only ever shows the first element of StateTipManager's list.
    /// </summary>
    private void OnStateTipChanged(ClientEvent eve)
    {
        if (mStateItemArray == null || mStateItemArray.Length == 0 ||
            mStateItemArray[0] == null || mStateItemArray[0].ItemGo == null)
        {
            return;
        }
        List<StateTipManager.StateElement> statelist = Singleton<StateTipManager>.GetInstance().GetStateTipList();
        if (statelist == null || statelist.Count <= 0)
        {
            mStateItemArray[0].ItemGo.SetActive(false);
            MoveStateItem();
            return;
        }
        mStateItemArray[0].ItemGo.SetActive(true);
        mStateItemArray[0].SetItem(statelist[0]);
        MoveStateItem();
    }

    /// <summary>
    /// Drives slot 1. It is hidden before the sign days reach DayIndex + 1, or when the bit for
    /// that day is already set in m_NewerSignStatus. Past that day the tip shows the claim text; on
    /// that day it shows a countdown to the next NewDayRefresh hour, which Update then ticks down.
    /// </summary>
    private void OnPetGetCount(ClientEvent eve)
    {
        if (mStateItemArray == null || mStateItemArray.Length < 2 || mStateItemArray[1] == null || mStateItemArray[1].ItemGo == null)
        {
            return;
        }
        if (Singleton<WelfareManager>.GetInstance().m_NewerSignDays >= xyjClient.Setting.DayIndex + 1)
        {

            if (GetIntegerSomeBit(Singleton<WelfareManager>.GetInstance().m_NewerSignStatus, (int)(xyjClient.Setting.DayIndex + 1)) > 0)
            {
                mStateItemArray[1].ItemGo.SetActive(false);
                return;
            }
            else
            {
                StateTipManager.StateElement se = Singleton<StateTipManager>.GetInstance().GetStateElement(StateTipType.NewServerSpecial);
                if (se == null)
                {
                    return;
                }
                if (Singleton<WelfareManager>.GetInstance().m_NewerSignDays > xyjClient.Setting.DayIndex + 1)
                {
                    se.mDescription = StringManagerParser.instance().GetStaticStringVal("Gift_Show_Button_Name");
                }
                else
                {
                    uint timenow = Singleton<CountDownManager>.GetInstance().GetTimeNow();
                    DateTime dt = ClientTime.GetDataTime(timenow);
                    // Example with NewDayRefresh 5: at 22:00 the target is 05:00 the next day, so
                    // mLeftCDTime is 25200 s. The next branch handles earlier hours: at 03:00 the
                    // target is 05:00 today, giving 7200 s.
                    if (dt.Hour >= xyjClient.Setting.NewDayRefresh && dt.Hour <= 24)
                    {
                        DateTime dtt = new DateTime(dt.Year, dt.Month, dt.Day, (int)xyjClient.Setting.NewDayRefresh, 0, 0);
                        dtt = dtt.AddDays(1);
                        uint TimeSpan = Singleton<CountDownManager>.GetInstance().GetTimeNow(dtt);
                        mLeftCDTime = TimeSpan - timenow;
                    }
                    if (dt.Hour < xyjClient.Setting.NewDayRefresh)
                    {
                        DateTime dtt = new DateTime(dt.Year, dt.Month, dt.Day, (int)xyjClient.Setting.NewDayRefresh, 0, 0);
                        uint TimeSpan = Singleton<CountDownManager>.GetInstance().GetTimeNow(dtt);
                        mLeftCDTime = TimeSpan - timenow;
                    }
                    se.mDescription = Singleton<CountDownManager>.GetInstance().GetSecondMinuteHourStr(mLeftCDTime);
                }
                mStateItemArray[1].SetItem(se);
                mStateItemArray[1].ItemGo.SetActive(true);
            }
        }
        else
        {
            mStateItemArray[1].ItemGo.SetActive(false);
        }
        MoveStateItem();
    }

    /// <summary>
    /// Runs once per second through InvokeRepeating. It shows the remaining time, broadcasts it
    /// with GEChargeRegressCounterRefresh and writes the decremented value back to expire_time.
    /// Example: starting at 3, three ticks show 3, 2 and 1, and the fourth clears slot 3, closes
    /// huodong_panel if it is open and stops the timer.
    /// </summary>
    private void UpdateCounter()
    {
        if (mStateItemArray == null || mStateItemArray.Length < 4 || mStateItemArray[3] == null)
            return;

        if (m_TmpTime > 0)
        {
            mStateItemArray[3].SetItemCountDown(m_TmpTime);
            ClientEvent cevent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEChargeRegressCounterRefresh);
            if (cevent != null)
            {
                cevent.AddParameter(m_TmpTime);
            }

            m_TmpTime--;
            if (Singleton<ActivityManager>.GetInstance().m_ChargeRegressInfo != null)
                Singleton<ActivityManager>.GetInstance().m_ChargeRegressInfo.expire_time = m_TmpTime;
        }
        else
        {
            mStateItemArray[3].Clear();
            if (GameUIManager.instance.IsPanelVisible("huodong_panel"))
                GameUIManager.instance.CloseWindowToRollback("huodong_panel");
            CancelInvoke("UpdateCounter");
        }
    }
    /// <summary>
    /// The first parameter is the remaining seconds. A positive value restarts the counter from
    /// that value; a timer that is already running is kept and just reads the new m_TmpTime. Zero
    /// or no parameter clears slot 3 and stops the timer.
    /// </summary>
    void OnChargeRegress(ClientEvent eve)
    {
        if (mStateItemArray == null || mStateItemArray.Length < 4 || mStateItemArray[3] == null
            || mStateItemArray[3].ItemGo == null || eve == null)
            return;

        uint iTime = 0;
        int paramCount = eve.GetParametersCout();
        if (paramCount > 0)
            eve.GetParameterUInt32(ref iTime, 0);
        if (iTime > 0)
        {
            m_TmpTime = iTime;
            StateTipManager.StateElement se =
    Singleton<StateTipManager>.GetInstance().GetStateElement(StateTipType.ChargeRegress);
            // A missing element makes SetItem return early, yet the slot is still shown with
            // whatever it held before.
            mStateItemArray[3].SetItem(se);
            mStateItemArray[3].ItemGo.SetActive(true);
            if (!IsInvoking("UpdateCounter"))
                InvokeRepeating("UpdateCounter", 0f, 1f);
        }
        else
        {
            mStateItemArray[3].Clear();
            if (IsInvoking("UpdateCounter"))
                CancelInvoke("UpdateCounter");
        }
        MoveStateItem();
    }

    private void OnUserLevelChange(ClientEvent eve)
    {
        if (mStateItemArray == null || mStateItemArray.Length < 5 || mStateItemArray[4] == null
            || mStateItemArray[4].ItemGo == null)
            return;

        // The level comes from the event's first string parameter. When called with a null event
        // it is read from the user entity. A value that does not parse stays 0, which hides the
        // guidance slot unless GuideLevelLimit is 0 or lower.
        int level = 0;
        if (eve != null)
        {
            string param = string.Empty;
            eve.GetParameterString(ref param, 0);
            int.TryParse(param, out level);
        }
        else
        {
            UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (user != null)
            {
                level = user.GetLevelValue();
            }
        }

        if (level >= xyjClient.Setting.GuideLevelLimit)
        {
            StateTipManager.StateElement se = Singleton<StateTipManager>.GetInstance().GetStateElement(StateTipType.Guidance);
            mStateItemArray[4].SetItem(se);
            mStateItemArray[4].ItemGo.SetActive(true);
        }
        else
        {
            mStateItemArray[4].Clear();
        }
        MoveStateItem();
    }

    /// <summary>
    /// Slot 2 is shared with the VIP gift tip, and the gift has priority: while it is shown, VIP
    /// changes leave the slot alone. Otherwise VIP level 0 shows the first-charge tip, and any
    /// higher level clears it.
    /// </summary>
    private void OnFirstChargeChange(ClientEvent eve)
    {
        if (mStateItemArray == null || mStateItemArray.Length < 3 || mStateItemArray[2] == null || mStateItemArray[2].ItemGo == null)
        {
            return;
        }
        UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (userEntity == null)
        {
            return;
        }
        if (mStateItemArray[2].GetCurElementType() == StateTipType.FirstChargeGift)
        {
            return;
        }
        if (userEntity.GetVipLevelValue() == 0)
        {
            StateTipManager.StateElement se =
                Singleton<StateTipManager>.GetInstance().GetStateElement(StateTipType.FirstCharge);
            mStateItemArray[2].SetItem(se);
            mStateItemArray[2].ItemGo.SetActive(true);
        }
        else
        {
            mStateItemArray[2].Clear();
        }
        MoveStateItem();
    }

    private void OnVipCanAwardChange(ClientEvent eve)
    {
        if (mStateItemArray == null || mStateItemArray.Length < 3 || mStateItemArray[2] == null || mStateItemArray[2].ItemGo == null)
        {
            return;
        }
        // award_state 1 is treated as "reward claimable", which shows the gift tip in slot 2. In
        // any other state, or when the quest is absent, the slot is cleared unless it currently
        // holds the first-charge tip.
        PBQuest vipQuest = Singleton<QuestMgrEx>.GetInstance().GetVIPQuestByIndex(xyjClient.Setting.VipRewardStateTipLevel);
        if (vipQuest == null || vipQuest.award_state != 1u)
        {
            if (mStateItemArray[2].GetCurElementType() != StateTipType.FirstCharge)
            {
                mStateItemArray[2].Clear();
            }
        }
        else
        {
            if (mStateItemArray[2].GetCurElementType() == StateTipType.FirstChargeGift)
            {
                return;
            }
            StateTipManager.StateElement se =
                Singleton<StateTipManager>.GetInstance().GetStateElement(StateTipType.FirstChargeGift);
            mStateItemArray[2].SetItem(se);
            mStateItemArray[2].ItemGo.SetActive(true);
            MoveStateItem();

            // Guide 32 is marked as played before the guide string is sent, so the guide fires at
            // most once.
            if (!Singleton<UIController>.GetInstance().GuideHavePlayed(32u))
            {
                Singleton<UIController>.GetInstance().SetGuidePlayed(32);
                Singleton<CGuideManager>.GetInstance().OnReceivedGuideStr(xyjClient.Setting.VipFistRewardGuide);
            }
        }
    }

    /// <summary>
    /// The first bool parameter selects the direction: true slides from m_TweenPosFrom to
    /// m_TweenPosTo, false slides back. The second bool makes the move instant with duration 0. The
    /// position is snapped to the start point first, so the tween always covers the full path.
    /// </summary>
    private void OnTopMenuChange(ClientEvent eve)
    {
        if (m_TweenPos == null || eve == null)
            return;

        bool bValue = false;
        bool bValue2 = false;
        if (eve.GetParametersCout() > 0)
        {
            eve.GetParameterBool(ref bValue, 0);
        }
        if (eve.GetParametersCout() > 1)
        {
            eve.GetParameterBool(ref bValue2, 1);
        }
        float duration = bValue2 ? 0f : xyjClient.Setting.m_TopStateTipTweenTime;
        if (bValue)
        {
            m_TweenPos.transform.localPosition = m_TweenPosFrom;
            TweenPosition.Begin(m_TweenPos.gameObject, duration, m_TweenPosTo);
        }
        else
        {
            m_TweenPos.transform.localPosition = m_TweenPosTo;
            TweenPosition.Begin(m_TweenPos.gameObject, duration, m_TweenPosFrom);
        }
    }

    /// <summary>
    /// Returns bit 'day' of status. Example: status 0b1010 with day 3 gives 1, and with day 2 gives
    /// 0.
    /// </summary>
    private uint GetIntegerSomeBit(uint status, int day)
    {
        uint temp = status >> day;
        uint result = temp & 1;
        return result;
    }

    private void OnCountDown(ClientEvent eve)
    {
        if (mStateItemArray == null || mStateItemArray.Length < 6 || mStateItemArray[5] == null
            || mStateItemArray[5].ItemGo == null)
            return;

        StateTipManager.StateElement se = Singleton<StateTipManager>.GetInstance().GetStateElement(StateTipType.CountDown);
        if (se == null)
            return;

        // The online-reward switch hides slot 5 entirely when it is off.
        if (!Singleton<Activity7DaysManager>.GetInstance().mOnlineIsOpen) //模板开关
        {
            mStateItemArray[5].ItemGo.SetActive(false);
            return;
        }
        if (!Singleton<Activity7DaysManager>.GetInstance().GetOnActivity())//活动时间内
        {
            se.mDescription = StringManagerParser.instance().GetStaticStringVal("OnLineAward");
        }
        else
        {
            if (Singleton<Activity7DaysManager>.GetInstance().GetCanGetGifts())
            {
                se.mDescription = StringManagerParser.instance().GetStaticStringVal("Gift_Show_Button_Name");
            }
            else
            {
                // mCountTime is copied only in this branch; Update ticks it down and redraws the
                // label every second.
                mCountTime = Singleton<Activity7DaysManager>.GetInstance().mCountTime;
                if (mCountTime == 0)
                {
                    se.mDescription = StringManagerParser.instance().GetStaticStringVal("Gift_Show_Button_Name");
                }
                else
                {
                    se.mDescription = Singleton<CountDownManager>.GetInstance().GetSecondMinuteHourStr(mCountTime);
                }
            }
        }
        mStateItemArray[5].ItemGo.SetActive(true);
        mStateItemArray[5].SetItem(se);
        MoveStateItem();
    }

    /// <summary>
    /// The first int parameter is the questionnaire's remaining seconds. A positive value shows
    /// slot 6 and starts a one-second ticker; zero or no parameter hides it. A null event returns
    /// before anything changes.
    /// </summary>
    private void OnQuestionnaireOpen(ClientEvent eve)
    {
        if (mStateItemArray == null || mStateItemArray.Length < 7 || mStateItemArray[6] == null
            || mStateItemArray[6].ItemGo == null)
            return;

        StateTipManager.StateElement se = Singleton<StateTipManager>.GetInstance().GetStateElement(StateTipType.Questionnaire);
        if (se == null)
            return;

        if (eve == null)
            return;
        int iTime = 0, paramCount = eve.GetParametersCout();
        if (paramCount > 0)
            eve.GetParameterInt32(ref iTime, 0);
        if (iTime > 0)
        {
            m_QuestionnaireTime = iTime;
            mStateItemArray[6].ItemGo.SetActive(true);
            mStateItemArray[6].SetItem(se);
            if (!IsInvoking("UpdateQustionnaireTime"))
                InvokeRepeating("UpdateQustionnaireTime", 0f, 1f);
        }
        else
        {
            mStateItemArray[6].Clear();
            CancelInvoke("UpdateQustionnaireTime");
        }
        MoveStateItem();
    }

    /// <summary>
    /// Only counts down; the label keeps the element's description. Example with 3: ticks at 0, 1
    /// and 2 s take it to 0, and the tick at 3 s hides slot 6 and re-lays the row.
    /// </summary>
    private void UpdateQustionnaireTime()
    {
        if (mStateItemArray == null || mStateItemArray.Length < 7 || mStateItemArray[6] == null)
            return;
        if (m_QuestionnaireTime > 0)
        {
            m_QuestionnaireTime--;
        }
        else
        {
            mStateItemArray[6].Clear();
            CancelInvoke("UpdateQustionnaireTime");
            MoveStateItem();
        }
    }

    /// <summary>
    /// Packs the visible slots right to left in index order, 83 units apart, starting at the
    /// template position. Example: with slots 0, 2 and 5 visible, their x values are mChildPos.x,
    /// then −83 and −166 from it. Hidden slots leave no gap. z is set to 0.
    /// </summary>
    private bool MoveStateItem()
    {
        if (mStateItemArray == null)
        {
            return false;
        }
        int num = 0;
        for (int i = 0; i < mStateItemArray.Length; i++)
        {
            if (mStateItemArray[i] == null || mStateItemArray[i].ItemGo == null || mStateItemArray[i].ItemGo.activeSelf == false)
            {
                continue;
            }
            mStateItemArray[i].ItemGo.transform.localPosition = new Vector3(mChildPos.x - num * 83, mChildPos.y);
            num++;
        }

        return true;
    }
}
