/// <summary>
/// The app's build configuration, bundle identifier and bundle version, as the native side reports
/// them: each answer arrives as an "XX:value" message handled by xyjClientProxy.OnGetSysInfo.
/// Until an answer comes the values are empty.
/// </summary>
public static class PlatformSysInfo
{
    private static string mBuildConfiguration = string.Empty;
    private static string mBundleIdentifier = string.Empty;
    private static string mBundleVersion = string.Empty;

    /// <summary>
    /// The native plugin answers through xyjClientProxy.OnGetSysInfo. A build without a native
    /// plugin has no one to ask, and the values stay empty.
    /// </summary>
    public static void GetSysInfos()
    {
    }

    public static void SetBuildConfiguration(string value)
    {
        mBuildConfiguration = value;
    }

    public static void SetBundleIdentifier(string value)
    {
        mBundleIdentifier = value;
    }

    public static void SetBundleVersion(string value)
    {
        mBundleVersion = value;
    }

    public static string GetBundleIdentifier()
    {
        return mBundleIdentifier;
    }

    public static string GetBundleVersion()
    {
        return mBundleVersion;
    }

    /// <summary>
    /// "major.minor.binary" packed as ResVersion packs its numbers: major * 10000000 +
    /// minor * 100000 + binary * 1000. Missing or unreadable parts count as 0.
    /// </summary>
    public static int GetBundleVersionToInt()
    {
        string[] parts = mBundleVersion.Split('.');
        int[] weights = { 10000000, 100000, 1000 };
        int value = 0;
        for (int i = 0; i < parts.Length && i < weights.Length; i++)
        {
            int part;
            if (int.TryParse(parts[i], out part))
            {
                value += part * weights[i];
            }
        }
        return value;
    }
}
