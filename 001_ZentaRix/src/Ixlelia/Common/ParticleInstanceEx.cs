/*
 * Wraps one pooled effect root object whose visual content is loaded by key from ParticleResMgr,
 * or skipped entirely in fake mode. LoadRes requests the object. OnParticleLoaded parents it under
 * the root, gathers its particle, line, trail, weapon-trail, UI-particle and tween components, and
 * replays whichever of Play or Stop was last requested, so callers may call Play before loading
 * finishes. Play and Stop toggle those components and the effect's audio. Update hands the
 * instance back to ParticleManagerEx once RemoveTime passes, and Clear returns the loaded object
 * to the resource cache and resets per-use state so the instance can be reused.
 */
using System;
using UnityEngine;
using Ixlelia.Common;
using Ixlelia.Common.Resource;
using Ixlelia.Common.Utility;

namespace Ixlelia.Common
{
    /// <summary>
    /// Lives on the pooled root object, whose GameObject becomes the parent of the loaded effect
    /// object, so the root can be moved, hidden and reparented whichever effect is loaded.
    /// </summary>
    public class ParticleInstanceEx : MonoBehaviour
    {
        protected GameObject m_Root = null;
        protected Transform m_RootTran = null;

        /// <summary>
        /// Records the last Play or Stop request even while loading or faked, so OnParticleLoaded
        /// can apply it once the object arrives.
        /// </summary>
        protected bool m_PlayFlag = false;
        protected string m_ParticleKey = string.Empty;
        /// <summary>
        /// Component arrays stay null until GetComponents runs after a successful load; Play, Stop,
        /// SetTarget and LookAtTarget check both the array and each element for null.
        /// </summary>
        protected ParticleSystem[] m_ParticleSystem = null;
        /// <summary>
        /// Only the ParticleSystem on the loaded object itself, not its children; Duration and
        /// LifeTime read from it.
        /// </summary>
        protected ParticleSystem m_MainParticleSystem;
        protected UIParticleSystem[] m_UIParticleSystem = null;
        protected LineRenderer[] m_LineRender = null;
        protected ChainLightingFx[] m_ChainLightingFx = null;
        protected TrailRenderer[] m_TrailRender = null;
        protected MeleeWeaponTrail[] m_MeleeWeaponTrail = null;
        protected TweenPosition[] m_TweenPosition = null;
        /// <summary>
        /// Created on the first audible play and reused afterwards; Clear only drops the reference.
        /// </summary>
        protected AudioManager.AudioInof m_AudioInfo = null;

        protected Transform m_CachedWeaponRoot = null;
        protected Transform m_CachedWeaponTipEnd = null;
        protected Transform m_CachedWeaponTipStart = null;

        protected GameObject m_ParticleObj = null;

        /// <summary>
        /// m_UseFake marks an effect that never loads an object, m_Loaded is set on fake setup or
        /// when a load callback is accepted, and m_Failed when that callback delivered no object.
        /// ParticleManagerEx reads m_Failed and m_UseFake to pick a counter.
        /// </summary>
        protected bool m_UseFake = false;
        protected bool m_Loaded = false;
        protected bool m_Failed = false;

        /// <summary>
        /// Layer applied to the loaded object on arrival, so SetLayer can be called before loading
        /// completes.
        /// </summary>
        protected int m_Layer = LayerMask.NameToLayer("Default");

        protected string m_AudioName = string.Empty;

        /// <summary>
        /// m_PlayTime is the Time.time of the last full Play, used by RemainTime; m_RemoveTime is
        /// the Time.time at which Update recycles the instance, and any negative value means no
        /// removal is scheduled.
        /// </summary>
        protected float m_PlayTime = 0;
        protected float m_RemoveTime = -1;

        protected EParticleType mParticleType;

        /// <summary>
        /// Lazily caches the component's own GameObject; rootTran does the same for its Transform.
        /// </summary>
        protected GameObject root
        {
            get
            {
                if (m_Root == null)
                {
                    m_Root = this.gameObject;
                }
                return m_Root;
            }
        }

        public Transform rootTran
        {
            get
            {
                if (null == m_RootTran && null != root)
                {
                    m_RootTran = root.transform;
                }
                return m_RootTran;
            }
        }

        public string particleKey
        {
            get { return this.m_ParticleKey; }
        }

