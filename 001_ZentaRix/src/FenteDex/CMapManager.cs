/*
 * Keeps the client's per-map settings, loaded from the map_config XML, and the settings of the map
 * currently entered. Init registers LoadMapConfig and ClearConfigData with the config loader; they
 * rebuild or empty a dictionary keyed by map id. LoadMap copies one map's entry into the m_ fields
 * that the read-only properties and the Is... scene checks expose, so those reflect the last
 * loaded map until the next LoadMap, while Clear resets only the play type. The Get... methods
 * look up any map id directly and return a fixed fallback when the dictionary or the entry is
 * missing.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Logic.Utility;
using ZentaRix;
using T3StringManager;

namespace FenteDex
{
    public class CMapManager : Singleton<CMapManager>
    {
        /// <summary>
        /// Starts as the role selection play type, and Clear sets it back to that; GetScenePlayType
        /// instead falls back to eSPT_MainCity for unknown maps, so the two defaults differ.
        /// </summary>
        private PBEScenePlayType m_CurScenePlayType = PBEScenePlayType.eSPT_SelectRole;
        /// <summary>
        /// Filled only by LoadMapConfig, with one entry per id; the first entry in the file with a
        /// given id is kept and later duplicates are dropped.
        /// </summary>
        private Dictionary<ushort, PBGameMapConfig> m_PBGameMapConfigList;
        private List<PBSeceneUIControl> m_PBSeceneUIControlList;

        private bool m_IfAllowChangeTargetType;     //是否允许切换目标类型
        private int m_nDefaultTargetType;           //创建场景实体时默认的目标类型
        private bool m_IfAllowChangeMode;           //在这个地图中是否允许切换pk模式,false: 可以切换; true: 不可以切换
        private bool m_IsUseDefaultPkMode;          //目标变更后是否将pk状态设置默认的定类型
        private bool m_AllowRide;                   //是否允许坐骑
        private float m_HeightMin;                  //可移动范围（Y下限）

        public PBEScenePlayType CurScenePlayType { get { return m_CurScenePlayType; } }
        public bool AllowChangeTargetType { get { return m_IfAllowChangeTargetType; } }
        /// <summary>
        /// Unlike the other current-map values this one has a setter, so callers can override what
        /// LoadMap stored; the next LoadMap overwrites it again.
        /// </summary>
        public int DefaultTargetType
        {
            get
            {
                return m_nDefaultTargetType;
            }
            set
            {
                m_nDefaultTargetType = value;
            }
        }
        public bool AllowChangeMode { get { return m_IfAllowChangeMode; } }
        public bool IsUseDefaultPkMode { get { return m_IsUseDefaultPkMode; } }
        public bool AllowRide { get { return m_AllowRide; } }
        public float HeightMin { get { return m_HeightMin; } }

        public CMapManager()
        {
            m_PBGameMapConfigList = new Dictionary<ushort, ZentaRix.PBGameMapConfig>();
            m_PBSeceneUIControlList = new List<PBSeceneUIControl>();
        }

        ~CMapManager()
        {
            if (m_PBGameMapConfigList != null)
            {
                m_PBGameMapConfigList.Clear();
                m_PBGameMapConfigList = null;
            }
            if (m_PBSeceneUIControlList != null)
            {
                m_PBSeceneUIControlList.Clear();
                m_PBSeceneUIControlList = null;
            }
        }

        public void Init()
        {
            // Both callbacks are handed to the loader under eLCMap and the name map_config; the
            // loader decides when they run.
            ConfigLoaderManager.GetInstance().AddLoadLangFunction(Common.ELangConfigID.eLCMap, "map_config", LoadMapConfig, ClearConfigData);
        }

        private void LoadMapConfig(byte[] bytes)
        {
            // A null buffer or XML that does not parse leaves the previous data untouched, because
            // the collections are cleared only after parsing succeeds.
            if (bytes == null)
            {
                return;
            }
            string strText = System.Text.Encoding.UTF8.GetString(bytes);
            ZentaRix.PBConfigMap aKeyConf = GenericXmlSerializer.ReadFromXmlString<ZentaRix.PBConfigMap>(strText);
            if (aKeyConf == null)
                return;

            // Each section is replaced only when the parsed file contains it, so a file without a
            // map list keeps the old dictionary.
            if (aKeyConf.map != null && m_PBGameMapConfigList != null)
            {
                m_PBGameMapConfigList.Clear();
                PBGameMapConfig pbGameMapConfig = null;
                for (int i = 0; i < aKeyConf.map.Count; i++)
                {
                    pbGameMapConfig = aKeyConf.map[i];
                    // Null entries are skipped and a repeated id keeps the earlier entry; ids 5,
                    // 7, 5 give two keys, with key 5 mapped to the first entry.
                    if (pbGameMapConfig != null && !m_PBGameMapConfigList.ContainsKey((ushort)pbGameMapConfig.id))
                    {
                        m_PBGameMapConfigList.Add((ushort)pbGameMapConfig.id, pbGameMapConfig);
                    }
                }
            }
            if (aKeyConf.ui_control != null && m_PBSeceneUIControlList != null)
            {
                m_PBSeceneUIControlList.Clear();

                PBSeceneUIControl pbSeceneUIControl = null;
                for (int i = 0; i < aKeyConf.ui_control.Count; i++)
                {
                    pbSeceneUIControl = aKeyConf.ui_control[i];
                    if (pbSeceneUIControl != null)
                    {
                        m_PBSeceneUIControlList.Add(pbSeceneUIControl);
                    }
                }
            }
        }

        private void ClearConfigData()
        {
            if (m_PBGameMapConfigList != null)
            {
                m_PBGameMapConfigList.Clear();
            }
            if (m_PBSeceneUIControlList != null)
            {
                m_PBSeceneUIControlList.Clear();
            }
        }

        /// <summary>
        /// Returns the scene name and switches all current-map fields to this map's values; for an
        /// unknown id or a null entry it returns null and leaves those fields as they were.
        /// </summary>
        public string LoadMap(ushort mapid)
        {
            if (!m_PBGameMapConfigList.ContainsKey(mapid) || m_PBGameMapConfigList[mapid] == null)
            {
                return null;
            }

            string strName = m_PBGameMapConfigList[mapid].scene_name;
            m_CurScenePlayType = m_PBGameMapConfigList[mapid].scene_type;
            m_IfAllowChangeMode = m_PBGameMapConfigList[mapid].allow_change_mode;
            m_IsUseDefaultPkMode = m_PBGameMapConfigList[mapid].is_use_default_pk_mode;
            m_AllowRide = m_PBGameMapConfigList[mapid].allow_ride;
            m_HeightMin = m_PBGameMapConfigList[mapid].min_height;
            m_IfAllowChangeTargetType = m_PBGameMapConfigList[mapid].allow_change_target_type;
            m_nDefaultTargetType = m_PBGameMapConfigList[mapid].default_target_type;
            return strName;
        }

        /// <summary>
        /// Only the play type is reset; the ride, height, PK and target settings keep the last
        /// loaded map's values.
        /// </summary>
        public void Clear()
        {
            m_CurScenePlayType = PBEScenePlayType.eSPT_SelectRole;
        }

        /// <summary>
        /// Like the lookups below it, returns a fallback when the dictionary is null, lacks the id,
        /// or holds null for it, and never changes the current-map fields.
        /// </summary>
        public string GetSceneName(ushort mapid)
        {
            if (m_PBGameMapConfigList == null)
            {
                return string.Empty;
            }
            Boolean bHas = m_PBGameMapConfigList.ContainsKey(mapid);
            if (!bHas)
            {
                return string.Empty;
            }
            if (m_PBGameMapConfigList[mapid] != null)
            {
                return m_PBGameMapConfigList[mapid].scene_name;
            }

            return string.Empty;
        }

        public string GetSceneShowName(ushort mapid)
        {
            if (m_PBGameMapConfigList == null)
            {
                return string.Empty;
            }
            if (m_PBGameMapConfigList.ContainsKey(mapid) && m_PBGameMapConfigList[mapid] != null)
            {
                return StringManagerParser.instance().GetStaticStringVal(m_PBGameMapConfigList[mapid].show_name);
            }

            return string.Empty;
        }

        public string GetDungeonSheet(ushort mapid)
        {
            if (m_PBGameMapConfigList == null)
            {
                return string.Empty;
            }
            if (m_PBGameMapConfigList.ContainsKey(mapid) && m_PBGameMapConfigList[mapid] != null)
            {
                return m_PBGameMapConfigList[mapid].dungeon;
            }

            return string.Empty;
        }

        public PBEMapCameraType GetSceneMapType(ushort mapid)
        {
            if (m_PBGameMapConfigList == null)
            {
                return PBEMapCameraType.Default;
            }
            if (m_PBGameMapConfigList.ContainsKey(mapid) && m_PBGameMapConfigList[mapid] != null)
            {
                return m_PBGameMapConfigList[mapid].camera;
            }

            return PBEMapCameraType.Default;
        }

        public PBEScenePlayType GetScenePlayType(ushort mapid)
        {
            if (m_PBGameMapConfigList == null)
            {
                return PBEScenePlayType.eSPT_MainCity;
            }
            if (m_PBGameMapConfigList.ContainsKey(mapid) && m_PBGameMapConfigList[mapid] != null)
            {
                return m_PBGameMapConfigList[mapid].scene_type;
            }

            return PBEScenePlayType.eSPT_MainCity;
        }

        public string GetSceneMusic(ushort mapid)
        {
            if (m_PBGameMapConfigList == null)
            {
                return string.Empty;
            }
            if (m_PBGameMapConfigList.ContainsKey(mapid) && m_PBGameMapConfigList[mapid] != null)
            {
                return m_PBGameMapConfigList[mapid].music;
            }

            return string.Empty;
        }

        /// <summary>
        /// An unknown map counts as allowing rides (true), the same fallback IsAllowPet uses,
        /// whereas GetSceneMapGoal falls back to false.
        /// </summary>
        public Boolean IsAllowRide(ushort mapid)
        {
            if (m_PBGameMapConfigList == null)
            {
                return true;
            }
            if (m_PBGameMapConfigList.ContainsKey(mapid) && m_PBGameMapConfigList[mapid] != null)
            {
                return m_PBGameMapConfigList[mapid].allow_ride;
            }

            return true;
        }

        public Boolean IsAllowPet(ushort mapid)
        {
            if (m_PBGameMapConfigList == null)
            {
                return true;
            }
            if (m_PBGameMapConfigList.ContainsKey(mapid) && m_PBGameMapConfigList[mapid] != null)
            {
                return m_PBGameMapConfigList[mapid].allow_pet;
            }

            return true;
        }

        /// <summary>
        /// Returns the configured path_type, or 0 when the dictionary or the map entry is missing.
        /// </summary>
        public int GetPathType(ushort mapid)
        {
            if (m_PBGameMapConfigList == null)
            {
                return 0;
            }
            if (m_PBGameMapConfigList.ContainsKey(mapid) && m_PBGameMapConfigList[mapid] != null)
            {
                return m_PBGameMapConfigList[mapid].path_type;
            }

            return 0;
        }

        public PBGameMapConfig GetMapConfig(ushort mapid)
        {
            if (m_PBGameMapConfigList == null)
            {
                return null;
            }
            if (m_PBGameMapConfigList.ContainsKey(mapid) && m_PBGameMapConfigList[mapid] != null)
            {
                return m_PBGameMapConfigList[mapid];
            }

            return null;
        }

        public Boolean GetSceneMapGoal(ushort mapid)
        {
            if (m_PBGameMapConfigList == null)
            {
                return false;
            }
            if (m_PBGameMapConfigList.ContainsKey(mapid) && m_PBGameMapConfigList[mapid] != null)
            {
                return m_PBGameMapConfigList[mapid].show_start_target;
            }

            return false;
        }

        /// <summary>
        /// Scans every map and returns the first whose dungeon equals the name under ordinal string
        /// comparison; dictionary order is not defined, so when several maps share a dungeon name
        /// the one returned is not fixed.
        /// </summary>
        public PBGameMapConfig GetMapConfigByDungeonName(string dungeonName)
        {
            if (string.IsNullOrEmpty(dungeonName) || m_PBGameMapConfigList == null)
            {
                return null;
            }
            foreach (var pair in m_PBGameMapConfigList)
            {
                PBGameMapConfig map = pair.Value;
                if (map == null)
                {
                    continue;
                }
                if (dungeonName.Equals(map.dungeon))
                {
                    return map;
                }
            }
            return null;
        }

        /// <summary>
        /// 是否能转换分线
        /// </summary>
        /// <returns></returns>
        public bool IsCanChangeBranch()
        {
            // Uses the map the client is in now, as reported by GameClient, instead of
            // CurScenePlayType; an unknown map allows switching, and only a map created as
            // enGlobalStatic forbids it.
            ushort mapID = GameClient.Instance.MapID;
            PBGameMapConfig mapCfg = Singleton<CMapManager>.GetInstance().GetMapConfig(mapID);
            if (mapCfg == null)
                return true;
            if (mapCfg.dun_create_type == PBMapCreateDungeonType.enGlobalStatic)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// These checks read CurScenePlayType, so they describe the map last passed to LoadMap
        /// rather than any given id.
        /// </summary>
        public bool IsMainCity()
        {
            return CurScenePlayType == PBEScenePlayType.eSPT_MainCity;
        }
        public bool IsWild()
        {
            return CurScenePlayType == PBEScenePlayType.eSPT_Wild || CurScenePlayType == PBEScenePlayType.esPT_BianJing;
        }
        public bool IsPetFightFB()
        {
            return CurScenePlayType == PBEScenePlayType.eSPT_PetPvEDungeon || CurScenePlayType == PBEScenePlayType.eSPT_PetPvPDungeon;
        }
        /// <summary>
        /// True for eSPT_GuildBattle, eSPT_CangQiongPK, eSPT_SinglePvP and eSPT_Battlefield; every
        /// other play type gives false.
        /// </summary>
        public bool IsPkNotConsiderTeamMap()
        {
            switch (CurScenePlayType)
            {
                case PBEScenePlayType.eSPT_GuildBattle:
                case PBEScenePlayType.eSPT_CangQiongPK:
                case PBEScenePlayType.eSPT_SinglePvP:
                case PBEScenePlayType.eSPT_Battlefield:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True only for the single PvE, team PvE and climb tower play types.
        /// </summary>
        public bool IsNeedSaveAutoBattleFlag()
        {
            return CurScenePlayType == PBEScenePlayType.eSPT_SinglePvE || CurScenePlayType == PBEScenePlayType.eSPT_TeamPvE || CurScenePlayType == PBEScenePlayType.eSPT_ClimbTower;
        }
    }
}
