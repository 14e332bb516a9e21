/*
 * Reads one virtual item definition and wraps its main consume record and its list of replacement
 * consume records in VItemConsumeSheet objects. Serial fills the definition; BuildSheet builds one
 * wrapper per record, and the getters return those wrappers or null when none exist.
 */
using System;
using T3Helper;
using T3Network;

namespace T3Sheets
{
    /// <summary>
    /// 虚拟商品表，T3Script自动生成
    /// </summary>
    public class VItemSheet : EntitySheet
    {
        private DfnVItem m2Vitem = new DfnVItem();
        private VItemConsumeSheet _MainConsume = null;
        private VItemConsumeSheet[] _ReplaceConsume = null;

        public VItemSheet()
        {
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="memStream">字节流</param>
        /// <returns>序列化成功返回true,否则返回false</returns>
        public override Boolean Serial(ref MemStream memStream)
        {
            m2Vitem.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            if (m2Vitem.MainConsume != null)
            {
                _MainConsume = new VItemConsumeSheet();
                _MainConsume.Build(m2Vitem.MainConsume);
            }
            // An empty replacement array is treated like a missing one, leaving _ReplaceConsume
            // null so GetReplaceConsumeCount reports 0.
            if (m2Vitem.ReplaceConsume != null && m2Vitem.ReplaceConsume.Length > 0)
            {
                _ReplaceConsume = new VItemConsumeSheet[m2Vitem.ReplaceConsume.Length];
                for (int i = 0; i < m2Vitem.ReplaceConsume.Length; i++)
                {
                    _ReplaceConsume[i] = new VItemConsumeSheet();
                    // A null entry still gets a wrapper; Build returns early for it, so that
                    // wrapper keeps default values.
                    _ReplaceConsume[i].Build(m2Vitem.ReplaceConsume[i]);
                }
            }
            return true;
        }

        public VItemConsumeSheet GetmainConsume()
        {
            return _MainConsume;
        }

        public Int32 GetReplaceConsumeCount()
        {
            if (_ReplaceConsume == null)
            {
                return 0;
            }
            return _ReplaceConsume.Length;
        }

        public VItemConsumeSheet GetReplaceConsume(Int32 index)
        {
            Int32 size = GetReplaceConsumeCount();
            // Indexes at or beyond the count return null; e.g. with no replacements the count is 0
            // and any index of 0 or above returns null.
            if (index >= size)
            {
                return null;
            }
            return _ReplaceConsume[index];
        }

        
    }
}
