/*
 * Internal to its assembly; Rank_Count (3) counts the three tabs.
 */
using GameCmd;
using UnityEngine;
using Common;
using ProtoBuf;
using T3Network;

enum TRankTabType
{
    RankTabType_Personal = 0,    //玩家排行榜
    RankTabType_Shopimmortal,    //仙商榜
    RankTabType_Amusing,         //娱乐榜
    Rank_Count,
}