        public EParticleType particleType
        {
            get { return mParticleType; }
            set { mParticleType = value; }
        }

        public bool useFake
        {
            get { return this.m_UseFake; }
        }

        public bool loadFailed
        {
            get { return this.m_Failed; }
        }

        public bool playFlag
        {
            get { return this.m_PlayFlag; }
        }

        public string audioName
        {
            get { return this.m_AudioName; }
            set { this.m_AudioName = value; }
        }

        /// <summary>
        /// Sets the intent flag before any early return, so a Play issued while unloaded takes
        /// effect when OnParticleLoaded replays it. Fake or unloaded instances, and those with no
        /// object, do nothing else.
        /// </summary>
        public void Play()
        {
            this.m_PlayFlag = true;

            if (m_Loaded == false || m_UseFake)
            {
                return;
            }

            if (m_ParticleObj == null)
            {
                return;
            }

            // User effects pass true when the user controller says to ignore the user FX level;
            // every other case passes false.
            if (particleType == EParticleType.User && FenteDex.UserController.IsIgnoreUserFxLevel)
            {
                FenteDex.Singleton<ParticleManager>.GetInstance().FixFxsActive4Device(m_ParticleObj, mParticleType, true);
            }
            else
            {
                FenteDex.Singleton<ParticleManager>.GetInstance().FixFxsActive4Device(m_ParticleObj, mParticleType, false);
            }

            // Reactivates a hidden root so the effect plays even after SetActive(false).
            if (rootTran != null && rootTran.gameObject.activeSelf == false)
            {
                rootTran.gameObject.SetActive(true);
            }

            if (m_ParticleSystem != null)
            {
                for (int i = m_ParticleSystem.Length - 1; i >= 0; --i)
                {
                    if (m_ParticleSystem[i] == null)
                        continue;
                    // Emission is switched back on because Stop only disables it; Play(true) also
                    // restarts child systems.
                    m_ParticleSystem[i].enableEmission = true;
                    m_ParticleSystem[i].Play(true);
                }
            }

            if (m_ChainLightingFx != null)
            {
                for (int i = 0; i < m_ChainLightingFx.Length; ++i)
                {
                    if (m_ChainLightingFx[i] == null)
                        continue;
                    m_ChainLightingFx[i].enabled = true;
                }
            }

            if (m_LineRender != null)
            {
                for (int i = 0; i < m_LineRender.Length; ++i)
                {
                    if (m_LineRender[i] == null)
                        continue;
                    m_LineRender[i].enabled = true;
                }
            }

            if (m_TrailRender != null)
            {
                for (int i = 0; i < m_TrailRender.Length; ++i)
                {
                    if (m_TrailRender[i] == null)
                        continue;
                    m_TrailRender[i].enabled = true;
                }
            }

            if (m_MeleeWeaponTrail != null)
            {
                for (int i = 0; i < m_MeleeWeaponTrail.Length; i++)
                {
                    if (m_MeleeWeaponTrail[i] != null)
                        m_MeleeWeaponTrail[i].Play();
                }
            }

            if (m_UIParticleSystem != null)
            {
                for (int i = 0; i < m_UIParticleSystem.Length; ++i)
                {
                    if (m_UIParticleSystem[i] != null)
                    {
                        m_UIParticleSystem[i].enabled = true;
                    }
                }
            }

            if (m_TweenPosition != null)
            {
                for (int i = 0; i < m_TweenPosition.Length; ++i)
                {
                    if (m_TweenPosition[i] != null)
                    {
                        // Each tween is rewound before playing forward, so a replay starts from
                        // its first position rather than where the last run stopped.
                        m_TweenPosition[i].enabled = true;
                        m_TweenPosition[i].ResetToBeginning();
                        m_TweenPosition[i].PlayForward();
                    }
                }
            }

            // Start time for RemainTime.
            this.m_PlayTime = Time.time;

            PlayFxAudio();
        }

