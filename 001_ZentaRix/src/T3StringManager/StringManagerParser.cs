using System;
using System.Collections.Generic;
using System.Text;

namespace T3StringManager
{
    /// <summary>
    /// The client's string tables. The static table (GetStaticStringVal) holds the UI and game
    /// texts, read from static_string.txt; the clause table (GetCClauseStr) holds the system
    /// messages needed before the game data is loaded, read from systemLang.txt. Both files lie
    /// in StreamingAssets and are UTF-8 text with one entry per line: the key, a tab, the text.
    /// Empty lines and lines starting with '#' are skipped, and "\n" in a text stands for a line
    /// break. A later entry with the same key replaces an earlier one.
    /// </summary>
    public class StringManagerParser
    {
        public const string StaticStringFile = "static_string.txt";
        public const string SystemLangFile = "systemLang.txt";

        private static StringManagerParser mInstance = null;

        public static StringManagerParser instance()
        {
            if (mInstance == null)
            {
                mInstance = new StringManagerParser();
            }
            return mInstance;
        }

        /// <summary>
        /// Language of the texts, as the language packages are named ("zh-CN").
        /// </summary>
        public static string CurrentLangStr
        {
            get { return "zh-CN"; }
        }

        private readonly Dictionary<string, string> mStaticStrings = new Dictionary<string, string>();
        private readonly Dictionary<string, string> mClauseStrings = new Dictionary<string, string>();

        /// <summary>
        /// Empties both tables and reads them again from their files. A missing file leaves its
        /// table empty (the lookups then answer with the keys) and is logged.
        /// </summary>
        public void Init()
        {
            mStaticStrings.Clear();
            mClauseStrings.Clear();
            WWWLoaderManager.instance.LoadResources(StaticStringFile, OnStaticStringLoaded, AssetType.AssetType_Text, AssetPRI.DownloadPRI_High, AssetLoadType.WWWLoad);
            WWWLoaderManager.instance.LoadResources(SystemLangFile, OnSystemLangLoaded, AssetType.AssetType_Text, AssetPRI.DownloadPRI_High, AssetLoadType.WWWLoad);
        }

        private void OnStaticStringLoaded(Loader loader)
        {
            if (!string.IsNullOrEmpty(loader.GetError()))
            {
                UnityEngine.Debug.LogWarning("string table not loaded: " + loader.GetError());
                return;
            }
            ParseTable(loader.GetText(), mStaticStrings);
        }

        private void OnSystemLangLoaded(Loader loader)
        {
            if (!string.IsNullOrEmpty(loader.GetError()))
            {
                UnityEngine.Debug.LogWarning("system language table not loaded: " + loader.GetError());
                return;
            }
            ParseTable(loader.GetText(), mClauseStrings);
        }

        /// <summary>
        /// Replaces the clause table with the entries of a system language file (UTF-8 bytes).
        /// </summary>
        public void LoadSystemLang(byte[] bytes)
        {
            mClauseStrings.Clear();
            if (bytes != null)
            {
                ParseTable(Encoding.UTF8.GetString(bytes), mClauseStrings);
            }
        }

        /// <summary>
        /// The text of key; a key without text answers with the key itself, so callers can tell
        /// "not found" by comparing. A null or empty key gives an empty string.
        /// </summary>
        public string GetStaticStringVal(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return string.Empty;
            }
            string value;
            if (mStaticStrings.TryGetValue(key, out value))
            {
                return value;
            }
            return key;
        }

        /// <summary>
        /// The system message of key, looked up in the clause table and then in the static table;
        /// without either it answers with the key.
        /// </summary>
        public string GetCClauseStr(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return string.Empty;
            }
            string value;
            if (mClauseStrings.TryGetValue(key, out value))
            {
                return value;
            }
            return GetStaticStringVal(key);
        }

        private static void ParseTable(string text, Dictionary<string, string> table)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            string[] lines = text.TrimStart('\uFEFF').Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].TrimEnd('\r');
                if (line.Length == 0 || line[0] == '#')
                {
                    continue;
                }
                int tab = line.IndexOf('\t');
                if (tab <= 0)
                {
                    continue;
                }
                string key = line.Substring(0, tab).Trim();
                if (key.Length == 0)
                {
                    continue;
                }
                table[key] = line.Substring(tab + 1).Replace("\\n", "\n");
            }
        }
    }
}
