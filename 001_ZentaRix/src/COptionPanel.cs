/*
 * Drives the five-tab settings window: basic options, auto battle, graphics, in-game service
 * switches and code exchange. Awake finds each widget by child path under "Anchor/Window" and
 * binds its change or click callback once. OnShow picks the starting tab, copies current values
 * from HardWareQuality, AudioManager, the player-prefs settings and the various managers into the
 * widgets, then subscribes to client events that OnClose unsubscribes. Each callback writes its
 * widget's new value back to the owning manager or preference key. m_FirstShow keeps the quality
 * and camera reselection done during OnShow from showing prompts, and m_VipFirstShow swallows the
 * first VIP toggle callback after construction or each close.
 */
using System;
using System.Collections.Generic;
using FenteDex;
using Common;
using T3MsgHandle;
using UnityEngine;
using T3StringManager;

/// <summary>
/// 设置面板
/// </summary>
public class COptionPanel : GameUIPanelBase
{
    /// <summary>
    /// True means touch-to-move, false means joystick; loaded from "T3SS.PLAYERTOUCHMOVE" in
    /// InitValue and kept as the opposite pair of the joystick and touch toggles by their two
    /// handlers.
    /// </summary>
    private bool isTouch = true;

    private UISlider m_MusicSlider;
    private UISlider m_SoundSlider;

    private UIToggle m_JoyTrickToggle;
    private UIToggle m_TouchToggle;

    private UIToggle m_FullSceneToggle;
    private UIToggle m_WindowToggle;
    
    private UIToggle m_PushToggle;
    private UIToggle m_HidePosToggle;
	private UIToggle m_BaobaoToggle;
    private UIToggle m_InteractionToggle;      //家园交互
    private UIToggle m_HideHeadToggle;
    private UIButton mChangeLineBtn;
    private UIButton m_BBSBtn;
    private UIButton m_AnnounceBtn;
    private UIButton m_ReturnTologinBtn;
	private UIButton m_UserCenter;
    private UIButton m_ChangeHeadBtn;
    
    /// <summary>
    /// Slots 0 to 4 hold tabs b1 to b5 in order; OnShow's openIndex and the list parameter's tab
    /// index refer to these slots.
    /// </summary>
    private ExUITab[] m_OptionTabs = new ExUITab[5];
    private UILabel mLabLine;
    private UILabel m_UserNameLabel;
    private UILabel m_UserLevelLabel;
    private UILabel m_DisPlayPlayerNumLabel;
    private UILabel m_DisPlayPetNumLabel;
    private UILabel m_ServerLabel;

    private UIToggle m_HideVipToggle;
    private UIToggle m_HideEffctToggle;
    private UIToggle m_ShowNameToggle;
    private UIToggle m_ShowPetBubbleToggle;
    private UIToggle m_HideAnnoceToggle;
    private UILabel m_CurAntiAliasingLabel;

    private UIToggle m_OverLightAllScreen;    // 投影
    private UIToggle m_IsPlayStory;           // 开启动画
    private UIToggle m_ShowWeather;           // 显示天气
    private UIToggle m_ShowShadow;            // 显示阴影
    private UIToggle m_ShowFashion;           // 显示时装
    private UIToggle m_OtherEffect;           // 显示其他人的特效
    private UIToggle m_ShowWing;              // 显示翅膀
    //PVP和屏蔽控制
    private UIToggle m_ShildFriendOnline;//屏蔽好友上线提示
    private UIToggle m_ShildGuildLeaderOnline;//屏蔽帮主上线提示
    private UIToggle m_ShildTeamInvite;//屏蔽组队邀请
    private UIToggle m_ShildChallenge;//屏蔽切磋
    //省电模式
    private UIToggle m_Powersaving;
    /// <summary>
    /// The slot index must equal the QualityLevelType value: 0 high, 1 mid, 2 low, 3 simple,
    /// because ShowFrameQuality selects a toggle by casting the applied level to int.
    /// </summary>
    private UIToggle[] m_FrameQualityToggles = new UIToggle[4];
    /// <summary>
    /// Slot 0 is the classic camera, slot 1 the new one; the slot index is the view type stored in
    /// MainGame.Instance.cameraViewType.
    /// </summary>
    private UIToggle[] m_CameraToggles = new UIToggle[2];
    private int m_CurAntiAliasing;
	private UIButton m_ConvertBtn;
    private UIInput m_InputActivationCode;
    //摇感
    private UIToggle m_ChickToggle;
    //一站式
    private GameObject m_Xianshi;
    private UIButton m_ChangePowerBtn;
    private UILabel m_PowerLabel;

    /// <summary>
    /// Created with the panel, given its sprite and texture in Awake, filled with sex, role and
    /// file ID in SetUserInfo, and cleared and nulled in OnRemove.
    /// </summary>
    private HeadIconBase mHeadIcon = new HeadIconBase();
    /// <summary>
    /// True while OnShow restores saved quality and camera values, so SetQualityLevelType and
    /// SetCameraView skip their prompt messages; InitValue sets it and OnShow clears it afterwards.
    /// </summary>
    private bool m_FirstShow = true;
    /// <summary>
    /// Starts true and is reset by OnClose; ChangeHideVipToogle consumes it on its first call, so
    /// the value InitValue writes into the VIP toggle is not handled as a user change.
    /// </summary>
    private bool m_VipFirstShow = true;
    private bool m_SceneFirstShow = true;
    #region 初始化
    private void Awake()
    {
        // The close button sits under "trAnchor", outside the window, so it is bound before the
        // early return below and still works if the window is missing.
        UIButton Btn_Close = ObjectCommon.GetChildUIButton(gameObject, "trAnchor/Btn0");
        if (Btn_Close != null)
        {
            EventDelegate.Set(Btn_Close.onClick, OnCloseClicked);
        }

        GameObject optionWindow = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);

        // Without the window every widget field stays null; the handlers bound below are therefore
        // only reachable for widgets that were found.
        if (optionWindow == null)
        { return; }

        m_OptionTabs[0] = ObjectCommon.GetChildExUITab(optionWindow, "b1");
        m_OptionTabs[1] = ObjectCommon.GetChildExUITab(optionWindow, "b2");
        m_OptionTabs[2] = ObjectCommon.GetChildExUITab(optionWindow, "b3");
        m_OptionTabs[3] = ObjectCommon.GetChildExUITab(optionWindow, "b4");
        m_OptionTabs[4] = ObjectCommon.GetChildExUITab(optionWindow, "b5" );
        // Tab 5 (exchange) is hidden when ServiceManager.Instance.CloseFunction is set; OnShow's
        // third list value can change its active state again.
        if (m_OptionTabs[4] != null && m_OptionTabs[4].gameObject != null && ServiceManager.Instance.CloseFunction)
        {
            m_OptionTabs[4].gameObject.SetActive(false);
        }
        
