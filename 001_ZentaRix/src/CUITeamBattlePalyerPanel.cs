/*
 * Shows a pop-up for one member of the local player's team (a PBCropsMemberInfo), with name,
 * level, guild, profession, head icon and a set of action buttons. Awake looks up the widgets and
 * wires the buttons. OnShow stores the record, fills the labels and calls ShowMenu, which resets
 * the buttons and then finds the local player's own entry in the team to choose which team buttons
 * to reveal. Each handler acts on the stored record, usually by sending a team or friend request,
 * some only after a confirmation dialog, and most then close the window.
 */
using UnityEngine;
using ZentaRix;
using Common;
using System.Collections.Generic;
using DataTable;
using FenteDex;
using T3MsgHandle;

public class CUITeamBattlePalyerPanel : GameUIPanelBase
{
    private UILabel m_NameLabel = null;
    private UILabel m_LevelLabel = null;
    private UILabel m_GroupLabel = null;
    private ExUIRichLabel m_ProfRichLabel = null;
    private UIButton mBtnChat = null;
    private UIButton mBtnAddFriend = null;
    private UIButton mBtnDismiss = null;
    private UIButton mBtnLeaderLeave = null;
    private UIButton mBtnChangeLeader = null;
    private UIButton mBtnKickMember = null;
    private UIButton mBtnMemberLeave = null;
    private ExUIRichLabel mFriendBtnLabel = null;

    /// <summary>
    /// Created with the panel. Awake binds its sprite and texture, and its contents are cleared on
    /// every show and on removal.
    /// </summary>
    private HeadIconBase mHeadIcon = new HeadIconBase();

    /// <summary>
    /// Record passed to OnShow and read by every handler. Neither OnClose nor Clear resets it, so a
    /// confirmation callback that runs after the window closes still sees it.
    /// </summary>
    private PBCropsMemberInfo mData = null;

    void Awake()
    {
        // Every lookup is relative to this child. If it is missing, Awake returns with all widget
        // fields null, and later code skips them through its null checks.
        GameObject anchorObj = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (anchorObj == null)
            return;

        mBtnChat = ObjectCommon.GetChildUIButton(anchorObj, "b_help/btns/b1");
        if (null != mBtnChat)
        {
            EventDelegate.Add(mBtnChat.onClick, OnChat);
        }

        mBtnAddFriend = ObjectCommon.GetChildUIButton(anchorObj, "b_help/btns/b2");
        if (null != mBtnAddFriend)
        {
            // The friend button's label is only looked up when the button exists.
            // ChangeFriendBtnStatus rewrites its text on each show.
            mFriendBtnLabel = ObjectCommon.GetChildExUIRichLabel(mBtnAddFriend.gameObject, "rl");

            EventDelegate.Add(mBtnAddFriend.onClick, OnAddOrDeleteFriend);
        }

        mBtnDismiss = ObjectCommon.GetChildUIButton(anchorObj, "b_help/btns/b3");
        if (null != mBtnDismiss)
        {
            EventDelegate.Add(mBtnDismiss.onClick, OnDismiss);
        }

        // Leader leave (b4) and member leave (b7) share OnLeave. ShowMenu reveals one or the other
        // depending on whether the local player is the team master.
        mBtnLeaderLeave = ObjectCommon.GetChildUIButton(anchorObj, "b_help/btns/b4");
        if (null != mBtnLeaderLeave)
        {
            EventDelegate.Add(mBtnLeaderLeave.onClick, OnLeave);
        }

        mBtnChangeLeader = ObjectCommon.GetChildUIButton(anchorObj, "b_help/btns/b5");
        if (null != mBtnChangeLeader)
        {
            EventDelegate.Add(mBtnChangeLeader.onClick, OnChangeLeader);
        }

        mBtnKickMember = ObjectCommon.GetChildUIButton(anchorObj, "b_help/btns/b6");
        if (null != mBtnKickMember)
        {
            EventDelegate.Add(mBtnKickMember.onClick, OnKickMember);
        }

        mBtnMemberLeave = ObjectCommon.GetChildUIButton(anchorObj, "b_help/btns/b7");
        if (null != mBtnMemberLeave)
        {
            EventDelegate.Add(mBtnMemberLeave.onClick, OnLeave);
        }

        ExUIButton wndCloseBtn = ObjectCommon.GetChildExUIButton(anchorObj, "lv0/bquit");
        if (null != wndCloseBtn)
        {
            // The handler is assigned rather than added, so the quit button and the "ss0" object
            // both close the window through OnCloseWindow.
            wndCloseBtn.OnButtonClick = OnCloseWindow;
        }

        ExUIButton transCloseBtn = ObjectCommon.GetChildExUIButton(anchorObj, "lv0/ss0");
        if (null != transCloseBtn)
        {
            transCloseBtn.OnButtonClick = OnCloseWindow;
        }

        UISprite sprIcon = ObjectCommon.GetChildUISlicedSprite(anchorObj, "lv0/it1/ss_icon");
        UITexture texIcon = ObjectCommon.GetChildUITexture(anchorObj, "lv0/it1/head_tex");
        if (mHeadIcon != null)
        {
            // Only the target widgets are bound here. OnShow later supplies gender, role and icon
            // id through SetIconData.
            mHeadIcon.SetIcon(sprIcon, texIcon);
        }

        m_NameLabel = ObjectCommon.GetChildUILabel(anchorObj, "lv0/l_name");
        m_LevelLabel = ObjectCommon.GetChildUILabel(anchorObj, "lv0/l_lv");
        m_GroupLabel = ObjectCommon.GetChildUILabel(anchorObj, "lv0/l_group");
        m_ProfRichLabel = ObjectCommon.GetChildRichLabel(anchorObj, "lv0/l_prof");
    }

