/*
 * Drives QR-code login and charge: StartScan opens an Android scan plugin, and RequstServerIp
 * posts this device's MAC as JSON to the URL from InitQRCodeUrl to learn a connection id and a
 * "host:port" address. The address is opened through QRCodeNet, and once connected a
 * VerifyConnectionID request for login or charge is sent, chosen by the type given to
 * RequstServerIp. Replies arrive as newline-separated JSON; OnNewMessage routes them by substring
 * into the cached ConnectionRes, QRCodeData, ScanFinish and LoginOK objects and raises the
 * registered callbacks. InitQRCodeUrl must run before RequstServerIp, and ScanChargeInfo must hold
 * charge JSON before a charge request connects.
 */
using System;
using UnityEngine;
using System.Collections;
using LitJson;
using System.Collections.Generic;

#region Request/Response data struct

/// <summary>
/// User details passed to the scan plugin as JSON, and parsed back from a ScanFinish message's
/// custominfo.
/// </summary>
public class UserQRCodeInfo
{
    public int CurServerId;
    public string SrvListUrl = string.Empty;
    public string UpdateControlUrl = string.Empty;
    public string GameId = string.Empty;
    public string CHID = string.Empty;
    public string ADID = string.Empty;
}

/// <summary>
/// Reply to the connection request; connectionid is later echoed in VerifyConnectionID, and address
/// must be "host:port".
/// </summary>
public class ConnectionRes
{
    public string command = "GetMyConnectionRes";
    public string result = "0";
    public string connectionid = string.Empty;
    public string address = string.Empty;
}

/// <summary>
/// Body of the HTTP request sent by RequstServerIp.
/// </summary>
public class ConnectionRqst
{
    public string command = "GetMyConnection";
    public string mac = string.Empty;
}

public class LoginSDKInfo
{
    public string scanType = "login";
}

/// <summary>
/// Socket request sent once connected; sdkinfo carries another JSON document as a string.
/// </summary>
public class QRCodeRqst
{
    public string command = "VerifyConnectionID";
    public string connectionid = string.Empty;
    public string mac = string.Empty;
    public string scanType = string.Empty;
    public string sdkinfo = string.Empty;
}

/// <summary>
/// Verify reply; result "1" means success, and sdknotify and httpsnotify are trimmed in
/// OnVerifyConnectionIDRes.
/// </summary>
public class QRCodeData
{
    public string command = "VerifyConnectionID";
    public string connectionid = string.Empty;
    public string result = string.Empty;
    public string sdknotify = string.Empty;
    public string httpsnotify = string.Empty;
}

/// <summary>
/// Scan-finished message; command is either "ScanFinish" or "ChargeScanFinish".
/// </summary>
public class ScanFinish
{
    public string command = "ScanFinish";
    public string phonemac = string.Empty;
    public string connectionid = string.Empty;
    public string custominfo = string.Empty;
    public UserQRCodeInfo phoneInfo;
}

/// <summary>
/// Login result carrying the uid, token and loginType handed to OnLoginRes.
/// </summary>
public class LoginOK
{
    public string command = "LoginOK";
    public string connectionid = string.Empty;
    public string phonemac = string.Empty;
    public string gameid = string.Empty;
    public string uid = string.Empty;
    public string token = string.Empty;
    public string sdkVersion = string.Empty;
    public string loginType = "COMMON";
}

/// <summary>
/// Acknowledgement; OnChageScanOK reuses it with a different command.
/// </summary>
public class LoginOKRes
{
    public string command = "LoginOKRes";
    public string result = "1";
}

#endregion

public class QRCodeManager : MonoBehaviour
{
    public delegate void ResponseDelegate(string response);
    public delegate void ConnectionIDRes(int result, string qrData);
    public delegate void ScanFinishRes(int result);
    public delegate void LoginRes(string userId, string token, string loginType);

    private event ConnectionIDRes OnConnectionIDRes;
    private event ScanFinishRes OnScanFinishRes;
    private event LoginRes OnLoginRes;

    private AndroidJavaObject mAndroidObj = null;

