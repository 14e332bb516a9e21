// Stand-in for UnityEngine (Unity's engine API): legacy Animation and its states; they hold what is set and play nothing. Written from the callers.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AnimationClip : Object
	{
		public float length { get; set; }
		public WrapMode wrapMode { get; set; }
	}

	public sealed class AnimationState
	{
		internal AnimationState(AnimationClip clip, string name)
		{
			this.clip = clip;
			this.name = name;
		}

		public AnimationClip clip { get; private set; }
		public string name { get; private set; }
		public float length { get { return clip == null ? 0f : clip.length; } }
		public float time { get; set; }
		public float speed { get; set; } = 1f;
		public float normalizedTime
		{
			get { return length > 0f ? time / length : 0f; }
			set { time = value * length; }
		}
		public WrapMode wrapMode { get; set; }
	}

	public sealed class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> m_states = new List<AnimationState>();
		string m_playing;

		public AnimationClip clip { get; set; }
		public WrapMode wrapMode { get; set; }
		public bool isPlaying { get { return m_playing != null; } }

		// a clip name that was never added gives null, as in Unity
		public AnimationState this[string name] { get { return m_states.Find(s => s.name == name); } }

		public void AddClip(AnimationClip clip, string newName)
		{
			m_states.RemoveAll(s => s.name == newName);
			m_states.Add(new AnimationState(clip, newName));
		}

		public AnimationClip GetClip(string name)
		{
			AnimationState s = this[name];
			return s == null ? null : s.clip;
		}

		public bool Play()
		{
			if (clip == null) return false;
			AnimationState s = m_states.Find(x => x.clip == clip);
			return s != null && Play(s.name);
		}

		public bool Play(string animation)
		{
			AnimationState s = this[animation];
			if (s == null) return false;
			s.time = 0f;
			m_playing = animation;
			return true;
		}

		public void Stop() { m_playing = null; }

		public bool IsPlaying(string name) { return m_playing == name; }

		public IEnumerator GetEnumerator() { return m_states.ToArray().GetEnumerator(); }
	}
}
