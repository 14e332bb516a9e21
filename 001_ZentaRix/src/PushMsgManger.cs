/*
 * Schedules and cancels Android local notifications from an XML push configuration. Init registers
 * a loader that fills mPushMsgCfg. UpdatePushMsg then clears all pending notifications and, unless
 * pushes are hidden, schedules each valid entry either as a repeating alarm or as a one-shot alarm
 * 60 seconds ahead, remembering the last one-shot entry's key and text. UpdateEnergyTime reuses
 * that remembered entry to schedule a one-shot alarm for when energy would be full. Alarm IDs are
 * entry positions in the list, and all scheduling is skipped on hardware level 2 or above.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Logic.Utility;

public class PushMsgManger : FenteDex.Singleton<PushMsgManger>
{
    public enum RepeatInterval
    {
        RepeatPerMinute = 0,
        RepeatPerHour,
        RepeatPerDay,
        RepeatPerWeek,
        RepeatPerMonth,
    }

    public enum PushType
    {
        Repeat = 0,
        ReviveAp,
    }

    /// <summary>
    /// type holds a PushType value and repeatInterval a RepeatInterval value, both read as ints
    /// from the XML. The schedulers skip entries whose repeatInterval lies outside 0 to 4.
    /// </summary>
    public class MsgInfo
    {
        public string text = string.Empty;
        public int type;
        public int repeatInterval;
        public int day;
        public int week;
        public int hour;
        public int minute;
    }

    /// <summary>
    /// 推送配置信息
    /// </summary>
    public class PushMsgConfig
    {
        public List<MsgInfo> PushMsgList;
    }

    /// <summary>
    /// Only SetHidePushMsg changes this field. It starts false and is not read back from the stored
    /// preference.
    /// </summary>
    private bool mHidePushMsgState = false;
    /// <summary>
    /// PushMsg配置定义
    /// </summary>
    public PushMsgConfig mPushMsgCfg = null;

    /// <summary>
    /// Key and text of the last ReviveAp entry seen by UpdatePushMsg. setUserDataEx schedules
    /// nothing while either is empty.
    /// </summary>
    string keyStr = string.Empty;
    string bodyStr = string.Empty;


    public bool GetHidePushMsgState()
    {
        return mHidePushMsgState;
    }

    #region Android 平台的通知	
    void createRepeatLocalNotificationEx(string pKey, string pAlertBody, int day, int weekday, int hour, int minute, RepeatInterval repeatInterval)
    {
        AndroidJavaObject mAndroidObj = null;
        try
        {
            mAndroidObj = new AndroidJavaObject("com.lk.sdk.LkNotificationManager");
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError("createRepeatLocalNotificationEx-Exception is " + e.ToString());
        }
        if (mAndroidObj != null)
        {
            // Shifts the enum by one for the Java side, so RepeatPerMinute (0) is sent as 1 and
            // RepeatPerMonth (4) as 5. Year and month come from the current date, and the seconds
            // argument is fixed at 0.
            int type = (int)repeatInterval + 1;
            try
            {
                mAndroidObj.Call("notify_unity", GetAlarmID(pKey), PluginTool.instance.GetBundleId(), pAlertBody, DateTime.Now.Year, DateTime.Now.Month, day, weekday, hour, minute, 0, type);
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.LogError("createRepeatLocalNotificationEx-Exception is " + e.ToString());
            }
        }
    }

    void createDisposableLocalNotificationEx(string pKey, string pAlertBody, double timeSinceNow)
    {
        AndroidJavaObject mAndroidObj = null;
        try
        {
            mAndroidObj = new AndroidJavaObject("com.lk.sdk.LkNotificationManager");
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError("createDisposableLocalNotificationEx-Exception is " + e.ToString());
        }
        if (mAndroidObj != null)
        {
            // Converts the relative delay into an absolute local time, so 60 seconds from 10:59:30
            // becomes 11:00:30. It is sent as separate date and time fields with no repeat-type
            // argument.
            DateTime dateTime = DateTime.Now.AddSeconds(timeSinceNow);

            try
            {
                mAndroidObj.Call("notify_unity", GetAlarmID(pKey), PluginTool.instance.GetBundleId(), pAlertBody, dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second, 0);
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.LogError("createDisposableLocalNotificationEx-Exception is " + e.ToString());
            }
        }
    }

    void cancelAllLocalNotificationsEx()
    {
        AndroidJavaObject mAndroidObj = null;
        try
        {
            mAndroidObj = new AndroidJavaObject("com.lk.sdk.LkNotificationManager");
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError("cancelAllLocalNotificationsEx-Exception is " + e.ToString());
        }        
        if (mAndroidObj != null)
        {
            try
            {
                mAndroidObj.Call("clearNotity");
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.LogError("cancelAllLocalNotificationsEx-Exception is " + e.ToString());
            }
        }
    }

    void setUserDataEx(double timeSinceNow)
    {
        AndroidJavaObject mAndroidObj = null;
        try
        {
            mAndroidObj = new AndroidJavaObject("com.lk.sdk.LkNotificationManager");
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError("setUserDataEx-Exception is " + e.ToString());
        }
        // Both remembered values must be set, so this does nothing until UpdatePushMsg has met a
        // ReviveAp entry.
        if (mAndroidObj != null && !string.IsNullOrEmpty(keyStr) && !string.IsNullOrEmpty(bodyStr))
        {
            DateTime dateTime = DateTime.Now.AddSeconds(timeSinceNow);
            try
            {
                mAndroidObj.Call("notify_unity", GetAlarmID(keyStr), PluginTool.instance.GetBundleId(), bodyStr, dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second, 0);
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.LogError("setUserDataEx-Exception is " + e.ToString());
            }
        }
    }
    #endregion

    //--------------------------------------------------------------------------------------------------
    /// <summary>
    /// 初始化配置
    /// </summary>
    public void Init()
    {
        mPushMsgCfg = null;
        // The config stays null until the loader invokes LoadPushMsgCfg, so the scheduling methods
        // return early before then.
        FenteDex.Singleton<FenteDex.ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eCPushMsg, "PushMsgConfig", LoadPushMsgCfg, null);
    }


    /// <summary>
    /// 加载配置
    /// </summary>
    /// <param name="xmlText"></param>
    private void LoadPushMsgCfg(string xmlText)
    {
        // On level 2 or above the config is never parsed, which leaves mPushMsgCfg null for every
        // other method.
        if (HardWareQuality.HardWareLevel >= 2)
        {
            return;
        }

        mPushMsgCfg = GenericXmlSerializer.ReadFromXmlString<PushMsgConfig>(xmlText);
        if (UnityEngine.Debug.isDebugBuild)
        {
            ClientCommon.Log("load xml file: " + xmlText);
        }
    }


    /// <summary>
    /// 更新推送配置
    /// </summary>
    public void UpdatePushMsg()
    {
        if (HardWareQuality.HardWareLevel >= 2)
        {
            return;
        }

        if (mPushMsgCfg == null || mPushMsgCfg.PushMsgList == null)
        {
            return;
        }
        
        // Cancelling before the hidden check means that hiding pushes also clears any
        // notifications already scheduled.
        cancelAllLocalNotificationsEx();
        if (mHidePushMsgState)
        {
            return;
        }

        List<MsgInfo> infos = mPushMsgCfg.PushMsgList;
        for (int i = 0; i < mPushMsgCfg.PushMsgList.Count; i++)
        {
            MsgInfo info = infos[i];
            if (info == null)
            {
                continue;
            }
            
            if (info.repeatInterval < 0 || info.repeatInterval > (int)RepeatInterval.RepeatPerMonth)
            {
                continue;
            }

            // The entry's text is a string key. It is used to look up the displayed body and is
            // also the key from which GetAlarmID derives the alarm ID.
            string body = T3StringManager.StringManagerParser.instance().GetStaticStringVal(info.text);
            if (info.type == (int)PushType.Repeat)
            {
                createRepeatLocalNotificationEx(info.text, body, info.day, info.week, info.hour, info.minute, (RepeatInterval)info.repeatInterval);
            }
            else if (info.type == (int)PushType.ReviveAp)
            {
                // With several ReviveAp entries, each gets a one-shot alarm, but only the last
                // one's key and body are kept for UpdateEnergyTime.
                createDisposableLocalNotificationEx(info.text, body, 60);
                keyStr = info.text;
                bodyStr = body;
            }
        }
    }

    /// <summary>
    /// 获取屏蔽推送状态
    /// </summary>
    public bool GetHidePushMsg()
    {
        // Reads the persisted flag on each call and does not update mHidePushMsgState.
        bool ret = FenteDex.Singleton<SysSetPlayerPrefsManager>.GetInstance().GetSysConfigBool("T3SS.HIDEPUSH");
        return ret;
    }

    /// <summary>
    /// 设置屏蔽推送
    /// </summary>
    public void SetHidePushMsg(bool hide)
    {
        FenteDex.Singleton<SysSetPlayerPrefsManager>.GetInstance().SetSysConfigBool("T3SS.HIDEPUSH", hide);
        mHidePushMsgState = hide;
    }

    /// <summary>
    /// Schedules a one-shot alarm timeSinceNow seconds ahead for every valid entry of the given
    /// type.
    /// </summary>
    void InsertPushMsg(PushType type, double timeSinceNow)
    {
        if (mPushMsgCfg == null || mPushMsgCfg.PushMsgList == null)
        {
            return;
        }

        List<MsgInfo> infos = mPushMsgCfg.PushMsgList;
        for (int i = 0; i < mPushMsgCfg.PushMsgList.Count; i++)
        {
            MsgInfo info = infos[i];
            if (info == null)
            {
                continue;
            }

            if (info.repeatInterval < 0 || info.repeatInterval > (int)RepeatInterval.RepeatPerMonth)
            {
                continue;
            }

            if (info.type == (int)type)
            {
                string body = T3StringManager.StringManagerParser.instance().GetStaticStringVal(info.text);
                createDisposableLocalNotificationEx(info.text, body, timeSinceNow);
            }
        }
    }

 	/// <summary>
    /// 更新推送体力时间
    /// </summary>
    public void UpdateEnergyTime(int curEnergy, int maxEnergy)
    {
        
        if (HardWareQuality.HardWareLevel >= 2)
        {
            return;
        }

        // Clamped so that a surplus never yields a negative delay. For example, 80 of 100 energy
        // with an OneEnergyTime of 300 gives 20 * 300 = 6000 seconds.
        int lack = maxEnergy - curEnergy;
        if (lack < 0)
        {
            lack = 0;
        }
        
        double timesinceNow = lack * xyjClient.Setting.OneEnergyTime;
        setUserDataEx(timesinceNow);
    }

    /// <summary>
    /// 获取推送时间ID
    /// </summary>
    int GetAlarmID(string key)
    {
        // Returns the index of the first entry whose text equals the key. It returns -1 when the
        // config or list is missing or empty, or when nothing matches. For example, texts [A, B]
        // with key B give 1.
        if(mPushMsgCfg == null)
        {
            return -1;
        }
        
        if (mPushMsgCfg.PushMsgList == null || mPushMsgCfg.PushMsgList.Count <= 0)
        {
            return -1;
        }

        for (int i = 0; i < mPushMsgCfg.PushMsgList.Count; ++i)
        {
            if (mPushMsgCfg.PushMsgList[i].text == key)
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// 取消Android平台推送
    /// </summary>
    public void CancelAndroidPush()
    {
        if (HardWareQuality.HardWareLevel >= 2)
        {
            return;
        }

        // Unlike UpdatePushMsg, this needs no loaded config.
        cancelAllLocalNotificationsEx();
    }
}
