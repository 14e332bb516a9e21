using FenteDex;

/// <summary>
/// The per-channel feature switches (xyjClient.mDiffControl, loaded from the client code diff
/// config): the row whose CHID is the client's channel, else the "default" row. A feature with no
/// row at all is off.
/// </summary>
public class FuncDiffManager : Singleton<FuncDiffManager>
{
    /// <summary>Voice messages in chat (switched off where the voice host is blocked).</summary>
    public bool ChatVoice
    {
        get
        {
            DiffControl control = GetDiffControl();
            return control != null && control.ChatVoice;
        }
    }

    private DiffControl GetDiffControl()
    {
        DiffControlList list = xyjClient.mDiffControl;
        if (list == null || list.mDiffControllList == null)
        {
            return null;
        }
        string chid = xyjClient.mADIDConfg != null ? xyjClient.mADIDConfg.CHID : null;
        DiffControl fallback = null;
        for (int i = 0; i < list.mDiffControllList.Count; i++)
        {
            DiffControl control = list.mDiffControllList[i];
            if (control == null)
            {
                continue;
            }
            if (control.CHID == chid)
            {
                return control;
            }
            if (control.CHID == "default")
            {
                fallback = control;
            }
        }
        return fallback;
    }
}
