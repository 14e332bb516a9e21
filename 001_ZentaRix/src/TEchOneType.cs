/*
 * Kinds with ET_None as 0 and ET_EchLock to ET_EchValue as 1 to 3.
 */
using GameCmd;
using UnityEngine;
using Common;
using ProtoBuf;
using T3Network;

public enum TEchOneType
{
    ET_None = 0,
    ET_EchLock,     //结咒成功锁定位置数量
    ET_EchUnLock,   //结咒失败开启位置数量
    ET_EchValue,
}
