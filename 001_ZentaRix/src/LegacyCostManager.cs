using System.Collections.Generic;
using Common;
using FenteDex;

/// <summary>
/// Costs and factors of the heirloom attributes' maximum.
/// Init registers the "legacy_cost" config with the config loader; the text is kept until Clear.
/// </summary>
public class LegacyCostManager : Singleton<LegacyCostManager>
{
    private string mConfigText = string.Empty;

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCLegacyCost, "legacy_cost", LoadConfig, Clear);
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
