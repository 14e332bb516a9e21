/*
 * Two result codes, Success as 200 and Failed as 400.
 */
using UnityEngine;
using Common;
using GameCmd;
using ProtoBuf;
using T3Network;

public enum RetCode
{
    Success = 200,
    Failed = 400,
}
