/*
 * Holds one effect entry of an effect set and fills it from a byte stream in a fixed field order.
 * Each BattleAsset read advances the shared offsetIndex, so the caller's position ends just past
 * this entry. AnimationFxSetData.ReadData calls this once per entry, so the order here must match
 * the data exactly, or every later entry and field is misread.
 */
using ClientServiceCommon;
using Common;
using UnityEngine;
using ProtoTable;
using T3Util;

namespace BattleModule 
{
	///特效数据
	public class AnimationFXData : ConfigData
	{
		public string					m_sResName;							//特效路径名
		public bool						m_bScaleFx;							//是否需要缩放特效
		public Common.ERepeatMode					m_RepeatMode;						//重复循环模式
		public int						m_nHalfCycleCount;					//循环次数, 半周期次数
		
		public float					m_fTopY;		//中间顶点的位置的Y值
		public float					m_fTopZ;		//中间顶点的位置的Z值
		public int						m_DeltaHalfPiY;		//X半径周期次数
		public int						m_DeltaHalfPiZ;		//Y半径周期次数

		public float					m_fPlayDelay;		//延后播放

		public bool						m_bHideOnLQDevice;			//低能机型隐藏

		public bool						m_bIfLookAtFront;

		public StickModeData			m_StickMode;

		public AnimationFXData ()
		{}
		
		public override void ReadData (byte[] bytes, ref int offsetIndex)
		{
			if (bytes == null)
			{
				return;
			}

			m_nID = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_sResName = BattleAsset.ReadString (bytes, ref offsetIndex);
			m_bScaleFx = BattleAsset.ReadBoolean (bytes, ref offsetIndex);
			m_RepeatMode = (Common.ERepeatMode)BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_nHalfCycleCount = BattleAsset.ReadInt (bytes, ref offsetIndex);
			
			m_fTopY = BattleAsset.ReadFloat (bytes, ref offsetIndex);
			m_fTopZ = BattleAsset.ReadFloat (bytes, ref offsetIndex);
			m_DeltaHalfPiY = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_DeltaHalfPiZ = BattleAsset.ReadInt (bytes, ref offsetIndex);

			m_fPlayDelay = BattleAsset.ReadFloat (bytes, ref offsetIndex);

			m_bHideOnLQDevice = BattleAsset.ReadBoolean (bytes, ref offsetIndex);

			m_bIfLookAtFront = BattleAsset.ReadBoolean (bytes, ref offsetIndex);

			// The three attachment strings are read back to back and handed together to
			// StickModeData.Parse. A new StickModeData is created on every read, so reading again
			// replaces the earlier one.
			string szWhereToPlay = BattleAsset.ReadString (bytes, ref offsetIndex);
			string szOffset = BattleAsset.ReadString (bytes, ref offsetIndex);
			string szFollowMode = BattleAsset.ReadString (bytes, ref offsetIndex);
			m_StickMode = new StickModeData ();
			m_StickMode.Parse (szWhereToPlay, szOffset, szFollowMode);
		}
	}
}
