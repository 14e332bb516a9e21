/*
 * Holds, per pet sheet name, an array of skill IDs indexed by pet level, read by ReadData from a
 * record's bytes. GetPetSkillUnitData turns a 1-based level into an array index and resolves the
 * skill ID through BattleDataManager's SkillLogic lookup. It caches each result by skill ID, so
 * repeated calls skip the lookup.
 */
using System.Collections.Generic;
using Common;
using FenteDex;
using UnityEngine;

namespace BattleModule
{
    public class PetSkillData : ConfigData
    {
        /// <summary>
        /// Pet sheet name to skill IDs, one per level starting at level 1.
        /// </summary>
        Dictionary<string, int[]> mPetSkillData = new Dictionary<string, int[]>();
        /// <summary>
        /// SkillLogic records by skill ID, null results included.
        /// </summary>
        Dictionary<int, SkillUnitData> mCache = new Dictionary<int, SkillUnitData>(); 
        
        public PetSkillData() 
	    {

	    }

        public SkillUnitData GetPetSkillUnitData(int level, string petSheetName)
        {
            // Levels are 1-based: level 3 reads data[2], and level 0 or below returns null.
            level--;
            if (level < 0)
            {
                return null;
            }
            if (mPetSkillData == null || string.IsNullOrEmpty(petSheetName) ||
                !mPetSkillData.ContainsKey(petSheetName))
            {
                return null;
            }
            int[] data = mPetSkillData[petSheetName];
            if (data == null || data.Length <= level)
            {
                return null;
            }
            int skillId = data[level];
            if (mCache == null)
            {
                return null;
            }
            if (mCache.ContainsKey(skillId))
            {
                return mCache[skillId];
            }

            SkillUnitData skillUnitData = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.SkillLogic, skillId) as SkillUnitData;
            // A null result is cached too, so a missing skill is not looked up again.
            mCache.Add(skillId, skillUnitData);
            return skillUnitData;
        }

        public override void ReadData(byte[] bytes, ref int offsetIndex)
        {
            if (bytes == null)
            {
                return;
            }
            m_nID = BattleAsset.ReadInt(bytes, ref offsetIndex);
            int petCount = BattleAsset.ReadInt(bytes, ref offsetIndex);
            for (int index = 0; index < petCount; index++)
            {
                string petSheetName = BattleAsset.ReadString(bytes, ref offsetIndex);
                string petSkillStr = BattleAsset.ReadString(bytes, ref offsetIndex);
                int[] skills = BattleAsset.GetIntArr(petSkillStr);
                if (mPetSkillData != null)
                {
                    // Dictionary.Add throws ArgumentException if a pet sheet name repeats within
                    // one record.
                    mPetSkillData.Add(petSheetName, skills);
                }
            }
        }
    }
}
