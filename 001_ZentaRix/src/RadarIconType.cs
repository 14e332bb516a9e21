/*
 * Radar icon kinds counted from 0, with None last at 11 marking no icon.
 */
using UnityEngine;
using Common;
using GameCmd;
using ProtoBuf;
using T3Network;

public enum RadarIconType
{
    QuestCanPick,
    QuestCanCommit,
    Questing,
    RadarIconToken,

    RadarIconTeleport,
    RadarIconUser,
    RadarIconEnemy,
    RadarIconNeutral,
    RadarIconTeamMate,
    RadarIconNpc,
    RadarIconPlayer,
    None
}
