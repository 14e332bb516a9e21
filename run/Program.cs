// The host's part of the start, what Unity's player does for the first scene: it creates the
// GameObject that carries the program's start script, xyjClientProxy, and runs the Unity
// stand-in's frames until the program quits or the frame count (first argument, default 300) is
// reached. Like a scene, it names the script by its class name.
using System;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        int frames = args.Length > 0 ? int.Parse(args[0]) : 300;
        Type start = Type.GetType("xyjClientProxy, Game");
        if (start == null)
        {
            Console.Error.WriteLine("xyjClientProxy is not in the build yet (see README: files left out).");
            return 1;
        }
        GameObject host = new GameObject("xyjClientProxy");
        host.AddComponent(start);
        EngineLoop.Run(frames);
        Console.WriteLine("ran " + Time.frameCount + " frames");
        return 0;
    }
}