        /// <summary>
        /// Mirrors Play but disables emission instead of stopping the particle systems, so
        /// particles already emitted finish their lifetime while no new ones appear. It also stops
        /// the attached audio. It neither deactivates the root nor changes m_PlayTime.
        /// </summary>
        public void Stop()
        {
            this.m_PlayFlag = false;

            if (m_Loaded == false || m_UseFake)
            {
                return;
            }

            if (m_ParticleSystem != null)
            {
                for (int i = m_ParticleSystem.Length - 1; i >= 0; --i)
                {
                    if (m_ParticleSystem[i] == null)
                        continue;
                    m_ParticleSystem[i].enableEmission = false;
                }
            }

            if (m_ChainLightingFx != null)
            {
                for (int i = m_ChainLightingFx.Length - 1; i >= 0; --i)
                {
                    if (m_ChainLightingFx[i] == null)
                        continue;
                    m_ChainLightingFx[i].enabled = false;
                }
            }

            if (m_LineRender != null)
            {
                for (int i = 0; i < m_LineRender.Length; ++i)
                {
                    if (m_LineRender[i] == null)
                        continue;
                    m_LineRender[i].enabled = false;
                }
            }

            if (m_TrailRender != null)
            {
                for (int i = m_TrailRender.Length - 1; i >= 0; --i)
                {
                    if (m_TrailRender[i] == null)
                        continue;
                    m_TrailRender[i].enabled = false;
                }
            }

            if (m_MeleeWeaponTrail != null)
            {
                for (int i = 0; i < m_MeleeWeaponTrail.Length; i++)
                {
                    if (m_MeleeWeaponTrail[i] != null)
                        m_MeleeWeaponTrail[i].Stop();
                }
            }

            if (m_UIParticleSystem != null)
            {
                for (int i = 0; i < m_UIParticleSystem.Length; ++i)
                {
                    if (m_UIParticleSystem[i] != null)
                    {
                        m_UIParticleSystem[i].enabled = false;
                    }
                }
            }

            if (m_TweenPosition != null)
            {
                for (int i = 0; i < m_TweenPosition.Length; ++i)
                {
                    if (m_TweenPosition[i] != null)
                    {
                        m_TweenPosition[i].enabled = false;
                    }
                }
            }

            if (m_AudioInfo != null)
            {
                m_AudioInfo.StopAudio();
            }
        }

        /// <summary>
        /// Skipped while the AudioManager reports paused audio, when there is no audio name, or
        /// when the root is inactive. The first call creates an audio info at the root position
        /// with lifetime -1 and makes it follow the root; later calls replay that same info.
        /// </summary>
        internal void PlayFxAudio()
        {
            bool isAudioPause = FenteDex.Singleton<AudioManager>.GetInstance().IsAudioPause();

            if (isAudioPause)
            {
                return;
            }

            if (string.IsNullOrEmpty(m_AudioName) || rootTran == null || rootTran.gameObject.activeSelf == false)
            {
                return;
            }

            Vector3 pos = rootTran.position;

            if (m_AudioInfo != null)
            {
                m_AudioInfo.PlayAudio(false, 0f);
            }
            else
            {
                m_AudioInfo = FenteDex.Singleton<AudioManager>.GetInstance().CreateAudioInfoWithLifeTime(m_AudioName, pos, -1f, 16);
                if (m_AudioInfo != null)
                {
                    m_AudioInfo.Follow(rootTran);
                    m_AudioInfo.PlayAudio(false, 0f);
                }
            }
        }

        /// <summary>
        /// Polls the removal time set by ParticleManagerEx.AddRemoveFX. AddCache clears the
        /// instance, and while ParticleResMgr.s_playing is set Clear resets m_RemoveTime to -1, so
        /// the recycle is requested once. Example: RemoveTime 102 and Time.time 102.01 recycles on
        /// that frame.
        /// </summary>
        void Update()
        {
            if (m_RemoveTime < 0)
                return;

            if (m_RemoveTime <= Time.time)
            {
                FenteDex.Singleton<ParticleManagerEx>.GetInstance().AddCache(this);
            }
        }

        /// <summary>
        /// Destroying the object runs Clear so that, while ParticleResMgr.s_playing is set, its
        /// counter entry and loaded object are released.
        /// </summary>
        void OnDestroy()
        {
            Clear();
        }

