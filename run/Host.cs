// The host's part of the start as run/ and the tests share it: the server stand-ins on this
// machine, the "Main" GameObject with xyjClientProxy, the frames, and the typed commands that stand
// in for the touch screen and the display (frames, click, type, drag, show, quit; see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using FenteDex;
using UnityEngine;

public static class Host
{
	public const string UpdateServerPrefix = "http://127.0.0.1:8080/";
	public const string LoginServerPrefix = "http://127.0.0.1:8081/";
	public const int GameServerPort = 8082;

	// frames a drag lasts: the finger moves by an equal step on each
	public const int DragFrames = 30;

	// NGUI's double click: a second click of the same object within this many seconds (real time)
	public const float DoubleClickTime = 0.35f;
	static GameObject mLastClicked;
	static float mLastClickTime;

	static GameState mShownState;

	// set by the quit command
	public static bool QuitAsked;

	// Servers this process started before are stopped first, so the rule files given take effect.
	public static void StartServers(IList<string> ruleFiles)
	{
		StopServers();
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

	// Like the first scene: the object "Main" (the name LoadGameControl and PlatformManger look it
	// up by) carrying the program's start script. Made once: false when it was there already.
	public static bool StartClient()
	{
		if (GameObject.Find("Main") != null)
		{
			return false;
		}
		GameObject host = new GameObject("Main");
		host.AddComponent<xyjClientProxy>();
		return true;
	}

	// Runs frames at the player's pace until count are run or the program quits; each game state
	// entered is told in lines.
	public static int RunFrames(int count, List<string> lines)
	{
		int run = 0;
		for (; run < count && Application.isPlaying; run++)
		{
			EngineLoop.Run(1);
			GameState state = GameStateManager.GetInstance().GetCurrentState();
			if (state != mShownState && state != null)
			{
				mShownState = state;
				lines.Add("state entered: " + state.GetStateType());
			}
		}
		return run;
	}

	// One typed command; what it did (or why it could not) in the lines returned.
	public static string Execute(string line)
	{
		List<string> lines = new List<string>();
		int hash = line.IndexOf('#');
		if (hash >= 0)
		{
			line = line.Substring(0, hash);
		}
		string[] words = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return string.Empty;
		}
		switch (words[0])
		{
			case "frames":
				Frames(words, lines);
				break;
			case "click":
				Click(words, lines);
				break;
			case "type":
				Type(line.Trim(), words, lines);
				break;
			case "drag":
				Drag(words, lines);
				break;
			case "press":
				Press(words, lines);
				break;
			case "release":
				Release(lines);
				break;
			case "show":
				Show(lines);
				break;
			case "quit":
				QuitAsked = true;
				lines.Add("quit");
				break;
			default:
				lines.Add("unknown command: " + words[0] + " (frames N, click PATH, type PATH TEXT, drag PATH DX DY, press PATH, release, show, quit)");
				break;
		}
		return string.Join("\n", lines);
	}

	static void Frames(string[] words, List<string> lines)
	{
		int count;
		if (words.Length != 2 || !int.TryParse(words[1], out count) || count < 0)
		{
			lines.Add("frames: give the number of frames");
			return;
		}
		int run = RunFrames(count, lines);
		lines.Add("ran " + run + " frames (frame " + Time.frameCount + ")");
	}

	// a touch on the object: pressed, released, clicked (and double-clicked when it is the same
	// object's second click within DoubleClickTime), as NGUI's input sends them
	static void Click(string[] words, List<string> lines)
	{
		if (words.Length < 2)
		{
			lines.Add("click: give the path");
			return;
		}
		// the rest of the line: an object's name may hold a space (pet_equip_panel's "b_ genghuan")
		string path = string.Join(" ", words, 1, words.Length - 1);
		string error;
		GameObject go = FindActive(path, out error);
		if (go == null)
		{
			lines.Add("click " + path + ": " + error);
			return;
		}
		Touch(go);
		go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		bool twice = go == mLastClicked && mLastClickTime + DoubleClickTime > RealTime.time;
		if (twice)
		{
			go.SendMessage("OnDoubleClick", SendMessageOptions.DontRequireReceiver);
		}
		mLastClicked = go;
		mLastClickTime = RealTime.time;
		UICamera.currentTouch = null;
		lines.Add((twice ? "double-clicked " : "clicked ") + path);
	}

	// a finger held down on the object (NGUI's OnPress true) until `release` lifts it
	static GameObject mHeld;

	static void Press(string[] words, List<string> lines)
	{
		if (words.Length != 2)
		{
			lines.Add("press: give the path");
			return;
		}
		string error;
		GameObject go = FindActive(words[1], out error);
		if (go == null)
		{
			lines.Add("press " + words[1] + ": " + error);
			return;
		}
		Release(lines);
		Touch(go);
		go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		mHeld = go;
		lines.Add("pressed " + words[1] + " (held)");
	}

