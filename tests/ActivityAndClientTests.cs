// Managers: activities, presents, slot machine, newcomer fund, IM battle, cinema, mini client,
// effects, auto battle.
using Xunit;
using ZentaRix;

/// <summary>
/// Each test takes its managers from Singleton&lt;T&gt;.GetInstance(), so state carries from one
/// test to the next. That is why tests call Load, ClearData, Clear or the flag setters before they
/// assert, and restore shared flags afterwards.
/// </summary>
public class ActivityAndClientTests
{

    /// <summary>
    /// Tab 1 holds two items and tab 2 holds one, limited to week days 6 and 7 and to the
    /// 19:00-20:30 span. Rewards are listed with 60 before 20, so any ordering must come from the
    /// manager. The calendar line has three cells, the middle one blank, and the room counter list
    /// carries a space after its comma.
    /// </summary>
    const string ActivityXml = "<ActivityConfig refresh_time=\"5:00\" default_tab=\"1\" multi_room_counters=\"21, 3\">"
        + "<Tab type=\"1\" name=\"Daily\"><Item sheet=\"act_a\" /><Item sheet=\"act_b\" time=\"20:00-21:00\" /></Tab>"
        + "<Tab type=\"2\" name=\"Week\"><Item sheet=\"act_c\" week_days=\"6,7\" time=\"19:00-20:30\" /></Tab>"
        + "<Reward id=\"1\" liveness=\"60\" /><Reward id=\"0\" liveness=\"20\" />"
        + "<CalendarLine><Cell sheet=\"act_a\" name=\"A\" /><Cell /><Cell sheet=\"act_c\" name=\"C\" /></CalendarLine>"
        + "</ActivityConfig>";

    [Fact]
    public void ActivitySetupGivesTabsRowsRewardsAndCalendar()
    {
        ActivityManager act = Singleton<ActivityManager>.GetInstance();
        act.Load(ActivityXml);
        Assert.Equal("5:00", act.m_ActivityRefreshTime);
        // Tab type 1 lists act_a and act_b, so its list has two entries.
        Assert.Equal(2, act.GetActivityListByType(1).Count);
        // Indexes count from 0 in tab order: index 1 is the second tab, whose type is 2. Index 5
        // lies past both tabs and gives -1.
        Assert.Equal(2, act.GetActivityTypeByIndex(1));
        Assert.Equal(-1, act.GetActivityTypeByIndex(5));

        int tab = -1, row = -1;
        // act_c is the only item under the tab of type 2, so it comes back as tab 2, row 0.
        act.GetActivityTabIndex(ref tab, ref row, "act_c");
        Assert.Equal(2, tab);
        Assert.Equal(0, row);
        // Both values are set back to -1 first, so the next check shows that an unknown sheet
        // leaves them untouched.
        tab = -1; row = -1;
        act.GetActivityTabIndex(ref tab, ref row, "nothing");
        Assert.Equal(-1, tab);

        // Reward boxes come in liveness order.
        Assert.Equal(20, act.m_ActivitiesRewardList[0].mLiveness);
        // The same list object is shared with TeamManager, not copied, so a reload is seen there
        // too.
        Assert.Same(act.m_ActivitiesRewardList, Singleton<FenteDex.TeamManager>.GetInstance().mActivitiesRewardList);
        // 3 is in the "21, 3" list even with the space before it. 4 is not listed, so the
        // two-argument call with 0 gives false.
        Assert.True(act.IsMultiMatchRoomAct(3));
        Assert.False(act.IsMultiMatchRoomAct(4, 0));

        // One calendar line is seven cells; blank and missing cells are null.
        Assert.Equal(7, act.GetAllCalendarItemCount());
        // Cell index 2 is the third cell given, act_c; index 1 is the blank cell and index 6 is
        // one of the padding cells.
        Assert.Equal("C", act.GetCalcudarItem(2).m_ShowName);
        Assert.Null(act.GetCalcudarItem(1));
        Assert.Null(act.GetCalcudarItem(6));
        Assert.Equal(3, act.GetColumnNum(9));

        // Bad XML keeps the setup.
        act.Load("<ActivityConfig");
        // Still two entries, so the earlier tabs survived the failed parse.
        Assert.Equal(2, act.GetActivityListByType(1).Count);
    }

