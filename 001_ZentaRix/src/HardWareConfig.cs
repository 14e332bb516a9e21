/*
 * Plain data holders for hardware-dependent quality settings: a top-level config with a resolution
 * scaling factor and lists of CPU and GPU entries, plus containers for per-level quality values
 * and CPU info. The CPU and GPU entry classes tag their fields with XmlAttribute, so XmlSerializer
 * reads them as attributes of each entry element, while untagged public fields map to child
 * elements. The ToString methods only build bracketed debug text and change no state.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

public class ConfHardWareConfig
{
    /// <summary>
    /// Default of 0.8 stays in place when the deserialized data gives no value for this field.
    /// </summary>
    public float ResolutionScaling = 0.8f;
    /// <summary>
    /// Both lists start empty rather than null, so list2string can count them even when no entries
    /// were loaded.
    /// </summary>
    public List<ConfCPUHardWare> CPUHardWare = new List<ConfCPUHardWare>();
    public List<ConfGPUHardWare> GPUHardWare = new List<ConfGPUHardWare>();

    /// <summary>
    /// Wraps the base object text in a labelled form and appends both hardware lists rendered by
    /// list2string.
    /// </summary>
    public string ToString()
    {
        string str = base.ToString();
        int startIndex = str.IndexOf('{') + 1;
        int last = str.LastIndexOf('}');
        // The first format is used only when an opening brace comes before a closing one;
        // otherwise the output carries just the two lists.
        if ((startIndex > 0) && ((last > 0) && (startIndex < last)))
        {
            // For base text "X{a:1}" the slice is "a:1", giving "[ConfHardWareConfig]{a:1,
            // CPUHardWare:[...], GPUHardWare:[...]}".
            object[] args = new object[] { str.Substring(startIndex, last - startIndex), this.list2string(this.CPUHardWare), this.list2string(this.GPUHardWare) };
            return string.Format("[ConfHardWareConfig]{{{0}, CPUHardWare:{1}, GPUHardWare:{2}}}", args);
        }
        object[] objArray2 = new object[] { this.list2string(this.CPUHardWare), this.list2string(this.GPUHardWare) };
        return string.Format("[ConfHardWareConfig]{{CPUHardWare:{0}, GPUHardWare:{1}}}", objArray2);
    }

    /// <summary>
    /// Builds "[e1, e2]" from the elements in index order; an empty list gives "[]" and a null list
    /// throws on list.Count.
    /// </summary>
    public string list2string(IList list)
    {
        int count = list.Count;
        string[] array = new string[count];
        for (int i = 0; i < count; i++)
        {
            // string.Format renders a null element as an empty string, so a two-item list holding
            // null and X yields "[, X]".
            array[i] = string.Format("{0}", list[i]);
        }
        return ("[" + string.Join(", ", array) + "]");
    }
}

/// <summary>
/// One CPU entry as read from XML attributes; a missing attribute leaves the field at null or 0.
/// </summary>
public class ConfCPUHardWare
{
    [XmlAttribute("cpu_name")]
    public string cpu_name;
    [XmlAttribute("level")]
    public int level;
    [XmlAttribute("adjust")]
    public string adjust;

    public string ToString()
    {
        return string.Format("[ConfCPUHardWare]{{cpu_name:{0}, level:{1}, adjust:{2}}}", this.cpu_name, this.level, this.adjust);
    }
}

/// <summary>
/// One GPU entry; each field is filled from the attribute of the same name, and a missing bool
/// attribute stays false.
/// </summary>
public class ConfGPUHardWare
{
    [XmlAttribute("gpu_name")]
    public string gpu_name;
    [XmlAttribute("quality")]
    public int quality;
    [XmlAttribute("change_resolution")]
    public bool change_resolution;
    [XmlAttribute("max_resolution")]
    public int max_resolution;
    [XmlAttribute("adjust")]
    public string adjust;

    public string ToString()
    {
        object[] args = new object[] { this.gpu_name, this.quality, this.change_resolution, this.max_resolution, this.adjust };
        return string.Format("[ConfGPUHardWare]{{gpu_name:{0}, quality:{1}, change_resolution:{2}, max_resolution:{3}, adjust:{4}}}", args);
    }
}

/// <summary>
/// Flat set of quality values with no XML attributes, so serialization maps each public field to a
/// child element of the same name.
/// </summary>
public class QualityInfo
{
    public byte mTerrainPixelError;
    public bool mTerrainDetailObjectDraw;
    public byte mTerrainDetailDistance;
    public byte mTerrainTreeDistance;
    public float mTerrainDetailDensity;
    public float mTerrainLayerCullDistance;
    public float mFlyObjectLayerClipDistance;
    public float mGrassObjectLayerClipDistance;
    public float mMonsterLayerCullDistance;
    public float mNPCLayerCullDistance;
    public float mStaticEffectLayerCullDistance;
    public float mVegetationLayerCullDistance;
    public float mWaterLayerCullDistance;
    public float mAnimationLayerCullDistance;
    public float mSPCLayerCullDistance;
    public int mParticleBalanceCount;
    public int mBubbleChatCount;
    public int mHeadBarCount;
    public int mMaxPlayerCount;
    public int mCurPlayerCount;
    public int mPlayerCountLimit;
    public int mVisibleEntityChangeRate;
    public int mMaxOgreCount;
    public int mCurOgreCount;
    public int mOgreCountLimit;
    public int mMaxPetCount;
    public int mCurPetCount;
    public int mPetCountLimit;
    public int mVisiblePetChangeRate;
    public int mMaxWingCount;
    public bool mPlayFloodlight;
    public bool mShadowQuality;
    public bool mSkyEffectLevel;
    public int mMaxCinemaWeight;
    public bool mIsCinema;
    public int mParticleLevel;
    public bool mIsFxShow;
    public bool mIsFashion;
    public bool mPlayHeightlight;
    public int mMaxAntiAliasing;
    public int mCurAntiAliasing;
    public bool mPlayOtherFx;
    public bool mIsFlyFx;
    public int mMaxEventInvokePF;
    public bool mPlayBuffFx;
    public int mCombineVertexCount;
    public bool mIsShowWing;
}

public class QualityInfoList
{
    public List<QualityInfo> InfoList;
}

/// <summary>
/// Groups the CPU list with the hardware config and a resolution flag so they can travel as one
/// object.
/// </summary>
public class CpuInfoList
{
    public List<CpuInfo> CpuList;
    public ConfHardWareConfig HardWareConfig;
    public bool ResolutionOpen;
}

public class CpuInfo
{
    public string cpuType;
    public string name;
    public int value;
}
