using System;
using System.IO;
using System.Linq;
using Common;
using FenteDex;
using Xunit;

// The pet jobs from the start, as a player does them: the pets window from the main menu with the
// pets the server gave (the pet rules: the fox 灵狐 9001, level 5, and Puff 9002, level 3), a pet
// sent to battle and called back, renamed, released. Each job starts in the world afresh (the
// connection gives the pets again) and ends back at the login screen.
public class PetJobTests : IDisposable
{
    const string Train = "pet_train_panel/Anchor/zizhi/P1/";
    const string Rename = "pet_rename_panel/Anchor/Window/";

    // What the run printed (the game server stand-in's lines among them) while the commands ran,
    // with frames after them until the text is there (the server answers on its own thread).
    static string Logged(string until, params string[] commands)
    {
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(TextWriter.Synchronized(log));
        try
        {
            log.WriteLine(JobRun.Do(commands));
            for (int i = 0; i < 30 && !log.ToString().Contains(until); i++)
            {
                log.WriteLine(JobRun.Do("frames 5", "show"));
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    // In the world afresh with the pets window open from the main menu: what `show` printed.
    static string PetsWindow()
    {
        JobRun.Start();
        if (GameStateManager.GetInstance().GetCurrentStateType() == GameStateType.EMainGame)
        {
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
            JobRun.Do("frames 2");
        }
        WorldJobTests.EnterWorld();
        return Logged("/name: Puff", "click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/pet", "frames 5", "show");
    }

    // The list row showing the pet's name (rows are copies of one template), as `show` names it.
    static string Row(string screen, string name)
    {
        string line = screen.Split('\n').Last(l => l.Trim().StartsWith("pet_background_panel/") && l.Trim().EndsWith("/name: " + name));
        return line.Trim().Substring(0, line.Trim().Length - ("/name: " + name).Length);
    }

    public void Dispose()
    {
        if (GameStateManager.GetInstance().GetCurrentStateType() == GameStateType.EMainGame)
        {
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
            JobRun.Do("frames 2");
        }
    }

    [Fact]
    public void TheMainMenuOpensThePetsWindowWithThePetsTheServerGave()
    {
        string screen = PetsWindow();
        Assert.Contains("window pet_background_panel (CPetBackgroundPanel)", screen);
        // The fox's server name is its sheet's name, shown as the sheet's pet name.
        Assert.Contains(Row(screen, "灵狐") + "/lv: Lv.5", screen);
        Assert.Contains(Row(screen, "Puff") + "/lv: Lv.3", screen);
        Assert.Contains("window pet_train_panel (CPetTrainPanel)", screen);
        screen = Logged(Train + "name: Puff", "click " + Row(screen, "Puff"), "frames 2", "show");
        Assert.Contains(Train + "Bar1/Label: 60/100", screen);
        Assert.Contains(Train + "Bar2/Label: 3级", screen);
        Assert.Contains(Train + "l2: Power 90", screen);
        Assert.Contains(Train + "btn0/Label: Fight", screen);
        // The equipment tab asks whether the server opened its function (the mount rules' notice
        // opens it, 134).
        screen = Logged("window pet_equip_panel (CPetEquipPanel)", "click pet_background_panel/rAnchor/Tab6", "frames 3", "show");
        Assert.DoesNotContain("FuncNotOpen", screen);
        Assert.False(GameUIManager.instance.IsPanelVisible("pet_train_panel"));
        JobRun.Do("click pet_background_panel/trAnchor/Btn0", "frames 2");
        Assert.False(GameUIManager.instance.IsPanelVisible("pet_background_panel"));
        Assert.False(GameUIManager.instance.IsPanelVisible("pet_train_panel"));
    }

    [Fact]
    public void APetSentToBattleIsCalledBack()
    {
        string screen = PetsWindow();
        JobRun.Do("click " + Row(screen, "Puff"), "frames 2");
        screen = Logged(Train + "btn0/Label: Rest", "click " + Train + "btn0");
        Assert.Contains("server got: MSG_PetAcitve_Request {\"entity_id\":9002", screen);
        Assert.Equal(9002UL, PetManager.GetInstance().m_PetActiveId);
        Assert.Contains(Row(screen, "Puff") + "/select/lable: In battle", screen);
        screen = Logged(Train + "btn0/Label: Fight", "click " + Train + "btn0");
        Assert.Contains("server got: MSG_PetDeacitve_Request {\"entity_id\":9002}", screen);
        Assert.Equal(0UL, PetManager.GetInstance().m_PetActiveId);
    }

    // A recall the server refuses (a failure code in its answer) shows the code's message and
    // leaves the pet in battle.
    [Fact]
    public void APetWhoseRecallTheServerRefusesStaysInBattle()
    {
        string screen = PetsWindow();
        JobRun.Do("click " + Row(screen, "Puff"), "frames 2");
        Logged(Train + "btn0/Label: Rest", "click " + Train + "btn0");
        Assert.Equal(9002UL, PetManager.GetInstance().m_PetActiveId);
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_PetDeacitve_Response, new ZentaRix.PBPetDeactiveResponse { ret_code = 2, entity_id = 9002 });
        screen = JobRun.Do("frames 2", "show");
        Assert.Equal(9002UL, PetManager.GetInstance().m_PetActiveId);
        Assert.Contains(Row(screen, "Puff") + "/select/lable: In battle", screen);
    }

    [Fact]
    public void AnEmptyPetNameIsRefusedAndATypedOneRenamesThePet()
    {
        string screen = PetsWindow();
        JobRun.Do("click " + Row(screen, "Puff"), "frames 2", "click " + Train + "btn1", "frames 2");
        screen = Logged("Type the pet's name", "type " + Rename + "Input", "click " + Rename + "Btn1", "frames 3", "show");
        Assert.DoesNotContain("server got: MSG_PetRename_Request", screen);
        Assert.True(GameUIManager.instance.IsPanelVisible("pet_rename_panel"));
        screen = Logged(Train + "name: Fluffy", "type " + Rename + "Input Fluffy", "click " + Rename + "Btn1");
        Assert.Contains("server got: MSG_PetRename_Request {\"entity_id\":9002,\"rename\":\"Fluffy\"}", screen);
        Assert.Contains(Row(screen, "Fluffy") + "/lv: Lv.3", screen);
        Assert.False(GameUIManager.instance.IsPanelVisible("pet_rename_panel"));
    }

    // The pet config's exp pills, chosen in the level window: the bag the shipped rules give holds
    // none, so using one sends nothing and the code names the pill (a run given
    // stubs/GameServer/pet_pills.json has five and feeds them).
    [Fact]
    public void APillTheBagDoesNotHoldIsNotFedToThePet()
    {
        string screen = PetsWindow();
        JobRun.Do("click " + Row(screen, "Puff"), "frames 2", "click " + Train + "btn5", "frames 2");
        screen = Logged("高级灵兽经验丹", "click pet_level_panel/Anchor/levelup/it0/b1", "frames 2", "show");
        Assert.Contains("pet_level_panel/Anchor/levelup/Bar0/Title: Lv.3", screen);
        Assert.Contains("pet_level_panel/Anchor/levelup/Bar0/Label: 30/300", screen);
        string row = screen.Split('\n').Last(l => l.Contains("/l_name: 高级灵兽经验丹")).Trim();
        row = row.Substring(0, row.Length - "/l_name: 高级灵兽经验丹".Length);
        Assert.Contains(row + "/it/l_num: ×0", screen);
        screen = Logged("pet_level_panel/Anchor/levelup/l1: 经验 +500", "click " + row, "frames 2", "show");
        Assert.Contains("pet_level_panel/Anchor/levelup/l0: 高级灵兽经验丹", screen);
        Assert.False(GameUIManager.instance.IsPanelVisible("skill_select_panel"));
        screen = Logged("No 高级灵兽经验丹 left", "click pet_level_panel/Anchor/levelup/btn1", "frames 3", "show");
        Assert.DoesNotContain("server got: MSG_PetDrug_Request", screen);
    }

    // The grow tab trains the pet's savvy with the savvy table's pill (the pet config's savvy
    // table): without a pill chosen the code refuses, with one the aptitudes after it show and the
    // server's answer raises the savvy.
    [Fact]
    public void TrainingWithoutAPillIsRefusedAndWithOneRaisesTheSavvy()
    {
        const string Grow = "pet_grow_panel/Anchor/train/";
        string screen = PetsWindow();
        JobRun.Do("click " + Row(screen, "Puff"), "frames 2");
        screen = Logged("Choose an item first", "click pet_background_panel/rAnchor/Tab2", "frames 2", "click " + Grow + "btn1", "frames 3", "show");
        Assert.Contains(Grow + "a1/l1: 150", screen);
        Assert.Contains(Grow + "l2: 悟性 0", screen);
        Assert.DoesNotContain("server got: MSG_PetGrow_Request", screen);
        screen = Logged("/l_name: 灵兽悟性丹", "click " + Grow + "it0/b1", "frames 2", "show");
        string row = screen.Split('\n').Last(l => l.Contains("/l_name: 灵兽悟性丹")).Trim();
        screen = Logged(Grow + "a1/l2: 157", "click " + row.Substring(0, row.Length - "/l_name: 灵兽悟性丹".Length), "frames 2", "show");
        Assert.Contains(Grow + "l3: 培养后悟性 1", screen);
        screen = Logged(Grow + "l2: 悟性 1", "click " + Grow + "btn1");
        Assert.Contains("server got: MSG_PetGrow_Request {\"entity_id\":9002,\"item_id\":400103,\"item_number\":1}", screen);
        Assert.Contains(Grow + "a1/l1: 157", screen);
        Assert.Contains("培养成功", screen);
    }

    // The pet arena from the main menu: the server's ranks (the opponents' power of their pets) and
    // the player's own rank, a challenge without pets in the line-up refused by the code, new
    // opponents, the battle record.
    [Fact]
    public void ThePetArenaShowsTheRanksNewOpponentsAndTheRecord()
    {
        const string Arena = "pet_pvp_panel/Anchor/Window/";
        PetsWindow();
        string screen = Logged("/l1: Ann", "click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/petpvp", "frames 3", "show");
        Assert.Contains(Arena + "rank: 我的排名 12", screen);
        Assert.Contains("server got: MSG_PetPVPBattleInfo_Request {}", screen);
        Assert.Contains(Arena + "reward: 30", screen);
        string ann = screen.Split('\n').Last(l => l.Trim().EndsWith("/l1: Ann")).Trim();
        ann = ann.Substring(0, ann.Length - "/l1: Ann".Length);
        Assert.Contains(ann + "/name: 第10名", screen);
        Assert.Contains(ann + "/l2: 战力 130", screen);
        Assert.Contains("[1]/l2: 战力 70", screen);
        screen = Logged("Set pets for the fight first", "click " + ann + "/Btn0", "frames 3", "show");
        Assert.DoesNotContain("server got: MSG_PetPvPBattle", screen);
        screen = Logged("/l1: Bob", "click " + Arena + "b_fresh", "frames 3", "show");
        Assert.Contains("server got: MSG_FlushPetPvPMatchInfo_Request {}", screen);
        screen = Logged("/l3: 防守", "click " + Arena + "b_record", "frames 3", "show");
        Assert.Contains("server got: MSG_BattleRecord_Request {}", screen);
        string won = screen.Split('\n').Last(l => l.Trim().EndsWith("/l1: Ann")).Trim();
        won = won.Substring(0, won.Length - "/l1: Ann".Length);
        Assert.StartsWith("pet_pvp_preview_panel/", won);
        Assert.Contains(won + "/l3: 进攻", screen);
        Assert.Contains(won + "/bg2/Label: 胜", screen);
        JobRun.Do("click pet_pvp_preview_panel/Anchor/Window/Btn0", "click pet_pvp_panel/trAnchor/Btn0", "frames 2");
        Assert.False(GameUIManager.instance.IsPanelVisible("pet_pvp_panel"));
    }

    // The pet arena with Puff set in the PvP line-up: a challenge to Ann asks first (fewer than three
    // pets), then is fought (the pet rules answer with its result) and the result window shows both
    // sides: won, the ranks after it and each line-up.
    [Fact]
    public void AnArenaChallengeWithPuffInTheLineUpShowsTheFightsResult()
    {
        const string Arena = "pet_pvp_panel/Anchor/Window/";
        const string Result = "pet_jiesuan_panel/Anchor/";
        PetsWindow();
        Logged("/l1: Ann", "click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/petpvp", "frames 3", "show");
        string screen = Logged(Arena + "pet1/button/l_name: Puff", "click " + Arena + "pet1/button", "frames 3",
            "click pet_battleselect_panel/Anchor/Window/list/ListView/items/template(Clone)[1]", "click pet_battleselect_panel/Anchor/Window/Btn1", "frames 3", "show");
        Assert.Contains("server got: MSG_SetPetBattleArray_Request {\"index\":1,\"pet_id\":9002,\"pet_array_type\":\"ePetArray_PvP\"}", screen);
        Assert.Contains(Arena + "score: 战力 90", screen);
        string ann = screen.Split('\n').Last(l => l.Trim().EndsWith("/l1: Ann")).Trim();
        ann = ann.Substring(0, ann.Length - "/l1: Ann".Length);
        screen = Logged("affirm_panel/Anchor/Window/content: 参战灵兽不足3只", "click " + ann + "/Btn0", "frames 3", "show");
        Assert.DoesNotContain("server got: MSG_PetBattleFight_Request", screen);
        screen = Logged(Result + "right/name: Ann", "click affirm_panel/Anchor/Window/b1", "frames 5", "show");
        Assert.Contains("server got: MSG_PetBattleFight_Request {\"key\":501,\"is_robot\":false}", screen);
        Assert.Contains(Result + "win/Label: 胜利", screen);
        Assert.Contains(Result + "left/rank: 第10名 上升2", screen);
        Assert.Contains(Result + "left/pet1/button/l_name: Puff", screen);
        Assert.Contains(Result + "right/rank: 第12名 下降2", screen);
        Assert.Contains(Result + "right/pet0/button/l_battlescore: 战力 130", screen);
        JobRun.Do("click " + Result + "Texture", "click pet_pvp_panel/trAnchor/Btn0", "frames 2");
        Assert.False(GameUIManager.instance.IsPanelVisible("pet_jiesuan_panel"));
    }

    // The guard tab (its function opened by the server) shows the guard slot of the pet config's
    // new guard levels with the chosen pet's bonus; feeding without a pet chosen is refused by the
    // code, the fox chosen shows the slot's exp after it (its sheet's 50) and is fed to it; the
    // pet is set to guard (the list shows it first, guarding) and taken back.
    [Fact]
    public void APetSetToGuardIsShownGuardingAndTakenBack()
    {
        const string Guard = "pet_guard_panel/Anchor/Window/";
        string screen = PetsWindow();
        JobRun.Do("click " + Row(screen, "Puff"), "frames 2");
        screen = Logged(Guard + "name: Puff", "click pet_background_panel/rAnchor/Tab4", "frames 3", "show");
        Assert.Contains(Guard + "lv: 1级", screen);
        Assert.Contains(Guard + "exp/Label: 20/100", screen);
        Assert.Contains(Guard + "cur/l1: 15%", screen);
        Assert.Contains(Guard + "cur/l3: 29", screen);
        Assert.Contains(Guard + "nxt/l0: 2级守护加成", screen);
        Assert.Contains(Guard + "btn0/Label: 守护", screen);
        screen = Logged("Choose a pet to guard first", "click " + Guard + "btn2", "frames 3", "show");
        Assert.DoesNotContain("server got: MSG_UpLevelPetGuard_Request", screen);
        screen = Logged("/l_name: 灵狐", "click " + Guard + "it/b1", "frames 3", "show");
        string fox = screen.Split('\n').Last(l => l.Trim().StartsWith("skill_select_panel/") && l.Trim().EndsWith("/l_name: 灵狐")).Trim();
        screen = Logged(Guard + "exp/Label: 70/100", "click " + fox.Substring(0, fox.Length - "/l_name: 灵狐".Length), "frames 3", "show");
        Assert.Contains(Guard + "lv: 1级", screen);
        screen = Logged(Guard + "tip: 选择灵兽喂养", "click " + Guard + "btn2", "frames 5", "show");
        Assert.Contains("server got: MSG_UpLevelPetGuard_Request {\"guard_slot\":0,\"eat_pet_id\":9001}", screen);
        screen = screen.Substring(screen.LastIndexOf("window pet_background_panel", StringComparison.Ordinal));
        Assert.DoesNotContain("/name: 灵狐", screen);
        Assert.Contains(Guard + "exp/Label: 70/100", screen);
        screen = Logged(Guard + "btn0/Label: 取消守护", "click " + Guard + "btn0");
        Assert.Contains("server got: MSG_TakePetGuard_Request {\"guard_slot\":0,\"entity_id\":9002}", screen);
        Assert.Contains(Row(screen, "Puff") + "/select/lable: 守护中", screen);
        Assert.True(PetManager.GetInstance().IsGuardPet(9002));
        screen = Logged(Guard + "btn0/Label: 守护", "click " + Guard + "btn0");
        Assert.Contains("server got: MSG_TakeBackPetGuard_Request {\"guard_slot\":0,\"entity_id\":9002}", screen);
        Assert.False(PetManager.GetInstance().IsGuardPet(9002));
    }

    // The skills tab shows the chosen pet's skills (of the battle config): a skill's tip, an empty
    // slot's message; picking a skill without a book is refused by the code.
    [Fact]
    public void ThePetsSkillsShowTheirTipsAndPickingWithoutABookIsRefused()
    {
        const string Skill = "pet_skill_panel/Anchor/Skill/";
        string screen = PetsWindow();
        JobRun.Do("click " + Row(screen, "Puff"), "frames 2", "click pet_background_panel/rAnchor/Tab3", "frames 3");
        Assert.True(GameUIManager.instance.IsPanelVisible("pet_skill_panel"));
        screen = Logged("tips_panel/Anchor/Window3/name: Frost Palm", "click " + Skill + "it0/b1", "frames 3", "show");
        screen = Logged("tips_panel/Anchor/Window3/name: Fire Palm", "click " + Skill + "it1/b1", "frames 3", "show");
        screen = Logged("可学技能 0 个", "click " + Skill + "it2/b1", "frames 3", "show");
        screen = Logged("Choose a skill book first", "click " + Skill + "btn0", "frames 3", "click pet_pick_skill_panel/Anchor/learn/skill/Btn0", "frames 3", "show");
        Assert.Contains("window pet_pick_skill_panel (CPetSkillPickPanel)", screen);
        Assert.DoesNotContain("server got: MSG_PetSkillForget_Request", screen);
        JobRun.Do("click pet_pick_skill_panel/Anchor/learn/btn", "frames 2");
        Assert.False(GameUIManager.instance.IsPanelVisible("pet_pick_skill_panel"));
    }

    // The skills tab's learning window (CPetSkillLearnPanel): learning without a book is refused
    // by the code; the bag's Thunder Palm book (stubs/GameServer/pet_books.json's, cell 18, handed
    // to the client as the server's frame) chosen shows its skill and cost, and learning it sends
    // the request: Puff comes back with Thunder Palm (the pet rules).
    [Fact]
    public void ASkillLearnedFromABookIsAddedToThePetsSkills()
    {
        const string Learn = "pet_get_skill_panel/Anchor/learn/";
        string screen = PetsWindow();
        ZentaRix.PBMsgItemAddInform add = new ZentaRix.PBMsgItemAddInform { inv_type = 2 };
        add.item_list.Add(new ZentaRix.PBMsgInvSlot { slot = 18, sheet_id = 400105, quantity = 1 });
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_ItemAdd_Response, add);
        JobRun.Do("click " + Row(screen, "Puff"), "frames 2", "click pet_background_panel/rAnchor/Tab3", "frames 3");
        screen = Logged("Choose a skill book to learn", "click pet_skill_panel/Anchor/Skill/btn1", "frames 3", "click " + Learn + "skill/Btn0", "frames 3", "show");
        Assert.Contains("window pet_get_skill_panel (CPetSkillLearnPanel)", screen);
        Assert.DoesNotContain("server got: MSG_PetSkillLearn_Request", screen);
        screen = Logged("/l_name: 惊雷掌技能书", "click " + Learn + "skill/it1/b1", "frames 3", "show");
        string row = screen.Split('\n').Last(l => l.Trim().StartsWith("skill_select_panel/") && l.Trim().EndsWith("/l_name: 惊雷掌技能书")).Trim();
        screen = Logged(Learn + "skill/l0: Thunder Palm", "click " + row.Substring(0, row.Length - "/l_name: 惊雷掌技能书".Length), "frames 3", "show");
        Assert.Contains(Learn + "skill/it1/l1: 500", screen);
        screen = Logged("server got: MSG_PetSkillLearn_Request", "click " + Learn + "skill/Btn0", "frames 5");
        Assert.Contains("server got: MSG_PetSkillLearn_Request {\"entity_id\":9002,\"book_id\":400105}", screen);
        screen = Logged("tips_panel/Anchor/Window3/name: Thunder Palm", "click " + Learn + "it2/b1", "frames 3", "show");
        Assert.Contains("tips_panel/Anchor/Window3/name: Thunder Palm", screen);
        JobRun.Do("click " + Learn + "btn0", "frames 2");
        Assert.False(GameUIManager.instance.IsPanelVisible("pet_get_skill_panel"));
    }

    // The equipment tab (CPetEquipPanel, the pet equipment sheet): the fox wears the collar
    // 灵兽项圈; its level up with five 玄铁 of the six asked is refused by the code; with five more
    // (handed to the client as the server's frame) it sends the request and the collar comes back
    // with one star (the pet rules): its score goes from 10 to 20.
    [Fact]
    public void APetsEquipmentIsLevelledUpWithItsMaterial()
    {
        const string Grow = "pet_equip_panel/Anchor/Window/grow/";
        const string Piece = "pet_equip_panel/Anchor/Window/Equip/t1/t0/";
        PetsWindow();
        string screen = Logged(Piece + "l_name: 灵兽项圈", "click pet_background_panel/rAnchor/Tab6", "frames 3", "show");
        Assert.Contains("pet_equip_panel/Anchor/Window/Equip/show/name: 灵狐", screen);
        screen = Logged(Grow + "t1/l_num: 5/6", "click " + Piece + "b1", "frames 3", "show");
        Assert.Contains(Grow + "Attribute/Attr0/Num0: 10", screen);
        screen = Logged("rl1: Not enough ", "click " + Grow + "b_qianghua", "frames 3", "show");
        Assert.DoesNotContain("server got: MSG_PetEquipUpLevel_Request", screen);
        ZentaRix.PBMsgItemAddInform add = new ZentaRix.PBMsgItemAddInform { inv_type = 2 };
        add.item_list.Add(new ZentaRix.PBMsgInvSlot { slot = 19, sheet_id = 400001, quantity = 5 });
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_ItemAdd_Response, add);
        screen = Logged(Grow + "t1/l_num: 10/6", "frames 2", "click " + Piece + "b1", "frames 3", "show");
        screen = Logged(Grow + "Attribute/Attr0/Num0: 20", "click " + Grow + "b_qianghua", "frames 5", "show");
        Assert.Contains("server got: MSG_PetEquipUpLevel_Request {\"pet_id\":9001,\"slot\":0}", screen);
        Assert.Contains(Grow + "Attribute/Attr0/Num0: 20", screen);
        JobRun.Do("click pet_background_panel/trAnchor/Btn0", "frames 2");
        Assert.False(GameUIManager.instance.IsPanelVisible("pet_equip_panel"));
    }

