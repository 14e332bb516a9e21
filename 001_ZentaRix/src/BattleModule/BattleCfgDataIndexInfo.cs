/*
 * Reads one index record of five integers in order: type, key, added key, offset and size, each
 * read advancing the shared offsetIndex. ReadData leaves m_CfgData untouched.
 */
using ClientServiceCommon;
using Common;
using UnityEngine;
using ProtoTable;
using T3Util;

namespace BattleModule
{
	public class BattleCfgDataIndexInfo : ConfigData
	{
		public BattleCfgType 				m_Type;
		public int 				m_nKey;
		public int 				m_nKeyAdd;
		public int				m_nOffset;
		public int				m_nSize;

		public ConfigData m_CfgData;

		public BattleCfgDataIndexInfo()
		{}

		public override void ReadData (byte[] bytes, ref int offsetIndex)
		{
			if (bytes == null)
			{
				return;
			}

			m_Type = (BattleCfgType)BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_nKey = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_nKeyAdd = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_nOffset = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_nSize = BattleAsset.ReadInt (bytes, ref offsetIndex);
		}
	}
}