	static void Release(List<string> lines)
	{
		if (mHeld == null)
		{
			return;
		}
		mHeld.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		UICamera.currentTouch = null;
		mHeld = null;
		lines.Add("released");
	}

	// the input is selected, its text replaced by TEXT one character at a time, and let go
	static void Type(string line, string[] words, List<string> lines)
	{
		if (words.Length < 2)
		{
			lines.Add("type: give the path and the text");
			return;
		}
		string error;
		GameObject go = FindActive(words[1], out error);
		UIInput input = go != null ? go.GetComponent<UIInput>() : null;
		if (go != null && input == null)
		{
			error = "no input there";
		}
		if (input == null)
		{
			lines.Add("type " + words[1] + ": " + error);
			return;
		}
		int start = line.IndexOf(words[1], "type".Length, StringComparison.Ordinal) + words[1].Length;
		string text = line.Substring(start).Trim();
		input.isSelected = true;
		go.SendMessage("OnSelect", true, SendMessageOptions.DontRequireReceiver);
		input.value = string.Empty;
		for (int i = 0; i < text.Length; i++)
		{
			input.value = input.value + text[i];
		}
		input.isSelected = false;
		go.SendMessage("OnSelect", false, SendMessageOptions.DontRequireReceiver);
		lines.Add("typed \"" + text + "\" into " + words[1] + " (it holds \"" + input.value + "\")");
	}

	// Pressed, dragged by DX DY pixels in equal steps over DragFrames frames, released. An object
	// with a collider gets NGUI's press, drags and release; through one without a collider (the
	// joystick window's stick) the finger holds the joystick pad under the UI.
	static void Drag(string[] words, List<string> lines)
	{
		float dx, dy;
		if (words.Length != 4 || !float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out dx)
			|| !float.TryParse(words[3], NumberStyles.Float, CultureInfo.InvariantCulture, out dy))
		{
			lines.Add("drag: give the path and DX DY");
			return;
		}
		string error;
		GameObject go = FindActive(words[1], out error);
		if (go == null)
		{
			lines.Add("drag " + words[1] + ": " + error);
			return;
		}
		bool ui = go.GetComponent<Collider>() != null;
		Vector2 step = new Vector2(dx / DragFrames, dy / DragFrames);
		Vector2 moved = Vector2.zero;
		if (ui)
		{
			Touch(go);
			go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		}
		int run = 0;
		for (int i = 0; i < DragFrames && Application.isPlaying; i++)
		{
			moved += step;
			if (ui)
			{
				UICamera.currentTouch.pos = moved;
				go.SendMessage("OnDrag", step, SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				EasyJoystick.Hold(moved);
			}
			run += RunFrames(1, lines);
		}
		if (ui)
		{
			go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
			go.SendMessage("OnDragEnd", SendMessageOptions.DontRequireReceiver);
			UICamera.currentTouch = null;
		}
		else
		{
			EasyJoystick.Release();
		}
		lines.Add("dragged " + words[1] + " by " + words[2] + " " + words[3] + (ui ? "" : " (no collider: through to the joystick pad)") + " over " + run + " frames");
	}

	// NGUI's touch on the object: pressed there, the ray hitting it at its position
	static void Touch(GameObject go)
	{
		UICamera.currentTouch = new UICamera.MouseOrTouch();
		UICamera.currentTouch.pressed = go;
		RaycastHit hit = new RaycastHit();
		hit.collider = go.GetComponent<Collider>();
		hit.point = go.transform.position;
		UICamera.lastHit = hit;
		UICamera.lastWorldPosition = hit.point;
	}

