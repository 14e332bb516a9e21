/*
 * Manages one pooled particle effect attached to an entity. Create rents a particle from
 * ParticleManager and binds it to a bone, a weapon, a collider top or a world point, according to
 * the config's stick mode. The per-frame Update then counts down the configured play delay,
 * positions the effect once through DoSomethingBeforePlay, plays it, and keeps moving it for
 * Spawn, Follow and BoxColiderTop. The timeout comes from the particle's Duration plus LifeTime,
 * or is corrected later by ReComputeTimeOut when that sum is not known at creation. Clear hands
 * the particle back to ParticleManager and runs on construction, Reset, Dispose and at the start
 * of every Create, so a reused object never keeps an old particle.
 */
using UnityEngine;
using System;
using T3Sheets;
using BattleModule;
using Ixlelia.Common;
using sdk.net;

/// <summary>
/// Instances are rented from and returned to CAttachedFxManager's pool, so Reset or Create must set
/// every field before reuse; FX is the particle this object holds until Clear returns it.
/// </summary>
public class AttachedFX : IDisposable,IPooledObjSupporter
{
    /// <summary>
    /// 登场后同步属性所需数据
    /// </summary>
    public struct TargeterInfo
    {
        //攻击客户端 没有玩家时的服务器槽位 客户端值255
        public byte Slot;
        //指针贴点类型
        public StickModeData StickMode;
        //指针偏移位置
        public Vector3 StickOffset;
        //指针默认位置
        public Vector3 DefaultPos;
        //指针指向的骨骼点id
        public int TargeterBoneId;
        //指针指向坐标
        public Vector3 TargeterPos;

        /// <summary>
        /// Slot 255 is the "no slot" marker that IsValid tests, and bone id -1 marks no bone.
        /// </summary>
        public void Reset()
        {
            Slot = 255;
            StickMode = null;
            StickOffset.Set(0, 0, 0);
            DefaultPos.Set(0, 0, 0);
            TargeterPos.Set(0, 0, 0);
            TargeterBoneId = -1;

        }

        public bool IsValid()
        {
            return Slot != 255;
        }
    };
    /// <summary>
    /// 光效创建所需数据
    /// </summary>
    public struct BuildInfo
    {
        public AnimationFXData CfgData;

        public void Reset()
        {
            CfgData = null;
        }
    };
    /// <summary>
    /// The caller of CreateEx picks this value; Create uses it to choose low quality and rotation,
    /// and BuffFXList always passes StaticFx.
    /// </summary>
    public enum TAttachedFxType
    {
        SkillFx,
        StaticFx,
        None,
    };

    /// <summary>
    /// Null whenever no particle could be created; IsFxEmpty reports this, and BuffFXList returns
    /// such objects to the pool.
    /// </summary>
    FenteDex.ParticleInstance FX;
    public AnimationFXData AniFX;
    public Vector3 SpawnPos;
    /// <summary>
    /// Seconds. Create sets it to 5 and replaces it with Duration+LifeTime once that is known;
    /// Update(parent, ref needDelete) compares it with Time.time, and 0 turns the timeout off.
    /// </summary>
    public double TimeOutDate;
    public Common.EStickMode StickMode;
    public Vector3 Offset;
    /// <summary>
    /// Remaining delay in seconds before the first Play, or PlayedConstVar (-1) once Play has run.
    /// </summary>
    float mPlayDelay;
    /// <summary>
    /// True while Duration+LifeTime was not positive at creation, so ReComputeTimeOut still has to
    /// fix TimeOutDate.
    /// </summary>
    public bool mNeedAdjustParticleDuration;
    /// <summary>
    /// Bone id found in Create or DoSomethingBeforePlay; 255 means no bone, and Follow mode then
    /// tracks the entity position.
    /// </summary>
    public byte UserBoneID = 255;

    public AttachedFX()
    {
        Clear();
    }

    /// <summary>
    /// Shared scratch BuildInfo: callers Reset it, fill CfgData and pass it by ref to CreateEx, so
    /// it must be filled right before each call.
    /// </summary>
    public static BuildInfo msTmpBuildInfo = default(BuildInfo);

    ~AttachedFX()
    {
    }

