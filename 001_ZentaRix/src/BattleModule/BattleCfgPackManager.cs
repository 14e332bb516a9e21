/*
 * Builds and serializes battle configuration tables from XML files found under a root directory.
 * LoadAllBattleConfig lists the files recursively, GetXmlFileInfo and GetCfgType group the .xml
 * paths by BattleCfgType from their path relative to the root, and ParseAllXmlConfig passes each
 * group to a generation step in a fixed order. Entries are kept per type in mDict, whose lists
 * GetCfgDatasByType creates lazily, while skill phrase entries also keep a highest-level-per-id
 * table. GenerateCfgBinaryData then sorts every list and writes name.bytes and content.bytes into
 * the directory given to LoadAllBattleConfig, so that load must run first.
 */
namespace BattleModule
{
	using UnityEngine;
	using System;
	using System.IO;
	using System.Collections.Generic;

	public class BattleCfgPackManager
	{
		/// <summary>
		/// Highest m_nLevel seen per m_nSecialID among SkillPhrase entries; null until the first
		/// such entry is added.
		/// </summary>
		private Dictionary<int, int> m_SkillMaxLevelDict;
		private Dictionary<BattleCfgType, List<ConfigData>> mDict;
		private string m_sXmlPath;
		private string m_sXmlPathInfo;

		private static BattleCfgPackManager _instance = null;
		/// <summary>
		/// Lazily created single instance; every caller shares the same tables and paths.
		/// </summary>
		public static BattleCfgPackManager GetInstance()
		{
			if (_instance == null)
			{
				_instance = new BattleCfgPackManager();
			}
			return _instance;
		}

		public void LoadAllBattleConfig(string path)
		{
			m_sXmlPath = path;
			m_sXmlPathInfo = path;

			// The root goes through the same ChangeRightXieToLeftXie call as each file path in
			// GetCfgType, so the later Replace sees both strings in the same form.
			BattleAsset.ChangeRightXieToLeftXie(ref m_sXmlPathInfo);
			// The trailing slash makes stripped names relative with no leading separator; without
			// it a root-level file would keep a "/" and GetCfgType would return None for it.
			m_sXmlPathInfo += "/";

			List<string> pathList = new List<string>();
			BattleAsset.GetAllFilesByRecursion(ref pathList, path);

			if (pathList.Count == 0)
			{
				return;
			}

			Dictionary<BattleCfgType, List<string>> dict = GetXmlFileInfo(pathList);

			ParseAllXmlConfig(dict);
		}

		/// <summary>
		/// Keeps only paths ending in ".xml" (case-sensitive) that map to a known type, grouping
		/// them per type in the order they were listed; an empty input gives an empty dictionary.
		/// </summary>
		private Dictionary<BattleCfgType, List<string>> GetXmlFileInfo(List<string> pathList)
		{
			BattleCfgType type;

			List<string> xmlPathList = null;
			Dictionary<BattleCfgType, List<string>> dict = new Dictionary<BattleCfgType, List<string>>();

			foreach (string path in pathList)
			{
				if (!path.EndsWith(".xml"))
				{
					continue;
				}

				type = GetCfgType(path);

				if(type == BattleCfgType.None)
				{
					continue;
				}

				if (dict.ContainsKey(type))
				{
					xmlPathList = dict[type];
				}
				else
				{
					xmlPathList = new List<string>();
					dict.Add(type, xmlPathList);
				}

				xmlPathList.Add(path);
			}

			return dict;
		}

		/// <summary>
		/// Drops both tables; mDict is rebuilt empty on the next GetCfgDatasByType call, but
		/// m_sXmlPath and m_sXmlPathInfo stay as they were.
		/// </summary>
		public void Clear()
		{
			mDict = null;
			m_SkillMaxLevelDict = null;
		}

