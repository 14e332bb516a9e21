using System.Collections.Generic;
using Common;
using FenteDex;

/// <summary>
/// The symbols (marks) used in texts.
/// Init registers the "symbol" config with the config loader; the text is kept until Clear.
/// </summary>
public class SymbolManager : Singleton<SymbolManager>
{
    private string mConfigText = string.Empty;

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCSymbol, "symbol", LoadConfig, Clear);
    }

    private void Clear()
    {
        mConfigText = string.Empty;
    }

    private void LoadConfig(string text)
    {
        mConfigText = text ?? string.Empty;
    }
}
