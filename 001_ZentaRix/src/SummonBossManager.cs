using FenteDex;
using ZentaRix;

/// <summary>
/// The state of the summoned boss the server reports (PBSummonBossStatusResponse); dropped when
/// returning to login.
/// </summary>
public class SummonBossManager : Singleton<SummonBossManager>
{
    private PBSummonBossStatusResponse mStatus = null;

    public void Init()
    {
        mStatus = null;
    }

    public void OnSummonBossStatusResponse(PBSummonBossStatusResponse status)
    {
        mStatus = status;
    }

    public void Clear()
    {
        mStatus = null;
    }
}
