// Stand-in for UnityEngine (Unity's engine API): renderers, materials, shaders, meshes, render and lightmap settings;
// they hold what is set on them and draw nothing. Written from the callers.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7 }
	public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Default = 7 }
	public enum FogMode { Linear = 1, Exponential = 2, ExponentialSquared = 3 }
	public enum ColorSpace { Uninitialized = -1, Gamma = 0, Linear = 1 }
	public enum LightmapsMode { NonDirectional = 0, CombinedDirectional = 1, SeparateDirectional = 2, Single = 0, Dual = 1, Directional = 2 }
	public enum SkinQuality { Auto = 0, Bone1 = 1, Bones2 = 2, Bones4 = 4 }

	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();
		static readonly Dictionary<string, int> s_ids = new Dictionary<string, int>();
		static readonly Dictionary<string, Color> s_globalColors = new Dictionary<string, Color>();

		// no shader files here: a shader is known by its name
		public static Shader Find(string name)
		{
			Shader s;
			// Any name gives a shader in this stub, created on the first request and reused after
			// that. Unity's Shader.Find gives null for a name it does not know.
			if (!s_shaders.TryGetValue(name, out s))
			{
				s = new Shader();
				s.name = name;
				s_shaders[name] = s;
			}
			return s;
		}

		public static int PropertyToID(string name)
		{
			int id;
			if (!s_ids.TryGetValue(name, out id)) s_ids[name] = id = s_ids.Count + 1;
			return id;
		}

		public static void SetGlobalColor(string propertyName, Color color) { s_globalColors[propertyName] = color; }

		public int maximumLOD { get; set; } = -1;
	}

	public class Material : Object
	{
		// properties by Shader.PropertyToID, so names and ids reach the same value
		Dictionary<int, object> m_props = new Dictionary<int, object>();

		public Material(Shader shader) { this.shader = shader; }

		public Material(Material source)
		{
			shader = source.shader;
			renderQueue = source.renderQueue;
			m_props = new Dictionary<int, object>(source.m_props);
		}

		internal override Object CloneObject()
		{
			Material m = (Material)base.CloneObject();
			m.m_props = new Dictionary<int, object>(m_props);
			return m;
		}

		public Shader shader { get; set; }
		public int renderQueue { get; set; } = 2000;
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

		T Get<T>(string name)
		{
			object v;
			return m_props.TryGetValue(Shader.PropertyToID(name), out v) && v is T ? (T)v : default(T);
		}

		public bool HasProperty(string propertyName) { return m_props.ContainsKey(Shader.PropertyToID(propertyName)); }
		public void SetFloat(string propertyName, float value) { m_props[Shader.PropertyToID(propertyName)] = value; }
		public float GetFloat(string propertyName) { return Get<float>(propertyName); }
		public void SetColor(string propertyName, Color color) { m_props[Shader.PropertyToID(propertyName)] = color; }
		public Color GetColor(string propertyName) { return Get<Color>(propertyName); }
		public void SetTexture(string propertyName, Texture texture) { m_props[Shader.PropertyToID(propertyName)] = texture; }
		public Texture GetTexture(string propertyName) { return Get<Texture>(propertyName); }
		public void SetVector(int nameID, Vector4 vector) { m_props[nameID] = vector; }
	}

	// no mesh data is loaded here
	public sealed class Mesh : Object
	{
		public int vertexCount { get { return 0; } }
	}

	public class Renderer : Component
	{
		Material[] m_materials = new Material[0];
		bool m_own;

		public bool enabled { get; set; } = true;

		public Material sharedMaterial
		{
			get { return m_materials.Length > 0 ? m_materials[0] : null; }
			set { if (m_materials.Length == 0) m_materials = new Material[1]; m_materials[0] = value; }
		}

		// the first read gives this renderer its own copies, as Unity does
		public Material material
		{
			get { if (!m_own) Own(); return sharedMaterial; }
			set { sharedMaterial = value; m_own = true; }
		}

		public Material[] materials
		{
			get { if (!m_own) Own(); return (Material[])m_materials.Clone(); }
			set { m_materials = value == null ? new Material[0] : (Material[])value.Clone(); m_own = true; }
		}

		void Own()
		{
			m_own = true;
			for (int i = 0; i < m_materials.Length; i++)
				if (m_materials[i] != null) m_materials[i] = new Material(m_materials[i]) { name = m_materials[i].name + " (Instance)" };
		}
	}

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh { get; set; }
		public Transform[] bones { get; set; } = new Transform[0];
		public SkinQuality quality { get; set; }
		public Bounds localBounds { get; set; }
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public sealed class LineRenderer : Renderer { }
	public sealed class TrailRenderer : Renderer { }

	public sealed class MeshFilter : Component
	{
		public Mesh sharedMesh { get; set; }
	}

	public sealed class LightmapData
	{
		public Texture2D lightmapFar { get; set; }
		public Texture2D lightmapNear { get; set; }
	}

	public sealed class LightProbes : Object { }

	public static class LightmapSettings
	{
		public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
		public static LightmapsMode lightmapsMode { get; set; }
		public static LightProbes lightProbes { get; set; }
		public static ColorSpace bakedColorSpace { get; set; }
	}

	public static class RenderSettings
	{
		public static bool fog { get; set; }
		public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
		public static Color fogColor { get; set; }
		public static float fogDensity { get; set; }
		public static float fogStartDistance { get; set; }
		public static float fogEndDistance { get; set; } = 300f;
		public static Color ambientLight { get; set; }
		public static float haloStrength { get; set; }
		public static float flareStrength { get; set; }
		public static float flareFadeSpeed { get; set; }
		public static Material skybox { get; set; }
	}

	public static class QualitySettings
	{
		public static int antiAliasing { get; set; }
		/// <summary>
		/// This stub only stores the index and changes no other setting (antiAliasing keeps its
		/// value), while Unity applies the chosen level's settings.
		/// </summary>
		public static void SetQualityLevel(int index) { s_level = index; }
		static int s_level;
	}

	public static class StaticBatchingUtility
	{
		// batching only speeds up drawing, and nothing is drawn
		public static void Combine(GameObject[] gos, GameObject staticBatchRoot) { }
	}

	public sealed class Terrain : Component
	{
		// the first Terrain on an active object
		public static Terrain activeTerrain { get { return (Terrain)FindObjectOfType(typeof(Terrain)); } }

		public float heightmapPixelError { get; set; } = 5f;
		public float detailObjectDensity { get; set; } = 1f;
		public float detailObjectDistance { get; set; } = 80f;
		public float treeDistance { get; set; } = 5000f;

		// no height map is loaded: the ground is flat at the terrain's own height
		public float SampleHeight(Vector3 worldPosition) { return 0f; }
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject
		{
			return (T)System.Activator.CreateInstance(typeof(T), true);
		}
	}
}