    [Fact]
    public void ActivityOpenTimeFollowsWeekDaysAndSpan()
    {
        // The test's dates show that 6 and 7 stand for Saturday and Sunday.
        ActivityItemCfg item = new ActivityItemCfg { m_WeekDays = "6,7", m_Time = "19:00-20:30" };
        string desc = "none";
        // 2026-12-12 is a Saturday, 2026-12-14 a Monday.
        Assert.Equal(EActivityTimeStatus.e_Arrive, ActivityManager.GetTimeStatus(item, new System.DateTime(2026, 12, 12, 19, 30, 0), ref desc));
        Assert.Equal("19:00-20:30", desc);
        // Same Saturday at 18:00, before the span opens: e_NotArrive.
        Assert.Equal(EActivityTimeStatus.e_NotArrive, ActivityManager.GetTimeStatus(item, new System.DateTime(2026, 12, 12, 18, 0, 0), ref desc));
        // Sunday at 21:00, after 20:30: e_PassOver.
        Assert.Equal(EActivityTimeStatus.e_PassOver, ActivityManager.GetTimeStatus(item, new System.DateTime(2026, 12, 13, 21, 0, 0), ref desc));
        // Monday is not a listed day, so even a time inside the span gives e_NotArrive rather than
        // e_PassOver.
        Assert.Equal(EActivityTimeStatus.e_NotArrive, ActivityManager.GetTimeStatus(item, new System.DateTime(2026, 12, 14, 19, 30, 0), ref desc));
        // A null item gives e_None.
        Assert.Equal(EActivityTimeStatus.e_None, ActivityManager.GetTimeStatus(null, System.DateTime.Now, ref desc));
        // Without days or span it is always open.
        Assert.Equal(EActivityTimeStatus.e_Arrive, ActivityManager.GetTimeStatus(new ActivityItemCfg(), System.DateTime.Now, ref desc));
    }

    [Fact]
    public void LivenessRewardsReachedButNotTakenCountAsRedPoints()
    {
        ActivityManager act = Singleton<ActivityManager>.GetInstance();
        act.Load(ActivityXml);
        // ClearData after Load drops liveness and entry counts left over from earlier tests on the
        // same singleton.
        act.ClearData();
        PBEventLivenessInfoResponse res = new PBEventLivenessInfoResponse();
        res.daily_score = 70;
        res.max_daily_score = 120;
        res.reward_status = 1; // box 0 taken
        act.ResponseLivenessAwardInfo(res);
        // The score and the maximum are taken over as sent.
        Assert.Equal(70, act.CurAllLiveness);
        Assert.Equal(120, act.MaxAllLiveness);
        string name = "x";
        // Box 1 (60) is reached and not taken; box 0 is taken.
        Assert.Equal(1, act.GetRedCount(ref name));
        // GetRedCount also overwrites the name it is handed, here with an empty string.
        Assert.Equal(string.Empty, name);
        act.ActivityEntryInfoNotice(5); // two flagged entries
        // The one unclaimed box plus the two flagged entries makes 3.
        Assert.Equal(3, act.GetRedCount(ref name));
        act.ClearData();
        // ClearData resets both the liveness score and the entry flags, so nothing is counted.
        Assert.Equal(0, act.GetRedCount(ref name));
    }

    /// <summary>
    /// Copies just the first Length() bytes of Buffer(), so the reading stream is given only what
    /// was written.
    /// </summary>
    static byte[] Written(T3Network.BitMemStream s)
    {
        byte[] b = new byte[s.Length()];
        System.Array.Copy(s.Buffer(), b, b.Length);
        return b;
    }

    /// <summary>
    /// Writes one present in the field order the list reader expects: id, type, sub id, scope,
    /// status, item count, then a sheet and count pair for each item.
    /// </summary>
    static void WritePresent(T3Network.BitMemStream w, uint id, uint type, uint sub, int scope, int status, uint itemCount)
    {
        w.Serial(ref id); w.Serial(ref type); w.Serial(ref sub); w.Serial(ref scope); w.Serial(ref status);
        w.Serial(ref itemCount);
        for (uint i = 0; i < itemCount; i++)
        {
            // Items get sheets 900, 901 and so on, each with count 2, so the first item of a
            // present can be checked exactly.
            uint sheet = 900 + i, count = 2;
            w.Serial(ref sheet); w.Serial(ref count);
        }
    }

