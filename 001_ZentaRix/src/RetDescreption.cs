/*
 * Result descriptions numbered from 1, so 0 names none of them.
 */
using UnityEngine;
using Common;
using GameCmd;
using ProtoBuf;
using T3Network;

public enum RetDescreption
{
    Finish = 1,
    Unfinish,
    Never,
    TokenErrOrActOver,
}
