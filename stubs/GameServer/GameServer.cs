// Stand-in for the game server: a TCP server on this machine speaking NetManager's framing, keeping
// no game rules. It logs each message it gets ("server got: NAME {fields as JSON}") and answers from
// the rules files (rules/*.json beside it, then the files given to Start; later files win).
using System;
using System.Collections.Generic;

public static class GameServer
{
	public static void Start(int port, IList<string> ruleFiles)
	{
	}

	public static void Stop()
	{
	}
}
