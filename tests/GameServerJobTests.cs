using System;
using System.IO;
using FenteDex;
using Xunit;

public class GameServerJobTests
{
    // The start up to the login state, then what the join-shard answer leads to
    // (LoginManager.OnMsgEnterGameResponse): the client connects to the game server stand-in, whose
    // shipped rules (rules/enter.json) send the player's place, role and values; the client takes
    // the map and the position and builds the player's entity.
    [Fact]
    public void EnteringTheWorldTakesTheMapAndPlaceTheServerGives()
    {
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(TextWriter.Synchronized(log));
        try
        {
            JobRun.Start();
            Assert.True(GameClient.GetInstance().BeginEnterGameService("127.0.0.1:" + Host.GameServerPort));
            JobRun.Until(GameStateType.EMainGame, 10);

            Assert.Contains("server got: connect {}", log.ToString());
            Assert.Equal((ushort)1, GameClient.GetInstance().MapID);
            Assert.Equal(16f, GameClient.GetInstance().mRefPoseX);
            Assert.Equal(16f, GameClient.GetInstance().mRefPoseZ);
        }
        finally
        {
            Console.SetOut(console);
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
            JobRun.Until(GameStateType.ELogin, 10);
            JobRun.Do("frames 1");
        }
    }
}
