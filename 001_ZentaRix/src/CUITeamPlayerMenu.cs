/*
 * Shows a popup for one team member, chosen by the team slot index passed to OnShow, with that
 * member's head icon, name, level, guild and profession, plus action buttons. Awake looks up and
 * binds every control once. OnShow loads the member from TeamManager into mData. ShowMenu then
 * resets the buttons through UnVisibleBtn and ChangeFriendBtnStatus, and turns on the team buttons
 * allowed by where the local player and the target stand relative to the team leader. The button
 * handlers act on mData, and most of them end by closing the popup through a rollback close.
 */
using System.Collections.Generic;
using UnityEngine;

internal class CUITeamPlayerMenu : GameUIPanelBase
{
	private UILabel m_NameLabel          = null;
	private UILabel m_LevelLabel         = null;
	private UILabel m_GroupLabel         = null;
	private ExUIRichLabel m_ProfRichLabel= null;

	private UIButton mBtnChat            = null;
	private UIButton mBtnAddFriend       = null;
	private UIButton mBtnDismiss         = null;
	private UIButton mBtnLeaderLeave     = null;
	private UIButton mBtnChangeLeader    = null;
	private UIButton mBtnKickMember      = null;
	private UIButton mBtnMemberLeave     = null;
	private ExUIRichLabel mFriendBtnLabel= null;

	/// <summary>
	/// Member shown last, set in OnShow and read by every button handler. This includes the
	/// delete-friend confirm callback, which runs after the popup has closed; Clear does not reset
	/// this field.
	/// </summary>
	private FenteDex.CTeamMemberDataEx mData = null;
	private HeadIconBase mHeadIcon               = new HeadIconBase();
	/// <summary>
	/// Team slot index passed to OnShow, starting at -1 before any show. ShowMenu compares it with
	/// the local player's slot and the leader's slot to pick which buttons to show.
	/// </summary>
	private int mTeamMemberIndex                 = -1;

	private void Awake()
	{
		// Every control is looked up under this child. If it is missing, all fields stay null and
		// the later null checks leave the popup with no working controls.
		GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
		if (null == window)
			return;

		mBtnChat = ObjectCommon.GetChildUIButton(window, "b_help/btns/b1");
		if (null != mBtnChat)
			EventDelegate.Add(mBtnChat.onClick, OnChat);

		mBtnAddFriend = ObjectCommon.GetChildUIButton(window, "b_help/btns/b2");
		if (null != mBtnAddFriend)
		{
			mFriendBtnLabel = ObjectCommon.GetChildExUIRichLabel(mBtnAddFriend.gameObject, "rl");
			EventDelegate.Add(mBtnAddFriend.onClick, OnAddOrDeleteFriend);
		}

		mBtnDismiss = ObjectCommon.GetChildUIButton(window, "b_help/btns/b3");
		if (null != mBtnDismiss)
			EventDelegate.Add(mBtnDismiss.onClick, OnDismiss);

		// b4 and b7 are both bound to OnLeave. ShowMenu shows b4 only to a leader viewing their
		// own entry and b7 only to a non-leader, so at most one leave button appears.
		mBtnLeaderLeave = ObjectCommon.GetChildUIButton(window, "b_help/btns/b4");
		if (null != mBtnLeaderLeave)
			EventDelegate.Add(mBtnLeaderLeave.onClick, OnLeave);

		mBtnChangeLeader = ObjectCommon.GetChildUIButton(window, "b_help/btns/b5");
		if (null != mBtnChangeLeader)
			EventDelegate.Add(mBtnChangeLeader.onClick, OnChangeLeader);

		mBtnKickMember = ObjectCommon.GetChildUIButton(window, "b_help/btns/b6");
		if (null != mBtnKickMember)
			EventDelegate.Add(mBtnKickMember.onClick, OnKickMember);

		mBtnMemberLeave = ObjectCommon.GetChildUIButton(window, "b_help/btns/b7");
		if (null != mBtnMemberLeave)
			EventDelegate.Add(mBtnMemberLeave.onClick, OnLeave);

		ExUIButton btnClose = ObjectCommon.GetChildExUIButton(window, "lv0/bquit");
		if (null != btnClose)
			btnClose.OnButtonClick = OnCloseWindow;

		// Both close controls share OnCloseWindow, so either one dismisses the popup.
		ExUIButton btnCloseSS = ObjectCommon.GetChildExUIButton(window, "lv0/ss0");
		if (null != btnCloseSS)
			btnCloseSS.OnButtonClick = OnCloseWindow;

		UISprite icon = ObjectCommon.GetChildUISlicedSprite(window, "lv0/it1/ss_icon");
		UITexture head= ObjectCommon.GetChildUITexture(window, "lv0/it1/head_tex");
		if (mHeadIcon != null)
			mHeadIcon.SetIcon(icon, head);

		m_NameLabel      = ObjectCommon.GetChildUILabel(window, "lv0/l_name");
		m_LevelLabel     = ObjectCommon.GetChildUILabel(window, "lv0/l_lv");
		m_GroupLabel     = ObjectCommon.GetChildUILabel(window, "lv0/l_group");
		m_ProfRichLabel  = ObjectCommon.GetChildRichLabel(window, "lv0/l_prof");
	}

