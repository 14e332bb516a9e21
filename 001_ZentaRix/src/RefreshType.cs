/*
 * Refresh kinds; RT_Mystery2 reuses RT_Mystery1's value 3, so RT_Mystery3 is 4 and RT_Mystery10 is
 * 11.
 */
using UnityEngine;
using Common;
using GameCmd;
using ProtoBuf;
using T3Network;

public enum RefreshType
{
    RT_Common = 0,
    RT_Clan,
    RT_Mystery,
    RT_Mystery1,
    RT_Mystery2 = RT_Mystery1,
    RT_Mystery3,
    RT_Mystery4,
    RT_Mystery5,
    RT_Mystery6,
    RT_Mystery7,
    RT_Mystery8,
    RT_Mystery9,
    RT_Mystery10,
}
