/*
 * Defines three configuration records that fill themselves from a shared byte stream, advancing
 * the caller's offsetIndex field by field. SkillCfgData reads a skill's level, costs, limits and
 * unit IDs, and turns those IDs into unit records only when m_CfgUnits is first read. Its UI info
 * and per-pet unit data are also fetched from BattleDataManager on demand. LearnSkillData reads
 * lists of skill IDs parsed from strings. PreWarnningData reads shape, offset, colour, duration
 * and parameters for a warning marker, and uses defaults when a string lacks the expected count of
 * values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoTable;
using Common;
using ClientServiceCommon;
using T3Util;

namespace BattleModule
{
    public class SkillCfgData : ConfigData
    {
        public int m_nSecialID;
        public int m_nLevel;
        public ERole m_Role;
        public bool m_bPassive;
        public List<CurrencyData> m_LevelUpCurrencyList;
        public List<ItemCostData> m_LevelUpItemList;
        public int m_nNeedLevel;
        public int[] m_nLimitMapIds;

        public bool m_fIfCanUseWhenSilent;       // 沉默时是否能使用

        public int m_nSkillCount;
        public bool m_bAutoSkill;	// 自动状态
        public bool m_bStopAutoState;	// 结束时恢复之前的状态
        public bool m_bStartAutoState;	// 开始自动战斗
        public Common.AutoBattleType m_nAutoType;		// 自动战斗类型
        public int m_nAutoParam;

		/// <summary>
		/// Unit IDs as read from the stream; this stays null when the stored count is zero or
		/// negative.
		/// </summary>
		private int[] 											m_ID;
		private List<ConfigData> 								_CfgUnits;
		private int 											m_UIInfoDataID;
		private SkillUIInfoData _UIInfoData;

		public EmSkillTypeEx m_nSkillType;

		/// <summary>
		/// Built once on first access and never rebuilt. IDs that fail to resolve at that moment
		/// are skipped and stay absent, so list positions can differ from positions in m_ID. A null
		/// m_ID yields an empty list.
		/// </summary>
		public List<ConfigData> m_CfgUnits
        {
            get
            {
                if(_CfgUnits == null)
                {
                    _CfgUnits = new List<ConfigData>();
                    if(m_ID == null)
						return _CfgUnits;

                    ConfigData cData = null;
                    for(int i = 0; i < m_ID.Length; ++i)
                    {
                        cData = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.SkillLogic, m_ID[i], 0);
                        if(cData != null)
                            _CfgUnits.Add(cData);
                    }
                }
                return _CfgUnits;
            }
        }

		/// <summary>
		/// Returns null for an out-of-range index, or when the entry at that position is not a
		/// SkillUnitData.
		/// </summary>
		public SkillUnitData GetSkillUnitDataByIndex(int index)
		{
			if(m_CfgUnits == null || index < 0 || index >= m_CfgUnits.Count)
				return null;

			return m_CfgUnits[index] as SkillUnitData;
		}

		/// <summary>
		/// Looks up m_UIInfoDataID on each access until a non-null record is found, then keeps it.
		/// There is no zero-ID check here.
		/// </summary>
		public SkillUIInfoData m_UIInfoData
		{
			get
			{
				if(_UIInfoData == null)
				{
					_UIInfoData = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.SkillUIInfo, m_UIInfoDataID, 0) as SkillUIInfoData;
				}
				return _UIInfoData;
			}
		}

		/// <summary>
		/// Looks up the pet skill record by m_nSecialID, then asks it for the unit matching this
		/// skill's m_nLevel and the given sheet name. An empty name or a missing record gives null.
		/// </summary>
		public SkillUnitData GetSkillUnitData(string petSheetName)
		{
			if (string.IsNullOrEmpty (petSheetName))
				return null;
			PetSkillData petSkillData = BattleDataManager.GetInstance ().GetConfigData (BattleCfgType.PetSkillLogic, m_nSecialID, 0) as PetSkillData;
			if (petSkillData == null)
				return null;
			return petSkillData.GetPetSkillUnitData (m_nLevel, petSheetName);
		}

		public override void ReadData (byte[] bytes, ref int offsetIndex)
		{
			if (bytes == null)
			{
				return;
			}
			
			m_nSecialID = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_nLevel = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_Role = (ERole)BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_bPassive = BattleAsset.ReadBoolean (bytes, ref offsetIndex);

			// Each level-up cost is a pair of integers, currency type then amount, repeated count
			// times. The list is created even when it is empty.
			int nListCount = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_LevelUpCurrencyList = new List<CurrencyData> ();
			CurrencyData newCurrencyData = null;
			for (int index = 0; index < nListCount; index++) {
				newCurrencyData = new CurrencyData ();
				newCurrencyData.m_CurrencyType = (Common.TConsumeType)BattleAsset.ReadInt (bytes, ref offsetIndex);
				newCurrencyData.m_CurrencyValue = BattleAsset.ReadInt (bytes, ref offsetIndex);
				m_LevelUpCurrencyList.Add (newCurrencyData);
			}
			m_nNeedLevel = BattleAsset.ReadInt (bytes, ref offsetIndex);

			string sLimitMapIds = BattleAsset.ReadString (bytes, ref offsetIndex);
			m_nLimitMapIds = BattleAsset.GetIntArr (sLimitMapIds);
			
			m_fIfCanUseWhenSilent = BattleAsset.ReadBoolean (bytes, ref offsetIndex);

			m_nSkillCount = BattleAsset.ReadInt (bytes, ref offsetIndex);
			// When the count is zero or negative, no IDs are read, so no bytes are consumed for
			// them.
			if (m_nSkillCount > 0) 
			{
				m_ID = new int[m_nSkillCount];
				for (int index = 0; index < m_nSkillCount; index++) 
				{
					m_ID [index] = BattleAsset.ReadInt (bytes, ref offsetIndex);
				}
			}

			m_UIInfoDataID = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_bAutoSkill = BattleAsset.ReadBoolean (bytes, ref offsetIndex);
			m_bStopAutoState = BattleAsset.ReadBoolean (bytes, ref offsetIndex);
			m_bStartAutoState = BattleAsset.ReadBoolean (bytes, ref offsetIndex);

			int battleType = BattleAsset.ReadInt (bytes, ref offsetIndex);
			// A stored -1 maps to AutoBattleType.Normal; any other value is cast directly.
			if (battleType == -1) 
			{
				m_nAutoType = Common.AutoBattleType.Normal;
			} else 
			{
				m_nAutoType = (Common.AutoBattleType)battleType;
			}
			m_nAutoParam = BattleAsset.ReadInt (bytes, ref offsetIndex);

			// Each item cost is a sheet name string followed by a count. As with currency, the
			// list is always non-null.
			m_LevelUpItemList = new List<ItemCostData> ();
			nListCount = BattleAsset.ReadInt(bytes, ref offsetIndex);
			ItemCostData itemData = null;
			for (int i = 0; i < nListCount; i++)
			{
				itemData = new ItemCostData ();
				itemData.m_sItemSheetName = BattleAsset.ReadString (bytes, ref offsetIndex);
				itemData.m_nItemCnt = BattleAsset.ReadInt (bytes, ref offsetIndex);
				m_LevelUpItemList.Add (itemData);
			}

			m_nSkillType = (EmSkillTypeEx)BattleAsset.ReadInt (bytes, ref offsetIndex);
		}
    }

    public class LearnSkillData : ConfigData
    {
        public int[] m_InitiativeID;
        public int[] m_PassiveID;
        public int[] m_UniqueSkillID;
        public int[] m_MarrySkillID;
        public int m_nNormalSkillID;

        // 构造函数
        public LearnSkillData()
        {}

        public override void ReadData (byte[] bytes, ref int offsetIndex)
		{
			if (bytes == null)
			{
				return;
			}

			m_nID = BattleAsset.ReadInt (bytes, ref offsetIndex);

			// The stream order is ID, initiative list, passive list, normal skill ID, unique list,
			// marry list. This differs from the field order above, so reads must follow this
			// sequence.
			string sInitiative = BattleAsset.ReadString (bytes, ref offsetIndex);
			m_InitiativeID = BattleAsset.GetIntArr (sInitiative);

			sInitiative = BattleAsset.ReadString (bytes, ref offsetIndex);
			m_PassiveID = BattleAsset.GetIntArr (sInitiative);

			m_nNormalSkillID = BattleAsset.ReadInt (bytes, ref offsetIndex);

			sInitiative = BattleAsset.ReadString (bytes, ref offsetIndex);
			m_UniqueSkillID = BattleAsset.GetIntArr (sInitiative);

			sInitiative = BattleAsset.ReadString (bytes, ref offsetIndex);
			m_MarrySkillID = BattleAsset.GetIntArr (sInitiative);
		}
    }

		/*技能预警信息*/
	public class PreWarnningData : ConfigData
	{
		public EmCustomMeshType m_CustomMeshType;	//模型类型
		public Vector3 m_OriginOffset;			//顶点偏移
		public Color m_Color;				//颜色
		public float m_fDuration;				//自动结束时间(秒)
		public float m_fParam0;					//参数1
		public float m_fParam1;					//参数2

		public float m_fUOffset;
		public float m_fVOffset;
		public float m_fWOffset;
		public float m_fHOffset;
		
		// 构造函数
		public PreWarnningData()
		{}

		public override void ReadData (byte[] bytes, ref int offsetIndex)
		{
			if (bytes == null)
			{
				return;
			}

			m_nID = BattleAsset.ReadInt (bytes, ref offsetIndex);
			m_CustomMeshType = (EmCustomMeshType)BattleAsset.ReadInt (bytes, ref offsetIndex);

			string sData = BattleAsset.ReadString (bytes, ref offsetIndex);
			float[] arrOffset = BattleAsset.GetFloatArr (sData);
			// Exactly three floats are required. Anything else, including a null parse result,
			// gives a zero offset.
			if (arrOffset == null || arrOffset.Length != 3)
			{
				m_OriginOffset.Set (0, 0, 0);
			} else 
			{
				m_OriginOffset.Set (arrOffset [0], arrOffset [1], arrOffset [2]);
			}

			sData = BattleAsset.ReadString (bytes, ref offsetIndex);
			float[] arrColor = BattleAsset.GetFloatArr (sData);
			// Exactly four floats give r, g, b, a; otherwise the colour is white.
			if (arrColor == null || arrColor.Length != 4)
			{
				m_Color = Color.white;
			} else 
			{
				m_Color = new Color (arrColor[0], arrColor[1], arrColor[2], arrColor[3]);
			}

			m_fDuration = BattleAsset.ReadFloat (bytes, ref offsetIndex);
			// For example, a stored 1500 becomes 1.5.
			m_fDuration *= 0.001f;		//单位转为【秒】
			m_fParam0 = BattleAsset.ReadFloat (bytes, ref offsetIndex);
			m_fParam1 = BattleAsset.ReadFloat (bytes, ref offsetIndex);

			m_fUOffset = BattleAsset.ReadFloat(bytes, ref offsetIndex);
			m_fVOffset = BattleAsset.ReadFloat(bytes, ref offsetIndex);
			m_fWOffset = BattleAsset.ReadFloat(bytes, ref offsetIndex);
			m_fHOffset = BattleAsset.ReadFloat(bytes, ref offsetIndex);
		}
	}
}
