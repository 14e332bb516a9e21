/*
 * Reads a talent skill record of two ints, the talent ID and the level, from its byte slice.
 */
using Common;
using UnityEngine;

namespace BattleModule
{
    public class TalentSkillData : ConfigData
    {
        public int m_nTalentID;     //天赋ID
        public int m_nLevel;        //天赋等级
        
        public TalentSkillData()
        {

        }

        public override void ReadData(byte[] bytes, ref int offsetIndex)
        {
            if (bytes == null)
            {
                return;
            }
            // The talent ID is also stored as the base m_nID.
            m_nTalentID = m_nID = BattleAsset.ReadInt(bytes, ref offsetIndex);
            m_nLevel = BattleAsset.ReadInt(bytes, ref offsetIndex);
        }
    }
}
