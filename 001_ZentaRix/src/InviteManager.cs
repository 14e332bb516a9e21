using FenteDex;

/// <summary>
/// The player's invite code (for inviting friends); empty until the invite service has generated
/// it, and dropped when returning to login. RequestGenCode asks the service (the channel's invite
/// URL) for it; a code of the configured length is kept and GEInviteCodeChange raised.
/// </summary>
public class InviteManager : Singleton<InviteManager>
{
    /// <summary>
    /// Fallback timeout, used only when Setting.NetConfig is null.
    /// </summary>
    private const int RequestOutTime = 10000;
    /// <summary>
    /// {0} is the channel's invite URL; then the account, game id, gateway and role name.
    /// </summary>
    private const string GenCodeURL = "{0}?userName={1}&gameId={2}&gatewayId={3}&roleName={4}";

    private string mInviteCode = string.Empty;
    private bool mRequesting = false;

    public string InviteCode
    {
        get { return mInviteCode; }
    }

    public void Init()
    {
        mInviteCode = string.Empty;
        mRequesting = false;
    }

    public void Clear()
    {
        mInviteCode = string.Empty;
        mRequesting = false;
    }

    /// <summary>
    /// Asks the invite service for the code; nothing is sent while a request is pending or when
    /// the channel has no invite URL.
    /// </summary>
    public void RequestGenCode()
    {
        if (mRequesting)
        {
            return;
        }
        string baseUrl = Singleton<UserCommentManger>.GetInstance().GetUrl(UserCommentManger.ConfigType.InviteURL);
        if (string.IsNullOrEmpty(baseUrl))
        {
            return;
        }
        string url = string.Format(GenCodeURL, baseUrl,
            UnityEngine.WWW.EscapeURL(Singleton<LoginManager>.GetInstance().UserAccount),
            UnityEngine.WWW.EscapeURL(PlatformManger.instance.TrueGameId),
            Singleton<ServiceManager>.GetInstance().ActiveGatewayID,
            UnityEngine.WWW.EscapeURL(UserEntity.UserName ?? string.Empty));
        int outtime = (xyjClient.Setting != null && xyjClient.Setting.NetConfig != null) ? xyjClient.Setting.NetConfig.HttpCheckTimeout : RequestOutTime;
        mRequesting = HttpAccessorManager.GetInstance().StartRequestGet(url, OnGenCodeResult, outtime, false, null);
    }

    /// <summary>
    /// The reply is the bare code; empty text, or a code whose length is not InviteCodeLen, is
    /// ignored.
    /// </summary>
    private void OnGenCodeResult(string response)
    {
        mRequesting = false;
        string code = response == null ? string.Empty : response.Trim();
        if (string.IsNullOrEmpty(code))
        {
            return;
        }
        if (xyjClient.Setting != null && xyjClient.Setting.InviteCodeLen > 0 && code.Length != xyjClient.Setting.InviteCodeLen)
        {
            return;
        }
        mInviteCode = code;
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEInviteCodeChange);
    }
}
