/*
 * Filter bits, each a distinct power of two from 0x01 to 0x40000, combined with | so one value
 * carries several conditions, e.g. enClass | enType = 0x03; enEmpty (0) sets none.
 */
using T3Network;

public enum TItemFilterType
{
    enClass = 0x01, enType = 0x02, enSheetID = 0x04, enSheetName = 0x08, enRole = 0x010, enLvMin = 0x020, enBind = 0x040, enEquip = 0x080, 
    enClassList = 0x0100, enTypeList = 0x0200, enSheetIDList = 0x0400, enSheetNameList = 0x0800, enRoleList = 0x1000, enVitalizeMin = 0x02000, enVitalizeMax = 0x04000,
    //强制检测出售
    enSellAble = 0x08000,
    //强制检测合成
    enComposeEquip = 0x010000,
    //强制检测状态
    enFilterType = 0x20000,
    enEquipSlot = 0x40000,      //查找空闲队列，查找时高优先级，忽略其他条件
    enEmpty = 0
}
