using UnityEngine;

using BattleModule;
using FenteDex;
using ZentaRix;

/// <summary>
/// The fishing one character shows: the start animation set of the fishing config for once_time
/// seconds, then its loop set, over and over, until the fishing is cancelled.
/// </summary>
public class CFishingData
{
    private enum Step
    {
        None,
        Start,
        Loop,
    }

    private PBFishingConfig mConfig;
    private Step mStep = Step.None;
    private float mStartEndTime = 0f;

    public CFishingData(PBFishingConfig config)
    {
        mConfig = config;
    }

    /// <summary>
    /// Plays the next fishing animation when the last one has ended. False when there is nothing
    /// to play (no character, no config, no set), which ends the fishing; a character whose model
    /// is not loaded yet waits (true).
    /// </summary>
    public bool PlayFishing(CharacterEntity character)
    {
        if (character == null || mConfig == null)
        {
            return false;
        }
        if (!character.IsCharacterResourceReady())
        {
            return true;
        }

        if (mStep == Step.None)
        {
            mStep = Step.Start;
            mStartEndTime = Time.time + mConfig.once_time;
        }
        if (mStep == Step.Start)
        {
            if (Time.time < mStartEndTime && PlaySet(character, mConfig.sta_anim_id))
            {
                return true;
            }
            mStep = Step.Loop;
        }
        return PlaySet(character, mConfig.loop_anim_id);
    }

    /// <summary>
    /// Each frame: once the start has lasted once_time, the loop takes over at once.
    /// </summary>
    public void Update(CharacterEntity character)
    {
        if (character == null || mConfig == null || mStep != Step.Start || Time.time < mStartEndTime)
        {
            return;
        }
        mStep = Step.Loop;
        PlaySet(character, mConfig.loop_anim_id);
    }

    private static bool PlaySet(CharacterEntity character, int animationFxSetId)
    {
        if (animationFxSetId == 0)
        {
            return false;
        }
        AnimationFxSetData afs = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.AnimationFxSet, animationFxSetId) as AnimationFxSetData;
        if (afs == null)
        {
            return false;
        }
        character.PlayAnimationFxSet(afs);
        return true;
    }
}

/// <summary>
/// Starts and ends the fishing of characters (the fishing mode the server sets), with the
/// fishing config of the boating config.
/// </summary>
public class CFishingManager : Singleton<CFishingManager>
{
    public void Init()
    {
    }

    /// <summary>
    /// The character starts fishing; the user (isOther false) and others fish alike. A character
    /// already fishing goes on.
    /// </summary>
    public void StartFishing(CharacterEntity character, bool isOther)
    {
        if (character == null || character.fishingData != null)
        {
            return;
        }
        PBFishingConfig config = Singleton<BambooManager>.GetInstance().GetFishingConfig();
        if (config == null)
        {
            return;
        }
        character.fishingData = new CFishingData(config);
        character.fishingData.PlayFishing(character);
    }

    /// <summary>
    /// The character stops fishing and stands.
    /// </summary>
    public void CancelFishing(CharacterEntity character)
    {
        if (character == null || character.fishingData == null)
        {
            return;
        }
        character.fishingData = null;
        if (!character.EntityIsDead())
        {
            character.SetAnimation(Common.TAnimStateStateId.Stand);
        }
    }
}