        #region 第一个标签页 基本设置
        GameObject puSettingView = ObjectCommon.GetChild(optionWindow, "p1", false);
        if (puSettingView != null)
        {
            m_MusicSlider = ObjectCommon.GetChildComponent<UISlider>(puSettingView, "music/slider");
            if (m_MusicSlider != null)
            {
                // Both the live change and drag-finished callbacks push the same slider value, so
                // the volume updates while dragging and once more on release.
                EventDelegate.Set(m_MusicSlider.onChange, OnDragChangeMusic);
                m_MusicSlider.onDragFinished = OnDragMusicFinish;  
            }

            m_SoundSlider = ObjectCommon.GetChildComponent<UISlider>(puSettingView, "sound/slider");
            if (m_SoundSlider != null)
            {
                // As with music, both sound slider callbacks push the current slider value to
                // AudioManager.ChangeAudioVolume.
                EventDelegate.Set(m_SoundSlider.onChange, OnDragChangeAudioFinish);
                m_SoundSlider.onDragFinished = OnDragChangeAudioParam;
            }

            m_JoyTrickToggle = ObjectCommon.GetChildComponent<UIToggle>(puSettingView, "yaoganway");
            if (m_JoyTrickToggle != null)
            {
                EventDelegate.Set(m_JoyTrickToggle.onChange, OnClickJoystaickChkBox);
            }

            m_TouchToggle = ObjectCommon.GetChildComponent<UIToggle>(puSettingView, "touchway");
            if (m_TouchToggle != null)
            {
                EventDelegate.Set(m_TouchToggle.onChange, OnClickTouchChkBox);
            }

            // This toggle uses a click listener instead of onChange, so the code that sets its
            // value (InitValue, CheckConnectCallBack, ConnectCancelCallBack) does not start
            // another connect prompt.
            m_ChickToggle = ObjectCommon.GetChildComponent<UIToggle>(puSettingView, "xjsbway");
            if (m_ChickToggle != null)
            {
                UIEventListener listener = UIEventListener.Get(m_ChickToggle.gameObject);
                if (null != listener)
                {
                    listener.onClick = OnClickChickChkEnjoyBox;
                }
            }

            // The full-screen and window toggles and the "xianshi" group get no callbacks here;
            // InitValue hides them on every show.
            m_FullSceneToggle = ObjectCommon.GetChildComponent<UIToggle>(puSettingView, "quanpin");

            m_WindowToggle = ObjectCommon.GetChildComponent<UIToggle>(puSettingView, "chuankou");

            m_Xianshi = ObjectCommon.GetChild(puSettingView, "xianshi", false);
            // The power button and label are only looked up here; InitValue binds the button and
            // fills the label from the stored power ID.
            m_ChangePowerBtn = ObjectCommon.GetChildComponent<UIButton>(puSettingView, "btline1");
            m_PowerLabel = ObjectCommon.GetChildComponent<UILabel>(puSettingView, "line1");


            // Hidden at once; OnClickHidePosChkBox and OnClickHideHeadChkBox are both empty, so
            // these toggles have no effect.
            m_HidePosToggle = ObjectCommon.GetChildComponent<UIToggle>(puSettingView, "positionhide");
            if (m_HidePosToggle != null)
            {
                m_HidePosToggle.gameObject.SetActive(false);
                EventDelegate.Set(m_HidePosToggle.onChange, OnClickHidePosChkBox);
            }

            m_HideHeadToggle = ObjectCommon.GetChildComponent<UIToggle>(puSettingView, "headhide");
            if (m_HideHeadToggle != null)
            {
                m_HideHeadToggle.gameObject.SetActive(false);
                EventDelegate.Set(m_HideHeadToggle.onChange, OnClickHideHeadChkBox);
            }
            
            mChangeLineBtn = ObjectCommon.GetChildUIButton(puSettingView, "btline");
            if (mChangeLineBtn != null)
            {
                EventDelegate.Set(mChangeLineBtn.onClick, OnChangeLineClicked);
            }
            mLabLine = ObjectCommon.GetChildUILabel(puSettingView, "line");

            m_PushToggle = ObjectCommon.GetChildComponent<UIToggle>(puSettingView, "pushmsg");
            if (m_PushToggle != null)
            {
                m_PushToggle.gameObject.SetActive(false);
                m_PushToggle.gameObject.SetActive(true);
                EventDelegate.Set(m_PushToggle.onChange, OnHidePushMsgClick);
            }


            m_BBSBtn = ObjectCommon.GetChildUIButton(puSettingView, "btn2");
            if (m_BBSBtn != null)
            {
                // The BBS and GM buttons are hidden when the current game ID appears in the
                // configured hide list; see HideBtnByGameID.
                HideBtnByGameID(m_BBSBtn);
                EventDelegate.Set(m_BBSBtn.onClick, OnBBSClicked);
            }
            m_AnnounceBtn = ObjectCommon.GetChildUIButton(puSettingView, "btn3");
            if (m_AnnounceBtn != null)
            {
                EventDelegate.Set(m_AnnounceBtn.onClick, OnAnnounceButtonClick);
            }

            m_ReturnTologinBtn = ObjectCommon.GetChildUIButton(puSettingView, "btn4");
            if (m_ReturnTologinBtn != null)
            {
                EventDelegate.Set(m_ReturnTologinBtn.onClick, OnReturnLoginClicked);
            }

            m_UserCenter = ObjectCommon.GetChildUIButton(puSettingView, "btn5");
            if (m_UserCenter != null)
            {
                EventDelegate.Set(m_UserCenter.onClick, OnUerCenter);
            }

            m_ChangeHeadBtn = ObjectCommon.GetChildUIButton(puSettingView, "btn1");
            if (m_ChangeHeadBtn != null)
            {
                EventDelegate.Set(m_ChangeHeadBtn.onClick, OnChangeHeadClicked);
            }
            
            UIButton gmBtn = ObjectCommon.GetChildUIButton(puSettingView, "btn0");
            if (gmBtn != null)
            {
                HideBtnByGameID(gmBtn);
                EventDelegate.Set(gmBtn.onClick, OnGmBtnClicked);
            }
            // The sprite and texture are handed to mHeadIcon once; SetUserInfo and
            // OnFlushPlayerHead later feed it the data to show.
            UISprite headPortrait = ObjectCommon.GetChildUISlicedSprite(puSettingView, "head/head");
            UITexture headTexture = ObjectCommon.GetChildUITexture(puSettingView, "head/head_tex");
            if (mHeadIcon != null)
            {
                mHeadIcon.SetIcon(headPortrait, headTexture);
            }
            m_UserNameLabel = ObjectCommon.GetChildUILabel(puSettingView, "myname");
            m_UserLevelLabel = ObjectCommon.GetChildUILabel(puSettingView, "mylv");
            m_ServerLabel = ObjectCommon.GetChildUILabel(puSettingView, "mysever");

        }
        #endregion

        #region 第二个标签页 自动战斗
        GameObject btSettingView = ObjectCommon.GetChild(optionWindow, "p2", false);
        if (btSettingView != null)
        {
            // Tab 2's content is handled entirely by AutoBattlePanel; it is added only when the
            // object does not already carry one, so a prefab with the component keeps a single
            // instance.
            AutoBattlePanel component = btSettingView.GetComponent<AutoBattlePanel>();

            if (component == null)
            {
                btSettingView.AddComponent<AutoBattlePanel>();
            }
        }
        #endregion

        #region 第三个标签页 画面设置
        GameObject rendingView = ObjectCommon.GetChild(optionWindow, "p3", false);
        if (rendingView != null)
        {
            m_HideVipToggle = ObjectCommon.GetChildUIToggle(rendingView, "vip");
            if (m_HideVipToggle != null)
            {
                EventDelegate.Set(m_HideVipToggle.onChange, ChangeHideVipToogle);
            }

            m_HideEffctToggle = ObjectCommon.GetChildUIToggle(rendingView, "effect");
            if (m_HideEffctToggle != null)
            {
                EventDelegate.Set(m_HideEffctToggle.onChange, ChangeShowEffectToogle);
            }
            m_HideAnnoceToggle = ObjectCommon.GetChildUIToggle(rendingView, "gonggao");
            if (m_HideAnnoceToggle != null)
            {
                EventDelegate.Set(m_HideAnnoceToggle.onChange, ChangeAnnoceToogle);
            }
            m_ShowNameToggle = ObjectCommon.GetChildUIToggle(rendingView, "name");
            if (m_ShowNameToggle != null)
            {
                EventDelegate.Set(m_ShowNameToggle.onChange, ChangeShowNameToogle);
            }

            m_Powersaving = ObjectCommon.GetChildUIToggle(rendingView, "powersaving");
            if (m_Powersaving != null)
            {
                EventDelegate.Set(m_Powersaving.onChange, ChangePowersavingToogle);
            }
            
            // In both the "tongping" and "huamian" groups, b2 raises and b1 lowers the count;
            // tongping adjusts visible players and huamian visible pets, each with its own label.
            UIButton sysbutton = ObjectCommon.GetChildUIButton(rendingView, "tongping/b2");
            if (sysbutton != null)
            {
                EventDelegate.Set(sysbutton.onClick, OnIncDisplayPlayerClick);
            }

            sysbutton = ObjectCommon.GetChildUIButton(rendingView, "tongping/b1");
            if (sysbutton != null)
            {
                EventDelegate.Set(sysbutton.onClick, OnReduceDisplayPlayerClick);
            }
            m_DisPlayPlayerNumLabel = ObjectCommon.GetChildUILabel(rendingView, "tongping/info");

            sysbutton = ObjectCommon.GetChildUIButton(rendingView, "huamian/b2");
            if (sysbutton != null)
            {
                EventDelegate.Set(sysbutton.onClick, OnIncDisplayPetClick);
            }
            
            sysbutton = ObjectCommon.GetChildUIButton(rendingView, "huamian/b1");
            if (sysbutton != null)
            {
                EventDelegate.Set(sysbutton.onClick, OnReduceDisplayPetClick);
            }
            m_DisPlayPetNumLabel = ObjectCommon.GetChildUILabel(rendingView, "huamian/info");

            // Quality toggles react to clicks, not onChange, so the Set(true)/Set(false) calls
            // made by SetQualityLevelType do not run these handlers again.
            m_FrameQualityToggles[0] = ObjectCommon.GetChildUIToggle(rendingView, "high");
            if (m_FrameQualityToggles[0] != null)
            {
                m_FrameQualityToggles[0].gameObject.AddComponent<UIEventListener>();
                UIEventListener.Get(m_FrameQualityToggles[0].gameObject).onClick = ClickHighToogle;
            }

            m_FrameQualityToggles[1] = ObjectCommon.GetChildUIToggle(rendingView, "mid");
            if (m_FrameQualityToggles[1] != null)
            {
                m_FrameQualityToggles[1].gameObject.AddComponent<UIEventListener>();
                UIEventListener.Get(m_FrameQualityToggles[1].gameObject).onClick = ClickMiddleToogle;
            }

            m_FrameQualityToggles[2] = ObjectCommon.GetChildUIToggle(rendingView, "low");
            if (m_FrameQualityToggles[2] != null)
            {
                m_FrameQualityToggles[2].gameObject.AddComponent<UIEventListener>();
                UIEventListener.Get(m_FrameQualityToggles[2].gameObject).onClick = ClickLowToogle;
            }

            m_FrameQualityToggles[3] = ObjectCommon.GetChildUIToggle(rendingView, "simple");
            if (m_FrameQualityToggles[3] != null)
            {
                m_FrameQualityToggles[3].gameObject.AddComponent<UIEventListener>();
                UIEventListener.Get(m_FrameQualityToggles[3].gameObject).onClick = ClickVertLowToogle;
            }

            // Camera toggles also use click listeners, so SetCameraView can select them without
            // recursion.
            m_CameraToggles[0] = ObjectCommon.GetChildUIToggle(rendingView, "camera/jd");
            if (m_CameraToggles[0] != null)
            {
                m_CameraToggles[0].gameObject.AddComponent<UIEventListener>();
                UIEventListener.Get(m_CameraToggles[0].gameObject).onClick = ClickClassicsCameraToogle;
            }

            m_CameraToggles[1] = ObjectCommon.GetChildUIToggle(rendingView, "camera/new");
            if (m_CameraToggles[1] != null)
            {
                m_CameraToggles[1].gameObject.AddComponent<UIEventListener>();
                UIEventListener.Get(m_CameraToggles[1].gameObject).onClick = ClickNewCameraToogle;
            }



            // 投影
            m_OverLightAllScreen = ObjectCommon.GetChildUIToggle(rendingView, "fanguang");
            if (m_OverLightAllScreen != null)
            {
                EventDelegate.Set(m_OverLightAllScreen.onChange, OnOverLightAllScreenChange);
            }

            // 开启动画
            m_IsPlayStory = ObjectCommon.GetChildUIToggle(rendingView, "juqing");
            if (m_IsPlayStory != null)
            {
                EventDelegate.Set(m_IsPlayStory.onChange, OnPlayStoryChange);
            }

            // 显示天气
            m_ShowWeather = ObjectCommon.GetChildUIToggle(rendingView, "tianqi");
            if (m_ShowWeather != null)
            {
                EventDelegate.Set(m_ShowWeather.onChange, OnShowWeatherChange);
            }

            // 显示阴影
            m_ShowShadow = ObjectCommon.GetChildUIToggle(rendingView, "yinying");
            if (m_ShowShadow != null)
            {
                EventDelegate.Set(m_ShowShadow.onChange, OnShowShadowChange);
            }

            // 显示时装
            m_ShowFashion = ObjectCommon.GetChildUIToggle(rendingView, "shizhuang");
            if (m_ShowFashion != null)
            {
                EventDelegate.Set(m_ShowFashion.onChange, OnShowFashionChange);
            }

            // 显示其他玩家特效
            m_OtherEffect = ObjectCommon.GetChildUIToggle(rendingView, "othereffect");
            if (m_OtherEffect != null)
            {
                EventDelegate.Set(m_OtherEffect.onChange, OnShowOtherEffect);
            }

            // 显示翅膀
            m_ShowWing = ObjectCommon.GetChildUIToggle(rendingView, "wing");
            if (null != m_ShowWing)
            {
                EventDelegate.Set(m_ShowWing.onChange, OnShowWingChange);
            }
            
        }
        #endregion

