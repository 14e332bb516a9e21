/*
 * Finish reasons numbered from 1, so 0 matches no member.
 */
using UnityEngine;
using Common;
using GameCmd;
using ProtoBuf;
using T3Network;

public enum ScanFinishType
{
    emLogin = 1,
    emCharge,
    emTimeOut,
    emOther,
}
