using System;
using System.IO;
using System.Linq;
using Common;
using FenteDex;
using Xunit;

// The friend jobs from the start, as a player does them with run/'s typed commands: the friend
// window from the main menu, a player's menu from his row, and what the menu does (add, delete,
// black list, private chat), and the mail window. Each job enters the world afresh, so the friend rules' connect
// messages give the same relations: Ann a friend, Bob a recent contact.
public class FriendJobTests : IDisposable
{
    const string Login = "login_panel/Anchor/Window/";
    const string Create = "char_create_panel/RightAnchor/Window/";
    const string Window = "friends_panel/Anchor/Window/";
    const string Menu = "function_menu_panel/Anchor/Window/b_help/sv/ExUIGrid/ExUIDragPanelContents/list_acc/";

    // Each job ends back at the login screen, as the other job tests expect to find the client.
    public void Dispose()
    {
        if (GameStateManager.GetInstance().GetCurrentStateType() == GameStateType.EMainGame)
        {
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
            JobRun.Until(GameStateType.ELogin, 10);
            JobRun.Do("frames 1");
        }
    }

    // Back to the login screen if in the world, then in again as Wendy (as WorldJobTests enters).
    static void EnterWorldAfresh()
    {
        JobRun.Start();
        if (GameStateManager.GetInstance().GetCurrentStateType() == GameStateType.EMainGame)
        {
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
        }
        JobRun.EnterWorld("wendy", "Wendy");
    }

    // The friend window opened from the main menu, in the world entered afresh.
    static string FriendWindow()
    {
        EnterWorldAfresh();
        return JobRun.Do("frames 5", "click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/friend", "frames 5", "show");
    }

    // The path of the row showing the player's name (rows are the list's clones, or rows taken
    // back from its cache).
    static string Row(string screen, string name)
    {
        return JobRun.Row(screen, Window + "list/ListView/", "/l0: " + name);
    }

    // The tab's list, then the player's menu from his row.
    static string PlayerMenu(string tab, string name)
    {
        string screen = JobRun.Do("click " + Window + tab, "frames 3", "show");
        return JobRun.Do("click " + Row(screen, name) + "/it1/b1", "frames 5", "show");
    }

    [Fact]
    public void AddingARecentContactFromHisMenuPutsHimAmongTheFriends()
    {
        string screen = FriendWindow();
        Assert.Contains("window friends_panel (CFriendPanel)", screen);
        Assert.EndsWith("/l0: Ann", screen.Split('\n').First(l => l.Contains(Window + "list/ListView/") && l.Contains("/l0:")).TrimEnd());

        screen = PlayerMenu("tab1", "Bob");
        Assert.Contains("function_menu_panel/Anchor/Window/lv0/l_name: Bob", screen);
        Assert.Contains(Menu + "item0/rl: Add friend", screen);

        string log = JobRun.Logged("click " + Menu + "item0", "frames 5", "click " + Window + "tab0", "frames 3", "show");
        Assert.Contains("server got: MSG_FriendAddFriend_Request {\"add_ty\":\"EFriendAddType_Friend\",\"char_id\":16793993216}", log);
        Assert.Contains("/l0: Bob", log);
        Assert.Contains("/l0: Ann", log);
        Assert.True(FriendManager.GetInstance().IsFriend(16793993216));
    }

    [Fact]
    public void DeletingAFriendAfterTheConfirmationTakesHimOffTheList()
    {
        FriendWindow();
        string screen = PlayerMenu("tab0", "Ann");
        Assert.Contains(Menu + "item0/rl: Delete friend", screen);

        screen = JobRun.Do("click " + Menu + "item0", "frames 3", "show");
        Assert.Contains("affirm_panel/Anchor/Window/content: Delete this friend?", screen);
        string log = JobRun.Logged("click affirm_panel/Anchor/Window/b1", "frames 5", "show");
        Assert.Contains("server got: MSG_FriendRemoveFriend_Request {\"char_id\":16777216000}", log);
        Assert.DoesNotContain("/l0: Ann", log);
        Assert.False(FriendManager.GetInstance().IsFriend(16777216000));
    }

