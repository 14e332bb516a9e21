using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace FenteDex
{
    /// <summary>
    /// One game server of the server list.
    /// </summary>
    public class ServerInfo
    {
        [XmlAttribute("id")] public int ServerId;
        [XmlAttribute("gw")] public int GatewayId;
        [XmlAttribute("shard")] public int ShardId;
        [XmlAttribute("game")] public string GameId = string.Empty;
        [XmlAttribute("name")] public string Name = string.Empty;
        // host:port of the server's login service.
        [XmlAttribute("login")] public string LoginAddr = string.Empty;
        [XmlAttribute("news")] public string NewsAddr = string.Empty;
        // 0 closed, then rising load (as the server list UI shows it).
        [XmlAttribute("state")] public int State;
        [XmlAttribute("recommend")] public bool Recommend;
    }

    /// <summary>
    /// A zone (a group of servers) of the server list.
    /// </summary>
    public class ZoneInfo
    {
        [XmlAttribute("id")] public int ZoneId;
        [XmlAttribute("type")] public int ZoneType;
        [XmlAttribute("name")] public string Name = string.Empty;
        [XmlElement("Server")] public List<ServerInfo> Servers = new List<ServerInfo>();
    }

    /// <summary>
    /// The server list the update server hands out (XML, root ServerList: Zone elements holding
    /// Server elements), the zones shown from it and the server the player picked. Besides the
    /// listed zones the shown list has two made here: the player's servers (servers with a character)
    /// and the recommended ones.
    /// </summary>
    [XmlRoot("ServerList")]
    public class ServerZoneList
    {
        public enum EZoneType
        {
            ZT_Norm = 0,
            ZT_New = 1,
            ZT_Recomment = 2,
            // Listed for reviewers only (EZoneListType.ZLT_BackOnly); hidden otherwise.
            ZT_Back = 3,
            ZT_MyServer = 4,
        }

        // Ids of the zones made here.
        public enum EZoneID
        {
            ZT_MyServer = -2,
            ZT_Recomment = -1,
        }

        public enum EZoneListType
        {
            ZLT_All = 0,
            // Only the back zones are shown, as normal zones.
            ZLT_BackOnly = 1,
        }

        [XmlAttribute("CloudDataAddr")] public string m_CloudDataAddr = string.Empty;
        [XmlElement("Zone")] public List<ZoneInfo> m_AllZones = new List<ZoneInfo>();
        [XmlIgnore] public List<ZoneInfo> m_ZoneList = new List<ZoneInfo>();

        private ServerInfo mActive;

        private static readonly XmlSerializer sSerializer = new XmlSerializer(typeof(ServerZoneList));

        /// <summary>
        /// Parses the list; throws on text that is not one. Every listed zone is shown until
        /// UpdateZoneList says otherwise.
        /// </summary>
        public static ServerZoneList Load(string text)
        {
            ServerZoneList list;
            using (StringReader reader = new StringReader(text))
            {
                list = (ServerZoneList)sSerializer.Deserialize(reader);
            }
            if (list != null)
                list.UpdateZoneList(EZoneListType.ZLT_All);
            return list;
        }

        public void UpdateZoneList(EZoneListType type)
        {
            List<ZoneInfo> made = m_ZoneList.FindAll(z => z != null && (z.ZoneId == (int)EZoneID.ZT_MyServer || z.ZoneId == (int)EZoneID.ZT_Recomment));
            m_ZoneList = new List<ZoneInfo>(made);
            foreach (ZoneInfo zone in m_AllZones)
            {
                if (zone == null)
                    continue;
                if (type == EZoneListType.ZLT_BackOnly)
                {
                    if (zone.ZoneType != (int)EZoneType.ZT_Back)
                        continue;
                    ZoneInfo shown = new ZoneInfo();
                    shown.ZoneId = zone.ZoneId;
                    shown.ZoneType = (int)EZoneType.ZT_Norm;
                    shown.Name = zone.Name;
                    shown.Servers = zone.Servers;
                    m_ZoneList.Add(shown);
                }
                else
                {
                    m_ZoneList.Add(zone);
                }
            }
        }

        /// <summary>
        /// Rebuilds the player's-servers zone, first in the list, from the gateway ids (as text) of
        /// the servers with a character; no zone when there are none.
        /// </summary>
        public void UpdateMyServers(List<string> gatewayIds)
        {
            RemoveMadeZone(EZoneID.ZT_MyServer);
            if (gatewayIds == null || gatewayIds.Count == 0)
                return;
            ZoneInfo zone = MakeZone(EZoneID.ZT_MyServer, EZoneType.ZT_MyServer, s => gatewayIds.Contains(s.GatewayId.ToString()));
            if (zone.Servers.Count > 0)
                m_ZoneList.Insert(0, zone);
        }

        /// <summary>
        /// Rebuilds the recommended zone (after the player's servers) from the servers marked
        /// recommend.
        /// </summary>
        public void UpdateRecommendedServers()
        {
            RemoveMadeZone(EZoneID.ZT_Recomment);
            ZoneInfo zone = MakeZone(EZoneID.ZT_Recomment, EZoneType.ZT_Recomment, s => s.Recommend);
            if (zone.Servers.Count == 0)
                return;
            int at = (m_ZoneList.Count > 0 && m_ZoneList[0] != null && m_ZoneList[0].ZoneId == (int)EZoneID.ZT_MyServer) ? 1 : 0;
            m_ZoneList.Insert(at, zone);
        }

        private void RemoveMadeZone(EZoneID id)
        {
            m_ZoneList.RemoveAll(z => z != null && z.ZoneId == (int)id);
        }

        private ZoneInfo MakeZone(EZoneID id, EZoneType type, System.Predicate<ServerInfo> match)
        {
            ZoneInfo zone = new ZoneInfo();
            zone.ZoneId = (int)id;
            zone.ZoneType = (int)type;
            foreach (ZoneInfo listed in m_ZoneList)
            {
                if (listed == null || listed.ZoneId == (int)EZoneID.ZT_MyServer || listed.ZoneId == (int)EZoneID.ZT_Recomment)
                    continue;
                foreach (ServerInfo s in listed.Servers)
                {
                    if (s != null && match(s) && !zone.Servers.Contains(s))
                        zone.Servers.Add(s);
                }
            }
            return zone;
        }

        /// <summary>
        /// Makes the server the active one; an id not in the list leaves none active.
        /// </summary>
        public void SetActiveServer(int serverId)
        {
            mActive = GetServerInfoById(serverId);
        }

        public int ActiveSrvId { get { return mActive != null ? mActive.ServerId : 0; } }
        public int ActiveGatewayId { get { return mActive != null ? mActive.GatewayId : 0; } }
        public int ActiveShardID { get { return mActive != null ? mActive.ShardId : 0; } }
        public string ActiveGameID { get { return mActive != null ? mActive.GameId : string.Empty; } }
        public string ActiveSrvName { get { return mActive != null ? mActive.Name : string.Empty; } }
        public string ActiveSrvNewsAddr { get { return mActive != null ? mActive.NewsAddr : string.Empty; } }
        public string ActiveLoginAddr { get { return mActive != null ? mActive.LoginAddr : string.Empty; } }

        public ServerInfo GetServerInfoById(int serverId)
        {
            return FindServer(s => s.ServerId == serverId);
        }

        public ServerInfo GetServerInfoByGWId(int gatewayId)
        {
            return FindServer(s => s.GatewayId == gatewayId);
        }

        public string GetServerNameById(int serverId)
        {
            ServerInfo s = GetServerInfoById(serverId);
            return s != null ? s.Name : string.Empty;
        }

        public string GetServerNameByGWID(int gatewayId)
        {
            ServerInfo s = GetServerInfoByGWId(gatewayId);
            return s != null ? s.Name : null;
        }

        public int GetServerStateById(int serverId)
        {
            ServerInfo s = GetServerInfoById(serverId);
            return s != null ? s.State : 0;
        }

        private ServerInfo FindServer(System.Predicate<ServerInfo> match)
        {
            foreach (ZoneInfo zone in m_AllZones)
            {
                if (zone == null)
                    continue;
                foreach (ServerInfo s in zone.Servers)
                {
                    if (s != null && match(s))
                        return s;
                }
            }
            return null;
        }

        public List<ServerInfo> GetServerInfoListByZoneId(int zoneId)
        {
            ZoneInfo zone = m_ZoneList.Find(z => z != null && z.ZoneId == zoneId);
            return zone != null ? zone.Servers : null;
        }

        /// <summary>
        /// The type of the shown zone; -1 for a zone not shown.
        /// </summary>
        public int GetZoneTypeByZoneId(int zoneId)
        {
            ZoneInfo zone = m_ZoneList.Find(z => z != null && z.ZoneId == zoneId);
            return zone != null ? zone.ZoneType : -1;
        }

        /// <summary>
        /// The servers of the first shown zone of the type; null when there is none.
        /// </summary>
        public List<ServerInfo> GetFirstListByZoneType(int zoneType)
        {
            ZoneInfo zone = m_ZoneList.Find(z => z != null && z.ZoneType == zoneType);
            return zone != null ? zone.Servers : null;
        }

        public ServerInfo GetFirstServerByZoneType(int zoneType)
        {
            List<ServerInfo> servers = GetFirstListByZoneType(zoneType);
            return (servers != null && servers.Count > 0) ? servers[0] : null;
        }

        public int GetFirstZoneId()
        {
            ZoneInfo zone = m_ZoneList.Find(z => z != null);
            return zone != null ? zone.ZoneId : 0;
        }
    }
}
