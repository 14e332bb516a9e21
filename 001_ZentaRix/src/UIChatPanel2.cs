/*
 * Runs a chat window that builds a scrolling list of chat rows from hidden template objects,
 * switches between channel tabs, and sends text and voice messages through the ChatManager
 * singleton. Awake finds the widgets under "Anchor/BgWindow", hides the templates, wires button
 * and tab callbacks and registers client-event handlers, which OnRemove unregisters. Choosing a
 * show channel clears the rows and restarts CoroutineShow, which replays the manager's stored
 * history a few entries per frame. Live messages arrive through OnChatContentChanged and go to
 * AddMessage, which clones a template, lets RefreshChat lay it out at the running offset
 * mChatPosition, and drops the oldest row once the configured count is passed. ClearChat destroys
 * the rows and empties the row, info and head-icon lists together.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ProtoTable;
using Common;
using StringManager = T3StringManager.StringManagerParser;
using FenteDex;
using Cross;
#region UIChatPanle
/// <summary>
/// OnShow, OnClose, OnRetureLogin and OnRemove override GameUIPanelBase hooks. Awake is the Unity
/// callback that builds all widget references and handlers before any of them run.
/// </summary>
internal class UIChatPanel2 : GameUIPanelBase
{
    #region 数据定义
    /// <summary>
    /// Limit on item links in the input. OnShow replaces the input when splitting on '&amp;' gives
    /// at least 3 parts. Otherwise it appends only while splitting on '$' gives at most 2 parts;
    /// "a$b$c" gives 3 parts and shows ITEM_LINK_LIMIT instead.
    /// </summary>
    public const int ITEM_LINK_NUM = 2;
    /// <summary>
    /// Command prefix, trailing space included. OnSendClick lowercases the first CMD.Length
    /// characters before comparing, so "CMD hello" sends "hello" on the system channel. Input must
    /// be longer than the prefix, so "cmd " alone goes down the normal send path.
    /// </summary>
    private const string CMD = "cmd ";
    private const string SeatchCMD = @"\cmd"; 

    /// <summary>
    /// Static so other code can ask whether the chat window is up without an instance. OpenUI sets
    /// it to true; OnClose and OnCloseClick set it to false.
    /// </summary>
    public static bool ChatPanelOpen = false;

    /// <summary>
    /// Channel tabs. Awake attaches each tab's click handler and clears its pressed state, and
    /// DefaultChannel later presses the one matching the current channel.
    /// </summary>
    ExUITab mFormTeamTab = null;
    ExUITab mUniverseTab = null;
    ExUITab mGuildTab = null;
    ExUITab mTeamTab = null;
    ExUITab mBattleTab = null;
    ExUITab mSystemTab = null;
    ExUITab mDuelTab = null;

    #region 预置文件
    /// <summary>
    /// Row templates "template" and "template1" under lv1, for the player's own rows and other
    /// players' rows. Awake deactivates them, and AddMessage clones them under mParentObj.
    /// </summary>
    GameObject mSelfPrefab = null;
    GameObject mFriendPrefab = null;
    #endregion

    #region 游戏对象
    /// <summary>
    /// The ExUIGrid object that every cloned row is parented to; RefreshChat sets each row's local
    /// y position.
    /// </summary>
    GameObject mParentObj = null;
    GameObject mInputObj = null;
    /// <summary>
    /// Hold-to-record button "InputObj/btn0"; OnChatTypeChanged toggles it against the text input.
    /// </summary>
    GameObject mVoiceSend = null;
    GameObject mTypeVoice = null;
    GameObject mTypeText = null;
    #endregion

    #region 类成员
    /// <summary>
    /// One HeadIconBase per player or red-bag row, created in RefreshChat. ClearChat and OnRemove
    /// call Clear on each entry and then replace the list with a new one.
    /// </summary>
    private List<HeadIconBase> mHeadIconList = new List<HeadIconBase>();
    ExUIDraggablePanel mDragPanel = null;
    /// <summary>
    /// Every row object AddMessage created, in display order, including red-bag and notice rows.
    /// Index 0 is the oldest row and the one removed when trimming.
    /// </summary>
    List<GameObject> mChatObjList = null;
    /// <summary>
    /// Holds only Self and Other rows, and its count is what AddMessage compares against
    /// ChatMaxInfoCount. Trimming does not shorten this list. Once its count passes the limit, each
    /// later AddMessage removes one old row, until ClearChat empties it.
    /// </summary>
    List<GameObject> mChatObjTemList = null;
    UIInput mInputLabel = null;
    UILabel mChatNameLabel = null;
    ExUICheckbox mCheck = null;
    BoxCollider mBoxCollider = null;
    /// <summary>
    /// Per-row record that keeps the rich label alongside the text, so RefushString can later
    /// rewrite a row's stored content and its label together.
    /// </summary>
    public class UIChatInfo
    {
        public MessageType msgType;                 //消息类型
        public string name;                         //发言人员名字
        public string content;                      //发言内容
        public NewUIRichLabel richlabel;            //Label控件
        public string headIcon;                     //头像
        /// <summary>
        /// Red-bag id for red-bag rows. Player rows and notice rows store 0.
        /// </summary>
        public ulong redId;                         //红包ID

        /// <summary>
        /// Copies the arguments into the fields unchanged.
        /// </summary>
        public UIChatInfo(MessageType type, string name, string content, NewUIRichLabel label, string headicon,ulong redId)
        {
            this.msgType = type;
            this.name = name;
            this.content = content;
            this.richlabel = label;
            this.headIcon = headicon;
            this.redId = redId;
        }
    };
    /// <summary>
    /// One entry for each row RefreshChat laid out. RefreshChat returns before adding one when
    /// content is empty, so this list can have fewer entries than mChatObjList.
    /// </summary>
    List<UIChatInfo> mUIChatInfoList = null;
    /// <summary>
    /// Local y of the next row. It starts at 0 and goes more negative as RefreshChat subtracts each
    /// row's height plus spacing. ResetChatObjList shifts it back when the oldest row is removed.
    /// </summary>
    float mChatPosition = 0;

    /// <summary>
    /// Chooses the template in AddMessage and the layout branch in RefreshChat. Unknow and
    /// SystemRed have no template there, so AddMessage builds no row for them.
    /// </summary>
    public enum MessageType
    {
        Unknow = 0,
        Self = 1,
        Other = 2,
        SelfRed = 3,
        OtherRed = 4,
        SystemRed = 5,
        SystemNotice = 6,
    }

    /// <summary>
    /// Static channel whose history is displayed. In OnChatContentChanged, synthetical accepts a
    /// message from any channel, and any other value accepts only that same channel.
    /// </summary>
    public static TChatChannel mShowChannel = TChatChannel.synthetical;//频道信息
    /// <summary>
    /// Channel used for sending. It starts at clientChannelCount and changes only through
    /// SetChatChannel, which rejects values above 15.
    /// </summary>
    TChatChannel mChatChannel = TChatChannel.clientChannelCount;

    #endregion
    UISlicedSprite mBack = null;
    /// <summary>
    /// Set to true while CoroutineShow replays history. SetShowChannel, OnClose and the end of the
    /// coroutine set it back to false.
    /// </summary>
    public static bool m_IsShowRecord = false;
    /// <summary>
    /// History list returned by GetChatInfoList for mShowChannel. CoroutineShow removes entries
    /// from its front when over the limit, and OnQingchuClick clears it.
    /// </summary>
    List<FenteDex.ChatManager.ChatInfo> chatInfoList;
    /// <summary>
    /// 脸的数量
    /// </summary>
    private int mFaceCount = 0;
    
    /// <summary>
    /// 锁定滚动条
    /// </summary>
    private UIButton lockButton = null;
    /// <summary>
    /// Shares the toggle UpdataPanelScroll with lockButton; only one of the two is visible at a
    /// time.
    /// </summary>
    private UIButton rollButton = null;
    /// <summary>
    /// Whole input row "InputObj". The tab handlers hide it for callFriend and system and show it
    /// for the other tabs. mInputObj is its child "Input".
    /// </summary>
    private UnityEngine.GameObject mInputObje = null;
    /// <summary>
    /// Object "l0" that is shown only while the callFriend tab is selected.
    /// </summary>
    private UnityEngine.GameObject mTeamLabel = null;
    private UIButton mSettingButton = null;

    /// <summary>
    /// Opens the red-bag giving window. SetChatChannel shows it only on the guild channel, with a
    /// guild id above 0 and GetlocalShard() equal to 0.
    /// </summary>
    private UIButton mRedBagBtn = null;
    /// <summary>
    /// Templates "template2", "template3" and "template4", used for the player's own red-bag rows,
    /// other players' red-bag rows and system notice rows.
    /// </summary>
    private UnityEngine.GameObject mSelfRedBag = null;
    private UnityEngine.GameObject mFriendRedBag = null;
    private UnityEngine.GameObject mSystemInfo = null;
    /// <summary>
    /// When true, OnChatContentChanged does not scroll to the bottom, and UpdataPanelScroll enables
    /// dragging on the panel.
    /// </summary>
    private bool hasLockScroll=false;
    #endregion
    #region 事件处理

    #region 事件响应
    /// <summary>
    /// If "Anchor/BgWindow" is missing, Awake returns before the lists exist. AddMessage and
    /// ClearChat then return early on the null lists.
    /// </summary>
    private void Awake()
    {
        GameObject gg = ObjectCommon.GetChild(this.gameObject, "Anchor/BgWindow", false);
        if (null == gg)
        {
            return;
        }
        mChatObjList = new List<GameObject>();
        mChatObjTemList = new List<GameObject>();
        mUIChatInfoList = new List<UIChatInfo>();


        // The following lines dereference mDragPanel and mParentObj directly, so "List1/sv" and
        // its "ExUIGrid" child must exist.
        mDragPanel = ObjectCommon.GetChildComponent<ExUIDraggablePanel>(gg, "List1/sv");
        mParentObj = ObjectCommon.GetChild(mDragPanel.gameObject, "ExUIGrid", false);
        ExUIGrid ex = mParentObj.GetComponent<ExUIGrid>();
        if (ex != null)
        {
            // Disabled here; RefreshChat and ResetChatObjList place rows by setting their local
            // positions themselves.
            ex.enabled = false;
        }
        GameObject contow = ObjectCommon.GetChild(mParentObj, "ExUIDragPanelContents/lv1", false);
        if (contow != null)
        {
            // Hides the lv1 container that holds the five templates. Clones are parented to
            // mParentObj, so they do not sit under this hidden container.
            contow.SetActive(false);
        }
        mSelfPrefab = ObjectCommon.GetChild(contow, "template", false);
     
        if (mSelfPrefab != null)
        {
            mSelfPrefab.SetActive(false);
        }

        mFriendPrefab = ObjectCommon.GetChild(contow, "template1", false);
        if (mFriendPrefab != null)
        {
            mFriendPrefab.SetActive(false);
        }

        mSelfRedBag = ObjectCommon.GetChild(contow, "template2", false);
        if (mSelfRedBag != null)
        {
            mSelfRedBag.SetActive(false);
        }

        mFriendRedBag = ObjectCommon.GetChild(contow, "template3", false);
        if (mFriendRedBag != null)
        {
            mFriendRedBag.SetActive(false);
        }

        mSystemInfo = ObjectCommon.GetChild(contow, "template4", false);
        if (mSystemInfo != null)
        {
            mSystemInfo.SetActive(false);
        }

        //组件绑定
        mChatNameLabel = ObjectCommon.GetChildComponent<UILabel>(gg, "Title");

        mInputObje = ObjectCommon.GetChild(gg, "InputObj", false);
        mInputObj = ObjectCommon.GetChild(gg, "InputObj/Input", false);
        // mInputObj is dereferenced directly, so "InputObj/Input" must exist. Clearing the value
        // here starts the input empty before OnShow restores any cached draft.
        mInputLabel = mInputObj.GetComponent<UIInput>();
        if (mInputLabel != null)
        {
            mInputLabel.value = string.Empty;
        }

        mTeamLabel = ObjectCommon.GetChild(gg, "l0", false);
        if (mTeamLabel != null)
        {
            mTeamLabel.SetActive(false);
        }

        //添加事件
        UIButton btn = ObjectCommon.GetChildComponent<UIButton>(gg, "InputObj/btn2");
        if (btn != null)
        {
            // NGUI's EventDelegate.Set replaces any delegates already on the list, so re-running
            // this does not stack handlers.
            EventDelegate.Set(btn.onClick, new EventDelegate.Callback(OnSendClick));
        }

        mSettingButton = ObjectCommon.GetChildUIButton(gg, "SettingBtn");
        if (null != mSettingButton)
        {
            EventDelegate.Set(mSettingButton.onClick, new EventDelegate.Callback(OnSettingClick));
        }

        btn = ObjectCommon.GetChildComponent<UIButton>(gg, "Btn0");
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, new EventDelegate.Callback(OnCloseClick));
        }

        UIButton ccBtn = ObjectCommon.GetChildComponent<UIButton>(this.gameObject, "CloseBtn");
        if (ccBtn != null)
        {
            // The collider is fetched only when the object "CloseBtn" carries a UIButton. OpenUI
            // enables it and OnCloseClick disables it.
            mBoxCollider = ObjectCommon.GetChildComponent<BoxCollider>(this.gameObject, "CloseBtn");
        }

        mVoiceSend = ObjectCommon.GetChild(gg, "InputObj/btn0", false);
        if (mVoiceSend != null)
        {
            //press实现
            UIEventListener Listen = UIEventListener.Get(mVoiceSend);
            // onPress fires on both press and release, so holding starts a recording and letting
            // go stops it in OnVoicePress.
            Listen.onPress = OnVoicePress;
        }

        contow = ObjectCommon.GetChild(gg, "InputObj/btn1", false);
        if (contow != null)
        {
            UIEventListener Listenr = UIEventListener.Get(contow);
            Listenr.onClick = OnExpressionBtnClick;
        }
        lockButton = ObjectCommon.GetChildComponent<UIButton>(gg, "lockbtn");
        if (lockButton != null)
        {
            // lockButton and rollButton both call the same toggle; InitPanelScroll decides which
            // one is visible.
            EventDelegate.Set(lockButton.onClick, new EventDelegate.Callback(UpdataPanelScroll));
        }
        rollButton = ObjectCommon.GetChildUIButton(gg,"rollbtn");
        if (null != rollButton)
        {
            EventDelegate.Set(rollButton.onClick,new EventDelegate.Callback(UpdataPanelScroll));
        }
        // Runs after both buttons are found, so the lock button shows and the roll button hides in
        // the unlocked state.
        InitPanelScroll();

        mFormTeamTab = ObjectCommon.GetChildExUITab(gg, "Tab0");
        if (mFormTeamTab != null)
        {
            mFormTeamTab.OnClickHandler = new ExUITab.VoidDelegate(OnFormTeamClicked);
            // Every tab starts unpressed; DefaultChannel presses the correct one when the panel is
            // shown.
            mFormTeamTab.pressed = false;
        }

        mUniverseTab = ObjectCommon.GetChildComponent<ExUITab>(gg, "Tab1");
        if (mUniverseTab != null)
        {
            mUniverseTab.OnClickHandler = new ExUITab.VoidDelegate(OnUniverseClicked);
            mUniverseTab.pressed = false;
        }

        mGuildTab = ObjectCommon.GetChildComponent<ExUITab>(gg, "Tab3");
        if (mGuildTab != null)
        {
            mGuildTab.OnClickHandler = new ExUITab.VoidDelegate(OnGuildClicked);
            mGuildTab.pressed = false;
        }

        mTeamTab = ObjectCommon.GetChildComponent<ExUITab>(gg, "Tab2");
        if (mTeamTab != null)
        {
            mTeamTab.OnClickHandler = new ExUITab.VoidDelegate(OnTeamClicked);
            mTeamTab.pressed = false;
        }

        mSystemTab = ObjectCommon.GetChildComponent<ExUITab>(gg, "Tab5");
        if (mSystemTab != null)
        {
            mSystemTab.OnClickHandler = new ExUITab.VoidDelegate(OnSystemClicked);
            mSystemTab.pressed = false;
        }

        mBattleTab = ObjectCommon.GetChildComponent<ExUITab>(gg, "Tab4");
        if (mBattleTab != null)
        {
            mBattleTab.OnClickHandler = new ExUITab.VoidDelegate(OnBattleClicked);
            mBattleTab.pressed = false;
        }

        mDuelTab = ObjectCommon.GetChildComponent<ExUITab>(gg, "Tab6");
         if (mDuelTab != null)
         {
             // The duel tab is visible only when Setting.DuelIsOpen is true. Its handler is still
             // attached either way.
             NGUITools.SetActiveSelf(mDuelTab.gameObject, xyjClient.Setting.DuelIsOpen);
             mDuelTab.OnClickHandler = new ExUITab.VoidDelegate(OnDuelClicked);
             mDuelTab.pressed = false;
         }

        mCheck = ObjectCommon.GetChildComponent<ExUICheckbox>(gg, "cb");
        if (mCheck != null)
        {
            // OnCheckBox writes the checked state into ChatManager.mCheckBox for the current
            // channel.
            mCheck.onClickEvent=OnCheckBox;
        }

        mRedBagBtn = ObjectCommon.GetChildUIButton(gg,"redBtn");
        if (null != mRedBagBtn)
        {
            EventDelegate.Set(mRedBagBtn.onClick,new EventDelegate.Callback(OnClickRedBag));
        }


        // Each of these four registrations has a matching RemoveProcessFunction in OnRemove, which
        // keeps the manager from calling back into a removed panel.
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGetFaceIcon, OnFaceChanged);
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GENewChatChanged, OnChatContentChanged);
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGroupChat, OnGroupChat);
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEUITeamIdentityChanged, OnTeamChat);

        // Lets ChatManager clear this panel's rows through its mUIClear delegate. OnRemove
        // unsubscribes.
        Singleton<ChatManager>.GetInstance().mUIClear += Clear;

        hasLockScroll = false;
    }

    /// <summary>
    /// showParam may be a List&lt;string&gt;. Element 0 is a channel name, and any later elements
    /// are text to append to the input. Without a list, the cached draft is restored instead.
    /// </summary>
    public override void OnShow(System.Object showParam=null)
    {
        // Hooks the voice playback start and end callbacks while the panel is shown. OnClose sets
        // both to null.
        VoiceManager.instance.SetRecordEvent(PlayRecordEvent, PlayRecordEventEnd);

        List<string> var = showParam as List<string>;
        if (var == null)
        {
            // The draft saved by OnClose is restored once and then cleared in the manager, so it
            // is not restored again.
            if (!string.IsNullOrEmpty(Singleton<ChatManager>.GetInstance().mChatCacheStr) && mInputLabel != null)
            {
                mInputLabel.value = Singleton<ChatManager>.GetInstance().mChatCacheStr;
                Singleton<ChatManager>.GetInstance().mChatCacheStr = string.Empty;
            }
            DefaultChannel();
        }
        else
        {
            if (var.Count > 0)
            {
                TChatChannel showChannel = TChatChannel.clientChannelCount;
                try
                {
                    // Parses the name ignoring case, so "Guild" and "guild" both map to guild. If
                    // parsing fails, the exception is logged, and clientChannelCount is still
                    // passed to SetUIChatChannel below.
                    showChannel = (TChatChannel)System.Enum.Parse(typeof(TChatChannel), var[0], true);
                }
                catch
                {
                    UnityEngine.Debug.Log("Enum.Parse(typeof(TChatChannel) error");
                }

                Singleton<ChatManager>.GetInstance().SetUIChatChannel(showChannel);
            }

            if (mInputLabel != null)
            {
                // With ITEM_LINK_NUM 2, "x&y&z" splits into 3 parts and the input is replaced by
                // the new elements. Otherwise the new elements are appended only while the input
                // has at most 2 '$'-separated parts.
                string[] strArr = mInputLabel.value.Split('&');
                if (strArr.Length >= ITEM_LINK_NUM+1)
                {
                    mInputLabel.value = string.Empty;
                    for (int i = 1; i < var.Count; i++)
                    {
                        mInputLabel.value += var[i];
                    }
                }
                else
                {
                    string[] strArr1 = mInputLabel.value.Split('$');
                    if (strArr1.Length <= ITEM_LINK_NUM)
                    {
                        for (int i = 1; i < var.Count; i++)
                        {
                            mInputLabel.value += var[i];
                        }
                    }
                    else
                    {
                        FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("ITEM_LINK_LIMIT");
                    }
                }
            }
            // Called after SetUIChatChannel, so DefaultChannel reads the channel that was just
            // requested.
            DefaultChannel();
        }
        var = null;

        OpenUI();
    }
    /// <summary>
    /// Re-enables the close collider that OnCloseClick turned off, and marks the window as open.
    /// </summary>
    void OpenUI()
    {
        if (mBoxCollider != null)
        {
            mBoxCollider.enabled = true;
        }
        ChatPanelOpen = true;
    }
    /// <summary>
    /// Handles a chosen expression only while the panel is active. The event's string is the text
    /// to insert. The expression count is recomputed from the current input, so text the user
    /// deleted is no longer counted.
    /// </summary>
    private void OnFaceChanged(ClientEvent eve)
    {
        if (this.gameObject.activeSelf && eve != null)
        {
            if (mInputLabel != null)
            {
                string inputstring = string.Empty;
                eve.GetParameterString(ref inputstring);
                if (string.IsNullOrEmpty(mInputLabel.value))
                {
                    mFaceCount = 0;
                }
                else
                {
                    //获取表情数量
                    int num = Singleton<ExpressionManager>.GetInstance().GetPhraseExpressionsNum(mInputLabel.value);
                    mFaceCount = num;
                }

                // With ChatFaceMax 5 and an input that already holds 5 expressions, FACE_TOOMUCH
                // is shown and nothing is appended.
                if (mFaceCount >= xyjClient.Setting.ChatFaceMax)
                {
                    FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("FACE_TOOMUCH");
                    return;
                }

                mFaceCount++;
                mInputLabel.value += inputstring;
            }
        }
    }
    /// <summary>
    /// Saves the checkbox state for the manager's current UI channel, using the channel's integer
    /// value as the index. The write is skipped if mCheckBox is too short for that index.
    /// </summary>
    private void OnCheckBox()
    {
        if (mCheck == null)
        {
            return;
        }
        bool bChecked = mCheck.isChecked;
        if (Singleton<ChatManager>.GetInstance().mCheckBox.Count > (int)Singleton<ChatManager>.GetInstance().GetUIChatChannel())
        {
            Singleton<ChatManager>.GetInstance().mCheckBox[(int)Singleton<ChatManager>.GetInstance().GetUIChatChannel()] = bChecked;
        }
        if (bChecked == false)
        {
            // Unchecking also calls ChatManager.ClearAutoData.
            Singleton<ChatManager>.GetInstance().ClearAutoData();
        }
    }

    #region 主频道显示
    /// <summary>
    /// Makes the send channel and pressed tab match the manager's UI channel. While GetIsGuide() is
    /// true, only the guild tab is pressed, and the send channel and title are left as they were.
    /// </summary>
    void DefaultChannel()
    {
        if (!Singleton<ChatManager>.GetInstance().GetIsGuide())
        {
        mChatChannel = Singleton<ChatManager>.GetInstance().GetUIChatChannel();
            SetChatChannel(mChatChannel);
            // synthetical, activity and any other unlisted channel fall through to the default
            // case and press the universe tab.
            switch (mChatChannel)
            {
                case TChatChannel.callFriend:
                    if (mFormTeamTab != null)
                    {
                        mFormTeamTab.pressed = true;
                    }
                    break;
                case TChatChannel.universe:
                    if (mUniverseTab != null)
                    {
                        mUniverseTab.pressed = true;
                    }
                    break;
                case TChatChannel.guild:
                    if (mGuildTab != null)
                    {
                        mGuildTab.pressed = true;
                    }
                    break;
                case TChatChannel.team:
                    if (mTeamTab != null)
                    {
                        mTeamTab.pressed = true;
                    }
                    break;
                case TChatChannel.system:
                    if (mSystemTab != null)
                    {
                        mSystemTab.pressed = true;
                    }
                    break;
                case TChatChannel.camp:
                    if (mBattleTab != null)
                    {
                        mBattleTab.pressed = true;
                    }
                    break;
                case TChatChannel.spanhorn:
                    if (mDuelTab != null)
                    {
                        mDuelTab.pressed = true;
                    }
                    break;
                default:
                    if (mUniverseTab != null)
                    {
                        mUniverseTab.pressed = true;
                    }
                    break;
            }
        }
        else
        {
            if (mGuildTab != null)
            {
                mGuildTab.pressed = true;
            }
        }

    }
    #endregion

    #region 群组聊天
    private void OnGroupChat(ClientEvent eve)
    {

    }

    #endregion

    #region 组队聊天
    private void OnTeamChat(ClientEvent eve)
    {

    }
    #endregion

    /// <summary>
    /// go.name was set by DisposeNameString to "id:name:role:gender". Fewer than four ':'-separated
    /// parts, for example an empty name, means no menu event is raised.
    /// </summary>
    public void OnHeadClick(GameObject go)
    {
        string[] strArr = go.name.Split(':');
        if (strArr.Length >= 4)
        {
            string id = strArr[0];
            string name = strArr[1];
            string role = strArr[2];
            string gender = strArr[3];

            // Queues a GEUIShowMenuPanel event carrying the four fields as strings, in this order.
            ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUIShowMenuPanel);
            if (null != eve)
            {
                eve.SetID(GameEventID.GEUIShowMenuPanel);
                eve.AddParameter(id);
                eve.AddParameter(name);
                eve.AddParameter(role);
                eve.AddParameter(gender);
            }
        }
    }

    #region 播放录音
    //播放录音
    public void OnVoiceBgClick(GameObject go)
    {
        if (VoiceManager.instance.mIsVoicePlaying)
        {
            VoiceManager.instance.StopVoice();
        }
        else
        {
            string name = go.name;
            VoiceManager.instance.PlayVoice(name);
            Singleton<ChatManager>.GetInstance().ClearAutoData();
        }
    }
    //播放录音效果
    void SetVoiceBg(GameObject go)
    {
        if (go != null)
        {
            UISprite sp = ObjectCommon.GetChildUISprite(go, "bg");
        }
    }
    //按下时事件
    public void OnVoicePress(GameObject go, bool isPressed)
{
        //是否有喇叭
        if (!CheckSpanHornEnough() || !IsCheckCanSendVoice())
        {
            return;
        }
    if (isPressed)
    {
        // SendChatMessage is registered as the callback before recording starts, so the finished
        // recording's text goes to mChatChannel.
        VoiceManager.instance.SetMessageDlg(SendChatMessage);
        VoiceManager.instance.StartRecord(mChatChannel, 0);
    }
    else
    {
        VoiceManager.instance.StopRecord();
        }
}

    /// <summary>
    /// Called back by VoiceManager with the text to send; privateText is not read here. On
    /// spanhorn, the first bag slot holding the configured cost item is passed, and -1 (none found)
    /// becomes 0.
    /// </summary>
    private void SendChatMessage(string privateText, string sendText)
	{
        uint sheetid = 0;
        if (mChatChannel == TChatChannel.spanhorn)
        {
            int pos = Singleton<PlayerInvManager>.GetInstance().GetSheetFirstSlotId(xyjClient.Setting.SpanChatCostItem, TItemAssemble.enBagEquip);
            sheetid = (uint)(pos == -1 ? 0 : pos);
        }

        Singleton<ChatManager>.GetInstance().SendChannelChat(mChatChannel, sendText, 
              false, sheetid);
	}


    //播放IMG
    void PlayRecordEvent(string recordId, string time)
    {
        string tempString = VoiceManager.instance.GetPlayStateString(true, recordId, time, false);
        RefushString(recordId, tempString);
    }

    /// <summary>
    /// Looks for the first row whose stored content contains the record id at a position after 0.
    /// It updates that row's stored content and its label, then stops. An empty id, or no match,
    /// changes nothing.
    /// </summary>
    private void RefushString(string child, string refString)
    {
        if (string.IsNullOrEmpty(child))
        {
            return;
        }

        for (int i = 0; i < mUIChatInfoList.Count; i++)
        {
            UIChatInfo temp = mUIChatInfoList[i];
            if (temp == null || string.IsNullOrEmpty(temp.content))
            {
                continue;
            }

            int index = temp.content.IndexOf(child);
            if (index > 0)
            {
                temp.content = refString;
                temp.richlabel.text = refString;
                return;
            }
        }
    }

    //播放IMG取消
    void PlayRecordEventEnd(string recordId, string time)
    {
        string tempString = VoiceManager.instance.GetPlayStateString(false, recordId, time, false);
        RefushString(recordId, tempString);
    }

    /// <summary>
    /// Checks the manager's UI channel, not mChatChannel. Team requires being in a team and guild
    /// requires a guild id above 0, each showing its own message on failure; every other channel
    /// passes.
    /// </summary>
    private bool IsCheckCanSendVoice()
    {
        if (Singleton<ChatManager>.GetInstance().GetUIChatChannel() == TChatChannel.team)
        {
            if (!FenteDex.Singleton<TeamManager>.GetInstance().IsInTeam())
            {
                FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CHAT_NOT_TEAM");
                return false;
            }
            else
            {
                return true;
            }
        }
        else if (Singleton<ChatManager>.GetInstance().GetUIChatChannel() == TChatChannel.guild)
        {
            if (Singleton<GuildManager>.GetInstance().m_MyGuildID <= 0)
            {
                FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CHAT_NOT_GROUP");
                return false;
            }
            else
            {
                return true;
            }
        }
        else
        {
            return true;
        }
    }
    #endregion
    /// <summary>
    /// Yields once first, so the rebuild starts on the next frame after SetShowChannel cleared the
    /// rows.
    /// </summary>
    IEnumerator CoroutineShow()
    {
        yield return 0;
        m_IsShowRecord = true;
        chatInfoList = Singleton<ChatManager>.GetInstance().GetChatInfoList(mShowChannel);
        int chatInfoNum = 0;
        if (null != chatInfoList)
        {
            ChatManager.ChatInfo info = null;
            for (int i = 0; i < chatInfoList.Count; i++)
            {
                info = chatInfoList[i];
                if (info == null)
                {
                    continue;
                }
                if (i == (chatInfoList.Count - 1))
                {
                    // The last entry's timeDiff becomes mLastChatTime, which OnChatContentChanged
                    // uses to decide whether to insert a time notice before the next live message.
                    Singleton<ChatManager>.GetInstance().mLastChatTime = info.timeDiff;
                }

                // The classification matches OnChatContentChanged. Own messages, found by IsMySelf
                // or IsMySelfEx, use the Self templates. Red bags use the red templates, and
                // red-bag system entries become notices. Only text-type rows add to chatInfoNum.
                if (FenteDex.Singleton<FriendManager>.GetInstance().IsMySelf(info.fullId))
                {
                    switch (info.type)
                    {
                        case EChatSysType.enMessage:
                            {
                                AddMessage(MessageType.Self, info.name, info.content, info.role, info.gender, info.headIcon);
                                ++chatInfoNum;
                                break;
                            }
                        case EChatSysType.enRedBag:
                            {
                                AddMessage(MessageType.SelfRed, info.name, info.content, info.role, info.gender, info.headIcon, info.redId);
                                break;
                            }
                        case EChatSysType.enRedBagSystem:
                            {
                                AddMessage(MessageType.SystemNotice, info.name, info.content, info.role, info.gender, info.headIcon);
                                break;
                            }
                        default:
                            {
                                AddMessage(MessageType.Self, info.name, info.content, info.role, info.gender, info.headIcon);
                                ++chatInfoNum;
                                break;
                            }
                    }
                }
                else if (FenteDex.Singleton<FriendManager>.GetInstance().IsMySelfEx(info.fullId))
                {
                    switch (info.type)
                    {
                        case EChatSysType.enMessage:
                            {
                                AddMessage(MessageType.Self, info.name, info.content, info.role, info.gender, info.headIcon);
                                ++chatInfoNum;
                                break;
                            }
                        case EChatSysType.enRedBag:
                            {
                                AddMessage(MessageType.SelfRed, info.name, info.content, info.role, info.gender, info.headIcon, info.redId);
                                break;
                            }
                        case EChatSysType.enRedBagSystem:
                            {
                                AddMessage(MessageType.SystemNotice, info.name, info.content, info.role, info.gender, info.headIcon);
                                break;
                            }
                        default:
                            {
                                AddMessage(MessageType.Self, info.name, info.content, info.role, info.gender, info.headIcon);
                                ++chatInfoNum;
                                break;
                            }
                    }
                }
                else
                {
                    switch (info.type)
                    {
                        case EChatSysType.enMessage:
                            {
                                AddMessage(MessageType.Other, info.name, info.content, info.role, info.gender, info.headIcon);
                                ++chatInfoNum;
                                break;
                            }
                        case EChatSysType.enRedBag:
                            {
                                AddMessage(MessageType.OtherRed, info.name, info.content, info.role, info.gender, info.headIcon,info.redId);
                                break;
                            }
                        case EChatSysType.enRedBagSystem:
                            {
                                AddMessage(MessageType.SystemNotice, info.name, info.content, info.role, info.gender, info.headIcon);
                                break;
                            }
                        default:
                            {
                                AddMessage(MessageType.Other, info.name, info.content, info.role, info.gender, info.headIcon);
                                ++chatInfoNum;
                                break;
                            }
                    }
                }

                // Yields after entries 0, 4, 8 and so on, so a long history is built over several
                // frames instead of one.
                if ((i % 4) == 0)
                {
                    yield return 0;
                }
            }

            // When the counted text rows exceed the limit, the same number of entries is removed
            // from the front of the history list. With a limit of 50 and 53 text rows, the 3
            // oldest entries are removed, whatever their type.
            int maxCount = xyjClient.Setting.Chat.ChatMaxInfoCount;
            if (chatInfoNum > maxCount)
            {
                int deleteCount = chatInfoNum - maxCount;
                for (int i = 0; i < deleteCount; i++)
                {
                    if (chatInfoList.Count > 0)
                    {
                        chatInfoList.RemoveAt(0);
                    }
                }
            }
        }

        if (mDragPanel != null)
        {
            mDragPanel.MoveToBottom();
        }
        m_IsShowRecord = false;
    }

    /// <summary>
    /// Voice is allowed only when Setting.VoiceChannels contains the channel's integer value; a
    /// missing Setting or list means false.
    /// </summary>
    bool CanSendVoice(TChatChannel channelType)
    {
        if (xyjClient.Setting == null || xyjClient.Setting.VoiceChannels == null)
        {
            return false;
        }
        int channel = (int)channelType;
        if (xyjClient.Setting.VoiceChannels.Contains(channel))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Switches between voice and text input. It returns early if any of the five widgets is null.
    /// The channel must allow voice and the player's VIP level must reach VoiceFunVipLevel.
    /// </summary>
    public void OnChatTypeChanged()
    {
        if (mVoiceSend == null || mTypeVoice == null || mTypeText == null || mInputObj == null || mBack == null)
        {
            return;
        }

        bool can = CanSendVoice(mChatChannel);
        if (!can)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CHAT_NOT_VOICE");
            return;
        }

        UserEntity entity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (entity == null)
        {
            return;
        }
        int val = entity.GetVipLevelValue();
        if (val < xyjClient.Setting.VoiceFunVipLevel)
        {
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("VIP_LEVEL_LOW");
            return;
        }

        // isAct is the current state of the voice button. If the button is showing, it is hidden
        // and the text input and back sprite are shown, and the reverse when it is hidden.
        bool isAct = mVoiceSend.activeSelf;
        mVoiceSend.SetActive(!isAct);
        mBack.gameObject.SetActive(isAct);
        mInputObj.SetActive(isAct);
        mTypeVoice.SetActive(isAct);
        mTypeText.SetActive(!isAct);
    }

    /// <summary>
    /// Channels above 15 are ignored. Setting mLastChatTime to 0 means the first live message after
    /// a switch never gets a time notice.
    /// </summary>
    void SetChatChannel(TChatChannel channel)
    {
        if ((int)channel > 15)
        {
            return;
        }

        mChatChannel = channel;

        if (mChatChannel == TChatChannel.guild && FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildID > 0)
        {
            if (Singleton<GuildManager>.GetInstance().GetlocalShard() == 0)
            {
                if (null != mRedBagBtn)
                {
                    mRedBagBtn.gameObject.SetActive(true);
                }
            }
            else
            {
                if (null != mRedBagBtn)
                {
                    mRedBagBtn.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            if (null != mRedBagBtn)
            {
                mRedBagBtn.gameObject.SetActive(false);
            }
        }

        Singleton<ChatManager>.GetInstance().mLastChatTime = 0;

        if (mChatNameLabel == null)
        {
            return;
        }

        // Sets the title text for the channel; activity uses the "chat_mode_battle" key, and
        // unlisted channels use the synthetical title.
        switch (channel)
        {
            case TChatChannel.synthetical:
                mChatNameLabel.text = StringManager.instance().GetStaticStringVal("chat_mode_synthetical");
                break;
            case TChatChannel.universe:
                mChatNameLabel.text = StringManager.instance().GetStaticStringVal("chat_mode_world");
                break;
            case TChatChannel.guild:
                mChatNameLabel.text = StringManager.instance().GetStaticStringVal("chat_mode_guild");
                break;
            case TChatChannel.team:
                mChatNameLabel.text = StringManager.instance().GetStaticStringVal("chat_mode_team");
                break;
            case TChatChannel.activity:
                mChatNameLabel.text = StringManager.instance().GetStaticStringVal("chat_mode_battle");
                break;
            case TChatChannel.system:
                mChatNameLabel.text = StringManager.instance().GetStaticStringVal("chat_mode_system");
                break;
            case TChatChannel.callFriend:
                mChatNameLabel.text = StringManager.instance().GetStaticStringVal("chat_mode_cteam");
                break;
            case TChatChannel.camp:
                mChatNameLabel.text = StringManager.instance().GetStaticStringVal("chat_mode_camp");
                break;
            case TChatChannel.spanhorn:
                mChatNameLabel.text = StringManager.instance().GetStaticStringVal("chat_mode_span");
                break;
            default:
                mChatNameLabel.text = StringManager.instance().GetStaticStringVal("chat_mode_synthetical");
                break;
        }
    }

    /// <summary>
    /// Changes the displayed history. Channels above 15 are ignored. On spanhorn the input is
    /// limited to HornLimitCharacter characters; any other channel sets 0, which NGUI's UIInput
    /// treats as no limit.
    /// </summary>
    void SetShowChannel(TChatChannel channel)
    {
        if ((int)channel > 15)
        {
            return;
        }

        mShowChannel = channel;

        if (mInputLabel != null)
        {
            mInputLabel.characterLimit = channel == TChatChannel.spanhorn ? xyjClient.Setting.HornLimitCharacter : 0;
            SetInputDefultValue();
        }

        // Maps the show channel onto the manager's UI channel. system is stored as synthetical,
        // and guild is stored only while GetIsGuide() is false.
        switch (channel)
        {
            case TChatChannel.synthetical:
                Singleton<ChatManager>.GetInstance().SetUIChatChannel(TChatChannel.synthetical);
                break;
            case TChatChannel.universe:
                Singleton<ChatManager>.GetInstance().SetUIChatChannel(TChatChannel.universe);
                break;
            case TChatChannel.guild:
                if (!Singleton<ChatManager>.GetInstance().GetIsGuide())
                {
                    Singleton<ChatManager>.GetInstance().SetUIChatChannel(TChatChannel.guild);
                }
                break;
            case TChatChannel.team:
                Singleton<ChatManager>.GetInstance().SetUIChatChannel(TChatChannel.team);
                break;
            case TChatChannel.activity:
                Singleton<ChatManager>.GetInstance().SetUIChatChannel(TChatChannel.activity);
                break;
            case TChatChannel.system:
                Singleton<ChatManager>.GetInstance().SetUIChatChannel(TChatChannel.synthetical);
                break;
            case TChatChannel.callFriend:
                Singleton<ChatManager>.GetInstance().SetUIChatChannel(TChatChannel.callFriend);
                break;
            case TChatChannel.camp:
                Singleton<ChatManager>.GetInstance().SetUIChatChannel(TChatChannel.camp);
                break;
            case TChatChannel.spanhorn:
                Singleton<ChatManager>.GetInstance().SetUIChatChannel(TChatChannel.spanhorn);
                break;
            default:
                break;
        }

        ClearChat();
        // The coroutine is started by name, so it can be stopped by name. Stopping it first keeps
        // two replays from adding rows at once.
        StopCoroutine("CoroutineShow");
        m_IsShowRecord = false;
        StartCoroutine("CoroutineShow");
    }

    void SetChatVoice()
    {
    }
    #region 频道响应
    /// <summary>
    /// Each tab handler sets the send channel, then the show channel, so SetShowChannel's
    /// placeholder reads the new mChatChannel. It then restores the checkbox from mCheckBox and
    /// calls ClearAutoData. The callFriend tab also hides the input row and shows mTeamLabel.
    /// </summary>
    void OnFormTeamClicked(ExUIWidget sender)
    {
        SetChatChannel(TChatChannel.callFriend);
        SetShowChannel(TChatChannel.callFriend);
        if (mInputObje != null)
        {
            mInputObje.SetActive(false);
        }
        if (mTeamLabel != null)
        {
            mTeamLabel.SetActive(true);
        }

        
        // The fixed number guards the list length before the lookup, which is indexed by the
        // manager's current UI channel.
        if (6 < Singleton<ChatManager>.GetInstance().mCheckBox.Count && mCheck!=null)
        {
            mCheck.isChecked = Singleton<ChatManager>.GetInstance().mCheckBox[(int)Singleton<ChatManager>.GetInstance().GetUIChatChannel()];
        }
        Singleton<ChatManager>.GetInstance().ClearAutoData();
        SetChatVoice();
    }

    void OnSyntheticalClicked(ExUIWidget sender)
    {
        SetChatChannel(TChatChannel.synthetical);
        SetShowChannel(TChatChannel.synthetical);
        SetChatVoice();
    }

    void OnUniverseClicked(ExUIWidget sender)
    {
        SetChatChannel(TChatChannel.universe);
        SetShowChannel(TChatChannel.universe);
        if (mInputObje != null)
        {
            mInputObje.SetActive(true);
        }
        if (mTeamLabel != null)
        {
            mTeamLabel.SetActive(false);
        }
        if (7 < Singleton<ChatManager>.GetInstance().mCheckBox.Count && mCheck != null)
        {
            mCheck.isChecked = Singleton<ChatManager>.GetInstance().mCheckBox[(int)Singleton<ChatManager>.GetInstance().GetUIChatChannel()];
        }
        Singleton<ChatManager>.GetInstance().ClearAutoData();
        SetChatVoice();
    }

    void OnGuildClicked(ExUIWidget sender)
    {
        SetChatChannel(TChatChannel.guild);
        SetShowChannel(TChatChannel.guild);
        if (mInputObje != null)
        {
            mInputObje.SetActive(true);
        }
        if (mTeamLabel != null)
        {
            mTeamLabel.SetActive(false);
        }
        if (3 < Singleton<ChatManager>.GetInstance().mCheckBox.Count && mCheck!=null)
        {
            mCheck.isChecked = Singleton<ChatManager>.GetInstance().mCheckBox[(int)Singleton<ChatManager>.GetInstance().GetUIChatChannel()];
        }
        Singleton<ChatManager>.GetInstance().ClearAutoData();
        SetChatVoice();
    }

    void OnTeamClicked(ExUIWidget sender)
    {
        SetChatChannel(TChatChannel.team);
        SetShowChannel(TChatChannel.team);
        if (mInputObje != null)
        {
            mInputObje.SetActive(true);
        }
        if (mTeamLabel != null)
        {
            mTeamLabel.SetActive(false);
        }
        if (2 < Singleton<ChatManager>.GetInstance().mCheckBox.Count && mCheck!=null)
        {
            mCheck.isChecked = Singleton<ChatManager>.GetInstance().mCheckBox[(int)Singleton<ChatManager>.GetInstance().GetUIChatChannel()];
        }
        Singleton<ChatManager>.GetInstance().ClearAutoData();
        SetChatVoice();
    }

    /// <summary>
    /// The system tab hides the input row. SetShowChannel stores synthetical as the manager's UI
    /// channel, so the checkbox lookup reads synthetical's index.
    /// </summary>
    void OnSystemClicked(ExUIWidget sender)
    {
        SetChatChannel(TChatChannel.system);
        SetShowChannel(TChatChannel.system);
        if (mInputObje != null)
        {
            mInputObje.SetActive(false);
        }
        if (mTeamLabel != null)
        {
            mTeamLabel.SetActive(false);
        }
        if (8 < Singleton<ChatManager>.GetInstance().mCheckBox.Count && mCheck!=null)
        {
            mCheck.isChecked = Singleton<ChatManager>.GetInstance().mCheckBox[(int)Singleton<ChatManager>.GetInstance().GetUIChatChannel()];
        }

        Singleton<ChatManager>.GetInstance().ClearAutoData();
        SetChatVoice();
    }

    void OnBattleClicked(ExUIWidget sender)
    {
        SetChatChannel(TChatChannel.camp);
        SetShowChannel(TChatChannel.camp);
        if (mInputObje != null)
        {
            mInputObje.SetActive(true);
        }
        if (mTeamLabel != null)
        {
            mTeamLabel.SetActive(false);
        }
        if (5 < Singleton<ChatManager>.GetInstance().mCheckBox.Count && mCheck!=null)
        {
            mCheck.isChecked = Singleton<ChatManager>.GetInstance().mCheckBox[(int)Singleton<ChatManager>.GetInstance().GetUIChatChannel()];
        }
        Singleton<ChatManager>.GetInstance().ClearAutoData();
        SetChatVoice();
    }

    void OnDuelClicked(ExUIWidget sender)
    {
        SetChatChannel(TChatChannel.spanhorn);
        SetShowChannel(TChatChannel.spanhorn);
        if (mInputObje != null)
        {
            mInputObje.SetActive(true);
        }
        if (mTeamLabel != null)
        {
            mTeamLabel.SetActive(false);
        }
        if (14 < Singleton<ChatManager>.GetInstance().mCheckBox.Count && mCheck != null)
        {
            mCheck.isChecked = Singleton<ChatManager>.GetInstance().mCheckBox[(int)Singleton<ChatManager>.GetInstance().GetUIChatChannel()];
        }

        Singleton<ChatManager>.GetInstance().ClearAutoData();
        SetChatVoice();
    }

    /// <summary>
    /// Requests the red-bag list and count from the server, then opens the giving window.
    /// </summary>
    void OnClickRedBag()
    {
        T3MsgHandle.MsgGuild.SendRedBagListRequest();
        T3MsgHandle.MsgGuild.SendRedBagCountRequest();
        GameUIManager.instance.ShowWindow("guild_hbgive_panel");
    }
    #endregion
        #region 面板操作

    /// <summary>
    /// Stops any replay, unhooks voice callbacks and closes the expression window. It then saves
    /// the unsent input as mChatCacheStr, which the next OnShow restores.
    /// </summary>
    public override void OnClose()
    {
        StopAllCoroutines();
        m_IsShowRecord = false;
        VoiceManager.instance.SetRecordEvent(null, null);
        GameUIManager.instance.CloseWindowToRollback("expression_panel");
        ClearChat();
        Singleton<ChatManager>.GetInstance().mIsFast = false;
        if(mInputLabel != null)
        {
            Singleton<ChatManager>.GetInstance().mChatCacheStr = mInputLabel.value;
        }
        ChatPanelOpen = false;
    }

        /// <summary>
        /// Clears the input and the cached draft.
        /// </summary>
        public override void OnRetureLogin()
        {
            ResetInput();
        }

    /// <summary>
    /// 移除函数
    /// </summary>
    public override void OnRemove()
    {
        FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGetFaceIcon, OnFaceChanged);
        FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GENewChatChanged, OnChatContentChanged);
        FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGroupChat, OnGroupChat);
        FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEUITeamIdentityChanged, OnTeamChat);

        Singleton<ChatManager>.GetInstance().mUIClear -= Clear;
        if (mChatObjList != null)
        {
            mChatObjList.Clear();
            mChatObjList = null;
        }

        if (mChatObjTemList != null)
        {
            mChatObjTemList.Clear();
            mChatObjTemList = null;
        }

        if (mUIChatInfoList != null)
        {
            mUIChatInfoList.Clear();
            mUIChatInfoList = null;
        }
        mInputObje = null;
        if (mHeadIconList != null)
        {
            for (int i = 0; i < mHeadIconList.Count; ++i)
            {
                if (mHeadIconList[i] != null)
                {
                    mHeadIconList[i].Clear();
                    mHeadIconList[i] = null;
                }
            }
        }
        mTeamLabel = null;
        mHeadIconList = new List<HeadIconBase>();
        #region 频道响应
        mFormTeamTab = null;
        mUniverseTab = null;
        mGuildTab = null;
        mTeamTab = null;
        mBattleTab = null;
        mSystemTab = null;
        #endregion

        #region 预置文件
        mSelfPrefab = null;
        mFriendPrefab = null;
        #endregion

        #region 游戏对象
        mParentObj = null;
        mInputObj = null;
        mVoiceSend = null;
        mTypeVoice = null;
        mTypeText = null;
        #endregion

        #region 类成员
        mDragPanel = null;
        mInputLabel = null;
        mChatNameLabel = null;
        mBack = null;
        lockButton = null;
        rollButton = null;
        mCheck = null;
        mBoxCollider = null;
        m_IsShowRecord = false;

        mDuelTab = null;

        mRedBagBtn = null;
        mSelfRedBag = null;
        mFriendRedBag = null;
        mSystemInfo = null;

        #endregion
    }

    /// <summary>
    /// Handler for ChatManager.mUIClear.
    /// </summary>
    private void Clear()
    {
        ClearChat();
    }

    /// <summary>
    /// Destroys every row object. It also clears the row, info and text-row lists, clears each head
    /// icon and resets the next-row offset to 0. If either main list is null, nothing happens.
    /// </summary>
    private void ClearChat()
    {
        if (null == (mChatObjList) || null == (mUIChatInfoList))
        {
            return;
        }

        mChatPosition = 0;
        GameObject temp = null;
        for (int i = 0, count = mChatObjList.Count; i < count; ++i)
        {
            temp = mChatObjList[i];
            if (temp != null)
            {
                temp.SetActive(false);
                GameObject.Destroy(temp);
                mChatObjList[i] = null;
            }
        }

        if (mChatObjTemList != null)
        {
            mChatObjTemList.Clear();
        }
        mChatObjList.Clear();
        mUIChatInfoList.Clear();
        if (mHeadIconList != null)
        {
            for (int i = 0; i < mHeadIconList.Count; ++i)
            {
                if (mHeadIconList[i] != null)
                {
                    mHeadIconList[i].Clear();
                    mHeadIconList[i] = null;
                }
            }
        }
        mHeadIconList = new List<HeadIconBase>();
    }

    /// <summary>
    /// Clones the template for msgType under mParentObj and lays it out through RefreshChat. The
    /// row is always added to mChatObjList, but only Self and Other rows are added to
    /// mChatObjTemList.
    /// </summary>
    private void AddMessage(MessageType msgType,
                                string name,
                                string content,
                                int role = -1,
                                int gender = -1,
                                string headIcon = "",
                                ulong redBagId = 0)
    {
        if (mChatObjList == null)
        {
            return;
        }

        GameObject child = null;
        if (msgType == MessageType.Self)
        {
            child = NGUITools.AddChild(mParentObj, mSelfPrefab);
        }
        else if (msgType == MessageType.Other)
        {
            child = NGUITools.AddChild(mParentObj, mFriendPrefab);
        }
        else if (msgType == MessageType.SelfRed)
        {
            child = NGUITools.AddChild(mParentObj, mSelfRedBag);
        }
        else if (msgType == MessageType.OtherRed)
        {
            child = NGUITools.AddChild(mParentObj, mFriendRedBag);
        }
        else if (msgType == MessageType.SystemNotice)
        {
            child = NGUITools.AddChild(mParentObj, mSystemInfo);
        }

        if (child != null)
        {
            RefreshChat(child, name, content, msgType, role, gender, headIcon,redBagId);
            mChatObjList.Add(child);

            if (msgType == MessageType.Self || msgType == MessageType.Other)
            {
                mChatObjTemList.Add(child);
            }

            // Once the text-row count passes ChatMaxInfoCount, the oldest row object is destroyed
            // and the rest are shifted up by ResetChatObjList. Only one row is removed per call.
            if (mChatObjTemList.Count > xyjClient.Setting.Chat.ChatMaxInfoCount && mChatObjList.Count > 0)
            {
                GameObject temp = mChatObjList[0];
                if (temp != null)
                {
                    mChatObjList.RemoveAt(0);
                    GameObject.Destroy(temp);
                    ResetChatObjList(mChatObjList);
                }
            }
        }
    }

    /// <summary>
    /// Moves every row up so the new first row sits at y 0. With rows at 0 and -110, -220 and next
    /// offset -330, removing the first gives temp -110. The remaining rows become 0 and -110, and
    /// the offset becomes -220.
    /// </summary>
    private void ResetChatObjList(List<GameObject> mlist)
    {
        if (null == (mlist))
        {
            return;
        }

        int temp = 0;
        if (0 < mlist.Count && null != mlist[0])
        {
            // The first row's y is cast to int, so any fractional part is dropped from the shift.
            temp = (int)(mlist[0].transform.localPosition.y);
            mChatPosition -= temp;
        }
        for (int i = 0; i < mlist.Count; ++i)
        {
            if (null == mlist[i])
                continue;

            mlist[i].transform.localPosition = new Vector3(mlist[i].transform.localPosition.x, mlist[i].transform.localPosition.y - temp, mlist[i].transform.localPosition.z);
        }

    }

    //字符解析
    private string DisposeNameString(string sourceString)
    {
        string dispString = string.Empty;

        //检索[E=
        int frontIndex = sourceString.IndexOf("[E=");
        if (frontIndex < 0)
        {
            return dispString;
        }

        //获得后端]位置
        int behindIndex = sourceString.IndexOf("]", frontIndex);

        //过滤得到插入字符
        string tempString = sourceString.Substring(frontIndex+3, behindIndex - frontIndex -3);

        if (!string.IsNullOrEmpty(tempString))
        {
            string[] strArr = tempString.Split(',');
            if (strArr.Length >= 5)
            {
                dispString = strArr[1] + ":" + strArr[2] + ":" + strArr[3] + ":" + strArr[4];
            }
        }

        return dispString;
    }

    /// <summary>
    /// Fills and positions a cloned row. Empty content returns before anything is shown or
    /// recorded. Player rows grow to fit their label, red-bag rows advance a fixed 90 plus spacing,
    /// and notice rows advance a fixed 40.
    /// </summary>
    private void RefreshChat(GameObject go, string name, string content, MessageType msgType, int role = -1, int gender = -1, string headicon = "", ulong redBagId = 0)
    {
        if(mUIChatInfoList==null || string.IsNullOrEmpty(content))
        {
            return;
        }
        Vector3 localPosition = Vector3.zero;
        float odd = 0f;
        go.SetActive(true);
        if (msgType == MessageType.Self || msgType == MessageType.Other)
        {
            
            GameObject img = ObjectCommon.GetChild(go, "img", false);
            if (img != null)
            {
                img.SetActive(false);
            }
            UILabel uiTime = ObjectCommon.GetChildComponent<UILabel>(go, "time");
            GameObject voiceObj = ObjectCommon.GetChild(go, "voice", false);
            GameObject voiceImagObj = ObjectCommon.GetChild(go, "voice/img", false);
            NewUIRichLabel uivoiceLabel = ObjectCommon.GetChildNewUIRichLabel(go, "l2");
            NewUIRichLabel l0 = ObjectCommon.GetChildNewUIRichLabel(go, "l0");
            NewUIRichLabel uiLabel;
            //文字表情占地
            int IMGScendH = 0;
            int IMGScendW = 0;
            // Voice content is split on ':' and needs at least four parts. Part 1 is the length in
            // seconds, part 2 the text shown, and part 3 the record id used as the bg object's
            // name. "Voice$$a:5:hi:r1" gives a 5 s, 57-pixel-wide bubble.
            if (content.Contains("Voice$$"))
            {
                //语音
                if (voiceObj != null)
                {
                    voiceObj.SetActive(true);
                }
                if (uivoiceLabel != null)
                {
                    uivoiceLabel.gameObject.SetActive(xyjClient.mADIDConfg.VoiceChat);
                }
                if (l0 != null)
                {
                    l0.gameObject.SetActive(false);    
                }
                //Voice$$recordID:用户时间
                if (voiceImagObj != null)
                {
                    voiceImagObj.SetActive(true);
                }
                UISprite bg = ObjectCommon.GetChildComponent<UISprite>(voiceObj, "bg");
                uiLabel = uivoiceLabel;
                // Extra height and width for voice rows, added to the bubble size below.
                IMGScendH = 20;//文字相对于背景的偏移量,这个值是算出来的
                IMGScendW = 26;
                int time = 0;
                string[] strs = content.Split(':');
                if (strs.Length >= 4)
                {
                    int.TryParse(strs[1], out time);
                    content = strs[2];
                    if (bg != null)
                    {
                        bg.name = strs[3];//为了录音播放区分播放的是哪一段
                    }
                }
                if (bg != null)
                {
                    // Bubble width grows 3 pixels per second from a 42-pixel base; a failed parse
                    // leaves time 0, giving 42 by 42.
                    bg.SetDimensions(42 + 3 * time, 42);
                }
                if (uiTime != null)
                {
                    uiTime.text = time + "s";
                }
                if (bg != null)
                {
                    UIEventListener.Get(bg.gameObject).onClick = OnVoiceBgClick;
                }
            }
            else
            {
                if (voiceImagObj != null)
                {
                    voiceImagObj.SetActive(false);
                }
                if (voiceObj != null)
                {
                    voiceObj.SetActive(false);
                }
                if (uivoiceLabel != null)
                {
                    uivoiceLabel.gameObject.SetActive(false);    
                }
                if (l0 != null)
                {
                    l0.gameObject.SetActive(true);
                }
                if (uiTime != null)
                {
                    uiTime.gameObject.SetActive(false);
                }

                uiLabel = l0;
            }

            NewUIRichLabel l1 = ObjectCommon.GetChildNewUIRichLabel(go, "l1");
            UISprite bk2 = ObjectCommon.GetChildComponent<UISprite>(go, "ss0");

            UISprite ssicon = ObjectCommon.GetChildUISlicedSprite(go, "ss_icon");
            if (ssicon != null)
            {
                // The icon's name carries the player fields that OnHeadClick splits when the icon
                // is clicked.
                ssicon.name = this.DisposeNameString(name);
                UIEventListener.Get(ssicon.gameObject).onClick = OnHeadClick;
            }
            HeadIconBase head = new HeadIconBase();
            if (mHeadIconList == null)
            {
                mHeadIconList = new List<HeadIconBase>();
            }
            mHeadIconList.Add(head);
            UITexture headtex = ObjectCommon.GetChildUITexture(go,"head_tex");
            if (head!=null)
            {
                head.SetIcon(ssicon, headtex);
            }

            if (uiLabel != null)
            {
                uiLabel.text = content;
            }

            if (l1 != null)
            {
                l1.text = name;
            }

            // Bubble size is label size plus the sprite's borders, plus the voice extras. With
            // label height 40, borders 10 and 10 and text content, odd is 60; with
            // ChatItemInterval 10, the next row starts 70 lower.
            if (bk2 != null && l0 != null)
            {
                localPosition = bk2.localSize;
                localPosition.y = odd = uiLabel.showHight + bk2.border.y + bk2.border.w + IMGScendH;
                localPosition.x = uiLabel.showWidth + bk2.border.x + bk2.border.z + IMGScendW;

                bk2.SetDimensions((int)localPosition.x, (int)localPosition.y);
            }

            // A role of 0 or more loads the player's own icon data; the default -1 falls back to a
            // fixed default head sprite.
            if (role >= 0)
            {
                if (head!=null)
                {
                    head.SetIconData(gender, role, headicon);
                }
            }
            else
            {
                if (head!=null)
                {
                    head.SetSpriteIcon("hea", "bl", DefaultIconType.DIT_Head);
                }
            }

            localPosition = go.transform.localPosition;
            localPosition.y = mChatPosition;
            go.transform.localPosition = localPosition;
            mChatPosition = mChatPosition - (odd + xyjClient.Setting.ChatItemInterval);
            // Player rows store l0 as their label and 0 as the red-bag id.
            UIChatInfo chatInfo = new UIChatInfo(msgType, name, content, l0, headicon,0);
            mUIChatInfoList.Add(chatInfo);
        }
        else if (msgType == MessageType.SelfRed || msgType == MessageType.OtherRed)
        {
            NewUIRichLabel l1 = ObjectCommon.GetChildNewUIRichLabel(go, "l1");
            NewUIRichLabel l2 = ObjectCommon.GetChildNewUIRichLabel(go, "l2");
            UIButton bk2 = ObjectCommon.GetChildUIButton(go, "ss0");
            if (null != bk2)
            {
                // The clicked bubble passes this row's red-bag id to OnClickGetRedBag.
                EventDelegate.Set(bk2.onClick, new EventDelegate.CallbackByParameterEx(OnClickGetRedBag), redBagId);
            }
            UISprite ssicon = ObjectCommon.GetChildUISlicedSprite(go, "ss_icon");
            if (ssicon != null)
            {
                ssicon.name = this.DisposeNameString(name);
                UIEventListener.Get(ssicon.gameObject).onClick = OnHeadClick;
            }
            HeadIconBase head = new HeadIconBase();
            if (mHeadIconList == null)
            {
                mHeadIconList = new List<HeadIconBase>();
            }
            mHeadIconList.Add(head);
            UITexture headtex = ObjectCommon.GetChildUITexture(go, "head_tex");
            if (head != null)
            {
                head.SetIcon(ssicon, headtex);
            }

            if (l2 != null)
            {
                l2.text = content;
            }

            if (l1 != null)
            {
                l1.text = name;
            }

            if (role >= 0)
            {
                if (head != null)
                {
                    head.SetIconData(gender, role, headicon);
                }
            }
            else
            {
                if (head != null)
                {
                    head.SetSpriteIcon("hea", "bl", DefaultIconType.DIT_Head);
                }
            }

            localPosition = go.transform.localPosition;
            localPosition.y = mChatPosition;
            go.transform.localPosition = localPosition;
            mChatPosition = mChatPosition - (90 + xyjClient.Setting.ChatItemInterval);
            UIChatInfo chatInfo = new UIChatInfo(msgType, name, content, l2, headicon,redBagId);
            mUIChatInfoList.Add(chatInfo);
        }
        else if (msgType == MessageType.SystemNotice)
        {
            NewUIRichLabel l3 = ObjectCommon.GetChildNewUIRichLabel(go, "l3");
            if (null != l3)
            {
                l3.text = content;
            }
            UISprite bk2 = ObjectCommon.GetChildComponent<UISprite>(go, "ss0");
            if (bk2 != null && l3 != null)
            {
                localPosition = bk2.localSize;
                // Notice bubbles are sized to their label, but the next-row offset always moves by
                // a fixed 40, not by this height.
                localPosition.y = odd = l3.showHight + bk2.border.y + bk2.border.w;
                localPosition.x = l3.showWidth + bk2.border.x + bk2.border.z;

                bk2.SetDimensions((int)localPosition.x, (int)localPosition.y);
            }

            localPosition = go.transform.localPosition;
            localPosition.y = mChatPosition;
            go.transform.localPosition = localPosition;
            mChatPosition = mChatPosition - ((int)(40));
            UIChatInfo chatInfo = new UIChatInfo(msgType, name, content, l3, headicon, 0);
            mUIChatInfoList.Add(chatInfo);
        }
    }
    #endregion

    #endregion

    #region 其他事件

    /// <summary>
    /// Disables the close collider and marks the window closed before asking GameUIManager to close
    /// "chat_panel".
    /// </summary>
    private void OnCloseClick()
    {
        if (mBoxCollider != null)
        {
            mBoxCollider.enabled = false;
        }
        ChatPanelOpen = false;
        CloseUI();
        
    }

    private void CloseUI()
    {
        GameUIManager.instance.CloseWindowToRollback("chat_panel");
    }

    /// <summary>
    /// If GuildManager already has data for this unopened bag, the opening window is shown with it;
    /// otherwise an open request for the id is sent.
    /// </summary>
    private void OnClickGetRedBag(ulong redId)
    {
        ZentaRix.PBRedBag paramValue=null;
        if(Singleton<GuildManager>.GetInstance().IsHaveNoGetRedBagEx(redId,ref paramValue))
        {
            GameUIManager.instance.ShowWindow("guild_hbopen_panel", true, paramValue);
        }
        else
        {
            T3MsgHandle.MsgGuild.SendRedBagOpenRequest(redId);
        }
    }

    /// <summary>
    /// Removes the displayed rows and also clears the history list that CoroutineShow replays.
    /// </summary>
    private void OnQingchuClick(GameObject go)
    {
        Clear();
        if (chatInfoList != null)
        {
            chatInfoList.Clear();
        }
    }

    void OnExpressionBtnClick(GameObject go)
    {
        GameUIManager.instance.ShowWindow("expression_panel");
    }

    void OnSettingClick()
    {
        GameUIManager.instance.ShowWindow("channel_select_panel");
    }

    /// <summary>
    /// The order of checks is channel conditions, then empty input, then the command prefix.
    /// Synthetical text is sent on universe. Other channels pass true and the spanhorn item slot,
    /// where -1 becomes 0.
    /// </summary>
    void OnSendClick()
    {
        if (!JudgeSendCondition())
        {
            return;
        }
        if (mInputLabel == null || string.IsNullOrEmpty(mInputLabel.value))
        {
            return;
        }
        if (mInputLabel.value.Length > CMD.Length && mInputLabel.value.Substring(0, CMD.Length).ToLower() == CMD)
        {
            Singleton<ChatManager>.GetInstance().SendChannelChat(TChatChannel.system,mInputLabel.value.Substring(CMD.Length));
        }
        else
        {
            uint sheetid = 0;
            if (mChatChannel == TChatChannel.spanhorn)
            {
                int pos = Singleton<PlayerInvManager>.GetInstance().GetSheetFirstSlotId(xyjClient.Setting.SpanChatCostItem, TItemAssemble.enBagEquip);
                sheetid = (uint)(pos == -1 ? 0 : pos);
            }
            string text = mInputLabel.value;

            if(mChatChannel == TChatChannel.synthetical ){
                Singleton<ChatManager>.GetInstance().SendChannelChat(TChatChannel.universe, text);
            }else{
                Singleton<ChatManager>.GetInstance().SendChannelChat(mChatChannel, text, 
                    true, sheetid);
            }
        }

        // The input is kept when ChatManager.mIsFast is set; either way the flag is cleared after
        // each send.
        if (!Singleton<ChatManager>.GetInstance().mIsFast)
        {
            ResetInput();
        }
        Singleton<ChatManager>.GetInstance().mIsFast = false;
    }

    /// <summary>
    /// Guild, team and activity failures show a message, clear the input and return false.
    /// callFriend and system show CHAT_NOT_CHAT but do not return here, so the result rests on
    /// IsChannelValid. Spanhorn needs both the level and the horn item.
    /// </summary>
    bool JudgeSendCondition()
    {
        switch (mChatChannel)
        {
            case TChatChannel.guild:
                if (FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildID <= 0)
                    {
                    FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CHAT_NOT_GROUP");
                    ResetInput();
                    return false;
                }
                break;
            case TChatChannel.team:
                if (!FenteDex.Singleton<TeamManager>.GetInstance().IsInTeam())
                {
				FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CHAT_NOT_TEAM");
                    ResetInput();
                    return false;
                }
                break;
            case TChatChannel.activity:
                if (Singleton<DungeonManager>.GetInstance().GetDunType() != TDungeonType.Battlefield)
                {
                    FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CHAT_NOT_ACTIVITY");
                    ResetInput();
                    return false;
                }
                break;
            case TChatChannel.callFriend:
                FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CHAT_NOT_CHAT");
                break;
            case TChatChannel.system:
                FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CHAT_NOT_CHAT");
                break;
            case TChatChannel.spanhorn:
                if (!CheckSpanSpeakLevelEnough() || !CheckSpanHornEnough())
                {
                    return false;
                }
                break;
        }

        if (!Singleton<ChatManager>.GetInstance().IsChannelValid(mChatChannel))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Compares the player's level with GetSpanSpeakeLevel. With a required level of 30 and a
    /// player at 25, the message is shown with "30" as its parameter. A missing user entity also
    /// returns false.
    /// </summary>
    bool CheckSpanSpeakLevelEnough()
    {
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (user == null)
        {
            return false;
        }
        int level = Singleton<PlayerMenuManager>.GetInstance().GetSpanSpeakeLevel();
        if (user.GetLevelValue() < level)
        {
            string[] strparam=new string[1]{level.ToString()};
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowClauseText("SPAN_SPEAK_LEVEL_NOTENOUGH", strparam);
            return false;
        }
        return true;
    }
    /// <summary>
    /// 检测发送跨服端聊喇叭消耗物品是否足够
    /// </summary>
    /// <returns>若喇叭物品不足，提示物品不足返回false，若有物品返回true</returns>
    bool CheckSpanHornEnough()
    {
        if (mChatChannel == TChatChannel.spanhorn)
        {
            string itmname = Singleton<PlayerMenuManager>.GetInstance().GetSpanChaatCostSheetName();
            int itmcnt = Singleton<PlayerInvManager>.GetInstance().GetItemCount(itmname, TItemAssemble.enBagEquip);
            if (itmcnt <= 0)
            {
                FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("SPAN_COST_ITEM_NOT_ENOUGH");
                return false;

            }
        }
        return true;
    }

    /// <summary>
    /// Clears the input, the expression count and the cached draft, then shows the channel's
    /// placeholder text.
    /// </summary>
    void ResetInput()
    {
        mFaceCount = 0;
        if (mInputLabel != null)
        {
            mInputLabel.value = string.Empty;
            SetInputDefultValue();
            Singleton<ChatManager>.GetInstance().mChatCacheStr = string.Empty;
        }
    }

    /// <summary>
    /// Sets placeholder text only when the input is empty; spanhorn uses its own hint key, and all
    /// other channels use the normal hint.
    /// </summary>
    private void SetInputDefultValue()
    {
        if (mInputLabel == null || mInputLabel.label == null || !string.IsNullOrEmpty(mInputLabel.value))
        {
            return;
        }
        mInputLabel.label.text = mChatChannel == TChatChannel.spanhorn ? StringManager.instance().GetStaticStringVal("spanhorn_chat_hidden") : StringManager.instance().GetStaticStringVal("normal_chat_channel_hidden");
    }

    /// <summary>
    /// Messages that arrive while the panel is inactive build no rows; CoroutineShow rebuilds from
    /// history when a channel is shown. At least 4 parameters are needed, and later ones keep their
    /// defaults when absent.
    /// </summary>
    private void OnChatContentChanged(ClientEvent eve)
    {
        if (this.gameObject != null && !this.gameObject.activeSelf)
        {
            return;
        }

        if (eve == null || eve.GetParametersCout() < 4)
        {
            return;
        }
        TChatChannel channel = TChatChannel.say;
        string name = string.Empty;
        string content = string.Empty;
        ulong srcEntityID = 0;
        int role = -1;
        int gender = -1;
        string headIcon = string.Empty;
        EChatSysType chatType = EChatSysType.enUnKown;
        ulong redBagID = 0;

        uint msgTime = 0u;
        eve.GetParameter<TChatChannel>(ref channel, 0);
        eve.GetParameter<string>(ref name, 1);
        eve.GetParameter<string>(ref content, 2);
        eve.GetParameter<ulong>(ref srcEntityID, 3);
        eve.GetParameter<int>(ref role, 4);
        eve.GetParameter<int>(ref gender, 5);
        eve.GetParameter<string>(ref headIcon, 6);

        eve.GetParameter<EChatSysType>(ref chatType, 7);
        eve.GetParameter<ulong>(ref redBagID, 8);

        eve.GetParameter<uint>(ref msgTime, 9);
        if (!Singleton<ChatManager>.GetInstance().IsChannelValid(channel))
        {
            return;
        }

        // A time notice is inserted when a previous time exists, the message belongs to the shown
        // channel, and the gap is at least ChatSpaceTime. With last 1000, message 1300 and
        // ChatSpaceTime 300, the notice appears.
        if (Singleton<ChatManager>.GetInstance().mLastChatTime != 0 &&
            (channel == mShowChannel || mShowChannel == TChatChannel.synthetical) &&
            xyjClient.Setting != null &&
            (long)(msgTime - Singleton<ChatManager>.GetInstance().mLastChatTime) >= xyjClient.Setting.ChatSpaceTime)
        {
            string strtime = string.Empty;
            ClientRTextSupport.GetLocalTimeRTextEx(msgTime, ClientRTextSupport.TDateTimeType.enDateTimeHHmmss, ref strtime);
            AddMessage(MessageType.SystemNotice, string.Empty, strtime, role, gender, headIcon);
        }

        // Own messages always request a scroll to the bottom. Other players' messages request it
        // only while mDragPanel.IsOriginePos() is true, as checked before the row is added.
        bool isBottom = false;
        if (channel == mShowChannel || mShowChannel == TChatChannel.synthetical)
        {
            if (FenteDex.Singleton<FriendManager>.GetInstance().IsMySelf(srcEntityID))
            {
                switch (chatType)
                {
                    case EChatSysType.enMessage:
                        {
                            AddMessage(MessageType.Self, name, content, role, gender, headIcon);
                            break;
                        }
                    case EChatSysType.enRedBag:
                        {
                            AddMessage(MessageType.SelfRed, name, content, role, gender, headIcon, redBagID);
                            break;
                        }
                    case EChatSysType.enRedBagSystem:
                        {
                            AddMessage(MessageType.SystemNotice, name, content, role, gender, headIcon);
                            break;
                        }
                    default:
                        {
                            AddMessage(MessageType.Self, name, content, role, gender, headIcon);
                            break;
                        }
                }
                isBottom = true;
            }
            else if (FenteDex.Singleton<FriendManager>.GetInstance().IsMySelfEx(srcEntityID))
            {
                switch (chatType)
                {
                    case EChatSysType.enMessage:
                        {
                            AddMessage(MessageType.Self, name, content, role, gender, headIcon);
                            break;
                        }
                    case EChatSysType.enRedBag:
                        {
                            AddMessage(MessageType.SelfRed, name, content, role, gender, headIcon, redBagID);
                            break;
                        }
                    case EChatSysType.enRedBagSystem:
                        {
                            AddMessage(MessageType.SystemNotice, name, content, role, gender, headIcon);
                            break;
                        }
                    default:
                        {
                            AddMessage(MessageType.Self, name, content, role, gender, headIcon);
                            break;
                        }
                }
                isBottom = true;
            }
            else
            {
                if (mDragPanel != null && mDragPanel.IsOriginePos())
                {
                    isBottom = true;
                }
                switch (chatType)
                {
                    case EChatSysType.enMessage:
                        {
                            AddMessage(MessageType.Other, name, content, role, gender, headIcon);
                            break;
                        }
                    case EChatSysType.enRedBag:
                        {
                            AddMessage(MessageType.OtherRed, name, content, role, gender, headIcon,redBagID);
                            break;
                        }
                    case EChatSysType.enRedBagSystem:
                        {
                            AddMessage(MessageType.SystemNotice, name, content, role, gender, headIcon);
                            break;
                        }
                    default:
                        {
                            AddMessage(MessageType.Other, name, content, role, gender, headIcon);
                            break;
                        }
                }
            }
            // Updated only for messages in the shown channel, so messages from hidden channels do
            // not move the time-notice baseline.
            Singleton<ChatManager>.GetInstance().mLastChatTime = msgTime;

            // A locked scroll overrides isBottom, so the view stays where the user left it.
            if (isBottom && mDragPanel != null && (!hasLockScroll))
            {
                mDragPanel.MoveToBottom();
            }
        }
    }

    /// <summary>
    /// 滚动条滚动
    /// </summary>
    void UpdataPanelScroll()
    {
      hasLockScroll=!hasLockScroll;
      if (!hasLockScroll && mDragPanel!=null)
      {
          mDragPanel.MoveToBottom();
      }
      mDragPanel.mEnableDrag = hasLockScroll;
      if(lockButton != null && rollButton!=null)
      {
          rollButton.gameObject.SetActive(hasLockScroll);
          lockButton.gameObject.SetActive(!hasLockScroll);
      }
    }

    /// <summary>
    /// Starts unlocked, with the lock button shown and the roll button hidden; the button
    /// visibility changes only when both buttons exist.
    /// </summary>
    void InitPanelScroll()
    {
        hasLockScroll=false;
        if (lockButton != null &&rollButton !=null)
        {
            rollButton.gameObject.SetActive(hasLockScroll);
            lockButton.gameObject.SetActive(!hasLockScroll);
        }
    }

    #endregion

    #endregion
}
#endregion
