/*
 * Holds static device and version lookups that are cached lazily. The device-limit result comes
 * from DeviceInfo, and a non-zero value makes RunDeviceCheck show an error box. The version key
 * names are built from the channel ID.
 */
using UnityEngine;
using Assets.Scripts.GameSystem;
using Assets.Scripts.Common.Define;
using System;
using T3StringManager;

public class SystemSettingInfo
{
    /// <summary>
    /// Zero also means "not yet checked", so a zero result is queried again on every call.
    /// </summary>
    public static int mDeviceCheck = 0;
    protected static string mClientVersionName = string.Empty;
    protected static string mResVersionName = string.Empty;


    public static void RunDeviceCheck()
    {
        int checkDevice = GetDeviceLimit();
        if (checkDevice != 0)
        {
            string strSystemNotSupport = T3StringManager.StringManagerParser.instance().GetCClauseStr("DEVICE_OS_ISSUE");
            string strSystemMemorySize = SystemInfo.systemMemorySize.ToString();
            // Shows the clause text followed by the memory size in megabytes in brackets, so 2048
            // MB appears as [2048].
            SystemMessageBox.ShowCancel("Error", string.Format("{0}[{1}]", strSystemNotSupport, strSystemMemorySize), "OK", "Main:OnCancleGameStart");
        }
    }

    public static int GetDeviceLimit()
    {
        if (mDeviceCheck == 0)
        {
            mDeviceCheck = DeviceInfo.checkDeviceLimit();
        }
        return mDeviceCheck;
    }

    ///////////////////////////////////////////////////////////////////
    public static string GetClientVersionName()
    {
        if (String.IsNullOrEmpty(mClientVersionName))
        {
            // A CHID of 12 gives ClientVersion_12, and the name is cached once built.
            mClientVersionName = string.Format("ClientVersion_{0}", xyjClient.mADIDConfg.CHID);
        }
        return mClientVersionName;
    }

    public static string GetResVersionName()
    {
        if (String.IsNullOrEmpty(mResVersionName))
        {
            mResVersionName = string.Format("ResVersion_{0}", xyjClient.mADIDConfg.CHID);
        }
        return mResVersionName;
    }
}
