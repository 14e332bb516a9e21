/*
 * Drives one entry of the player interaction menu: given a PlayMenuInfo, it labels a button, binds
 * the button's click to a handler chosen by the entry type, and decides whether the button is
 * enabled. Init must run before Fill. Fill and its helpers read the button and label that Init
 * looks up, and they skip their work when either is null. Every handler acts on the target player
 * held by the PlayerMenuManager singleton, not on data stored in this item, so it works on
 * whatever target that manager holds at click time. Many handlers send a request through
 * T3MsgHandle or open another window, then close the menu through HideMenu.
 */
using UnityEngine;
using System.Collections.Generic;
using GameTable.FileReader;
using Friendnet.Push.Schema;
using FenteDex;
using ExGate_TPackage;
using ExBard_DIdl;
using ZentaRix;

public class PlayMenuItem : EXUIListItemTest
{
    /// <summary>
    /// Button on the item's root object. SetEvent replaces its onClick, and SetEvent and Fill set
    /// whether it is enabled.
    /// </summary>
    UIButton mButton;
    /// <summary>
    /// Child rich label named "rl" that shows the entry's text. Init clears it, and SetEventStr and
    /// the Set...ButtonText methods rewrite it.
    /// </summary>
    public ExUIRichLabel mFunctionStr;

    /// <summary>
    /// Last entry passed to Fill. A null argument to Fill leaves the previous value in place.
    /// </summary>
    PlayMenuInfo mPlayMenuInfo = null;
    public PlayMenuItem()
    {
    }

    /// <summary>
    /// Looks up the label and button on the given object and clears the label text, so the item
    /// shows nothing until Fill runs.
    /// </summary>
    public override void Init(GameObject obj)
    {
        base.Init(obj);

        mFunctionStr = ObjectCommon.GetChildRichLabel(obj, "rl");
        if (mFunctionStr != null) {
            mFunctionStr.text = string.Empty;
        }

        mButton = obj.GetComponent<UIButton>();
    }

    public PlayMenuInfo GetPlayMenuInfo()
    {
        return mPlayMenuInfo;
    }

    public void Fill(PlayMenuInfo playMenuInfo)
    {
        if (playMenuInfo == null)
            return;

        mPlayMenuInfo = playMenuInfo;
        // SetEventStr runs first. For Blacklist, Friend and TeamInvite the type-specific methods
        // below then overwrite the label it wrote, so their text is what finally shows.
        SetEventStr(playMenuInfo);
        // SetEvent may set the enabled state for Friend and HugOther. The block below runs later
        // and assigns isEnabled whenever mButton exists, so the final state comes from that block.
        SetEvent(playMenuInfo.Type);

        if (playMenuInfo.Type == Common.TClickMenu.Blacklist) {
            SetBlacklistButtonText();
        }
        else if (playMenuInfo.Type == Common.TClickMenu.Friend) {
            SetFriendButtonText();
        }
        else if (playMenuInfo.Type == Common.TClickMenu.TeamInvite) {
             SetTeamButtonText();
        }

        // When the active gateway differs from the target's gateway, for example active 3 and
        // target 5, the button follows IsShowSpan. When both are equal it is always enabled.
        if (   mButton != null
            && (ServiceManager.GetInstance().ActiveGatewayID != PlayerMenuManager.GetInstance().PlayerGatewayId)) {
            mButton.isEnabled = playMenuInfo.IsShowSpan;
        }
        else if (mButton != null) {
            mButton.isEnabled = true;
        }
    }

