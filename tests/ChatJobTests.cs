using System;
using System.IO;
using System.Text.RegularExpressions;
using Common;
using FenteDex;
using Xunit;

// The chat jobs from the start, as a player does them with run/'s typed commands: into the world
// as Hero, the chat opened with the main interface's chat button; the game server stand-in answers
// from rules/chat.json (each line comes back as Hero's, and Mei answers "ok").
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
            Assert.Contains("/l0: ok\n", screen);   // Mei's answer
            Assert.Matches(Regex.Escape(MainLine) + "[0-2]: .*◆Hero.*: " + text + "\n", screen);
        }
        // A second world line within the world channel's wait is refused with the code's message
        // and not sent; the text stays in the input.
        string again = Send("Tab1", "hello again");
        Assert.DoesNotContain("\"chat_content\":\"hello again\"", again);
        Assert.Contains("SPEAK_TOOFAST", again);
        Assert.Contains(Chat + "InputObj/Input: [hello again]", again);
        Run("type " + Chat + "InputObj/Input");
    }

    [Fact]
    public void ALoudspeakerMessageScrollsInTheHornNoticesAndTheMainChatLine()
    {
        OpenChat();
        // as a horn item's use opens it (its use config's trigger names the window)
        UseItemManager.GetInstance().UseDiffItemManager("loudspeaker_panel", UseItemEventType.UseItem, new INVENTORY.TInvLocation(INVENTORY.TInventory.enBag, 0));
        string screen = Run("type loudspeaker_panel/Anchor/Window/Input buy my sword", "click loudspeaker_panel/Anchor/Window/b2", "frames 10", "show");
        Assert.Contains("server got: ITEM:USE_HORN", screen);
        Assert.Contains("buy my sword", screen.Substring(screen.IndexOf("server got: ITEM:USE_HORN")));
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

    [Fact]
    public void ALineFromABlacklistedSenderIsDropped()
    {
        OpenChat();
        // Mei (88) on the black list, as the friend list holds it (nothing on this path fills it)
        FriendDate mei = new FriendDate { char_base = new ZentaRix.PBCharFriendBase { char_id = 88 } };
        FriendManager.GetInstance().mBlackList.Add(mei);
        try
        {
            string before = Send("Tab2", "anyone there");
            string after = Send("Tab2", "still there");
            Assert.Contains("server got: MSG_Chat_Require {\"chat_channel\":2,\"chat_content\":\"still there\"", after);
            Assert.Contains("/l0: still there\n", after);
            Assert.Equal(Rows(before, "◆Mei"), Rows(after, "◆Mei"));
        }
        finally
        {
            FriendManager.GetInstance().mBlackList.Remove(mei);
        }
    }

    [Fact]
    public void AnEmptyLineSendsNothing()
    {
        OpenChat();
        string screen = Run("click " + Chat + "Tab3", "frames 2", "type " + Chat + "InputObj/Input", "click " + Chat + "InputObj/btn2", "frames 10", "show");
        Assert.DoesNotContain("server got: MSG_Chat_Require", screen);
        Assert.Contains(Chat + "InputObj/Input: []", screen);
    }
}
