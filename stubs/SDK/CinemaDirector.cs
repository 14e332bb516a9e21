// Stand-in for Cinema Director (CinemaSuite's cutscene asset for Unity), namespace CinemaDirector. Written from the callers.
// A cutscene plays for Duration seconds of game time, can be paused and stopped, and says when it is paused and finished.
using System;
using UnityEngine;

namespace CinemaDirector
{
	public class CutsceneEventArgs : EventArgs { }

	public delegate void CutsceneHandler(object sender, CutsceneEventArgs e);

	public class Cutscene : MonoBehaviour
	{
		enum State { Inactive, Playing, Paused }

		public float Duration = 30f;
		public bool CanOptimize = true;

		public event CutsceneHandler CutsceneFinished;
		public event CutsceneHandler CutscenePaused;

		[NonSerialized] State mState = State.Inactive;
		[NonSerialized] float mRunningTime = 0f;
		[NonSerialized] bool mOptimized = false;

		// readies the tracks once ahead of playing
		public void Optimize()
		{
			if (CanOptimize) mOptimized = true;
		}

		public void Play()
		{
			if (mState == State.Inactive) mRunningTime = 0f;
			mState = State.Playing;
		}

		public void Pause()
		{
			if (mState != State.Playing) return;
			mState = State.Paused;
			if (CutscenePaused != null) CutscenePaused(this, new CutsceneEventArgs());
		}

		// back to the start, without playing to the end
		public void Stop()
		{
			mState = State.Inactive;
			mRunningTime = 0f;
		}

		void Update()
		{
			if (mState != State.Playing) return;
			mRunningTime += Time.deltaTime;
			if (mRunningTime < Duration) return;
			mRunningTime = Duration;
			mState = State.Inactive;
			if (CutsceneFinished != null) CutsceneFinished(this, new CutsceneEventArgs());
		}
	}

	// a track group that moves one actor of the scene
	public class ActorTrackGroup : MonoBehaviour
	{
		public Transform Actor;
	}

	public class MultiActorTrackGroup : MonoBehaviour { }

	// cutscene events on the timeline
	public class AttachChildEvent : MonoBehaviour { }
	public class SetParent : MonoBehaviour { }
	public class PlayTitleEvent : MonoBehaviour { }

	// an audio item of a cutscene; the game hears through PlayAudioEvent which sound it plays
	public class CinemaAudio : MonoBehaviour
	{
		public delegate void PlayAudioEvent(string audioName);

		PlayAudioEvent mOnPlay;

		public void RegisterPlayAudioEvent(PlayAudioEvent eve) { mOnPlay += eve; }

		public void UnRegisterPlayAudioEvent(PlayAudioEvent eve) { if (mOnPlay != null) mOnPlay -= eve; }
	}
}
