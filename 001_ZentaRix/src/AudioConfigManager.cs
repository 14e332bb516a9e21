using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Assets.Scripts.Logic.Utility;
using Common;
using FenteDex;

/// <summary>The game's sound cues that are named by type rather than by file.</summary>
public enum ExAudioType
{
    Success,
    MissionAccept,
    MissionFinish,
    SkillUpLv,
    ExAudioLearnSkilll,
    InheritSkill,
    PetBattleScoreUp,
    UI_Quest_TaskOk,
}

/// <summary>One cue of the audio config: type name and the audio played for it.</summary>
[XmlType(TypeName = "Audio")]
public class CAudioTypeCfg
{
    [XmlAttribute("type")]
    public string type = string.Empty;
    [XmlAttribute("name")]
    public string name = string.Empty;
}

[XmlType(TypeName = "AudioConfig")]
public class CAudioConfig
{
    [XmlElement("Audio")]
    public List<CAudioTypeCfg> list = new List<CAudioTypeCfg>();
}

/// <summary>
/// Maps the sound cue types (ExAudioType) to the audio names of the audio config (eCAudioConfig);
/// the message prompts play the name it gives.
/// </summary>
public class AudioConfigManager : Singleton<AudioConfigManager>
{
    private readonly Dictionary<ExAudioType, string> mAudioNames = new Dictionary<ExAudioType, string>();

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCAudioConfig, "audio", Load, Clear);
    }

    /// <summary>Empty text keeps the current table; entries of an unknown type are skipped.</summary>
    public void Load(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        CAudioConfig cfg;
        try
        {
            cfg = GenericXmlSerializer.ReadFromXmlString<CAudioConfig>(text);
        }
        catch (Exception ex)
        {
            DebugLog.LogWarning(ex.ToString());
            return;
        }
        if (cfg == null || cfg.list == null)
        {
            return;
        }
        mAudioNames.Clear();
        for (int i = 0; i < cfg.list.Count; i++)
        {
            ExAudioType type;
            if (cfg.list[i] != null && Enum.TryParse<ExAudioType>(cfg.list[i].type, out type))
            {
                mAudioNames[type] = cfg.list[i].name ?? string.Empty;
            }
        }
    }

    public void Clear()
    {
        mAudioNames.Clear();
    }

    /// <summary>The audio of the cue; empty (nothing played) when the config has none.</summary>
    public string GetAudioNameByType(ExAudioType type)
    {
        string name;
        return mAudioNames.TryGetValue(type, out name) ? name : string.Empty;
    }
}