    const float PlayedConstVar = -1;
    private bool IsPlayingOrPlayed()
    {
        // Play assigns the sentinel, so once it has run, Update skips the delay countdown.
        return mPlayDelay == PlayedConstVar;
    }
    /// <summary>
    /// Marks the effect as played even when FX is null, so Update stops counting down and goes
    /// straight to positioning.
    /// </summary>
    public void Play()
    {
        if (FX != null)
        {
            FX.Play();
        }
        mPlayDelay = PlayedConstVar;
    }

    /// <summary>
    /// Stops and hides the particle but keeps it; only Clear gives it back to ParticleManager.
    /// </summary>
    public void Stop()
    {
        if (FX != null)
        {
            FX.Stop();
            FX.SetActive(false);
        }
    }
    /// <summary>
    /// 重置数据
    /// </summary>
    public virtual void Reset()
    {
        // Clear releases the particle first. The zeroed mPlayDelay then makes the next Update play
        // at once, since 0 minus deltaTime is never above zero.
        Clear();
        SpawnPos.Set(0, 0, 0);
        TimeOutDate = 0;
        StickMode = Common.EStickMode.None;
        UserBoneID = 255;
        Offset.Set(0, 0, 0);
		mPlayDelay = 0;
        mNeedAdjustParticleDuration = false;
    }

    /// <summary>
    /// union物理销毁
    /// </summary>
    public void Dispose()
    {
        Clear();
    }
    /// <summary>
    /// 由光效值类型枚举提供fx时调用
    /// </summary>
    /// <param name="parent">光效攻击的目标EntityCL</param>
    /// <param name="buildInfo">光效信息</param>
    /// <param name="fxType">fx值类型</param>
    /// <param name="fxWeight">fx权重</param>
    public void CreateEx(FenteDex.EntityCL parent, ref BuildInfo buildInfo, TAttachedFxType fxType, int fxWeight = 16, bool mustPlay = false)
    {
        // Public entry point; Create itself is private.
        Create(parent as FenteDex.EntityCL, ref buildInfo, fxType, fxWeight, mustPlay);
    }
    #region //此部分函数外部不可调用

