// The host's part of the start, what Unity's player does for the first scene: it creates the
// GameObject that carries the program's start script, xyjClientProxy, and runs the Unity
// stand-in's frames until the program quits or the frame count (first argument, default 300) is
// reached. Like the scene, it names the object "Main", the name LoadGameControl and PlatformManger
// look it up by. It prints each game state entered and, at the end, the settings the start loaded.
using System;
using FenteDex;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        int frames = args.Length > 0 ? int.Parse(args[0]) : 300;
        // The server stand-ins, on this machine (the update server srvlist_url_release.xml points at).
        Host.StartServers(new string[0]);
        GameObject host = new GameObject("Main");
        host.AddComponent<xyjClientProxy>();
        GameState shown = null;
        for (int i = 0; i < frames && Application.isPlaying; i++)
        {
            EngineLoop.Run(1);
            GameState state = GameStateManager.GetInstance().GetCurrentState();
            if (state != shown && state != null)
            {
                shown = state;
                Console.WriteLine("state entered: " + state.GetStateType());
            }
        }
        Host.StopServers();
        SrvListSetting urls = LoginManager.GetInstance().DomainSettings;
        Console.WriteLine("settings: update control " + urls.UpdateControlUrl + ", server list " + urls.SrvListUrl
            + ", login " + xyjClient.LoginCfg.LoginURL + ", game " + xyjClient.mADIDConfg.GameID + ", channel "
            + xyjClient.mADIDConfg.CHID + ", resources " + xyjClient.mResVersion.ResVersionTxt + ", server "
            + ServiceManager.GetInstance().ActiveSrvName);
        Console.WriteLine("ran " + Time.frameCount + " frames");
        return 0;
    }
}
