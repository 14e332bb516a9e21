/*
 * A popup panel that shows another player's profile (head icon, name, short ID, power, guild,
 * level, camp and profession) above a list of actions for that player. Awake binds the child
 * widgets under "Anchor/Window" and registers four client event handlers, which OnRemove
 * unregisters. OnShow derives the short ID, requests a chat sync, builds the action list and fills
 * the labels. Profile values come from OtherCharManager when PlayerMenuManager reports the player
 * online, and from PlayerMenuManager's stored fields otherwise. Friend add and delete events
 * relabel the blacklist action. A chat sync for this player with a new team ID stores that ID and
 * relabels the team-invite action.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

internal class UIPlayerMenu : GameUIPanelBase
{    
    /// <summary>
    /// Holds one PlayMenuItem per shown action, rebuilt by ShowMenu and scanned slot by slot by the
    /// two button-text methods.
    /// </summary>
    ExUIListViewTest        mMenuList = null;

    //icon
    HeadIconBase            mHeadIcon = new HeadIconBase();
    UILabel                 m_NameLabel;
    UILabel                 m_IDLabel;
    UILabel                 m_PowerLabel;
    ExUIRichLabel           m_ProfRichLabel;
    UILabel                 m_CampLabel;
    UILabel                 m_GroupLabel;
    UILabel                 m_LevelLabel;
    
	private void Awake()
	{
	    // Returning here also skips the event registrations below, so the panel will not respond
	    // to close, friend or chat-sync events.
	    GameObject go = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
	    if (go == null)
	        return;
        mMenuList = ObjectCommon.GetChildExUIListViewTest(go, "b_help/sv/ExUIGrid/ExUIDragPanelContents/list_acc");
	    ExUIButton quitBtn = ObjectCommon.GetChildExUIButton(go, "lv0/bquit");
	    if (null != quitBtn)
	        quitBtn.OnButtonClick = OnCloseWindow;

	    UISprite iconSprite = ObjectCommon.GetChildUISlicedSprite(go, "lv0/it1/ss_icon");
        UITexture headTexture = ObjectCommon.GetChildUITexture(go, "lv0/it1/head_tex");
        // mHeadIcon is set to null only by Clear.
        if (null != mHeadIcon)
            mHeadIcon.SetIcon(iconSprite, headTexture);
	    m_NameLabel = ObjectCommon.GetChildUILabel(go, "lv0/l_name");
        m_IDLabel = ObjectCommon.GetChildUILabel(go, "lv0/l_id");
        m_PowerLabel = ObjectCommon.GetChildUILabel(go, "lv0/l_power");
        m_GroupLabel = ObjectCommon.GetChildUILabel(go, "lv0/l_group");
        m_LevelLabel = ObjectCommon.GetChildUILabel(go, "lv0/l_lv");
        m_CampLabel = ObjectCommon.GetChildUILabel(go, "lv0/l_camp");
        m_ProfRichLabel = ObjectCommon.GetChildRichLabel(go, "lv0/l_prof");
        // Each handler registered here is removed in OnRemove with the same delegate, so the two
        // lists must stay in step.
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEClosePlayerMenu,
            OnClosePlayerMenu);
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEFriendAdd,
            OnFriendAdd);
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEFriendDelete,
            OnFriendDelete);
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEChatSyncInfo,
            OnFlushSyncInfo);
	}

	private void OnCloseWindow()
    {
        // Closes the "function_menu_panel" window through the UI manager's rollback path; HideMenu
        // does the same.
        GameUIManager.instance.CloseWindowToRollback("function_menu_panel");
    }

	public override void OnShow(object showParam = null)
	{
		ulong id = FenteDex.Singleton<FenteDex.PlayerMenuManager>.GetInstance().PlayerId;
		// The short ID is the player ID shifted right by 24 bits and cast to 32 bits. For example,
		// 0xA01000000 shifts to 0xA01, shown as 2561, and bits above bit 55 are dropped by the
		// cast.
		FenteDex.Singleton<FenteDex.PlayerMenuManager>.GetInstance().ShortId = (UInt32)(id >> 24);

		// The reply is expected as a GEChatSyncInfo event, which OnFlushSyncInfo checks against
		// this same PlayerId.
		T3MsgHandle.MsgFriend.SendChatSync(FenteDex.Singleton<FenteDex.PlayerMenuManager>.GetInstance().PlayerId);

		// ShowMenu may already have closed the window when no menu info exists, yet SetUIInfo
		// still runs afterwards.
		ShowMenu();
		SetUIInfo();
	}

    private void SetUIInfo()
    {
        // This one flag picks the data source for every profile field below except the ID.
        bool online = FenteDex.Singleton<FenteDex.PlayerMenuManager>.GetInstance().IsOnLine;
        Common.ERole role = online ? 
            FenteDex.Singleton<OtherCharManager>.GetInstance().GetRole() :
            FenteDex.Singleton<FenteDex.PlayerMenuManager>.GetInstance().Role;
        Common.ESex sex = online ?
            FenteDex.Singleton<OtherCharManager>.GetInstance().GetSex() :
            FenteDex.Singleton<FenteDex.PlayerMenuManager>.GetInstance().Sex;
        string icon = online ?
            FenteDex.Singleton<OtherCharManager>.GetInstance().GetHeadIcon() :
            FenteDex.Singleton<FenteDex.PlayerMenuManager>.GetInstance().HeadName;
        if (null != mHeadIcon)
            mHeadIcon.SetIconData(sex, role, icon);
        if (m_NameLabel != null)
        {
            m_NameLabel.text = online ?
                FenteDex.Singleton<OtherCharManager>.GetInstance().GetName() :
                FenteDex.Singleton<FenteDex.PlayerMenuManager>.GetInstance().PlayerName;
        }
        if (null != m_IDLabel)
        {
            // The ID label always uses the ShortId computed in OnShow, whether the player is
            // online or not.
            m_IDLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("m_ID"),
                FenteDex.Singleton<FenteDex.PlayerMenuManager>.GetInstance().ShortId);
        }
        if (m_PowerLabel != null)
        {
            m_PowerLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("m_Power"),
                online ?
                FenteDex.Singleton<OtherCharManager>.GetInstance().GetBattleScore() :
                FenteDex.Singleton<FenteDex.PlayerMenuManager>.GetInstance().Power);
        }
        if (m_GroupLabel != null)
        {
            string groupName = online ?
                FenteDex.Singleton<OtherCharManager>.GetInstance().GetGuildName() :
                FenteDex.Singleton<FenteDex.PlayerMenuManager>.GetInstance().GuildName;
            // An empty guild name is replaced by the localized "Non" string.
            m_GroupLabel.text = groupName.Length == 0 ? T3StringManager.StringManagerParser.instance().GetStaticStringVal("Non") : groupName;
        }
        if (null != m_LevelLabel)
            m_LevelLabel.text = online ?
                FenteDex.Singleton<OtherCharManager>.GetInstance().GetLevel() + string.Empty :
                FenteDex.Singleton<FenteDex.PlayerMenuManager>.GetInstance().Level + string.Empty;
        if (null != m_CampLabel)
            m_CampLabel.text = online ?
                FenteDex.Singleton<OtherCharManager>.GetInstance().GetCampInfo() :
                FenteDex.Singleton<FenteDex.PlayerMenuManager>.GetInstance().GetCampInfo();
        // Uses the same role, chosen by the online flag, that was passed to the head icon.
        SetRoleNameText(role);
    }

    void SetRoleNameText(Common.ERole role)
    {
        if (null == m_ProfRichLabel)
            return;
        // Roles not listed in the switch leave the profession label blank.
        string textStr = string.Empty;
        switch (role)
        {
            case Common.ERole.MiaoYin:
                textStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MiaoYin");
                break;
            case Common.ERole.TianMen:
                textStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("TianMen");
                break;
            case Common.ERole.BaiCao:
                textStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("BaiCao");
                break;
            case Common.ERole.LingYun:
                textStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("LingYun");
                break;
            case Common.ERole.DianCang:
                textStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("DianCang");
                break;
            case Common.ERole.QiXia:
                textStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("QiXia");
                break;
            default:
                break;
        }
        m_ProfRichLabel.text = textStr;
    }

    void SetBlacklistButtonText()
    {
        if (null == mMenuList)
            return;
        // Checks every slot, because the blacklist action can sit at any position in the list.
        for (int i = 0; i < mMenuList.GetCount(); ++i)
        {
            PlayMenuItem item = mMenuList.GetElmBySlot(i) as PlayMenuItem;

            if (item == null || item.GetPlayMenuInfo() == null)
                continue;

            if (item.GetPlayMenuInfo() == null || item.GetPlayMenuInfo().Type != Common.TClickMenu.Blacklist)
                continue;

            // Ends the whole scan at the first blacklist item that has no text label.
            if (null == item.mFunctionStr)
                break;

            // The label offers the opposite of the current state: "RemoveFromBlacklist" when the
            // player is already blacklisted, "AddToBlacklist" otherwise.
            if (FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().IsInBlackList(
                FenteDex.Singleton<FenteDex.PlayerMenuManager>.GetInstance().PlayerId))
            {
                item.mFunctionStr.text =
                    T3StringManager.StringManagerParser.instance().GetStaticStringVal("RemoveFromBlacklist");
            }
            else
            {
                item.mFunctionStr.text =
                    T3StringManager.StringManagerParser.instance().GetStaticStringVal("AddToBlacklist");
            }
        }
    }

    void SetTeamButtonText()
    {
        if (null == mMenuList)
            return;
        for (int i = 0; i < mMenuList.GetCount(); ++i)
        {
            PlayMenuItem item = mMenuList.GetElmBySlot(i) as PlayMenuItem;

            if (item == null || item.GetPlayMenuInfo() == null)
                continue;

            // Only the first team-invite item is updated, then the scan stops.
            if (item.GetPlayMenuInfo().Type == Common.TClickMenu.TeamInvite)
            {
                item.SetTeamButtonText();
                break;
            }
        }
    }

    public override void OnRemove()
	{
	    // Drops the widget references before the handlers are unregistered.
	    Clear();
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEClosePlayerMenu,
            OnClosePlayerMenu);
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEFriendAdd,
            OnFriendAdd);
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEFriendDelete,
            OnFriendDelete);
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEChatSyncInfo,
            OnFlushSyncInfo);
	}

    public override void OnClose()
    {
         
    }

    void ShowMenu()
    {
        List<FenteDex.PlayMenuInfo> infos = FenteDex.Singleton<FenteDex.PlayerMenuManager>.GetInstance().GetMenuInfo();
        // When there is no menu info or no bound list, the panel closes itself and does not draw
        // an empty list.
        if (infos == null || null == mMenuList)
        {
            OnCloseWindow();
            return;
        }        
        // Clearing first keeps repeated calls from OnShow and OnClickPlayer from stacking
        // duplicate items.
        mMenuList.Clear();
        for (int i = 0; i < infos.Count; ++i)
		{
            if (infos[i] == null)
                continue;
            // The remove-from-recent action is kept only while the friend panel's current tab is
            // ELately.
            if (infos[i].Type == Common.TClickMenu.RemoveRecent && FenteDex.Singleton<FenteDex.FriendManager>.GetInstance().mFriendTab != FenteDex.EFriendTab.ELately)
            {
                continue;
            }

			// Null entries were skipped above, so Fill always receives a non-null info.
			PlayMenuItem item = mMenuList.AddElmToList<PlayMenuItem>();
            item.Fill(infos[i]);
		}      
    }

	void Clear()
	{
		// Only the reference is dropped, and the list's items are not cleared here.
		mMenuList = null;
        //icon
	    if (mHeadIcon != null)
	    {
	        // The icon is cleared before its reference is released, so Clear cannot reach it a
	        // second time.
	        mHeadIcon.Clear();
	        mHeadIcon = null;
	    }
        m_NameLabel = null;
        m_IDLabel = null;
        m_PowerLabel = null;
        m_GroupLabel = null;
        m_LevelLabel = null;     
        m_CampLabel = null;
        m_ProfRichLabel = null;
	}

	void HideMenu()
	{
        GameUIManager.instance.CloseWindowToRollback("function_menu_panel");
	}

	/// <summary>
	/// Rebuilds the action list from the manager's current menu info and leaves the profile labels
	/// as they are.
	/// </summary>
	void OnClickPlayer(ClientEvent eve)
	{
		ShowMenu();
	}

	void OnClosePlayerMenu(ClientEvent eve)
	{
		HideMenu();
	}

    void OnFriendAdd(ClientEvent eve)
    {
        SetBlacklistButtonText();
    }
    
    void OnFriendDelete(ClientEvent eve)
    {
        SetBlacklistButtonText();
    }

    void OnFlushSyncInfo(ClientEvent eve)
    {
        if (eve == null)
            return;
        // The data comes from the static ChaterSyncInfo and not from the event, so the event is
        // only checked for null.
        FenteDex.CChatSyncInfo syncInfo = FenteDex.CChatSyncInfo.ChaterSyncInfo;
        if (syncInfo == null)
            return;
        // Syncs for any other player are ignored.
        if (syncInfo.id != FenteDex.Singleton<FenteDex.PlayerMenuManager>.GetInstance().PlayerId)
            return;
        // Nothing is relabeled unless the team ID has changed, and the new ID is stored first so
        // that the team button text can use it.
        if (syncInfo.teamId != FenteDex.Singleton<FenteDex.PlayerMenuManager>.GetInstance().TeamId)
        {
            FenteDex.Singleton<FenteDex.PlayerMenuManager>.GetInstance().TeamId = syncInfo.teamId;
            SetTeamButtonText();
        }
    }

}