    /// <summary>
    /// On return, FX is either null (IsFxEmpty is true) or a particle already placed for its stick
    /// mode, with rotation and timeout set; playback waits for Update.
    /// </summary>
    private void Create(FenteDex.EntityCL parent, ref BuildInfo buildInfo, TAttachedFxType fxType, int fxWeight = 16, bool mustPlay = false)
    {
        // Releases any particle left from an earlier use of this pooled object before a new one is
        // built.
        Clear();
        // Leaves FX null, so the caller sees an empty effect.
        if (parent == null || buildInfo.CfgData == null)
        {
            return;
        }
        //光效完成的时间（fx可能不用那么久，可以调整）
        TimeOutDate = 5;
        // Without stick data the mode is None. None matches no case in the switch below, so no
        // particle is made, which is also why the bone cases can read stickModeData without a null
        // check.
        StickModeData stickModeData = buildInfo.CfgData.m_StickMode;
        if (stickModeData != null)
        {
            StickMode = buildInfo.CfgData.m_StickMode.m_StickMode;
            Offset.Set(stickModeData.m_fOffsetX, stickModeData.m_fOffsetY, stickModeData.m_fOffsetZ);
        }
        else
        {
            StickMode = Common.EStickMode.None;
            Offset.Set(0, 0, 0);
        }
        //默认title高度得使用策划配置的数值
        AniFX = buildInfo.CfgData;
        
        // The config delay is in milliseconds: m_fPlayDelay 250 gives 0.25 seconds to count down
        // in Update.
        mPlayDelay = buildInfo.CfgData.m_fPlayDelay * 0.001f;

        bool bShowLowFx = false;

        // Low quality is chosen when the device is flagged to shut down effects and this config
        // hides on such devices. For SkillFx only, it is also chosen when ParticleManager reports
        // that synced effects are not up.
        if (AniFX != null && FenteDex.Singleton<ParticleManager>.GetInstance().IsLQDeviceToShutDownFx() && AniFX.m_bHideOnLQDevice)
        {
            bShowLowFx = true;
        }
        if (!bShowLowFx && fxType == TAttachedFxType.SkillFx)
        {
            if (!FenteDex.Singleton<ParticleManager>.GetInstance().IsSyncFxUp())
            {
                bShowLowFx = true;
            }
        }

        // Comes from the parent seen as a CharacterEntity plus mustPlay, and goes to every
        // CreateParticleInstance call below.
        EParticleType creatorType = ParticleInstanceEx.GetCreatorType(parent as FenteDex.CharacterEntity, mustPlay);

        switch (StickMode)
        {
            // Spawn and Follow only create the particle here; DoSomethingBeforePlay sets its
            // position when the delay runs out.
            case Common.EStickMode.Spawn:
            case Common.EStickMode.Follow:
                FX = FenteDex.Singleton<ParticleManager>.GetInstance().CreateParticleInstance(AniFX.m_sResName, Vector3.zero, fxWeight, bShowLowFx, creatorType);
                if (FX == null)
                {
                    return;
                }
                break;
            case Common.EStickMode.UserBone:
            case Common.EStickMode.VisualBone:
                FX = FenteDex.Singleton<ParticleManager>.GetInstance().CreateParticleInstance(AniFX.m_sResName, Vector3.zero, fxWeight, bShowLowFx, creatorType);
                if (FX == null)
                {
                    return;
                }
                // Without a loaded model there are no bones, so the effect is placed at the entity
                // position plus Offset.
                if (parent.GetInstance() == null || parent.GetInstance().InstanceObject == null)
                {
                    SetFXPos(Offset + parent.GetPosition());
                }
                else
                {
                    int boneID = parent.GetBoneIDByName(stickModeData.m_StickBone);
                    // Stored as a byte; the check below treats 255 as no bone.
                    UserBoneID = (byte)boneID;
                    // Foot passes even without a bone id, because it uses the model's root
                    // transform instead of a bone.
                    if (boneID != 255 || stickModeData.m_StickBone == Common.EStickBone.Foot)
                    {
                        //脚底的骨骼不是080这个固定骨骼，需要获取TransUnityObject
                        Transform stickTransform = null;
                        if (stickModeData.m_StickBone == Common.EStickBone.Foot)
                        {
                            stickTransform = parent.GetInstance().GetTransform();
                        }
                        else
                        {
                            stickTransform = parent.GetInstance().GetBoneByID(boneID);
                        }
                        if (stickTransform != null)
                        {
                            FX.Parent(stickTransform);
                            if (StickMode == Common.EStickMode.VisualBone)
                            {
                                FX.LocalPos += parent.GetVisualBoneOffset(stickModeData.m_StickBone, T3Sheets.NpcSheet.VisualBones.VisualBoneType.FxStickBone);
                            }
                        }
                        else
                        {

                            // When the transform cannot be found, the effect falls back to Follow
                            // with no bone, so Update will track the entity position.
                            StickMode = Common.EStickMode.Follow;
                            UserBoneID = 255;
                            SetFXPos(Offset + parent.GetPosition());
                        }
                    }
                    else
                    {
                        SetFXPos(Offset + parent.GetPosition());
                    }

                }
                break;
            case Common.EStickMode.AttachWeapon:
                 #region //挂到武器上的光效代码

                // Weapon effects need a CharacterEntity; for other entities FX stays null and
                // Create returns below.
                FenteDex.CharacterEntity characterEntity = (parent as FenteDex.CharacterEntity);
                if (characterEntity != null)
                {
                    
                    FenteDex.ExCharacterStaticWeapon weapon = characterEntity.GetWeapon();
                    if (weapon != null)
                    {
                        FX = FenteDex.Singleton<ParticleManager>.GetInstance().CreateParticleInstance(AniFX.m_sResName, Vector3.zero, fxWeight, bShowLowFx,creatorType);
                        if (FX == null)
                        {
                            return;
                        }
                        FX.AttachToWeapon(weapon, Offset);
                    }
                    else
                    {
                        // Without a weapon object, the right-hand bone named HP_weaponR is used;
                        // if that bone is missing, no particle is made.
                        if (characterEntity.GetInstance() != null)
                        {
                            int weaponRHandBoneId = characterEntity.GetInstance().GetBoneIDByName("HP_weaponR");
                            if (weaponRHandBoneId != 255)
                            {
                                Transform weaponTransform = parent.GetInstance().GetBoneByID(weaponRHandBoneId);
                                if (weaponTransform != null)
                                {
                                    FX = FenteDex.Singleton<ParticleManager>.GetInstance().CreateParticleInstance(AniFX.m_sResName, Vector3.zero, fxWeight, bShowLowFx,creatorType);
                                    if (FX == null)
                                    {
                                        return;
                                    }
                                    FX.AttachToWeapon(weaponTransform, Offset);
                                }
                            }
                        }
                    }
                }
                #endregion
                break;
            case Common.EStickMode.BoxColiderTop:
                FX = FenteDex.Singleton<ParticleManager>.GetInstance().CreateParticleInstance(AniFX.m_sResName, Vector3.zero, fxWeight, bShowLowFx,creatorType);
                if (FX == null)
                {
                    return;
                }
                // With no model the offset stays as configured. Otherwise it moves to the top of
                // the collider, in the entity's local space.
                if (parent.GetInstance() == null || parent.GetInstance().InstanceObject == null)
                {
                }
                else
                {
                    CharacterController ctl = parent.GetInstance().CharacterController;
                    BoxCollider box = parent.GetInstance().Boxcollider;
                    // The CharacterController wins when its height is non-zero: center (0,1,0),
                    // height 2 and configured offset (0,0.2,0) give Offset (0,2.2,0).
                    if (ctl != null && ctl.height != 0)
                    {
                        Offset = ctl.center + Offset;
                        Offset.y += ctl.height / 2;
                    }
                    else if (box != null)
                    {
                        //默认用CharacterController的方式计算偏移值，不行再看下box是否有效
                        Offset = box.center + Offset;
                        Offset.y += box.size.y / 2;
                    }
                }
                break;
            default:
                break;
        }
        // Covers AttachWeapon with no weapon or bone, and any mode without a case.
        if (FX == null)
        {
            return;
        }
        // StaticFx, and configs not set to face forward, get identity local rotation; a SkillFx
        // facing forward takes the parent's wanted world rotation.
        if (fxType == AttachedFX.TAttachedFxType.StaticFx || buildInfo.CfgData.m_bIfLookAtFront == false)
        {
            FX.LocalRotate = Quaternion.identity;
        }
        else if (fxType == TAttachedFxType.SkillFx && parent != null)
        {
            FX.Rotate = parent.GetWantRotation();
        }

		// A positive Duration+LifeTime becomes the timeout at once, for example 2 + 1.5 gives 3.5.
		// Otherwise TimeOutDate stays 5 and ReComputeTimeOut retries after play starts.
		float effectTime = FX.Duration+FX.LifeTime;
		if (effectTime > 0) {
            TimeOutDate = effectTime;
			mNeedAdjustParticleDuration = false;
		} else {
			mNeedAdjustParticleDuration = true;
		}

    }

