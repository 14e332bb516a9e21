/*
 * Client enums for item tip display kinds, property change functions, streaming load errors and
 * pet formation kinds. The tip kinds carry explicit values 0 to 28, and STT_Count follows them at
 * 29.
 */
using Common;

#region Client Const....


public enum ShowTipsType   //MSG_ITEM_INFO中的类型
{
    STT_None = 0,
    STT_Compare = 1,    //左右对比//
    STT_Package = 2,    //背包查看//
    STT_ItemSheet = 3,  //物品界面//
    STT_CheckPlayer = 4,// 查看玩家，不需要获取实时信息
    STT_Obtain = 5,     //获取途径//
    STT_GemGrid = 6,    //宝石栏//
    STT_TInvLocation = 7,   //查看仓库中的物品信息
    STT_Skill = 8,          //技能
    STT_PetSkill = 9,       //宠物技能
    STT_UnFixSkill = 10,     //未固定技能信息
    STT_PetSkill2 = 11,      //宠物技能2
    STT_LocationObtain = 12,   //定位获取途径
    STT_PetSheet = 13,         //宠物界面
    STT_Skill2Next = 14,         //角色技能和下一级的技能
    STT_RuneInlaySlot = 15,
    STT_RunePackSlot = 16,
    STT_RuneSheet = 17,
    STT_MyMallItem = 18,         //查看自已商城的物品
    STT_WareHouse_Bag = 19,         //仓库中查看背包内的物品
    STT_Warehouse_House = 20,         //背包内看仓库中的物品
    STT_EquipRune = 21,         //装备一个徽纹靠ipre获取信息，查看装备差距当前只有类型是符纹
    STT_GoToBag = 22,         //点击phrase，物品进入背包
    STT_GoToWare = 23,         //点击phrase，物品进入仓库
    STT_UnloadFromRep = 24,      //从妖灵栏中卸下，卸下时不达到前置条件，单单做了个按钮
    STT_GuildStore = 25,    //门派仓库
    STT_Wardrobe = 26,     //衣柜
    STT_PetPreCheck = 27,     //宠物吞噬查看，同时根据itemid来获取旧显示的Entity
    STT_MagicSkill = 28,      //法器技能
    STT_Count,
}

#endregion


#region 状态机相关定义
public enum TPro_Func
{
    TProFunc_None = 0,
    /// <summary>
    /// Add and Dec pair up, fixed amounts at 1 and 2 and percentages at 3 and 4, with 0 as no
    /// function.
    /// </summary>
    TProFunc_Add_Fix = 1,	            //加固定值//
    TProFunc_Dec_Fix = 2,                 //减固定值//
    TProFunc_Add_Per = 3,	            //加百分比//
    TProFunc_Dec_Per = 4,	            //减百分比//
}
#endregion

#region
public enum StreamingLoadError
{
    /// <summary>
    /// NoneError is 0, so an unset field reads as no error.
    /// </summary>
    NoneError,
    LinkError,
    CreateError,
    InternalError,
    UnknownStreamingObjecTypeError
}
#endregion


#region 泡点数据状态上传
public enum ePetFormationType
{
    UserPvE = 0,
    UserPvP = 1,
    Dungeon = 2,
    Rank = 3,
    Record = 4,
    /// <summary>
    /// UnKnown is 5, after the five named formations 0 to 4.
    /// </summary>
    UnKnown = 5,
}
#endregion
