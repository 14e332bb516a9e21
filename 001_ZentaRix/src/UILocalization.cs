using System.Collections.Generic;
using System.Text;
using Common;
using FenteDex;

/// <summary>
/// The UI text table of the current language (language file "ui_text", lines "key=text"). Init
/// registers its loader with the config loader; Clear drops the table when returning to login.
/// </summary>
public class UILocalization
{
    private static UILocalization mInstance = null;
    public static UILocalization instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new UILocalization();
            }
            return mInstance;
        }
    }

    private readonly Dictionary<string, string> mTexts = new Dictionary<string, string>();

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadLangFunction(ELangConfigID.eLCUiText, "ui_text", LoadTexts, Clear);
    }

    public void Clear()
    {
        mTexts.Clear();
    }

    /// <summary>
    /// A later line with the same key replaces the earlier one; lines without '=' are skipped.
    /// </summary>
    private void LoadTexts(byte[] bytes)
    {
        mTexts.Clear();
        if (bytes == null)
        {
            return;
        }
        string[] lines = Encoding.UTF8.GetString(bytes).Split('\n');
        for (int i = 0; i < lines.Length; i++)
        {
            string line = lines[i].TrimEnd('\r');
            int sep = line.IndexOf('=');
            if (sep <= 0)
            {
                continue;
            }
            mTexts[line.Substring(0, sep).Trim()] = line.Substring(sep + 1);
        }
    }
}
