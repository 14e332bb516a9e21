using System;
using System.IO;
using System.Text.RegularExpressions;
using Common;
using FenteDex;
using Xunit;

// The chat jobs from the start, as a player does them with run/'s typed commands: into the world
// as Hero, the chat opened with the main interface's chat button; the game server stand-in answers
// from rules/chat.json (each line comes back as Hero's, and Bob answers "ok").
public class ChatJobTests : IDisposable
{
    const string Login = "login_panel/Anchor/Window/";
    const string Create = "char_create_panel/RightAnchor/Window/";
    const string Chat = "chat_panel/Anchor/BgWindow/";
    const string MainLine = "main_interface_panel/menu_panel/CAnchor/Window/Chat/List1/sv/ExUIGrid/ExUIDragPanelContents/lv1/l";

    // From the login screen into the world as Hero (made on the first login), readied as
    // WorldJobTests readies it whatever an earlier test left; then the chat window opened. (Now and
    // then, after other job tests, entering stays in the scene-load state; then back to the login
    // screen and in once more.)
    static void OpenChat()
    {
        JobRun.Start();
        for (int attempt = 0; attempt < 2 && GameStateManager.GetInstance().GetCurrentStateType() != GameStateType.EMainGame; attempt++)
        {
            if (attempt > 0)
            {
                ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
            }
            EnterWorld();
        }
        Assert.Equal(GameStateType.EMainGame, GameStateManager.GetInstance().GetCurrentStateType());
        if (!GameUIManager.instance.IsPanelVisible("chat_panel"))
        {
            JobRun.Do("click main_interface_panel/menu_panel/CAnchor/Window/Chat/Btn0", "frames 2");
        }
        Assert.True(GameUIManager.instance.IsPanelVisible("chat_panel"));
    }

    static void EnterWorld()
    {
        JobRun.EnterWorld("hero", "Hero");
    }

    // Each job ends back at the login screen, where the other job tests start.
    public void Dispose()
    {
        GameStateType state = GameStateManager.GetInstance().GetCurrentStateType();
        if (state == GameStateType.EChrSelect || state == GameStateType.ELoadScene || state == GameStateType.EMainGame)
        {
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
            JobRun.Do("frames 2");
        }
    }

    // The commands run with the console caught: what the run printed (the game server stand-in's
    // lines among them) and what the commands said.
    static string Run(params string[] commands)
    {
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(TextWriter.Synchronized(log));
        try
        {
            string said = JobRun.Do(commands);
            return log.ToString() + said;
        }
        finally
        {
            Console.SetOut(console);
        }
    }

    static string Send(string tab, string text)
    {
        return Run("click " + Chat + tab, "frames 2", "type " + Chat + "InputObj/Input " + text, "click " + Chat + "InputObj/btn2", "frames 10", "show");
    }

    // the chat window's rows that hold part
    static int Rows(string screen, string part)
    {
        return Regex.Matches(screen, "\n  " + Regex.Escape(Chat) + "List1/.*" + Regex.Escape(part)).Count;
    }

    [Fact]
    public void ALineOnTheWorldTeamAndGuildChannelsComesBackOnItsChannelAndInTheMainChatLine()
    {
        OpenChat();
        foreach (var (tab, channel, title, text) in new[] { ("Tab1", 7, "世界", "hello all"), ("Tab2", 2, "队伍", "team here"), ("Tab3", 3, "帮派", "guild here") })
        {
            string screen = Send(tab, text);
            Assert.Contains("server got: MSG_Chat_Require {\"chat_channel\":" + channel + ",\"chat_content\":\"" + text + "\"", screen);
            Assert.Contains(Chat + "Title: " + title, screen);
            Assert.Contains("/l0: " + text + "\n", screen);
            Assert.Contains("/l0: ok\n", screen);   // Bob's answer
            Assert.Matches(Regex.Escape(MainLine) + "[0-2]: .*◆Hero.*: " + text + "\n", screen);
        }
        // A second world line within the world channel's wait is refused with the code's message
        // and not sent; the text stays in the input.
        string again = Send("Tab1", "hello again");
        Assert.DoesNotContain("\"chat_content\":\"hello again\"", again);
        Assert.Matches("bulletin_board_panel/cAnchor/.*/award/item[^/]*/rl1: You speak too fast, wait a moment", again);
        Assert.Contains(Chat + "InputObj/Input: [hello again]", again);
        Run("type " + Chat + "InputObj/Input");
    }