    // The magic pets from the main menu: the window asks for them (the pet rules: 青鸾 woken, 白泽
    // not, sheets 810001 and 810002); a row shows the magic pet, which goes to battle, rests and
    // levels up; the training tab is refused by the code for the one not woken, whose wake names it
    // (the rules leave it unanswered: logged by field number).
    [Fact]
    public void AMagicPetIsShownSentToBattleAndRested()
    {
        const string Level = "magicpet_background_panel/Anchor/shengji/P1/";
        PetsWindow();
        string screen = Logged("/name: 白泽", "click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/magicpet", "frames 3", "show");
        Assert.Contains("server got: MSG_MagicPet_Info_Request {}", screen);
        string row = screen.Split('\n').Last(l => l.Trim().StartsWith("magicpet_background_panel/Anchor/Bgwindow/") && l.Trim().EndsWith("/name: 青鸾")).Trim();
        row = row.Substring(0, row.Length - "/name: 青鸾".Length);
        Assert.Contains(row + "[1]/lv: 未唤醒", screen);
        screen = Logged("This pet is not unlocked", "click " + row + "[1]", "frames 3", "click magicpet_background_panel/rAnchor/Tab1", "frames 3", "show");
        Assert.Contains("magicpet_background_panel/Anchor/P1/name: 白泽", screen);
        Assert.Contains(Level + "btn3/Label: 唤醒", screen);
        Assert.DoesNotContain("server got: MSG_MagicPet_Active", screen);
        screen = Logged("server got: MSG_MagicPet_Active_Request", "click " + Level + "btn3", "frames 3");
        Assert.Contains("server got: MSG_MagicPet_Active_Request {\"1\":2}", screen);
        screen = Logged(Level + "lvBar/Label: 40/300", "click " + row, "frames 3", "show");
        Assert.Contains(Level + "lvBar/Title: 等级:3", screen);
        Assert.Contains("magicpet_background_panel/Anchor/P1/name: 青鸾", screen);
        Assert.Contains("magicpet_background_panel/Anchor/P1/fight: Power 150", screen);
        Assert.Contains(Level + "btn4/Label: 参战", screen);
        screen = Logged(Level + "btn5/Label: 休息", "click " + Level + "btn4", "frames 3", "show");
        Assert.Contains("server got: MSG_MagicPet_Battle_Request {\"magic_pet_id\":1}", screen);
        Assert.DoesNotContain(Level + "btn4/Label", screen.Substring(screen.LastIndexOf("window magicpet_background_panel", StringComparison.Ordinal)));
        screen = Logged(Level + "btn4/Label: 参战", "click " + Level + "btn5", "frames 3", "show");
        Assert.Contains("server got: MSG_MagicPet_Rest_Request {\"magic_pet_id\":1}", screen);
        screen = Logged(Level + "lvBar/Title: 等级:4", "click " + Level + "btn2", "frames 3", "show");
        Assert.Contains("server got: MSG_MagicPet_Upgrade_Request {\"magic_pet_id\":1}", screen);
        Assert.Contains(row + "/lv: 4级", screen);
        Assert.Contains(Level + "lvBar/Label: 0/400", screen);
        JobRun.Do("click magicpet_background_panel/trAnchor/Btn0", "frames 2");
        Assert.False(GameUIManager.instance.IsPanelVisible("magicpet_background_panel"));
    }

