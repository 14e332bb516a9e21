/*
 * Runs the main HUD menu panel. Awake finds the menu templates, spread buttons, chat strip,
 * experience bar and escort buttons under fixed child paths, and records each region's slide
 * tween. OnShow subscribes to the client events, rebuilds the bottom, top, fixed and default-top
 * rows from MenuManager data by cloning templates, then refreshes every red dot. OnRemove drops
 * references and unsubscribes. Red-dot handlers look up a node whose MenuId equals a RedIconType
 * and then recompute the arrow dots. Update auto-collapses menus on MenuManager's idle timers,
 * paces queued call-friend lines and times hold-to-talk voice.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;
using Games.UserGuide;
using Games.GlobeDefine;
using Games.LogicObj;
using ZentaRix;
using FenteDex;
using StringParser = T3StringManager.StringManagerParser;

public class CUIMenuPanel : GameUIPanelBase
{
    //--各个菜单的父类
    private GameObject m_BottomTmpPaObj = null;
    //--菜单的具体项
    private GameObject m_BottomTmpChildObj = null;
    //--顶部菜单的具体项的父类
    private GameObject m_TopTmpPaObj = null;
    //--顶部菜单的具体项
    private GameObject m_DefultTopChildObj = null;
    /// <summary>
    /// Template cloned for each top-menu node; its local position is copied into m_TopChildVec,
    /// which is the origin for every top and default-top node.
    /// </summary>
    private GameObject m_TopTmpChildObj = null;
    /// <summary>
    /// Template cloned for each fixed-menu node; nodes are stacked from m_FixChildVec along y.
    /// </summary>
    private GameObject m_FixTmpChildObj = null;
    private GameObject m_FixTmpPaObj = null;
    /// <summary>
    /// Chat child of the chat window; the chat buttons, labels and friend and mail buttons are all
    /// looked up under it, so if it is missing they all stay null.
    /// </summary>
    private GameObject m_ChatWindowGo = null;
    /// <summary>
    /// Group holding the talk, mount and escort buttons; ChangeMenuShow shows it only in the main
    /// city.
    /// </summary>
    private GameObject m_LeftBottomGo = null;
    /// <summary>
    /// Single line used to show call-friend messages; Update feeds it through PlushChatRL, and
    /// clicking its background parses its text.
    /// </summary>
    private NewUIRichLabel m_ChatRL = null;
    /// <summary>
    /// Seconds counted since the last call-friend line was swapped in. Update resets it to zero
    /// only when it shows a queued line, so after the queue empties it keeps growing and a new
    /// message shows on the next frame.
    /// </summary>
    private float m_ShowCallFriendTime = 0.0f;


    /// <summary>
    /// FIFO of call-friend strings: OnCallFriendChanged appends, Update removes the head as it
    /// displays it, and OnReturnLogin empties it.
    /// </summary>
    private List<string> m_CallFriendContent = new List<string>();
    /// <summary>
    /// True when the queue held nothing at the last check; Update then waits
    /// mShowCallFriendLastDurationTime instead of mShowCallFriendDurationTime before hiding or
    /// replacing the line.
    /// </summary>
    private bool isLast = false;
    private float durationTime;
    /// <summary>
    /// Number of chat labels reused in rotation; mHUDLabel is sized by it and a slot is picked as
    /// mHUDCount modulo this value.
    /// </summary>
    const int MAXLABEL = 3;
    /// <summary>
    /// Last isShow passed to ShowInterfaceWindow; OnShowStateFinish reads it to reset the bottom
    /// idle timer only after a show.
    /// </summary>
    private bool m_MenuIsShow = false;
    /// <summary>
    /// Guard flag so SetEventListen never adds or removes its handler set twice in a row.
    /// </summary>
    private bool mEveListen = false;
    /// <summary>
    /// Counts tween-finish callbacks since the last slide started; reset by both
    /// ShowInterfaceWindow and SetTopMenuWindow and compared against the bottom tween count in
    /// OnShowStateFinish.
    /// </summary>
    private int m_FinishIndex = 0;
    /// <summary>
    /// Must be non-null for OnChatContentChanged to process a line; ClearInfo and OnRemove empty
    /// it.
    /// </summary>
    private List<string> m_ShowInfos = new List<string>();
    //--该列表存放所有需要显示的菜单配置
    private List<MenuNodeClass> m_BottomNodeClassList = new List<MenuNodeClass>();
    /// <summary>
    /// Node lists are index-aligned with the MenuManager data list of the same direction: node i
    /// shows data entry i after SetMenuNodeValue.
    /// </summary>
    private List<MenuNodeClass> m_FixNodeClassList = new List<MenuNodeClass>();
    private List<MenuNodeClass> m_TopNodeClassList = new List<MenuNodeClass>();
    /// <summary>
    /// Nodes for top entries flagged m_IsTopDefult; their index is a running count of flagged
    /// entries, not the data index.
    /// </summary>
    private List<MenuNodeClass> m_DefultTopNodeClassList = new List<MenuNodeClass>();
    /// <summary>
    /// Local position of the fixed template; CreateMenuNodeChild adds m_MenuFixDis times the index
    /// to its y.
    /// </summary>
    private Vector3 m_FixChildVec = Vector3.zero;

    /// <summary>
    /// Background width read once in Awake; ShowExpSliderSplit scales this value, so repeated
    /// OnShow calls do not compound the scaling.
    /// </summary>
    private int m_BackgroudSpWidth = 0;
    /// <summary>
    /// Scaled background width; CacularLinePos multiplies it by a break fraction to place split
    /// lines.
    /// </summary>
    private int m_BackgroudSpNewWidth = 0;
    private GameObject m_ExpGo = null;
    private UISlider m_ProgressBar = null;
    private UISprite m_BackgroudSp = null;
    private GameObject m_LineGo = null;
    private UILabel m_ExpBarLabel = null;
    /// <summary>
    /// Current and maximum experience as longs; FlushExpSliderValue divides them in float to set
    /// the slider.
    /// </summary>
    private long m_CurExp = 0;
    private long m_MaxExp = 0;
    private System.Text.StringBuilderEx m_StrBuilder = new System.Text.StringBuilderEx(32);

    //--底部父节点的坐标
    private Vector3 m_BottomChildVec = Vector3.zero;

    //--顶部父节点的坐标
    private Vector3 m_TopChildVec = Vector3.zero;
    /// <summary>
    /// Bottom-group tweens (left menu, right window, chat window, exp bar) that slide together in
    /// ShowInterfaceWindow.
    /// </summary>
    private List<TweenPosition> m_TweenPosList = new List<TweenPosition>();
    /// <summary>
    /// Top-group tweens slid by SetTopMenuWindow, kept apart so the top row collapses independently
    /// of the bottom.
    /// </summary>
    private List<TweenPosition> m_TopTweenPosList = new List<TweenPosition>();
    /// <summary>
    /// From/to copies captured in Awake; TweenPosition.Begin rewrites a tween's endpoints, so these
    /// copies keep the designed positions for every later slide.
    /// </summary>
    private List<TweenPosVec> m_TweenPosVecList = new List<TweenPosVec>();
    private List<TweenPosVec> m_TopTweenPosVecList = new List<TweenPosVec>();
    private MountBtnUI m_MountBtn = null;
    private UIButton m_MallBtn = null;
    private UISprite m_MallDot = null;

    private UIButton m_JiaoYiBtn = null;
    /// <summary>
    /// Expanded state of the bottom group; OnSpreadBtnClick flips it and Update collapses it on
    /// idle.
    /// </summary>
    private bool m_BottomIsShow = true;
    private bool m_TopShow = true;
    /// <summary>
    /// When true, the next top slide runs with zero duration; OnShow sets it and SetTopMenuWindow
    /// clears it after use.
    /// </summary>
    private bool m_IsTopOnShow = true;
    /// <summary>
    /// Same instant-slide flag for the bottom group, consumed by ShowInterfaceWindow.
    /// </summary>
    private bool m_IsBottomOnShow = true;
    private UIButton m_FriendBtn = null;
    private UISprite m_FriendDot = null;

    private UIButton m_HoldDownOther = null;//--护送的人
    private UIButton m_HoldDownMe = null;//--自己护送

    /// <summary>
    /// Static so the static PlayChatWindowTweenScale can reach it; each Awake overwrites it and
    /// OnRemove clears it.
    /// </summary>
    private static TweenScale ChatWindowScale = null;
    /// <summary>
    /// Local position of the exp bar, used as the x origin for split lines.
    /// </summary>
    private Vector3 m_ExpPos = Vector3.zero;
    /// <summary>
    /// Pool of cloned split-line objects; ShowExpSliderSplit grows it to match the break list and
    /// reuses earlier clones.
    /// </summary>
    private List<GameObject> m_LineGoList = new List<GameObject>();

    private UIButton m_SpreadBtn = null;
    private GameObject m_SpreadBottom = null;
    /// <summary>
    /// Dot on the bottom spread button, lit by BottomArrowRedChange when any bottom node has a red
    /// dot.
    /// </summary>
    private GameObject m_SpreadBottomRedDot = null;

    private UIButton m_SpreadTopBtn = null;
    private GameObject m_SpreadTop = null;
    /// <summary>
    /// Dot on the top spread button, lit by TopArrowRedChange when any top node has a red dot.
    /// </summary>
    private GameObject m_SpreadTopRedDot = null;
    private ExUIButton m_TeamAITipBtn = null;

    private GameObject m_DefultMenuGo = null;
    private UISprite m_TopSpreadBtnBgSp = null;
    private UIButton confraternityBtn = null;
    /// <summary>
    /// Running y for the next chat label; each line moves it down by the label height, and
    /// ClearInfo returns it to zero.
    /// </summary>
    private float mChatPosition = 0f;
    private NewUIRichLabel[] mHUDLabel = new NewUIRichLabel[MAXLABEL];
    /// <summary>
    /// Scroll view of the chat labels; OnChatContentChanged scrolls it to the bottom after each new
    /// line.
    /// </summary>
    private ExUIDraggablePanel mDrag = null;
    /// <summary>
    /// Drives the private-chat head shown on the friend button; OnRemove clears and nulls it, so
    /// later users check for null.
    /// </summary>
    HeadIconBase mHeadIcon = new HeadIconBase();
    /// <summary>
    /// Default face of the friend button; it is swapped with mPrivateObj when a private message
    /// arrives.
    /// </summary>
    private GameObject mFriendObj = null;
    private GameObject mPrivateObj = null;
    private Common.TChatChannel m_CurChatChannel = TChatChannel.guild; //--发送消息的频道
    /// <summary>
    /// True while the world chat button is held down; Update counts m_SendVoiceTime up while it is
    /// set.
    /// </summary>
    private bool m_IsSendVoicePress = false;
    private float m_SendVoiceTime = 0.0f;
    /// <summary>
    /// Set once a recording has started, so releasing the button stops a recording only when one
    /// was begun.
    /// </summary>
    private bool m_IsStartSendVoice = false;
    /// <summary>
    /// Child paths toggled together by SetTipsForXJSB.
    /// </summary>
    private string[] m_tipsForXJSB =
    {
        "MRAnchor/Window/Npc/Btn2/tip",
        "MRAnchor/Window/Npc/feijian/tip"
    };
    /// <summary>
    /// Interaction popup attached to the chat window's interaction button; the friend button shows
    /// it first when IsShowInteractionBtn allows.
    /// </summary>
    CInteractionBtn mInteractionBtn;

    /// <summary>
    /// Looks up every widget by fixed path, with each step null-guarded so a missing child leaves
    /// its field null. Templates are hidden after their positions are stored, tweens are collected
    /// per region, and the panel registers itself with MenuManager before subscribing to chat clear
    /// and return-login.
    /// </summary>
    private void Awake()
    {
        //xjsb游戏柄特殊处理
        bool chickStatus = GamesirSetting.Instance.GetChickStatus();
        // Shows or hides the tip children listed in m_tipsForXJSB according to the gamepad
        // setting's current status.
        SetTipsForXJSB(chickStatus);

        //--左菜单
        GameObject bottomTemGo = ObjectCommon.GetChild(this.gameObject, "MLAnchor/Window", false);
        if (bottomTemGo != null)
        {
            // The left window's tween joins the bottom slide group.
            AddTweenPos(bottomTemGo, ref m_TweenPosList, ref m_TweenPosVecList);
            //--不常用控件(底部菜单)
            this.m_BottomTmpPaObj = ObjectCommon.GetChild(bottomTemGo, "group", false);
            //--临时菜单项 (模板)
            this.m_BottomTmpChildObj = ObjectCommon.GetChild(this.m_BottomTmpPaObj, "template", false);
            if (m_BottomTmpChildObj != null)
            {
                // The position is stored before the template is hidden; every bottom clone is
                // placed at this x plus m_MenuBottomDis times its index.
                this.m_BottomChildVec = m_BottomTmpChildObj.transform.localPosition;
                // The template itself is hidden so it never shows as a menu item.
                m_BottomTmpChildObj.SetActive(false);
            }
        }
        this.m_SpreadBtn = ObjectCommon.GetChildUIButton(gameObject, "MLAnchor/Btn0");
        if (m_SpreadBtn != null)
        {
            m_SpreadBottom = ObjectCommon.GetChild(this.m_SpreadBtn.gameObject, "arrow", false);
            m_SpreadBottomRedDot = ObjectCommon.GetChild(this.m_SpreadBtn.gameObject, "red", false);
            if (m_SpreadBottomRedDot != null)
            {
                m_SpreadBottomRedDot.SetActive(false);
            }
            // EventDelegate.Set replaces any delegates already on onClick, so repeated wiring
            // leaves a single handler.
            EventDelegate.Set(m_SpreadBtn.onClick, OnSpreadBtnClick);
        }

        //--左菜单
        GameObject fixTemGo = ObjectCommon.GetChild(this.gameObject, "MLAnchor/TopWindow/group", false);
        if (fixTemGo != null)
        {
            this.m_FixTmpPaObj = fixTemGo;
            if (m_FixTmpPaObj != null)
            {
                // The fixed-menu group starts hidden.
                m_FixTmpPaObj.SetActive(false);
            }
            //--临时菜单项 (模板)
            this.m_FixTmpChildObj = ObjectCommon.GetChild(this.m_FixTmpPaObj, "template", false);
            if (m_FixTmpChildObj != null)
            {
                this.m_FixChildVec = m_FixTmpChildObj.transform.localPosition;
                m_FixTmpChildObj.SetActive(false);
            }
        }
        GameObject leftBottom = ObjectCommon.GetChild(gameObject, "MRAnchor/Window/Npc", false);
        if (leftBottom != null)
        {
            m_LeftBottomGo = leftBottom;
            GameObject talkBtn = ObjectCommon.GetChild(leftBottom, "Btn2", false);
            if (talkBtn != null)
            {
                // Behaviour components are attached at runtime; the mount button is kept so map
                // and window changes can toggle its visibility.
                talkBtn.AddComponent<TalkBtnUI>();
            }

            GameObject mount = ObjectCommon.GetChild(leftBottom, "feijian", false);
            if (mount != null)
            {
                m_MountBtn = mount.AddComponent<MountBtnUI>();
            }
            m_HoldDownOther = ObjectCommon.GetChildUIButton(leftBottom, "baobao/bao1");
            if (m_HoldDownOther != null)
            {
                // Both escort buttons share one handler and start hidden; SetHugUIState chooses
                // which one appears.
                EventDelegate.Set(m_HoldDownOther.onClick, OnClickHoldDownBtn);
                m_HoldDownOther.gameObject.SetActive(false);
            }
            m_HoldDownMe = ObjectCommon.GetChildUIButton(leftBottom, "baobao/bao2");
            if (m_HoldDownMe != null)
            {
                EventDelegate.Set(m_HoldDownMe.onClick, OnClickHoldDownBtn);
                m_HoldDownMe.gameObject.SetActive(false);
            }
        }


        //--上菜单
        GameObject TopMenugo = ObjectCommon.GetChild(this.gameObject, "TopAnchor", false);
        if (TopMenugo != null)
        {
            GameObject TopParentGO = ObjectCommon.GetChild(TopMenugo, "parent", false);
            if (TopParentGO != null)
            {
                // The top parent's tween goes into the separate top list, so it slides only
                // through SetTopMenuWindow.
                AddTweenPos(TopParentGO, ref m_TopTweenPosList, ref m_TopTweenPosVecList);
                //--不常用控件(上部菜单)
                this.m_TopTmpPaObj = ObjectCommon.GetChild(TopParentGO, "Topmenu", false);
                //--临时菜单项 (模板)
                this.m_TopTmpChildObj = ObjectCommon.GetChild(this.m_TopTmpPaObj, "template", false);
                if (m_TopTmpChildObj != null)
                {
                    this.m_TopChildVec = m_TopTmpChildObj.transform.localPosition;
                    m_TopTmpChildObj.SetActive(false);
                }
            }
            // The default-top row holds a template that InitTopDefultMenu clones for each data
            // entry flagged m_IsTopDefult.
            m_DefultMenuGo = ObjectCommon.GetChild(TopMenugo, "Defultmenu", false);
            if (m_DefultMenuGo != null)
            {
                this.m_DefultTopChildObj = ObjectCommon.GetChild(m_DefultMenuGo, "defTemplate", false);
                if (m_DefultTopChildObj != null)
                {
                    m_DefultTopChildObj.SetActive(false);
                }
            }
            this.m_SpreadTopBtn = ObjectCommon.GetChildUIButton(TopMenugo, "Btn3");
            if (m_SpreadTopBtn != null)
            {
                m_SpreadTop = ObjectCommon.GetChild(m_SpreadTopBtn.gameObject, "arrow", false);
                m_SpreadTopRedDot = ObjectCommon.GetChild(m_SpreadTopBtn.gameObject, "red", false);
                if (m_SpreadTopRedDot != null)
                {
                    m_SpreadTopRedDot.SetActive(false);
                }
                EventDelegate.Set(m_SpreadTopBtn.onClick, OnClickTopSpreadBtn);
            }
        }

        //--右菜单
        GameObject rightTemGo = ObjectCommon.GetChild(this.gameObject, "AAnchor/Window", false);
        if (rightTemGo != null)
        {
            AddTweenPos(rightTemGo, ref m_TweenPosList, ref m_TweenPosVecList);
            GameObject leftGo = ObjectCommon.GetChild(rightTemGo, "left", false);
            // The left part of the right window is shown according to MenuManager's
            // m_TempUnityStandShow.
            NGUITools.SetActive(leftGo, Singleton<MenuManager>.GetInstance().m_TempUnityStandShow);
            ExUIButton mailBtn = ObjectCommon.GetChildExUIButton(leftGo, "Btn1");
            if (mailBtn != null)
            {
                // The mail button here is hidden but still wired to the mail panel.
                mailBtn.gameObject.SetActive(false);
                mailBtn.OnButtonClick = OnClickMailBtn;
            }

        }

        GameObject chatWindow = ObjectCommon.GetChild(this.gameObject, "CAnchor/Window", false);
        if (chatWindow != null)
        {
            // The chat window is part of the bottom slide group, and its TweenScale is stored for
            // PlayChatWindowTweenScale.
            AddTweenPos(chatWindow, ref m_TweenPosList, ref m_TweenPosVecList);
            ChatWindowScale = chatWindow.GetComponent<TweenScale>();
            m_ChatWindowGo = ObjectCommon.GetChild(chatWindow, "Chat", false);
            if (m_ChatWindowGo != null)
            {
                UIButton worldBtn = ObjectCommon.GetChildUIButton(m_ChatWindowGo, "Btn0");
                if (worldBtn != null)
                {
                    EventDelegate.Set(worldBtn.onClick, OnWorldBtnClick);
                    UIEventListener listener = UIEventListener.Get(worldBtn.gameObject);
                    // The world button carries both a click, which toggles the chat panel, and a
                    // press listener that drives hold-to-talk voice.
                    listener.onPress = OnVoicePress;
                    NGUITools.SetActive(worldBtn.gameObject, Singleton<MenuManager>.GetInstance().m_TempUnityStandShow);
                }
                confraternityBtn = ObjectCommon.GetChildUIButton(m_ChatWindowGo, "Btn1");
                if (confraternityBtn != null)
                {
                    NGUITools.SetActive(confraternityBtn.gameObject, Singleton<MenuManager>.GetInstance().m_TempUnityStandShow);
                }

                m_JiaoYiBtn = ObjectCommon.GetChildUIButton(m_ChatWindowGo, "jiaoyi");
                if (m_JiaoYiBtn != null)
                {
                    // When ServiceManager's CloseFunction is set, the trade button is hidden and
                    // gets no click handler.
                    if (Singleton<ServiceManager>.GetInstance().CloseFunction)
                    {
                        if (m_JiaoYiBtn.gameObject != null)
                        {
                            m_JiaoYiBtn.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        EventDelegate.Set(m_JiaoYiBtn.onClick, OnClickJiaoYiBtn);
                    }
                }
                m_ChatRL = ObjectCommon.GetChildNewUIRichLabel(m_ChatWindowGo, "r1");
                if (m_ChatRL != null)
                {
                    // The call-friend line starts hidden and empty; PlushChatRL shows it only for
                    // non-empty content.
                    m_ChatRL.gameObject.SetActive(false);
                    m_ChatRL.text = string.Empty;
                }
                UIButton labelBg = ObjectCommon.GetChildUIButton(m_ChatWindowGo, "r1/Bg");
                if (null != labelBg)
                {
                    // Clicking the line's background passes its current text to
                    // ClientCommon.parseETag.
                    EventDelegate.Set(labelBg.onClick, OnTeamLabelBtnClick);
                }
                for (int i = 0; i < MAXLABEL; ++i)
                {
                    // Slots l0 to l2 under the scroll contents fill mHUDLabel in order; a slot
                    // stays null when its child is missing.
                    mHUDLabel[i] = ObjectCommon.GetChildNewUIRichLabel(m_ChatWindowGo, "List1/sv/ExUIGrid/ExUIDragPanelContents/lv1/l" + i);
                    if (null != mHUDLabel[i])
                    {
                        mHUDLabel[i].text = string.Empty;
                        EventOnClick eventOnCilck = mHUDLabel[i].gameObject.GetComponent<EventOnClick>();
                        if (null != eventOnCilck)
                        {
                            // Clicking any chat label, or the touch area below, opens the chat
                            // panel on the last UI channel.
                            eventOnCilck.onClick = OnWorldLabelBtnClick;
                        }
                    }
                }
                GameObject TouchGo = ObjectCommon.GetChild(m_ChatWindowGo, "Touch1", false);
                if (null != TouchGo)
                {
                    UIEventListener eventListener = UIEventListener.Get(TouchGo);
                    if (null != eventListener)
                    {
                        eventListener.onClick = OnWorldLabelBtnClick;
                    }
                }
                mDrag = ObjectCommon.GetChildComponent<ExUIDraggablePanel>(m_ChatWindowGo, "List1/sv");


                m_TeamAITipBtn = ObjectCommon.GetChildExUIButton(m_ChatWindowGo, "B_tishi");
                if (m_TeamAITipBtn != null)
                {
                    m_TeamAITipBtn.OnButtonClick = OnTeamAITipBtnClick;
                    // The team AI tip button stays hidden until a GETeamAITipBtnStateChange event
                    // turns it on.
                    NGUITools.SetActive(m_TeamAITipBtn.gameObject, false);
                }

                m_MallBtn = ObjectCommon.GetChildUIButton(m_ChatWindowGo, "mail");
                if (m_MallBtn != null)
                {
                    // The mail dot starts off; MailItemAdd lights it from the mail red-icon count.
                    m_MallDot = ObjectCommon.GetChildUISprite(m_MallBtn.gameObject, "Dot");
                    if (m_MallDot != null)
                    {
                        m_MallDot.gameObject.SetActive(false);
                    }
                    EventDelegate.Set(m_MallBtn.onClick, OnClickMailBtn);
                }

                m_FriendBtn = ObjectCommon.GetChildUIButton(m_ChatWindowGo, "friends");
                if (m_FriendBtn != null)
                {
                    m_FriendDot = ObjectCommon.GetChildUISprite(m_FriendBtn.gameObject, "Dot");
                    if (m_FriendDot != null)
                    {
                        m_FriendDot.gameObject.SetActive(false);
                    }
                    EventDelegate.Set(m_FriendBtn.onClick, OnClickFrendBtn);

                    // The friend button has two faces: bgObj is the default one, and it1 holds the
                    // sender's head for private messages, which starts hidden.
                    mFriendObj = ObjectCommon.GetChild(m_FriendBtn.gameObject, "bgObj", false);
                    mPrivateObj = ObjectCommon.GetChild(m_FriendBtn.gameObject, "it1", false);
                    if (null != mPrivateObj)
                    {
                        mPrivateObj.SetActive(false);
                    }
                    UISprite headIcon = ObjectCommon.GetChildUISlicedSprite(m_FriendBtn.gameObject, "it1/ss_icon");
                    UITexture headTex = ObjectCommon.GetChildUITexture(m_FriendBtn.gameObject, "it1/head_tex");
                    if (mHeadIcon != null)
                    {
                        // The head icon helper is bound to it1's sprite and texture, so
                        // SetIconData later draws into them.
                        mHeadIcon.SetIcon(headIcon, headTex);
                    }
                }
                UIButton interactionBtn = ObjectCommon.GetChildUIButton(m_ChatWindowGo, "jiaohu");
                if (interactionBtn != null)
                {
                    EventDelegate.Set(interactionBtn.onClick, OnClickInteractionBtn);
                    // The component is added if absent and hidden at once; OnClickFrendBtn shows
                    // it.
                    mInteractionBtn = ObjectCommon.GetComponentAddIfNotExist<CInteractionBtn>(interactionBtn.gameObject);
                    if (mInteractionBtn != null)
                    {
                        mInteractionBtn.Hide(true);
                    }
                }
            }
        }

        //        exp
        m_ExpGo = ObjectCommon.GetChild(this.gameObject, "EAnchor/Window", false);
        if (m_ExpGo != null)
        {
            AddTweenPos(m_ExpGo, ref m_TweenPosList, ref m_TweenPosVecList);
            GameObject expGo = ObjectCommon.GetChild(m_ExpGo, "Exp", false);
            if (expGo != null)
            {
                m_ProgressBar = expGo.GetComponent<UISlider>();
                m_BackgroudSp = ObjectCommon.GetChildUISprite(expGo, "Background");
                if (m_BackgroudSp != null)
                {
                    // The designed background width is kept so ShowExpSliderSplit can rescale it
                    // on each show without drifting.
                    m_BackgroudSpWidth = m_BackgroudSp.width;
                }
                m_ExpPos = expGo.transform.localPosition;
            }
            m_ExpBarLabel = ObjectCommon.GetChildUILabel(m_ExpGo, "Label");
            if (m_ExpBarLabel != null)
            {
                m_ExpBarLabel.text = string.Empty;
            }
            m_LineGo = ObjectCommon.GetChild(m_ExpGo, "Line", false);
            // The line object is only a template for the split markers, so it stays hidden.
            NGUITools.SetActive(m_LineGo, false);
        }

        // Every collected tween is disabled and given m_TopTweenTime as its duration, the bottom
        // list included, so tweens run only when TweenPosition.Begin starts them.
        SetTweenPosEnable(ref m_TweenPosList);
        SetTweenPosEnable(ref m_TopTweenPosList);
        // Registers this panel by name with m_IsFinish false in MenuManager's change list.
        ChangeInterface changeInterface = new ChangeInterface();
        changeInterface.m_IsFinish = false;
        changeInterface.m_PanelName = this.gameObject.name;
        Singleton<MenuManager>.GetInstance().m_ChangeInterfaceList.Add(changeInterface);

        // These two hooks are tied to Awake and OnRemove rather than OnShow and OnClose, so they
        // stay active while the panel is hidden.
        Singleton<ChatManager>.GetInstance().mUIClear += ClearInfo;
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEReturnLogin, OnReturnLogin);
    }

    public override void OnShow(System.Object showParam = null)
    {
        // Clears both voice record callbacks before the panel starts listening again.
        VoiceManager.instance.SetRecordEvent(null, null);
        // SetEventListen returns early if already listening, so showing twice does not
        // double-register.
        SetEventListen(true);
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (user != null)
        {
            m_MaxExp = user.GetMaxExpValue();
            m_CurExp = user.GetExpValue();
            // SetHugUIState dereferences both escort buttons, so both must have been found in
            // Awake.
            SetHugUIState(user.GetHugState());
        }
        // In the main city both rows are forced open; elsewhere they keep their previous state.
        if (Singleton<CMapManager>.GetInstance().CurScenePlayType == PBEScenePlayType.eSPT_MainCity)
        {
            m_TopShow = true;
            m_BottomIsShow = true;
        }
        // Both flags make the next top and bottom slides instant, so the panel appears in place
        // without animating.
        m_IsTopOnShow = true;
        m_IsBottomOnShow = true;
        // The menus are rebuilt before ChangeMenuShow, which positions and slides the nodes that
        // InitMenu creates.
        InitMenu();
        ChangeMenuShow();
        // On arrival in the main city from another map, the bottom row, just forced open, is
        // toggled closed. For example m_BottomIsShow true becomes false, and a
        // GEInterfaceShowChange is raised to slide it away.
        if (Singleton<SceneUiManager>.GetInstance().lastMapId != Singleton<GameClient>.GetInstance().MapID.ToString()
            && Singleton<CMapManager>.GetInstance().CurScenePlayType == PBEScenePlayType.eSPT_MainCity)
        {
            OnSpreadBtnClick();
        }
        FlushExpSliderValue();
        ShowExpSliderSplit();
        // Plays the chat window's scale tween forward only if it was last left in reverse.
        PlayChatWindowTweenScale();
        FlushAllUIRedPoint();
        SetGameSirDelegate(true);
    }

    /// <summary>
    /// Only the gamepad handler is removed on close; the client-event subscriptions stay until
    /// OnRemove.
    /// </summary>
    public override void OnClose()
    {
        SetGameSirDelegate(false);
    }

    /// <summary>
    /// Drops widget references, empties lists and label text, and unsubscribes from everything
    /// added in Awake and OnShow. After this, mHeadIcon and m_StrBuilder are null.
    /// </summary>
    public override void OnRemove()
    {
        m_BottomTmpPaObj = null;
        m_BottomTmpChildObj = null;
        m_TopTmpPaObj = null;
        m_TopTmpChildObj = null;
        m_ChatWindowGo = null;
        m_ChatRL = null;
        m_MountBtn = null;
        m_TeamAITipBtn = null;
        ChatWindowScale = null;
        confraternityBtn = null;
        m_MallBtn = null;
        m_MallDot = null;
        m_JiaoYiBtn = null;
        mFriendObj = null;
        mPrivateObj = null;

        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
            mHeadIcon = null;
        }

        if (null != m_ShowInfos)
        {
            m_ShowInfos.Clear();
        }
        if (null != m_TopNodeClassList)
        {
            m_TopNodeClassList.Clear();
        }
        if (null != m_BottomNodeClassList)
        {
            m_BottomNodeClassList.Clear();
        }
        if (null != m_StrBuilder)
        {
            m_StrBuilder.Length = 0;
            m_StrBuilder = null;
        }

        for (int i = 0; i < MAXLABEL; ++i)
        {
            if (null == mHUDLabel[i])
            {
                continue;
            }
            mHUDLabel[i].text = string.Empty;
        }
        mDrag = null;
        // Label text is emptied first, then the slots are nulled so later handlers skip them.
        System.Array.Clear(mHUDLabel, 0, MAXLABEL);
        SetEventListen(false);
        Singleton<ChatManager>.GetInstance().mUIClear -= ClearInfo;
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEReturnLogin, OnReturnLogin);
    }
    private void OnReturnLogin(ClientEvent eve)
    {
        if (null != m_CallFriendContent)
        {
            m_CallFriendContent.Clear();
        }
    }
    /// <summary>
    /// Null or empty content hides the line and clears its text, but only if it is currently shown;
    /// any other content shows the line with that text.
    /// </summary>
    private void PlushChatRL(string content)
    {
        if (null == m_ChatRL)
        {
            return;
        }
        if (string.IsNullOrEmpty(content))
        {
            if (m_ChatRL.gameObject.activeSelf)
            {
                m_ChatRL.gameObject.SetActive(false);
                m_ChatRL.text = string.Empty;
            }
            return;
        }
        m_ChatRL.gameObject.SetActive(true);
        m_ChatRL.text = content;
    }
        
    /// <summary>
    /// Runs three independent jobs each frame: pacing call-friend lines, timing the held voice
    /// button, and, unless the guide focus panel is visible, counting idle time to auto-collapse
    /// the rows.
    /// </summary>
    private void Update()
    {
        if (xyjClient.Setting != null && xyjClient.Setting.mIsShowCallFrienMsg)
        {
            //显示约战消息
            if (this.isLast)
            {
                durationTime = xyjClient.Setting.mShowCallFriendLastDurationTime;
            }
            else
            {
                durationTime = xyjClient.Setting.mShowCallFriendDurationTime;
            }
            if (this.m_ShowCallFriendTime >= this.durationTime)
            {
                if (m_CallFriendContent != null && m_CallFriendContent.Count > 0 && !string.IsNullOrEmpty(this.m_CallFriendContent[0]))
                {
                    PlushChatRL(m_CallFriendContent[0]);
                    this.m_CallFriendContent.RemoveAt(0);
                    if (m_CallFriendContent.Count > 0)
                    {
                        this.isLast = false;
                    }
                    else
                    {
                        this.isLast = true;
                    }
                    this.m_ShowCallFriendTime = 0.0f;
                }
                else
                {
                    // The timer is not reset here, so the hide branch repeats every frame until a
                    // message arrives, and that message then shows on the next frame.
                    PlushChatRL(null);
                }
            }
            else
            {
                if (m_CallFriendContent != null && m_CallFriendContent.Count > 0 && !string.IsNullOrEmpty(this.m_CallFriendContent[0]))
                {
                    this.isLast = false;
                }
                else
                {
                    this.isLast = true;
                }
                this.m_ShowCallFriendTime += Time.deltaTime;
            }
        }
        // Holding for SendVoiceTime seconds starts recording through SendVoice while the press
        // flag is still true; the flag is then cleared, so the release path in OnVoicePress
        // reaches the stop branch.
        if (m_IsSendVoicePress)
        {
            m_SendVoiceTime += Time.deltaTime;
            if (m_SendVoiceTime >= xyjClient.Setting.SendVoiceTime)
            {
                m_IsStartSendVoice = true;
                SendVoice();
                m_SendVoiceTime = 0.0f;
                m_IsSendVoicePress = false;
            }
        }
        // While the guide focus panel is visible, neither idle timer advances and no auto-collapse
        // happens.
        if (GameUIManager.instance.IsPanelVisible("guide_focus_panel"))
        {
            return;
        }
        // The bottom idle time is stored in MenuManager; once it reaches m_ShowTime the row
        // collapses through OnSpreadBtnClick and the timer resets. OnShowStateFinish also resets
        // it after each show.
        if (m_BottomIsShow)
        {
            Singleton<MenuManager>.GetInstance().m_OpearatTime += Time.deltaTime;
            if (Singleton<MenuManager>.GetInstance().m_OpearatTime >= Singleton<MenuManager>.GetInstance().m_ShowTime)
            {
                OnSpreadBtnClick();
                Singleton<MenuManager>.GetInstance().m_OpearatTime = 0.0f;
            }
        }
        // In the main city the top row never auto-collapses, because this return skips the top
        // timer.
        if (Singleton<CMapManager>.GetInstance().CurScenePlayType == PBEScenePlayType.eSPT_MainCity)
        {
            return;
        }
        if (m_TopShow)
        {
            Singleton<MenuManager>.GetInstance().m_TopOpearatTime += Time.deltaTime;
            if (Singleton<MenuManager>.GetInstance().m_TopOpearatTime >= Singleton<MenuManager>.GetInstance().m_TopShowTime)
            {
                OnClickTopSpreadBtn();
                Singleton<MenuManager>.GetInstance().m_TopOpearatTime = 0.0f;
            }
        }
    }

    /// <summary>
    /// Adds or removes the panel's whole handler set in one step; mEveListen makes repeat calls
    /// with the same value do nothing.
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEShowChannelChanged, OnChatContentChanged);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemNewItemAdd, DragBagItemsChanged);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemNewItemRemove, DragBagItemsChanged);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEWindowStateChange, OnWindowStateChanged);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GESKILLITEMCHANGE, SkillItemsChanged);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMailAdd, MailItemAdd);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEFriendAdd, FriendItemAdd);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEFriendEnergyRed, FriendEnergyRedChanged);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEFriendDelete, FriendItemDelete);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEZhenQiChanged, ZhenQiChangedUseSkillStrageryCheck);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMoneyChanged, MoneyChangeUseSkillStrageryCheck);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GELevelChanged, LevelChangeUseSkillStrageryCheck);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEAddTalkMsgMention, FriendTalkAdd);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEDelTalkMsgMention, FriendTalkDel);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEAPPROVECOUNTCHANGED, ApproveCountChanged);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGROUPCHATCOUNTCHANGE, GroupChatChanged);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEFreeCallPetChange, OnPetRedIconChange);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEFlushDebrisInfo, OnPetRedIconChange);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GENewPetChange, OnPetRedIconChange);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEInterfaceShowChange, OnInterfaceShowChange);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEExpChanged, OnExpChanged);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMapIdChange, ChangeMenuShow);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGemRedPoint, GemRedPointChange);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GETeamAITipBtnStateChange, OnTeamAITipBtnStateChange);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEWelefareRedDotNotice, WelfareRedDotChanged);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEActivityRedPointNotice, ActivityRedPointNotice);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPresentNewRedPointNotice, PresentNewRedPointNotice);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshRegionBoxRed, RegionPointNotice);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEComposeSuccess, OnDaZaoRedDot);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEEquipDurableLost, OnDaZaoRedDot);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GENewServerRedPointNotice, NewServerRedPointNotice);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEVIPQuestChange, OnVipCanAwardChange);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GESlotMachineRedPointRefresh, OnSlotMachineRedPointRefresh);

            //工會红点事件
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildBossOpen, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildBossEnd, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildApplyConfirm, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildApplicants, GuildRedIconEvent);
            // enGEItemNewItemAdd has two handlers here, DragBagItemsChanged and GuildRedIconEvent,
            // and each is removed separately.
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemNewItemAdd, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEHoldStateBoradcast, OnHoldStateChange);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERuneDrawFreeTime, OnRuneFreeDrawTimeChange);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEChangeTencentAct, OnWindowStateChanged);

            //约战事件
            if (xyjClient.Setting != null && xyjClient.Setting.mIsShowCallFrienMsg)
            {
                Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEShowCallFriendChanged, OnCallFriendChanged);
            }
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildRewardRedpointChange, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildCreateSuccess, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildJionSuccess, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEKickOutSuccess, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildDestroy, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildQuitResponse, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEHasFreeLotteryTimesChanged, LotteryRedFlush);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPotentialRed, FashionlRed);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEWingSelectStageRefresh, FashionlRed);
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEShowChannelChanged, OnChatContentChanged);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enGEItemNewItemAdd, DragBagItemsChanged);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enGEItemNewItemRemove, DragBagItemsChanged);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GESKILLITEMCHANGE, SkillItemsChanged);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMailAdd, MailItemAdd);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFriendAdd, FriendItemAdd);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFriendDelete, FriendItemDelete);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEZhenQiChanged, ZhenQiChangedUseSkillStrageryCheck);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMoneyChanged, MoneyChangeUseSkillStrageryCheck);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GELevelChanged, LevelChangeUseSkillStrageryCheck);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEAddTalkMsgMention, FriendTalkAdd);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEDelTalkMsgMention, FriendTalkDel);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEAPPROVECOUNTCHANGED, ApproveCountChanged);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGROUPCHATCOUNTCHANGE, GroupChatChanged);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFreeCallPetChange, OnPetRedIconChange);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFlushDebrisInfo, OnPetRedIconChange);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GENewPetChange, OnPetRedIconChange);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEWindowStateChange, OnWindowStateChanged);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEInterfaceShowChange, OnInterfaceShowChange);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEExpChanged, OnExpChanged);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMapIdChange, ChangeMenuShow);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGemRedPoint, GemRedPointChange);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GETeamAITipBtnStateChange, OnTeamAITipBtnStateChange);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEWelefareRedDotNotice, WelfareRedDotChanged);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEActivityRedPointNotice, ActivityRedPointNotice);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPresentNewRedPointNotice, PresentNewRedPointNotice);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshRegionBoxRed, RegionPointNotice);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEComposeSuccess, OnDaZaoRedDot);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEEquipDurableLost, OnDaZaoRedDot);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GENewServerRedPointNotice, NewServerRedPointNotice);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEVIPQuestChange, OnVipCanAwardChange);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GESlotMachineRedPointRefresh, OnSlotMachineRedPointRefresh);

            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFriendEnergyRed, FriendEnergyRedChanged);
            //Guild Red dot Remove
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildBossOpen, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildBossEnd, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildApplyConfirm, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildApplicants, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enGEItemNewItemAdd, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshGuildStoreRedDot, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEHoldStateBoradcast, OnHoldStateChange);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERuneDrawFreeTime, OnRuneFreeDrawTimeChange);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEChangeTencentAct, OnWindowStateChanged);

            //约战事件
            if (xyjClient.Setting != null && xyjClient.Setting.mIsShowCallFrienMsg)
            {
                Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEShowCallFriendChanged, OnCallFriendChanged);
            }
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildRewardRedpointChange, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildCreateSuccess, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildJionSuccess, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEKickOutSuccess, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildDestroy, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildQuitResponse, GuildRedIconEvent);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEHasFreeLotteryTimesChanged, LotteryRedFlush);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPotentialRed, FashionlRed);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEWingSelectStageRefresh, FashionlRed);
        }
        // The flag is recorded only after the add or remove loop has run.
        mEveListen = bListen;
    }

    /// <summary>
    /// Appends the region's TweenPosition, even a null one, but records its from/to only when
    /// present, so the two lists share indices only while every earlier region had a tween.
    /// </summary>
    private void AddTweenPos(GameObject go, ref List<TweenPosition> tweenPosList, ref List<TweenPosVec> tweenPosVecList)
    {
        if (go == null || tweenPosList == null || tweenPosVecList == null)
        {
            return;
        }
        TweenPosition tempTween = go.GetComponent<TweenPosition>();
        tweenPosList.Add(tempTween);
        if (tempTween == null)
        {
            return;
        }
        TweenPosVec posVec = new TweenPosVec();
        posVec.m_From = tempTween.from;
        posVec.m_To = tempTween.to;
        tweenPosVecList.Add(posVec);
    }

    /// <summary>
    /// Leaves each tween disabled with the configured duration; slides later start through
    /// TweenPosition.Begin.
    /// </summary>
    private void SetTweenPosEnable(ref List<TweenPosition> tweenPosList)
    {
        if (tweenPosList == null)
        {
            return;
        }
        for (int i = 0; i < tweenPosList.Count; ++i)
        {
            if (tweenPosList[i] == null)
            {
                continue;
            }
            tweenPosList[i].enabled = false;
            tweenPosList[i].duration = xyjClient.Setting.m_TopTweenTime;
        }
    }

    /// <summary>
    /// Sets the slider to current over maximum and the label to a whole percentage. For example 250
    /// of 1000 gives 0.25 and "25%". A maximum of zero gives value 0 and "0%".
    /// </summary>
    private void FlushExpSliderValue()
    {
        if (m_ProgressBar == null)
        {
            return;
        }
        float itemValue = 0.0f;
        if (m_MaxExp == 0)
        {
            m_ProgressBar.value = 0;
        }
        else
        {
            itemValue = (float)m_CurExp / m_MaxExp;
            m_ProgressBar.value = itemValue;
        }
        if (m_ExpBarLabel != null)
        {
            m_ExpBarLabel.text = string.Format("{0}%", (itemValue * 100).ToString("f0"));
        }
    }

    /// <summary>
    /// Scales the background by Screen.width / 960 and places one cloned marker per MenuManager
    /// break. For example a 200-wide background at screen width 1920 becomes 400 wide.
    /// </summary>
    private void ShowExpSliderSplit()
    {
        if (m_BackgroudSp != null)
        {
            m_BackgroudSpNewWidth = (int)(Screen.width / 960f * m_BackgroudSpWidth);
            m_BackgroudSp.width = m_BackgroudSpNewWidth;
        }
        if (m_LineGo == null)
        {
            return;
        }
        List<float> expBreakList = Singleton<MenuManager>.GetInstance().m_ExpBreakList;
        if (null == expBreakList || m_LineGoList == null)
        {
            return;
        }
        GameObject tempGo = null;
        // Clones are reused by index and new ones are added only when the break list is longer
        // than the pool; pooled markers beyond the list are left as they are.
        for (int i = 0; i < expBreakList.Count; ++i)
        {
            if (i >= m_LineGoList.Count)
            {
                tempGo = NGUITools.AddChild(this.m_ExpGo, m_LineGo);
                m_LineGoList.Add(tempGo);
            }
            else
            {
                tempGo = m_LineGoList[i];
            }
            if (tempGo == null)
            {
                continue;
            }
            tempGo.transform.localPosition = CacularLinePos(expBreakList[i]);
            tempGo.SetActive(true);
        }
    }

    /// <summary>
    /// Offsets a break fraction along the scaled width from the bar's x. For example a width of 400
    /// and a break of 0.5 gives m_ExpPos.x + 200, with y zero.
    /// </summary>
    private Vector3 CacularLinePos(float line)
    {
        float x = m_BackgroudSpNewWidth * line;
        return new Vector3(m_ExpPos.x + x, 0.0f);
    }

    //--初始化菜单
    private void InitMenu()
    {
        // The bottom row is built first, then the top row with its default row, then the fixed
        // column; each one fetches its data list from MenuManager by direction.
        InitBottomMenu();
        InitTopMenu();
        InitBottomFixMenu();
    }

    //--初始化底部菜单
    private void InitBottomMenu()
    {
        List<MenuData> menuDataList = Singleton<MenuManager>.GetInstance().GetMenuDataListByType(EMenuDir.eBottom);
        //--临时添加UI
        CreateMenuChild(m_BottomNodeClassList, menuDataList, EMenuDir.eBottom, 0);
        //--设置值
        SetMenuNodeValue(m_BottomNodeClassList, menuDataList, EMenuDir.eBottom);
    }

    //--初始化底部菜单
    private void InitBottomFixMenu()
    {
        List<MenuData> menuDataList = Singleton<MenuManager>.GetInstance().GetMenuDataListByType(EMenuDir.eFix);
        //--临时添加UI
        CreateMenuChild(m_FixNodeClassList, menuDataList, EMenuDir.eFix, 0);
        //--设置值
        SetMenuNodeValue(m_FixNodeClassList, menuDataList, EMenuDir.eFix);
    }

    //--初始化上部菜单
    private void InitTopMenu()
    {
        List<MenuData> menuDataList = Singleton<MenuManager>.GetInstance().GetMenuDataListByType(EMenuDir.eTop);
        // A null top data list leaves the top and default rows unchanged.
        if (menuDataList == null || m_TopNodeClassList == null)
        {
            return;
        }
        //--数据中需要显示在第二行菜单的
        int lineTwoCount = 0;
        // Counts entries whose m_ShowLine is 0; SetTopNodePosition subtracts this count from the
        // index of m_ShowLine 1 entries.
        for (int i = 0; i < menuDataList.Count; ++i)
        {
            if (menuDataList[i] == null)
            {
                continue;
            }
            if (menuDataList[i].m_ShowLine == 0)
            {
                ++lineTwoCount;
            }
        }
        //--临时添加UI
        CreateMenuChild(m_TopNodeClassList, menuDataList, EMenuDir.eTop, lineTwoCount);
        //--设置值
        SetMenuNodeValue(m_TopNodeClassList, menuDataList, EMenuDir.eTop);
        InitTopDefultMenu(menuDataList);
    }
    /// <summary>
    /// Builds or reuses one default node for each data entry flagged m_IsTopDefult, packed leftward
    /// by m_MenuTopDis from m_TopChildVec. Each node is initialised with its data index i but
    /// placed by the running curIndex. Surplus nodes from an earlier build are kept.
    /// </summary>
    private void InitTopDefultMenu(List<MenuData> topDataList)
    {
        if (m_DefultMenuGo == null || topDataList == null)
        {
            return;
        }
        if (null == m_DefultTopNodeClassList)
        {
            m_DefultTopNodeClassList = new List<MenuNodeClass>();
        }
        int curIndex = 0;
        for (int i = 0; i < topDataList.Count; ++i)
        {
            if (topDataList[i] == null || !topDataList[i].m_IsTopDefult)
            {
                continue;
            }
            MenuNodeClass tempNode = null;
            if (curIndex >= m_DefultTopNodeClassList.Count)
            {
                GameObject menuGo = NGUITools.AddChild(m_DefultMenuGo, m_DefultTopChildObj);
                if (menuGo != null)
                {
                    // Flagged entries are placed by curIndex, so if the entries at indices 1 and 4
                    // are flagged they land at offsets 0 and -m_MenuTopDis.
                    menuGo.transform.localPosition = new Vector3(this.m_TopChildVec.x - Singleton<MenuManager>.GetInstance().m_MenuTopDis * curIndex, this.m_TopChildVec.y);
                }
                menuGo.SetActive(true);
                tempNode = new MenuNodeClass();
                tempNode.Init(menuGo, i);
                m_DefultTopNodeClassList.Add(tempNode);
            }
            else
            {
                tempNode = m_DefultTopNodeClassList[curIndex];
            }
            if (tempNode == null)
            {
                continue;
            }
            tempNode.InitValue(topDataList[i]);
            curIndex++;
        }
        // Refreshes the top node matching the RedIconType passed here and recomputes the top arrow
        // dot.
        ShowTopIconRedDotByType(RedIconType.Tencent);
    }

    //--临时添加菜单父类的子项
    private void CreateMenuChild(List<MenuNodeClass> menuNodeClassList, List<MenuData> menuDataList, EMenuDir menuDir, int lineTwoCount)
    {
        if (menuNodeClassList == null || menuDataList == null)
        {
            return;
        }
        int dataCount = menuDataList.Count;
        float leftX = m_TopChildVec.x - 106 * (lineTwoCount - 1);
        if (dataCount <= menuNodeClassList.Count)
        {
            for (int i = dataCount; i < menuNodeClassList.Count; ++i)
            {
                if (menuNodeClassList[i] == null)
                {
                    continue;
                }
                // The node's GameObject is destroyed immediately, its node is cleared, and the
                // entry is removed; i is stepped back so the loop revisits the same index, which
                // now holds the next surplus node.
                DestroyImmediate(menuNodeClassList[i].MenuGo);
                menuNodeClassList[i].Clear();
                menuNodeClassList.RemoveAt(i);
                if (i > 0)
                {
                    --i;
                }
            }
            // Top nodes are repositioned after trimming, since data order may have changed which
            // row each index belongs to.
            SetTopMenuPos(menuNodeClassList, menuDir, menuDataList, lineTwoCount, leftX);
        }
        else
        {
            SetTopMenuPos(menuNodeClassList, menuDir, menuDataList, lineTwoCount, leftX);
            for (int i = menuNodeClassList.Count; i < dataCount; ++i)
            {
                CreateMenuNodeChild(menuNodeClassList, i, menuDir, menuDataList[i], lineTwoCount, leftX);
            }
        }
    }
    /// <summary>
    /// Repositions existing nodes only for the top direction; bottom and fixed nodes keep the place
    /// they were given when created.
    /// </summary>
    private void SetTopMenuPos(List<MenuNodeClass> menuNodeClassList, EMenuDir menuDir, List<MenuData> menuDataList, int lineTwoCount, float leftX)
    {
        if (menuNodeClassList == null || menuDataList == null)
        {
            return;
        }
        for (int i = 0; i < menuNodeClassList.Count; i++)
        {
            if (menuDir == EMenuDir.eTop)
            {
                if (menuNodeClassList[i] == null || i >= menuDataList.Count || menuDataList[i] == null)
                {
                    continue;
                }
                SetTopNodePosition(menuNodeClassList[i].MenuGo, menuDataList[i], i, lineTwoCount, leftX);
            }
        }
    }
    private void CreateMenuNodeChild(List<MenuNodeClass> menuNodeClassList, int index, EMenuDir menuDir, MenuData menuData, int lineTwoCount, float leftX)
    {
        // Creation needs every template and parent except the fixed template, whatever the
        // direction, so one missing parent stops creation for all three rows.
        if (menuNodeClassList == null ||
            m_TopTmpPaObj == null || m_TopTmpChildObj == null ||
            m_BottomTmpPaObj == null || m_BottomTmpChildObj == null || m_FixTmpPaObj == null)
        {
            return;
        }
        GameObject menuGo = null;
        if (menuDir == EMenuDir.eBottom)
        {
            menuGo = NGUITools.AddChild(m_BottomTmpPaObj, m_BottomTmpChildObj);
            if (menuGo != null)
            {
                // Bottom nodes run rightward: x = template x + m_MenuBottomDis times the index.
                menuGo.transform.localPosition = new Vector3(this.m_BottomChildVec.x + Singleton<MenuManager>.GetInstance().m_MenuBottomDis * index, this.m_BottomChildVec.y);
            }
        }
        else if (menuDir == EMenuDir.eTop)
        {
            menuGo = NGUITools.AddChild(m_TopTmpPaObj, m_TopTmpChildObj);
            if (menuGo != null)
            {
                SetTopNodePosition(menuGo, menuData, index, lineTwoCount, leftX);
            }
        }
        else
        {
            if (menuDir == EMenuDir.eFix)
            {
                menuGo = NGUITools.AddChild(m_FixTmpPaObj, m_FixTmpChildObj);
                if (menuGo != null)
                {
                    // Fixed nodes stack along y: y = template y + m_MenuFixDis times the index.
                    menuGo.transform.localPosition = new Vector3(this.m_FixChildVec.x, this.m_FixChildVec.y + Singleton<MenuManager>.GetInstance().m_MenuFixDis * index);
                }
            }
        }

        MenuNodeClass tempNodeClass = new MenuNodeClass();
        // The node is recorded at its list index, which keeps it aligned with data entry index for
        // SetMenuNodeValue.
        tempNodeClass.Init(menuGo, index);
        menuNodeClassList.Add(tempNodeClass);
    }
    /// <summary>
    /// Places a top node on one of two rows. Row 0 uses x = top x - dis * index. Row 1 sits 100
    /// below and uses index - lineTwoCount. For data [0,0,1,1] with dis 100, the x offsets are 0,
    /// -100, 0, -100, so the layout lines up only when all row-0 entries come first.
    /// </summary>
    private void SetTopNodePosition(GameObject menuGo, MenuData menuData, int index, int lineTwoCount, float leftX)
    {
        if (menuData == null || menuGo == null)
        {
            return;
        }
        if (menuData.m_ShowLine == 1)
        {
            menuGo.transform.localPosition = new Vector3(this.m_TopChildVec.x - Singleton<MenuManager>.GetInstance().m_MenuTopDis * (index - lineTwoCount), this.m_TopChildVec.y - 100.0f);
        }
        else if (menuData.m_ShowLine == 0)
        {
            menuGo.transform.localPosition = new Vector3(this.m_TopChildVec.x - Singleton<MenuManager>.GetInstance().m_MenuTopDis * index, this.m_TopChildVec.y);
        }
    }
    //--设置菜单值
    private void SetMenuNodeValue(List<MenuNodeClass> menuNodeClassList, List<MenuData> menuDataList, EMenuDir menuDir)
    {
        for (int i = 0; i < menuDataList.Count; i++)
        {
            if (i >= menuNodeClassList.Count || menuNodeClassList[i] == null || menuDataList[i] == null)
            {
                continue;
            }
            menuNodeClassList[i].InitValue(menuDataList[i]);
        }
    }

    /// <summary>
    /// Reads the count for the type from RedIconManger, updates the first top node whose MenuId
    /// equals the type's byte value, then recomputes the top arrow dot even when no node matched.
    /// </summary>
    private void ShowTopIconRedDotByType(RedIconType type)
    {
        if (m_TopNodeClassList == null)
        {
            return;
        }

        uint itemCount = RedIconManger.GetInstance().GetCountOfItems(type);

        for (int i = 0; i < m_TopNodeClassList.Count; ++i)
        {
            if (m_TopNodeClassList[i] == null)
            {
                continue;
            }
            if (m_TopNodeClassList[i].MenuId == (byte)type)
            {
                m_TopNodeClassList[i].ShowRedIconByCount((int)itemCount);
                break;
            }
        }
        TopArrowRedChange();
    }

    /// <summary>
    /// Lights the top spread arrow's dot when at least one top node reports a red dot; with a null
    /// list the dot is turned off.
    /// </summary>
    private void TopArrowRedChange()
    {
        bool isShow = true;
        if (m_SpreadTopRedDot == null)
        {
            return;
        }
        bool changeFlag = false;
        if (m_TopNodeClassList == null)
        {
            if (m_SpreadTopRedDot != null)
            {
                m_SpreadTopRedDot.SetActive(changeFlag == true);
            }
            return;
        }
        for (int i = 0; i < m_TopNodeClassList.Count; ++i)
        {
            if (m_TopNodeClassList[i] == null)
            {
                continue;
            }
            //判断是否有一个需要显示
            if (m_TopNodeClassList[i].GetRedDotFlag())
            {
                changeFlag = true;
                break;
            }
        }
        if (m_SpreadTopRedDot != null)
        {
            m_SpreadTopRedDot.SetActive(changeFlag == isShow);
        }
    }

    /// <summary>
    /// Lights the bottom spread arrow's dot when at least one bottom node reports a red dot; with a
    /// null list the dot is turned off.
    /// </summary>
    private void BottomArrowRedChange()
    {
        bool isShow = true;
        if (m_SpreadBottomRedDot == null)
        {
            return;
        }
        bool changeFlag = false;
        if (m_BottomNodeClassList == null)
        {
            if (m_SpreadBottomRedDot != null)
            {
                m_SpreadBottomRedDot.SetActive(changeFlag == true);
            }
            return;
        }
        for (int i = 0; i < m_BottomNodeClassList.Count; ++i)
        {
            if (m_BottomNodeClassList[i] == null)
            {
                continue;
            }
            //判断是否有一个需要显示
            if (m_BottomNodeClassList[i].GetRedDotFlag())
            {
                changeFlag = true;
                break;
            }
        }
        if (m_SpreadBottomRedDot != null)
        {
            m_SpreadBottomRedDot.SetActive(changeFlag == isShow);
        }
    }

    /// <summary>
    /// Updates the first default-top node with the matching MenuId; unlike the top version it
    /// leaves the arrow dot alone.
    /// </summary>
    private void ShowDefultTopRedIconByType(RedIconType type)
    {
        if (m_DefultTopNodeClassList == null)
        {
            return;
        }

        uint itemCount = RedIconManger.GetInstance().GetCountOfItems(type);

        for (int i = 0; i < m_DefultTopNodeClassList.Count; ++i)
        {
            if (m_DefultTopNodeClassList[i] == null)
            {
                continue;
            }
            if (m_DefultTopNodeClassList[i].MenuId == (byte)type)
            {
                m_DefultTopNodeClassList[i].ShowRedIconByCount((int)itemCount);
                break;
            }
        }
    }

    /// <summary>
    /// Updates the first bottom node whose MenuId matches the type, then recomputes the bottom
    /// arrow dot.
    /// </summary>
    private void ShowRedIconByType(RedIconType type)
    {
        if (m_BottomNodeClassList == null)
        {
            return;
        }

        uint itemCount = RedIconManger.GetInstance().GetCountOfItems(type);

        for (int i = 0; i < m_BottomNodeClassList.Count; ++i)
        {
            if (m_BottomNodeClassList[i] == null)
            {
                continue;
            }
            if (m_BottomNodeClassList[i].MenuId == (byte)type)
            {
                m_BottomNodeClassList[i].ShowRedIconByCount((int)itemCount);
                break;
            }
        }
        BottomArrowRedChange();
    }

    /// <summary>
    /// Updates the first fixed node whose MenuId matches the type; no arrow dot is tied to the
    /// fixed column.
    /// </summary>
    private void ShowFixIconByType(RedIconType type)
    {
        if (m_FixNodeClassList == null)
        {
            return;
        }

        uint itemCount = RedIconManger.GetInstance().GetCountOfItems(type);

        for (int i = 0; i < m_FixNodeClassList.Count; ++i)
        {
            if (m_FixNodeClassList[i] == null)
            {
                continue;
            }
            if (m_FixNodeClassList[i].MenuId == (byte)type)
            {
                m_FixNodeClassList[i].ShowRedIconByCount((int)itemCount);
                break;
            }
        }
    }

    /// <summary>
    /// Slides every bottom-group tween. Showing snaps to the stored m_To and tweens to m_From;
    /// hiding does the reverse. A pending instant flag makes the duration zero and calls the finish
    /// handler directly for each tween, so the finish count completes within this loop.
    /// </summary>
    private void ShowInterfaceWindow(bool isShow)
    {
        if (m_TweenPosList == null || m_TweenPosVecList == null)
        {
            return;
        }
        m_MenuIsShow = isShow;
        m_FinishIndex = 0;
        for (int i = 0; i < m_TweenPosList.Count; ++i)
        {
            if (m_TweenPosList[i] == null || i >= m_TweenPosVecList.Count)
            {
                continue;
            }
            float time = m_IsBottomOnShow ? 0.0f : xyjClient.Setting.m_BottomTweenTime;
            if (m_IsBottomOnShow)
            {
                OnShowStateFinish();
            }
            // The finish handler is attached even for zero-length slides, so it may also run from
            // the tween itself.
            EventDelegate.Set(m_TweenPosList[i].onFinished, OnShowStateFinish);
            if (isShow)
            {
                m_TweenPosList[i].transform.localPosition = m_TweenPosVecList[i].m_To;
                TweenPosition.Begin(m_TweenPosList[i].gameObject, time, m_TweenPosVecList[i].m_From);
            }
            else
            {
                m_TweenPosList[i].transform.localPosition = m_TweenPosVecList[i].m_From;
                TweenPosition.Begin(m_TweenPosList[i].gameObject, time, m_TweenPosVecList[i].m_To);
            }
        }
        // The instant flag applies only to the first slide after OnShow.
        m_IsBottomOnShow = false;
    }

    /// <summary>
    /// Rotates the top arrow (-180 when open, 0 when closed), shows or hides the default row and
    /// raises GETopMenuChange, then slides the top tweens just as ShowInterfaceWindow does.
    /// isAtOnce is passed through only on the event.
    /// </summary>
    private void SetTopMenuWindow(bool isShow, bool isAtOnce = false)
    {
        if (m_TopTweenPosList == null || m_TopTweenPosVecList == null)
        {
            return;
        }
        if (m_SpreadTop != null)
        {
            if (isShow)
            {
                m_SpreadTop.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -180));
            }
            else
            {
                m_SpreadTop.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
            }
        }
        SetDefaultMenuGoShowFlag(isShow, isAtOnce);

        m_TopShow = isShow;
        m_FinishIndex = 0;
        for (int i = 0; i < m_TopTweenPosList.Count; ++i)
        {
            if (m_TopTweenPosList[i] == null || i >= m_TopTweenPosVecList.Count)
            {
                continue;
            }
            float time = m_IsTopOnShow ? 0.0f : xyjClient.Setting.m_TopTweenTime;
            if (m_IsTopOnShow)
            {
                OnShowTopMenuFinish();
            }
            EventDelegate.Set(m_TopTweenPosList[i].onFinished, OnShowTopMenuFinish);
            if (isShow)
            {
                m_TopTweenPosList[i].transform.localPosition = m_TopTweenPosVecList[i].m_To;
                TweenPosition.Begin(m_TopTweenPosList[i].gameObject, time, m_TopTweenPosVecList[i].m_From);
            }
            else
            {
                m_TopTweenPosList[i].transform.localPosition = m_TopTweenPosVecList[i].m_From;
                TweenPosition.Begin(m_TopTweenPosList[i].gameObject, time, m_TopTweenPosVecList[i].m_To);
            }
        }
        m_IsTopOnShow = false;
    }

    /// <summary>
    /// Runs once per bottom tween finish. Only the call whose count equals tween count minus one,
    /// for example the fourth of four, raises GESingleInterfaceShowFinish with the panel name,
    /// re-enables the bottom spread button and refreshes the top nodes' effects.
    /// </summary>
    private void OnShowStateFinish()
    {
        if (m_TweenPosList == null)
        {
            return;
        }
        int finalCount = m_TweenPosList.Count - 1;
        if (m_FinishIndex == finalCount)
        {
            ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GESingleInterfaceShowFinish);
            if (eve != null)
            {
                eve.AddParameter(this.gameObject.name);
            }
            // The idle timer restarts only after a show, so a freshly opened row gets the full
            // m_ShowTime before auto-collapsing.
            if (m_MenuIsShow)
            {
                Singleton<MenuManager>.GetInstance().m_OpearatTime = 0.0f;
            }
            if (m_SpreadBtn != null)
            {
                m_SpreadBtn.enabled = true;
            }
            FlushTopEffect();
        }
        m_FinishIndex++;
    }

    /// <summary>
    /// Re-enables the top spread button and refreshes the default row's effects; it does not count
    /// finishes.
    /// </summary>
    private void OnShowTopMenuFinish()
    {
        if (m_SpreadTopBtn == null)
        {
            return;
        }
        FlushDefaultEffect();
        m_SpreadTopBtn.enabled = true;
    }

    private void FlushTopEffect()
    {
        if (m_TopNodeClassList != null)
        {
            for (int i = 0; i < m_TopNodeClassList.Count; ++i)
            {
                if (m_TopNodeClassList[i] == null)
                {
                    continue;
                }
                m_TopNodeClassList[i].FlushEffect();
            }
        }
    }

    private void FlushDefaultEffect()
    {
        if (m_DefultTopNodeClassList != null)
        {
            for (int i = 0; i < m_DefultTopNodeClassList.Count; ++i)
            {
                if (m_DefultTopNodeClassList[i] == null)
                {
                    continue;
                }
                m_DefultTopNodeClassList[i].FlushEffect();
            }
        }
    }
    /// <summary>
    /// Toggles the chat panel. If it is open, it closes. An unset channel, equal to
    /// clientChannelCount, opens the universe channel. Otherwise the guild channel opens unless
    /// ChatManager reports a guide.
    /// </summary>
    private void OnWorldBtnClick()
    {
        if (GameUIManager.instance.IsPanelVisible("chat_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("chat_panel");
            return;
        }
        ChatManager.GetInstance().SetIsGuide(false);
        if ((TChatChannel)ChatManager.GetInstance().GetUIChatChannel() == TChatChannel.clientChannelCount)
        {
            //--显示综合频道
            ChatManager.GetInstance().ShowChatWindow(TChatChannel.universe);
            return;
        }
        if (ChatManager.GetInstance().GetIsGuide())
        {
            return;
        }
        ChatManager.GetInstance().ShowChatWindow(TChatChannel.guild);
    }

    /// <summary>
    /// Same toggle as the world button, except that the last UI channel reopens instead of the
    /// guild channel.
    /// </summary>
    private void OnWorldLabelBtnClick(GameObject go)
    {
        if (GameUIManager.instance.IsPanelVisible("chat_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("chat_panel");
            return;
        }
        ChatManager.GetInstance().SetIsGuide(false);
        if ((TChatChannel)ChatManager.GetInstance().GetUIChatChannel() == TChatChannel.clientChannelCount)
        {
            //--显示综合频道
            ChatManager.GetInstance().ShowChatWindow(TChatChannel.universe);
            return;
        }
        if (ChatManager.GetInstance().GetIsGuide())
        {
            return;
        }
        
        ChatManager.GetInstance().ShowChatWindow((TChatChannel)ChatManager.GetInstance().GetUIChatChannel());
    }

    private void OnTeamLabelBtnClick()
    {
        if (m_ChatRL != null)
        {
            ClientCommon.parseETag(m_ChatRL.text);
        }
    }

    /// <summary>
    /// Plays the shared chat scale tween forward only when its direction is Reverse, so a second
    /// call does nothing.
    /// </summary>
    public static void PlayChatWindowTweenScale()
    {
        if (ChatWindowScale == null)
        {
            return;
        }
        if (ChatWindowScale.direction != AnimationOrTween.Direction.Reverse)
        {
            return;
        }
        ChatWindowScale.PlayForward();
    }

    /// <summary>
    /// Pressing clears the started flag and marks the hold for Update's timer; releasing runs
    /// SendVoice with the hold cleared, which stops a recording only if Update had started one.
    /// </summary>
    public void OnVoicePress(GameObject go, bool isPressed)
    {
        if (isPressed)
        {
            m_IsStartSendVoice = false;
        }
		
        m_IsSendVoicePress = isPressed;
        if (!isPressed)
        {
            SendVoice();
        }
    }

    /// <summary>
    /// With the hold set, it starts a recording on m_CurChatChannel, routing the result to
    /// SendChatMessage. In the guild channel a player without a guild gets a message and no
    /// recording. With the hold cleared, it stops a recording that was started.
    /// </summary>
    private void SendVoice()
    {
        if (m_IsSendVoicePress)
        {
            Debug.LogError("start send voice");
            if (m_CurChatChannel == TChatChannel.guild && GuildManager.GetInstance().m_MyGuildID <= 0)
            {
                MessageCodeMgr.GetInstance().ShowMessage("No_Guild_No_VoiceChat");
                return;
            }
            VoiceManager.instance.SetMessageDlg(SendChatMessage);
            VoiceManager.instance.StartRecord(m_CurChatChannel, 0);
        }
        else
        {
            if (m_IsStartSendVoice)
            {
                Debug.LogError("end send voice");
                VoiceManager.instance.StopRecord();
            }
        }
    }

    /// <summary>
    /// Only sendText is posted, to the current channel; privateText is ignored.
    /// </summary>
    private void SendChatMessage(string privateText, string sendText)
    {
        ChatManager.GetInstance().SendChannelChat(m_CurChatChannel, sendText);
    }

    private void OnClickMailBtn()
    {
        GameUIManager.instance.ShowWindow("mail_panel", true);
    }

    /// <summary>
    /// If the Consign window is not yet opened, message 6 is shown; otherwise the mall panel opens
    /// with the single argument "4".
    /// </summary>
    private void OnClickJiaoYiBtn()
    {
        bool isOpened = UIController.GetInstance().IsWindowOpened(Common.Window.Consign);

        if (isOpened == false)
        {
            UIController.GetInstance().ShowMesage(6);
            return;
        }

        List<string> list = new List<string>();

        list.Add(4.ToString());

        GameUIManager.instance.ShowWindow("mall_panel", true, list);
    }

    private void OnClickInteractionBtn()
    {
        CInteractionManager.GetInstance().OpenInteractionUI(0);
    }

    private void OnClickHoldDownBtn()
    {
        HoldManager.GetInstance().UserHoldDownRequest();
    }

    /// <summary>
    /// If the interaction popup may show, it takes priority. Otherwise, when the friend module has
    /// red items, the tab is chosen from pending applications, then from messages, which override
    /// it and set mPrivateRed. Pending energy opens the panel on "Tili". Every other case opens it
    /// on "Friend".
    /// </summary>
    private void OnClickFrendBtn()
    {
        if (mInteractionBtn != null && IsShowInteractionBtn())
        {
            mInteractionBtn.Show();
            return;
        }
        if (RedIconManger.GetInstance().GetFriendModuleRedCount() > 0)
        {
            if (Singleton<FriendManager>.GetInstance().mApplyList.Count > 0)
            {
                Singleton<FriendManager>.GetInstance().mFriendTab = EFriendTab.EAddFriend;
            }
            if (Singleton<RedIconManger>.GetInstance().FriendMsgCount > 0)
            {
                Singleton<FriendManager>.GetInstance().mFriendTab = EFriendTab.ELately;
                Singleton<FriendManager>.GetInstance().mPrivateRed = true;
            }
            if (Singleton<FriendManager>.GetInstance().GetEnergyGatheringNum() > 0)
            {
                List<string> tiliTabArgs = new List<string>();
                tiliTabArgs.Add("Tili");
                GameUIManager.instance.ShowWindow("friends_panel", true, tiliTabArgs);
                return;
            }
        }
        List<string> friendTabArgs = new List<string>();
        friendTabArgs.Add("Friend");
        GameUIManager.instance.ShowWindow("friends_panel", true, friendTabArgs);
    }

    /// <summary>
    /// True only when the private-head face is hidden and the interaction popup is not already
    /// showing.
    /// </summary>
    private bool IsShowInteractionBtn()
    {
        if (mPrivateObj == null || mInteractionBtn == null)
        {
            return false;
        }
        if (mPrivateObj.activeSelf)
        {
            return false;
        }
        if (mInteractionBtn.ShowFlag)
        {
            return false;
        }
        return true;
    }

    private void OnTeamAITipBtnClick()
    {
        Singleton<TeamAIController>.GetInstance().HandleTeamAITipBtnClick();
    }

    /// <summary>
    /// Flips the bottom state and announces it; the slide itself happens when this panel handles
    /// the resulting event.
    /// </summary>
    private void OnSpreadBtnClick()
    {
        m_BottomIsShow = !m_BottomIsShow;
        SetBottomMenuWindow(m_BottomIsShow);
    }

    /// <summary>
    /// Raises GEInterfaceShowChange with the m_BottomIsShow and m_IsBottomOnShow fields rather than
    /// its parameter; both callers pass m_BottomIsShow. OnInterfaceShowChange then slides the
    /// group. The spread button is disabled until OnShowStateFinish re-enables it.
    /// </summary>
    private void SetBottomMenuWindow(bool isShow)
    {
        ClientEvent interfaceIsShowEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEInterfaceShowChange);
        if (interfaceIsShowEvent != null)
        {
            interfaceIsShowEvent.AddParameter(m_BottomIsShow);
            interfaceIsShowEvent.AddParameter(m_IsBottomOnShow);
        }
        if (m_SpreadBottom != null)
        {
            if (m_BottomIsShow)
            {
                m_SpreadBottom.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -180));
                // When the marry invite panel is open, its effect moves up or down with the bottom
                // row.
                if (GameUIManager.instance.IsPanelVisible("marry_invite_panel"))
                {
                    CMarryInvitePanel.PlayEffectUp();
                }
            }
            else
            {
                m_SpreadBottom.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));

                if (GameUIManager.instance.IsPanelVisible("marry_invite_panel"))
                {
                    CMarryInvitePanel.PlayEffectDown();
                }
            }
            m_SpreadBtn.enabled = false;
        }
    }

    private void OnClickTopSpreadBtn()
    {
        m_TopShow = !m_TopShow;
        SetTopMenuWindow(m_TopShow);
    }

    /// <summary>
    /// Applies the map type: in the main city the mount button follows whether the Mount window is
    /// opened, the top menu parent is shown and top effects refresh; elsewhere the bottom spread
    /// button is re-enabled and default effects refresh. Both rows are then slid to their current
    /// states, the top one marked as at once.
    /// </summary>
    private void ChangeMenuShow()
    {
        bool unityStand = true;
        if (Singleton<CMapManager>.GetInstance().CurScenePlayType == PBEScenePlayType.eSPT_MainCity)
        {
            unityStand = true;
            if (m_MountBtn != null)
            {
                m_MountBtn.gameObject.SetActive(UIController.GetInstance().IsWindowOpened(Common.Window.Mount));
            }
            if (m_TopTmpPaObj != null)
            {
                m_TopTmpPaObj.SetActive(true);
            }
            FlushTopEffect();
        }
        else
        {
            unityStand = false;
            if (m_SpreadBtn != null)
            {
                m_SpreadBtn.enabled = true;
            }
            FlushDefaultEffect();
        }

        if (m_LeftBottomGo != null)
        {
            // The talk, mount and escort group is visible only in the main city.
            m_LeftBottomGo.gameObject.SetActive(unityStand);
        }
        SetTopMenuWindow(m_TopShow, true);
        SetBottomMenuWindow(m_BottomIsShow);
    }

    /// <summary>
    /// Shows or hides the default row and raises GETopMenuChange with the show flag and the at-once
    /// flag, in that order.
    /// </summary>
    private void SetDefaultMenuGoShowFlag(bool bShow, bool isAtOnce)
    {
        if (m_DefultMenuGo != null)
        {
            m_DefultMenuGo.SetActive(bShow);
        }
        ClientEvent showTopMenuEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETopMenuChange);
        if (showTopMenuEvent != null)
        {
            showTopMenuEvent.AddParameter(bShow);
            showTopMenuEvent.AddParameter(isAtOnce);
        }
    }

    /// <summary>
    /// Queues non-empty call-friend strings from parameter 0 for Update to display; empty ones are
    /// dropped.
    /// </summary>
    private void OnCallFriendChanged(ClientEvent eve)
    {
        if (eve == null)
        {
            return;
        }

        string showCallFriend = string.Empty;
        eve.GetParameterString(ref showCallFriend, 0);

        if (string.IsNullOrEmpty(showCallFriend))
        {
            return;
        }
        if (null == m_CallFriendContent)
        {
            m_CallFriendContent = new List<string>();
        }
        m_CallFriendContent.Add(showCallFriend);

    }

    /// <summary>
    /// Writes an incoming line into the next rotating label and stacks it below the previous one.
    /// Parameters are text, channel and system type at positions 0 to 2. Call-friend lines are
    /// skipped when that feature is on, since they go through the call-friend queue instead.
    /// </summary>
    private void OnChatContentChanged(ClientEvent eve)
    {
        if (eve == null || m_ShowInfos == null)
        {
            return;
        }
        Vector3 v = Vector3.zero;
        TChatChannel channel = TChatChannel.camp;
        EChatSysType SysType = EChatSysType.enUnKown;
        string text = string.Empty;
        eve.GetParameterString(ref text, 0);
        eve.GetParameter<TChatChannel>(ref channel, 1);
        eve.GetParameter<EChatSysType>(ref SysType, 2);

        if (xyjClient.Setting != null && xyjClient.Setting.mIsShowCallFrienMsg && channel == TChatChannel.callFriend)
        {
            return;
        }
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        // For a voice line, text before the "Voice$$" marker is kept and the tail is split on ':'.
        // With at least four parts the line becomes head + third part + newline. Voice lines are
        // dropped entirely when FuncDiffManager's ChatVoice is off.
        int keyIndex = text.IndexOf("Voice$$");
        if (keyIndex >= 0)
        {
            string keyHead = text.Substring(0, keyIndex);
            string keyEnd = text.Substring(keyIndex);
            string[] arr = keyEnd.Split(':');
            if (arr.Length >= 4)
            {
                text = keyHead + arr[2] + "\n";
            }
            if (!Singleton<FuncDiffManager>.GetInstance().ChatVoice)
            {
                return;
            }
        }

        switch (SysType)
        {
            case EChatSysType.enRedBag:
                // Red-bag system lines get a fixed rich-text prefix and are formatted through the
                // "WhoRedBag" string.
                text = "[I=1,30,28]#biaoqing:bq_37[/I]" + string.Format(StringParser.instance().GetStaticStringVal("WhoRedBag"), text);
                break;
        }

        int curCount = ChatManager.GetInstance().mHUDCount % MAXLABEL;
        if (curCount < MAXLABEL && mHUDLabel[curCount] != null)
        {
            mHUDLabel[curCount].text = text;
        }
        if (curCount >= mHUDLabel.Length || mHUDLabel[curCount] == null)
        {
            return;
        }
        int height = 0;
        // Single-line text gets 10 extra units of spacing below it.
        if (!text.Contains("\n"))
        {
            height = 10;
        }

        float addHeight = mHUDLabel[curCount].showHight + height;
        v = mHUDLabel[curCount].transform.localPosition;
        v.y = mChatPosition;
        mHUDLabel[curCount].transform.localPosition = v;
        mChatPosition -= addHeight;
        // After ChatMaxShowCount lines the oldest label is recycled to the top. For example with
        // heights of 30, l0 at -90, l1 at -30 and l2 at -60 give fy = -30, so l1 moves to 0, l2 to
        // -30, l0 to -60, and the next position becomes -90.
        if (ChatManager.GetInstance().mHUDCount >= xyjClient.Setting.Chat.ChatMaxShowCount)
        {
            int idx = 0;
            if (curCount < (mHUDLabel.Length - 1))
            {
                idx = curCount + 1;
            }
            else
            {
                idx = 0;
            }
            float fy = 0.0f;
            if (idx < MAXLABEL && mHUDLabel[idx] != null)
            {
                fy = mHUDLabel[idx].transform.localPosition.y;
            }
            for (int i = 0; i < MAXLABEL; ++i)
            {
                if (mHUDLabel[i] == null)
                {
                    continue;
                }
                if (idx == i)
                {
                    mHUDLabel[i].transform.localPosition = Vector3.zero;
                }
                else
                {
                    mHUDLabel[i].transform.localPosition = new Vector3(0, mHUDLabel[i].transform.localPosition.y - fy, 0);
                }
            }
            mChatPosition -= fy;
        }
        // mHUDCount lives in ChatManager, so the slot rotation carries on across panel shows.
        ChatManager.GetInstance().mHUDCount++;
        if (mDrag != null)
        {
            mDrag.MoveToBottom();
        }
    }

    /// <summary>
    /// Empties m_ShowInfos and the label text and restarts stacking at y zero; ChatManager calls it
    /// through mUIClear.
    /// </summary>
    private void ClearInfo()
    {
        if (null != m_ShowInfos)
        {
            m_ShowInfos.Clear();
        }
        for (int i = 0; i < MAXLABEL; ++i)
        {
            if (mHUDLabel[i] != null)
            {
                mHUDLabel[i].text = string.Empty;
            }
        }

        mChatPosition = 0f;
    }

    /// <summary>
    /// Refreshes the mount button for the map, then rebuilds all menus only when the window type in
    /// parameter 0 is in MenuManager's menu config; with no parameter WindowCount is checked.
    /// </summary>
    private void OnWindowStateChanged(ClientEvent eve)
    {
        if (m_MountBtn != null)
        {
            if (Singleton<CMapManager>.GetInstance().CurScenePlayType == PBEScenePlayType.eSPT_MainCity)
            {
                m_MountBtn.gameObject.SetActive(UIController.GetInstance().IsWindowOpened(Common.Window.Mount));
            }
            else
            {
                m_MountBtn.gameObject.SetActive(false);
            }
        }
        Common.Window type = Common.Window.WindowCount;
        if (eve.GetParametersCout() > 0)
        {
            eve.GetParameter<Common.Window>(ref type, 0);
        }
        if (!MenuManager.GetInstance().CheckInMenuConf((int)type))
        {
            return;
        }
        InitMenu();
    }

    /// <summary>
    /// A bag change can affect the things, gem and fashion dots, so all three bottom nodes are
    /// refreshed.
    /// </summary>
    private void DragBagItemsChanged(ClientEvent eve)
    {
        ShowRedIconByType(RedIconType.THINGS);
        ShowRedIconByType(RedIconType.GEM);
        ShowRedIconByType(RedIconType.FASHION);
    }

    private void SkillItemsChanged(ClientEvent eve)
    {
        ShowRedIconByType(RedIconType.SKILL);
    }

    private void ZhenQiChangedUseSkillStrageryCheck(ClientEvent eve)
    {
        ShowRedIconByType(RedIconType.SKILL);
    }

    private void MoneyChangeUseSkillStrageryCheck(ClientEvent eve)
    {
        ShowRedIconByType(RedIconType.SKILL);
    }

    /// <summary>
    /// A level change refreshes the skill, mount, gem and magic weapon dots together.
    /// </summary>
    private void LevelChangeUseSkillStrageryCheck(ClientEvent eve)
    {
        ShowRedIconByType(RedIconType.SKILL);
        ShowRedIconByType(RedIconType.MOUNT);
        ShowRedIconByType(RedIconType.GEM);
        ShowRedIconByType(RedIconType.MAGICWEAPON);
    }

    private void OnPetRedIconChange(ClientEvent eve)
    {
        ShowRedIconByType(RedIconType.MAGICWEAPON);
    }

    /// <summary>
    /// Lights the mail button dot when RedIconManger reports any mail items, and clears it
    /// otherwise.
    /// </summary>
    private void MailItemAdd(ClientEvent eve)
    {
        uint count = RedIconManger.GetInstance().GetCountOfItems(RedIconType.MAIL);
        if (count > 0)
        {
            if (m_MallDot != null)
            {
                m_MallDot.gameObject.SetActive(true);
            }
        }
        else
        {
            if (m_MallDot != null)
            {
                m_MallDot.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Sets the friend dot from the friend-module count and returns the button to its default face.
    /// </summary>
    private void FriendItemAdd(ClientEvent eve)
    {
        uint count = RedIconManger.GetInstance().GetFriendModuleRedCount();
        if (count > 0)
        {
            if (m_FriendDot != null)
            {
                m_FriendDot.gameObject.SetActive(true);
            }
        }
        else
        {
            if (m_FriendDot != null)
            {
                m_FriendDot.gameObject.SetActive(false);
            }
        }

        if (null != mPrivateObj)
        {
            mPrivateObj.SetActive(false);
        }
        if (null != mFriendObj)
        {
            mFriendObj.SetActive(true);
        }
    }

    private void FriendEnergyRedChanged(ClientEvent eve)
    {
        uint count = RedIconManger.GetInstance().GetFriendModuleRedCount();
        if (count > 0)
        {
            if (m_FriendDot != null)
            {
                m_FriendDot.gameObject.SetActive(true);
            }
        }
        else
        {
            if (m_FriendDot != null)
            {
                m_FriendDot.gameObject.SetActive(false);
            }
        }

        if (null != mPrivateObj)
        {
            mPrivateObj.SetActive(false);
        }
        if (null != mFriendObj)
        {
            mFriendObj.SetActive(true);
        }
    }

    private void FriendItemDelete(ClientEvent eve)
    {
        ShowRedIconByType(RedIconType.FRIEND);
    }

    /// <summary>
    /// Clears the cached head first. A zero count hides the dot and restores the default face. When
    /// a FriendDate with char_base arrives, the head is drawn from gender, job and icon, and the
    /// private face replaces the default unless the friends panel is open.
    /// </summary>
    private void FriendTalkAdd(ClientEvent eve)
    {
        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
        }
        uint count = RedIconManger.GetInstance().GetFriendModuleRedCount();
        if (count > 0)
        {
            if (m_FriendDot != null)
            {
                m_FriendDot.gameObject.SetActive(true);
            }
        }
        else
        {
            if (m_FriendDot != null)
            {
                m_FriendDot.gameObject.SetActive(false);
            }
            if (null != mPrivateObj)
            {
                mPrivateObj.SetActive(false);
            }
            if (null != mFriendObj)
            {
                mFriendObj.SetActive(true);
            }
        }
        if (eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }
        FriendDate fd = null;
        eve.GetParameter<FriendDate>(ref fd, (byte)0);
        if (fd == null || fd.char_base == null)
        {
            return;
        }
        //SetIconTex
        if (mHeadIcon != null)
        {
            mHeadIcon.SetIconData(fd.char_base.char_gender, fd.char_base.char_job, fd.char_base.head_icon);
        }
        if (null != mPrivateObj && !GameUIManager.instance.IsPanelVisible("friends_panel"))
        {
            mPrivateObj.SetActive(true);
        }
        if (null != mFriendObj)
        {
            mFriendObj.SetActive(false);
        }
    }

    private void FriendTalkDel(ClientEvent eve)
    {
        ShowRedIconByType(RedIconType.FRIEND);

    }

    private void ApproveCountChanged(ClientEvent eve)
    {
        ShowRedIconByType(RedIconType.GROUP);
    }

    private void GroupChatChanged(ClientEvent eve)
    {
        ShowRedIconByType(RedIconType.GROUP);
    }

    private void WelfareRedDotChanged(ClientEvent eve)
    {
        ShowTopIconRedDotByType(RedIconType.WELFARE);
        ShowDefultTopRedIconByType(RedIconType.WELFARE);
    }

    private void ActivityRedPointNotice(ClientEvent eve)
    {
        ShowTopIconRedDotByType(RedIconType.ACTIVITY);
    }

    private void PresentNewRedPointNotice(ClientEvent eve)
    {
        ShowTopIconRedDotByType(RedIconType.RANKINGLIST);
    }

    private void RegionPointNotice(ClientEvent eve)
    {
        ShowTopIconRedDotByType(RedIconType.DUNGEON);
    }

    private void NewServerRedPointNotice(ClientEvent eve)
    {
        ShowTopIconRedDotByType(RedIconType.NEWSERVER);
    }

    private void OnVipCanAwardChange(ClientEvent eve)
    {
        ShowTopIconRedDotByType(RedIconType.RECHARGE);
        ShowDefultTopRedIconByType(RedIconType.RECHARGE);
    }

    private void OnSlotMachineRedPointRefresh(ClientEvent eve)
    {
        ShowTopIconRedDotByType(RedIconType.RECHARGE);
        ShowDefultTopRedIconByType(RedIconType.RECHARGE);
    }

    /// <summary>
    /// Reads isShow from parameter 0 only when at least two parameters arrived, as
    /// SetBottomMenuWindow sends; otherwise it slides the group hidden. The mount button is also
    /// refreshed, and MenuManager's m_BottomIsShow mirrors the result.
    /// </summary>
    private void OnInterfaceShowChange(ClientEvent eve)
    {
        bool isShow = false;
        if (eve.GetParametersCout() > 1)
        {
            eve.GetParameterBool(ref isShow, 0);
        }
        if (m_MountBtn != null)
        {
            if (Singleton<CMapManager>.GetInstance().CurScenePlayType != PBEScenePlayType.eSPT_MainCity)
            {
                m_MountBtn.gameObject.SetActive(false);
            }
            else
            {
                m_MountBtn.gameObject.SetActive(UIController.GetInstance().IsWindowOpened(Common.Window.Mount));
            }
        }
        ShowInterfaceWindow(isShow);
        //--菜单刷新
        MenuManager.GetInstance().m_BottomIsShow = isShow;
    }


    /// <summary>
    /// Parameter 0 is the new current experience; the maximum is re-read from the user entity
    /// before the slider is redrawn.
    /// </summary>
    private void OnExpChanged(ClientEvent eve)
    {
        eve.GetParameterInt64(ref m_CurExp, 0);
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (user != null)
        {
            m_MaxExp = user.GetMaxExpValue();
        }
        FlushExpSliderValue();
    }

    /// <summary>
    /// Acts only when the new map is not the main city. With an active guide both rows open and the
    /// top slide is instant; otherwise both collapse. The layout is then re-applied.
    /// </summary>
    private void ChangeMenuShow(ClientEvent eve)
    {
        if (Singleton<CMapManager>.GetInstance().CurScenePlayType != PBEScenePlayType.eSPT_MainCity)
        {
            if (CGuideManager.GetInstance().HasGuide() || CGuideManager.GetInstance().HasGuideEvent())
            {
                m_IsTopOnShow = true;
                m_BottomIsShow = true;
                m_TopShow = true;
            }
            else
            {
                m_BottomIsShow = false;
                m_TopShow = false;
            }
            ChangeMenuShow();
        }
    }

    /// <summary>
    /// Parameter 0 sets the team AI tip button's visibility.
    /// </summary>
    private void OnTeamAITipBtnStateChange(ClientEvent eve)
    {
        if (m_TeamAITipBtn == null)
        {
            return;
        }
        bool tipBtnState = false;
        eve.GetParameterBool(ref tipBtnState, (byte)0);

        NGUITools.SetActive(m_TeamAITipBtn.gameObject, tipBtnState);
    }

    //打造红点事件
    private void OnDaZaoRedDot(ClientEvent eve)
    {
        ShowRedIconByType(RedIconType.EQUIPPRODUCE);
    }

    private void GemRedPointChange(ClientEvent eve)
    {
        ShowRedIconByType(RedIconType.GEM);
    }

    //公会刷新操作
    private void GuildRedIconEvent(ClientEvent eve)
    {
        ShowRedIconByType(RedIconType.GROUP);
    }

    /// <summary>
    /// Ignores the event unless both escort buttons exist, because SetHugUIState uses both without
    /// checks.
    /// </summary>
    private void OnHoldStateChange(ClientEvent eve)
    {
        if (eve == null || m_HoldDownOther == null || m_HoldDownMe == null)
        {
            return;
        }

        CharacterEntity.HugState state = CharacterEntity.HugState.HugState_None;
        eve.GetParameter<CharacterEntity.HugState>(ref state, 0);
        SetHugUIState(state);
    }

    private void OnRuneFreeDrawTimeChange(ClientEvent eve)
    {
        ShowRedIconByType(RedIconType.MOUNT);
    }

    private void LotteryRedFlush(ClientEvent eve)
    {
        ShowTopIconRedDotByType(RedIconType.RECHARGE);
        ShowDefultTopRedIconByType(RedIconType.RECHARGE);
    }

    private void FashionlRed(ClientEvent eve)
    {
        ShowRedIconByType(RedIconType.FASHION);
    }

    /// <summary>
    /// Shows bao2 for HugState_HoldMe and bao1 for HugState_HoldOther, hides both for
    /// HugState_None, and leaves other states unchanged.
    /// </summary>
    private void SetHugUIState(CharacterEntity.HugState state)
    {
        switch (state)
        {
            case CharacterEntity.HugState.HugState_None:
                {
                    m_HoldDownOther.gameObject.SetActive(false);
                    m_HoldDownMe.gameObject.SetActive(false);
                }
                break;
            case CharacterEntity.HugState.HugState_HoldMe:
                {
                    m_HoldDownMe.gameObject.SetActive(true);
                    m_HoldDownOther.gameObject.SetActive(false);
                }
                break;
            case CharacterEntity.HugState.HugState_HoldOther:
                {
                    m_HoldDownMe.gameObject.SetActive(false);
                    m_HoldDownOther.gameObject.SetActive(true);
                }
                break;
        }
    }

    /// <summary>
    /// Calls the red-dot handlers with a null event, which they ignore. The present and new-server
    /// refreshes go through other managers or events, so they update once those respond; the
    /// present event reaches PresentNewRedPointNotice because OnShow subscribes first.
    /// </summary>
    private void FlushAllUIRedPoint()
    {
        RefreshWelfareDot();
        RefreshPresentNewDot();
        RefreshNewServerDot();
        ActivityRedPointNotice(null);
        OnDaZaoRedDot(null);
        GuildRedIconEvent(null);
        RegionPointNotice(null);
        GemRedPointChange(null);
        OnRuneFreeDrawTimeChange(null);
        LotteryRedFlush(null);
        FashionlRed(null);
        OnPetRedIconChange(null);
        //新增刷新转盘红点
        OnSlotMachineRedPointRefresh(null);
    }

    private void RefreshWelfareDot()
    {
        WelfareManager.GetInstance().RefreshAllRedDot();
    }

    private void RefreshPresentNewDot()
    {
        // Raising this event triggers this panel's own PresentNewRedPointNotice handler once it is
        // subscribed.
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPresentNewRedPointNotice);
    }

    private void RefreshNewServerDot()
    {
        Singleton<Activity7DaysManager>.GetInstance().RefreshNewServerDot();
    }

    /// <summary>
    /// Sets every child listed in m_tipsForXJSB active or inactive; missing paths are skipped.
    /// </summary>
    public void SetTipsForXJSB(bool state)
    {
        if (m_tipsForXJSB != null)
        {
            for (int i = 0; i < m_tipsForXJSB.Length; i++)
            {
                GameObject go = ObjectCommon.GetChild(gameObject, m_tipsForXJSB[i], false);
                if (go != null)
                {
                    go.SetActive(state);
                }
            }
        }
    }

    //游戏柄
    private void OnJoystickButtonDown(GameSirController.DirectionButtonEventArgs args)
    {
        // Gamepad input is ignored while the pointer is over UI; the top direction sends OnClick
        // to the mount button only when it is active in the hierarchy.
        if (GameUIManager.instance.isOverUI)
        {
            return;
        }

        if (args.joystickDirection == GameSirController.JoystickDirection.top)//y
        {
            if (m_MountBtn != null && m_MountBtn.gameObject.activeInHierarchy)
            {
                m_MountBtn.gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    /// <summary>
    /// Subscribes only if the handler is not already in the invocation list; delegate equality
    /// compares target and method, so a fresh delegate finds an earlier one. Removal needs no
    /// check, since removing an absent delegate does nothing.
    /// </summary>
    public void SetGameSirDelegate(bool enable)
    {
        if (enable)
        {
            var js = Singleton_Controller<GameSirController>.Instance.GetOnJoyStickButtonDownDelegate();
            if (js == null)
            {
                Singleton_Controller<GameSirController>.Instance.OnJoystickButtonDown += OnJoystickButtonDown;
            }
            else
            {
                if (System.Array.IndexOf(js, new System.Action<GameSirController.DirectionButtonEventArgs>(OnJoystickButtonDown)) == -1)
                {
                    Singleton_Controller<GameSirController>.Instance.OnJoystickButtonDown += OnJoystickButtonDown;
                }
            }
        }
        else
        {
            Singleton_Controller<GameSirController>.Instance.OnJoystickButtonDown -= OnJoystickButtonDown;
        }
    }
}
