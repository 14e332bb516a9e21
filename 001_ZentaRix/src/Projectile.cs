using System.Collections.Generic;

using UnityEngine;

using BattleModule;
using FenteDex;

/// <summary>
/// One shot of a skill in flight: it leaves the caster (TargeterInfo) at StartDate, flies in its
/// mode at ProjectileSpeed, and lands on its target (Target) at mHitDate, where the impact
/// effect plays. Times are in seconds of Time.time.
/// </summary>
public class Projectile
{
    /// <summary>
    /// What the projectile flies to: an entity slot, or a position when the slot is EntityCL.INVALID_SLOT.
    /// </summary>
    public struct TargetInfo
    {
        public byte Slot;
        public Vector3 TargetPos;
        /// <summary>
        /// The first projectile of its cast.
        /// </summary>
        public bool IsFirst;

        public void Reset()
        {
            Slot = EntityCL.INVALID_SLOT;
            TargetPos = Vector3.zero;
            IsFirst = false;
        }
    }

    public AttachedFX.TargeterInfo TargeterInfo;
    public TargetInfo Target;
    public double StartDate;
    public double mHitDate;
    public AnimationFxSetData ProjectileAspect;
    public AnimationFxSetData ImpactAspect;
    public StickModeData ProjectileAimingPoint;
    public Common.ESpellMode Mode;
    public float ParabolaHight;
    public float ProjectileSpeed;
    /// <summary>
    /// Seconds the projectile stays after it landed.
    /// </summary>
    public float mRascallyTime;
    public bool PlayImpactAnim;
    public bool LetProjectileStickedOnTarget;
    public bool mIsPlayHitAudio;

    /// <summary>
    /// A ghost shot is an image of its caster: the caster's slot, and the delay after which the
    /// image turns into the caster's own attack.
    /// </summary>
    public byte mGhostSlot = EntityCL.INVALID_SLOT;
    public float mGhostAttackDelay;

    public Projectile()
    {
        Reset();
    }

    public void Reset()
    {
        TargeterInfo.Reset();
        Target.Reset();
        StartDate = 0;
        mHitDate = 0;
        ProjectileAspect = null;
        ImpactAspect = null;
        ProjectileAimingPoint = null;
        Mode = Common.ESpellMode.UnknownSpellMode;
        ParabolaHight = 0f;
        ProjectileSpeed = 0f;
        mRascallyTime = 0f;
        PlayImpactAnim = false;
        LetProjectileStickedOnTarget = false;
        mIsPlayHitAudio = false;
        mGhostSlot = EntityCL.INVALID_SLOT;
        mGhostAttackDelay = 0f;
    }

    public void InitGhostProjectile(CharacterEntity caster, SkillExpression skillExpression)
    {
        if (caster == null || skillExpression == null)
        {
            return;
        }
        mGhostSlot = caster.GetSlot();
        mGhostAttackDelay = skillExpression.m_fGhostAttackDelay;
    }
}

/// <summary>
/// Rents out projectiles and keeps the ones queued to fly.
/// </summary>
public class ProjectileManager : Singleton<ProjectileManager>
{
    private Stack<Projectile> mPool = new Stack<Projectile>();
    private List<Projectile> mQueue = new List<Projectile>();

    public Projectile CreateProjectile()
    {
        return mPool.Count > 0 ? mPool.Pop() : new Projectile();
    }

    public void DestroyProjectile(Projectile projectile)
    {
        if (projectile == null)
        {
            return;
        }
        mQueue.Remove(projectile);
        projectile.Reset();
        mPool.Push(projectile);
    }

    public void AddProjectileToQueue(Projectile projectile)
    {
        if (projectile != null && !mQueue.Contains(projectile))
        {
            mQueue.Add(projectile);
        }
    }

    /// <summary>
    /// Every queued projectile is dropped (leaving battle, losing the connection).
    /// </summary>
    public void CancleAllProjectile()
    {
        for (int i = mQueue.Count - 1; i >= 0; --i)
        {
            DestroyProjectile(mQueue[i]);
        }
    }

    /// <summary>
    /// Projectiles that have not left yet (their start is still to come) are dropped at once.
    /// </summary>
    public void ShutDownUnActivedProjectileImmediately()
    {
        double now = Time.time;
        for (int i = mQueue.Count - 1; i >= 0; --i)
        {
            if (mQueue[i].StartDate > now)
            {
                DestroyProjectile(mQueue[i]);
            }
        }
    }
}
