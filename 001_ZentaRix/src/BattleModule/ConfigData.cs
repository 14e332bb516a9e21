/*
 * Data classes for battle configuration. Config records derive from ConfigData and fill themselves
 * from a shared byte buffer through BattleAsset's Read methods. The offset is advanced in place,
 * so several records can be read one after another from one buffer. Smaller helper classes parse
 * colon-separated strings into timings, audio settings and attachment settings. Millisecond values
 * are converted to seconds during parsing.
 */
using System;
using System.Collections.Generic;

using Common;
using UnityEngine;
using FenteDex;

namespace BattleModule
{
    /// <summary>
    /// Base of binary config records. A caller creates an instance and then calls ReadData at the
    /// current offset.
    /// </summary>
    public class ConfigData
    {
        /// <summary>
        /// 配置文件唯一标示码
        /// </summary>
        public int m_nID = 0; //主键也可以是Key

        public ConfigData(){}

        /// <summary>
        /// Overrides must read fields in exactly the order they were written. A mismatch shifts
        /// every later field in the buffer.
        /// </summary>
        public virtual void ReadData(byte[] bytes, ref int offsetIndex){}
    }

    public class CurrencyData
    {
        public TConsumeType m_CurrencyType;
        public int m_CurrencyValue;

        public CurrencyData() { }
    }

    public class ItemCostData
    {
        public string m_sItemSheetName;
        public int m_nItemCnt;

        public ItemCostData() { }
    }

    public class WeaponEffectParam
    {
        public bool m_bHasEffect;
        public float m_fStartTime;
        public float m_fEndTime;

        public WeaponEffectParam() { }

        /// <summary>
        /// "200:800" gives a window from 0.2 s to 0.8 s. Null, empty, any casing of "null", or any
        /// count other than two values leaves the fields unchanged.
        /// </summary>
        public void Parse(string param)
        {
            if (String.IsNullOrEmpty(param) || param.ToLower() == "null")
                return;
            int[] paramArr = BattleAsset.GetIntArr(param);
            //如果是2个，就说明可以显示，如果是0个，就是他原来的样子，不处理，如果1个是错误的，也原来的样子，没有人会配错
            if (paramArr == null || paramArr.Length != 2)
                return;
            m_bHasEffect = true;
            m_fStartTime = paramArr[0] * 0.001f;
            m_fEndTime = paramArr[1] * 0.001f;
            // A window with no length, for example "500:500", is turned off again.
            if (m_fStartTime >= m_fEndTime)
                m_bHasEffect = false;
        }
    }

    public class AudioData
    {
        public string m_sResName = null;
        public float m_fDelay = 0;
        public bool m_bLoop = false;
        public float m_fMaxLastTime = 0f;
        public float m_fOffsetX = 0;
        public float m_fOffsetY = 0;
        public float m_fOffsetZ = 0;
        public AudioStickModeType m_StickMode;
        /// <summary>
        /// 如果动作改变了是否打断这个声音
        /// </summary>
        public bool m_IfBreakWhenAnimChanged = false;


        public AudioData(){}

        /// <summary>
        /// resName has the form "name:delayMs:loop". For example "a:500:1" gives name "a", a 0.5 s
        /// delay and looping on. The delay and loop parts may be omitted and then keep their
        /// current values.
        /// </summary>
        public void Parse(string resName, string maxLastTime, string offestPos, string stickMode, bool audioBreakWhenAnimChanged)
        {
            if (!String.IsNullOrEmpty(resName))
            {
                string[] strList = resName.Split(':');
                m_sResName = strList[0];
                if (strList.Length > 1)
                {
                    m_fDelay = BattleAsset.GetFloatByString(strList[1], 0);
                    m_fDelay = m_fDelay * 0.001f;
                }
                if (strList.Length > 2)
                {
                    m_bLoop = BattleAsset.GetBooleanByString(strList[2], false);
                }
            }
            // Milliseconds to seconds; an unparsable or empty value yields 0.
            m_fMaxLastTime = BattleAsset.GetFloatByString(maxLastTime, 0);
            m_fMaxLastTime = m_fMaxLastTime * 0.001f;
            Vector3 offestVec = BattleAsset.GetVector3ByString(offestPos, Vector3.zero);
            m_fOffsetX = offestVec.x;
            m_fOffsetY = offestVec.y;
            m_fOffsetZ = offestVec.z;
            // An unparsable stickMode falls back to enum value 0.
            m_StickMode = (AudioStickModeType)BattleAsset.GetIntByString(stickMode, 0);
            m_IfBreakWhenAnimChanged = audioBreakWhenAnimChanged;
        }
    }