	//close
	private void OnCloseWindow()
	{
		GameUIManager.instance.CloseWindowToRollback("team_detail_panel");
	}

	public override void OnShow(System.Object showParam = null)
	{
		// Moves the main mask to its negated depth while the popup shows; OnClose and OnRemove
		// undo this with ResetSpecialZ.
		if (CUIMainMask.Instance != null)
			CUIMainMask.Instance.SetSpecialZ(-CUIMainMask.Instance.maskZ);

		if (mHeadIcon != null)
			mHeadIcon.Clear();

		// With no index there is no member to show, so the popup closes at once.
		if (showParam == null)
		{
			OnCloseWindow();
			return;
		}

		// This is an unboxing cast, so showParam must be a boxed int or the cast throws
		// InvalidCastException.
		mTeamMemberIndex = (int)showParam;
		mData = FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().GetTeamMember(mTeamMemberIndex);
		// If the slot is empty, the labels and buttons keep whatever the last show left in them.
		if (mData == null)
			return;

		ShowMenu();

		if (mHeadIcon != null)
			mHeadIcon.SetIconData(mData.Sex, mData.Role, mData.CustomIcon);

		if (m_LevelLabel != null)
			m_LevelLabel.text = mData.Level.ToString();

		if (m_GroupLabel != null)
		{
			if (!System.String.IsNullOrEmpty(mData.GuildName))
				m_GroupLabel.text = mData.GuildName;
			else
				m_GroupLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NoGuild");
		}

		if (m_NameLabel != null)
			m_NameLabel.text = mData.Name;

		// Only the six listed roles set a profession name; any other role leaves the label's
		// earlier text.
		if(m_ProfRichLabel != null)
		{	
			switch(mData.Role)
			{
			case Common.ERole.MiaoYin: 
				m_ProfRichLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MiaoYin");
				break;
			case Common.ERole.TianMen:
				m_ProfRichLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("TianMen");
				break;
			case Common.ERole.BaiCao:
				m_ProfRichLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("BaiCao");
				break;
			case Common.ERole.LingYun:
				m_ProfRichLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("LingYun");
				break;
			case Common.ERole.DianCang:
				m_ProfRichLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("DianCang");
				break;
			case Common.ERole.QiXia:
				m_ProfRichLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("QiXia");
				break;
			default: break;
			}
		}
	}

	public override void OnRemove()
	{
		if (CUIMainMask.Instance != null)
			CUIMainMask.Instance.ResetSpecialZ();

		Clear();
	}

	public override void OnClose()
	{
		if (CUIMainMask.Instance != null)
			CUIMainMask.Instance.ResetSpecialZ();
	}

	private void ShowMenu()
	{
		// Resets to the base state first: chat and friend visible, all five team buttons hidden.
		// Only the branch below decides which team buttons reappear.
		UnVisibleBtn();
		ChangeFriendBtnStatus();
		if (mData == null)
			return;
		
		int myIndex        = FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().GetMIndex();
		FenteDex.CTeamMemberDataEx mySelfData = FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().GetTeamMember(myIndex);
		int leaderIndex    = FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().GetLeaderIndex();
		// If the local player's own slot has no data, no team button is shown.
		if (mData != null && mySelfData != null)
		{
			// Example: if local slot 0 is the leader, opening slot 0 shows dismiss and
			// leader-leave, while opening slot 2 shows change-leader and kick. If the local slot
			// is 1 and the leader is 0, only member-leave is shown, whichever slot was opened.
			if (myIndex == leaderIndex)
			{
				if (myIndex == mTeamMemberIndex)
				{
					if (mBtnDismiss != null)
						mBtnDismiss.gameObject.SetActive(true);

					if (mBtnLeaderLeave != null)
						mBtnLeaderLeave.gameObject.SetActive(true);
				}
				else
				{
					if (mBtnChangeLeader != null)
						mBtnChangeLeader.gameObject.SetActive(true);

					if (mBtnKickMember != null)
						mBtnKickMember.gameObject.SetActive(true);
				}
			}
			else
			{
				if (mBtnMemberLeave != null)
					mBtnMemberLeave.gameObject.SetActive(true);
			}
		}
	}

