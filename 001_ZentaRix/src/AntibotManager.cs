using UnityEngine;

/// <summary>
/// Drives the anti-bot SDK: started once after the game data has loaded (InitSDK), then ticked
/// every frame; the SDK checks the client at its heartbeat, every HeartbeatInterval seconds of
/// real time. No anti-bot SDK is part of this build, so a heartbeat is only written to the log.
/// </summary>
public class AntibotManager
{
    public const float HeartbeatInterval = 60f;

    private static AntibotManager mInstance = null;

    public static AntibotManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new AntibotManager();
        }
        return mInstance;
    }

    private bool mStarted = false;
    private float mNextBeat = 0f;
    private int mBeats = 0;

    /// <summary>
    /// Starts the SDK; a second call (a new login) keeps the running one.
    /// </summary>
    public void InitSDK()
    {
        if (mStarted)
        {
            return;
        }
        mStarted = true;
        mNextBeat = Time.realtimeSinceStartup + HeartbeatInterval;
    }

    public void TickUpdate()
    {
        if (!mStarted || Time.realtimeSinceStartup < mNextBeat)
        {
            return;
        }
        mNextBeat = Time.realtimeSinceStartup + HeartbeatInterval;
        mBeats++;
        Debug.Log("Antibot heartbeat " + mBeats);
    }
}