    /// <summary>
    /// Chooses the label from the static string table. Most types use FunctionStr as the key, while
    /// Friend and TeamInvite pick a fixed key from the current friend or team state. Types not
    /// listed leave the label unchanged.
    /// </summary>
    public void SetEventStr(PlayMenuInfo type)
    {
        if ( type == null || null == mFunctionStr )
            return;

        switch (type.Type) {
            case Common.TClickMenu.PrivateChat:
            case Common.TClickMenu.LookInfo:
            case Common.TClickMenu.Challenge:
            case Common.TClickMenu.GiveFlower:
            case Common.TClickMenu.VisitFriend:
            case Common.TClickMenu.Blacklist:
            case Common.TClickMenu.ClearChatInfo:
            case Common.TClickMenu.LookPetInfo:
            case Common.TClickMenu.GroupInvite:
            case Common.TClickMenu.HugOther:
            case Common.TClickMenu.RemoveRecent:
            case Common.TClickMenu.Duel:
            case Common.TClickMenu.Interaction: {
                string str = T3StringManager.StringManagerParser.instance().GetStaticStringVal(type.FunctionStr);
                mFunctionStr.text = str;
                }
                break;
            case Common.TClickMenu.Friend: {
                string str_value = string.Empty;

                // For a target who is already a friend, the fixed "del_friend" key replaces
                // FunctionStr.
                if (PlayerMenuManager.GetInstance().IsFriend)
                    str_value = T3StringManager.StringManagerParser.instance().GetStaticStringVal("del_friend");
                else
                    str_value = T3StringManager.StringManagerParser.instance().GetStaticStringVal(type.FunctionStr);

                mFunctionStr.text = str_value;
                }
                break;
            case Common.TClickMenu.TeamInvite: {
                string str_value = string.Empty;
                // Inside a team the entry's own key is used. Outside one, the "TeamApply" key is
                // shown.
                if (TeamManager.GetInstance().IsInTeam())
                    str_value = T3StringManager.StringManagerParser.instance().GetStaticStringVal(type.FunctionStr);
                else
                    str_value = T3StringManager.StringManagerParser.instance().GetStaticStringVal("TeamApply");

                mFunctionStr.text = str_value;
                }
                break;
        }
    }

    /// <summary>
    /// Binds the click handler for the type with EventDelegate.Set, which replaces the existing
    /// onClick delegates, so a reused item does not keep a handler from an earlier Fill. Types with
    /// no case leave the previous handler bound.
    /// </summary>
    public void SetEvent(Common.TClickMenu type)
    {
        if (null == mButton)
            return;

        switch (type)
        {
            case Common.TClickMenu.PrivateChat:
            {
                EventDelegate.Set(mButton.onClick, OnPrivateChat);
                break;
            }
            case Common.TClickMenu.Friend:
            {
                  // A mFriendType of 2 disables the entry, and any other value enables it.
                  if (PlayerMenuManager.GetInstance().mFriendType == 2) {
                      mButton.isEnabled = false;
                  }
                  else {
                      mButton.isEnabled = true;
                  }

                  EventDelegate.Set(mButton.onClick, OnFriend);
                  break;
            }
            case Common.TClickMenu.LookInfo:
            {
                EventDelegate.Set(mButton.onClick, OnLookInfo);
                break;
            }
            case Common.TClickMenu.Challenge:
            {
                EventDelegate.Set(mButton.onClick, OnChallenge);
                break;
            }
            case Common.TClickMenu.GiveFlower:
            {
                EventDelegate.Set(mButton.onClick, OnGiveFlower);
                break;
            }
            case Common.TClickMenu.VisitFriend:
            {
                EventDelegate.Set(mButton.onClick, OnVisitFriend);
                break;
            }
            case Common.TClickMenu.TeamInvite:
            {
                EventDelegate.Set(mButton.onClick, OnTeamInvite);
                break;
            }
            case Common.TClickMenu.Blacklist:
            {
                EventDelegate.Set(mButton.onClick, OnBlacklist);
                break;
            }
            case Common.TClickMenu.ClearChatInfo:
            {
                EventDelegate.Set(mButton.onClick, OnClearChatInfo);
                break;
            }
            case Common.TClickMenu.LookPetInfo:
            {
                EventDelegate.Set(mButton.onClick, OnLookPetInfo);
                break;
            }
            case Common.TClickMenu.GroupInvite:
            {
                EventDelegate.Set(mButton.onClick, OnJoinGroup);
                break;
            }
            case Common.TClickMenu.HugOther:
            {
                // Looks up the target among loaded entities. If found, the button is disabled
                // while that entity is hidden. If not found, the enabled state is left as it is.
                CharacterEntity player = EntityManager.GetInstance().GetPlayerEntityByPlayerId( PlayerMenuManager.GetInstance().PlayerId );
                if (player != null) {
                    mButton.isEnabled = !player.IsHided;
                }
                EventDelegate.Set(mButton.onClick, OnHugOther);
                break;
            }
            case Common.TClickMenu.RemoveRecent:
            {
                EventDelegate.Set(mButton.onClick, OnRemoveRecent);
                break;
            }
            case Common.TClickMenu.Duel:
            {
                EventDelegate.Set(mButton.onClick, OnDuel);
                break;
            }
            case Common.TClickMenu.Interaction:
            {
                EventDelegate.Set(mButton.onClick, OnInteraction);
                break;
            }
        }
    }

