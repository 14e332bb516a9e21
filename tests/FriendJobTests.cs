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

    // What the run printed (the game server stand-in's lines among them) while the commands ran.
    static string Logged(params string[] commands)
    {
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(TextWriter.Synchronized(log));
        try
        {
            log.WriteLine(JobRun.Do(commands));
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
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
        string line = screen.Split('\n').First(l => l.Trim().StartsWith(Window + "list/ListView/") && l.TrimEnd().EndsWith("/l0: " + name));
        return line.Trim().Substring(0, line.Trim().LastIndexOf("/l0:"));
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

        string log = Logged("click " + Menu + "item0", "frames 5", "click " + Window + "tab0", "frames 3", "show");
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
        string log = Logged("click affirm_panel/Anchor/Window/b1", "frames 5", "show");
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

        string log = Logged("click affirm_panel/Anchor/Window/b1", "frames 5", "show");
        Assert.Contains("server got: MSG_FriendMoveTarget_Request {\"char_id\":16777216000,\"from_ty\":1,\"to_ty\":4}", log);
        Assert.DoesNotContain("/l0: Ann", log);
        screen = JobRun.Do("click " + Window + "tab3", "frames 3", "show");
        Assert.Contains("/l0: Ann", screen);
        Assert.True(FriendManager.GetInstance().IsInBlackList(16777216000));

        // A player who is no friend (Bob, a recent contact) is put on it as himself.
        PlayerMenu("tab1", "Bob");
        screen = JobRun.Do("click " + Menu + "item4", "frames 3", "show");
        Assert.Contains("affirm_panel/Anchor/Window/content: Put this player on the black list?", screen);
        log = Logged("click affirm_panel/Anchor/Window/b1", "frames 5", "click " + Window + "tab3", "frames 3", "show");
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
        string log = Logged("click " + Menu + "item2", "frames 5", "show");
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
        string log = Logged("click " + Window + "chat/btn_send", "frames 3", "type " + Window + "chat/input hello Bob",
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
        string log = Logged("frames 5", "click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mail", "frames 15", "show");
        // The newest unread mail is chosen as the window opens, and read.
        Assert.Contains(Mail + "mailnum: 2/", log);
        Assert.Contains(Mail + "title: A gift", log);
        Assert.Contains(Mail + "reward/it0/l_name:", log);
        Assert.Contains("server got: MSG_MailBox_Require {\"op_type\":1,\"mail_list\":[1]", log);
        Assert.Contains(Mail + "btn0/Label: Take", log);

        log = Logged("click " + Mail + "btn0", "frames 15", "show");
        Assert.Contains("server got: MSG_MailBox_Require {\"op_type\":3,\"mail_list\":[1]", log);
        Assert.Contains(Mail + "btn0/Label: Delete", log);

        log = Logged("click " + Mail + "btn0", "frames 15", "show");
        Assert.Contains("server got: MSG_MailBox_Require {\"op_type\":2,\"mail_list\":[1]", log);
        Assert.Contains(Mail + "mailnum: 1/", log);
        Assert.DoesNotContain("/title: A gift", log);
        // The other mail is chosen in its place, and read in its turn.
        Assert.Contains("server got: MSG_MailBox_Require {\"op_type\":1,\"mail_list\":[2]", log);
        Assert.Contains(Mail + "content: Welcome to the town.", log);
    }

    // Flowers come from the bag (three roses on connect): the chosen stack, up to its count, goes to
    // the menu's player and leaves the bag; with none left, "Give flowers" offers the mall instead.
    [Fact]
    public void FlowersFromTheBagGoToThePlayerAndWithNoneLeftTheMallIsOffered()
    {
        const string Select = "skill_select_panel/Anchor/window/";
        const string Count = "input_num_panel/Anchor/Window/";
        FriendWindow();
        PlayerMenu("tab0", "Ann");
        string screen = JobRun.Do("click " + Menu + "item3", "frames 3", "show");
        Assert.Contains(Select + "listview/ListView/item(Clone)/l_name: 玫瑰", screen);
        Assert.Contains(Select + "listview/ListView/item(Clone)/it/l_num: ×3", screen);

        screen = JobRun.Do("click " + Select + "listview/ListView/item(Clone)", "frames 3",
            "click " + Count + "b_next", "click " + Count + "b_next", "click " + Count + "b_next", "show");
        Assert.Contains(Count + "input: [3]", screen);
        string log = Logged("click " + Count + "b_ok", "frames 5", "show");
        Assert.Contains("server got: ITEM:USE_FLOWER {\"slot\":8,\"count\":3,\"receiver\":16777216000}", log);
        Assert.DoesNotContain("window input_num_panel", log);
        Assert.DoesNotContain("window function_menu_panel", log);

        PlayerMenu("tab0", "Ann");
        screen = JobRun.Do("click " + Menu + "item3", "frames 3", "show");
        Assert.Contains("affirm_panel/Anchor/Window/content: You have no flowers. Buy some?", screen);
        Assert.DoesNotContain("window skill_select_panel", screen);
        screen = JobRun.Do("click affirm_panel/Anchor/Window/b2", "frames 3", "show");
        Assert.DoesNotContain("window affirm_panel", screen);
    }
}
