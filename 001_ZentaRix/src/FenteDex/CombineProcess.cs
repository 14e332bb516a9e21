/*
 * Plain data holders for a combine recipe. CombineInfo describes the cost and its currency, the
 * target item with its class, level, weight and role, and the designer, and lists the required
 * materials as MaterialInfo entries of grid id and count.
 */
using System.Collections.Generic;
using Common;

namespace FenteDex
{
    public class MaterialInfo
    {
        public string Material; //放置物品的tmp_item_grid_id
        public int Count; //放置物品数目
    }

    public class CombineInfo
    {
        public string CostMoneyType; //配制所用的货币类型
        public int Cost; //配制的费用	
        public string Target; //配制的目标物品的配制表id号
        public string Designer; //设计者
        public string Legacyitem;
        public int ID;
        public string DesignerName;
        public string DesignerType;
        public int TargetLevel;

        public TItemClass TargetClass;
        public TChildItemClass TargetChildClass;
        public int TargetWeight;
        public uint TargetRole;
        public List<MaterialInfo> MaterialInfoList = new List<MaterialInfo>();
    }
}
