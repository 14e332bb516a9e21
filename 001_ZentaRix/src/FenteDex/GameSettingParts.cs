using System.Collections.Generic;

namespace FenteDex
{
    // Parts of the client settings (GameSetting), read from the settings XML by the .NET
    // XmlSerializer: each public field is a child element of the same name.

    /// <summary>
    /// Camera parameters of the settings; the client reads none of them yet.
    /// </summary>
    public class CameraPram
    {
    }

    /// <summary>
    /// Bone names a player holds another player by, one per class of the one being held.
    /// </summary>
    public class HugOtherPoint
    {
        public string HugOtherTM;
        public string HugOtherBC;
        public string HugOtherMY;
        public string HugOtherLY;
        public string HugOtherDC;
        public string HugOtherQX;
    }

    /// <summary>
    /// Evaluation settings of the settings file; the client reads none of them yet.
    /// </summary>
    public class EvelSetting
    {
    }

    /// <summary>
    /// Message keys of server notices that the player can choose to hide.
    /// </summary>
    public class ShieldedServerMsg
    {
        public string ShildFriendOnlineID;
        public string ShildGuildLeaderOnlineID;
        public string ShildGuildFlowerOnlineID;
    }

    /// <summary>
    /// Music played in combat: one entry per map, DefaultMusic elsewhere.
    /// </summary>
    public class ComBatMusic
    {
        public string DefaultMusic;
        public List<ComBatMusicMap> CombatMapMusic;
    }

    public class ComBatMusicMap
    {
        public ushort MapId;
        public string MusicName;
    }

    /// <summary>
    /// Screen resolutions the player may switch between (on Android), if switching is open.
    /// </summary>
    public class PowerInfoCtrl
    {
        public bool OpenChangePower;
        public List<PowerInfo> AndroidPowerList;
    }

    public class PowerInfo
    {
        public int ID;
        public string ShowName;
        public int PowerX;
        public int PowerY;
    }

    /// <summary>
    /// Rule texts of a battlefield activity, as string keys.
    /// </summary>
    public class BattlePushDescContent
    {
        public string ActName;
        public string TitleKey;
        public string RuleTitle;
        public List<string> RuleList;
    }

    /// <summary>
    /// The login logo of one channel.
    /// </summary>
    public class NewLoginLogo
    {
        public string CHID;
        public string LOGO;
    }

    /// <summary>
    /// Wing settings of the avatar view; the client reads none of them yet.
    /// </summary>
    public class CAvatarWingConfig
    {
    }
}
