using Common;
using FenteDex;

/// <summary>
/// The Cangqiong battle (a server-wide PK event). This client has no apply request for it (its
/// message group, MsgCangQiong, handles none), so applying answers as for a function the server
/// does not offer. It keeps no state: Init and Clear have nothing to set up or drop.
/// </summary>
public class CangQiongPKManager : Singleton<CangQiongPKManager>
{
    public void Init()
    {
    }

    public void Clear()
    {
    }

    public void SendApply()
    {
        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("SERVICE_NOT_OPEN");
    }
}