    /// <summary>
    /// SpawnPos is recorded even without a particle, because Spawn mode re-applies it on every
    /// Update.
    /// </summary>
    void SetFXPos(Vector3 pos)
    {
        SpawnPos = pos;
        if (FX == null)
        {
            return;
        }
        FX.Pos = pos;
    }
    /// <summary>
    /// Runs once, when the play delay expires, so Spawn, Follow and BoxColiderTop effects start
    /// where the entity is at that moment; bone and weapon modes were already parented in Create.
    /// </summary>
    void DoSomethingBeforePlay(FenteDex.EntityCL parent)
	{
        if (parent == null || AniFX == null)
        {
            return;
        }
        StickModeData stickModeData = AniFX.m_StickMode;
        switch (StickMode)
        {
            case Common.EStickMode.Spawn:
            case Common.EStickMode.Follow:
                #region
                if (parent.GetInstance() == null || parent.GetInstance().InstanceObject == null)
                {
                    SetFXPos(Offset + parent.GetPosition());
                }
                else
                {
                    int boneID = parent.GetBoneIDByName(stickModeData.m_StickBone);
                    UserBoneID = (byte)boneID;
                    // The UserBoneID set here is what Update uses to keep a Follow effect on the
                    // bone.
                    if (boneID != 255)
                    {
                        Transform stickTransform = parent.GetInstance().GetBoneByID(boneID);
                        SetFXPos(stickTransform != null ? (Offset + stickTransform.position) : (Offset + parent.GetPosition()));
                    }
                    else
                    {
                        SetFXPos(parent.GetPosition() + Offset);
                    }
                }
                #endregion
                break;
            case Common.EStickMode.BoxColiderTop:
                #region
                if (parent.GetInstance() == null || parent.GetInstance().InstanceObject == null)
                {
                    SetFXPos(Offset + parent.GetPosition());
                }
                else
                {
                    Transform parentTransform = parent.GetInstance().InstanceObject.transform;
                    // TransformPoint turns the local collider-top Offset into a world point,
                    // applying the entity's rotation and scale.
                    SetFXPos(parentTransform.TransformPoint(Offset));
                }
                #endregion
                break;
            default:
                break;
        }
	}

