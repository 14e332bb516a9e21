/*
 * Holds one pet skill library definition read from a byte stream and hands out its array of skill
 * items. Serial fills the definition and then calls AfterSerial; SkillItem returns the
 * definition's own array, or null if the definition field is null.
 */
using System;
using T3Helper;
using T3Network;
namespace T3Sheets
{
    /// <summary>
    /// 宠物诸神技能库，T3Script自动生成
    /// </summary>
    public class PetSkillLibrarySheet : EntitySheet
    {
        private DfnPetSkillLibrary m2Pet = new DfnPetSkillLibrary();

        public PetSkillLibrarySheet()
        {
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="memStream">字节流</param>
        /// <returns>序列化成功返回true,否则返回false</returns>
        public override Boolean Serial(ref MemStream memStream)
        {
            m2Pet.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        /// <summary>
        /// 各技能id等级
        /// </summary>
        public DfnPetSkillLibraryItem[] SkillItem
        {
            get
            {
                if (m2Pet == null)
                {
                    return null;
                }
                return m2Pet.SkillItem;
            }
        }
    }
}
