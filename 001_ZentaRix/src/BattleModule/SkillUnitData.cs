/*
 * Holds one use cycle of a skill: cooldown, costs, range, delays and an embedded target-selection
 * record, all read from the shared stream in one pass. The SkillExpression is resolved by ID
 * through BattleDataManager on first access.
 */
using ClientServiceCommon;
using UnityEngine;
using ProtoTable;
using T3Util;

namespace BattleModule
{
	/// <summary>
	/// 此结构包含一个技能一次使用周期所包含的技能表现，及此次所产生的技能影响
	/// 每次技能都有多个周期
	/// </summary>
	public class SkillUnitData : ConfigData 
	{
		public float				m_fCD;			//冷却时间
		public int				m_nCostMp;
		public int				m_nCostHp;		//所需要消耗结构
		public int				m_nCostAp;		//所需要消耗行动点数
		public float 				m_fMaxRange;	//技能的纯距离范围
		public int				m_nSkillExpressionID;	//技能表现结构
		private SkillExpression				_ExpressionData;
		public SkillTargetSelectData		m_TargetSelectData;	//技能目标选取结构
		public float				m_fHardStraight;		//释放技能时的前端延迟
		public float				m_fDelay;//技能结束前的延迟，此延迟为玩家不可控动作时间

		public SkillUnitData ()
		{}

		public override void ReadData (byte[] bytes, ref int offsetIndex)
		{
			if (bytes == null)
			{
				return;
			}

			m_nID = BattleAsset.ReadInt (bytes, ref offsetIndex);
			// Cooldown is scaled by 0.001 on read, so a stored 2000 gives 2. m_fHardStraight is
			// scaled the same way, while m_fDelay is kept as read.
			m_fCD = (float)BattleAsset.ReadFloat (bytes, ref offsetIndex);
			m_fCD *= 0.001f;
			m_nCostMp = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_nCostHp = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_nCostAp = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_fMaxRange = BattleAsset.ReadFloat (bytes, ref offsetIndex);

			m_nSkillExpressionID = BattleAsset.ReadInt (bytes, ref offsetIndex);

			m_fHardStraight = BattleAsset.ReadFloat (bytes, ref offsetIndex);
			m_fHardStraight *= 0.001f;

			// The target-selection fields sit in the middle of this record, so its ReadData must
			// run here, between the hard-straight value and m_fDelay.
			m_TargetSelectData = new SkillTargetSelectData ();
			m_TargetSelectData.ReadData (bytes, ref offsetIndex);

			m_fDelay = BattleAsset.ReadFloat(bytes, ref offsetIndex);
		}

		public Common.TTargetType GetTargetType()
		{
			// Falls back to enum value 0 when there is no target-selection record.
			return (Common.TTargetType)(m_TargetSelectData == null? 0:(int)this.m_TargetSelectData.m_TargetType);
		}

		public SkillTargetSelectData GetTargetSelectData()
		{
			return m_TargetSelectData;
		}

		public SkillExpression m_ExpressionData 
		{
			get
			{
				if(_ExpressionData == null)
				{
					_ExpressionData = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.FightExpression, m_nSkillExpressionID, 0) as SkillExpression;
				}
				return _ExpressionData;
			}
		}
	}
}