    /// <summary>
    /// Clears the chat history kept for the target. Unlike most handlers it leaves the menu open.
    /// </summary>
    void OnClearChatInfo()
    {
        ulong playerID = PlayerMenuManager.GetInstance().PlayerId;
        Singleton<FriendChatManager>.GetInstance().ClearChatInfo(playerID);
    }

    /// <summary>
    /// Only shows the message with code SERVICE_NOT_OPEN. No request is sent and the menu stays
    /// open.
    /// </summary>
    void OnLookPetInfo()
    {
        Common.MessageCodeMgr.GetInstance().ShowMessage("SERVICE_NOT_OPEN");
    }

    void OnJoinGroup()
    {
        ulong charId = PlayerMenuManager.GetInstance().PlayerId;
        T3MsgHandle.MsgGuild.SendGuildInviteRequest(charId);
        HideMenu();
    }

    void OnHugOther()
    {
        ulong charId = PlayerMenuManager.GetInstance().PlayerId;
        T3MsgHandle.MsgHold.HoldOtherRequest(charId);
        HideMenu();
    }

    /// <summary>
    /// Opens the interaction window in the INTERACTION_PROMOTER state. No target id is passed in
    /// this call.
    /// </summary>
    void OnInteraction()
    {
        CInteractionManager.GetInstance().OpenInteractionUI(INTERACTION_STATE.INTERACTION_PROMOTER);
        HideMenu();
    }

    void OnRemoveRecent()
    {
        ulong charId = PlayerMenuManager.GetInstance().PlayerId;
        T3MsgHandle.MsgFriend.SendRemoveRecent(charId);
        HideMenu();
    }

    /// <summary>
    /// Builds a DuelClass describing both sides and stores it on PlayerMenuManager before opening
    /// "juedou_panel". It stops with no effect when the level check fails or IsWattingDuel reports
    /// a pending duel.
    /// </summary>
    void OnDuel()
    {
        if (!CheckLevelEnough() || PlayerMenuManager.GetInstance().IsWattingDuel()) {
            return;
        }

        DuelClass duel = new DuelClass();
        duel.m_WhichDuel = EWhichDuel.e_Promoter;
        duel.m_EndTime = 0;

        // promoter info
        string description = T3StringManager.StringManagerParser.instance().GetStaticStringVal("duel_promoter_des");
        uint promoterBattlePower = 0;
        string promoterPlayerName = string.Empty;
        uint promoterLevel = 0;
        // If the local user entity is missing, the promoter's battle score, name and level stay 0
        // and empty.
        UserEntity promoterEntity = EntityManager.GetInstance().GetUserEntity();

        if (promoterEntity != null) {
            promoterBattlePower = (uint)promoterEntity.GetBattleScore();
            promoterPlayerName = promoterEntity.GetShortName();
            promoterLevel = (uint)promoterEntity.GetLevelValue();
        }

        if (duel.m_PromoterInfo == null) {
            duel.m_PromoterInfo = new DuelPlayerInfo();
        }

        // The promoter side gets the active gateway id and the user role id, with a player id of
        // 0, NoSex, NB_ROLES and no head icon.
        PlayerMenuManager.GetInstance().SetDuelPlayerInfo(
            duel.m_PromoterInfo,
            description,
            (uint)ServiceManager.GetInstance().ActiveGatewayID,
            promoterBattlePower,
            promoterPlayerName,
            (uint)Singleton<GameClient>.Instance.UserRoleId,
            0,
            Common.ESex.NoSex,
            Common.ERole.NB_ROLES,
            string.Empty,
            promoterLevel);

        // receiver info
        description = T3StringManager.StringManagerParser.instance().GetStaticStringVal("duel_accept_des");
        bool bOnline = PlayerMenuManager.GetInstance().IsOnLine;
        // When the target is online, role, sex, head icon and level come from OtherCharManager.
        // Otherwise the cached values on PlayerMenuManager are used.
        Common.ERole roletype = bOnline?OtherCharManager.GetInstance().GetRole() : PlayerMenuManager.GetInstance().Role;
        Common.ESex e_sextype = bOnline?OtherCharManager.GetInstance().GetSex() : PlayerMenuManager.GetInstance().Sex;
        string headIcon = bOnline?OtherCharManager.GetInstance().GetHeadIcon() : PlayerMenuManager.GetInstance().HeadName;
        uint level = (uint)(bOnline ? OtherCharManager.GetInstance().GetLevel() : PlayerMenuManager.GetInstance().Level);

        if (duel.m_ReceiveInfo == null)
        {
            duel.m_ReceiveInfo = new DuelPlayerInfo();
        }

        // Server id and battle score come from OtherCharManager whatever the online flag says.
        PlayerMenuManager.GetInstance().SetDuelPlayerInfo(
            duel.m_ReceiveInfo,
            description,
            (uint)OtherCharManager.GetInstance().GetServerId(),
            (uint)OtherCharManager.GetInstance().GetBattleScore(),
            PlayerMenuManager.GetInstance().PlayerName,
            PlayerMenuManager.GetInstance().ShortId,
            PlayerMenuManager.GetInstance().PlayerId,
            e_sextype,
            roletype,
            headIcon,
            level);

        // Stored before the window opens, because the panel is opened with no parameters that
        // carry the duel.
        PlayerMenuManager.GetInstance().m_DuelPlayerInfoClass = duel;

        GameUIManager.instance.ShowWindow("juedou_panel", true, null, null);
        HideMenu();
    }