    void OnCloseWindow()
    {
        GameUIManager.instance.CloseWindowToRollback("activity_teamdetail_panel");
    }

    public override void OnShow(object showParam = null)
    {
        if (null != CUIMainMask.Instance)
        {
            // While this panel is shown, the main mask is moved to the negative of its maskZ.
            // OnRemove and OnClose both undo this with ResetSpecialZ.
            CUIMainMask.Instance.SetSpecialZ(-CUIMainMask.Instance.maskZ);
        }

        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
        }

        // Without a member record the panel closes itself at once.
        if (showParam == null)
        {
            OnCloseWindow();
            return;
        }

        // This is a direct cast, so a non-null parameter of another type throws
        // InvalidCastException.
        mData = (PBCropsMemberInfo)showParam;

        if (mData == null)
        {
            return;
        }

        // ShowMenu only needs mData, which is already set, so it can run before the labels are
        // filled.
        ShowMenu();

        if (mHeadIcon != null)
        {
            mHeadIcon.SetIconData(mData.char_gender, mData.char_role, mData.head_icon);
        }

        if (m_LevelLabel != null)
        {
            m_LevelLabel.text = mData.char_level.ToString();
        }

        if (m_GroupLabel != null)
        {
            // A null or empty guild name shows the localized "NoGuild" string instead.
            m_GroupLabel.text = !string.IsNullOrEmpty(mData.guild_name) ? mData.guild_name : T3StringManager.StringManagerParser.instance().GetStaticStringVal("NoGuild");
        }

        if (m_NameLabel != null)
        {
            m_NameLabel.text = mData.char_name;
        }

