/*
 * Plays the guild features end to end through JobRun, which drives the client by text commands
 * (click a path, type into a field, run frames, show the screen) and returns what was shown. The
 * Logged form also returns the messages sent, as server got: lines with their bodies. ServerSends
 * and ServerSendsNamed put server messages in as if received. Every test starts from
 * EnterWorldAfresh, so the guild state comes from the connection again, and it closes its windows
 * at the end, asserting that no guild window is left. State that outlives a login, such as the
 * chosen activity, the battle stage and the join window's tab, is put back by the test that
 * changed it.
 */
using System;
using System.IO;
using System.Linq;
using FenteDex;
using Xunit;

// The guild jobs from the start: in the world entered afresh, the player is the vice leader of
// the guild Cloud (the guild rules' connect message); the main menu's guild entry opens the guild
// home on its details. Its members tab lists the members with their posts, and the player gives
// Bob a post; its applications tab lists who asks to join, and the player takes one in and turns
// the other away; its warehouse shows what the guild keeps. The guild chat's red bag button lists
// the guild's red bags: giving one takes yuanbao the player lacks, and opening Mei's draws him
// his share. Leaving the guild, the same entry opens the join window with the server's guild
// list: a search by id finds one guild, and an application to it marks it applied. The character
// window's skills tab opens the guild skills: Iron Body is learned up to what the guild has
// researched, Swift Step, learned as far as researched, is refused by the code; the research tab
// researches Swift Step, and Iron Body's research, costlier than the guild's funds, is refused by
// the server. The guild home's activities tab lists the manor war and the red bags: the manor war
// is in its bidding stage, so watching it is refused by the code, its bidding window lists the
// guilds' bids, a bid under the lowest allowed is refused by the code and a bid of 1500 puts Cloud
// second. When the war has ended, entering it shows the summary (what manor_settle.json sends):
// Cloud won, the ranking and the rewards; the back button is ignored at first. The details' add
// funds button opens the donation window: yuanbao or an item raise the guild's funds, and more
// yuanbao than the player has are refused by the server. Out of the guild, the join window's
// create tab founds one: with no name the server refuses, "Star" opens its home with the player
// its leader. Each job ends in the world, its windows closed.
public class GuildJobTests
{
    /// <summary>
    /// Path prefixes of the windows and lists the tests look for in the shown screen.
    /// </summary>
    const string Menu = "main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/guild";
    const string Detail = "guild_detail_panel/Anchor/Window/";
    const string Join = "guild_join_panel/Anchor/Window/";
    const string Members = "guild_members_panel/Anchor/";
    const string Learn = "guild_skill_study_panel/Anchor/Window/list/ListView/";
    const string Research = "guild_skill_research_panel/Anchor/Window/list/ListView/";
    const string Activity = "guild_activity_panel/Anchor/Window/";
    const string Bidding = "lingdi_bidding_time_panel/Anchor/Window/";
    const string Bid = "lingdi_jingjia_panel/Anchor/Window/";

