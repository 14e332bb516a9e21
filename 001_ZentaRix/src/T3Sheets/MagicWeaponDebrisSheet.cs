/*
 * Wraps one DfnMagicWeaponDebris definition. Serial fills it and calls AfterSerial, and BuildSheet
 * tags the sheet as eST_MagicWeaponDebris. The getters pass the name, description, atlas and
 * sprite strings through unchanged, with no empty-string fallback.
 */
using T3Network;
using Common;
using FenteDex;
using static ClientCommon;

namespace T3Sheets
{
    #region 契约兵器碎片数据
    public class MagicWeaponDebrisSheet : EntitySheet
    {
        private DfnMagicWeaponDebris m2MagicWeaponDebris = new DfnMagicWeaponDebris();

        public MagicWeaponDebrisSheet()
            : base() { }

        /// <summary>
        /// 【反序列化】 
        /// </summary>
        public override bool Serial(ref T3Network.MemStream memStream)
        {
            m2MagicWeaponDebris.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        /// <summary>
        /// 【创建契约兵器碎片表格】
        /// </summary>
        /// <returns></returns>
        protected override bool BuildSheet()
        {
            // CreateSheetByType only picks the class; the type tag is set on the instance here.
            mSheetType = EntitySheet.ESheetType.eST_MagicWeaponDebris;
            return true;
        }

        /// <summary>
        /// 【得到名字】
        /// </summary>
        /// <returns></returns>
        public string GetName() 
        {
            // The name comes from the definition's SheetName field, so it is the value stored in
            // the table data.
            return m2MagicWeaponDebris.SheetName;
        }

        /// <summary>
        /// 【得到描述】
        /// </summary>
        /// <returns></returns>
        public string GetDescription()
        {
            return m2MagicWeaponDebris.Description;
        }

        /// <summary>
        /// 【得到外图集】
        /// </summary>
        /// <returns></returns>
        public string GetAtlas()
        {
            // Atlas and sprite are returned separately; a caller showing the icon needs both, the
            // atlas to locate the image set and the sprite to name the image in it.
            return m2MagicWeaponDebris.Atlas;
        }

        /// <summary>
        /// 【得到Sprite名，即图片名称】
        /// </summary>
        /// <returns></returns>
        public string GetSprite()
        {
            return m2MagicWeaponDebris.Sprite;
        }
    };
    #endregion
}//end of namespace T3Sheets
