/*
 * Question stages 0 to 4, then enStageUnknown at 5.
 */
using GameCmd;
using UnityEngine;
using Common;
using ProtoBuf;
using T3Network;

public enum TQuestStage
{
    enInitQuest = 0,
    enFirstAnswer,
    enSecondAnswer,
    enQuestCalculate,
    enQuestOver,
    enStageUnknown,
}