    [Fact]
    public void BlackListingAFriendMovesHimToTheBlackList()
    {
        FriendWindow();
        PlayerMenu("tab0", "Ann");
        string screen = JobRun.Do("click " + Menu + "item4", "frames 3", "show");
        Assert.Contains("affirm_panel/Anchor/Window/content: Move this friend to the black list?", screen);

        string log = JobRun.Logged("click affirm_panel/Anchor/Window/b1", "frames 5", "show");
        Assert.Contains("server got: MSG_FriendMoveTarget_Request {\"char_id\":16777216000,\"from_ty\":1,\"to_ty\":4}", log);
        Assert.DoesNotContain("/l0: Ann", log);
        screen = JobRun.Do("click " + Window + "tab3", "frames 3", "show");
        Assert.Contains("/l0: Ann", screen);
        Assert.True(FriendManager.GetInstance().IsInBlackList(16777216000));

        // A player who is no friend (Bob, a recent contact) is put on it as himself.
        PlayerMenu("tab1", "Bob");
        screen = JobRun.Do("click " + Menu + "item4", "frames 3", "show");
        Assert.Contains("affirm_panel/Anchor/Window/content: Put this player on the black list?", screen);
        log = JobRun.Logged("click affirm_panel/Anchor/Window/b1", "frames 5", "click " + Window + "tab3", "frames 3", "show");
        Assert.Contains("server got: MSG_FriendAddFriend_Request {\"add_ty\":\"EFriendAddType_Black\",\"char_id\":16793993216}", log);
        Assert.Contains("/l0: Bob", log);
        Assert.True(FriendManager.GetInstance().IsInBlackList(16793993216));
    }

    // The menu's "Details" asks the server for everything about the player (show type 0: the
    // attribute window opens with the answer).
    [Fact]
    public void DetailsFromThePlayerMenuAskForThePlayersInformation()
    {
        FriendWindow();
        PlayerMenu("tab0", "Ann");
        string log = JobRun.Logged("click " + Menu + "item2", "frames 5", "show");
        Assert.Contains("server got: MSG_CharInfo_Request {", log);
        Assert.Contains("16777216000", log);
        Assert.DoesNotContain("window function_menu_panel", log);
    }

    [Fact]
    public void APrivateLineGoesToTheChosenContactAndHisAnswerShows()
    {
        string screen = FriendWindow();
        screen = JobRun.Do("click " + Window + "tab1", "frames 3", "show");
        JobRun.Do("click " + Row(screen, "Bob"), "frames 3");
        string log = JobRun.Logged("click " + Window + "chat/btn_send", "frames 3", "type " + Window + "chat/input hello Bob",
            "click " + Window + "chat/btn_send", "frames 5", "show");
        // An empty line is not sent; the typed one is, to Bob's role id.
        Assert.Single(log.Split('\n').Where(l => l.StartsWith("server got: MSG_Chat_Private_Require")));
        Assert.Contains("server got: MSG_Chat_Private_Require {\"role_id\":1001,\"chat_content\":\"hello Bob\"}", log);
        Assert.Contains(Window + "chat/lines: Bob: ok", log);
    }

    [Fact]
    public void AMailIsReadItsAttachmentTakenAndItIsDeleted()
    {
        const string Mail = "mail_panel/Anchor/Mail/";
        EnterWorldAfresh();
        string log = JobRun.Logged("frames 5", "click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mail", "frames 15", "show");
        // The newest unread mail is chosen as the window opens, and read.
        Assert.Contains(Mail + "mailnum: 2/", log);
        Assert.Contains(Mail + "title: A gift", log);
        Assert.Contains(Mail + "reward/it0/l_name:", log);
        Assert.Contains("server got: MSG_MailBox_Require {\"op_type\":1,\"mail_list\":[1]", log);
        Assert.Contains(Mail + "btn0/Label: Take", log);

        log = JobRun.Logged("click " + Mail + "btn0", "frames 15", "show");
        Assert.Contains("server got: MSG_MailBox_Require {\"op_type\":3,\"mail_list\":[1]", log);
        Assert.Contains(Mail + "btn0/Label: Delete", log);

        log = JobRun.Logged("click " + Mail + "btn0", "frames 15", "show");
        Assert.Contains("server got: MSG_MailBox_Require {\"op_type\":2,\"mail_list\":[1]", log);
        Assert.Contains(Mail + "mailnum: 1/", log);
        Assert.DoesNotContain("/title: A gift", log);
        // The other mail is chosen in its place, and read in its turn.
        Assert.Contains("server got: MSG_MailBox_Require {\"op_type\":1,\"mail_list\":[2]", log);
        Assert.Contains(Mail + "content: Welcome to the town.", log);
    }

