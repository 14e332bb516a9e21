using System;
using System.IO;
using FenteDex;
using Xunit;

// The mount jobs from the start: in the world (the mount rules give two mounts, the training's two
// tracks and open the mount functions at the connection), the main interface's mount button rides
// the active mount and, tapped again, rests it; the user's entity carries the mount while it rides.
// The main menu's Mount opens the training (mount_panel): the luck track trains on 真气, which the
// bag holds; the curse track asks for ten 玄铁 where the bag holds five, and the server refuses.
// The main menu's Fashion opens fashion_panel; its wardrobe tab shows the stored Cloud Robe, whose
// look is worn and taken off again; the Crane Coat, not owned, has nothing stored to wear.
public class MountJobTests
{
    const string MountButton = "main_interface_panel/menu_panel/MRAnchor/Window/Npc/feijian";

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

    [Fact]
    public void TheMountButtonRidesTheActiveMountAndGetsOffIt()
    {
        string screen = JobRun.EnterWorld("rider", "Rider");
        if (screen.Contains(" on mount "))
        {
            JobRun.Do("click " + MountButton, "frames 10");
        }

        string ride = Logged(() => JobRun.Do("click " + MountButton, "frames 10", "show"));
        Assert.Contains("server got: MSG_MountRideOrRest_Request {\"mount_slotid\":0,\"ride_or_rest\":1}", ride);
        Assert.Matches(@"entity User \S* at \([^)]*\) on mount Cloud Horse", ride);

        string rest = Logged(() => JobRun.Do("click " + MountButton, "frames 10", "show"));
        Assert.Contains("server got: MSG_MountRideOrRest_Request {\"mount_slotid\":0,\"ride_or_rest\":2}", rest);
        Assert.DoesNotContain(" on mount ", rest);
    }

    // the notices the bulletin board shows now and those still queued for it
    static string Notices()
    {
        MsgPanel.MsgInfoList queued = new MsgPanel.MsgInfoList();
        Singleton<MsgPanelManager>.GetInstance().AddMsgToList(ref queued);
        return JobRun.Do("show") + "\n" + queued.GetRichText();
    }

    [Fact]
    public void TrainingTheMountAddsAStarAndTooLittleMaterialIsRefused()
    {
        JobRun.EnterWorld("rider", "Rider");
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mount", "frames 5");
        string screen = JobRun.Do("show");
        Assert.Contains("window mount_panel (CMountTrainPanel)", screen);
        Assert.Contains("mount_panel/show/name: Cloud Horse", screen);
        Assert.Matches(@"mount_panel/moyuan/it0/l_num: \d+/10", screen);

        string trained = Logged(() => JobRun.Do("click mount_panel/xianyuan/shengji", "frames 10", "show"));
        Assert.Contains("server got: MSG_UpgradeLuckRequest {\"type\":\"eLuckType_XianYuan\",\"sheet_id\":\"700001008.sitem\"}", trained);
        Assert.Contains("mount_panel/xianyuan/p1/l0: Luck level 一, 三 stars", trained);
        Assert.Contains("mount_panel/show/l0: Luck 30", trained);

        string refused = Logged(() => JobRun.Do("click mount_panel/moyuan/shengji", "frames 10"));
        Assert.Contains("server got: MSG_UpgradeLuckRequest {\"type\":\"eLuckType_MoYuan\",\"sheet_id\":\"400001.sitem\"}", refused);
        Assert.Contains("Not enough material to train the mount", Notices());
        Assert.Contains("mount_panel/moyuan/p1/l0: Curse level 一, 零 stars", JobRun.Do("show"));
        GameUIManager.instance.CloseWindow("mount_panel");
    }

    [Fact]
    public void TheWardrobeWearsAStoredFashionsLookAndTakesItOff()
    {
        const string Wardrobe = "fashion_panel/Anchor/Window/garderobe/";
        JobRun.EnterWorld("rider", "Rider");
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/fashion", "frames 5");
        string screen = Logged(() => JobRun.Do("click fashion_panel/rAnchor/Tab5", "frames 10", "show"));
        Assert.Contains("server got: MSG_WardrobeFashion_Request {}", screen);
        Assert.Contains(Wardrobe + "yichu/it0/l_name: Cloud Robe", screen);
        Assert.Contains(Wardrobe + "listview/ListView/item(Clone)[1]/it0/l_name: Crane Coat", screen);

        string worn = Logged(() => JobRun.Do("click " + Wardrobe + "b2", "frames 5"));
        Assert.Contains("server got: MSG_WardrobeFashionApplyShape_Request {\"shape_slot\":{\"part\":\"enFashion_Clothes\",\"type\":1,\"slot\":0}}", worn);
        string off = Logged(() => JobRun.Do("click " + Wardrobe + "b3", "frames 5"));
        Assert.Contains("server got: MSG_WardrobeShapeReset_Request {\"part\":\"enFashion_Clothes\"}", off);

        // the Crane Coat: its description, nothing stored; wearing asks for a stored fashion
        Assert.Contains(Wardrobe + "l3: A coat of white crane feathers.",
            JobRun.Do("click " + Wardrobe + "listview/ListView/item(Clone)[1]", "frames 5", "show"));
        string refused = Logged(() => JobRun.Do("click " + Wardrobe + "b2", "frames 5"));
        Assert.DoesNotContain("MSG_WardrobeFashionApplyShape_Request", refused);
        Assert.Contains("Choose a stored fashion first", Notices());
        JobRun.Do("click fashion_panel/trAnchor/Btn0", "frames 2");
    }
}
