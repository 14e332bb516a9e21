// Stand-in for UnityEngine (Unity's engine API): saved preferences, kept in a file under persistentDataPath. Written from the callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		// key -> value (int or string); kept in "prefs.txt" as lines "kind<TAB>key<TAB>value" with escapes.
		static readonly object sync = new object();
		static Dictionary<string, object> values;
		static bool dirty;

		static string FilePath { get { return Application.persistentDataPath + "/prefs.txt"; } }

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, object>();
					Read();
					AppDomain.CurrentDomain.ProcessExit += delegate { Save(); };
				}
				return values;
			}
		}

		static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder(s.Length);
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					char n = s[++i];
					sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
				}
				else sb.Append(c);
			}
			return sb.ToString();
		}

		static void Read()
		{
			if (!File.Exists(FilePath)) return;
			foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3) continue;
				string key = Unescape(parts[1]);
				if (parts[0] == "i")
				{
					int n;
					if (int.TryParse(parts[2], out n)) values[key] = n;
				}
				else if (parts[0] == "s")
				{
					values[key] = Unescape(parts[2]);
				}
			}
		}

		public static void Save()
		{
			lock (sync)
			{
				if (values == null || !dirty) return;
				StringBuilder sb = new StringBuilder();
				foreach (KeyValuePair<string, object> kv in values)
				{
					bool isInt = kv.Value is int;
					sb.Append(isInt ? "i" : "s").Append('\t').Append(Escape(kv.Key)).Append('\t');
					sb.Append(isInt ? ((int)kv.Value).ToString() : Escape((string)kv.Value)).Append('\n');
				}
				string tmp = FilePath + ".tmp";
				File.WriteAllText(tmp, sb.ToString(), Encoding.UTF8);
				File.Move(tmp, FilePath, true);
				dirty = false;
			}
		}

		static void Set(string key, object value)
		{
			if (key == null) throw new ArgumentNullException("key");
			lock (sync) { Values[key] = value; dirty = true; }
		}

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }

		public static int GetInt(string key, int defaultValue)
		{
			lock (sync)
			{
				object v;
				return key != null && Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
			}
		}
		public static int GetInt(string key) { return GetInt(key, 0); }

		public static string GetString(string key, string defaultValue)
		{
			lock (sync)
			{
				object v;
				return key != null && Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
			}
		}
		public static string GetString(string key) { return GetString(key, ""); }

		public static bool HasKey(string key)
		{
			lock (sync) { return key != null && Values.ContainsKey(key); }
		}

		public static void DeleteKey(string key)
		{
			lock (sync)
			{
				if (key != null && Values.Remove(key)) dirty = true;
			}
		}
	}
}