    // login from QRCode
    public const string QRCodeLogin = "1";
    // charge from QRCode
    public const string QRCodeCharge = "2";
    
    /// <summary>
    /// "0" matches neither constant, so if OnConnected runs before RequstServerIp sets a type, it
    /// sends an empty message.
    /// </summary>
    private string mQRCodeType = "0";

    private string mGetMyConnectionUrl = string.Empty;

    private static Dictionary<string, int> kv = null;

    // request data
    private UserQRCodeInfo mUserInfo = new UserQRCodeInfo();
    private ConnectionRes mServerIp = new ConnectionRes();
    private QRCodeData mQRCodeRes = new QRCodeData();
    private ScanFinish mScanFinish = new ScanFinish();
    private string mChargeInfo = string.Empty;

    private LoginOK mLoginOK = new LoginOK();

    private static QRCodeManager mInstance = null;
    // 获取唯一对象接口
    public static QRCodeManager instance
    {
        // Created on first access on a GameObject kept across scene loads, so later calls reuse
        // the same component.
        get
        {
            if (QRCodeManager.mInstance == null)
            {
                GameObject gameObject = new GameObject("QRCodeManager");
                DontDestroyOnLoad(gameObject);
                QRCodeManager.mInstance = gameObject.AddComponent<QRCodeManager>();
            }
            return QRCodeManager.mInstance;
        }
    }

    // 扫描获取的充值信息
    public string ScanChargeInfo
    {
        get
        {
            return mChargeInfo;
        }
        set
        {
            mChargeInfo = value;
        }
    }

    /// <summary>
    /// Holds the latest parsed ScanFinish and is replaced by each new one.
    /// </summary>
    public ScanFinish ScanFinishData
    {
        get { return mScanFinish; }
    }

    /// <summary>
    /// Holds the latest parsed LoginOK and is replaced by each new one.
    /// </summary>
    public LoginOK LoginData
    {
        get { return mLoginOK; }
    }

    // 启动扫描程序
    public void StartScan(UserQRCodeInfo userInfo, string loginType = "COMMON")
    {
        InitUserInfo(userInfo);
        string jsonInfo = JsonMapper.ToJson(userInfo);
        // The Java object is created once and then reused; if creation fails, the scan call is
        // skipped and the error only logged.
        if(null == mAndroidObj)
        {
            try
            {
                mAndroidObj = new AndroidJavaObject("com.lk.plugin.scan.Scan");
            }
            catch (System.Exception e)
            {
                Debug.Log("init" + e.ToString());
            }
        }
        
        if (null != mAndroidObj)
        {
            try
            {
                // The first argument equals the GameObject name given in instance.
                mAndroidObj.Call("startScan", new object[] { "QRCodeManager", jsonInfo, loginType, false, string.Empty, string.Empty, true });
            }
            catch (System.Exception e)
            {
                Debug.Log("StartScan" + e.ToString());
            }
        }
    }

    private void InitUserInfo(UserQRCodeInfo userInfo)
    {
        mUserInfo = userInfo;
        if (null == mUserInfo)
        {
            // creater default user info
            mUserInfo = new UserQRCodeInfo();
        }
    }

    private void onScanFinish(string param)
    {
    }

    private void LoginScanFinish(string scanData)
    {
    }

    private void ChargeScanFinish(string scanData)
    {
    }

    private void OnPhoneScanFinish(string scanData)
    {
        Debug.Log("scanData === " + scanData);
    }


    private void OnSendScanDataResponse(string data)
    {
        Debug.Log("OnSendScanDataResponse ==== " + data);
    }

    private void OnPhoneLoginOK(string userName, string token, string sdkVersion, string unixTime)
    {
    }

    private void OnSendLoginOKResponse(string data)
    {
        Debug.Log("OnSendLoginOKResponse ==== " + data);
    }

    /// <summary>
    /// Removing before adding keeps any one delegate subscribed at most once, however often it is
    /// bound.
    /// </summary>
    public void BandConnectionIDCallBack(ConnectionIDRes fun)
    {
        if (null != fun)
        {
            this.OnConnectionIDRes -= fun;
            this.OnConnectionIDRes += fun;
        }
    }