    public class StickModeData
    {
        public EStickMode m_StickMode = EStickMode.Follow;
        public EStickBone m_StickBone = EStickBone.NB_StickBone;
        public float m_fOffsetX = 0;
        public float m_fOffsetY = 0;
        public float m_fOffsetZ = 0;

        public StickModeData() { }

        public void Parse(string stickMode, string stickBone, string offsetPos)
        {
            // Unparsable values fall back to Follow and NB_StickBone. A missing offset becomes
            // zero.
            m_StickMode = (EStickMode)BattleAsset.GetIntByString(stickMode, (int)EStickMode.Follow);
            m_StickBone = (EStickBone)BattleAsset.GetIntByString(stickBone, (int)EStickBone.NB_StickBone);
            Vector3 offestVec = BattleAsset.GetVector3ByString(offsetPos, Vector3.zero);
            m_fOffsetX = offestVec.x;
            m_fOffsetY = offestVec.y;
            m_fOffsetZ = offestVec.z;
        }
    }

    /// <summary>
    /// Pairs a skill's tooltip data with a level.
    /// </summary>
    public class SkillUIInfoDataForTips
    {
        public SkillUIInfoData m_UiInfo;
        public int m_Level;

        public SkillUIInfoDataForTips() { }
    }
    /// <summary>
    /// 技能界面tips描述数据
    /// </summary>
    public class SkillUIInfoData : ConfigData
    {
        public string m_sSkillName;     //技能名字
        public string m_sAtlas;         //图集
        public string m_sIcon;          //技能图标
        public string m_sSkillTypeDes;
        private string _sDescription;   //描述
        public string m_sDescriptionEx;
        public ESkillClass m_SkillClass; //技能分类
        public string m_sHurtType;

        public SkillUIInfoData() : base() { }

        /// <summary>
        /// The raw description is passed through BattleDataManager.GetSkillDescription on every
        /// read and is not cached.
        /// </summary>
        public string m_sDescription
        {
            get
            {
                return BattleDataManager.GetSkillDescription(_sDescription);
            }
        }

        public override void ReadData(byte[] bytes, ref int offsetIndex)
        {
            if (bytes == null)
                return;

            // Field order: id, name, atlas, icon, type description, description, class as an int,
            // hurt type, then extended description. A string that is empty or cut short reads as
            // null.
            m_nID = BattleAsset.ReadInt(bytes, ref offsetIndex); //skill id
            m_sSkillName = BattleAsset.ReadString(bytes, ref offsetIndex);//name
            m_sAtlas = BattleAsset.ReadString(bytes, ref offsetIndex);
            m_sIcon = BattleAsset.ReadString(bytes, ref offsetIndex);
            m_sSkillTypeDes = BattleAsset.ReadString(bytes, ref offsetIndex);
            _sDescription = BattleAsset.ReadString(bytes, ref offsetIndex);
            m_SkillClass = (ESkillClass)BattleAsset.ReadInt(bytes, ref offsetIndex);
            m_sHurtType = BattleAsset.ReadString(bytes, ref offsetIndex);
            m_sDescriptionEx = BattleAsset.ReadString(bytes, ref offsetIndex);
        }
    }

    public class SpecialEffectData : ConfigData
    {
        public List<string> m_EffectDataList;

        public SpecialEffectData()
            : base()
        {
        }

        /// <summary>
        /// Layout: id, a count, then that many length-prefixed strings.
        /// </summary>
        public override void ReadData(byte[] bytes, ref int offsetIndex)
        {
            if (bytes == null) return;

            m_nID = BattleAsset.ReadInt(bytes, ref offsetIndex);
            int effectCount = BattleAsset.ReadInt(bytes, ref offsetIndex);
            // A new list is created on every call, so re-reading replaces the previous entries. A
            // zero or truncated count leaves it empty.
            m_EffectDataList = new List<string>();
            for (int i = 0; i < effectCount; ++i)
            {
                m_EffectDataList.Add(BattleAsset.ReadString(bytes, ref offsetIndex));
            }
        }
    }
}
