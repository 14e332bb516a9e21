/*
 * Holds how a skill picks targets, read as three enum values and three float parameters, and
 * computes rectangle area data on request. GetAoeInfo caches its result on the first call, and
 * ReadData resets the cache flag so the next call computes it again.
 */
using ClientServiceCommon;
using UnityEngine;
using ProtoTable;
using T3Util;

namespace BattleModule
{
	/// <summary>
	/// 此结构包含一个技能选中敌人所需要的判定类型和判定参数
	/// </summary>
	public class SkillTargetSelectData : ConfigData
	{
		public Common.TTargetType			m_TargetType;		//目标选取类型
		public Common.TSkillType			m_SkillType;		//技能属性
		public TAreaType			m_AoeType;			//目标范围类型
		public float				m_fParam1;			//参数1
		public float 				m_fParam2;			//参数2
		public float 				m_fParam3;			//参数3

		public Common.AOEInfo				m_AoeData;			//AOE数据记录
		public bool					m_bAoeDataInitFinishFlag;//是否已经初始化完毕

		public SkillTargetSelectData ()
		{}

		public override void ReadData (byte[] bytes, ref int offsetIndex)
		{
			if (bytes == null)
			{
				return;
			}

			m_TargetType = (Common.TTargetType)BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_SkillType = (Common.TSkillType)BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_AoeType = (TAreaType)BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_fParam1 = BattleAsset.ReadFloat (bytes, ref offsetIndex);
			m_fParam2 = BattleAsset.ReadFloat (bytes, ref offsetIndex);
			m_fParam3 = BattleAsset.ReadFloat (bytes, ref offsetIndex);

			m_bAoeDataInitFinishFlag = false;
		}

		//获取AOE数据,------当选取范围-矩形 
		public Common.AOEInfo GetAoeInfo(float maxRange = 0)
		{
			// The first call fixes the result: later calls return the cached data even with a
			// different maxRange. Non-rectangle types get an AOEInfo with default fields.
			if (m_bAoeDataInitFinishFlag == true)
			{
				return m_AoeData;
			}

			m_bAoeDataInitFinishFlag = true;
			m_AoeData = new Common.AOEInfo();

			//矩形
			if(m_AoeType == TAreaType.TAreaType_RECT_C)
			{
				// Half of m_fParam1 and maxRange form two legs; _Other01 is their hypotenuse, and
				// _Other04 and _Other05 give the angle opposite the half width in radians and
				// degrees. With m_fParam1 4 and range 3, these are 2, 3, about 3.61, about 0.588
				// and about 33.7.
				m_AoeData._Other03 = this.m_fParam1 * 0.5f;
				m_AoeData._Other02 = maxRange;
				m_AoeData._Other01 = Mathf.Sqrt(m_AoeData._Other02 * m_AoeData._Other02+m_AoeData._Other03 * m_AoeData._Other03);
				float r = Mathf.Atan (m_AoeData._Other03 / m_AoeData._Other02);
				m_AoeData._Other04 = r;
				r = 180 * r / 3.1415927f;
				m_AoeData._Other05 = r;
			}
			return m_AoeData;
		}
	}
}