	private void ChangeFriendBtnStatus()
	{
		if (mData != null && mFriendBtnLabel != null)
		{
			// The label follows the current friendship state: it reads as delete for a friend and
			// add otherwise. OnAddOrDeleteFriend uses the same IsFriend test to choose its action.
			if (FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().IsFriend(mData.FullId))
				mFriendBtnLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("DeleteFriend");
			else
				mFriendBtnLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FriendAdd");
		}
	}
	
	/// <summary>
	/// Drops the label references and clears the head icon; mData and the buttons are kept.
	/// </summary>
	private void Clear()
	{
		m_NameLabel = null;
		m_LevelLabel = null;
		m_GroupLabel = null;
		m_ProfRichLabel = null;
		if (mHeadIcon != null)
			mHeadIcon.Clear();
	}

	private void OnChat()
	{
		if (mData == null)
			return;

        // Marks the chat as private and records this member as the target before either path
        // below, so the friends UI that follows has the target set.
        FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().mPrivate = true;
        FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().mLastCharId = mData.FullId;
		// If the member is not yet a recent contact, an add-contact request is sent. Otherwise the
		// friends panel opens on the recent tab, unless it is already visible.
		if(FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().CheckIsLast(mData.FullId) == false)
		{
			T3MsgHandle.MsgFriend.SendAddContach(mData.FullId);
		}
		else
		{
            FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().mFriendTab = FenteDex.EFriendTab.ELately;
			if (GameUIManager.instance.IsPanelVisible("friends_panel") == false)
			{
				List<string> param = new List<string>();
				param.Add("Friend");
				GameUIManager.instance.ShowWindow("friends_panel", true, param, null);
			}
		}

		OnCloseWindow();
	}

    private void OnAddOrDeleteFriend()
    {
		if (mData == null)
			return;

		if (FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().IsFriend(mData.FullId))
		{
			// Deleting a spouse is refused with a message, and the popup stays open.
			if (FenteDex.Singleton<FenteDex.MarryManager>.GetInstance().IsCouple(mData.FullId))
			{
				FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("IsCoupleNotDelete");
				return;
			}

			// Deletion waits for confirmation. The popup still closes below, and AffrimDelFriend
			// later reads mData, which stays set.
			FenteDex.Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("affirm_del_friend"),
				AffrimDelFriend, null);
		}
		else
			T3MsgHandle.MsgFriend.SendAddFriendWithAck(mData.FullId);

		OnCloseWindow();
    }
	
    private void AffrimDelFriend()
	{
		if (mData == null)
			return;

		T3MsgHandle.MsgFriend.SendRemoveFriendWith(mData.FullId);
    }

	private void OnDismiss()
	{
		FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().DisMissTeam();
		OnCloseWindow();
	}

	private void OnLeave()
	{
		if (mData == null)
			return;

		// Team AI is stopped before the player leaves the team.
		FenteDex.Singleton<FenteDex.TeamAIController>.GetInstance().BreakTeamAI(true);
		FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().LeaveTeam();
		OnCloseWindow();
	}

	private void OnChangeLeader()
	{
		if (mData == null)
			return;
		
		FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().SetLeader(mData.FullId);
		OnCloseWindow();
	}

	private void OnKickMember()
	{
		if (mData == null)
			return;

		FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().KickMember(mData.FullId);
		OnCloseWindow();
	}

	private void UnVisibleBtn()
	{
		if (mBtnChat != null)
		{
			mBtnChat.gameObject.SetActive(true);
			FenteDex.PlayerEntity user = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
			// On the local user's own entry, the chat and friend buttons are shown but disabled.
			// The entity id is cast to ulong so it can be compared with FullId.
			if (mData != null && user != null && mData.FullId == (ulong)user.mEntityID)
				mBtnChat.isEnabled = false;
			else
				mBtnChat.isEnabled = true;
		}

		if (mBtnAddFriend != null)
		{
			mBtnAddFriend.gameObject.SetActive(true);
			FenteDex.PlayerEntity user = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
			if (mData != null && user != null && mData.FullId == (ulong)user.mEntityID)
				mBtnAddFriend.isEnabled = false;
			else
				mBtnAddFriend.isEnabled = true;
		}

		if (mBtnDismiss != null)
			mBtnDismiss.gameObject.SetActive(false);

		if (mBtnLeaderLeave != null)
			mBtnLeaderLeave.gameObject.SetActive(false);

		if (mBtnChangeLeader != null)
			mBtnChangeLeader.gameObject.SetActive(false);

		if (mBtnKickMember != null)
			mBtnKickMember.gameObject.SetActive(false);

		if (mBtnMemberLeave != null)
			mBtnMemberLeave.gameObject.SetActive(false);
	}
}