    public void UnBandConnectionIDCallBack(ConnectionIDRes fun)
    {
        if (null != this.OnConnectionIDRes && null != fun)
        {
            this.OnConnectionIDRes -= fun;
        }
    }

    public void BandScanFinishCallBack(ScanFinishRes fun)
    {
        if (null != fun)
        {
            this.OnScanFinishRes -= fun;
            this.OnScanFinishRes += fun;
        }
    }

    public void UnBandScanFinishCallBack(ScanFinishRes fun)
    {
        if (null != this.OnScanFinishRes && null != fun)
        {
            this.OnScanFinishRes -= fun;
        }
    }

    public void BandLoginCallBack(LoginRes fun)
    {
        if (null != fun)
        {
            this.OnLoginRes -= fun;
            this.OnLoginRes += fun;
        }
    }

    public void UnBandLoginCallBack(LoginRes fun)
    {
        if (null != this.OnLoginRes && null != fun)
        {
            this.OnLoginRes -= fun;
        }
    }

    /// <summary>
    /// An empty URL is replaced by a fixed default address.
    /// </summary>
    public void InitQRCodeUrl(string codeUrl)
    {
        if (string.IsNullOrEmpty(codeUrl))
        {
            codeUrl = "http://scan-login.example:8802/";
        }
        mGetMyConnectionUrl = codeUrl;
    }

    public void RequstServerIp(string codeType)
    {
        mQRCodeType = codeType;

        ConnectionRqst req = new ConnectionRqst();
        req.mac = DeviceInfo.GetMacAddress();
        string postValue = JsonMapper.ToJson(req);

        // The reply text, or the error text, goes to OnServerIpResponse.
        StartCoroutine(StartRequestGet(mGetMyConnectionUrl, postValue, new ResponseDelegate(OnServerIpResponse)));
    }

    /// <summary>
    /// Waits one frame, then posts postData (WWW with a body posts) and hands the callback the body
    /// on success or the error text on failure, both as plain strings.
    /// </summary>
    IEnumerator StartRequestGet(string url, string postData, ResponseDelegate callback)
    {
        yield return 1;
        // Encoding.Default depends on the platform, unlike the UTF-8 used for socket messages.
        byte[] data = System.Text.Encoding.Default.GetBytes(postData);

        WWW httpRequest = new WWW(url, data);
        yield return httpRequest;

        string backStr = string.Empty;
        if (string.IsNullOrEmpty(httpRequest.error))
        {
            backStr = httpRequest.text;
        }
        else
        {
            backStr = httpRequest.error;
        }

        if (null != callback)
        {
            callback(backStr);
        }

        httpRequest.Dispose();
        httpRequest = null;
    }

    private void OnServerIpResponse(string serverIp)
    {
        try
        {
            // An empty reply or one containing "[error]" counts as failure and reaches listeners
            // as result 1.
            if (string.IsNullOrEmpty(serverIp) || serverIp.Contains("[error]"))
            {
                //错误提示，获取扫描服务器失败
                OnConnectFailed();
                return;
            }

            mServerIp = JsonMapper.ToObject<ConnectionRes>(serverIp); ;
            if (null == mServerIp)
            {
                //消息解析失败
                OnConnectFailed();
                return;
            }

            BeginEnterGameService(mServerIp.address);
        }
        catch (System.Exception e)
        {
            Debug.Log("OnServerIpResponse:" + e.ToString());
            OnConnectFailed();
        }

    }


