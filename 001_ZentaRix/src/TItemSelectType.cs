using System.Text;
using T3Network;

/// <summary>
/// Members number from 0 in order, so Vitalize is 0. Empty = 0 shares that value, so the two names
/// are equal when compared.
/// </summary>
public enum TItemSelectType	//物品选择窗口显示类型
{
    Vitalize,
    Enchant,
    Evaluate,
    Disintegrate,
    Legacy,
    Combine,
    Equip,
    UnBindedItems,
    EnchaseGem,
    ComposeGem,
    TransformGem,
    DesignerList,
    ItemDesigner,
    Pet,
    PkPotion,
    Flower,             //鲜花
    Fashion,            //时装
    HonorEquipment,     //荣誉装备
    PetSkillBook,       //宠物技能书
    SingleEnchant,      //单项附灵
    FashTransMain,      //时装转写--主材
    FashTransVice,      //时装转写--副材
    FashDyeItem,        //时装染色材料
    DyeEquip,            //装备染色
    DisBlue,			//装备分解成蓝色inteam	
    DisGreen,           //装备分解成绿色		
    DisPurple,          //装备分解成紫色		
    DisOrange,          //装备分解成橙色		
    DisRed,             //装备分解成红色	
    OtherRole,          //其它门派的武器 问道除外	
    BagMaterial,        //背包材料	
    BagGem,             //背包宝石	
    SellAble,           //所有可以出售的东西				
    EnchantStone,       //附灵石
    HonorWater,		    //荣誉值药水			
    Honor,              //荣誉值		
    Rune,               //元神	
    ComposeEquip,       //合成装备	
    Gift,               //礼包	
    Blue,				//蓝色
    Green,              //绿色		
    Purple,             //紫色		
    Orange,             //橙色		
    Red,                //红色	
    UnderBlue,			//低于蓝色inteam	
    UnderGreen,         //低于绿色		
    UnderPurple,        //低于紫色		
    UnderOrange,        //低于橙色		
    UnderRed,           //低于红色
    Fashion_Arm,        //时装锋芒
    Fashion_Headgear,   //时装头饰
    Fashion_Raiment,    //时装羽衣
    Fashion_Wing,       //时装羽翼	
    Relation,           //关系
    EquipRune,				//装备
    Warehouse,   //仓库
    FashionNotArm,      //羽衣，羽翼 
    FashionNotWings,   //锋芒，羽衣
    FashionNotWingsAndArm, //羽衣
    GreenNotWings, //橙色，紫色，红色，绿色
    BlueNotWings, //橙色，紫色，红色，绿色
    PurpleNotWings, //橙色，紫色，红色，绿色
    OrangeNotWings, //橙色，紫色，红色，绿色
    RedNotWings, //橙色，紫色，红色，绿色
    AllNotWings, //橙色，紫色，红色，绿色
    Empty = 0
}