        #region 第四个标签页 游戏服务
        // Tab 4 widgets are found through "p4/" paths from the window itself, so they bind without
        // a separate check for the tab object.
        m_BaobaoToggle = ObjectCommon.GetChildComponent<UIToggle>(optionWindow, "p4/baobao");
        if (m_BaobaoToggle != null)
        {
            EventDelegate.Set(m_BaobaoToggle.onChange, OnClickBaoBaoChkBox);
        }
		
		// This button lives in tab 1 but is hidden here under the same CloseFunction switch as tab
		// 5.
		GameObject twButton = ObjectCommon.GetChild(optionWindow, "p1/btn_tw", false);
		if (twButton != null && ServiceManager.Instance.CloseFunction)
		{
			twButton.SetActive(false);
		}
        m_InteractionToggle = ObjectCommon.GetChildComponent<UIToggle>(optionWindow, "p4/jiaohu");
        if (m_InteractionToggle != null)
        {
            EventDelegate.Set(m_InteractionToggle.onChange, OnClickInteractionChkBox);
        }


        m_ShildFriendOnline = ObjectCommon.GetChildComponent<UIToggle>(optionWindow, "p4/haoyou");
        if (m_ShildFriendOnline != null)
        {
            EventDelegate.Set(m_ShildFriendOnline.onChange, OnClickShildFriendOnline);
        }

        m_ShildGuildLeaderOnline = ObjectCommon.GetChildComponent<UIToggle>(optionWindow, "p4/bangzhu");
        if (m_ShildGuildLeaderOnline != null)
        {
            EventDelegate.Set(m_ShildGuildLeaderOnline.onChange, OnClickShildGuildLeaderOnline);
        }

        m_ShildTeamInvite = ObjectCommon.GetChildComponent<UIToggle>(optionWindow, "p4/yaoqing");
        if (m_ShildTeamInvite != null)
        {
            // Forced off before binding; InitValue later loads the real state from TeamManager
            // (and PvPManager for the challenge toggle).
            m_ShildTeamInvite.value = false;
            EventDelegate.Set(m_ShildTeamInvite.onChange, OnClickShildTeamInvite);
        }

        m_ShildChallenge = ObjectCommon.GetChildComponent<UIToggle>(optionWindow, "p4/qiecuo");
        if (m_ShildChallenge != null)
        {
            m_ShildChallenge.value = false;
            EventDelegate.Set(m_ShildChallenge.onChange, OnClickShildChallenge);
        }

        m_ShowPetBubbleToggle = ObjectCommon.GetChildComponent<UIToggle>(optionWindow, "p4/qipao");
        if (m_ShowPetBubbleToggle != null)
        {
            EventDelegate.Set(m_ShowPetBubbleToggle.onChange, ChangeShowPetBubble);
        }
        #endregion

