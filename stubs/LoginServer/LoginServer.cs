// Stand-in for the game's login server (a sign-in service): an HTTP server on this machine that
// answers the URLs LoginManager and GameTransporter build (login, register, random name, create,
// delete and cancel-delete role, join shard) in the text the client parses.
using System;

public static class LoginServer
{
	// prefix: e.g. "http://127.0.0.1:8081/"; gameServer: "127.0.0.1:8082", named by the join-shard answer.
	public static void Start(string prefix, string gameServer)
	{
	}

	public static void Stop()
	{
	}
}