        if (m_ProfRichLabel != null)
        {
            // Only six roles are mapped. For any other value the label keeps whatever text an
            // earlier show left in it.
            switch ((ERole)mData.char_role)
            {
                case ERole.MiaoYin:
                    m_ProfRichLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MiaoYin");
                    break;
                case ERole.TianMen:
                    m_ProfRichLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("TianMen");
                    break;
                case ERole.BaiCao:
                    m_ProfRichLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("BaiCao");
                    break;
                case ERole.LingYun:
                    m_ProfRichLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("LingYun");
                    break;
                case ERole.DianCang:
                    m_ProfRichLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("DianCang");
                    break;
                case ERole.QiXia:
                    m_ProfRichLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("QiXia");
                    break;
            }
        }
    }

    public override void OnRemove()
    {
        if (null != CUIMainMask.Instance)
        {
            CUIMainMask.Instance.ResetSpecialZ();
        }

        // Clear drops the four label references and clears the head icon, while OnClose only
        // resets the mask.
        Clear();
    }

    public override void OnClose()
    {
        if (null != CUIMainMask.Instance)
        {
            CUIMainMask.Instance.ResetSpecialZ();
        }
    }

    /// <summary>
    /// The result depends on who is looking. If the local player is master and views their own
    /// record, dismiss and leader-leave appear. If the master views another member, change-leader
    /// and kick appear. A non-master sees member-leave on any record. When the team, its member
    /// list, the user entity or the player's own entry can't be found, only chat and friend remain.
    /// </summary>
    void ShowMenu()
    {
        // The reset must come first so that team buttons revealed by a previous show don't linger.
        UnVisibleBtn();
        ChangeFriendBtnStatus();

        if (mData == null)
        {
            return;
        }

        PBCropsInfo info = Singleton<TeamManager>.GetInstance().GetMyCrops();
        if (info == null || info.member == null)
        {
            return;
        }

        UserEntity entity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (entity == null)
        {
            return;
        }

        PBCropsMemberInfo curMemInfo = null;
        for (int i = 0; i < info.member.Count; ++i)
        {
            if (info.member[i] == null)
                continue;

            // The own entry is matched by comparing char_id with the user entity's mEntityID cast
            // to ulong.
            if (info.member[i].char_id == (ulong)entity.mEntityID)
            {
                curMemInfo = info.member[i];
                break;
            }
        }

        if (mData != null && curMemInfo != null)
        {
            // Leadership is decided by role_id against master_role_id, while "is this me" uses
            // char_id.
            if (curMemInfo.role_id == info.master_role_id)
            {
                if (mData.char_id == curMemInfo.char_id)
                {
                    if (mBtnDismiss != null)
                    {
                        mBtnDismiss.gameObject.SetActive(true);
                    }
                    if (mBtnLeaderLeave != null)
                    {
                        mBtnLeaderLeave.gameObject.SetActive(true);
                    }
                }
                else
                {
                    if (mBtnChangeLeader != null)
                    {
                        mBtnChangeLeader.gameObject.SetActive(true);
                    }
                    if (mBtnKickMember != null)
                    {
                        mBtnKickMember.gameObject.SetActive(true);
                    }
                }
            }
            else
            {
                if (mBtnMemberLeave != null)
                {
                    mBtnMemberLeave.gameObject.SetActive(true);
                }
            }
        }
    }

    void ChangeFriendBtnStatus()
    {
        if (mData != null && mFriendBtnLabel != null)
        {
            // The label switches between the "DeleteFriend" and "FriendAdd" keys using the same
            // IsFriend check that OnAddOrDeleteFriend uses to pick its action.
            mFriendBtnLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(Singleton<FriendManager>.GetInstance().IsFriend(mData.char_id) ? "DeleteFriend" : "FriendAdd");
        }
    }

    void Clear()
    {
        m_NameLabel = null;
        m_LevelLabel = null;
        m_GroupLabel = null;
        m_ProfRichLabel = null;

        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
        }
    }

    void OnChat()
    {
        if (mData == null)
        {
            return;
        }

        // These flags on FriendManager are set before either branch, so both the contact request
        // path and the panel path see the chosen character.
        Singleton<FriendManager>.GetInstance().mPrivate = true;
        Singleton<FriendManager>.GetInstance().mLastCharId = mData.char_id;

        // If the member is not the last contact, a request is sent to add them as a contact.
        // Otherwise the recent tab is selected and the friends panel is opened with the "Friend"
        // parameter, unless it is already visible.
        if (!Singleton<FriendManager>.GetInstance().CheckIsLast(mData.char_id))
        {
            MsgFriend.SendAddContach(mData.char_id);
        }
        else
        {
            Singleton<FriendManager>.GetInstance().mFriendTab = EFriendTab.ELately;
            if (!GameUIManager.instance.IsPanelVisible("friends_panel"))
            {
                List<string> param = new List<string>();
                param.Add("Friend");
                GameUIManager.instance.ShowWindow("friends_panel", true, param, null);
            }
        }
        OnCloseWindow();
    }

    void OnAddOrDeleteFriend()
    {
        if (mData == null)
        {
            return;
        }
        if (Singleton<FriendManager>.GetInstance().IsFriend(mData.char_id) == true)
        {
            // A partner can't be removed. The message is shown and the method returns without
            // closing this window.
            if (Singleton<MarryManager>.GetInstance().IsCouple(mData.char_id) == true)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage("IsCoupleNotDelete");
                return;
            }
            else
            {
                // Removal waits for confirmation, and AffrimDelFriend sends it on confirm. The
                // window closes right after the dialog opens, but mData stays set for the
                // callback.
                Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("affirm_del_friend"), AffrimDelFriend, null, TConsumeFunction.None);
            }
        }
        else
        {
            // A non-friend is sent a friend request immediately, with no confirmation.
            MsgFriend.SendAddFriendWithAck(mData.char_id);
        }

        OnCloseWindow();
    }

    void AffrimDelFriend()
    {
        if (mData == null)
        {
            return;
        }
        MsgFriend.SendRemoveFriendWith(mData.char_id);
    }

    void OnDismiss()
    {
        string str = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanBattleDissTeam");
        // The disband request is only sent from the confirm callback, while the window closes
        // immediately whether or not the player confirms.
        Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(str, delegate
        {
            MsgTeam.SendDisbandedCropsRequest();
        }, null, TConsumeFunction.None);
       
        OnCloseWindow();
    }

    /// <summary>
    /// Used by both the leader-leave and member-leave buttons. The request is sent only on
    /// confirmation.
    /// </summary>
    void OnLeave()
    {
        string str = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanBattleLeaveTeam");
        Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(str, delegate
        {
            MsgTeam.SendExitCropRequest();
        }, null, TConsumeFunction.None);
        OnCloseWindow();
    }

    void OnChangeLeader()
    {
        if (mData == null)
        {
            return;
        }
        PBCropsInfo info = Singleton<TeamManager>.GetInstance().GetMyCrops();
        if (info == null)
        {
            return;
        }
        UserEntity entity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (entity == null)
        {
            return;
        }
        // The third argument is mEntityID shifted right 24 bits and truncated to uint. For
        // example, 0x1234567890 gives 0x1234.
        MsgTeam.SendCropChangeLeaderRequest(info.crops_id, mData.role_id, (uint)(entity.mEntityID >> 24));
        OnCloseWindow();
    }

    void OnKickMember()
    {
        if (mData == null)
        {
            return;
        }
        // The kick uses the shown member's role_id and has no confirmation step.
        MsgTeam.SendKickOutCropsRequest(mData.role_id);
        OnCloseWindow();
    }

    /// <summary>
    /// Chat and add-friend are always made active but disabled when the record is the local
    /// player's own. The five team buttons are hidden here so that ShowMenu can reveal the right
    /// ones.
    /// </summary>
    void UnVisibleBtn()
    {
        if (mBtnChat != null)
        {
            mBtnChat.gameObject.SetActive(true);
            PlayerEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (mData != null && user != null && mData.char_id == (ulong)user.mEntityID)
            {
                mBtnChat.isEnabled = false;
            }
            else
            {
                mBtnChat.isEnabled = true;
            }
        }
       
        if (mBtnAddFriend != null)
        {
            mBtnAddFriend.gameObject.SetActive(true);
            PlayerEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (mData != null && user != null && mData.char_id == (ulong)user.mEntityID)
            {
                mBtnAddFriend.isEnabled = false;
            }
            else
            {
                mBtnAddFriend.isEnabled = true;
            }
        }

        if (mBtnDismiss != null)
        {
            mBtnDismiss.gameObject.SetActive(false);
        }
        if (mBtnLeaderLeave != null)
        {
            mBtnLeaderLeave.gameObject.SetActive(false);
        }
        if (mBtnChangeLeader != null)
        {
            mBtnChangeLeader.gameObject.SetActive(false);
        }
        if (mBtnKickMember != null)
        {
            mBtnKickMember.gameObject.SetActive(false);
        }
        if (mBtnMemberLeave != null)
        {
            mBtnMemberLeave.gameObject.SetActive(false);
        }
    }
}
