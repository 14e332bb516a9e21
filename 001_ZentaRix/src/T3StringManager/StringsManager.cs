using System;
using T3Tools;

/// <summary>
/// 语言类型
/// </summary>
namespace T3StringManager
{
    public enum LangType
    {
        /// <summary>
        /// count is 9, the number of values 0 to 8, wk included.
        /// </summary>
        wk = 0,
        //!< Wrong key, used as a result of a query with a key bigger than the latest key (to guess the latest key) 
        en = 1,
        //!< English string 
        de = 2,
        //!< German string 
        fr = 3,
        //!< French string 
        ru = 4,
        //!< Russian string 
        es = 5,
        //!< Spanish string 
        zhCN = 6,
        //!< Simplified Chinese
        zh = 7,
        //!< Tradation Chinese
        kr = 8,
        //!< Korean string
        count = 9 //!< The number of langages manage
    }
    public interface IStringWaitCallback
    {
        /// <summary>
        /// value is passed by ref, so an implementation can replace the string the caller holds.
        /// </summary>
        void onStringAvailable(UInt32 stringId, ref string value);
        void onDynStringAvailable(UInt32 stringId, ref string value);
    }

}