    [Fact]
    public void ALoudspeakerMessageScrollsInTheHornNoticesAndTheMainChatLine()
    {
        OpenChat();
        // the horn in the bag (cell 10, three of them): its tip's Use opens the loudspeaker, as
        // bag_use's item_use_config says for a Horn item
        string bag = Run("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/bag", "frames 3", "show");
        string horn = Regex.Match(bag, "(package_panel/\\S*)/l_name: 喇叭").Groups[1].Value;
        string screen = Run("click " + horn + "/b1", "frames 3", "click tips_panel/Anchor/Window0/list/btn0", "frames 3", "show");
        Assert.Contains("loudspeaker_panel/img/l_name: 喇叭", screen);
        Assert.Contains("loudspeaker_panel/img/l_num: ×3", screen);
        // nothing typed: the send does nothing and the loudspeaker stays open
        screen = Run("click loudspeaker_panel/Anchor/Window/b2", "frames 3", "show");
        Assert.DoesNotContain("server got: ITEM:USE_HORN", screen);
        Assert.True(GameUIManager.instance.IsPanelVisible("loudspeaker_panel"));
        screen = Run("type loudspeaker_panel/Anchor/Window/Input buy my sword", "click loudspeaker_panel/Anchor/Window/b2", "frames 10", "show");
        Assert.Contains("server got: ITEM:USE_HORN {\"index\":10,\"text\":\"buy my sword\"}", screen);
        Assert.False(GameUIManager.instance.IsPanelVisible("loudspeaker_panel"));
        Assert.Matches("horn_information_panel/Anchor/Window/horn/item0/rl_info: .*◆Hero.*buy my sword", screen);
        Assert.Matches(Regex.Escape(MainLine) + "[0-2]: .*喇叭.*◆Hero.*: buy my sword", screen);
    }

    [Fact]
    public void AnExpressionPickedForALineShowsAsItsIcon()
    {
        OpenChat();
        string screen = Run("click " + Chat + "Tab2", "frames 2", "type " + Chat + "InputObj/Input", "click " + Chat + "InputObj/btn1", "frames 2",
            "click expression_panel/Anchor/Window/grid/face0", "frames 2", "show");
        Assert.Contains(Chat + "InputObj/Input: [/:01]", screen);
        screen = Run("click " + Chat + "InputObj/btn2", "frames 10", "show");
        Assert.Contains("server got: MSG_Chat_Require {\"chat_channel\":2,\"chat_content\":\"/:01\"", screen);
        Assert.Contains("/l0: [I=1,28,28]#biaoqing:bq_01[/I]\n", screen);
        Assert.Matches(Regex.Escape(MainLine) + "[0-2]: .*◆Hero.*: \\[I=1,28,28\\]#biaoqing:bq_01\\[/I\\]", screen);
    }

    // Each expression picked counts toward the limit (five), the same one picked again too: the
    // sixth is refused and the input keeps five.
    [Fact]
    public void TheSameExpressionPickedASixthTimeIsRefused()
    {
        OpenChat();
        Run("click " + Chat + "Tab2", "frames 2", "type " + Chat + "InputObj/Input", "click " + Chat + "InputObj/btn1", "frames 2");
        for (int i = 0; i < 6; i++)
        {
            Run("click expression_panel/Anchor/Window/grid/face0", "frames 2");
        }
        string screen = Run("show");
        Assert.Contains(Chat + "InputObj/Input: [/:01/:01/:01/:01/:01]", screen);
        Run("type " + Chat + "InputObj/Input");
    }

