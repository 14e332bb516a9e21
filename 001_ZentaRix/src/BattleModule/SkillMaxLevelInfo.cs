/*
 * Reads a skill ID and its maximum level as two integers from the shared stream, advancing
 * offsetIndex past both. A null buffer leaves everything unchanged.
 */
using ClientServiceCommon;
using Common;
using UnityEngine;
using ProtoTable;
using T3Util;

namespace BattleModule
{
	public class SkillMaxLevelInfo : ConfigData
	{
		public int				m_nSkillID;
		public int				m_nMaxLevel;

		public SkillMaxLevelInfo()
		{}

		public override void ReadData (byte[] bytes, ref int offsetIndex)
		{
			if (bytes == null)
			{
				return;
			}
			
			m_nSkillID = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_nMaxLevel = BattleAsset.ReadInt (bytes, ref offsetIndex);
		}
	}
}