    #endregion

    //清理
    public void Clear()
    {
        // The particle is unparented and stopped before ParticleManager.AddFX takes it back, and
        // FX is nulled so this object no longer touches it.
        if (FX != null)
        {
            FX.Parent(null);
            FX.Stop();
            FenteDex.Singleton<ParticleManager>.GetInstance().AddFX(FX);
            FX = null;
        }
        AniFX = null;
    }


	/// <summary>
	/// With a null parent it returns without writing needDelete, so the caller's value is kept.
	/// Otherwise needDelete becomes true only once Time.time passes a non-zero TimeOutDate, and no
	/// update runs that frame.
	/// </summary>
	public void Update(FenteDex.EntityCL parent, ref bool needDelete)
    {
        if (parent == null)
        {
            return;
        }
        needDelete = false;
        if (TimeOutDate != 0 && Time.time > TimeOutDate)
        {
            needDelete = true;
            return;
        }
        Update(parent);
    }
    /// <summary>
    /// Until the delay is used up, nothing is positioned or played. On the frame it runs out, the
    /// effect is positioned, played and then also moved by the switch below.
    /// </summary>
    public void Update(FenteDex.EntityCL parent)
	{
		if(!IsPlayingOrPlayed())
		{
			mPlayDelay -= Time.deltaTime;
			if(mPlayDelay <= 0)
			{
				DoSomethingBeforePlay(parent);
				Play();
			}
			else
			{
				return;
			}
		}

        switch (StickMode)
        {
            case Common.EStickMode.Spawn:
                // Spawn re-applies the position fixed before play, so the effect stays put.
                SetFXPos(SpawnPos);
                break;
            case Common.EStickMode.Follow:
                // Follow tracks the stored bone when there is one; otherwise it uses the entity
                // position plus GetPosOffset and Offset.
                if (UserBoneID != 255)
                {
                    Transform stickTransform = parent.GetInstance().GetBoneByID(UserBoneID);
                    if (stickTransform != null)
                    {
                        SetFXPos(stickTransform.position + Offset);
                    }
                    else
                    {
                        SetFXPos(parent.GetPosition() + parent.GetPosOffset() + Offset);
                    }
                }
                else
                {
                    SetFXPos(parent.GetPosition() + parent.GetPosOffset() + Offset);
                }
                break;
            case Common.EStickMode.BoxColiderTop:
                // After play, the collider-top Offset is added straight to the entity position.
                SetFXPos(parent.GetPosition() + (Offset));
                break;
            default:
                break;
        }

		// Checked every frame after play, so a particle whose length only becomes known late still
		// gets its timeout.
		ReComputeTimeOut();
    }


	/// <summary>
	/// 光效播放如果循环 播放的时候才能确定循环的时间 放在创建时完全不知道会怎么循环
	/// 创建时只需要先给一个默认5秒的播放时间
	/// 延迟到光效刷Update的时候再取出刷新
	/// </summary>
	void ReComputeTimeOut () {
		if(!mNeedAdjustParticleDuration){
			return;
		}
		if (FX == null)
		{
			return;
		}

		float effectTime = FX.Duration+FX.LifeTime;
		if (effectTime <= 0){
			return;
		}

		mNeedAdjustParticleDuration = false;
		// Shifts the 5-second default by the real length: Duration 2 and LifeTime 4 give 5 + (6 -
		// 5) = 6.
		TimeOutDate += effectTime-5;
	}
    public bool IsFxEmpty()
    {
        return FX == null;
    }
    /// <summary>
    /// Reads identity and ignores writes when there is no particle.
    /// </summary>
    public Quaternion Rotate
    {
        get
        {
            if (FX != null)
            {
                return FX.Rotate;
            }
            return Quaternion.identity;
        }
        set
        {
            if (FX != null)
            {
                FX.Rotate = value;
            }
        }
    }
}
