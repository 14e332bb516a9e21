/*
 * Wraps one DfnMagicWeapon definition and turns its stored fields into typed values for the
 * client. Quality and weapon type are stored as enum names and parsed on each call, falling back
 * to White and Attack when parsing fails; potential is cast from its number. The name helpers
 * color the name by the parsed quality through ClientCommon.DrawStrWithColor. Attribute getters
 * map a CharacteristicsType onto five base values and five min/max ranges, returning 0 for any
 * other type.
 */
using System;
using T3Network;
using Common;
using FenteDex;
using static ClientCommon;

namespace T3Sheets
{
    #region 契约兵器
    public class MagicWeaponSheet : EntitySheet
    {
        private DfnMagicWeapon m2MagicWeapon = new DfnMagicWeapon();

        public MagicWeaponSheet()
            : base() { }

        //反序列化
        public override bool Serial(ref T3Network.MemStream memStream)
        {
            m2MagicWeapon.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_MagicWeapon;
            return true;
        }

        public string GetName() {
            return m2MagicWeapon.Name;
        }

        public string GetNameWithColor()
        {
            string cStr = m2MagicWeapon.Name;
            // DrawStrWithColor rewrites the local copy through ref using the parsed quality, and
            // that colored copy is returned.
            ClientCommon.DrawStrWithColor(ref cStr, this.GetItemClass());
            return cStr;
        }

        public string GetNameWithColorAndPotential()
        {
            // The potential's enum name is appended directly after the name with no separator,
            // before coloring; a value not defined in TMWPotential appears as its number.
            string cStr = string.Format("{0}{1}", m2MagicWeapon.Name, this.GetPotential().ToString());
            ClientCommon.DrawStrWithColor(ref cStr, this.GetItemClass());
            return cStr;
        }


        public string GetDescription() {
            return m2MagicWeapon.Description;
        }

        public string GetAtlas() {
            return m2MagicWeapon.Atlas;
        }

        public string GetSprite() {
            return m2MagicWeapon.Sprite;
        }

        public UInt32 GetMaxLevel() {
            return m2MagicWeapon.MaxLevel;
        }

        public string GetAdvanceSheet() {
            return m2MagicWeapon.AdvanceSheet;
        }

        public string GetModel() 
        {
            return m2MagicWeapon.Model;
        }

        public TItemClass GetItemClass() {
            try
            {
                // Enum.Parse accepts a member name or a numeric string; null, empty or unknown
                // text throws, and the catch returns White.
                return (TItemClass)(Int32)System.Enum.Parse(typeof(TItemClass), m2MagicWeapon.Quality);
            }
            catch
            {
                return  TItemClass.White;
            }
        }

        public TMagicWeaponType GetPetType() {
            try{
                // Same parse-and-fallback as quality, with Attack as the default for a missing or
                // unknown type.
                return (TMagicWeaponType)(Int32)System.Enum.Parse(typeof(TMagicWeaponType), m2MagicWeapon.MagicWeaponType);
            }catch{
                return TMagicWeaponType.Attack;
            }
        }

        /// <summary>
        /// Both wash-skill costs are the constant 0 and do not read the definition.
        /// </summary>
        public Int32 GetWashSkillMoney()
        {
            return 0;
        }

        public  Int32 GetWashSkillLingQi()
        {
            return 0;
        }

        public Int32 GetConsumeMoney(){
            return m2MagicWeapon.ConsumeMoney;
        }

        public Int32 GetConsumeLingQi() {
            return m2MagicWeapon.ConsumeLingQi;
        }

        public DfnMWConsumeItem[] GetConsumeItems() {
            return m2MagicWeapon.ConsumItemList;
        }
            
        public DfnMWConsumeCard[] GetConsumeCards() {
            return m2MagicWeapon.ConsumCardList;
        }

        public DfnMWConsumeItem[] GetConsumeSpecials() {
            return m2MagicWeapon.ConsumeSpecialList;
        }

        public TMWPotential GetPotential() {
            // A direct numeric cast, unlike quality: a value outside TMWPotential is kept as is
            // rather than replaced by a default.
            return (TMWPotential)(Int32)m2MagicWeapon.Potential;
        }
        //契约兵器价格
        public Int32 GetPrice() {
            return m2MagicWeapon.SellPrice;
        }
            
        public Int32 GetBringLevel() {
            return m2MagicWeapon.BringLevel;
        }

        public string GetTexture() {
            return m2MagicWeapon.Texture;
        }

        public string GetFx()
        {
            return m2MagicWeapon.Fx;
        }

        /// <summary>
        /// 名字高度
        /// </summary>
        /// <returns></returns>
        public float GetNameHeight()
        {
            // This and the two scale getters below return float casts of the stored values, with
            // no further scaling.
            return (float)m2MagicWeapon.NamePosZNormal;
        }

