// Stand-in for UnityEngine (Unity's engine API): particle systems; they hold what is set and emit nothing. Written from the callers.
namespace UnityEngine
{
	public sealed class ParticleSystem : Component
	{
		public void Play() { }
		// withChildren: the child systems too (there is nothing to emit here either way)
		public void Play(bool withChildren) { }
		public void Stop() { }
		public void Stop(bool withChildren) { }
		public void Clear() { }

		public bool enableEmission { get; set; } = true;
		public float duration { get; set; } = 5f;
		public float startLifetime { get; set; } = 5f;
	}
}
