/*
 * Drives the welfare window: a row of four top-level tabs (daily, achievement, new-server, login
 * gift) plus, inside the daily tab, a VIP card page, a sign-in page and a kitchen/energy page.
 * Awake resolves every widget once. OnShow picks the start tab from red-dot counts or from the
 * string arguments, registers the client event handlers and presses that tab. OnClickTab and
 * OnRefreshRightContent hide every page and show only the one chosen by
 * WelfareManager.mWelfareType and its sub index. Nearly all state (selected tab, sub indices,
 * cached server data, current VIP card id) lives on the WelfareManager singleton rather than on
 * the panel. OnClose cancels the VIP countdown, clears that data and unregisters the handlers.
 */
using System;
using Common;
using ZentaRix;
using UnityEngine;
using System.Collections.Generic;
using FenteDex;
using T3StringManager;
using T3Sheets;

public class CWelfarePanel : GameUIPanelBase
{
    /// <summary>
    /// Size of m_gameitemRewardArray and the number of "yueka/it{i}" children looked up. Reward
    /// entries past this count are not shown.
    /// </summary>
    private const int m_nGameItemRewardUICount = 2;
    /// <summary>
    /// Values double as indices into m_Tabs and m_TabRedDots and as the N in the "Tab{N}" child
    /// names. ETabCount is the array size and also the "no tab" result of OnRefreshRedDot.
    /// </summary>
    public enum ETabType
    {
        EDaily = 0,
        EAchieve = 1,
        ENewServer = 2,
        ELoginGift = 3,
        ETabCount = 4,
    }
    
    /// <summary>
    /// Matched against DailyTabInfo.type in OnDailyClick to decide which daily page to open.
    /// ETabCount and any other value open nothing.
    /// </summary>
    public enum EDailyType
    {
        VipCard = 0,
        SignIn = 1,
        Energy = 2,
        ETabCount = 3,
    }
    
    #region VariableDefine
    private UIButton m_CloseBtn;

    private GameObject m_objVipCardRoot;
    private UIButton m_btnRololetRenew;
    private UIButton m_btnGainReward;
    /// <summary>
    /// Entries stay null when the matching "yueka/it{i}" child is missing; the reward fill-in skips
    /// null slots.
    /// </summary>
    private UIGameItemEx2[] m_gameitemRewardArray = null;
    private UILabel m_labVipCardTitle;
    private UILabel m_labVipCardNote1;
    private UILabel m_labVipCardNote2;
    private UILabel m_labVipCardNote3;
    private UILabel m_labVipCardExpiration;
    /// <summary>
    /// Handle for the VIP expiry countdown. It is cancelled before a new one is registered and
    /// again in OnClose, so at most one is live at a time.
    /// </summary>
    private CountDownManager.CountDonwRegisterInfo m_VipCardCountDownInfo = null;

    private GameObject m_SignInPage;
    private UILabel m_SignInTotleLabel;
    private UILabel m_SignInLostLabel;
    private UIListView m_SignInViewList;

    private GameObject m_AchievementPage;
    private UIListView m_AchievementListView;
    private UILabel mCanAchiveTipLabel;
    private UILabel mCantAchiveTipLabel;

    private GameObject m_KitchenPage;
    private UIButton m_MealBtn;
    private UILabel m_KitchenTip0;
    private UILabel m_KitchenTip1;
    private UILabel m_KitchenTipLabel;
    private UIDynamicEffect m_KitchenDymicEffect;
    /// <summary>
    /// Indexed by (int)ETabType. A slot is null when its "Tab{i}" child is not found, so every use
    /// checks for null.
    /// </summary>
    private ExUITab[] m_Tabs = new ExUITab[(int)ETabType.ETabCount];
    /// <summary>
    /// The "cue" child of each tab, toggled by OnRefreshRedDot.
    /// </summary>
    private GameObject[] m_TabRedDots = new GameObject[(int)ETabType.ETabCount];
    /// <summary>
    /// Daily list view, which has a CWelfareListViewPanel attached; OnClickTab selects item
    /// mTab2Index in it. It is separate from the page views below.
    /// </summary>
    private UIListView mDailyListView;
    /// <summary>
    /// Achievement counterpart of mDailyListView. It is a different view from
    /// m_AchievementListView, which holds the quest items.
    /// </summary>
    private UIListView mAchievementListView;
    private GameObject mAchiveCantGo1;
    private GameObject mTrAnchor;
    private CUserBalancePanel mUserBalancePanel;
    #endregion

    /// <summary>
    /// Guards AddEvent/RemoveEvent so the handlers are added at most once per registration and only
    /// removed when they were added.
    /// </summary>
    private bool mIsRegistedEvent = false;
    /// <summary>
    /// Set on every OnShow and cleared by the first OnClickTab afterwards, so a sub index from the
    /// show arguments is used once and then reset to 0.
    /// </summary>
    private bool mIsFirstShowPanel = true;