    // The path of the row (a clone of a list's template) whose label at the end shows the text.
    static string Row(string screen, string list, string label)
    {
        // The shown screen has one "path: text" line per label. The first line under the list
        // whose end matches the label is taken and cut at its last '/', leaving the row:
        // …/ListView/item(Clone)[1]/NameLabel: Bob gives …/ListView/item(Clone)[1]. With no match,
        // First throws.
        string line = screen.Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(list) && l.EndsWith(label));
        return line.Substring(0, line.LastIndexOf('/'));
    }

    // Back to the login screen if past it, then in again, so the connection's messages put the
    // player in Cloud afresh (once more from the login screen if the way in stalled, as after
    // some other job tests).
    internal static void EnterWorldAfresh()
    {
        // JobRun.Start comes first; the loop makes at most two tries, and the state after it is
        // asserted.
        JobRun.Start();
        for (int attempt = 0; attempt < 2; attempt++)
        {
            // Only a player past the login screen is sent back to it; from the login screen the
            // entry goes straight in.
            if (GameStateManager.GetInstance().GetCurrentStateType() != GameStateType.ELogin)
            {
                ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
            }
            JobRun.EnterWorld("gus", "Gus");
            // A try that ends in the main game stops the loop; otherwise the second try starts
            // from the login screen again.
            if (GameStateManager.GetInstance().GetCurrentStateType() == GameStateType.EMainGame)
            {
                break;
            }
        }
        Assert.Equal(GameStateType.EMainGame, GameStateManager.GetInstance().GetCurrentStateType());
    }

    [Fact]
    public void LeavingTheGuildThenSearchingOneByIdAndApplyingMarksItApplied()
    {
        EnterWorldAfresh();
        // With the player in a guild, the menu's guild entry asks the server for the details of
        // guild 1.
        string home = JobRun.Logged("click " + Menu, "frames 10", "show");
        Assert.Contains("server got: MSG_GuildDetail_Request {\"guild_id\":1}", home);
        // The details show the guild as name(id), the leader Mei and the player's own post.
        Assert.Contains(Detail + "group0/Label1: Cloud(1)", home);
        Assert.Contains(Detail + "group0/Label8: Mei", home);
        Assert.Contains(Detail + "group0/Label10: 副帮主", home);

        // Btn3 leaves the guild once affirm_panel's b1 confirms, and the guild home must not come
        // back.
        string left = JobRun.Logged("click " + Detail + "Btn3", "frames 2", "click affirm_panel/Anchor/Window/b1", "frames 10", "show");
        Assert.Contains("server got: MSG_GuildQuit_Request {}", left);
        Assert.DoesNotContain("window guild_background_panel", left);
        // m_MyGuildID 0 marks the player as out of any guild, after which the same menu entry
        // opens the join window.
        Assert.Equal(0uL, GuildManager.GetInstance().m_MyGuildID);

        string list = JobRun.Logged("click " + Menu, "frames 10", "show");
        // Out of a guild, the same entry asks for the server's guild list, with guild id 0 and
        // same_city false.
        Assert.Contains("server got: MSG_GuildSearch_Request {\"guild_id\":0,\"same_city\":false}", list);
        Assert.Contains("window guild_general_panel", list);
        Assert.Contains("/l_name: Moon", list);
        Assert.Contains("/l_name: Sun", list);

        // A name is no guild id: the code logs it and sends nothing.
        string named = JobRun.Logged("type " + Join + "search/Input Sun", "click " + Join + "search/Btn1", "frames 5");
        Assert.Contains("Sunconvert to ulong faild!", named);
        Assert.DoesNotContain("server got: MSG_GuildSearch_Request", named);

        // Searching id 3 narrows the list to Sun and shows its join condition, a power of 80.
        string found = JobRun.Logged("type " + Join + "search/Input 3", "click " + Join + "search/Btn1", "frames 10", "show");
        Assert.Contains("server got: MSG_GuildSearch_Request {\"guild_id\":3,\"same_city\":false}", found);
        Assert.Contains("/l_name: Sun", found);
        Assert.DoesNotContain("/l_name: Moon", found);
        Assert.Contains(Join + "Label5: Power needed: 80", found);
        Assert.Contains(Join + "Btn2/Label: Apply", found);

        // Applying turns the button into a cancel and marks the guild; the second click below
        // cancels and undoes both.
        string applied = JobRun.Logged("click " + Join + "Btn2", "frames 10", "show");
        Assert.Contains("server got: MSG_GuildApplyJoin_Request {\"guild_id\":3}", applied);
        Assert.Contains(Join + "Btn2/Label: Cancel application", applied);
        Assert.Contains("/l_shenqing: Applied", applied);

        string cancelled = JobRun.Logged("click " + Join + "Btn2", "frames 10", "show");
        Assert.Contains("server got: MSG_GuildCancelApply_Request {\"guild_id\":3}", cancelled);
        Assert.Contains(Join + "Btn2/Label: Apply", cancelled);
        Assert.DoesNotContain("/l_shenqing: Applied", cancelled);

        // The join window closes from its own close button, not the guild home's.
        Assert.DoesNotContain("window guild_", JobRun.Do("click guild_general_panel/trAnchor/Btn0", "frames 2", "show"));
    }

    [Fact]
    public void TheMembersShowTheirPostsAndTheViceLeaderMakesBobAnElder()
    {
        EnterWorldAfresh();
        // Tab1 of the guild home is the members tab, and opening it asks for the member list.
        string list = JobRun.Logged("click " + Menu, "frames 10", "click guild_background_panel/rAnchor/Tab1", "frames 10", "show");
        Assert.Contains("server got: MSG_GuildMemberList_Request {}", list);
        // The header shows the member count as 3/3.
        Assert.Contains(Members + "Window/group0/cb/l1: 3/3", list);
        string bob = Row(list, Members + "Window/listview/ListView/", "/NameLabel: Bob");
        Assert.Contains(bob + "/PositionLabel: 帮众", list);
        Assert.Contains(Row(list, Members + "Window/listview/ListView/", "/NameLabel: Mei") + "/PositionLabel: 帮主", list);
        Assert.Contains(Row(list, Members + "Window/listview/ListView/", "/NameLabel: Hero") + "/PositionLabel: 副帮主", list);

        // Appointing with no member ticked: the code's message, no window.
        string none = JobRun.Do("click " + Members + "Window/group0/btn2", "frames 5", "show");
        Assert.Contains("Choose a member first", none);
        Assert.DoesNotContain(Members + "Window1/$l1", none);

        // Ticking Bob's check box first lets the appoint button open the post window named for
        // him.
        string posts = JobRun.Do("click " + bob + "/cb", "frames 2", "click " + Members + "Window/group0/btn2", "frames 5", "show");
        Assert.Contains(Members + "Window1/$l1: Appoint Bob as", posts);
        // The post list offers 长老 and 精英, and the 长老 row is kept for the click below.
        string elder = Row(posts, Members + "Window1/list/ListView/", "/l1: 长老");
        Assert.Contains("/l1: 精英", posts);

        string given = JobRun.Logged("click " + elder, "frames 10", "show");
        // The request carries Bob's char id 2 in a list and the post as the eGMP_Elder name.
        Assert.Contains("server got: MSG_GuildMemberPostChange_Request {\"member_char_id\":[2],\"post\":\"eGMP_Elder\"}", given);
        Assert.Contains(Row(given, Members + "Window/listview/ListView/", "/NameLabel: Bob") + "/PositionLabel: 长老", given);
        Assert.Contains("Appointed", given);
        // After the change the post window is closed, and Bob's row shows the new post.
        Assert.DoesNotContain(Members + "Window1/$l1", given);

        Assert.DoesNotContain("window guild_", JobRun.Do("click guild_background_panel/trAnchor/Btn0", "frames 2", "show"));
    }

    // A member list that comes while the members tab is open, with one more member than its rows.
    [Fact]
    public void AMemberListWithANewcomerAddsHisRowToTheOpenMembersTab()
    {
        EnterWorldAfresh();
        JobRun.Do("click " + Menu, "frames 10", "click guild_background_panel/rAnchor/Tab1", "frames 10");
        // The new list copies the members the manager already holds and adds Lin, so only one row
        // is new.
        ZentaRix.PBGuildMemberListesponse list = new ZentaRix.PBGuildMemberListesponse();
        list.guild_member.AddRange(GuildManager.GetInstance().m_MyGuildMemberList);
        list.guild_member.Add(new ZentaRix.PBGuildMember { char_id = 5, char_name = "Lin", char_level = 8, post = ZentaRix.PBEGuildMemberPost.eGMP_Normal, is_online = true });
        // The list goes in through the manager's own response handler, as a message from the
        // server would, while the members tab is open.
        GuildManager.GetInstance().DisposeGuildMemberListesponse(list);
        string screen = JobRun.Do("frames 5", "show");
        // Both counts move from 3 to 4, and eGMP_Normal shows as 帮众.
        Assert.Contains(Members + "Window/group0/cb/l1: 4/4", screen);
        Assert.Contains(Row(screen, Members + "Window/listview/ListView/", "/NameLabel: Lin") + "/PositionLabel: 帮众", screen);

        Assert.DoesNotContain("window guild_", JobRun.Do("click guild_background_panel/trAnchor/Btn0", "frames 2", "show"));
    }

    [Fact]
    public void TheViceLeaderTakesLinInAndTurnsTaoAway()
    {
        const string Apply = "guild_member_apply_panel/Anchor/Window/listview/ListView/";
        EnterWorldAfresh();
        // Tab4 is the applications tab, and opening it asks for the applicants.
        string asking = JobRun.Logged("click " + Menu, "frames 10", "click guild_background_panel/rAnchor/Tab4", "frames 10", "show");
        Assert.Contains("server got: MSG_GuildApplicants_Request {}", asking);
        string lin = Row(asking, Apply, "/NameLabel: Lin");
        Assert.Contains(lin + "/JobLabel: BaiCao", asking);
        Assert.Contains("/NameLabel: Tao", asking);

        string taken = JobRun.Logged("click " + lin + "/b_agree", "frames 10", "show");
        // Agreeing sends one message with Lin's char id 5 in agreed_char_id and an empty refused
        // list; refusing Tao below sends the reverse, with 6.
        Assert.Contains("server got: MSG_Guild_InnerOpIdxStart {\"agreed_char_id\":[5],\"refused_char_id\":[]}", taken);
        Assert.DoesNotContain("/NameLabel: Lin", taken);
        string tao = Row(taken, Apply, "/NameLabel: Tao");
        // Lin now counts among the guild's members, 4 in all, which the details tab later shows as
        // 4/30.
        Assert.Equal(4, GuildManager.GetInstance().m_MyGuildMemberList.Count);

        string away = JobRun.Logged("click " + tao + "/b_refuse", "frames 10", "show");
        Assert.Contains("server got: MSG_Guild_InnerOpIdxStart {\"agreed_char_id\":[],\"refused_char_id\":[6]}", away);
        Assert.DoesNotContain("/NameLabel: Tao", away);

        string details = JobRun.Do("click guild_background_panel/rAnchor/Tab0", "frames 5", "show");
        Assert.Contains(Detail + "group0/Label6: 4/30", details);

        Assert.DoesNotContain("window guild_", JobRun.Do("click guild_background_panel/trAnchor/Btn0", "frames 2", "show"));
    }

    [Fact]
    public void TheWarehouseShowsTheGuildsItemsAndRefusesTheViceLeaderAGift()
    {
        const string Store = "guild_warehouse_panel/Anchor/Window/";
        EnterWorldAfresh();
        string store = JobRun.Do("click " + Menu, "frames 10", "click guild_background_panel/rAnchor/Tab5", "frames 10", "show");
        // The warehouse shows its fill as 2/5 above the list, and 玄铁 is kept as a stack of 3.
        Assert.Contains(Store + "l_num: 2/5", store);
        string sword = Row(store, Store + "list/ListView/items/", "/l_name: 青锋剑");
        Assert.Contains(Row(store, Store + "list/ListView/items/", "/l_name: 玄铁") + "/l_num: ×3", store);

        // An item's b1 opens its tips with a Show button.
        string tip = JobRun.Do("click " + sword + "/b1", "frames 5", "show");
        Assert.Contains("tips_panel/Anchor/Window2/name: 青锋剑", tip);
        Assert.Contains("tips_panel/Anchor/Window0/list/btn0/Label: Show", tip);

        // Only a plain member gives from the warehouse: the vice leader gets the code's message.
        string give = JobRun.Do("click tips_panel/Anchor/close", "click " + Store + "Btn1", "frames 5", "show");
        Assert.Contains("Your post does not allow this", give);
        Assert.DoesNotContain("window guild_give_panel", give);

        Assert.DoesNotContain("window guild_", JobRun.Do("click guild_background_panel/trAnchor/Btn0", "frames 2", "show"));
    }

    [Fact]
    public void GivingARedBagWantsYuanbaoAndOpeningMeisDrawsTheShare()
    {
        const string Give = "guild_hbgive_panel/Anchor/Window/";
        EnterWorldAfresh();
        // The chat is opened only when hidden, so a chat left open by an earlier test is not
        // clicked again.
        if (!GameUIManager.instance.IsPanelVisible("chat_panel"))
        {
            JobRun.Do("click main_interface_panel/menu_panel/CAnchor/Window/Chat/Btn0", "frames 2");
        }
        // Tab3 and the red bag button open the red bag list, which asks for both the list and the
        // count.
        string bags = JobRun.Logged("click chat_panel/Anchor/BgWindow/Tab3", "frames 2", "click chat_panel/Anchor/BgWindow/redBtn", "frames 10", "show");
        Assert.Contains("server got: MSG_RedBag_List_Request {}", bags);
        Assert.Contains("server got: MSG_RedBag_Count_Request {}", bags);
        string mei = Row(bags, Give + "lv0/list/ListView/items/", "/l0: Mei");
        // The list cuts the bag's text short; the open window below shows it whole.
        Assert.Contains(mei + "/l2: Happy ne...", bags);

        // 50 yuanbao typed with none: the code's message, and the gift is refused for want of a sum.
        string refused = JobRun.Logged("type " + Give + "lv0/Input1 50", "type " + Give + "lv0/Input2 3", "click " + Give + "b_ok", "frames 5", "show");
        Assert.Contains("Not enough money", refused);
        Assert.Contains("Put some gold in the red packet", refused);
        Assert.DoesNotContain("MSG_RedBag_Send_Request", refused);

        // Clicking Mei's row opens bag 7. The window shows the share drawn, 25, after its icon
        // tag, and 2 of 3 shares drawn.
        string opened = JobRun.Logged("click " + mei, "frames 15", "show");
        Assert.Contains("server got: MSG_RedBag_Open_Request {\"red_id\":7}", opened);
        Assert.Contains("guild_hbopen_panel/Anchor/Window/lv0/l0: Mei's red bag", opened);
        Assert.Contains("guild_hbopen_panel/Anchor/Window/lv0/l1: Happy new year", opened);
        Assert.Contains("guild_hbopen_panel/Anchor/Window/lv0/rl1: [I=1,34,34]#ui_icon_1:xianyu[/I]25", opened);
        Assert.Contains("guild_hbopen_panel/Anchor/Window/lv0/rl2: 2/3 drawn", opened);

        Assert.Contains("/l0: Bob", opened);
        // The windows close in the reverse order of opening: the open bag, the red bag list, then
        // the chat.
        JobRun.Do("click guild_hbopen_panel/Anchor/Window/lv0/closebtn", "click " + Give + "lv0/bquit", "click chat_panel/CloseBtn", "frames 2");
        Assert.DoesNotContain("window guild_", JobRun.Do("show"));
    }

    // From the character window's skills tab to the guild skills window, on its learn tab.
    static string OpenGuildSkills()
    {
        EnterWorldAfresh();
        // ShowGuildSkills goes through the character window each time, so a test can show the
        // skills again after a server message without entering again.
        return ShowGuildSkills();
    }

    static string ShowGuildSkills()
    {
        return JobRun.Logged("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/property", "frames 5",
            "click property_background_panel/rAnchor/Tab2", "frames 10",
            "click property_skill_panel/Anchor/Window0/Btn0", "frames 10", "show");
    }

    // Swift Step's learn button, for more than the guild researched: the code refuses, nothing is sent.
    static void SwiftStepIsRefused()
    {
        // item(Clone)[1] is the second row, Swift Step.
        string refused = JobRun.Logged("click " + Learn + "item(Clone)[1]/btn0", "frames 5", "show");
        Assert.Contains("The guild must research this skill further first", refused);
        Assert.DoesNotContain("server got: MSG_SkillLearn_Request", refused);
        Assert.DoesNotContain("window affirm_panel", refused);
    }

    static void CloseGuildSkills()
    {
        // Closing the skills window and then the character window must leave neither guild skills
        // window visible.
        JobRun.Do("click guild_skill_study_panel/trAnchor/Btn0", "frames 2", "click property_background_panel/trAnchor/Btn0", "frames 2");
        Assert.False(GameUIManager.instance.IsPanelVisible("guild_skill_study_panel"));
        Assert.False(GameUIManager.instance.IsPanelVisible("guild_skill_research_panel"));
    }

    [Fact]
    public void LearningAGuildSkillStopsAtTheLevelTheGuildResearched()
    {
        string skills = OpenGuildSkills();
        Assert.Contains("server got: MSG_GuildSkillInfo_Request {}", skills);
        // Iron Body is at level 1 of the 2 researched, and learning the next level costs 100.
        Assert.Contains(Learn + "item(Clone)/l0: Iron Body(1/2级)", skills);
        Assert.Contains(Learn + "item(Clone)/p1/l2value: 100", skills);
        Assert.Contains(Learn + "item(Clone)[1]/l0: Swift Step(1/1级)", skills);

        // The confirm names the cost, and on b1 the learn request carries Iron Body's id 2001; the
        // row then shows 2/2 and the next cost, 200.
        string learned = JobRun.Logged("click " + Learn + "item(Clone)/btn0", "frames 3", "show", "click affirm_panel/Anchor/Window/b1", "frames 10", "show");
        Assert.Contains("affirm_panel/Anchor/Window/content: Learn this skill for 100 contribution?", learned);
        Assert.Contains("server got: MSG_SkillLearn_Request {\"secial_id\":2001}", learned);
        Assert.Contains(Learn + "item(Clone)/l0: Iron Body(2/2级)", learned);
        Assert.Contains(Learn + "item(Clone)/p1/l2value: 200", learned);

        // Swift Step is learned as far as the guild researched it: the code refuses, nothing is sent.
        SwiftStepIsRefused();
        CloseGuildSkills();
    }

    [Fact]
    public void AGuildSkillTheGuildHasNotResearchedIsRefusedByTheCode()
    {
        EnterWorldAfresh();
        // The guild's skill tower now holds Iron Body only: Swift Step is not researched.
        ZentaRix.PBSkillStudyInfoResponse tower = new ZentaRix.PBSkillStudyInfoResponse { ret_code = 1 };
        tower.skill_tower_level.Add(new ZentaRix.PBSkillStudy { secial_id = 2001, level = 2 });
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_SkillStudyInfo_Response, tower);
        // The skills window is opened afresh so it is built from the new tower.
        string skills = ShowGuildSkills();
        Assert.Contains(Learn + "item(Clone)[1]/l0: Swift Step(not researched)", skills);

        SwiftStepIsRefused();
        CloseGuildSkills();
    }

    [Fact]
    public void ResearchingAGuildSkillSpendsTheGuildsFundsOrIsRefusedWhenTheyAreShort()
    {
        OpenGuildSkills();
        // Tab1 is the research tab. It asks for the guild's research state and shows the funds,
        // 5000.
        string tab = JobRun.Logged("click guild_skill_study_panel/rAnchor/Tab1", "frames 10", "show");
        Assert.Contains("server got: MSG_SkillStudyInfo_Request {}", tab);
        Assert.Contains("guild_skill_research_panel/Anchor/Window/p2/$l2_1: 5000", tab);
        Assert.Contains(Research + "item(Clone)/l0: Iron Body", tab);
        Assert.Contains(Research + "item(Clone)/p1/l2value: 6000", tab);
        Assert.Contains(Research + "item(Clone)[1]/l3: 1级", tab);
        Assert.Contains(Research + "item(Clone)[1]/p1/l2value: 1000", tab);

        // Researching Swift Step (id 2002) costs 1000. Once confirmed, it raises the level from 1
        // to 2 and leaves 4000 of the 5000.
        string researched = JobRun.Logged("click " + Research + "item(Clone)[1]/btn0", "frames 3", "show", "click affirm_panel/Anchor/Window/b1", "frames 10", "show");
        Assert.Contains("affirm_panel/Anchor/Window/content: Research this skill for 1000 guild funds?", researched);
        Assert.Contains("server got: MSG_SkillStudy_Request {\"secial_id\":2002}", researched);
        Assert.Contains(Research + "item(Clone)[1]/l3: 2级", researched);
        Assert.Contains("guild_skill_research_panel/Anchor/Window/p2/$l2_1: 4000", researched);

        // Iron Body's next level costs more than the guild has: the server refuses with its code.
        string refused = JobRun.Logged("click " + Research + "item(Clone)/btn0", "frames 3", "click affirm_panel/Anchor/Window/b1", "frames 10", "show");
        Assert.Contains("server got: MSG_SkillStudy_Request {\"secial_id\":2001}", refused);
        Assert.Contains("The guild's funds are too low for this research", refused);
        // The refusal keeps Iron Body at 2级.
        Assert.Contains(Research + "item(Clone)/l3: 2级", refused);
        CloseGuildSkills();
    }

    [Fact]
    public void TheManorWarsBiddingListsTheBidsRefusesTooLowABidAndTakesCloudsBid()
    {
        EnterWorldAfresh();
        // Tab2 is the activities tab, and the first activity, the manor war, is the one shown.
        string tab = JobRun.Logged("click " + Menu, "frames 10", "click guild_background_panel/rAnchor/Tab2", "frames 10", "show");
        Assert.Contains(Activity + "list/ListView/item(Clone)/Label1: [b]Manor War[/b]", tab);
        Assert.Contains(Activity + "list/ListView/item(Clone)[1]/Label1: [b]Red Bags[/b]", tab);
        Assert.Contains(Activity + "Label3: Manor War", tab);
        Assert.Contains(Activity + "kuafu/Btn1/l1: Watch the battle", tab);

        // Bidding, not fighting: there is no battle to watch yet.
        Assert.Contains("The battle can be watched in the second and third rounds only", JobRun.Logged("click " + Activity + "kuafu/Btn1", "frames 5", "show"));

        string bids = JobRun.Logged("click " + Activity + "kuafu/Btn0", "frames 10", "show");
        // The bidding button asks for the sign-up info with force true.
        Assert.Contains("server got: MSG_SPMonorBat_SignInfo_Request {\"match_id\":0,\"force\":true}", bids);
        Assert.Contains(Bidding + "time: Bidding ends in 01h00m00s", bids);
        Assert.Contains(Bidding + "list/ListView/cache/l3: Moon", bids);
        Assert.Contains(Bidding + "list/ListView/cache[1]/l3: Sun", bids);
        Assert.Contains(Bidding + "note/Label: Your guild has not bid yet", bids);

        // Btn1 opens the bid window showing the funds, 5000, and 300 is refused there before
        // anything is sent.
        string low = JobRun.Logged("click " + Bidding + "Btn1", "frames 5", "type " + Bid + "Input 300", "click " + Bid + "Btn1", "frames 5", "show");
        Assert.Contains(Bid + "funds: 5000", low);
        Assert.Contains("The bid is below the lowest bid allowed", low);
        Assert.DoesNotContain("server got: MSG_SPMonorBat_Sign_Request", low);

        string bid = JobRun.Logged("type " + Bid + "Input 1500", "click " + Bid + "Btn1", "frames 10", "show");
        // A bid of 1500 is sent as append_cost. The bid window closes, and Cloud comes in second,
        // between Moon and Sun.
        Assert.Contains("server got: MSG_SPMonorBat_Sign_Request {\"match_id\":0,\"append_cost\":1500}", bid);
        Assert.DoesNotContain("window lingdi_jingjia_panel", bid);
        Assert.Contains(Bidding + "mine/l1: Rank 2", bid);
        Assert.Contains(Bidding + "mine/l3: Cloud", bid);
        Assert.Contains(Bidding + "list/ListView/cache[1]/l3: Cloud", bid);
        // The guild's funds drop by the bid: 5000 - 1500 = 3500.
        Assert.Equal(3500, GuildManager.GetInstance().m_MyGuildDetail.guild_money);

        JobRun.Do("click " + Bidding + "Btn0", "frames 2");
        Assert.DoesNotContain("window lingdi_", JobRun.Do("show"));
        Assert.DoesNotContain("window guild_", JobRun.Do("click guild_background_panel/trAnchor/Btn0", "frames 2", "show"));
    }

    [Fact]
    public void EnteringTheEndedManorWarShowsItsSummary()
    {
        EnterWorldAfresh();
        // An ActEnd notice moves the manor war to its end, so the activity's Btn0 sends an enter
        // request instead of opening the bidding.
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_SPMonorBattleInfo_Notice,
            new ZentaRix.PBMsgMonorBattleInfoNotice { battle_type = ZentaRix.PBBattleType.eBattleType_ActEnd });
        string enter = JobRun.Logged("click " + Menu, "frames 10", "click guild_background_panel/rAnchor/Tab2", "frames 10",
            "click " + Activity + "Btn0", "frames 5");
        Assert.Contains("server got: MSG_SPMonorBat_Enter_Monor_Request {}", enter);

        // The settle notice carries the win, two ranked guilds and one reward of 5 of sheet
        // 400001.
        ZentaRix.PBMonorBattleSettleNotice settle = new ZentaRix.PBMonorBattleSettleNotice { is_win = true };
        settle.rank_list.Add(new ZentaRix.PBMonorRank { rank = 1, guild_name = "Cloud", guild_id = 1, score = 820 });
        settle.rank_list.Add(new ZentaRix.PBMonorRank { rank = 2, guild_name = "Moon", guild_id = 2, score = 560 });
        settle.reward_list.Add(new ZentaRix.PBMsgItemQuantity { sheet_id = 400001, count = 5 });
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_SPMonorBattle_RaceOne_Settle_Notice, settle);
        string summary = JobRun.Do("frames 5", "show");
        const string Summary = "lingdi_jiesuan_panel/Anchor/";
        // The top labels show Cloud's rank, score and name, and the second ranked guild fills the
        // list's second row.
        Assert.Contains(Summary + "l5: 1", summary);
        Assert.Contains(Summary + "l6: 820", summary);
        Assert.Contains(Summary + "l7: Cloud", summary);
        Assert.Contains(Summary + "it1/l_num: ×5", summary);
        Assert.Contains(Summary + "listview/ListView/item(Clone)[1]/l2: Moon", summary);
        Assert.Contains(Summary + "listview/ListView/item(Clone)[1]/l3: 560", summary);

        // Too early a tap on back is ignored; seconds later it closes the summary.
        Assert.Contains("window lingdi_jiesuan_panel", JobRun.Do("click " + Summary + "back", "frames 2", "show"));
        Assert.DoesNotContain("window lingdi_jiesuan_panel", JobRun.Do("frames 100", "click " + Summary + "back", "frames 2", "show"));
        // The stage goes back to Sign so later tests find the war in bidding again.
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_SPMonorBattleInfo_Notice,
            new ZentaRix.PBMsgMonorBattleInfoNotice { battle_type = ZentaRix.PBBattleType.eBattleType_Sign });
        Assert.DoesNotContain("window guild_", JobRun.Do("click guild_background_panel/trAnchor/Btn0", "frames 2", "show"));
    }

    [Fact]
    public void DonatingYuanbaoOrAnItemRaisesTheGuildsFundsAndTooMuchYuanbaoIsRefused()
    {
        EnterWorldAfresh();
        const string Donation = "guild_donation_panel/Anchor/Window/";
        string opened = JobRun.Logged("click " + Menu, "frames 10", "click " + Detail + "group1/Btn0", "frames 3", "show");
        // The donation window opens with 10 yuanbao and 1 item filled in and the funds at 5000.
        Assert.Contains(Donation + "group0/Input: [10]", opened);
        Assert.Contains(Donation + "group1/Input: [1]", opened);
        Assert.Contains(Donation + "group2/Label1: 5000", opened);

        string blue = JobRun.Logged("click " + Donation + "group0/Btn0", "frames 10", "show");
        // Donating 10 yuanbao raises the funds by 100, to 5100, both in the donation window and in
        // the details.
        Assert.Contains("server got: MSG_GuildDonate_Request {\"type\":\"eGuildDonate_Blue\",\"count\":10}", blue);
        Assert.Contains(Donation + "group2/Label1: 5100", blue);
        Assert.Contains(Donation + "group2/Label3: 100", blue);
        Assert.Contains(Detail + "group0/p1/Label12: 5100", blue);

        string item = JobRun.Logged("click " + Donation + "group1/Btn0", "frames 10", "show");
        Assert.Contains("server got: MSG_GuildDonate_Request {\"type\":\"eGuildDonate_Item\",\"count\":1}", item);
        Assert.Contains(Donation + "group2/Label1: 5050", item);

        string refused = JobRun.Logged("type " + Donation + "group0/Input 1000", "click " + Donation + "group0/Btn0", "frames 10", "show");
        // 1000 is still sent; the server refuses it, and the funds stay at 5050.
        Assert.Contains("server got: MSG_GuildDonate_Request {\"type\":\"eGuildDonate_Blue\",\"count\":1000}", refused);
        Assert.Contains("You have too little yuanbao for this donation", refused);
        Assert.Contains(Donation + "group2/Label1: 5050", refused);

        JobRun.Do("click " + Donation + "Btn0", "frames 2");
        Assert.DoesNotContain("window guild_", JobRun.Do("click guild_background_panel/trAnchor/Btn0", "frames 2", "show"));
    }

    [Fact]
    public void FoundingAGuildWithNoNameIsRefusedAndStarOpensItsHome()
    {
        EnterWorldAfresh();
        const string Establish = "guild_establish_panel/Anchor/Window/";
        // The player leaves the guild first, so the menu entry opens the join window, where the
        // create tab is.
        JobRun.Do("click " + Menu, "frames 10", "click " + Detail + "Btn3", "frames 2", "click affirm_panel/Anchor/Window/b1", "frames 10");
        string opened = JobRun.Do("click " + Menu, "frames 10", "click guild_general_panel/rAnchor/Tab1", "frames 3", "show");
        // The two found buttons show their costs: 50000 on Btn0 and 5000 on Btn1.
        Assert.Contains(Establish + "Btn0/Label1: 50000", opened);
        Assert.Contains(Establish + "Btn1/Label1: 5000", opened);

        string refused = JobRun.Logged("click " + Establish + "Btn0", "frames 10", "show");
        // An empty name is still sent, paid in gold coins for Btn0, and the server's refusal
        // leaves the create window open.
        Assert.Contains("server got: MSG_GuildCreate_Request {\"cost_type\":\"eCT_GoldCoin\",\"guild_info\":{\"guild_id\":0,\"guild_name\":\"\"", refused);
        Assert.Contains("Give the guild a name", refused);
        Assert.Contains("window guild_establish_panel", refused);

        string founded = JobRun.Logged("type " + Establish + "Input1 Star", "type " + Establish + "Input2 Shine on", "click " + Establish + "Btn1", "frames 10", "show");
        // Btn1 pays in blue diamonds; the new guild Star gets id 4, and the player is its 帮主.
        Assert.Contains("server got: MSG_GuildCreate_Request {\"cost_type\":\"eCT_BlueDiamond\",\"guild_info\":{\"guild_id\":0,\"guild_name\":\"Star\"", founded);
        Assert.DoesNotContain("window guild_establish_panel", founded);
        Assert.Contains(Detail + "group0/Label1: Star(4)", founded);
        Assert.Contains(Detail + "group0/Label10: 帮主", founded);

        Assert.DoesNotContain("window guild_", JobRun.Do("click guild_background_panel/trAnchor/Btn0", "frames 2", "show"));
        // The join window reopens on the tab last chosen (the create tab here): back to the join
        // tab a new user starts on.
        GuildManager.GetInstance().m_GuildType = GuildType.GT_Jion;
    }

    [Fact]
    public void TheJoinRulesTakeAPowerLimitOrAnyoneAndLettersTypedAreCleared()
    {
        const string Rules = "guild_setting_panel/Anchor/Window/lv1/";
        EnterWorldAfresh();
        // Btn6 opens the join rules, while the details show a power limit of 0 and the field
        // starts empty.
        string opened = JobRun.Logged("click " + Menu, "frames 10", "click " + Detail + "Btn6", "frames 3", "show");
        Assert.Contains(Detail + "group0/Label24: 0", opened);
        Assert.Contains(Rules + "ro2/InputMoney: []", opened);

        // Letters are no power: the code empties the field.
        Assert.Contains("(it holds \"\")", JobRun.Do("type " + Rules + "ro2/InputMoney abc"));

        // Ticking ro2 and typing 500 saves the limit with eGDJ_BattleScore as the join rule; the
        // window closes and the details show 500.
        string power = JobRun.Logged("click " + Rules + "ro2", "type " + Rules + "ro2/InputMoney 500", "click " + Rules + "b1", "frames 10", "show");
        Assert.Contains("\"limit_combat_power\":500,", power);
        Assert.Contains("\"direct_limit\":[\"eGDJ_BattleScore\"]", power);
        Assert.DoesNotContain("window guild_setting_panel", power);
        Assert.Contains(Detail + "group0/Label24: 500", power);
        Assert.Contains("The join rules are saved", power);

        string reopened = JobRun.Do("click " + Detail + "Btn6", "frames 3", "show");
        // Reopened, the window shows the stored rule: ro2 ticked and 500 filled in.
        Assert.Contains(Rules + "ro2/check: ticked", reopened);
        Assert.Contains(Rules + "ro2/InputMoney: [500]", reopened);
        // ro2 is unticked and ro3 ticked; the 800 typed after is still sent and shown, though the
        // rule becomes eGDJ_Direct.
        string anyone = JobRun.Logged("click " + Rules + "ro2", "click " + Rules + "ro3", "type " + Rules + "ro2/InputMoney 800", "click " + Rules + "b1", "frames 10", "show");
        Assert.Contains("\"limit_combat_power\":800,", anyone);
        Assert.Contains("\"direct_limit\":[\"eGDJ_Direct\"]", anyone);
        Assert.Contains(Detail + "group0/Label24: 800", anyone);

        Assert.DoesNotContain("window guild_", JobRun.Do("click guild_background_panel/trAnchor/Btn0", "frames 2", "show"));
    }

    [Fact]
    public void TheOtherGuildsListTheServersGuilds()
    {
        const string Others = "guild_other_panel/Anchor/";
        EnterWorldAfresh();
        // Btn7 opens the other guilds and asks for the same whole-server list as the join window.
        string list = JobRun.Logged("click " + Menu, "frames 10", "click " + Detail + "Btn7", "frames 10", "show");
        Assert.Contains("server got: MSG_GuildSearch_Request {\"guild_id\":0,\"same_city\":false}", list);
        // Rows are found with JobRun.Row, and Sun shows 25 of 40 members and power 9400.
        string sun = JobRun.Row(list, Others + "Window/listview/ListView/", "/l_name: Sun");
        Assert.Contains(sun + "/l_count: 25/40", list);
        Assert.Contains(sun + "/l_pwr: 9400", list);
        Assert.Contains("/l_name: Moon", list);

        Assert.DoesNotContain("window guild_other_panel", JobRun.Do("click " + Others + "Btn0", "frames 2", "show"));
        Assert.DoesNotContain("window guild_", JobRun.Do("click guild_background_panel/trAnchor/Btn0", "frames 2", "show"));
    }

    [Fact]
    public void OutOfTheGuildTheSearchTabListsTheGuildsOfThePlayersCity()
    {
        const string Search = "guild_search_panel/Anchor/Window/listview/ListView/";
        EnterWorldAfresh();
        // The player leaves the guild first, so the entry opens the join window.
        JobRun.Do("click " + Menu, "frames 10", "click " + Detail + "Btn3", "frames 2", "click affirm_panel/Anchor/Window/b1", "frames 10");
        string city = JobRun.Logged("click " + Menu, "frames 10", "click guild_general_panel/rAnchor/Tab2", "frames 10", "show");
        // Tab2 is the search tab. same_city true limits the list to the player's city, with Wind
        // and Moon but not Sun.
        Assert.Contains("server got: MSG_GuildSearch_Request {\"guild_id\":0,\"same_city\":true}", city);
        Assert.DoesNotContain("window guild_join_panel", city);
        Assert.Contains(JobRun.Row(city, Search, "/l_name: Wind") + "/l_count: 8/30", city);
        Assert.Contains(JobRun.Row(city, Search, "/l_name: Moon") + "/l_pwr: 5100", city);
        Assert.DoesNotContain("/l_name: Sun", city);

        // Tab0 brings back the join tab with the full list, Sun included.
        string join = JobRun.Do("click guild_general_panel/rAnchor/Tab0", "frames 5", "show");
        Assert.DoesNotContain("window guild_search_panel", join);
        Assert.Contains("/l_name: Sun", join);
        Assert.DoesNotContain("window guild_", JobRun.Do("click guild_general_panel/trAnchor/Btn0", "frames 2", "show"));
    }

    [Fact]
    public void TheCrossServerBattlesMatchShowsBothGuildsItsEntryWaitsForTheRoundAndNotBeforeTheRaces()
    {
        const string Vs = "bangpaizhan_panel/Anchor/Window/";
        EnterWorldAfresh();
        string tab = JobRun.Logged("click " + Menu, "frames 10", "click guild_background_panel/rAnchor/Tab2", "frames 10", "show");
        string battle = JobRun.Row(tab, Activity + "list/ListView/", "/Label1: [b]Cross-server Battle[/b]");
        // Choosing the row and then Btn0 opens the match window with both guilds.
        string match = JobRun.Do("click " + battle, "frames 3", "click " + Activity + "Btn0", "frames 5", "show");
        Assert.Contains(Vs + "left/l1: Cloud (level 2)", match);
        Assert.Contains(Vs + "left/l2: Power 3200", match);
        Assert.Contains(Vs + "right/l1: Sun (level 2)", match);
        Assert.Contains(Vs + "right/l0: Server local", match);

        // Btn1 asks to join battle 11 and, before the round, gets the code's message; Btn2 asks to
        // watch it.
        string enter = JobRun.Logged("click " + Vs + "Btn1", "frames 5", "click " + Vs + "Btn2", "frames 5", "show");
        Assert.Contains("server got: MSG_SPImBat_Join_Request {\"match_id\":0,\"battle_id\":11}", enter);
        Assert.Contains("The battle of this round has not begun", enter);
        Assert.Contains("server got: MSG_SPImBat_Watching_Request {\"match_id\":0,\"battle_id\":11}", enter);
        Assert.DoesNotContain("window bangpaizhan_panel", JobRun.Do("click " + Vs + "Btn0", "frames 2", "show"));

        // Still taking bids: the code's message, no match window.
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_SPImBattleInfo_Response, new ZentaRix.PBMatchBasic { match_id = 1, origin_match_id = 1, match_status = 0 });
        string early = JobRun.Do("frames 2", "click " + Activity + "Btn0", "frames 5", "show");
        Assert.Contains("The cross-server battle's races have not begun", early);
        Assert.DoesNotContain("window bangpaizhan_panel", early);
        Assert.DoesNotContain("window guild_", JobRun.Do("click guild_background_panel/trAnchor/Btn0", "frames 2", "show"));
    }

    // The match's entry taken (what stubs/GameServer/span_battle.json answers): on the battle's map 5
    // the battle's window shows the camps' scores and the kill ranking; a cast there is answered by
    // the battle's end, won or lost, whose summary shows both guilds' results; its OK, ignored at
    // first, leaves the battle for the city (the battle rules' answer to leaving).
    [Fact]
    public void TheCrossServerBattleFoughtOnItsMapEndsInItsSummaryWonOrLostAndOkLeavesIt()
    {
        const string Melee = "melee_battle_panel/Anchor/Window/";
        const string Summary = "bangpai_summary_panel/Anchor/window/";
        EnterWorldAfresh();
        // The whole battle runs twice, won then lost, and each pass starts from the guild home.
        foreach (bool won in new[] { true, false })
        {
            string tab = JobRun.Logged("click " + Menu, "frames 10", "click guild_background_panel/rAnchor/Tab2", "frames 10", "show");
            string battle = JobRun.Row(tab, Activity + "list/ListView/", "/Label1: [b]Cross-server Battle[/b]");
            string join = JobRun.Logged("click " + battle, "frames 3", "click " + Activity + "Btn0", "frames 5",
                "click bangpaizhan_panel/Anchor/Window/Btn1", "frames 5");
            Assert.Contains("server got: MSG_SPImBat_Join_Request {\"match_id\":0,\"battle_id\":11}", join);
            // ret_code 1 accepts the join, and the map change that follows puts the player on map
            // 5.
            JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_SPImBat_Join_Response, new ZentaRix.PBResponseJoinBattle { ret_code = 1, match_id = 1 });
            JobRun.ServerSendsNamed("CONNECTION:USER_CHAR", 5136000, -16000, 0, 0f, (ushort)5);   // the server's map change: position, heading, map
            ZentaRix.PBIMBattleMemberSync sync = new ZentaRix.PBIMBattleMemberSync { battle_id = 11 };
            sync.members.Add(new ZentaRix.PBMemberSync { name = "Gus", player_id = 1, role_id = 1, camp_id = 3, area_score = 40 });
            sync.members.Add(new ZentaRix.PBMemberSync { name = "Tao", player_id = 7, role_id = 7, camp_id = 4, area_score = 30 });
            sync.camps.Add(new ZentaRix.PBIMBattleCampInfo { camp_id = 4, score = 450, gateway_id = 12, guild_name = "Sun" });
            sync.camps.Add(new ZentaRix.PBIMBattleCampInfo { camp_id = 3, score = 600, gateway_id = 11, guild_name = "Cloud" });
            // 120 frames let the map change finish before the member sync comes.
            JobRun.Do("frames 120");
            JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_SPImBat_Member_Info_Sync, sync);
            string map = JobRun.Do("frames 2", "show");
            Assert.Equal(5, GameClient.GetInstance().MapID);
            Assert.DoesNotContain("quest_tracking_panel", map);
            // Cloud's camp shows as blue at 600 of 1000 and Sun's as red at 450, and Tao's row has
            // his 30 points.
            Assert.Contains(Melee + "blue/l1: Cloud", map);
            Assert.Contains(Melee + "blue/l2: 600/1000", map);
            Assert.Contains(Melee + "red/l2: 450/1000", map);
            Assert.Contains(Melee + "lv1/l1: 1", map);
            Assert.Contains(JobRun.Row(map, Melee + "lv1/listview/ListView/", "/rl1: Tao") + "/rl2: 30", map);

            // The cast is only checked to be sent: s0's suite 1001 on the won pass, s1's 1002 on
            // the lost one.
            Assert.Contains("server got: MSG_UseSkill_Request {\"suite_id\":" + (won ? 1001 : 1002),
                JobRun.Logged("click battle_interface_panel/BRAnchor/Window/skill/s" + (won ? 0 : 1) + "/b1", "frames 5"));
            // battle_end 3 with Cloud on 1000 ends the won pass, and 4 with Sun on 1000 ends the
            // lost one.
            ZentaRix.PBImpBattleEnd end = new ZentaRix.PBImpBattleEnd { battle_id = 11, battle_end = won ? 3 : 4, score_a = won ? 1000 : 600, score_b = won ? 450 : 1000,
                camp_a = new ZentaRix.PBRewardCamp { camp = new ZentaRix.PBCamp { externId = 1, name = "Cloud", externGWId = 11 } },
                camp_b = new ZentaRix.PBRewardCamp { camp = new ZentaRix.PBCamp { externId = 3, name = "Sun", externGWId = 12 } } };
            end.camp_a.member_reward_list.Add(new ZentaRix.PBMemberReward { member = new ZentaRix.PBMemberSync { name = "Gus" } });
            end.camp_b.member_reward_list.Add(new ZentaRix.PBMemberReward { member = new ZentaRix.PBMemberSync { name = "Tao" } });
            JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_SPImBat_Battle_End_Imp, end);
            string summary = JobRun.Do("frames 5", "show");
            Assert.DoesNotContain("window melee_battle_panel", summary);
            Assert.DoesNotContain("window main_interface_panel", summary);
            // The summary replaces the battle and main windows and lists each camp with its score.
            Assert.Contains(Summary + "group0/l0: Cloud (纵横, server local): " + (won ? 1000 : 600), summary);
            Assert.Contains(Summary + "group0/l2: Sun (逍遥, server local): " + (won ? 450 : 1000), summary);
            Assert.Contains("/p1/l0: Tao", summary);
            // The title sprite differs between the won and the lost pass.
            Assert.Equal(won ? "shengli" : "shibai", GameUIManager.instance.GetWindow("bangpai_summary_panel").transform.Find("Anchor/window/title0").GetComponent<UISprite>().spriteName);

            // The first OK, clicked at once, sends nothing. After 100 frames it asks to leave, and
            // the player is back on map 1 with the quest tracker.
            Assert.DoesNotContain("MSG_DungeonLeave_Request", JobRun.Logged("click " + Summary + "b1", "frames 5"));
            string left = JobRun.Logged("frames 100", "click " + Summary + "b1", "frames 120", "show");
            Assert.Contains("server got: MSG_DungeonLeave_Request {}", left);
            Assert.Equal(1, GameClient.GetInstance().MapID);
            Assert.Contains("main_interface_panel/quest_tracking_panel", left);
            Assert.DoesNotContain("window bangpai_summary_panel", left);
        }
        // The activities keep the battle chosen: the first (the manor war) again for the other jobs.
        JobRun.Do("click " + Menu, "frames 10", "click guild_background_panel/rAnchor/Tab2", "frames 10",
            "click " + Activity + "list/ListView/item(Clone)", "frames 3", "click guild_background_panel/trAnchor/Btn0", "frames 2");
    }

    [Fact]
    public void InTheManorWarsFirstRaceTheFlagIsRefusedAndTheGateTakesThePlayerToItsFightAndRanks()
    {
        const string Enter = "lingdizhan_panel/Anchor/Window/";
        const string Fight = "lingdi_fight_panel/Anchor1/Window/";
        EnterWorldAfresh();
        // RaceOne puts the manor war in its first race, so the entry opens the gate window without
        // sending an enter request.
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_SPMonorBattleInfo_Notice,
            new ZentaRix.PBMsgMonorBattleInfoNotice { battle_type = ZentaRix.PBBattleType.eBattleType_RaceOne });
        string entry = JobRun.Logged("click " + Menu, "frames 10", "click guild_background_panel/rAnchor/Tab2", "frames 10",
            "click " + Activity + "Btn0", "frames 5", "show");
        Assert.Contains(Enter + "b1/Label: The gate", entry);
        Assert.DoesNotContain("MSG_SPMonorBat_Enter_Monor_Request", entry);

        // The flag, b2, asks the server and is refused with its message.
        string flag = JobRun.Logged("click " + Enter + "b2", "frames 10", "show");
        Assert.Contains("server got: MSG_SPMonorBat_BattleFlag_Request {}", flag);
        Assert.Contains("This part of the manor war is not under way", flag);

        // The gate sends the fight request; after 120 frames the player is on map 3 with the fight
        // window's ranks.
        string gate = JobRun.Logged("click " + Enter + "b1", "frames 120", "show");
        Assert.Contains("server got: MSG_SPMonorBat_MonorFight_Request {}", gate);
        Assert.Equal(3, GameClient.GetInstance().MapID);
        Assert.DoesNotContain("window lingdizhan_panel", gate);
        Assert.Contains(Fight + "lv1/l1: Cloud", gate);
        Assert.Contains(Fight + "lv1/l2: 120", gate);
        string moon = JobRun.Row(gate, Fight + "lv1/listview/ListView/", "/rl1: Moon");
        Assert.Contains(moon + "/rl2: 90", gate);
        Assert.Contains("/rl1: Sun", gate);

        // b1 and b2 switch the ranks between shown and hidden, as their labels show.
        Assert.Contains(Fight + "b2/Label: Hide", JobRun.Do("click " + Fight + "b1", "frames 30", "show"));
        Assert.Contains(Fight + "b1/Label: Ranks", JobRun.Do("click " + Fight + "b2", "frames 30", "show"));

        // The race's end closes the fight; its summary's back leaves the map.
        ZentaRix.PBMonorBattleSettleNotice settle = new ZentaRix.PBMonorBattleSettleNotice { is_win = true };
        settle.rank_list.Add(new ZentaRix.PBMonorRank { rank = 1, guild_name = "Cloud", guild_id = 1, score = 120 });
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_SPMonorBattle_RaceOne_Settle_Notice, settle);
        Assert.DoesNotContain("window lingdi_fight_panel", JobRun.Do("frames 5", "show"));
        // The 100 frames outlast the time during which the summary's back is ignored.
        JobRun.Do("frames 100", "click lingdi_jiesuan_panel/Anchor/back", "frames 120");
        Assert.Equal(1, GameClient.GetInstance().MapID);
        // The stage returns to Sign for the other tests.
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_SPMonorBattleInfo_Notice,
            new ZentaRix.PBMsgMonorBattleInfoNotice { battle_type = ZentaRix.PBBattleType.eBattleType_Sign });
    }

    [Fact]
    public void ARedBagGivenOrWaitingOnEnteringIsOfferedButNotOverTheChat()
    {
        const string Offer = "equip_suggestion_panel/Anchor/Window/";
        EnterWorldAfresh();
        ZentaRix.PBMSGRedBagNotice bob = new ZentaRix.PBMSGRedBagNotice
        {
            red_bag = new ZentaRix.PBRedBag
            {
                red_id = 8, send_val = 60, red_des = "For the gate",
                send_char = new ZentaRix.PBRedBagChar { role_id = 2, char_id = 2, char_name = "Bob", char_level = 12, char_role = 1 }
            }
        };
        // A new bag notice, with no other window open, brings up the offer window.
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_RedBag_Notice, bob);
        string offer = JobRun.Do("frames 5", "show");
        Assert.Contains(Offer + "l3: A red bag waits in your guild", offer);
        Assert.Contains(Offer + "it1/l_name: Red Bag", offer);   // the red bag's item sheet, 280001111.sitem
        Assert.Contains(Offer + "b2/l: Have a look", offer);

        // Have a look asks for the list and swaps the offer for the red bag list.
        string bags = JobRun.Logged("click " + Offer + "b2", "frames 10", "show");
        Assert.Contains("server got: MSG_RedBag_List_Request {}", bags);
        Assert.DoesNotContain("window equip_suggestion_panel", bags);
        Assert.Contains("guild_hbgive_panel/Anchor/Window/lv0/list/ListView/items/", bags);
        JobRun.Do("click guild_hbopen_panel/Anchor/Window/lv0/closebtn", "click guild_hbgive_panel/Anchor/Window/lv0/bquit", "frames 2");

        // On entering, the first red bag list (Mei's bag, not drawn) is offered.
        string login = JobRun.Logged(() =>
        {
            // The login notice goes in inside Logged, so the list request it causes is captured.
            JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_RedBag_Login_Notice, new ZentaRix.PBMSGRedBagLoginNotice { is_localshard = 0 });
            return JobRun.Do("frames 10", "show");
        });
        Assert.Contains("server got: MSG_RedBag_List_Request {}", login);
        Assert.Contains(Offer + "b2/l: Have a look", login);
        // b1 dismisses the offer.
        JobRun.Do("click " + Offer + "b1", "frames 2");

        // Over the chat the code offers nothing.
        JobRun.Do("click main_interface_panel/menu_panel/CAnchor/Window/Chat/Btn0", "frames 2");
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_RedBag_Notice, bob);
        // With the chat open the notice brings no offer, and none appears after the chat closes
        // either.
        Assert.DoesNotContain("window equip_suggestion_panel", JobRun.Do("frames 5", "show"));
        JobRun.Do("click chat_panel/CloseBtn", "frames 2");
        Assert.DoesNotContain("window equip_suggestion_panel", JobRun.Do("show"));
    }
}
