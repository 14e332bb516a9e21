using System.Collections.Generic;
using Common;
using FenteDex;

/// <summary>
/// One reward of a VIP gift: the item's name and how many.
/// </summary>
public class VipRewardInfo
{
    public string name = string.Empty;
    public string number = string.Empty;
}

/// <summary>
/// The VIP card gift packs.
/// Init registers the "vip_reward" config with the config loader; the text is kept until Clear.
/// </summary>
public class VipRewardManager : Singleton<VipRewardManager>
{
    private string mConfigText = string.Empty;

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCVipReward, "vip_reward", LoadConfig, Clear);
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
