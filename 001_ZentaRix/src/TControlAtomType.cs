/*
 * One control atom kind; Nb_ControlAtionType (1) counts it.
 */
using GameCmd;
using UnityEngine;
using Common;
using ProtoBuf;
using T3Network;

public enum TControlAtomType
{
    Panel = 0,
    Nb_ControlAtionType,
}