    [Fact]
    public void PresentListAndChangesComeFromTheStream()
    {
        PresentManager presents = Singleton<PresentManager>.GetInstance();
        T3Network.BitMemStream w = new T3Network.BitMemStream();
        uint n = 2;
        // The list starts with its record count, here 2.
        w.Serial(ref n);
        WritePresent(w, 1, 5, 11, 0, PresentManager.StatusClaimable, 1);
        WritePresent(w, 2, 5, 12, 1, PresentManager.StatusClaimed, 0);
        // The stream built with true is the one filled with SetData and read from; the writer is
        // built without it.
        T3Network.BitMemStream r = new T3Network.BitMemStream(true);
        r.SetData(Written(w));
        presents.ImpulsePersentList(ref r);

        // Presents are looked up by their sub id (11 and 12). Only the claimable one counts as
        // held; the claimed one does not.
        Assert.True(presents.HavePresent(11));
        Assert.False(presents.HavePresent(12));
        // Only present 1 is claimable, so the dot count is 1.
        Assert.Equal(1u, presents.GetPresentDotNum());
        // With false both presents are listed, the claimed one included. Only present 2 has type 5
        // and scope 1.
        Assert.Equal(2, presents.GetActivePresents(false).Count);
        Assert.Single(presents.GetRankPresentsByType(5, 1));
        PresentManager.SActivePresent first = presents.GetActivePresents(true)[0];
        Assert.Equal(900u, first.ActiveItems[0].ItemSheetId);
        Assert.Equal(2u, first.ActiveItems[0].ItemCount);

        // A change with status 0 drops the present.
        w = new T3Network.BitMemStream();
        n = 1;
        w.Serial(ref n);
        WritePresent(w, 1, 5, 11, 0, 0, 0);
        r = new T3Network.BitMemStream(true);
        r.SetData(Written(w));
        // The Ex call applies changes to the held list rather than replacing it, so present 2
        // stays while present 1 is dropped.
        presents.ImpulsePersentListEx(ref r);
        Assert.False(presents.HavePresent(11));
        Assert.Single(presents.GetActivePresents(false));

        // A list that ends early is refused and the held list stays.
        w = new T3Network.BitMemStream();
        // The count promises three presents but no records follow, so the read runs short.
        n = 3;
        w.Serial(ref n);
        r = new T3Network.BitMemStream(true);
        r.SetData(Written(w));
        presents.ImpulsePersentList(ref r);
        Assert.Single(presents.GetActivePresents(false));
    }

    [Fact]
    public void SlotMachineReelIsARing()
    {
        // MakeRing links the values in order and points the last node back to the head, so three
        // steps return to the start.
        ItemNode head = SlotMachineManager.MakeRing(new System.Collections.Generic.List<object> { "a", "b", "c" });
        Assert.Equal(3, head.GetNodeListLength());
        Assert.Same(head, head.m_Next.m_Next.m_Next);
        SlotMachineManager slot = Singleton<SlotMachineManager>.GetInstance();
        Assert.Equal("c", slot.GetNodeByIndex(2, head).m_Data);
        // Walking from the head stops at the list's length instead of wrapping, so index 3 of a
        // three-node ring gives null. An empty list gives no head at all.
        Assert.Null(slot.GetNodeByIndex(3, head));
        Assert.Null(SlotMachineManager.MakeRing(new System.Collections.Generic.List<object>()));

        slot.SetStopIndex(4, 1);
        // The first argument becomes the stop index.
        Assert.Equal(4, slot.m_ItemStopIndex);
        slot.RefreshHistory(new PBOnearmBanditHistoryData { player_name = "p1" });
        slot.RefreshHistory(new PBOnearmBanditHistoryData { player_name = "p2" });
        // The newest history entry goes to the front of the list.
        Assert.Equal("p2", slot.m_History[0].player_name);
        slot.Clear();
        // Clear puts the stop index back to -1 and empties the history.
        Assert.Equal(-1, slot.m_ItemStopIndex);
        Assert.Empty(slot.m_History);
    }

    [Fact]
    public void NewcomerFundRedPointFollowsTheServersRewardStates()
    {
        NewComerFoundationManager fund = Singleton<NewComerFoundationManager>.GetInstance();
        // Clearing first makes sure no earlier test left fund data on the singleton.
        fund.ClearNewComerFoundationData();
        Assert.False(fund.IsNeedShowNewComerFoundation());

        PBNewRoleRoleDataOne held = new PBNewRoleRoleDataOne();
        held.actid = 9;
        held.corn_idx = 1;
        held.buy_state = enNewRoleBuyState.enNewRoleBuyState_HasBuy;
        // The fund is bought and its day 1 reward is not yet taken, which is what raises the red
        // point and shows the fund.
        held.role_reward_state.Add(new PBNewRoleRoleDataState { day_th = 1, get_state = enRewardState.enRewardState_UnGet });
        PBMsgNewRoleRoleDataNotice notice = new PBMsgNewRoleRoleDataNotice();
        notice.pb_one.Add(held);
        fund.OnGetNewComerFoundationStatusResponse(notice);
        Assert.True(fund.IsNeedRedPoint());
        Assert.True(fund.IsNeedShowNewComerFoundation());

        PBMsgNewRoleGetReward_Response got = new PBMsgNewRoleGetReward_Response();
        // The reply matches activity 9, corn 1 and day 1 and marks that reward taken. With no
        // untaken day left, both the red point and the fund's display go away.
        got.activity_id = 9; got.corn_id = 1; got.dayth = 1; got.reward_state = (uint)enRewardState.enRewardState_Get;
        fund.OnGetRewardResponse(got);
        Assert.False(fund.IsNeedRedPoint());
        Assert.False(fund.IsNeedShowNewComerFoundation());
    }

