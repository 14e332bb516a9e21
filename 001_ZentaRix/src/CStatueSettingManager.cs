/*
 * Loads an XML config into one CStatueScaleConfig that holds per-sheet scale entries and per-role
 * avatar camera entries. Init must run first: it registers LoadStatueScaleConfig and Clear with
 * the config loader under the statue config ID, and the loader later calls them with the XML text
 * or to drop the data. Every lookup is a linear scan that returns the first match. Until a load
 * succeeds, lookups return null, or a factor of 1.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
using FenteDex;
using Assets.Scripts.Logic.Utility;

public class CStatueSettingManager : Singleton<CStatueSettingManager>
{
    #region Definition
    /// <summary>
    /// One role's scale factor, read from the factor and role attributes of a sub_statue_scale
    /// element.
    /// </summary>
    public class CSubStatueScale
    {
        [XmlAttribute("factor")]
        public float factor;
        [XmlAttribute("role")]
        public int role;
    }

    public class CStatueScale
    {
        [XmlAttribute("sheet_name")]
        public string sheet_name;
        /// <summary>
        /// bottom_sheet and default_dialog have no Xml attribute, so XmlSerializer maps them from
        /// child elements with the same names.
        /// </summary>
        public string bottom_sheet;
        public string default_dialog;
        [XmlElement(ElementName = "sub_statue_scale")]
        public List<CSubStatueScale> scaleList = new List<CSubStatueScale>();

        /// <summary>
        /// Returns the factor of the first non-null entry whose role matches. A null or empty list,
        /// or no match, gives 1. For example, entries (role 2, 1.5) and (role 2, 0.8) give 1.5 for
        /// role 2, and 1 for role 3.
        /// </summary>
        public float GetStatueScale(int role)
        {
            if (scaleList == null || scaleList.Count == 0)
            {
                return 1;
            }
            CSubStatueScale cStatueScale = null;
            for (int i = 0; i < scaleList.Count; i++)
            {
                cStatueScale = scaleList[i];
                if (cStatueScale == null || cStatueScale.role != role)
                {
                    continue;
                }
                return cStatueScale.factor;
            }
            return 1;
        }
    }

    /// <summary>
    /// Camera settings for one role. rotation and position are text that GetFloatArr turns into
    /// three floats; they are parsed on first use into rot and pos.
    /// </summary>
    public class CStatueAvatarCameraCfg
    {
        [XmlAttribute("role")]
        public int role;
        [XmlAttribute("size")]
        public float size;
        [XmlAttribute("rotation")]
        public string rotation = string.Empty;
        [XmlAttribute("position")]
        public string position = string.Empty;

        /// <summary>
        /// Vector3.zero means "not parsed yet", so a value that really parses to (0,0,0) is parsed
        /// again on every call.
        /// </summary>
        Vector3 pos = Vector3.zero;
        Vector3 rot = Vector3.zero;

        /// <summary>
        /// Returns the cached vector once it is non-zero. Otherwise it parses position and fills
        /// pos only when exactly three floats come back, so a null result, or one with two or four
        /// floats, leaves zero.
        /// </summary>
        public Vector3 GetPos()
        {
            if (pos != Vector3.zero || string.IsNullOrEmpty(position) )
            {
                return pos;
            }
            float[] posArr = BattleModule.BattleAsset.GetFloatArr(position);
            if (posArr == null || posArr.Length != 3)
            {
                return pos;
            }
            pos.x = posArr[0];
            pos.y = posArr[1];
            pos.z = posArr[2];
            return pos;
        }

        /// <summary>
        /// Same lazy parse as GetPos, applied to the rotation text and rot.
        /// </summary>
        public Vector3 GetRot()
        {
            if (rot != Vector3.zero || string.IsNullOrEmpty(rotation))
            {
                return rot;
            }
            float[] rotArr = BattleModule.BattleAsset.GetFloatArr(rotation);
            if (rotArr == null || rotArr.Length != 3)
            {
                return rot;
            }
            rot.x = rotArr[0];
            rot.y = rotArr[1];
            rot.z = rotArr[2];
            return rot;
        }
    }

    /// <summary>
    /// Root of the XML document: each statue_scale and avatar_camera element under
    /// client_statue_config becomes one list entry, in document order.
    /// </summary>
    [XmlRootAttribute("client_statue_config")]
    public class CStatueScaleConfig
    {
        [XmlElement(ElementName = "statue_scale")]
        public List<CStatueScale> statueScaleList = new List<CStatueScale>();

        [XmlElement(ElementName = "avatar_camera")]
        public List<CStatueAvatarCameraCfg> statueAvatarCameraCfgList = new List<CStatueAvatarCameraCfg>();


        /// <summary>
        /// The first non-null entry with a matching role wins, so when roles are duplicated, the
        /// later entries are never returned.
        /// </summary>
        public CStatueAvatarCameraCfg GetStatueAvaterCfg(int role)
        {
            if (statueAvatarCameraCfgList == null)
            {
                return null;
            }
            CStatueAvatarCameraCfg config = null;
            for (int i = 0; i < statueAvatarCameraCfgList.Count; i++)
            {
                config = statueAvatarCameraCfgList[i];
                if (config == null || role != config.role)
                {
                    continue;
                }
                return config;
            }
            return null;
        }
    }
    #endregion

    /// <summary>
    /// Null until a load succeeds; reset by Clear and at the start of every load.
    /// </summary>
    private CStatueScaleConfig mStatueScaleConfig = null;
    public void Init()
    {
        // Only registers the callbacks; no data exists until the loader calls
        // LoadStatueScaleConfig.
        Singleton<FenteDex.ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eStatueConfig, "client_statue_config",
            new FenteDex.ConfigLoaderManager.LoadDelegate(LoadStatueScaleConfig),
            new FenteDex.ConfigLoaderManager.VoidDelegate(Clear));
    }

    void LoadStatueScaleConfig(string xmlText)
    {
        // Cleared first, so empty text or a parse failure leaves no config from an earlier load; a
        // parse exception is only logged.
        mStatueScaleConfig = null;
        if (string.IsNullOrEmpty(xmlText))
        {
            return;
        }
        try
        {
            mStatueScaleConfig = GenericXmlSerializer.ReadFromXmlString<CStatueScaleConfig>(xmlText);
        }
        catch (System.Exception e)
        {
            Debug.LogWarning(e.ToString());
        }
    }

    void Clear()
    {
        mStatueScaleConfig = null;
    }

    /// <summary>
    /// Compares sheet_name with string.Equals, which is ordinal and case-sensitive, and skips null
    /// entries. A missing config or an empty name returns null.
    /// </summary>
    public CStatueScale GetStatueScale(string sheet_name)
    {   
        if(mStatueScaleConfig == null || mStatueScaleConfig.statueScaleList == null)
        {
            return null;
        }

        if (string.IsNullOrEmpty(sheet_name))
            return null;

        CStatueScale scale = null;
        for (int i = 0; i < mStatueScaleConfig.statueScaleList.Count; i++)
        {
            scale = mStatueScaleConfig.statueScaleList[i];
            if (scale == null)
            {
                continue;
            }

            if (sheet_name.Equals(scale.sheet_name))
                return scale;
        }
        return null;
    }


    /// <summary>
    /// Forwards to the config's role lookup, or returns null when nothing is loaded.
    /// </summary>
    public CStatueAvatarCameraCfg GetStatueAvatarCfg(int role)
    {
        if (mStatueScaleConfig == null)
        {
            return null;
        }
        return mStatueScaleConfig.GetStatueAvaterCfg(role);
    }
}
