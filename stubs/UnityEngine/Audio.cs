// Stand-in for UnityEngine (Unity's engine API): audio sources, clips and the listener; they hold what is set and sound nothing. Written from the callers.
namespace UnityEngine
{
	public sealed class AudioClip : Object { }

	public sealed class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }

		public void Play() { }
		public void Stop() { }
	}

	public sealed class AudioListener : Behaviour { }
}
