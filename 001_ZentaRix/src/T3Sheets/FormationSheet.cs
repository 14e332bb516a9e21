/*
 * Wraps one formation definition and reads its per-level data, indexed from 0 into LevelInfoList.
 * Most level getters call getLevelInfo, which checks the list and the index against getLevelTotal.
 * Anything out of range yields null there, so those callers return 0. Serial fills the definition
 * and AfterSerial runs BuildSheet to set the eST_Formation kind.
 */
using UnityEngine;
using System;
using UnityEngine.Events;
using System.Runtime.Serialization.Formatters.Binary;
using Common;
namespace T3Sheets
{
	public class FormationSheet:EntitySheet
	{
        private DfnFormation m2Formation = new DfnFormation();
        public FormationSheet()
        { }
		//接口部分
        public override bool Serial(ref T3Network.MemStream memStream)
        {
            m2Formation.Serial(ref memStream);
            AfterSerial();
            return true;
        }
        protected override bool BuildSheet()
        {
            mSheetType = EntitySheet.ESheetType.eST_Formation;
            return true;
        }
        //============================================
        //外部读取接口,禁止修改
        #region 外部读取接口
        //Sheet ID 92000-
        //获取当前阵法ID
        public int getFormationId()
        {
            return m2Formation.ID;
        }
        //获取阵法名称
        public string getFormationName()
        {
            return m2Formation.Name;
        }
        //获取介绍描述
        public string getDescription()
        {
            return m2Formation.Description;
        }
        //获取阵法品阶排序权重
        public int getSortWeight()
        {
            return m2Formation.SortWeight;
        }
        //获取阵法需要分配的上阵单位总数
        public int getMemberTotal(int nLevel)
        {
            // Number of unit slots at this level. This is also the valid range for nPosition in
            // getPostionCoef.
            DfnLevelInfo ptr = getLevelInfo(nLevel);
            if (ptr == null || ptr.UnitList == null)
            {
                return 0;
            }
            return ptr.UnitList.Length;
        }
        //获取指定等级信息
        private DfnLevelInfo getLevelInfo(int nLevel)
        {
            // Returns null for a missing list, a negative level, or a level at or past the count.
            // With 5 levels, the valid values of nLevel are 0 to 4.
            if (m2Formation.LevelInfoList == null)
            {
                return null;
            }
            if (nLevel < 0 || nLevel >= getLevelTotal())
            {
                return null;
            }
            return m2Formation.LevelInfoList[nLevel];
        }
        //获取该阵法最大等级数
        public int getLevelTotal()
        {
            // Count of level entries, or 0 when the list is absent.
            if (m2Formation.LevelInfoList == null)
            {
                return 0;
            }
            int tatol = m2Formation.LevelInfoList.Length;
            return tatol;
        }
        ///获取阵法指定等级的位置某资质系数
        /// <param name="nLevel">阵法等级</param>
        /// <param name="nPosition">指定位置</param>
        /// <param name="type">资质类型</param>
        /// <returns>失败返回0 type对应的是哪个属性参数</returns>
        public Int32 getPostionCoef(int nLevel, int nPosition, CharacteristicsType type)
        {
            // Checks level, then position, then the unit entry. Each missing or out-of-range step
            // returns 0, so a 0 result does not distinguish a failed lookup from a stored zero.
            DfnLevelInfo ptr = getLevelInfo(nLevel);
            if (ptr == null || ptr.UnitList == null)
            {
                return 0;
            }
            if (nPosition < 0 || nPosition >= ptr.UnitList.Length)
            {
                return 0;
            }

            DfnUnitInfo unitChar = ptr.UnitList[nPosition];
            if (unitChar == null)
            {
                return 0;
            }

            // Characteristic types not listed in the switch return 0.
            switch (type)
            {
                case CharacteristicsType.CCons:
                    return unitChar.Constitution;
                case CharacteristicsType.CDex:
                    return unitChar.Dexterity;
                case CharacteristicsType.CEne:
                    return unitChar.Energy;
                case CharacteristicsType.CIntl:
                    return unitChar.Intelligence;
                case CharacteristicsType.CStr:
                    return unitChar.Intelligence;
            }
            return 0;
        }

        //获取升级到指定等级所需要的非绑定游戏币数量
        public Int32 getSpendMoney(Int32 nLevel)
        {
            // Reads the money amount stored on the level entry at nLevel, the same index
            // getLevelInfo uses.
            DfnLevelInfo ptr = getLevelInfo(nLevel);
            if (ptr == null)
            {
                return 0;
            }
            return ptr.UnBoundMoney;
        }
        //获取升级到该阵法到指定等级所需要的真气数量
        public Int32 getSpendZhenQi(Int32 nLevel)
        {
            DfnLevelInfo ptr = getLevelInfo(nLevel);
            if (ptr == null)
            {
                return 0;
            }
            return ptr.ZhenQi;
        }


        //获取阵法技能信息
        public string getSkillDese(int nStarLv)
        {
            // Linear scan: the first entry whose ActiveStarNumber equals nStarLv supplies the
            // description. If none matches, it returns an empty string.
            DfnSkillInfo[] infArray = m2Formation.SkillInfoList;
            for (int i = 0; i < infArray.Length; i++)
            {
                if (infArray[i].ActiveStarNumber == nStarLv)
                {
                    return infArray[i].SkillDescription;
                }
            }
            return System.String.Empty;
        }
        //获取阵法的名字
        public string getFormation()
        {
            // Returns the same Name as getFormationName.
            return m2Formation.Name;
        }
        // 阵法升级数量限制
        public Int32 getUpgradeLimit(Int32 nLevel)
        {
            // Upgrade limit stored for the level, or 0 when the level is out of range.
            DfnLevelInfo ptr = getLevelInfo(nLevel);
            if (ptr == null)
            {
                return 0;
            }
            return ptr.UpgradeLimit;
        }
        //获取阵法类型描述
        public string getTypeDesc()
        {
            return m2Formation.TypeDesc;
        }
        #endregion
    }
}
