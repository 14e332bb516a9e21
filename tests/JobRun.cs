// The start as run/ makes it, for the job tests: the server stand-ins and the client ("Main" with
// xyjClientProxy) started once for the test process (the game's managers are process-wide: a
// client another test started goes on from where it is; later calls read no rule files), frames
// until the login state, and the typed commands run through Host.Execute.
using System.Collections.Generic;
using System.Diagnostics;
using Common;
using FenteDex;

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
		// The tests run longer than power saving's idle time (15 minutes) and their clicks are no
		// touches that Input sees: power saving is off, as the options window keeps it, so the
		// frame rate stays 30.
		UnityEngine.PlayerPrefs.SetString("T3SS.PowersavingIDKey", false.ToString());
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

	// A map change: frames until the map is loaded and the main game is back
	public static void UntilMapLoaded()
	{
		Until(GameStateType.ELoadScene, 5);
		Until(GameStateType.EMainGame, 10);
	}

	// the commands one after the other; what they printed
	// The path of the row that `show` printed a line of: the first line starting with start and
	// ending with end, without end (null when there is none).
	public static string Row(string screen, string start, string end)
	{
		foreach (string printed in screen.Split('\n'))
		{
			string line = printed.Trim();
			if (line.StartsWith(start) && line.EndsWith(end))
				return line.Substring(0, line.Length - end.Length);
		}
		return null;
	}

	public static string Do(params string[] commands)
	{
		List<string> said = new List<string>();
		foreach (string command in commands)
		{
			said.Add(Host.Execute(command));
		}
		return string.Join("\n", said);
	}

	// What the run printed (the game server stand-in's lines among them) while run ran.
	public static string ServerLog(System.Action run)
	{
		System.IO.StringWriter log = new System.IO.StringWriter();
		System.IO.TextWriter console = System.Console.Out;
		System.Console.SetOut(System.IO.TextWriter.Synchronized(log));
		try
		{
			run();
		}
		finally
		{
			System.Console.SetOut(console);
		}
		return log.ToString();
	}

	// What the run printed while run ran, then what it returned.
	public static string Logged(System.Func<string> run)
	{
		string said = null;
		return ServerLog(() => said = run()) + said + System.Environment.NewLine;
	}

	// What the run printed while the commands ran, then what they printed.
	public static string Logged(params string[] commands)
	{
		return Logged(() => Do(commands));
	}

	const string LoginPath = "login_panel/Anchor/Window/";
	const string CreatePath = "char_create_panel/RightAnchor/Window/";

	// From the login screen into the world as the account's character (made on its first login):
	// what `show` printed there. The login screen is readied as LoginJobTests readies it, whatever
	// an earlier test left (an emptied UI, the login-end handler a config reload takes away).
	public static string EnterWorld(string account, string name)
	{
		JobRun.Start();
		if (GameStateManager.GetInstance().GetCurrentStateType() != GameStateType.EMainGame)
		{
			JobRun.Until(GameStateType.ELogin, 30);
			if (!GameUIManager.instance.IsPanelVisible("login_panel"))
			{
				GameUIManager.instance.ShowWindow("login_panel");
			}
			ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GELoginGameEnd, CreatePlayerManager.GetInstance().OnLoginEnd);
			ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GELoginGameEnd, CreatePlayerManager.GetInstance().OnLoginEnd);
			JobRun.Do("frames 2");
			if (GameUIManager.instance.GetWindow("login_panel") is not CUILogin login || login.m_CurShowType != TLoginDlgType.ServerDlg)
			{
				JobRun.Do("click " + LoginPath + "LoginDlg/btn_server");
			}
			string screen = JobRun.Do("click " + LoginPath + "ServerDlg/list/1", "type " + LoginPath + "LoginDlg/account " + account,
				"type " + LoginPath + "LoginDlg/password secret", "click " + LoginPath + "LoginDlg/btn_login", "frames 60", "show");
			if (screen.Contains("window char_create_panel"))
			{
				JobRun.Do("click char_create_panel/LeftAnchor/Window/Btn1", "type " + CreatePath + "Input/ss2 " + name, "click " + CreatePath + "b1");
			}
			else
			{
				JobRun.Do("click char_select_panel/Anchor/Window/list/0", "click char_select_panel/Anchor/Window/b1");
			}
			JobRun.Until(GameStateType.EMainGame, 20);
		}
		return JobRun.Do("frames 5", "show");
	}

	// A protobuf message of the game server, handed to the client's own dispatch as the server's
	// frame (what a hand-run rules file would send).
	public static void ServerSends(ZentaRix.EDalrotecMessageId message, object body)
	{
		T3Network.BitMemStream frame = new T3Network.BitMemStream();
		bool isSmallCode = true;
		uint code = T3Network.Action.ACTION_PROTO_CODE;
		uint id = (uint)message;
		frame.Serial(ref isSmallCode);
		frame.Serial(ref code, 2);
		frame.Serial(ref id);
		System.IO.MemoryStream stream = new System.IO.MemoryStream();
		ProtoBuf.Serializer.NonGeneric.Serialize(stream, body);
		byte[] bytes = stream.ToArray();
		frame.SerialArray(ref bytes);
		byte[] data = new byte[frame.Length()];
		System.Array.Copy(frame.Buffer(), data, data.Length);
		GameClient.GetInstance().GetNetManager().Dispatch(data);
	}

	// The game server's update of one of the player's values (DB_UPD_PLR), handed to the client's
	// own dispatch as the server's frame.
	public static void ServerUpdatesPlayer(ZentaRix.EClientDatabasePropType type, long value)
	{
		System.IO.MemoryStream body = new System.IO.MemoryStream();
		ProtoBuf.Serializer.Serialize(body, new ZentaRix.PBMsgClientDatabaseUpdate { prop = new ZentaRix.ClientDatabaseProp { prop_type = type, prop_value = value } });
		ServerSendsNamed("DB_UPD_PLR", body.ToArray());
	}

	// A named message of the game server, its values in order, handed to the client's own dispatch
	// as the server's frame (what a hand-run rules file sends).
	public static void ServerSendsNamed(string name, params object[] values)
	{
		T3Network.ActionGeneric action = new T3Network.ActionGeneric();
		T3Network.BitMemStream message = action.Message;
		T3Network.GenericXmlMsgHeaderManager.Instance.PushNameToStream(name, ref message);
		foreach (object value in values)
		{
			switch (value)
			{
				case int i: message.Serial(ref i); break;
				case uint u: message.Serial(ref u); break;
				case ushort h: message.Serial(ref h); break;
				case byte y: message.Serial(ref y); break;
				case float f: message.Serial(ref f); break;
				case bool b: message.Serial(ref b); break;
				case string t: message.Serial(ref t); break;
				case byte[] bytes: message.SerialArray(ref bytes); break;
			}
		}
		T3Network.BitMemStream frame = new T3Network.BitMemStream();
		T3Network.ActionFactory.Pack(action, ref frame);
		byte[] data = new byte[frame.Length()];
		System.Array.Copy(frame.Buffer(), data, data.Length);
		GameClient.GetInstance().GetNetManager().Dispatch(data);
	}
}
