/*
 * Bag tabs 0 to 7; enNbTab (8) counts them.
 */
using GameCmd;
using UnityEngine;
using Common;
using ProtoBuf;
using T3Network;

public enum TBagTabType
{
    EBT_All = 0,
    EBT_Equip,
    EBT_Material,
    EBT_Gift,
    EBT_Pet,
    EBT_Others,
    EBT_New,
    EBT_Gem,
    enNbTab,
}
