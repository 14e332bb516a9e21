/*
 * Drives one character's side of a paired interaction through start, loop and end phases, all
 * configured by a PBOneInteraction. Init must run first. It resets the play flags, stores the
 * config, records the partner's entity slot and fixes the end time. PlayInteraction advances one
 * phase per call. On its first call it also stops the character, turns it toward the partner and,
 * for the launcher, moves the partner in front of it. Update reports whether the interaction is
 * still live. It also replays the interaction or clears its effects as character resources load
 * and unload, and it expires timed effects held in the attached-effect list, which ClearFx
 * empties.
 */
using System.Collections.Generic;
using UnityEngine;
using ZentaRix;
using FenteDex;

public class CInteractionData
{
    /// <summary>
    /// The phases run None, Sta, Loop, End. PlayInteraction moves at most one step per call, and
    /// End is only set from Loop when the end time is exactly zero.
    /// </summary>
    enum EmInteractionPlayStatus
    {
        None = 0,
        Sta = 1,
        Loop = 2,
        End = 3,
    }

    private PBOneInteraction mInteractionConfig;
    /// <summary>
    /// When positive, this is the absolute Time.time at which the interaction expires. Zero or a
    /// negative value means no timeout, and exactly zero also lets the Loop phase finish on the
    /// next PlayInteraction call.
    /// </summary>
    private float mEndTime = 0;
    private EmInteractionPlayStatus mPlayStatus = EmInteractionPlayStatus.None;
    /// <summary>
    /// These are set once the start or loop set has played in full. After that, a repeat plays only
    /// the animation if the role's only_anim_loop option is on.
    /// </summary>
    private bool mPlayStaFlag = false;
    private bool mPlayLoopFlag = false;
    /// <summary>
    /// Init clears this, and DealVPTreeSysInteraction clears it when resources unload. That lets
    /// DealVPTreeSysInteraction replay the interaction once resources are ready again.
    /// </summary>
    private bool mPlayFlag = false; //播放开关

    private bool mHideWeapon = false;
    private bool mHideWing = false;

    /// <summary>
    /// Holds the partner's entity slot, or byte.MaxValue when Init received no partner.
    /// </summary>
    private byte mOtherSlot = byte.MaxValue;
    /// <summary>
    /// True for the side that started the interaction. It selects the src_ config fields instead of
    /// the tar_ ones, and only this side repositions the partner.
    /// </summary>
    private bool mIsLauncher = true;

    /// <summary>
    /// Holds effects collected only when delete_fx_when_over is set. Each entry's TimeOutDate is
    /// already absolute when it is added.
    /// </summary>
    private List<AttachedFX> mAttachedFxList = new List<AttachedFX>();

    public bool hideWeapon { get { return mHideWeapon; } }
    public bool hideWing { get { return mHideWing; } }

    public void Init(PBOneInteraction pb, CharacterEntity otherEntity, bool isLaunch)
    {
        mPlayFlag = false;
        mPlayStaFlag = false;
        mPlayLoopFlag = false;
        mHideWeapon = false;
        mHideWing = false;
        mPlayStatus = EmInteractionPlayStatus.None;
        mIsLauncher = isLaunch;
        mInteractionConfig = pb;
        mOtherSlot = otherEntity != null ? otherEntity.GetSlot() : byte.MaxValue;
        ComputeEndTime();
    }

