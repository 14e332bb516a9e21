/*
 * Wraps one DfnMagicPet definition and exposes its display assets, name, activation item, property
 * slots, effect and the names of its gift tables to the client. Serial fills the definition and
 * calls AfterSerial, and BuildSheet tags the sheet as eST_MagicPet. Getters that read through
 * EntityClient fall back to an empty string when it is null. The plain string getters return
 * whatever the definition holds.
 */
using System;
using T3Network;
using Common;
using FenteDex;
using static ClientCommon;

namespace T3Sheets
{
    #region 幻兽配置
    public class MagicPetSheet : EntitySheet
    {
        private DfnMagicPet m2MagicPet = new DfnMagicPet();

        public MagicPetSheet()
            : base() { }

        //反序列化/
        public override bool Serial(ref T3Network.MemStream memStream)
        {
            m2MagicPet.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            // CreateSheetByType only chooses the class; the type tag is set on the instance here.
            mSheetType = ESheetType.eST_MagicPet;
            return true;
        }

        public string mMeshName
        {
            get
            {
                // EntityClient carries the mesh, texture, animation and icon names; without it
                // these getters return an empty string rather than throwing.
                if (m2MagicPet.EntityClient == null)
                {
                    return string.Empty;
                }
                return m2MagicPet.EntityClient.MeshName;
            }
        }

        public string mTexture
        {
            get
            {
                if (m2MagicPet.EntityClient == null)
                {
                    return string.Empty;
                }
                return m2MagicPet.EntityClient.TextureName;
            }
        }

        public string mAnimConfig
        {
            get
            {
                if (m2MagicPet.EntityClient == null)
                {
                    return string.Empty;
                }
                return m2MagicPet.EntityClient.AnimConfig;
            }
        }

        public Int32 mMagicPetID { get { return m2MagicPet.MagicPetId; } }
        public Int32 mMagicPetScoreLimit { get { return m2MagicPet.ScoreLimit; } }

        public TItemClass GetItemClass()
        {
            try
            {
                // MagicClass is converted to Int32 and then to TItemClass; White is used only if
                // that conversion throws.
                return (TItemClass)(Int32)m2MagicPet.MagicClass;
            }
            catch
            {
                return TItemClass.White;
            }
        }

        public UInt32 mMagicType{ get { return m2MagicPet.MagicType; } }

        public string GetAtlas() 
        {
            if (m2MagicPet.EntityClient != null)
            {
                return m2MagicPet.EntityClient.HalfAtlas;
            }
            return string.Empty;
        }

        public string GetSprite()
        {
            if (m2MagicPet.EntityClient != null)
            {
                return m2MagicPet.EntityClient.HalfIcon;
            }

            return string.Empty;
        }

        public string GetName()
        {
            return m2MagicPet.MagicName;
        }

        /// <summary>
        /// 幻兽触发的道具
        /// </summary>
        public string mActiveItem { get { return m2MagicPet.MagicActiveItem; } }
        /// <summary>
        /// 幻兽触发道具需要的数量
        /// </summary>
        public Int32 mActiveItemNum { get { return m2MagicPet.MagicActiveItemNum; } }

        public Int32 GetProSlotID(Int32 index)
        {
            if (m2MagicPet.MagicPetProperties == null)
            {
                return 0;
            }

            // Returns 0 for a missing property list, an index outside it or a null entry, so a 0
            // result cannot be told apart from a slot whose ID is 0.
            if (index >= 0 && index < m2MagicPet.MagicPetProperties.Length)
            {
                if (m2MagicPet.MagicPetProperties[index] != null)
                {
                    return m2MagicPet.MagicPetProperties[index].SlotID;
                }
            }

            return 0;
        }

        public string GetFx()
        {
            return m2MagicPet.Fx;
        }

        /// <summary>
        /// 获取幻兽的天赋表索引
        /// </summary>
        /// <returns></returns>
        public string GetMagicPetGiftLevelUpTableName() 
        {
           // Returns the stored table name as is; no lookup or validation happens here.
           return m2MagicPet.MagicPetGiftLevelUpTable;
        }

        /// <summary>
        /// 获取幻兽的进阶表索引
        /// </summary>
        /// <returns></returns>
        public string GetMagicPetGiftStrideName()
        {
            return m2MagicPet.MagicPetGiftStrideLevel;
        }


        /// <summary>
        /// 获取阅历转换天赋等级的比率
        /// </summary>
        /// <returns></returns>
        public Int32 GetMagicGiftLevelRate() 
        {
            // The rate is returned raw; applying it to convert experience into a gift level is
            // left to the caller.
            return m2MagicPet.LevelRate;
        }

    };
    #endregion
}//end of namespace T3Sheets