    #region ExtraUIBind
    private SpecialActivityPanel mSpecialActivityPanel = null;
    private CLoginGiftPanel mLoginGiftPanel = null;
    /// <summary>
    /// Binds every widget under "Anchor/Window" once. If that root is missing it logs an error and
    /// leaves all fields null, and the later methods' null checks then turn them into no-ops.
    /// </summary>
    private void Awake()
    {
        var go = ObjectCommon.GetChild(gameObject, "Anchor/Window");
        if (null == go)
        {
            Debug.LogError("Init CWelfarePanel Failed");
            return;
        }
        m_CloseBtn = ObjectCommon.GetChildUIButton(go, "bgwindow/trAnchor/Btn0");
        if (null != m_CloseBtn) EventDelegate.Set(m_CloseBtn.onClick, new EventDelegate.Callback(OnCloseClicked));
        
        mSpecialActivityPanel = ObjectCommon.AddChildComponent<SpecialActivityPanel>(go, "xinfu");

        // Tab children are found by index: Tab0..Tab3 map to EDaily..ELoginGift.
        string uri = string.Empty;
        for(int i = 0; i < (int)ETabType.ETabCount; ++i)
        {
            uri = string.Format("bgwindow/rAnchor/Tab{0}", i);
            m_Tabs[i] = ObjectCommon.GetChildExUITab(go, uri);
            if( null != m_Tabs[i])
            {
                // Tab index 2 is the new-server tab. It is hidden while CloseFunction is set, and
                // OnShow also clears WelfareManager data in that case.
                if (i == 2 && Singleton<ServiceManager>.GetInstance().CloseFunction)
                {
                    m_Tabs[i].gameObject.SetActive(false);
                }
                GameObject red = ObjectCommon.GetChild(m_Tabs[i].gameObject, "cue");
                m_TabRedDots[i] = red;
                if(null != red)
                {
                    red.SetActive(false);
                }
                // The tab index is stored in data and read back in OnClickTab as the ETabType to
                // open.
                m_Tabs[i].data = i;
                m_Tabs[i].OnClickHandler = OnClickTab;
            }
        }

        #region DailyPage
        var dailyValue = ObjectCommon.GetChild(go, "meiri");
        mTrAnchor = ObjectCommon.GetChild(go, "trAnchor");

        // Reuses an existing CUserBalancePanel on trAnchor and adds one only if none is there.
        if(null != mTrAnchor)
        {
            mUserBalancePanel = mTrAnchor.GetComponent<CUserBalancePanel>();
            if (null == mUserBalancePanel)
            {
                mUserBalancePanel = mTrAnchor.AddComponent<CUserBalancePanel>();
            }        
        }
        if (null != dailyValue)
        {
            mDailyListView = ObjectCommon.GetChildUIListView(dailyValue, "listview1/ListView");
            // Attaches the list-view helper to the same ListView whose UIListView was just read.
            ObjectCommon.AddChildComponent<CWelfareListViewPanel>(dailyValue, "listview1/ListView");
            m_objVipCardRoot = ObjectCommon.GetChild(dailyValue, "yueka");
            m_labVipCardTitle = ObjectCommon.GetChildUILabel(dailyValue, "yueka/l0");
            m_labVipCardNote1 = ObjectCommon.GetChildUILabel(dailyValue, "yueka/l2");
            m_labVipCardNote2 = ObjectCommon.GetChildUILabel(dailyValue, "yueka/l4");
            m_labVipCardNote3 = ObjectCommon.GetChildUILabel(dailyValue, "yueka/l1");
            m_labVipCardExpiration = ObjectCommon.GetChildUILabel(dailyValue, "yueka/l3");
            m_btnRololetRenew = ObjectCommon.GetChildUIButton(dailyValue, "yueka/btn1");
            if (null != m_btnRololetRenew)
                EventDelegate.Set( m_btnRololetRenew.onClick, new EventDelegate.Callback(OnReNewRololet) );

            m_btnGainReward = ObjectCommon.GetChildUIButton(dailyValue, "yueka/btn2");
            if (null != m_btnGainReward)
                EventDelegate.Set( m_btnGainReward.onClick, new EventDelegate.Callback(OnGainVipCardReward) );

            // The array is always 2 long even if some slots end up null.
            m_gameitemRewardArray = new UIGameItemEx2[m_nGameItemRewardUICount];
            for (int i = 0; i < m_nGameItemRewardUICount; ++i)
            {
                GameObject obj = ObjectCommon.GetChild(dailyValue, string.Format("yueka/it{0}", i));
                if(null == obj)
                {
                    continue;
                }

                UIGameItemEx2 gameItem = obj.AddComponent<UIGameItemEx2>();
                m_gameitemRewardArray[i] = gameItem;
            }

            m_SignInPage = ObjectCommon.GetChild(dailyValue, "qiandao");
            if (null != m_SignInPage)
            {
                m_SignInTotleLabel = ObjectCommon.GetChildUILabel(m_SignInPage, "l2value");
                m_SignInLostLabel = ObjectCommon.GetChildUILabel(m_SignInPage, "l3value");
                m_SignInViewList = ObjectCommon.GetChildUIListView(m_SignInPage, "List");
                // Sub pages start hidden. The Update* methods return early while their page is
                // inactive, so they only draw after OnDailyClick or OnAchieveClick activates the
                // page.
                m_SignInPage.SetActive(false);
            }

            m_KitchenPage = ObjectCommon.GetChild(dailyValue, "tili");
            if(null != m_KitchenPage)
            {
                m_MealBtn = ObjectCommon.GetChildUIButton(m_KitchenPage, "btn");
                if (null != m_MealBtn)
                {
                    m_KitchenDymicEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(m_MealBtn.gameObject, "effect");
                    EventDelegate.Add(m_MealBtn.onClick, OnMealClick);
                }
                m_KitchenTip0 = ObjectCommon.GetChildUILabel(m_KitchenPage, "l0value");
                if (null != m_KitchenTip0) m_KitchenTip0.text = string.Empty;
                m_KitchenTip1 = ObjectCommon.GetChildUILabel(m_KitchenPage, "l1value");
                if (null != m_KitchenTip1) m_KitchenTip1.text = string.Empty;
                m_KitchenTipLabel = ObjectCommon.GetChildUILabel(m_KitchenPage, "l2");  //开启殿后厨房的提示
                m_KitchenPage.SetActive(false);
            }
        }
        #endregion

        #region AchievePage
        var achieve = ObjectCommon.GetChild(go, "chengjiu");
        if (null != achieve)
        {
            mAchievementListView = ObjectCommon.GetChildUIListView(achieve, "listview1/ListView");
            ObjectCommon.AddChildComponent<CWelfareListViewPanel>(achieve, "listview1/ListView");
            // The quest list lives in a nested "chengjiu" child, so m_AchievementListView is
            // looked up under it, not under "listview1".
            m_AchievementPage = ObjectCommon.GetChild(achieve, "chengjiu");
            mCanAchiveTipLabel = ObjectCommon.GetChildUILabel(achieve, "chengjiu/l1");
            mCantAchiveTipLabel = ObjectCommon.GetChildUILabel(achieve, "chengjiu/l2");
            mAchiveCantGo1 = ObjectCommon.GetChild(achieve, "chengjiu/bg");
            if (null != m_AchievementPage)
            {
                GameObject obj = ObjectCommon.GetChild(m_AchievementPage, "ListView");
                if (null != obj)
                {
                    m_AchievementListView = obj.GetComponent<UIListView>();
                }
                m_AchievementPage.SetActive(false);
            }
        }
        #endregion
        // mLoginGiftPanel is hidden and shown by CloseAllPage and OnClickTab, and OnRemove calls
        // its OnRemove.
        mLoginGiftPanel = ObjectCommon.AddChildComponent<CLoginGiftPanel>(go, "liveness");
        
    }
    #endregion
    /// <summary>
    /// Arguments are a List&lt;string&gt;: [0] is the top tab index and the optional [1] is the sub
    /// index. For example ["2","1"] selects ENewServer with mTab2Index 1. When [0] does not parse,
    /// the red-dot choice stands. When only [0] parses, the sub index becomes 0.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        mIsFirstShowPanel = true;
        // OnRefreshRedDot both lights the tab dots and returns the first tab with pending rewards,
        // or ETabCount when there are none.
        Singleton<WelfareManager>.GetInstance().mWelfareType = OnRefreshRedDot();
        Singleton<WelfareManager>.GetInstance().mTab2Index = Singleton<WelfareManager>.GetInstance().GetLeftTabIndex();
        List<string> arg = showParam as List<string>;
        if (arg != null && arg.Count > 0)
        {
            int index = 0;
            bool bValid = int.TryParse(arg[0], out index);
            if (bValid)
            {
                Singleton<WelfareManager>.GetInstance().mWelfareType = (ETabType)index;
                Singleton<WelfareManager>.GetInstance().mTab2Index = 0;
            }
            if (arg.Count > 1)
            {
                int index2 = 0;
                bool bValid2 = int.TryParse(arg[1], out index2);
                if (bValid2)
                {
                    Singleton<WelfareManager>.GetInstance().mTab2Index = index2;
                }
            }
        }
        // ETabCount means no red dot and no valid argument, so the daily tab is used. A parsed
        // argument of "4" also lands here.
        if (Singleton<WelfareManager>.GetInstance().mWelfareType == ETabType.ETabCount)
        {
            Singleton<WelfareManager>.GetInstance().mWelfareType = ETabType.EDaily;
        }
        if (Singleton<ServiceManager>.GetInstance().CloseFunction)
        {
            Singleton<WelfareManager>.GetInstance().ClearData();
        }
        // The handlers are registered before the tab is pressed and before OnEventChanged runs, so
        // content refresh events raised from then on are received.
        AddEvent();
        if (null != m_Tabs)
        {
            int idx = (int)Singleton<WelfareManager>.GetInstance().mWelfareType;
            // An out-of-range parsed index such as 7 passes the earlier check, so it is
            // bounds-checked here and no tab is pressed.
            if (idx < (int)ETabType.ETabCount && m_Tabs.Length >= (int)ETabType.ETabCount)
            {
                if (null != m_Tabs[idx])
                m_Tabs[idx].pressed = true;
            }
        }
        // Restarts the VIP expiry countdown from the current card info on each show.
        RegisterVipCardExpirationCountDown();

