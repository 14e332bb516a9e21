/*
 * Opens the customer service panel on Android for the selected character. ShowGmPanel returns at
 * once when no character is selected; otherwise it serializes the account name and character name
 * to JSON and passes the text to a Java object's UnityCallService method. phoneNum and email are
 * sent empty.
 */
using System;

using UnityEngine;

using FenteDex;

public class T3GMManager : Singleton<T3GMManager>
{
    public class CGmParam
    {
        public string appKey = "YOUR_APP_KEY";
        public string userId = string.Empty;
        public string nickname = string.Empty;
        public string phoneNum = string.Empty;
        public string email = string.Empty;
    }

    private AndroidJavaObject mAndroidObj;
    private CGmParam m_GmParam = null;

    
    public void ShowGmPanel()
    {
        CharSummary selectChar = GameClient.GetInstance().GetSelectChar();
        if (null == selectChar)
        {
            return;
        }

        {
            if (m_GmParam == null)
            {
                m_GmParam = new CGmParam();
            }

            string param = string.Empty;
            if(m_GmParam != null)
            {
                m_GmParam.appKey = "YOUR_APP_KEY";
                m_GmParam.userId = LoginManager.GetInstance().UserAccount;
                m_GmParam.nickname = selectChar.Name;

                param = LitJson.JsonMapper.ToJson(m_GmParam);
            }
            // The Java object is created once and reused; if creation throws, the error is logged,
            // the call is skipped, and the next ShowGmPanel tries again.
            if (null == mAndroidObj)
            {
                try
                {
                    mAndroidObj = new AndroidJavaObject("com.lk.service.CustomerService");
                }
                catch (Exception e) { Debug.Log("init" + e.ToString()); }
            }

            if (null != mAndroidObj)
            {
                mAndroidObj.Call("UnityCallService", param);
            }
        }
    }
}
