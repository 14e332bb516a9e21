using System;
using System.IO;
using System.Linq;
using FenteDex;
using Xunit;

// The team jobs from the start: in the world, a friend's player menu (friend window from the main
// menu, his row's button) offers the team invitation; the team rules make the team with the
// player as its leader. Leaving goes out as TeamManager.LeaveTeam (the call the activity team list
// makes; no window of the world here offers it). The team battle's row of the activity window
// leads to its team window, where a team is named and created or a listed team joined and left,
// and to its main window, where a member gets ready. Each job ends where it found the client.
public class TeamJobTests
{
    const string Friends = "friends_panel/Anchor/Window/";
    const string Menu = "function_menu_panel/Anchor/Window/b_help/sv/ExUIGrid/ExUIDragPanelContents/list_acc/";
    const string Activities = "activity_panel/Anchor/Window/list/ListView/";
    const string Battle = "activity_teambattlemultips_panel/Anchor/Window/";
    const string BattleTeam = "activity_teambattleteam_panel/Anchor/Window/Team/";
    const string Create = "teambattle_create_panel/Anchor/Window/";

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
        return JobRun.Logged(() => JobRun.Do("click " + Menu + "item5", "frames 10", "show"));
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
        string screen = JobRun.Logged(() =>
        {
            TeamManager.GetInstance().LeaveTeam();
            return JobRun.Do("frames 10", "show");
        });
        Assert.Contains("server got: MSG_TeamLeave_Request {\"is_force\":false}", screen);
        Assert.Contains("You left the team", screen);
        Assert.False(TeamManager.GetInstance().IsInTeam());
        BackTo(found);
    }

    // Ann invites the player (the server's notice, what a hand-run rules file would send): he is
    // asked, and his answer goes to the server. Declined, he stays out of her team; agreed, the
    // server's answer puts him in it, Ann its leader.
    [Fact]
    public void AnInvitedPlayerAnswersTheInvitation()
    {
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        WorldJobTests.EnterWorld();
        TeamManager.GetInstance().LeaveTeam();
        JobRun.Do("frames 10");
        ZentaRix.PBMsgTeamProposalNotice invitation = new ZentaRix.PBMsgTeamProposalNotice { invater_full_id = 16777216000, invater_name = System.Text.Encoding.UTF8.GetBytes("Ann"), team_id = 5 };
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_TeamProposal_Notice, invitation);
        Assert.Contains("affirm_panel/Anchor/Window/content: Ann invites you to a team", JobRun.Do("frames 2", "show"));
        string screen = JobRun.Logged("click affirm_panel/Anchor/Window/b2", "frames 10");
        Assert.Contains("server got: MSG_TeamProposalAnswer_Request {\"team_id\":5,\"answer_type\":\"enPBTeamAnswerType_Refuse\"}", screen);
        Assert.False(TeamManager.GetInstance().IsInTeam());

        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_TeamProposal_Notice, invitation);
        screen = JobRun.Logged("frames 2", "click affirm_panel/Anchor/Window/b1", "frames 10");
        Assert.Contains("server got: MSG_TeamProposalAnswer_Request {\"team_id\":5,\"answer_type\":\"enPBTeamAnswerType_Agree\"}", screen);
        TeamManager team = TeamManager.GetInstance();
        Assert.True(team.IsInTeam());
        Assert.False(team.IsLeader());
        Assert.Equal("Ann", team.GetTeamMember(team.GetLeaderIndex()).Name);
        team.LeaveTeam();
        JobRun.Do("frames 10");
        BackTo(found);
    }

    // A member of the player's team (the connection puts him in one, as its leader) invited Cleo:
    // the server asks the leader, and his agreement names Cleo as the one invited and Ann as the
    // one who invited her; the server's answer adds Cleo to the team.
    [Fact]
    public void TheLeaderLetsAMembersInviteeIn()
    {
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        InviteAnn();
        ZentaRix.PBMsgTeamProposalExamineNotice examine = new ZentaRix.PBMsgTeamProposalExamineNotice { invater_full_id = 16777216000, invatee_full_id = 16810770432, invatee_name = System.Text.Encoding.UTF8.GetBytes("Cleo") };
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_TeamProposalExamine_Notice, examine);
        Assert.Contains("affirm_panel/Anchor/Window/content: Let Cleo join the team?", JobRun.Do("frames 2", "show"));
        string screen = JobRun.Logged("click affirm_panel/Anchor/Window/b1", "frames 10");
        Assert.Contains("server got: MSG_TeamProposalExamineAnswer_Request {\"invater_full_id\":16777216000,\"invatee_full_id\":16810770432,\"answer_type\":\"enPBTeamAnswerType_Agree\"}", screen);
        TeamManager team = TeamManager.GetInstance();
        Assert.Equal("Cleo", team.GetTeamMember(team.GetIndexByRoleId(1002)).Name);
        team.LeaveTeam();
        JobRun.Do("frames 10");
        GameUIManager.instance.CloseWindow("function_menu_panel");
        GameUIManager.instance.CloseWindow("friends_panel");
        BackTo(found);
    }

    // Bob is online (the friend rules' connect) and his character information reports team
    // members (the bag rules' answer for his id), so his menu offers to apply to his team, but
    // only to a player in no team: in the team the connection gives, it offers the invitation.
    // Out of it (leaving as above), the application goes out for Bob and the team rules accept
    // it: the player is in Bob's team, Bob its leader, and Bob's menu offers the invitation again.
    [Fact]
    public void ApplyingToAnOnlinePlayersTeamPutsThePlayerInIt()
    {
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        AnnsMenu();
        Assert.True(TeamManager.GetInstance().IsInTeam());
        string screen = JobRun.Do("click " + Friends + "tab1", "frames 3", "show");
        string row = screen.Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(Friends + "list/ListView/") && l.EndsWith("/l0: Bob"));
        string bob = "click " + row.Substring(0, row.LastIndexOf("/l0:")) + "/it1/b1";
        screen = JobRun.Logged(() => JobRun.Do(bob, "frames 10", "show"));
        Assert.Contains("server got: MSG_CharInfo_Request {\"char_id\":16793993216,", screen);
        Assert.Contains(Menu + "item5/rl: Invite to team", screen);

        TeamManager.GetInstance().LeaveTeam();
        JobRun.Do("frames 10");
        Assert.False(TeamManager.GetInstance().IsInTeam());
        Assert.Contains(Menu + "item5/rl: Apply to team", JobRun.Do(bob, "frames 10", "show"));
        screen = JobRun.Logged(() => JobRun.Do("click " + Menu + "item5", "frames 10", "show"));
        Assert.Contains("server got: MSG_TeamApply_Request {\"member_full_id\":16793993216,\"is_force\":false}", screen);
        TeamManager team = TeamManager.GetInstance();
        Assert.True(team.IsInTeam());
        Assert.False(team.IsLeader());
        Assert.Equal("Bob", team.GetTeamMember(team.GetLeaderIndex()).Name);
        Assert.Contains(Menu + "item5/rl: Invite to team", JobRun.Do(bob, "frames 10", "show"));
        team.LeaveTeam();
        JobRun.Do("frames 10");
        GameUIManager.instance.CloseWindow("function_menu_panel");
        GameUIManager.instance.CloseWindow("friends_panel");
        BackTo(found);
    }

    // The team battle's details from its row of the activity window (an activity entry of the team
    // battle kind): they ask for the list of teams (the rules give Bob's team Dragons; the player
    // without a team gets the create row first).
    static string TeamBattle()
    {
        WorldJobTests.EnterWorld();
        string screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/activity", "frames 5", "show");
        string row = screen.Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(Activities) && l.Contains("/name: Team Battle"));
        return JobRun.Logged(() => JobRun.Do("click " + row.Substring(0, row.LastIndexOf("/name:")), "frames 5", "show"));
    }

    static void CloseTeamBattle()
    {
        string screen = JobRun.Do("click activity_teambattleteam_panel/trAnchor/Btn0", "click " + Battle + "Btn0", "click activity_panel/trAnchor/Btn0", "frames 2", "show");
        Assert.DoesNotContain("window activity_", screen);
    }

    // The create row opens the team window; its create button (or an empty member card's) asks
    // a name: an empty one is refused with the code's text and sends nothing, a typed one goes to
    // the server, whose answer says the team was made and gives it: the window shows it under
    // the typed name with the player in it. Leaving it (the leave button, confirmed) empties the
    // window again.
    [Fact]
    public void ATeamBattleTeamIsCreatedUnderATypedName()
    {
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        string screen = TeamBattle();
        Assert.Contains("server got: MSG_SpanTeam_CropsList_Request", screen);
        Assert.Contains(Battle + "lv1/title: [b]Team Battle[/b]", screen);

        screen = JobRun.Do("click " + Battle + "team/list/ListView/item(Clone)/NoTeam/btn", "frames 2", "show");
        Assert.Contains("window activity_teambattleteam_panel (CUITeamBattlePanel)", screen);
        Assert.Contains(BattleTeam + "list/t0/button/l0: Create team", screen);

        screen = JobRun.Logged(() => JobRun.Do("click " + BattleTeam + "lv0/create_team/button", "click " + Create + "Btn1", "frames 5", "show"));
        Assert.Contains("rl1: Give the team a name", screen);
        Assert.DoesNotContain("MSG_SpanTeam_CreateCrop_Request", screen);

        // closed, then opened again from an empty member card's "Create team"
        screen = JobRun.Do("click " + Create + "b1", "frames 2", "click " + BattleTeam + "list/t1/button", "frames 2", "show");
        Assert.Contains("window teambattle_create_panel (CUITeamCreatePanel)", screen);
        screen = JobRun.Logged(() => JobRun.Do("type " + Create + "Input0 Tigers", "click " + Create + "Btn1", "frames 10", "show"));
        Assert.Contains("server got: MSG_SpanTeam_CreateCrop_Request {\"corps_name\":\"Tigers\"}", screen);
        Assert.Contains("rl1: Team created", screen);
        Assert.DoesNotContain("window teambattle_create_panel", screen);
        Assert.Contains(BattleTeam + "team_info/team_name: Tigers", screen);
        Assert.Contains(BattleTeam + "list/t0/l_name: Wendy", screen);

        screen = JobRun.Logged(() => JobRun.Do("click " + BattleTeam + "lv0/drop_team/button", "click affirm_panel/Anchor/Window/b1", "frames 10", "show"));
        Assert.Contains("server got: MSG_SpanTeam_ExitCrop_Request", screen);
        Assert.DoesNotContain(BattleTeam + "team_info/team_name: Tigers", screen);
        Assert.Contains(BattleTeam + "list/t0/button/l0: Create team", screen);
        CloseTeamBattle();
        BackTo(found);
    }

    // A listed team's detail button asks for the team and the team window shows it: its name,
    // scores and members (Bob, its leader, and Ann), the empty cards offering to apply. Applying
    // goes to the server, which accepts it: the code's "applied" text shows and the team, now the
    // player's own, shows him in it. A member's card opens his card (Bob's); the leave button,
    // confirmed, takes the player out: his team is then none.
    [Fact]
    public void ATeamBattleTeamFromTheListTakesThePlayerIn()
    {
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        string screen = TeamBattle();
        Assert.Contains(Battle + "team/list/ListView/item(Clone)[1]/Team/team_name: Dragons", screen);
        Assert.Contains(Battle + "team/list/ListView/item(Clone)[1]/Team/Bar0/Label: 2/4", screen);

        screen = JobRun.Logged(() => JobRun.Do("click " + Battle + "team/list/ListView/item(Clone)[1]/Team/btn", "frames 5", "show"));
        Assert.Contains("server got: MSG_SpanTeam_CropInfo_Request {\"crop_id\":7}", screen);
        Assert.Contains(BattleTeam + "team_info/team_name: Dragons", screen);
        Assert.Contains(BattleTeam + "team_info/team_grade: Score: 120", screen);
        Assert.Contains(BattleTeam + "list/t0/l_name: Bob", screen);
        Assert.Contains(BattleTeam + "list/t1/l_pwr: Power 2100", screen);
        Assert.Contains(BattleTeam + "list/t2/button/l0: Apply to join", screen);

        screen = JobRun.Logged(() => JobRun.Do("click " + BattleTeam + "lv0/apply_team/button", "frames 10", "show"));
        Assert.Contains("server got: MSG_SpanTeam_ApplyJoinCrop_Request {\"crops_id\":7}", screen);
        Assert.Contains("rl1: Application sent", screen);
        Assert.Contains(BattleTeam + "list/t2/l_name: Wendy", screen);
        Assert.Equal("Dragons", TeamManager.GetInstance().GetMyCrops().crops_name);

        screen = JobRun.Do("click " + BattleTeam + "list/t0", "frames 2", "show");
        Assert.Contains("activity_teamdetail_panel/Anchor/Window/lv0/l_name: Bob", screen);
        Assert.Contains("activity_teamdetail_panel/Anchor/Window/lv0/l_prof: BaiCao", screen);
        screen = JobRun.Logged(() => JobRun.Do("click activity_teamdetail_panel/Anchor/Window/lv0/bquit", "click " + BattleTeam + "lv0/drop_team/button", "click affirm_panel/Anchor/Window/b1", "frames 10", "show"));
        Assert.Contains("server got: MSG_SpanTeam_ExitCrop_Request", screen);
        Assert.Null(TeamManager.GetInstance().GetMyCrops());
        Assert.Contains(BattleTeam + "list/t0/button/l0: Create team", screen);
        CloseTeamBattle();
        BackTo(found);
    }

    // The details' enter button opens the team battle's main window, which asks for the player's
    // team, its liveness and the ranking: without a team it shows no members and offers no ready
    // button (the code's check). In Dragons (applied to as above) it shows the team's members
    // and a member's ready button: pressing it goes to the server, whose answer turns it into
    // "Cancel ready". The team window from the main window's team button, its leave button
    // confirmed, takes the player out again.
    [Fact]
    public void ATeamBattleIsEnteredAndAMemberGetsReady()
    {
        const string Main = "activity_teambattlemain_panel/Anchor/Window/info/";
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        TeamBattle();
        string screen = JobRun.Logged(() => JobRun.Do("click " + Battle + "lv1/Btn0", "frames 10", "show"));
        Assert.Contains("server got: MSG_SpanTeam_MyCropInfo_Request", screen);
        Assert.Contains("server got: MSG_SpanTeam_Liveness_Request", screen);
        Assert.Contains("activity_teambattlemain_panel/Anchor/Window/liveness/bar: <0.3>", screen);
        Assert.Contains(Main + "headtop: Qualifiers", screen);
        Assert.DoesNotContain(Main + "Member/member1/l3", screen);
        Assert.DoesNotContain(Main + "preapare/Label", screen);

        JobRun.Do("click activity_teambattlemain_panel/ToprightAnchor/Btn0", "click " + Battle + "team/list/ListView/item(Clone)[1]/Team/btn", "frames 5",
            "click " + BattleTeam + "lv0/apply_team/button", "frames 10", "click activity_teambattleteam_panel/trAnchor/Btn0");
        screen = JobRun.Do("click " + Battle + "lv1/Btn0", "frames 10", "show");
        Assert.Contains(Main + "Member/member1/l3: Bob", screen);
        Assert.Contains(Main + "Member/member3/l3: Wendy", screen);
        Assert.Contains(Main + "preapare/Label: Ready", screen);
        screen = JobRun.Logged(() => JobRun.Do("click " + Main + "preapare", "frames 10", "show"));
        Assert.Contains("server got: MSG_SpanTeam_GetReady_Matching_Request", screen);
        Assert.Contains(Main + "preapare/Label: Cancel ready", screen);

        screen = JobRun.Do("click " + Main + "teaminfo", "frames 5", "click " + BattleTeam + "lv0/drop_team/button", "click affirm_panel/Anchor/Window/b1", "frames 10", "show");
        Assert.Null(TeamManager.GetInstance().GetMyCrops());
        Assert.Contains(BattleTeam + "list/t0/button/l0: Create team", screen);
        JobRun.Do("click activity_teambattlemain_panel/ToprightAnchor/Btn0");
        CloseTeamBattle();
        BackTo(found);
    }

    // The player's new team (as above) is his to lead: the rules name him its master by his role
    // id, which the login stand-in gives the account's first character. Its team window then shows
    // the leader's applications tab (hidden before, to a player without a team): Cleo's application
    // waits there; accepting it goes to the server, whose answer puts her on the second card and
    // leaves no application. The leader's own card, leaving confirmed, takes him out again.
    static string LeadTigers()
    {
        string screen = TeamBattle();
        screen = JobRun.Do("click " + Battle + "team/list/ListView/item(Clone)/NoTeam/btn", "frames 2", "click activity_teambattleteam_panel/rAnchor/Tab2");
        Assert.Contains("activity_teambattleteam_panel/rAnchor/Tab2: not active", screen);
        return JobRun.Do("click " + BattleTeam + "lv0/create_team/button", "type " + Create + "Input0 Tigers", "click " + Create + "Btn1", "frames 10",
            "click activity_teambattleteam_panel/rAnchor/Tab2", "frames 3", "show");
    }

    // Cleo's row of the applications page on the screen
    static string CleosRow(string screen)
    {
        string row = screen.Split('\n').Select(l => l.Trim()).First(l => l.StartsWith("activity_teambattleteam_panel/Anchor/Window/examin/listview/ListView/") && l.EndsWith("/l1: Cleo"));
        return row.Substring(0, row.LastIndexOf("/l1:"));
    }

    static void LeaveFromOwnCard()
    {
        string screen = JobRun.Logged(() => JobRun.Do("click activity_teambattleteam_panel/rAnchor/Tab0", "frames 2", "click " + BattleTeam + "list/t0", "frames 2",
            "click activity_teamdetail_panel/Anchor/Window/b_help/btns/b4", "click affirm_panel/Anchor/Window/b1", "frames 10", "show"));
        Assert.Contains("server got: MSG_SpanTeam_ExitCrop_Request", screen);
        Assert.Contains(BattleTeam + "list/t0/button/l0: Create team", screen);
        CloseTeamBattle();
    }

    [Fact]
    public void TheLeaderAcceptsAnApplicationToHisTeam()
    {
        const string Examin = "activity_teambattleteam_panel/Anchor/Window/examin/";
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        string screen = LeadTigers();
        Assert.True(TeamManager.GetInstance().IsTeamLeader(TeamManager.GetInstance().GetMyCrops()));
        string row = CleosRow(screen);
        Assert.Contains(row + "/l6: Power 1800", screen);

        screen = JobRun.Logged(() => JobRun.Do("click " + row + "/b_accept", "frames 10", "show"));
        Assert.Contains("server got: MSG_SpanTeam_JoinCrops_Request {\"role_id\":1002,\"bagree\":true}", screen);
        Assert.Contains(Examin + "tip1: No applications", screen);
        screen = JobRun.Do("click activity_teambattleteam_panel/rAnchor/Tab0", "frames 2", "show");
        Assert.Contains(BattleTeam + "list/t1/l_name: Cleo", screen);
        LeaveFromOwnCard();
        BackTo(found);
    }

    // With Cleo accepted (as above), the leader's own card offers no kick (the code's check), hers
    // does: the kick goes to the server, whose answer leaves the leader alone in the team.
    [Fact]
    public void TheLeaderKicksAMemberFromHerCard()
    {
        const string Card = "activity_teamdetail_panel/Anchor/Window/";
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        string screen = JobRun.Do("click " + CleosRow(LeadTigers()) + "/b_accept", "frames 10", "click activity_teambattleteam_panel/rAnchor/Tab0", "frames 2", "show");
        Assert.Contains(BattleTeam + "list/t1/l_name: Cleo", screen);
        screen = JobRun.Do("click " + BattleTeam + "list/t0", "frames 2", "click " + Card + "b_help/btns/b6", "click " + Card + "lv0/bquit");
        Assert.Contains(Card + "b_help/btns/b6: not active", screen);

        screen = JobRun.Do("click " + BattleTeam + "list/t1", "frames 2", "show");
        Assert.Contains(Card + "lv0/l_name: Cleo", screen);
        screen = JobRun.Logged(() => JobRun.Do("click " + Card + "b_help/btns/b6", "frames 10", "show"));
        Assert.Contains("server got: MSG_SpanTeam_KickOut_Request {\"role_id\":1002}", screen);
        Assert.DoesNotContain(BattleTeam + "list/t1/l_name: Cleo", screen);
        Assert.Contains(BattleTeam + "list/t1/button/l0: Invite a friend", screen);
        LeaveFromOwnCard();
        BackTo(found);
    }

    // The leader hands the lead to Cleo (accepted as above) from her card: the server's answer
    // names her the master, so the applications tab hides from him and his own card offers no
    // disband but a member's leave, which takes him out.
    [Fact]
    public void TheLeaderHandsTheLeadOverFromAMembersCard()
    {
        const string Card = "activity_teamdetail_panel/Anchor/Window/";
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        JobRun.Do("click " + CleosRow(LeadTigers()) + "/b_accept", "frames 10", "click activity_teambattleteam_panel/rAnchor/Tab0", "frames 2");
        string screen = JobRun.Logged(() => JobRun.Do("click " + BattleTeam + "list/t1", "frames 2", "click " + Card + "b_help/btns/b5", "frames 10",
            "click activity_teambattleteam_panel/rAnchor/Tab2"));
        Assert.Contains("server got: MSG_SpanTeam_ChangeLeader_Request", screen);
        Assert.Contains("\"new_leader\":1002,\"crop_id\":9}", screen);
        Assert.Contains("activity_teambattleteam_panel/rAnchor/Tab2: not active", screen);
        Assert.False(TeamManager.GetInstance().IsTeamLeader(TeamManager.GetInstance().GetMyCrops()));

        screen = JobRun.Logged(() => JobRun.Do("click " + BattleTeam + "list/t0", "frames 2", "click " + Card + "b_help/btns/b3",
            "click " + Card + "b_help/btns/b7", "click affirm_panel/Anchor/Window/b1", "frames 10", "show"));
        Assert.Contains(Card + "b_help/btns/b3: not active", screen);
        Assert.Contains("server got: MSG_SpanTeam_ExitCrop_Request", screen);
        Assert.Contains(BattleTeam + "list/t0/button/l0: Create team", screen);
        CloseTeamBattle();
        BackTo(found);
    }

    // The leader's own card disbands his team, asked first: the server's answer says so and leaves
    // him without a team.
    [Fact]
    public void TheLeaderDisbandsHisTeamFromHisOwnCard()
    {
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        LeadTigers();
        string screen = JobRun.Do("click activity_teambattleteam_panel/rAnchor/Tab0", "frames 2", "click " + BattleTeam + "list/t0", "frames 2",
            "click activity_teamdetail_panel/Anchor/Window/b_help/btns/b3", "frames 2", "show");
        Assert.Contains("affirm_panel/Anchor/Window/content: Disband the team?", screen);
        screen = JobRun.Logged(() => JobRun.Do("click affirm_panel/Anchor/Window/b1", "frames 10", "show"));
        Assert.Contains("server got: MSG_SpanTeam_DisbandedCrops_Request", screen);
        Assert.Contains("Team disbanded", screen);
        Assert.Null(TeamManager.GetInstance().GetMyCrops());
        Assert.Contains(BattleTeam + "list/t0/button/l0: Create team", screen);
        CloseTeamBattle();
        BackTo(found);
    }

    // Bob invites the player to his team Dragons (the server's notice): he is asked, and his yes
    // names Bob and the team; as a leader asked about Bob's invitation of Cleo (the notice), his
    // yes names both. No rule takes either answer: the server logs them by field number.
    [Fact]
    public void ATeamBattleInvitationIsAnsweredAndItsInviteeExamined()
    {
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        WorldJobTests.EnterWorld();
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_SpanTeam_CropInvite_Notice, new ZentaRix.PBMsgCropInviteNotice { crops_name = "Dragons", invitor_id = 1001, invitor_name = "Bob", crop_id = 7 });
        Assert.Contains("affirm_panel/Anchor/Window/content: Bob invites you to the corps Dragons. Join?", JobRun.Do("frames 2", "show"));
        Assert.Contains("server got: MSG_SpanTeam_InviteAnswer_Request {\"1\":1001,\"2\":7,\"3\":1}", JobRun.Logged("click affirm_panel/Anchor/Window/b1", "frames 10"));

        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_SpanTeam_InviteExamine_Notice, new ZentaRix.PBMsgCropInviteExamineNotice { invitor_id = 1001, invited_id = 1002, invitor_name = "Bob", invited_name = "Cleo", crop_id = 7 });
        Assert.Contains("affirm_panel/Anchor/Window/content: Bob invites Cleo to the corps. Agree?", JobRun.Do("frames 2", "show"));
        Assert.Contains("server got: MSG_SpanTeam_LeaderExamine_Request {\"1\":1001,\"2\":1002,\"3\":1}", JobRun.Logged("click affirm_panel/Anchor/Window/b1", "frames 10"));
        BackTo(found);
    }

    // A team battle round's end: the server's notice (what rules teambattle_end.json sends) opens
    // the summary with the player's side beside the other, a row a member pair (a side with fewer
    // members leaves its part of the last rows empty); its OK is taken only after a few seconds.
    [Fact]
    public void TheServerEndsATeamBattleRoundWithItsSummary()
    {
        const string Summary = "teambattle_regular_summary_panel/Anchor/window/";
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        WorldJobTests.EnterWorld();
        ZentaRix.PBMsgSTBattleEndNotice end = new ZentaRix.PBMsgSTBattleEndNotice { my_camp = new ZentaRix.PBSTBattleEndCamp { is_win = true }, other_camp = new ZentaRix.PBSTBattleEndCamp() };
        end.my_camp.member_list.Add(new ZentaRix.PBSTBattleEndCampMember { char_name = "Wendy", delta_rank_score = 12, rank_score = 1012, score = 40 });
        end.other_camp.member_list.Add(new ZentaRix.PBSTBattleEndCampMember { char_name = "Bob", delta_rank_score = -8, rank_score = 1100, score = 30 });
        end.other_camp.member_list.Add(new ZentaRix.PBSTBattleEndCampMember { char_name = "Ann", delta_rank_score = -6, rank_score = 950, score = 10 });
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_SpanTeam_Battle_End_Notice, end);
        string screen = JobRun.Do("frames 5", "show");
        Assert.Contains("window teambattle_regular_summary_panel", screen);
        Assert.Contains(Summary + "group0/listview/ListView/item(Clone)/p0/l0: Wendy", screen);
        Assert.Contains(Summary + "group0/listview/ListView/item(Clone)/p0/l2: +12", screen);
        Assert.Contains(Summary + "group0/listview/ListView/item(Clone)/p1/l0: Bob", screen);
        Assert.Contains(Summary + "group0/listview/ListView/item(Clone)/p1/l2: -8", screen);
        Assert.Contains(Summary + "group0/listview/ListView/item(Clone)[1]/p1/l5: 10", screen);
        Assert.DoesNotContain(Summary + "group0/listview/ListView/item(Clone)[1]/p0/", screen);

        Assert.Contains("window teambattle_regular_summary_panel", JobRun.Do("click " + Summary + "b1", "frames 2", "show"));
        Assert.DoesNotContain("window teambattle_regular_summary_panel", JobRun.Do("frames 100", "click " + Summary + "b1", "frames 2", "show"));
        BackTo(found);
    }
}
