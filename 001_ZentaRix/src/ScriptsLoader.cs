using System;
using System.Globalization;

/// <summary>
/// Static loading of the client's config files.
/// </summary>
public partial class ScriptsLoader
{
    /// <summary>
    /// Set once the message tables have been set up for this login; cleared on logout so the
    /// next login sets them up again.
    /// </summary>
    public static bool mInitMsgDone = false;

    public static void Init()
    {
        mInitMsgDone = false;
    }

    /// <summary>
    /// Takes the system language file (the texts shown before the game data is loaded) into the
    /// string manager's clause table.
    /// </summary>
    public static void LoadSystemLangPhraseFile(byte[] bytes)
    {
        T3StringManager.StringManagerParser.instance().LoadSystemLang(bytes);
    }

    /// <summary>
    /// Where the package fileName of the kind pkgName lies: its registered path when PkgSetting
    /// knows the name, else Data/pkgName/fileName plus the package suffix.
    /// </summary>
    public static string getGameURL(string pkgName, string fileName)
    {
        string path = string.IsNullOrEmpty(fileName) ? null : PkgSetting.GetPath(fileName);
        if (!string.IsNullOrEmpty(path))
        {
            return path;
        }
        return string.Format("{0}/{1}/{2}{3}", PkgSetting.PkgRootPath, pkgName, fileName, PkgSetting.PkgSuffix);
    }

    /// <summary>
    /// The attribute text as a number; missing or malformed text gives defaultValue.
    /// </summary>
    public static int ParseXMLToInt32(string text, int defaultValue)
    {
        int value;
        if (!string.IsNullOrEmpty(text) && int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
        {
            return value;
        }
        return defaultValue;
    }

    /// <summary>
    /// The attribute text as a number ('.' as decimal point); missing or malformed text gives
    /// defaultValue.
    /// </summary>
    public static float ParseXMLToFloat(string text, float defaultValue)
    {
        float value;
        if (!string.IsNullOrEmpty(text) && float.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
        {
            return value;
        }
        return defaultValue;
    }
}
