/*
 * Holds the radar icon entries loaded from the radar_icon_config XML and answers lookups by icon
 * type or by name. Init registers read and clear callbacks with ConfigLoaderManager. The list
 * fills only when the loader calls ReadRadarIconConfig, and until then lookups return null.
 * GetRadarIconInfoByType turns each RadarIconType into a fixed entry name.
 */
using System.Collections.Generic;
using Assets.Scripts.Logic.Utility;
using Common;
using FenteDex;

public class RadarIconManager : Singleton<RadarIconManager>
{
    private List<RadarIconInfo> mRadarIconInfos = new List<RadarIconInfo>();

    public void Init()
    {
        // The loader decides when the read and clear callbacks fire.
        ConfigLoaderManager.GetInstance().AddLoadConfigFunction(EConfigID.eCRadarIcon, "radar_icon_config", ReadRadarIconConfig, ClearConfig);
    }

    void ClearConfig()
    {
        if (mRadarIconInfos != null)
        {
            mRadarIconInfos.Clear();
        }
    }

    /// <summary>
    /// Clears first, so empty text or a parse failure leaves no entries instead of stale ones. On
    /// success, the deserialized list replaces the old one rather than being merged into it.
    /// </summary>
    void ReadRadarIconConfig(string radarIconConfig)
    {
        if (mRadarIconInfos != null)
        {
            mRadarIconInfos.Clear();
        }
        if (string.IsNullOrEmpty(radarIconConfig))//获取不到文件
        {
            return;
        }

        try
        {
            RadarInfoList radardata = GenericXmlSerializer.ReadFromXmlString<RadarInfoList>(radarIconConfig);
            if (radardata != null)
            {
                mRadarIconInfos = radardata.mInfoList;
            }
        }
        catch (System.Exception e)
        {
            // Parse errors are only logged as warnings, so a bad file results in an empty icon
            // list.
            DebugLog.LogWarning(e.ToString());
        }
    }

    /// <summary>
    /// Types without their own name fall back to the neutral name. Example: RadarIconTeamMate looks
    /// up Radar_Icon_TeamMate and gets null if no entry has exactly that Name.
    /// </summary>
    public RadarIconInfo GetRadarIconInfoByType(RadarIconType type)
    {
        string iconName = string.Empty;
        switch (type)
        {
            case RadarIconType.QuestCanCommit:
                {
                    iconName = "Quest_Icon_cancommit";
                    break;
                }
            case RadarIconType.QuestCanPick:
                {
                    iconName = "Quest_Icon_canpick";
                    break;
                }
            case RadarIconType.Questing:
                {
                    iconName = "Quest_Icon_ing";
                    break;
                }
            case RadarIconType.RadarIconEnemy:
                {
                    iconName = "Radar_Icon_Enemy";
                    break;
                }
            case RadarIconType.RadarIconNeutral:
                {
                    iconName = "Radar_Icon_Neutral";
                    break;
                }
            case RadarIconType.RadarIconTeleport:
                {
                    iconName = "Radar_Icon_Teleport";
                    break;
                }
            case RadarIconType.RadarIconToken:
                {
                    iconName = "Radar_Icon_Token";
                    break;
                }
            case RadarIconType.RadarIconUser:
                {
                    iconName = "Radar_Icon_User";
                    break;
                }
            case RadarIconType.RadarIconTeamMate:
                {
                    iconName = "Radar_Icon_TeamMate";
                    break;
                }
            case RadarIconType.RadarIconNpc:
                {
                    iconName = "Radar_Icon_NPC";
                    break;
                }
            case RadarIconType.RadarIconPlayer:
                {
                    iconName = "Radar_Icon_Player";
                    break;
                }
            default:
                {
                    iconName = "Radar_Icon_Neutral";
                    break;
                }
        }
        return GetRadarIconInfoByName(iconName);
    }

    /// <summary>
    /// Linear scan using case-sensitive ordinal matching. The first match wins, so a later
    /// duplicate Name is never returned. Returns null for an empty name, an empty list or no match.
    /// </summary>
    public RadarIconInfo GetRadarIconInfoByName(string name)
    {
        if (string.IsNullOrEmpty(name) || null == mRadarIconInfos || mRadarIconInfos.Count < 1)
        {
            return null;
        }
        int count = mRadarIconInfos.Count;
        for (int i = 0; i < count; i++)
        {
            if (mRadarIconInfos[i] == null)
            {
                continue;
            }
            RadarIconInfo info = mRadarIconInfos[i];
            if (info != null && name.Equals(info.mName))
            {
                return info;
            }
        }

        return null;
    }
}
