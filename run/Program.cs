// The host's part of the start, what Unity's player does for the first scene: it starts the server
// stand-ins, creates the GameObject "Main" that carries the program's start script, xyjClientProxy,
// and runs the Unity stand-in's frames. Commands typed on standard input (one a line, see Host)
// run between frames; at the end of the input the frames left of the count (first argument, default
// 300) run, unless the program quit. It prints each game state entered and, at the end, the settings
// the start loaded. `--rules FILE` (repeatable) gives the game server stand-in more rules.
using System;
using System.Collections.Generic;
using FenteDex;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        int frames = 300;
        List<string> rules = new List<string>();
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--rules" && i + 1 < args.Length)
                rules.Add(args[++i]);
            else
                frames = int.Parse(args[i]);
        }
        Host.StartServers(rules);
        Host.StartClient();
        string line;
        while (!Host.QuitAsked && Application.isPlaying && (line = Console.In.ReadLine()) != null)
        {
            string said = Host.Execute(line);
            if (said.Length > 0)
                Console.WriteLine(said);
        }
        if (!Host.QuitAsked)
        {
            List<string> lines = new List<string>();
            Host.RunFrames(frames - Time.frameCount, lines);
            foreach (string said in lines)
                Console.WriteLine(said);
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
