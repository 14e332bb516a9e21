/*
 * Pairs a mount show definition with the index of its worn fashion slot.
 */
using T3Sheets;

namespace FenteDex
{
    //坐骑带时装后的节点形象相关result结构
    public class MountFashionShow
    {
        public DfnMountShow m_MountShow = null; //坐骑带时装和形象的对应DFN
        public int m_FashionSlotIndex; //坐骑当前带的时装的index
    }
}
