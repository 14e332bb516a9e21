/*
 * Drives the UI layer through GameUIManager and its helpers: opening and closing named windows
 * with and without rollback, button presses sent as OnClick messages, rich text hit testing,
 * countdowns, a cycling reel list, paging, time conversion, pools and collider bounds. Window
 * tests start from FreshManager so no window from another test is open. Tests that step time call
 * EngineLoop.RunFrame before each update so the managers see frames pass. UIHudTests covers HUD
 * helpers: rich font styles parsed from XML, obtain places, rank lookups, float text animation and
 * consignment expiry.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class UITests
{
    /// <summary>
    /// GameUIManager.instance is static, so RemoveAllWindow is needed to drop windows left open by
    /// earlier tests.
    /// </summary>
    static GameUIManager FreshManager()
    {
        GameUIManager.CreateInstance();
        GameUIManager.instance.RemoveAllWindow();
        return GameUIManager.instance;
    }

    static void Press(GameUIPanelBase panel, string path)
    {
        // The button is found by its path below the panel and clicked by sending OnClick to it; a
        // wrong path fails at the NotNull assert rather than at a null reference.
        GameObject button = ObjectCommon.GetChild(panel.gameObject, path);
        Assert.NotNull(button);
        button.SendMessage("OnClick");
    }

    [Fact]
    public void LicenceWindowOpensByNameAndItsAgreeButtonOpensTheBulletins()
    {
        GameUIManager ui = FreshManager();
        List<string> args = new List<string> { "notice" };

        ui.ShowWindow("licence_panel", true, args);

        CLicencePanel licence = ui.GetWindow("licence_panel") as CLicencePanel;
        Assert.NotNull(licence);
        Assert.True(ui.IsPanelVisible("licence_panel"));
        Assert.True(licence.gameObject.activeSelf);
        Assert.Equal("Agree", ObjectCommon.GetChildUILabel(licence.gameObject, "Anchor/Window/btn1/Label").text);

        // Pressing Agree hides the licence window, deactivating its GameObject, and opens the
        // bulletins window.
        Press(licence, "Anchor/Window/btn1");

        Assert.False(ui.IsPanelVisible("licence_panel"));
        Assert.False(licence.gameObject.activeSelf);
        Assert.True(ui.IsPanelVisible("service_bulletins_panel"));
    }

    [Fact]
    public void ClosingToRollbackBringsBackTheWindowItHidButPlainCloseDoesNot()
    {
        GameUIManager ui = FreshManager();

        ui.ShowWindow("service_bulletins_panel");
        ui.ShowWindow("licence_panel");           // its view hides the window below it
        Assert.False(ui.IsPanelVisible("service_bulletins_panel"));

        // CloseWindowToRollback shows again the window that the closed one hid, while the plain
        // CloseWindow further down leaves it hidden.
        ui.CloseWindowToRollback("licence_panel");
        Assert.True(ui.IsPanelVisible("service_bulletins_panel"));
        Assert.False(ui.IsPanelVisible("licence_panel"));

        ui.ShowWindow("licence_panel");
        Assert.False(ui.IsPanelVisible("service_bulletins_panel"));
        ui.CloseWindow("licence_panel");
        Assert.False(ui.IsPanelVisible("service_bulletins_panel"));
        Assert.False(ui.IsPanelVisible("licence_panel"));
    }

    [Fact]
    public void EscClosesTheTopWindowAndReportsWhenNothingIsOpen()
    {
        GameUIManager ui = FreshManager();
        // With no window open, CloseEscActionWindow reports false.
        Assert.False(ui.CloseEscActionWindow());

        ui.ShowWindow("service_bulletins_panel");
        ui.ShowWindow("licence_panel");
        // Esc closes only the topmost window and, as with rollback, shows the bulletins window it
        // had hidden.
        Assert.True(ui.CloseEscActionWindow());
        Assert.False(ui.IsPanelVisible("licence_panel"));
        Assert.True(ui.IsPanelVisible("service_bulletins_panel"));
    }

    [Fact]
    public void AMissingViewIsNotRegisteredButTheLoadCallbackStillRuns()
    {
        GameUIManager ui = FreshManager();
        int calls = 0;

        // For a view that does not exist ShowWindow returns null and registers nothing, yet still
        // runs the callback once.
        WWWLoaderBatch batch = ui.ShowWindow("no_such_panel", false, delegate (WWWLoaderBatch b) { calls++; });

        Assert.Null(batch);
        Assert.Equal(1, calls);
        Assert.Null(ui.GetWindow("no_such_panel"));
        Assert.False(ui.IsPanelVisible("no_such_panel"));

        // With false the login view is loaded under uiRoot and its callback runs, but the panel is
        // not shown.
        ui.ShowWindow("login_panel", false, delegate (WWWLoaderBatch b) { calls++; });
        Assert.Equal(2, calls);
        Assert.NotNull(ObjectCommon.GetChild(ui.uiRoot, "login_panel/Anchor/Window/LoginDlg/btn_login"));
        Assert.False(ui.IsPanelVisible("login_panel"));   // loaded, not shown
    }

    [Fact]
    public void RichTextEventIsFoundUnderItsCharactersOnly()
    {
        // [ff0000]Go[-] is a colour run and [E=560,12]Town[/E] marks an event; Plain strips both
        // markups.
        UIRichText rt = UIRichText.Parse("[ff0000]Go[-] to [E=560,12]Town[/E]!");

        Assert.Equal("Go to Town!", rt.Plain);
        // 20px font: latin characters are 10px wide, "Go to " ends at x=60, "Town" at x=100
        Assert.Null(rt.EventAt(55f, 5f, 20));
        // x = 65 falls inside Town (60 to 100) and gives the event text 560,12; 55 lies on the
        // space before it and 105 on the exclamation mark, so both miss.
        Assert.Equal("560,12", rt.EventAt(65f, 5f, 20));
        Assert.Null(rt.EventAt(105f, 5f, 20));
    }

    [Fact]
    public void CountdownCallsTimeUpOnceAndShowsEachSecondDown()
    {
        CountDownManager mgr = CountDownManager.GetInstance();
        List<float> shown = new List<float>();
        int up = 0;
        // A 2 s countdown with a display callback for each tick and a time-up callback; the
        // returned info is what CancleCountDown takes.
        CountDownManager.CountDonwRegisterInfo info = mgr.RegisterCountDown(2f, delegate (float t) { shown.Add(t); }, delegate () { up++; });

        for (int i = 0; i < 120; ++i)      // 4 s at 30 frames a second
        {
            EngineLoop.RunFrame();
            mgr.Update();
        }

        // Time up fires once even though frames keep running 2 s past the end.
        Assert.Equal(1, up);
        Assert.Equal(3, shown.Count);     // 2 s, then 1 s, then 0 left
        Assert.True(shown[0] > 1f && shown[1] <= 1f && shown[2] == 0f);

        // CancleCountDown takes the info by ref and sets the caller's variable to null.
        mgr.CancleCountDown(ref info);
        Assert.Null(info);
        // 64.2 s is 1 min 4.2 s, shown as 01:05, so the seconds are rounded up rather than cut to
        // 01:04; 3600 s adds an hours field.
        Assert.Equal("01:05", mgr.GetSecondMinuteStr(64.2f));
        Assert.Equal("01:00:00", mgr.GetSecondMinuteHourStr(3600f));
    }
    /// <summary>
    /// ReelCell copies the node's index into m_Index on Init, so CellX can find the cell that shows
    /// a given node.
    /// </summary>
    public class ReelCell : CycleListItem
    {
        public override void Init(ItemNode node) { m_Index = node.m_Index; }
    }

    /// <summary>
    /// Links count nodes numbered 0 to count-1 through m_Next and closes the loop back to the head,
    /// so Ring(6) cycles 0, 1, 2, 3, 4, 5 and back to 0.
    /// </summary>
    static ItemNode Ring(int count)
    {
        ItemNode head = new ItemNode { m_Index = 0 };
        ItemNode last = head;
        for (int i = 1; i < count; ++i)
        {
            last.m_Next = new ItemNode { m_Index = i };
            last = last.m_Next;
        }
        last.m_Next = head;
        return head;
    }

    /// <summary>
    /// Returns the local x of the cell showing node nodeIndex; throwing when none matches fails the
    /// test with a message naming the node.
    /// </summary>
    static float CellX(GameObject reel, int nodeIndex)
    {
        foreach (ReelCell cell in reel.GetComponentsInChildren<ReelCell>())
            if (cell.m_Index == nodeIndex) return cell.transform.localPosition.x;
        throw new System.InvalidOperationException("no cell for node " + nodeIndex);
    }

    [Fact]
    public void SlotReelRunsItsLapThenRestsWithTheNodeBeforeTheStopAtZero()
    {
        GameObject reel = new GameObject("reel");
        GameObject template = new GameObject("cell");
        template.transform.parent = reel.transform;
        UICycleList list = reel.AddComponent<UICycleList>();
        ItemNode head = Ring(6);
        // GetNodeListLength counts the whole ring from any node, here from node 2, and gives 6.
        Assert.Equal(6, head.m_Next.m_Next.GetNodeListLength());

        // Cells are spaced 100 units apart, the width that the position asserts use.
        list.AddItem<ReelCell>(head, 100f);
        list.SetMove(4f, 100f, 1);
        // StartCheck(3) makes node 3 the stop node. The loop steps frames until StarMove reports
        // the reel stopped, and 2000 frames bound it so a reel that never stops fails instead of
        // hanging.
        list.StartCheck(3);
        int frames = 0;
        bool moving = true;
        while (moving && frames < 2000)
        {
            EngineLoop.RunFrame();
            moving = list.StarMove();
            frames++;
        }

        Assert.False(moving);
        Assert.True(frames > 30);                    // one whole lap (6 cells) at 4 cells a second takes over 1.5 s
        Assert.Equal(0f, CellX(reel, 2), 3);         // node 2 rests at x = 0, the stop node 3 beside it
        Assert.Equal(100f, CellX(reel, 3), 3);
        Assert.Equal(-100f, CellX(reel, 1), 3);      // the cell left of 0 stays in view, the rest wrap right
        Assert.Equal(300f, CellX(reel, 5), 3);
        // Once stopped, StarMove keeps answering false. SoftResetPosition refuses 6, outside the
        // ring's 0 to 5, and 0 moves node 0 back to x = 0.
        Assert.False(list.StarMove());
        Assert.False(list.SoftResetPosition(6));
        Assert.True(list.SoftResetPosition(0));
        Assert.Equal(0f, CellX(reel, 0), 3);
    }

    [Fact]
    public void PagerClampsPagesAndRefusesMovesPastEitherEnd()
    {
        PageInfo pages = new PageInfo();
        pages.Init(7, 3);                            // 3 pages: 3 + 3 + 1
        // PageTo clamps 10 to the last page index, 2.
        pages.PageTo(10);
        Assert.Equal(2, pages.GetPageIndex());
        // The check methods answer true when the page is already at that end, so here true means a
        // further PageDown is refused and the index stays 2.
        Assert.True(pages.PageDownCheck());
        pages.PageDown();
        Assert.Equal(2, pages.GetPageIndex());
        // Page text is one-based: index 2 of 3 pages shows 3/3.
        Assert.Equal("3/3", pages.GetPageText(string.Empty));
        pages.PageUp();
        pages.PageUp();
        Assert.True(pages.PageUpCheck());
        pages.PageUp();
        Assert.Equal(0, pages.GetPageIndex());

        pages.Init(0, 3);                            // nothing to page through
        // With no items the index is -1, both ends count as reached, and the text shows 0/0 even
        // with a null argument.
        Assert.Equal(-1, pages.GetPageIndex());
        Assert.True(pages.PageUpCheck() && pages.PageDownCheck());
        Assert.Equal("0/0", pages.GetPageText(null));
    }

    [Fact]
    public void ServerSecondsOfALocalDateUndoClientTimesConversion()
    {
        CountDownManager mgr = CountDownManager.GetInstance();
        // GetTimeNow(DateTime) is expected to undo ClientTime.GetDataTime, so the same instant
        // gives back the same seconds and a day later adds exactly 86400; an early date such as
        // 1960 is expected to give 0.
        uint seconds = 1700000000u;
        System.DateTime local = Common.ClientTime.GetDataTime(seconds);
        Assert.Equal(seconds, mgr.GetTimeNow(local));
        Assert.Equal(seconds + 86400u, mgr.GetTimeNow(local.AddDays(1)));
        Assert.Equal(0u, mgr.GetTimeNow(new System.DateTime(1960, 1, 1)));
    }

    [Fact]
    public void ObjectPoolHandsBackWhatItGotOnceAndRefusesStrangers()
    {
        SimpleObjectPool pool = new SimpleObjectPool();
        // Before InitType the pool has no type to create, so renting gives null.
        Assert.Null(pool.RentClassData());           // no class yet
        pool.InitType(typeof(List<int>), 0);
        object a = pool.RentClassData();
        Assert.IsType<List<int>>(a);
        // Giving back the same object twice keeps one copy and a string is refused, so the next
        // rent returns a and the one after creates a new list.
        pool.GiveBackClassData(a);
        pool.GiveBackClassData(a);                   // given twice: kept once
        pool.GiveBackClassData("not a list");
        Assert.Same(a, pool.RentClassData());
        Assert.NotSame(a, pool.RentClassData());
    }

    [Fact]
    public void ColliderBoundsCoverEveryEnabledBoxInTheObjectsSpace()
    {
        // The enabled box sits 50 units right of root with size 20 x 10 x 1; the disabled box is
        // 500 x 500 and must not count.
        GameObject root = new GameObject("root");
        GameObject child = new GameObject("child");
        child.transform.parent = root.transform;
        child.transform.localPosition = new Vector3(50f, 0f, 0f);
        BoxCollider box = child.AddComponent<BoxCollider>();
        box.size = new Vector3(20f, 10f, 1f);
        GameObject off = new GameObject("off");
        off.transform.parent = root.transform;
        BoxCollider disabled = off.AddComponent<BoxCollider>();
        disabled.size = new Vector3(500f, 500f, 1f);
        disabled.enabled = false;

        // The bounds are in root's space: centre (50, 0, 0) from the child's offset and size 20 x
        // 10, with the z extent reported as 0; an object with only a disabled box gives zero size.
        Bounds b = ExNGUIMath.NewCalculateRelativeBoxColliderBounds(root.transform);
        Assert.Equal(new Vector3(50f, 0f, 0f), b.center);
        Assert.Equal(new Vector3(20f, 10f, 0f), b.size);
        Assert.Equal(Vector3.zero, ExNGUIMath.NewCalculateRelativeBoxColliderBounds(off.transform).size);
    }
}

public class UIHudTests
{
    [Fact]
    public void RichStyleTableKeepsNamedStylesWithGradientOnlyWhenBothEndsAreGiven()
    {
        // Three entries: SkillLvUp with only gradient_up, a nameless one, and Tip with both
        // gradient ends. Colours are hex RRGGBB, and the outline colour adds an alpha byte, 80
        // giving 128/255.
        Dictionary<string, ExUIRichFontStyle> styles = ExUIRichStyle.Parse(
            "<styles><style name=\"SkillLvUp\" color=\"ff0000\" size=\"24\" gradient_up=\"ffffff\" outline=\"00000080\" outline_width=\"2\"/>" +
            "<style color=\"00ff00\"/><style name=\"Tip\" gradient_up=\"ffffff\" gradient_down=\"000000\"/></styles>");
        Assert.Equal(2, styles.Count);                      // the nameless one is dropped
        ExUIFont lvUp = styles["SkillLvUp"].GetFontInfo();
        Assert.Equal(new Color(1f, 0f, 0f, 1f), lvUp.mFontColor);
        Assert.Equal(24, lvUp.mFontSize);
        // Only gradient_up is given, so the gradient stays off; outline and outline_width set the
        // outline flag and its width of 2.
        Assert.False(lvUp.mIsOpenGradient);
        Assert.True(lvUp.mIsOutLineFlag);
        Assert.Equal(128f / 255f, lvUp.mOutLineColor.a, 3);
        Assert.Equal(2f, lvUp.mOutLineWidth);
        // Tip has both gradient ends and so a gradient, no outline attributes and so no outline,
        // and no TrueColorFont.
        Assert.True(styles["Tip"].GetFontInfo().mIsOpenGradient);
        Assert.False(styles["Tip"].GetFontInfo().mIsOutLineFlag);
        Assert.Null(styles["Tip"].GetFontInfo().TrueColorFont);
    }

    [Fact]
    public void RichStyleFaultsGiveNoStyleInsteadOfThrowing()
    {
        // Broken XML yields an empty table; ParseColor returns the given default for a three-digit
        // or non-hex string; an unknown or null style name gives null.
        Assert.Empty(ExUIRichStyle.Parse("<styles><style name=\"a\""));
        Assert.Equal(Color.white, ExUIRichStyle.ParseColor("fff", Color.white));
        Assert.Equal(Color.white, ExUIRichStyle.ParseColor("gg0000", Color.white));
        Assert.Null(ExUIRichStyle.GetFontStyle("no_such_style"));
        Assert.Null(ExUIRichStyle.GetFontStyle(null));
    }

    [Fact]
    public void ObtainPlacesDropEmptyEntriesAndAreReplacedForEachItem()
    {
        ObtainItemManager obtain = ObtainItemManager.GetInstance();
        // Entries are split on ; and blank or whitespace-only ones are dropped; each call replaces
        // the list, and null leaves it empty.
        obtain.SetOriginPlace("dungeon_a; ;mall;;");
        Assert.Equal(new List<string> { "dungeon_a", "mall" }, obtain.GetOriginPlaceList());
        obtain.SetOriginPlace(null);
        Assert.Empty(obtain.GetOriginPlaceList());
    }

    [Fact]
    public void SpanRankRoundFindsTheGuildOfEachPlaceOrNone()
    {
        // A null slot in m_GuildList is passed over in the search, and a rank no guild holds gives
        // null.
        SpanRankData round = new SpanRankData { m_Round = 3 };
        round.m_GuildList.Add(null);
        round.m_GuildList.Add(new SpanRankGuildInfo { m_Rank = ZentaRix.EPBRoundResult.ERoundResult_Second, m_GuildName = "B" });
        Assert.Equal("B", round.GetSpanGuildInfoByRank(ZentaRix.EPBRoundResult.ERoundResult_Second).m_GuildName);
        Assert.Null(round.GetSpanGuildInfoByRank(ZentaRix.EPBRoundResult.ERoundResult_Third));
    }

    [Fact]
    public void FloatTextWithoutAClipCountsAsEndedSoThePromptMovesOn()
    {
        GameObject go = new GameObject("templete");
        FloatTextAnimController anim = go.AddComponent<FloatTextAnimController>();
        // The bare object has no clip named message, yet after Play IsAnimEnd still reports true
        // so the prompt moves on, and no animation state is returned.
        anim.SetAnimClip("message");
        anim.Play();
        Assert.True(anim.IsAnimEnd());
        Assert.Null(anim.GetAnimationState());
    }

    [Fact]
    public void MyConsignmentEndsAtItsServerTimeAndZeroMeansEnded()
    {
        // Expiry is compared with GetTimeNow: 0 and the current time both count as ended, and 3725
        // s ahead is 1 h, 2 min and 5 s, shown as 01:02:05.
        uint now = CountDownManager.GetInstance().GetTimeNow();
        Assert.True(new MyConsign { _Expiration = 0 }.Expired());
        Assert.True(new MyConsign { _Expiration = now }.Expired());
        MyConsign selling = new MyConsign { _Expiration = now + 3725 };
        Assert.False(selling.Expired());
        Assert.Equal("01:02:05", selling.GetRemainingTimeStr());
    }
}
