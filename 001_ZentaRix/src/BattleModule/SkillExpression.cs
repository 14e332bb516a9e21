/*
 * Holds the presentation settings for one skill cast, read from the shared byte stream in a fixed
 * order. The referenced effect sets, nested expression and warning data are resolved from
 * BattleDataManager when their properties or getters are first used. Per-action settings are kept
 * in parallel arrays of MaxSkillActionCnt entries, read interleaved, and looked up by action index
 * with range checks that return null or 0 instead of throwing. Totem casts reference a second
 * SkillExpression from the same table, so one expression can lead to another through
 * m_TotemExpressionData.
 */
using ClientServiceCommon;
using Common;
using UnityEngine;
using ProtoTable;
using T3Util;

namespace BattleModule
{
	/// <summary>
	/// 此结构包含一次技能释放期间，发生的所有技能表现
	/// </summary>
	public class SkillExpression : ConfigData
	{
        /// <summary>
        /// Fixes the size of the three per-action arrays. Changing it changes how many values
        /// ReadData consumes, so it must match the data layout.
        /// </summary>
        const int MaxSkillActionCnt = 2;
		public Common.ESpellMode			m_ProjectileMode;		//投射物释放模式
		public bool					m_bOnlyPlayForMainTarget;	//只有主目标才播放特效
		public int					m_UseSkillFxID;				// 使用技能的特效
		public int					m_LoopFxID;					// 技能的循环特效
        public int					m_EndFxID;					// 技能的结束特效
        public int[]				m_ProjectileFxID;			// 投射物特效
        public int[]				m_HitFxID;					// 受击特效
		private AnimationFxSetData			_UseSkillFx;
		private AnimationFxSetData			_LoopFx;
		private AnimationFxSetData			_EndFx;
		private AnimationFxSetData[]		_ProjectileFx;
		private AnimationFxSetData[]		_HitFx;
        public float[] m_fProjectileDelay	;			// 投射物释放延迟
        public bool					m_bPlayHitAnim;				// 是否播放受击动作
		public bool					m_bLetProjectileStickedOnTarget;//是否让投射物在目标处延后删除
		public ExpressionDirectType			m_DirectType;				//投射方向分类		
		public Vector2				m_DirectPoint;				//朝某个方向打的默认目标地点
		public float				m_fProjectileSpeed;			//投射物飞行速度
		/// <summary>
		/// This default, and the one on m_fHitBackSpd, is overwritten whenever ReadData reads from
		/// a non-null buffer.
		/// </summary>
		public float				m_fChargeSpd = 18;	//向前冲击的速度
        public float				m_fParabolaHeight;			//抛物线的高度
		public float				m_fDeleteDelay;		
		public int					m_nHitCount;				//一个技能打击的次数
		public WeaponEffectParam	m_WeaponEffectParam;		//武器的特效表现
		public string				m_SkillNameText;			//技能名字
		public EmAllowMoveType    			m_AllowMoveType;			//允许移动的方式
		public float				m_fHitBackSpd = 18;	//击飞的速度	
		public float				m_fWalkFrontDelay;			//走到目标身前的延迟
		public float				m_fWalkFrontDis;			//在走到目标身前前，目标的移动位置
		public float				m_fHitFlyStartHeight;			//击飞起始高度
		public StickModeData		m_CasterStickMode;				//使用者表现具体挂点 		1
		public StickModeData		m_AimingStickMode;				//被打击者表现具体挂点 	2
		public int					m_GhostFlyAnimState;			//虚影飞翔动作
		public int[]				m_GhostAttackAnimState;			//虚影主动动作
		public float				m_fGhostAndTargetDistance;		//受击的偏离位置
		public float				m_fGhostAttackDelay;			//虚影在多少秒后转为主动动作

		//*****************************************图腾的特殊功能
		public int					m_nTotemSkillShowID;			//图腾技能表现id
		private SkillExpression				_TotemExpressionData;
		public int					m_nTotemShowID;				//图腾表现id
		private AnimationFxSetData			_TotemAnimFxSet;
		//*****************************************预警特效
		public int					m_nTotemPreWarnningDataID;		//图腾预警表现id
		private PreWarnningData				_TotemPreWarnningData;
		public int					m_nPreWarnningDataID;			//技能预警表现id
		private PreWarnningData				_PreWarnningData;
		//*****************************************空中提示的文字关键字
		public string[]				m_TextPrompt;
		
		public SkillExpression()
		{}

		/// <summary>
		/// Has no zero-ID check, unlike the per-action getters. A null lookup result is not kept,
		/// so it is tried again on every access.
		/// </summary>
		public AnimationFxSetData m_UseSkillFx
		{
			get
			{
				if(_UseSkillFx == null)
				{
					_UseSkillFx = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.AnimationFxSet, m_UseSkillFxID, 0) as AnimationFxSetData;
				}
				return _UseSkillFx;
			}
		}