    // The pet dungeons from the main menu: the window asks for the PvE line-up (empty); a challenge
    // without pets is refused by the code; a slot offers the pets to choose (the pet rules: the
    // fox, Puff and Ann's fox already borrowed, which the code refuses); Puff chosen is set in the
    // slot and the line-up's power shows.
    [Fact]
    public void APetPutInThePvELineUpShowsInItsSlot()
    {
        const string PvE = "pet_pve_panel/Anchor/Window/";
        const string Rows = "pet_battleselect_panel/Anchor/Window/list/ListView/items/template(Clone)";
        PetsWindow();
        string screen = Logged(PvE + "pet2/button/l1", "click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/petpve", "frames 3", "show");
        Assert.Contains("server got: MSG_PetPVEBattleInfo_Request {}", screen);
        Assert.Contains(PvE + "score: 战力 0", screen);
        screen = Logged("Set pets for the fight first", "click " + PvE + "b_challenge", "frames 3", "show");
        Assert.DoesNotContain("server got: MSG_EnterDungeon", screen);
        screen = Logged(Rows + "[2]/l_friend: Ann", "click " + PvE + "pet1/button", "frames 3", "show");
        Assert.Contains("server got: MSG_GetBattlePetList_Request {\"pet_array_type\":\"ePetArray_PvE\"}", screen);
        Assert.Contains(Rows + "[1]/l_lv: Lv.3", screen);
        Assert.Contains(Rows + "[2]/l_select: 已借用", screen);
        screen = Logged("A borrowed pet can't fight here", "click " + Rows + "[2]", "click pet_battleselect_panel/Anchor/Window/Btn1", "frames 3", "show");
        Assert.DoesNotContain("server got: MSG_SetPetBattleArray_Request", screen);
        Assert.True(GameUIManager.instance.IsPanelVisible("pet_battleselect_panel"));
        screen = Logged(PvE + "pet1/button/l_name: Puff", "click " + Rows + "[1]", "click pet_battleselect_panel/Anchor/Window/Btn1", "frames 3", "show");
        Assert.Contains("server got: MSG_SetPetBattleArray_Request {\"index\":1,\"pet_id\":9002,\"pet_array_type\":\"ePetArray_PvE\"}", screen);
        Assert.Contains(PvE + "pet1/button/l2: 3", screen);
        Assert.Contains(PvE + "score: 战力 90", screen);
        Assert.Contains(PvE + "pet0/button/l1: 点击上阵", screen);
        Assert.False(GameUIManager.instance.IsPanelVisible("pet_battleselect_panel"));
        JobRun.Do("click pet_pve_panel/trAnchor/Btn0", "frames 2");
        Assert.False(GameUIManager.instance.IsPanelVisible("pet_pve_panel"));
    }

