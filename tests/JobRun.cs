// The start as run/ makes it, for the job tests: the server stand-ins and the client ("Main" with
// xyjClientProxy) started once for the test process (the game's managers are process-wide: a
// client another test started goes on from where it is; later calls read no rule files), frames
// until the login state, and the typed commands run through Host.Execute.
using System.Collections.Generic;
using System.Diagnostics;

public static class JobRun
{
	static bool mStarted;

	public static void Start(params string[] ruleFiles)
	{
		if (mStarted)
		{
			return;
		}
		mStarted = true;
		Host.StartServers(ruleFiles);
		if (Host.StartClient())
		{
			Until(GameStateType.ELogin, 30);
		}
	}

	// frames, ten at a time, until the game is in the state or seconds have passed; what they printed
	public static string Until(GameStateType state, float seconds)
	{
		List<string> lines = new List<string>();
		Stopwatch clock = Stopwatch.StartNew();
		while (GameStateManager.GetInstance().GetCurrentStateType() != state && clock.Elapsed.TotalSeconds < seconds)
		{
			Host.RunFrames(10, lines);
		}
		return string.Join("\n", lines);
	}

	// the commands one after the other; what they printed
	public static string Do(params string[] commands)
	{
		List<string> said = new List<string>();
		foreach (string command in commands)
		{
			said.Add(Host.Execute(command));
		}
		return string.Join("\n", said);
	}
}
