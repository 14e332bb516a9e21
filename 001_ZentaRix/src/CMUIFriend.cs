/*
 * Binds friend-list rows to friend data held by the FenteDex managers and turns row clicks into
 * friend messages or menu requests. UIApplyItem is filled by FlushDate from a FriendDate or by
 * FlushReDate from a RecommonFriend. Its agree and cancel buttons send friend messages for the
 * stored charId and write that id to FriendManager.mCurAddId. UIFriendItem pulls its entry from
 * FriendManager.mCurList at mIndex in OnInitItem, draws it, grays it when offline, and on click
 * publishes the entry as FriendManager.mFriendInfo and raises chat refresh events. Both classes'
 * op buttons fill the OtherCharInfo object that OtherCharManager hands out, then call
 * ShowOtherCharMenuRequest on the same manager.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.Item;
using Games.GlobeDefine;
using GameCmd;
using DataCenter;
using Games.GameModes;
using Games.LogicObj;
using Games.Core;
using TelneTro.Data.Configs;
using System;
using TelneTro.Data.IconConfig;

/// <summary>
/// One row used for both incoming requests and recommendations; SetRecommod picks which message the
/// agree button sends, and whichever Flush call ran last sets the data the op button reads.
/// </summary>
public class UIApplyItem : EXUIListItemTest
{
  
    private UISlicedSprite mHead;
    private UILabel mLevel;
    private SimpleIcon mJob;
    private UIButton AgreeBtn;
    private UIButton CancleBtn;
    private UILabel mName;
    /// <summary>
    /// Target of the agree and cancel messages; stays 0 until FlushDate or FlushReDate accepts a
    /// node.
    /// </summary>
    private ulong charId = 0;
    /// <summary>
    /// Only SetRecommod sets this, and nothing in this class sets it back to false.
    /// </summary>
    private bool IsRecommond = false;
    private UISprite mSBg;
    private UILabel mPower;
    private UILabel mDuty;
    private UISprite m_camp;
    private ExUIButton mOpBtn;
    /// <summary>
    /// When both are set, OnClcikOpBtn uses mFriendDate as long as it has a char_base.
    /// </summary>
    private FenteDex.FriendDate mFriendDate;
    private FenteDex.RecommonFriend mRecommonFriend;
    /// <summary>
    /// Created with the object so Init can attach the head sprites to it; after Release nulls it,
    /// every mHeadIcon null check skips the icon work.
    /// </summary>
    private HeadIconBase mHeadIcon = new HeadIconBase();
    /// <summary>
    /// Finds child widgets by path under obj; a missing child gives null, and later code tests each
    /// widget before using it.
    /// </summary>
    public override void Init(GameObject obj)
    {
        base.Init(obj);
        mHead = ObjectCommon.GetChildUISlicedSprite(obj, "it1/ss_icon");
        var renderTex = ObjectCommon.GetChildUITexture(obj, "it1/head_tex");
        if (mHeadIcon != null)
        {
	        mHeadIcon.SetIcon(mHead, renderTex);
        }
        mLevel = ObjectCommon.GetChildUILabel(obj, "it1/l_lv");
        mJob = ObjectCommon.AddChildSimpleIcon(obj, "zhiyeimg");
        AgreeBtn = ObjectCommon.GetChildUIButton(obj, "btn0");
        if(null != AgreeBtn)
        {
            // EventDelegate.Set replaces the onClick list instead of appending, so calling Init
            // again does not stack callbacks.
            EventDelegate.Set(AgreeBtn.onClick, new EventDelegate.Callback(OnClickAgreeBtn));
        }
        CancleBtn = ObjectCommon.GetChildUIButton(obj, "btn1");
        if (null !=  CancleBtn)
        {
            EventDelegate.Set(CancleBtn.onClick, new EventDelegate.Callback(OnClickCancleBtn));
        }
         mName = ObjectCommon.GetChildUILabel(obj, "l0");
         mSBg = ObjectCommon.GetChildUISprite(obj, "ss0");
	    if (null != mSBg)
	    {
		    ClientCommon.SetBgColorByType(mSBg, Common.ItemBgColorType.IBCT_Normal);
	    }
         mPower = ObjectCommon.GetChildUILabel(obj, "l_pwr");
         mDuty = ObjectCommon.GetChildUILabel(obj, "l_class");
         m_camp = ObjectCommon.GetChildUISprite(obj, "camp");

         mOpBtn = ObjectCommon.GetChildExUIButton(obj, "it1/b1");
	    if (null != mOpBtn)
	    {
		    mOpBtn.OnButtonClick = OnClcikOpBtn;
	    }
    }

    /// <summary>
    /// Clears the job icon and head icon before dropping them so they let go of what they show,
    /// then calls base.Release last.
    /// </summary>
    public override void Release()
    {
        mHead = null;
        mLevel = null;
        if (mJob != null)
        {
            mJob.ClearIcon();
            mJob = null;
        }
        AgreeBtn = null;
        CancleBtn = null;
        mName = null;
        mPower = null;
        mDuty = null;
        m_camp = null;
        mOpBtn = null;
        mFriendDate = null;
        mRecommonFriend = null;
        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
            mHeadIcon = null;
        }
        base.Release();
    }
    
    /// <summary>
    /// Defaults describe an online player with id 0 and an empty profile; the branches below
    /// overwrite only what the bound data supplies.
    /// </summary>
    private void OnClcikOpBtn()
    {
        bool isOnline = true;
        ulong nPlayerInstID = 0;
        string strTargetName = string.Empty;
        ushort wTeamID = 0;
        int nBattlepoint = 0;
        string strGuildName = string.Empty;
        int nCamp = 0;
        Common.ERole eRole = Common.ERole.unknown;
        Common.ESex eSex = Common.ESex.NoSex;
        int nLevel = 0;
        string strHeadName = string.Empty;
	    // A bound friend is sent as offline with the full profile from char_base, except team id 0
	    // and an empty guild name; battle score, camp and level are cast to int, and job and
	    // gender to the Common enums.
	    if(null != mFriendDate && null != mFriendDate.char_base)
	    {
		    ZentaRix.PBCharFriendBase value = mFriendDate.char_base;
		    isOnline = false;
            nPlayerInstID = value.char_id;
            strTargetName = value.char_name;
            wTeamID = 0;
            nBattlepoint = (int)value.char_battlescore;
            strGuildName = string.Empty;
            nCamp = (int)value.char_camp;
            eRole = (Common.ERole)value.char_job;
            eSex = (Common.ESex)value.char_gender;
		    nLevel = (int)value.char_level;
            strHeadName = value.head_icon;
	    }
        else
        {
	        // A recommendation supplies only char_id, so the name stays empty, level 0, role
	        // unknown, and isOnline stays true.
	        if (null != mRecommonFriend)
	        {
		        isOnline = true;
                nPlayerInstID = mRecommonFriend.char_id;
	        }
	    }
        // The info object comes from OtherCharManager and is cleared, every field is written from
        // the locals above, and it is then passed back to the same manager.
        OtherCharInfo info = FenteDex.Singleton<OtherCharManager>.GetInstance().GetOtherCharInfo();
        info.Clear();
        info.playerId = nPlayerInstID;
        info.name = strTargetName;
        info.teamid = wTeamID;
        info.power = nBattlepoint;
        info.guildName = strGuildName;
        info.camp = nCamp;
        info.role = eRole;
        info.sex = eSex;
        info.level = nLevel;
	    info.headName = strHeadName;
        FenteDex.Singleton<OtherCharManager>.GetInstance().ShowOtherCharMenuRequest(info, isOnline);
    }

    /// <summary>
    /// Binds a friend entry; a null node or null char_base returns before anything changes, so the
    /// row keeps its previous binding and charId.
    /// </summary>
    public void FlushDate(FenteDex.FriendDate node)
    {
        if (node == null || node.char_base == null)
        {
            return;
        }
	    mFriendDate = node;
        charId = node.char_base.char_id;
        if (mHeadIcon != null)
        {
	        mHeadIcon.SetIconData(node.char_base.char_gender, node.char_base.char_job, node.char_base.head_icon);
        }
        if (null != mLevel)
        {
            // The level number is passed as the argument to the format string looked up under the
            // key "BuildLv"; the power label below does the same with "Pet_Tooltip_Score".
            mLevel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuildLv"), node.char_base.char_level.ToString());
        }
        if (null != mName)
        {
            mName.text = node.char_base.char_name;
        }
        if (mPower != null)
        {
            mPower.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Pet_Tooltip_Score"), node.char_base.char_battlescore.ToString());
        }
        if (mDuty != null)
        {
            mDuty.text = FenteDex.Singleton<CreatePlayerManager>.GetInstance().GetRoleName((byte)node.char_base.char_job);
        }

        // The sprite is shown only for camps 1 to 3, and its name comes from the camp number, e.g.
        // camp 2 gives "zhenying2"; for any other value the sprite is left as it was.
        if(m_camp != null && node.char_base != null && node.char_base.char_camp >= 1 && node.char_base.char_camp <= 3)
        {
            m_camp.gameObject.SetActive(true);
            string name = string.Format("zhenying{0}", node.char_base.char_camp);
            m_camp.spriteName = name;
        }
    }
    /// <summary>
    /// Switches the agree button from answering a request to sending a new friend add request.
    /// </summary>
    public void SetRecommod()
    {
        IsRecommond = true;
    }
    /// <summary>
    /// Same filling as FlushDate, but power comes from power, camp from camp_type and the head from
    /// headIcon; only a null node is rejected.
    /// </summary>
    public void FlushReDate(FenteDex.RecommonFriend node)
    {
        if (node == null)
        {
            return;
        }
        mRecommonFriend = node;
        charId = node.char_id;
        if (mHeadIcon != null)
        {
	        mHeadIcon.SetIconData(node.char_gender, node.char_job, node.headIcon);
        }
        if (null != mLevel)
        {
            mLevel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuildLv"), node.char_level.ToString());
        }
        if (null != mName)
        {
            mName.text = node.char_name;
        }
        if (mPower != null)
        {
            mPower.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Pet_Tooltip_Score"), node.power.ToString());
        }
        if (mDuty != null)
        {
            mDuty.text = FenteDex.Singleton<CreatePlayerManager>.GetInstance().GetRoleName((byte)node.char_job);
        }
        // Same 1 to 3 range test as FlushDate, e.g. camp_type 1 gives "zhenying1".
        if (m_camp != null && node.camp_type >= 1 && node.camp_type <= 3)
        {
            m_camp.gameObject.SetActive(true);
            string name = string.Format("zhenying{0}", node.camp_type);
            m_camp.spriteName = name;
        }
    }
    
    /// <summary>
    /// A recommended row sends SendAddFriendWithAck for charId; any other row answers the pending
    /// request with enFriend_Agree. Both paths store charId in FriendManager.mCurAddId.
    /// </summary>
    private void OnClickAgreeBtn()
    {
        if (IsRecommond == true)
        {
            T3MsgHandle.MsgFriend.SendAddFriendWithAck(charId);
            FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().mCurAddId = charId;
        }
        else
        {
            T3MsgHandle.MsgFriend.SendAddFriendAck(charId, Common.EFriendAck.enFriend_Agree);
            FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().mCurAddId = charId;
        }
    }

    /// <summary>
    /// Always answers with enFriend_Cancle, whatever IsRecommond is, and records charId as
    /// mCurAddId like the agree button.
    /// </summary>
    private void OnClickCancleBtn()
    {
        T3MsgHandle.MsgFriend.SendAddFriendAck(charId, Common.EFriendAck.enFriend_Cancle);
        FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().mCurAddId = charId;
    }
}

/// <summary>
/// Row of the main friend list. It does not receive data; it reads FriendManager.mCurList at mIndex
/// each time the list asks it to refresh.
/// </summary>
class UIFriendItem : UIListItem
{
    /// <summary>
    /// Background sprite names for the unselected and selected states, swapped by SetSelect and
    /// reset in Awake and OnInitItem.
    /// </summary>
    private const string WEIXUAN = "weixuanzhong";
    private const string XUAN = "xuanzhong";
    UILabel mLevel;
    UILabel mQinmidu;
    UILabel mJob;
    GameObject mSelect;
    UILabel mName;
    UIButton mBtn;
    ExUIButton mOpBtn;
    List<FenteDex.FriendDate> mlist;
    GameObject mDot;
    private UISprite m_Bg;
    private UISprite m_camp;
    private UISprite m_qmd;
    /// <summary>
    /// Id of the shown friend; set to 0 for the "mishu" row and on destroy.
    /// </summary>
    public ulong mCharId = 0;
    private HeadIconBase mHeadIcon = new HeadIconBase();

    /// <summary>
    /// Starts true, so a first onSetOnlineState(true) call without isMishu returns at once and
    /// leaves the authored colors.
    /// </summary>
    private bool IsOnline = true;

    /// <summary>
    /// mQmdColor and mNameColor are replaced in Awake by the labels' own colors so that going back
    /// online restores them; mGrayColor is the half-intensity offline tint.
    /// </summary>
    private Color mQmdColor = new Color(1f, 1f, 1f);
    private Color mNameColor = new Color(1f, 1f, 1f);
    private Color mGrayColor = new Color(0.5f, 0.5f, 0.5f);
    private Color mCommonColor = new Color(1f, 1f, 1f);

    private GameObject mMarryObj;
    private GameObject mMasterObj;
    /// <summary>
    /// Resolves children once and puts the row into its neutral state: select marker hidden,
    /// unselected background, red dot hidden.
    /// </summary>
    void Awake()
    {
        var head = ObjectCommon.GetChildUISlicedSprite(this.gameObject, "it1/ss_icon");
        var renderTex = ObjectCommon.GetChildUITexture(this.gameObject, "it1/head_tex");
        if (mHeadIcon != null)
        {
	        mHeadIcon.SetIcon(head, renderTex);
        }
        mLevel = ObjectCommon.GetChildUILabel(this.gameObject, "it1/l_lv");
        mQinmidu = ObjectCommon.GetChildUILabel(this.gameObject, "l2");
        if(null != mQinmidu)
        {
            mQmdColor = mQinmidu.color;
        }
        mJob = ObjectCommon.GetChildUILabel(this.gameObject, "l_class");
        if (null != mJob )
        {
            mNameColor = mJob.color;
        }
        mSelect = ObjectCommon.GetChild(this.gameObject, "select");
        if(null != mSelect)
        {
            mSelect.SetActive(false);
        }
        m_Bg = ObjectCommon.GetChildUISprite(this.gameObject, "bg1");
        if (m_Bg != null)
        {
            m_Bg.spriteName = WEIXUAN;
        }
        // The whole row is the UIButton on the item's own object, so clicking anywhere on it runs
        // OnBtnClick.
        mBtn = this.gameObject.GetComponent<UIButton>();
        if (mBtn != null)
        {
            EventDelegate.Set(mBtn.onClick, new EventDelegate.Callback(OnBtnClick));
        }
        mOpBtn = ObjectCommon.GetChildExUIButton(this.gameObject, "it1/b1");
        if (null != mOpBtn)
        {
            mOpBtn.OnButtonClick = OnClcikOpBtn;
        }
        mName = ObjectCommon.GetChildUILabel(this.gameObject, "l0");
        mDot = ObjectCommon.GetChild(this.gameObject, "Dot");
        if (mDot != null)
        {
            mDot.SetActive(false);
        }

        m_camp = ObjectCommon.GetChildUISprite(this.gameObject, "camp");
        m_qmd = ObjectCommon.GetChildUISprite(this.gameObject, "qmd");

        mMarryObj = ObjectCommon.GetChild(this.gameObject, "marry");
        mMasterObj = ObjectCommon.GetChild(this.gameObject, "shitu");
    }

    void OnDestroy()
    {
        mLevel = null;
        mQinmidu = null;
        mJob = null;
        mSelect = null;
        mName = null;
        mBtn = null;
        mOpBtn = null;
        mDot = null;
        m_Bg = null;
        m_camp = null;
        m_qmd = null;
        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
            mHeadIcon = null;
        }
        mMarryObj = null;
        mMasterObj = null;
        mCharId = 0;
    }
    /// <summary>
    /// Fetches mlist again on every call so the row follows whatever list the manager holds now. A
    /// null list, an index outside the list or a null entry leaves the labels as they were.
    /// </summary>
    public override void OnInitItem()
    {
        mlist = FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().mCurList;
        if (mlist == null)
        {
            return;
        }
        if (mHeadIcon != null)
        {
            // Runs before the index check, so the head icon is cleared even when the row is then
            // left unfilled.
            mHeadIcon.Clear();
        }

        if (mIndex > -1 && mIndex < mlist.Count)
        {
            if (mlist[mIndex] == null)
            {
                return;
            }

            if (null != mSelect)
            {
                mSelect.SetActive(false);
            }
            if (m_Bg != null)
            {
                m_Bg.spriteName = WEIXUAN;
            }

            // The "mishu" entry uses a fixed item icon from Setting.FriendHelpIcon with custom
            // icons shielded, a name from the string table, blank texts and hidden extras. Passing
            // isMishu true forces the online colors even when IsOnline is already true.
            if (mlist[mIndex].char_sign.Equals("mishu"))
            {
                mCharId = 0;
                if (mHeadIcon != null)
                {
	                mHeadIcon.SetSpriteIcon("activity_icon", xyjClient.Setting.FriendHelpIcon, DefaultIconType.DIT_Item);
                    mHeadIcon.ShieldCustomIcon();
                }
                if (null != mLevel)
                {
                    mLevel.text = string.Empty;
                }
                if (null != mName)
                {
                    mName.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ShuShanShenXian");
                }
                if (mJob != null)
                {
                    mJob.text = string.Empty;
                }
                if (null != mQinmidu)
                {
                    mQinmidu.text = string.Empty;
                }
                if (null != m_camp)
                {
                    m_camp.gameObject.SetActive(false);
                }
                if (mDot != null)
                {
                    mDot.SetActive(false);
                }
                if (null != m_qmd)
                {
                    m_qmd.gameObject.SetActive(false);
                }
                if (null != mMarryObj)
                {
                    mMarryObj.SetActive(false);
                }
                if (null != mMasterObj)
                {
                    mMasterObj.SetActive(false);
                }

                onSetOnlineState(true, true);
            }
            else
            {
                // The "mishu" branch hides m_qmd, so a recycled row shows it again here.
                if(null != m_qmd && !m_qmd.gameObject.activeInHierarchy)
                {
                    m_qmd.gameObject.SetActive(true);
                }
                
                // An entry with no char_base returns after the qmd sprite is shown, leaving the
                // other widgets as they were.
                if (mlist[mIndex].char_base == null)
                {
                    return;
                }
                mCharId = mlist[mIndex].char_base.char_id;
                if (mHeadIcon != null)
                {
	                mHeadIcon.SetIconData(mlist[mIndex].char_base.char_gender, mlist[mIndex].char_base.char_job, mlist[mIndex].char_base.head_icon);
                }
                if (null != mLevel)
                {
                    mLevel.text = "Lv." + mlist[mIndex].char_base.char_level;
                }
                if (null != mName)
                {
                    mName.text = mlist[mIndex].char_base.char_name;
                }
                if (mJob != null)
                {
                    mJob.text = FenteDex.Singleton<CreatePlayerManager>.GetInstance().GetRoleName((byte)mlist[mIndex].char_base.char_job);
                }
                if (null != mQinmidu)
                {
                    mQinmidu.text = mlist[mIndex].char_base.intimate_num.ToString();
                }

                if(null != mMarryObj)
                {
                    mMarryObj.SetActive(FenteDex.Singleton<FenteDex.MarryManager>.GetInstance().IsCouple(mlist[mIndex].char_base.char_id));
                }
                if(null != mMasterObj)
                {
                    mMasterObj.SetActive(false);
                }
                // Bit 0 of char_state is the online flag, e.g. state 5 (binary 101) shows online
                // and state 4 (binary 100) shows grayed.
                onSetOnlineState((mlist[mIndex].char_base.char_state & 1u) == 0 ? false : true);
                // An unread chat lights this row's dot and also the static
                // CFriendPanel.mLastRedObj; a read entry turns off only its own dot.
                if (mlist[mIndex].IsChat)
                {
                    if (mDot != null)
                    {
                        mDot.SetActive(true);
                    }
                    if (CFriendPanel.mLastRedObj != null)
                    {
                        CFriendPanel.mLastRedObj.SetActive(true);
                    }
                }
                else
                {
                    if (mDot != null)
                    {
                        mDot.SetActive(false);
                    }
                }
                if(m_camp != null && mlist[mIndex].char_base != null && mlist[mIndex].char_base.char_camp >= 1 && mlist[mIndex].char_base.char_camp <= 3)
                {
                    m_camp.gameObject.SetActive(true);
                    string name = string.Format("zhenying{0}", mlist[mIndex].char_base.char_camp);
                    m_camp.spriteName = name;
                }
                // In the ELately tab, a pending private-chat request whose mLastCharId matches
                // this row by IsShortIdEqual selects the row once. Both flags are then cleared so
                // later refreshes do not select it again, and the return skips the checks below.
                if (FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().mFriendTab == FenteDex.EFriendTab.ELately
                    && FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().mPrivate
                    && FenteDex.FriendManager.IsShortIdEqual(FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().mLastCharId, mlist[mIndex].char_base.char_id))
                {
                    OnBtnClick();
                    FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().mPrivate = false;
                    FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().mLastCharId = 0;
                    return;
                }
                // mPrivateRed selects the first row once and is then cleared.
                if (FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().mPrivateRed && mIndex == 0)
                {
                    OnBtnClick();
                    FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().mPrivateRed = false;
                    return;
                }
                // Re-runs the click for the row at mSelectIndex so its chat stays shown after a
                // refresh, except while mIsRefreshStatus is true.
                if (mSelectIndex == mIndex && FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().mIsRefreshStatus == false)
                {
                    OnBtnClick();
                }
            }
        }

    }
    /// <summary>
    /// Returns early when the state is unchanged and isMishu is false. Level, job and name use
    /// mNameColor, qinmidu uses its own color, and the camp and qmd sprites use white; offline
    /// turns all of them gray.
    /// </summary>
    private void onSetOnlineState(bool online, bool isMishu = false)
    {
        if (IsOnline == online && isMishu == false)
        {
            return;
        }

        IsOnline = online;
        if (mHeadIcon != null)
        {
            mHeadIcon.SetOnLine(online);
        }
        if(null != mLevel)
        {
            mLevel.color = online == true ? mNameColor : mGrayColor;
        }

        if(null != mJob)
        {
            mJob.color = online == true ? mNameColor : mGrayColor;
        }

        if(null != mQinmidu)
        {
            mQinmidu.color = online == true ? mQmdColor : mGrayColor;
        }

        if(null != mName)
        {
            mName.color = online == true ? mNameColor : mGrayColor;
        }

        if(null != m_camp)
        {
            m_camp.color = online == true ? mCommonColor : mGrayColor;
        }

        if (null != m_qmd)
        {
            m_qmd.color = online == true ? mCommonColor : mGrayColor;
        }
    }
    /// <summary>
    /// Does nothing at all when the row has no "select" child, so the background sprite is swapped
    /// only together with the marker.
    /// </summary>
    public override void SetSelect(bool state)
    {
        if (mSelect != null)
        {
            if (state)
            {
	            mSelect.SetActive(true);
                if (m_Bg != null)
                {
                    m_Bg.spriteName = XUAN;
                }
            }
            else
            {
	            mSelect.SetActive(false);
                if (m_Bg != null)
                {
                    m_Bg.spriteName = WEIXUAN;
                }
            }
        }
    }
    /// <summary>
    /// Selects the row in the list view first. A normal entry clears IsChat in the ELately tab,
    /// becomes FriendManager.mFriendInfo, turns off its dot, resets FriendMsgCount to 0, and raises
    /// the refresh chat and friend add events. The "mishu" entry opens guidance_note_panel instead.
    /// </summary>
    void OnBtnClick()
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(index);
        }
        if (index < mlist.Count && mlist[index] != null)
        {
            if (!mlist[index].char_sign.Equals("mishu"))
            {
                if (FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().mFriendTab == FenteDex.EFriendTab.ELately)
                {
                    mlist[index].IsChat = false;
                }
                FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().mFriendInfo = mlist[index];

                if (mDot != null)
                {
                    mDot.SetActive(false);
                }
                FenteDex.Singleton<RedIconManger>.Instance.FriendMsgCount = 0;
                FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GERefreshFriendChat);
                FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEFriendAdd);
            }
            else
            {
                List<string> LableID = new List<string>();
                // The panel gets one parameter, the string "0".
                string id = 0.ToString();
                LableID.Add(id);
                GameUIManager.instance.ShowWindow("guidance_note_panel", true, LableID);
            }
        }
    }

    /// <summary>
    /// Selects the row in the list view, then returns for an index outside the list or a null
    /// entry.
    /// </summary>
    void OnClcikOpBtn()
    {
        if(null != listView)
        {
            listView.SetSelectByIndex(index);
        }
        if (index < 0 || index >= mlist.Count)
        {
            return;
        }
        if(null == mlist[index])
        {
            return;
        }
        if (!mlist[index].char_sign.Equals("mishu"))
        {
            if (mlist[index].char_base == null)
            {
                return;
            }
	        var value = mlist[index].char_base;
            var isOnline = ((mlist[mIndex].char_base.char_state & 1u) != 0) ? true : false;
            OtherCharInfo info = FenteDex.Singleton<OtherCharManager>.GetInstance().GetOtherCharInfo();
            info.Clear();
            // An online friend sends only id and name with gatewayId 0; an offline friend sends
            // the full profile from char_base, including guild_name, with isOnline false.
            if (isOnline)
            {
                info.playerId = mlist[index].char_base.char_id;
                info.name = mlist[index].char_base.char_name;
                info.gatewayId = 0;
                FenteDex.Singleton<OtherCharManager>.GetInstance().ShowOtherCharMenuRequest(info, true);
            }
            else
            {
                info.playerId = value.char_id;
                info.name = value.char_name;
                info.teamid = 0;
                info.power = (int)value.char_battlescore;
                info.guildName = value.guild_name;
                info.camp = (int)value.char_camp;
                info.role = (Common.ERole)value.char_job;
                info.sex = (Common.ESex)value.char_gender;
                info.level = (int)value.char_level;
                info.headName = value.head_icon;
                FenteDex.Singleton<OtherCharManager>.GetInstance().ShowOtherCharMenuRequest(info, isOnline);
            }
        }
        else
        {
            List<string> LableID = new List<string>();
            string id = 0.ToString();
            LableID.Add(id);
            GameUIManager.instance.ShowWindow("guidance_note_panel", true, LableID);
        }
 
    }
}