		/// <summary>
		/// Types are generated in this fixed sequence, each with the XML node path used for its
		/// records; an empty grouping returns before any step runs.
		/// </summary>
		private void ParseAllXmlConfig(Dictionary<BattleCfgType, List<string>> dict)
		{
			if (dict == null || dict.Count == 0)
			{
				return;
			}

			GenerateHorizontalData(dict, BattleCfgType.LearnSkill, "skills/skill");

			GenerateHorizontalData(dict, BattleCfgType.SkillUIInfo, "SkillList/Skill");

			GenerateHorizontalData(dict, BattleCfgType.SpecialEffect, "SpecialEffectList/SpecialEffect");

			GenerateVerticalData(dict, BattleCfgType.AnimationFxSet, "AnimationFxSet");

			GenerateVerticalData(dict, BattleCfgType.FightExpression, "Expression");

			GenerateVerticalData(dict, BattleCfgType.SkillLogic, "skill");

			GenerateHorizontalData(dict, BattleCfgType.SkillPhrase, "skill_secial/secial");

			GenerateVerticalData(dict, BattleCfgType.Buff, "buff");

			GenerateDataForPetSkillConfig(dict, BattleCfgType.PetSkillLogic, "pet_skill_list");

			GenerateHorizontalData(dict, BattleCfgType.PreWarnningInfo, "List/Data");

			GenerateVerticalData(dict, BattleCfgType.TalentSkill, "talent");


		}

		/// <summary>
		/// First match wins, so the order of checks decides the type. Example: with root "D:/cfg/",
		/// "D:/cfg/buffs/a.xml" becomes "buffs/a.xml" and maps to Buff, while
		/// "skills/pet_skill_map.xml" maps to PetSkillLogic because that check comes before
		/// "skills/".
		/// </summary>
		private BattleCfgType GetCfgType(string name)
		{
			BattleAsset.ChangeRightXieToLeftXie(ref name);
			name = name.Replace(m_sXmlPathInfo, string.Empty);

			if (string.IsNullOrEmpty(name))
			{
				return BattleCfgType.None;
			}

			int index = name.IndexOf("AnimationFxSet/");

			if(index != (-1))
			{
				return BattleCfgType.AnimationFxSet;
			}

			index = name.IndexOf("FightExpression/");

			if (index != (-1))
			{
				return BattleCfgType.FightExpression;
			}

			index = name.IndexOf("PreWarnningInfo/");

			if (index != (-1))
			{
				return BattleCfgType.PreWarnningInfo;
			}

			index = name.IndexOf("SkillUIInfo/");

			if (index != (-1))
			{
				return BattleCfgType.SkillUIInfo;
			}

			index = name.IndexOf("SpecialEffect/");

			if (index != (-1))
			{
				return BattleCfgType.SpecialEffect;
			}

			index = name.IndexOf("pet_skill_map.xml");

			if (index != (-1))
			{
				return BattleCfgType.PetSkillLogic;
			}

			index = name.IndexOf("skills/");

			if (index != (-1))
			{
				return BattleCfgType.SkillLogic;
			}

			index = name.IndexOf("learnskill/");

			if (index != (-1))
			{
				return BattleCfgType.LearnSkill;
			}	


			index = name.IndexOf("buffs/");

			if (index != (-1))
			{
				return BattleCfgType.Buff;
			}

			index = name.IndexOf("talents/");

			if (index != (-1))
			{
				return BattleCfgType.TalentSkill;
			}

			// Any path still containing a folder at this point is ignored, so secial_skill.xml
			// counts only when it sits directly in the root.
			index = name.IndexOf("/");

			if (index != (-1))
			{
				return BattleCfgType.None;
			}

			index = name.IndexOf("secial_skill.xml");

			if (index != (-1))
			{
				return BattleCfgType.SkillPhrase;
			}

			return BattleCfgType.None;
		}

		private List<string> GetXmlCfgFileByType(BattleCfgType type, Dictionary<BattleCfgType, List<string>> dict)
		{
			if (dict == null)
			{
				return null;
			}

			if (dict.ContainsKey(type))
			{
				return dict[type];
			}


			return null;
		}

		/// <summary>
		/// Returns without touching stored data when dict is null or the node path is null or
		/// empty; the same guards open the next two methods.
		/// </summary>
		private void GenerateHorizontalData(Dictionary<BattleCfgType, List<string>> dict, BattleCfgType type, string xmlNodePath)
		{
			if (dict == null)
			{
				return;
			}

			if (string.IsNullOrEmpty(xmlNodePath))
			{
				return;
			}
		}

