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
    // The start as the host runs it (once a process), up to the login state, registers the
    // managers' configs; the config package's load as LoadGameControl does it (after a logout,
    // so the message tree is read again) finds each of them, the message tree InitMsg reads names
    // the messages the client sends, the sheet package holds the class sheet of each role (ids
    // 1..6, the entity sheet of a player) and the map marker config the area map of map 1.
    [Fact]
    public void ConfigPackageLoadFindsEveryFileTheManagersRegister()
    {
        if (GameObject.Find("Main") == null)
        {
            UpdateServer.Start("http://127.0.0.1:8080/");
            try
            {
                new GameObject("Main").AddComponent<xyjClientProxy>();
                Stopwatch clock = Stopwatch.StartNew();
                while (GameStateManager.GetInstance().GetCurrentStateType() != GameStateType.ELogin && clock.Elapsed.TotalSeconds < 30)
                {
                    EngineLoop.RunFrame();
                    Thread.Sleep(1);
                }
            }
            finally
            {
                UpdateServer.Stop();
            }
        }
        ScriptsLoader.mInitMsgDone = false;
        string url = ScriptsLoader.getGameURL(PkgSetting.PkgConfigDataName, PkgSetting.PkgConfigDataName);
        FileHolder holder = ScriptsLoader.GetPkgFileHolder(url, PkgSetting.PkgConfigDataName);
        ScriptsLoader.LoadDbAndNetInfo(holder);
        ConfigLoaderManager configs = ConfigLoaderManager.GetInstance();
        List<string> missing = new List<string>();
        for (int i = 0; i < configs.mLoadConfigList.Length; i++)
        {
            if (configs.mLoadConfigList[i] != null && !ScriptsLoader.LoadConfig(holder, configs.mConfigNameList[i], configs.mLoadConfigList[i]))
                missing.Add(configs.mConfigNameList[i]);
        }

        Assert.Empty(missing);
        Assert.True(configs.mLoadConfigList[(int)EConfigID.eCClientConfig] != null);
        Assert.True(GenericXmlMsgHeaderManager.Instance.IsDefined("CONNECTION:LOAD_SCENE_COMPLETE"));
        Assert.NotNull(SheetManager.GetInstance().GetSheetByID(1) as T3Sheets.CharacterSheet);
        Assert.NotNull(ClientCommon.GetSheetByRole(ERole.QiXia));
        Assert.Equal(64.0, MapMarkManager.GetInstance().GetMapMarkInfo(1).sceneSize);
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
        System.Action<Vector3[]> listeners = PathManager.Instance.OnFindWayOnce;
        PathManager.Instance.OnFindWayOnce = w => way = w;
        PathManager.Instance.FindWay(new Vector3(32.5f, 0, 16.5f), new Vector3(32.5f, 0, 48.5f), false);
        for (int i = 0; i < 20 && way == null; i++)
            PathManager.Instance.Update();
        PathManager.Instance.OnFindWayOnce = listeners;

        Assert.NotNull(way);
        Assert.True(way.Length > 2);
        Assert.Equal(new Vector3(32.5f, 0, 48.5f), way[way.Length - 1]);
        Assert.Contains(way, p => p.x <= 20 || p.x >= 44);
    }
}
