using UnityEngine;
using Common;
using GameCmd;
using ProtoBuf;
using T3Network;

/// <summary>
/// Every value is set explicitly, so reordering is harmless but editing a number changes the id.
/// SKILL and SYSTEM are both 0, so once cast to int they cannot be told apart, and a switch cannot
/// have a case for each.
/// </summary>
public enum RedIconType //红点色标识ID
{
    THINGS = 0x00000001,	//事物栏
    SKILL = 0x00000000,	//技能
    FRIEND = 0x00000007,	//好友
    GROUP = 0x0000001b,	//组队
    WELFARE = 0x00000025,	//福利
    ACTIVITY = 0x00000036,	//活动
    RANKINGLIST = 0x00000067,	//排行榜
    SYSTEM = 0x00000000,	//系统
    MAGICWEAPON = 0x00000005,		//法宝
    DUNGEON = 0x0000000A,			//副本
    EQUIPPRODUCE = 0x00000003,		//装备打造
    NEWSERVER = 0x00000068,		//新服活动
    RECHARGE = 0x0000002D,		//充值
    MAIL = 0x00000077,		//邮件
    Tencent = 0x0000007e,     //腾讯特权

    GEM = 0x0000001F,		//宝石
    MOUNT = 0x00000037,		//坐骑
    FASHION = 0x0000007A,		//时装
    UNKOWN = 0x0000007B
}