		private void GenerateVerticalData(Dictionary<BattleCfgType, List<string>> dict, BattleCfgType type, string xmlNodePath)
		{
			if (dict == null)
			{
				return;
			}

			if (string.IsNullOrEmpty(xmlNodePath))
			{
				return;
			}
		}

		private void GenerateDataForPetSkillConfig(Dictionary<BattleCfgType, List<string>> dict, BattleCfgType type, string xmlNodePath)
		{
			if (dict == null)
			{
				return;
			}

			if (string.IsNullOrEmpty(xmlNodePath))
			{
				return;
			}
		}

		/// <summary>
		/// Returns the first stored entry of this type whose m_nID equals id, searching linearly;
		/// otherwise it creates and registers a new one. The new object's m_nID is not set here, so
		/// the caller has to set it or a later lookup with the same id adds another entry. Returns
		/// null for types the factory does not build.
		/// </summary>
		private ConfigData GenerateConfigDataForId(int id, BattleCfgType type)
		{
			List<ConfigData> tmpDatas = GetCfgDatasByType(type);

			if(tmpDatas == null)
			{
				return null;
			}

			ConfigData configData = null;

			for (int i = 0; i < tmpDatas.Count;i++ )
			{
				configData = tmpDatas[i];

				if(configData == null)
				{
					continue;
				}

				if(configData.m_nID != id)
				{
					continue;
				}

				return configData;
			}

			configData = GenerateConfigData(type);
			
			AddConfigDataToManager(configData, type);

			return configData;

		}

		/// <summary>
		/// Maps each known type to its data class; None and any other unlisted value give null,
		/// which AddConfigDataToManager ignores.
		/// </summary>
		public static ConfigData GenerateConfigData(BattleCfgType type)
		{
			ConfigData configData = null;
			
			switch (type)
			{
				case BattleCfgType.SpecialEffect:
					configData = new SpecialEffectData();
					break;
				case BattleCfgType.FightExpression:
					configData = new SkillExpression();
					break;
				case BattleCfgType.AnimationFxSet:
					configData = new AnimationFxSetData();
					break;
				case BattleCfgType.SkillUIInfo:
					configData = new SkillUIInfoData();
					break;
				case BattleCfgType.SkillLogic:
					configData = new SkillUnitData();
					break;
				case BattleCfgType.SkillPhrase:
					configData = new SkillCfgData();
					break;
				case BattleCfgType.LearnSkill:
					configData = new LearnSkillData();
					break;
				case BattleCfgType.Buff:
					configData = new BUFFData();
					break;
				case BattleCfgType.PetSkillLogic:
					configData = new PetSkillData();
					break;
				case BattleCfgType.PreWarnningInfo:
					configData = new PreWarnningData();
					break;
                case BattleCfgType.TalentSkill:
					configData = new TalentSkillData();
                    break;
				default:
					break;
			}

			return configData;
		}

		/// <summary>
		/// Appends the entry to its type's list; for SkillPhrase it also raises the stored max
		/// level. Example: levels 3, 5, 4 added for id 10 leave 3, then 5, then 5.
		/// </summary>
		private void AddConfigDataToManager(ConfigData configData, BattleCfgType type)
		{
			if (configData == null)
			{
				return;
			}

			List<ConfigData> tmpDatas = GetCfgDatasByType(type);

			if(tmpDatas != null)
			{
				tmpDatas.Add(configData);
			}

			SkillCfgData skillDataItem = null;
			int tmpLevel;

			switch (type)
			{
                case BattleCfgType.SkillPhrase:

					skillDataItem = configData as SkillCfgData;

					if(skillDataItem == null)
					{
						return;
					}
                    
					if(m_SkillMaxLevelDict == null)	
					{
						m_SkillMaxLevelDict = new Dictionary<int, int>();
					}

					if(!m_SkillMaxLevelDict.ContainsKey(skillDataItem.m_nSecialID))
					{
						m_SkillMaxLevelDict.Add(skillDataItem.m_nSecialID, skillDataItem.m_nLevel);
					}
					else
					{
						tmpLevel = m_SkillMaxLevelDict[skillDataItem.m_nSecialID];

						if(tmpLevel < skillDataItem.m_nLevel)
						{
							m_SkillMaxLevelDict[skillDataItem.m_nSecialID] = skillDataItem.m_nLevel;
						}
					}

					break;
				default:
					break;
			}

		}