    /// <summary>
    /// Returns false without a message when there is no local user entity. Otherwise it compares
    /// that user's level with GetDuelLevel. With a required level of 30 and a level of 25, it shows
    /// DUEL_LEVEL_NOTENOUGH with "30" as its parameter and returns false. At level 30 or above it
    /// returns true.
    /// </summary>
    bool CheckLevelEnough()
    {
        UserEntity player = EntityManager.GetInstance().GetUserEntity();

        if (player == null) {
            return false;
        }

        int requireLevel = PlayerMenuManager.GetInstance().GetDuelLevel();
        if (player.GetLevelValue() < requireLevel) {
            string[] param = new string[1];
            param[0] = requireLevel.ToString();

            Common.MessageCodeMgr.GetInstance().ShowClauseText("DUEL_LEVEL_NOTENOUGH", param);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Entry point of the blacklist flow, which always ends in OnAddToBlacklist. A target already
    /// blacklisted, or one who is a friend, goes straight there. Any other target first gets the
    /// ConfirmAddToBlacklist window, and confirming it runs OnAddToBlacklist.
    /// </summary>
    void OnBlacklist()
    {
        ulong playerId = PlayerMenuManager.GetInstance().PlayerId;

        if (!FriendManager.GetInstance().IsInBlackList(playerId))
        {
            if( PlayerMenuManager.GetInstance().IsFriend )
            {
                OnAddToBlacklist();
            }
            else
            {
                AffrimManager.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ConfirmAddToBlacklist"), OnAddToBlacklist, null);
            }
        }
        else
        {
            OnAddToBlacklist();
        }
    }

    /// <summary>
    /// Shows add_friend or del_friend from the current IsFriend flag, replacing the label
    /// SetEventStr set.
    /// </summary>
    void SetFriendButtonText()
    {
        if (mFunctionStr == null)
        {
            return;
        }
        if (!PlayerMenuManager.GetInstance().IsFriend)
            mFunctionStr.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("add_friend");
        else
            mFunctionStr.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("del_friend");
    }

    /// <summary>
    /// Shows RemoveFromBlacklist or AddToBlacklist depending on whether the target is on the
    /// blacklist at fill time.
    /// </summary>
    void SetBlacklistButtonText()
    {
        if (mFunctionStr == null)
        {
            return;
        }
       
        if (FriendManager.GetInstance().IsInBlackList(PlayerMenuManager.GetInstance().PlayerId))
            mFunctionStr.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("RemoveFromBlacklist");
        else
            mFunctionStr.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("AddToBlacklist");
    }

    /// <summary>
    /// Tells whether the target belongs to a team. An online target counts when OtherCharManager
    /// reports at least one team member, and an offline one when its cached TeamId is not 0.
    /// </summary>
    bool IsHaveTeam()
    {
        bool bOnline = PlayerMenuManager.GetInstance().IsOnLine;

        if (bOnline) {
            return OtherCharManager.GetInstance().GetTeamMemberCount() > 0;
        }
        else {
            ushort teamId = PlayerMenuManager.GetInstance().TeamId;

            if (0 == teamId) {
                return false;
            }
            else {
                return true;
            }
        }
    }

    /// <summary>
    /// Label for TeamInvite: join_proposale when the local player is in a team or the target has
    /// none, and apply_team only when the local player is outside a team and the target has one.
    /// OnTeamInvite uses the same conditions to pick its request.
    /// </summary>
    public void SetTeamButtonText()
    {
        if( mFunctionStr == null )
        {
            return;
        }
        if (TeamManager.GetInstance().IsInTeam())
        {
            mFunctionStr.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("join_proposale");
        }
        else if( !IsHaveTeam() )
        {
            mFunctionStr.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("join_proposale");
        }
        else
        {
            mFunctionStr.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("apply_team");
        }
    }

    /// <summary>
    /// Acts on the blacklist state at click time. A blacklisted target, friend or not, gets a
    /// removal confirmation that calls AffrimDelFriend. A non-friend not on the list is added at
    /// once with the Black add type. A friend reported by MarryManager as a couple gets the
    /// IsCouple message, and the early return skips HideMenu. Any other friend gets a confirmation
    /// that calls MyFriendsIsBk.
    /// </summary>
    void OnAddToBlacklist()
    {
        ulong playerId = PlayerMenuManager.GetInstance().PlayerId;
        if (!PlayerMenuManager.GetInstance().IsFriend)
        {
            if (FriendManager.GetInstance().IsInBlackList(playerId))
            {
                AffrimManager.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("affirm_del_Blackfriend"), AffrimDelFriend, null);
            }
            else
            {
                T3MsgHandle.MsgFriend.SendAddFriend(EFriendAddType.EFriendAddType_Black, playerId);
            }
        }
        else
        {
            if (FriendManager.GetInstance().IsInBlackList(playerId))
            {
                AffrimManager.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("affirm_del_Blackfriend"), AffrimDelFriend, null);
            }
            else
            {

                if (MarryManager.GetInstance().IsCouple(PlayerMenuManager.GetInstance().PlayerId))
                {
                    Common.MessageCodeMgr.GetInstance().ShowMessage("IsCouple");
                    return;
                }
                else
                {
                    AffrimManager.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ConfirmFriendToBlacklist"), MyFriendsIsBk, null);
                }
            }
        }

        HideMenu();
    }
    /// <summary>
    /// Confirm callback that sends the move-to-blacklist request for whatever target
    /// PlayerMenuManager holds when it is confirmed.
    /// </summary>
    void MyFriendsIsBk()
    {
        ulong playerId = PlayerMenuManager.GetInstance().PlayerId;
        T3MsgHandle.MsgFriend.SendMoveBlack(playerId);
    }

