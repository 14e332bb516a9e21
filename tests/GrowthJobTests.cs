using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using FenteDex;
using Xunit;

// The growth jobs from the start, as a player does them: the attributes the server gave (the
// character window from the main menu), changing the name with a book from the bag, training a
// meridian and a xinfa, raising an acupoint of the cultivation, and changing the line (branch)
// from the settings, wearing a title and changing the job (the windows an NPC function's event link
// opens). Each test stays in the world, but the job change, which goes back to the login.
public class GrowthJobTests
{
    const string Rename = "rename_panel/Anchor/Window/";
    const string Attribute = "property_attribute_panel/Anchor/Window/list/";
    const string Meridian = "property_jingmai_panel/Anchor/Window/";
    const string XinFa = "property_xinfa_panel/Anchor/Window/";
    const string Lines = "chanel_panel/Anchor/window/";
    const string XiuXian = "xiuxian_panel/Anchor/Window/";

    // The path of the line window's row showing text (its rows are named by the list view).
    static string LineRow(string screen, string text)
    {
        string line = screen.Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(Lines + "listview/ListView/") && l.EndsWith("/btn/l1: " + text));
        return line.Substring(0, line.IndexOf("/btn/l1: "));
    }

    [Fact]
    public void TheMainMenuOpensTheCharacterWindowOnTheAttributesTheServerGave()
    {
        WorldJobTests.EnterWorld();
        string log = JobRun.Logged("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/property", "frames 5", "show");
        // The property notice of the entry went through MsgProperty to PropertyManager; the menu
        // entry opens the character window on its attributes tab.
        Assert.Equal(12, PropertyManager.GetInstance().GetPropertyValue(CharPropertyType.CPT_Str));
        Assert.Equal(320, PropertyManager.GetInstance().GetPropertyValue(CharPropertyType.CPT_MaxHP));
        Assert.Contains("window property_background_panel (CPropertyBackgroundPanel)", log);
        // The tab's own window lists them in ProItem rows, attack as its min-max.
        Assert.Contains(Attribute + "item0/name: Strength\n  " + Attribute + "item0/value: 12", log);
        Assert.Contains(Attribute + "item5/name: Max HP\n  " + Attribute + "item5/value: 320", log);
        Assert.Contains(Attribute + "item7/value: 20-26", log);
        // A new notice from the server redraws the rows (PropertyManager's GECharacterProperty).
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_RefreshProperty_Notice, EntryProperty(13));
        Assert.Contains(Attribute + "item0/value: 13", JobRun.Do("frames 2", "show"));
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_RefreshProperty_Notice, EntryProperty(12));
        JobRun.Do("click property_background_panel/trAnchor/Btn0", "frames 2");
        Assert.False(GameUIManager.instance.IsPanelVisible("property_background_panel"));
        Assert.False(GameUIManager.instance.IsPanelVisible("property_attribute_panel"));
    }

    // A property's title held shows its tip (PropertyTipsManager: property_tips_panel, the static
    // string of the property's type); let go, the tip closes.
    [Fact]
    public void HoldingAPropertysTitleShowsItsTip()
    {
        WorldJobTests.EnterWorld();
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/property", "frames 5");
        string screen = JobRun.Do("press " + Attribute + "item0/name", "frames 2", "show");
        Assert.Contains("property_tips_panel/Anchor/Window/Label1: Strength raises your attack.", screen);
        screen = JobRun.Do("press " + Attribute + "item4/name", "frames 2", "show");
        Assert.Contains("property_tips_panel/Anchor/Window/Label1: Constitution raises your defence.", screen);
        JobRun.Do("release", "click property_background_panel/trAnchor/Btn0", "frames 2");
        Assert.False(GameUIManager.instance.IsPanelVisible("property_tips_panel"));
    }

    // The values rules/growth.json sends at the connection, with another strength.
    static ZentaRix.PBMsgRefreshPropertyNotice EntryProperty(uint strength)
    {
        return new ZentaRix.PBMsgRefreshPropertyNotice { Level = 1, CharProperty = new ZentaRix.PBMsgCharProperty {
            CurHP = 320, MaxHP = 320, CurMP = 150, MaxMP = 150, Str = strength, Wis = 8, Sta = 10, Spr = 7, Con = 9,
            PAttackMin = 20, PAttackMax = 26, PDefence = 15, MDefence = 11 } };
    }

    // The change-name book stubs/GameServer/rename_book.json gives at the connection (cell 15),
    // handed to the client's own dispatch as the game server's frame.
    static void RenameBookComes()
    {
        ZentaRix.PBMsgItemAddInform add = new ZentaRix.PBMsgItemAddInform { inv_type = 2 };
        add.item_list.Add(new ZentaRix.PBMsgInvSlot { slot = 15, sheet_id = 300003, quantity = 1 });
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_ItemAdd_Response, add);
    }

    [Fact]
    public void TheBagsChangeNameBookOpensTheRenameWhichRefusesAnEmptyNameAndSendsATypedOne()
    {
        WorldJobTests.EnterWorld();
        RenameBookComes();
        string bag = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/bag", "frames 5", "show");
        string cell = bag.Split('\n').Select(l => l.Trim()).First(l => l.EndsWith("/l_name: 更名符"));
        // The book's tip offers its special use (bag_use.xml), which opens the rename on its cell.
        string log = JobRun.Logged("click " + cell.Substring(0, cell.IndexOf("/l_name")) + "/b1", "frames 3",
            "click tips_panel/Anchor/Window0/list/btn0", "frames 2", "click " + Rename + "b1", "frames 5", "show");
        Assert.Contains("window rename_panel (ChangeName)", log);
        Assert.DoesNotContain("server got: MSG_CharNameChange_Request", log);
        Assert.Contains("Type a new name", log);
        log = JobRun.Logged("type " + Rename + "AccountInput Wendy2", "click " + Rename + "b1", "frames 10", "show");
        Assert.Contains("server got: MSG_CharNameChange_Request {\"item_slot\":15,\"new_name\":\"Wendy2\"}", log);
        Assert.Contains("Name changed", log);
        Assert.False(GameUIManager.instance.IsPanelVisible("rename_panel"));
        // The answer used the book up: its cell is empty.
        Assert.DoesNotContain("更名符", log);
        JobRun.Do("click package_panel/trAnchor/Btn0", "frames 2");
    }

    [Fact]
    public void TheMeridianTabShowsTheServersPointsAndTrainsAnOpenOneButNotOneShortOfItems()
    {
        WorldJobTests.EnterWorld();
        string log = JobRun.Logged("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/property", "frames 5",
            "click property_background_panel/rAnchor/Tab5", "frames 10", "show");
        // The tab asks the server for the meridians; its notice opens points 0 and 1 of the sheet's
        // page, and the last open point is chosen: point 1, whose training needs 9 of 400001.sitem.
        Assert.Contains("server got: MSG_Xiuzhen_Info_Request {}", log);
        Assert.Contains(Meridian + "level: Page 1", log);
        Assert.Contains(Meridian + "right/class: Gray", log);
        Assert.Matches("right/it_cost/l_num: [0-9]+/9", log);
        // Too few items: the code names the cost item and sends nothing; a shut point says so.
        log = JobRun.Logged("click " + Meridian + "right/btn_train", "frames 5", "click " + Meridian + "nodes/item2", "frames 3", "show");
        Assert.DoesNotContain("server got: MSG_Xiuzhen_Upgrade_Request", log);
        Assert.Contains("Not enough 玄铁", log);
        Assert.Contains("This point is not open yet", log);
        // Point 0 costs one: its training reaches the server and the answer raises it to White.
        log = JobRun.Logged("click " + Meridian + "nodes/item0", "frames 3", "show");
        Assert.Contains(Meridian + "right/exp/Label: 4/10", log);
        log = JobRun.Logged("click " + Meridian + "right/btn_train", "frames 10", "show");
        Assert.Contains("server got: MSG_Xiuzhen_Upgrade_Request {\"mai_id\":0,\"chong_id\":0,\"xue_id\":0}", log);
        Assert.Contains(Meridian + "right/class: White", log);
        Assert.Contains(Meridian + "right/exp/Label: 0/20", log);
        JobRun.Do("click property_background_panel/trAnchor/Btn0", "frames 2");
    }

    [Fact]
    public void TheXinFaTabListsTheServersSlotsAndTrainingOneRaisesItsLevel()
    {
        WorldJobTests.EnterWorld();
        string log = JobRun.Logged("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/property", "frames 5",
            "click property_background_panel/rAnchor/Tab4", "frames 10", "show");
        // The info answer goes through MsgXinFa to XinFaManager, whose event presses the attack tab.
        Assert.Contains("server got: MSG_Xinfa_Info_Request {}", log);
        Assert.Contains(XinFa + "list/a0/Lable/l0: TianMen Attack", log);
        Assert.Contains(XinFa + "list/a0/Bar/Label: 50/200", log);
        Assert.Contains(XinFa + "icons/i1/l0: BaiCao Lv 1", log);
        // A slot's icon opens its upgrade view; training it is answered under the request's id.
        log = JobRun.Logged("click " + XinFa + "icons/i0", "frames 3", "click " + XinFa + "upgrade/btn_train", "frames 10", "show");
        Assert.Contains("server got: MSG_Xinfa_Upgrade_Request {\"slot_id\":1}", log);
        Assert.Contains(XinFa + "upgrade/level: Level 3", log);
        Assert.Contains(XinFa + "upgrade/exp/Label: 0/300", log);
        Assert.Contains(XinFa + "icons/i0/l0: TianMen Lv 3", log);
        JobRun.Do("click property_background_panel/trAnchor/Btn0", "frames 2");
    }

    [Fact]
    public void TheSettingsChangeTheLineToAChosenOneAndRefuseASecondChangeAtOnce()
    {
        WorldJobTests.EnterWorld();
        string screen = JobRun.Logged("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/system", "frames 5",
            "click option_panel/Anchor/Window/p1/btline", "frames 10", "show");
        // The line count (3) and the current line (1) came on connecting; the button asks again.
        Assert.Contains("server got: BRANCH:GET_LINE_NUM {}", screen);
        Assert.Contains(LineRow(screen, "1线") + "/btn/ss1: *", screen);
        string log = JobRun.Logged("click " + LineRow(screen, "2线") + "/btn", "frames 2", "click " + Lines + "Btn1", "frames 10");
        Assert.Contains("server got: BRANCH:CHANGE_LINE {\"line\":2}", log);
        Assert.False(GameUIManager.instance.IsPanelVisible("chanel_panel"));
        // The answer puts the player on line 2, which the window marks when it opens again; a
        // change asked again within the code's 1.5 seconds is refused with its message.
        screen = JobRun.Logged("click option_panel/Anchor/Window/p1/btline", "frames 10", "show");
        Assert.Contains(LineRow(screen, "2线") + "/btn/ss1: *", screen);
        log = JobRun.Logged("click " + LineRow(screen, "3线") + "/btn", "click " + Lines + "Btn1", "frames 5", "show");
        Assert.DoesNotContain("server got: BRANCH:CHANGE_LINE", log);
        Assert.Contains("Too fast, wait a moment", log);
        JobRun.Do("click " + Lines + "btn0", "click option_panel/trAnchor/Btn0", "frames 2");
    }

    // A map of 15 lines, more than the ten rows the line window's list makes (the server's notices,
    // as a hand-run rules file would send them): the window, opened once before (its list started),
    // opened on the player's line 6 shows lines 1 to 10, on line 11 lines 2 to 11, his line marked.
    [Fact]
    public void TheLineWindowOfFifteenLinesShowsTheTenLinesUpToThePlayersLine()
    {
        WorldJobTests.EnterWorld();
        const string Open = "click option_panel/Anchor/Window/p1/btline";
        const string Close = "click option_panel/trAnchor/Btn0";
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/system", "frames 5", Open, "frames 10",
            "click " + Lines + "btn0", Close, "frames 2");
        foreach (int line in new[] { 6, 11 })
        {
            // The button's answer says 3 lines again, after the window has opened.
            JobRun.ServerSendsNamed("BRANCH:NEW_LINE", (byte)line);
            JobRun.ServerSendsNamed("BRANCH:LINE_NUM", 15u);
            string screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/system", "frames 5",
                Open, "frames 10", "show");
            int[] rows = screen.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith(Lines + "listview/ListView/") && l.Contains("/btn/l1: "))
                .Select(l => int.Parse(l.Substring(l.IndexOf("/btn/l1: ") + "/btn/l1: ".Length).TrimEnd('线'))).OrderBy(n => n).ToArray();
            Assert.Equal(Enumerable.Range(line == 6 ? 1 : 2, 10), rows);
            Assert.Contains(LineRow(screen, line + "线") + "/btn/ss1: *", screen);
            JobRun.Do("click " + Lines + "btn0", Close, "frames 2");
        }
        JobRun.ServerSendsNamed("BRANCH:NEW_LINE", (byte)1);
    }

    [Fact]
    public void TheSoulTabRaisesAnAcupointOfTheChannelAndRefusesOneCostingMoreCoinThanTheBagHas()
    {
        WorldJobTests.EnterWorld();
        string log = JobRun.Logged("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/property", "frames 5",
            "click property_background_panel/rAnchor/Tab3", "frames 10", "show");
        // The player's role table (TianMen) opens the Ren channel in realm 0; the server's info has
        // no acupoint raised; the next one costs 50 coin.
        Assert.Contains("server got: MSG_XiuXianInfo_Request {}", log);
        Assert.Contains(XiuXian + "P1/top/channelName: Ren", log);
        Assert.Contains(XiuXian + "P1/top/Label3: 0/3", log);
        Assert.Contains(XiuXian + "P1/p4/Label5: 50", log);
        log = JobRun.Logged("click " + XiuXian + "P1/Btn0", "frames 10", "show");
        Assert.Contains("server got: MSG_XueWeiUp_Request {\"jing_mai_index\":900060}", log);
        Assert.Contains(XiuXian + "P1/top/Label3: 1/3", log);
        Assert.Contains(XiuXian + "P1/p4/Label5: 500", log);
        // The next acupoint costs more coin than the player has: the code refuses it, sending nothing.
        log = JobRun.Logged("click " + XiuXian + "P1/Btn0", "frames 5", "show");
        Assert.DoesNotContain("server got: MSG_XueWeiUp_Request", log);
        Assert.Contains("Not enough silver to study", log);
        JobRun.Do("click property_background_panel/trAnchor/Btn0", "frames 2");
    }

    [Fact]
    public void TheTitlesWindowShowsTheServersTitlesWearsAnOwnedOneAndRefusesOneNotWon()
    {
        const string Titles = "property_title_panel/Anchor/Window/";
        WorldJobTests.EnterWorld();
        // Elder Wu's titles function (stubs/GameServer/growth_npc.json): its event link raises
        // GEUIOPEN with the window, as the talk's button hands it to NpcFuncManager.
        NpcFuncManager.Instance.NpcFuncEvent("474:property_title_panel");
        string screen = JobRun.Do("frames 5", "show");
        // The achievement tab: Hero (owned, the server's notice at connecting) first and chosen,
        // Champion (not won) cut to four letters.
        Assert.Contains("window property_title_panel (CPropertyTitlePanel)", screen);
        Assert.Contains("/name: [S=TipNameLv2]Hero[/S]", screen);
        Assert.Contains("/name: Cham...", screen);
        Assert.Contains(Titles + "info/effect: Attack +10", screen);
        Assert.Contains(Titles + "btn_appear/Label: Wear its look", screen);
        string log = JobRun.Logged("click " + Titles + "btn_appear", "frames 10", "show");
        Assert.Contains("server got: MSG_ChangeCharacterTitle_Request {\"title_sheet\":900101,\"type\":\"EUseType_Apperance\"}", log);
        Assert.Contains(Titles + "btn_appear/Label: Take off its look", log);
        Assert.Contains(Titles + "info/s1/Label: look worn", log);
        // A title not won offers only the code's refusal.
        string champion = log.Split('\n').Select(l => l.Trim()).First(l => l.EndsWith("/name: Cham..."));
        log = JobRun.Logged("click " + champion.Substring(0, champion.IndexOf("/name: ")), "frames 2", "click " + Titles + "btn_invalid", "frames 2", "show");
        Assert.DoesNotContain("btn_appear", log);
        Assert.Contains("You have not won this title yet.", log);
        Assert.DoesNotContain("server got: MSG_ChangeCharacterTitle_Request", log);
        JobRun.Do("click " + Titles + "btn_close", "frames 2");
    }

    [Fact]
    public void TheJobChangeRefusesTooFewOfItsCostAndChangesToTheChosenJobBackToTheLogin()
    {
        const string Jobs = "changerole_panel/Anchor/Window/";
        WorldJobTests.EnterWorld();
        // The bag as the connection gave it: five 玄铁 (cell 7), the treasure chest's two (cell 12)
        // not yet come.
        ZentaRix.PBMsgItemRemoveInform taken = new ZentaRix.PBMsgItemRemoveInform { inv_type = 2, op_type = 6 };
        taken.item_list.Add(new ZentaRix.PBMsgInvSlot { slot = 12 });
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_ItemRm_Response, taken);
        // Elder Wu's job change function (stubs/GameServer/growth_npc.json): its event link.
        NpcFuncManager.Instance.NpcFuncEvent("474:changerole_panel");
        string screen = JobRun.Do("frames 5", "show");
        // The first job of change_role_config (BaiCao) is chosen; the player's own (TianMen) is
        // marked current; the change costs six 玄铁 (change_job.xml), more than the bag holds.
        Assert.Contains(Jobs + "zyselect/Tab0/ss_class: chosen", screen);
        Assert.Contains(Jobs + "zyselect/Tab1/dangqian: current", screen);
        Assert.Contains(Jobs + "it1/l_num: 5/6", screen);
        string log = JobRun.Logged("click " + Jobs + "btn1", "frames 5", "show");
        Assert.Contains("Not enough items to change class", log);
        Assert.DoesNotContain("server got: MSG_ChangeJob_Query_Request", log);
        // The chest's two 玄铁 come (its use's answer): the count is redrawn and the query goes.
        ZentaRix.PBMsgItemAddInform add = new ZentaRix.PBMsgItemAddInform { inv_type = 2 };
        add.item_list.Add(new ZentaRix.PBMsgInvSlot { slot = 12, sheet_id = 400001, quantity = 2 });
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_ItemAdd_Response, add);
        Assert.Contains(Jobs + "it1/l_num: 7/6", JobRun.Do("frames 2", "show"));
        log = JobRun.Logged("click " + Jobs + "btn1", "frames 10", "show");
        Assert.Contains("server got: MSG_ChangeJob_Query_Request {\"dst_role\":2}", log);
        Assert.Contains("changeback_panel/Anchor/Window/l1: Change your job to BaiCao?", log);
        Assert.Contains("changeback_panel/Anchor/Window/p2/l_cost: 2万", log);
        // The change is answered done: the client goes back to the login.
        log = JobRun.Logged("click changeback_panel/Anchor/Window/b2", "frames 10");
        Assert.Contains("server got: MSG_ChangeJob_Request {\"role\":2,\"gender\":1,\"color\":0}", log);
        JobRun.Until(GameStateType.ELogin, 10);
        Assert.Equal(GameStateType.ELogin, GameStateManager.GetInstance().GetCurrentStateType());
        JobRun.Do("frames 1");
    }

    [Fact]
    public void AnotherPlayersXinfaTabShowsTheSlotsTheServerGaveHim()
    {
        const string Friends = "friends_panel/Anchor/Window/";
        const string Other = "player_xinfa_panel/Anchor/Window/";
        WorldJobTests.EnterWorld();
        // Bob's details from his row of the friend window's recent contacts (his menu, Details),
        // then the looked-at player's xinfa tab.
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/friend", "frames 5");
        string screen = JobRun.Do("click " + Friends + "tab1", "frames 3", "show");
        string row = screen.Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(Friends + "list/ListView/") && l.EndsWith("/l0: Bob"));
        JobRun.Do("click " + row.Substring(0, row.LastIndexOf("/l0:")) + "/it1/b1", "frames 5");
        string log = JobRun.Logged("click function_menu_panel/Anchor/Window/b_help/sv/ExUIGrid/ExUIDragPanelContents/list_acc/item2",
            "frames 10", "click player_background_panel/rAnchor/Tab6", "frames 10", "show");
        Assert.Contains("server got: MSG_CharInfo_Request {\"char_id\":16793993216,", log);
        Assert.Contains("window player_xinfa_panel (CPlayerXinFaPanel)", log);
        Assert.Contains(Other + "score: 150", log);
        Assert.Contains(Other + "left/i0/l0: TianMen Lv 4", log);
        Assert.Contains(Other + "left/i1/l0: BaiCao Lv 2", log);
        // Bob's xinfa are all of the attack group, so the other tab (Tab1) shows none of them.
        string other = JobRun.Do("click " + Other + "Tab1", "frames 3", "show");
        Assert.DoesNotContain(Other + "left/i0/l0: TianMen Lv 4", other);
        Assert.DoesNotContain(Other + "left/i1/l0: BaiCao Lv 2", other);
        JobRun.Do("click player_background_panel/trAnchor/Btn0", "frames 2");
        Assert.False(GameUIManager.instance.IsPanelVisible("player_xinfa_panel"));
        GameUIManager.instance.CloseWindow("friends_panel");
    }

    [Fact]
    public void TheRadarShowsTheSceneTheLineAndTheUsersPlaceAsHeMoves()
    {
        const string Radar = "main_interface_panel/radar_panel/Anchor_Bottom/Window/o/";
        WorldJobTests.EnterWorld();
        string screen = JobRun.Do("frames 20", "show");
        Assert.Contains(Radar + "l: 无•town", screen);
        // The line the server last gave (the line change may have moved the player).
        Assert.Contains(Radar + "l3: Line " + ServerBranchManager.GetInstance().GetCurLine(), screen);
        string place = screen.Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(Radar + "l2: ("));
        // The joystick moves the user; the radar's place follows (redrawn each half second).
        screen = JobRun.Do("drag main_interface_panel/rocker_panel/Anchor/Window/Rocker 0 100", "frames 30", "show");
        Assert.Matches(@"o/l2: \(\d+, \d+\)", screen);
        Assert.DoesNotContain(place, screen);
    }
}
