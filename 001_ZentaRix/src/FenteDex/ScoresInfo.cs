/*
 * Holds one attribute of a character: its type plus final, base, server-given original and current
 * values. Reset sets the type to NB_SocresType and every number to 0 so the instance can be
 * reused.
 */
using UnityEngine;

namespace FenteDex
{
    public class ScoresInfo
    {
        public Common.ScoresType       type;       /// 某种属性的类型（力量，智力，耐力，体质，......）ScoresType 
        public int                     Max;        /// 某种属性的最终值（装备加成加上培养值）
        public int                     Base;       /// 角色的属性基础值 
        public int                     OriginMax;  /// 角色该属性原始值，服务器提供的，表示一种原始值而已
        public int                     Current;    /// 该属性当前值

        public ScoresInfo()
        {
        }

        public void Reset()
        {
            type = Common.ScoresType.NB_SocresType;
            Max = 0;
            Base = 0;
            OriginMax = 0;
            Current = 0;
        }

    }
}
