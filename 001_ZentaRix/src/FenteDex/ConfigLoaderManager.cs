using Common;

namespace FenteDex
{
    /// <summary>
    /// The table of config loaders. Managers register, per config id, the file name and the
    /// callbacks that parse and clear it; the game loader (LoadGameControl) walks the config table
    /// and hands each file's text to its callback, and the language files are handed over here by
    /// LoadAllLangConfig.
    /// </summary>
    public class ConfigLoaderManager : Singleton<ConfigLoaderManager>
    {
        public delegate void LoadDelegate(string xmlText);
        public delegate void LoadLangDelegate(byte[] bytes);
        public delegate void VoidDelegate();

        public LoadDelegate[] mLoadConfigList = new LoadDelegate[(int)EConfigID.eCCount];
        public string[] mConfigNameList = new string[(int)EConfigID.eCCount];
        public VoidDelegate[] mClearConfigList = new VoidDelegate[(int)EConfigID.eCCount];

        public LoadLangDelegate[] mLoadLangList = new LoadLangDelegate[(int)ELangConfigID.eLCCount];
        public string[] mLangNameList = new string[(int)ELangConfigID.eLCCount];
        public VoidDelegate[] mClearLangList = new VoidDelegate[(int)ELangConfigID.eLCCount];

        public void AddLoadConfigFunction(EConfigID id, string name, LoadDelegate load, VoidDelegate clear = null)
        {
            mConfigNameList[(int)id] = name;
            mLoadConfigList[(int)id] = load;
            mClearConfigList[(int)id] = clear;
        }

        public void AddLoadLangFunction(ELangConfigID id, string name, LoadLangDelegate load, VoidDelegate clear = null)
        {
            mLangNameList[(int)id] = name;
            mLoadLangList[(int)id] = load;
            mClearLangList[(int)id] = clear;
        }

        /// <summary>
        /// Hands every registered language file, "lang/name" in the package at url, to its
        /// callback. False when the package or one of the files is missing.
        /// </summary>
        public bool LoadAllLangConfig(string url, string lang)
        {
            for (int i = 0; i < mLoadLangList.Length; i++)
            {
                if (mLoadLangList[i] == null)
                {
                    continue;
                }
                FileHolder holder = ScriptsLoader.GetPkgFileHolder(url, string.Format("{0}/{1}", lang, mLangNameList[i]));
                if (holder == null || holder.bin0 == null)
                {
                    DebugLog.LogError("lang config not found: " + mLangNameList[i]);
                    return false;
                }
                mLoadLangList[i](holder.bin0);
            }
            return true;
        }

        public void ClearAllConfigData()
        {
            for (int i = 0; i < mClearConfigList.Length; i++)
            {
                if (mClearConfigList[i] != null)
                {
                    mClearConfigList[i]();
                }
            }
            for (int i = 0; i < mClearLangList.Length; i++)
            {
                if (mClearLangList[i] != null)
                {
                    mClearLangList[i]();
                }
            }
        }
    }
}