    // The magic pets' array from the magic pets window: the window asks for it (the pet rules:
    // group 1 with slots 1 and 2 empty, slot 3 locked; the magic pet config: group 2 not open);
    // the closed group and the locked slot are refused by the code, an empty slot offers the woken
    // magic pet not in the array, which put in shows in the slot with its bonus and the power.
    [Fact]
    public void AMagicPetPutInTheArrayShowsInItsSlot()
    {
        const string Array = "magicpet_array_panel/Anchor/";
        const string Select = "magicpet_select_panel/Anchor/window/listview/ListView/items/template(Clone)";
        PetsWindow();
        Logged("/name: 白泽", "click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/magicpet", "frames 3", "show");
        string screen = Logged(Array + "p1/mpet2/lable: 30级开启", "click magicpet_background_panel/Anchor/shengji/P1/btn1", "frames 3", "show");
        Assert.Contains("server got: MSG_MagicPet_TeamSlot_Request {}", screen);
        Assert.Contains("window magicpet_array_panel (CMagicpetArrayPanel)", screen);
        Assert.Contains(Array + "p2/rl1: 总战力 0", screen);
        screen = Logged("The second group is not open", "click " + Array + "p1/Tab2", "click " + Array + "p1/mpet2/b1", "frames 3", "show");
        Assert.False(GameUIManager.instance.IsPanelVisible("magicpet_select_panel"));
        screen = Logged(Select + "/it/pet_name: 青鸾", "click " + Array + "p1/mpet0/b1", "frames 3", "show");
        Assert.Contains(Select + "/lv: Lv.3", screen);
        Assert.DoesNotContain("pet_name: 白泽", screen);
        screen = Logged(Array + "p1/mpet0/l_name: 青鸾", "click " + Select, "frames 3", "show");
        Assert.Contains("server got: MSG_MagicPet_JoinTeam_Request {\"magic_pet_id\":1,\"slot_id\":1}", screen);
        Assert.Contains(Array + "p1/mpet0/lable: Strength:30", screen);
        Assert.Contains(Array + "p2/rl1: 总战力 150\nStrength:30", screen);
        Assert.False(GameUIManager.instance.IsPanelVisible("magicpet_select_panel"));
        JobRun.Do("click " + Array + "btn", "click magicpet_background_panel/trAnchor/Btn0", "frames 2");
        Assert.False(GameUIManager.instance.IsPanelVisible("magicpet_array_panel"));
    }

