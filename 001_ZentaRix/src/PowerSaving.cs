using UnityEngine;

/// <summary>
/// Power saving: when the option is on and the player has not touched or clicked for the set
/// time (GameSetting.PSEnterTime seconds), the game drops to the power-saving frame rate
/// (PSEnterFPS) and the short camera culling distances (HardWareQuality.EnterPowersaving); the
/// next touch or click leaves it and restores both. PSEnterBrightness is the screen brightness
/// wished for meanwhile. The on/off choice is kept under "T3SS.PowersavingIDKey".
/// </summary>
public class PowerSaving : MonoBehaviour
{
    public static bool IsPowerSaving = false;

    private int mEnterTime = 900;
    private int mEnterFps = 24;
    private float mEnterBrightness = 0.1f;
    private bool mEnabled = false;
    private float mLastInputTime = 0f;
    private int mFrameRateBefore = -1;

    /// <summary>
    /// Takes the thresholds from the client settings and the on/off choice saved by the options
    /// window (on when none was saved).
    /// </summary>
    public void Init()
    {
        bool enabled = PlayerPrefs.GetString("T3SS.PowersavingIDKey", true.ToString()) == true.ToString();
        if (xyjClient.Setting != null)
        {
            SetParam(xyjClient.Setting.PSEnterTime, xyjClient.Setting.PSEnterFPS, xyjClient.Setting.PSEnterBrightness, enabled);
        }
        else
        {
            SetParam(mEnterTime, mEnterFps, mEnterBrightness, enabled);
        }
    }

    /// <summary>
    /// Sets the idle time (seconds), the frame rate and brightness of power saving, and whether
    /// it may start at all; switching it off leaves power saving at once.
    /// </summary>
    public void SetParam(int enterTime, int enterFps, float enterBrightness, bool enabled)
    {
        mEnterTime = enterTime;
        mEnterFps = enterFps;
        mEnterBrightness = enterBrightness;
        mEnabled = enabled;
        mLastInputTime = Time.realtimeSinceStartup;
        if (!enabled && IsPowerSaving)
        {
            Leave();
        }
    }

    void Update()
    {
        bool input = Input.touchCount > 0 || Input.GetMouseButtonUp(0);
        if (input)
        {
            mLastInputTime = Time.realtimeSinceStartup;
            if (IsPowerSaving)
            {
                Leave();
            }
            return;
        }
        if (mEnabled && !IsPowerSaving && mEnterTime > 0 && Time.realtimeSinceStartup - mLastInputTime >= mEnterTime)
        {
            Enter();
        }
    }

    private void Enter()
    {
        IsPowerSaving = true;
        mFrameRateBefore = Application.targetFrameRate;
        Application.targetFrameRate = mEnterFps;
        HardWareQuality.EnterPowersaving(true);
    }

    private void Leave()
    {
        IsPowerSaving = false;
        Application.targetFrameRate = mFrameRateBefore;
        HardWareQuality.EnterPowersaving(false);
    }
}
