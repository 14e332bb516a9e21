// Stand-in for UnityEngine (Unity's engine API): random numbers. Written from the callers.
namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random rng = new System.Random();

		static float Next01() { lock (rng) { return (float)rng.NextDouble(); } }

		// In [0, 1], both ends included.
		public static float value { get { lock (rng) { return (float)(rng.Next(0, 16777217) / 16777216.0); } } }

		// Float: in [min, max]. Int: in [min, max), or min when max <= min.
		public static float Range(float min, float max) { return min + (max - min) * value; }
		public static int Range(int min, int max)
		{
			if (max <= min) return min;
			lock (rng) { return rng.Next(min, max); }
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				while (true)
				{
					Vector3 v = new Vector3(Next01() * 2f - 1f, Next01() * 2f - 1f, Next01() * 2f - 1f);
					if (v.sqrMagnitude <= 1f) return v;
				}
			}
		}
	}
}