    [Fact]
    public void ImBattleKeepsBothCampsAndTheirNames()
    {
        IMBattleManager im = Singleton<IMBattleManager>.GetInstance();
        im.Clear();
        string mine, other;
        Assert.False(im.GetIMBattleGroupName(out mine, out other));

        PBIMBattleInfo info = new PBIMBattleInfo();
        // myCampIndex 1 picks camp B, so B is the player's own name and 200 its camp id.
        info.battleId = 7; info.campAId = 100; info.campAName = "A"; info.campBId = 200; info.campBName = "B"; info.myCampIndex = 1;
        im.OnGetBattleInfo(new PBMsgJoinIMBattleResponse { battle_info = info });
        Assert.True(im.GetIMBattleGroupName(out mine, out other));
        Assert.Equal("B", mine);
        Assert.Equal(200u, im.GetMyCampId());
        // No enemy list exists until a camp's members are set.
        Assert.Null(im.GetLastestEnemyMembers());

        PBIMBattleCampMember camp = new PBIMBattleCampMember();
        // Camp 100 is camp A, the other side for a player in B, so these members become the latest
        // enemies.
        camp.battleId = 7; camp.iuId = 100;
        camp.members.Add(new PBIMMember { player_id = 1, player_name = "foe", guild_id = 5 });
        im.OnBattleSetMemeber(new PBMsgSetCampMemberNotice { camp_member = camp });
        Assert.Equal("foe", im.GetLastestEnemyMembers().members[0].playerName);

        // A newcomer of a known guild joins that guild's camp; a deleted one leaves it.
        im.OnBattleAddMember(new PBMsgAddCampMemberNotice { member = new PBIMMember { player_id = 2, guild_id = 5 } });
        Assert.Equal(2, im.GetLastestEnemyMembers().members.Count);
        im.OnBattleDeleteMember(new PBMsgDeleteCampMemberNotice { member = new PBIMMember { player_id = 1 } });
        Assert.Single(im.GetLastestEnemyMembers().members);
    }

    [Fact]
    public void CutscenesNeedTheirConfigAndFile()
    {
        CCinemaManager cinema = Singleton<CCinemaManager>.GetInstance();
        cinema.ClearSysData();
        // The config has one group of type 2 with cutscene 5, whose param1 is 30 and whose file
        // does not exist.
        cinema.Load("<cinema_config><cutscene_group type=\"2\"><cutscene id=\"5\" param1=\"30\" cutscene_path=\"no_such_file\" /></cutscene_group></cinema_config>");
        bool ended = false;
        cinema.OnCutsceneEndEvent = () => ended = true;
        // The task type has no group in this config, so the call returns PlayNoConfig.
        Assert.Equal(CCinemaManager.PlayNoConfig, cinema.PlayCutscene(Common.ECutsceneType.eCT_Task, 5, null, null));
        // The map's cutscene is known but its file is not there: nothing plays.
        Assert.Equal(CCinemaManager.PlayNoCutscene, cinema.PlayCutscene(Common.ECutsceneType.eCT_Map, 5, null, null));
        Assert.False(cinema.HasCutscene());
        // The end callback is not fired when nothing plays.
        Assert.False(ended);

        // 30 matches the cutscene's param1, so a preload is needed; 31 matches nothing, so none is
        // needed.
        cinema.CheckPreloadCutscene(30);
        Assert.True(cinema.IsNeedCutscenePreload());
        Assert.False(cinema.IsPreloadEnd());
        cinema.PreloadMapCutscene(30);
        // Preloading a missing file still ends, and progress reports complete.
        Assert.True(cinema.IsPreloadEnd());
        Assert.Equal(1f, cinema.GetCinemaProgress());
        cinema.CheckPreloadCutscene(31);
        Assert.False(cinema.IsNeedCutscenePreload());

        string text = "no tag here";
        // Text without a tag is left exactly as it was.
        cinema.ReplaceDialogeContent(ref text);
        Assert.Equal("no tag here", text);
        cinema.ClearSysData();
    }

