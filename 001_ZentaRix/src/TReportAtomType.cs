/*
 * Internal to its assembly; Nb_ReprotActionType (1) counts the one kind.
 */
using GameCmd;
using UnityEngine;
using Common;
using ProtoBuf;
using T3Network;

enum TReportAtomType
{
    DeviceInfo = 0,
    Nb_ReprotActionType,
}
