// The host's part of the start as run/ and the tests share it: the server stand-ins on this
// machine, and the typed commands that stand in for the touch screen and the display.
using System;
using System.Collections.Generic;

public static class Host
{
	public const string UpdateServerPrefix = "http://127.0.0.1:8080/";
	public const string LoginServerPrefix = "http://127.0.0.1:8081/";
	public const int GameServerPort = 8082;

	public static void StartServers(IList<string> ruleFiles)
	{
		UpdateServer.Start(UpdateServerPrefix);
		LoginServer.Start(LoginServerPrefix, "127.0.0.1:" + GameServerPort);
		GameServer.Start(GameServerPort, ruleFiles);
	}

	public static void StopServers()
	{
		GameServer.Stop();
		LoginServer.Stop();
		UpdateServer.Stop();
	}
}