    private bool BeginEnterGameService(string serverAddr, bool spanning = false)
    {
        string[] serverAddrArr = serverAddr.Split(':');
        if (null == serverAddrArr || 2 != serverAddrArr.Length)
        {
            //消息解析失败
            OnConnectFailed();

            return false;
        }

        try
        {
            // The handlers are set before connecting so events raised during the connect reach
            // this instance.
            QRCodeNet.instance.OnConnected = OnConnected;
            QRCodeNet.instance.OnConnectFailed = OnConnectFailed;
            QRCodeNet.instance.OnMessage = OnNewMessage;
            if(QRCodeNet.instance.BeginConnectServer(serverAddrArr[0], Convert.ToInt32(serverAddrArr[1])))
            {
                return true;
            }
        }
        catch (System.Exception e)
        {
            // A non-numeric port throws in Convert.ToInt32 and ends here, returning false without
            // calling OnConnectFailed.
            Common.DebugLog.LogException(e.Message.ToString());
        }

        return false;
    }

    private void OnConnected()
    {
        string sendString = string.Empty;

        switch(mQRCodeType)
        {
            case QRCodeLogin:

                QRCodeRqst loginRqst = new QRCodeRqst();
                LoginSDKInfo sdkInfo = new LoginSDKInfo();
                loginRqst.connectionid = mServerIp.connectionid;
                loginRqst.scanType = "login";
                loginRqst.mac = DeviceInfo.GetMacAddress();
                loginRqst.sdkinfo = JsonMapper.ToJson(sdkInfo);

                sendString = JsonMapper.ToJson(loginRqst);
                break;
            case QRCodeCharge:

                QRCodeRqst chargeRqst = new QRCodeRqst();
                // mChargeInfo is parsed and written back to JSON, so it must match
                // ScanPaymentParam.
                PlatformManger.ScanPaymentParam chargeInfo = JsonMapper.ToObject<PlatformManger.ScanPaymentParam>(mChargeInfo);
                chargeRqst.connectionid = mServerIp.connectionid;
                chargeRqst.scanType = "charge";
                chargeRqst.mac = DeviceInfo.GetMacAddress();
                chargeRqst.sdkinfo = JsonMapper.ToJson(chargeInfo);
                sendString = JsonMapper.ToJson(chargeRqst);

                break;
            default:
                break;
        }

        byte[] data = System.Text.Encoding.UTF8.GetBytes(sendString);
        QRCodeNet.instance.SendSockMsg(data);
    }

    /// <summary>
    /// Result 1 with null data is the failure signal to connection-id listeners; success uses 0.
    /// </summary>
    private void OnConnectFailed()
    {
        if (null != OnConnectionIDRes)
        {
            OnConnectionIDRes(1, null);
        }
	}
    
    /// <summary>
    /// Acknowledges the login, closes the socket, then passes on the fields of the LoginOK just
    /// parsed by OnNewMessage.
    /// </summary>
    private void OnLoginOK()
    {
        try
        {
            LoginOKRes okRes = new LoginOKRes();
            string passData = JsonMapper.ToJson(okRes);
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(passData);

            QRCodeNet.instance.SendSockMsg(bytes);
            QRCodeNet.instance.DisconnectServer();

            if (null != OnLoginRes)
            {
                OnLoginRes(mLoginOK.uid, mLoginOK.token, mLoginOK.loginType);
            }
        }
        catch (System.Exception e)
        {
            Debug.Log("OnServerIpResponse:" + e.ToString());
        }
    }

	private void OnChageScanOK()
	{
		LoginOKRes okRes = new LoginOKRes();
		okRes.command = "ChargeScanFinishRes";
		string passData = JsonMapper.ToJson(okRes);
		byte[] bytes = System.Text.Encoding.UTF8.GetBytes(passData);
		
		QRCodeNet.instance.SendSockMsg(bytes);
		QRCodeNet.instance.DisconnectServer();
	}


    public void CloseCodePanel()
    {
        QRCodeNet.instance.DisconnectServer();
    }

