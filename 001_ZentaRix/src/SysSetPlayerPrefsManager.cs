using System;
using UnityEngine;

/// <summary>
/// Reads and writes the player's system settings in PlayerPrefs. Switches are stored as the
/// strings "True"/"False" (as the option panels also write them), numbers as ints.
/// </summary>
public class SysSetPlayerPrefsManager : Singleton<SysSetPlayerPrefsManager>
{
    public const string MuteFlagKey = "T3SS.MUTEFLAG";

    private static bool ReadBool(string key, bool defaultValue)
    {
        if (!PlayerPrefs.HasKey(key))
        {
            return defaultValue;
        }
        bool value;
        return bool.TryParse(PlayerPrefs.GetString(key), out value) ? value : defaultValue;
    }

    /// <summary>A switch; off when never set.</summary>
    public bool GetSysConfigBool(string key)
    {
        return ReadBool(key, false);
    }

    public void SetSysConfigBool(string key, bool value)
    {
        PlayerPrefs.SetString(key, value.ToString());
        PlayerPrefs.Save();
    }

    /// <summary>Same stored form as GetSysConfigBool.</summary>
    public bool GetPrefsBool(string key)
    {
        return ReadBool(key, false);
    }

    /// <summary>A display switch (names, bubbles, messages); shown when never set.</summary>
    public bool GetSysDispName(string key)
    {
        return ReadBool(key, true);
    }

    public void SetSysDispName(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
        PlayerPrefs.Save();
    }

    /// <summary>Leaves value unchanged when the key was never set.</summary>
    public void GetSysSettingConfigInt(string key, ref int value)
    {
        if (PlayerPrefs.HasKey(key))
        {
            value = PlayerPrefs.GetInt(key);
        }
    }

    public void SetSysSettingConfigInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
        PlayerPrefs.Save();
    }

    public string GetSysConfigString(string key)
    {
        return PlayerPrefs.GetString(key, string.Empty);
    }

    public void SetSysSettingConfig(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
        PlayerPrefs.Save();
    }

    /// <summary>Stores whether the platform asked for the game music to be muted.</summary>
    public void SetMuteFlag(bool mute)
    {
        SetSysConfigBool(MuteFlagKey, mute);
    }
}
