using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace FenteDex
{
    /// <summary>
    /// The update-control file the update server hands out (XML, root UpdateControl): which app and
    /// data versions each channel and gateway should run and where to fetch them. A Channel entry
    /// with an empty chid, and a Data entry with gw 0 or AppVersion 0, apply to all.
    /// </summary>
    [XmlRoot("UpdateControl")]
    public class UpdateControl
    {
        public enum EControlCode
        {
            CC_None = 0,
            CC_AppCanUpgrade = 1,
            CC_AppForceUpgrade = 2,
        }

        public class PublicInfo
        {
            // Bit 0: the announcement shows at start; bit 1: the update log does.
            [XmlAttribute("ControlCode")] public int ControlCode;
        }

        public class ChannelInfo
        {
            [XmlAttribute("chid")] public string Chid = string.Empty;
            [XmlAttribute("AppAddr")] public string AppAddr = string.Empty;
            [XmlAttribute("NewsAddr")] public string NewsAddr = string.Empty;
            [XmlAttribute("CopyRes")] public int CopyRes;
            // Apps below MinAppVersion must upgrade, below LatestAppVersion may.
            [XmlAttribute("MinAppVersion")] public int MinAppVersion;
            [XmlAttribute("LatestAppVersion")] public int LatestAppVersion;
            // From app version HideFromVersion on (0: never) the zone list is shown as HideZoneType.
            [XmlAttribute("HideFromVersion")] public int HideFromVersion;
            [XmlAttribute("HideZoneType")] public ServerZoneList.EZoneListType HideZoneType;
        }

        public class DataInfo
        {
            [XmlAttribute("gw")] public int GatewayId;
            [XmlAttribute("AppVersion")] public int AppVersion;
            [XmlAttribute("chid")] public string Chid = string.Empty;
            [XmlAttribute("Version")] public int Version;
            [XmlAttribute("Addr")] public string Addr = string.Empty;
            [XmlAttribute("StandbyAddr")] public string StandbyAddr = string.Empty;
        }

        [XmlAttribute("ListVersion")] public uint m_ListVersion;
        [XmlAttribute("EnableMini")] public bool m_EnableMini;
        [XmlAttribute("ShutLow")] public bool m_ShutLow;
        [XmlAttribute("NewClientMini")] public bool m_NewClientMini;
        [XmlAttribute("DownloadLow")] public bool m_DownloadLow;
        [XmlAttribute("EnableCrasheye")] public bool m_EnableCrasheye;
        [XmlElement("Public")] public PublicInfo m_PublicInfo;
        [XmlElement("Channel")] public List<ChannelInfo> m_Channels = new List<ChannelInfo>();
        [XmlElement("Data")] public List<DataInfo> m_Datas = new List<DataInfo>();

        private static readonly XmlSerializer sSerializer = new XmlSerializer(typeof(UpdateControl));

        /// <summary>
        /// Parses the file; throws on text that is not one.
        /// </summary>
        public static UpdateControl Load(string text)
        {
            using (StringReader reader = new StringReader(text))
            {
                return (UpdateControl)sSerializer.Deserialize(reader);
            }
        }

        // The channel's own entry, else the entry for all channels; null when neither exists.
        private ChannelInfo GetChannel(string chid)
        {
            ChannelInfo common = null;
            foreach (ChannelInfo c in m_Channels)
            {
                if (c == null)
                    continue;
                if (!string.IsNullOrEmpty(chid) && c.Chid == chid)
                    return c;
                if (string.IsNullOrEmpty(c.Chid) && common == null)
                    common = c;
            }
            return common;
        }

        // The most specific data entry for the app version, gateway and channel.
        private DataInfo GetData(int appVersion, int gwId, string chid)
        {
            DataInfo best = null;
            int bestScore = -1;
            foreach (DataInfo d in m_Datas)
            {
                if (d == null)
                    continue;
                if (d.AppVersion != 0 && d.AppVersion != appVersion)
                    continue;
                if (d.GatewayId != 0 && d.GatewayId != gwId)
                    continue;
                if (!string.IsNullOrEmpty(d.Chid) && d.Chid != chid)
                    continue;
                int score = (d.AppVersion != 0 ? 4 : 0) + (d.GatewayId != 0 ? 2 : 0) + (string.IsNullOrEmpty(d.Chid) ? 0 : 1);
                if (score > bestScore)
                {
                    best = d;
                    bestScore = score;
                }
            }
            return best;
        }

        /// <summary>
        /// The data version the gateway's clients of that app version should have; -1 when none is
        /// set.
        /// </summary>
        public int GetDataVersionBygwId(int appVersion, int gwId)
        {
            DataInfo d = GetData(appVersion, gwId, null);
            return d != null ? d.Version : -1;
        }

        public string GetDataAddr(int appVersion, int gwId, string chid)
        {
            DataInfo d = GetData(appVersion, gwId, chid);
            return d != null ? d.Addr : string.Empty;
        }

        public string GetStandbyDataAddr(int appVersion, int gwId, string chid)
        {
            DataInfo d = GetData(appVersion, gwId, chid);
            return d != null ? d.StandbyAddr : string.Empty;
        }

        public string GetAppAddr(string chid)
        {
            ChannelInfo c = GetChannel(chid);
            return c != null ? c.AppAddr : string.Empty;
        }

        public string GetNewsAddr(string chid)
        {
            ChannelInfo c = GetChannel(chid);
            return c != null ? c.NewsAddr : string.Empty;
        }

        public int GetCopyResCode(string chid)
        {
            ChannelInfo c = GetChannel(chid);
            return c != null ? c.CopyRes : 0;
        }

        public EControlCode GetAppControl(string chid, int appVersion)
        {
            ChannelInfo c = GetChannel(chid);
            if (c == null)
                return EControlCode.CC_None;
            if (appVersion < c.MinAppVersion)
                return EControlCode.CC_AppForceUpgrade;
            if (appVersion < c.LatestAppVersion)
                return EControlCode.CC_AppCanUpgrade;
            return EControlCode.CC_None;
        }

        /// <summary>
        /// Which zones the channel's clients of that app version see.
        /// </summary>
        public ServerZoneList.EZoneListType HideZoneTypeByCV(string chid, int appVersion)
        {
            ChannelInfo c = GetChannel(chid);
            if (c == null || c.HideFromVersion == 0 || appVersion < c.HideFromVersion)
                return ServerZoneList.EZoneListType.ZLT_All;
            return c.HideZoneType;
        }
    }
}
