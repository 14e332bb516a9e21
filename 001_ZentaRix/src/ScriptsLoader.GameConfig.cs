using System.Text;

/// <summary>
/// The part of ScriptsLoader that hands the game config files (config package) and the visual
/// slot table (sheet package) to the managers that use them (see LoadGameControl).
/// </summary>
public partial class ScriptsLoader
{
    /// <summary>
    /// The robot test setup (animat_robot); null when the package has none.
    /// </summary>
    public static ZentaRix.PBConfigRobot mAnimatRobotConfig = null;

    /// <summary>
    /// The text (UTF-8, byte order mark dropped) of the package file name; null when the holder
    /// or the file is missing.
    /// </summary>
    private static string GetConfigText(FileHolder holder, string name)
    {
        byte[] bytes = holder != null ? holder.GetFileBinByName(name) : null;
        if (bytes == null)
        {
            return null;
        }
        return Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF');
    }

    /// <summary>
    /// Sets up the network message tree from the package's "msg" file, with the message
    /// handlers, and the client's copy of the server database. Done once per login
    /// (mInitMsgDone, cleared on logout).
    /// </summary>
    public static void LoadDbAndNetInfo(FileHolder holder)
    {
        if (mInitMsgDone)
        {
            return;
        }
        byte[] msgXml = holder != null ? holder.GetFileBinByName("msg") : null;
        if (msgXml == null)
        {
            UnityEngine.Debug.LogError("LoadDbAndNetInfo: the config package has no msg file");
            return;
        }
        FenteDex.GameClient.GetInstance().InitMsg(msgXml);
        FenteDex.GameClient.GetInstance().InitServerDatabase();
        mInitMsgDone = true;
    }

    /// <summary>
    /// The tooltip buttons and the item use rules (bag_use) for the tooltip manager.
    /// </summary>
    public static bool LoadUseBagItemInfo(FileHolder holder)
    {
        string text = GetConfigText(holder, "bag_use");
        return text != null && UIToolTipManagerEx.GetInstance().LoadConfig(text);
    }

    /// <summary>
    /// The processor list (cpu_infor), which rates this device; false when it is missing.
    /// </summary>
    public static bool LoadCpuConf(FileHolder holder)
    {
        string text = GetConfigText(holder, "cpu_infor");
        if (text == null)
        {
            return false;
        }
        HardWareQuality.LoadCpuyInfo(text);
        return true;
    }

    /// <summary>
    /// The graphics quality tiers (quality); false when the file is missing, so the caller
    /// falls back to the built-in tiers.
    /// </summary>
    public static bool LoadQualityConf(FileHolder holder)
    {
        string text = GetConfigText(holder, "quality");
        if (text == null)
        {
            return false;
        }
        HardWareQuality.LoadQalityInfo(text);
        return true;
    }

    /// <summary>
    /// The robot test setup (animat_robot: login addresses and device); false when the file is
    /// missing or does not parse.
    /// </summary>
    public static bool LoadAnimatRobotConfig(FileHolder holder)
    {
        mAnimatRobotConfig = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<ZentaRix.PBConfigRobot>(GetConfigText(holder, "animat_robot"));
        return mAnimatRobotConfig != null;
    }

    /// <summary>
    /// Hands the visual slot table (bin0 of the entry) to VisualSlotManager.
    /// </summary>
    public static void LoadVisualSlot(FileHolder holder)
    {
        if (holder == null || holder.bin0 == null)
        {
            UnityEngine.Debug.LogError("LoadVisualSlot: no visual slot table");
            return;
        }
        FenteDex.Singleton<FenteDex.VisualSlotManager>.GetInstance().LoadVisualSlot(holder.bin0);
    }

    /// <summary>
    /// The data file (bin0) of the entry fileName of the package at url, e.g. a map's height or
    /// block file; null when it is missing (logged with tag, e.g. the map id). With useBin1 the
    /// entry's second file.
    /// </summary>
    public static byte[] LoadPkgConfig(string url, string fileName, string tag, bool useBin1)
    {
        FileHolder holder = GetPkgFileHolder(url, fileName);
        byte[] bytes = holder == null ? null : (useBin1 ? holder.bin1 : holder.bin0);
        if (bytes == null)
        {
            UnityEngine.Debug.LogError(string.Format("LoadPkgConfig: {0} ({1}) not found in {2}", fileName, tag, url));
        }
        return bytes;
    }
}
