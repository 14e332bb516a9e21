using System.Collections.Generic;
using Common;
using FenteDex;

/// <summary>
/// The notices shown when items are gained.
/// Init registers the "add_item_tips" config with the config loader; the text is kept until Clear.
/// </summary>
public class ItemNoticeManager : Singleton<ItemNoticeManager>
{
    private string mConfigText = string.Empty;

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCAddItemTips, "add_item_tips", LoadConfig, Clear);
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
