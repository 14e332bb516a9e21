using System.Collections.Generic;

using UnityEngine;

using Common;
using MBEHAV;
using T3Sheets;

namespace FenteDex
{
    /// <summary>
    /// Members of CharacterEntity that its other pieces and its users call but no piece holds:
    /// the head bars, the attached entities (mount, magic pet, wing), the pvp side, holding another
    /// character, and the facing and ground-height state.
    /// </summary>
    public partial class CharacterEntity : EntityCL
    {
        protected EnttityBars mBars = null;
        protected MountEntity mMountEntity = null;
        protected MagicPetEntity mMagicPetEntity = null;
        protected WingEntity mWing = null;
        protected List<AttachedFX> mStaticFx = new List<AttachedFX>();
        /// <summary>
        /// The entities attached to the character, one per visual slot plus the extra weapon
        /// slots after them.
        /// </summary>
        protected EntityData[] mChildren = NewChildren();

        /// <summary>
        /// The pvp side: 0 outside pvp, otherwise the side's number; characters on the same
        /// non-zero side are allies.
        /// </summary>
        public uint mPvpClamp = 0;
        public uint mDungeomId = 0;

        protected EMode mTheoreticalMode = EMode.NORMAL;
        protected float mfCurrentGroundHeight = 0f;
        protected int mfFlushGroundHeightInterval = 0;
        protected Vector3 mGroundHeightBasePos = Vector3.zero;
        protected float m_MountRestTime = 0f;
        protected float mPlayReliveEffectTime = 0f;
        protected const float c_play_relive_effect_time = 1f;

        private bool mIsAwalysShow = false;
        private bool mPointRemove = false;

        /// <summary>
        /// Shown whatever the visibility rules say (a couple at their wedding, for one).
        /// </summary>
        public bool IsAwalysShow
        {
            get { return mIsAwalysShow; }
            set { mIsAwalysShow = value; }
        }

        private static EntityData[] NewChildren()
        {
            EntityData[] children = new EntityData[(int)SLOTTYPE.EVisualSlot.NB_SLOT + 2];
            for (int i = 0; i < children.Length; i++)
            {
                children[i] = new EntityData();
            }
            return children;
        }

        public VisualPropertyInfo GetVpInfo()
        {
            return mVpInfo;
        }

        /// <summary>
        /// The name shown for the character: the bars' show name, else the real name.
        /// </summary>
        public string GetShortName()
        {
            if (mBars == null)
            {
                return string.Empty;
            }
            return string.IsNullOrEmpty(mBars.mShowName) ? mBars.mRealName : mBars.mShowName;
        }

        public string GetRealName()
        {
            return mBars != null ? mBars.mRealName : string.Empty;
        }

        public byte GetLevelValue()
        {
            return mLevelValue;
        }

        /// <summary>
        /// The mode the server last set, which the shown mode follows once any transition has
        /// played.
        /// </summary>
        public EMode GetTheoreticalMode()
        {
            return mTheoreticalMode;
        }

        /// <summary>
        /// A pet of the user (whose owner is in slot 0).
        /// </summary>
        public bool IsMyPet()
        {
            PetEntity pet = this as PetEntity;
            return pet != null && pet.mPlayerSlot == 0;
        }

        public bool IsBeHugState()
        {
            return mHugState == HugState.HugState_HoldMe;
        }

        /// <summary>
        /// Starts or ends holding: HoldOther makes this character hold target (and target be held
        /// by it); None lets go of whoever this character held or was held by.
        /// </summary>
        public void ChangeHugState(CharacterEntity target, HugState state)
        {
            if (state == HugState.HugState_None)
            {
                CharacterEntity other = mHugTargetEntity;
                mHugState = HugState.HugState_None;
                mHugTargetEntity = null;
                if (other != null && other.mHugTargetEntity == this)
                {
                    other.mHugState = HugState.HugState_None;
                    other.mHugTargetEntity = null;
                }
                return;
            }
            mHugState = state;
            mHugTargetEntity = target;
            if (state == HugState.HugState_HoldOther && target != null)
            {
                target.mHugState = HugState.HugState_HoldMe;
                target.mHugTargetEntity = this;
            }
        }

        /// <summary>
        /// Marks the time (on Time.time's clock) at which the character is to show dying.
        /// </summary>
        public void SetDeathTime(double time)
        {
            mDeathTime = time;
        }

        /// <summary>
        /// Sets the facing the character turns to, as an angle in degrees around y.
        /// </summary>
        protected void ComputeWantRotation(float org)
        {
            mWantOrg = org;
            mWantRotation = Quaternion.Euler(0, org, 0);
            mWantDir = mWantRotation * Vector3.forward;
        }

        /// <summary>
        /// Set when the character has used up the path point it was walking to, so whoever walks it
        /// along a path gives it the next one.
        /// </summary>
        public void SetPointRemove()
        {
            mPointRemove = true;
        }

        public bool GetPointRemoveFlag()
        {
            return mPointRemove;
        }

        public void ResetPointRemove()
        {
            mPointRemove = false;
        }

        /// <summary>
        /// The animation state the character shows: the one played last. Movement and actions
        /// share one animation channel, so every type gives the same state.
        /// </summary>
        public TAnimStateStateId GetAnimState(TAnimationType type)
        {
            if (mAnimationManager == null || mAnimationManager.CurrentAnim == null)
            {
                return TAnimStateStateId.UnknownState;
            }
            return mAnimationManager.CurrentAnim.CurrentState;
        }
    }
}