    /// <summary>
    /// Runs only if a listener is bound; a result other than "1" still reports 0, with an empty
    /// string.
    /// </summary>
    private void OnVerifyConnectionIDRes()
    {
        if (null != OnConnectionIDRes)
        {
            string sendString = string.Empty;
            if ("1" == mQRCodeRes.result)
            {
                

                string sdk_notify_url = mQRCodeRes.sdknotify;

                if (mQRCodeRes.sdknotify.Length > 7)
                {
                    sdk_notify_url = mQRCodeRes.sdknotify.Substring(7, mQRCodeRes.sdknotify.Length - 8);
                }


                int port_pos = mQRCodeRes.httpsnotify.LastIndexOf(':');
                string sdk_notify_https_port = "80";

                if (port_pos > 0 && mQRCodeRes.httpsnotify.Length > port_pos + 1)
                {
                    sdk_notify_https_port = mQRCodeRes.httpsnotify.Substring(port_pos + 1, mQRCodeRes.httpsnotify.Length - port_pos - 2);
                }

                // Sends "connectionid:url:port" to listeners, e.g. "id:a.b:8443".
                sendString = string.Format("{0}:{1}:{2}", mQRCodeRes.connectionid, sdk_notify_url, sdk_notify_https_port);
               
            }

            OnConnectionIDRes(0, sendString);
        }
    }

    private void OnScanFinish(int result)
    {
        if (null != OnScanFinishRes)
        {
            OnScanFinishRes(result);
        }
    }

    /// <summary>
    /// Decodes the first bytesRead bytes as UTF-8 and treats each newline-separated piece as one
    /// JSON message; an exception ends the rest of this batch.
    /// </summary>
    private void OnNewMessage(ref byte[] msg, int bytesRead)
    {
        if (null == msg)
        {
            return;
        }

        try
        {
            // 粘包 + "\n" 分包 
            string strMsg = System.Text.Encoding.UTF8.GetString(msg, 0, bytesRead);
            string[] msgArr = strMsg.Split('\n');
            if (null == msgArr)
            {
                return;
            }

            for (int i = 0; i < msgArr.Length; i++)
            {
                string szMsg = msgArr[i];
                if (string.IsNullOrEmpty(szMsg))
                {
                    continue;
                }

                //fsd会在结尾添加\0，解析时需要去除
                if ('\0' == szMsg[szMsg.Length-1])
                {
                    szMsg = szMsg.Substring(0, szMsg.Length - 1);
                }

                // The checks are independent and match anywhere in the text, so one message can
                // trigger several branches; "ChargeScanFinish" also contains "ScanFinish" and is
                // told apart below by its command field.
                if (szMsg.Contains(@"VerifyConnectionIDRes"))
                {
                    mQRCodeRes = JsonMapper.ToObject<QRCodeData>(szMsg);
                    OnVerifyConnectionIDRes();
                }

                if (szMsg.Contains(@"VerifyChargeConnectionIDRes"))
                {
                    mQRCodeRes = JsonMapper.ToObject<QRCodeData>(szMsg);
                    OnVerifyConnectionIDRes();
                }

                if (szMsg.Contains(@"ScanFinish"))
                {
                    mScanFinish = JsonMapper.ToObject<ScanFinish>(szMsg);
                    if (null != mScanFinish && (!string.IsNullOrEmpty(mScanFinish.custominfo)))
                    {
                        mScanFinish.phoneInfo = JsonMapper.ToObject<UserQRCodeInfo>(mScanFinish.custominfo);
                    }
                    if (null != mScanFinish && @"ScanFinish" == mScanFinish.command)
                    {
                        // Results sent to scan listeners: 1 for a login scan, 2 for a charge scan,
                        // 3 for a disconnect.
                        OnScanFinish(1);
                    }

					if (null != mScanFinish && @"ChargeScanFinish" == mScanFinish.command)
					{
						OnChageScanOK();
                        OnScanFinish(2);
					}
                    
                }

                // "LoginOKRes" also contains "LoginOK" and would take this branch.
                if(szMsg.Contains(@"LoginOK"))
                {
                    mLoginOK = JsonMapper.ToObject<LoginOK>(szMsg);
                    OnLoginOK();
                }

                // Any message containing "Disconnect" anywhere in its text reports result 3.
                if(szMsg.Contains(@"Disconnect"))
                {
                    OnScanFinish(3);
                }

            }

        }
        catch (System.Exception e)
        {
            Debug.Log("OnNewMessage:" + e.ToString());
        }
    }
}
