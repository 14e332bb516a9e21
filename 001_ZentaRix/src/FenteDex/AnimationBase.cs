using UnityEngine;

using Common;

namespace FenteDex
{
    /// <summary>
    /// How one animation clip is to be played: which clip, at what speed and wrap mode, whether it
    /// may be broken off, and how it blends in.
    /// </summary>
    public class AnimationData
    {
        public string AnimationName = string.Empty;
        public TAnimStateStateId StateID = TAnimStateStateId.UnknownState;
        public bool AnimationBrk = true;
        public float AnimationSpeed = 1f;
        public WrapMode AnimWrapMode = WrapMode.Default;
        public bool IsCrossFade = false;
        public float FadeLength = 0f;
        public bool mIsPlayLastFrame = false;

        public void Reset()
        {
            AnimationName = string.Empty;
            StateID = TAnimStateStateId.UnknownState;
            AnimationBrk = true;
            AnimationSpeed = 1f;
            AnimWrapMode = WrapMode.Default;
            IsCrossFade = false;
            FadeLength = 0f;
            mIsPlayLastFrame = false;
        }
    }

    /// <summary>
    /// Plays clips on one Animation component and keeps track of the clip playing: a clip that
    /// does not loop ends once its length (at its speed) has passed.
    /// </summary>
    public class AnimationBase
    {
        private Animation mAnimation = null;
        private AnimationData mCurrent = null;
        private float mElapsed = 0f;
        private float mSpeed = 1f;
        private bool mPaused = false;
        private bool mPlaying = false;

        public void Init(Animation animation)
        {
            mAnimation = animation;
            Reset();
        }

        public string CurrentAnimName
        {
            get { return mCurrent != null ? mCurrent.AnimationName : string.Empty; }
        }

        /// <summary>
        /// The state of the clip played last (it stays after the clip ends); UnknownState before
        /// any.
        /// </summary>
        public TAnimStateStateId CurrentState
        {
            get { return mCurrent != null ? mCurrent.StateID : TAnimStateStateId.UnknownState; }
        }

        public bool Play(AnimationData data)
        {
            if (data == null || string.IsNullOrEmpty(data.AnimationName))
            {
                return false;
            }
            mCurrent = data;
            mSpeed = data.AnimationSpeed;
            mElapsed = 0f;
            mPaused = false;
            mPlaying = true;
            if (mAnimation != null)
            {
                AnimationState state = mAnimation[data.AnimationName];
                if (state != null)
                {
                    state.speed = mSpeed;
                    if (data.AnimWrapMode != WrapMode.Default)
                    {
                        state.wrapMode = data.AnimWrapMode;
                    }
                    state.time = data.mIsPlayLastFrame ? state.length : 0f;
                }
                mAnimation.Play(data.AnimationName);
            }
            if (data.mIsPlayLastFrame)
            {
                mElapsed = GetAnimLength();
            }
            return true;
        }

        /// <summary>
        /// Advances the clip; a clip that plays once stops when its length has passed, one that
        /// holds its last frame keeps playing on it.
        /// </summary>
        public void OnUpdate()
        {
            if (!mPlaying || mPaused || mCurrent == null)
            {
                return;
            }
            mElapsed += Time.deltaTime * mSpeed;
            WrapMode mode = GetWrapMode();
            if ((mode == WrapMode.Once || mode == WrapMode.Default) && mElapsed >= GetAnimLength())
            {
                Stop();
            }
        }

        public bool IsPalying()
        {
            return mPlaying;
        }

        /// <summary>
        /// Whether another clip may cut the current one off (always, when none plays).
        /// </summary>
        public bool IsBrk()
        {
            return mCurrent == null || !mPlaying || mCurrent.AnimationBrk;
        }

        /// <summary>
        /// The clip's length in seconds, 0 when unknown.
        /// </summary>
        public float GetAnimLength()
        {
            if (mAnimation == null || mCurrent == null)
            {
                return 0f;
            }
            AnimationState state = mAnimation[mCurrent.AnimationName];
            return state != null ? state.length : 0f;
        }

        public void Stop()
        {
            mPlaying = false;
            mPaused = false;
            if (mAnimation != null)
            {
                mAnimation.Stop();
            }
        }

        public void Pause()
        {
            if (!mPlaying)
            {
                return;
            }
            mPaused = true;
            SetStateSpeed(0f);
        }

        public void Continue()
        {
            if (!mPaused)
            {
                return;
            }
            mPaused = false;
            SetStateSpeed(mSpeed);
        }

        /// <summary>
        /// Ends the current clip as if its time were up.
        /// </summary>
        public void TimeOut()
        {
            mElapsed = GetAnimLength();
            Stop();
        }

        public void Reset()
        {
            mCurrent = null;
            mElapsed = 0f;
            mSpeed = 1f;
            mPaused = false;
            mPlaying = false;
        }

        private WrapMode GetWrapMode()
        {
            if (mCurrent.AnimWrapMode != WrapMode.Default)
            {
                return mCurrent.AnimWrapMode;
            }
            AnimationState state = mAnimation != null ? mAnimation[mCurrent.AnimationName] : null;
            return state != null ? state.wrapMode : WrapMode.Default;
        }

        private void SetStateSpeed(float speed)
        {
            if (mAnimation == null || mCurrent == null)
            {
                return;
            }
            AnimationState state = mAnimation[mCurrent.AnimationName];
            if (state != null)
            {
                state.speed = speed;
            }
        }
    }
}