    // The magic pet messages carry the list, the pet in battle and the pet asked for.
    [Fact]
    public void TheMagicPetMessagesCarryTheirPetsAndIds()
    {
        MemoryStream stream = new MemoryStream();
        ZentaRix.PBMsgMagicPetInfoResponse info = new ZentaRix.PBMsgMagicPetInfoResponse { ret_code = 1, battle_magic_pet_id = 2 };
        info.magic_pet_list.Add(new ZentaRix.PBMagicPetItem { id = 2, sheet_name = "810002.magicpet" });
        ProtoBuf.Serializer.Serialize(stream, info);
        stream.Position = 0;
        info = ProtoBuf.Serializer.Deserialize<ZentaRix.PBMsgMagicPetInfoResponse>(stream);
        Assert.Equal(2, info.battle_magic_pet_id);
        Assert.Equal("810002.magicpet", Assert.Single(info.magic_pet_list).sheet_name);
        stream = new MemoryStream();
        ProtoBuf.Serializer.Serialize(stream, new ZentaRix.PBMsgMagicPetBattleRequest { magic_pet_id = 2 });
        stream.Position = 0;
        Assert.Equal(2, ProtoBuf.Serializer.Deserialize<ZentaRix.PBMsgMagicPetBattleRequest>(stream).magic_pet_id);
    }

    [Fact]
    public void APetInBattleIsNotReleasedAndOneAtRestIs()
    {
        string screen = PetsWindow();
        JobRun.Do("click " + Row(screen, "Puff"), "frames 2");
        Logged(Train + "btn0/Label: Rest", "click " + Train + "btn0");
        screen = Logged("The pet out with you can't be set free", "click " + Train + "btn2", "frames 3", "show");
        Assert.False(GameUIManager.instance.IsPanelVisible("pet_free_tip_panel"));
        Logged(Train + "btn0/Label: Fight", "click " + Train + "btn0");
        screen = Logged("pet_free_tip_panel/Anchor/Window/l3: Puff", "click " + Train + "btn2", "frames 2", "show");
        Assert.Contains("pet_free_tip_panel/Anchor/Window/l2: Lv.3", screen);
        screen = Logged("server got: MSG_PetDelete_Request", "click pet_free_tip_panel/Anchor/Window/Btn1");
        screen = Logged(Train + "name: 灵狐", "frames 5", "show");
        Assert.DoesNotContain("/name: Puff", screen.Substring(screen.LastIndexOf("window pet_background_panel", StringComparison.Ordinal)));
        Assert.False(GameUIManager.instance.IsPanelVisible("pet_free_tip_panel"));
    }

    // The pet dungeons' list (the PetHouse dungeon sheets): the first,
    // 灵兽试炼一, chosen shows its recommended power, reward and its two rock spirits; the second
    // needs unlocking, so the code hides the challenge and shows the lock. With Puff in the line-up
    // the challenge asks first (fewer than three pets) and enters the chosen dungeon.
    [Fact]
    public void AChallengeWithPuffInTheLineUpEntersTheChosenPetDungeon()
    {
        const string PvE = "pet_pve_panel/Anchor/Window/";
        const string Rows = PvE + "list/ListView/items/cache";
        PetsWindow();
        string screen = Logged(PvE + "dungeon/it0/l_name: 玄铁", "click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/petpve", "frames 3", "show");
        Assert.Contains(Rows + "[1]/Pet/button/l_name: 石灵", screen);
        Assert.Contains(PvE + "dungeon/score: 推荐战力 120", screen);
        Assert.Contains(PvE + "dungeon/pet1/button/l2: 5", screen);
        screen = Logged(PvE + "dungeon/lock: 未解锁", "click " + Rows + "[1]/Pet/button", "frames 2", "show");
        Assert.Contains("click " + PvE + "b_challenge: not active", JobRun.Do("click " + PvE + "b_challenge"));
        JobRun.Do("click " + Rows + "/Pet/button", "frames 2", "click " + PvE + "pet0/button", "frames 3");
        screen = Logged(PvE + "pet0/button/l_name: Puff", "click pet_battleselect_panel/Anchor/Window/list/ListView/items/template(Clone)[1]",
            "click pet_battleselect_panel/Anchor/Window/Btn1", "frames 3", "show");
        Assert.DoesNotContain(PvE + "dungeon/lock", screen.Substring(screen.LastIndexOf("window pet_pve_panel", StringComparison.Ordinal)));
        screen = Logged("affirm_panel/Anchor/Window/content: 参战灵兽不足3只", "click " + PvE + "b_challenge", "frames 3", "show");
        Assert.DoesNotContain("server got: DUNGEON:ENTER", screen);
        screen = Logged("server got: DUNGEON:ENTER", "click affirm_panel/Anchor/Window/b1", "frames 5");
        Assert.Contains("server got: DUNGEON:ENTER {\"sheet_id\":600201,\"from_panel\":true}", screen);
        // The battle rules' answer loads the dungeon's map; the scene change closes the window.
        JobRun.Until(GameStateType.EMainGame, 20);
        Assert.False(GameUIManager.instance.IsPanelVisible("pet_pve_panel"));
    }

