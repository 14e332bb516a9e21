using System;
using System.IO;
using Common;
using FenteDex;
using UnityEngine;
using Xunit;

// The world entered once for the class (a second entry in the same run would start from a client
// that has been in the world), and left for the login screen when the class is done.
public class EnteredWorld : IDisposable
{
    // what `show` printed and what the game server stand-in logged when the main game was entered
    public string Screen;
    public string ServerLog;

    // From the login screen, as a player types it: log in as hero (the character made on the first
    // login, then picked from the list) and enter the world. The join-shard answer has the client
    // connect to the game server stand-in, whose shipped rules (rules/enter.json) send the
    // player's place (map 1, client 16, 0, 16), role and level; the map loads and the main game is
    // entered (JobRun.EnterWorld).
    public EnteredWorld()
    {
        ServerLog = JobRun.ServerLog(() =>
        {
            JobRun.Start();
            if (GameStateManager.GetInstance().GetCurrentStateType() != GameStateType.ELogin)
            {
                ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
                JobRun.Until(GameStateType.ELogin, 30);
            }
            Screen = JobRun.EnterWorld("hero", "Heroine");
            // the player's entity appears once its character is made
            for (int i = 0; i < 30 && (Screen == null || Screen.Contains("entities: none") || Screen.Contains("at (0, 0, 0)")); i++)
            {
                Screen = JobRun.Do("frames 5", "show");
            }
        });
    }

    public void Dispose()
    {
        ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
        JobRun.Until(GameStateType.ELogin, 10);
        JobRun.Do("frames 1");
    }
}

public class GameServerJobTests : IClassFixture<EnteredWorld>
{
    readonly EnteredWorld world;

    public GameServerJobTests(EnteredWorld world)
    {
        this.world = world;
    }

    // The main game is entered on the server's map and `show` lists the player's entity where the
    // server put it.
    [Fact]
    public void EnteringTheWorldPutsThePlayerWhereTheServerSays()
    {
        Assert.True(world.ServerLog.Contains("server got: connect {}"), world.ServerLog);
        Assert.True(GameStateType.EMainGame == GameStateManager.GetInstance().GetCurrentStateType(), world.ServerLog + "\n" + world.Screen);
        Assert.Equal((ushort)1, GameClient.GetInstance().MapID);
        Assert.IsType<UserEntity>(EntityManager.GetInstance().GetEntity(0));
        Assert.True(world.Screen.Contains(" at (16, 0, 16)"), world.Screen);
    }

    // A walk the area map asks for (UIAreaMapPath.Move2Pos: AIController.MoveToPos on the map): the
    // user goes round the map's wall on the path finder's way and, arrived, sends where it stands.
    [Fact]
    public void AWalkEndsWithTheMoveReachingTheServer()
    {
        string log = JobRun.ServerLog(() =>
        {
            AIController.GetInstance().MoveToPos(1, new Vector3(32, 0, 48), null);
            JobRun.Do("frames 900");
        });

        Vector3 pos = EntityManager.GetInstance().GetEntity(0).GetPosition();
        Assert.True(Math.Abs(pos.x - 32) < 1 && Math.Abs(pos.z - 48) < 1, "user at " + pos);
        Assert.Matches("server got: ACTION_POSITION \\{\"X\":105[5-6]\\d{3},\"Y\":-4[78]\\d{3},\"Z\":0\\}", log);
    }
}