    /// <summary>
    /// Returns false when there is no character or nothing more to play. It returns true otherwise,
    /// including when resources are not ready. In that case nothing plays and mPlayFlag stays
    /// unset, so a sys_mode 1 update retries later.
    /// </summary>
    public bool PlayInteraction(CharacterEntity character)
    {
        if (character == null)
        {
            return false;
        }

        if (!character.IsCharacterResourceReady())
        {
            return true;
        }
        mPlayFlag = true;

        switch (mPlayStatus)
        {
            // On the first call the character's pose is prepared, the partner is faced and placed,
            // and movement is halted. Then the start set plays, or the loop set if no start data
            // is configured.
            case EmInteractionPlayStatus.None:
                mPlayStatus = EmInteractionPlayStatus.Sta;
                ReadyOperate(character);
                DealDir(character);
                DealDis(character);
                character.StopMove();
                if (!PlaySta(character))
                {
                    return PlayLoop(character);
                }
                break;
            case EmInteractionPlayStatus.Sta:
                mPlayStatus = EmInteractionPlayStatus.Loop;
                // If there is no loop data, a start set that already played combined with a zero
                // end time ends the interaction. Otherwise the start set plays again.
                if (!PlayLoop(character))
                {
                    if (mPlayStaFlag && mEndTime == 0f)
                    {
                        return false;
                    }
                    return PlaySta(character);
                }
                break;            
            case EmInteractionPlayStatus.Loop:
                 // With no end time the loop is not repeated. The phase becomes End, which IsEnd
                 // then reports.
                 if (mEndTime == 0f)
                 {
                     mPlayStatus = EmInteractionPlayStatus.End;
                     return false;
                 }
                if (!PlayLoop(character))
                {
                    return PlaySta(character);
                }
                break;
        }

        return true;
    }

    /// <summary>
    /// Returns false once IsEnd holds, so the caller can drop this interaction. Until then it keeps
    /// resource-driven replays and effect timeouts ticking.
    /// </summary>
    public bool Update(CharacterEntity character)
    {
        bool isEnd = IsEnd();

        if (isEnd)
        {
            return false;
        }
        DealVPTreeSysInteraction(character);
        UpdateFx(character);

        return true;
    }

    public void ClearFx()
    {
        if (mAttachedFxList == null)
        {
            return;
        }

        AttachedFX attachedFx = null;
        // Walks the list backwards, clearing each effect and handing it to the manager before the
        // list is emptied.
        for (int i = mAttachedFxList.Count - 1; i >= 0; i--)
        {
            attachedFx = mAttachedFxList[i];
            if (attachedFx == null)
            {
                continue;
            }

            attachedFx.Clear();
            Singleton<CAttachedFxManager>.GetInstance().DestroyAttachedFx(attachedFx); //检测是不是要销毁
        }

        mAttachedFxList.Clear();
    }

    /// <summary>
    /// Acts only when the logic config has sys_mode 1. It replays the interaction when resources
    /// become ready and nothing has played yet. It clears effects and the play flag when resources
    /// go away, so a later reload plays the interaction again.
    /// </summary>
    private void DealVPTreeSysInteraction(CharacterEntity character)
    {
        if (character == null)
        {
            return;
        }
        PBOneInteractionLogic logicConfig = GetLogicConfig();
        if (logicConfig == null || logicConfig.sys_mode != 1)
        {
            return;
        }

        if (!mPlayFlag && character.IsCharacterResourceReady())
        {
            PlayInteraction(character);
        }
        else if (mPlayFlag && !character.IsCharacterResourceReady())
        {
            ClearFx();
            mPlayFlag = false;
        }
    }

    private void UpdateFx(CharacterEntity character)
    {
        if (mAttachedFxList == null)
        {
            return;
        }

        // While the character is hidden, effects are not ticked and their timeouts are not
        // checked.
        if (character != null && character.IsHided)
        {
            return;
        }

        AttachedFX attachedFx = null;
        bool isTimeOut = false;
        // Iterating in reverse keeps the remaining indices valid when timed-out entries are
        // removed with RemoveAt.
        for (int i = mAttachedFxList.Count - 1; i >= 0; i--)
        {
            attachedFx = mAttachedFxList[i];
            if (attachedFx == null)
            {
                continue;
            }
            attachedFx.Update(character, ref isTimeOut);
            if (isTimeOut)
            {
                mAttachedFxList.RemoveAt(i);
                attachedFx.Clear();
                Singleton<CAttachedFxManager>.GetInstance().DestroyAttachedFx(attachedFx); //检测是不是要销毁
            }
        }
    }

    private bool IsEnd()
    {
        if (mPlayStatus == EmInteractionPlayStatus.End)
        {
            return true;
        }

        // A non-positive end time disables the timer. The interaction then ends only by reaching
        // the End phase.
        if (mEndTime <= 0f)
        {
            return false;
        }
        return Time.time > mEndTime;
    }

    private CharacterEntity GetOtherEntity()
    {
        return Singleton<EntityManager>.GetInstance().GetEntity(mOtherSlot) as CharacterEntity;
    }

