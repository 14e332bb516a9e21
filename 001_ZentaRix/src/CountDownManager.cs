using System;
using System.Collections.Generic;
using Common;
using UnityEngine;

/// <summary>
/// Runs the countdowns of the UI. RegisterCountDown starts one of `time` seconds; each frame
/// (Update) it counts on, calls OnTimeChanged whenever the shown second (or minute) changes, with
/// the remaining seconds (Down) or the elapsed ones (Up), and OnTimeUp once when the time has run
/// out; then the countdown ends. It counts Unity's frame time, or the game client's clock.
/// </summary>
public partial class CountDownManager : Singleton<CountDownManager>
{
    public delegate void OnTimeChanged(float time);
    public delegate void OnTimeUp();

    public enum TimeChangeType
    {
        Second,
        Minute,
    }

    public enum TimeType
    {
        UnityEngineTime,
        GameClientTime,
    }

    public enum TimeTrendType
    {
        Up,
        Down,
    }

    public class CountDonwRegisterInfo
    {
        public float mTotal;
        public float mPassed;
        public OnTimeChanged mOnChanged;
        public OnTimeUp mOnUp;
        public TimeChangeType mChangeType;
        public TimeType mTimeType;
        public TimeTrendType mTrend;
        public int mLastShown = int.MinValue;
        public bool mDone;

        /// <summary>Ends the countdown: nothing is called for it any more.</summary>
        public void Clear()
        {
            mDone = true;
            mOnChanged = null;
            mOnUp = null;
        }
    }

    private readonly List<CountDonwRegisterInfo> mList = new List<CountDonwRegisterInfo>();

    /// <summary>
    /// Starts a countdown of time seconds, of which passed have gone already.
    /// </summary>
    public CountDonwRegisterInfo RegisterCountDown(float time, OnTimeChanged onChanged, OnTimeUp onUp = null, TimeChangeType changeType = TimeChangeType.Second, float passed = 0f, TimeType timeType = TimeType.UnityEngineTime, TimeTrendType trend = TimeTrendType.Down)
    {
        CountDonwRegisterInfo info = new CountDonwRegisterInfo();
        info.mTotal = time;
        info.mPassed = passed;
        info.mOnChanged = onChanged;
        info.mOnUp = onUp;
        info.mChangeType = changeType;
        info.mTimeType = timeType;
        info.mTrend = trend;
        mList.Add(info);
        return info;
    }

    public void CancleCountDown(ref CountDonwRegisterInfo info)
    {
        if (info != null)
        {
            info.Clear();
            mList.Remove(info);
        }
        info = null;
    }

    public void Update()
    {
        float unityDelta = Time.deltaTime;
        float clientDelta = ClientTime.GetInstance().DeltaTime;
        CountDonwRegisterInfo[] list = mList.ToArray();
        for (int i = 0; i < list.Length; ++i)
        {
            CountDonwRegisterInfo info = list[i];
            if (info.mDone)
            {
                mList.Remove(info);
                continue;
            }
            info.mPassed += info.mTimeType == TimeType.GameClientTime ? clientDelta : unityDelta;
            float remain = Mathf.Max(0f, info.mTotal - info.mPassed);
            float value = info.mTrend == TimeTrendType.Down ? remain : Mathf.Min(info.mPassed, info.mTotal);
            int unit = info.mChangeType == TimeChangeType.Minute ? 60 : 1;
            int shown = Mathf.CeilToInt(value / unit);
            if (shown != info.mLastShown)
            {
                info.mLastShown = shown;
                if (info.mOnChanged != null)
                {
                    info.mOnChanged(value);
                }
            }
            if (remain <= 0f && !info.mDone)
            {
                OnTimeUp up = info.mOnUp;
                info.Clear();
                mList.Remove(info);
                if (up != null)
                {
                    up();
                }
            }
        }
    }

    /// <summary>"mm:ss" (minutes can pass 59), negative times as 0.</summary>
    public string GetSecondMinuteStr(float time)
    {
        int t = Mathf.Max(0, Mathf.CeilToInt(time));
        return string.Format("{0:D2}:{1:D2}", t / 60, t % 60);
    }

    /// <summary>"hh:mm:ss", negative times as 0.</summary>
    public string GetSecondMinuteHourStr(float time)
    {
        int t = Mathf.Max(0, Mathf.CeilToInt(time));
        return string.Format("{0:D2}:{1:D2}:{2:D2}", t / 3600, t / 60 % 60, t % 60);
    }

    /// <summary>A span of seconds as "d:hh:mm:ss" from one day on, else "hh:mm:ss".</summary>
    public string GetTimeStr(uint seconds)
    {
        uint days = seconds / 86400;
        uint rest = seconds % 86400;
        if (days > 0)
        {
            return string.Format("{0}:{1:D2}:{2:D2}:{3:D2}", days, rest / 3600, rest / 60 % 60, rest % 60);
        }
        return string.Format("{0:D2}:{1:D2}:{2:D2}", rest / 3600, rest / 60 % 60, rest % 60);
    }
}
