/*
 * Gives indexed and search access to the records of one virtual item table read from a byte
 * stream. Serial fills the table and calls AfterSerial; BuildSheet derives nothing, so every
 * lookup reads the table's List array directly.
 */
using System;
using System.Collections.Generic;
using T3Helper;
using T3Network;

namespace T3Sheets
{
    /// <summary>
    /// 虚拟商品表，T3Script自动生成
    /// </summary>
    public class VItemTableSheet : EntitySheet
    {
        private DfnVItemTable m2VitemTable = new DfnVItemTable();

        public VItemTableSheet()
        {
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="memStream">字节流</param>
        /// <returns>序列化成功返回true,否则返回false</returns>
        public override Boolean Serial(ref MemStream memStream)
        {
            m2VitemTable.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            return true;
        }

        public Int32 GetVItemCount()
        {
            if (m2VitemTable.List == null)
            {
                return 0;
            }
            return m2VitemTable.List.Length;
        }

        public DfnVItemRecord GetVItemRecord(Int32 index)
        {
            // Covers a null list, where the count is 0, and indexes past the end.
            if (GetVItemCount() <= index)
            {
                return null;
            }
            return m2VitemTable.List[index];
        }

        /// <summary>
        /// Linear scan that matches the id against each record's ConsumeFunction, not a record ID;
        /// the first match wins and null entries are skipped.
        /// </summary>
        public DfnVItemRecord GetVItemRecordBy(Int32 id)
        {
            if (m2VitemTable == null || m2VitemTable.List == null)
            {
                return null;
            }
            for (Int32 i = 0; i < m2VitemTable.List.Length; i++)
            {
                if (m2VitemTable.List[i] == null)
                {
                    continue;
                }
                if(m2VitemTable.List[i].ConsumeFunction == id)
                {
                    return m2VitemTable.List[i];
                }
            }
            return null;
        }
        
    }
}
