using System.Text;
using UnityEngine;

/// <summary>
/// Reports to the BI (statistics) centre: the SDK start, login success and cancel, role creation,
/// entering the game and level-ups. Each report carries the game, channel and ad ids given at
/// TrackInit. No BI SDK is part of this build, so a report is written to the log; reports made
/// before BIInit are dropped, as the SDK would drop them.
/// </summary>
public class BIManager
{
    private static BIManager mInstance = null;

    public static BIManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new BIManager();
        }
        return mInstance;
    }

    private bool mInited = false;
    private string mGameId = string.Empty;
    private string mGameName = string.Empty;
    private string mChannelId = string.Empty;
    private string mAdId = string.Empty;
    private string mUserId = string.Empty;

    public void BIInit()
    {
        mInited = true;
    }

    public void TrackInit(string gameId, string gameName, string channelId, string adId)
    {
        mGameId = gameId ?? string.Empty;
        mGameName = gameName ?? string.Empty;
        mChannelId = channelId ?? string.Empty;
        mAdId = adId ?? string.Empty;
        Track("init");
    }

    public void EventTrack(int eventId, int eventPid, string eventDesc)
    {
        Track("event", "id", eventId.ToString(), "pid", eventPid.ToString(), "desc", eventDesc);
    }

    public void TrackLoginSuccess(string userId, string account)
    {
        mUserId = userId ?? string.Empty;
        Track("login", "account", account);
    }

    public void TrackLoginCancel(string msg)
    {
        Track("login_cancel", "msg", msg);
    }

    public void TrackCreateRole(string srvId, string srvName, string roleId, string roleName, string roleLevel,
        string createTime, string camp, string sex, string job)
    {
        Track("create_role", "srv", srvId, "srv_name", srvName, "role", roleId, "name", roleName,
            "level", roleLevel, "create_time", createTime, "camp", camp, "sex", sex, "job", job);
    }

    public void TrackEnterGame(string srvId, string srvName, string roleId, string roleName, string roleLevel,
        string createTime, string sex, string job, string camp, string extra)
    {
        Track("enter_game", "srv", srvId, "srv_name", srvName, "role", roleId, "name", roleName,
            "level", roleLevel, "create_time", createTime, "sex", sex, "job", job, "camp", camp, "extra", extra);
    }

    public void TrackRoleLevelUp(string roleLevel, string camp, string extra)
    {
        Track("level_up", "level", roleLevel, "camp", camp, "extra", extra);
    }

    /// <summary>
    /// One report: its name, the common ids, then the given name/value pairs.
    /// </summary>
    private void Track(string name, params string[] pairs)
    {
        if (!mInited)
        {
            return;
        }
        StringBuilder sb = new StringBuilder("BI ");
        sb.Append(name);
        sb.Append(" game=").Append(mGameId).Append('/').Append(mGameName);
        sb.Append(" ch=").Append(mChannelId).Append(" ad=").Append(mAdId).Append(" user=").Append(mUserId);
        for (int i = 0; i + 1 < pairs.Length; i += 2)
        {
            sb.Append(' ').Append(pairs[i]).Append('=').Append(pairs[i + 1]);
        }
        Debug.Log(sb.ToString());
    }
}
