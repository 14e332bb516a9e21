/*
 * Tracks the runtime state of one skill: its id, level, slot, the configuration looked up from id
 * and level, its cooldown, and whether the user's resources cover its cost. Until SetInfo runs,
 * the config-based getters return null, 0 or TTargetType.None. The server sets the cooldown
 * through SetCDTimeByServe, and Update counts it down using the client delta time. Listeners learn
 * of a cooldown start through startCD and of a change in affordability through OnCostValidate.
 */
using Common;
using GamesirSDK;
using FenteDex;
using Types;
namespace BattleModule
{
    public class SingleSkillLogic
    {
        /// <summary>
        /// Starts true, so a first check that finds the cost affordable raises no OnCostValidate
        /// call.
        /// </summary>
        private bool m_bCostEnough = true;
        private int m_nSkillID;
        private int m_nSkillLevel;
        private float m_fLeftCDTime;
        private float m_fCurMaxCDTime;
        private bool m_bMasterFlag;
        private bool m_bJustLearnFlag;
        private int m_nActualLevel;
        /// <summary>
        /// Stays -1 until SetInfo or SetSlot assigns a slot.
        /// </summary>
        private int m_nSlot = -1;
        private SkillCfgData m_CfgData;
        private EmUseSkillEntity m_UserEntity;
        public delegate void StartCDCallBack();
        public StartCDCallBack startCD;
        /// <summary>
        /// Called with true when the cost is no longer affordable and false when it becomes
        /// affordable again, the inverse of the stored flag.
        /// </summary>
        public delegate void CostValidate(bool validate);
        public CostValidate OnCostValidate;
        #region GetProperity
        public int GetSlot()
        {
            return m_nSlot;
        }
        public int GetSkillID()
        {
            return m_nSkillID;
        }

        public int GetSkillLevel()
        {
            return m_nSkillLevel;
        }

        public bool IsCD()
        {
            return m_fLeftCDTime > 0;
        }

        public float GetLeftCDTime()
        {
            return m_fLeftCDTime;
        }

        public float GetMaxCDTime()
        {
            return m_fCurMaxCDTime;
        }

        public bool IfCostEnough()
        {
            return m_bCostEnough;
        }

        public SkillCfgData GetSkillCfgData()
        {
            return m_CfgData;
        }

        public SkillUIInfoData GetSkillUIInfoData()
        {
            if (m_CfgData != null)
            {
                return m_CfgData.m_UIInfoData;
            }

            return null;
        }

        /// <summary>
        /// Returns 0 when not cooling down and 1 when a cooldown is running against a zero maximum,
        /// which avoids dividing by zero. Otherwise it returns the share left, so 3 of 12 seconds
        /// gives 0.25.
        /// </summary>
        public float GetCDPercent()
        {
            if (m_fLeftCDTime <= 0)
            {
                return 0;
            }
            if (m_fCurMaxCDTime == 0)
            {
                return 1;
            }
            return m_fLeftCDTime / m_fCurMaxCDTime;
        }

        public int GetSkillStageNum()//技能需要几个阶段
        {
            if (null == m_CfgData)
                return 0;
            return m_CfgData.m_nSkillCount;
        }

        /// <summary>
        /// The stage is used as an index into the configured skill units, and GetSkillStageNum
        /// gives the number of stages.
        /// </summary>
        public SkillUnitData GetSkillUnitData(int skillStage)
        {
            if (null == m_CfgData)
            {
                return null;
            }
            return m_CfgData.GetSkillUnitDataByIndex(skillStage);
        }

        public TTargetType GetTargetType(int skillStage)
        {
            SkillUnitData skillData = GetSkillUnitData(skillStage);
            if (null == skillData)
            {
                return TTargetType.None;//其他状态
            }
            return skillData.GetTargetType();
        }

        public SkillTargetSelectData GetTargetSelectData(int skillStage)
        {
            SkillUnitData skillData = GetSkillUnitData(skillStage);
            if (null == skillData)
            {
                return null;
            }
            return skillData.GetTargetSelectData();
        }
        #endregion
        #region SetPropertity
        public bool MasterFlag
        {
            get
            {
                return m_bMasterFlag;
            }
            set
            {
                m_bMasterFlag = value;
            }
        }

        public bool JustLearnFlag
        {
            get
            {
                return m_bJustLearnFlag;
            }
            set
            {
                m_bJustLearnFlag = value;
            }
        }

        public int ActualLevel
        {
            get
            {
                return m_nActualLevel;
            }
            set
            {
                m_nActualLevel = value;
            }
        }

        public EmUseSkillEntity UserEntity
        {
            get
            {
                return m_UserEntity;
            }
            set
            {
                m_UserEntity = value;
            }

        }
        #endregion

        public void SetInfo(int skillID, int level, int slot)
        {
            this.m_nSkillID = skillID;
            this.m_nSkillLevel = level;
            // The config lookup uses both id and level, so a level change needs another SetInfo
            // call. If the lookup yields null, the config-based getters fall back to their empty
            // results.
            this.m_CfgData = FenteDex.Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(skillID, level);
            this.m_nSlot = slot;
        }

        public void SetSlot(int slot)
        {
            this.m_nSlot = slot;
        }

        /// <summary>
        /// Returns false when there is no config, and also when the current map id is in the
        /// config's limited-map list.
        /// </summary>
        public bool CanUseInMap()//技能能否在当前地图使用
        {
            if (null == m_CfgData)
            {
                return false;
            }

            int curMap = FenteDex.Singleton<GameClient>.GetInstance().MapID;
            bool find = BattleAsset.IfContainByInt(curMap, m_CfgData.m_nLimitMapIds);
            return !find;
        }

        /// <summary>
        /// Both values are stored as given. startCD fires only when the remaining time is positive.
        /// </summary>
        public void SetCDTimeByServe(float cdTime, float maxTime)//通过服务端来设置cd
        {
            m_fLeftCDTime = cdTime;
            m_fCurMaxCDTime = maxTime;
            if(m_fLeftCDTime>0 &&startCD!=null)
            {
                startCD();
            }
        }

        /// <summary>
        /// Missing unit data for the stage leaves the stored status unchanged. For example, hp 50
        /// against a 60 hp cost marks the cost unaffordable.
        /// </summary>
        public void FlushCostEnoughStatus(int hp, int mp, int ap, int skillStage = 0)
        {
            SkillUnitData curSkill = GetSkillUnitData(skillStage);
            if (null == curSkill)
            {
                return;
            }
            bool bCostEnough = true;
            if (hp < curSkill.m_nCostHp || mp < curSkill.m_nCostMp || ap < curSkill.m_nCostAp)
            {
                bCostEnough = false;
            }

            // Listeners are called only when the status flips, not on every refresh.
            if (m_bCostEnough != bCostEnough)
            {
                m_bCostEnough = bCostEnough;
                if (OnCostValidate != null)
                {
                    OnCostValidate(!m_bCostEnough);
                }
            }
        }

        public void Update()
        {
            if (m_fLeftCDTime > 0)
            {
                // The remaining time can go below zero, and IsCD and GetCDPercent treat that the
                // same as zero.
                m_fLeftCDTime -= ClientTime.GetInstance().DeltaTime;

                // This runs only on the update that crosses zero, because later updates skip the
                // outer check. The skill manager is notified only for the local player's skills.
                if (m_fLeftCDTime <= 0 && m_UserEntity == EmUseSkillEntity.EmUseSkillEntity_Mine)
                {
                    FenteDex.Singleton<BattleModule.SkillManager>.GetInstance().OnUserActionEnd();
                }
            }
        }
    }

}
