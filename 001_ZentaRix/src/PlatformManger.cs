/*
 * Bridges the game client to a native platform SDK held in a PlatformState object. Public methods
 * gather account, server and role data from the game singletons, serialize it with LitJson into
 * the nested parameter classes, and pass it to the platform layer. Private one-string handlers
 * read the SDK's JSON replies and update the flags kept here. Init must run first: it hands the
 * platform layer this GameObject's name, and onInitFinish later records which UI the SDK supplies
 * and sets SDKInitFinish. Login, logout and account switching are coordinated through
 * SDKLoginFinish, mAccountSwitch and the two single-slot delegates. Payment, role and event
 * reports also feed BIManager and the event-node collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using FenteDex;
using T3MsgHandle;
using Common;

/// <summary>
/// The SDK state lives on each component, so only the one returned by instance holds the flags the
/// rest of the game reads through the properties below.
/// </summary>
public class PlatformManger : MonoBehaviour
{
    /// <summary>
    /// Only the instance getter assigns this. Awake does not, so a PlatformManger added to a scene
    /// by other means is never the one instance returns.
    /// </summary>
    protected static PlatformManger mInst;

    /// <summary>
    /// Every SDK call goes through this object. Init recreates it if it is null and gives it
    /// MsgObjName before any other call.
    /// </summary>
    private PlatformState mPlatform = new PlatformState();

    // 登录成功后的回调
    private LoginFinished OnLoginFinished;

    /// <summary>
    /// The shown handlers always pass sdkVersion and unixTime as empty strings. userName and token
    /// are also empty when the reply could not be parsed.
    /// </summary>
    public delegate void LoginFinished(string userName, string token, string sdkVersion, string unixTime);

    // 切换账号登出的回调
    private FromSDKLogout OnSDKLogout;

    /// <summary>
    /// Called with no arguments when a logout reply has code 1, or when a switch-account reply
    /// arrives while no login callback is waiting.
    /// </summary>
    public delegate void FromSDKLogout();

    /// <summary>
    /// Cleared at the start of Init and set at the end of onInitFinish. While it is false, SDKLogin
    /// and SDKLogout only log and still call the SDK, but EnterBGS-style checks in EnterBBS skip
    /// the call entirely.
    /// </summary>
    private bool SDKInitFinish = false;

    /// <summary>
    /// Set by onLoginFinish and cleared by a successful onLogoutFinish. SDKChangeAccount reads it
    /// to choose between logging out first and logging in directly.
    /// </summary>
    private bool SDKLoginFinish = false;

    /// <summary>
    /// Copied from hasLogoutUI in the init reply. When true, onLogoutFinish does not start the
    /// follow-up login of an account switch.
    /// </summary>
    private bool mSDKHasLogoutUI = false;

    //SDK是否存在退出UI
    private bool mSDKHasExit = false;

    // SDK是否存在bbs论坛
    private bool mSDKHasBss = false;

    //SDK是否存在用户中心
    private bool mHasUserCenter = false;

    //百度SDK蓝色闪电充值开关
    private bool mIsShowBluePay = false;

    /// <summary>
    /// Raised by SDKChangeAccount. onLogoutFinish lowers it only on the path where it starts the
    /// relogin itself.
    /// </summary>
    private bool mAccountSwitch = false;

    /// <summary>
    /// Lets eveOnSDKShowKoreaAd show its popup at most once for the lifetime of this component.
    /// </summary>
    protected bool mHasShowPopUp = false;


    private string mTrueGameId = string.Empty;

    /// <summary>
    /// Awake replaces this with the GameObject's actual name, and that name is what gets handed to
    /// the platform layer. For an object created by instance, the name is the same string.
    /// </summary>
    private string MsgObjName = "PlatformManger";

    /// <summary>
    /// Login type remembered by SDKChangeAccount and used for the relogin that onLogoutFinish
    /// starts.
    /// </summary>
    private string mLoginType = "COMMON";

    /// <summary>
    /// Copied from the ldid field of an accepted init reply and exposed read-only through LDID.
    /// </summary>
    private string mLDID = string.Empty;

    /// <summary>
    /// This value only decides whether onMotionBegan logs anything.
    /// </summary>
    private bool mCanRedPack = false;

    /// <summary>
    /// 实例
    /// </summary>
    public static PlatformManger instance
    {
        // On first access this creates a GameObject named PlatformManger and marks it
        // DontDestroyOnLoad, so the component and its SDK state survive scene loads. AddComponent
        // runs Awake immediately, so the event handlers are registered before the reference is
        // returned.
        get
        {
            if (mInst == null)
            {
                GameObject go = new GameObject("PlatformManger");

                DontDestroyOnLoad(go);

                mInst = go.AddComponent<PlatformManger>();
            }

            return mInst;
        }
    }


    /// <summary>
    /// False until an accepted init reply says the SDK provides its own exit UI. SDKExit reads this
    /// value.
    /// </summary>
    public bool SDKHasExit
    {
        get { return mSDKHasExit; }
    }

    /// <summary>
    /// Exposed for callers to read. EnterBBS does not consult it itself.
    /// </summary>
    public bool SDKHasBBS
    {
        get { return mSDKHasBss; }
    }

    /// <summary>
    /// SDKUserCenter does nothing while this is false.
    /// </summary>
    public bool HasUserCenter
    {
        get { return mHasUserCenter; }
    }

    /// <summary>
    /// Changed only by onBluepayStatus.
    /// </summary>
    public bool IsShowBluePay
    {
        get { return mIsShowBluePay; }
    }

    public bool CanRedPack
    {
        get
        {
            return mCanRedPack;
        }

        set
        {
            mCanRedPack = value;
        }
    }

    public string LDID
    {
        get
        {
            return this.mLDID;
        }
    }


    #region Internal For SDK
    /// <summary>
    /// Every class in this region is serialized with LitJson's JsonMapper, which uses the public
    /// field names as JSON keys. Renaming a field therefore changes what the SDK receives or can
    /// read.
    /// </summary>
    public class ExtPara
    {
        public string userName = string.Empty;
        public string userType = string.Empty;
    }

    
    /// <summary>
    /// Shape of the login and switch-account replies. Code 1 means success. A reply without a code
    /// leaves it at 0, which both handlers treat as a failure.
    /// </summary>
    public class LoginFinishParam
    {
        public int code = 0;
        public string userId = string.Empty;
        public string token = string.Empty;
    }

    /// <summary>
    /// 扫码付请求参数
    /// </summary>
    public class ScanPaymentParam
    {
        /// <summary>
        /// scanType ; charge表示是充值功能调用，promotion表示是推广功能调用，
        /// </summary>
        public string scanType = "charge";
        public string userId = string.Empty;
        public string loginType = "common";
        public string channelName = string.Empty;
        public string serverId = string.Empty;
        public string serverName = string.Empty;
        public string amount = string.Empty;       //总价
        public string customInfo = string.Empty;   //对应charge表的商品ID
        public string productName = string.Empty;
        public string productId = string.Empty;
        public string roleLevel = string.Empty;
        public string roleId = string.Empty;
        public string roleName = string.Empty;
        public string createRoleTime = string.Empty;
        /// <summary>
        /// Serialized as a nested object. QRCodePayment fills it with the same values that payment
        /// sends as its separate ext string.
        /// </summary>
        public PaymentParam ext;
    }
    /// <summary>
    /// Both payment and QRCodePayment copy productId into inBillingId and into productCode.
    /// </summary>
    public class PaymentParam
    {
        public string userName = string.Empty;
        public string inBillingId = string.Empty;
        public string productCode = string.Empty;
        public string goodsNum = string.Empty;
        public string productDesc = string.Empty;
        public string roleLevel = string.Empty;
    }
    /// <summary>
    /// 游戏间的数据传递
    /// </summary>
    public class InternalPaymentParam
    {
        /// <summary>
        /// 游戏标识
        /// </summary>
        public int game_id = 0;
        /// <summary>
        /// 大区标识
        /// </summary>
        public int gateway_id = 0;
        /// <summary>
        /// 米豆数
        /// </summary>
        public int charge_amount = 0;
        /// <summary>
        /// 游戏账号
        /// </summary>
        public string user_name = string.Empty;
        /// <summary>
        /// 附加参数-邀请人
        /// </summary>
        public string attach_code = string.Empty;
    }
    

    /// <summary>
    /// Filled by SDKCreateRole. Every value is sent as a string, and createRoleTime comes from the
    /// character summary's CreateTime.
    /// </summary>
    public class CreateRoleJsonObj
    {
        public string userName = string.Empty;
        /// <summary>
        /// 角色ID
        /// </summary>
        public string roleId = string.Empty;
        /// <summary>
        /// 角色名称
        /// </summary>
        public string roleName = string.Empty;
        /// <summary>
        /// 游戏中分区的ID
        /// </summary>
        public string serverId = string.Empty;
        /// <summary>
        /// 游戏中分区的名称
        /// </summary>
        public string serverName = string.Empty;
        public string createRoleTime = "0";
    }
    /// <summary>
    /// EnterGame sets every field except roleUnion and roleBalance, so those two always go out with
    /// their initial values.
    /// </summary>
    public class EnterGameJsonObj
    {
        public string userName = string.Empty;
        /// <summary>
        /// 角色ID
        /// </summary>
        public string roleId = "0";
        /// <summary>
        /// 角色名称
        /// </summary>
        public string roleName = string.Empty;
        /// <summary>
        /// 角色等级
        /// </summary>
        public string roleLevel = "0";
        /// <summary>
        /// 游戏中分区的ID
        /// </summary>
        public string serverId = "0";
        /// <summary>
        /// 游戏中分区的名称
        /// </summary>
        public string serverName = string.Empty;
        public string vipLevel = "0";
        public string roleUnion = string.Empty;
        public string roleBalance = "0";
        public string createRoleTime = "0";
    }
    /// <summary>
    /// SDKUpdateRoleLevel leaves vipLevel, roleUnion and roleBalance at their initial values.
    /// </summary>
    public class RoleLevelUpJsonObj
    {
        public string userName = string.Empty;
        /// <summary>
        /// 角色ID
        /// </summary>
        public string roleId = "0";
        /// <summary>
        /// 角色名称
        /// </summary>
        public string roleName = string.Empty;
        /// <summary>
        /// 角色等级
        /// </summary>
        public string roleLevel = "0";
        /// <summary>
        /// 游戏中分区的ID
        /// </summary>
        public string serverId = "0";
        /// <summary>
        /// 游戏中分区的名称
        /// </summary>
        public string serverName = string.Empty;
        public string vipLevel = "0";
        public string roleUnion = string.Empty;
        public string roleBalance = "0";
        public string createRoleTime = "0";
    }

    /// <summary>
    /// getQuickAccount returns this object as a JSON string.
    /// </summary>
    public class QuicAccount
    {
        public string userName = string.Empty;
        public string password = string.Empty;
    }
    public class EventParam
    {
        /// <summary>
        /// 事件ID
        /// </summary>
        public string eventId = string.Empty;
        /// <summary>
        /// 事件父id
        /// </summary>
        public string eventPId = string.Empty;
        /// <summary>
        /// 游戏ID
        /// </summary>
        public string gameId = string.Empty;
        /// <summary>
        /// 玩家ID
        /// </summary>
        public string userId = string.Empty;
        /// <summary>
        /// 玩家角色ID
        /// </summary>
        public string roleId = string.Empty;
        /// <summary>
        /// 玩家角色等级
        /// </summary>
        public string roleLevel = string.Empty;
        /// <summary>
        /// 游戏大区id
        /// </summary>
        public string gatewayId = string.Empty;
        /// <summary>
        /// 事件描述
        /// </summary>
        public string eventDesc = string.Empty;
    }

    /// <summary>
    /// SDKLogin sends this as a one-field JSON object, for example {"loginType":"COMMON"}.
    /// </summary>
    public class LoginType
    {
        // 登录类型
        public string loginType = "COMMON";
    }

    /// <summary>
    /// Generic reply read by onLogoutFinish and onExitFinish. Each acts only when code is 1.
    /// </summary>
    public class SdkCallbackParam
    {
        public int code = 0;
    }

    /// <summary>
    /// Init overwrites gameId, productList and orientation. The remaining fields go out with the
    /// initial values shown.
    /// </summary>
    public class JsonInit
    {
        public string gameId = string.Empty;
        public string productList = string.Empty;
        public string productId = string.Empty;
        public string isOnLine = "1";
        public string orientation = "0";
        public string versionCode = string.Empty;
        public string openrecharge = "3";
    }

    public class InviteInfoJson
    {
        /// <summary>
        /// 分享的内容
        /// </summary>
        public string shareContent = string.Empty;
    }

    public class BluePayJson
    {
        /// <summary>
        /// This field name is the JSON key that onBluepayStatus reads. A reply without it
        /// deserializes as false.
        /// </summary>
        public bool IsShowBluePay = false;
    }

    /// <summary>
    /// Read by onInitFinish. Fields missing from the reply keep their defaults, so an absent code
    /// reads as 0 and the whole reply is rejected.
    /// </summary>
    public class SDKInitFinishPlatfom
    {
        public bool hasLogoutUI;
        public int code;
        /// <summary>
        /// 退出是否SDK自身提供
        /// </summary>
        public bool hasExitUI;
        /// <summary>
        /// 用户中心是否SDK自身提供
        /// </summary>
        public bool hasUserCenter;
        /// <summary>
        /// 是否提供论坛
        /// </summary>
        public bool hasBBS;
        /// <summary>
        /// SDK是否支持背景音乐
        /// </summary>
        public bool isMusic;
        public string ldid = string.Empty;
    }

    #endregion


    #region FB分享
    /// <summary>
    /// FB分享参数
    /// </summary>
    public class FacebookShareInfo
    {
        public string shareType;
        public string linkUrl;
        public string shareContent;
        public string shareTitle;
        public string imagePath;
        public string imageUrl;
    }
    #endregion

    /// <summary>
    /// Runs before instance returns its reference. The two handlers registered here stay registered
    /// until Remove takes them off.
    /// </summary>
    private void Awake()
    {
        // Replies are routed by object name, so this keeps MsgObjName in step with whatever the
        // GameObject is actually called.
        this.MsgObjName = this.gameObject.name;

        mCanRedPack = false;

        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GELoadSceneEnd, eveOnSDKShowKoreaAd);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GELevelChanged, eveOnLevelChange);
    }

    /// <summary>
    /// Must pass the same method groups that Awake registered, so the event manager can find and
    /// drop them.
    /// </summary>
    private void Remove()
    {
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GELoadSceneEnd, eveOnSDKShowKoreaAd);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GELevelChanged, eveOnLevelChange);
    }
    /// <summary>
    /// SDK init must be called before the other method
    /// </summary>
    public void Init()
    {
        try
        {
            // Rebuilds the platform object if it was cleared, so Init can run again.
            if (this.mPlatform == null)
            {
                this.mPlatform = new PlatformState();
            }

            // Set before OKSDKInit, which also receives the same name.
            this.mPlatform.setMessageObjName(this.MsgObjName);

            // Stays false until onInitFinish accepts a reply. A repeated Init therefore reopens
            // that window.
            this.SDKInitFinish = false;

            string gameID = string.Empty;

            string productList = string.Empty;

            // TrueGameId falls back to the client's game id while no override is stored.
            gameID = PlatformManger.instance.TrueGameId;

            this.TrueGameId = PlatformManger.instance.TrueGameId;

            // A null configuration sends an empty product list. It also ends Init at the check
            // below, before any BIManager step runs.
            productList = xyjClient.mADIDConfg != null ? xyjClient.mADIDConfg.ProductList : string.Empty;

            PlatformManger.JsonInit param = new PlatformManger.JsonInit();

            param.gameId = gameID;

            param.productList = productList;

            // Replaces the JsonInit default of "0".
            param.orientation = "3";

            // Event 14 with parent 0 marks the start of init. onInitFinish sends 15 as the
            // matching end.
            EventNodeCollectionFunc(14, 0, "SDKInitStart");
            this.mPlatform.OKSDKInit(this.MsgObjName, JsonMapper.ToJson(param));

            if (xyjClient.mADIDConfg == null)
                return;

            // BIInit must precede TrackInit and EventTrack. All three use the configuration's CHID
            // and ADID, which is why they sit after the null check.
            BIManager.GetInstance().BIInit();

            BIManager.GetInstance().TrackInit(gameID, "ixlelia", xyjClient.mADIDConfg.CHID, xyjClient.mADIDConfg.ADID);

            BIManager.GetInstance().EventTrack(2, 0, string.Empty);
        }
        catch (Exception e)
        {
            Debug.Log("Init:" + e.ToString());
        }
    }

    /// <summary>
    /// 由于Unity框架的原因，导致不能退出，只能通过SDK内的退出UI调用Unity游戏退出接口
    /// </summary>
    public void SDKExit()
    {
        try
        {
            // Before an accepted init reply this flag is false, so the game quits through the Main
            // object instead of the SDK.
            if (this.mSDKHasExit)
            {
                this.mPlatform.OKSDKExit(this.MsgObjName);
            }
            else //调用Unity框架的退出
            {
                // Find returns null when no object named Main exists. In that case SDKExit does
                // nothing.
                GameObject mainObj = GameObject.Find("Main");
                if (mainObj != null)
                {
                    // SendMessage calls OnQuitGameNow on every component of Main that defines it.
                    mainObj.SendMessage("OnQuitGameNow", string.Empty);
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log("SDKExit:" + e.ToString());
        }
    }

    /// <summary>
    /// 切换账户
    /// </summary>
    public void SDKChangeAccount(string loginTp = "COMMON")
    {
        try
        {
            // The flag makes the later logout reply start a new login. Example: with
            // SDKLoginFinish true and no SDK logout UI, SDKChangeAccount("X") logs out, and
            // onLogoutFinish then calls SDKLogin("X").
            this.mAccountSwitch = true;
            mLoginType = loginTp;
            if (SDKLoginFinish)
            {
                SDKLogout();
            }
            else
            {
                // This branch calls SDKLogin with its default type. loginTp therefore only takes
                // effect on the relogin that follows a logout.
                SDKLogin();
            }

        }
        catch (Exception e)
        {
            Debug.Log("SDKLogin:" + e.ToString());
        }
    }

    /// <summary>
    /// login with UI
    /// </summary>
    public void SDKLogin(string loginType = "COMMON")
    {
        try
        {
            // This check only logs. The login request is still sent when init has not finished.
            if (!this.SDKInitFinish)
            {
                Debug.Log("SDKInitFinish ==== " + this.SDKInitFinish);
            }

            var m_jsonLogin = new PlatformManger.LoginType();
            m_jsonLogin.loginType = loginType;
            string loginJson = JsonMapper.ToJson(m_jsonLogin);

            this.mPlatform.OKSDKLogin(this.MsgObjName, loginJson);

        }
        catch (Exception e)
        {
            Debug.Log("SDKLogin:" + e.ToString());
        }
    }

    /// <summary>
    /// logout to return to login UI
    /// </summary>
    public void SDKLogout()
    {
        try
        {
            if (!this.SDKInitFinish)
            {
                Debug.Log("SDKInitFinish ==== " + this.SDKInitFinish);
            }

            // The reply arrives in onLogoutFinish, which clears SDKLoginFinish and may chain a new
            // login.
            this.mPlatform.OKSDKLogout(this.MsgObjName, string.Empty);
        }
        catch (Exception e)
        {
            Debug.Log("SDKLogout:" + e.ToString());
        }
    }

    /// <summary>
    /// 账户中心
    /// </summary>
    public void SDKUserCenter()
    {
        try
        {
            // Nothing is sent unless the init reply reported a user center supplied by the SDK.
            if (this.mHasUserCenter)
            {
                this.mPlatform.OKSDKUserCenter(string.Empty);
            }
        }
        catch (Exception e)
        {
            Debug.Log("SDKUserCenter:" + e.ToString());
        }
    }


    /// <summary>
    /// 检查游戏版本更新
    /// </summary>
    public void CheckUpdate()
    {
        try
        {

        }
        catch (Exception e)
        {
            Debug.Log("CheckUpdate:" + e.ToString());
        }
    }


    /// <summary>
    /// SDK提供
    /// </summary>
    public void NdUserFeedBack()
    {
        try
        {
            if (this.SDKInitFinish)
            {
            }
        }
        catch (Exception e)
        {
            Debug.Log("NdUserFeedBack:" + e.ToString());
        }
    }


    /// <summary>
    /// SDK提供创建角色统计
    /// </summary>
    /// <param name="charsum">CRoleSummary</param>
    public void SDKCreateRole(CharSummary charsum)
    {
        try
        {
            // A null summary sends neither the SDK report nor the BI report.
            if (charsum == null)
                return;

            PlatformManger.CreateRoleJsonObj param = new PlatformManger.CreateRoleJsonObj();

            // The account comes from LoginManager and the server data from the active gateway, not
            // from the summary.
            param.userName = Singleton<LoginManager>.GetInstance().UserAccount;
            param.roleId = charsum.RoleID.ToString();
            param.roleName = charsum.Name;
            param.serverId = Singleton<ServiceManager>.GetInstance().ActiveGatewayID.ToString();
            param.serverName = Singleton<ServiceManager>.GetInstance().ActiveSrvName;
            param.createRoleTime = charsum.CreateTime.ToString();

            // The SDK report goes out before the BI call. If it throws, the BI call is skipped and
            // the exception is only logged.
            this.mPlatform.OKSDKCreateRole(JsonMapper.ToJson(param));

            // 测试SDK统计中心， 创建角色时候， 发送BI中心信息

            BIManager.GetInstance().TrackCreateRole(
                Singleton<ServiceManager>.GetInstance().ActiveGatewayID.ToString(),
                Singleton<ServiceManager>.GetInstance().ActiveSrvName, charsum.RoleID.ToString(),
                charsum.Name, charsum.Level.ToString(), charsum.CreateTime.ToString(), ((int)charsum.mCampType).ToString(),
                charsum.VisualPropC.Sex.ToString(), charsum.VisualPropB.Role.ToString());

        }
        catch (Exception e)
        {
            Debug.Log("SDKCreateRole:" + e.ToString());
        }
    }

    /// <summary>
    /// SDK
    /// </summary>
    private void EnterGame(string srvID, string srvName, string userName, string roleId, string roleName, string roleLevel, string createTime = "0", string vip = "0")
    {
        try
        {

            PlatformManger.EnterGameJsonObj param = new PlatformManger.EnterGameJsonObj();

            param.serverId = srvID;
            param.serverName = srvName;
            param.userName = userName;
            param.roleId = roleId;
            param.roleName = roleName;
            param.roleLevel = roleLevel;
            param.vipLevel = vip;
            param.createRoleTime = createTime;

            // The SDK report uses only the arguments. The BI call below also needs the selected
            // character for sex, role and camp, so with no selection only the SDK report is sent.
            this.mPlatform.OKSDKEnterGame(JsonMapper.ToJson(param));

            CharSummary charsum = Singleton<GameClient>.GetInstance().GetSelectChar();
            if (charsum == null)
                return;

            // 测试BI统计中心， 进入游戏

            BIManager.GetInstance().TrackEnterGame(
                srvID, srvName,
                roleId, roleName,
                roleLevel, createTime,
                charsum.VisualPropC.Sex.ToString(),
                charsum.VisualPropB.Role.ToString(),
                ((int)charsum.mCampType).ToString(),
                string.Empty);
        }
        catch (Exception e)
        {
            Debug.Log("SDKEnterGame:" + e.ToString());
        }
    }

    /// <summary>
    /// SDK提供进入游戏统计
    /// </summary>
    public void SDKEnterGame()
    {
        // Without a selected character nothing is reported. vip is left at EnterGame's default of
        // "0".
        CharSummary charsum = Singleton<GameClient>.GetInstance().GetSelectChar();
        if (charsum == null)
            return;

        string srvID = Singleton<ServiceManager>.GetInstance().ActiveGatewayID.ToString();
        string srvName = Singleton<ServiceManager>.GetInstance().ActiveSrvName;
        string userName = Singleton<LoginManager>.GetInstance().UserAccount;
        string roleId = charsum.RoleID.ToString();
        string roleName = charsum.Name;
        string roleLevel = charsum.Level.ToString();
        string createTime = charsum.CreateTime.ToString();

        EnterGame(srvID, srvName, userName, roleId, roleName, roleLevel, createTime);
    }


    /// <summary>
    /// SDK提供角色升级统统计
    /// </summary>
    /// <param name="charLevel"></param>
    public void SDKUpdateRoleLevel(byte charLevel)
    {

        PlatformManger.RoleLevelUpJsonObj param = new PlatformManger.RoleLevelUpJsonObj();

        // Reports use charLevel rather than the summary's Level. For example, charLevel 31 sends
        // roleLevel "31" whatever the summary holds, and the BI report goes out before the SDK
        // report.
        CharSummary charsum = Singleton<GameClient>.GetInstance().GetSelectChar();
        if (charsum == null)
            return;

        // 测试BI中心， 角色升级

        BIManager.GetInstance().TrackRoleLevelUp(charLevel.ToString(), ((int)charsum.mCampType).ToString(), string.Empty);

        param.serverId = Singleton<ServiceManager>.GetInstance().ActiveGatewayID.ToString();
        param.serverName = Singleton<ServiceManager>.GetInstance().ActiveSrvName;
        param.userName = Singleton<LoginManager>.GetInstance().UserAccount;
        param.roleId = charsum.RoleID.ToString();
        param.roleName = charsum.Name;
        param.roleLevel = charLevel.ToString();
        param.createRoleTime = charsum.CreateTime.ToString();

        this.mPlatform.OKSDKUpdateRoleLevel(JsonMapper.ToJson(param));
    }


    /// <summary>
    /// SDK提供推送功能
    /// </summary>
    public void SDKPushService()
    {
        // A setting flag switches the whole method off.
        if (xyjClient.Setting.BanBaiduPush)
            return;

        try
        {
            string account = Singleton<LoginManager>.GetInstance().UserAccount;

            // The stored value is the last account handled, so the body runs at most once per
            // account. Logging in with another account runs it again.
            string pushSrevState = Singleton<SysSetPlayerPrefsManager>.GetInstance().GetSysConfigString("T3SS.PushServiceState");
            if (pushSrevState != account)
            {
                string gameId = PlatformManger.instance.TrueGameId;
                bool hidePhoneMsg = Singleton<PushMsgManger>.GetInstance().GetHidePushMsgState();
                // Returning here skips the save below, so the check repeats on every call until
                // the hide flag is cleared.
                if (hidePhoneMsg)
                    return;

                Debug.Log(string.Format("SDKPushService OK; account:{0},gameId:{1}.", account, gameId));
                Singleton<SysSetPlayerPrefsManager>.GetInstance().SetSysSettingConfig("T3SS.PushServiceState", account);
            }

        }
        catch (Exception e)
        {
            Debug.Log("SDKEnterGame:" + e.ToString());
        }
    }

    public void SDKSetAuth(string token, string uid)
    {
        try
		{
            if (this.SDKInitFinish)
            {
            }
        }
        catch (Exception e)
        {
            Debug.Log("SDKSetAuth:" + e.ToString());
        }
    }

    /// <summary>
    /// 扫码付
    /// </summary>
    /// <param name="pramList"></param>
    public void ScanPayment(List<string> pramList)
    {
        // Index 0 is never read, so at least 13 entries are needed to reach index 12. A null or
        // shorter list does nothing.
        if (pramList == null || pramList.Count < 13)
            return;

        //1:productId
        string productId = pramList[1];

        //2:productName
        string productName = pramList[2];

        //3:productDesc
        string productDesc = pramList[3];

        //4:amount
        string amount = pramList[4];

        //5:num
        string goodsNum = pramList[5];

        //6:goodsId
        string goodsId = pramList[6];

        //7:serverId
        string svrId = pramList[7];

        //8:serverName
        string svrName = pramList[8];

        //9:userName
        string userName = pramList[9];

        //10:roleId
        string roleId = pramList[10];

        //11:roleName
        string roleName = pramList[11];

        //12:roleLevel
        string roleLevel = pramList[12];

        //传入角色id,角色等级,角色名字,服务器id,服务器名称,角色创建时间
        this.EnterGame(svrId, svrName, userName, roleId, roleName, roleLevel, "0", "0");
        // EnterGame is reported first with the list's server and role data. The private payment is
        // then called directly, bypassing the selected-character check and game-id routing of the
        // public overload.
        this.payment(userName, roleLevel, productId, productName, productDesc, amount, goodsNum, goodsId);
    }

    /// <summary>
    /// 扫码付充值
    /// </summary>
    public void QRCodePayment(string userName,
        string roleId, string roleLevel, string roleName, string createRoleTime,
        string productId, string productName, string productDesc, string amount, string goodsNum, string goodsId)
    {
        // QRCodeManager is configured only when a QR configuration exists. The request is built
        // either way.
        if (xyjClient.Setting.mQrCodeConf != null)
        {
            QRCodeManager.instance.InitQRCodeUrl(xyjClient.Setting.mQrCodeConf.QRCodeDataUrl);
        }

        //限制有些渠道不能使用扫码付充值
        if (xyjClient.Setting.QRChargeLimit != null && xyjClient.Setting.QRChargeLimit.Contains(xyjClient.mADIDConfg.CHID))
        {
            // Channels listed in QRChargeLimit get this message and no payment window.
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("QRCharge_Limit");
            return;
        }

        // Unlike payment, this sends the whole request, including role data and the nested ext, as
        // a single JSON string.
        PlatformManger.ScanPaymentParam param = new PlatformManger.ScanPaymentParam();
        param.scanType = "charge";
        param.userId = userName;
        param.loginType = Singleton<LoginManager>.GetInstance().UserLoginType;
        param.channelName = xyjClient.mADIDConfg.CHID;
        param.serverId = Singleton<ServiceManager>.GetInstance().ActiveGatewayID.ToString();
        param.serverName = Singleton<ServiceManager>.GetInstance().ActiveSrvName;
        param.amount = amount;
        param.customInfo = goodsId;
        param.productName = productName;
        param.productId = productId;
        param.roleId = roleId;
        param.roleLevel = roleLevel;
        param.roleName = roleName;
        param.createRoleTime = createRoleTime;

        PlatformManger.PaymentParam ext = new PlatformManger.PaymentParam();
        ext.userName = userName;
        ext.inBillingId = productId;
        ext.productCode = productId;
        ext.goodsNum = goodsNum;
        ext.productDesc = productDesc;
        ext.roleLevel = roleLevel;
        param.ext = ext;

        string qrPayment = JsonMapper.ToJson(param);

        // The window receives a two-entry list: the marker "2", then the JSON request.
        List<string> m_PramList = new List<string>();
        m_PramList.Add("2");
        m_PramList.Add(qrPayment);

        GameUIManager.instance.ShowWindow("pc_panel", true, m_PramList);
    }


    /// <summary>
    /// 游戏充值逻辑
    /// </summary>
    /// <param name="productID">游戏系统配置的服务器商品标签</param>
    /// <param name="productName">Item.type</param>
    /// <param name="productDesc">Item.name</param>
    /// <param name="amount">charge.RMB_num</param>
    /// <param name="goodsNum">米豆数</param>
    private void payment(string userName, string roleLevel, string productId, string productName, string productDesc, string amount, string goodsNum, string goodsId)
    {
        try
        {
            // Event 50001 under parent 50000 opens the payment pair that onPayFinish closes with
            // 50002.
            instance.EventNodeCollectionFunc(50001, 50000, "PaymentStart");

            PlatformManger.PaymentParam param = new PlatformManger.PaymentParam();

            param.userName = userName;
            param.inBillingId = productId;
            param.productCode = productId;
            param.goodsNum = goodsNum;
            param.productDesc = productDesc;
            param.roleLevel = roleLevel;

            // The PaymentParam reaches the SDK as a JSON string in the ext argument, next to the
            // plain amount, goodsId, name and id arguments.
            string ext = JsonMapper.ToJson(param);

            Debug.Log("payment=amount " + amount + " customInfo:: " + goodsId + " productName:: " + productName + " productId:: " + productId + " ext is " + ext);

            // goodsId is passed in the position the log line above labels customInfo.
            this.mPlatform.OKSDKPay(this.MsgObjName, amount, goodsId, productName, productId, ext);
        }
        catch (Exception e)
        {
            Debug.Log("payment:" + e.ToString());
        }
    }


    /// <summary>
    /// SDK 提供充值
    /// </summary>
    public void payment(string productId, string productName, string productDesc, string amount, string goodsNum, string goodsId = "")
    {
        // Returns without paying when no character is selected, so no loading window opens.
        CharSummary charsum = Singleton<GameClient>.GetInstance().GetSelectChar();
        if (charsum == null)
            return;

        string serverId = Singleton<ServiceManager>.GetInstance().ActiveGatewayID.ToString();
        string userName = Singleton<LoginManager>.GetInstance().UserAccount;

        // One game id sends the charge to a web endpoint instead of the SDK. On that path no
        // loading window is shown and PaymentStart is not recorded.
        if (this.TrueGameId == "587")
        {
            StartCoroutine(NewHttpRequstThroughWWW(serverId, userName, goodsNum, goodsId));
        }
        else
        {
            // The loading window opens with a 20 second value. onPayFinish closes loading_panel if
            // it is still visible.
            if (xyjClient.mADIDConfg.ShowLoading)
            {
                GameUIManager.instance.ShowLoadingWindow(LoadingWord.Connecting, true, 20.0f);
            }
            payment(userName, charsum.Level.ToString(), productId, productName, productDesc, amount, goodsNum, goodsId);
        }
    }

    System.Collections.IEnumerator NewHttpRequstThroughWWW(string serverId, string userName, string goodsNum, string goodsId)
    {
        PlatformManger.InternalPaymentParam pram = new PlatformManger.InternalPaymentParam();

        // Each TryParse that fails leaves its field at 0. For example, goodsNum "abc" posts
        // charge_amount 0.
        int.TryParse(xyjClient.mADIDConfg.GameID, out pram.game_id);
        int.TryParse(serverId, out pram.gateway_id);
        pram.user_name = userName;
        int.TryParse(goodsNum, out pram.charge_amount);
        pram.attach_code = goodsId;

       

        // Post WWW data
        string ext1 = JsonMapper.ToJson(pram);
        // Supplying a body makes WWW send a POST with the UTF-8 JSON as its content.
        byte[] byteExt = System.Text.Encoding.UTF8.GetBytes(ext1);

		//充值到账发放米豆接口
		WWW postWWW = new WWW(xyjClient.Setting.SendGoldByUersIDUrl, byteExt);
  
        // Yields until the request completes. Because the coroutine runs on this component,
        // destroying or deactivating the GameObject stops it.
        yield return postWWW;
    }


    /// <summary>
    /// 发送事件请求
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    private IEnumerator EventRequstThroughWWW(string url)
    {
        // Without a body, WWW issues a GET to the given URL.
        WWW eventRequst = new WWW(url);
        yield return eventRequst;
    }


    public void EnterBBS()
    {
        try
        {
            // Unlike SDKLogin, this skips the call entirely when init is unfinished. It does not
            // check SDKHasBBS.
            if (this.SDKInitFinish)
            {
                this.mPlatform.OKSDKEnterBBS(string.Empty);
            }
        }
        catch (Exception e)
        {
            Debug.Log("EnterBBS:" + e.ToString());
        }
    }

    /// <summary>
    /// 发送埋点事件
    /// </summary>
    /// <param name="eventId">事件id(自己定义)</param>
    /// <param name="eventPid">事件父id(开始-结束)</param>
    public void EventNodeCollectionFunc(int eventId, int eventPid, string eventDesc)
    {
        // Converts both ids to decimal strings. For example, (14, 0) becomes "14" and "0".
        EventNodeCollectionFunc(eventId.ToString(), eventPid.ToString(), eventDesc);
    }

    public void NewEventNodeCollectionFunc(int eventId, int eventPid, string eventDesc)
    {
        // Folds the description into the id. For example, (7, 100, "Open") sends id "7-Open" with
        // parent "100".
        EventNodeCollectionFunc(string.Format("{0}-{1}",eventId, eventDesc), eventPid.ToString(), eventDesc);
    }

    private void EventNodeCollectionFunc(string eventId, string eventPid, string eventDesc)
    {
        // Collection is off only when a setting object exists and disables it. A null setting
        // still sends.
        if (xyjClient.Setting != null && !xyjClient.Setting.EnableEventNodeCollection)
            return;

        string userName = Singleton<LoginManager>.GetInstance().UserAccount;
        string gameId = this.TrueGameId;
        string gatewayId = Singleton<ServiceManager>.GetInstance().ActiveGatewayID.ToString();
        // With no selected character, roleId stays empty and roleLevel stays "0".
        string roleId = string.Empty;
        string roleLevel = "0";
        CharSummary pCharSummary = Singleton<GameClient>.GetInstance().GetSelectChar();
        if (pCharSummary != null)
        {
            roleId = pCharSummary.RoleID.ToString();
            roleLevel = pCharSummary.Level.ToString();
        }

        mPlatform.EventNodeCollection(eventId, eventPid, eventDesc, gameId, gatewayId, userName, roleId, roleLevel, string.Empty);
    }

    /// <summary>
    /// 分享接口
    /// </summary>
    public void SDKShare(string inviteCode)
    {
        PlatformManger.InviteInfoJson param = new PlatformManger.InviteInfoJson();
        param.shareContent = inviteCode;

        // inviteCode is sent as shareContent in a one-field JSON object.
        this.mPlatform.SDKShare(this.MsgObjName, JsonMapper.ToJson(param));
    }

    public void SDKService(string serviceInfo)
    {
        // serviceInfo is passed through unchanged.
        this.mPlatform.SDKService(this.MsgObjName, serviceInfo);
    }

    public void SDKOpenURL(string url, string ext)
    {
        this.mPlatform.onOpenUrl(url, ext);
    }

    /// <summary>
    /// 设置登录之后的回调
    /// </summary>
    /// <param name="del"></param>
    public void SetLoginFinishDelegate(LoginFinished del)
    {
        // Only one callback is kept, so setting it again replaces the previous one. The login or
        // switch handler clears it after a single call.
        this.OnLoginFinished = del;
    }

    /// <summary>
    /// 删除登录之后的回调
    /// </summary>
    public void RemoveLoginFinishDelegate()
    {
        this.OnLoginFinished = null;
    }

    public void SetLogoutDelegate(FromSDKLogout del)
    {
        // Unlike the login callback, this one is not cleared after it runs, so it fires on every
        // accepted logout.
        this.OnSDKLogout = del;
    }


    public void RemoveLogoutDelegate()
    {
        this.OnSDKLogout = null;
    }

    /// <summary>
    /// Nothing in this class calls this handler. Like the other on* handlers, it takes one string,
    /// the form of a Unity message sent to this GameObject by name.
    /// </summary>
    private void onLoginFinish(string msg)
    {
        try
        {
            Debug.Log("onLoginFinish == " + msg);
            string userName = string.Empty;
            string token = string.Empty;
            string sdkVersion = string.Empty;
            string unixTime = string.Empty;

            try
            {
                PlatformManger.LoginFinishParam loginParam = JsonMapper.ToObject<LoginFinishParam>(msg);

                // Any code other than 1 returns before SDKLoginFinish is set or the callback runs.
                if(loginParam.code != 1)
                {
                    Debug.Log("onLoginFinish == loginParam.code == " + loginParam.code );
                    return;
                }

                userName = loginParam.userId;
                token = loginParam.token;
            }
            catch (Exception e)
            {
                // A parse failure is only logged. Execution continues with empty userName and
                // token.
                Debug.Log("onLoginFinish ======= " + e.Message);
            }

            // Also set after a parse failure, since only a code other than 1 returns early.
            this.SDKLoginFinish = true;

            if (this.OnLoginFinished != null)
            {
                this.OnLoginFinished(userName, token, sdkVersion, unixTime);
                // Cleared after one call so a later login reply cannot invoke a stale callback.
                this.OnLoginFinished = null;
            }
            else
            {
                Debug.Log("OnLoginFinished == null");
            }
        }
        catch (Exception e)
        {
            Debug.Log("onLoginFinish:" + e.Message);
        }
    }

    /// <summary>
    /// SDK登出
    /// </summary>
    /// <param name="msg"></param>
    private void onSwitchAccountFinish(string msg)
    {
        try
        {
            Debug.Log("onSwitchAccountFinish == " + msg);
            string userName = string.Empty;
            string token = string.Empty;
            string sdkVersion = string.Empty;
            string unixTime = string.Empty;
            //SDK登录数据更新到Unity框架客户端

            try
            {
                PlatformManger.LoginFinishParam loginParam = JsonMapper.ToObject<PlatformManger.LoginFinishParam>(msg);
                // A code other than 1 ends the handler without invoking either callback.
                if (loginParam.code != 1)
                    return;

                userName = loginParam.userId;
                token = loginParam.token;
            }
            catch (Exception e)
            {
                Debug.Log("onSwitchAccountFinish ======= " + e.Message);
            }
            // A waiting login callback takes precedence, and the logout callback runs only when
            // none is set. This handler leaves SDKLoginFinish unchanged.
            if (this.OnLoginFinished != null)
            {
                this.OnLoginFinished(userName, token, sdkVersion, unixTime);
                this.OnLoginFinished = null;
            }
            else
            {
              if(this.OnSDKLogout!= null)
              {
                  this.OnSDKLogout();
              }
            }
        }
        catch (Exception e)
        {
            Debug.Log("onSwitchAccountFinish:" + e.Message);
        }
    }

    /// <summary>
    /// 用户登录取消
    /// </summary>
    /// <param name="msg"></param>
    private void onLoginCancel(string msg)
    {
        //记录一次失败登陆行为
        BIManager.GetInstance().TrackLoginCancel(msg);
    }

    private void onSdkInitFinish(string msg)
    {
        // Same handling as onInitFinish under a second message name.
        onInitFinish(msg);
    }

    /// <summary>
    /// 接口类型： 同步调用
    /// </summary>
    /// <param name="msg"> code ,hasLogoutUI,hasUserCenter,hasExitUI</param>
    private void onInitFinish(string msg)
    {
        try
        {
            Debug.Log("onInitFinish msg = " + msg);
            // Example reply: {"code":1,"hasExitUI":true,"isMusic":false} sets mSDKHasExit true,
            // leaves the other flags false, sets mLDID to empty and mutes audio.
            PlatformManger.SDKInitFinishPlatfom sdkInitInfo = JsonMapper.ToObject<PlatformManger.SDKInitFinishPlatfom>(msg);

            if(sdkInitInfo == null)
            {
                Debug.Log("if (initFinish == null) ");
                return;
            }

            // A failed init returns before SDKInitFinish is set. The SDK flags keep their earlier
            // values and EnterBBS stays blocked.
            if (sdkInitInfo.code != 1)
            {
                Debug.LogWarning("sdk init filed !!!!!!!!!!!!");
                return;
            }

            // 平台sdk 退出账户是否有UI
            this.mSDKHasLogoutUI = sdkInitInfo.hasLogoutUI;

            // 退出是否SDK自身提供
            this.mSDKHasExit = sdkInitInfo.hasExitUI;

            //是否提供BBS论坛
            this.mSDKHasBss = sdkInitInfo.hasBBS;

            //用户中心是否SDK自身提供
            this.mHasUserCenter = sdkInitInfo.hasUserCenter;

            this.mLDID = sdkInitInfo.ldid;

            // SDK背景音乐
            Singleton<SysSetPlayerPrefsManager>.GetInstance().SetMuteFlag(!sdkInitInfo.isMusic);

        }
        catch (Exception e)
        {
            Debug.Log("onInitFinish == " + e.Message);

        }

        // Also reached when parsing throws and the exception is caught above, so that case still
        // marks init finished. Only the null and failed-code returns skip these two steps.
        EventNodeCollectionFunc(15, 0, "SDKInitEnd");

        this.SDKInitFinish = true;
    }

    /// <summary>
    /// 回调支付接口结果
    /// </summary>
    /// <param name="msg"></param>
    private void onPayFinish(string msg)
    {
        Debug.Log("onPayFinish ==== " + msg);

        // Closes the loading window the public payment path may have opened. The content of msg is
        // only logged.
        if (GameUIManager.instance.IsPanelVisible("loading_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("loading_panel");
        }

        // Closes the 50000 event pair with 50002.
        instance.EventNodeCollectionFunc(50002, 50000, "PaymentEnd");
    }

    private void onPrePayFinish(string msg)
    {
        try
        {
            // Expects a JSON array. The whole list is handed to ChargeManager in one call.
            List<TWChargeInfo> twChargeInfoList = JsonMapper.ToObject<List<TWChargeInfo>>(msg);
            Singleton<ChargeManager>.GetInstance().LoadTWChargeConfig(twChargeInfoList);
        }
        catch (Exception e)
        {
            Debug.Log("onPrePayFinish:" + e.ToString());
        }
    }

    /// <summary>
    /// SDK登出回调
    /// </summary>
    /// <param name="msg"></param>
    private void onLogoutFinish(string msg)
    {
        Debug.Log("onLogoutFinish ==== " + msg);

        try
        {
            // Only code 1 is acted on. A null or failed reply leaves the login state and the
            // switch flag unchanged.
            PlatformManger.SdkCallbackParam param = JsonMapper.ToObject<SdkCallbackParam>(msg);
            if (param == null || param.code != 1)
                return;

            // SDK登出时候， rollback
            if (this.OnSDKLogout != null)
            {

                // Runs before the state changes below, and stays registered afterwards.
                this.OnSDKLogout();
            }

            this.SDKLoginFinish = false;

            // An SDK with its own logout UI leaves mAccountSwitch raised, and no login starts
            // here.
            if (this.mAccountSwitch && !this.mSDKHasLogoutUI)
            {
                this.mAccountSwitch = false;
                SDKLogin(this.mLoginType);
            }
        }
        catch (Exception e)
        {
            Debug.Log("onLogoutFinish:" + e.ToString());
        }
    }
    /// <summary>
    /// 获取蓝色闪电状态
    /// </summary>
    /// <param name="msg"></param>
    private void onBluepayStatus(string msg)
    {
        try
        {
            Debug.Log("onBluepayStatus msg = " + msg);
            PlatformManger.BluePayJson bluepayInfo = JsonMapper.ToObject<PlatformManger.BluePayJson>(msg);

            if (bluepayInfo == null)
            {
                Debug.Log("onBluepayStatus msg = null) ");
                return;
            }

            // A reply without the IsShowBluePay key sets the flag false.
            this.mIsShowBluePay = bluepayInfo.IsShowBluePay;
        }
        catch (Exception e)
        {
            Debug.Log("onBluepayStatus == " + e.Message);
        }
    }

    private void onUserCenter(string msg)
    {


    }


    /// <summary>
    /// 检查游戏更新完成
    /// </summary>
    /// <param name="msg"></param>
    private void onCheckFinish(string msg)
    {
        Debug.Log("onCheckFinish:" + msg);

    }

    private void onExitFinish(string msg)
    {
        if (string.IsNullOrEmpty(msg))
            return;

        try
        {
            PlatformManger.SdkCallbackParam param = JsonMapper.ToObject<PlatformManger.SdkCallbackParam>(msg);

            if (param == null || param.code != 1)
                return;

            GameObject mainObj = GameObject.Find("Main");
            if (mainObj != null)
            {
                mainObj.SendMessage("OnQuitGameNow", string.Empty);
            }

        }
        catch (Exception e)
        {
            Debug.Log("onExitFinish:" + e.ToString());
        }

    }


    private void onMotionBegan(string result)
    {
        // Only logs, and only while CanRedPack has been set true.
        if (this.mCanRedPack)
        {
            Debug.Log("onMotionBegan: 摇红包开始;");
        }

    }

    private void onMotionEnded(string result)
    {

    }

    private void doBuyResultNotification(string result)
    {
        try
        {
            // Convert.ToInt32 turns a null string into 0, so a null result also notifies.
            // Non-numeric text throws and is logged as a warning.
            int buyResult = Convert.ToInt32(result);
            // Only a result of 0 triggers MsgClient.DoBuyNotify.
            if (buyResult == 0)
            {
                MsgClient.DoBuyNotify();
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning("buy result error:" + e.ToString());
        }
    }

    public string TrueGameId
    {
        get
        {
            // Falls back to the client's game id while mTrueGameId is empty. The setter body is
            // empty, so assigning leaves this result unchanged.
            return string.IsNullOrEmpty(this.mTrueGameId) ? xyjClient.GetInstance().GetGameID() : this.mTrueGameId;
        }

        set
        {
        }
    }

    public string getQuickAccount()
    {
        // Works once. It needs both stored credentials and no T3SS.AccountSDK key, and it sets
        // that key before returning, so later calls return an empty string.
        if (PlayerPrefs.HasKey("T3SS.USER") && PlayerPrefs.HasKey("T3SS.PWD") && !PlayerPrefs.HasKey("T3SS.AccountSDK"))
        {
            PlatformManger.QuicAccount account = new PlatformManger.QuicAccount();
            if (account != null)
            {
                PlayerPrefs.SetString("T3SS.AccountSDK", "true");
                account.userName = PlayerPrefs.GetString("T3SS.USER");

                string pwd = PlayerPrefs.GetString("T3SS.PWD");

                // The stored password passes through DES.DecryptDES before it goes into the JSON.
                account.password = DES.DecryptDES(pwd);

                return JsonMapper.ToJson(account);
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// 替换SDK要求ID
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static string TranslatePlatformText(string text)
    {
        if (string.IsNullOrEmpty(text))
            return string.Empty;

        // Segments are split on the NUL character, unless the text contains the two characters
        // backslash and 0, which then become the separator.
        string[] s = new string[] { ((char)0).ToString() };

        if (text.Contains(@"\0"))
        {
            string[] tmp = new string[] { @"\0" };
            s = tmp;
        }

        string retStr = string.Empty;

        // RemoveEmptyEntries drops the empty pieces left by adjacent or trailing separators.
        string[] txtArray = text.Split(s, StringSplitOptions.RemoveEmptyEntries);

        for (int i = 0; i < txtArray.Length; i++)
        {
            string itemTxt = txtArray[i];

            // A segment shaped prefix#id#text with an integer id is kept only as text, and only
            // when id equals the current game id. For example, "a#12#hi" gives "hi" for game id 12
            // and nothing for 13.
            if (itemTxt.Contains("#") && itemTxt.IndexOf('#') + 1 < itemTxt.Length)
            {
                itemTxt = itemTxt.Substring(itemTxt.IndexOf('#') + 1);
                // Requires text after the second '#'. "a#12#" fails this check and is kept whole.
                if (itemTxt.Contains("#") && itemTxt.IndexOf('#') + 1 < itemTxt.Length)
                {
                    string idInclude = itemTxt.Substring(0, itemTxt.IndexOf('#')).Trim();

                    int loginGameId = 0;
                    // A non-integer id leaves the segment whole. For example, "x#ab#y" is kept as
                    // "x#ab#y".
                    if (int.TryParse(idInclude, out loginGameId))
                    {
                        string curGameId = xyjClient.GetInstance().GetGameID();
                        if (!string.IsNullOrEmpty(curGameId) && idInclude == curGameId.Trim())
                        {
                            txtArray[i] = itemTxt.Substring(itemTxt.IndexOf('#') + 1);
                        }
                        else
                            continue;
                    }
                }
            }

            // Kept segments are joined with no separator.
            retStr += txtArray[i];
        }

        return retStr;
    }

    //SDKCall GooglePlus Achievement
    public void SDKGoogleAchievement(string achievementId)
    {
        try
        {
            // Exceptions from the platform layer are logged here, not passed on.
            this.mPlatform.GoogleAchievement(achievementId);
        }
        catch (Exception e)
        {
            Debug.Log("SDKGoogleAchievement:" + e.ToString());
        }
    }

    //SDK Call PopUpWindow 
    public void SDKShowPopUpWindow(string key)
    {
        try
        {
            this.mPlatform.ShowPopUpWindow(key);
        }
        catch (Exception e)
        {
            Debug.Log("SDKShowPopUpWindow:" + e.ToString());
        }
    }

    /// <summary>
    /// 显示naver cafe 按钮
    /// </summary>
    /// <param name="isShow"></param>
    public void SDKNaverCafe(string isShow)
    {
        try
        {
            this.mPlatform.NaverCafe(isShow);
        }
        catch (Exception e)
        {
            Debug.Log("SDKNaverCafe:" + e.ToString());
        }
    }

    /// <summary>
    /// facebook分享
    /// </summary>
    /// <param name="shareInfo"></param>
    public void SDKFacebookShare(string shareInfo)
    {
        try
        {
            // Names this object's onFacebookShare handler as the receiver of the reply.
            this.mPlatform.FacebookShare(MsgObjName, "onFacebookShare", shareInfo);
        }
        catch (Exception e)
        {
            Debug.Log("SDKFacebookShare:" + e.ToString());
        }
    }

    private void onFacebookShare(string msg)
    {
        // Both empty and "success" replies return without any further action.
        if (string.IsNullOrEmpty(msg))
            return;

        if (msg == "success")
        {
            return;
        }
    }

    private void eveOnSDKShowKoreaAd(ClientEvent eve)
    {
        // Runs at the end of every scene load but shows the popup once. The key is ShowPop plus
        // "_main", so "evt" becomes "evt_main". An empty ShowPop leaves mHasShowPopUp false, so
        // later loads check again.
        var pop = xyjClient.mADIDConfg.ShowPop;

        if (!mHasShowPopUp && !string.IsNullOrEmpty(pop))
        {

            SDKShowPopUpWindow(pop + "_main");

            mHasShowPopUp = true;
        }
    }

    private void eveOnLevelChange(ClientEvent eve)
    {
        var entity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (entity == null)
            return;

        // An equality test, not a threshold: the call fires only when a level change lands exactly
        // on the configured level, and it passes an empty id.
        if (entity.GetLevelValue() == xyjClient.Setting.GoogleAchivementLimitLevel)
        {
            SDKGoogleAchievement(string.Empty);
        }
    }

    /// <summary>
    /// 上报用户级别已经达到了成绩。
    /// </summary>
    /// <param name="level"></param>
    public void SDKAchievedLevel(byte level)
    {
        // The byte level is sent as decimal text, so 30 goes as "30". Like the three reports below
        // it, this has no try/catch, so platform exceptions reach the caller.
        this.mPlatform.AchievedLevel(level.ToString());
    }

    /// <summary>
    /// 上报用户已经完成了某个教程
    /// </summary>
    /// <param name="tutorialName"></param>
    public void SDKCompletedTutorial(string tutorialName)
    {
        this.mPlatform.CompletedTutorial(tutorialName);
    }

    /// <summary>
    /// 上报花费。充值时使用
    /// </summary>
    /// <param name="contentId">包号</param>
    /// <param name="contentType">礼包类型</param>
    /// <param name="totalValue">价格</param>
    public void SDKSpentCredits(string contentId, string contentType, int totalValue)
    {
        // totalValue is passed as an int, unlike the string values the other reports use.
        this.mPlatform.SpentCredits(contentId, contentType, totalValue);
    }

    /// <summary>
    /// 上报解除成就
    /// </summary>
    /// <param name="description"></param>
    public void SDKUnlockedAchievement(string description)
    {
        this.mPlatform.UnlockedAchievement(description);
    }
}
