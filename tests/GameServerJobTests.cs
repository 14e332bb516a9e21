using System;
using System.IO;
using System.Text;
using System.Threading;
using FenteDex;
using UnityEngine;
using Xunit;

public class GameServerJobTests
{
    // Until the data package ships the message tree (config package "msg"), the enter path's
    // names are given here as GameClient.InitMsg takes them.
    const string EnterMessages = "<msg><branch name=\"CONNECTION\"><leaf name=\"USER_CHAR\"/><leaf name=\"USER_ROLE\"/>"
        + "<leaf name=\"READY\"/><leaf name=\"LOAD_SCENE_COMPLETE\"/></branch><branch name=\"DB_INIT\"><leaf name=\"PLR\"/>"
        + "</branch><leaf name=\"DB_UPD_PLR\"/></msg>";

    static void RunFrames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            EngineLoop.RunFrame();
            Thread.Sleep(1);
        }
    }

    // The start up to the login state, then what the join-shard answer leads to: the client
    // connects to the game server stand-in, whose shipped rules (rules/enter.json) send the
    // player's place, role and values; the client takes the map and the position.
    [Fact]
    public void EnteringTheWorldTakesTheMapAndPlaceTheServerGives()
    {
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(TextWriter.Synchronized(log));
        try
        {
            JobRun.Start();
            if (!T3Network.GenericXmlMsgHeaderManager.Instance.IsDefined("CONNECTION:USER_CHAR"))
                GameClient.GetInstance().InitMsg(Encoding.UTF8.GetBytes(EnterMessages));

            Assert.True(GameClient.GetInstance().BeginEnterGameService("127.0.0.1:8082"));
            RunFrames(30);

            Assert.Contains("server got: connect {}", log.ToString());
            Assert.Equal(GameStateType.ELoadScene, GameStateManager.GetInstance().GetCurrentStateType());
            Assert.Equal((ushort)1, GameClient.GetInstance().MapID);
            Assert.Equal(50f, GameClient.GetInstance().mRefPoseX);
            Assert.Equal(60f, GameClient.GetInstance().mRefPoseZ);
        }
        finally
        {
            Console.SetOut(console);
        }
    }
}
