using Common;
using FenteDex;
using UnityEngine;

/// <summary>
/// Going back to the login screen, and logging in again without leaving the scene when the link
/// drops in game ("relogin in scene"): the last account logs in again while the scene stays; if
/// that fails or the loading wait runs out, the player is sent to the login screen.
/// </summary>
public class ReturnLoginManagerEx : Singleton<ReturnLoginManagerEx>
{
    /// <summary>Reason code the network layer logs for a disconnect asked by this manager.</summary>
    public const int DisconnectReason = 107;

    /// <summary>A relogin in the scene is under way.</summary>
    public bool IsReLoginInScence;

    /// <summary>Time (Time.realtimeSinceStartup) the relogin gives up at; negative when none is running.</summary>
    private float mLoadingTimeOut = -1f;

    /// <summary>How many relogin attempts have been made since the link dropped.</summary>
    private int mRetryCount;

    public const float ReLoginWaitSeconds = 20f;

    /// <summary>Drops the connection and the game's state and shows the login screen.</summary>
    public void RequestReturn2Login()
    {
        IsReLoginInScence = false;
        mRetryCount = 0;
        RemoveLoadingTimeOutEvent();
        Singleton<GameClient>.GetInstance().GetNetManager().DisconnectServer(DisconnectReason);
        T3MemoryManager.GetInstance().ClearSysData();
        Singleton<GameStateManager>.GetInstance().SetActiveState(GameStateType.ELogin);
    }

    /// <summary>Logs the last account in again while the scene stays (retry counts the attempts before this one).</summary>
    public void EnterGameNotExit(int retry)
    {
        IsReLoginInScence = true;
        mRetryCount = retry + 1;
        mLoadingTimeOut = Time.realtimeSinceStartup + ReLoginWaitSeconds;
        if (GameUIManager.instance != null)
        {
            GameUIManager.instance.ShowLoadingWindow(LoadingWord.Connecting, true, 20);
        }
        Singleton<LoginManager>.GetInstance().LoginLastUser(LoginFrom.MainWindow, false);
    }

    /// <summary>The relogin in the scene failed (or waited too long): back to the login screen.</summary>
    public void OnLoadingTimeOut(object param)
    {
        if (!IsReLoginInScence)
        {
            return;
        }
        RequestReturn2Login();
    }

    public void RemoveLoadingTimeOutEvent()
    {
        mLoadingTimeOut = -1f;
    }

    /// <summary>The relogin ended in the same map: play goes on where it was.</summary>
    public void RestartLoginEnd()
    {
        IsReLoginInScence = false;
        mRetryCount = 0;
        RemoveLoadingTimeOutEvent();
        if (GameUIManager.instance != null)
        {
            GameUIManager.instance.ShowLoadingWindow(LoadingWord.Connecting, false, 20);
        }
    }
}