    /// <summary>
    /// Uses JoinProposal when this player is in a team or the target has none, and ApplyTeam with
    /// false when only the target has a team.
    /// </summary>
    void OnTeamInvite()
    {
        ulong playerId = PlayerMenuManager.GetInstance().PlayerId;
        if (TeamManager.GetInstance().IsInTeam())
        {
            TeamManager.GetInstance().JoinProposal(playerId);
        }
        else if( !IsHaveTeam() )
        {
            TeamManager.GetInstance().JoinProposal(playerId);
        }
        else
        {
            TeamManager.GetInstance().ApplyTeam(playerId, false);
        }

        HideMenu();
    }

    void OnVisitFriend()
    {
    }

    void OnChallenge()
    {
        PvPManager.GetInstance().Challenge(PlayerMenuManager.GetInstance().PlayerId, PlayerMenuManager.GetInstance().PlayerName);
        HideMenu();
    }

    /// <summary>
    /// Adds a non-friend at once with an acknowledged request. Removing a friend goes through a
    /// confirmation window that calls AffrimDelFriend. The menu closes in both cases, before any
    /// confirmation is answered.
    /// </summary>
    void OnFriend()
    {
        if (!PlayerMenuManager.GetInstance().IsFriend)
        {
            T3MsgHandle.MsgFriend.SendAddFriendWithAck(PlayerMenuManager.GetInstance().PlayerId);
        }
        else
        {
            AffrimManager.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("affirm_del_friend"), AffrimDelFriend, null);
        }

