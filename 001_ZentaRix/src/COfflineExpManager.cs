using FenteDex;
using ZentaRix;

/// <summary>
/// The experience the character earned while offline (PBMsgOffExpNotice): the server sends it
/// after entering the game. ClearData drops it on returning to login; Clear also forgets it when
/// the config is cleared.
/// </summary>
public class COfflineExpManager : Singleton<COfflineExpManager>
{
    private PBMsgOffExpNotice mOffExpInfo = null;

    public void Init()
    {
        mOffExpInfo = null;
    }

    public void ResponseOffExpInfo(PBMsgOffExpNotice info)
    {
        mOffExpInfo = info;
    }

    public void Clear()
    {
        mOffExpInfo = null;
    }

    public void ClearData()
    {
        mOffExpInfo = null;
    }
}
