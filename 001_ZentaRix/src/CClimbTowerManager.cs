using Common;
using FenteDex;
using ZentaRix;

/// <summary>
/// The climbing tower: the tower state the server sends (PBClimbTowerInfos), the layer entered
/// and the outcome of the last layer's dungeon. Init registers the tower config.
/// </summary>
public class CClimbTowerManager : Singleton<CClimbTowerManager>
{
    public int m_CurTowerLayer = 0;

    private string mConfigText = string.Empty;
    private PBClimbTowerInfos mTowerInfos = null;
    private bool mLastWin = false;

    public void Init()
    {
        m_CurTowerLayer = 0;
        mTowerInfos = null;
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCClimbTower, "climb_tower", LoadConfig, ClearConfig);
    }

    public void ResponseClimbTowerInfo(PBClimbTowerInfos info)
    {
        mTowerInfos = info;
    }

    public void TowerDungeonEndResponse(bool isWin)
    {
        mLastWin = isWin;
    }

    private void LoadConfig(string text)
    {
        mConfigText = text ?? string.Empty;
    }

    private void ClearConfig()
    {
        mConfigText = string.Empty;
    }

    /// <summary>The sweep part of the tower config (null when the config has none or does not parse).</summary>
    public PBTowerRush GetTowerRushCfg()
    {
        if (string.IsNullOrEmpty(mConfigText))
        {
            return null;
        }
        try
        {
            PBClimbTowerCfg cfg = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<PBClimbTowerCfg>(mConfigText);
            return cfg != null ? cfg.tower_rush_info : null;
        }
        catch (System.Exception ex)
        {
            DebugLog.LogError(ex.Message);
            return null;
        }
    }
}