        Singleton<NewComerFoundationManager>.GetInstance().SendNewComerFoundationStatus();

        // Runs the login-gift visibility check once at show time. The same handler then runs on
        // later event changes.
        OnEventChanged(null, 0);
    }

    /// <summary>
    /// Clears both quest and sign-in list views and also nulls the data lists shared through the
    /// SignInItemListViewDataManager and AchievementManager singletons.
    /// </summary>
    public override void OnRemove()
    {
        m_Tabs = null;
        m_TabRedDots = null;
        m_CloseBtn = null;
        m_SignInPage = null;
        m_SignInTotleLabel = null;
        m_SignInLostLabel = null;
        if (null != m_SignInViewList)
        {
            m_SignInViewList.Clear();
            m_SignInViewList = null;
        }
        m_AchievementPage = null;
        if (null != m_AchievementListView)
        {
            m_AchievementListView.Clear();
            m_AchievementListView = null;
        }
        mCanAchiveTipLabel = null;
        mCantAchiveTipLabel = null;
        m_KitchenPage = null;
        m_MealBtn = null;
        m_KitchenTip0 = null;
        m_KitchenTip1 = null;
        m_KitchenTipLabel = null;

        m_btnRololetRenew = null;
        m_btnGainReward = null;
        m_gameitemRewardArray = null;
        m_objVipCardRoot = null;
        m_labVipCardTitle = null;
        m_labVipCardNote1 = null;
        m_labVipCardNote2 = null;
        m_labVipCardNote3 = null;
        m_labVipCardExpiration = null;

        Singleton<SignInItemListViewDataManager>.GetInstance().m_ListViewDataList = null;
        Singleton<AchievementManager>.GetInstance().mListViewDataList = null;

        mDailyListView = null;
        mAchievementListView = null;
        mTrAnchor = null;
        mUserBalancePanel = null;
        mLoginGiftPanel.OnRemove();
        mLoginGiftPanel = null;
    }

    /// <summary>
    /// Teardown for each close: cancels the countdown, drops WelfareManager's cached data and
    /// unregisters the handlers that OnShow added.
    /// </summary>
    public override void OnClose()
    {
        Singleton<AvatarManager>.GetInstance().ClearNpc();
        if(null != m_VipCardCountDownInfo)
        {
            Singleton<CountDownManager>.GetInstance().CancleCountDown(ref m_VipCardCountDownInfo);
            m_VipCardCountDownInfo = null;
        }
        Singleton<WelfareManager>.GetInstance().ClearData();
        RemoveEvent();
    }
	
	/// <summary>
	/// Supplies WelfareManager.mShowArgs as this window's rollback data.
	/// </summary>
	public override void GetRollbackdata(ref object data)
	{
		data = Singleton<WelfareManager>.GetInstance().mShowArgs;
	}

    /// <summary>
    /// Closes through the rollback path, which is paired with GetRollbackdata.
    /// </summary>
    void OnCloseClicked() 
    {
        GameUIManager.instance.CloseWindowToRollback("welfare_panel");
    }

    /// <summary>
    /// Opens "mall_panel" with two string arguments, "2" and "0".
    /// </summary>
    void OnReNewRololet()
    {
        List<string> args = new List<string>();
        args.Add(2.ToString());
        args.Add("0");
        GameUIManager.instance.ShowWindow("mall_panel", true, args);
    }

    /// <summary>
    /// Claims the gift for the card that OnDailyClick stored in mCurrentVipCardID.
    /// </summary>
    void OnGainVipCardReward()
    {
        T3MsgHandle.MsgActivity.GetVipCardGift(Singleton<WelfareManager>.GetInstance().mCurrentVipCardID);
    }

    /// <summary>
    /// Fills the VIP card page for one daily tab entry. It returns without touching the reward
    /// slots or the expiry label if the info or any of the four text labels is missing, or if
    /// VipManager has no card for info.id.
    /// </summary>
    void UpdateVipCard(WelfareManager.DailyTabInfo info)
    {
        if(null == info ||
            null == m_labVipCardNote1 ||
            null == m_labVipCardNote2 ||
            null == m_labVipCardNote3 ||
            null == m_labVipCardTitle)
        {
            return;
        }
            
        m_labVipCardNote1.text = StringManagerParser.instance().GetStaticStringVal(info.note1);
        m_labVipCardNote2.text = StringManagerParser.instance().GetStaticStringVal(info.note2);
        m_labVipCardNote3.text = StringManagerParser.instance().GetStaticStringVal(info.note3);
        m_labVipCardTitle.text = StringManagerParser.instance().GetStaticStringVal(info.title );



        // Maps the card's reward list onto the fixed reward slots by position. For example, one
        // reward with two slots sets slot 0 and clears slot 1. Rewards beyond the slot count are
        // ignored.
        Action<List<PBMsgItemQuantity>> updateGiftItem = delegate(List<PBMsgItemQuantity> itemList)
        {
            if(null == m_gameitemRewardArray)
            {
                return;
            }

            int nItemCount = m_gameitemRewardArray.Length;
            // A null reward list is treated as empty, so every slot is cleared.
            int nDataCount = null == itemList ?
                                        0 :
                                        itemList.Count;

            for(int i = 0; i < nItemCount; ++i)
            {
                UIGameItemEx2 item = m_gameitemRewardArray[i];
                if(null == item)
                {
                    continue;
                }

                if(i >= nDataCount)
                {
                    item.Clear();
                    continue;
                }

                PBMsgItemQuantity data = itemList[i];
                if(null == data)
                {
                    item.Clear();
                    continue;
                }

                ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(data.sheet_id);

                item.SetSheet(sheet, data.count);
            }
        };

        // Rewards come from VipManager's card data, while the button and expiry text come from
        // WelfareManager.GetVipCardInfo.
        var cardInfo = Singleton<VipManager>.GetInstance().GetVipCardInfoByID(info.id);
        if(null == cardInfo)
        {
            return;
        }

        updateGiftItem(cardInfo.reward_list);


        // Also refreshes the gain button state.
        FlushVipCardExpirationLable();
    }

    void FlushVipCardGetBtnStatus(bool boo)
    {
        if(null != m_btnGainReward) m_btnGainReward.isEnabled = boo;
    }

    /// <summary>
    /// Computes card state from the server clock. The card counts as active while info.active is
    /// set and expiration is not earlier than now, so expiration equal to now is still active with
    /// 0 time left.
    /// </summary>
    void FlushVipCardExpirationLable()
    {
        const bool FIRST_GIFT_NOT_GOT_FLAG = true;

        var info = Singleton<WelfareManager>.GetInstance().GetVipCardInfo();
        if(null == info)
        {
            return;
        }
        
        uint uServTimeNow = ClientCommon.GetServerCurTime() ;
        // The subtraction below only runs when this is true, so expiration >= now and the unsigned
        // difference cannot wrap. Example: expiration 1000 and now 400 show the time string for
        // 600.
        bool isVipCardActive = info.active && !(info.expiration < uServTimeNow);
        
        // The gain button is enabled only for an active card whose has_gift is true.
        FlushVipCardGetBtnStatus( isVipCardActive &&
                                                (info.has_gift == FIRST_GIFT_NOT_GOT_FLAG));
        
        if(null == m_labVipCardExpiration)
        {
            return;
        }
        
        if(isVipCardActive)
        {
            m_labVipCardExpiration.text =
                Singleton<CountDownManager>.GetInstance().GetTimeStr(info.expiration - uServTimeNow);
        }
        else
        {
            m_labVipCardExpiration.text =
                StringManagerParser.instance().GetStaticStringVal("UnActive");
        }
    }

    /// <summary>
    /// Schedules FlushVipCardExpirationLable as the OnTimeUp callback for the moment the card runs
    /// out. Nothing is registered for a missing, inactive or already expired card.
    /// </summary>
    void RegisterVipCardExpirationCountDown()
    {
        // Any existing countdown is cancelled first, so repeated OnShow calls do not stack
        // countdowns.
        if(null != m_VipCardCountDownInfo)
        {
            Singleton<CountDownManager>.GetInstance().CancleCountDown(ref m_VipCardCountDownInfo);
            m_VipCardCountDownInfo = null;
        }

        var info = Singleton<WelfareManager>.GetInstance().GetVipCardInfo();
        uint uTimeNow = Singleton<CountDownManager>.GetInstance().GetTimeNow();
        // Uses CountDownManager's clock here, while the label uses ClientCommon.GetServerCurTime.
        if(null == info ||
            !info.active ||
            info.expiration < uTimeNow)
        {
            return;
        }

        // Safe from unsigned wrap because the guard above returned when expiration < now.
        uint uRemaingingTime = info.expiration - uTimeNow;
        m_VipCardCountDownInfo = Singleton<CountDownManager>.GetInstance().RegisterCountDown(uRemaingingTime, null,
                                                                                            new CountDownManager.OnTimeUp(FlushVipCardExpirationLable),
                                                                                            CountDownManager.TimeChangeType.Second);
    }

    /// <summary>
    /// The three red-dot notices share one handler. GEWelfareContentRefresh drives the right-hand
    /// content through OnRefreshRightContent.
    /// </summary>
    void AddEvent()
    {
       if( mIsRegistedEvent )
          return;
          mIsRegistedEvent = true;
       Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshSignIn,OnRefreshSignIn);
       Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEOtherQuestChanged, OnRefreshAchievement);
       Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshKitchenStatus, OnRefreshKitchen);
       Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEWelefareRedDotNotice, OnRefreshRedDot);
       Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEVipCardChange, OnRefreshVipCard);
       Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GENewServerRedPointNotice, OnRefreshRedDot);
       Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GELoginGiftPointNotice, OnRefreshRedDot);
       Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEWelfareContentRefresh, OnRefreshRightContent);
       Singleton<ClientEventExManager>.GetInstance().RegisterEventChangeHandle(OnEventChanged);
    }
    
    /// <summary>
    /// Must remove exactly the handlers AddEvent added. It does nothing if AddEvent has not run
    /// since the last removal.
    /// </summary>
    void RemoveEvent()
    {
        if( !mIsRegistedEvent )
            return;
        mIsRegistedEvent = false;
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshSignIn, OnRefreshSignIn);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEOtherQuestChanged, OnRefreshAchievement);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshKitchenStatus, OnRefreshKitchen);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEWelefareRedDotNotice, OnRefreshRedDot);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEVipCardChange, OnRefreshVipCard);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GENewServerRedPointNotice, OnRefreshRedDot);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GELoginGiftPointNotice, OnRefreshRedDot);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEWelfareContentRefresh, OnRefreshRightContent);
        Singleton<ClientEventExManager>.GetInstance().UnRegisterEventChangeHandle(OnEventChanged);
    }

    /// <summary>
    /// Hides every content page so that the caller can show exactly one afterwards.
    /// </summary>
    void CloseAllPage()
    {

        if(null != mSpecialActivityPanel)
        {
            mSpecialActivityPanel.gameObject.SetActive(false);
        }
        if (null != m_SignInPage)
        {
            m_SignInPage.SetActive(false);
        }
        if (null != m_AchievementPage)
        {
            m_AchievementPage.SetActive(false);
        }
        if (null != m_KitchenPage)
        {
            m_KitchenPage.SetActive(false);
        }
        if (null != m_objVipCardRoot)
        {
            m_objVipCardRoot.SetActive(false);
        }

        if(null != mLoginGiftPanel)
        {
            mLoginGiftPanel.SetActive(false);
        }
    }

    void OnRefreshSignIn(ClientEvent evt)
    {
        UpdateSignInData();
    }

    void OnRefreshAchievement(ClientEvent evt)
    {
        UpdateAchivementData();
    }

    void OnRefreshKitchen(ClientEvent evt)
    {
        UpdateKitchen();
    }

    void OnMealClick()
    {
        T3MsgHandle.MsgWelfare.SendOnMealClick();
    }

    /// <summary>
    /// Draws the energy page from WelfareManager's cached kitchen status and energy windows. It
    /// does nothing while the page is hidden, so OnDailyClick activates the page before calling
    /// this.
    /// </summary>
    void UpdateKitchen()
    {
        if (null == m_KitchenPage || false == m_KitchenPage.activeSelf)
        {
            return;
        }

        // A missing status counts as cannot get, which disables the meal button.
        bool can_get = Singleton<WelfareManager>.GetInstance().m_KitchenStatus == null ?
                                                        false :
                                                        Singleton<WelfareManager>.GetInstance().m_KitchenStatus.can_get;
        // The first two entries of m_AddEnergyDataList feed the two time labels. A missing entry
        // leaves its label unchanged (empty after Awake).
        if(null != m_KitchenTip0 &&
            null != Singleton<WelfareManager>.GetInstance().m_AddEnergyDataList &&
            Singleton<WelfareManager>.GetInstance().m_AddEnergyDataList.Count > 0 &&
            null != Singleton<WelfareManager>.GetInstance().m_AddEnergyDataList[0])
        {
            m_KitchenTip0.text = GetEnergyTime(
                                                        Singleton<WelfareManager>.GetInstance().m_AddEnergyDataList[0].start_time,
                                                        Singleton<WelfareManager>.GetInstance().m_AddEnergyDataList[0].end_time);
        }

        if (null != m_KitchenTip1 &&
            null != Singleton<WelfareManager>.GetInstance().m_AddEnergyDataList &&
            Singleton<WelfareManager>.GetInstance().m_AddEnergyDataList.Count > 1 &&
            null != Singleton<WelfareManager>.GetInstance().m_AddEnergyDataList[1])
        {
            m_KitchenTip1.text = GetEnergyTime(
                                                        Singleton<WelfareManager>.GetInstance().m_AddEnergyDataList[1].start_time,
                                                        Singleton<WelfareManager>.GetInstance().m_AddEnergyDataList[1].end_time);
        }

        if(null != m_KitchenTipLabel)
        {
            m_KitchenTipLabel.text = can_get ?
                                                                        StringManagerParser.instance().GetStaticStringVal("KitchenStart") :
                                                                        StringManagerParser.instance().GetStaticStringVal("KitchenNotStart"); 
        }

        if(null != m_MealBtn)
        {
            m_MealBtn.isEnabled = can_get;
        }


        // The button effect is deactivated and then OnPlay is called on every refresh.
        if(null != m_KitchenDymicEffect)
        {
            m_KitchenDymicEffect.gameObject.SetActive(false);
            m_KitchenDymicEffect.OnPlay();
        }
    }

    /// <summary>
    /// Formats a start/end pair into the "energyTime" template as {0} and {1}.
    /// </summary>
    string GetEnergyTime(int startTime, int endTime)
    {
        string start = GetTimeStr(startTime);
        string end = GetTimeStr(endTime);
        string temp = StringManagerParser.instance().GetStaticStringVal("energyTime");
        return string.Format(temp,start,end);
    }

    /// <summary>
    /// Inserts a colon after the first two digits, so 1230 becomes "12:30".
    /// </summary>
    string GetTimeStr(int iTime)
    {
        string str = iTime.ToString();
        return str.Insert(2, ":");
    }

    /// <summary>
    /// Shows the "can achieve" label when mTabIndex has quests, and the "can't" label plus
    /// background when the list is null or empty. It returns early while the achievement page is
    /// hidden.
    /// </summary>
    void UpdateAchivementData()
    {
        if(null == m_AchievementPage || !m_AchievementPage.activeSelf)
        {
            return;
        }
       // The false argument is passed through to GetQuestByIndex unchanged.
       List<PBQuest> list = Singleton<AchievementManager>.GetInstance().GetQuestByIndex(Singleton<WelfareManager>.GetInstance().mTabIndex, false);
       if(null != mCanAchiveTipLabel)
       {
           mCanAchiveTipLabel.gameObject.SetActive(list != null && list.Count > 0);
       }
       bool cantAchive = list == null || list.Count <= 0;
       if(null != mCantAchiveTipLabel)
       {
           mCantAchiveTipLabel.gameObject.SetActive(cantAchive);
       }
       
       if (null != mAchiveCantGo1)
       {
           mAchiveCantGo1.gameObject.SetActive(cantAchive);
       }
       
        FlushAchievement(list);
    }

    /// <summary>
    /// Rebuilds the quest view with one AchievementItem per quest and scrolls to
    /// AchievementManager.mIndex. Only the list's count is used here.
    /// </summary>
    void FlushAchievement(List<PBQuest> list)
    {
        if (null == m_AchievementListView || null == list)
        {
            return;
        }

        if (null == m_AchievementListView)
        {
            return;
        }

        m_AchievementListView.Clear();
        int count = list.Count;

        m_AchievementListView.AddItem<AchievementItem>(count);
        m_AchievementListView.MoveTo(Singleton<AchievementManager>.GetInstance().mIndex);
    }

    /// <summary>
    /// Light refresh for GERefreshSignIn: it updates the day counters and the shared data list,
    /// then redraws the existing items without changing their number.
    /// </summary>
    void UpdateSignInData()
    {
        if (null == m_SignInViewList || null == m_SignInPage || !m_SignInPage.activeSelf)
        {
            return;
        }
        if (null != m_SignInTotleLabel)
        {
            m_SignInTotleLabel.text = Singleton<WelfareManager>.GetInstance().GetDailySignedDays().ToString();
        }
        if (null != m_SignInLostLabel)
        {
            m_SignInLostLabel.text = Singleton<WelfareManager>.GetInstance().GetDailySignLostDays().ToString();
        }
       List<PBMonthsignReward> list = Singleton<WelfareManager>.GetInstance().m_DailySignDataList;
        Singleton<SignInItemListViewDataManager>.GetInstance().m_ListViewDataList = list;
       // The item count is not changed here; FlushSignIn sets it.
       m_SignInViewList.ChangeAllItem();
    }
    /// <summary>
    /// Full rebuild used when the sign-in page is opened. Unlike UpdateSignInData it does not
    /// require the page to be active.
    /// </summary>
    void FlushSignIn()
    {
        List<PBMonthsignReward> list = Singleton<WelfareManager>.GetInstance().m_DailySignDataList;
       if (null == m_SignInPage || null == list || null == m_SignInViewList)
       {
           return;
       }
       if (null != m_SignInTotleLabel)
       {
          m_SignInTotleLabel.text = Singleton<WelfareManager>.GetInstance().GetDailySignedDays().ToString();
       }
       if(null != m_SignInLostLabel)
       {
            m_SignInLostLabel.text = Singleton<WelfareManager>.GetInstance().GetDailySignLostDays().ToString();
       }
        Singleton<SignInItemListViewDataManager>.GetInstance().m_ListViewDataList = list;
       m_SignInViewList.Clear();
       // The item count comes from m_DailySignDaysCount, not from the data list's Count.
       int count = (int)Singleton<WelfareManager>.GetInstance().m_DailySignDaysCount;
       m_SignInViewList.AddItem<SignInItem>(count);
       // A negative current day falls back to the index stored on SignInItemListViewDataManager.
       int curIndex = Singleton<WelfareManager>.GetInstance().GetDailySignCurrent();
       if (curIndex < 0)
       {
           curIndex = Singleton<SignInItemListViewDataManager>.GetInstance().mIndex;
       }
       m_SignInViewList.MoveTo(curIndex);
    }

    /// <summary>
    /// Handles a top-level tab press. The tab's data (its index) becomes mWelfareType, then the
    /// matching content is opened.
    /// </summary>
    void OnClickTab( ExUIWidget sender)
    {
        if (null == sender)
        {
            return;
        }
        // Both list views must exist, or the click is ignored before any page is closed.
        if (null == mDailyListView || null == mAchievementListView)
        {
            return;
        }

        CloseAllPage();

        Singleton<WelfareManager>.GetInstance().mWelfareType = (ETabType)sender.data;
        switch (Singleton<WelfareManager>.GetInstance().mWelfareType)
        {
            case ETabType.EDaily:
                {
                    // Daily and achievement tabs only ask WelfareManager to refresh and select the
                    // list row. Their right-hand page is shown by OnRefreshRightContent when
                    // GEWelfareContentRefresh arrives.
                    Singleton<WelfareManager>.GetInstance().OnRefreshWelfareContent(Singleton<WelfareManager>.GetInstance().mTab2Index);
                    mDailyListView.SetSelectByIndex(Singleton<WelfareManager>.GetInstance().mTab2Index);
                }
                break;
            case ETabType.EAchieve:
                {
                    Singleton<WelfareManager>.GetInstance().OnRefreshWelfareContent(Singleton<WelfareManager>.GetInstance().mTab2Index);
                    mAchievementListView.SetSelectByIndex(Singleton<WelfareManager>.GetInstance().mTab2Index);
                }
                break;
            case ETabType.ENewServer:
                {
                    if(null != mSpecialActivityPanel)
                    {
                        mSpecialActivityPanel.gameObject.SetActive(true);
                        // mTab2Index and mTab3Index are cast straight to the panel's enums.
                        mSpecialActivityPanel.SetGoTo((SpecialActivityPanel.ENewServerType)Singleton<WelfareManager>.GetInstance().mTab2Index,
                                                                    (SpecialActivityPanel.EActivityType)Singleton<WelfareManager>.GetInstance().mTab3Index);
                    }
                }
                break;
            case ETabType.ELoginGift:
                {
                    if(null != mLoginGiftPanel)
                    {
                        mLoginGiftPanel.gameObject.SetActive(true);
                    }
                }
                break;
            default:
                break;
        }

        // Only the first click after OnShow keeps the sub index from the show arguments; later
        // clicks start at row 0.
        if (mIsFirstShowPanel)
        {
            mIsFirstShowPanel = false;
            Singleton<WelfareManager>.GetInstance().mTab2Index = 0;
        }

        // Event Stat
        PlatformManger.instance.EventNodeCollectionFunc(30112, 30111, Singleton<WelfareManager>.GetInstance().mWelfareType.ToString());
    }

    void OnRefreshVipCard(ClientEvent evt)
    {
        if(null == evt ||
            evt.GetParametersCout() < 1)
        {
            return;
        }
        int id = 0;
        evt.GetParameter<int>(ref id, 0);

        if(id != Singleton<WelfareManager>.GetInstance().mCurrentVipCardID)
        {
            return;
        }

        var info = Singleton<WelfareManager>.GetInstance().GetDailyTabInfoByID(id);
        if(null == info)
        {
            return;
        }

        UpdateVipCard(info);
    }

    /// <summary>
    /// Sets each tab's dot and returns the first tab, in index order, with a positive count, or
    /// ETabCount if none has one. For example, daily 0 and achieve 3 return EAchieve.
    /// </summary>
    private ETabType OnRefreshRedDot()
    {
        // ETabCount acts as "nothing chosen yet", so later tabs only win while it is unchanged.
        ETabType retType = ETabType.ETabCount;
        if(null == m_TabRedDots)
        {
            return retType;
        }
        if (null != m_TabRedDots[0])
        {
            m_TabRedDots[0].SetActive(Singleton<WelfareManager>.GetInstance().mDailyDotNum != 0);
            if(retType == ETabType.ETabCount && Singleton<WelfareManager>.GetInstance().mDailyDotNum > 0)
            {
                retType = ETabType.EDaily;
            }
        }
        if (null != m_TabRedDots[1])
        {
            m_TabRedDots[1].SetActive(Singleton<WelfareManager>.GetInstance().mAchiveDotNum != 0);
            if(retType == ETabType.ETabCount && Singleton<WelfareManager>.GetInstance().mAchiveDotNum > 0)
            {
                retType = ETabType.EAchieve;
            }
        }
        if (null != m_TabRedDots[2])
        {
            bool bRet = false;
            // The new-server dot combines two counters with the foundation manager's own red-point
            // check.
            uint mSum = Singleton<WelfareManager>.GetInstance().mNewerSignDotNum + Singleton<WelfareManager>.GetInstance().mNewServerDotNum;
            if (mSum > 0 || Singleton<NewComerFoundationManager>.GetInstance().IsNeedRedPoint())
            {
                bRet = true;
            }
            m_TabRedDots[2].SetActive(bRet);
            if (retType == ETabType.ETabCount && bRet)
            {
                retType = ETabType.ENewServer;
            }
        }
        if (null != m_TabRedDots[3])
        {
            m_TabRedDots[3].SetActive( Singleton<WelfareManager>.GetInstance().mLoginGifteDotNum != 0);
            if (retType == ETabType.ETabCount && Singleton<WelfareManager>.GetInstance().mLoginGifteDotNum > 0)
            {
                retType = ETabType.ELoginGift;
            }
        }
        return retType;
    }

    /// <summary>
    /// Event adapter so the same refresh runs for the three red-dot notices; the returned tab is
    /// dropped.
    /// </summary>
    private void OnRefreshRedDot(ClientEvent evt)
    {
        OnRefreshRedDot();
    }

    /// <summary>
    /// Opens the right-hand page for the current top tab using mTabIndex. Other tab types have no
    /// page to redraw here.
    /// </summary>
    private void OnRefreshRightContent(ClientEvent evt)
    {

        switch (Singleton<WelfareManager>.GetInstance().mWelfareType)
        {
            case ETabType.EDaily:
                {
                    OnDailyClick(Singleton<WelfareManager>.GetInstance().mTabIndex);
                }
                break;
            case ETabType.EAchieve:
                {
                    OnAchieveClick();
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Opens one daily page chosen by the tab info's type. Each page is activated before its update
    /// runs, because the update methods skip inactive pages.
    /// </summary>
    void OnDailyClick(int index)
    {
        CloseAllPage();

        WelfareManager.DailyTabInfo info = Singleton<WelfareManager>.GetInstance().GetDailyTabInfoByIndex(index);
        if(null == info)
        {
            return;
        }
        switch ((EDailyType)info.type)
        {
            case EDailyType.VipCard:
                {
                    if (null != m_objVipCardRoot)
                    {
                        m_objVipCardRoot.SetActive(true);
                    }
                    // Stores the shown card id so that gain-reward clicks and GEVipCardChange
                    // events target this card.
                    Singleton<WelfareManager>.GetInstance().mCurrentVipCardID = info.id;
                    UpdateVipCard(info);
                }
                break;
            case EDailyType.SignIn:
                {
                    if (null != m_SignInPage)
                    {
                        m_SignInPage.SetActive(true);
                    }
                    FlushSignIn();
                }
                break;
            case EDailyType.Energy:
                {
                    if (null != m_KitchenPage)
                    {
                        m_KitchenPage.SetActive(true);
                    }
                    // Shows cached kitchen data at once, then asks the server. The reply arrives
                    // as GERefreshKitchenStatus and is redrawn by OnRefreshKitchen.
                    UpdateKitchen();
                    T3MsgHandle.MsgWelfare.SendRequestKitchen();
                }
                break;
            default:
                break;
        }
 
    }

    /// <summary>
    /// Shows the achievement page and requests quests. The reply is drawn by OnRefreshAchievement
    /// through GEOtherQuestChanged.
    /// </summary>
    void OnAchieveClick()
    {
        CloseAllPage();

        if (null != m_AchievementPage)
        {
            m_AchievementPage.SetActive(true);
        }
        T3MsgHandle.MsgQuest.SendQuestOtherRequest();
    }

    /// <summary>
    /// Hides or shows the login-gift tab from WelfareManager.GetLoginTabActive. If the tab was
    /// pressed while becoming inactive, the red-dot choice is pressed instead, or tab 0 when that
    /// is ETabCount.
    /// </summary>
    void OnEventChanged(IEventBase changedEvent, int opearCode)
    {
        // It needs tab 3 to exist. Otherwise nothing is changed.
        if(null == m_Tabs || (int)ETabType.ELoginGift >= m_Tabs.Length || null == m_Tabs[(int)ETabType.ELoginGift])
        {
            return;
        }

        bool bActive = Singleton<WelfareManager>.GetInstance().GetLoginTabActive();
        if(!bActive &&
            m_Tabs[(int)ETabType.ELoginGift].pressed)
        {
            Singleton<WelfareManager>.GetInstance().mWelfareType = OnRefreshRedDot();

			int idx = (int)Singleton<WelfareManager>.GetInstance().mWelfareType;
			// ETabCount gives idx 4, which fails this check and falls to tab 0.
			if (idx < m_Tabs.Length && null != m_Tabs[idx])
            {
                m_Tabs[idx].pressed = true;       
            }
			else if (0 < m_Tabs.Length && null != m_Tabs[0])		// 都没有点击
			{
				m_Tabs[0].pressed = true;
			}
        }

        // Applied on every call, whether or not the tab was pressed.
        NGUITools.SetActiveSelf(m_Tabs[(int)ETabType.ELoginGift].gameObject, bActive);
    }
}
