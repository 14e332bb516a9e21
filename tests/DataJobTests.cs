using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Common;
using FenteDex;
using T3Network;
using UnityEngine;
using Xunit;

public class DataJobTests
{
    // The start as the host runs it, up to the login state: LoadGameControl loads the config
    // package and reports no file of it missing (each missing one raises enLoadCfgErr with its
    // name), and the message tree InitMsg read names the messages the client sends.
    [Fact]
    public void StartLoadsEveryFileOfTheConfigPackage()
    {
        List<string> missing = new List<string>();
        UpdateServer.Start("http://127.0.0.1:8080/");
        try
        {
            GameObject host = new GameObject("Main");
            host.AddComponent<xyjClientProxy>();
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.enLoadCfgErr, e => missing.Add(e.GetParameter<string>(0)));
            Stopwatch clock = Stopwatch.StartNew();
            while (GameStateManager.GetInstance().GetCurrentStateType() != GameStateType.ELogin && clock.Elapsed.TotalSeconds < 30)
            {
                EngineLoop.RunFrame();
                Thread.Sleep(1);
            }
            Assert.Equal(GameStateType.ELogin, GameStateManager.GetInstance().GetCurrentStateType());
            Assert.Empty(missing);
            Assert.True(GenericXmlMsgHeaderManager.Instance.IsDefined("CONNECTION:LOAD_SCENE_COMPLETE"));
        }
        finally
        {
            UpdateServer.Stop();
        }
    }

    // Map 1 as SceneManager.OnLoadLevelComplete loads it (the block package's place from the
    // resource config, its file through ScriptsLoader), then a way asked of PathManager as the
    // area map's click does: it goes round the wall on z = 32 (x 20..43) and ends at the goal.
    [Fact]
    public void PathFindingGoesRoundTheWallOfTheShippedMap()
    {
        ResourceConfigManager.instance.LoadAllConfig(null);
        string url = SceneManager.GetInstance().GetBlockURL("block1");
        SimpleWorld.Instance.LoadBlockAndHeight(ScriptsLoader.LoadPkgConfig(url, "block1", "1", false), null);
        Assert.True(SimpleWorld.Instance.IsBlocked(new Vector3(32.5f, 0, 32.5f)));

        Vector3[] way = null;
        PathManager.Instance.OnFindWayOnce = w => way = w;
        PathManager.Instance.FindWay(new Vector3(32.5f, 0, 16.5f), new Vector3(32.5f, 0, 48.5f), false);
        for (int i = 0; i < 20 && way == null; i++)
            PathManager.Instance.Update();

        Assert.NotNull(way);
        Assert.True(way.Length > 2);
        Assert.Equal(new Vector3(32.5f, 0, 48.5f), way[way.Length - 1]);
        Assert.Contains(way, p => p.x <= 20 || p.x >= 44);
    }
}
