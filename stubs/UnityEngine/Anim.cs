// Stand-in for UnityEngine (Unity's engine API): legacy Animation and its states; no clips are loaded, nothing plays. Written from the callers.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AnimationClip : Object
	{
		// no clip data is loaded: every clip is empty
		public float length { get { return 0f; } }
	}

	// made by an Animation for each of its clips; none are loaded here
	public sealed class AnimationState
	{
		AnimationState() { }

		public AnimationClip clip { get; }
		public string name { get; }
		public float length { get { return 0f; } }
		public float time { get; set; }
		public float speed { get; set; } = 1f;
		public float normalizedTime { get { return 0f; } set { time = 0f; } }
		public WrapMode wrapMode { get; set; }
	}

	// no clips are loaded here, so an Animation holds no states: a name gives null and Play plays nothing
	public sealed class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> m_states = new List<AnimationState>();

		public AnimationState this[string name] { get { return m_states.Find(s => s.name == name); } }

		public AnimationClip GetClip(string name)
		{
			AnimationState s = this[name];
			return s == null ? null : s.clip;
		}

		public bool Play(string animation) { return this[animation] != null; }

		public void Stop() { }

		public IEnumerator GetEnumerator() { return m_states.ToArray().GetEnumerator(); }
	}
}
