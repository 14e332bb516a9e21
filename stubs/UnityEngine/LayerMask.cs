// Stand-in for UnityEngine (Unity's engine API): layer names and masks. Written from the callers.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct LayerMask
	{
		// Unity's built-in layers; the project's own layer names take the free user slots 8..31 in the order first asked for.
		static readonly string[] names = new string[32];
		static readonly Dictionary<string, int> byName = new Dictionary<string, int>();

		static LayerMask()
		{
			string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };
			for (int i = 0; i < builtIn.Length; i++)
			{
				if (builtIn[i] == null) continue;
				names[i] = builtIn[i];
				byName[builtIn[i]] = i;
			}
		}

		int m_Mask;

		public int value { get { return m_Mask; } set { m_Mask = value; } }

		public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
		public static implicit operator LayerMask(int intVal) { LayerMask m; m.m_Mask = intVal; return m; }

		public static int NameToLayer(string layerName)
		{
			if (string.IsNullOrEmpty(layerName)) return -1;
			lock (byName)
			{
				int layer;
				if (byName.TryGetValue(layerName, out layer)) return layer;
				for (int i = 8; i < 32; i++)
				{
					if (names[i] == null)
					{
						names[i] = layerName;
						byName[layerName] = i;
						return i;
					}
				}
				return -1;
			}
		}
	}
}