    // Flowers come from the bag: with none there, "Give flowers" offers the mall instead; with the
    // gift mail's three roses taken, the chosen stack, up to its count, goes to the menu's player
    // and leaves the bag.
    [Fact]
    public void FlowersFromTheBagGoToThePlayerAndWithNoneTheMallIsOffered()
    {
        const string Select = "skill_select_panel/Anchor/window/";
        const string Count = "input_num_panel/Anchor/Window/";
        FriendWindow();
        PlayerMenu("tab0", "Ann");
        string screen = JobRun.Do("click " + Menu + "item3", "frames 3", "show");
        Assert.Contains("affirm_panel/Anchor/Window/content: You have no flowers. Buy some?", screen);
        Assert.DoesNotContain("window skill_select_panel", screen);
        screen = JobRun.Do("click affirm_panel/Anchor/Window/b2", "frames 3", "show");
        Assert.DoesNotContain("window affirm_panel", screen);

        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mail", "frames 15", "click mail_panel/Anchor/Mail/btn0", "frames 15",
            "click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/friend", "frames 5");
        PlayerMenu("tab0", "Ann");
        screen = JobRun.Do("click " + Menu + "item3", "frames 3", "show");
        Assert.Contains(Select + "listview/ListView/item(Clone)/l_name: 玫瑰", screen);
        Assert.Contains(Select + "listview/ListView/item(Clone)/it/l_num: ×3", screen);