		/// <summary>
		/// An out-of-range index or a zero ID gives null. The cache array is allocated on first use
		/// with the same length as the ID array, then filled slot by slot.
		/// </summary>
		public AnimationFxSetData GetProjectileFXByActionIndex(int index)
		{
			if(m_ProjectileFxID == null || index < 0 || index >= m_ProjectileFxID.Length)
			{
				return null;
			}

			if (m_ProjectileFxID [index] == 0)
				return null;

			if(_ProjectileFx == null)
			{
				_ProjectileFx = new AnimationFxSetData[m_ProjectileFxID.Length];
			}

			if(_ProjectileFx[index] == null)
			{
				_ProjectileFx[index] = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.AnimationFxSet, m_ProjectileFxID[index], 0) as AnimationFxSetData;
			}
			return _ProjectileFx[index];
		}

		/// <summary>
		/// Mirrors the projectile getter, using the hit-effect IDs and their own cache.
		/// </summary>
		public AnimationFxSetData GetHitFXByActionIndex(int index)
		{
			if(m_HitFxID == null || index < 0 || index >= m_HitFxID.Length)
			{
				return null;
			}

			if (m_HitFxID [index] == 0)
				return null;
			
			if(_HitFx == null)
			{
				_HitFx = new AnimationFxSetData[m_HitFxID.Length];
			}
			
			if(_HitFx[index] == null)
			{
				_HitFx[index] = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.AnimationFxSet, m_HitFxID[index], 0) as AnimationFxSetData;
			}
			return _HitFx[index];
		}

		/// <summary>
		/// Returns 0 instead of throwing for a missing array or an index outside it. Values are
		/// returned exactly as read, with no unit conversion.
		/// </summary>
		public float GetProjectileDelayByActionIndex(int index)
		{
			if(m_fProjectileDelay == null || index >= m_fProjectileDelay.Length || index < 0)
			{
				return 0;
			}
			return m_fProjectileDelay[index];
		}

		/// <summary>
		/// Resolves through the FightExpression table, the same table SkillUnitData uses to resolve
		/// its own SkillExpression.
		/// </summary>
		public SkillExpression m_TotemExpressionData
		{
			get
			{
				if(_TotemExpressionData == null)
				{
					_TotemExpressionData = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.FightExpression, m_nTotemSkillShowID, 0) as SkillExpression;
				}
				return _TotemExpressionData;
			}
		}

		/// <summary>
		/// Same lazy pattern as m_UseSkillFx, keyed by the totem show ID.
		/// </summary>
		public AnimationFxSetData m_TotemAnimFxSet
		{
			get
			{
				if(_TotemAnimFxSet == null)
				{
					_TotemAnimFxSet = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.AnimationFxSet, m_nTotemShowID, 0) as AnimationFxSetData;
				}
				return _TotemAnimFxSet;
			}
		}

		/// <summary>
		/// Both warning getters resolve through the PreWarnningInfo table and try again after a
		/// null result.
		/// </summary>
		public PreWarnningData m_TotemPreWarnningData
		{
			get
			{
				if(_TotemPreWarnningData == null)
				{
					_TotemPreWarnningData = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.PreWarnningInfo, m_nTotemPreWarnningDataID, 0) as PreWarnningData;
				}
				return _TotemPreWarnningData;
			}
		}

		public PreWarnningData m_PreWarnningData
		{
			get
			{
				if(_PreWarnningData == null)
				{
					_PreWarnningData = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.PreWarnningInfo, m_nPreWarnningDataID, 0) as PreWarnningData;
				}
				return _PreWarnningData;
			}
		}
		
		public override void ReadData (byte[] bytes, ref int offsetIndex)
		{
			// Returns early with offsetIndex unchanged when bytes is null, leaving every field at
			// its default.
			if (bytes == null)
			{
				return;
			}

			m_nID = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_ProjectileMode = (Common.ESpellMode)BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_bOnlyPlayForMainTarget = BattleAsset.ReadBoolean (bytes, ref offsetIndex);
			m_UseSkillFxID = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_LoopFxID = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_EndFxID = BattleAsset.ReadInt (bytes, ref offsetIndex);

			// For each action the stream holds a projectile effect ID, a hit effect ID and a
			// projectile delay, so action 0's three values come before action 1's.
			m_ProjectileFxID = new int[MaxSkillActionCnt];
			m_HitFxID = new int[MaxSkillActionCnt];
			m_fProjectileDelay = new float[MaxSkillActionCnt];
			for (int index = 0; index < MaxSkillActionCnt; index++) 
			{
				m_ProjectileFxID [index] = BattleAsset.ReadInt (bytes, ref offsetIndex);
				m_HitFxID [index] = BattleAsset.ReadInt (bytes, ref offsetIndex);
				m_fProjectileDelay[index] = BattleAsset.ReadFloat(bytes, ref offsetIndex);
			}

			m_bPlayHitAnim = BattleAsset.ReadBoolean (bytes, ref offsetIndex);
			m_bLetProjectileStickedOnTarget = BattleAsset.ReadBoolean (bytes, ref offsetIndex);
			m_DirectType = (ExpressionDirectType)BattleAsset.ReadInt (bytes, ref offsetIndex);

			string sDirectPoint = BattleAsset.ReadString (bytes, ref offsetIndex);
			float[] arrDirectPoint = BattleAsset.GetFloatArr (sDirectPoint);
			// At least two floats are needed and extras are ignored; otherwise the point is zero.
			if (arrDirectPoint == null || arrDirectPoint.Length < 2) 
			{
				m_DirectPoint = Vector3.zero;
			} else 
			{
				m_DirectPoint.x = arrDirectPoint [0];
				m_DirectPoint.y = arrDirectPoint [1];
			}

			m_fProjectileSpeed = BattleAsset.ReadFloat (bytes, ref offsetIndex);
			m_fParabolaHeight = BattleAsset.ReadFloat (bytes, ref offsetIndex);
			m_fDeleteDelay = BattleAsset.ReadFloat (bytes, ref offsetIndex);
			m_nHitCount = BattleAsset.ReadInt (bytes, ref offsetIndex);

			m_fChargeSpd = BattleAsset.ReadFloat (bytes, ref offsetIndex);
			m_fHitBackSpd = BattleAsset.ReadFloat (bytes, ref offsetIndex);

			// A WeaponEffectParam is created whatever the string holds, and Parse receives the
			// string as read.
			string sWeaponEffect = BattleAsset.ReadString (bytes, ref offsetIndex);
			m_WeaponEffectParam = new WeaponEffectParam ();
			m_WeaponEffectParam.Parse (sWeaponEffect);

			m_SkillNameText = BattleAsset.ReadString (bytes, ref offsetIndex);
			m_AllowMoveType = (EmAllowMoveType)BattleAsset.ReadInt (bytes, ref offsetIndex);

			string sMoveData = BattleAsset.ReadString (bytes, ref offsetIndex);
			float[] arrMoveData = BattleAsset.GetFloatArr (sMoveData);
			// Only exactly two values are applied, the first scaled by 0.001, so 500 and 2 give a
			// delay of 0.5 and a distance of 2. Otherwise both fields keep their previous values.
			if (arrMoveData != null && arrMoveData.Length == 2) 
			{
				m_fWalkFrontDelay = arrMoveData [0] * 0.001f;
				m_fWalkFrontDis = arrMoveData [1];
			}

			m_fHitFlyStartHeight = BattleAsset.ReadFloat (bytes, ref offsetIndex);

			// The caster's three attachment strings come first and the target's three follow. Each
			// triple is parsed into a fresh StickModeData.
			string bodyWhereToPlay = BattleAsset.ReadString (bytes, ref offsetIndex);
			string bodyOffset = BattleAsset.ReadString (bytes, ref offsetIndex);
			string bodyFollowMode = BattleAsset.ReadString (bytes, ref offsetIndex);
			m_CasterStickMode = new StickModeData();
			m_CasterStickMode.Parse(bodyWhereToPlay, bodyOffset, bodyFollowMode);
			//body
			bodyWhereToPlay = BattleAsset.ReadString (bytes, ref offsetIndex);
			bodyOffset = BattleAsset.ReadString (bytes, ref offsetIndex);
			bodyFollowMode = BattleAsset.ReadString (bytes, ref offsetIndex);
			m_AimingStickMode = new StickModeData();
			m_AimingStickMode.Parse(bodyWhereToPlay, bodyOffset, bodyFollowMode);

			m_GhostFlyAnimState = BattleAsset.ReadInt (bytes, ref offsetIndex);
			string sAttackState = BattleAsset.ReadString (bytes, ref offsetIndex);
			m_GhostAttackAnimState = BattleAsset.GetIntArr (sAttackState);
			m_fGhostAndTargetDistance = BattleAsset.ReadFloat (bytes, ref offsetIndex);
			m_fGhostAttackDelay = BattleAsset.ReadFloat (bytes, ref offsetIndex);

			// These four IDs are only stored here; the totem and warning properties resolve them
			// later.
			m_nTotemSkillShowID = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_nTotemShowID = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_nTotemPreWarnningDataID = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_nPreWarnningDataID = BattleAsset.ReadInt (bytes, ref offsetIndex);

			// The prompt keywords are the last field of the record, so the caller's offsetIndex
			// ends just after this string.
			string sTextPrompt = BattleAsset.ReadString (bytes, ref offsetIndex);
			m_TextPrompt = BattleAsset.GetStringArr (sTextPrompt);
		}
	}
}
