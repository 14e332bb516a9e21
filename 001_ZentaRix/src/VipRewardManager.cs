using System.Collections.Generic;
using System.Xml.Serialization;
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
/// The icon of one VIP reward row (key "1", "2", ... by row). An icon string is "atlas:sprite",
/// optionally followed by ":width:height"; a name ending in ".mount" is a mount sheet shown as an
/// avatar. DefaultIconStr, when set, is shown to every role; otherwise RoleIconStr holds one icon
/// per role (ERole order from TianMen), separated by ';'.
/// </summary>
[XmlType("reward_icon")]
public class RewardIconInfo
{
    [XmlAttribute("key")]
    public string Key = string.Empty;

    [XmlAttribute("default_icon")]
    public string DefaultIconStr = string.Empty;

    [XmlAttribute("role_icons")]
    public string RoleIconStr = string.Empty;
}

/// <summary>The "vip_reward" config: &lt;vip_reward&gt;&lt;reward_icon .../&gt;...&lt;/vip_reward&gt;.</summary>
[XmlRoot("vip_reward")]
public class VipRewardCfg
{
    [XmlElement("reward_icon")]
    public List<RewardIconInfo> rewardIcons = new List<RewardIconInfo>();
}

/// <summary>
/// The VIP card gift packs.
/// Init registers the "vip_reward" config with the config loader; the text is kept until Clear,
/// and its reward icons are read from it.
/// </summary>
public class VipRewardManager : Singleton<VipRewardManager>
{
    private string mConfigText = string.Empty;
    private readonly Dictionary<string, RewardIconInfo> mRewardIcons = new Dictionary<string, RewardIconInfo>();

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCVipReward, "vip_reward", LoadConfig, Clear);
    }

    private void Clear()
    {
        mConfigText = string.Empty;
        mRewardIcons.Clear();
    }

    private void LoadConfig(string text)
    {
        mConfigText = text ?? string.Empty;
        mRewardIcons.Clear();
        VipRewardCfg cfg = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<VipRewardCfg>(mConfigText);
        if (cfg == null || cfg.rewardIcons == null)
        {
            return;
        }
        for (int i = 0; i < cfg.rewardIcons.Count; i++)
        {
            RewardIconInfo info = cfg.rewardIcons[i];
            if (info != null && !string.IsNullOrEmpty(info.Key))
            {
                mRewardIcons[info.Key] = info;
            }
        }
    }

    /// <summary>The icon entry of reward row key (null when the config has none).</summary>
    public RewardIconInfo GetRewardIconInfo(string key)
    {
        RewardIconInfo info;
        if (key != null && mRewardIcons.TryGetValue(key, out info))
        {
            return info;
        }
        return null;
    }

    /// <summary>
    /// The icon of an entry for a role: its own icon in RoleIconStr (null when the entry is null
    /// or lists none for the role).
    /// </summary>
    public string GetRewardIconName(ERole role, RewardIconInfo info)
    {
        if (info == null || string.IsNullOrEmpty(info.RoleIconStr))
        {
            return null;
        }
        string[] icons = info.RoleIconStr.Split(';');
        int index = (int)role - (int)ERole.TianMen;
        if (index < 0 || index >= icons.Length || string.IsNullOrEmpty(icons[index]))
        {
            return null;
        }
        return icons[index].Trim();
    }

    /// <summary>Shows the mount sheet mountName (e.g. "mount_101.mount") on the avatar sprite.</summary>
    public void SetMountAvater(string mountName, UISlicedSprite avatarSprite)
    {
        if (avatarSprite == null || string.IsNullOrEmpty(mountName))
        {
            return;
        }
        T3Sheets.MountSheet sheet = Singleton<SheetManager>.GetInstance().GetMountSheet(mountName);
        if (sheet == null)
        {
            return;
        }
        Singleton<AvatarManager>.GetInstance().CreateMountAvatar(avatarSprite, sheet, 0);
    }

    /// <summary>
    /// Splits an icon string "atlas:sprite[:width:height]". A string without ':' is a sprite name
    /// alone (the atlas stays as passed); missing or bad sizes leave width and height as passed.
    /// </summary>
    public void GetSpriteInfo(ref string atlasName, ref string spriteName, ref int width, ref int height, string iconStr)
    {
        if (string.IsNullOrEmpty(iconStr))
        {
            return;
        }
        string[] parts = iconStr.Split(':');
        if (parts.Length < 2)
        {
            spriteName = iconStr;
            return;
        }
        atlasName = parts[0];
        spriteName = parts[1];
        int value;
        if (parts.Length >= 4 && int.TryParse(parts[2], out value))
        {
            width = value;
            if (int.TryParse(parts[3], out value))
            {
                height = value;
            }
        }
    }
}