    // Replacing a pet's equipment: the fox's collar chosen, the equipment window's change button
    // ("b_ genghuan") opens the replacement window with the other pet, Puff, and its two-star
    // collar at the pet config's cost; confirming sends the request and the pets swap their pieces
    // (the pet rules): the fox's collar now scores 30 and is at its top class.
    [Fact]
    public void APetsPieceReplacedWithAnotherPetsShowsTheSwappedPiece()
    {
        const string Grow = "pet_equip_panel/Anchor/Window/grow/";
        const string Replace = "pet_equip_replace_panel/Anchor/window/";
        PetsWindow();
        JobRun.Do("click pet_background_panel/rAnchor/Tab6", "frames 3");
        string screen = Logged(Grow + "Attribute/Attr0/Num0: 10", "click pet_equip_panel/Anchor/Window/Equip/t1/t0/b1", "frames 3", "show");
        screen = Logged(Replace + "money: 200", "click " + Grow + "b_ genghuan", "frames 3", "show");
        Assert.Contains("window pet_equip_replace_panel (CPetEquipReplacePanel)", screen);
        Assert.Contains(Replace + "listview/ListView/items/template(Clone)/l1: Puff Lv.3", screen);
        Assert.Contains(Replace + "listview/ListView/items/template(Clone)/it/equip_name: 灵兽项圈 一阶", screen);
        screen = Logged(Grow + "Attribute/Attr0/Num0: 30", "click " + Replace + "Btn1", "frames 5", "show");
        Assert.Contains("server got: MSG_PetEquipReplace_Request {\"dest_pet_id\":9002,\"src_pet_id\":9001,\"slot\":0}", screen);
        Assert.Contains(Grow + "Tips: Top class and stars reached", screen);
        Assert.False(GameUIManager.instance.IsPanelVisible("pet_equip_replace_panel"));
        JobRun.Do("click pet_background_panel/trAnchor/Btn0", "frames 2");
    }

    // A pet equipment piece's tip (CPetEquipTipPanel): the fox's collar chosen in the equipment
    // window and Puff's two-star collar in the replacement window each show their name, class and
    // property (the pet equipment sheet's constitution: 10 with no star, 30 with two); the
    // background closes it.
    [Fact]
    public void APetsPieceAndAnotherPetsShowTheirTips()
    {
        const string Tip = "tips_petequip_panel/Anchor/Window2/";
        PetsWindow();
        JobRun.Do("click pet_background_panel/rAnchor/Tab6", "frames 3", "click pet_equip_panel/Anchor/Window/Equip/t1/t0/b1", "frames 3");
        string screen = Logged(Tip + "list/p1/a0(Clone)/l1: 10", "click pet_equip_panel/Anchor/Window/grow/Info/t0/b1", "frames 3", "show");
        Assert.Contains("window tips_petequip_panel (CPetEquipTipPanel)", screen);
        Assert.Contains(Tip + "p0/l0: [ffffff]灵兽项圈[-]", screen);
        Assert.Contains(Tip + "p0/l3value: 一阶", screen);
        Assert.Contains(Tip + "list/p1/a0(Clone)/l0: Constitution", screen);
        JobRun.Do("click tips_petequip_panel/Anchor/allBg", "frames 2");
        Assert.False(GameUIManager.instance.IsPanelVisible("tips_petequip_panel"));
        JobRun.Do("click pet_equip_panel/Anchor/Window/grow/b_ genghuan", "frames 3");
        screen = Logged(Tip + "list/p1/a0(Clone)/l1: 30", "click pet_equip_replace_panel/Anchor/window/listview/ListView/items/template(Clone)/it/b1", "frames 3", "show");
        Assert.Contains(Tip + "p0/it/l_name: 灵兽项圈", screen);
        JobRun.Do("click tips_petequip_panel/Anchor/allBg", "click pet_equip_replace_panel/Anchor/window/btn0", "frames 2");
        Assert.False(GameUIManager.instance.IsPanelVisible("pet_equip_replace_panel"));
    }

    // A pet's growth: the inner view tab (pet_back_panel) of Puff asks for the growth and opens the
    // growth window (pet_add_panel, CPetGrowthPanel; the pet rules: three aptitude trainings left);
    // training the constitution, the first row, sends the request and Puff comes back with it at
    // 1600 and two trainings left.
    [Fact]
    public void TrainingAPetsConstitutionUsesOneOfTheDaysTrainings()
    {
        const string Add = "pet_add_panel/Anchor/Window/";
        string screen = PetsWindow();
        JobRun.Do("click " + Row(screen, "Puff"), "frames 2");
        screen = Logged("pet_back_panel/Anchor/huantong/l2: Adult", "click pet_background_panel/rAnchor/Tab1", "frames 3", "show");
        Assert.Contains("window pet_back_panel (CPetBackPanel)", screen);
        screen = Logged(Add + "times: 今日剩余 3 次", "click pet_back_panel/Anchor/huantong/btn2", "frames 3", "show");
        Assert.Contains("server got: MSG_PetGrowthInfo_Request {\"entity_id\":9002}", screen);
        Assert.Contains(Add + "list/ListView/items/template(Clone)/l2: Constitution", screen);
        screen = Logged(Add + "times: 今日剩余 2 次", "click " + Add + "btn1", "frames 5", "show");
        Assert.Contains("server got: MSG_PetGrowth_Request {\"entity_id\":9002,\"prop_type\":\"enPetGrowth_Con\"}", screen);
        Assert.Equal(1600, PetManager.GetInstance().GetPetById(9002).grow_pro.property[0]);
        JobRun.Do("click " + Add + "btn0", "frames 2");
        Assert.False(GameUIManager.instance.IsPanelVisible("pet_add_panel"));
    }