    private void ComputeEndTime()
    {
        PBOneInteractionClient clientConfig = GetClientConfig();
        if (clientConfig == null)
        {
            return;
        }

        // A positive last_time is a duration from now; for example, Time.time 50 and last_time 8
        // give mEndTime 58. Any other value is stored as it is, so IsEnd treats it as no timeout.
        if (clientConfig.last_time > 0f)
        {
            mEndTime = Time.time + clientConfig.last_time;
        }
        else
        {
            mEndTime = clientConfig.last_time;
        }
    }

    #region 播放相关

    private void ReadyOperate(CharacterEntity character)
    {
        if (character == null)
        {
            return;
        }

        // If CurAnimationIsBrk returns false, the current animation is stopped and the character
        // is returned to Stand before the interaction animations start.
        if (!character.CurAnimationIsBrk())
        {
            character.SetCurAnimationStop();
            character.SetAnimation(Common.TAnimStateStateId.Stand, WrapMode.Default, Common.EAnimCrossFadeType.Default, false);
        }

        PBOneInteractionClient clientConfig = GetClientConfig();
        // The wing check below is reached only when hide_weapon is set, so hide_wing on its own
        // hides nothing.
        if (clientConfig == null || !clientConfig.hide_weapon)
        {
            return;
        }

        // These flags are readable through the hideWeapon and hideWing properties.
        mHideWeapon = true;
        ExCharacterStaticWeapon weapon = character.GetWeapon();
        if (weapon != null)
        {
            weapon.HideWeapon();
        }

        if (clientConfig == null || !clientConfig.hide_wing)
        {
            return;
        }
        mHideWing = true;

        WingEntity wing = character.GetWing();
        if (wing != null)
        {
            wing.HideWing();
        }
    }

    private void DealDir(CharacterEntity character)
    {
        if (character == null)
        {
            return;
        }
        PBOneInteractionClient clientConfig = GetClientConfig();
        if (clientConfig == null)
        {
            return;
        }
        CharacterEntity otherEntity = GetOtherEntity();
        if (otherEntity == null)
        {
            return;
        }

        switch (clientConfig.dir_type)
        {
            case 1:         //彼此面对
                // The direction is flattened to the ground plane. A character at (0,0,0) with the
                // partner at (3,5,4) turns toward (3,0,4).
                Vector3 dis = otherEntity.GetPosition() - character.GetPosition();
                dis.y = 0;
                character.DirAtOnce(dis);
                break;
        }
    }

    private void DealDis(CharacterEntity character)
    {
        // Only the launcher moves the partner. It does so only for logic type 1, a positive
        // force_dis and a partner that is not hidden.
        if (!mIsLauncher || character == null || character.GetPosInstance() == null
            || character.GetPosInstance().GetTransform() == null)
        {
            return;
        }

        PBOneInteractionClient clientConfig = GetClientConfig();
        PBOneInteractionLogic logicConfig = GetLogicConfig();
        if (logicConfig == null || clientConfig == null || clientConfig.force_dis <= 0f)
        {
            return;
        }

        if (logicConfig.type != 1)
        {
            return;
        }
        CharacterEntity otherEntity = GetOtherEntity();
        if (otherEntity == null || otherEntity.IsHided || otherEntity.GetPosInstance() == null)
        {
            return;
        }
        // The partner is placed force_dis units ahead along the launcher's forward axis. A
        // launcher at (1,0,1) facing (0,0,1) with force_dis 2 puts it at (1,0,3).
        Vector3 newPos = character.GetPosInstance().Pos + character.GetPosInstance().GetTransform().forward * clientConfig.force_dis;

        otherEntity.SetPosition(newPos);
    }

    /// <summary>
    /// Returns false only when there is no character or no start data. That result lets
    /// PlayInteraction fall back to the loop set.
    /// </summary>
    private bool PlaySta(CharacterEntity character)
    {
        if (character == null)
        {
            return false;
        }

        BattleModule.AnimationFxSetData data = GetStaAfxData();
        if (data == null)
        {
            return false;
        }

        // A repeat with the role's only_anim_loop option set plays just the attack animation.
        // Otherwise the full animation and effect set plays. With delete_fx_when_over set, its
        // effects are kept so they can be timed out and cleared.
        if (mPlayStaFlag && IfPlaySimpleEffect())
        {
            character.SetAnimation(data.m_AttackAnim, WrapMode.Default, Common.EAnimCrossFadeType.Default, false);
        }
        else
        {
            if (IfControlFx())
            {
                AddFx(character.PlayAnimationFxSetEx(data));
            }
            else
            {
                character.PlayAnimationFxSet(data);
            }
            mPlayStaFlag = true;
        }

        return true;
    }

