/*
 * Drives one teammate slot in the team bar. It looks up the member at mTeamMateIndex in
 * TeamManager and shows their name, level, HP and MP bars, leader flag, camp icon, head icon,
 * offline marker and first buff. When no present member is found, Clear puts the slot back to its
 * empty look. Load must run first with the slot's root object to cache its child widgets; after
 * that, SetMateIndex or FlushData refresh it. The constructor subscribes to portrait-change events
 * and Release unsubscribes. FlushChatInfo pops a chat bubble that Update counts down and hides, so
 * Update has to be called every frame.
 */
using Assets.Scripts.GameSystem;
using UnityEngine;

using FenteDex;
using static xyjClient;
using Object = UnityEngine.Object;

public class CUITeamMateHead
{
    /// <summary>
    /// Seconds a chat bubble stays up. It is static, so a change applies to every slot from its
    /// next message on.
    /// </summary>
    public static float mViewMiniChatTime = 5.0f;
	public GameObject mObjTeamMateRoot;
	public UILabel mLabName;
	public UILabel mLabLevel;
	public UILabel mLabHP;
	public UILabel mLabMP;
	public ExUIProgressBar mProHP;
	public ExUIProgressBar mProMP;
    public GameObject mObjHead;
    /// <summary>
    /// TeamManager index of the member this slot shows. FlushData looks the member up by it, and
    /// Clear and Release set it back to 255.
    /// </summary>
    public int mTeamMateIndex = 255;
    private UIEventListener mLisHead;
    private GameObject mObjLeaderSign;
    private GameObject mHead;
    /// <summary>
    /// Created along with the object, so it exists before Load. Release clears it and sets it to
    /// null.
    /// </summary>
    private HeadIconBase mHeadIcon = new HeadIconBase();

    private GameObject mLabelTeam;
    private GameObject mLevelbg;//背景层坐标与头像底板重合，但是在队伍栏血条层下面  