		/// <summary>
		/// Never returns null: it creates mDict and an empty list for the type on first use, so
		/// merely asking for a type adds it to mDict.
		/// </summary>
		private List<ConfigData> GetCfgDatasByType(BattleCfgType type)
		{
			if(mDict == null)
			{
				mDict = new Dictionary<BattleCfgType, List<ConfigData>>();
			}

			List<ConfigData> tmpDatas = null;

			if (mDict.TryGetValue(type, out tmpDatas))
			{
				return tmpDatas;
			}
			else
			{
				tmpDatas = new List<ConfigData>();

				mDict.Add(type,tmpDatas);
			}

			return tmpDatas;
		}

		public void GenerateCfgBinaryData()
		{
			// Both outputs go into the directory passed to LoadAllBattleConfig; any existing files
			// are deleted and recreated.
			string nameFilePath = m_sXmlPath + "/name.bytes";
			string contentFilePath = m_sXmlPath + "/content.bytes";

			if (File.Exists(nameFilePath))
			{
				File.Delete(nameFilePath);
			}

			if (File.Exists(contentFilePath))
			{
				File.Delete(contentFilePath);
			}

			FileStream nameFS = new FileStream(nameFilePath, FileMode.Create);
			FileStream contentFS = new FileStream(contentFilePath, FileMode.Create);

			// Running write position in content.bytes, passed by ref so each writer continues
			// where the previous one stopped.
			int contentFSOffset = 0;

			// name.bytes receives the skill level info first, then the total entry count, then the
			// per-type records.
			WriteSkillMaxLevelInfo(nameFS);

			WriteConfigTotalCnt(nameFS);

			// Sort also adds an empty list to mDict for each type in its range, so mDict is
			// non-null here and the loop covers those types too; the count above was taken before
			// they were added, but empty lists add nothing to it.
			Sort();

			foreach (KeyValuePair<BattleCfgType, List<ConfigData>> item in mDict)
			{
				// SkillPhrase records use their own writer; every other type shares
				// WriteNormalConfigInfo.
				if(item.Key == BattleCfgType.SkillPhrase)
				{
					WriteSkillConfigInfo(nameFS,contentFS,ref contentFSOffset);
				}
				else
				{
					WriteNormalConfigInfo(item.Key,nameFS,contentFS,ref contentFSOffset);
				}
				
			}

			nameFS.Dispose();
			nameFS.Close();
			nameFS = null;

			contentFS.Dispose();
			contentFS.Close();
			contentFS = null;

		}

		/// <summary>
		/// Sums the list lengths across all types, e.g. 3 buffs plus 2 skill logic entries gives 5;
		/// 0 when mDict is null.
		/// </summary>
		private int GetBattleCfgDataIndexInfo()
		{
			if(mDict == null)
			{
				return 0;
			}

			int totalCnt = 0;

			foreach (KeyValuePair<BattleCfgType, List<ConfigData>> item in mDict)
			{
				totalCnt += item.Value.Count;
			}

			return totalCnt;
		}

		private void WriteConfigTotalCnt(FileStream nameFS)
		{
			if(nameFS == null)
			{
				return;
			}

			int nameFSOffset = 0;

			int totalCnt = GetBattleCfgDataIndexInfo();

			BattleAsset.WriteInt(nameFS, totalCnt, ref nameFSOffset);
		}
		

		private void WriteSkillMaxLevelInfo(FileStream fs)
		{
			// Logs an error when no SkillPhrase entry has been added, since the level table is
			// only created then.
			if (fs == null || m_SkillMaxLevelDict == null)
			{
				Debug.LogError("WriteSkillMaxLevelInfo error!!");
				return;
			}
		}

		private void WriteNormalConfigInfo(BattleCfgType type, FileStream nameFS, FileStream contentFS, ref int contentFSOffset)
		{
			
		}

