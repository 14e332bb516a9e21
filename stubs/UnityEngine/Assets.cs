// Stand-in for UnityEngine (Unity's engine API): assets read from files. Resources loads TextAssets from
// Application.dataPath + "/Resources" (.txt, .xml, .bytes, .json...); other asset kinds are not found. Written from the callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] m_Bytes;

		public TextAsset() : this(new byte[0]) { }
		internal TextAsset(byte[] data) { m_Bytes = data ?? new byte[0]; }

		public byte[] bytes { get { return m_Bytes; } }

		public string text
		{
			get
			{
				int skip = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(m_Bytes, skip, m_Bytes.Length - skip);
			}
		}

		public override string ToString() { return text; }
	}

	// Bundles can't be opened here: a fetched one is a blank placeholder. A scene's (a .unity file)
	// holds, as its main asset (an asset, outside the scene), what a new scene of Unity holds: one
	// blank camera tagged MainCamera, with the bloom effect the game's camera carries; any other
	// holds nothing.
	public class AssetBundle : Object
	{
		readonly GameObject m_Main;

		internal AssetBundle(bool scene)
		{
			if (!scene) return;
			m_Main = new GameObject("Main Camera") { tag = "MainCamera" };
			m_Main.AddComponent<Camera>();
			m_Main.AddComponent<BloomAndLensFlares>();
			GameObject.s_live.Remove(m_Main);
		}

		public Object mainAsset { get { return m_Main; } }
		public Object Load(string name) { return null; }
		public void Unload(bool unloadAllLoadedObjects) { }
	}

	// Finished when made: loading and unloading here happen at once.
	public class AsyncOperation : YieldInstruction, IWaitable
	{
		internal AsyncOperation() { }

		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
		public bool allowSceneActivation { get; set; } = true;
		public int priority { get; set; }
		bool IWaitable.keepWaiting { get { return false; } }
	}

	public static class Resources
	{
		static readonly string[] textExtensions = { ".txt", ".xml", ".bytes", ".json", ".csv", ".html", ".htm", ".yaml", ".fnt" };
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

		static string Root { get { return Application.dataPath + "/Resources"; } }

		static bool IsText(string file)
		{
			return Array.IndexOf(textExtensions, Path.GetExtension(file).ToLowerInvariant()) >= 0;
		}

		static Object Read(string file)
		{
			TextAsset t = new TextAsset(File.ReadAllBytes(file));
			t.name = Path.GetFileNameWithoutExtension(file);
			return t;
		}

		// The file for a path like "Config/items" (no extension), or null.
		static string Find(string path)
		{
			path = path.Replace('\\', '/').Trim('/');
			string dir = Path.GetDirectoryName(path);
			string folder = string.IsNullOrEmpty(dir) ? Root : Root + "/" + dir.Replace('\\', '/');
			if (!Directory.Exists(folder)) return null;
			string name = Path.GetFileName(path);
			string match = null;
			foreach (string f in Directory.GetFiles(folder))
			{
				if (!IsText(f)) continue;
				string n = Path.GetFileNameWithoutExtension(f);
				if (n == name) return f;
				if (match == null && string.Equals(n, name, StringComparison.OrdinalIgnoreCase)) match = f;
			}
			return match;
		}

		public static Object Load(string path)
		{
			if (string.IsNullOrEmpty(path)) return null;
			lock (loaded)
			{
				Object o;
				if (loaded.TryGetValue(path, out o) && o) return o;
				string file = Find(path);
				if (file == null) return null;
				o = Read(file);
				loaded[path] = o;
				return o;
			}
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object o = Load(path);
			return o != null && systemTypeInstance.IsInstanceOfType(o) ? o : null;
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		// Every loadable asset in the folder and its subfolders.
		public static Object[] LoadAll(string path)
		{
			string folder = string.IsNullOrEmpty(path) ? Root : Root + "/" + path.Replace('\\', '/').Trim('/');
			List<Object> all = new List<Object>();
			if (!Directory.Exists(folder)) return all.ToArray();
			string[] files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
			Array.Sort(files, StringComparer.Ordinal);
			foreach (string f in files)
			{
				if (!IsText(f)) continue;
				string rel = Path.GetRelativePath(Root, f).Replace('\\', '/');
				Object o = Load(rel.Substring(0, rel.Length - Path.GetExtension(rel).Length));
				if (o != null) all.Add(o);
			}
			return all.ToArray();
		}

		public static void UnloadAsset(Object assetToUnload)
		{
			if (ReferenceEquals(assetToUnload, null)) return;
			lock (loaded)
			{
				List<string> keys = new List<string>();
				foreach (KeyValuePair<string, Object> kv in loaded)
					if (ReferenceEquals(kv.Value, assetToUnload)) keys.Add(kv.Key);
				foreach (string k in keys) loaded.Remove(k);
			}
		}

		// Forgets the loaded assets; objects still referenced stay usable.
		public static AsyncOperation UnloadUnusedAssets()
		{
			lock (loaded) { loaded.Clear(); }
			return new AsyncOperation();
		}
	}
}