    // A pet's aptitudes against its sheet's base properties: the inner
    // view tab shows Puff's five aptitudes over their growth maxima, and so do the growth window's
    // rows; the constitution trained (one 玄铁 of the bag) comes back at 1600 of 2500; the battle
    // growth's training without its pill is refused.
    [Fact]
    public void APetsAptitudesShowAgainstTheirMaximaBeforeAndAfterTraining()
    {
        const string Back = "pet_back_panel/Anchor/huantong/";
        const string Rows = "pet_add_panel/Anchor/Window/list/ListView/items/template(Clone)";
        string screen = PetsWindow();
        JobRun.Do("click " + Row(screen, "Puff"), "frames 2");
        screen = Logged(Back + "Bar0/Label: 150/250", "click pet_background_panel/rAnchor/Tab1", "frames 3", "show");
        Assert.Contains(Back + "Bar2/Label: 190/300", screen);
        Assert.Contains(Back + "Bar4/Label: 130/200", screen);
        screen = Logged(Rows + "/l1: 150/250", "click " + Back + "btn2", "frames 3", "show");
        Assert.Contains(Rows + "[3]/l1: 110/200", screen);
        screen = Logged(Rows + "/l1: 160/250", "click pet_add_panel/Anchor/Window/btn1", "frames 5", "show");
        Assert.Contains("server got: MSG_PetGrowth_Request {\"entity_id\":9002,\"prop_type\":\"enPetGrowth_Con\"}", screen);
        Assert.Contains(Back + "Bar0/Label: 160/250", screen);
        Assert.Contains(Back + "Bar5/Label: 0.9/1.2", screen);
        Assert.Contains("pet_add_panel/Anchor/Window/it/l_name: 玄铁", screen);
        // The battle growth costs the game setting's growth pill, which the bag lacks: the code's
        // GROWTH_ITEM_NOT_ENOUGH1 shows and nothing is sent.
        screen = Logged("pet_add_panel/Anchor/Window/it/l_name: 灵兽成长丹", "click " + Rows + "[5]", "frames 2", "show");
        Assert.Contains(Rows + "[5]/l1: 0.9/1.2", screen);
        Assert.Contains("pet_add_panel/Anchor/Window/cost: 2000", screen);
        screen = Logged("rl1: Not enough ", "click pet_add_panel/Anchor/Window/btn1", "frames 3", "show");
        Assert.DoesNotContain("server got: MSG_PetGrowth_Request", screen);
        JobRun.Do("click pet_add_panel/Anchor/Window/btn0", "frames 2");
    }

    // A pet's rebirth (pet_replace_panel, the inner view tab's btn1): the whole rebirth tab shows
    // Puff's aptitudes and the cost (the pet sheet's 玄铁); keeping before an offer is refused by the
    // code; the rebirth asks first, and the offered aptitudes show beside the present ones; kept,
    // they become Puff's (the pet rules).
    [Fact]
    public void APetsRebirthOffersNewAptitudesWhichAreKept()
    {
        const string Window = "pet_replace_panel/Anchor/Window/";
        string screen = PetsWindow();
        JobRun.Do("click " + Row(screen, "Puff"), "frames 2", "click pet_background_panel/rAnchor/Tab1", "frames 3");
        screen = Logged(Window + "it0/l_name: 玄铁", "click pet_back_panel/Anchor/huantong/btn1", "frames 3", "click " + Window + "Tab0", "frames 3", "show");
        Assert.Contains("window pet_replace_panel (CPetReplacePanel)", screen);
        Assert.Contains(Window + "P0/Bar0/Label: 150/250", screen);
        Assert.Contains(Window + "p2/l2: 500", screen);
        screen = Logged("No offer to accept", "click " + Window + "btn2", "frames 3", "show");
        Assert.DoesNotContain("server got: MSG_PetRenasceneReplace_Request", screen);
        JobRun.Do("click " + Window + "btn1", "frames 3");
        screen = Logged(Window + "P1/Bar0/Label: 180/250", "click affirm_panel/Anchor/Window/b1", "frames 5", "show");
        Assert.Contains("server got: MSG_PetNewRenascence_Request {\"entity_id\":9002,\"renascence_type\":\"EPRT_ALL\"}", screen);
        Assert.Contains(Window + "P1/Bar5/Label: 1/1.2", screen);
        Assert.Contains(Window + "P0/Bar0/Label: 150/250", screen);
        JobRun.Do("click " + Window + "btn2", "frames 3");
        screen = Logged(Window + "P0/Bar0/Label: 180/250", "click affirm_panel/Anchor/Window/b1", "frames 5", "show");
        Assert.Contains("server got: MSG_PetRenasceneReplace_Request {\"entity_id\":9002,\"replace_type\":\"EPRT_ALL\"}", screen);
        Assert.Contains(Window + "P0/Bar5/Label: 1/1.2", screen);
        Assert.Contains(Window + "P1/Bar0/Label: 00", screen);
        JobRun.Do("click pet_replace_panel/trAnchor/Btn0", "frames 2");
        Assert.False(GameUIManager.instance.IsPanelVisible("pet_replace_panel"));
    }

    // The pets window's book (pet_config's pet_book, CPetBookPanel): a row a pet of the book, the
    // chosen pet's form and its ways to get it; the crane's way opens the pet arena (its request
    // answered), the fox's mall way is not open and does nothing.
    [Fact]
    public void ThePetBookShowsEachPetsFormAndItsWaysToGetIt()
    {
        const string Book = "pet_book_panel/Anchor/Window/";
        PetsWindow();
        string screen = Logged(Book + "info/name: 灵狐", "click pet_background_panel/rAnchor/Tab5", "frames 5", "show");
        Assert.Contains(Book + "info/Tab0/Label: 幼年", screen);
        Assert.Contains(Book + "info/path/ListView/items/cache[1]/name: 商城购买", screen);
        screen = Logged("window pet_pve_panel", "click " + Book + "info/path/ListView/items/cache[1]", "frames 3",
            "click " + Book + "list/ListView/items/template(Clone)[1]", "frames 3", "show");
        Assert.Contains(Book + "info/name: 仙鹤", screen);
        Assert.DoesNotContain("server got: MSG_PetPVEBattleInfo_Request", screen);
        screen = Logged("window pet_pvp_panel", "click " + Book + "info/path/ListView/items/cache", "frames 5", "show");
        Assert.Contains("server got: MSG_PetPVPBattleInfo_Request {}", screen);
    }