        #region 第五个标签页 活动兑换
        GameObject panelObj = ObjectCommon.GetChild(optionWindow, "p5", false);
        if (panelObj != null)
        {
            m_ConvertBtn = ObjectCommon.GetChildUIButton(panelObj, "b1");
            if (m_ConvertBtn != null)
            {
                // Add appends to the button's existing onClick list, unlike the Set calls
                // elsewhere that replace it.
                EventDelegate.Add(m_ConvertBtn.onClick, OnSendActivationCode);
            }

            m_InputActivationCode = ObjectCommon.GetChildUIInput(panelObj, "Input");
        }
        #endregion
    }

    /// <summary>
    /// showParam may be a List&lt;int&gt;: [0] is the tab to open, [1] nonzero locks the other
    /// tabs, [2] zero or nonzero hides or shows tabs 4 and 5. Example: {2, 1} opens the graphics
    /// tab and disables the colliders of every other tab. With no list, tab 0 opens, or tab 1
    /// during auto battle.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        if (m_InputActivationCode != null)
        {
            // The exchange code input is emptied on every show.
            m_InputActivationCode.value = string.Empty;
        }

        int openIndex = 0;
        if (AutoBattleManager.IsAutoBattle)
        {
            openIndex = 1;
        }
        Boolean showFunction = false;
        var list = showParam as List<int>;
        if (list != null)
        {
            if (list.Count > 0)
            {
                openIndex = list[0];
            }

            if (list.Count > 1)
            {
               showFunction= list[1] == 0 ? false : true;
            }

            if (list.Count > 2)
            {
                bool showChickbox = list[2] == 0 ? false : true;
                if (m_OptionTabs[3] != null && m_OptionTabs[3].gameObject != null)
                {
                    m_OptionTabs[3].gameObject.SetActive(showChickbox);
                }

                if (m_OptionTabs[4] != null && m_OptionTabs[3].gameObject != null)
                {
                    m_OptionTabs[4].gameObject.SetActive(showChickbox);
                }
            }
        }

        // Order matters: InitValue sets m_FirstShow, so ShowFrameQuality and SetCameraView
        // reselect the saved level and camera without prompts before m_FirstShow is cleared below.
        SetUserInfo();

        InitValue();
        FlushLine();
        // The current hardware level is cast to the enum whose values index m_FrameQualityToggles.
        ShowFrameQuality((QualityLevelType)HardWareQuality.CurQualityLevel);
        SetCameraView(MainGame.Instance.cameraViewType);
        FlushLineButton();


        m_FirstShow = false;
        
        if (m_OptionTabs == null) { return; }

        for (int i = 0; i < m_OptionTabs.Length; ++i)
        {
            if (m_OptionTabs[i] == null) { continue; }

            // The chosen tab is pressed; every other tab's collider is enabled only when
            // showFunction is false, which also undoes a lock left by an earlier show.
            if (openIndex == i) { m_OptionTabs[i].pressed = true; }
            else
            {
                if(m_OptionTabs[i].collider != null)
                    m_OptionTabs[i].collider.enabled = !showFunction;
            }
        }

        if (m_ChickToggle != null && xyjClient.Setting != null)
        {
            // The gamepad toggle's visibility follows the client setting's mChickEnjoyFlag.
            m_ChickToggle.gameObject.SetActive(xyjClient.Setting.mChickEnjoyFlag);
        }

        // Five handlers are registered on each show; OnClose removes the same event and method
        // pairs, so show and close must stay paired to avoid double registration.
        ClientEventManager.Instance.AddProcessFunction(Common.GameEventID.GEServiceBranchChange,
                                        new ClientEventManager.VoidDelegate(OnBranchChange));
        ClientEventManager.Instance.AddProcessFunction(Common.GameEventID.GELINEINIT,
                                        new ClientEventManager.VoidDelegate(OnBranchChange));
        ClientEventManager.Instance.AddProcessFunction(Common.GameEventID.GEFlushPortraitInfo,
                                                       new ClientEventManager.VoidDelegate(OnFlushPlayerHead));
        ClientEventManager.Instance.AddProcessFunction(Common.GameEventID.GEHoldAutoShieldResponse,
                                        new ClientEventManager.VoidDelegate(OnHoldAutoShieldRes));
        // Keeps the power label current while the panel is open, for example after the power
        // window opened from OnClickChangePower changes the selection.
        ClientEventManager.Instance.AddProcessFunction(GameEventID.GEPowerChanged, OnPowerChanged);
    }

    public override void OnClose()
    {
        // Re-arms the VIP guard so the next OnShow's InitValue assignment is again ignored by
        // ChangeHideVipToogle.
        m_VipFirstShow = true;
        ClientEventManager.Instance.RemoveProcessFunction(Common.GameEventID.GEServiceBranchChange,
                                        new ClientEventManager.VoidDelegate(OnBranchChange));
        ClientEventManager.Instance.RemoveProcessFunction(Common.GameEventID.GELINEINIT,
                                        new ClientEventManager.VoidDelegate(OnBranchChange));
        ClientEventManager.Instance.RemoveProcessFunction(Common.GameEventID.GEFlushPortraitInfo,
                                               new ClientEventManager.VoidDelegate(OnFlushPlayerHead));
        ClientEventManager.Instance.RemoveProcessFunction(Common.GameEventID.GEHoldAutoShieldResponse,
                                        new ClientEventManager.VoidDelegate(OnHoldAutoShieldRes));
        ClientEventManager.Instance.RemoveProcessFunction(GameEventID.GEPowerChanged, OnPowerChanged);
    }

    public override void OnRemove()
    {
        // Drops widget references; the handlers' null checks then skip any late callbacks.
        m_ShowWing = null;
        m_MusicSlider = null;
        m_SoundSlider = null;
        m_JoyTrickToggle = null;
        m_TouchToggle = null;
        m_PushToggle = null;
        m_HidePosToggle = null;
        m_HideHeadToggle = null;
        mChangeLineBtn = null;
        m_BBSBtn = null;
        m_AnnounceBtn = null;
        m_ReturnTologinBtn = null;
        m_ChangeHeadBtn = null;
        m_UserCenter = null;
        m_ChickToggle = null;
        m_BaobaoToggle = null;
        m_ShildFriendOnline = null;
        m_ShildGuildLeaderOnline = null;
        m_ShildTeamInvite = null;
        m_ShildChallenge = null;

        if (mHeadIcon != null)
        {
            // Clear runs before the field is nulled; later head calls in SetUserInfo and
            // OnFlushPlayerHead are skipped by their null checks.
            mHeadIcon.Clear();
            mHeadIcon = null;
        }

        mLabLine = null;
        m_UserNameLabel = null;
        m_UserLevelLabel = null;
        m_DisPlayPlayerNumLabel = null;
        m_DisPlayPetNumLabel = null;
        m_ServerLabel = null;
        m_HideVipToggle = null;
        m_Powersaving = null;
        m_HideEffctToggle = null;
        m_ShowNameToggle = null;
        m_ShowPetBubbleToggle = null;
        m_HideAnnoceToggle = null;
        m_CurAntiAliasingLabel = null;
        m_OverLightAllScreen = null;
        m_IsPlayStory = null;
        m_ShowWeather = null;
        m_ShowShadow = null;
        m_ShowFashion = null;
        m_OtherEffect = null;
        m_ConvertBtn = null;
        m_InputActivationCode = null;

        if (m_OptionTabs != null)
        {
            // The arrays are kept but their slots set to null, so the quality and camera loops
            // skip every slot.
            Array.Clear(m_OptionTabs, 0, m_OptionTabs.Length);
        }

        if (m_FrameQualityToggles != null)
        {
            Array.Clear(m_FrameQualityToggles, 0, m_FrameQualityToggles.Length);
        }

        if (m_CameraToggles != null)
        {
            Array.Clear(m_CameraToggles, 0, m_CameraToggles.Length);
        }
    }
    /// <summary>
    /// 游戏id对应显示隐藏控件
    /// </summary>
    /// <param name="go"></param>
    private void HideBtnByGameID(UIButton go)
    {
        // Hides the button when the configured HideBtnGameID string contains the current GameID as
        // a substring; any missing or empty value leaves the button visible.
        if (null == go || null == go.gameObject)
        {
            return;
        }

        if (xyjClient.mADIDConfg != null &&
        !string.IsNullOrEmpty(xyjClient.mADIDConfg.GameID) &&
        xyjClient.Setting != null &&
        !string.IsNullOrEmpty(xyjClient.Setting.HideBtnGameID) &&
        xyjClient.Setting.HideBtnGameID.Contains(xyjClient.mADIDConfg.GameID))
        {
            go.gameObject.SetActive(false);
        }
    }


    #endregion

    #region 界面显示

    private void InitValue()
    {
        // Set here and cleared by OnShow after ShowFrameQuality and SetCameraView, so restoring
        // saved values shows no prompts.
        m_FirstShow = true;
        if (m_DisPlayPlayerNumLabel != null)
        {
            // The label shows the stored player count; unlike UpdateValue, InitValue does not push
            // it to EntityVisibilityManager.
            m_DisPlayPlayerNumLabel.text = HardWareQuality.CurPlayerCount.ToString();
        }
        if (m_CurAntiAliasingLabel != null)
        {
            m_CurAntiAliasingLabel.text = HardWareQuality.CurAntiAliasing.ToString();
        }
        if (m_MusicSlider != null)
        {
        	m_MusicSlider.value = AudioManager.Instance.GetSceneMusicVolume();
        }

        if (m_SoundSlider != null)
        {
			m_SoundSlider.value = AudioManager.Instance.GetAudioVolume();
        }

        if (m_HideEffctToggle != null)
        {
            m_HideEffctToggle.value = HardWareQuality.GetFXShow();
        }
        if (m_ShowNameToggle != null)
        {
            m_ShowNameToggle.value = EntityVisibilityManager.Instance.IsShowName();
        }

        if (m_ShowPetBubbleToggle != null)
        {
            // The pet bubble toggle is inverted: checked means bubbles are hidden, and
            // ChangeShowPetBubble writes the inverse back.
            m_ShowPetBubbleToggle.value = !(EntityVisibilityManager.Instance.IsShowPetBubble());
        }
        if (m_HideAnnoceToggle != null)
        {
            m_HideAnnoceToggle.value = Common.MessageCodeMgr.Instance.showPLYMsgText;
        }
        if (m_ShildFriendOnline != null)
        {
            m_ShildFriendOnline.value = Common.MessageCodeMgr.Instance.ShildFriendOnline;
        }
        if (m_ShildGuildLeaderOnline != null)
        {
            m_ShildGuildLeaderOnline.value = Common.MessageCodeMgr.Instance.ShildGuildLeaderOnline;
        }
        if (m_ShildTeamInvite != null)
        {
            // Team invite and challenge shields come from their managers; their handlers also
            // write them to the "T3SS.T3ShildTeamInvite" and "T3SS.T3ShildChallenge" keys.
            m_ShildTeamInvite.value = TeamManager.Instance.m_ShildTeamInvite;
        }
        if (m_ShildChallenge != null)
        {
            m_ShildChallenge.value = PvPManager.Instance.m_ShildChallenge;
        }

        
        if (m_OverLightAllScreen != null)
        {
            m_OverLightAllScreen.value = HardWareQuality.PlayFloodlight;
        }
        if (m_IsPlayStory != null)
        {
            m_IsPlayStory.value = HardWareQuality.IsCinema;
        }
        if (m_ShowWeather != null)
        {
            m_ShowWeather.value = HardWareQuality.SkyEffectLevel;
        }
        if (m_ShowShadow != null)
        {
            m_ShowShadow.value = HardWareQuality.ShadowQuality;
        }
        if (m_ShowFashion != null)
        {
            m_ShowFashion.value = HardWareQuality.IsFashion;
        }
        if (m_ShowWing != null)
        {
            m_ShowWing.value = HardWareQuality.IsShowWing;
        }
        if (m_OtherEffect != null)
        {
            m_OtherEffect.value = HardWareQuality.IsFlyFx;
        }
        
        if (m_DisPlayPetNumLabel != null)
        {
            m_DisPlayPetNumLabel.text = HardWareQuality.CurPetCount.ToString();
        }
        if (m_ChickToggle != null && GamesirSetting.Instance != null)
        {
            m_ChickToggle.value = GamesirSetting.Instance.GetChickStatus();
        }
        // The touch preference is re-read on every show and pushed to CustomManager, then shown as
        // an exclusive pair: touch off checks joystick, touch on checks touch.
        string touchKey = "T3SS.PLAYERTOUCHMOVE";
        isTouch = SysSetPlayerPrefsManager.Instance.GetSysConfigBool(touchKey);
        CustomManager.Instance.SetTouchMove(isTouch);
        if (m_JoyTrickToggle != null && m_TouchToggle != null)
        {
            if (!isTouch)
            {
                m_JoyTrickToggle.value = true;
                m_TouchToggle.value = false;
            }
            else
            {
                m_JoyTrickToggle.value = false;
                m_TouchToggle.value = true;
            }
        }

        // The full-screen and window toggles and the "xianshi" group are hidden on every show.
        if (m_FullSceneToggle != null && m_FullSceneToggle.gameObject != null)
        {
            m_FullSceneToggle.gameObject.SetActive(false);
        }

        if (m_WindowToggle != null && m_WindowToggle.gameObject != null)
        {
            m_WindowToggle.gameObject.SetActive(false);
        }
        if (m_Xianshi != null)
        {
            m_Xianshi.SetActive(false);
        }


        // powerID starts at 1 and is passed by ref so the stored "T3SS.PowerIDKey" value can
        // overwrite it; GetNameByID turns it into the label text.
        int powerID = 1;
        SysSetPlayerPrefsManager.Instance.GetSysSettingConfigInt("T3SS.PowerIDKey", ref powerID);
        if (m_PowerLabel != null)
        {
            m_PowerLabel.text = GetNameByID(powerID);
        }
        if (m_ChangePowerBtn != null)
        {
            // Set replaces the button's handler list, so binding on each show leaves one handler.
            EventDelegate.Set(m_ChangePowerBtn.onClick, OnClickChangePower);
        }

        if (m_HideVipToggle != null)
        {
            bool GetHideVipShow = false;
            // The first time the key is missing, false is written so the key exists afterwards and
            // the toggle shows unchecked.
            if (HardWareQuality.HasKey("SS.VIP"))
            {
                GetHideVipShow = SysSetPlayerPrefsManager.Instance.GetSysConfigBool("SS.VIP");
            }
            else
            {
                SysSetPlayerPrefsManager.Instance.SetSysConfigBool("SS.VIP", false);
            }
            m_HideVipToggle.value = GetHideVipShow;
        }
        if (m_Powersaving != null)
        {
            // Power saving defaults to on; a missing key is created as true.
            bool powersavingvar = true;
            if (HardWareQuality.HasKey("T3SS.PowersavingIDKey"))
            {
                powersavingvar = SysSetPlayerPrefsManager.Instance.GetSysConfigBool("T3SS.PowersavingIDKey");
            }
            else
            {
                SysSetPlayerPrefsManager.Instance.SetSysConfigBool("T3SS.PowersavingIDKey", true);
            }
            m_Powersaving.value = powersavingvar; 
        }
        if (m_BaobaoToggle != null)
        {
            m_BaobaoToggle.value = HoldManager.Instance.mIsShieldHold;
        }
        if (m_InteractionToggle != null)
        {
            m_InteractionToggle.value = CInteractionManager.Instance.ForbidInteraction;
        }
        if (m_PushToggle != null)
        {
            // The push toggle is the inverse of the hidden flag: checked means push messages are
            // shown.
            m_PushToggle.value = !PushMsgManger.Instance.GetHidePushMsg();
        }
    }

    /// <summary>
    /// Refreshes the graphics tab after a quality change has been applied, and also pushes the
    /// player and pet counts to EntityVisibilityManager, which InitValue does not.
    /// </summary>
    private void UpdateValue()
    {
        if (m_DisPlayPlayerNumLabel != null)
        {
            m_DisPlayPlayerNumLabel.text = HardWareQuality.CurPlayerCount.ToString();
        }

        EntityVisibilityManager.Instance.SetMaxSeenPlayerNum(HardWareQuality.CurPlayerCount);

        if (m_DisPlayPetNumLabel != null)
        {
            m_DisPlayPetNumLabel.text = HardWareQuality.CurPetCount.ToString();
        }

        EntityVisibilityManager.Instance.SetMaxSeenPetNum(HardWareQuality.CurPetCount);

        if (m_HideEffctToggle != null)
        {
            m_HideEffctToggle.value = HardWareQuality.GetFXShow();
        }

        if (m_ShowNameToggle != null)
        {
            m_ShowNameToggle.value = EntityVisibilityManager.Instance.IsShowName();
        }

        if (m_ShowPetBubbleToggle != null)
        {
            m_ShowPetBubbleToggle.value = !(EntityVisibilityManager.Instance.IsShowPetBubble());
        }

        if (m_OverLightAllScreen != null)
        {
            m_OverLightAllScreen.value = HardWareQuality.PlayFloodlight;
        }
        if (m_IsPlayStory != null)
        {
            m_IsPlayStory.value = HardWareQuality.IsCinema;
        }
        if (m_ShowWeather != null)
        {
            m_ShowWeather.value = HardWareQuality.SkyEffectLevel;
        }
        if (m_ShowShadow != null)
        {
            m_ShowShadow.value = HardWareQuality.ShadowQuality;
        }
        if (m_ShowFashion != null)
        {
            m_ShowFashion.value = HardWareQuality.IsFashion;
        }
        if (m_ShowWing != null)
        {
            m_ShowWing.value = HardWareQuality.IsShowWing;
        }
        if (m_OtherEffect != null)
        {
            m_OtherEffect.value = HardWareQuality.IsFlyFx;
        }

        if (m_HideVipToggle != null)
        {
            bool GetHideVipShow = false;
            if (HardWareQuality.HasKey("SS.VIP"))
            {
                GetHideVipShow = SysSetPlayerPrefsManager.Instance.GetSysConfigBool("SS.VIP");
            }
            else
            {
                SysSetPlayerPrefsManager.Instance.SetSysConfigBool("SS.VIP", false);
            }
            m_HideVipToggle.value = GetHideVipShow;
        }
        if (m_Powersaving != null)
        {
            bool powersavingvar = true;
            if (HardWareQuality.HasKey("T3SS.PowersavingIDKey"))
            {
                powersavingvar = SysSetPlayerPrefsManager.Instance.GetSysConfigBool("T3SS.PowersavingIDKey");
            }
            else
            {
                SysSetPlayerPrefsManager.Instance.SetSysConfigBool("T3SS.PowersavingIDKey", true);
            }
            m_Powersaving.value = powersavingvar;
        }
    }
    /// <summary>
    /// Bound to both the branch change and line init events; each only redraws the line label.
    /// </summary>
    private void OnBranchChange(ClientEvent eve)
    {
        FlushLine();
    }

    // 刷新界面
    private void OnPowerChanged(ClientEvent eve)
    {
        // Same lookup as InitValue: default ID 1 overwritten from "T3SS.PowerIDKey", then resolved
        // to a display name.
        int powerID = 1;
        SysSetPlayerPrefsManager.Instance.GetSysSettingConfigInt("T3SS.PowerIDKey", ref powerID);

        if (m_PowerLabel != null)
        {
            m_PowerLabel.text = GetNameByID(powerID);
        }
    }
    private void OnFlushPlayerHead(ClientEvent eve)
    {
        if (mHeadIcon != null)
        {
            // Only the texture is refreshed from the player's own file ID; the sex and role set in
            // SetUserInfo stay.
            mHeadIcon.SetTextrueIcon(NewCharInfoManager.Instance.GetSelfFileID());
        }
    }
    #region 按钮收到回调
    /// <summary>
    /// Runs on the shield response event and re-reads both the hold shield and interaction states
    /// from their managers, so the toggles show what the managers hold.
    /// </summary>
    private void OnHoldAutoShieldRes(ClientEvent eve)
    {
        if (m_BaobaoToggle != null)
        {
            m_BaobaoToggle.value = HoldManager.Instance.mIsShieldHold;
        }
        if (m_InteractionToggle != null)
        {
            m_InteractionToggle.value = CInteractionManager.Instance.ForbidInteraction;
        }
    }
    #endregion


    //刷新分线id
    private void FlushLine()
    {
        if (mLabLine == null)
        { return; }
        // The "Line" static string is a format with one placeholder filled with the current line
        // ID.
        mLabLine.text = String.Format(StringManagerParser.instance().GetStaticStringVal("Line"), GameClient.Instance.LineId.ToString());
    }

    //刷新分支转线按钮
    private void FlushLineButton()
    {
        if (mChangeLineBtn == null)
        { return; }


        // The button is enabled only when the branch manager allows a line change and the current
        // map allows a branch change.
        mChangeLineBtn.isEnabled = ServerBranchManager.Singleton.CanChangeLine()
                                    &&
                                   CMapManager.Instance.IsCanChangeBranch();

    }

    //设置个人信息
    private void SetUserInfo()
    {

        //获取个人信息
        UserEntity userEntity = EntityManager.Instance.GetUserEntity();
        // Without a user entity no field is touched, so the labels keep their previous text.
        if (userEntity == null)
        { return; }

        if (mHeadIcon != null)
        {
            mHeadIcon.SetIconData(userEntity.mPlayerSex, userEntity.mPlayerRole, NewCharInfoManager.Instance.GetSelfFileID());
        }

        //刷新界面名称
        if (m_UserNameLabel != null)
        {
            // Produces text like "Name(ID:123)"; UserName is read from the UserEntity type, not
            // from the instance.
            m_UserNameLabel.text = string.Format("{0}(ID:{1})", UserEntity.UserName, GameClient.Instance.UserRoleId.ToString());
        }

        if (m_UserLevelLabel != null)
        {
            // "BuildLv" is a format string filled with the entity's level value.
            m_UserLevelLabel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BuildLv"), userEntity.GetLevelValue());
        }

        if (m_ServerLabel != null)
        {
            m_ServerLabel.text = ServiceManager.Instance.ActiveSrvName;
        }
    }
    #endregion

    #region 点击事件

    private void OnCloseClicked()
    {
        // Closes through the UI manager's rollback path under the "option_panel" name.
        GameUIManager.instance.CloseWindowToRollback("option_panel");
    }


    //拖动进度条事件

    //拖动音乐大小
    private void OnDragChangeMusic()
    {
        // No null check is needed here because this callback is only bound when the music slider
        // was found in Awake.
        AudioManager.Instance.ChangeSceneMusicVolume(m_MusicSlider.value, true);
    }

    private void OnDragChangeAudioFinish()
    {
        // Bound to the sound slider's live change, next to OnDragChangeAudioParam on drag finish;
        // both send the same value.
        AudioManager.Instance.ChangeAudioVolume(m_SoundSlider.value);
    }

    private void OnDragMusicFinish()
    {
        AudioManager.Instance.ChangeSceneMusicVolume(m_MusicSlider.value, true);
    }

    //拖动音量大小
    private void OnDragChangeAudioParam()
    {
        AudioManager.Instance.ChangeAudioVolume(m_SoundSlider.value);
    }


    //点击线路
    private void OnChangeLineClicked()
    {
        // The check is repeated here, besides FlushLineButton's enabled state, before branch
        // numbers are requested and the line window opened.
        if (!ServerBranchManager.Singleton.CanChangeLine())
        { return; }
        ServerBranchManager.Singleton.GetBranchNum();
        GameUIManager.instance.ShowWindow("chanel_panel", true, null, null);
    }

    //点击推送消息事件
    private void OnHidePushMsgClick()
    {
        if (m_PushToggle != null)
        {
            // The toggle is inverted into the hidden flag, then UpdatePushMsg applies it.
            PushMsgManger.Instance.SetHidePushMsg(!m_PushToggle.value);
            PushMsgManger.Instance.UpdatePushMsg();
        }
    }

    //点击论坛
    private void OnBBSClicked()
    {
        // Uses the SDK forum when the platform offers one, else the client's own BBS opener.
        if (PlatformManger.instance.SDKHasBBS)
        {
            PlatformManger.instance.EnterBBS();
        }
        else
        {
            GameClient.Instance.OpenBBS(null);
        }
    }

    // 点击个人中心
    private void OnUerCenter()
    {
        PlatformManger.instance.SDKUserCenter();
    }

    //点击公告
    private void OnAnnounceButtonClick()
    {
        GameUIManager.instance.ShowWindow("service_bulletins_panel", true, null);
    }

    //点击返回登陆
    private void OnReturnLoginClicked()
    {
        ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
    }
    //点击更换头像
    private void OnChangeHeadClicked()
    {
        // Shows the "SERVICE_NOT_OPEN" message and changes nothing.
        MessageCodeMgr.Instance.ShowMessage("SERVICE_NOT_OPEN");
    }

    //点击隐藏坐标
	void OnClickHidePosChkBox()
    {
    }
    //点击抱宝宝
	void OnClickBaoBaoChkBox()
    {
        // Only sends the request; the toggle is resynced from HoldManager when the
        // GEHoldAutoShieldResponse event arrives.
        if (m_BaobaoToggle == null)
        { return; }

        // 屏蔽宝宝
        HoldManager.Instance.SendHoldAutoShieldRequest(m_BaobaoToggle.value);
    }

    //点击家园交互
    void OnClickInteractionChkBox()
    {
        if (m_InteractionToggle == null)
        { return; }
        // Passes the new toggle value straight to the interaction switch message.
        MsgInteraction.SwitchInteraction(m_InteractionToggle.value);
    }

    //屏蔽好友上线
    void OnClickShildFriendOnline()
    {
        if (m_ShildFriendOnline == null)
        { return; }
        // Stored only in MessageCodeMgr; unlike team invite and challenge, no preference key is
        // written here.
        Common.MessageCodeMgr.Instance.ShildFriendOnline = m_ShildFriendOnline.value;
    }
    //屏蔽帮主上线
    void OnClickShildGuildLeaderOnline()
    {
        if (m_ShildGuildLeaderOnline == null)
        { return; }
        Common.MessageCodeMgr.Instance.ShildGuildLeaderOnline = m_ShildGuildLeaderOnline.value;
    }
    //屏蔽组队邀请
	void OnClickShildTeamInvite()
    {
        if (m_ShildTeamInvite != null)
        {
            // Updates the in-memory flag and persists it so it can be restored later.
            TeamManager.Instance.m_ShildTeamInvite = m_ShildTeamInvite.value;
            SysSetPlayerPrefsManager.Instance.SetSysConfigBool("T3SS.T3ShildTeamInvite", m_ShildTeamInvite.value);
        }
    }
    //屏蔽切磋
	void OnClickShildChallenge()
    {
        if (m_ShildChallenge != null)
        {
            // Same pattern as team invite: manager flag plus the "T3SS.T3ShildChallenge" key.
            PvPManager.Instance.m_ShildChallenge = m_ShildChallenge.value;
            SysSetPlayerPrefsManager.Instance.SetSysConfigBool("T3SS.T3ShildChallenge", m_ShildChallenge.value);
        }
    }
    //点击Gm
	void OnGmBtnClicked()
    {
        //显示GM界面
        T3GMManager.Instance.ShowGmPanel();
    }

    //点击隐藏头顶
	void OnClickHideHeadChkBox()
    {
    }

    //点击摇杆开关
	void OnClickJoystaickChkBox()
    {
        if (m_JoyTrickToggle == null || m_TouchToggle == null)
        { return; }

        // Keeps the two toggles opposite. Checking joystick sets touch off, which fires
        // OnClickTouchChkBox; that sets joystick on, the value it already holds, so the exchange
        // ends there.
        if (m_JoyTrickToggle.value)
        {
            isTouch = false;
            m_TouchToggle.value = false;
        }
        else
        {
            isTouch = true;
            m_TouchToggle.value = true;
        }
        CustomManager.Instance.SetTouchMove(isTouch);
    }
    //点击触摸开关
	void OnClickTouchChkBox()
    {
        if (m_JoyTrickToggle == null || m_TouchToggle == null)
        { return; }

        // Mirror of the joystick handler: touch on means joystick off, and CustomManager receives
        // the resulting isTouch.
        if (m_TouchToggle.value)
        {
            isTouch = true;
            m_JoyTrickToggle.value = false;
        }
        else
        {
            isTouch = false;
            m_JoyTrickToggle.value = true;
        }

        CustomManager.Instance.SetTouchMove(isTouch);
    }

    // 获取所有一站式
    private List<PowerInfo> GetPowerInfoList()
    {
        // The list comes from the client setting's power controller; null when no controller
        // exists.
        PowerInfoCtrl controller = xyjClient.Setting.PowerCtrl;
        if (controller == null)
        { return null; }

        return controller.AndroidPowerList;
    }

    // 重置一站式
    private void RestPowerInfoList(List<PowerInfo> powerInfoList)
    {
        if (powerInfoList == null || powerInfoList.Count < 1)
        { return; }

        // Entry 0 always gets the original screen size. Its name is extended once, e.g. "Auto"
        // with 1920 and 1080 becomes "Auto1920*1080"; the '*' check stops later calls from
        // appending again.
        powerInfoList[0].PowerX = HardWareQuality.OrginScreenWidth;
        powerInfoList[0].PowerY = HardWareQuality.OrginScreenHigh;
        string str = powerInfoList[0].ShowName;
        if (!str.Contains("*"))
        {
            powerInfoList[0].ShowName = String.Format("{0}{1}*{2}", str, 
                                        HardWareQuality.OrginScreenWidth, HardWareQuality.OrginScreenHigh);
        }
    }


    // 依据id获取对应名字
    private string GetNameByID(int powerID)
    {
        // Linear search by ID after entry 0 is refreshed; an empty string is returned when the
        // list is null or no entry matches.
        List<PowerInfo> powerInfoList = GetPowerInfoList();
        if (powerInfoList == null)
        { return string.Empty; }

        RestPowerInfoList(powerInfoList);

        for (int i = 0; i < powerInfoList.Count; ++i)
        {
            PowerInfo info = powerInfoList[i];

            if (info == null || info.ID != powerID)
            { continue; }

            return info.ShowName;
        }

        return string.Empty;
    }

    // 点击更改一站式
    private void OnClickChangePower()
    {
        // Opens the same "chanel_panel" window used for line changes, with "power" as its
        // parameter.
        GameUIManager.instance.ShowWindow("chanel_panel", true, "power");
    }

    //点击全屏
    private void OnClickFullChkBox()
    {
        // Keeps full screen and window exclusive, applies the choice to Screen.fullScreen and
        // stores it under "T3SS.ShowSceneModeKey".
        if (m_WindowToggle == null || m_FullSceneToggle == null)
        { return; }

        bool bChecked = false;
        if (m_FullSceneToggle.value)
        {
            m_WindowToggle.value = false;
            bChecked = true;
        }
        else
        {
            m_WindowToggle.value = true;
            bChecked = false;
        }
        Screen.fullScreen = bChecked;
        SysSetPlayerPrefsManager.Instance.SetSysConfigBool("T3SS.ShowSceneModeKey", bChecked);
    }

    //点击窗口化
    private void OnClickWinChkBox()
    {
        // Inverse of OnClickFullChkBox: window checked means full screen off, stored under the
        // same key.
        if (m_FullSceneToggle == null || m_WindowToggle == null)
        { return; }

        bool bChecked = false;
        if (m_WindowToggle.value)
        {
            m_FullSceneToggle.value = false;
            bChecked = false;
        }
        else
        {
            m_FullSceneToggle.value = true;
            bChecked = true;
        }
        Screen.fullScreen = bChecked;
        SysSetPlayerPrefsManager.Instance.SetSysConfigBool("T3SS.ShowSceneModeKey", bChecked);
    }

    private void ConnectSureCallBack()
    {
        // Starts the gamepad connection with CheckConnectCallBack as its result handler, then
        // tells the player the attempt has begun.
        GamesirSetting.Instance.ConnectGamePad(CheckConnectCallBack);
        MessageCodeMgr.Instance.ShowMessage("StartConnectChick");
    }

    private void CheckConnectCallBack(bool result)
    {
        if (m_ChickToggle != null)
        {
            // The toggle is set to the real outcome, so a failed connect unchecks it.
            m_ChickToggle.value = result;
        }

        if (result)
        {
            MessageCodeMgr.Instance.ShowMessage("ConnectChickSuccess");
        }
        else
        {
            MessageCodeMgr.Instance.ShowMessage("ConnectChickLose");
        }
    }
    /// <summary>
    /// 点击摇感是否开启
    /// </summary>
    private void OnClickChickChkEnjoyBox(GameObject go)
    {
        if (m_ChickToggle == null)
        { return; }
        if (GamesirSetting.Instance == null)
        { return; }
        // Checked asks for confirmation first, with ConnectSureCallBack and ConnectCancelCallBack
        // as answers; unchecked disconnects at once.
        if (m_ChickToggle.value)
        {
            AffrimManager.Instance.ShowAffrimWindow(StringManagerParser.instance().GetStaticStringVal("ChickEnjoy"), ConnectSureCallBack, ConnectCancelCallBack, TConsumeFunction.None);
        }
        else
        {
            GamesirSetting.Instance.DisconnectGamePad();
            MessageCodeMgr.Instance.ShowMessage("DisConnectChick");
        }
    }

    private void ConnectCancelCallBack()
    {
        if (m_ChickToggle != null)
        {
            // Declining the prompt unchecks the toggle again.
            m_ChickToggle.value = false;
        }
    }
    #region 省电模式

    /// <summary>
    /// 点击省电模式
    /// </summary>
    private void ChangePowersavingToogle()
    {
        if (m_Powersaving != null)
        {
            // Passes the client setting's entry time, FPS and brightness together with the on/off
            // flag to the PowerSaving singleton.
            Ixlelia.Common.Utility.MonoBehaviourSingle<PowerSaving>.GetInstance().SetParam(xyjClient.Setting.PSEnterTime,
                                                                                xyjClient.Setting.PSEnterFPS,
                                                                                xyjClient.Setting.PSEnterBrightness,
                                                                                m_Powersaving.value);
            // Stored as bool text ("True" or "False") under the same key that InitValue and
            // UpdateValue read.
            PlayerPrefs.SetString("T3SS.PowersavingIDKey", m_Powersaving.value.ToString());
            PlayerPrefs.Save();
        }
    }
