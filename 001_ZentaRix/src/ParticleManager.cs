using System.Collections.Generic;
using FenteDex;
using Ixlelia.Common;
using Ixlelia.Common.Utility;
using UnityEngine;

/// <summary>
/// Hands out the scene's effects (ParticleInstance) and takes them back: an effect handed back with
/// AddFX stops and returns to the pool once its time-out runs out (the game loop's Update retires
/// it). Also holds the effect switches the quality settings turn: other players' effects, the
/// simplified ("absolute") sync effects and the sync (skill) effects.
/// </summary>
public class ParticleManager : Singleton<ParticleManager>
{
    private readonly MonoBehaviourPool<ParticleInstance> mPool = new MonoBehaviourPool<ParticleInstance>();
    private readonly List<ParticleInstance> mLive = new List<ParticleInstance>();

    private bool mSyncFxOn = true;
    private bool mUseAbsSyncFx;
    private bool mPlayerFxOn = true;

    /// <summary>
    /// A new effect at pos. lowFx asks for the stand-in (fake) effect; mustShow never fakes it.
    /// Otherwise ParticleManagerEx's budget and quality rules decide. weight is the caller's
    /// effect weight (16: a scene effect). Null for an empty name.
    /// </summary>
    public ParticleInstance CreateParticleInstance(string name, Vector3 pos, int weight = 0, bool lowFx = false, EParticleType type = EParticleType.Unknown, bool mustShow = false)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        ParticleManagerEx ex = Singleton<ParticleManagerEx>.GetInstance();
        ParticleInstance p = mPool.GetMonoBehaviour();
        if (p == null)
        {
            return null;
        }
        p.gameObject.SetActive(true);
        p.gameObject.name = name;
        p.particleType = type;
        bool useFake = !mustShow && (lowFx || ex.hasFake(type));
        p.LoadRes(name, useFake);
        p.Pos = pos;
        mLive.Add(p);
        return p;
    }

    /// <summary>Creates the effect (so its resource loads) and hands it back after lifeTime seconds.</summary>
    public ParticleInstance CreateParticleInstanceWithLifeTime(string name, Vector3 pos, float lifeTime)
    {
        ParticleInstance p = CreateParticleInstance(name, pos);
        if (p != null)
        {
            AddFX(p, lifeTime);
        }
        return p;
    }

    /// <summary>Hands an effect back: it stops now (timeOut 0) or after timeOut seconds.</summary>
    public void AddFX(ParticleInstance fx, float timeOut = 0f)
    {
        if (fx == null)
        {
            return;
        }
        Singleton<ParticleManagerEx>.GetInstance().AddRemoveFX(fx, timeOut);
    }

    /// <summary>Retires the handed-back effects whose time has come.</summary>
    public void Update(float deltaTime)
    {
        for (int i = mLive.Count - 1; i >= 0; i--)
        {
            ParticleInstance p = mLive[i];
            // An inactive one went back to a pool already (the effect's own Update may retire it first).
            if (p == null || !p.gameObject.activeSelf)
            {
                mLive.RemoveAt(i);
                continue;
            }
            if (p.RemoveTime >= 0 && p.RemoveTime <= Time.time)
            {
                mLive.RemoveAt(i);
                p.Clear();
                mPool.AddToCache(p);
            }
        }
    }

    public void SwitchSyncFx(bool on)
    {
        mSyncFxOn = on;
    }

    public void SwitchUseAbsSyncFx(bool on)
    {
        mUseAbsSyncFx = on;
    }

    public void SwitchPlayerFx(bool on)
    {
        mPlayerFxOn = on;
    }

    /// <summary>Skill (sync) effects play in full: switched on and not reduced to the simplified ones.</summary>
    public bool IsSyncFxUp()
    {
        return mSyncFxOn && !mUseAbsSyncFx;
    }

    /// <summary>Other players' effects are off: switched off in the settings or effects hidden altogether.</summary>
    public bool IsQualityLevelTypeCloseFx()
    {
        return !mPlayerFxOn || !HardWareQuality.GetFXShow();
    }

    /// <summary>A low-quality device (hardware level 2 and up) shuts the effects flagged for it down.</summary>
    public bool IsLQDeviceToShutDownFx()
    {
        return HardWareQuality.HardWareLevel >= 2;
    }

    /// <summary>
    /// On a device that shuts effects down, an effect other than the player's own, UI or must-play
    /// ones keeps only its root: the child objects are switched off. ignoreLevel (or a better
    /// device) switches them all on.
    /// </summary>
    public void FixFxsActive4Device(GameObject fxObj, EParticleType type, bool ignoreLevel)
    {
        if (fxObj == null)
        {
            return;
        }
        bool reduce = !ignoreLevel && IsLQDeviceToShutDownFx()
            && type != EParticleType.User && type != EParticleType.UI && type != EParticleType.MustPlay;
        foreach (Transform child in fxObj.transform)
        {
            if (child != null)
            {
                child.gameObject.SetActive(!reduce);
            }
        }
    }
}
