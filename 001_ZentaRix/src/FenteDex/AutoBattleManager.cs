using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Assets.Scripts.Logic.Utility;
using BattleModule;
using T3Sheets;
using Common;
using T3MsgHandle;
using UnityEngine;

namespace FenteDex
{
    /// <summary>One map of the auto-battle config: the points auto battle walks through there.</summary>
    [XmlType(TypeName = "Map")]
    public class CAutoBattleMapCfg
    {
        [XmlAttribute("id")]
        public int id;
        [XmlElement("Pos")]
        public List<CAutoBattlePosCfg> posList = new List<CAutoBattlePosCfg>();
    }

    [XmlType(TypeName = "Pos")]
    public class CAutoBattlePosCfg
    {
        [XmlAttribute("x")]
        public float x;
        [XmlAttribute("y")]
        public float y;
        [XmlAttribute("z")]
        public float z;
    }

    [XmlType(TypeName = "AutoBattle")]
    public class CAutoBattleCfg
    {
        [XmlElement("Map")]
        public List<CAutoBattleMapCfg> maps = new List<CAutoBattleMapCfg>();
    }

    /// <summary>
    /// Auto battle ("hang up"): whether it runs, where it started, the route points of each map
    /// (config eCAutoBattle), and the player's potion settings (which potion, at what HP/MP share,
    /// buying when out, how to pay), kept in the system settings.
    /// </summary>
    public class AutoBattleManager : Singleton<AutoBattleManager>
    {
        public static bool IsAutoBattle;

        public const string KeyAutoUseMedicine = "T3SS.AUTOUSEMEDICINE";
        public const string KeyAutoBuyMedicine = "T3SS.AUTOBUYMEDICINE";
        public const string KeyAutoRelivePet = "T3SS.AUTORELIVEPET";
        public const string KeyPlayerHp = "T3SS.MEDICINEHP";
        public const string KeyPlayerMp = "T3SS.MEDICINEMP";
        public const string KeyPetHp = "T3SS.PETMEDICINEHP";
        public const string KeyPlayerMedicine = "T3SS.PLAYERMEDICINE";
        public const string KeyPetMedicine = "T3SS.PETMEDICINE";
        public const string KeyBuySel = "T3SS.BUYMEDICINESEL";

        private readonly Dictionary<int, MapBattle> mMapBattles = new Dictionary<int, MapBattle>();

        public bool AutoUseMedicineSwitch = true;
        public bool AutoBuyMedicine;
        public bool AutoReliveWhenPetDead = true;
        /// <summary>Use a potion below these shares of HP/MP (0..1).</summary>
        public float PlayerUseMedicineByHPPercent = 0.5f;
        public float PlayerUseMedicineByMPPercent = 0.3f;
        public float PetUseMedicineByHPPercent = 0.5f;
        /// <summary>Which potion of each kind (index among the configured ones of that kind).</summary>
        public int PlayerUseMedicineIndex;
        public int PetUseMedicineIndex;
        /// <summary>The payment option the player chose for buying potions, and the one the last buy used.</summary>
        public int BuyMedicineSelIndex;
        public int ActualBuyMedicineSelIndex;
        /// <summary>Where auto battle started: targets are measured from here.</summary>
        public Vector3 ScopeBattlePosition = Vector3.zero;

        public void Init()
        {
            Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCAutoBattle, "auto_battle", Load, Clear);
            LoadSettings();
        }

        public void Load(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            CAutoBattleCfg cfg;
            try
            {
                cfg = GenericXmlSerializer.ReadFromXmlString<CAutoBattleCfg>(text);
            }
            catch (Exception ex)
            {
                DebugLog.LogWarning(ex.ToString());
                return;
            }
            mMapBattles.Clear();
            if (cfg == null || cfg.maps == null)
            {
                return;
            }
            for (int i = 0; i < cfg.maps.Count; i++)
            {
                CAutoBattleMapCfg map = cfg.maps[i];
                if (map == null)
                {
                    continue;
                }
                MapBattle battle = new MapBattle();
                battle.mapPos = new Vector3[map.posList.Count];
                for (int j = 0; j < map.posList.Count; j++)
                {
                    battle.mapPos[j] = new Vector3(map.posList[j].x, map.posList[j].y, map.posList[j].z);
                }
                mMapBattles[map.id] = battle;
            }
        }

        public void Clear()
        {
            mMapBattles.Clear();
        }