        HideMenu();
    }

    /// <summary>
    /// Shared confirm callback for removing a friend, used by both the friend and blacklist flows.
    /// It reads PlayerId when confirmed, not when the window opened.
    /// </summary>
    void AffrimDelFriend()
    {
        T3MsgHandle.MsgFriend.SendRemoveFriendWith(PlayerMenuManager.GetInstance().PlayerId);
    }

    /// <summary>
    /// Sets private chat mode and records the target as the last chat partner before the branch, so
    /// both paths see these values. A target already in the recent list switches the friend tab to
    /// ELately and opens friends_panel with "Friend" only if it is not already visible.
    /// </summary>
    void OnPrivateChat()
    {
        FriendManager.GetInstance().mPrivate = true;
        FriendManager.GetInstance().mLastCharId = PlayerMenuManager.GetInstance().PlayerId;
        if (!FriendManager.GetInstance().CheckIsLast(PlayerMenuManager.GetInstance().PlayerId))
        {
            // 私聊玩家会自动添加到最近联系人
            T3MsgHandle.MsgFriend.SendAddContach(PlayerMenuManager.GetInstance().PlayerId);
        }
        else
        {
            FriendManager.GetInstance().mFriendTab = EFriendTab.ELately;
            if (!GameUIManager.instance.IsPanelVisible("friends_panel"))
            {
                List<string> param = new List<string>();
                param.Add("Friend");
                GameUIManager.instance.ShowWindow("friends_panel", true, param);
            }
        }
       
        HideMenu();
    }

    /// <summary>
    /// Compares the target's short id with the role id in CharSummary to stop a player from viewing
    /// their own info. That path shows a message and keeps the menu open. Otherwise it requests the
    /// target's info through the target's gateway id, passing 0 and null for the other arguments.
    /// </summary>
    void OnLookInfo()
    {
        if (PlayerMenuManager.GetInstance().GetShortId() == PlayerMenuManager.GetInstance().CharSummary.RoleID) {
            Common.MessageCodeMgr.GetInstance().ShowMessage("CHARACER_OTHER_WATCHSELF");
            return;
        }
            

        T3MsgHandle.MsgEntity.SendCharInfoGet(
            PlayerMenuManager.GetInstance().PlayerId,
            0, null, 
            0, 
            PlayerMenuManager.GetInstance().PlayerGatewayId);

        HideMenu();
    }

    /// <summary>
    /// Collects flower items from the inventory. With none, it closes the menu and shows a
    /// confirmation whose confirm opens the mall through OnFlowerBuy. With some, it opens a
    /// selection list whose confirm calls Flower, and the menu stays open until then.
    /// </summary>
    void OnGiveFlower()
    {
        PlayerInvManager.CItemFilterParam filter = PlayerInvManager.GetInstance().GetFormulaFilterParam( TItemSelectType.Flower);
        List<INVENTORY.TInvLocation> posList = PlayerInvManager.GetInstance().GetSortedList(filter);
        if (posList == null || posList.Count <= 0)
        {
            HideMenu();

			AffrimManager.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("FlowerNotEnough"), OnFlowerBuy, null);
            return;
        }

        CommonSelectManager.GetInstance().ShowItemSelect(
            CommonSelectType.CST_InvLocation,
            new CommonSelectManager.OkBtnClicked(Flower),
            posList,
            string.Empty);
    }

    /// <summary>
    /// Confirm callback of the selection list. It returns with no effect when the selection is not
    /// a TInvLocation or no item sits there. Otherwise it closes the menu, clears IsGiveFriend and
    /// opens input_num_panel for the GESendUseFlower event, with the item's quantity as the maximum
    /// count.
    /// </summary>
    void Flower(object param1)
    {
        INVENTORY.TInvLocation invLocation = param1 as INVENTORY.TInvLocation;
        if (invLocation == null)
        {
            return;
        }
        GameItemSlot item = PlayerInvManager.GetInstance().GetItem(invLocation);
        if (item == null)
        {
            return;
        }

        HideMenu();

        FlowerManager.GetInstance().IsGiveFriend = false;

        ConsignNBInputPanel.ItemNBInputParam param = new ConsignNBInputPanel.ItemNBInputParam();
        param.mEventId = Common.GameEventID.GESendUseFlower;
        param.mMaxCount = item.GetQuantity();
        param.mInvLoc = invLocation;
        GameUIManager.instance.ShowWindow("input_num_panel", true, param);
    }

    void OnFlowerBuy()
    {
        GameUIManager.instance.ShowWindow( "mall_panel", true, new List<string>() { 0.ToString(),"0" });
    }

    /// <summary>
    /// Closes the menu through CloseWindowToRollback on function_menu_panel. Handlers that skip
    /// this call leave the menu on screen.
    /// </summary>
    void HideMenu()
    {
        GameUIManager.instance.CloseWindowToRollback("function_menu_panel");
    }

    /// <summary>
    /// Drops the button and label references before the base release. Fill and the label helpers
    /// check both for null, so a later call leaves them untouched.
    /// </summary>
    public override void Release()
    {
        mButton = null;
        mFunctionStr = null;

        base.Release();
    }

    /// <summary>
    /// Selecting the item does nothing. Actions run only through the button's click handler.
    /// </summary>
    public override void Select()
    {
    }
}