    private UIIconBaseEx mBuffIcon;
    private ExUIRichLabel mCampLabel;
    private UIButton mShowPlayerBtn;
    private GameObject mOnlineGo;
    //小队伍面板背景，方便开关控制中，目前需要控制名称显示开关
    private GameObject mBg1;
    private GameObject mBg2;
    /// <summary>
    /// The event handler is added here, so Release must run to remove it before the object is
    /// dropped.
    /// </summary>
    public CUITeamMateHead()
    {
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEFlushPortraitInfo, OnFlushPlayerHead);//玩家衣服，头像在主城中发生变化刷新此处头像
    }
	/// <summary>
	/// A null root returns before anything is cached, so every widget field stays null. Child paths
	/// are fixed names under root, and later refreshes check each cached widget for null before
	/// using it.
	/// </summary>
	public void Load(GameObject root)
    {
        if (null == root)
        {
            return;
        }
		mObjTeamMateRoot = root;
        mOnlineGo = ObjectCommon.GetChild(mObjTeamMateRoot, "l1");
        // The l1 child is shown only for offline members (see FlushData), so it starts hidden.
        if (null != mOnlineGo)
			mOnlineGo.SetActive(false);

		mLabName = ObjectCommon.GetChildUILabel(mObjTeamMateRoot, "l_name");
		mLabLevel = ObjectCommon.GetChildUILabel(mObjTeamMateRoot, "l_lv");
        mLabHP = ObjectCommon.GetChildUILabel(mObjTeamMateRoot, "pb1/l1");
        // The numeric HP and MP labels are hidden here and nothing shown re-enables them, so only
        // the bars are visible. FlushHP and FlushMP still write text into the labels.
        if (null != mLabHP)
        {
            mLabHP.gameObject.SetActive(false);
        }
		mProHP = ObjectCommon.GetChildComponent<ExUIProgressBar>(mObjTeamMateRoot, "pb1");
        mLabMP = ObjectCommon.GetChildUILabel(mObjTeamMateRoot, "pb3/l1");
        if (null != mLabMP)
        {
            mLabMP.gameObject.SetActive(false);
        }
		mProMP = ObjectCommon.GetChildComponent<ExUIProgressBar>(mObjTeamMateRoot, "pb3");
        mObjHead = ObjectCommon.GetChild(mObjTeamMateRoot, "s0");

        UIButton teamButton = ObjectCommon.GetChildComponent<UIButton>(mObjTeamMateRoot, "button");
        if (null != teamButton)
        {
            EventDelegate.Add(teamButton.onClick, OnMateClick);
        }

        mBg1 = ObjectCommon.GetChild(mObjTeamMateRoot, "img");
        if (mBg1 != null)
        {
            mBg1.SetActive(false);
            
        }
        mBg2 = ObjectCommon.GetChild(mObjTeamMateRoot, "bg0");
        if (mBg2 != null)
        {
            mBg2.SetActive(false);
           
        }
		mObjLeaderSign = ObjectCommon.GetChild(mObjTeamMateRoot, "i_flag");
        mHead = ObjectCommon.GetChild(mObjTeamMateRoot, "ss2");
        // mHead and ss2 refer to the same child: mHead holds the button and is toggled by Clear,
        // while ss2 is the sprite handed to the head icon.
        UISprite ss2 = ObjectCommon.GetChildUISlicedSprite(mObjTeamMateRoot, "ss2");
        UITexture head_tex = ObjectCommon.GetChildUITexture(mObjTeamMateRoot, "head_tex");
        if (mHeadIcon != null)
        {
            mHeadIcon.SetIcon(ss2,head_tex);//设置头像Sprite与上线标识
        }
        //用于显示阵营信息
        mCampLabel = ObjectCommon.GetChildExUIRichLabel(mObjTeamMateRoot, "camp");
        if (mCampLabel != null)
        {
            mCampLabel.text = string.Empty;
        }
        if (null != mHead)
        {
            mShowPlayerBtn = mHead.GetComponent<UIButton>();
            if(mShowPlayerBtn != null)
            { 
                EventDelegate.Add(mShowPlayerBtn.onClick, ShowPalyerInfo);
            }
        }
        m_BubbleBg = ObjectCommon.AddChildComponent<BubbleBgUI>(mObjTeamMateRoot, "mini_chat");
        if (m_BubbleBg != null)
        {
            // The bubble starts hidden; FlushChatInfo shows it and the Update countdown hides it
            // again.
            m_BubbleBg.SetActiveAtOnce(false);
        }
        mLabelTeam = ObjectCommon.GetChild(mObjTeamMateRoot, "Label");//队伍默认
        mLevelbg = ObjectCommon.GetChild(mObjTeamMateRoot, "bg1");//队伍默认
        //add buff icon
        UISprite ss3 = ObjectCommon.GetChildUISprite(mObjTeamMateRoot, "ss3");
        mBuffIcon = new UIIconBaseEx();
        mBuffIcon.SetSprite(ss3);

        // Ends with a refresh, so the slot matches whatever index was set before Load (255 by
        // default).
        FlushData();
    }
    //刷新头像自身
    private void OnFlushPlayerHead(ClientEvent eve)
    {
        if(mData != null)
        {
            if (FenteDex.Singleton<TeamManager>.GetInstance().GetMIndex() == mTeamMateIndex)
            {
                if (mHeadIcon != null)
                {
                    mHeadIcon.SetTextrueIcon(FenteDex.Singleton<NewCharInfoManager>.GetInstance().GetSelfFileID());
                }
            }
        }
    }

    /// <summary>
    /// Does nothing if the index no longer maps to a member. Clicking your own head opens
    /// team_panel. Clicking another member's head fills the shared OtherCharInfo with their id and
    /// name and requests the other-character menu.
    /// </summary>
    private void ShowPalyerInfo()
    {
       
        CTeamMemberDataEx TeamData  = FenteDex.Singleton<TeamManager>.GetInstance().GetTeamMember(mTeamMateIndex);
 
        PlayerEntity userEntity = FenteDex.Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (TeamData == null)
        {
            return;
        }
        // The local player is recognised by comparing the user entity ID with the member's FullId
        // cast to long.
        if (userEntity!=null && userEntity.mEntityID == (long)TeamData.FullId)
        {
            GameUIManager.instance.ShowWindow("team_panel", true); // 团队面板 
            return;
        }


        OtherCharInfo CharInfo = Singleton<OtherCharManager>.GetInstance().GetOtherCharInfo();
        // The shared info object is cleared first, so fields from a previously viewed character
        // are not sent with this request.
        CharInfo.Clear();
        CharInfo.playerId = TeamData.FullId;
        CharInfo.name = TeamData.Name;
        Singleton<OtherCharManager>.GetInstance().ShowOtherCharMenuRequest(CharInfo,true);
    }
    
    /// <summary>
    /// Blanks the text, zeroes and hides both bars, hides the head, leader flag, backgrounds and
    /// offline marker, stops the chat bubble, and shows the default Label. The root object itself
    /// stays active. The index is reset to 255, so a later FlushData without SetMateIndex looks up
    /// index 255.
    /// </summary>
    public void Clear()
    {
        if (mOnlineGo != null)
            mOnlineGo.SetActive(false);

        StopViewMiniChat();

        if (mLabelTeam != null)
        {
            // Label and bg1 swap places: Label shows while the slot is empty, and bg1 shows while
            // it holds a member.
            mLabelTeam.SetActive(true);
        }
        if (mLevelbg != null)
        {
            mLevelbg.SetActive(false);
        }
        if (mLabHP != null)
        {
            mLabHP.text = string.Empty;
        }
        if (mLabLevel != null)
        {
            mLabLevel.text = string.Empty;
        }
        if (mLabMP != null)
        {
            mLabMP.text = string.Empty;
        }
        if (mLabName != null)
        {
            mLabName.text = string.Empty;
        }
        if (mProHP != null)
        {
            mProHP.sliderValue = 0;
            mProHP.gameObject.SetActive(false);
        }
        if (mProMP != null)
        {
            mProMP.sliderValue = 0;
            mProMP.gameObject.SetActive(false);
        }
        if (mObjHead != null)
        {
            mObjHead.SetActive(false);
        }
        mTeamMateIndex = 255;
        if (mObjLeaderSign != null)
            mObjLeaderSign.SetActive(false);
        if (mHead != null)
        {
            mHead.SetActive(false);
        }
        if (mBuffIcon != null)
        {
            mBuffIcon.Clear();
        }

        if (mBg1 != null)
        {
            mBg1.SetActive(false);
        }

        if (mBg2 != null)
        {
            mBg2.SetActive(false);
        }

        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
        }

        if (mCampLabel != null)
        {
            mCampLabel.text = string.Empty;
        }
    }
    /// <summary>
    /// Unsubscribes the portrait handler, clears the head icon and drops widget references. Unlike
    /// Clear, it hides or resets no widgets.
    /// </summary>
    public void Release()
    {
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEFlushPortraitInfo, OnFlushPlayerHead);// *玩家改变衣服
        mObjTeamMateRoot = null;
        mLabHP = null;
        mLabLevel = null;
        mLabMP = null;
        mLabName = null;
        mProHP = null;
        mProMP = null;
        mObjHead = null;
        mHead = null;
        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
            mHeadIcon = null;
        }
        mLevelbg = null;
        mLabelTeam = null;
        if (mLisHead != null)
        {
            mLisHead.onClick = null;
        }
        mLisHead = null;
        mTeamMateIndex = 255;
    }

    /// <summary>
    /// With flush false only the index changes; the widgets keep showing the previous member until
    /// FlushData runs.
    /// </summary>
    public void SetMateIndex(int index, bool flush = true)
    {
        mTeamMateIndex = index;
        if (flush)
        {
            FlushData();
        }
    }
    public int GetServerIndex()
    {
        return mTeamMateIndex;
    }



    /// <summary>
    /// Re-reads the member at mTeamMateIndex and redraws the whole slot. A missing member, or one
    /// that is not Present, clears the slot.
    /// </summary>
    public void FlushData()
    {
        CTeamMemberDataEx TeamData = Singleton<TeamManager>.GetInstance().GetTeamMember(mTeamMateIndex);

        // A different FullId means another member has taken the slot, so a running bubble is
        // stopped. If the same member is refreshed, their bubble keeps running.
        if (mData!=null && TeamData!=null && mData.FullId!=TeamData.FullId)
        {
            StopViewMiniChat();  //玩家数据不一样之前先停止显示
        }
        mData = TeamData;
        if (mData == null || !mData.Present)
        {
            Clear();
            return;
        }
        if (mLabelTeam != null)
        {
            mLabelTeam.SetActive(false);
        }
        if (mLevelbg != null)
        {
            mLevelbg.SetActive(true);//队伍默认
        }
        if (mObjTeamMateRoot != null)
        {
            // The root is activated here and Clear never deactivates it, so an empty slot looks
            // empty only because its children are hidden.
            mObjTeamMateRoot.SetActive(true);
        }
        if (mLabLevel != null)
        {
            mLabLevel.text = mData.Level.ToString();
        }
        if (mLabName != null)
        {
            mLabName.text = mData.Name;
        }
        if (mProHP != null)
        {
            mProHP.gameObject.SetActive(true);
        }
        if (mProMP != null)
        {
            mProMP.sliderValue = 0;
            mProMP.gameObject.SetActive(true);
        }
        FlushHP(mData.CurHp, mData.MaxHp);
        FlushMP(mData.CurMp, mData.MaxMp);
        FlushLeaderFlag();

        if (mBg1 != null)
        {
            mBg1.SetActive(true);
        }
        if (mBg2 != null)
        {
            mBg2.SetActive(true);
        }

        if (mCampLabel != null)
        {
            System.Text.StringBuilder lastPrefix = new System.Text.StringBuilder();
            // The static string SSCampIconSize28 is used as a format template, and CampID fills
            // its {0} placeholder.
            lastPrefix.AppendFormat(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SSCampIconSize28"), mData.CampID.ToString());
            mCampLabel.text = lastPrefix.ToString();
        }
         string teamHeadName = string.Empty;
         string teamHeadButtonName = string.Empty;
         // Resolves the button sprite name for this sex and role. Below, that name is applied to
         // all four button states, so the head looks the same whether normal, hovered, pressed or
         // disabled.
         FenteDex.Singleton<CreatePlayerManager>.GetInstance().GetRoleHeadIconInfo((int)mData.Sex, (int)mData.Role, ref teamHeadName, ref teamHeadButtonName);
        if (mHeadIcon != null)
        {
            //设置自定义离线图标
            mHeadIcon.SetIconData(mData.Sex, mData.Role, mData.CustomIcon);
            mHeadIcon.SetOnLine(mData.IsOnLine);
        }
        if (null != mOnlineGo)
            mOnlineGo.SetActive(!mData.IsOnLine);

        if (null != mShowPlayerBtn)
        { 
            mShowPlayerBtn.normalSprite = teamHeadButtonName;
            mShowPlayerBtn.hoverSprite = teamHeadButtonName;
            mShowPlayerBtn.pressedSprite = teamHeadButtonName;
            mShowPlayerBtn.disabledSprite = teamHeadButtonName;
        }
        //Flush Buff Info
        FlushBuffInfo(mData);
    }

    /// <summary>
    /// Shows only the first buff ID in the list, using the atlas and icon from its BUFF config. An
    /// empty or null list, an ID with no config, or a config without UI info clears the icon
    /// instead. For example, BuffInfo [1201, 305] shows 1201's icon and ignores 305.
    /// </summary>
    public void FlushBuffInfo(CTeamMemberDataEx data)
    {
        if (mBuffIcon == null)
            return;

        if (data == null)
            return;

        System.Collections.Generic.List<int> buffInfo = data.BuffInfo;
        if (buffInfo != null && buffInfo.Count > 0)
        {
            BattleModule.BUFFData buffData = FenteDex.Singleton<BattleModule.BattleDataManager>.GetInstance().GetConfigData(BattleModule.BattleCfgType.Buff, buffInfo[0]) as BattleModule.BUFFData;
            if (buffData == null)
            {
                mBuffIcon.Clear();
                return;

            }
            BattleModule.SkillUIInfoData uiInfo = buffData.m_SkillUIInfoData;
            if (uiInfo == null)
            {
                mBuffIcon.Clear();
                return;
            }
            mBuffIcon.Clear();
            mBuffIcon.SetIcon(uiInfo.m_sAtlas, uiInfo.m_sIcon, DefaultIconType.DIT_Item);
        }
        else
        {
            mBuffIcon.Clear();
            return;
            
        }
        
    }
    /// <summary>
    /// A non-empty message is shortened by GetTalkContent. The bubble is then sized to the text
    /// plus the MiniTeamOffset margins, and the countdown restarts. For example, a text width of
    /// 120 with an offset width of 20 gives a background 140 wide. An empty string hides the bubble
    /// at once and leaves the timer alone.
    /// </summary>
    public void FlushChatInfo(string str)
    {
        if (str != string.Empty)
        {
            if (m_BubbleBg != null)
            {
                string lstr=GetTalkContent(str);
                m_BubbleBg.SetBubbleText(lstr);
                int tmpWidth = (int)m_BubbleBg.TextWidth + (int)xyjClient.Setting.MiniTeamOffsetWidth;
                int tmpHeight = (int)m_BubbleBg.TextHeight + (int)xyjClient.Setting.MiniTeamOffsetHeight;//大小框的差值
                m_BubbleBg.SetBgWideAndHeight(tmpWidth, tmpHeight);
                Vector3 tmpPos = new Vector3(xyjClient.Setting.MiniTeamChatLabelX, xyjClient.Setting.MiniTeamChatLabelY, 0.0f);//“|”的位置
                m_BubbleBg.SetTextPos(tmpPos);
                m_BubbleBg.SetActive(true);
            }
            // Runs even when the bubble widget is missing, so isPoping and the countdown still go
            // ahead.
            StartViewMiniChat();
        }
        else
        {
            if (m_BubbleBg != null)
            {
                m_BubbleBg.SetBubbleText(string.Empty);
                m_BubbleBg.SetActiveAtOnce(false);
            }
        }
    }
    /// <summary>
    /// A Voice$$ message that splits on ':' into at least four parts shows only its third part.
    /// Other text passes through StringExpressions. If it then holds [E or [S markers and is longer
    /// than ChatMaxShowChars, it is returned whole after PhraseExpressions. Plain text over the
    /// limit is cut to the limit, trimmed by ClipExpressionStr, parsed and given "...". For
    /// example, with a limit of 10, "abcdefghijklmno" becomes "abcdefghij...".
    /// </summary>
    private string GetTalkContent(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return string.Empty;
        }
        // endstr keeps the text as received. StringExpressions replaces only str, so its output is
        // used only in the two over-length branches.
        string endstr = str;
        bool isdone = false;
        if (str.IndexOf("Voice$$")>=0)
        {
            string[] arr = str.Split(':');
            if (arr.Length >= 4)
            {
                isdone = true;
                endstr = arr[2];
            }
        }
        if (!isdone)
        {
            Singleton<ExpressionManager>.GetInstance().StringExpressions(ref str);
            if (str.Contains("[E") || str.Contains("[S"))
            {
                if (str.Length > Setting.Chat.ChatMaxShowChars)
                {
                    Singleton<ExpressionManager>.GetInstance().PhraseExpressions(ref str);
                    return str;
                }
            }
            else
            { 
                if (str.Length > Setting.Chat.ChatMaxShowChars)
                {
                    string lstr= str.Remove(Setting.Chat.ChatMaxShowChars);
                    ClipExpressionStr(ref lstr);
                    Singleton<ExpressionManager>.GetInstance().PhraseExpressions(ref lstr);
                    return lstr + "...";
                }
            }
        }

        Singleton<ExpressionManager>.GetInstance().PhraseExpressions(ref endstr);
        return endstr;
    }
    /// <summary>
    /// With N as ChatMaxShowChars, the string is cut only when it is longer than N+1 characters. If
    /// there is '#' at N and N+1, it is cut to N+1. Failing that, if there is '#' at N-1 and N but
    /// not at N+1, it is cut to N. Failing that, if there is '#' at N-1 but not at N+1, it is cut
    /// to N-1.
    /// </summary>
    private void ClipExpressionStr(ref string strr)
    {
        if (string.IsNullOrEmpty(strr))
        {
            return;
        }
        if (strr.Length>Setting.Chat.ChatMaxShowChars+1 && strr.Length >Setting.Chat.ChatMaxShowChars)
        {
            if (strr[Setting.Chat.ChatMaxShowChars+1] =='#' && strr[Setting.Chat.ChatMaxShowChars] == '#')
            {
                strr = strr.Remove(Setting.Chat.ChatMaxShowChars+1);
                return;
            }
        }
        // For example, N=4 and "ab###xy": there is '#' at 3 and 4 and 'x' at 5, so the result is
        // "ab##".
        if (strr.Length > Setting.Chat.ChatMaxShowChars + 1 && strr.Length > Setting.Chat.ChatMaxShowChars)
        {
            if (strr[Setting.Chat.ChatMaxShowChars] == '#' && strr[Setting.Chat.ChatMaxShowChars-1] == '#' && strr[Setting.Chat.ChatMaxShowChars + 1] != '#')
            {
                strr = strr.Remove(Setting.Chat.ChatMaxShowChars);
                return;
            }
        }
        if (strr.Length > Setting.Chat.ChatMaxShowChars + 1 && strr.Length > Setting.Chat.ChatMaxShowChars)
        {
            if (strr[Setting.Chat.ChatMaxShowChars - 1] == '#' && strr[Setting.Chat.ChatMaxShowChars+1] !='#')
            {
                strr = strr.Remove(Setting.Chat.ChatMaxShowChars - 1);
                return;
            }
        }
    }

    /// <summary>
    /// The flag shows only while in a team and when TeamManager's leader index equals this slot's
    /// index. With no flag widget or no data, it is left as it was.
    /// </summary>
    public void FlushLeaderFlag()
    {
        if (mObjLeaderSign == null ||mData == null)
        {
            return;
        }
        if(!Singleton<TeamManager>.GetInstance().IsInTeam())
        {
            mObjLeaderSign.SetActive(false);
            return;
        }
        if (Singleton<TeamManager>.GetInstance().GetLeaderIndex() != mTeamMateIndex)
        {
            mObjLeaderSign.SetActive(false);
        }
        else
        {
            mObjLeaderSign.SetActive(true);
        }
    }

    /// <summary>
    /// A negative current value shows as 0, and max is shown as given. For example, cur -5 with max
    /// 800 writes "0/800" and gives an empty bar.
    /// </summary>
    public void FlushHP(int cur, int max)
    {
        if (cur < 0)
        {
            cur = 0;
        }
        if (mLabHP != null)
        {
            mLabHP.text = string.Format("{0}/{1}", cur, max);
        }
        if(mProHP != null)
        {
            mProHP.sliderValue = GetShowSliderValue(cur, max);
        }
    }

    public void FlushMP(int cur, int max)
    {
        if (cur < 0)
        {
            cur = 0;
        }
        if (mLabMP != null)
        {
            mLabMP.text = string.Format("{0}/{1}", cur, max);
        }
        if(mProMP != null)
        {
            mProMP.sliderValue = GetShowSliderValue(cur, max);
        }
    }

    /// <summary>
    /// Keeps the result between 0 and 1, and a max of 0 or less gives a full bar instead of
    /// dividing. For example, 300 of 1200 gives 0.25, and 1500 of 1200 gives 1.
    /// </summary>
    private float GetShowSliderValue(int cur, int max)
    {
        if (max <= 0)
        {
            return 1.0f;
        }
        if (cur <= 0)
        {
            return 0.0f;
        }
        if (cur >= max)
        {
            return 1.0f;
        }
        float slider = (float)cur / (float)max;
        return slider;
    }

    /// <summary>
    /// Ignored for an empty slot (no data, FullId 0, or not Present). Otherwise it opens
    /// team_control_panel with this slot's index as the parameter.
    /// </summary>
    private void OnMateClick()
    {
        if ((null == mData) || (0 == mData.FullId))
        {
            return;
        }

        if (!mData.Present)
        {
            return;
        }       
        GameUIManager.instance.ShowWindow("team_control_panel", true, mTeamMateIndex);
    }

    /// <summary>
    /// Restarts the countdown even if a bubble is already up, so each new message gets the full
    /// time.
    /// </summary>
    private void StartViewMiniChat()
    {
        isPoping = true;
        mRemainTime = mViewMiniChatTime;
        SetMiniChatVisible();
    }

    private void StopViewMiniChat()
    {
        isPoping = false;
        mRemainTime = 0;
        SetMiniChatVisible();
    }

    /// <summary>
    /// Visibility follows the remaining time, so Start shows the bubble and Stop hides it.
    /// </summary>
    private void SetMiniChatVisible()
    {
        if (m_BubbleBg != null)
        {
            m_BubbleBg.SetActive(mRemainTime > 0.0f);
        }
    }

    /// <summary>
    /// Counts down by frame time only while a bubble is up, and stops once the time reaches zero.
    /// </summary>
    public void Update()
    {
        if (!isPoping) return;

        mRemainTime -= Time.deltaTime;
        if (mRemainTime <= 0)
        {
            StopViewMiniChat();
        }
    }

    /// <summary>
    /// The member last drawn. FlushData compares it by FullId with freshly fetched data.
    /// </summary>
    private CTeamMemberDataEx mData = null;
    private BubbleBgUI m_BubbleBg = null;
	
	public float mRemainTime = 0;//剩余显示时间
	/// <summary>
	/// isPoping decides whether Update counts down, while mRemainTime alone decides whether the
	/// bubble is visible.
	/// </summary>
	public bool isPoping = false;
}