#endregion
    /// <summary>
    /// 点击更换VIP
    /// </summary>
    private void ChangeHideVipToogle()
    {
        // The first callback after construction or each OnClose only clears the guard; see
        // m_VipFirstShow.
        if (m_VipFirstShow) { m_VipFirstShow = false;  return; }

        if (m_HideVipToggle != null)
        {
            var userEntity = EntityManager.Instance.GetUserEntity();
            if (userEntity != null)
            {
                byte viplevelvalue = userEntity.GetVipLevelValue();
                // A VIP level of 0 shows the "become_vip_get_title" text and returns before
                // anything is sent or saved.
                if (viplevelvalue == 0)
                {
                    MessageCodeMgr.Instance.ShowClauseText(StringManagerParser.instance().GetStaticStringVal("become_vip_get_title"), string.Empty);
                    return;
                }
            }
            if (m_HideVipToggle.value)
            {
                // Checked sends flag 0 to hide the VIP name, unchecked sends 1 to show it, each
                // followed by its success message.
                MsgBotChat.sendChangeVipNameFlag(0);
                MessageCodeMgr.Instance.ShowMessage("HIDE_VIP_SUCCESS");
            }
            else
            {
                MsgBotChat.sendChangeVipNameFlag(1);
                MessageCodeMgr.Instance.ShowMessage("SHOW_VIP_SUCCESS");
            }
            PlayerPrefs.SetString("SS.VIP", m_HideVipToggle.value.ToString());
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// 点击更换特效
    /// </summary>
    private void ChangeShowEffectToogle()
    {
        if (m_HideEffctToggle != null)
        {
            // The effect toggle value goes straight to the particle effect quality setting.
            HardWareQuality.SetParticleFxQuality(m_HideEffctToggle.value);
        }
    }
    /// <summary>
    /// 点击公告
    /// </summary>
    void ChangeAnnoceToogle()
    {
        if (m_HideAnnoceToggle != null)
        {
            // Writes the toggle value straight into MessageCodeMgr.showPLYMsgText.
            MessageCodeMgr.Instance.showPLYMsgText = m_HideAnnoceToggle.value;
        }
    }
    /// <summary>
    /// 增加显示玩家
    /// </summary>
    private void OnIncDisplayPlayerClick()
    {
        // Raises the visible player count by the change rate and clamps to the maximum. Example:
        // count 10, max 30, rate 5 gives 15; count 28 gives 33, clamped to 30.
        int visiblePlayerNum = HardWareQuality.CurPlayerCount;
        int maxPlayerNum = EntityVisibilityManager.Instance.GetDisplayerSettingPlayerMax();

        //如果已经到达最大显示
        if (visiblePlayerNum >= maxPlayerNum)
        { return; }

        visiblePlayerNum += EntityVisibilityManager.Instance.GetDisplayerChangeRate();
        if (visiblePlayerNum > maxPlayerNum)
        {
            visiblePlayerNum = maxPlayerNum;
        }

        if (m_DisPlayPlayerNumLabel != null)
        {
            m_DisPlayPlayerNumLabel.text = visiblePlayerNum.ToString();

        }
        // Both HardWareQuality and EntityVisibilityManager get the new count, so the label, stored
        // value and visibility agree.
        HardWareQuality.CurPlayerCount = visiblePlayerNum;

        EntityVisibilityManager.Instance.SetMaxSeenPlayerNum(visiblePlayerNum);
    }

    /// <summary>
    /// 减少显示玩家
    /// </summary>
    private void OnReduceDisplayPlayerClick()
    {
        int visiblePlayerNum = HardWareQuality.CurPlayerCount;
        // This variable holds the minimum. Example: count 12, minimum 10, rate 5 gives 7, clamped
        // to 10; a count already at 10 returns early.
        int maxPlayerNum = EntityVisibilityManager.Instance.GetDisplayerSettingPlayerMin();

        //如果已经到达最小显示
        if (visiblePlayerNum <= maxPlayerNum)
        { return; }

        visiblePlayerNum -= EntityVisibilityManager.Instance.GetDisplayerChangeRate();
        if (visiblePlayerNum < maxPlayerNum)
        {
            visiblePlayerNum = maxPlayerNum;
        }

        if (m_DisPlayPlayerNumLabel != null)
        {
            m_DisPlayPlayerNumLabel.text = visiblePlayerNum.ToString();

        }
        HardWareQuality.CurPlayerCount = visiblePlayerNum;

        EntityVisibilityManager.Instance.SetMaxSeenPlayerNum(visiblePlayerNum);
    }

    /// <summary>
    /// 增加显示宠物
    /// </summary>
    private void OnIncDisplayPetClick()
    {
        int visiblePetNum = HardWareQuality.CurPetCount;
        // Pets use HardWareQuality's own maximum and change rate instead of
        // EntityVisibilityManager's settings.
        int maxPetNum = HardWareQuality.HardWareMaxPetCount;

        //如果已经到达最大显示
        if (visiblePetNum >= maxPetNum)
        { return; }

        visiblePetNum += HardWareQuality.VisiblePetChangeRate;
        if (visiblePetNum > maxPetNum)
        {
            visiblePetNum = maxPetNum;
        }

        if (m_DisPlayPetNumLabel != null)
        {
            m_DisPlayPetNumLabel.text = visiblePetNum.ToString();
        }
        HardWareQuality.CurPetCount = visiblePetNum;

        EntityVisibilityManager.Instance.SetMaxSeenPetNum(visiblePetNum);
    }

    /// <summary>
    /// 减少显示宠物
    /// </summary>
    private void OnReduceDisplayPetClick()
    {
        // The pet floor is fixed at 0. Example: count 3, rate 5 gives -2, clamped to 0.
        int visiblePetNum = HardWareQuality.CurPetCount;

        //如果已经到达最小显示
        if (visiblePetNum <= 0)
        { return; }

        visiblePetNum -= HardWareQuality.VisiblePetChangeRate;
        if (visiblePetNum < 0)
        {
            visiblePetNum = 0;
        }

        if (m_DisPlayPetNumLabel != null)
        {
            m_DisPlayPetNumLabel.text = visiblePetNum.ToString();
        }
        HardWareQuality.CurPetCount = visiblePetNum;

        EntityVisibilityManager.Instance.SetMaxSeenPetNum(visiblePetNum);
    }
    #region 画面质量
    /// <summary>
    /// 高配
    /// </summary>
    /// <param name="obj"></param>
    private void ClickHighToogle(GameObject obj)
    {
        // Each quality handler passes its level to ShowFrameQuality, which applies it and checks
        // the toggle of the level actually set.
        ShowFrameQuality(QualityLevelType.High);
    }

    /// <summary>
    /// 中配
    /// </summary>
    /// <param name="obj"></param>
    private void ClickMiddleToogle(GameObject obj)
    {
        ShowFrameQuality(QualityLevelType.Medium);
    }

    /// <summary>
    /// 低配
    /// </summary>
    /// <param name="obj"></param>
    private void ClickLowToogle(GameObject obj)
    {
        ShowFrameQuality(QualityLevelType.Low);
    }

    /// <summary>
    /// 极低
    /// </summary>
    /// <param name="obj"></param>
    private void ClickVertLowToogle(GameObject obj)
    {
        ShowFrameQuality(QualityLevelType.VeryLow);
    }

    private void ShowFrameQuality(QualityLevelType levelType)
    {
        // The returned level may differ from the request when the hardware refuses it; that
        // level's toggle is the one checked.
        QualityLevelType qualityType = SetQualityLevelType(levelType);

        // Count, returned when the toggle array is null, is stopped by this bounds check.
        if (m_FrameQualityToggles == null ||
            (int)qualityType >= m_FrameQualityToggles.Length)
        { return; }

        m_FrameQualityToggles[(int)qualityType].Set(true);
    }

    /// <summary>
    /// 设置画面质量
    /// </summary>
    private QualityLevelType SetQualityLevelType(QualityLevelType levelType)
    {
        // Unchecks every other toggle and asks HardWareQuality.SetQualityLevel for the requested
        // level. Outside the first show, a matching result shows a success prompt, calls
        // UpdateValue and returns the request; otherwise a failure prompt is shown and the applied
        // level is returned. Example: requesting High (0) when SetQualityLevel returns 1 checks
        // the mid toggle.
        if (m_FrameQualityToggles == null)
        { return QualityLevelType.Count; }

        int hardStupidLevel = (int)levelType;

        for (int i = 0; i < m_FrameQualityToggles.Length; ++i)
        {
            if (m_FrameQualityToggles[i] == null) { continue; }

            if (i != (int)levelType) { m_FrameQualityToggles[i].Set(false); continue; }

            hardStupidLevel = HardWareQuality.SetQualityLevel((int)levelType);

            // During the first show the level is applied silently and the loop goes on to uncheck
            // the remaining toggles.
            if (m_FirstShow == true) { continue; }
            if (hardStupidLevel == (int)levelType)
            {
                MessageCodeMgr.Instance.ShowMessage("FrameQualityPrompt");
                UpdateValue();
                return levelType;
            }
            else
            {
                MessageCodeMgr.Instance.ShowMessage("FrameQualityPromptFail");
                return (QualityLevelType)hardStupidLevel;
            }
        }

        return levelType;

    }
    #endregion
    #region 摄像机

    private void ClickClassicsCameraToogle(GameObject obj)
    {
        // The classic camera is view type 0 and the new camera view type 1, matching
        // m_CameraToggles.
        SetCameraView(0);
    }

    private void ClickNewCameraToogle(GameObject obj)
    {
        SetCameraView(1);
    }

    /// <summary>
    /// 设置摄像机
    /// </summary>
    /// <param name="viewType"></param>
    private void SetCameraView(int viewType)
    {
        if (m_CameraToggles == null)
        { return; }
        // Values outside 0 to 1 are ignored and leave the stored camera type unchanged.
        if (viewType < 0 || viewType >= m_CameraToggles.Length)
        { return; }

        for (int i = 0; i < m_CameraToggles.Length; ++i)
        {
            if (m_CameraToggles[i] == null)
            { continue; }

            if (i != viewType)
            {
                continue;
            }

            m_CameraToggles[i].Set(true);

            // On the first show the toggle is selected without a message; otherwise the numeric
            // message code is shown.
            if (m_FirstShow == true) { break; }

            MessageCodeMgr.Instance.ShowMessage((-23200).ToString());

            break;
        }

        // Stored even on the first show, so OnShow writes back the value it just read.
        MainGame.Instance.cameraViewType = viewType;
    }
    #endregion
    #region spg设置系统

    // 投影
    private void OnOverLightAllScreenChange()
    {
        if (m_OverLightAllScreen == null) { return; }

        // Each graphics toggle handler writes its value straight into the matching HardWareQuality
        // property, which InitValue and UpdateValue read back.
        HardWareQuality.PlayFloodlight = m_OverLightAllScreen.value;
    }
    // 开启动画
    private void OnPlayStoryChange()
    {
        if (m_IsPlayStory == null) { return; }

        HardWareQuality.IsCinema = m_IsPlayStory.value;
    }
    // 显示天气
    private void OnShowWeatherChange()
    {
        if (m_ShowWeather == null) { return; }

        HardWareQuality.SkyEffectLevel = m_ShowWeather.value;
    }
    // 显示阴影
    private void OnShowShadowChange()
    {
        if (m_ShowShadow == null) { return; }

        HardWareQuality.ShadowQuality = m_ShowShadow.value;
    }
    // 显示时装
    private void OnShowFashionChange()
    {
        if (m_ShowFashion == null) { return; }

        //修改是否需要显示脸控制
        ShowSthManager.Instance.ChangeAuth(TCharAuth.FashionHead, m_ShowFashion.value);
        //修改是否需要显示武器控制
        ShowSthManager.Instance.ChangeAuth(TCharAuth.FashionWeapon, m_ShowFashion.value);
        //修改翅膀是否需要显示控制
        ShowSthManager.Instance.ChangeAuth(TCharAuth.Wing, m_ShowFashion.value);
        //修改披风显示控制
        ShowSthManager.Instance.ChangeAuth(TCharAuth.Begin, m_ShowFashion.value);
        HardWareQuality.IsFashion = m_ShowFashion.value;
    }

    // 显示其他玩家的特效
    private void OnShowOtherEffect()
    {
        if (m_OtherEffect == null) { return; }

        HardWareQuality.IsFlyFx = m_OtherEffect.value;
    }

    private void OnShowWingChange()
    {
        if (null == m_ShowWing) { return; }

        // Updates the wings already in the scene first, then stores the flag.
        SetWingShow(m_ShowWing.value);
        HardWareQuality.IsShowWing = m_ShowWing.value;
    }

    private void SetWingShow(bool active)
    {
        // Walks every entity, skips anything that is not a PlayerEntity and the player whose slot
        // matches the user's own, and shows or hides each remaining player's wing; the user's own
        // wing is not changed.
        EntityCL[] allUserEntity = EntityManager.Instance.entityList;

        if (null == allUserEntity) { return; }

        UserEntity selfEntity = EntityManager.Instance.GetUserEntity();

        for (int i = 0; i < allUserEntity.Length; i++)
        {
            PlayerEntity player = allUserEntity[i] as PlayerEntity;

            if (null == player || player.GetSlot() == selfEntity.GetSlot()) { continue; }

            WingEntity wing = player.GetWing();
            if (null == wing) { continue; }
            if (active)
            {
                wing.ShowWing();
            }
            else
            {
                wing.HideWing();
            }
        }
    }
    #endregion

    /// <summary>
    /// 点击显示称号
    /// </summary>
    private void ChangeShowNameToogle()
    {
        if (m_ShowNameToggle == null) { return; }
        // Passes the toggle value straight to EntityVisibilityManager's name display setting.
        EntityVisibilityManager.Instance.SetShowName(m_ShowNameToggle.value);
    }

    /// <summary>
    /// 宠物气泡
    /// </summary>
    private void ChangeShowPetBubble()
    {
        if (m_ShowPetBubbleToggle == null) { return; }

        // Inverted like InitValue: checked means bubbles are hidden.
        EntityVisibilityManager.Instance.SetShowPetBubble(!m_ShowPetBubbleToggle.value);
    }
    #endregion
    /// <summary>
    ///用户点击兑换按钮
    /// </summary>
    private void OnSendActivationCode()
    {
        if (m_InputActivationCode == null)
        { return; }
        // The typed code goes to the manager unchanged, even when empty, before the request is
        // sent; OnShow empties the input each time the panel opens.
        ActivationCodeManager.Instance.InitInfo(m_InputActivationCode.value);
        ActivationCodeManager.Instance.sendRequire();
    }
}
