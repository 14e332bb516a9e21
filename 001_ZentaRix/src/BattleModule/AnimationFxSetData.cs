/*
 * Describes a set of visual effects tied to an animation state, with optional audio, a hit-flash
 * colour and a lazily resolved special effect. ReadData consumes its own fields from the shared
 * stream, then reads a count followed by that many nested AnimationFXData entries, all advancing
 * the same offsetIndex. m_SpecialEffectData resolves m_nSpecialEffectID through BattleDataManager
 * on first use, and PlaySpecialEffect builds and plays that effect.
 */
using System;
using System.Collections.Generic;
using ClientServiceCommon;
using Common;
using UnityEngine;
using ProtoTable;
using T3Util;

namespace BattleModule
{
    public class AnimationFxSetData : ConfigData
    {
        public Common.TAnimStateStateId m_AttackAnim;   // 此特效对应的动作
        public bool m_bIsTotem;                      // 是否是图腾
        public bool m_bPlayOnSelf;                   // 在自己播放
        public int m_nNextSkillID;
        public int m_nSpecialEffectID;   // 特效id
        private SpecialEffectData _SpecialEffectData;
        public AudioData m_AudioData;
        public List<AnimationFXData> m_FXList;

        public float m_fHitColorDuration;     // 受击变色时间，配置无效时为0.1.
        public Color m_HitColor;   // 受击变色颜色

        public AnimationFxSetData()
        {}

		/// <summary>
		/// ID 0 means no effect and skips the lookup. A lookup that returns null is not cached, so
		/// it is tried again on each access.
		/// </summary>
		public SpecialEffectData m_SpecialEffectData
		{
			get
			{
				if(_SpecialEffectData != null)
				{
					return _SpecialEffectData;
				}

				if(m_nSpecialEffectID == 0)
				{
					return null;
				}

				_SpecialEffectData = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.SpecialEffect, m_nSpecialEffectID, 0) as SpecialEffectData;

				return _SpecialEffectData;
			}
		}
		
		public override void ReadData (byte[] bytes, ref int offsetIndex)
		{
			if (bytes == null)
			{
				return;
			}

			m_nID = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_AttackAnim = (Common.TAnimStateStateId)BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_bIsTotem = BattleAsset.ReadBoolean (bytes, ref offsetIndex);
			m_bPlayOnSelf = BattleAsset.ReadBoolean (bytes, ref offsetIndex);
			m_nNextSkillID = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_nSpecialEffectID = BattleAsset.ReadInt (bytes, ref offsetIndex);

			// All five audio values are read even when no audio is configured, because skipping
			// them would shift every later field. They are parsed only after the colour string.
			string sAudioPlayType = BattleAsset.ReadString (bytes, ref offsetIndex);
			string sAudioPlay2D3D = BattleAsset.ReadString (bytes, ref offsetIndex);
			string sAudioCategory = BattleAsset.ReadString (bytes, ref offsetIndex);
			string sAudioName = BattleAsset.ReadString (bytes, ref offsetIndex);
			bool bAudioIsBgm = BattleAsset.ReadBoolean (bytes, ref offsetIndex);

			string sColorChange = BattleAsset.ReadString (bytes, ref offsetIndex);
			float[] arrColor = BattleAsset.GetFloatArr (sColorChange);
			// Only exactly five floats are used: duration, then r, g, b, a. So the values
			// 0.2,1,0,0,1 give 0.2 and opaque red; any other count falls back to white and 0.1.
			if (arrColor != null && arrColor.Length == 5) 
			{
				m_fHitColorDuration = arrColor [0];
				m_HitColor.r = arrColor [1];
				m_HitColor.g = arrColor [2];
				m_HitColor.b = arrColor [3];
				m_HitColor.a = arrColor [4];
			} else 
			{
				m_HitColor = Color.white;
				m_fHitColorDuration = 0.1f;
			}

			if (!String.IsNullOrEmpty (sAudioPlayType)) 
			{
				m_AudioData = new AudioData ();
				m_AudioData.Parse (sAudioPlayType, sAudioPlay2D3D, sAudioCategory, sAudioName, bAudioIsBgm);
			}

			int nFxCount = BattleAsset.ReadInt (bytes, ref offsetIndex);
			// m_FXList stays null when the count is zero or negative, so readers must null-check
			// it.
			if (nFxCount > 0) 
			{
				m_FXList = new List<AnimationFXData> ();
			}

			AnimationFXData newFxData = null;
			for (int index = 0; index < nFxCount; index++) 
			{
				newFxData = new AnimationFXData ();
				newFxData.ReadData (bytes, ref offsetIndex);
				m_FXList.Add (newFxData);
			}
		}

		public void PlaySpecialEffect(uint datasetID = 0)
        {
            SpecialEffect se = SpecialEffect.GetBuiledSpecialEffect(m_SpecialEffectData);
			if (se != null) 
            {
                se.Play(datasetID);
			}
		}
    }
}
