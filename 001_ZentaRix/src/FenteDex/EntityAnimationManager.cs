using UnityEngine;

using Common;
using T3Sheets;

namespace FenteDex
{
    /// <summary>
    /// Plays an entity's animations from its animation sheet entries. A clip asked for while the
    /// current one may not be broken off waits as the next clip, which PlayNextAnim starts.
    /// </summary>
    public class EntityAnimationManager
    {
        private const float FORCED_FADE_LENGTH = 0.3f;

        private AnimationBase mCurrentAnim = null;
        private AnimationData mNextAnim = null;

        public AnimationBase CurrentAnim
        {
            get { return mCurrentAnim; }
        }

        /// <summary>
        /// Binds to the Animation component on the entity's object (or below it).
        /// </summary>
        public void OnInit(EntityCL owner, GameObject obj)
        {
            mNextAnim = null;
            Animation animation = obj != null ? obj.GetComponentInChildren<Animation>() : null;
            mCurrentAnim = new AnimationBase();
            mCurrentAnim.Init(animation);
        }

        /// <summary>
        /// Plays the sheet entry's clip. The wrap mode given wins over the sheet's unless it is
        /// Default; a forced cross-fade blends over 0.3 s. Returns false without a clip to play, or
        /// when the clip had to wait for the current one.
        /// </summary>
        public bool playAnim(CAnimationNameSheet sheet, TAnimStateStateId animState, float speed, WrapMode wrapMode, EAnimCrossFadeType type, bool playLastFrame)
        {
            if (sheet == null || mCurrentAnim == null)
            {
                return false;
            }
            AnimationData data = new AnimationData();
            data.AnimationName = sheet.AnimaitonName;
            data.AnimationBrk = sheet.BrkPlaying;
            data.AnimationSpeed = sheet.AnimationSpeed * speed;
            data.StateID = animState;
            data.AnimWrapMode = wrapMode != WrapMode.Default ? wrapMode : sheet.AnimWrapMode;
            if (type == EAnimCrossFadeType.Default)
            {
                data.IsCrossFade = sheet.IsCrossFade;
                if (sheet.FadeLength > 0)
                {
                    data.FadeLength = sheet.FadeLength;
                }
            }
            else
            {
                data.IsCrossFade = type == EAnimCrossFadeType.True;
                data.FadeLength = data.IsCrossFade ? FORCED_FADE_LENGTH : 0f;
            }
            data.mIsPlayLastFrame = playLastFrame;

            if (!mCurrentAnim.IsBrk())
            {
                mNextAnim = data;
                return false;
            }
            mNextAnim = null;
            return mCurrentAnim.Play(data);
        }

        /// <summary>
        /// Starts the clip that waited; false when none did.
        /// </summary>
        public bool PlayNextAnim()
        {
            if (mNextAnim == null || mCurrentAnim == null)
            {
                return false;
            }
            AnimationData next = mNextAnim;
            mNextAnim = null;
            return mCurrentAnim.Play(next);
        }

        public bool IsAnimationPlaying()
        {
            return mCurrentAnim != null && mCurrentAnim.IsPalying();
        }

        public void OnUpdate()
        {
            if (mCurrentAnim != null)
            {
                mCurrentAnim.OnUpdate();
            }
        }

        public void Reset()
        {
            mNextAnim = null;
            if (mCurrentAnim != null)
            {
                mCurrentAnim.Reset();
            }
        }
    }
}