	// The open windows (the active views under the UI root) with the text of their active labels
	// and inputs, then the entities of the scene.
	static void Show(List<string> lines)
	{
		GameUIManager ui = GameUIManager.instance;
		int windows = 0;
		if (ui != null && ui.uiRoot != null)
		{
			foreach (Transform view in ui.uiRoot.transform)
			{
				if (!view.gameObject.activeInHierarchy)
				{
					continue;
				}
				windows++;
				GameUIPanelBase panel = view.GetComponent<GameUIPanelBase>();
				lines.Add("window " + view.name + (panel != null ? " (" + panel.GetType().Name + ")" : ""));
				HashSet<UILabel> inputLabels = new HashSet<UILabel>();
				foreach (UIInput input in view.GetComponentsInChildren<UIInput>(false))
				{
					lines.Add("  " + PathOf(input.transform) + ": [" + input.value + "]");
					if (input.label != null)
					{
						inputLabels.Add(input.label);
					}
				}
				foreach (UILabel label in view.GetComponentsInChildren<UILabel>(false))
				{
					if (!inputLabels.Contains(label) && !string.IsNullOrEmpty(label.text))
					{
						lines.Add("  " + PathOf(label.transform) + ": " + label.text);
					}
				}
				foreach (UIProgressBar slider in view.GetComponentsInChildren<UIProgressBar>(false))
				{
					lines.Add("  " + PathOf(slider.transform) + ": <" + slider.value.ToString("0.##", CultureInfo.InvariantCulture) + ">");
				}
				foreach (UIToggle toggle in view.GetComponentsInChildren<UIToggle>(false))
				{
					lines.Add("  " + PathOf(toggle.transform) + ": " + (toggle.value ? "(x)" : "( )"));
				}
			}
		}
		if (windows == 0)
		{
			lines.Add("windows: none");
		}
		int entities = 0;
		EntityCL[] list = EntityManager.GetInstance().entityList;
		if (list != null)
		{
			foreach (EntityCL entity in list)
			{
				if (entity == null)
				{
					continue;
				}
				entities++;
				CharacterEntity character = entity as CharacterEntity;
				string name = character != null ? character.GetShortName() : entity.GetEntitySheetName();
				Vector3 pos = entity.GetPosition();
				// EntityType names its 0 twice (User, ET_INVALID): the user is told by name
				string kind = entity.GetEntityType() == EntityType.User ? "User" : entity.GetEntityType().ToString();
				lines.Add("entity " + kind + " " + name + " at ("
					+ pos.x.ToString("0.##", CultureInfo.InvariantCulture) + ", " + pos.y.ToString("0.##", CultureInfo.InvariantCulture)
					+ ", " + pos.z.ToString("0.##", CultureInfo.InvariantCulture) + ")"
					+ (character != null && character.EntityIsDead() ? ", dead" : "")
					+ (character != null && character.GetMountEntity() != null ? " on mount " + (character.GetMountEntity().GetEntitySheet() as T3Sheets.MountSheet)?.mName : ""));
			}
		}
		if (entities == 0)
		{
			lines.Add("entities: none");
		}
	}

	// the path from the window: window name, then the path in its view
	static string PathOf(Transform t)
	{
		Transform root = GameUIManager.instance.uiRoot.transform;
		StringBuilder path = new StringBuilder(NameOf(t));
		for (Transform p = t.parent; p != null && p != root; p = p.parent)
		{
			path.Insert(0, NameOf(p) + "/");
		}
		return path.ToString();
	}

	// the object's name, with [k] when k earlier siblings have the same name (the rows of a list,
	// all copies of one template)
	static string NameOf(Transform t)
	{
		int k = 0;
		if (t.parent != null)
		{
			for (int i = 0; i < t.parent.childCount && t.parent.GetChild(i) != t; i++)
			{
				if (t.parent.GetChild(i).name == t.name)
				{
					k++;
				}
			}
		}
		return k > 0 ? t.name + "[" + k + "]" : t.name;
	}

	// the child a path segment names: "name", or "name[k]" for the k-th of that name
	static Transform ChildOf(Transform parent, string segment)
	{
		int open = segment.LastIndexOf('[');
		int k;
		if (open <= 0 || !segment.EndsWith("]") || !int.TryParse(segment.Substring(open + 1, segment.Length - open - 2), out k))
		{
			return parent.Find(segment);
		}
		string name = segment.Substring(0, open);
		for (int i = 0; i < parent.childCount; i++)
		{
			if (parent.GetChild(i).name == name && k-- == 0)
			{
				return parent.GetChild(i);
			}
		}
		return null;
	}

	// PATH: the window's name, then the object's path in its view
	static GameObject FindActive(string path, out string error)
	{
		error = null;
		GameUIManager ui = GameUIManager.instance;
		string[] parts = path.Split(new char[] { '/' }, 2);
		GameUIPanelBase panel = ui != null ? ui.GetWindow(parts[0]) : null;
		Transform view = panel != null ? panel.transform : null;
		if (view == null && ui != null && ui.uiRoot != null)
		{
			view = ui.uiRoot.transform.Find(parts[0]);
		}
		if (view == null)
		{
			error = "no window " + parts[0];
			return null;
		}
		Transform t = view;
		if (parts.Length > 1)
		{
			foreach (string segment in parts[1].Split('/'))
			{
				t = t != null ? ChildOf(t, segment) : null;
			}
		}
		if (t == null)
		{
			error = "no such object";
			return null;
		}
		if (!t.gameObject.activeInHierarchy)
		{
			error = "not active";
			return null;
		}
		return t.gameObject;
	}
}
