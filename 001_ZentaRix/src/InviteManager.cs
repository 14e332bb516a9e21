using FenteDex;

/// <summary>
/// The player's invite code (for inviting friends); empty until the server has generated it,
/// and dropped when returning to login.
/// </summary>
public class InviteManager : Singleton<InviteManager>
{
    private string mInviteCode = string.Empty;

    public string InviteCode
    {
        get { return mInviteCode; }
    }

    public void Init()
    {
        mInviteCode = string.Empty;
    }

    public void Clear()
    {
        mInviteCode = string.Empty;
    }
}
