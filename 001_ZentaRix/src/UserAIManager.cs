using System;
using FenteDex;
using UnityEngine;

/// <summary>
/// The player's own automatic behaviour (for now: collecting a material NPC). It remembers the
/// target and where collecting began, and ends when the player acts himself (moves, fights) or
/// the collection is over.
/// </summary>
public class UserAIManager : Singleton<UserAIManager>
{
    public EmUserAiType mAIType = EmUserAiType.None;
    public NPCEntity mTarget;
    /// <summary>Where the player stood when collecting started; moving away from it cancels.</summary>
    public Vector3 collectPos;
    public bool mCollecting;

    public void ChangeAIType(EmUserAiType type, NPCEntity target)
    {
        mAIType = type;
        mTarget = type == EmUserAiType.None ? null : target;
        mCollecting = false;
    }

    public void TrigerEvent(EmUserTriggerEvent ev)
    {
        switch (ev)
        {
            case EmUserTriggerEvent.CollectStart:
            case EmUserTriggerEvent.Collecting:
                mCollecting = mAIType == EmUserAiType.Collection;
                break;
            case EmUserTriggerEvent.UserMoveSelf:
            case EmUserTriggerEvent.EnterCombatMode:
            case EmUserTriggerEvent.MissionFinish:
            case EmUserTriggerEvent.CollectFinish:
                Clear();
                break;
        }
    }

    public void Clear()
    {
        mAIType = EmUserAiType.None;
        mTarget = null;
        mCollecting = false;
    }
}
