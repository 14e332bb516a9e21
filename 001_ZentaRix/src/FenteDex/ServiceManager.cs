/*
 * Holds the two downloaded configuration documents: the update-control document, which drives
 * versions, addresses and feature flags, and the server zone list, which drives the active server.
 * It also keeps a per-account list of servers where the user has characters. Each document is
 * fetched over HTTP. If parsing fails, the code falls back to the last good copy cached in
 * PlayerPrefs, and then to a bundled file. Loading the server list runs a fixed sequence: zone
 * filtering (which needs the update control already loaded), loading the character-server list,
 * pushing that list into the zone list, then restoring the saved active server. Most getters
 * return 0, -1, null or an empty string while the document they read is still unloaded.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Common;
using UnityEngine;
using LitJson;

namespace FenteDex
{
	#region ServiceManager
	/// <summary>
	/// the service manager.
	/// </summary>
	public class ServiceManager : Singleton<ServiceManager>
	{
		/// <summary>
		/// Parsed update-control document. It stays null until LoadUpdateControl succeeds, and many
		/// getters below return defaults while it is null.
		/// </summary>
		private UpdateControl m_UpdateControl = null;
		/// <summary>
		/// Parsed server zone list. It stays null until LoadServerList succeeds, and
		/// ActiveGatewayID and the server lookups fall back to 0 or null until then.
		/// </summary>
		private ServerZoneList m_ServerZoneList = null;
        /// <summary>
        /// Prefix of the PlayerPrefs key for the stored character-server list; the full key is this
        /// prefix followed by mUserAccount.
        /// </summary>
        private const string HasCharKey = "MyServer";
        /// <summary>
        /// PlayerPrefs key whose string value names the account whose character-server list is
        /// loaded.
        /// </summary>
        private const string HasUserAccountKey = "T3SS.USER.LAST";
		
		/// <summary>
		/// Local fallback path used by LoadSysteamCfg. RequestUpdateControl replaces it with
		/// "serverlist/" plus the last URL segment.
		/// </summary>
		private string m_UpdateXmlPath = "update_control.xml";
		/// <summary>
		/// Local fallback path for the server list, rewritten by RequestServerList in the same way.
		/// </summary>
		private string m_SrvListXmlPath = "server_list.xml";
        /// <summary>
        /// Account name read from HasUserAccountKey by LoadCharsData. It stays empty until that key
        /// exists, so saves before then use the bare prefix as key.
        /// </summary>
        private string mUserAccount = string.Empty;
        /// <summary>
        /// In-memory character-server list. LoadCharsData replaces the whole object on
        /// deserialization, so any reference to the old inner list stops reflecting state.
        /// </summary>
        private CharSrvs m_MyServers = new CharSrvs() ;
		
		#region MyServer
		/// <summary>
		/// Persists m_MyServers under the per-account key. It is the only writer of that key apart
		/// from ClearAllServerList's delete.
		/// </summary>
		private void SaveMyServerCharsData()
        {
			if (m_MyServers == null) { return; }

            // When the logged-in account differs, LoadCharsData refreshes mUserAccount from
            // HasUserAccountKey and replaces m_MyServers with that account's stored list before
            // the save below.
            if (mUserAccount != Singleton<LoginManager>.GetInstance().UserAccount)
                LoadCharsData();

            string tempstr = LitJson.JsonMapper.ToJson(m_MyServers);

            // URL-escaping keeps the JSON as a plain string value; LoadCharsData reverses it with
            // UnEscapeURL.
            tempstr = WWW.EscapeURL(tempstr);

            PlayerPrefs.SetString(HasCharKey + mUserAccount, tempstr);

            PlayerPrefs.Save();

		}

		/// <summary>
		/// Rebuilds the in-memory list from PlayerPrefs. The list is cleared first, so a missing
		/// account key or empty stored data leaves it empty. On success the gateway ids are pushed
		/// to the zone list through UpdateMyServers.
		/// </summary>
		public void LoadCharsData()
		{
            if (m_MyServers == null || m_MyServers.mHasCharSrvs == null) { return; }
            m_MyServers.mHasCharSrvs.Clear();

            if (!PlayerPrefs.HasKey(HasUserAccountKey)) return;

            mUserAccount = PlayerPrefs.GetString(HasUserAccountKey);

            // GetString returns an empty string for a missing key, which unescapes to empty and
            // takes the early return below.
            string chardata = WWW.UnEscapeURL(PlayerPrefs.GetString(HasCharKey + mUserAccount));

            if (string.IsNullOrEmpty(chardata))
                return;


            m_MyServers = LitJson.JsonMapper.ToObject<CharSrvs>(chardata);

            UpdateMyServers();
		}

		/// <summary>
		/// Matches on the gateway id field gw, not a separate server id; null entries are skipped.
		/// </summary>
		public bool IsInMyServer(int srvId)
		{
			for (int i = 0; i < m_MyServers.mHasCharSrvs.Count; i++)
            {
                if(m_MyServers.mHasCharSrvs[i] == null){continue;}
                
                if (m_MyServers.mHasCharSrvs[i].gw == srvId)
					return true;		
            }

			return false;
		}
		
		/// <summary>
		/// Removes the entries matching the given server info from my servers.
		/// </summary>
		/// <param name='info'>
		/// Info.serverinfo
		/// </param>
		public void CheckServerInfoExit(MyServerInfo info)
		{
            if (m_MyServers == null || info == null)
				return;

            // Iterating backwards keeps RemoveAt from shifting unvisited entries; a forward loop
            // would skip the element after each removal.
            for (int i = m_MyServers.mHasCharSrvs.Count - 1; i >= 0; i--)
			{
                if(m_MyServers.mHasCharSrvs[i] == null){continue;}
                if (m_MyServers.mHasCharSrvs[i].gw == info.gw && m_MyServers.mHasCharSrvs[i].rn == info.rn)
                {
                    m_MyServers.mHasCharSrvs.RemoveAt(i);
                }
			}
		}
		
		/// <summary>
		/// Appends without checking for duplicates and saves at once, so repeated calls with the
		/// same server store it twice.
		/// </summary>
		public void SaveHaveCharSer(MyServerInfo myServer)
		{
            if (m_MyServers == null || m_MyServers.mHasCharSrvs == null)
				return;
			
			m_MyServers.mHasCharSrvs.Add(myServer);
			SaveMyServerCharsData();
		}
		
		/// <summary>
		/// Replaces the active gateway's entries with the given list and saves. Each incoming entry
		/// first removes stored entries with the same gw and rn, so duplicates collapse. For
		/// example, two copies of {gw 5, rn 1} end as one entry. A null element passes
		/// CheckServerInfoExit untouched and is added; the loops here skip null entries.
		/// </summary>
		public void DealHaveCharSer(List<MyServerInfo> myServerList)
		{
            if (m_MyServers == null || m_MyServers.mHasCharSrvs == null)
                return;

			// Only entries on the active gateway are dropped; entries for other gateways are kept.
			ClearMyServerList();
			
			if (myServerList != null)
			{
				for (int i = 0; i < myServerList.Count; i++)
				{
					CheckServerInfoExit(myServerList[i]);
					m_MyServers.mHasCharSrvs.Add(myServerList[i]);
				}
			}

			// Saves even when myServerList is null, which persists the removal of the active
			// gateway's entries.
			SaveMyServerCharsData();
		}

        /// <summary>
        /// Removes the entries on the active gateway without saving. With no server list loaded,
        /// ActiveGatewayID is 0, so only entries with gw 0 go.
        /// </summary>
        public void ClearMyServerList()
        {
            if (m_MyServers == null || m_MyServers.mHasCharSrvs == null)
                return;

            for (int i = m_MyServers.mHasCharSrvs.Count - 1; i >= 0; i--)
            {
                if(m_MyServers.mHasCharSrvs[i] == null){continue;}
                if (m_MyServers.mHasCharSrvs[i].gw == Singleton<ServiceManager>.GetInstance().ActiveGatewayID)
                {
                    m_MyServers.mHasCharSrvs.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Clears memory and deletes the stored key for the current mUserAccount; lists stored
        /// under other accounts stay.
        /// </summary>
        public void ClearAllServerList()
        {
            if (m_MyServers == null || m_MyServers.mHasCharSrvs == null)
                return;
            
            m_MyServers.mHasCharSrvs.Clear();

            PlayerPrefs.DeleteKey(HasCharKey + mUserAccount);
            
            PlayerPrefs.Save();
           
        }
		
		/// <summary>
		/// Produces the gateway ids as strings, in list order, for ServerZoneList.UpdateMyServers;
		/// duplicates are not removed.
		/// </summary>
		public List<string> GetHaveCharSerId()
		{
            if (m_MyServers == null || m_MyServers.mHasCharSrvs == null)
				return null;
				
			List<string> serverID = new List<string>();
			
			for (int i = 0; i < m_MyServers.mHasCharSrvs.Count; i++)
			{
                if(m_MyServers.mHasCharSrvs[i] == null){continue;}
                serverID.Add(m_MyServers.mHasCharSrvs[i].gw.ToString());
			} 
			
			return serverID;
		}
		
		/// <summary>
		/// Same merge as DealHaveCharSer, but it does nothing when the list is null and does not
		/// save. The MyServerList setter saves afterwards.
		/// </summary>
		public void SetMyCharSerList (List<MyServerInfo> allMyServerInfoList)
		{
            if (allMyServerInfoList == null || m_MyServers == null || m_MyServers.mHasCharSrvs == null)
				return;
				
			ClearMyServerList();
				
			for (int i=0; i < allMyServerInfoList.Count; i++)
            {
                CheckServerInfoExit(allMyServerInfoList[i]);
                m_MyServers.mHasCharSrvs.Add(allMyServerInfoList[i]);
            } 
		}

        /// <summary>
        /// The getter returns the live inner list. Changes made through it affect state immediately
        /// but reach PlayerPrefs only on a later save.
        /// </summary>
        public List<MyServerInfo> MyServerList
        {
            get
            {
                if (m_MyServers == null) { return null; }

                return m_MyServers.mHasCharSrvs;
            }
            set
            {
                // With a null value SetMyCharSerList returns early, yet the save below still runs.
                SetMyCharSerList(value);
                SaveMyServerCharsData();
            }
        }
		
		/// <summary>
		/// Finds the highest rl among stored entries with the same gw (starting from 0), then
		/// returns true if an entry on that gw has exactly that rl. For example, entries {gw 3, rl
		/// 10} and {gw 3, rl 25} give a max of 25, and the second entry matches.
		/// </summary>
		public bool IsMaxLevelInZone(MyServerInfo serverInfo)
		{
            if (m_MyServers == null || m_MyServers.mHasCharSrvs == null)
				return false;
				
			int curGWId = serverInfo.gw;
			int maxServerLevel = 0;
			
			for (int i = 0; i < m_MyServers.mHasCharSrvs.Count; i ++)
			{
                if (m_MyServers.mHasCharSrvs[i].gw != curGWId) { continue; }
                
				if (maxServerLevel < m_MyServers.mHasCharSrvs[i].rl)
				{
					maxServerLevel = m_MyServers.mHasCharSrvs[i].rl;
				}
			}
			
			for (int j = 0; j < m_MyServers.mHasCharSrvs.Count; j++)
			{
            
				if (maxServerLevel == m_MyServers.mHasCharSrvs[j].rl && m_MyServers.mHasCharSrvs[j].gw == curGWId)
					return true;
			}
			
			return false;
		}
		
		#endregion

		/// <summary>
		/// Parses the update-control text. An exception or a null result returns false. After an
		/// exception the previous document is kept; after a null result the field becomes null. On
		/// success it caches the text, raises GEUpdateControl, passes the mini-client flags on and
		/// initializes Crasheye.
		/// </summary>
		public bool LoadUpdateControl(string controlText)
		{
			if (string.IsNullOrEmpty(controlText))
				return false;
			
			try
			{
				m_UpdateControl = UpdateControl.Load(controlText);
			}
			catch
			{
				return false;
			}
			
			if(m_UpdateControl == null) { return false; }

            // Cached only after a successful parse, so the fallback in OnUpdateControlResponse
            // always reads the last text that parsed.
            PlayerPrefs.SetString("updatecontrol", controlText);
            PlayerPrefs.Save();
			
			ClientEventManager.GetInstance().AddEvent(GameEventID.GEUpdateControl);
            MiniClientControl.GetInstance().LoadMiniClientTag(m_UpdateControl.m_EnableMini, m_UpdateControl.m_ShutLow, m_UpdateControl.m_NewClientMini);

            // Crasheye
            IniCrashEyePlugin();

			return true;
		}

        /// <summary>
        /// 怪眼日志平台初始化
        /// </summary>
        /// <returns></returns>
        private bool IniCrashEyePlugin()
        {
            // Crasheye starts only when the update control enables it; the method returns true
            // either way.
            if (Singleton<ServiceManager>.GetInstance().IsOpenCrashEyePlugin())
            {
                Crasheye.SetChannelID(xyjClient.GetInstance().GetGameID());
                Crasheye.StartInitCrasheye(xyjClient.GetInstance().GetCrashEyeKey());
            }
            return true;
        }
		
		/// <summary>
		/// False until the update control is loaded.
		/// </summary>
		public bool DownloadLowOnly
		{
			get
			{
				if(m_UpdateControl == null ) { return false; }

				return m_UpdateControl.m_DownloadLow;
			}
		}

        public bool SetClientMini
        {
            get 
            {
                if (m_UpdateControl == null) { return false; }

                return m_UpdateControl.m_NewClientMini;
            }
        }
		
		/// <summary>
		/// Order matters here. The text is cached after a good parse. Zone filtering follows and
		/// needs m_UpdateControl, so loading the server list before the update control leaves the
		/// zones unfiltered. Then the character servers are loaded and pushed, recommended servers
		/// are updated, and the saved active server is restored before the UI event fires.
		/// </summary>
		public bool LoadServerList(string slText)
		{
			if (string.IsNullOrEmpty(slText))
				return false;
			
			try
			{
				m_ServerZoneList = ServerZoneList.Load(slText);
				
			}
			catch 
			{
				return false;
			}
			if(m_ServerZoneList == null) { return false; }
			
			PlayerPrefs.SetString("serverlist", slText);
            PlayerPrefs.Save();
			
			UpdateZoneList();
			
			LoadCharsData();
			
			// LoadCharsData only pushes ids when stored data exists; this call also pushes the
			// (possibly empty) list in the other cases.
			UpdateMyServers();
		
			UpdateRecommendedServers();

			// GetInt returns 0 when nothing was saved, which makes the ActiveServerID setter pick
			// a default server.
			int srvId = PlayerPrefs.GetInt("T3SS.SERVERID");
			
			ActiveServerID = srvId;			

			ClientEventManager.GetInstance().AddEvent(GameEventID.GEUIUpdateShardList);

			
			return true;
		}
		
		/// <summary>
		/// Requests private cloud data by device MAC only when the ADID config marks an LK user and
		/// account prefs exist with zero accounts; a null prefs object skips the request.
		/// </summary>
		public void RequestPrivateData()
		{
            if (xyjClient.mADIDConfg == null || !xyjClient.mADIDConfg.LKUser)
            {
                return;
            }
			AccountPrefs accountSetting = LoginManager.GetInstance().GetAccountPrefs();
			if (accountSetting != null && accountSetting.GetAccountCount() <= 0)
			{
				string mac = DeviceInfo.GetMacAddress();
				
				PrivateCloudManager.GetInstance().DownloadPrivateDataEx(mac);
			}
		}

		public int ControlVersion
		{
			get
			{
				if (m_UpdateControl == null)
				{
					return 0;
				}
				
				// Casts m_ListVersion to int; 0 means no update control yet.
				return (int)m_UpdateControl.m_ListVersion;
			}
		}
		
		public int VersionInt32
		{
			get
			{
				if(m_UpdateControl == null) { return -1; }
				
				// Data version for the current app version on the active gateway; -1 until the
				// update control loads.
				return m_UpdateControl.GetDataVersionBygwId(xyjClient.mResVersion.AppVersionInt, ActiveGatewayID);
			}
		}
		
		#region GetVersionString
		public string VersionString
		{
			get
			{
				string vsStr = VersionInt2String(VersionInt32);
                return string.Format("V{0}", vsStr);
			}
		}
		
		public static string VersionInt2String(int vs)
		{
			if (vs < 10000000)
			{
				return "0.0.0.0";
			}
			
			int v = 0;
			
			try {
				v = System.Convert.ToInt32(vs);
			} catch (Exception ex) {
				DebugLog.LogException(ex.Message.ToString());
			}
			
			int n = v / 10000000;
			v = v - n * 10000000;
			
			int m = v / 100000;
			v = v - m * 100000;
			
			int l = v / 1000;
			v = v - l * 1000;
			
            return string.Format("{0}.{1}.{2}.{3}", n, m, l, v);
		}
		#endregion
		
		/// <summary>
		/// 0 when no server list is loaded.
		/// </summary>
		public int ActiveShardID
		{
			get
			{
				if(m_ServerZoneList == null) { return 0; }
				
				return m_ServerZoneList.ActiveShardID;
			}
		}
		

		/// <summary>
		/// 0 when no server list is loaded; several lookups and ClearMyServerList use this 0 as a
		/// real gateway id.
		/// </summary>
		public int ActiveGatewayID
		{
			get
			{
				if(m_ServerZoneList == null) { return 0; }
				
				return m_ServerZoneList.ActiveGatewayId;
			}
		}
		
		/// <summary>
		/// True when the active gateway id appears in the comma-separated HideServerID setting. The
		/// match is an exact string compare, so for "12,,34" gateway 34 matches, but " 34" with a
		/// space would not; empty items are skipped.
		/// </summary>
		public bool CloseFunction
		{
			get
			{
                if (xyjClient.Setting == null || string.IsNullOrEmpty(xyjClient.Setting.HideServerID))
					return false;

                string tempstr = ActiveGatewayID.ToString();

                string[] hideList = xyjClient.Setting.HideServerID.Split(',');

                if (hideList == null) { return false; }

                for (int i = 0; i < hideList.Length; i++)
                {
                    if (string.IsNullOrEmpty(hideList[i])) { continue; }

                    if (tempstr == hideList[i])
                        return true;
                }

				return false;
			}
		}

		public string ActiveLoginAddr
		{
			get 
			{
				if (m_ServerZoneList == null)
				{
					return string.Empty;
				}
				
				return m_ServerZoneList.ActiveLoginAddr;
			}
		}
		
		public string AppUpgradeAddr
		{
			get
			{
				if (m_UpdateControl == null)
				{
					return string.Empty;
				}
				// Upgrade address chosen by the channel id from the ADID config.
				return m_UpdateControl.GetAppAddr(xyjClient.mADIDConfg.CHID);
			}
		}
		
		public UpdateControl.EControlCode AppForceUpgrade
		{
			get
			{
				if (m_UpdateControl == null)
				{
					return UpdateControl.EControlCode.CC_None;
				}
				// Upgrade control code for the channel and app version; CC_None while the update
				// control is unloaded.
				return m_UpdateControl.GetAppControl(xyjClient.mADIDConfg.CHID, xyjClient.mResVersion.AppVersionInt);
			}
		}

        /// <summary>
        /// Reads m_UpdateControl with no null fallback, so LoadUpdateControl must have succeeded
        /// before this is read.
        /// </summary>
        public int CopyRes
        {
            get 
            {
                return m_UpdateControl.GetCopyResCode(xyjClient.mADIDConfg.CHID);
            }
        }
		
		/// <summary>
		/// Prefers the active server's own news address and falls back to the channel-level one. It
		/// returns empty while the update control is unloaded, even if the server list has an
		/// address.
		/// </summary>
		public string NewsAddr
		{
			get
			{
				if (m_UpdateControl == null)
				{
                    return string.Empty;
				}
                string tmp = ActiveSrvNewsAddr;
                if (string.IsNullOrEmpty(tmp))
                    return m_UpdateControl.GetNewsAddr(xyjClient.mADIDConfg.CHID);
                else
                    return tmp;
			}
		}
		
		/// <summary>
		/// Uses gateway 0 when no server list is loaded, but still resolves an address as long as
		/// the update control exists.
		/// </summary>
		public string DataPath
		{
			get
			{
				int gwID = 0;
				if (m_ServerZoneList != null)
				{
					gwID = m_ServerZoneList.ActiveGatewayId;
				}
				if (m_UpdateControl == null)
				{
					return string.Empty;
				}

				return m_UpdateControl.GetDataAddr(xyjClient.mResVersion.AppVersionInt, gwID, xyjClient.mADIDConfg.CHID);
			}
		}

        /// <summary>
        /// Same gateway and null handling as DataPath, using the standby address table.
        /// </summary>
        public string StandbyDataPath
        {
            get
            {
                int gwID = 0;
                if (m_ServerZoneList != null)
                {
                    gwID = m_ServerZoneList.ActiveGatewayId;
                }
                if (m_UpdateControl == null)
                {
                    return string.Empty;
                }
                return m_UpdateControl.GetStandbyDataAddr(xyjClient.mResVersion.AppVersionInt, gwID, xyjClient.mADIDConfg.CHID);
            }
        }
		
		/// <summary>
		/// Setting 0 selects the first server of the Recommend zone type, then New, then Norm. If
		/// none exists the id stays 0 and is still applied and saved. Any other value is applied as
		/// given.
		/// </summary>
		public int ActiveServerID
		{
			get
			{
				if (m_ServerZoneList == null)
				{
					return 0;
				}
				return m_ServerZoneList.ActiveSrvId;
			}
			set
			{
				if (m_ServerZoneList == null)
				{ return; }
				
				int curSrvId = value;
				
				if (curSrvId == 0)
				{
					ServerInfo srv = GetFirstServerByZoneType((int)ServerZoneList.EZoneType.ZT_Recomment);
					
					if (srv == null)
					{
						srv = GetFirstServerByZoneType((int)ServerZoneList.EZoneType.ZT_New);
					}

					if (srv == null)
					{
						srv = GetFirstServerByZoneType((int)ServerZoneList.EZoneType.ZT_Norm);
					}
					
					
					if (srv != null)
					{
						curSrvId = srv.ServerId;
					}
				}

				m_ServerZoneList.SetActiveServer(curSrvId);

                //更改服务器ID之后需要重新加载
                StreamingLoader.SetAssetbundlePath();

				// Saved under the key that LoadServerList reads to restore the selection on the
				// next load.
				PlayerPrefs.SetInt("T3SS.SERVERID", curSrvId);
				
                PlayerPrefs.Save();
            }
		}
		
		public string ActiveSrvName
		{
			get
			{
				if (m_ServerZoneList == null)
				{
					return string.Empty;
				}
				
				return m_ServerZoneList.ActiveSrvName;
			}
		}
		
		/// <summary>
		/// Empty when no server list is loaded; NewsAddr treats empty as "use the channel address".
		/// </summary>
		public string ActiveSrvNewsAddr
		{
			get
			{
				if (m_ServerZoneList == null)
				{
					return string.Empty;
				}
				
				return m_ServerZoneList.ActiveSrvNewsAddr;
			}
		}

        public string ActiveSrvGameID
        {
            get
            {
                if (m_ServerZoneList == null)
                {
                    return string.Empty;
                }

                return m_ServerZoneList.ActiveGameID;
            }
        }
		
		/// <summary>
		/// 通过区服装ID取数据包的版本号
		/// </summary>
		public int GetDataVersionById(int srvId)
		{
			// Returns -1 when either document is missing or the server id is unknown; otherwise
			// the version comes from that server's gateway.
			if (m_UpdateControl == null ||
                m_ServerZoneList == null)
            {
                return -1;
            }
			
			ServerInfo srvInfo = m_ServerZoneList.GetServerInfoById(srvId);
			if (srvInfo == null)
			{
				return -1;
			}
			
			return m_UpdateControl.GetDataVersionBygwId(xyjClient.mResVersion.AppVersionInt, srvInfo.GatewayId);
		}

		public string GetServerNameByID(int id)
		{
			if (m_ServerZoneList == null)
			{
				return string.Empty;
			}
			
			return m_ServerZoneList.GetServerNameById(id);
		}
		
		public int GetServerStateByID(int id)
		{
			if (m_ServerZoneList == null)
			{
				return 0;
			}
			
			return m_ServerZoneList.GetServerStateById(id);
		}

		public ServerInfo GetServerInfoByID(int serverID)
		{
			if (m_ServerZoneList == null)
			{
				return null;
			}
			return m_ServerZoneList.GetServerInfoById(serverID);
		}
		
		public ServerInfo GetServerInfoByGWID(int gwId)
		{
			if (m_ServerZoneList == null)
			{
				return null;
			}
			
			return m_ServerZoneList.GetServerInfoByGWId(gwId);
		}

        /// <summary>
        /// Returns null rather than empty when unloaded, unlike GetServerNameByID.
        /// </summary>
        public string GetServerNameByGWID(int gwId)
        {
            if (m_ServerZoneList == null)
            {
                return null;
            }

            return m_ServerZoneList.GetServerNameByGWID(gwId);
        }

        /// <summary>
        /// Returns the text before the first '-', so "Alpha-3" yields "Alpha" and a name without
        /// '-' is returned whole; null when the name is missing or empty.
        /// </summary>
        public string GetShortServerNameByGWID(int gwId)
        {
            string sertemp = GetServerNameByGWID(gwId);

            if (string.IsNullOrEmpty(sertemp)) { return null; }

            string[] serArray = sertemp.Split('-');

            if (serArray == null || serArray.Length <= 0) { return null; }
           
            return serArray[0];
        }

        public string GetCouldDataAddr()
        {
            if (m_ServerZoneList == null)
            {
                return string.Empty;
            }

            return m_ServerZoneList.m_CloudDataAddr;
        }

        /// <summary>
        /// The configured template takes NewsAddr as {0}. The query then adds the app version, the
        /// channel id, key "0", device "android" and dv, the stored resource version (0 when
        /// absent). The four methods below build their URLs the same way from other templates.
        /// </summary>
        public string GetNewAnnouceURL()
        {
            string url = string.Format( xyjClient.LoginCfg.AnnouceURL, NewsAddr );
            int dv = PlayerPrefs.GetInt(SystemSettingInfo.GetResVersionName());
            return string.Format( "{0}?cv={1}&chid={2}&key={3}&device={4}&dv={5}",  url, xyjClient.mResVersion.AppVersionInt, xyjClient.mADIDConfg.CHID, "0", "android", dv);
        }

        public string GetNewUpdateLogURL()
        {
            string url = string.Format(xyjClient.LoginCfg.UpdateLogURL, NewsAddr);
            int dv = PlayerPrefs.GetInt(SystemSettingInfo.GetResVersionName());
            return string.Format("{0}?cv={1}&chid={2}&key={3}&device={4}&dv={5}", url, xyjClient.mResVersion.AppVersionInt, xyjClient.mADIDConfg.CHID, "0", "android", dv);
        }

        public string GetNewLoginNoticeURL()
        {
            string url = string.Format(xyjClient.LoginCfg.LoginNoticeURL, NewsAddr);
            int dv = PlayerPrefs.GetInt(SystemSettingInfo.GetResVersionName());
            return string.Format("{0}?cv={1}&chid={2}&key={3}&device={4}&dv={5}", url, xyjClient.mResVersion.AppVersionInt, xyjClient.mADIDConfg.CHID, "0", "android", dv);
        }
         
        public string GetNewVipNoticeURL()
        {
            string url = string.Format(xyjClient.LoginCfg.VipNoticeURL, NewsAddr);
            int dv = PlayerPrefs.GetInt(SystemSettingInfo.GetResVersionName());
            return string.Format("{0}?cv={1}&chid={2}&key={3}&device={4}&dv={5}", url, xyjClient.mResVersion.AppVersionInt, xyjClient.mADIDConfg.CHID, "0", "android", dv);
        }
        
        public string GetLoginTipsUrl()
        {
            string url = string.Format(xyjClient.LoginCfg.LoginTipsURL, NewsAddr);
            int dv = PlayerPrefs.GetInt(SystemSettingInfo.GetResVersionName());
            return string.Format("{0}?cv={1}&chid={2}&key={3}&device={4}&dv={5}", url, xyjClient.mResVersion.AppVersionInt, xyjClient.mADIDConfg.CHID, "0", "android", dv);
        }
        
        public bool IsIDcheckOpen()
        {
            if (m_UpdateControl == null || m_UpdateControl.m_PublicInfo == null)
            {
                return false;
            }
            // Bit 0 of ControlCode; for example ControlCode 3 or 1 gives true, and 2 gives false.
            return (m_UpdateControl.m_PublicInfo.ControlCode & 1) == 1 ? true : false;
        }
        

		public bool IsDisableSheetFile()
        {
            if (m_UpdateControl == null || m_UpdateControl.m_PublicInfo == null)
            {
                return false;
            }
            // Bit 1 of ControlCode, masked and shifted down; for example ControlCode 2 or 3 gives
            // true, and 1 gives false.
            return ((m_UpdateControl.m_PublicInfo.ControlCode & 2)  >> 1) == 1 ? true : false;
        }
        
        public bool IsOpenCrashEyePlugin()
        {
            if (m_UpdateControl == null)
            {
                return false;
            }
            return m_UpdateControl.m_EnableCrasheye;
        }
		

		/// <summary>
		/// Asks the update control which zone-list type to hide for this channel and app version;
		/// does nothing unless both documents are loaded.
		/// </summary>
		private void UpdateZoneList()
		{
			if(m_ServerZoneList == null || m_UpdateControl == null) { return; }
			
			ServerZoneList.EZoneListType type = m_UpdateControl.HideZoneTypeByCV(
                xyjClient.mADIDConfg.CHID, xyjClient.mResVersion.AppVersionInt);

			m_ServerZoneList.UpdateZoneList(type);
		}

		private void UpdateMyServers()
		{
			if(m_ServerZoneList == null) { return; }
			// Passes the gateway ids as strings; a null from GetHaveCharSerId is passed through
			// unchanged.
			m_ServerZoneList.UpdateMyServers(GetHaveCharSerId());
		}
		
		private void UpdateRecommendedServers()
		{
			if(m_ServerZoneList == null) { return; }
			
			m_ServerZoneList.UpdateRecommendedServers();
		}
		
		/// <summary>
		/// Builds a new list without null zones and ZT_Back zones, so indices into it differ from
		/// indices into m_ZoneList.
		/// </summary>
		public List<ZoneInfo> GetZoneInfoList()
		{
			if(m_ServerZoneList == null) { return null; }
			
			List<ZoneInfo> zoneInfos = new List<ZoneInfo>();
			
			for (int i = 0; i < m_ServerZoneList.m_ZoneList.Count; i++)
			{
				if(m_ServerZoneList.m_ZoneList[i] == null) { continue; }
				
				if(m_ServerZoneList.m_ZoneList[i].ZoneType == (int)ServerZoneList.EZoneType.ZT_Back) { continue; }
					
				zoneInfos.Add( m_ServerZoneList.m_ZoneList[i] );
			}
			
			return zoneInfos;
		}

        /// <summary>
        /// Index within GetZoneInfoList's filtered list of the zone whose ZoneId is the recommend
        /// id. A missing zone or unloaded list also returns 0, which cannot be told apart from a
        /// match at the first position.
        /// </summary>
        public int GetRecommondIndex()
        {
            List<ZoneInfo> zoneInfos = GetZoneInfoList();

            if (zoneInfos == null) { return 0; }

            for (int i = 0; i < zoneInfos.Count; i++)
            {
                if (zoneInfos[i] == null) { continue; }

                if (zoneInfos[i].ZoneId == ((int)ServerZoneList.EZoneID.ZT_Recomment))
                {
                    return i;
                }
            }

            return 0;
        }

		public List<ServerInfo> GetServerInfoListByZoneId(int zoneId)
		{
			if(m_ServerZoneList == null) { return null; }
			
			return m_ServerZoneList.GetServerInfoListByZoneId(zoneId);
		}
		
		public int GetZoneTypeById(int zoneId)
		{ 
			// -1 when no server list is loaded.
			if(m_ServerZoneList == null) { return -1; }
			
			return m_ServerZoneList.GetZoneTypeByZoneId(zoneId);
		}
		
		public List<ServerInfo> GetFirstListByZoneType(int zonType)
		{ 
			if(m_ServerZoneList == null) { return null; }
			
			return m_ServerZoneList.GetFirstListByZoneType(zonType);
		}
		public int GetFirstZoneId()
		{
			if(m_ServerZoneList == null) { return 0; }
			
			return m_ServerZoneList.GetFirstZoneId();
		}
		
		/// <summary>
		/// Used by the ActiveServerID setter for its default choice; null when unloaded or when no
		/// server has that type.
		/// </summary>
		public ServerInfo GetFirstServerByZoneType(int zonType)
		{ 
			if(m_ServerZoneList == null) { return null; }
			
			return m_ServerZoneList.GetFirstServerByZoneType(zonType);
		}
		

		public void RequestServerList(string httpHost, int version)
		{
			Debug.Log(httpHost);
			
			if (string.IsNullOrEmpty(httpHost))
			{
				Debug.LogWarning("ip == null");
				return;
			}
			
			int nPos = httpHost.LastIndexOf('/');
			if (nPos > 0)
			{
				string srvlst = httpHost.Substring(nPos+1);
				
				m_SrvListXmlPath = string.Format("serverlist/{0}", srvlst);
			}

            // Falls back to 10000 when no NetConfig is set.
            int httpTimeout = xyjClient.Setting.NetConfig != null ? xyjClient.Setting.NetConfig.HttpSvlTimeout : 10000;
            PlatformManger.instance.EventNodeCollectionFunc(9, 0, "StartLoadSeverList");
			
            HttpAccessorManager.GetInstance().StartRequestGet(httpHost,new HttpAccessor.ResponseDelegate(OnServerListResponse), httpTimeout, true, null);
		}
		
		/// <summary>
		/// Callback for the bundled server-list file. A null or unfinished asset is ignored. A WWW
		/// error, a parse failure or an exception shows a message box; empty text is ignored
		/// silently.
		/// </summary>
		private void LoadSysSrvListCfg(WWW asset)
		{
			if (asset == null)
				return;
				
			if (!asset.isDone)
				return;
				
	        try
	        {
	            if (!string.IsNullOrEmpty(asset.error))
	            {
                    string message = asset.url + " " + asset.error;

                    Debug.LogError("OnServerListCml "  + message);
                    SystemMessageBox.ShowCancel("Load ServerList Error", message, "Cancel");
                    
	                return;
	            }
              
	            if (!string.IsNullOrEmpty(asset.text))
	            {
	                bool success = LoadServerList(asset.text);

                    if (success == false)
                    {
                        SystemMessageBox.ShowCancel("Load ServerList Error", asset.text, "Cancel");
                    }
	            }
	            
	        }
	        catch (Exception er)
	        {
	            Debug.LogWarning(er.ToString());
                SystemMessageBox.ShowCancel("Load ServerList Error", er.ToString(), "Cancel");
	        }
		}

		/// <summary>
		/// Three-step fallback: the HTTP response, then the text cached by the last successful
		/// LoadServerList, then the bundled file at m_SrvListXmlPath.
		/// </summary>
		public void OnServerListResponse(string response)
		{
            ClientCommon.Log("OnServerListResponse==++++++++++++++++++++++++++++++++=" + response);

            bool success = LoadServerList(response);
            if (success == false)
            {
                response = PlayerPrefs.GetString("serverlist");
                success = LoadServerList(response);
                Debug.LogWarning("response :" + response);
            }
			if (success == false)
			{
				UpdateTool.instance.LoadSysteamCfg(new UpdateTool.WWWDeglate(LoadSysSrvListCfg), m_SrvListXmlPath);
			}
		}

		/// <summary>
		/// Mirror of RequestServerList for the update-control document, setting m_UpdateXmlPath as
		/// its local fallback.
		/// </summary>
		public void RequestUpdateControl(string httpHost, int version)
		{
            Debug.Log(httpHost);

            if (string.IsNullOrEmpty(httpHost))
            {
                Debug.LogWarning("ip == null");
                return;
            }

            int nPos = httpHost.LastIndexOf('/');
            if (nPos > 0)
            {
                string srvlst = httpHost.Substring(nPos + 1);

                m_UpdateXmlPath = string.Format("serverlist/{0}", srvlst);
            }

            PlatformManger.instance.EventNodeCollectionFunc(8, 0, "UpdataControlXml");
            int httpTimeout = xyjClient.Setting.NetConfig != null ? xyjClient.Setting.NetConfig.HttpSvlTimeout : 10000;
            HttpAccessorManager.GetInstance().StartRequestGet(httpHost, new HttpAccessor.ResponseDelegate(OnUpdateControlResponse), httpTimeout, true, null);
		}
		
		/// <summary>
		/// Callback for the bundled update-control file, with the same error handling as
		/// LoadSysSrvListCfg.
		/// </summary>
		private void LoadSysUpdateCfg(WWW asset)
		{
			if (asset == null)
				return;
				
			if (!asset.isDone)
				return;
				
	        try
	        {
	            if (!string.IsNullOrEmpty(asset.error))
	            {
                    string message = asset.url + " " + asset.error;
                    
                    Debug.LogError("update control "+ message);
                    
                    SystemMessageBox.ShowCancel("Load update control Error", message, "Cancel");
	                return;
	            }

	            if (!string.IsNullOrEmpty(asset.text))
	            {
	                bool success = LoadUpdateControl(asset.text);
					if (success == false)
					{
                        SystemMessageBox.ShowCancel("Load update control Error", asset.text, "Cancel");
					}
	            }
	            
	        }
	        catch (Exception er)
	        {
	            Debug.LogWarning(er.ToString());
                SystemMessageBox.ShowCancel("Load update control Error", er.ToString(), "Cancel");
	        }
		}
		
		/// <summary>
		/// Same three-step fallback as OnServerListResponse, using the "updatecontrol" cache and
		/// m_UpdateXmlPath.
		/// </summary>
		public void OnUpdateControlResponse(string response)
		{
            ClientCommon.Log("OnUpdateControlResponse==++++++++++++++++++++++++++++++++=" + response);
            
            bool success = LoadUpdateControl(response);
			if (success == false)
			{
                response = PlayerPrefs.GetString("updatecontrol");
                success = LoadUpdateControl(response);
                Debug.LogWarning("updatecontrol response :" + response);
			}

			if (success == false)
			{
				UpdateTool.instance.LoadSysteamCfg(new UpdateTool.WWWDeglate(LoadSysUpdateCfg), m_UpdateXmlPath);
			}
		}

        /// <summary>
        /// Wrapper that LitJson serializes. The public field name becomes the JSON key, so renaming
        /// it would stop LoadCharsData from reading stored lists.
        /// </summary>
        public class CharSrvs
        {
            public List<MyServerInfo> mHasCharSrvs = new List<MyServerInfo>();
        }
    }
	#endregion
}