        /// <summary>Reads the potion settings; unset ones keep their defaults.</summary>
        public void LoadSettings()
        {
            SysSetPlayerPrefsManager prefs = Singleton<SysSetPlayerPrefsManager>.GetInstance();
            AutoUseMedicineSwitch = GetBool(prefs, KeyAutoUseMedicine, AutoUseMedicineSwitch);
            AutoBuyMedicine = GetBool(prefs, KeyAutoBuyMedicine, AutoBuyMedicine);
            AutoReliveWhenPetDead = GetBool(prefs, KeyAutoRelivePet, AutoReliveWhenPetDead);
            PlayerUseMedicineByHPPercent = GetPercent(prefs, KeyPlayerHp, PlayerUseMedicineByHPPercent);
            PlayerUseMedicineByMPPercent = GetPercent(prefs, KeyPlayerMp, PlayerUseMedicineByMPPercent);
            PetUseMedicineByHPPercent = GetPercent(prefs, KeyPetHp, PetUseMedicineByHPPercent);
            prefs.GetSysSettingConfigInt(KeyPlayerMedicine, ref PlayerUseMedicineIndex);
            prefs.GetSysSettingConfigInt(KeyPetMedicine, ref PetUseMedicineIndex);
            prefs.GetSysSettingConfigInt(KeyBuySel, ref BuyMedicineSelIndex);
            ActualBuyMedicineSelIndex = BuyMedicineSelIndex;
        }

        private static bool GetBool(SysSetPlayerPrefsManager prefs, string key, bool def)
        {
            string s = prefs.GetSysConfigString(key);
            return string.IsNullOrEmpty(s) ? def : prefs.GetSysConfigBool(key);
        }

        private static float GetPercent(SysSetPlayerPrefsManager prefs, string key, float def)
        {
            int percent = -1;
            prefs.GetSysSettingConfigInt(key, ref percent);
            return percent >= 0 && percent <= 100 ? percent / 100f : def;
        }

        /// <summary>Auto battle ends when the player leaves the game world.</summary>
        public void OnUpdate()
        {
            if (IsAutoBattle && Singleton<EntityManager>.GetInstance().GetUserEntity() == null)
            {
                AutoBattleStop();
            }
        }

        /// <summary>Stops auto battle (moving by hand, taking photos...) and tells the server.</summary>
        public void AutoBattleStop()
        {
            if (!IsAutoBattle)
            {
                return;
            }
            IsAutoBattle = false;
            MsgBattle.SendAutoBattleFlagRequest(false);
        }

        /// <summary>The route of the current map, null when auto battle has none there.</summary>
        public MapBattle GetCurMapInfo()
        {
            MapBattle battle;
            return mMapBattles.TryGetValue(GameClient.GetInstance().MapID, out battle) ? battle : null;
        }

        /// <summary>The player potions to choose from, in config order, with how many the bag holds.</summary>
        public List<SelectUnit> GetInitSelectList()
        {
            List<SelectUnit> list = new List<SelectUnit>();
            List<MedicineLogic> logics = Singleton<MedicineManager>.GetInstance().GetMedicineLogicsByIndex(EmMedicineType.PlayerMedicine);
            if (logics == null)
            {
                return list;
            }
            for (int i = 0; i < logics.Count; i++)
            {
                ItemSheet sheet = logics[i] != null ? logics[i].GetItemSheet() : null;
                if (sheet == null || sheet.sheetID == null)
                {
                    continue;
                }
                SelectUnit unit = new SelectUnit();
                unit.mType = SelectType.TSelectItem;
                unit.mSheetID = sheet.sheetID.ID;
                unit.mNum = logics[i].GetMedicineCnt();
                list.Add(unit);
            }
            return list;
        }

        /// <summary>The player potion auto battle uses now.</summary>
        public MedicineLogic GetMedicineLogic()
        {
            return Singleton<MedicineManager>.GetInstance().GetCurMedicineLogic(EmMedicineType.PlayerMedicine);
        }

        /// <summary>Makes this potion the one used (and remembers the choice).</summary>
        public void SelectMedicine(SelectUnit unit)
        {
            if (unit == null)
            {
                return;
            }
            List<MedicineLogic> logics = Singleton<MedicineManager>.GetInstance().GetMedicineLogicsByIndex(EmMedicineType.PlayerMedicine);
            if (logics == null)
            {
                return;
            }
            for (int i = 0; i < logics.Count; i++)
            {
                ItemSheet sheet = logics[i] != null ? logics[i].GetItemSheet() : null;
                if (sheet != null && sheet.sheetID != null && sheet.sheetID.ID == unit.mSheetID)
                {
                    PlayerUseMedicineIndex = i;
                    Singleton<SysSetPlayerPrefsManager>.GetInstance().SetSysSettingConfigInt(KeyPlayerMedicine, i);
                    return;
                }
            }
        }
    }
}