        /// <summary>
        /// 缩放
        /// </summary>
        /// <returns></returns>
        public float GetScale()
        {
            return (float)m2MagicWeapon.Scale;
        }

        /// <summary>
        /// 幻兽在骑乘状态下的缩放比例
        /// </summary>
        /// <returns></returns>
        public float GetScaleNotInPetHouse()
        {
            return (float)m2MagicWeapon.ScaleOfInMaster;
        }

        public UInt32 GetBaseExp()
        {
            return m2MagicWeapon.BaseExp;
        }

        /// <summary>
        /// 取属性基础值
        /// </summary>
        public int ProperyBase(Common.CharacteristicsType type)
        {
            Int32 iReturn = 0;

            // Types without a case leave the result at 0.
            switch (type)
            {
                case CharacteristicsType.CCons:
                    //体质
                    iReturn = m2MagicWeapon.ConstitutionBase;
                    break;
                case CharacteristicsType.CDex:
                    //敏捷
                    iReturn = m2MagicWeapon.DexterityBase;
                    break;
                case CharacteristicsType.CEne:
                    //元气
                    iReturn = m2MagicWeapon.EnergyBase;
                    break;
                case CharacteristicsType.CIntl:
                    //智力
                    iReturn = m2MagicWeapon.InterlligenceBase;
                    break;
                case CharacteristicsType.CStr:
                    //力量
                    iReturn = m2MagicWeapon.StrengthBase;
                    break;
            }

            return iReturn;
        }

        /// <summary>
        /// 【是否可以分解】
        /// </summary>
        /// <returns></returns>
        public bool ResolveFlag()
        {
            // Any nonzero stored flag means the weapon can be resolved; only 0 means it cannot.
            return m2MagicWeapon.ResolveFlag != 0;
        }

        /// <summary>
        /// 【星级】
        /// </summary>
        /// <returns></returns>
        public Int32 GetStarLevel()
        {
            return m2MagicWeapon.StarLevel;
        }

        /// <summary>
        /// 【分解的道具】
        /// </summary>
        /// <returns></returns>
        public string GetResolveItemTable()
        {
            return m2MagicWeapon.ResolveTable;
        }

        /// <summary>
        /// 【分解花费金钱】
        /// </summary>
        /// <returns></returns>
        public int GetResolveCost()
        {
            return m2MagicWeapon.ResolveCost;
        }

        /// <summary>
        /// 【最大随机值】
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public Int32 GetPetMaxProperty(CharacteristicsType type)
        {
            // Both range getters share GetPropertyRange and return 0 when no range exists for the
            // type, so a 0 maximum can mean an unsupported type or a missing range.
            DfnMWPropertyRange propty = GetPropertyRange(type);
            if (propty == null)
            {
                return 0;
            }

            return propty.MaxValue;
        }

        /// <summary>
        /// 【最小随机值】
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public Int32 GetPetMinProperty(CharacteristicsType type)
        {
            DfnMWPropertyRange propty = GetPropertyRange(type);
            if (propty == null)
            {
                return 0;
            }

            return propty.MinValue;
        }

        private DfnMWPropertyRange GetPropertyRange(CharacteristicsType type)
        {
            if (this.m2MagicWeapon == null)
            {
                return null;
            }

            // Covers the same five types as ProperyBase, picking the matching range field; any
            // other type returns null.
            switch (type)
            { 
                case CharacteristicsType.CCons:
                    return m2MagicWeapon.ConstitutionRange;
                case CharacteristicsType.CDex:
                    return m2MagicWeapon.DexterityRange;
                case CharacteristicsType.CEne:
                    return m2MagicWeapon.EnergyRange;
                case CharacteristicsType.CStr:
                    return m2MagicWeapon.StrengthRange;
                case CharacteristicsType.CIntl:
                    return m2MagicWeapon.InterlligenceRange;
                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// 【得到大图图集名】
        /// </summary>
        /// <returns></returns>
        public string GetBigAtlas()
        {
            if (this.m2MagicWeapon == null)
            {
                return string.Empty;
            }

            return m2MagicWeapon.mBigAtlas;
        }

        /// <summary>
        /// 【得到大图Sprite名，即图片名】
        /// </summary>
        /// <returns></returns>
        public string GetBigSprite()
        {
            if (this.m2MagicWeapon == null)
            {
                return string.Empty;
            }

            return m2MagicWeapon.mBigSprite;
        }

        /// <summary>
        /// 【契约兵器技能】
        /// </summary>
        /// <returns></returns>
        public Int32 GetSkillID()
        {
            // Skill ID and level are returned as stored, with no check that the skill exists.
            return m2MagicWeapon.mSkillId;
        }

        /// <summary>
        /// 【契约兵器技能等级】
        /// </summary>
        /// <returns></returns>
        public Int32 GetSkillLv()
        {
            return m2MagicWeapon.mSkillLv;
        }
    };

    #endregion
}//end of namespace T3Sheets
