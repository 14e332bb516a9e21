/*
 * Holds one character's skill-use state: the slot it wants to use, its auto-use settings, the
 * common cooldown, and the slot, stage and time of its last skill use. The last-use values can be
 * saved and restored as a one-level snapshot.
 */
using FenteDex;
using UnityEngine;
using Types;

namespace BattleModule
{
    public class UseSkillMainBody
    {
        public CharacterEntity mCharacter;

        public int m_nEntityIndex;
        /// <summary>
        /// A value of -1 means no slot is chosen, and the same holds for the other slot fields.
        /// </summary>
        public int m_nWantUseSkillSlot=-1;//想要使用的技能
        public bool m_bAutoState;
        public int m_nAutoSkillSlot = -1;
        public int m_nCurSkillStage;
        public int m_nLastSkillSlot = -1;
        public float m_fLastUseSkillTime = 0;

        public int m_nOldSkillStage;
        public int m_nOldLastSkillSlot = -1;
        public float m_fOldLastUseSkillTime = 0;
		public float m_fCommonCDTime=0;

        public UseSkillMainBody(CharacterEntity character, int entityIndex)
        {
            mCharacter = character;
            m_nEntityIndex = entityIndex;
        }

        /// <summary>
        /// Takes the snapshot that RevertLastUseSkillInfo restores, so it must be called first, and
        /// each call overwrites the previous snapshot.
        /// </summary>
        public void CacheUseSkillInfo()
        {
            m_nOldSkillStage = m_nCurSkillStage;
            m_nOldLastSkillSlot = m_nLastSkillSlot;
            m_fOldLastUseSkillTime = m_fLastUseSkillTime;
        }

        public void RevertLastUseSkillInfo()
        {
            m_nCurSkillStage = m_nOldSkillStage;
            m_nLastSkillSlot = m_nOldLastSkillSlot;
            m_fLastUseSkillTime = m_fOldLastUseSkillTime;
        }

        public void SetUseSkillInfo(int slot, int stage)
        {
            m_nLastSkillSlot = slot;
            // Unity's Time.time gives seconds since the game started.
            m_fLastUseSkillTime = Time.time;
            m_nCurSkillStage = stage;
        }
    }

}