    /// <summary>
    /// Works like PlaySta but for the loop set. A false result for missing data makes
    /// PlayInteraction fall back to the start set.
    /// </summary>
    private bool PlayLoop(CharacterEntity character)
    {
        if (character == null)
        {
            return false;
        }
        BattleModule.AnimationFxSetData data = GetLoopAfxData();
        if (data == null)
        {
            return false;
        }
        if (mPlayLoopFlag && IfPlaySimpleEffect())
        {
            character.SetAnimation(data.m_AttackAnim, WrapMode.Default, Common.EAnimCrossFadeType.Default, false);
        }
        else
        {
            if (IfControlFx())
            {
                AddFx(character.PlayAnimationFxSetEx(data));
            }
            else
            {
                character.PlayAnimationFxSet(data);
            }
            mPlayLoopFlag = true;
        }
        return true;
    }

    private void AddFx(List<AttachedFX> fxList)
    {
        if (mAttachedFxList == null || fxList == null)
        {
            return;
        }

        if (fxList != null)
        {
            AttachedFX attachedFx = null;
            for (int i = 0; i < fxList.Count; ++i)
            {
                attachedFx = fxList[i];
                if (attachedFx == null)
                {
                    continue;
                }
                // Converts the effect's timeout from an offset to an absolute time. A TimeOutDate
                // of 3 added at Time.time 100 becomes 103, which is the value the effect's update
                // is then given.
                attachedFx.TimeOutDate += Time.time;
                mAttachedFxList.Add(fxList[i]);
            }
        }
    }
    #endregion

    #region 辅助
    private bool IfPlaySimpleEffect()
    {
        PBOneInteractionClient clientConfig = GetClientConfig();
        if (clientConfig == null)
        {
            return false;
        }

        // The launcher reads the src_ option and the partner reads the tar_ option. GetStaAfxData
        // and GetLoopAfxData split the same way.
        return mIsLauncher ? clientConfig.src_only_anim_loop : clientConfig.tar_only_anim_loop;
    }

    private bool IfControlFx()
    {
        PBOneInteractionClient clientConfig = GetClientConfig();
        if (clientConfig == null)
        {
            return false;
        }

        return clientConfig.delete_fx_when_over;
    }

    private BattleModule.AnimationFxSetData GetStaAfxData()
    {
        PBOneInteractionClient clientConfig = GetClientConfig();
        if (clientConfig == null)
        {
            return null;
        }
        int id = mIsLauncher ? clientConfig.src_sta_afx_id : clientConfig.tar_sta_afx_id;
        // The as cast yields null when the looked-up config is not AnimationFxSetData. PlaySta
        // treats that as having no start data.
        return Singleton<BattleModule.BattleDataManager>.GetInstance().GetConfigData(BattleModule.BattleCfgType.AnimationFxSet, id) as BattleModule.AnimationFxSetData;
    }

    private BattleModule.AnimationFxSetData GetLoopAfxData()
    {
        PBOneInteractionClient clientConfig = GetClientConfig();
        if (clientConfig == null)
        {
            return null;
        }
        int id = mIsLauncher ? clientConfig.src_loop_afx_id : clientConfig.tar_loop_afx_id;
        return Singleton<BattleModule.BattleDataManager>.GetInstance().GetConfigData(BattleModule.BattleCfgType.AnimationFxSet, id) as BattleModule.AnimationFxSetData;
    }

    private PBOneInteractionClient GetClientConfig()
    {
        if (mInteractionConfig == null)
        {
            return null;
        }

        return mInteractionConfig.client_data;
    }

    public PBOneInteractionLogic GetLogicConfig()
    {
        if (mInteractionConfig == null)
        {
            return null;
        }

        return mInteractionConfig.logic_data;
    }
    #endregion

}
