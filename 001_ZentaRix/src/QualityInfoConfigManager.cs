using System;
using System.Collections.Generic;

/// <summary>
/// Holds one hardware config and matches a reported CPU or GPU name to an entry in it. Until
/// HardWareConfig is set, every lookup returns null.
/// </summary>
public class QualityInfoConfigManager
{
    ConfHardWareConfig m_ConfHardWareConfig = null;

    public QualityInfoConfigManager()
    {
    }

    static QualityInfoConfigManager instance = null;
    /// <summary>
    /// Creates one shared instance on the first call and returns that same instance on later calls.
    /// </summary>
    public static QualityInfoConfigManager GetInstance()
    {
        if (instance == null)
        {
            instance = new QualityInfoConfigManager();
        }
        return instance;
    }
    public ConfHardWareConfig HardWareConfig
    {
        get
        {
            return m_ConfHardWareConfig;
        }
        set
        {
            m_ConfHardWareConfig = value;
        }
    }

    public void OnInit()
    {
    }
    public void OnUpdate(float deltaTime)
    {
    }
    public void OnReConnect()
    {
    }
    public void Clear()
    {
    }

    /// <summary>
    /// Returns null when no config has been assigned, so callers must null-check before iterating.
    /// </summary>
    public List<ConfCPUHardWare> GetCPUHardWare()
    {
        if (HardWareConfig == null)
        {
            return null;
        }
        return HardWareConfig.CPUHardWare;
    }
    public List<ConfGPUHardWare> GetGPUHardWare()
    {
        if (HardWareConfig == null)
        {
            return null;
        }
        return HardWareConfig.GPUHardWare;
    }

    /// <summary>
    /// Matching runs in two passes. The first returns the first entry, in list order, whose
    /// cpu_name occurs anywhere inside cpuName; for example, an entry "i7" matches "Intel i7-8700".
    /// Only if no entry matches does the second pass try each entry's adjust rule. Null entries are
    /// skipped in both passes.
    /// </summary>
    public ConfCPUHardWare GetCPUHardWareByName(string cpuName)
    {
        if (string.IsNullOrEmpty(cpuName))
        {
            return null;
        }
        List<ConfCPUHardWare> cpuHWs = GetCPUHardWare();
        if (cpuHWs == null)
        {
            return null;
        }
        ConfCPUHardWare cpuHW = null;
        for (int i = 0; i < cpuHWs.Count; i++)
        {
            cpuHW = cpuHWs[i];
            if(cpuHW == null)
            {
                continue;
            }
            if (cpuName.Contains(cpuHW.cpu_name))
            {
                return cpuHW;
            }
        }
        for (int i = 0; i < cpuHWs.Count; i++)
        {
            cpuHW = cpuHWs[i];
            if (cpuHW == null)
            {
                continue;
            }
            if(AdjustCpuWare(cpuHW, cpuName))
            {
                return cpuHW;
            }
        }
        return null;
    }
    /// <summary>
    /// Uses the same two-pass order as GetCPUHardWareByName, with gpu_name and AdjustGpuWare.
    /// </summary>
    public ConfGPUHardWare GetGPUHardWareByName(string gpuName)
    {
        if (string.IsNullOrEmpty(gpuName))
        {
            return null;
        }
        List<ConfGPUHardWare> gpuHWs = GetGPUHardWare();
        if (gpuHWs == null)
        {
            return null;
        }
        ConfGPUHardWare gpuHW = null;
        for (int i = 0; i < gpuHWs.Count; i++)
        {
            gpuHW = gpuHWs[i];
            if (gpuHW == null)
            {
                continue;
            }
            if (gpuName.Contains(gpuHW.gpu_name))
            {
                return gpuHW;
            }
        }
        for (int i = 0; i < gpuHWs.Count; i++)
        {
            gpuHW = gpuHWs[i];
            if (gpuHW == null)
            {
                continue;
            }
            if (AdjustGpuWare(gpuHW, gpuName))
            {
                return gpuHW;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the characters before the first digit. For example, "GTX1060" gives "GTX", and a
    /// name that starts with a digit gives an empty string.
    /// </summary>
    string GetHardWareHeadName(string name)
    {
        string headName = string.Empty;
        for (int i = 0; i < name.Length; i++)
        {
            if (name[i] >= '0' && name[i] <= '9')
            {
                break;
            }
            headName += name[i];
        }
        return headName;
    }
    /// <summary>
    /// Collects only the first run of digits and parses it. For example, "GTX1060 Ti" gives 1060. A
    /// name with no digits leaves strVer empty, so 0 is returned.
    /// </summary>
    int GetHardWareVer(string name)
    {
        string strVer = string.Empty;
        bool hasVer = false;
        for (int i = 0; i < name.Length; i++)
        {
            if (name[i] >= '0' && name[i] <= '9')
            {
                strVer += name[i];
                hasVer = true;
            }
            else if (hasVer)
            {
                break;
            }
        }
        int ver = 0;
        // The TryParse result is ignored; on failure ver is 0, which makes 0 the version for names
        // without digits.
        int.TryParse(strVer, out ver);
        return ver;
    }
    /// <summary>
    /// Matches a name by version range when the substring pass found nothing. The entry's head must
    /// contain the reported head; then "+" accepts a higher version and "-" a lower one. For
    /// example, entry "GTX1060" with "+" accepts "GTX1080", since 1080 &gt; 1060. An equal version
    /// returns false.
    /// </summary>
    bool AdjustGpuWare(ConfGPUHardWare info, string gpuName)
    {
        if (info.adjust == null || info.adjust == string.Empty)
        {
            return false;
        }
        string rhName = GetHardWareHeadName(gpuName);
        string hwName = GetHardWareHeadName(info.gpu_name);
        // Containment is tested against the entry's head, so an empty reported head, from a name
        // starting with a digit, passes this check for every entry.
        if (!hwName.Contains(rhName))
        {
            return false;
        }
        int hwVer = GetHardWareVer(info.gpu_name);
        int rhwVer = GetHardWareVer(gpuName);
        // Any adjust value other than "+" or "-" falls through to false.
        if (info.adjust == "+" && rhwVer > hwVer)
        {
            return true;
        }
        else if (info.adjust == "-" && rhwVer < hwVer)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Applies the same head-and-version range rule as AdjustGpuWare, using cpu_name.
    /// </summary>
    bool AdjustCpuWare(ConfCPUHardWare info, string cpuName)
    {
        if (info.adjust == null || info.adjust == string.Empty)
        {
            return false;
        }
        string rhName = GetHardWareHeadName(cpuName);
        string hwName = GetHardWareHeadName(info.cpu_name);
        if (!hwName.Contains(rhName))
        {
            return false;
        }
        int hwVer = GetHardWareVer(info.cpu_name);
        int rhwVer = GetHardWareVer(cpuName);
        if (info.adjust == "+" && rhwVer > hwVer)
        {
            return true;
        }
        else if (info.adjust == "-" && rhwVer < hwVer)
        {
            return true;
        }
        return false;
    }
}
