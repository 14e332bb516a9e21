// Stand-in for UnityEngine (Unity's engine API): the running player and its folders. Written from the callers.
using System;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
		LinuxEditor = 16
	}

	public enum NetworkReachability
	{
		NotReachable = 0,
		ReachableViaCarrierDataNetwork = 1,
		ReachableViaLocalAreaNetwork = 2
	}

	public static class Application
	{
		static readonly string baseDir = AppContext.BaseDirectory.Replace('\\', '/');
		static string persistent;

		public static string dataPath { get { return Path.Combine(baseDir, "Assets").Replace('\\', '/'); } }
		public static string streamingAssetsPath { get { return dataPath + "/StreamingAssets"; } }
		public static string persistentDataPath
		{
			get
			{
				if (persistent == null)
				{
					string p = baseDir + (baseDir.EndsWith("/") ? "" : "/") + "persistent";
					Directory.CreateDirectory(p);
					persistent = p;
				}
				return persistent;
			}
		}

		public static RuntimePlatform platform
		{
			get
			{
				if (OperatingSystem.IsWindows()) return RuntimePlatform.WindowsPlayer;
				if (OperatingSystem.IsMacOS()) return RuntimePlatform.OSXPlayer;
				return RuntimePlatform.LinuxPlayer;
			}
		}

		public static bool isPlaying { get; private set; } = true;
		public static int targetFrameRate { get; set; } = -1;

		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

		// No browser here: the address is written to the log.
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }

		// No scene files here: loading a level clears the current one (every root object not kept by
		// DontDestroyOnLoad is destroyed at the end of the frame) and leaves the new one empty.
		public static void LoadLevel(string name)
		{
			foreach (GameObject go in GameObject.s_live.ToArray())
			{
				if (go.m_destroyed || go.m_dontDestroyOnLoad || go.transform.parent != null) continue;
				Object.Destroy(go);
			}
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			LoadLevel(name);
			return new AsyncOperation();
		}

		// Ends play: the frame loop stops when isPlaying turns false.
		public static void Quit()
		{
			Debug.Log("Application.Quit");
			isPlaying = false;
		}
	}
}
