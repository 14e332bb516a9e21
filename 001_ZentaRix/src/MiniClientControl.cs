using System.Collections.Generic;
using Common;
using FenteDex;
using UnityEngine;

/// <summary>Callbacks waiting for resources a mini client has not downloaded yet.</summary>
public class MiniUpdateRegister
{
    public delegate void ParamDele(params object[] objs);

    public ulong mId;
    public List<string> mResList = new List<string>();
    public ParamDele mCallback;
    public object[] mParams;
}

/// <summary>
/// The mini client: an install that starts with only the resources it needs and downloads the rest
/// while the game runs. The tag (kept in PlayerPrefs) says this install is one; the server's update
/// control switches the mode on. Entities register callbacks for resources still missing, and
/// priority resources are fetched first; the download can be paused. A full install (the default)
/// is not a mini client and none of this applies.
/// </summary>
public class MiniClientControl : Singleton<MiniClientControl>
{
    public enum DownLimit
    {
        NONE = 0,
        /// <summary>Downloading over mobile data waits for the player's confirmation.</summary>
        NEED_CONFIRM = 1,
    }

    public const string MiniTagKey = "MiniClientTag";
    public const string MiniMainWindow = "mini_client_detail_panel";
    public const string MiniUpdateWindow = "mini_client_update_panel";

    /// <summary>Marks (true) or unmarks this install as a mini client, before the manager runs.</summary>
    public static bool SetClietMini
    {
        set
        {
            PlayerPrefs.SetInt(MiniTagKey, value ? 1 : 0);
            PlayerPrefs.Save();
            GetInstance().mTagged = value;
        }
    }

    private bool mTagged;
    private bool mEnabled;
    private ulong mNextRegId = 1;
    private readonly Dictionary<ulong, MiniUpdateRegister> mRegisters = new Dictionary<ulong, MiniUpdateRegister>();
    private readonly Dictionary<EResType, List<string>> mPriorRes = new Dictionary<EResType, List<string>>();

    /// <summary>The server's update control allows the mini mode.</summary>
    public bool bOpenMiniClient;
    /// <summary>The server wants low-quality devices kept to the full client.</summary>
    public bool mShutLow;
    public bool pause;
    public DownLimit limit = DownLimit.NEED_CONFIRM;
    /// <summary>Bytes of the whole download and of what is still missing.</summary>
    public ulong totalSize;
    public ulong needDownSize;

    /// <summary>This install is a mini client and the mode is on.</summary>
    public bool bMiniClient
    {
        get { return mTagged && mEnabled; }
    }

    public void Init()
    {
        mTagged = PlayerPrefs.GetInt(MiniTagKey, 0) == 1;
        pause = false;
        mRegisters.Clear();
        mPriorRes.Clear();
    }

    /// <summary>The update control's switches: mini mode allowed, low devices shut out, new installs start mini.</summary>
    public void LoadMiniClientTag(bool enableMini, bool shutLow, bool newClientMini)
    {
        bOpenMiniClient = enableMini;
        mShutLow = shutLow;
        mEnabled = enableMini && !(shutLow && HardWareQuality.HardWareLevel >= 2);
        if (newClientMini && enableMini && !PlayerPrefs.HasKey(MiniTagKey))
        {
            mTagged = true;
        }
    }

    public void SetMiniClientTag(bool mini, bool save)
    {
        mTagged = mini;
        PlayerPrefs.SetInt(MiniTagKey, mini ? 1 : 0);
        if (save)
        {
            PlayerPrefs.Save();
        }
    }

    /// <summary>Pauses or resumes the background download; the detail window hears of it.</summary>
    public void ForcePause(bool paused)
    {
        pause = paused;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMiniUpdateChanged);
    }

    /// <summary>The main window shows (or hides) the download indicator of the mini client.</summary>
    public void ShowMiniMainUI(bool show)
    {
        GameUIManager.instance.ShowWindow(MiniMainWindow, show && bMiniClient);
    }

    /// <summary>The mini client's configs are loaded: the player is asked whether to download the rest now.</summary>
    public void ShowMiniClientUpdateDialog(bool saveResVer)
    {
        GameUIManager.instance.ShowWindow(MiniUpdateWindow, true, saveResVer);
    }

    /// <summary>These resources of this kind are downloaded before the others.</summary>
    public void AddPriorRes(List<string> resList, EResType type)
    {
        if (resList == null)
        {
            return;
        }
        List<string> list;
        if (!mPriorRes.TryGetValue(type, out list))
        {
            list = new List<string>();
            mPriorRes[type] = list;
        }
        for (int i = 0; i < resList.Count; i++)
        {
            if (!string.IsNullOrEmpty(resList[i]) && !list.Contains(resList[i]))
            {
                list.Add(resList[i]);
            }
        }
    }

    /// <summary>
    /// Calls back with the given parameters once the resources are downloaded; the id (never 0)
    /// cancels it. Resources all present already are called back at once and give 0.
    /// </summary>
    public ulong RegisterUpdateDel(List<string> resList, MiniUpdateRegister.ParamDele callback, params object[] param)
    {
        if (callback == null)
        {
            return 0;
        }
        if (!bMiniClient || resList == null || resList.Count == 0)
        {
            callback(param);
            return 0;
        }
        MiniUpdateRegister reg = new MiniUpdateRegister();
        reg.mId = mNextRegId++;
        reg.mResList.AddRange(resList);
        reg.mCallback = callback;
        reg.mParams = param;
        mRegisters[reg.mId] = reg;
        return reg.mId;
    }

    public void UnRegisterUpdateDel(ulong id)
    {
        mRegisters.Remove(id);
    }
}