        screen = JobRun.Do("click " + Select + "listview/ListView/item(Clone)", "frames 3",
            "click " + Count + "b_next", "click " + Count + "b_next", "click " + Count + "b_next", "show");
        Assert.Contains(Count + "input: [3]", screen);
        string log = JobRun.Logged("click " + Count + "b_ok", "frames 5", "show");
        Assert.Contains("server got: ITEM:USE_FLOWER {\"slot\":8,\"count\":3,\"receiver\":16777216000}", log);
        Assert.DoesNotContain("window input_num_panel", log);
        Assert.DoesNotContain("window function_menu_panel", log);
        Assert.Empty(PlayerInvManager.GetInstance().GetSortedList(PlayerInvManager.GetInstance().GetFormulaFilterParam(TItemSelectType.Flower)) ?? new System.Collections.Generic.List<INVENTORY.TInvLocation>());
    }

    const string Talk = "talk_panel/Anchor_BottomRight/Window/";

    // The quest log's "A Wedding" (rules/marry.json), its track button, and the walk to Elder Wu
    // until his talk window shows the functions the server listed for him.
    static string TalkToElderWu()
    {
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mission", "frames 5", "click task_panel/rAnchor/Tab0", "frames 5");
        string row = JobRun.Do("show").Split('\n').Select(l => l.Trim()).First(l => l.EndsWith("/name: A Wedding"));
        JobRun.Do("click " + row.Substring(0, row.IndexOf("/name: ")), "frames 5", "click task_panel/cAnchor/P0/Btn0");
        string screen = string.Empty;
        for (int i = 0; i < 60 && !screen.Contains(Talk + "Btn1/Label: Propose"); i++)
        {
            screen = JobRun.Do("frames 10", "show");
        }
        return screen;
    }

    // The marriage title window, as Elder Wu's ChanageTitle function opens it (the talk window's
    // ShowWindow; stubs/GameServer/wedding_npc.json gives him the function): the titles of the
    // change-title config, the chosen one's intimacy; taking one asks the server, whose answer
    // gives it and closes the window.
    [Fact]
    public void AMarriageTitleIsChosenAndTaken()
    {
        const string Title = "marry_title_panel/Anchor/Window/";
        WorldJobTests.EnterWorld();
        GameUIManager.instance.ShowWindow("marry_title_panel");
        string screen = JobRun.Do("frames 3", "show");
        Assert.Contains(Title + "listview/ListView/item(Clone)/rl: Devoted Couple", screen);
        Assert.Contains(Title + "listview/ListView/item(Clone)[1]/rl: Lovebirds", screen);
        Assert.Contains(Title + "rl: [S=TextRed]100[/S]", screen);
        Assert.Contains(Title + "rl: [S=TextRed]500[/S]", JobRun.Do("click " + Title + "listview/ListView/item(Clone)[1]", "frames 3", "show"));
        string log = JobRun.Logged("click " + Title + "btn2", "frames 5", "show");
        Assert.Contains("server got: MSG_Title_Change_Request {\"title_type\":1,\"select_sheet\":900112}", log);
        Assert.Contains("The title is yours", log);
        Assert.DoesNotContain("window marry_title_panel", log);
    }

    // Married to Ann (intimacy 320, the friend rules' relation), the marriage title window shows
    // Devoted Couple's need (100) met and Lovebirds' (500) in red.
    [Fact]
    public void TheCouplesIntimacyMeetsOneTitlesNeedAndNotTheOthers()
    {
        const string Title = "marry_title_panel/Anchor/Window/";
        EnterWorldAfresh();
        TalkToElderWu();
        JobRun.Do("click " + Talk + "Btn1", "frames 10", "click marry_panel/Anchor/Window/Btn1", "frames 10");
        Assert.True(MarryManager.Instance.IsMarriage);
        GameUIManager.instance.ShowWindow("marry_title_panel");
        Assert.Contains(Title + "rl: [S=MainText]100[/S]", JobRun.Do("frames 3", "show"));
        Assert.Contains(Title + "rl: [S=TextRed]500[/S]", JobRun.Do("click " + Title + "listview/ListView/item(Clone)[1]", "frames 3", "show"));
    }

    // Entering the wedding (Elder Wu's EnterWedding sends the request; the marriage rules take the
    // couple to map 4, the wedding): the main interface opens the guest invitation's strip, its
    // window shows the guests of those allowed, and buying places raises them.
    [Fact]
    public void TheCoupleInTheWeddingInvitesGuestsAndBuysPlaces()
    {
        const string Invite = "marry_invite_panel/Anchor/Window/";
        WorldJobTests.EnterWorld();
        T3MsgHandle.MsgDungeon.SendEnterWeddingDungeonRequest(MarryManager.Instance.mCoupleDungeonId, 0);
        JobRun.UntilMapLoaded();
        Assert.Equal(4, GameClient.GetInstance().MapID);
        string screen = JobRun.Do("frames 5", "show");
        Assert.Contains("window marry_invite_panel (CMarryInvitePanel)", screen);
        Assert.Contains("entity User Wendy at (16, 0, 16)", screen);   // on map 4's grid; map 1's Elder Wu left behind
        Assert.DoesNotContain("entity NPC Elder Wu", screen);
        screen = JobRun.Do("click marry_invite_panel/Anchor1/Window/b_yaoqing", "frames 2", "show");
        Assert.Contains(Invite + "l4: 2/10", screen);
        string log = JobRun.Logged("click " + Invite + "b+", "frames 5", "show");
        Assert.Contains("server got: MSG_BuyWeddingPlayerNum_Request {}", log);
        Assert.Contains(Invite + "l4: 2/15", log);
        ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
        JobRun.Until(GameStateType.ELogin, 10);
    }

    // Elder Wu offers to marry; the divorces are offered only to the married (the talk window's
    // check). Proposing to Ann: the proposal window shows both partners and the cost, the leader's
    // ack is taken and Ann's yes follows; then the divorces are offered.
    [Fact]
    public void ProposingAtElderWuMarriesAnnAndThenTheDivorcesAreOffered()
    {
        const string Marry = "marry_panel/Anchor/Window/";
        EnterWorldAfresh();
        string screen = TalkToElderWu();
        Assert.DoesNotContain(Talk + "Btn2/Label: Divorce by consent", screen);
        Assert.False(MarryManager.Instance.IsMarriage);

        string log = JobRun.Logged("click " + Talk + "Btn1", "frames 10", "show");
        Assert.Contains("server got: MSG_Marriage_Ready_Request {\"event_type\":\"enMarry\"}", log);
        Assert.Contains(Marry + "label/l7: Ann", log);
        Assert.Contains(Marry + "label/l6: Lv.12", log);
        Assert.Contains(Marry + "label/l4: Wendy", log);
        Assert.Contains(Marry + "rl1: [I=1,34,34]#ui_icon_1:tongqian[/I]520", log);

        log = JobRun.Logged("click " + Marry + "Btn1", "frames 10", "show");
        Assert.Contains("server got: MSG_Marry_LeaderAck_Request {}", log);
        Assert.DoesNotContain("window marry_panel", log);
        Assert.True(MarryManager.Instance.IsMarriage);
        Assert.Contains(Talk + "Btn2/Label: Divorce by consent", TalkToElderWu());
    }

    // Bob's proposal, as the server passes it on (what stubs/GameServer/marry_proposal.json sends),
    // handed to the client's own dispatch as the game server's frame.
    static void BobProposes()
    {
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_Marry_LeaderAck_Notice, new ZentaRix.PBMsgMarryLeaderAckNotice { ret_code = 1,
            parter_info = new ZentaRix.PBMarryParterInfo { parter_id = 16793993216, parter_name = "Bob", parter_level = 9, role_type = ZentaRix.PBRelationRoleType.enMarryHusband } });
    }

    // A proposal asks for a yes by name; saying yes (the member's ack) marries the player to Bob.
    [Fact]
    public void SayingYesToBobsProposalMarriesThePlayer()
    {
        EnterWorldAfresh();
        Assert.False(MarryManager.Instance.IsMarriage);
        BobProposes();
        string screen = JobRun.Do("frames 3", "show");
        Assert.Contains("affirm_panel/Anchor/Window/content: Bob asks to marry you. Say yes?", screen);
        string log = JobRun.Logged("click affirm_panel/Anchor/Window/b1", "frames 10", "show");
        Assert.Contains("server got: MSG_Marry_MemberAck_Request {}", log);
        Assert.DoesNotContain("window affirm_panel", log);
        Assert.True(MarryManager.Instance.IsMarriage);
        Assert.Equal("Bob", MarryManager.Instance.mPaterInfoList[0].member_name);
    }

    // Married (proposing to Ann), the divorce by consent: its window shows the cost, the leader's
    // ack is taken, the marriage ends and the divorces are no longer offered.
    [Fact]
    public void ADivorceByConsentEndsTheMarriage()
    {
        EnterWorldAfresh();
        TalkToElderWu();
        JobRun.Do("click " + Talk + "Btn1", "frames 10", "click marry_panel/Anchor/Window/Btn1", "frames 10");
        Assert.True(MarryManager.Instance.IsMarriage);

        TalkToElderWu();
        string log = JobRun.Logged("click " + Talk + "Btn2", "frames 10", "show");
        Assert.Contains("server got: MSG_Marriage_Ready_Request {\"event_type\":\"enDealDivorce\"}", log);
        Assert.Contains("deal_divorce_panel/Anchor/l6: [I=1,34,34]#ui_icon_1:tongqian[/I]100", log);
        log = JobRun.Logged("click deal_divorce_panel/Anchor/Window/btn1", "frames 10", "show");
        Assert.Contains("server got: MSG_DivorceDeal_LeaderAck_Request {}", log);
        Assert.DoesNotContain("window deal_divorce_panel", log);
        Assert.False(MarryManager.Instance.IsMarriage);
        Assert.DoesNotContain(Talk + "Btn2/Label: Divorce by consent", TalkToElderWu());
    }

    // Married, the forced divorce: its window shows the cost, a timed yes names the partner, and
    // only then the request goes; the marriage ends.
    [Fact]
    public void AForcedDivorceAsksAgainNamingThePartnerAndEndsTheMarriage()
    {
        EnterWorldAfresh();
        TalkToElderWu();
        JobRun.Do("click " + Talk + "Btn1", "frames 10", "click marry_panel/Anchor/Window/Btn1", "frames 10");
        TalkToElderWu();
        string log = JobRun.Logged("click " + Talk + "Btn3", "frames 10", "click force_divorce_panel/Anchor/Window/btn1", "frames 5", "show");
        Assert.Contains("force_divorce_panel/Anchor/Window/l6: [I=1,34,34]#ui_icon_1:tongqian[/I]1000", log);
        Assert.Contains("affirm_panel/Anchor/Window/content: Divorce Ann without consent?", log);
        Assert.DoesNotContain("server got: MSG_DivorceForce_Request", log);
        log = JobRun.Logged("click affirm_panel/Anchor/Window/b1", "frames 10", "show");
        Assert.Contains("server got: MSG_DivorceForce_Request {}", log);
        Assert.DoesNotContain("window force_divorce_panel", log);
        Assert.False(MarryManager.Instance.IsMarriage);
    }

    // The photo quest (event type 103, rules/marry.json): its track button opens the photograph
    // window, with the player's name and server, and hands the quest in; its close button closes it.
    [Fact]
    public void TrackingThePhotoQuestOpensThePhotographWindowAndHandsItIn()
    {
        const string Photo = "photograph_panel/";
        EnterWorldAfresh();
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mission", "frames 5", "click task_panel/rAnchor/Tab0", "frames 5");
        string row = JobRun.Do("show").Split('\n').Select(l => l.Trim()).First(l => l.EndsWith("/name: A Wedding Photo"));
        JobRun.Do("click " + row.Substring(0, row.IndexOf("/name: ")), "frames 5");
        string log = JobRun.Logged("click task_panel/cAnchor/P0/Btn0", "frames 10", "show");
        Assert.Contains("server got: MSG_QuestCanAward_Request {\"quest_id\":104,", log);
        Assert.Contains("window photograph_panel (PhotographPanel)", log);
        Assert.Contains(Photo + "Anchor_b/Window/labelRoleName: Wendy", log);
        Assert.Contains(Photo + "Anchor_b/Window/labelServerName: local", log);
        Assert.DoesNotContain("/name: A Wedding Photo", log);

        string screen = JobRun.Do("click " + Photo + "Anchor_tr/Window/btnClose", "frames 5", "show");
        Assert.DoesNotContain("window photograph_panel", screen);
    }

    // The settings' game service page: its switch refuses other players' interactions
    // (INTERACTION:SWITCH); the server's answer sets it, and the switch shows it; switched back,
    // they are taken again.
    [Fact]
    public void TheSettingsSwitchRefusesOtherPlayersInteractions()
    {
        const string Page = "option_panel/Anchor/Window/";
        EnterWorldAfresh();
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/system", "frames 5", "click " + Page + "b4", "frames 3");
        Assert.False(CInteractionManager.Instance.ForbidInteraction);
        string log = JobRun.Logged("click " + Page + "p4/jiaohu", "frames 5", "show");
        Assert.Single(log.Split('\n').Where(l => l.StartsWith("server got: INTERACTION:SWITCH")));
        Assert.Contains("server got: INTERACTION:SWITCH {\"on\":true}", log);
        Assert.Contains(Page + "p4/jiaohu: (x)", log);
        Assert.True(CInteractionManager.Instance.ForbidInteraction);

        log = JobRun.Logged("click " + Page + "p4/jiaohu", "frames 5", "show");
        Assert.Contains("server got: INTERACTION:SWITCH {\"on\":false}", log);
        Assert.Contains(Page + "p4/jiaohu: ( )", log);
        Assert.False(CInteractionManager.Instance.ForbidInteraction);
    }

    // Another player's pages (player_background_panel's Tab1, Tab2, Tab7): Bob's pet in battle and,
    // switched to, his guard pet; his sword's gems; his magic pets. Ann has no guard pet (the code's
    // -23332 when switching) and no magic pets (the page's none).
    [Fact]
    public void AnotherPlayersPetsGemsAndMagicPetsShowOnHisPages()
    {
        const string Pet = "player_pet_panel/Anchor/";
        const string Tabs = "player_background_panel/rAnchor/";
        FriendWindow();
        PlayerMenu("tab1", "Bob");
        string screen = JobRun.Logged("click " + Menu + "item2", "frames 10", "click " + Tabs + "Tab1", "frames 5", "show");
        Assert.Contains("server got: MSG_CharInfo_Request {\"char_id\":16793993216,", screen);
        Assert.Contains(Pet + "left/name: Feather", screen);
        Assert.Contains(Pet + "right/apt/a0/value: 160", screen);
        screen = JobRun.Do("click " + Pet + "btn", "frames 3", "show");
        Assert.Contains(Pet + "left/name: 灵狐", screen);
        Assert.Contains(Pet + "left/guard: 2", screen);
        screen = JobRun.Do("click " + Tabs + "Tab2", "frames 5", "show");
        Assert.Contains("player_jewel_panel/Anchor/Window/list/ListView/items/template(Clone)/l: 青锋剑", screen);
        Assert.Contains("template(Clone)/J2/it0/l_name: 气血宝石", screen);
        screen = JobRun.Do("click " + Tabs + "Tab7", "frames 5", "show");
        Assert.Contains("magicpet_player_panel/Anchor/P1/name: 青鸾", screen);
        Assert.Contains("magicpet_player_panel/Anchor/shengji/P1/lvBar/Label: Lv.5", screen);
        JobRun.Do("click player_background_panel/trAnchor/Btn0", "frames 2");
        PlayerMenu("tab0", "Ann");
        screen = JobRun.Do("click " + Menu + "item2", "frames 10", "click " + Tabs + "Tab1", "frames 5", "click " + Pet + "btn", "frames 3", "show");
        Assert.Contains("This player has no guard pet", screen);
        Assert.Contains(Pet + "left/name: 灵狐", screen);
        screen = JobRun.Do("click " + Tabs + "Tab7", "frames 5", "show");
        Assert.Contains("magicpet_player_panel/Anchor/right0/Label: 暂无幻兽", screen);
        JobRun.Do("click player_background_panel/trAnchor/Btn0", "frames 2");
    }
}
