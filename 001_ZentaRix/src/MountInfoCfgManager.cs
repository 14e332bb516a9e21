/*
 * Loads the mount info XML through ConfigLoaderManager into a MountInfoCfg and answers lookups
 * from it. GetMountInfo picks the first entry whose mount_sheet equals a sheet name. The
 * GetMountPosInfo overloads then pick a position entry inside it whose mode text equals either a
 * character's theoretical mode name or a seat number. Every lookup returns null while no config is
 * loaded.
 */
using Assets.Scripts.Logic.Utility;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

public class MountInfoCfgManager : FenteDex.Singleton<MountInfoCfgManager>
{
    public enum EmMountBindType
    {
        Bind = 0,
        Pos = 1,
    }
    /// <summary>
    /// Root of the mount info XML, where each mount_info element becomes one MountInfo.
    /// </summary>
    [XmlRoot("mount_info_cfg")]
    public class MountInfoCfg
    {
        [XmlElement(ElementName = "mount_info")]
        public List<MountInfo> m_MountInfoList = new List<MountInfo>();

        /// <summary>
        /// Linear search that returns the first non-null entry with a matching sheet name. Null or
        /// empty names return null.
        /// </summary>
        public MountInfo GetMountInfo(ref string sheetName)
        {
            if (string.IsNullOrEmpty(sheetName))
                return null;
            MountInfo mountInfo = null;
            for (int i = 0; i < m_MountInfoList.Count; i++)
            {
                mountInfo = m_MountInfoList[i];
                if (mountInfo == null)
                    continue;
                if (sheetName.Equals(mountInfo.mount_sheet))
                {
                    return mountInfo;
                }
            }
            return null;
        }
    }

    public class MountInfo
    {
        public string mount_sheet;
        public int base_anim_id;
        [XmlElement(ElementName = "animation")]
        public MountAnimaionInfo animation;
        [XmlElement(ElementName = "posInfo")]
        public List<MountPosInfo> m_MountPosInfoList = new List<MountPosInfo>();

        /// <summary>
        /// Matches by the enum value's name, returning the first pos info whose mode attribute
        /// spells that name.
        /// </summary>
        public MountPosInfo GetMountPosInfo(MBEHAV.EMode mode)
        {
            MountPosInfo mountPosInfo = null;
            for (int i = 0; i < m_MountPosInfoList.Count; i++)
            {
                mountPosInfo = m_MountPosInfoList[i];
                if (mountPosInfo == null)
                    continue;
                if (mode.ToString().Equals(mountPosInfo.mode))
                    return mountPosInfo;
            }
            return null;
        }

        /// <summary>
        /// Matches the seat number as decimal text, so slot 2 finds mode "2". Mode entries and seat
        /// entries share one list and differ only in their mode text.
        /// </summary>
        public MountPosInfo GetMountPosInfo(int slot)
        {
            MountPosInfo mountPosInfo = null;
            for (int i = 0; i < m_MountPosInfoList.Count; i++)
            {
                mountPosInfo = m_MountPosInfoList[i];
                if (mountPosInfo == null)
                    continue;
                if (slot.ToString().Equals(mountPosInfo.mode))
                    return mountPosInfo;
            }
            return null;
        }
    }

    public class MountAnimaionInfo
    {
        [XmlAttribute("anim_id")]
        public int anim_id;
        [XmlAttribute("rand_time_min")]
        public int rand_time_min;
        [XmlAttribute("rand_time_max")]
        public int rand_time_max;
    }

    /// <summary>
    /// One attach position. mode holds a character mode name or a seat number, and mount_bone is
    /// the bone RideOneRider attaches the rider to.
    /// </summary>
    public class MountPosInfo
    {
        [XmlAttribute("mode")]
        public string mode;
        [XmlAttribute("mount_bone")]
        public string mount_bone;
        [XmlAttribute("bind_type")]
        public int bind_type;
         [XmlAttribute("width")]
        public float width;
         [XmlAttribute("height")]
         public float height;
    }

    MountInfoCfg m_MountInfoCfg = null;
    public void Init()
    {
        FenteDex.Singleton<FenteDex.ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eCMountInfoCfg, "mount_info_cfg", Load, Clear);
    }

    /// <summary>
    /// Resets the config before parsing. Empty text or a parse failure, which is only logged,
    /// leaves no config, so every lookup returns null.
    /// </summary>
    void Load(string xmlText)
    {
        m_MountInfoCfg = null;
        if (string.IsNullOrEmpty(xmlText))
        {
            return;
        }
        try
        {
            m_MountInfoCfg = GenericXmlSerializer.ReadFromXmlString<MountInfoCfg>(xmlText);
        }
        catch (System.Exception e)
        {
            Debug.LogWarning(e.ToString());
        }
    }

    void Clear()
    {
        m_MountInfoCfg = null;
    }

    public MountInfo GetMountInfo(string mountSheetName)
    {
        if (m_MountInfoCfg == null)
        {
            return null;
        }
        MountInfo mountInfo = m_MountInfoCfg.GetMountInfo(ref mountSheetName);
        return mountInfo;
    }

    /// <summary>
    /// Looks up by the character's theoretical mode. A null character or an unknown sheet gives
    /// null.
    /// </summary>
    public MountPosInfo GetMountPosInfo(string mountSheetName, FenteDex.CharacterEntity character)
    {
        if (character == null)
        {
            return null;
        }
        MountInfo mountInfo = GetMountInfo(mountSheetName);
        if (mountInfo == null)
            return null;

        return mountInfo.GetMountPosInfo(character.GetTheoreticalMode());
    }

    /// <summary>
    /// Seat-number lookup that BambooManager uses to place each rider on the boat.
    /// </summary>
    public MountPosInfo GetMountPosInfo(string mountSheetName,int slot)
    {
        MountInfo mountInfo = GetMountInfo(mountSheetName);
        if (mountInfo == null)
            return null;
        return mountInfo.GetMountPosInfo(slot);
    }
}
