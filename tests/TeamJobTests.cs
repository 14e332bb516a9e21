using System;
using System.IO;
using System.Linq;
using FenteDex;
using Xunit;

// The team jobs from the start: in the world, a friend's player menu (friend window from the main
// menu, his row's button) offers the team invitation; the team rules make the team with the
// player as its leader. Leaving goes out as TeamManager.LeaveTeam (the call the activity team list
// makes; no window of the world here offers it). Each job ends where it found the client.
public class TeamJobTests
{
    const string Friends = "friends_panel/Anchor/Window/";
    const string Menu = "function_menu_panel/Anchor/Window/b_help/sv/ExUIGrid/ExUIDragPanelContents/list_acc/";

    // What the run printed (the game server stand-in's lines among them) while the commands ran.
    static string Logged(Func<string> run)
    {
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(TextWriter.Synchronized(log));
        try
        {
            log.WriteLine(run());
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    // In the world afresh (the friend rules' connect messages give Ann as a friend), her player
    // menu open from her row.
    static string AnnsMenu()
    {
        JobRun.Start();
        if (GameStateManager.GetInstance().GetCurrentStateType() == GameStateType.EMainGame)
        {
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
            JobRun.Until(GameStateType.ELogin, 30);
        }
        WorldJobTests.EnterWorld();
        string screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/friend", "frames 5", "show");
        string row = screen.Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(Friends + "list/ListView/") && l.EndsWith("/l0: Ann"));
        return JobRun.Do("click " + row.Substring(0, row.LastIndexOf("/l0:")) + "/it1/b1", "frames 5", "show");
    }

    static void BackTo(GameStateType found)
    {
        if (found != GameStateType.EMainGame && GameStateManager.GetInstance().GetCurrentStateType() == GameStateType.EMainGame)
        {
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
            JobRun.Until(GameStateType.ELogin, 10);
            JobRun.Do("frames 1");
        }
    }

    static string InviteAnn()
    {
        Assert.Contains(Menu + "item5/rl: Invite to team", AnnsMenu());
        return Logged(() => JobRun.Do("click " + Menu + "item5", "frames 10", "show"));
    }

    [Fact]
    public void InvitingAFriendMakesATeamWithThePlayerAsLeader()
    {
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        string screen = InviteAnn();
        Assert.Contains("server got: MSG_TeamProposal_Request {\"invatee_full_id\":16777216000}", screen);
        Assert.Contains("Invitation sent", screen);
        TeamManager team = TeamManager.GetInstance();
        Assert.True(team.IsInTeam());
        Assert.True(team.IsLeader());
        Assert.Equal("Wendy", team.GetTeamMember(team.GetLeaderIndex()).Name);
        team.LeaveTeam();
        JobRun.Do("frames 10");
        BackTo(found);
    }

    [Fact]
    public void LeavingTheTeamPutsThePlayerOutOfIt()
    {
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        InviteAnn();
        Assert.True(TeamManager.GetInstance().IsInTeam());
        string screen = Logged(() =>
        {
            TeamManager.GetInstance().LeaveTeam();
            return JobRun.Do("frames 10", "show");
        });
        Assert.Contains("server got: MSG_TeamLeave_Request {\"is_force\":false}", screen);
        Assert.Contains("You left the team", screen);
        Assert.False(TeamManager.GetInstance().IsInTeam());
        BackTo(found);
    }
}
