using System.Collections.Generic;

using ZentaRix;

namespace BattleModule
{
    /// <summary>
    /// Reuses the command units and act lists of binary battle reports: a cleared report gives
    /// them back and the next report takes them again. mIsUseBinaryActionReport tells whether the
    /// reports now come in binary form (whose units are pooled here) or as single protobuf
    /// messages (whose units are not).
    /// </summary>
    public class CBinaryActionReportManager : Singleton<CBinaryActionReportManager>
    {
        public bool mIsUseBinaryActionReport = false;

        private Stack<PBCmdUnit> mUnitPool = new Stack<PBCmdUnit>();
        private Stack<CBinaryActList> mActListPool = new Stack<CBinaryActList>();

        public PBCmdUnit GetPBCmdUnit()
        {
            return mUnitPool.Count > 0 ? mUnitPool.Pop() : new PBCmdUnit();
        }

        public void CachePBCmdUnit(PBCmdUnit unit)
        {
            if (unit != null && !mUnitPool.Contains(unit))
            {
                mUnitPool.Push(unit);
            }
        }

        public CBinaryActList GetActList()
        {
            return mActListPool.Count > 0 ? mActListPool.Pop() : new CBinaryActList();
        }

        public void CacheActList(CBinaryActList actList)
        {
            if (actList != null && !mActListPool.Contains(actList))
            {
                mActListPool.Push(actList);
            }
        }
    }
}
