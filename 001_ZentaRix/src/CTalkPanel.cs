/*
 * Drives the NPC conversation panel. On show it picks the selected NPC, or failing that the
 * selected statue. It then plays a scripted dialog list line by line, advancing on a background
 * click or gamepad L1. Once the list is used up or missing, it switches to the quest/function
 * view: welcome or quest text, rewards, and up to four option buttons. Button slot 0 holds the
 * quest action or a close action, and slots 1–3 are filled from server-sent NPC buttons or the
 * local function list. A quest in committing state uses a separate right-hand layout. Update
 * checks player distance every two seconds, and CloseUI accepts or commits the current quest as it
 * closes.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using Common;
using ZentaRix;
using FenteDex;
using T3Sheets;
using System;
using T3StringManager;


public class CTalkPanel : GameUIPanelBase
{
    /// <summary>
    /// Bounds m_SelectBtn, m_BtnLabel and every loop over them. Awake looks the buttons up as
    /// children "Btn0" to "Btn3", so changing this needs matching children in the panel.
    /// </summary>
    private const int MAXBTN = 4;                                           //按钮个数
    /// <summary>
    /// Sizes both reward slot arrays. Each layout is searched for children "award0" to "award2".
    /// </summary>
    private const int MAXAWARD = 3;                                         //奖励个数 

    private GameObject m_TextWindow = null;                                 //文本窗口
    /// <summary>
    /// Holds the "bg" button whose click advances the scripted dialog. FlushTask hides that button
    /// once the quest/function view takes over.
    /// </summary>
    private GameObject m_DialogeWindow = null;                              //对话窗口

    private UIRichLabel m_TextLExRLabel = null;                                 //左边文本           
    private UIRichLabel m_TextRExRLabel = null;                                 //右边文本
    private GameObject m_LeftObj = null;                                    //左边对象
    private GameObject m_RightObj = null;                                   //右边对象
    private UILabel m_LeftNpcName = null;                                   //左边Npc名称
    private UILabel m_RightNpcName = null;                                  //右边Npc名称
    private UISlicedSprite m_LeftSSprite = null;                                //左边Npc图片
    private UISlicedSprite m_RightSSprite = null;                               //右边Npc图片
    private UIButton m_BgBtn = null;
    private GameObject m_BackRight = null;
    private GameObject m_RightBg = null;

    /// <summary>
    /// Slot 0 is reserved for the quest action or close button. OnFunctionItemReady starts filling
    /// NPC functions at slot 1, and question mode rebinds all four slots to answers.
    /// </summary>
    private UIButton[] m_SelectBtn = new UIButton[MAXBTN];                          //btn按钮
    /// <summary>
    /// Zero-based index into mCurAnswerList. It persists across shows and is reset to 0 only when
    /// the whole list has been answered or in OnRemove.
    /// </summary>
    private int mQuestionNum = 0;                                           //答题的问题顺序
    private List<AnswerData> mCurAnswerList = new List<AnswerData>();       //当前任务的所有答题
    /// <summary>
    /// One-based number of the correct option for the current question. OnNext compares it with the
    /// clicked slot index plus one.
    /// </summary>
    private int mCurAnswer = 0;                                             //当前答对的选项
    private GameObject RightBtn;
    private GameObject LeftBtn;

    /// <summary>
    /// The same "Btn0" object as m_SelectBtn[0]. The gamepad L1 handler clicks it while it is
    /// active in the hierarchy.
    /// </summary>
    private GameObject m_BottomRightBtnObj = null;//右下角第一个按钮

    /// <summary>
    /// Paths are relative to the panel root. SetTipsForXJSB looks each one up on every call and
    /// skips any that are not found.
    /// </summary>
    private string[] m_tipsForXJSB = new string[]
    {
        "Anchor_BottomLeft/Window/Left/btn/tip",
        "Anchor_BottomRight/Window/Right/btn/tip",
        "Anchor_BottomRight/Window/Btn0/tip",
        "Anchor_Right/Window/Left/Btn0/tip"
    };//各对话框内的“进入”按钮提示游戏手柄按键提示

    //Btn的文字信息
    private UIRichLabel[] m_BtnLabel = new UIRichLabel[MAXBTN];

    /// <summary>
    /// After OnShow, at most one of m_NPCEntity and m_StatueEntity is set; the NPC takes
    /// precedence.
    /// </summary>
    private NPCEntity m_NPCEntity = null;

    private StatueEntity m_StatueEntity = null;

    /// <summary>
    /// Current quest as reported by QuestMgrEx. FlushTaskWhenNpc and CloseUI both reload it from
    /// the manager's current quest id, so its value can change between display and close.
    /// </summary>
    private PBQuest m_Quest = null;

    /// <summary>
    /// Read by OnClickCanCommit, which returns at once while this is null.
    /// </summary>
    private PBQuest m_canCommit = null;

    /// <summary>
    /// Read by OnClickCanAcc, which returns at once while this is null.
    /// </summary>
    private PBQuest m_canAcc = null;

    /// <summary>
    /// Shared scratch buffer. Each user sets Length to 0 before appending, because several handlers
    /// reuse it.
    /// </summary>
    private StringBuilder m_StrBuilder = new StringBuilder(32);

    /// <summary>
    /// e_Event is set by the can-commit/can-accept handlers. It stops FlushTaskWhenNpc from
    /// requesting NPC function info and from filling buttons immediately. OnClose resets it to
    /// e_Default.
    /// </summary>
    private enum EOpenEvent
    {
        e_Default,
        e_Event
    }

    private EOpenEvent m_CurEventType = EOpenEvent.e_Default;

    /////////////////////////////////////////////////////////////////////////////
    private string tAtlas = string.Empty;

    /// <summary>
    /// tAtlas and tSprite are written by PlayDialoge for the current speaker. m_OldPlotID holds the
    /// last plot id loaded, so showing the same id again skips the dialog. It resets to empty only
    /// in OnRemove.
    /// </summary>
    private string tSprite = string.Empty;
    private string m_OldPlotID = string.Empty;

    /// <summary>
    /// Index of the next dialog line to play. Flush plays the line at this index and then
    /// increments it.
    /// </summary>
    private int m_Index = 0;

    /// <summary>
    /// Filled by PlotManager through a ref argument in PraseShowArgs. A null list counts as empty
    /// in BeyondRange.
    /// </summary>
    private List<DialogItem> mDialogList = null;

    private enum EDirection
    {
        e_Left = 0,
        e_Right = 1
    }

    /// <summary>
    /// The "Right" child of m_RightObj, which holds the player's name and text. It is shown only
    /// for "#user" lines and hidden in every other layout.
    /// </summary>
    private GameObject m_rightObj = null;

    /// <summary>
    /// Collider on the left rich label's "Nodes/label" child. PlayDialoge disables it each time it
    /// writes a left-side line.
    /// </summary>
    private BoxCollider m_LeftBox = null;

    private BoxCollider m_RightBox = null;

    /// <summary>
    /// Seconds accumulated by Update. It is reset after each distance check and in OnClose, so each
    /// opening starts a full two-second interval.
    /// </summary>
    private float m_TimeCounter = 0.0f;           //累积时间

    /// <summary>
    /// True while a scripted line is shown. OnFunctionItemReady then starts hiding from slot 0
    /// instead of slot 1, so function buttons stay hidden during dialog.
    /// </summary>
    private bool isTalk = false;

    private UIGameItemEx2[] mAwardArray = new UIGameItemEx2[MAXAWARD];                                   //奖励
    /// <summary>
    /// Set true in OnShow and passed to InitAvatar for the first player-side line only, then
    /// cleared. Later player lines in the same session get false.
    /// </summary>
    private bool m_IsPlayAssignAnim = true;

    /// <summary>
    /// Sheet id last used for the left avatar. CreateNpcAvatar is told whether the id changed: two
    /// lines in a row from sheet 1001 pass true, then false.
    /// </summary>
    private uint m_PreLeftNpcSheetId = 0;
    /// <summary>
    /// Reward slots of the right-hand committing-quest layout, filled by InitAwardEx and separate
    /// from mAwardArray.
    /// </summary>
    private UIGameItemEx2[] mTalkAwardArray = new UIGameItemEx2[MAXAWARD]; 

    //是饥荒的任务
    private GameObject m_NewRightObj = null;
    private UILabel mQuestName = null;
    private UILabel mNpcTalkName = null;
    private UIRichLabel mTalkText = null;
    private GameObject mTopBg = null;
    private GameObject mTopRightBg = null;
    /// <summary>
    /// Tween on the right-hand layout. InitCanCommitInfo copies its ShowAlphaFrom and
    /// ShowPositionFrom onto the widget before calling its OnShow.
    /// </summary>
    private UITweenEffect mEffect = null;
    private UIWidget m_NewRightWight = null;

    /// <summary>
    /// Caches child widgets by path and wires the click handlers. Every lookup is null-checked, so
    /// a missing child only disables its feature. The two client event listeners added at the end
    /// are removed in OnRemove with the same delegates.
    /// </summary>
    private void Awake()
    {
        m_TextWindow = ObjectCommon.GetChild(gameObject, "Anchor/Window");
        if (m_TextWindow != null)
        {
            NGUITools.SetActiveSelf(m_TextWindow, false);
        }

        m_DialogeWindow = ObjectCommon.GetChild(gameObject, "Anchor_down/Window");
        if (m_DialogeWindow != null)
        {
            m_BgBtn = ObjectCommon.GetChildUIButton(m_DialogeWindow, "bg");
            if (null != m_BgBtn)
            {
                // A background click calls Flush, which plays the next dialog line or switches to
                // the quest/function view once lines run out.
                EventDelegate.Set(m_BgBtn.onClick, OnNextDialogClick);
            }
        }

        m_LeftObj = ObjectCommon.GetChild(gameObject, "Anchor_BottomLeft/Window");
        if (m_LeftObj != null)
        {
            m_LeftNpcName = ObjectCommon.GetChildUILabel(m_LeftObj, "Left/Name");

            m_LeftSSprite = ObjectCommon.GetChildUISlicedSprite(m_LeftObj, "Left/Npc");
            // Registers the left sprite with the avatar manager under the key "talk_panel", the
            // same name this panel uses with CloseWindowToRollback.
            AvatarManager.Singleton.AddUserAvatarSprite(m_LeftSSprite, "talk_panel", false);

            m_TextLExRLabel = ObjectCommon.GetChildComponent<UIRichLabel>(m_LeftObj, "Left/Text");
            if (m_TextLExRLabel != null)  
            {
                m_LeftBox = ObjectCommon.GetChildComponent<BoxCollider>(m_TextLExRLabel.gameObject, "Nodes/label");
            }
            
            LeftBtn = ObjectCommon.GetChild(m_LeftObj, "btn");
            // Hidden until PlayDialoge shows a left-side line.
            NGUITools.SetActiveSelf(LeftBtn, false);

            GameObject tAwardObj = null;
            for (int i = 0; i < mAwardArray.Length; ++i)
            {
                tAwardObj = ObjectCommon.GetChild(m_LeftObj, "Left/award" + i);
                if (null != tAwardObj)
                {
                    // The item component is added at runtime. Each slot shows an item tooltip on
                    // click and starts hidden until InitAward fills it.
                    mAwardArray[i] = tAwardObj.AddComponent<UIGameItemEx2>();
                    if (null != mAwardArray[i])
                    {
                        mAwardArray[i].SetOnClicked(OnItemClicked);
                        NGUITools.SetActiveSelf(mAwardArray[i].gameObject, false);
                    }
                }
            } 
            // The left window starts hidden. FlushTaskWhenNpc, FlushTaskWhenStatue or PlayDialoge
            // activates it.
            NGUITools.SetActiveSelf(m_LeftObj, false); 
        }

        m_RightObj = ObjectCommon.GetChild(gameObject, "Anchor_BottomRight/Window");
        if (m_RightObj != null)
        {
            m_rightObj = ObjectCommon.GetChild(m_RightObj, "Right");
            m_BackRight = ObjectCommon.GetChild(m_RightObj, "backright");
            NGUITools.SetActiveSelf(m_BackRight, false);
            m_RightNpcName = ObjectCommon.GetChildUILabel(m_RightObj, "Right/Name");
            // The player avatar sprite is looked up directly under the window, not under "Right",
            // so it stays outside the part that m_rightObj toggles.
            m_RightSSprite = ObjectCommon.GetChildUISlicedSprite(m_RightObj, "Npc");
            m_TextRExRLabel = ObjectCommon.GetChildComponent<UIRichLabel>(m_RightObj, "Right/Text");
            if (m_TextRExRLabel != null)
            {
                m_RightBox = ObjectCommon.GetChildComponent<BoxCollider>(m_TextRExRLabel.gameObject, "Nodes/label");
            }
            for (int i = 0; i < MAXBTN; ++i)
            {
                // Button and label arrays share indices: m_BtnLabel[i] is always the "Label" child
                // of m_SelectBtn[i], or null when the button is missing.
                m_SelectBtn[i] = ObjectCommon.GetChildUIButton(m_RightObj, "Btn" + i);
                if (m_SelectBtn[i] != null)
                {
                    m_BtnLabel[i] = ObjectCommon.GetChildUIRichLabel(m_SelectBtn[i].gameObject, "Label");
                    NGUITools.SetActiveSelf(m_SelectBtn[i].gameObject, false);
                }
            }
            m_BottomRightBtnObj = ObjectCommon.GetChild(m_RightObj, "Btn0");
            RightBtn = ObjectCommon.GetChild(m_RightObj, "btn");
            NGUITools.SetActiveSelf(RightBtn, false);
            m_RightBg = ObjectCommon.GetChild(m_RightObj, "bg");
        }

        // 右上对话框
        GameObject topRightObj = ObjectCommon.GetChild(gameObject, "Anchor_TopRight/Window");
        if (null != topRightObj)
        {
            UIButton topRightBtn = ObjectCommon.GetChildUIButton(topRightObj, "btn");
            if (null != topRightBtn)
            {
                // The top-right button closes through CloseUI, so an acceptable quest is accepted
                // and a committing quest is committed on close.
                EventDelegate.Set(topRightBtn.onClick, CloseUI);
            }
        }

        // 右边的饥荒对话框
        m_NewRightObj = ObjectCommon.GetChild(gameObject, "Anchor_Right/Window/Left");
        if (null != m_NewRightObj)
        {
            // Cached so InitCanCommitInfo can reset alpha and position to the tween's start values
            // each time the layout reopens.
            m_NewRightWight = m_NewRightObj.GetComponent<UIWidget>();
            mEffect = m_NewRightObj.GetComponent<UITweenEffect>();
            mQuestName = ObjectCommon.GetChildUILabel(m_NewRightObj, "QuestName");
            if (null != mQuestName)
            {
                mQuestName.text = string.Empty;
            }

            mNpcTalkName = ObjectCommon.GetChildUILabel(m_NewRightObj, "Name");
            if (null != mNpcTalkName)
            {
                mNpcTalkName.text = string.Empty;
            }

            // 对话
            mTalkText = ObjectCommon.GetChildUIRichLabel(m_NewRightObj, "Text");
            if (null != mTalkText)
            {
                mTalkText.text = string.Empty;
            }

            GameObject tAwardObj = null;
            for (int i = 0; i < MAXAWARD; ++i)
            {
                tAwardObj = ObjectCommon.GetChild(m_NewRightObj, "award" + i);
                if (null != tAwardObj)
                {
                    mTalkAwardArray[i] = tAwardObj.AddComponent<UIGameItemEx2>();
                    if (null != mTalkAwardArray[i])
                    {
                        mTalkAwardArray[i].SetOnClicked(OnItemClicked);
                        NGUITools.SetActiveSelf(mTalkAwardArray[i].gameObject, false);
                    }
                }
            }

            // 确定
            UIButton tOkBtn = ObjectCommon.GetChildUIButton(m_NewRightObj, "Btn0");
            if (null != tOkBtn)
            {
                // "Btn0" of the right-hand layout uses the same handler as slot 0 of the normal
                // layout: it accepts or commits m_Quest and closes.
                EventDelegate.Set(tOkBtn.onClick, OnButtonOkClicked);
            }

            NGUITools.SetActiveSelf(m_NewRightObj, false);
        }

        mTopBg = ObjectCommon.GetChild(gameObject, "Anchor_top/Window");
        mTopRightBg = ObjectCommon.GetChild(gameObject, "Anchor_TopRight/Window");

        // The gamepad setting is read once here. Later changes reach the hints only through a call
        // to the public SetTipsForXJSB.
        bool open = GamesirSetting.Instance.GetChickStatus();
        SetTipsForXJSB(open);
        // GENpcFuncInfoReady fires when the server answers the function request made in
        // FlushTaskWhenNpc. It refills the option buttons.
        ClientEventManager.Singleton.AddProcessFunction(GameEventID.GENpcFuncInfoReady, this.OnFunctionItemReady);
        ClientEventManager.Singleton.AddProcessFunction(GameEventID.GETalkPanelClose, this.GETalkPanelClose);
    }

    //设置"进入"按钮提示游戏手柄按键是否显示
    public void SetTipsForXJSB(bool state)
    {
        // Toggles each hint with GameObject.SetActive, so hidden hint objects are also re-enabled
        // when state is true.
        if(m_tipsForXJSB != null)
        {
            for(int i = 0; i < m_tipsForXJSB.Length; i ++)
            {
                GameObject obj = ObjectCommon.GetChild(gameObject, m_tipsForXJSB[i]);
                if(obj != null)
                {
                    obj.SetActive(state);
                }
            }
        }
    }

    public override void OnShow(object showParam = null)
    {
        SetGameSirDelegate(true);

        // Entity and quest resolution must happen before PraseShowArgs and Flush, because
        // FlushTask reads m_NPCEntity, m_StatueEntity and m_Quest.
        QuestMgrEx.Instance.mPortalFlag = false; 

        m_IsPlayAssignAnim = true;
        m_PreLeftNpcSheetId = 0;
        // A statue is consulted only when no NPC is selected. In that case m_Quest is cleared, so
        // statues never show quest content.
        m_NPCEntity = EntityManager.Singleton.GetCurSelectEntity();
        if (null == m_NPCEntity)
        {
            m_StatueEntity = EntityManager.Singleton.GetCurSelectStatueEntity();
            m_Quest = null;
        }
        else
        {
            m_StatueEntity = null;
        }

        if (null != m_NPCEntity)
        {
            m_NPCEntity.TalkToPlayer();
        }

        // Team AI is interrupted every time the panel opens, whichever path follows.
        TeamAIController.GetInstance().BreakTeamAI(true);

        //控制左右对话框

        bool ret = PraseShowArgs(showParam);
        if (!ret)
        {
            GameUIManager.instance.CloseWindowToRollback("activity_map_panel");
            isTalk = false;
            FlushTask();
            return;
        }

        //清楚奖励
        for (int i = 0; i < mAwardArray.Length; i++)
        {
            if (null != mAwardArray[i])
            {
                NGUITools.SetActiveSelf(mAwardArray[i].gameObject, false);
            }
        }

        GameUIManager.instance.ActiveUIWindow("equip_suggestion_panel", false);
        Flush();
    }

    void Update()
    {
        // Frame time accumulates until it passes two seconds. With 0.5 s frames, the sum is 2.0 on
        // frame four (not above 2), so the check runs on frame five at 2.5 and the counter
        // restarts at 0.
        m_TimeCounter += Time.deltaTime;
        if (m_TimeCounter > 2.0f)
        {
            m_TimeCounter = 0.0f;
            CloseForDistance();
        }
    }

    /// <summary>
    /// Slots whose sheet was set to null do nothing on click; only slots with an ItemSheet open a
    /// tooltip.
    /// </summary>
    private void OnItemClicked(UIGameItemEx2 obj)
    {
        if (null == obj)
        {
            return;
        }

        T3Sheets.ItemSheet tItemSheet = obj.GetSheet();
        if (tItemSheet != null)
        {
            CommonTipsManager.Singleton.ShowItemToolTip(tItemSheet, ShowTipsType.STT_ItemSheet);
        }
    }

    /// <summary>
    /// Prefers the NPC over the statue. With neither entity, or with xyjClient.Setting null, the
    /// panel closes at once. Otherwise it closes when the player is farther than
    /// CloseNPCDialogDistance. Closing goes through CloseUI, so walking away still accepts or
    /// commits the current quest.
    /// </summary>
    private void CloseForDistance()
    {
        CharacterEntity entity = null;
        if (m_NPCEntity != null)
        {
            entity = m_NPCEntity;
        }
        else
        {
            entity = m_StatueEntity;
        }

        if (entity != null && xyjClient.Setting != null)
        {
            float dist = UserController.Singleton.GetDistanceProx(entity);
            if (dist > xyjClient.Setting.CloseNPCDialogDistance)
            {
                CloseUI();
            }
        }
        else
        {
            CloseUI();
        }
    }

    public override void OnClose()
    {
        // Hides the left window, every option button and both reward sets. The right-hand layout
        // and top backgrounds are left as they are, and the next flush sets them again.
        NGUITools.SetActiveSelf(m_LeftObj, false);
        for (int i = 0; i < MAXBTN; ++i)
        {
            if (i < m_SelectBtn.Length && m_SelectBtn[i] != null)
            {
                NGUITools.SetActiveSelf(m_SelectBtn[i].gameObject, false);
            }
        }

        //清除奖励
        for (int i = 0; i < mAwardArray.Length; i++)
        {
            if (null != mAwardArray[i])
            {
                NGUITools.SetActiveSelf(mAwardArray[i].gameObject, false);
            }
        }

        for (int i = 0; i < mTalkAwardArray.Length; ++i)
        {
            if (null != mTalkAwardArray[i])
            {
                NGUITools.SetActiveSelf(mTalkAwardArray[i].gameObject, false);
            }
        }

        // Resets the event mode and the distance timer, so the next opening requests NPC functions
        // and waits a full interval before its first distance check.
        m_CurEventType = EOpenEvent.e_Default;
        m_TimeCounter = 0.0f;
        // Clears the manager's current quest id. A CloseUI running after this point reads quest 0.
        QuestMgrEx.Instance.SetCurQuestID(0);
        AvatarManager.Singleton.ClearNpc();

        // Removes the gamepad handler that OnShow added; removing a handler that was never added
        // has no effect.
        SetGameSirDelegate(false);
    }


    /// <summary>
    /// Drops cached references and clears both reward component arrays. Afterwards mAwardArray,
    /// mTalkAwardArray and m_SelectBtn are null, so OnShow or OnClose must not run on this instance
    /// again.
    /// </summary>
    public override void OnRemove()
    {
        m_rightObj = null;
        m_TextWindow = null;
        m_DialogeWindow = null;
        m_TextLExRLabel = null;
        m_TextRExRLabel = null;
        m_LeftObj = null;
        m_RightObj = null;
        m_LeftNpcName = null;
        m_RightNpcName = null;
        m_LeftSSprite = null;
        m_RightSSprite = null;
        m_BgBtn = null;
        m_SelectBtn = null; 
        m_BackRight = null;

        m_NPCEntity = null;
        m_Quest = null;
        m_canCommit = null;
        m_canAcc = null;
        m_RightBg = null;//最上层背景
        m_OldPlotID = string.Empty;
        mQuestionNum = 0;
        mCurAnswer = 0;
        RightBtn = null;
        LeftBtn = null;
        tAtlas = string.Empty;
        tSprite = string.Empty;

        m_NewRightObj = null;
        mQuestName = null;
        mNpcTalkName = null;
        mTalkText = null;
        mTopBg = null;
        mTopRightBg = null;
        mEffect = null;
        m_NewRightWight = null;

        if (mAwardArray != null)
        {
            for (int i = 0; i < mAwardArray.Length; i++)
            {
                if (null != mAwardArray[i])
                {
                    mAwardArray[i].Clear();
                }
            }
            // Array.Clear nulls each element before the array reference itself is dropped.
            Array.Clear(mAwardArray, 0, mAwardArray.Length);
            mAwardArray = null;
        }

        if (mTalkAwardArray != null)
        {
            for (int i = 0; i < mTalkAwardArray.Length; i++)
            {
                if (null != mTalkAwardArray[i])
                {
                    mTalkAwardArray[i].Clear();
                }
            }
            Array.Clear(mTalkAwardArray, 0, mTalkAwardArray.Length);
            mTalkAwardArray = null;
        }

        // Must use the same event ids and delegates as the AddProcessFunction calls in Awake, or
        // the listeners stay registered.
        ClientEventManager.Singleton.RemoveProcessFunction(GameEventID.GENpcFuncInfoReady, this.OnFunctionItemReady);
        ClientEventManager.Singleton.RemoveProcessFunction(GameEventID.GETalkPanelClose, this.GETalkPanelClose);
    }

    #region 与Npc对话

    /// <summary>
    /// Leaves scripted-dialog mode: the background button no longer advances lines, and the right
    /// background is shown. Both helpers are called, but each returns early when its entity is
    /// missing, and OnShow never sets both, so at most one fills the panel.
    /// </summary>
    private void FlushTask()
    {
        if (m_BgBtn != null)
        {
            NGUITools.SetActiveSelf(m_BgBtn.gameObject, false);
        }

        NGUITools.SetActiveSelf(m_RightBg, true);
        FlushTaskWhenNpc();
        FlushTaskWhenStatue();
    }

    /// <summary>
    /// 显示Npc的对话详细
    /// </summary>
    private void FlushTaskWhenNpc()
    {
        // Asks the server for the current NPC's functions only in default mode and when no statue
        // is selected. The reply arrives later as GENpcFuncInfoReady. The request is sent even
        // when m_NPCEntity is null.
        if (m_StatueEntity == null && (EOpenEvent.e_Default == m_CurEventType))
        {
            //请求npc功能
            T3MsgHandle.MsgBotChat.getNpcFunctionInfo(NpcFunctionManager.Instance.GetCurrentNpcName());
        }


        //设置左右选项页面
        if (m_NPCEntity == null)
        {
            return;
        }

        // Reloads the quest from the manager's current quest id, replacing whatever OnShow left in
        // m_Quest.
        uint questId = QuestMgrEx.Instance.GetCurQuestID();
        m_Quest = QuestMgrEx.Instance.GetShowQuestById(questId);
        {
            // A committing quest switches to the right-hand layout and returns. No option buttons
            // are filled in that layout; its own "Btn0" commits.
            if (m_Quest != null && m_Quest.quest_state == (uint)PBQuestState.eQuestState_comitting)
            {
                // 饥荒的Npc对话
                InitCanCommitInfo(m_Quest, m_NPCEntity);
                return;
            }

            // SimpleNpc names are extracted from between "[S=NameMonster]" and "[/S]", other NPCs
            // from between "[S=NameNPC]" and "[/S]". A name without the tags is used whole.
            if (m_LeftNpcName != null)
            {
                if (m_NPCEntity.GetEntityType() == EntityType.SimpleNpc)
                {
                    m_LeftNpcName.text = SearchString(m_NPCEntity.GetShortName(), "[S=NameMonster]", "[/S]");
                }
                else
                {
                    m_LeftNpcName.text = SearchString(m_NPCEntity.GetShortName(), "[S=NameNPC]", "[/S]");
                }             
            }

            // 添加头像
            if (null != m_LeftSSprite)
            {
                // Resource id stays 0 when the NPC has no sheet id. The last argument asks for a
                // rebuild only when the id differs from the previous left avatar.
                uint resourceId = 0;
                if (m_NPCEntity.getSheetID() != null)
                {
                   resourceId = m_NPCEntity.getSheetID().ID;
                }
 
                AvatarManager.Singleton.CreateNpcAvatar(m_LeftSSprite, resourceId, CameraRender.ERenderTargetType.EHalfRenderTarget, m_PreLeftNpcSheetId != resourceId);
                m_PreLeftNpcSheetId = resourceId;
                m_LeftSSprite.type = UIBasicSprite.Type.Simple;
            }

            // Normal layout: left window and dialog window on, right-hand commit layout, player
            // bubble and left "btn" off, top backgrounds on.
            NGUITools.SetActiveSelf(m_LeftObj, true);
            NGUITools.SetActiveSelf(m_NewRightObj, false);
            NGUITools.SetActiveSelf(LeftBtn, false);
            NGUITools.SetActiveSelf(m_rightObj, false);
            NGUITools.SetActiveSelf(m_BackRight, false);
            NGUITools.SetActiveSelf(m_DialogeWindow, true);

            NGUITools.SetActiveSelf(mTopBg, true);
            NGUITools.SetActiveSelf(mTopRightBg, true);

            // Order matters. FillWelcome writes the welcome text only when there is no quest,
            // FillPanelWithQuest then writes quest text and binds slot 0, and OnFunctionItemReady
            // fills slots from 1 up without touching slot 0.
            FillWelcome(m_NPCEntity.GetNpcAlias());
            FillPanelWithQuest();
            // In default mode, buttons are filled immediately from whatever function data is
            // cached; they are filled again when the server reply raises GENpcFuncInfoReady.
            if (m_CurEventType == EOpenEvent.e_Default)
            {
                OnFunctionItemReady(null);
            }
        }
    }
  
    /// <summary>
    /// Shows the committing-quest layout for quest and npcInfo. Missing input leaves the panel as
    /// it is. The tween's start pose is applied before activation so mEffect.OnShow plays from it
    /// each time.
    /// </summary>
    private void InitCanCommitInfo(PBQuest quest,NPCEntity npcInfo)
    {
        if (quest == null || npcInfo == null)
        {
            return;
        }

        if (null != mEffect)
        {
            if (null != m_NewRightWight)
            {
                m_NewRightWight.alpha = mEffect.ShowAlphaFrom;
            }
            if (null != m_NewRightObj)
            {
                m_NewRightObj.transform.localPosition = mEffect.ShowPositionFrom;
            }
        }

        NGUITools.SetActiveSelf(m_NewRightObj, true);
        NGUITools.SetActiveSelf(m_LeftObj, false);
        NGUITools.SetActiveSelf(LeftBtn, false);
        NGUITools.SetActiveSelf(m_rightObj, false);
        NGUITools.SetActiveSelf(m_BackRight, false);
        NGUITools.SetActiveSelf(m_DialogeWindow, true);

        // Both top backgrounds are hidden only in this layout; the other layouts turn them back
        // on.
        NGUITools.SetActiveSelf(mTopBg, false);
        NGUITools.SetActiveSelf(mTopRightBg, false);

        if (null != mQuestName)
        {
            mQuestName.text = StrMgrEx.Instance.GetStr(quest.quest_title);
        }

        if (null != mNpcTalkName)
        {
            if (m_NPCEntity.GetEntityType() == EntityType.SimpleNpc)
            {
                // Same tag extraction as the normal layout, with ":" appended;
                // "[S=NameNPC]Elder[/S]" shows as "Elder:".
                mNpcTalkName.text = string.Format("{0}:", SearchString(npcInfo.GetShortName(), "[S=NameMonster]", "[/S]"));
            }
            else
            {
                mNpcTalkName.text = string.Format("{0}:", SearchString(npcInfo.GetShortName(), "[S=NameNPC]", "[/S]"));
            }
        }

        // Rewards go into mTalkAwardArray, not the left layout's slots.
        InitAwardEx(quest);
        // Missing NPC info closes through CloseUI. That re-reads the current quest, so a quest
        // still in committing state is committed on this path too.
        PBNPCInfo obj = NPCManager.Instance.GetNPCInfoByAlias(npcInfo.GetNpcAlias());
        if (obj == null)
        {
            CloseUI();
            return;
        }

        if (null != mTalkText)
        {
            // ReplaceDialogeContent rewrites the commit dialogue through its ref argument before
            // the text is shown.
            string word = StrMgrEx.Instance.GetStr(quest.dlg_commit);
            CCinemaManager.Singleton.ReplaceDialogeContent(ref word);
            mTalkText.text = word;
        }

        if (null != mEffect)
        {
            mEffect.OnShow();
        }
    }

    /// <summary>
    /// 显示Npc的雕像对话详细
    /// </summary>
    private void FlushTaskWhenStatue()
    {
        // Statues show only a welcome text and local function buttons; quest text is never shown
        // for them.
        if (m_StatueEntity == null)
        {
            return;
        }
      
        if (m_LeftNpcName != null)
        {
            // Statue names are extracted from between "<S=NameNPC>" and "</S>", with angle
            // brackets, unlike the NPC path. A name without these tags is shown whole.
            m_LeftNpcName.text = SearchString(m_StatueEntity.GetShortName(), "<S=NameNPC>", "</S>");
        }

        if (null != m_LeftSSprite)
        {
            // The statue avatar is built from the entity itself, not a sheet id, so
            // m_PreLeftNpcSheetId is left unchanged.
            AvatarManager.Singleton.CreateStatueAvatar(m_LeftSSprite, m_StatueEntity);
            m_LeftSSprite.type = UIBasicSprite.Type.Simple;
        }

        NGUITools.SetActiveSelf(m_LeftObj, true);
        NGUITools.SetActiveSelf(LeftBtn, false);
        NGUITools.SetActiveSelf(m_rightObj, false);
        NGUITools.SetActiveSelf(m_BackRight, false);
        NGUITools.SetActiveSelf(m_BackRight, false);
        NGUITools.SetActiveSelf(m_DialogeWindow, true);
        NGUITools.SetActiveSelf(m_NewRightObj, false);

        NGUITools.SetActiveSelf(mTopBg, true);
        NGUITools.SetActiveSelf(mTopRightBg, true);

        // Welcome text comes from the NPC info for the statue's alias. In default mode the buttons
        // are filled from the local function list, because m_NPCEntity is null.
        FillWelcomeWhenStatue();
        if (m_CurEventType == EOpenEvent.e_Default)
        {
            OnFunctionItemReady(null);
        }
    }

    /// <summary>
    /// Closes through CloseUI, so an externally requested close still accepts or commits the
    /// current quest.
    /// </summary>
    void GETalkPanelClose(ClientEvent eve)
    {
        CloseUI();
    }

    /// <summary>
    /// Fills option slots 1–3. Function buttons appear only when there is no quest or the quest is
    /// accepted; otherwise only slot 0 survives. Server button info for the NPC wins over the local
    /// function list, which is used when the server list is empty or no NPC is selected (statue
    /// case).
    /// </summary>
    private void OnFunctionItemReady(ClientEvent eve)
    {
        //页面右边btn设置
        int count = 1; //从1他始计数 
        if ((m_Quest != null && m_Quest.quest_state == (uint)PBQuestState.eQuestState_accepted) || m_Quest == null)
        {
            if (m_NPCEntity != null)
            {
                uint npcAtlas = m_NPCEntity.GetNpcAlias();
                List<PBMsgNpcBtnInfo> npcBtnInfo = NpcFunctionManager.Instance.GetNpcBtnList(npcAtlas);
                // For server lists, the click argument is the list index i, not the slot. With
                // list [null, A, B], i = 0 is skipped, A lands in slot 1 with index 1, and B in
                // slot 2 with index 2. OnNpcBtnClick refetches the list and uses that index.
                if (npcBtnInfo != null && npcBtnInfo.Count > 0)
                {
                    for (int i = 0; i < npcBtnInfo.Count; i++)
                    {
                        PBMsgNpcBtnInfo item = npcBtnInfo[i];
                        if (item == null)
                            continue;

                        // Entries past slot 3 are skipped with continue rather than break, so the
                        // rest of the list is still walked without effect.
                        if (count >= MAXBTN || null == m_SelectBtn[count] || null == m_BtnLabel[count])
                        {
                            continue;
                        }
                          
                        if(m_BtnLabel[count] == null)
                        {
                            continue;
                        }
                        m_BtnLabel[count].color = Color.white;
                        m_BtnLabel[count].text = StringManagerParser.instance().GetStaticStringVal(item.name_key);
                        EventDelegate.Set(m_SelectBtn[count].onClick, OnNpcBtnClick, i);
                        NGUITools.SetActiveSelf(m_SelectBtn[count].gameObject, true);
                        count = count + 1;
                    }
                }
                else
                {
                    InitLocalBtnInfo(ref count);
                }
            }
            else
            {
                InitLocalBtnInfo(ref count);
            }
        }
        // During scripted dialog, every slot from 0 up is hidden.
        if (isTalk)
        {
            count = 0;
        }
        //屏蔽多余显示的按钮        
        for (int i = count; i < MAXBTN; ++i)
        {
            if (null == m_SelectBtn[i])
            {
                continue;
            }
            NGUITools.SetActiveSelf(m_SelectBtn[i].gameObject, false);
        }

        // With no quest, slot 0 becomes a close button labelled with the "QuestLevel" string. This
        // runs after the hiding loop, so slot 0 is shown even while isTalk is true.
        if (m_Quest == null)
        {
            if (0 < m_SelectBtn.Length && null != m_SelectBtn[0])
            {
                EventDelegate.Set(m_SelectBtn[0].onClick, CloseUI);
                NGUITools.SetActiveSelf(m_SelectBtn[0].gameObject, true);
            }
            if (0 < m_BtnLabel.Length && null != m_BtnLabel[0])
            {
                m_BtnLabel[0].text = StringManagerParser.instance().GetStaticStringVal("QuestLevel");
            }
        }
    }

    /// <summary>
    /// Fills slots from the local function list, starting at the slot index passed in count and
    /// advancing it for each button shown. The click argument is the list index i, which GetItem
    /// maps back to the same entry as long as the list is unchanged. For list [off X, Y, Z], Y gets
    /// slot 1 with index 1 and Z gets slot 2 with index 2.
    /// </summary>
    private void InitLocalBtnInfo(ref int count)
    {
        List<NpcFuncItem> npcFunList = NpcFunctionManager.Instance.GetCurrentNpcFuncList();
        if (npcFunList == null)
        {
            return;
        }
        for (int i = 0; i < npcFunList.Count; i++)
        {
            if (npcFunList[i] == null)
            {
                continue;
            }
            // Entries whose Switch is exactly "off" are never shown.
            if (npcFunList[i].Switch.Equals("off"))
            {
                continue;
            }
            // The "npc_func_jihuoma" entry is dropped while ServiceManager.CloseFunction is set.
            if (ServiceManager.Instance.CloseFunction && npcFunList[i].Description.Equals("npc_func_jihuoma"))
            {
                continue;
            }

            // "npc_func_getinfo" needs a quest with event_type 11. The quest's goal parameter at
            // index 8 must be a nonzero camp equal to the player's current camp. Convert.ToInt32
            // throws FormatException if that parameter is not an integer.
            if (npcFunList[i].Description.Equals("npc_func_getinfo"))
            {
                int CampType = 0;
                if (m_Quest != null)
                {
                    if (m_Quest.event_type != 11)
                    {
                        continue;
                    }
                    if (m_Quest.goal != null && m_Quest.goal.dyn_str != null && m_Quest.goal.dyn_str.str_params != null && m_Quest.goal.dyn_str.str_params.Count > 8 && !string.IsNullOrEmpty(m_Quest.goal.dyn_str.str_params[8].param_str))
                    {
                        CampType = Convert.ToInt32(m_Quest.goal.dyn_str.str_params[8].param_str);
                    }
                    if (CampType != AIController.GetInstance().GetCurPlayrCamp() || CampType == 0)
                    {
                        continue;
                    }
                }
                else
                {
                    continue;
                }
            }
            // Divorce entries appear only while married; see CheckMarryEventOpen.
            if(!CheckMarryEventOpen(npcFunList[i].Description))
            {
                continue;
            }
            // Inside the wedding dungeon, "StartWeddingStory" is shown only when CheckIsGuest
            // returns true, which happens when the user is in the couple.
            if(npcFunList[i].Description.Equals("StartWeddingStory") && CMapManager.Instance.CurScenePlayType == PBEScenePlayType.eSPT_WeddingDungeon && !CheckIsGuest())
            {
                continue;
            }
            if (count < MAXBTN && null != m_SelectBtn[count] && null != m_BtnLabel[count])
            {
                flushFuncItem(npcFunList[i], m_BtnLabel[count]);
                EventDelegate.Set(m_SelectBtn[count].onClick, OnButtonClicked, i);
                NGUITools.SetActiveSelf(m_SelectBtn[count].gameObject, true);
                count = count + 1;
            }
        }
    }

    /// <summary>
    /// Only "DealDivorce" and "ForceDivorce" are gated, on MarryManager.IsMarriage. Any other name,
    /// including null or empty, passes.
    /// </summary>
    private bool CheckMarryEventOpen(string eventName)
    {
        if (string.IsNullOrEmpty(eventName))
        {
            return true;
        }
        if(eventName.Equals("DealDivorce") || eventName.Equals("ForceDivorce"))
        {
            if(MarryManager.Instance.IsMarriage)
            {
                return true;
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// True only when the user entity exists and MarryManager reports its entity id as part of the
    /// couple.
    /// </summary>
    private bool CheckIsGuest()
    {
        UserEntity user = EntityManager.Singleton.GetUserEntity();
        if(user == null)
        {
            return false;
        }
        if(MarryManager.Instance.IsCouple((ulong)user.mEntityID))
        {
            return true;

        }
        return false;
    }

    /// <summary>
    /// Returns the text between the first str1 and the next str2 after it, or s unchanged when
    /// either marker is missing. "[S=NameNPC]Elder[/S]" with those markers gives "Elder". A null s
    /// throws NullReferenceException on IndexOf.
    /// </summary>
    private String SearchString(string s, string str1, string str2)
    {
        if (s.IndexOf(str1, 0) < 0) //如果字符串里没有str1，就返回
        {
            return s;
        }
        int pos1 = s.IndexOf(str1, 0) + str1.Length;
        if (s.IndexOf(str2, pos1) < 0)//如果字符串里str1后没有分离的str2，那就从str1末开始返回
        {
            return s;
        }
        int pos2 = s.IndexOf(str2, pos1);
        return s.Substring(pos1, pos2 - pos1);
    }

    /// <summary>
    /// 对话Dialogue
    /// </summary>
    private void FillPanelWithQuest()
    {
        // Writes the left text and slot 0 label for m_Quest's state, then binds slot 0 to
        // OnButtonOkClicked. Accepted question quests return early, and QuestionData rebinds the
        // buttons instead. A state matching none of the branches only gets the slot 0 binding.
        if (m_Quest == null)
        {
            return;
        }

        if (m_Quest.quest_state == (uint)PBQuestState.eQuestState_comitting)
        {
            if (m_TextLExRLabel != null)
            {
                //根据服务器给出的任务状态，显示任务对话（提交）           
                string content = StrMgrEx.Instance.GetStr(m_Quest.dlg_commit);
                CCinemaManager.Singleton.ReplaceDialogeContent(ref content);
                m_TextLExRLabel.text = content;
            }
            if (0 < m_BtnLabel.Length && null != m_BtnLabel[0])
            {
                m_BtnLabel[0].text = StringManagerParser.instance().GetStaticStringVal("quest_commit");
            }
            InitAward(m_Quest);
        }
        else if (m_Quest.quest_state == (uint)PBQuestState.eQuestState_accepted)
        {
            // Question quests load their answer list by quest id and show the question at
            // mQuestionNum, which is kept from any earlier opening.
            if (m_Quest.event_type == (uint)EQuestEventType.Question)
            {
                mCurAnswerList = AnswerManager.Instance.GetAnswerListFromTaskID(m_Quest.quest_id);
                QuestionData();
                return;
            }
            else
            {
                if (m_TextLExRLabel != null)
                {
                    //根据服务器给出的任务状态，显示任务对话（接取）
                    string content = string.Empty;
                    // QuestDigStatus picks the text. A null setting gives the raw accept dialogue
                    // with no placeholder replacement, 1 gives the accept dialogue, 2 the commit
                    // dialogue, and 3 the NPC welcome. Any other value leaves the text empty.
                    if (xyjClient.Setting == null)
                    {
                        content = StrMgrEx.Instance.GetStr(m_Quest.dlg_accept);
                    }
                    else if (xyjClient.Setting.QuestDigStatus == 1)
                    {
                        content = StrMgrEx.Instance.GetStr(m_Quest.dlg_accept);
                        CCinemaManager.Singleton.ReplaceDialogeContent(ref content);
                    }
                    else if (xyjClient.Setting.QuestDigStatus == 2)
                    {
                        content = StrMgrEx.Instance.GetStr(m_Quest.dlg_commit);
                        CCinemaManager.Singleton.ReplaceDialogeContent(ref content);
                    }
                    else if (xyjClient.Setting.QuestDigStatus == 3)
                    {
                        content = FillWelcomeEx();
                    }
                    m_TextLExRLabel.text = content;
                }

                // For an accepted quest, slot 0 reads "quest_continue". OnButtonOkClicked neither
                // accepts nor commits in this state, so the button only closes the panel.
                if (null != m_BtnLabel[0])
                {
                    m_BtnLabel[0].text = StringManagerParser.instance().GetStaticStringVal("quest_continue");
                }
                InitAward(m_Quest);
            }
        }
        else if (m_Quest.quest_state == (uint)PBQuestState.eQuestState_acceptable)
        {
            if (m_TextLExRLabel != null)
            {
                //根据服务器给出的任务状态，显示任务对话（开放）
                string content = StrMgrEx.Instance.GetStr(m_Quest.dlg_accept);
                CCinemaManager.Singleton.ReplaceDialogeContent(ref content);
                m_TextLExRLabel.text = content;
            }
            if (0 < m_BtnLabel.Length && null != m_BtnLabel[0])
            {
                m_BtnLabel[0].text = StringManagerParser.instance().GetStaticStringVal("quest_accept");
            }
            InitAward(m_Quest);
        }

        // Slot 0 always ends bound to OnButtonOkClicked here. OnFunctionItemReady rebinds it to
        // CloseUI only when m_Quest is null.
        if (0 < m_SelectBtn.Length && null != m_SelectBtn[0])
        {
            EventDelegate.Set(m_SelectBtn[0].onClick, OnButtonOkClicked);
            NGUITools.SetActiveSelf(m_SelectBtn[0].gameObject, true);
        }
    }

    /// <summary>
    /// Shows up to MAXAWARD quest rewards in the left layout. Rewards whose sheet id does not
    /// resolve to an ItemSheet are skipped without using a slot. Slots from count upward are hidden
    /// afterwards: with two valid rewards, slot 2 is set to a null sheet and hidden.
    /// </summary>
    private void InitAward(PBQuest m_Quest)
    {
        if (null == m_Quest) return;

        int count = 0;
        for (int i = 0; i < mAwardArray.Length; ++i)
        {
            UIGameItemEx2 showItem = mAwardArray[count] as UIGameItemEx2;
            if (null == showItem) continue;

            if (null == m_Quest.rewards || (i >= m_Quest.rewards.Count) || null == m_Quest.rewards[i])
            {
                showItem.SetSheet(null);
            }
            else
            {
                T3Sheets.ItemSheet itemSheet = SheetManager.Instance.GetSheetByID(m_Quest.rewards[i].sheet_id) as T3Sheets.ItemSheet;
                if (null == itemSheet)
                {
                    continue;
                }
                showItem.SetSheet(itemSheet, m_Quest.rewards[i].quantity);
                NGUITools.SetActiveSelf(showItem.gameObject, true);
                count++;
            }
        }

        // Hides any slot left over after the fill. Slots whose component was never added are null
        // and skipped.
        for (int rma = count; rma < mAwardArray.Length; ++rma)
        {
            if (null == mAwardArray[rma])
            {
                continue;
            }

            NGUITools.SetActiveSelf(mAwardArray[rma].gameObject, false);
        }
    }

    /// <summary>
    /// Same fill-and-hide logic as InitAward, applied to the committing-quest layout's
    /// mTalkAwardArray.
    /// </summary>
    private void InitAwardEx(PBQuest quest)
    {
        if (null == quest) return;

        int count = 0;
        for (int i = 0; i < mTalkAwardArray.Length; ++i)
        {
            UIGameItemEx2 showItem = mTalkAwardArray[count] as UIGameItemEx2;
            if (null == showItem) continue;

            if (null == quest.rewards || (i >= quest.rewards.Count) || null == quest.rewards[i])
            {
                showItem.SetSheet(null);
            }
            else
            {
                T3Sheets.ItemSheet itemSheet = SheetManager.Instance.GetSheetByID(quest.rewards[i].sheet_id) as T3Sheets.ItemSheet;
                if (null == itemSheet)
                {
                    continue;
                }
                showItem.SetSheet(itemSheet, quest.rewards[i].quantity);
                NGUITools.SetActiveSelf(showItem.gameObject, true);
                count++;
            }
        }

        for (int j = count; j < mTalkAwardArray.Length; ++j)
        {
            if (null == mTalkAwardArray[j])
            {
                continue;
            }

            NGUITools.SetActiveSelf(mTalkAwardArray[j].gameObject, false);
        }
    }

    /// <summary>
    /// The statue's welcome text goes through the statue entity's ModifyTalkContent, not the cinema
    /// placeholder replacement. Missing NPC info closes the panel.
    /// </summary>
    private void FillWelcomeWhenStatue()
    {
        if (m_StatueEntity == null)
        {
            return;
        }
        uint atlas = m_StatueEntity.GetNpcAlias();
        PBNPCInfo obj = NPCManager.Instance.GetNPCInfoByAlias(atlas);
        if (obj == null)
        {
            CloseUI();
            return;
        }
        if (null != m_TextLExRLabel)
        {
            string word = StrMgrEx.Instance.GetStr(obj.word_welcome);
            m_StatueEntity.ModifyTalkContent(ref word);
            m_TextLExRLabel.text = word;
        }
    }

    /// <summary>
    /// Closes when the alias has no NPC info. CloseUI then still accepts or commits an acceptable
    /// or committing current quest.
    /// </summary>
    private void FillWelcome(uint atlas)
    {
        PBNPCInfo obj = NPCManager.Instance.GetNPCInfoByAlias(atlas);
        if (obj == null)
        {
            CloseUI();
            return;
        }
        // With a quest present, FillPanelWithQuest writes the text instead, so the welcome is only
        // for NPCs without one.
        if (m_Quest == null)
        {
            if (null != m_TextLExRLabel)
            {
                m_TextLExRLabel.text = StrMgrEx.Instance.GetStr(obj.word_welcome);
            }
        }
    }

    /// <summary>
    /// Returns the welcome text without placeholder replacement, or an empty string when no NPC is
    /// selected or its info is missing.
    /// </summary>
    private string FillWelcomeEx()
    {
        if (m_NPCEntity == null)
        {
            return string.Empty;
        }
        
        PBNPCInfo obj = NPCManager.Instance.GetNPCInfoByAlias(m_NPCEntity.GetNpcAlias());
        if (obj == null)
        {
            return string.Empty;
        }

        return StrMgrEx.Instance.GetStr(obj.word_welcome);
    }

    /// <summary>
    /// Every close through here re-reads the current quest from the manager instead of trusting
    /// m_Quest, and stores it back into m_Quest. An acceptable quest is accepted and a committing
    /// one committed before the panel rolls back. Other states just close.
    /// </summary>
    private void CloseUI()
    {
        uint questId = QuestMgrEx.Instance.GetCurQuestID();
        m_Quest = QuestMgrEx.Instance.GetShowQuestById(questId);
        if (null != m_Quest)
        {
            if (m_Quest.quest_state == (uint)PBQuestState.eQuestState_acceptable)
            {
                QuestMgrEx.Instance.AcceptQuest(m_Quest.quest_type, m_Quest.quest_id);
            }
            else if (m_Quest.quest_state == (uint)PBQuestState.eQuestState_comitting)
            {
                QuestMgrEx.Instance.CommitQuest(m_Quest.quest_id);
            }
        }
        GameUIManager.instance.CloseWindowToRollback("talk_panel");
    }


    //处理可提交任务列数点击事件
    private void OnClickCanCommit()
    {
        // Sets e_Event before branching, so a later flush neither requests NPC functions nor fills
        // buttons at once.
        if (null == m_canCommit)
        {
            return;
        }
        m_CurEventType = EOpenEvent.e_Event;
        if (m_canCommit.quest_state == (uint)PBQuestState.eQuestState_comitting)
        {
            // A committing quest builds an [E=…] link from the commit NPC's map id, coordinates,
            // quest id and alias, with the NPC's name as text. Without NPC info a static
            // "quest_goto_commit" string is used.
            m_StrBuilder.Length = 0;
            PBNPCInfo npc = NPCManager.Instance.GetNPCInfoByAlias(m_canCommit.npc_commit);
            if (npc != null)
            {
                m_StrBuilder.AppendFormat("{0}\n[E=28,{1},{2},{3},{4},{5},{6}]{7}[/E]",
                    "useless", npc.map_id, npc.pos_x, npc.pos_y, m_canCommit.quest_id, 2, m_canCommit.npc_commit,
                    StrMgrEx.Instance.GetStr(npc.npc_name));
            }
            else
            {
                m_StrBuilder.AppendFormat(StringManagerParser.instance().GetStaticStringVal("quest_goto_commit"));
            }

            
        }
        else if (m_canCommit.quest_state == (uint)PBQuestState.eQuestState_accepted)
        {
            // If the accepted quest's description parses as a link, the task panel is rolled back
            // and nothing else runs.
            if (ClientCommon.parseETag(StrMgrEx.Instance.GetStr(m_canCommit.quest_desc)))
            {
                GameUIManager.instance.CloseWindowToRollback("task_panel");
                return;
            }

            if (m_canCommit.event_type == (uint)EQuestEventType.Question)
            {
                m_StrBuilder.Length = 0;
                PBNPCInfo npc = NPCManager.Instance.GetNPCInfoByAlias(m_canCommit.npc_commit);
                if (npc != null)
                {
                    m_StrBuilder.AppendFormat("{0}\n[E=28,{1},{2},{3},{4},{5},{6}]{7}[/E]",
                        "useless", npc.map_id, npc.pos_x, npc.pos_y, m_canCommit.quest_id, 2, m_canCommit.npc_commit,
                        StrMgrEx.Instance.GetStr(npc.npc_name));
                }
                else
                {
                    m_StrBuilder.AppendFormat(StringManagerParser.instance().GetStaticStringVal("quest_goto_commit"));
                }

                GameUIManager.instance.CloseWindowToRollback("talk_panel");
            }
            else
            {
                m_StrBuilder.Length = 0;
                // Other accepted quests use the goal's dynamic string as is.
                m_StrBuilder.Append(StrMgrEx.Instance.GetStr(m_canCommit.goal.dyn_str));
            }
        }
        // Parses whatever the builder now holds. In the question branch the talk panel was already
        // rolled back before this runs.
        ClientCommon.parseETag(m_StrBuilder.ToString());
    }
    //处理可接取任务列数点击事件
    private void OnClickCanAcc()
    {
        if (null == m_canAcc)
        {
            return;
        }
        // Mirrors OnClickCanCommit but for m_canAcc. The acceptable-state link points at the
        // accepting NPC with "quest_goto_accept" as its text. This handler always rolls back the
        // talk panel at the end.
        m_CurEventType = EOpenEvent.e_Event;
        if (m_canAcc.quest_state == (uint)PBQuestState.eQuestState_acceptable)
        {
            m_StrBuilder.Length = 0;
            PBNPCInfo npc = NPCManager.Instance.GetNPCInfoByAlias(m_canAcc.npc_accept);
            if (npc != null)
            {
                m_StrBuilder.AppendFormat("{0}\n[E=28,{1},{2},{3},{4},{5},{6}]{7}[/E]",
                "useless", npc.map_id, npc.pos_x, npc.pos_y, m_canAcc.quest_id, 2, m_canAcc.npc_accept,
                StringManagerParser.instance().GetStaticStringVal("quest_goto_accept"));
            }
            else
            {
                m_StrBuilder.AppendFormat(StringManagerParser.instance().GetStaticStringVal("quest_goto_accept"));
            }
            
            
        }
        else if (m_canAcc.quest_state == (uint)PBQuestState.eQuestState_accepted)
        {
            // Same early exit as the commit handler: a description that parses as a link rolls
            // back the task panel and returns.
            if (ClientCommon.parseETag(StrMgrEx.Instance.GetStr(m_canAcc.quest_desc)))
            {
                GameUIManager.instance.CloseWindowToRollback("task_panel");
                return;
            }

            if (m_canAcc.event_type == (uint)EQuestEventType.Question)
            {
                m_StrBuilder.Length = 0;
                PBNPCInfo npc = NPCManager.Instance.GetNPCInfoByAlias(m_canAcc.npc_commit);
                if (npc != null)
                {
                    m_StrBuilder.AppendFormat("{0}\n[E=28,{1},{2},{3},{4},{5},{6}]{7}[/E]",
                        "useless", npc.map_id, npc.pos_x, npc.pos_y, m_canAcc.quest_id, 2, m_canAcc.npc_commit,
                        StrMgrEx.Instance.GetStr(npc.npc_name));
                }
                else
                {
                    m_StrBuilder.AppendFormat(StringManagerParser.instance().GetStaticStringVal("quest_goto_commit"));
                }
                GameUIManager.instance.CloseWindowToRollback("talk_panel");
            }
            else
            {
                m_StrBuilder.Length = 0;
                m_StrBuilder.Append(StrMgrEx.Instance.GetStr(m_canAcc.goal.dyn_str));
            }
            
        }
        // Parses the built link, then closes the talk panel directly, without CloseUI's
        // accept/commit step.
        ClientCommon.parseETag(m_StrBuilder.ToString());
        GameUIManager.instance.CloseWindowToRollback("talk_panel");
    }

    /// <summary>
    /// Uses the cached m_Quest, not a fresh lookup, and with no quest returns without closing.
    /// Accepted quests fall through both checks and just close.
    /// </summary>
    private void OnButtonOkClicked()
    {
        if (m_Quest == null)
        {
            return;
        }
        if (m_Quest.quest_state == (uint)PBQuestState.eQuestState_acceptable)
        {
            QuestMgrEx.Instance.AcceptQuest(m_Quest.quest_type, m_Quest.quest_id);
        }
        else if (m_Quest.quest_state == (uint)PBQuestState.eQuestState_comitting)
        {
            QuestMgrEx.Instance.CommitQuest(m_Quest.quest_id);
        }
        GameUIManager.instance.CloseWindowToRollback("talk_panel");
    }



    /// <summary>
    /// index is the position in the server button list set by OnFunctionItemReady. The list is
    /// fetched again and range-checked, so a shrunken list makes the click do nothing. After the
    /// linked event runs, the panel closes through CloseUI.
    /// </summary>
    private void OnNpcBtnClick(int index)
    {
        if (m_NPCEntity == null)
        {
            return;
        }
        uint npcAtlas = m_NPCEntity.GetNpcAlias();
        List<PBMsgNpcBtnInfo> npcBtnInfo = NpcFunctionManager.Instance.GetNpcBtnList(npcAtlas);
        if (npcBtnInfo == null || index < 0 || index >= npcBtnInfo.Count)
        {
            return;
        }
        if (npcBtnInfo[index] == null)
        {
            return;
        }
        NpcFuncManager.Instance.NpcFuncEvent(npcBtnInfo[index].event_link);
        CloseUI();
    }

    /// <summary>
    /// index is the local function list index passed by InitLocalBtnInfo. The entry is resolved
    /// again through GetItem, and a missing entry does nothing.
    /// </summary>
    private void OnButtonClicked(int index)
    {
        NpcFuncItem item = GetItem(index);
        if (item == null)
        {
            return;
        }
        // RequestLevel that fails to parse stays 0 and never blocks. With "30" and a level 25
        // user, the "LOW_LEVEL" message is formatted with "30" and the panel stays open.
        int appLevel = 0;
        int.TryParse(item.RequestLevel, out appLevel);
        UserEntity user = EntityManager.Instance.GetUserEntity();
        if (user != null && appLevel > user.GetLevelValue())
        {
            m_StrBuilder.Length = 0;
            m_StrBuilder.AppendFormat(StringManagerParser.instance().GetStaticStringVal("LOW_LEVEL"), item.RequestLevel);
            MessageCodeMgr.Singleton.ShowClauseText(m_StrBuilder.ToString());
            return;
        }
        // Dispatch mostly uses prefix matching, so names like "MenuShop2" take the shop branch.
        // Every branch except the early returns ends in CloseUI.
        if (item.Description == "MenuAbandon") //离开
        {
            CloseUpCameraMove.GetInstance().MoveBack();
            if (GameUIManager.instance.IsPanelVisible("talk_panel"))
            {
                GameUIManager.instance.CloseWindowToRollback("talk_panel");
            }
        }
        else if (item.Description.StartsWith("MenuShop")) 
        {
            if (m_NPCEntity == null)
            {
                return;
            }

            // The store window receives the item's id and first parameter plus the NPC's dataset
            // id, all as strings; without an NPC the click does nothing.
            List<string> dataList = new List<string>();
            dataList.Add(item.mPramID);
            dataList.Add(item.mPram0);
            dataList.Add(m_NPCEntity.GetDatasetId().ToString());
            GameUIManager.instance.ShowWindow("store_panel", true, dataList);
        }
        else if (item.Description.StartsWith("MenuMall"))  //商城
        {
            List<string> dataList = new List<string>();
            dataList.Add(item.mPramID);
            dataList.Add(item.mPram0);
            GameUIManager.instance.ShowWindow("mall_panel", true, dataList);
        }
        else if (item.Description.StartsWith("npc_func_getinfo")) //提交问题
        {
            // Only acts when a quest is present; the quest id goes to CommitQuestion.
            if (m_Quest != null)
            {
                QuestMgrEx.Instance.CommitQuestion(m_Quest.quest_id);
            }
        }
        else if (item.Description.StartsWith("Marry"))   //结婚
        {
            T3MsgHandle.MsgMarry.SendMarryReadyRequest(PBMarryReadyType.enMarry);
        }
        else if (item.Description.StartsWith("DealDivorce"))  //处理离婚
        {
            T3MsgHandle.MsgMarry.SendMarryReadyRequest(PBMarryReadyType.enDealDivorce);
        }
        else if (item.Description.StartsWith("ForceDivorce"))    //强制离婚
        {
            GameUIManager.instance.ShowWindow("force_divorce_panel");
        }
        else if (item.Description.StartsWith("ChanageTitle"))    //改称号
        {
            GameUIManager.instance.ShowWindow("marry_title_panel");
        }
        else if (item.Description.StartsWith("OpenWedding"))     //开始婚礼
        {
            // Opening a wedding goes through the consume confirmation. OnSure sends the request
            // only after the cost is confirmed, and HandleShopRefreshTips formats the prompt.
            if (MarryManager.Instance.IsMarriage)
            {
                VItemManager.Instance.WantConsume(TConsumeFunction.enCreateWedding, MarryManager.Instance.GetWeddingCost(), OnSure, null, null, false, HandleShopRefreshTips, 0);
            }
            else
            {
                MessageCodeMgr.Singleton.ShowMessage("NOTMARRY");
            }
        }
        else if(item.Description.StartsWith("EnterWedding"))    //进入婚礼 
        {
            // Without a user entity the panel stays open and nothing is sent.
            if(user == null)
            {
                return;
            }
            T3MsgHandle.MsgDungeon.SendEnterWeddingDungeonRequest(MarryManager.Instance.mCoupleDungeonId, user.mSSCampType);
        }
        else if(item.Description.StartsWith("Parade"))  //进场游行
        {
            T3MsgHandle.MsgMarry.SendMarriageMarchReadyRequest(PBMarriageMarchType.enMarchNormal);
        }
        else if (item.Description.StartsWith("HighParade"))  //高级游行
        {
            T3MsgHandle.MsgMarry.SendMarriageMarchReadyRequest(PBMarriageMarchType.enMarchGrand);
        }
        else if (item.Description.StartsWith("StartWeddingStory"))  //开始婚礼剧情
        {
            T3MsgHandle.MsgDungeon.SendBeginPerformWeddingRequest();
        }
        else if (item.Description.StartsWith("BuyWedCandy"))  //购买糖果
        {
            VItemManager.Instance.WantConsume(TConsumeFunction.enBuyWeddingCandy, MarryManager.Instance.GetCandyCost(), BuyCandySure, null, null, false, HandleCandyRefreshTips, 0);
        }
        else if (item.Description.StartsWith("WeddingDraw"))  //抽奖
        {
            VItemManager.Instance.WantConsume(TConsumeFunction.enWeddingDrawLow, MarryManager.Instance.GetWedDrawCost(PBWeddingDrawType.enWeddingDrawType_LowLevel), WedDrawSure, null, null, false, HandleWedDrawRefreshTips, 0);
        }
        else if (item.Description.StartsWith("HighWeddingDraw"))  //抽奖
        {
            VItemManager.Instance.WantConsume(TConsumeFunction.enWeddingDrawHigh, MarryManager.Instance.GetWedDrawCost(PBWeddingDrawType.enWeddingDrawType_HighLevel), WedDrawHighSure, null, null, false, HandleHighWedDrawRefreshTips, 0);
        }
        else if (item.Description.StartsWith("AboutMarry"))    //结婚规则
        {
            FenteDex.HelpContentInfo.HelpItemInfo itemInfo = new HelpContentInfo.HelpItemInfo();
            itemInfo.Title = StringManagerParser.instance().GetStaticStringVal("MarryTitle");
            itemInfo.Content = StringManagerParser.instance().GetStaticStringVal("MarryContent");
            List<object> dataList = new List<object>();
            dataList.Add(itemInfo);
            GameUIManager.instance.ShowWindow("help_panel", true, dataList);
        }
        else if (item.Description.StartsWith("SwitchCamp"))
        {
            FenteDex.CCampManager.Singleton.SendCheckTransCampRequest();
        }
        else if (item.Description.StartsWith("ChangeEquip"))
        {
            if (CJobManager.Singleton.IsChangeJob)
            {
                GameUIManager.instance.ShowWindow("godequipchange_panel");
            }
            else
            {
                MessageCodeMgr.Singleton.ShowMessage("CHANGE_NOT_ROLE");
            }
        }
        else if (item.Description.StartsWith("Worship"))
        {
            if (null != m_StatueEntity)
            {
                T3MsgHandle.MsgGuild.SendWorshipRequest(m_StatueEntity.GetDatasetId());
            }
        }
        else if (item.Description.StartsWith("ManorWorship"))
        {
            if (null != m_StatueEntity)
            {
                T3MsgHandle.MsgGuild.SendManorWorshipRequest(m_StatueEntity.GetDatasetId());
            }
        }
        else if (item.Description == ("SpanWild"))   //前往战场
        {
            // Exact comparison keeps "SpanWildExit" out of this branch, which a prefix match would
            // catch. Team members who are not leader must confirm first. The byte passed is index
            // + 1: an item at list index 2 sends 3.
            bool isInTeam = TeamManager.Singleton.IsInTeam();
            if (isInTeam && !TeamManager.Singleton.IsLeader())
            {
                string content = StringManagerParser.instance().GetStaticStringVal("SureToLeaveTeamAndGoSpanWild");
                AffrimManager.Instance.ShowAffrimWindow(content, delegate()
                {
                    // The callback reads m_NPCEntity when the confirmation is accepted, not when
                    // the button was clicked.
                    DungeonManager.Instance.EnterOrExitSpanWild(m_NPCEntity, (byte)(index + 1));
                });
            }
            else
                DungeonManager.Instance.EnterOrExitSpanWild(m_NPCEntity, (byte)(index + 1));
        }
        else if (item.Description == ("SpanWildExit"))   //撤离战场
        {
            DungeonManager.Instance.EnterOrExitSpanWild(m_NPCEntity, (byte)(index + 1));
        }
        else if (item.Description == ("GuildAreaEntry")) // 进入战区
        {
            // A guild id of 0 or less shows the guild-not-exist result code, converted to its
            // number as a message key.
            if (GuildManager.Instance.m_MyGuildID > 0)
                GuildManager.Instance.SendEnterGuildAreaRequest();
            else
                MessageCodeMgr.Singleton.ShowMessage(((int)PBGuildResultType.enGuildNotExist).ToString());
        }
        else if (item.Description == ("GuildManager")) // 战区管理
        {
            GuildManager.Instance.SendOpenFireRequest();
        }
        else if (item.Description == ("RepairRoom")) // 修复室
        {
            EquipBackgroundData data = new EquipBackgroundData();
            data.m_OperateType = EquipOperateType.EOT_Fix;
            CEquipFixManager.Instance.m_EquipFixTabType = EquipFixTabType.EXianFuFixTab;
            GameUIManager.instance.ShowWindow("equip_background_panel", true, data);

        }
        else if (item.Description.StartsWith("GetManorAward")) // 莽荒兽潮奖励领取
        {
            T3MsgHandle.MsgGuild.SendGetMonorRewardRequest();
        }
       
        else
        {
            // Any description not matched above runs the item's Event string through the generic
            // NPC function handler.
            NpcFuncManager.Instance.NpcFuncEvent(item.Event);
        }
        // Runs even when a branch opened another window or a confirmation, so the talk panel
        // closes at once in those cases.
        CloseUI();
    }
    //开启婚礼确定
    private void OnSure()
    {
        // Confirmation callback for the wedding consume prompt; it only sends the request.
        T3MsgHandle.MsgDungeon.SendCreateWeddingDungeonRequest();
    }

    /// <summary>
    /// Inserts the cost text into the "creatmarryDungeon" format string for the consume prompt.
    /// </summary>
    private string HandleShopRefreshTips(string content)
    {
        string tips = string.Format(StringManagerParser.instance().GetStaticStringVal("creatmarryDungeon"), content);
        return tips;
    }

    //糖果买买买

    private void BuyCandySure()
    {
        // Confirmation callback for the candy purchase prompt.
        T3MsgHandle.MsgDungeon.SendDungeonBuyWeddingCandyRequest();
    }
    /// <summary>
    /// Inserts the cost text into the "buyCandy" format string.
    /// </summary>
    private string HandleCandyRefreshTips(string content)
    {
        string tips = string.Format(StringManagerParser.instance().GetStaticStringVal("buyCandy"), content);
        return tips;
    }

    //婚礼抽奖确定
    private void WedDrawSure()
    {
        // Sends the low-level draw once the cost is confirmed; the high-level version follows
        // below.
        T3MsgHandle.MsgDungeon.SendDungeonWeddingDrawRequest(PBWeddingDrawType.enWeddingDrawType_LowLevel);
    }
    /// <summary>
    /// Inserts the cost text into the "buyWedDraw" format string.
    /// </summary>
    private string HandleWedDrawRefreshTips(string content)
    {
        string tips = string.Format(StringManagerParser.instance().GetStaticStringVal("buyWedDraw"), content);
        return tips;
    }

    /// <summary>
    /// Sends the high-level draw once its cost is confirmed.
    /// </summary>
    private void WedDrawHighSure()
    {
        T3MsgHandle.MsgDungeon.SendDungeonWeddingDrawRequest(PBWeddingDrawType.enWeddingDrawType_HighLevel);
    }
    /// <summary>
    /// Inserts the cost text into the "buyWedDrawHigh" format string.
    /// </summary>
    private string HandleHighWedDrawRefreshTips(string content)
    {
        string tips = string.Format(StringManagerParser.instance().GetStaticStringVal("buyWedDrawHigh"), content);
        return tips;
    }
    /// <summary>
    /// 获取Npc功能的详细
    /// </summary>
    /// <returns></returns>
    private NpcFuncItem GetItem(int i)
    {
        // Returns null for an empty list or an index at or past its end. Callers pass the same
        // list index that InitLocalBtnInfo bound.
        List<NpcFuncItem> items = NpcFunctionManager.Instance.GetCurrentNpcFuncList();
        if (items == null || items.Count == 0 || items.Count <= i)
        {
            return null;
        }
        return items[i];
    }

    /// <summary>
    /// Sets the label to white and the localized button name first. SetDrawGhost may then replace
    /// it with plain red text.
    /// </summary>
    private void flushFuncItem(NpcFuncItem item, UIRichLabel desLabel)
    {
        if (item == null)
        {
            return;
        }

        if (null != desLabel)
        {
            desLabel.color = Color.white;
            desLabel.text = StringManagerParser.instance().GetStaticStringVal(item.mBtnName);
        }

        SetDrawGhost(item, desLabel);
    }

    /// <summary>
    /// Marks dungeon buttons the player is under-levelled for. The dungeon sheet name is the second
    /// comma-separated field of Event. The label text is cut after its first ']' with "[/S]"
    /// removed, so "[S=Btn]Cave[/S]" becomes "Cave", then shown in red. Text without ']' is left as
    /// is.
    /// </summary>
    private void SetDrawGhost(NpcFuncItem item, UIRichLabel desLabel)
    {
        if (item == null || null == desLabel)
        {
            return;
        }

        // For Events containing this marker, the two characters after the first ':' are parsed and
        // compared with GEI_TEAM_ENTER_DUNGEON. If they do not match, the label is left unchanged.
        if (item.Event != null && item.Event.Contains("706:61"))
        {
            int ind = item.Event.IndexOf(':');
            string temp = item.Event.Substring(ind + 1, 2);
            int temp2;
            int.TryParse(temp, out temp2);
            if (temp2 != (int)General.GameEventId.GEI_TEAM_ENTER_DUNGEON)
            {
                return;
            }
        }

        string text = StringManagerParser.instance().GetStaticStringVal(item.mBtnName);
        if (string.IsNullOrEmpty(text))
        {
            return;
        }

        string sheetName = string.Empty;
        string eventStr = item.Event;
        if (null != eventStr)
        {
            string[] tempStr = eventStr.Split(',');
            if (null != tempStr && tempStr.Length > 1)
            {
                sheetName = tempStr[1];
            }
        }
        int index = text.IndexOf(']');
        if (index == -1)
        {
            return;
        }
        text = text.Substring(index + 1);
        text = text.Replace("[/S]", string.Empty);
        if (!string.IsNullOrEmpty(sheetName))
        {
            DungeonSheet sheet = SheetManager.Instance.GetDungeonSheet(sheetName);
            if (null != sheet)
            {
                UserEntity user = EntityManager.Instance.GetUserEntity();
                // Red only when the player's level is below the sheet's LevelValue; at or above it
                // the white label from flushFuncItem stays.
                if (user.GetLevelValue() < sheet.LevelValue)
                {
                    desLabel.text = text;
                    desLabel.color = Color.red;
                }
            }
        }
    }

    #endregion

    #region 剧情对话

    /// <summary>
    /// Non-string arguments become a null id. A repeat of m_OldPlotID returns false without
    /// resetting m_Index, so reopening with the same id skips the plot. A new id resets the index,
    /// becomes the stored id, and its dialog list is loaded.
    /// </summary>
    private bool PraseShowArgs(object showArgs)
    {
        bool ret = false;
        string plotId = showArgs as string;
        if (plotId == m_OldPlotID)
        {
            return ret;
        }

        Clear();
        m_OldPlotID = plotId;
        ret = PlotManager.Instance.GetDialogListByID(plotId, ref mDialogList);
        return ret;
    }

    /// <summary>
    /// Resets only the line index. mDialogList is replaced by PlotManager in PraseShowArgs.
    /// </summary>
    private void Clear()
    {
        m_Index = 0;
    }

    private void Flush()
    {
        for (int i = 0; i < m_SelectBtn.Length; i++)
        {
            if (null != m_SelectBtn[i])
            {
                NGUITools.SetActiveSelf(m_SelectBtn[i].gameObject, false);
            }
        }

        bool isOK = BeyondRange();
        if (isOK)
        {
            isTalk = false;
            FlushTask();
            return;
        }
        if (m_BgBtn != null)
        {
            NGUITools.SetActiveSelf(m_BgBtn.gameObject, true);
        }

        // isTalk must be set before any GENpcFuncInfoReady reply arrives, so OnFunctionItemReady
        // keeps the function buttons hidden during dialog.
        isTalk = true;
        PlayDialoge();

        ++m_Index;
    }

    /// <summary>
    /// 数据暂时停止播放
    /// </summary>
    /// <returns></returns>
    private bool BeyondRange()
    {
        // True when there is no list or the index has reached its count.
        int count = (mDialogList == null) ? 0 : mDialogList.Count;
        if (m_Index >= count)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    //播放动画
    private void PlayDialoge()
    {
        // Shows the line at m_Index. "#user" lines go to the right side with the player avatar and
        // name. "#npc" lines use the line's own name, atlas and sheet. Any other speaker is a
        // monster sheet name shown on the left. An empty speaker returns and leaves the previous
        // line's visuals in place.
        if (m_BgBtn != null)
        {
            NGUITools.SetActiveSelf(m_BgBtn.gameObject, true);
        }

        // The right background is hidden while scripted lines play; FlushTask shows it again.
        NGUITools.SetActiveSelf(m_RightBg, false);
        if (m_LeftNpcName == null && m_RightNpcName == null)
        {
            return;
        }

        if (mDialogList == null || BeyondRange() || mDialogList[m_Index] == null)
        {
            m_LeftNpcName.text = string.Empty;
            m_RightNpcName.text = string.Empty;
            return;
        }

        EDirection direction;
        string showName = string.Empty;
        string sheetName = string.Empty;
        if (string.IsNullOrEmpty(mDialogList[m_Index].mSpeaker))
        {
            return;
        }

        // The player path needs GetSpeakerAtlasName to succeed. With no user entity or no bust
        // icon, the line is not drawn.
        if (mDialogList[m_Index].mSpeaker.Equals("#user"))
        {
            bool ret = GetSpeakerAtlasName(mDialogList[m_Index].mSpeaker, ref tAtlas, ref tSprite);
            if (!ret)
            {
                return;
            }
            showName = GetUserName();
            direction = EDirection.e_Right;
        }
        else if (mDialogList[m_Index].mSpeaker.Equals("#npc"))
        {
            // NPC lines take atlas, sprite, display name and sheet name straight from the dialog
            // entry rather than the selected entity.
            tAtlas = mDialogList[m_Index].mNpcAtals;
            tSprite = mDialogList[m_Index].mNpcSprite;
            showName = mDialogList[m_Index].mNpcName;
            sheetName = mDialogList[m_Index].mSheetName;
            direction = EDirection.e_Left;
        }
        else // 怪物
        {
            tAtlas = mDialogList[m_Index].mNpcAtals;
            tSprite = mDialogList[m_Index].mNpcSprite;
            // Monster display names come from the speaker's NPC sheet, cut at '$'.
            showName = GetMonsterName(mDialogList[m_Index].mSpeaker);
            sheetName = mDialogList[m_Index].mSheetName;
            direction = EDirection.e_Left;
        }

        switch (direction)
        {
            case EDirection.e_Left:
                NGUITools.SetActiveSelf(m_LeftObj, true);
                NGUITools.SetActiveSelf(m_rightObj, false);
                NGUITools.SetActiveSelf(m_BackRight, false);
                NGUITools.SetActiveSelf(LeftBtn, true);
                NGUITools.SetActiveSelf(m_NewRightObj, false);
                NGUITools.SetActiveSelf(mTopBg, true);
                NGUITools.SetActiveSelf(mTopRightBg, true);

                if (m_LeftNpcName != null)
                {
                     m_LeftNpcName.text =showName;                  
                }
                // The avatar is rebuilt only when the sheet id differs from the last left avatar;
                // consecutive lines from one speaker keep it.
                uint resourceID = SheetManager.Singleton.GetSheetIDByName(sheetName);
                AvatarManager.Instance.CreateNpcAvatar(m_LeftSSprite, resourceID, CameraRender.ERenderTargetType.EHalfRenderTarget, m_PreLeftNpcSheetId != resourceID);
                m_PreLeftNpcSheetId = resourceID;
                if (m_TextLExRLabel == null)
                {
                    return;
                }
                if (mDialogList == null || BeyondRange() || mDialogList[m_Index] == null)
                {
                    m_TextLExRLabel.text = string.Empty;
                    return;
                }
                // Placeholders in the line are replaced through the ref argument before display.
                string contentLeft = mDialogList[m_Index].mContent;
                CCinemaManager.Singleton.ReplaceDialogeContent(ref contentLeft);
                m_TextLExRLabel.text = contentLeft;
                //这样点击效果才对
                if (null != m_LeftBox)
                {
                    m_LeftBox.enabled = false;
                }
                break;
            case EDirection.e_Right:
                NGUITools.SetActiveSelf(m_LeftObj, false);
                NGUITools.SetActiveSelf(m_rightObj, true);
                NGUITools.SetActiveSelf(m_BackRight,true);
                NGUITools.SetActiveSelf(RightBtn, true);
                NGUITools.SetActiveSelf(m_NewRightObj, false);
                NGUITools.SetActiveSelf(mTopBg, true);
                NGUITools.SetActiveSelf(mTopRightBg, true);
                if (m_RightNpcName != null)
                {
                    m_RightNpcName.text = showName;                   
                }
                // m_IsPlayAssignAnim is true only for the first player line after OnShow, then
                // cleared.
                AvatarManager.Instance.InitAvatar(CameraRender.ERenderTargetType.EHalfRenderTarget, m_IsPlayAssignAnim, true);
                AvatarManager.Instance.CreateUserAvatarPreview(m_RightSSprite);
                m_IsPlayAssignAnim = false;
                if (m_TextRExRLabel == null)
                {
                    return;
                }
                if (mDialogList == null || BeyondRange() || mDialogList[m_Index] == null)
                {
                    m_TextRExRLabel.text = string.Empty;
                    return;
                }
                string contentRight = mDialogList[m_Index].mContent;
                CCinemaManager.Singleton.ReplaceDialogeContent(ref contentRight);
                m_TextRExRLabel.text = contentRight;
                //这样点击效果才对
                if (null != m_RightBox)
                {
                    m_RightBox.enabled = false;
                }
                break;
            default:
                break;
        }
        if (m_BgBtn != null)
        {
            NGUITools.SetActiveSelf(m_BgBtn.gameObject, true);
        }
    }

    /// <summary>
    /// Returns the player's short name, or an empty string when no user entity exists.
    /// </summary>
    private string GetUserName()
    {
        string showName = string.Empty;
        UserEntity entity = EntityManager.Singleton.GetUserEntity();
        if (null == entity)
        {
            return showName;
        }

        showName = entity.GetShortName();
        return showName;
    }

    /// <summary>
    /// Uses the selected NPC's real name, not the tag-stripped short name used elsewhere; empty
    /// when nothing is selected.
    /// </summary>
    private string GetNpcName()
    {
        string showName = string.Empty;
        NPCEntity entity = EntityManager.Singleton.GetCurSelectEntity();
        if (null == entity)
        {
            return showName;
        }

        showName = entity.GetRealName();
        return showName;
    }

    /// <summary>
    /// Looks up the speaker as an NPC sheet and keeps the part of mShowName before the first '$':
    /// "Wolf$2" gives "Wolf". A '$' at position 0 leaves the name whole. An unknown sheet gives an
    /// empty string.
    /// </summary>
    private string GetMonsterName(string sheetName)
    {
        string showName = string.Empty;
        if (string.IsNullOrEmpty(sheetName))
        {
            return showName;
        }
        T3Sheets.NpcSheet sheetId = SheetManager.Singleton.GetSheetByName(sheetName) as T3Sheets.NpcSheet;
        if (null == sheetId)
        {
            return showName;
        }

        showName = sheetId.mShowName; 
        if (!string.IsNullOrEmpty(showName))
        {
            int index = showName.IndexOf('$');
            if (index > 0)
            {
                showName = showName.Substring(0, index);
            }
        }

        return showName;
    }

    /// <summary>
    /// Dispatches on the speaker tag and returns whether the atlas and sprite were found.
    /// PlayDialoge calls it only for "#user".
    /// </summary>
    private bool GetSpeakerAtlasName(string speaker, ref string bustAtlas, ref string bustSprite)
    {
        bool ret = false;
        if (string.IsNullOrEmpty(speaker))
        {
            return false;
        }
        if (speaker.Equals("#user"))
        {
            ret = GetUserAtlasName(ref bustAtlas, ref bustSprite);
        }
        else if (speaker.Equals("#npc"))
        {
            ret = GetNpcAtlasName(ref bustAtlas, ref bustSprite);
        }
        else // 怪物
        {
            ret = GetMonsterAtlasName(speaker, ref bustAtlas, ref bustSprite);
        }
        return ret;
    }

    /// <summary>
    /// False when there is no user entity. Otherwise the result of the head icon lookup by role and
    /// sex, which writes both outputs.
    /// </summary>
    private bool GetUserAtlasName(ref string bustAtlas, ref string bustSprite)
    {
        bool ret = false;
        UserEntity userEntity = EntityManager.Singleton.GetUserEntity();
        if (null == userEntity)
        {
            return false;
        }
        ret = PlayerHeadIconConf.Instance.GetBustIcon(userEntity.mPlayerRole, userEntity.mPlayerSex, out bustAtlas, out bustSprite);

        return ret;
    }

    /// <summary>
    /// Both outputs become the selected NPC's lowercased resource name plus "_1": "Elder" gives
    /// "elder_1".
    /// </summary>
    private bool GetNpcAtlasName(ref string bustAtlas, ref string bustSprite)
    {
        NPCEntity npcEntity = EntityManager.Singleton.GetCurSelectEntity();
        if (null == npcEntity)
        {
            return false;
        }
        
        bustAtlas = npcEntity.GetResourceName().ToLower() + "_1";
        bustSprite = bustAtlas;

        return true;
    }

    /// <summary>
    /// Same naming as the NPC case, from the sheet's mMeshName. It fails when the sheet is missing
    /// or has no mesh name.
    /// </summary>
    private bool GetMonsterAtlasName(string sheetName, ref string bustAtlas, ref string bustSprite)
    {
        if (string.IsNullOrEmpty(sheetName))
        {
            return false;
        }
        NpcSheet obj = SheetManager.Instance.GetSheetByName(sheetName) as NpcSheet;
        if (obj == null || string.IsNullOrEmpty(obj.mMeshName))
        {
            return false;
        }

        bustAtlas = obj.mMeshName.ToLower() + "_1";
        bustSprite = bustAtlas;
        return true;
    }

    #endregion
    #region 按钮的事件处理

    /// <summary>
    /// Shared by the background button and the gamepad fallback; each call plays one line or ends
    /// the dialog.
    /// </summary>
    private void OnNextDialogClick()
    {
        Flush();
    }

    #endregion
    #region 答题

    /// <summary>
    /// Shows the question at mQuestionNum with one option per button. Once the index equals the
    /// list count, every question has been answered: the index resets and the question quest is
    /// committed. An empty or null list does nothing.
    /// </summary>
    private void QuestionData()
    {
        if (null == mCurAnswerList || mCurAnswerList.Count == 0)
        {
            return;
        }
        if (mQuestionNum == mCurAnswerList.Count)
        {
            mQuestionNum = 0;
            QuestMgrEx.Instance.CommitQuestion(m_Quest.quest_id);
            return;
        }
        if (mQuestionNum < mCurAnswerList.Count && mCurAnswerList[mQuestionNum] != null)
        {
            // Progress suffix is one-based: the second of three questions shows "2/3".
            string tTemp = string.Format("{0}/{1}", (mQuestionNum + 1).ToString(), mCurAnswerList.Count.ToString());
            if (m_TextLExRLabel != null)
            {
                m_TextLExRLabel.text = mCurAnswerList[mQuestionNum].mQuestion + tTemp;
            }
            // A question with three options shows slots 0–2 and hides slot 3. Options beyond four
            // are never shown.
            mCurAnswer = mCurAnswerList[mQuestionNum].mAnswer;
            for (int i = 0; i < MAXBTN; ++i)
            {
                if (null != m_BtnLabel[i] && i < mCurAnswerList[mQuestionNum].mDes.Count)
                {
                    m_BtnLabel[i].text = mCurAnswerList[mQuestionNum].mDes[i];
                }
                if (null != m_SelectBtn[i])
                {
                    // Every existing button is rebound to OnNext with its slot index, including
                    // hidden ones.
                    EventDelegate.Set(m_SelectBtn[i].onClick, OnNext, i);
                    if (i < mCurAnswerList[mQuestionNum].mDes.Count)
                    {
                        NGUITools.SetActiveSelf(m_SelectBtn[i].gameObject, true);
                    }
                    else
                    {
                        NGUITools.SetActiveSelf(m_SelectBtn[i].gameObject, false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Converts the zero-based slot to the one-based answer: with mAnswer 2, the slot 1 button is
    /// correct. A correct answer advances and redraws, and the last one triggers the commit in
    /// QuestionData. A wrong answer shows "AnswerError" and keeps the same question.
    /// </summary>
    private void OnNext(int index)
    {
        int qt = index + 1;
        if (qt == mCurAnswer)
        {
            ++mQuestionNum;
            QuestionData();
        }
        else
        {
            AffrimManager.Instance.ShowAffrimWindow(StringManagerParser.instance().GetStaticStringVal("AnswerError"), null);
        }
    }
    #endregion

    #region 游戏手柄按键响应事件.
    private void OnGameSirButtonDown(GameSirController.ButtonEventArgs args)
    {
        if(args.buttonName == GameSirController.ButtonName.L1)
        {
            // L1 clicks "Btn0" while it is active in the hierarchy, which covers the quest, close
            // and first-answer actions. Otherwise it advances the scripted dialog.
            if (m_BottomRightBtnObj != null && m_BottomRightBtnObj.activeInHierarchy)
            {
                // DontRequireReceiver keeps Unity from logging an error when nothing on the object
                // handles "OnClick".
                m_BottomRightBtnObj.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                OnNextDialogClick();
            }
        }
    }

    /// <summary>
    /// Adds the L1 handler only when it is not already in the controller's invocation list, so
    /// repeated OnShow calls do not stack it. Delegates to the same method and target compare equal
    /// for Array.IndexOf.
    /// </summary>
    public void SetGameSirDelegate(bool enable)
    {
        if (enable)
        {
            Delegate[] onGamepadButtonDownDelegates = Singleton_Controller<GameSirController>.Instance.GetOnGamepadButtonDownDelegate();
            if (onGamepadButtonDownDelegates == null)
            {
                Singleton_Controller<GameSirController>.Instance.OnGamepadButtonDown += OnGameSirButtonDown;
            }
            else if (Array.IndexOf(onGamepadButtonDownDelegates, new Action<GameSirController.ButtonEventArgs>(OnGameSirButtonDown)) == -1)
            {
                Singleton_Controller<GameSirController>.Instance.OnGamepadButtonDown += OnGameSirButtonDown;
            }
        }
        else
        {
            // Removing with -= has no effect when the handler was never added.
            Singleton_Controller<GameSirController>.Instance.OnGamepadButtonDown -= OnGameSirButtonDown;
        }
    }
    #endregion
}