    [Fact]
    public void ALineFromABlacklistedSenderIsDropped()
    {
        OpenChat();
        const string Menu = "function_menu_panel/Anchor/Window/b_help/sv/ExUIGrid/ExUIDragPanelContents/list_acc/";
        // Bob (the recent contact) from the friend window's list to the black list; cancelled at first
        string screen = Run("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/friend", "frames 5", "click friends_panel/Anchor/Window/tab1", "frames 3",
            "click friends_panel/Anchor/Window/list/ListView/cache/it1/b1", "frames 5", "click " + Menu + "item4", "frames 3", "show");
        Assert.Contains("affirm_panel/Anchor/Window/content: Put this player on the black list?", screen);
        screen = Run("click affirm_panel/Anchor/Window/b2", "frames 5");
        Assert.DoesNotContain("server got: MSG_FriendAddFriend_Request", screen);
        string before = Send("Tab2", "anyone there");
        Assert.Contains("/l1: [S=ChnTeam]队伍[/S][E=29,16793993216,Bob,0][S=ChtPlayer]◆Bob[/S][/E] \n", before);
        // now confirmed: Bob's answers to the next line are dropped
        screen = Run("click friends_panel/Anchor/Window/list/ListView/cache/it1/b1", "frames 5", "click " + Menu + "item4", "frames 3",
            "click affirm_panel/Anchor/Window/b1", "frames 5");
        Assert.Contains("server got: MSG_FriendAddFriend_Request {\"add_ty\":\"EFriendAddType_Black\",\"char_id\":16793993216}", screen);
        string after = Send("Tab2", "still there");
        Assert.Contains("server got: MSG_Chat_Require {\"chat_channel\":2,\"chat_content\":\"still there\"", after);
        Assert.Contains("/l0: still there\n", after);
        Assert.Equal(Rows(before, "◆Bob"), Rows(after, "◆Bob"));
    }

    [Fact]
    public void AnEmptyLineSendsNothing()
    {
        OpenChat();
        string screen = Run("click " + Chat + "Tab3", "frames 2", "type " + Chat + "InputObj/Input", "click " + Chat + "InputObj/btn2", "frames 10", "show");
        Assert.DoesNotContain("server got: MSG_Chat_Require", screen);
        Assert.Contains(Chat + "InputObj/Input: []", screen);
    }

    // The chat window's setting button opens the channel switches (channel_select_panel): the
    // team channel switched off, its lines stay out of the main interface's chat line.
    [Fact]
    public void AChannelSwitchedOffKeepsItsLinesOutOfTheMainChatLineButTheSystemChannelStaysOn()
    {
        OpenChat();
        const string Select = "channel_select_panel/Anchor/Window/";
        try
        {
            string screen = Run("click " + Chat + "SettingBtn", "frames 3", "show");
            Assert.Contains(Select + "channel/2: (x)", screen);
            // the system channel cannot be switched off: the code's notice on the bulletin board
            screen = Run("click " + Select + "channel/8", "frames 3", "show");
            Assert.Contains(Select + "channel/8: (x)", screen);
            Assert.Matches("bulletin_board_panel/cAnchor/Window/sv/ExUIGrid/ExUIDragPanelContents/award/item[^/]*/rl1: The system channel cannot be turned off.", screen);
            screen = Run("click " + Select + "channel/2", "frames 2", "show");
            Assert.Contains(Select + "channel/2: ( )", screen);
            Run("click " + Select + "b1", "frames 2");
            Assert.False(GameUIManager.instance.IsPanelVisible("channel_select_panel"));
            // the team line comes back in the chat window, not in the main interface's chat line
            screen = Send("Tab2", "quiet team");
            Assert.Contains("server got: MSG_Chat_Require {\"chat_channel\":2,\"chat_content\":\"quiet team\"", screen);
            Assert.Contains("/l0: quiet team\n", screen);
            Assert.DoesNotMatch(Regex.Escape(MainLine) + "[0-2]: .*quiet team", screen);
            // the notices gone, the bulletin board closes by itself
            Run("frames 150");
            Assert.False(GameUIManager.instance.IsPanelVisible("bulletin_board_panel"));
            screen = Run("click " + Chat + "SettingBtn", "frames 3", "click " + Select + "channel/2", "click " + Select + "Btn0", "frames 2", "show");
            Assert.DoesNotContain("window channel_select_panel", screen);
            Assert.Equal(1, UnityEngine.PlayerPrefs.GetInt(xyjClient.Setting.ChannelOpenSetKey + "2"));
        }
        finally
        {
            // the switch is a saved preference: on again for later runs, whatever happened
            UnityEngine.PlayerPrefs.SetInt(xyjClient.Setting.ChannelOpenSetKey + "2", 1);
        }
    }
}