        /// <summary>
        /// Releases one use of the instance. Counter removal comes before the flags are reset
        /// because ParticleManagerEx picks the counter from loadFailed and useFake. With recycleObj
        /// true the loaded object goes back to ParticleResMgr's cache under the old key. When
        /// ParticleResMgr.s_playing is false nothing is done.
        /// </summary>
        internal void Clear(bool recycleObj = true)
        {
            if (ParticleResMgr.s_playing == false)
                return;

            FenteDex.Singleton<ParticleManagerEx>.GetInstance().RemoveFromParticleCounter(this);

            if (recycleObj && m_ParticleObj != null)
            {
                MonoBehaviourSingle<ParticleResMgr>.GetInstance().AddCache(m_ParticleKey, m_ParticleObj);
                m_ParticleObj = null;
            }

            m_AudioInfo = null;

            this.m_ParticleKey = string.Empty;
            this.m_UseFake = false;
            this.m_Loaded = false;
            this.m_Failed = false;
            this.m_Layer = LayerMask.NameToLayer("Default");

            this.m_AudioName = string.Empty;

            this.m_PlayTime = 0;
            this.m_RemoveTime = -1;
        }

        /// <summary>
        /// Starts one use under the given key; an empty key changes nothing. The key is stored
        /// before the root check because OnParticleLoaded accepts only callbacks whose key still
        /// matches. In fake mode no request is made and the instance counts as loaded with no
        /// object, so Play and Stop just record the flag.
        /// </summary>
        internal void LoadRes(string key, bool useFake)
        {
            if (string.IsNullOrEmpty(key))
            {
                return;
            }

            m_ParticleKey = key;

            if (null == this.root)
                return;

            this.root.name = key;

            m_UseFake = useFake;
            if (m_AudioInfo != null)
            {
                // An existing audio info is made to follow the root again.
                m_AudioInfo.Follow(root.transform);
            }
            if (!m_UseFake)
            {
                MonoBehaviourSingle<ParticleResMgr>.GetInstance().LoadRes(key, new ParticleComplete(this.OnParticleLoaded));
            }
            else
            {
                m_Loaded = true;
            }
        }

        /// <summary>
        /// A stale result goes straight back to the cache: an empty key, a key other than the
        /// current one, an inactive instance, or one already loaded. Example: LoadRes("a"), then
        /// Clear and LoadRes("b") before "a" arrives; the "a" object is cached and only "b" is
        /// used.
        /// </summary>
        protected void OnParticleLoaded(string key, GameObject gObj)
        {
            if (string.IsNullOrEmpty(key) || !string.Equals(key, m_ParticleKey) || this.gameObject.activeSelf == false || m_Loaded == true)
            {
                MonoBehaviourSingle<ParticleResMgr>.GetInstance().AddCache(key, gObj);
                return;
            }

            m_Loaded = true;

            // A real load that produced no object is marked failed and moved to
            // ParticleManagerEx's failed counter; Play then stays a no-op since m_ParticleObj
            // remains null.
            if (m_UseFake == false && gObj == null)
            {
                m_Failed = true;
                FenteDex.Singleton<ParticleManagerEx>.GetInstance().ChangeCounterToFake(this);
                return;
            }

            if (m_UseFake || gObj == null || rootTran == null)
            {
                return;
            }

            this.m_ParticleObj = gObj;

            Transform tran = this.m_ParticleObj.transform;
            // Parents the object under the root and resets its local transform so the effect sits
            // exactly at the root's pose; the stored layer is applied next.
            tran.parent = rootTran;
            tran.localPosition = Vector3.zero;
            tran.localScale = Vector3.one;
            tran.localEulerAngles = Vector3.zero;

            ObjectCommon.SetObjectAndChildrenLayer(gObj, m_Layer);

            // Components must be gathered before replaying the last request, since Play and Stop
            // work only on these arrays.
            this.GetComponents();

            if (m_PlayFlag == true)
            {
                Play();
            }
            else
            {
                Stop();
            }
        }

        /// <summary>
        /// Searches include inactive children, so components under disabled sub-objects are still
        /// found and controlled.
        /// </summary>
        protected void GetComponents()
        {
            if (m_ParticleObj == null)
                return;

            m_ParticleSystem = m_ParticleObj.GetComponentsInChildren<ParticleSystem>(true);
            m_MainParticleSystem = m_ParticleObj.GetComponent<ParticleSystem>();
            m_LineRender = m_ParticleObj.GetComponentsInChildren<LineRenderer>(true);
            m_ChainLightingFx = m_ParticleObj.GetComponentsInChildren<ChainLightingFx>(true);
            m_TrailRender = m_ParticleObj.GetComponentsInChildren<TrailRenderer>(true);
            m_MeleeWeaponTrail = m_ParticleObj.GetComponentsInChildren<MeleeWeaponTrail>(true);
            m_TweenPosition = m_ParticleObj.GetComponentsInChildren<TweenPosition>(true);
            m_UIParticleSystem = m_ParticleObj.GetComponentsInChildren<UIParticleSystem>(true);
        }

