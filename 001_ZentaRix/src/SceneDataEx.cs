using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Quality of a scene's resources: the scene config lists one main data file per level.
/// </summary>
public enum ResourceLevel
{
    Low = 0,
    Medium = 1,
    High = 2,
}

/// <summary>
/// A scene's config, read with LitJson from the config text of the scene's name
/// (ResourceConfigManager.GetSceneData): its music, shaders, resource files per quality level,
/// dependencies, lightmaps, render settings, skybox and ambient sounds. The numbers are doubles
/// and ints because LitJson's mapper reads those without custom importers.
/// </summary>
public class SceneDataEx
{
    public string mMusicPath = string.Empty;
    public List<string> mShaderName = new List<string>();
    /// <summary>
    /// The main data file of each quality level.
    /// </summary>
    public List<SceneLevelData> mSceneData = new List<SceneLevelData>();
    /// <summary>
    /// Dependency bundles of the scene, with full textures and with low textures.
    /// </summary>
    public List<string> mProList = new List<string>();
    public List<string> mLowProList = new List<string>();
    public LightMap mLightMap = null;
    public MapRenderSettings mMapRenderSet = null;
    public SkyBoxData skyBoxData = null;
    public List<SceneAudioData> mSceneAudioList = new List<SceneAudioData>();

    /// <summary>
    /// The dependency list to load; the low-texture list when asked and given, else the full one.
    /// </summary>
    public List<string> GetProList(bool lowTexture)
    {
        if (lowTexture && mLowProList != null && mLowProList.Count > 0)
        {
            return mLowProList;
        }
        return mProList ?? new List<string>();
    }

    /// <summary>
    /// The main data file of the level; the nearest lower level when the config has none for it,
    /// the lowest one given when none is lower, empty for no data.
    /// </summary>
    public string GetSceneData(ResourceLevel level)
    {
        if (mSceneData == null)
        {
            return string.Empty;
        }
        SceneLevelData best = null;
        SceneLevelData lowest = null;
        for (int i = 0; i < mSceneData.Count; i++)
        {
            SceneLevelData data = mSceneData[i];
            if (data == null)
            {
                continue;
            }
            if (lowest == null || data.mLevel < lowest.mLevel)
            {
                lowest = data;
            }
            if (data.mLevel <= (int)level && (best == null || data.mLevel > best.mLevel))
            {
                best = data;
            }
        }
        if (best == null)
        {
            best = lowest;
        }
        return best != null ? best.mPath : string.Empty;
    }
}

public class SceneLevelData
{
    public int mLevel;
    public string mPath = string.Empty;
}

public class LightmapDataName
{
    public string lightmapFar = string.Empty;
    public string lightmapNear = string.Empty;
}

public class LightMap
{
    public bool hasLightMap;
    public int bakedColorSpace;
    public int lightmapsMode;
    public LightmapDataName[] lightmaps = new LightmapDataName[0];
    /// <summary>
    /// Not in the config text: the baked probes come with the scene's data when it has any.
    /// </summary>
    public LightProbes lightProbes;
}

public class SceneColor
{
    public double r;
    public double g;
    public double b;
    public double a;
}

public class MapRenderSettings
{
    public bool hasMapSetting;
    public SceneColor ambientLight;
    public double flareFadeSpeed;
    public double flareStrength;
    public bool fog;
    public SceneColor fogColor;
    public double fogDensity;
    public double fogEndDistance;
    public int fogMode;
    public double fogStartDistance;
    public double haloStrength;
}

/// <summary>
/// Texture slots of a material that a low-texture build fills after loading (name of the
/// material property and the texture to put there).
/// </summary>
public class MaterialTextureData
{
    public List<MaterialTexturePropertyData> propertyData = new List<MaterialTexturePropertyData>();
}

public class MaterialTexturePropertyData
{
    public string propertyName = string.Empty;
    public string texturePath = string.Empty;
}

public class SkyBoxData
{
    public string skyboxName = string.Empty;
    public MaterialTextureData MatPropertyData;
}

/// <summary>
/// An ambient sound of the scene, played in a loop at its place while the scene is loaded.
/// </summary>
public class SceneAudioData
{
    public string mAudioName = string.Empty;
    public double mPosX;
    public double mPosY;
    public double mPosZ;
    public int mWeight;
}