		/// <summary>
		/// SkillPhrase lists are ordered by SkillCompare; each enum value from SkillUIInfo up to
		/// but not including UnValid is then sorted by ascending m_nID.
		/// </summary>
		private void Sort()
		{
			List<ConfigData> skillDatas = GetCfgDatasByType(BattleCfgType.SkillPhrase);

            SkillSort(skillDatas);

			for(BattleCfgType eCfgType = BattleCfgType.SkillUIInfo;eCfgType < BattleCfgType.UnValid;eCfgType ++)
			{
	            skillDatas = GetCfgDatasByType(eCfgType);
				NormalSort(skillDatas);
			}
		}

		private void NormalSort(List<ConfigData> datas)
		{
			if(datas == null)
			{
				return;
			}

			datas.Sort(NormalCompare);
		}

		private void SkillSort(List<ConfigData> datas)
		{
			if (datas == null)
			{
				return;
			}

			datas.Sort(SkillCompare);
		}

		/// <summary>
		/// Ascending by m_nID; a null on either side compares equal, so nulls stay wherever the
		/// sort leaves them.
		/// </summary>
		private int NormalCompare(ConfigData a, ConfigData b)
		{
			if(a == null || b == null)
			{
				return 0;
			}

			if(b.m_nID > a.m_nID )
			{
				return -1;
			}
			else if(b.m_nID < a.m_nID)
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}

		private int SkillCompare(ConfigData a, ConfigData b)
		{
			SkillCfgData aa = a as SkillCfgData;
			SkillCfgData bb = b as SkillCfgData;


			if (aa == null || bb == null)
			{
				return 0;
			}

		   // Packs level above the low 16 bits, so ordering is by level, then id, while ids stay
		   // below 65536. Example: id 5 level 2 gives 131077 and id 7 level 1 gives 65543, so the
		   // level-1 entry sorts first.
		   int aValue = (aa.m_nSecialID | (aa.m_nLevel << 16));
		   int bValue = (bb.m_nSecialID | (bb.m_nLevel << 16));

		   if (bValue > aValue)
		   {
			   return -1;

		   }
		   else if (bValue < aValue)
		   {
			   return 1;
		   }
		   else
		   {
			   return 0;
		   }

		}

		private void WriteSkillConfigInfo(FileStream nameFS, FileStream contentFS, ref int contentFSOffset)
		{            
            if(nameFS == null || contentFS == null)
            {
                return;
            }
		}

		/// <summary>
		/// Replaces the root with a fixed skill directory, overwriting what LoadAllBattleConfig
		/// set, and generates only the UI info and skill phrase types.
		/// </summary>
		public void GetGMSkillNameDict()
        {
			m_sXmlPathInfo = "T:/data_shard/game/skill/";
			BattleAsset.ChangeRightXieToLeftXie(ref m_sXmlPathInfo);

			List<string> pathList = new List<string>();

			BattleAsset.GetAllFilesByRecursion(ref pathList, m_sXmlPathInfo);    

			if (pathList.Count == 0)
			{
				return;
			}

			Dictionary<BattleCfgType, List<string>> dict = GetXmlFileInfo(pathList);

            ParseSpecialCfg(dict);

            GenerateGMSkillNameDict();
        }

		private void ParseSpecialCfg(Dictionary<BattleCfgType, List<string>> dict)
		{
			if (dict == null || dict.Count == 0)
			{
				return;
			}

			GenerateHorizontalData(dict, BattleCfgType.SkillUIInfo, "SkillList/Skill");

			GenerateHorizontalData(dict, BattleCfgType.SkillPhrase, "skill_secial/secial");
		}

		private void GenerateGMSkillNameDict()
		{
			string sqlFormat = "insert into `dictionary` (`key`,`value`) values ('common.skillid.{0}.{1}','{2}');";
            // Any earlier output file under Application.dataPath is deleted before the loaded
            // lists are sorted.
            string filePath = Application.dataPath + "/gm_skill_name_dict.sql";

			if (File.Exists(filePath))
			{
				File.Delete(filePath);
			}

            Sort();
		}
    }


}
