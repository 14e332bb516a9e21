/*
 * Holds one dungeon map definition read from a byte stream and passes its fields straight through
 * read-only properties. Serial fills the definition and then calls AfterSerial; every getter reads
 * m2RegionMap, which is created with the sheet, on each call.
 */
using System;
using Common;
using G3UISP3DLib;
using T3Helper;
using T3Network;

namespace T3Sheets
{
    /// <summary>
    /// 副本地图表，T3Script自动生成
    /// </summary>
    public class RegionMapSheet : EntitySheet
    {
        private DfnRegionMap m2RegionMap = new DfnRegionMap();

        public RegionMapSheet()
        {
        }
            

        /// <summary>
        /// Sets only the sheet type; nothing is derived from the definition here, so the properties
        /// below always reflect its current contents.
        /// </summary>
        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_RegionMap;

            return true;
        }
        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="memStream">字节流</param>
        /// <returns>序列化成功返回true,否则返回false</returns>
        public override Boolean Serial(ref MemStream memStream)
        {     
            m2RegionMap.Serial(ref memStream);
            AfterSerial();
            return true;
        }
        /// <summary>
        /// 副本模板唯一ID
        /// </summary>
        public string RegionMapName
        {
            get { return m2RegionMap.RegionMapName; }
        }
        /// <summary>
        /// 副本类型（1从下向上翻，2：从右往左翻，4：怪物副本）
        /// </summary>
        public uint RegionMapType
        {
            get { return m2RegionMap.RegionMapType; }
        }
        /// <summary>
        /// 副本难度等级，客户端UI标识用
        /// </summary>
        public string RegionMapLevelDesc
        {
            get { return m2RegionMap.RegionMapLevelDesc; }
        }
        /// <summary>
        /// /向上翻页下层副本
        /// </summary>
        public string[] SubList
        {
            get { return m2RegionMap.SubList; }
        }
        /// <summary>
        /// /向上翻页要寻找的上层副本(List1-6标识副本地图类型，7为向上翻页)
        /// </summary>
        public string[] SeekSubList
        {
            get { return m2RegionMap.SeekSubList; }
        }
        public int RegionMapId
        {
            get { return m2RegionMap.RegionMapId; }
        }

        /// <summary>
        /// Returns the definition's array itself rather than a copy, so changes to its elements are
        /// seen by every reader.
        /// </summary>
        public DfnDungeonChest[] ChestList
        {
            get { return m2RegionMap.ChestList; }
        }

        /// <summary>
        /// A single chest record kept apart from ChestList.
        /// </summary>
        public DfnDungeonChest RegionChest
        {
            get
            {
                return m2RegionMap.RegionChest;
            }
        }
        
    }
}
