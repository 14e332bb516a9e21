/*
 * Plain data holders for mount fashion unlocking: MountFashionCost is one charge, MountRelation
 * groups a list of charges under a table name and slot, and MountFashionPath describes one way to
 * obtain a fashion slot.
 */
using System.Collections.Generic;
using Common;

namespace FenteDex
{
    //坐骑时装开启单个消耗数据结构，
    public class MountFashionCost
    {
        public MountFashionChargeType m_nChargeType;
        public MountFashionChargeMoneyType m_nChangeMoneyType;
        public int m_nFashionIndex;
        public int m_nCostMoney;
    }

    //坐骑时装相关时装消耗关系结构，一个职业对应一个时装图结构
    public class MountRelation
    {
        public string m_classUpTableName;
        public int m_SlotID;
        /// <summary>
        /// Created empty with each instance, so callers can add charges without a null check.
        /// </summary>
        public List<MountFashionCost> m_ChargeUnits = new List<MountFashionCost>();
    }

    //坐骑时装图大厅中点击时装预览时图标的跳转结构，对应MountFashionAccessTable.txt文件中的行
    public class MountFashionPath
    {
        //对应Dfn_mountshow.MountFashion
        public int m_FashionSlotId;
        //对应到之前已经定义好的路径类型和路径；
        public string m_GetPath;
        //展示一种时装是否可获得的条件，当前情况下为，如果已经解锁为“已解锁”，否则为激活表.MountFashionOrderTable.txt中对应本行m_FashionSlotId列对应的Order中的所有ItemOrderId
        public string m_GetCondition;
        //对应获取路径n，对应t3sheets\config\...FunctionConfig.txt中的相关id列，如果获取路径为商店时，此列作废
        public int m_FuncId;
    }
}
