/*
 * Picks a graphics quality tier for the device and keeps the player's display choices in Unity
 * PlayerPrefs. Four QualityInfo tier objects are filled from an XML string or from built-in
 * defaults. computeHardwarePerformance and LoadCpuyInfo grade memory, CPU and GPU into a hardware
 * level, and SetSystemLevel or SetQualityLevel then makes one tier current. Properties backed by a
 * PlayerPrefs key read the saved value into the current tier, and their setters clamp, save and
 * sometimes apply the change at once. Other methods push the current tier into terrain, camera
 * culling, shader LOD, screen resolution and particle managers, and InitQalityInfo has to run
 * before any of them.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Logic.Utility;
using Common;
using UnityEngine;
using FenteDex;

/// <summary>
///HardWareQuality - 硬件性能等级配置信息
/// </summary>
public class HardWareQuality
{
    /// <summary>
    /// PlayerPrefs keys for the per-device settings. Counts and flags are saved as strings made
    /// with ToString, so booleans are stored as "True"/"False" and read back with
    /// Convert.ToBoolean. The two version keys, SSResVer and SSCpuVer, are stored with SetInt
    /// instead. ClearAllPlayerPrefs deletes most of these keys but not SSShowWing or the version
    /// keys, so those survive a version change.
    /// </summary>
    public const string SSQualityLevelKey = "T3SS.QualityLevel";
    public const string SSVisiblePlayerKey = "T3SS.VISIBLEPLAYER";
    public const string SSVisiblePetKey = "T3SS.VisiblePetKey";
    public const string SSVisibleOgreCount = "T3SS.VisibleOgreCount";
    public const string SSPlayHeightlight = "T3SS.PlayHeightlight";
    public const string SSFashion = "T3SS.Fashion";
    public const string SSPlayFloodlight = "T3SS.PlayFloodlight";
    public const string SSCurAntiAliasing = "T3SS.CurAntiAliasing";
    public const string SSSkyEffectLevel = "T3SS.SkyEffectLevel";
    public const string SSShadowQuality = "T3SS.ShadowQuality";
    public const string SSMaxCinemaWeight = "T3SS.MaxCinemaWeight";
    public const string SSCinemaShow = "T3SS.CinemaShow";
    public const string SSFlyFx = "T3SS.FlyFx";
    public const string SSResVer = "T3SS.QualityResVer";
    public const string SSCpuVer = "T3SS.cpuResVer";
    public const string SSShowWing = "T3SS.Wing";


    //硬件性能配置相关---------------------------------
    private static int mHardWareWidth = 1;
    /// <summary>
    /// Per-component grades written by computeHardwarePerformance, using QualityLevelType values.
    /// The clamps throughout the class take High as the smallest and VeryLow as the largest value,
    /// so a larger grade means a weaker device.
    /// </summary>
    private static int mCpuQuality = 1;
    private static int mMemoryQuality = 1;
    private static int mGpuQuality = 1;
    /// <summary>
    /// Overwritten by computeHardwarePerformance from SystemInfo: memory size in megabytes, logical
    /// processor count and supported render target count.
    /// </summary>
    private static int mCpuCount = 2;
    private static int mMemorySize = 1024;
    private static int mGpuRenderTargetCount = 2;
    /// <summary>
    /// Backs HardWareMinPlayerCount. InitQalityInfo sets it to 5.
    /// </summary>
    public static int mMinPlayerCount = 0;
    /// <summary>
    /// Copied from the CPU list XML by LoadCpuyInfo. While it is false, InitResolution returns at
    /// once and the resolution is never scaled.
    /// </summary>
    private static bool ResolutionOpen = false;
    /// <summary>
    /// Keeps the parsed CPU list after LoadCpuyInfo succeeds.
    /// </summary>
    private static CpuInfoList m_cpulist;

    //品质控制--------------------------------------
    private static int mCurQualityLevel = 1;
    /// <summary>
    /// mMaxQualityLevel is the best level a user may pick and equals the memory grade.
    /// mHardWareLevel is the graded device level. mBaseHardWareLevel and mSpeHardWareLevel are the
    /// levels SetHardWareLevel switches between for single and multiplayer. mSystemLevel picks
    /// which tier object becomes current. mCurQualityLevel is the level reported by CurQualityLevel
    /// and passed to QualitySettings.
    /// </summary>
    private static int mMaxQualityLevel = 1;
    private static int mHardWareLevel = 1;
    private static int mBaseHardWareLevel = 1;
    private static int mSpeHardWareLevel = 1;
    private static int mSystemLevel;

    /// <summary>
    /// mIsFirst is set by InitQalityInfo and cleared once SetQualityAll has applied terrain, camera
    /// and shadow settings. ChangeResolutioned becomes true once a target resolution exists; it
    /// stops InitResolution from running again and lets SetResolution(bool) apply the target.
    /// </summary>
    public static bool mIsFirst;
    public static bool ChangeResolutioned;
    /// <summary>
    /// Target resolution computed by InitResolution or SetResolution(int, int, bool) and handed to
    /// Screen.SetResolution.
    /// </summary>
    private static int DesScreenWidth;
    private static int DesScreenHigh;
    /// <summary>
    /// Screen size captured by InitResolution before any change. SetResolution(int, int, bool)
    /// scales from these values, so until InitResolution has run they hold 0.
    /// </summary>
    public static int OrginScreenWidth;
    public static int OrginScreenHigh;
    public static bool mSplitSceneLoaded;

    /// <summary>
    /// One QualityInfo per tier, created by InitQalityInfo, then replaced by XML entries or filled
    /// by FillDefaultData. mCurQuality starts as a separate empty object. Once a level is applied
    /// it is the same reference as one tier object, so every write through mCurQuality also changes
    /// that tier, and a later FillDefaultData resets those values.
    /// </summary>
    private static QualityInfo mHighQuality;
    private static QualityInfo mMediumQuality;
    private static QualityInfo mLowQuality;
    private static QualityInfo mVeryLowQuality;
    private static QualityInfo mCurQuality;

    /// <summary>
    /// Tier-only values like this one come straight from the current tier with no PlayerPrefs
    /// override. With no current tier this returns 0.
    /// </summary>
    public static int ParticleBalanceCount
    {
        get
        {
            if (mCurQuality == null)
            {
                return 0;
            }

            return mCurQuality.mParticleBalanceCount;
        }
    }

    /// <summary>
    /// The getter re-reads the saved string on every call and writes the parsed number into the
    /// current tier, so a saved value wins over the tier default. An empty string is ignored. A
    /// non-numeric string is logged and leaves the previous tier value. With no current tier the
    /// result is 0.
    /// </summary>
    public static int CurPlayerCount
    {
        get 
        {
            if (mCurQuality == null)
            {
                return 0;
            }
            if (HasKey(SSVisiblePlayerKey))
            {
                string curPlayerCountStr = PlayerPrefs.GetString(SSVisiblePlayerKey);
                if (!string.IsNullOrEmpty(curPlayerCountStr))
                {
                    try
                    {
                        mCurQuality.mCurPlayerCount = System.Convert.ToInt32(curPlayerCountStr);
                    }
                    catch (Exception e)
                    {
                        DebugLog.LogException(e.Message.ToString());
                    }
                }
            }
            return mCurQuality.mCurPlayerCount;
        }
        // Negative values are dropped. Larger values are capped at HardWareMaxPlayerCount, which
        // comes from the tier of the hardware level, not the chosen level. Example with Medium
        // defaults as the hardware tier: setting 50 saves and keeps 30. The key is written to disk
        // before the tier field changes.
        set
        {
            if (mCurQuality == null || value < 0)
            {
                return;
            }
            int curPlayerCount = value;
            if (curPlayerCount > HardWareMaxPlayerCount)
            {
                curPlayerCount = HardWareMaxPlayerCount;
            }
            PlayerPrefs.SetString(SSVisiblePlayerKey, curPlayerCount.ToString());
            PlayerPrefs.Save();
            mCurQuality.mCurPlayerCount = curPlayerCount;
        }
    }

    /// <summary>
    /// Tier value only, with no PlayerPrefs key. The private setter is the only writer through this
    /// property.
    /// </summary>
    public static int VisibleEntityChangeRate
    {
        get 
        {
            return mCurQuality.mVisibleEntityChangeRate;
        }
        private set
        {
            mCurQuality.mVisibleEntityChangeRate = value;
        }
    }

    /// <summary>
    /// Same load-and-cache rules as CurPlayerCount, but with no current tier the getter yields 5
    /// instead of 0. The setter caps at HardWareMaxPetCount, so with Low defaults as the hardware
    /// tier, setting 12 stores 10.
    /// </summary>
    public static int CurPetCount
    {
        get
        {
            if (mCurQuality == null)
            {
                return 5;
            }
            if (HasKey(SSVisiblePetKey))
            {
                string curPetCountStr = PlayerPrefs.GetString(SSVisiblePetKey);
                if (!string.IsNullOrEmpty(curPetCountStr))
                {
                    try
                    {
                        mCurQuality.mCurPetCount = System.Convert.ToInt32(curPetCountStr);
                    }
                    catch (Exception e)
                    {
                        DebugLog.LogException(e.Message.ToString());
                    }
                }
            }
            return mCurQuality.mCurPetCount;
        }
        set
        {
            if (mCurQuality == null || value < 0)
            {
                return;
            }
            int curPetCount = value;
            if (curPetCount > HardWareMaxPetCount)
            {
                curPetCount = HardWareMaxPetCount;
            }
            PlayerPrefs.SetString(SSVisiblePetKey, curPetCount.ToString());
            PlayerPrefs.Save();
            mCurQuality.mCurPetCount = curPetCount;
        }
    }

    /// <summary>
    /// Tier value only, with no saved key. The VeryLow defaults use 1 where the other tiers use 5.
    /// </summary>
    public static int VisiblePetChangeRate
    {
        get
        {
            return mCurQuality.mVisiblePetChangeRate;
        }
        private set
        {
            mCurQuality.mVisiblePetChangeRate = value;
        }
    }

    /// <summary>
    /// Besides saving and caching the flag, the setter calls SetFloodLight at once, so the bloom
    /// effect on the main camera follows the flag immediately. The getter only reports the saved
    /// flag and does not touch the camera.
    /// </summary>
    public static bool PlayFloodlight
    {
        get 
        {
            if (mCurQuality == null)
            {
                return false;
            }
            if (HasKey(SSPlayFloodlight))
            {
                string playFloodlightStr = PlayerPrefs.GetString(SSPlayFloodlight);
                if (!string.IsNullOrEmpty(playFloodlightStr))
                {
                    try
                    {
                        mCurQuality.mPlayFloodlight = System.Convert.ToBoolean(playFloodlightStr);
                    }
                    catch (Exception e)
                    {
                        DebugLog.LogException(e.Message.ToString());
                    }
                }
            }
            return mCurQuality.mPlayFloodlight;
        }
        set 
        {
            if (mCurQuality == null)
            {
                return;
            }

            PlayerPrefs.SetString(SSPlayFloodlight, value.ToString());
            PlayerPrefs.Save();
            mCurQuality.mPlayFloodlight = value;
            SetFloodLight(value);
        }
    }

    /// <summary>
    /// Saved under SSShadowQuality and cached like the other flags. The setter stores the flag
    /// without applying anything to the renderer.
    /// </summary>
    public static bool ShadowQuality
    {
        get
        {
            if (mCurQuality == null)
            {
                return false;
            }
            if (HasKey(SSShadowQuality))
            {
                string playShadowStr = PlayerPrefs.GetString(SSShadowQuality);
                if (!string.IsNullOrEmpty(playShadowStr))
                {
                    try
                    {
                        mCurQuality.mShadowQuality = System.Convert.ToBoolean(playShadowStr);
                    }
                    catch (Exception e)
                    {
                        DebugLog.LogException(e.Message.ToString());
                    }
                }
            }
            return mCurQuality.mShadowQuality;
        }
        set
        {
            PlayerPrefs.SetString(SSShadowQuality, value.ToString());
            PlayerPrefs.Save();
            mCurQuality.mShadowQuality = value;
        }
    }

    /// <summary>
    /// A boolean flag saved under SSSkyEffectLevel. A value that does not parse leaves the tier's
    /// value, and setting it only saves and caches.
    /// </summary>
    public static bool SkyEffectLevel
    {
        get
        {
            if (mCurQuality == null)
            {
                return false;
            }
            if (HasKey(SSSkyEffectLevel))
            {
                string skyEffectStr = PlayerPrefs.GetString(SSSkyEffectLevel);
                if (!string.IsNullOrEmpty(skyEffectStr))
                {
                    try
                    {
                        mCurQuality.mSkyEffectLevel = System.Convert.ToBoolean(skyEffectStr);
                    }
                    catch (Exception e)
                    {
                        DebugLog.LogException(e.Message.ToString());
                    }
                }
            }
            return mCurQuality.mSkyEffectLevel;
        }
        set
        {
            if (mCurQuality == null)
            {
                return;
            }

            PlayerPrefs.SetString(SSSkyEffectLevel, value.ToString());
            PlayerPrefs.Save();
            mCurQuality.mSkyEffectLevel = value; 
        }
    }

    /// <summary>
    /// The getter returns the tier value directly and ignores the saved key. The setter caps at the
    /// tier's own current value and writes the result back into that same field, so it can lower
    /// the value but never raise it. From High's default 3, setting 5 keeps 3, and setting 1 makes
    /// 1 the cap for every later call.
    /// </summary>
    public static int MaxCinemaWeight
    {
        get
        {
            if (mCurQuality == null)
            {
                return 0;
            }

            return mCurQuality.mMaxCinemaWeight;
        }
        set
        {
            if (mCurQuality == null || value < 0)
            {
                return;
            }

            int curCinemaWeight = value;
            if (curCinemaWeight > mCurQuality.mMaxCinemaWeight)
            {
                curCinemaWeight = mCurQuality.mMaxCinemaWeight;
            }
            PlayerPrefs.SetString(SSMaxCinemaWeight, curCinemaWeight.ToString());
            PlayerPrefs.Save();

            mCurQuality.mMaxCinemaWeight = curCinemaWeight;
        }
    }

    /// <summary>
    /// Saved under SSCinemaShow, with the same parse and cache rules as the other flags. All four
    /// default tiers have it on.
    /// </summary>
    public static bool IsCinema
    {
        get
        {
            if (mCurQuality == null)
            {
                return false;
            }
            if (HasKey(SSCinemaShow))
            {
                string curCinemaStr = PlayerPrefs.GetString(SSCinemaShow);
                if (!string.IsNullOrEmpty(curCinemaStr))
                {
                    try
                    {
                        mCurQuality.mIsCinema = System.Convert.ToBoolean(curCinemaStr);
                    }
                    catch (Exception e)
                    {
                        DebugLog.LogException(e.Message.ToString());
                    }
                }
            }
            return mCurQuality.mIsCinema;
        }
        set
        {
            if (mCurQuality == null)
            {
                return;
            }

            PlayerPrefs.SetString(SSCinemaShow, value.ToString());
            PlayerPrefs.Save();
            mCurQuality.mIsCinema = value;
        }
    }

    /// <summary>
    /// UpdateQualityPlayerPrefs rewrites this key from the tier whenever SetQualityLevel(int) picks
    /// a level. A player's choice therefore lasts only until the next explicit level change.
    /// </summary>
    public static bool IsFlyFx
    {
        get
        {
            if (mCurQuality == null)
            {
                return false;
            }
            if (HasKey(SSFlyFx))
            {
                string playFlyFxStr = PlayerPrefs.GetString(SSFlyFx);
                if (!string.IsNullOrEmpty(playFlyFxStr))
                {
                    try
                    {
                        mCurQuality.mIsFlyFx = System.Convert.ToBoolean(playFlyFxStr);
                    }
                    catch (Exception e)
                    {
                        DebugLog.LogException(e.Message.ToString());
                    }
                }
            }
            return mCurQuality.mIsFlyFx;
        }
        set
        {
            if (mCurQuality == null)
            {
                return;
            }

            PlayerPrefs.SetString(SSFlyFx, value.ToString());
            PlayerPrefs.Save();
            mCurQuality.mIsFlyFx = value;
        }
    }

    /// <summary>
    /// Tier value set from ParticleLevelType in the defaults, or 0 when there is no current tier.
    /// </summary>
    public static int ParticleLevel
    {
        get
        {
            if (mCurQuality == null)
            {
                return 0;
            }
            return mCurQuality.mParticleLevel;
        }
    }

    /// <summary>
    /// Uses the literal "T3SS.FX" key, and its value is read and written through
    /// SysSetPlayerPrefsManager, while the presence test goes to PlayerPrefs directly. The setter
    /// calls SetParticleFxQuality, which saves the flag and switches the particle manager, before
    /// caching it in the tier.
    /// </summary>
    public static bool IsFxShow
    {
        get
        {
            if (mCurQuality == null)
            {
                return false;
            }
            if (HasKey("T3SS.FX"))
            {
                mCurQuality.mIsFxShow = GetFXShow();
            }
            return mCurQuality.mIsFxShow;
        }
        set
        {
            if (mCurQuality == null)
            {
                return;
            }

            SetParticleFxQuality(value);

            mCurQuality.mIsFxShow = value;
        }
    }

    /// <summary>
    /// Saved under SSFashion. Setting it has no side effect beyond saving and caching.
    /// </summary>
    public static bool IsFashion
    {
        get
        {
            if (mCurQuality == null)
            {
                return false;
            }
            if (HasKey(SSFashion))
            {
                string str = PlayerPrefs.GetString(SSFashion);
                if (!string.IsNullOrEmpty(str))
                {
                    try
                    {
                        mCurQuality.mIsFashion = System.Convert.ToBoolean(str);
                    }
                    catch (Exception e)
                    {
                        DebugLog.LogException(e.Message.ToString());
                    }
                }
            }
            return mCurQuality.mIsFashion;
        }
        set
        {
            if (mCurQuality == null)
            {
                return;
            }

            PlayerPrefs.SetString(SSFashion, value.ToString());
            PlayerPrefs.Save();
            mCurQuality.mIsFashion = value;
        }
    }

    /// <summary>
    /// ClearAllPlayerPrefs does not remove this key and UpdateQualityPlayerPrefs does not rewrite
    /// it. A saved wing choice therefore outlives version changes and level switches.
    /// UpdateCurQuality writes the tier default when the key is missing.
    /// </summary>
    public static bool IsShowWing
    {
        get
        {
            if (mCurQuality == null)
            {
                return false;
            }
            if (HasKey(SSShowWing))
            {
                string str = PlayerPrefs.GetString(SSShowWing);
                if (!string.IsNullOrEmpty(str))
                {
                    try
                    {
                        mCurQuality.mIsShowWing = System.Convert.ToBoolean(str);
                    }
                    catch (Exception e)
                    {
                        DebugLog.LogException(e.Message.ToString());
                    }
                }
            }
            return mCurQuality.mIsShowWing;
        }
        set
        {
            if (mCurQuality == null)
            {
                return;
            }

            PlayerPrefs.SetString(SSShowWing, value.ToString());
            PlayerPrefs.Save();
            mCurQuality.mIsShowWing = value;
        }
    }

    /// <summary>
    /// Saved under SSPlayHeightlight. The Low and VeryLow defaults have it off.
    /// </summary>
    public static bool PlayHeightlight
    {
        get
        {
            if (mCurQuality == null)
            {
                return false;
            }
            if (HasKey(SSPlayHeightlight))
            {
                string str = PlayerPrefs.GetString(SSPlayHeightlight);
                if (!string.IsNullOrEmpty(str))
                {
                    try
                    {
                        mCurQuality.mPlayHeightlight = System.Convert.ToBoolean(str);
                    }
                    catch (Exception e)
                    {
                        DebugLog.LogException(e.Message.ToString());
                    }
                }
            }
            return mCurQuality.mPlayHeightlight;
        }
        set
        {
            if (mCurQuality == null)
            {
                return;
            }

            PlayerPrefs.SetString(SSPlayHeightlight, value.ToString());
            PlayerPrefs.Save();
            mCurQuality.mPlayHeightlight = value;
        }
    }

    /// <summary>
    /// Tier-only count. The defaults shrink from 80 for High to 5 for VeryLow.
    /// </summary>
    public static int BubbleChatCount
    {
        get
        {
            if (mCurQuality == null)
            {
                return 0;
            }

            return mCurQuality.mBubbleChatCount;
        }
    }

    /// <summary>
    /// Tier-only count. The defaults go from 255 for High down to 10 for VeryLow.
    /// </summary>
    public static int HeadBarCount
    {
        get
        { 
            if (mCurQuality == null)
            {
                return 0;
            }

            return mCurQuality.mHeadBarCount;
        }
    }

    /// <summary>
    /// Tier-only flag. It is on for High and Medium defaults and off for Low and VeryLow, as is
    /// PlayBuffFx below.
    /// </summary>
    public static bool PlayOtherFx
    {
        get
        {
            if (mCurQuality == null)
            {
                return false;
            }

            return mCurQuality.mPlayOtherFx;
        }
    }
    public static bool PlayBuffFx
    {
        get
        {
            if (mCurQuality == null)
            {
                return false;
            }

            return mCurQuality.mPlayBuffFx;
        }
    }

    /// <summary>
    /// Capped at the current tier's mMaxOgreCount, not at a hardware-level value as for players and
    /// pets. With High or Medium defaults, setting 70 stores 60; with Low or VeryLow it stores 40.
    /// </summary>
    public static int CurOgreCount
    {
        get
        {
            if (mCurQuality == null)
            {
                return 0;
            }
            if (HasKey(SSVisibleOgreCount))
            {
                string curOgreCountStr = PlayerPrefs.GetString(SSVisibleOgreCount);
                if (!string.IsNullOrEmpty(curOgreCountStr))
                {
                    try
                    {
                        mCurQuality.mCurOgreCount = System.Convert.ToInt32(curOgreCountStr);
                    }
                    catch (Exception e)
                    {
                        DebugLog.LogException(e.Message.ToString());
                    }
                }
            }
            return mCurQuality.mCurOgreCount;
        }
        set
        {
            if (mCurQuality == null || value < 0)
            {
                return;
            }
            int curOgreCount = value;
            if (curOgreCount > mCurQuality.mMaxOgreCount)
            {
                curOgreCount = mCurQuality.mMaxOgreCount;
            }
            PlayerPrefs.SetString(SSVisibleOgreCount, curOgreCount.ToString());
            PlayerPrefs.Save();
            mCurQuality.mCurOgreCount = curOgreCount;
        }
    }

    /// <summary>
    /// The setter also writes QualitySettings.antiAliasing, so Unity applies the value immediately.
    /// It is capped at the tier's mMaxAntiAliasing, which is 1 in every default tier, so the
    /// defaults allow only 0 or 1.
    /// </summary>
    public static int CurAntiAliasing
    {
        get
        {
            if (mCurQuality == null)
            {
                return 0;
            }
            if (HasKey(SSCurAntiAliasing))
            {
                string curAntiAliasingStr = PlayerPrefs.GetString(SSCurAntiAliasing);
                if (!string.IsNullOrEmpty(curAntiAliasingStr))
                {
                    try
                    {
                        mCurQuality.mCurAntiAliasing = System.Convert.ToInt32(curAntiAliasingStr);
                    }
                    catch (Exception e)
                    {
                        DebugLog.LogException(e.Message.ToString());
                    }
                }
            }
            return mCurQuality.mCurAntiAliasing;
        }
        set
        {
            if (mCurQuality == null || value < 0)
            {
                return;
            }
            int curAntiAliasing = value;
            if (curAntiAliasing > mCurQuality.mMaxAntiAliasing)
            {
                curAntiAliasing = mCurQuality.mMaxAntiAliasing;
            }
            PlayerPrefs.SetString(SSCurAntiAliasing, curAntiAliasing.ToString());
            PlayerPrefs.Save();
            mCurQuality.mCurAntiAliasing = curAntiAliasing;
            QualitySettings.antiAliasing = curAntiAliasing;
        }
    }

    /// <summary>
    /// Tier ceiling used by the CurAntiAliasing setter.
    /// </summary>
    public static int MaxAntiAliasing
    {
        get
        {
            if (mCurQuality == null)
            {
                return 0;
            }
            return mCurQuality.mMaxAntiAliasing;
        }
    }

    /// <summary>
    /// With no current tier this yields 100. The defaults are 200, 100, 50 and 20 from High to
    /// VeryLow.
    /// </summary>
    public static int MaxEventInvokePF
    {
        get
        {
            if (mCurQuality == null)
            {
                return 100;
            }
            return mCurQuality.mMaxEventInvokePF;
        }
    }
    
    //获取最大玩家数量
    public static int HardWareMaxPlayerCount
    {
        // Reads the tier for HardWareLevel. A zero maximum is taken as a sign that no tier data
        // was loaded, so FillDefaultData runs first. That call rewrites all four tiers, including
        // whichever one is current.
        get
        {
            if (GetQualityLevel(HardWareLevel).mMaxPlayerCount == 0)
            {
                FillDefaultData();
            }
            return GetQualityLevel(HardWareLevel).mMaxPlayerCount;
        }
    }

    /// <summary>
    /// The HardWare* properties read the tier for HardWareLevel, while the Cur* properties read the
    /// current tier, so the two can differ when the chosen level is not the hardware level. Unlike
    /// HardWareMaxPlayerCount, none of these refills defaults.
    /// </summary>
    public static int HardWarePlayerCountLimit
    {
        get
        {
            return GetQualityLevel(HardWareLevel).mPlayerCountLimit;
        }
    }

    public static int HardWareMaxPetCount
    {
        get
        {
            return GetQualityLevel(HardWareLevel).mMaxPetCount;
        }
    }

    public static int HardWarePetCountLimit
    {
        get
        {
            return GetQualityLevel(HardWareLevel).mPetCountLimit;
        }
    }

    /// <summary>
    /// Returns the hardware tier's current ogre count. If that tier is also the current one, this
    /// holds the value last loaded from PlayerPrefs rather than the default.
    /// </summary>
    public static int HardWareCurOgreCount
    {
        get
        {
            return GetQualityLevel(HardWareLevel).mCurOgreCount;
        }
    }

    public static int HardWareOgreCountLimit
    {
        get
        {
            return GetQualityLevel(HardWareLevel).mOgreCountLimit;
        }
    }

    public static int HardWareMaxWingCount
    {
        get
        {
            return GetQualityLevel(HardWareLevel).mMaxWingCount;
        }
    }

    //最低玩家显示数量
    public static int HardWareMinPlayerCount
    {
        // Returns the public field, which InitQalityInfo sets to 5 and which any caller may change
        // directly.
        get
        {
            return mMinPlayerCount;
        }
        private set
        {
            mMinPlayerCount = value;
        }
    }

    /// <summary>
    /// Thin wrapper so every presence test goes through PlayerPrefs.HasKey.
    /// </summary>
    public static bool HasKey(string key)
    {
        return PlayerPrefs.HasKey(key);
    }

    //获取某一等级品质情况
    private static QualityInfo GetQualityLevel(int level)
    {
        // Maps a level to its tier object, and any other value yields the current tier. Returns
        // null when the matching tier object is null.
        QualityInfo levelQuality = null;
        switch (level)
        {
            case (int)QualityLevelType.High:
                {
                    if (mHighQuality != null)
                    {
                        levelQuality = mHighQuality;
                    }
                    break;
                }
            case (int)QualityLevelType.Medium:
                {
                    if (mMediumQuality != null)
                    {
                        levelQuality = mMediumQuality;
                    }
                    break;
                }

            case (int)QualityLevelType.Low:
                {
                    if (mLowQuality != null)
                    {
                        levelQuality = mLowQuality;
                    }
                    break;
                }

            case (int)QualityLevelType.VeryLow:
                {
                    if (mVeryLowQuality != null)
                    {
                        levelQuality = mVeryLowQuality;
                    }
                    break;
                }
            default:
                if (mCurQuality != null)
                {
                    levelQuality = mCurQuality;
                }
                break;
        }
        return levelQuality;
    }

    /// <summary>
    /// Last level settled by SetQualityLevel(int), SetQuality or UpdateCurQuality.
    /// </summary>
    public static int CurQualityLevel
    {
        get { return mCurQualityLevel; }
    }

    /// <summary>
    /// The setter is private. Only computeHardwarePerformance, LoadCpuyInfo and SetHardWareLevel
    /// change the hardware level.
    /// </summary>
    public static int HardWareLevel
    {
        get
        {
            return mHardWareLevel;
        }
        private set
        {
            mHardWareLevel = value;
        }
    }

    /// <summary>
    /// Switches between the single-player and multiplayer hardware levels, then makes the matching
    /// tier current with saved overrides reapplied. A mode other than these two keeps HardWareLevel
    /// as it is but still reapplies it. After a CPU list match, multiplayer uses the level one
    /// value above the base, clamped to VeryLow.
    /// </summary>
    public static void SetHardWareLevel(EPlayerType mode)
    {
        if (mode == EPlayerType.single)
        {
            HardWareLevel = mBaseHardWareLevel;
        }
        else if (mode == EPlayerType.multiplayer)
        {
            HardWareLevel = mSpeHardWareLevel;
        }

        SetSystemLevel(HardWareLevel);
    }

    /// <summary>
    /// Creates fresh tier objects, which drops loaded XML data and cached player values. It also
    /// re-arms SetQualityAll and clears the resolution flag. It must run before FillDefaultData,
    /// LoadQalityInfo or any tier access, and HardWareMinPlayerCount is fixed at 5 here.
    /// </summary>
    public static void InitQalityInfo()
    {
        mIsFirst = true;
        ChangeResolutioned = false;
        mHighQuality = new QualityInfo();
        mMediumQuality = new QualityInfo();
        mLowQuality = new QualityInfo();
        mVeryLowQuality = new QualityInfo();
        mCurQuality = new QualityInfo();

        HardWareMinPlayerCount = 5;
    }

    /// <summary>
    /// Built-in tier values used when the quality XML is missing or unusable, or when
    /// HardWareMaxPlayerCount finds a zero maximum. It writes into the existing tier objects, so
    /// InitQalityInfo must have created them. Going from High to VeryLow, counts and cull distances
    /// shrink or stay equal, and terrain pixel error grows.
    /// </summary>
    public static void FillDefaultData()
    {
        // High tier: full terrain detail, 70 for terrain culling and 50 for the other layers,
        // every effect flag on, and the largest counts and budgets.
        mHighQuality.mTerrainPixelError = 90;
        mHighQuality.mTerrainDetailObjectDraw = true;
        mHighQuality.mTerrainDetailDensity = 1.0f;
        mHighQuality.mTerrainDetailDistance = 35;
        mHighQuality.mTerrainTreeDistance = 35;
        mHighQuality.mTerrainLayerCullDistance = 70.0f;
        mHighQuality.mFlyObjectLayerClipDistance = 50.0f;
        mHighQuality.mGrassObjectLayerClipDistance = 50.0f;
        mHighQuality.mMonsterLayerCullDistance = 50.0f;
        mHighQuality.mNPCLayerCullDistance = 50.0f;
        mHighQuality.mStaticEffectLayerCullDistance = 50.0f;
        mHighQuality.mVegetationLayerCullDistance = 50.0f;
        mHighQuality.mWaterLayerCullDistance = 50.0f;
        mHighQuality.mAnimationLayerCullDistance = 50.0f;
        mHighQuality.mSPCLayerCullDistance = 50.0f;
        mHighQuality.mParticleBalanceCount = 64;
        // Each tier carries a maximum, a default current count and a lower limit for players and
        // for pets. The CurPlayerCount setter caps at the maximum of the hardware tier, which is
        // 40 here.
        mHighQuality.mMaxPlayerCount = 40;
        mHighQuality.mCurPlayerCount = 20;
        mHighQuality.mPlayerCountLimit = 15;
        mHighQuality.mVisibleEntityChangeRate = 5;
        mHighQuality.mMaxPetCount = 20;
        mHighQuality.mCurPetCount = 15;
        mHighQuality.mPetCountLimit = 10;
        mHighQuality.mVisiblePetChangeRate = 5;
        mHighQuality.mPlayFloodlight = true;
        mHighQuality.mShadowQuality = true;
        mHighQuality.mSkyEffectLevel = true;
        mHighQuality.mMaxCinemaWeight = 3;
        mHighQuality.mIsCinema = true;
        mHighQuality.mParticleLevel = (int)ParticleLevelType.ALLShow;
        mHighQuality.mIsFxShow = true;
        mHighQuality.mIsFashion = true;
        mHighQuality.mIsShowWing = true;
        mHighQuality.mPlayHeightlight = true;
        mHighQuality.mMaxOgreCount = 60;
        mHighQuality.mCurOgreCount = 40;
        mHighQuality.mOgreCountLimit = 40;
        mHighQuality.mBubbleChatCount = 80;
        mHighQuality.mHeadBarCount = 255;
        // Anti-aliasing starts at 0 in every default tier and CurAntiAliasing may raise it only to
        // 1.
        mHighQuality.mMaxAntiAliasing = 1;
        mHighQuality.mCurAntiAliasing = 0;
        mHighQuality.mPlayOtherFx = true;
        mHighQuality.mIsFlyFx = true;
        mHighQuality.mMaxEventInvokePF = 200;
        mHighQuality.mPlayBuffFx = true;
        mHighQuality.mCombineVertexCount = 1024;
        mHighQuality.mMaxWingCount = 6;

        // Medium tier: detail density 0.6, 40 for every culled layer, floodlight and sky effect
        // off, particles reduced while showing, and an event budget of 100.
        mMediumQuality.mTerrainPixelError = 100;
        mMediumQuality.mTerrainDetailObjectDraw = true;
        mMediumQuality.mTerrainDetailDensity = 0.6f;
        mMediumQuality.mTerrainDetailDistance = 30;
        mMediumQuality.mTerrainTreeDistance = 30;
        mMediumQuality.mTerrainLayerCullDistance = 40.0f;
        mMediumQuality.mFlyObjectLayerClipDistance = 40.0f;
        mMediumQuality.mGrassObjectLayerClipDistance = 40.0f;
        mMediumQuality.mMonsterLayerCullDistance = 40.0f;
        mMediumQuality.mNPCLayerCullDistance = 40.0f;
        mMediumQuality.mStaticEffectLayerCullDistance = 40.0f;
        mMediumQuality.mVegetationLayerCullDistance = 40.0f;
        mMediumQuality.mWaterLayerCullDistance = 40.0f;
        mMediumQuality.mAnimationLayerCullDistance = 40.0f;
        mMediumQuality.mSPCLayerCullDistance = 40.0f;
        mMediumQuality.mParticleBalanceCount = 32;
        mMediumQuality.mMaxPlayerCount = 30;
        mMediumQuality.mCurPlayerCount = 15;
        mMediumQuality.mPlayerCountLimit = 10;
        mMediumQuality.mVisibleEntityChangeRate = 5;
        mMediumQuality.mMaxPetCount = 15;
        mMediumQuality.mCurPetCount = 10;
        mMediumQuality.mPetCountLimit = 5;
        mMediumQuality.mVisiblePetChangeRate = 5;
        mMediumQuality.mPlayFloodlight = false;
        mMediumQuality.mShadowQuality = true;
        mMediumQuality.mSkyEffectLevel = false;
        mMediumQuality.mMaxCinemaWeight = 2;
        mMediumQuality.mIsCinema = true;
        mMediumQuality.mParticleLevel = (int)ParticleLevelType.ReduceInShowing;
        mMediumQuality.mIsFxShow = true;
        mMediumQuality.mIsFashion = true;
        mMediumQuality.mIsShowWing = true;
        mMediumQuality.mPlayHeightlight = true;
        mMediumQuality.mMaxOgreCount = 60;
        mMediumQuality.mCurOgreCount = 40;
        mMediumQuality.mOgreCountLimit = 40;
        mMediumQuality.mBubbleChatCount = 20;
        mMediumQuality.mHeadBarCount = 80;
        mMediumQuality.mMaxAntiAliasing = 1;
        mMediumQuality.mCurAntiAliasing = 0;
        mMediumQuality.mPlayOtherFx = true;
        mMediumQuality.mIsFlyFx = true;
        mMediumQuality.mMaxEventInvokePF = 100;
        mMediumQuality.mPlayBuffFx = true;
        mMediumQuality.mCombineVertexCount = 1000;
        mMediumQuality.mMaxWingCount = 6;

        // Low tier: terrain detail and trees off through zero distances, and shadows, highlight,
        // other, flying and buff effects all off. It has smaller counts and a vertex combine count
        // of 256.
        mLowQuality.mTerrainPixelError = 110;
        mLowQuality.mTerrainDetailObjectDraw = false;
        mLowQuality.mTerrainDetailDensity = 0f;
        mLowQuality.mTerrainDetailDistance = 0;
        mLowQuality.mTerrainTreeDistance = 0;
        mLowQuality.mTerrainLayerCullDistance = 35.0f;
        mLowQuality.mFlyObjectLayerClipDistance = 35.0f;
        mLowQuality.mGrassObjectLayerClipDistance = 35.0f;
        mLowQuality.mMonsterLayerCullDistance = 35.0f;
        mLowQuality.mNPCLayerCullDistance = 35.0f;
        mLowQuality.mStaticEffectLayerCullDistance = 35.0f;
        mLowQuality.mVegetationLayerCullDistance = 35.0f;
        mLowQuality.mWaterLayerCullDistance = 30.0f;
        mLowQuality.mAnimationLayerCullDistance = 30.0f;
        mLowQuality.mSPCLayerCullDistance = 30.0f;
        mLowQuality.mParticleBalanceCount = 24;
        mLowQuality.mMaxPlayerCount = 20;
        mLowQuality.mCurPlayerCount = 10;
        mLowQuality.mPlayerCountLimit = 5;
        mLowQuality.mVisibleEntityChangeRate = 5;
        mLowQuality.mMaxPetCount = 10;
        mLowQuality.mCurPetCount = 5;
        mLowQuality.mPetCountLimit = 2;
        mLowQuality.mVisiblePetChangeRate = 5;
        mLowQuality.mPlayFloodlight = false;
        mLowQuality.mShadowQuality = false;
        mLowQuality.mSkyEffectLevel = false;
        mLowQuality.mMaxCinemaWeight = 1;
        mLowQuality.mIsCinema = true;
        mLowQuality.mParticleLevel = (int)ParticleLevelType.ReduceInAll;
        mLowQuality.mIsFxShow = true;
        mLowQuality.mIsFashion = true;
        mLowQuality.mIsShowWing = true;
        mLowQuality.mPlayHeightlight = false;
        mLowQuality.mMaxOgreCount = 40;
        mLowQuality.mCurOgreCount = 40;
        mLowQuality.mOgreCountLimit = 40;
        mLowQuality.mBubbleChatCount = 20;
        mLowQuality.mHeadBarCount = 40;
        mLowQuality.mMaxAntiAliasing = 1;
        mLowQuality.mCurAntiAliasing = 0;
        mLowQuality.mPlayOtherFx = false;
        mLowQuality.mIsFlyFx = false;
        mLowQuality.mMaxEventInvokePF = 50;
        mLowQuality.mPlayBuffFx = false;
        mLowQuality.mCombineVertexCount = 256;
        mLowQuality.mMaxWingCount = 6;

        // VeryLow tier, also used by SetCurSysQualityInfo for any unknown level and by
        // EnterPowersaving for camera culling. Pets default to 0 visible with a 0 limit, and wings
        // are hidden.
        mVeryLowQuality.mTerrainPixelError = 120;
        mVeryLowQuality.mTerrainDetailObjectDraw = false;
        mVeryLowQuality.mTerrainDetailDensity = 0;
        mVeryLowQuality.mTerrainDetailDistance = 0;
        mVeryLowQuality.mTerrainTreeDistance = 0;
        mVeryLowQuality.mTerrainLayerCullDistance = 35.0f;
        mVeryLowQuality.mFlyObjectLayerClipDistance = 25.0f;
        mVeryLowQuality.mGrassObjectLayerClipDistance = 25.0f;
        mVeryLowQuality.mMonsterLayerCullDistance = 25.0f;
        mVeryLowQuality.mNPCLayerCullDistance = 25.0f;
        mVeryLowQuality.mStaticEffectLayerCullDistance = 25.0f;
        mVeryLowQuality.mVegetationLayerCullDistance = 25.0f;
        mVeryLowQuality.mWaterLayerCullDistance = 20.0f;
        mVeryLowQuality.mAnimationLayerCullDistance = 25.0f;
        mVeryLowQuality.mSPCLayerCullDistance = 25.0f;
        mVeryLowQuality.mParticleBalanceCount = 20;
        mVeryLowQuality.mMaxPlayerCount = 10;
        mVeryLowQuality.mCurPlayerCount = 5;
        mVeryLowQuality.mPlayerCountLimit = 2;
        mVeryLowQuality.mVisibleEntityChangeRate = 5;
        mVeryLowQuality.mMaxPetCount = 5;
        mVeryLowQuality.mCurPetCount = 0;
        mVeryLowQuality.mPetCountLimit = 0;
        mVeryLowQuality.mVisiblePetChangeRate = 1;
        mVeryLowQuality.mPlayFloodlight = false;
        mVeryLowQuality.mShadowQuality = false;
        mVeryLowQuality.mSkyEffectLevel = false;
        mVeryLowQuality.mMaxCinemaWeight = 0;
        mVeryLowQuality.mIsCinema = true;
        mVeryLowQuality.mParticleLevel = 3;
        mVeryLowQuality.mIsFxShow = true;
        mVeryLowQuality.mIsFashion = true;
        mVeryLowQuality.mIsShowWing = false;
        mVeryLowQuality.mPlayHeightlight = false;
        mVeryLowQuality.mMaxOgreCount = 40;
        mVeryLowQuality.mCurOgreCount = 40;
        mVeryLowQuality.mOgreCountLimit = 40;
        mVeryLowQuality.mBubbleChatCount = 5;
        mVeryLowQuality.mHeadBarCount = 10;
        mVeryLowQuality.mMaxAntiAliasing = 1;
        mVeryLowQuality.mCurAntiAliasing = 0;
        mVeryLowQuality.mPlayOtherFx = false;
        mVeryLowQuality.mIsFlyFx = false;
        mVeryLowQuality.mMaxEventInvokePF = 20;
        mVeryLowQuality.mPlayBuffFx = false;
        mVeryLowQuality.mCombineVertexCount = 256;
        mVeryLowQuality.mMaxWingCount = 6;
    }


    /// <summary>
    /// True when HardWareLevel is 3 or more, compared as a raw number rather than through
    /// QualityLevelType.
    /// </summary>
    public static bool IsShutLow
    {
        get
        {
            bool isSpecial = false;
            if (HardWareLevel >= 3)
            {
                isSpecial = true;
            }
            return isSpecial;
        }
    }


    /// <summary>
    /// Takes the vertex combine count from the tier matching the memory grade, not the chosen
    /// level. It falls back to 1000 when the grade matches no tier or that tier is null. With
    /// defaults, a High memory grade gives 1024 and a Low grade 256.
    /// </summary>
    public static int CombineCount
    {
        get
        {
            int level = 1000;
            switch ((QualityLevelType)mMemoryQuality)
            {
                case QualityLevelType.High:
                    {
                        if (mHighQuality != null)
                        {
                            level = mHighQuality.mCombineVertexCount;
                        }
                    }
                    break;
                case QualityLevelType.Medium:
                    {
                        if (mMediumQuality != null)
                        {
                            level = mMediumQuality.mCombineVertexCount;
                        }
                    }
                    break;
                case QualityLevelType.Low:
                    {
                        if (mLowQuality != null)
                        {
                            level = mLowQuality.mCombineVertexCount;
                        }
                    }
                    break;
                case QualityLevelType.VeryLow:
                    {
                        if (mVeryLowQuality != null)
                        {
                            level = mVeryLowQuality.mCombineVertexCount;
                        }
                    }
                    break;
            }
            return level;
        }
    }


    /// <summary>
    /// Loads tier data from an XML string. A null string, a failed parse or fewer than four entries
    /// falls back to the built-in defaults, and entries past the fourth are ignored. Either way
    /// SetQualityLevel() then applies the saved or hardware level, using HardWareLevel as it stands
    /// at that moment.
    /// </summary>
    public static void LoadQalityInfo(string qulity)
    {
        if (qulity == null)
        {
            // 品质文件加载失败，使用兼容模式
            FillDefaultData();
            SetQualityLevel();
            return;
        }

        QualityInfoList temList = GenericXmlSerializer.ReadFromXmlString<QualityInfoList>(qulity);
        if (temList == null || temList.InfoList == null || temList.InfoList.Count < 4)
        {
            // 品质文件解析失败，使用兼容模式
            FillDefaultData();
            SetQualityLevel();
            return;
        }
        // Entries are taken by position: 0 High, 1 Medium, 2 Low, 3 VeryLow. A null entry keeps
        // the tier object already in place, which is an empty QualityInfo from InitQalityInfo
        // unless defaults were filled earlier.
        List<QualityInfo> infoList = temList.InfoList;
        if (infoList[0] != null)
        {
            mHighQuality = infoList[0];
        }
        if (infoList[1] != null)
        {
            mMediumQuality = infoList[1];
        }
        if (infoList[2] != null)
        {
            mLowQuality = infoList[2];
        }
        if (infoList[3] != null)
        {
            mVeryLowQuality = infoList[3];
        }

        /// 如果资源版本更新则清除玩家本地保存的配置
        int currentResVersion = PlayerPrefs.GetInt(xyjClient.GetResVersionName());
        // The resource version is read as an int from PlayerPrefs under the name
        // xyjClient.GetResVersionName returns, or 0 if that key is absent. When SSResVer is
        // missing or differs, player overrides are wiped and the new version recorded, so
        // SetQualityLevel() below rebuilds settings from tier defaults.
        if (!HasKey(SSResVer))
        {
            ClearAllPlayerPrefs();
            PlayerPrefs.SetInt(SSResVer, currentResVersion);
            PlayerPrefs.Save();
        }
        else
        {
            int saveResVersion = PlayerPrefs.GetInt(SSResVer);
            if (saveResVersion != currentResVersion)
            {
                ClearAllPlayerPrefs();
                PlayerPrefs.SetInt(SSResVer, currentResVersion);
                PlayerPrefs.Save();
            }
        }
        SetQualityLevel();
    }

    /// <summary>
    /// Deletes the player's overrides, including the saved level and the FX key, but not the wing
    /// key or the version keys. It does not call Save; the callers do so right after recording the
    /// version.
    /// </summary>
    private static void ClearAllPlayerPrefs()
    {
        PlayerPrefs.DeleteKey(SSQualityLevelKey);
        PlayerPrefs.DeleteKey(SSVisiblePlayerKey);
        PlayerPrefs.DeleteKey(SSVisiblePetKey);
        PlayerPrefs.DeleteKey(SSVisibleOgreCount);
        PlayerPrefs.DeleteKey(SSPlayHeightlight);
        PlayerPrefs.DeleteKey(SSFashion);
        PlayerPrefs.DeleteKey(SSPlayFloodlight);
        PlayerPrefs.DeleteKey(SSCurAntiAliasing);
        PlayerPrefs.DeleteKey(SSSkyEffectLevel);
        PlayerPrefs.DeleteKey(SSShadowQuality);
        PlayerPrefs.DeleteKey(SSMaxCinemaWeight);
        PlayerPrefs.DeleteKey(SSCinemaShow);
        PlayerPrefs.DeleteKey(SSFlyFx);
        PlayerPrefs.DeleteKey("T3SS.FX");
    }

    /// <summary>
    /// Used when a level is chosen explicitly. After making the tier current, it pushes that tier's
    /// values back through the property setters, which overwrites the player's saved choices.
    /// Unknown levels fall to VeryLow.
    /// </summary>
    private static void SetCurSysQualityInfo(int level)
    {
        switch (level)
        {
            case (int)QualityLevelType.High:
                {
                    mCurQuality = mHighQuality;
                }
                break;
            case (int)QualityLevelType.Medium:
                {
                    mCurQuality = mMediumQuality;
                }
                break;

            case (int)QualityLevelType.Low:
                {
                    mCurQuality = mLowQuality;
                }
                break;

            case (int)QualityLevelType.VeryLow:
                {
                    mCurQuality = mVeryLowQuality;
                }
                break;
            default:
                {
                    mCurQuality = mVeryLowQuality;
                }
                break;
        }
        UpdateQualityPlayerPrefs();
    }

    /// <summary>
    /// Each value goes through its public setter, so it is clamped, saved with its own
    /// PlayerPrefs.Save and, for anti-aliasing and floodlight, applied at once. Shadow, cinema,
    /// fashion, wing and FX flags are not rewritten here, so their saved values survive a level
    /// change.
    /// </summary>
    private static void UpdateQualityPlayerPrefs()
    {
        CurPlayerCount = mCurQuality.mCurPlayerCount;
        CurPetCount = mCurQuality.mCurPetCount;
        CurOgreCount = mCurQuality.mCurOgreCount;
        CurAntiAliasing = mCurQuality.mCurAntiAliasing;
        SkyEffectLevel = mCurQuality.mSkyEffectLevel;
        PlayHeightlight = mCurQuality.mPlayHeightlight;
        PlayFloodlight = mCurQuality.mPlayFloodlight;
        MaxCinemaWeight = mCurQuality.mMaxCinemaWeight;
        IsFlyFx = mCurQuality.mIsFlyFx;
    }
    /// <summary>
    /// Used on startup and hardware-level paths. It picks the tier from mSystemLevel, then
    /// UpdateCurQuality lets saved PlayerPrefs values override the tier instead of overwriting
    /// them.
    /// </summary>
    private static void SetCurSysQualityInfo()
    {
        switch (mSystemLevel)
        {
            case (int)QualityLevelType.High:
                {
                    mCurQuality = mHighQuality;
                }
                break;
            case (int)QualityLevelType.Medium:
                {
                    mCurQuality = mMediumQuality;
                }
                break;
            case (int)QualityLevelType.Low:
                {
                    mCurQuality = mLowQuality;
                }
                break;
            case (int)QualityLevelType.VeryLow:
                {
                    mCurQuality = mVeryLowQuality;
                }
                break;
            default:
                {
                    mCurQuality = mVeryLowQuality;
                }
                break;
        }
        UpdateCurQuality();
    }

    /// <summary>
    /// First settles mCurQualityLevel: the saved level if it parses and lies between High and
    /// VeryLow, otherwise HardWareLevel. A non-numeric saved level is logged, and the earlier value
    /// is kept if it is in range.
    /// </summary>
    private static void UpdateCurQuality()
    {   
        string curQuality = PlayerPrefs.GetString(SSQualityLevelKey);
        if (string.IsNullOrEmpty(curQuality))
        {
            mCurQualityLevel = HardWareLevel;
        }
        else
        {
            try
            {
                mCurQualityLevel = System.Convert.ToInt32(curQuality);
            }
            catch (Exception e)
            {
                DebugLog.LogException(e.Message.ToString());
            }
            if (mCurQualityLevel > (int)QualityLevelType.VeryLow || mCurQualityLevel < (int)QualityLevelType.High)
            {
                mCurQualityLevel = HardWareLevel;
            }
        }
        // For each key below, a saved value overrides the tier, and a missing key is seeded from
        // the tier so it exists afterwards. These seeding writes are not followed by
        // PlayerPrefs.Save in this method.
        if (mCurQuality == null)
        {
            return;
        }
        if (HasKey(SSVisiblePlayerKey))
        {
            string curPlayerCountStr = PlayerPrefs.GetString(SSVisiblePlayerKey);
            if (!string.IsNullOrEmpty(curPlayerCountStr))
            {
                try
                {
                    mCurQuality.mCurPlayerCount = System.Convert.ToInt32(curPlayerCountStr);
                }
                catch (Exception e)
                {
                    DebugLog.LogException(e.Message.ToString());
                }
            }
        }
        else
        {
            PlayerPrefs.SetString(SSVisiblePlayerKey, mCurQuality.mCurPlayerCount.ToString());
        }

        if (HasKey(SSVisiblePetKey))
        {
            string curPetCountStr = PlayerPrefs.GetString(SSVisiblePetKey);
            if (!string.IsNullOrEmpty(curPetCountStr))
            {
                try
                {
                    mCurQuality.mCurPetCount = System.Convert.ToInt32(curPetCountStr);
                }
                catch (Exception e)
                {
                    DebugLog.LogException(e.Message.ToString());
                }
            }
        }
        else
        {
            PlayerPrefs.SetString(SSVisiblePetKey, mCurQuality.mCurPetCount.ToString());
        }

        if (HasKey(SSPlayFloodlight))
        {
            string playFloodlightStr = PlayerPrefs.GetString(SSPlayFloodlight);
            if (!string.IsNullOrEmpty(playFloodlightStr))
            {
                try
                {
                    mCurQuality.mPlayFloodlight = System.Convert.ToBoolean(playFloodlightStr);
                }
                catch (Exception e)
                {
                    DebugLog.LogException(e.Message.ToString());
                }
            }
        }
        else
        {
            PlayerPrefs.SetString(SSPlayFloodlight, mCurQuality.mPlayFloodlight.ToString());
        }

        if (HasKey(SSShadowQuality))
        {
            string playShadowStr = PlayerPrefs.GetString(SSShadowQuality);
            if (!string.IsNullOrEmpty(playShadowStr))
            {
                try
                {
                    mCurQuality.mShadowQuality = System.Convert.ToBoolean(playShadowStr);
                }
                catch (Exception e)
                {
                    DebugLog.LogException(e.Message.ToString());
                }
            }
        }
        else
        {
            PlayerPrefs.SetString(SSShadowQuality, mCurQuality.mShadowQuality.ToString());
        }

        if (HasKey(SSSkyEffectLevel))
        {
            string skyEffectStr = PlayerPrefs.GetString(SSSkyEffectLevel);
            if (!string.IsNullOrEmpty(skyEffectStr))
            {
                try
                {
                    mCurQuality.mSkyEffectLevel = System.Convert.ToBoolean(skyEffectStr);
                }
                catch (Exception e)
                {
                    DebugLog.LogException(e.Message.ToString());
                }
            }
        }
        else
        {
            PlayerPrefs.SetString(SSSkyEffectLevel, mCurQuality.mSkyEffectLevel.ToString());
        }

        if (HasKey(SSCinemaShow))
        {
            string curCinemaStr = PlayerPrefs.GetString(SSCinemaShow);
            if (!string.IsNullOrEmpty(curCinemaStr))
            {
                try
                {
                    mCurQuality.mIsCinema = System.Convert.ToBoolean(curCinemaStr);
                }
                catch (Exception e)
                {
                    DebugLog.LogException(e.Message.ToString());
                }
            }
        }
        else
        {
            PlayerPrefs.SetString(SSCinemaShow, mCurQuality.mIsCinema.ToString());
        }

        // When the FX key exists its value is read back. Otherwise SetParticleFxQuality saves the
        // tier flag and switches the particle manager, which depends on the mCurQualityLevel
        // settled at the top of this method.
        if (HasKey("T3SS.FX"))
        {
            mCurQuality.mIsFxShow = GetFXShow();
        }
        else
        {
            SetParticleFxQuality(mCurQuality.mIsFxShow);
        }

        if (HasKey(SSFashion))
        {
            string playFashionStr = PlayerPrefs.GetString(SSFashion);
            if (!string.IsNullOrEmpty(playFashionStr))
            {
                try
                {
                    mCurQuality.mIsFashion = System.Convert.ToBoolean(playFashionStr);
                }
                catch (Exception e)
                {
                    DebugLog.LogException(e.Message.ToString());
                }
            }
        }
        else
        {
            PlayerPrefs.SetString(SSFashion, mCurQuality.mIsFashion.ToString());
        }

        if (HasKey(SSPlayHeightlight))
        {
            string playHeightlightStr = PlayerPrefs.GetString(SSPlayHeightlight);
            if (!string.IsNullOrEmpty(playHeightlightStr))
            {
                try
                {
                    mCurQuality.mPlayHeightlight = System.Convert.ToBoolean(playHeightlightStr);
                }
                catch (Exception e)
                {
                    DebugLog.LogException(e.Message.ToString());
                }
            }
        }
        else
        {
            PlayerPrefs.SetString(SSPlayHeightlight, mCurQuality.mPlayHeightlight.ToString());
        }

        // The wing key is seeded only here, since UpdateQualityPlayerPrefs never writes it.
        if (HasKey(SSShowWing))
        {
            string TempStr = PlayerPrefs.GetString(SSShowWing);
            if (!string.IsNullOrEmpty(TempStr))
            {
                try
                {
                    mCurQuality.mIsShowWing = System.Convert.ToBoolean(TempStr);
                }
                catch (Exception e)
                {
                    DebugLog.LogException(e.Message.ToString());
                }
            }
        }
        else
        {
            PlayerPrefs.SetString(SSShowWing, mCurQuality.mIsShowWing.ToString());
        }
    }

    /// <summary>
    /// Returns the live tier reference, so a caller editing its fields changes the active tier.
    /// </summary>
    public static QualityInfo GetCurSysQualityInfo()
    {
        return mCurQuality;
    }

    /// <summary>
    /// Grades memory, CPU and GPU separately, then combines them into HardWareLevel and copies it
    /// into the base and multiplayer levels. Nothing is applied to the renderer here;
    /// SetQualityLevel() or SetHardWareLevel does that later.
    /// </summary>
    public static void computeHardwarePerformance()
    {
        mMemorySize = SystemInfo.systemMemorySize;
        mCpuCount = SystemInfo.processorCount;
        mGpuRenderTargetCount = SystemInfo.supportedRenderTargetCount;

        mCpuQuality = 0;
        mGpuQuality = 0;
        mMemoryQuality = 0;

        // Memory grade: up to 1124 MB is Low, up to 1500 MB is Medium, and anything above is High.
        // A 1400 MB device grades Medium.
        if (SystemInfo.systemMemorySize <= 1124)
        {
            mMemoryQuality = (int)QualityLevelType.Low;
        }
        else if (SystemInfo.systemMemorySize > 1124 && SystemInfo.systemMemorySize <= 1500)
        {
            mMemoryQuality = (int)QualityLevelType.Medium;
        }
        else
        {
            mMemoryQuality = (int)QualityLevelType.High;
        }

        string tempCpu = string.Empty;
        // Small-memory devices get a Low CPU grade without the plugin being queried for clock or
        // CPU name.
        if (SystemInfo.systemMemorySize <= 1124)
        {
            mCpuQuality = (int)QualityLevelType.Low;
        }
        else
        {
            // A clock under 1490, or fewer than four cores, grades Low; over 1520 grades High;
            // 1490 to 1520 grades Medium. The clock comes from PluginTool as an int.
            int cpu_temp = PluginTool.instance.GetMobileCurCpuFreq();
            if (cpu_temp < 1490 || SystemInfo.processorCount < 4)
            {
                mCpuQuality = (int)QualityLevelType.Low;
            }
            else if (cpu_temp > 1520)
            {
                mCpuQuality = (int)QualityLevelType.High;
            }
            else
            {
                mCpuQuality = (int)QualityLevelType.Medium;
            }
            tempCpu = PluginTool.instance.GetMobileCPUInfo();
            // A CPU entry found by name in the hardware config shifts the grade by subtracting its
            // level. A positive level moves toward High and a negative one toward VeryLow. The
            // result is clamped into the High to VeryLow range.
            ConfCPUHardWare tempPerformance = QualityInfoConfigManager.GetInstance().GetCPUHardWareByName(tempCpu);
            if (tempPerformance != null)
            {
                mCpuQuality -= tempPerformance.level;
            }
            if (mCpuQuality < (int)QualityLevelType.High)
            {
                mCpuQuality = (int)QualityLevelType.High;
            }
            if (mCpuQuality > (int)QualityLevelType.VeryLow)
            {
                mCpuQuality = (int)QualityLevelType.VeryLow;
            }
        }
        if (SystemInfo.graphicsMemorySize > 1024)
        {
            mGpuQuality = 0;
        }

        // A GPU entry matched by device name sets the grade and mHardWareWidth. Without a match,
        // 256 MB or less of video memory sets grade 2.
        string devInfo = SystemInfo.graphicsDeviceName;
        ConfGPUHardWare tempGPUPerformance = QualityInfoConfigManager.GetInstance().GetGPUHardWareByName(devInfo);

        if (tempGPUPerformance != null)
        {
            mGpuQuality = tempGPUPerformance.quality;
            mHardWareWidth = tempGPUPerformance.max_resolution;
        }
        else if (SystemInfo.graphicsMemorySize <= 256)
        {
            mGpuQuality = 2;
        }

        // 512 MB or less of video memory forces at least Medium. After that, one device name
        // compared literally is set back to 0, and the grade is clamped into the High to Low
        // range, so it never ends as VeryLow.
        if (SystemInfo.graphicsMemorySize <= 512 && mGpuQuality < (int)QualityLevelType.Medium)
        {
            mGpuQuality = (int)QualityLevelType.Medium;
        }
        if (devInfo == "Mali-G71")
        {
            mGpuQuality = 0;
        }

        if (mGpuQuality < (int)QualityLevelType.High)
        {
            mGpuQuality = (int)QualityLevelType.High;
        }
        if (mGpuQuality > (int)QualityLevelType.Low)
        {
            mGpuQuality = (int)QualityLevelType.Low;
        }

        {
            // Combination starts from Medium. With a High GPU, a High memory grade and a CPU grade
            // no worse than Medium give High, and a Low memory grade gives Low. A Medium GPU takes
            // the worse, larger, of CPU and memory. A Low GPU gives Low.
            HardWareLevel = (int)QualityLevelType.Medium;
        }
        if (mGpuQuality == (int)QualityLevelType.High)
        {
            if (mCpuQuality <= (int)QualityLevelType.Medium && mMemoryQuality < (int)QualityLevelType.Medium)
            {
                HardWareLevel = (int)QualityLevelType.High;
            }
            if (mMemoryQuality >= (int)QualityLevelType.Low)
            {
                HardWareLevel = (int)QualityLevelType.Low;
            }
        }
        else if (mGpuQuality == (int)QualityLevelType.Medium)
        {
            HardWareLevel = Math.Max(mCpuQuality, mMemoryQuality);
        }
        else
        {
            HardWareLevel = (int)QualityLevelType.Low;
        }
        // The memory grade doubles as the best level a player may choose. A 1400 MB device grades
        // Medium, and SetQualityLevel(int) then refuses High.
        mMaxQualityLevel = mMemoryQuality;
        mBaseHardWareLevel = HardWareLevel;
        mSpeHardWareLevel = HardWareLevel;
    }

    /// <summary>
    /// Parses the CPU list XML and publishes its hardware config to QualityInfoConfigManager before
    /// grading, since computeHardwarePerformance looks up CPU and GPU entries there. A null string
    /// or list returns before grading and leaves HardWareLevel unchanged.
    /// </summary>
    public static void LoadCpuyInfo(string qulity)
    {
        if (qulity == null)
        {
            return;
        }

        m_cpulist = GenericXmlSerializer.ReadFromXmlString<CpuInfoList>(qulity);
        if (m_cpulist == null || m_cpulist.CpuList == null)
        {
            return;
        }
        QualityInfoConfigManager.GetInstance().HardWareConfig = m_cpulist.HardWareConfig;
        computeHardwarePerformance();
        ResolutionOpen = m_cpulist.ResolutionOpen;
        string tempCpu = PluginTool.instance.GetMobileCPUInfo();
        tempCpu = tempCpu.ToLower();
        // Only entries typed "android" are considered, and an entry's name must appear in the
        // lowercased CPU info string. Names are matched as given, so they must be lowercase. Only
        // the first match is applied; with no match the graded level stays and SetSystemLevel is
        // not called here.
        for (int i = 0; i < m_cpulist.CpuList.Count; i++)
        {
            if (m_cpulist.CpuList[i].cpuType != "android")
            {
                continue;
            }
            if (tempCpu.Contains(m_cpulist.CpuList[i].name))
            {
                // The entry's value is added, so a positive value weakens the level. The sum is
                // clamped, and the multiplayer level is set one above the base and clamped again.
                HardWareLevel += m_cpulist.CpuList[i].value;
                if (HardWareLevel > (int)QualityLevelType.VeryLow)
                {
                    HardWareLevel = (int)QualityLevelType.VeryLow;
                }
                if (HardWareLevel < (int)QualityLevelType.High)
                {
                    HardWareLevel = (int)QualityLevelType.High;
                }
                mBaseHardWareLevel = HardWareLevel;
                mSpeHardWareLevel = mBaseHardWareLevel + 1;
                if (mSpeHardWareLevel > (int)QualityLevelType.VeryLow)
                {
                    mSpeHardWareLevel = (int)QualityLevelType.VeryLow;
                }
                if (mSpeHardWareLevel < (int)QualityLevelType.High)
                {
                    mSpeHardWareLevel = (int)QualityLevelType.High;
                }

                /// 如果cpu版本更新则清除玩家本地保存的配置
                int currentResVersion = PlayerPrefs.GetInt(xyjClient.GetResVersionName());
                // Uses its own CPU version key but the same wipe rule as SSResVer in
                // LoadQalityInfo, comparing against the same resource version number.
                if (!HasKey(SSCpuVer))
                {
                    ClearAllPlayerPrefs();
                    PlayerPrefs.SetInt(SSCpuVer, currentResVersion);
                    PlayerPrefs.Save();
                }
                else
                {
                    int saveResVersion = PlayerPrefs.GetInt(SSCpuVer);
                    if (saveResVersion != currentResVersion)
                    {
                        ClearAllPlayerPrefs();
                        PlayerPrefs.SetInt(SSCpuVer, currentResVersion);
                        PlayerPrefs.Save();
                    }
                }
                // Makes the adjusted tier current with saved overrides kept, then returns so later
                // entries are never applied.
                SetSystemLevel(HardWareLevel);
                return;
            }
        }
    }

    /// <summary>
    /// Applies the saved level if it parses and is in range, otherwise the hardware level, through
    /// SetSystemLevel so saved overrides are kept. UpdateCurQuality inside that call sets
    /// mCurQualityLevel, which is then passed to QualitySettings.SetQualityLevel as a Unity quality
    /// index. Level numbers must therefore match entries of the project's quality settings list.
    /// </summary>
    public static void SetQualityLevel()
    {
        string curQuality = PlayerPrefs.GetString(SSQualityLevelKey);
        if (string.IsNullOrEmpty(curQuality))
        {
            SetSystemLevel(HardWareLevel);
        }
        else
        {
            try
            {
                mCurQualityLevel = System.Convert.ToInt32(curQuality);
            }
            catch (Exception e)
            {
                DebugLog.LogException(e.Message.ToString());
            }
            if (mCurQualityLevel > (int)QualityLevelType.VeryLow || mCurQualityLevel < (int)QualityLevelType.High)
            {
                SetSystemLevel(HardWareLevel);
            }
            else
            {
                SetSystemLevel(mCurQualityLevel);
            }
        }
        QualitySettings.SetQualityLevel(mCurQualityLevel);
        // The CurAntiAliasing getter re-reads the saved value, so the saved setting is the one
        // applied here when it exists.
        QualitySettings.antiAliasing = CurAntiAliasing;

        Debug.Log("deviceName " + SystemInfo.deviceName);
        Debug.Log("deviceModel " + SystemInfo.deviceModel);
        Debug.Log("graphicsDeviceName " + SystemInfo.graphicsDeviceName);
        Debug.Log("graphicsMemorySize" + SystemInfo.graphicsMemorySize);

        // The plugin is queried again for clock and CPU info only to write this diagnostic line.
        int CPU_tempInt = PluginTool.instance.GetMobileCurCpuFreq();
        string CPU_tempStr = PluginTool.instance.GetMobileCPUInfo(); 
        string showLog = string.Format("HardWareLevel = {0}mMemoryQuality = {1} mGpuQuality = {2} mCpuQuality = {3} cpuFreq = {4} cpuInfo = {5}", HardWareLevel, mMemoryQuality, mGpuQuality, mCpuQuality, CPU_tempInt, CPU_tempStr);
        Debug.Log(showLog);

    }

    /// <summary>
    /// Sets the level directly, without SetQualityLevel(int)'s range check or memory cap and
    /// without saving the level key. Saved overrides are reapplied. An unknown level falls to the
    /// VeryLow tier while still being passed to QualitySettings.
    /// </summary>
    public static void SetQuality(int level)
    {
        mSystemLevel = level;
        mCurQualityLevel = level;
        SetCurSysQualityInfo();

        QualitySettings.SetQualityLevel(level);
    }

    public static void setParticleQuality(bool isLow)
    {
        // Caps shader LOD for four particle shaders found by name: 100 when isLow is true, 200
        // otherwise. Unity skips subshaders whose LOD exceeds maximumLOD, and a shader that cannot
        // be found is passed over.
        string[] SHADERS = {
                "Custom/Mobile/Particles/Alpha Blended Premultiply",
                "Custom/Mobile/Particles/Alpha Blended",
                "Custom/Mobile/Particles/Additive (Soft)",
                "Custom/Mobile/Particles/Additive"
                            };
        for (int i = 0; i < SHADERS.Length; i++)
        {
            Shader shdr = Shader.Find(SHADERS[i]);
            if (shdr != null)
            {
                if (isLow)
                {
                    shdr.maximumLOD = 100;
                }
                else
                {
                    shdr.maximumLOD = 200;
                }
            }
        }
    }

    /// <summary>
    /// Shared by startup, CPU list and mode switches: records the level and makes its tier current
    /// without discarding saved player values.
    /// </summary>
    private static void SetSystemLevel(int level)
    {
        mSystemLevel = level;
        SetCurSysQualityInfo();
    }

    /// <summary>
    /// Runs only while the CPU list allows resolution changes and no target exists yet. The longer
    /// screen side is compared with a cap per GPU grade: 960 for Low and VeryLow, 1280 for Medium,
    /// 1920 for High, or mHardWareWidth if that is larger.
    /// </summary>
    public static void InitResolution()
    {
        if (ChangeResolutioned || ResolutionOpen == false)
        {
            return;
        }
        // Fallback factor used when the cap is not below the screen size. The hardware config can
        // replace the 0.8.
        float scaling = 0.8f;
        if (QualityInfoConfigManager.GetInstance().HardWareConfig != null)
        {
            scaling = QualityInfoConfigManager.GetInstance().HardWareConfig.ResolutionScaling;
        }
        DesScreenWidth = Screen.width;
        DesScreenHigh = Screen.height;
        ChangeResolutioned = false;
        OrginScreenWidth = Screen.width;
        OrginScreenHigh = Screen.height;
        // Example: a 2400x1080 screen with a Medium GPU and no config width gives a cap of 1280
        // and a ratio of about 0.533, so the target is 1280x576. A 1280x720 screen gives a ratio
        // of 1, so the fallback applies: 1024x576 at 0.8.
        int tempScreen = OrginScreenHigh > OrginScreenWidth ? OrginScreenHigh : OrginScreenWidth;
        switch (mGpuQuality)
        {
            case (int)QualityLevelType.Low:
            case (int)QualityLevelType.VeryLow:
                {   
                    int maxWidth = Mathf.Max(960, mHardWareWidth);
                    float tempLow = (float)maxWidth / (float)tempScreen;
                    if (tempLow < 1f)
                    {
                        DesScreenWidth = (int)(OrginScreenWidth * tempLow);
                        DesScreenHigh = (int)(OrginScreenHigh * tempLow);
                        ChangeResolutioned = true;
                    }
                    else
                    {
                        DesScreenWidth = (int)(OrginScreenWidth * scaling);
                        DesScreenHigh = (int)(OrginScreenHigh * scaling);
                        ChangeResolutioned = true;
                    }
                }
                break;
            case (int)QualityLevelType.Medium:
                {
                    int maxWidth = Mathf.Max(1280, mHardWareWidth);
                    float tempMidou = (float)maxWidth / (float)tempScreen;
                    if (tempMidou < 1f)
                    {
                        DesScreenWidth = (int)(OrginScreenWidth * tempMidou);
                        DesScreenHigh = (int)(OrginScreenHigh * tempMidou);
                        ChangeResolutioned = true;
                    }
                    else
                    {
                        DesScreenWidth = (int)(OrginScreenWidth * scaling);
                        DesScreenHigh = (int)(OrginScreenHigh * scaling);
                        ChangeResolutioned = true;
                    }
                }
                break;
            case (int)QualityLevelType.High:
                {
                    int maxWidth = Mathf.Max(1920, mHardWareWidth);
                    float tempHigh = (float)maxWidth / (float)tempScreen;
                    if (tempHigh < 1f)
                    {
                        DesScreenWidth = (int)(OrginScreenWidth * tempHigh);
                        DesScreenHigh = (int)(OrginScreenHigh * tempHigh);
                        ChangeResolutioned = true;
                    }
                    else
                    {
                        DesScreenWidth = (int)(OrginScreenWidth * scaling);
                        DesScreenHigh = (int)(OrginScreenHigh * scaling);
                        ChangeResolutioned = true;
                    }
                }
                break;
            // A grade outside the known tiers leaves the flag false, so the SetResolution(false)
            // call below does nothing.
            default:
                ChangeResolutioned = false;
                break;
        }

        // Applies the target in fullscreen, since ChangeResolutioned is now true, and passes the
        // new size to the custom joystick input when one exists.
        SetResolution(false);
        if (Singleton<CustomManager>.GetInstance().CustomJoystickInput != null)
        {
            Singleton<CustomManager>.GetInstance().CustomJoystickInput.UpdateScreen(DesScreenWidth, DesScreenHigh);
        }
    }

    public static void SetResolution(int desScreenWidth, int desScreenHigh, bool isFull)
    {
        // Only desScreenWidth is used; the height argument does not affect the result. The width
        // is compared with the longer original side. From 1920x1080, a request of 1280 gives a
        // scale of about 0.667 and a target of 1280x720. A request of 2560 keeps 1920x1080.
        int tempScreen = OrginScreenHigh > OrginScreenWidth ? OrginScreenHigh : OrginScreenWidth;
        float tempScale = (float)desScreenWidth / (float)tempScreen;
        if (tempScale < 1f)
        {
            DesScreenWidth = (int)(OrginScreenWidth * tempScale);
            DesScreenHigh = (int)(OrginScreenHigh * tempScale);
        }
        else
        {
            DesScreenWidth = (int)(OrginScreenWidth);
            DesScreenHigh = (int)(OrginScreenHigh);
        }
        // Marks the change so a later SetResolution(false) reapplies this target, and
        // InitResolution will not recompute it.
        ChangeResolutioned = true;
        Screen.SetResolution(DesScreenWidth, DesScreenHigh, isFull);
        if (Singleton<CustomManager>.GetInstance().CustomJoystickInput != null)
        {
            Singleton<CustomManager>.GetInstance().CustomJoystickInput.UpdateScreen(DesScreenWidth, DesScreenHigh);
        }
    }

    public static void SetResolution(bool isFirst)
    {
        // Reapplies the stored target in fullscreen when a change exists or the caller asks for a
        // first-time apply.
        if (ChangeResolutioned || (isFirst))
        {
            Screen.SetResolution(DesScreenWidth, DesScreenHigh, true);
        }
    }

    /// <summary>
    /// Player-facing level change. An out-of-range value is ignored and the unchanged level
    /// returned. A level better than the memory grade is raised to it, the tier defaults overwrite
    /// saved settings, and the level key is recorded. Unity's QualitySettings level is not changed
    /// here. With a Medium memory grade, a request for High applies and returns Medium.
    /// </summary>
    public static int SetQualityLevel(int level)
    {
        if (level <= (int)QualityLevelType.VeryLow && level >= (int)QualityLevelType.High)
        {
            if (level < mMaxQualityLevel)
            {
                level = mMaxQualityLevel;
            }
            mCurQualityLevel = level;
            SetCurSysQualityInfo(level);
            PlayerPrefs.SetString(SSQualityLevelKey, level.ToString());
        }
        return mCurQualityLevel;
    }

    //-----------------------------------场景相关-----------------------------
    /// <summary>
    /// 将地形参数设置到地形中
    /// </summary>
    public static void SetTerrainQuality()
    {
        // Copies the current tier's pixel error, detail density, detail distance and tree distance
        // onto the active terrain. Nothing happens when no terrain is active.
        QualityInfo tempSysInfo = GetCurSysQualityInfo();
        Terrain mActiveTerrain = Terrain.activeTerrain;
        if (mActiveTerrain != null)
        {
            mActiveTerrain.heightmapPixelError = tempSysInfo.mTerrainPixelError;
            mActiveTerrain.detailObjectDensity = tempSysInfo.mTerrainDetailDensity;
            mActiveTerrain.detailObjectDistance = tempSysInfo.mTerrainDetailDistance;
            mActiveTerrain.treeDistance = tempSysInfo.mTerrainTreeDistance;
        }
    }

    /// <summary>
    /// Only camera layer culling changes. Entering uses VeryLow distances whatever level is chosen,
    /// and leaving restores the current tier's distances.
    /// </summary>
    public static void EnterPowersaving(bool isEnter)
    {
        if (isEnter)
        {
            SetCameraQuality(mVeryLowQuality);
        }
        else
        {
            QualityInfo curQualityInfo = GetCurSysQualityInfo();
            SetCameraQuality(curQualityInfo);
        }
    }

    /// <summary>
    /// camera层级裁剪设置
    /// </summary>
    public static void SetCameraQuality(QualityInfo qualityInfo = null)
    {
        // With no argument, the current tier's distances are used.
        if (qualityInfo == null)
        {
            qualityInfo = GetCurSysQualityInfo();
        }

        Camera camera = Camera.main;
        if (camera != null)
        {
            int terrainLayer = LayerMask.NameToLayer("Terrain");
            int effectLayer = LayerMask.NameToLayer("Effect");
            int monsterLayer = LayerMask.NameToLayer("Monster");
            int npcLayer = LayerMask.NameToLayer("NPC");
            int vegetationLayer = LayerMask.NameToLayer("Vegetation");
            int waterLayer = LayerMask.NameToLayer("Water");
            int flyObjectLayer = LayerMask.NameToLayer("Fly_Object");
            int grassObjectLayer = LayerMask.NameToLayer("Grass_Object");
            int spcLayer = LayerMask.NameToLayer("SPC");

            // Unity expects 32 entries, one per layer; an entry left at 0 falls back to the
            // camera's far clip plane. A layer name that is not defined gives -1 from NameToLayer
            // and is skipped. The new array replaces any distances set before.
            float[] layerCullDistances = new float[32];

            if (terrainLayer >= 0)
            {
                layerCullDistances[terrainLayer] = qualityInfo.mTerrainLayerCullDistance;
            }
            if (effectLayer >= 0)
            {
                layerCullDistances[effectLayer] = qualityInfo.mStaticEffectLayerCullDistance;
            }
            if (monsterLayer >= 0)
            {
                layerCullDistances[monsterLayer] = qualityInfo.mMonsterLayerCullDistance;
            }
            if (npcLayer >= 0)
            {
                layerCullDistances[npcLayer] = qualityInfo.mNPCLayerCullDistance;
            }
            if (vegetationLayer >= 0)
            {
                layerCullDistances[vegetationLayer] = qualityInfo.mVegetationLayerCullDistance;
            }
            if (waterLayer >= 0)
            {
                layerCullDistances[waterLayer] = qualityInfo.mWaterLayerCullDistance;
            }
            if (flyObjectLayer >= 0)
            {
                layerCullDistances[flyObjectLayer] = qualityInfo.mFlyObjectLayerClipDistance;
            }
            if (grassObjectLayer >= 0)
            {
                layerCullDistances[grassObjectLayer] = qualityInfo.mGrassObjectLayerClipDistance;
            }
            if (spcLayer >= 0)
            {
                layerCullDistances[spcLayer] = qualityInfo.mSPCLayerCullDistance;
            }

            camera.layerCullDistances = layerCullDistances;
        }
    }

    public static bool IsLowDeveice()
    {
        // Compares the current level as a raw number: 2 or more counts as low.
        return CurQualityLevel >= 2;
    }

    public static void SetQualityAll()
    {
        // Applies terrain, camera culling and shadows once per InitQalityInfo.
        if (mIsFirst)
        {
            ClientCommon.Log("============HardWareQuality Set==============");
            SetTerrainQuality();
            SetCameraQuality();
            SetShadowQuality();
            mIsFirst = false;
        }
    }

    /// <summary>
    /// Saves the FX flag first, then switches particle manager modes by level. At level 2 or above,
    /// the flag drives sync FX and inversely drives absolute sync. Below 2, it drives player FX and
    /// inversely drives absolute sync, while sync FX stays on.
    /// </summary>
    public static void SetParticleFxQuality(bool on)
    {
        Singleton<SysSetPlayerPrefsManager>.GetInstance().SetSysConfigBool("T3SS.FX", on);
        if (mCurQualityLevel >= 2)
        {
            if (on == false)
            {
                Singleton<ParticleManager>.GetInstance().SwitchSyncFx(false);
                Singleton<ParticleManager>.GetInstance().SwitchUseAbsSyncFx(true);
            }
            else
            {
                Singleton<ParticleManager>.GetInstance().SwitchSyncFx(true);
                Singleton<ParticleManager>.GetInstance().SwitchUseAbsSyncFx(false);
            }
        }
        else
        {
            if (on == false)
            {
                Singleton<ParticleManager>.GetInstance().SwitchUseAbsSyncFx(true);
                Singleton<ParticleManager>.GetInstance().SwitchPlayerFx(false);
            }
            else
            {
                Singleton<ParticleManager>.GetInstance().SwitchUseAbsSyncFx(false);
                Singleton<ParticleManager>.GetInstance().SwitchPlayerFx(true);
            }
            Singleton<ParticleManager>.GetInstance().SwitchSyncFx(true);
        }
    }

    /// <summary>
    /// Toggles bloom through the BloomAndLensFlares component on the main camera, which the code
    /// expects to be attached. Without a main camera nothing changes.
    /// </summary>
    public static void SetFloodLight(bool isopen)
    {
        Camera camera = Camera.main;
        if (camera != null)
        {
            if (isopen)
            {
                camera.GetComponent<BloomAndLensFlares>().OpenEffect();
            }
            else
            {
                camera.GetComponent<BloomAndLensFlares>().CloseEffect();
            }
        }
    }

    /// <summary>
    /// Reads the FX flag through SysSetPlayerPrefsManager, the same store SetParticleFxQuality
    /// writes to.
    /// </summary>
    public static bool GetFXShow()
    {
        bool fxOn = Singleton<SysSetPlayerPrefsManager>.GetInstance().GetSysConfigBool("T3SS.FX");
        return fxOn;
    }

    /// <summary>
    /// Calls ShadowManager.ShowShadow(true) whatever the ShadowQuality flag holds.
    /// </summary>
    public static void SetShadowQuality()
    {
        ShadowManager.ShowShadow(true);
    }
}
