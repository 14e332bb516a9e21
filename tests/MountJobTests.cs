using System;
using System.IO;
using Xunit;

// The mount jobs from the start: in the world (the mount rules give two mounts and open the mount
// function at the connection), the main interface's mount button rides the active mount and, tapped
// again, rests it; the user's entity carries the mount while it rides.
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
}