    // A pet's life (pet_life_panel, the aptitude page's P1/btn): the pet config's life pill; with none
    // in the bag using sends nothing; with the two of stubs/GameServer/pet_life.json (handed to the
    // client as the server's frame) one is fed and Puff comes back with 20 more life.
    [Fact]
    public void APetsLifeIsRaisedWithTheLifePill()
    {
        const string Life = "pet_life_panel/Anchor/levelup/";
        string screen = PetsWindow();
        JobRun.Do("click " + Row(screen, "Puff"), "frames 2");
        screen = Logged(Life + "Bar0/Label: 60/100", "click " + Train + "btn", "frames 3", "click " + Life + "btn1", "frames 3", "show");
        Assert.Contains(Life + "l0: 灵兽寿元丹", screen);
        Assert.Contains(Life + "it0/l_num: ×0", screen);
        Assert.DoesNotContain("server got: MSG_PetDrug_Request", screen);
        ZentaRix.PBMsgItemAddInform add = new ZentaRix.PBMsgItemAddInform { inv_type = 2 };
        add.item_list.Add(new ZentaRix.PBMsgInvSlot { slot = 19, sheet_id = 400107, quantity = 2 });
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_ItemAdd_Response, add);
        screen = Logged(Life + "Bar0/Label: 80/100", "frames 3", "click " + Life + "btn1", "frames 5", "show");
        Assert.Contains("server got: MSG_PetDrug_Request {\"entity_id\":9002,\"item_id\":400107,\"item_number\":1}", screen);
        JobRun.Do("click " + Life + "btn", "frames 2");
    }

    // A magic pet's skills (the magic pets window's Tab2): a locked slot is refused by the code; the
    // open empty slot 1 chosen, Thunder Palm from the skill list is put in it; slot 0 raised with
    // its 玄铁 comes back at level 2 (the pet rules).
    [Fact]
    public void AMagicPetsSkillIsPutInAnOpenSlotAndRaised()
    {
        const string Skill = "magicpet_background_panel/Anchor/skill/";
        PetsWindow();
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/magicpet", "frames 5");
        string screen = Logged(Skill + "P0/s0/class_num: 1级", "click magicpet_background_panel/rAnchor/Tab2", "frames 3", "show");
        Assert.Contains(Skill + "P1/DevelopAttr/DevelopAttr2/Attr1/AttrNum: 40", screen);
        Assert.Contains(Skill + "P1/item/l_num: 5/2", screen);
        screen = Logged("This skill slot is not open yet", "click " + Skill + "P0/s3/b1", "frames 3", "show");
        screen = Logged("/name: Thunder Palm", "click " + Skill + "P0/s1/b1", "click " + Skill + "Tab1", "frames 3", "show");
        string row = JobRun.Row(screen, Skill + "P2/", "/name: Thunder Palm");
        screen = Logged("server got: MSG_MagicPet_SlotEquiment_Request", "click " + row + "/but0", "frames 5");
        Assert.Contains("{\"magic_pet_id\":1,\"skill_slot_id\":1,\"skill_id\":1003}", screen);
        Assert.Equal(1003, MagicPetManager.GetInstance().GetMagicInfoById(1).skill_slot_list[1].skill_id);
        screen = Logged(Skill + "P0/s0/class_num: 2级", "click " + Skill + "Tab0", "click " + Skill + "P0/s0/b1", "click " + Skill + "P1/btn0", "frames 5", "show");
        Assert.Contains("server got: MSG_MagicPet_SkillSlotTrain_Request {\"magic_pet_id\":1,\"skill_slot_id\":0}", screen);
        JobRun.Do("click magicpet_background_panel/trAnchor/Btn0", "frames 2");
    }

    // A magic pet's gift (Tab3, CMagicGift on the magic pet sheet's gift tables): its level and exp;
    // the level window (magicpet_level_panel) with a feather the bag lacks is refused by the code;
    // two 灵羽 (stubs/GameServer/magicpet_feathers.json's, handed over as the server's frame) raise
    // it to level 2.
    [Fact]
    public void AMagicPetsGiftIsRaisedWithFeathers()
    {
        const string Gift = "magicpet_background_panel/Anchor/tianfu/";
        const string Level = "magicpet_level_panel/Anchor/levelup/";
        PetsWindow();
        ZentaRix.PBMsgItemAddInform add = new ZentaRix.PBMsgItemAddInform { inv_type = 2 };
        add.item_list.Add(new ZentaRix.PBMsgInvSlot { slot = 15, sheet_id = 280001185, quantity = 2 });
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_ItemAdd_Response, add);
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/magicpet", "frames 5");
        string screen = Logged(Gift + "P0/a0/Bar5/Label: 30/100", "click magicpet_background_panel/rAnchor/Tab3", "frames 3", "show");
        Assert.Contains(Gift + "P2/Label1: 青羽之形", screen);
        JobRun.Do("click " + Gift + "P1/btn1", "frames 3", "click " + Level + "it0/b1", "frames 3");
        screen = Logged("Not enough 凤羽", "click skill_select_panel/Anchor/window/listview/ListView/item(Clone)[2]", "frames 3", "click " + Level + "btn1", "frames 3", "show");
        Assert.DoesNotContain("server got: MSG_MagicPet_UpOrBreak_Request", screen);
        screen = JobRun.Do("click " + Level + "it0/b1", "frames 3", "show");
        JobRun.Do("click " + JobRun.Row(screen, "skill_select_panel/", "/l_name: 灵羽"), "frames 3", "click " + Level + "btn+", "frames 2");
        screen = Logged(Gift + "P0/a0/Bar5/Label: 30/200", "click " + Level + "btn1", "frames 5", "show");
        Assert.Contains("server got: MSG_MagicPet_UpOrBreak_Request {\"flag\":0,\"count\":2,\"sheet_name\":\"280001185.sitem\",\"magic_pet_id\":1}", screen);
        JobRun.Do("click magicpet_level_panel/Anchor/btn", "click magicpet_background_panel/trAnchor/Btn0", "frames 2");
    }

    // A pet's tip (pet_tips_ex_panel): from the pet equipment's pet pick (the row's icon) and from
    // the server's pet details of another player (stubs/GameServer/pet_link.json's, handed over as
    // the server's frames): a released pet's only gives the code's text, Bob's Feather its tip.
    [Fact]
    public void APetsTipShowsFromThePetPickAndFromAnotherPlayersPetDetails()
    {
        const string Tip = "pet_tips_ex_panel/Anchor/pet/";
        PetsWindow();
        JobRun.Do("click pet_background_panel/rAnchor/Tab6", "frames 3", "click pet_equip_panel/Anchor/Window/Equip/b_changepet", "frames 3");
        string screen = Logged(Tip + "life: 60/100", "click skill_select_panel/Anchor/window/listview/ListView/item(Clone)/it/b1", "frames 3", "show");
        Assert.Contains(Tip + "sv/apt/a0/Label: 150/250", screen);
        Assert.Contains(Tip + "sv/equip/its/it0/l_name: 灵兽项圈", screen);
        JobRun.Do("click pet_tips_ex_panel/Anchor/bg", "click skill_select_panel/Anchor/window/btn0", "frames 2");
        ZentaRix.PBMsgCharInfoResponse details = new ZentaRix.PBMsgCharInfoResponse { ret_code = 1, client_id = 2, char_info = new ZentaRix.PBMsgCharInfo() };
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_CharInfo_Response, details);
        details.char_info.pet_info = new ZentaRix.PBPetInfo { entity_id = 9301, level = 7, name = "Feather", sheet_id = 800002, life = 70,
            grow_pro = new ZentaRix.PBPetBaseProperty(), property = new ZentaRix.PBPetProperty() };
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_CharInfo_Response, details);
        screen = Logged(Tip + "life: 70/100", "frames 3", "show");
        Assert.Contains("这只灵兽已被放生", screen);
        Assert.Contains(Tip + "level: 7级", screen);
        JobRun.Do("click pet_tips_ex_panel/Anchor/bg", "frames 2");
    }

    // The pet arena's record: Cara hides her details (char_id 0): her head gives the code's
    // ER_Privacy_Set text; Ann's head asks for her and opens her menu.
    [Fact]
    public void AHiddenPlayersRecordGivesThePrivacyTextAndAnothersHisMenu()
    {
        const string Rows = "pet_pvp_preview_panel/Anchor/Window/list/ListView/items/";
        PetsWindow();
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/petpvp", "frames 3");
        string screen = Logged("/l1: Cara", "click pet_pvp_panel/Anchor/Window/b_record", "frames 3", "show");
        string cara = JobRun.Row(screen, Rows, "/l1: Cara");
        string ann = JobRun.Row(screen, Rows, "/l1: Ann");
        Assert.Equal(-23343, (int)eErrorCode.ER_Privacy_Set);
        screen = Logged("This player keeps his details hidden", "click " + cara + "/player/head", "frames 3", "show");
        Assert.DoesNotContain("server got: MSG_CharInfo_Request", screen);
        screen = Logged("function_menu_panel/Anchor/Window/lv0/l_name: Ann", "click " + ann + "/player/head", "frames 5", "show");
        Assert.Contains("server got: MSG_CharInfo_Request {\"char_id\":501,", screen);
        JobRun.Do("click pet_pvp_preview_panel/Anchor/Window/Btn0", "click pet_pvp_panel/trAnchor/Btn0", "frames 2");
    }
}