        /// <summary>
        /// Parents the root directly to weaponRoot at offset and caches the three transforms.
        /// Weapon trails get weaponStart as head and weaponEnd as end, and only when the component
        /// arrays exist, which happens after a real load has completed.
        /// </summary>
        public void AttachToWeapon(Transform weaponRoot, Transform weaponStart, Transform weaponEnd, Vector3 offset)
        {
            if (weaponRoot == null || rootTran == null)
                return;

            rootTran.parent = weaponRoot;
            rootTran.localPosition = offset;
            rootTran.localScale = Vector3.one;

            m_CachedWeaponRoot = weaponRoot;
            m_CachedWeaponTipEnd = weaponEnd;
            m_CachedWeaponTipStart = weaponStart;

            if (m_MeleeWeaponTrail != null)
                AttachMeleeWeaponTrail(weaponRoot, weaponStart, weaponEnd);
        }

        /// <summary>
        /// Looks up children by name under weaponRoot. Without an HP_FX child nothing changes.
        /// Without both TipStart and TipEnd the root is still parented to HP_FX, but no tips are
        /// cached and no trail is set up. Here TipEnd is passed as the trail head and TipStart as
        /// its end.
        /// </summary>
        public void AttachToWeapon(Transform weaponRoot, Vector3 offset)
        {
            if (weaponRoot == null || rootTran == null)
                return;

            Transform HP_FX = weaponRoot.FindChild("HP_FX");

            if (HP_FX == null)
                return;

            rootTran.parent = HP_FX;
            rootTran.localPosition = offset;
            rootTran.localScale = Vector3.one;

            Transform tipStart = weaponRoot.FindChild("TipStart");
            Transform tipEnd = weaponRoot.FindChild("TipEnd");

            if (tipStart == null || tipEnd == null)
                return;

            m_CachedWeaponRoot = HP_FX;
            m_CachedWeaponTipEnd = tipEnd;
            m_CachedWeaponTipStart = tipStart;

            if (m_MeleeWeaponTrail != null)
                AttachMeleeWeaponTrail(HP_FX, tipEnd, tipStart);
        }

        /// <summary>
        /// Gives each trail the weapon transform and the two tip transforms.
        /// </summary>
        void AttachMeleeWeaponTrail(Transform tfWeapon, Transform tfHead, Transform tfEnd)
        {
            if (m_MeleeWeaponTrail == null)
                return;

            for (int i = 0; i < m_MeleeWeaponTrail.Length; i++)
                m_MeleeWeaponTrail[i].Init(tfWeapon, tfHead, tfEnd);
        }

        /// <summary>
        /// These transform accessors fall back to identity, zero or unit scale when the root is
        /// missing, and their setters are then ignored.
        /// </summary>
        public Quaternion LocalRotate
        {
            get
            {
                return (rootTran != null) ? (rootTran.localRotation) : (Quaternion.identity);
            }
            set
            {
                if (null != rootTran)
                {
                    rootTran.localRotation = value;
                }
            }
        }

        public Quaternion Rotate
        {
            get
            {
                return (rootTran != null) ? (rootTran.rotation) : (Quaternion.identity);
            }
            set
            {
                if (null != rootTran)
                {
                    rootTran.rotation = value;
                }
            }
        }

        public Vector3 LocalPos
        {
            get
            {
                return (rootTran != null) ? (rootTran.localPosition) : (Vector3.zero);
            }
            set
            {
                if (null != rootTran)
                {
                    rootTran.localPosition = value;
                }
            }
        }

        public Vector3 Pos
        {
            get
            {
                return (rootTran != null) ? (rootTran.position) : (Vector3.zero);
            }
            set
            {
                if (null != rootTran)
                {
                    rootTran.position = value;
                }
            }
        }

        public Vector3 LocalScale
        {
            get
            {
                return (rootTran != null) ? (rootTran.localScale) : (Vector3.one);
            }
            set
            {
                if (null != rootTran)
                {
                    rootTran.localScale = value;
                }
            }
        }