    [Fact]
    public void MiniClientCallsBackAtOnceOnAFullInstall()
    {
        MiniClientControl mini = Singleton<MiniClientControl>.GetInstance();
        mini.SetMiniClientTag(false, false);
        // Both calls set a full install, so bMiniClient is false.
        mini.LoadMiniClientTag(true, false, false);
        Assert.False(mini.bMiniClient);
        int called = 0;
        // On a full install the callback runs at once and is handed the extra arguments (1 and 2),
        // so called becomes 2. The id is 0 because nothing stays registered.
        ulong id = mini.RegisterUpdateDel(new System.Collections.Generic.List<string> { "res/a" }, p => called += p.Length, 1, 2);
        Assert.Equal(0u, id);
        Assert.Equal(2, called);

        mini.SetMiniClientTag(true, false);
        Assert.True(mini.bMiniClient);
        // As a mini client the callback is kept with a non-zero id and does not run yet, so called
        // stays 2.
        id = mini.RegisterUpdateDel(new System.Collections.Generic.List<string> { "res/a" }, p => called += 10);
        Assert.NotEqual(0u, id);
        Assert.Equal(2, called);
        // The registration and the tags are undone because the singleton is shared with other
        // tests.
        mini.UnRegisterUpdateDel(id);
        mini.SetMiniClientTag(false, false);
        mini.LoadMiniClientTag(false, false, false);
    }

    [Fact]
    public void EffectSwitchesAndPropertyCounts()
    {
        ParticleManager fx = Singleton<ParticleManager>.GetInstance();
        fx.SwitchSyncFx(true);
        fx.SwitchUseAbsSyncFx(false);
        // Sync effects count as up only while sync is on and the absolute switch is off; turning
        // the absolute switch on makes it false.
        Assert.True(fx.IsSyncFxUp());
        fx.SwitchUseAbsSyncFx(true);
        Assert.False(fx.IsSyncFxUp());
        fx.SwitchUseAbsSyncFx(false);
        // An empty effect name creates nothing.
        Assert.Null(fx.CreateParticleInstance(string.Empty, UnityEngine.Vector3.zero));

        T3Sheets.AdditionalPropertySheetManager props = Singleton<T3Sheets.AdditionalPropertySheetManager>.GetInstance();
        Assert.Equal(0, props.GetCountMaxByItemClass(Common.TItemClass.White));
        // The property maximum is 0 for White and for UnKnown, and 3 for Purple.
        Assert.Equal(3, props.GetCountMaxByItemClass(Common.TItemClass.Purple));
        Assert.Equal(0, props.GetCountMaxByItemClass(Common.TItemClass.UnKnown));
    }

    [Fact]
    public void AutoBattlePotionSharesComeFromTheSettings()
    {
        FenteDex.AutoBattleManager auto = Singleton<FenteDex.AutoBattleManager>.GetInstance();
        SysSetPlayerPrefsManager prefs = Singleton<SysSetPlayerPrefsManager>.GetInstance();
        // The setting is stored as a whole percent: 40 is read back as 0.4.
        prefs.SetSysSettingConfigInt(FenteDex.AutoBattleManager.KeyPlayerHp, 40);
        prefs.SetSysSettingConfigInt(FenteDex.AutoBattleManager.KeyPetHp, 250); // out of range: default kept
        prefs.SetSysConfigBool(FenteDex.AutoBattleManager.KeyAutoBuyMedicine, true);
        // A known value is set first, so the check can show that the out-of-range 250 leaves it
        // alone.
        auto.PetUseMedicineByHPPercent = 0.5f;
        auto.LoadSettings();
        // Compared to three decimal places because float division rarely lands exactly on 0.4.
        Assert.Equal(0.4f, auto.PlayerUseMedicineByHPPercent, 3);
        Assert.Equal(0.5f, auto.PetUseMedicineByHPPercent, 3);
        Assert.True(auto.AutoBuyMedicine);
        // Stopping when it does not run sends nothing and changes nothing.
        FenteDex.AutoBattleManager.IsAutoBattle = false;
        auto.AutoBattleStop();
        Assert.False(FenteDex.AutoBattleManager.IsAutoBattle);
    }
}
