/*
 * Holds one buff entry read as four integers, and resolves its display effect set and its UI info
 * from BattleDataManager only when first asked for. IsGoodBuff classifies the buff purely by
 * m_nBuffType.
 */
using System;
using ClientServiceCommon;
using UnityEngine;
using ProtoTable;
using T3Util;

namespace BattleModule
{
	/// <summary>
	/// 技能状态配置,技能状态播放motion，播放特效等.
	/// </summary>
	public class BUFFData : ConfigData
    {
        public Int32 m_nBuffType;   // 存储geBuffIDConfig中的ID值
        public Int32 m_nShowID;          // 存储BuffShow表中的ID值
		private AnimationFxSetData _AnimationFxSetData;
		public int			m_nBuffUIID;
		private SkillUIInfoData _SkillUIInfoData;

		public BUFFData()
		{}

		public AnimationFxSetData m_AnimationFxSetData
		{
			get
			{
				// A zero show ID returns null before the cache is checked. A non-zero ID whose
				// lookup returns null is looked up again on the next access; the UI info property
				// below follows the same pattern.
				if (this.m_nShowID == 0)
				{
					return null;
				}
				if (this._AnimationFxSetData != null)
				{
					return this._AnimationFxSetData;
				}
				this._AnimationFxSetData = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.AnimationFxSet, m_nShowID, 0) as AnimationFxSetData;
				return this._AnimationFxSetData;
			}
		}

		public SkillUIInfoData m_SkillUIInfoData
		{
			get
			{
				if (this.m_nBuffUIID == 0)
				{
					return null;
				}
				if (this._SkillUIInfoData != null)
				{
					return this._SkillUIInfoData;
				}
				this._SkillUIInfoData = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.SkillUIInfo, m_nBuffUIID, 0) as SkillUIInfoData;
				return this._SkillUIInfoData;
			}
		}

		/// <summary>
		/// 是否是好状态(好状态和坏状态的区别仅在于状态的表现不同).
		/// </summary>
		/// <returns><c>true</c>, 是好状态 <c>false</c>, 坏状态.</returns>
		public Boolean IsGoodBuff()
		{
			// Only type value 2 counts as good; every other value, including 0, is treated as bad.
			return this.m_nBuffType == 2;
		}

		public override void ReadData (byte[] bytes, ref int offsetIndex)
		{
			if (bytes == null)
			{
				return;
			}

			// The stream order is ID, type, show ID, UI ID, and it must match the data.
			m_nID = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_nBuffType = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_nShowID = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_nBuffUIID = BattleAsset.ReadInt (bytes, ref offsetIndex);
		}
    }
}