        /// <summary>
        /// Reparents the root and resets it to the parent's origin, rotation and unit scale; a null
        /// parent moves it to the scene root with those local values.
        /// </summary>
        public void Parent(Transform parentTrans)
        {
            if (null != rootTran)
            {
                rootTran.parent = parentTrans;
                rootTran.localPosition = Vector3.zero;
                rootTran.localRotation = Quaternion.identity;
                rootTran.localScale = Vector3.one;
            }
        }

        /// <summary>
        /// Both read the main particle system only, so they return 0 for fake, failed or unloaded
        /// effects and for objects with no ParticleSystem of their own.
        /// </summary>
        public float Duration
        {
            get { return (m_MainParticleSystem != null) ? (m_MainParticleSystem.duration) : (0f); }
        }

        public float LifeTime
        {
            get { return (m_MainParticleSystem != null) ? (m_MainParticleSystem.startLifetime) : (0f); }
        }

        /// <summary>
        /// Duration plus start lifetime minus the time since Play. Example: Duration 2, LifeTime 1,
        /// played at 10, now 11.5 gives 1.5. It goes negative once exceeded, and is 0 only while
        /// Time.time has not passed m_PlayTime, such as in the frame of Play.
        /// </summary>
        public float RemainTime
        {
            get
            {
                return (m_PlayTime < Time.time) ? (Duration + LifeTime - (Time.time - m_PlayTime)) : (0f);
            }
        }

        public float RemoveTime
        {
            get { return m_RemoveTime; }
            set { m_RemoveTime = value; }
        }

        /// <summary>
        /// Acts only on a change. Activating replays the effect through Play, while deactivating
        /// just hides the root and leaves the play flag unchanged.
        /// </summary>
        public void SetActive(bool active)
        {
            if (rootTran == null || rootTran.gameObject.activeSelf == active)
                return;
            rootTran.gameObject.SetActive(active);
            if (active)
            {
                Play();
            }
        }

        /// <summary>
        /// Stores the layer for a later load and applies it now to the root and every child,
        /// including any loaded object.
        /// </summary>
        public void SetLayer(int layer)
        {
            if (null == root)
                return;

            m_Layer = layer;
            ObjectCommon.SetObjectAndChildrenLayer(root, layer);
        }

        public int GetLayer()
        {
            if (null == root)
                return 0;
            return root.layer;
        }

        /// <summary>
        /// 设置目标点
        /// </summary>
        /// <param name="target"></param>
        public void SetTarget(Vector3 target)
        {
            // Does nothing until a real load has gathered chain lighting components.
            if (m_ChainLightingFx != null)
            {
                for (int i = m_ChainLightingFx.Length - 1; i >= 0; --i)
                {
                    if (m_ChainLightingFx[i] == null)
                        continue;
                    m_ChainLightingFx[i].SetChainTarget(target);
                }
            }
        }

        /// <summary>
        /// Turns the root toward the point. With onlyParent false, each particle system transform,
        /// nested ones included, is also aimed at the same world point.
        /// </summary>
        public void LookAtTarget(Vector3 worldPosTarget, bool onlyParent)
        {
            if (null != rootTran)
            {
                rootTran.LookAt(worldPosTarget);
            }
            if (false == onlyParent && null != m_ParticleSystem)
            {
                for (int i = m_ParticleSystem.Length - 1; i >= 0; --i)
                {
                    if (m_ParticleSystem[i] == null)
                        continue;
                    m_ParticleSystem[i].transform.LookAt(worldPosTarget);
                }
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first match wins: mustPlay, null, user, own pet,
        /// player, pet, then monster or NPC, else Other. Example: a null character with mustPlay
        /// true still yields MustPlay.
        /// </summary>
        public static EParticleType GetCreatorType(FenteDex.CharacterEntity character, bool mustPlay = false)
        {
            if (true == mustPlay)//内部强制播放
            {
                return EParticleType.MustPlay;
            }

            if (null == character)
                return EParticleType.Unknown;

            if (true == character.IsUser())
                return EParticleType.User;

            if (true == character.IsMyPet())
                return EParticleType.UserPet;

            if (true == character.IsPlayer())
                return EParticleType.Player;

            if (true == character.IsPet())
                return EParticleType.PlayerPet;

            if (true == character.IsMonster() || true == character.IsNPC())
                return EParticleType.Monster;

            return EParticleType.Other;
        }
    }
}
