/*
 * Tracks client time in milliseconds and keeps two tick counters that advance once per mMsPerTick
 * of real time. OnUpdateTime, called once per frame, reads the real-time clock, computes the frame
 * delta in seconds and steps each counter from its own anchor time. UpdateCurClientTick lets the
 * server overwrite the current tick, while the sync tick only moves forward. Static helpers
 * convert milliseconds or ticks to seconds and Unix seconds to dates.
 */
using System;
using UnityEngine;

namespace Common
{
	public class ClientTime
	{
		/// <summary>
		/// Created on the first GetInstance call and shared afterwards.
		/// </summary>
		private static ClientTime Instance = null;
		/// <summary>
		/// 逻辑Tick中的毫秒数
		/// </summary>
		public static uint mMsPerTick = 50; //20*1000/400
		private uint mTickTime = 0;
		/// <summary>
		/// Zero means no frame has been seen yet, so OnUpdateTime skips the delta on that frame.
		/// </summary>
		private uint mLastFramTick = 0;
		private float mDeltaTime = 0.0f;
		/// <summary>
		/// Anchors for the two tick loops; zero means unset, and OnUpdateTime seeds them with the
		/// current time.
		/// </summary>
		private uint mLastTickTime = 0;
		private uint mLastSynServerTickTime = 0;
		private uint mCurrentServerTick = 0;
		private uint mSynServerTick = 0;
		public static ClientTime GetInstance()
		{
			if (Instance == null)
			{
				Instance = new ClientTime();
			}
			return Instance;
		}
		public uint TickTime
		{
			get { return mTickTime; }
		}
		public uint LastFramTick
		{
			get { return mLastFramTick; }
		}
		public float DeltaTime
		{
			get { return mDeltaTime; }
		}
		public uint LastTickTime
		{
			get { return mLastTickTime; }
		}
		public uint LastSynServerTickTime
		{
			get { return mLastSynServerTickTime; }
		}
		public uint CurrentServerTick
		{
			get { return mCurrentServerTick; }
		}
		public uint SynServerTick
		{
			get { return mSynServerTick; }
		}
		public uint MsPerTick
		{
			get { return mMsPerTick; }
		}
		public void Clear()
		{
			// Leaves mTickTime alone; the zeroed anchors are re-seeded on the next update, so no
			// burst of catch-up ticks follows.
			mLastFramTick = 0;
			mDeltaTime = 0.0f;
			mLastTickTime = 0;
			mLastSynServerTickTime = 0;
			mCurrentServerTick = 0;
			mSynServerTick = 0;
		}
		//单位毫秒/tick
		public void UpdateCurClientTick(uint serverTick)
		{
			// Example: a sync tick of 120 and a server tick of 100 give a current tick of 100,
			// while the sync tick stays 120.
			mCurrentServerTick = serverTick;
			if (mSynServerTick < serverTick)
			{
				mSynServerTick = serverTick;
			}
		}
		//单位秒/Frame
		public void OnUpdateTime()
		{
			mTickTime = (uint)(Time.realtimeSinceStartup * 1000.0f);
			if(mLastFramTick != 0)
			{
				// Example: a previous frame at 1000 ms and now 1033 ms give 0.033 s.
				mDeltaTime = ((float)(mTickTime - mLastFramTick))/1000.0f;
			}
			if(mLastTickTime == 0)
			{
				mLastTickTime = mTickTime;
			}
			uint CycleTimeA = mLastTickTime;
			// One tick per full tick length strictly passed: with last 1000 and now 1120, ticks
			// fire at 1050 and 1100. The last tick time then becomes 1100, so the 20 ms remainder
			// carries over to the next frame.
			while(mTickTime > CycleTimeA + mMsPerTick)
			{
				mCurrentServerTick++;
				CycleTimeA = CycleTimeA + mMsPerTick;
				mLastTickTime = CycleTimeA;
			}
			if(mLastSynServerTickTime == 0)
			{
				mLastSynServerTickTime = mTickTime;
			}
			uint CycleTimeB = mLastSynServerTickTime;
			// Same stepping as the first loop, but from its own anchor, so the two counters
			// advance at the same rate even after the server sets them apart.
			while(mTickTime > CycleTimeB + mMsPerTick)
			{
				mSynServerTick++;
				CycleTimeB = CycleTimeB + mMsPerTick;
				mLastSynServerTickTime = CycleTimeB;
			}
			mLastFramTick = mTickTime;		
		}

		public static float GetStandardTimeByMillSeconds(uint millSeconds)
		{
			return ((float)millSeconds)/1000.0f;
		}
		public static float GetStandardTimeByTicks(uint ticks)
		{
			// Each tick counts as mMsPerTick milliseconds: 3 ticks give 0.003 * 50 = 0.15 s.
			return ((float)ticks) / 1000.0f * mMsPerTick;
		}

		public static float GetStandardTimeByMillSeconds(int millSeconds)
		{
            // Anything under one tick, negatives included, returns 0: 30 gives 0 and 50 gives
            // 0.05.
            if (millSeconds < mMsPerTick)
            {
                return 0;
            }

            return ((float)millSeconds) / 1000.0f;
		}

        /// <summary>
        /// Get the current universal time from 1970-1-1.
        /// </summary>
        public static DateTime GetDataTime(uint seconds)
        {
            DateTime d = new DateTime(1970, 1, 1);
            // The epoch value has unspecified kind, which ToLocalTime treats as UTC before
            // converting to local time.
            d = d.AddSeconds(seconds).ToLocalTime();
            return d;
        }

        /// <summary>
        /// 获取当前时间
        /// </summary>
        public static DateTime GetCurDataTime()
        {
            DateTime now = System.DateTime.Now;
            return now;
        }

        /// <summary>
        /// check the giving time is can be pass.
        /// </summary>
        /// <param name="seconds">Giving time</param>
        public static bool ReachedTime(uint seconds)
        {
            return (GetSecondsSince1970() >= seconds);
        }

        /// <summary>
        /// Get the current universal time from 1970-1-1.
        /// </summary>
        public static uint GetSecondsSince1970()
        {
            try
            {
                DateTime now = System.DateTime.UtcNow;
                // The epoch string is parsed with the current culture, and any exception makes the
                // method return 0; the cast drops fractional seconds.
                DateTime start = System.DateTime.Parse("1970-1-1");
                System.TimeSpan dif = now.Subtract(start);
                return (uint)dif.TotalSeconds;
            }
            catch (System.Exception)
            {
                return 0;
            }
        }
	}
}
