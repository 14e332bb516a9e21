/*
 * Runs the client side of account login: it builds HTTP GET URLs from templates, sends them
 * through HttpAccessorManager, parses the JSON or plain-text replies, and drives UI panels, saved
 * PlayerPrefs and game-state changes from the result. An account, SDK or QR login builds the login
 * URL and ends in OnNewLoginResponse. A successful reply stores the cookie and user id, asks for
 * the role-server list, and leaves character create, delete and enter-game to later Msg* calls
 * that reuse that cookie. Failures go through LoginError to the one-shot OnLoginEnd delegate,
 * which is normally LoginEnd, and lost front-server links go through the disconnect handlers to
 * ReturnLoginManagerEx. All URL building shares one StringBuilderEx, so each use resets it first.
 */
using UnityEngine;
using System.Collections.Generic;

using LitJson;
using ZentaRix;
using Common;
using T3Network;
using T3StringManager;
using System.Text;


namespace FenteDex
{
    /// <summary>
    /// Holds the login session for the whole client: the last parsed login reply, the cookie and
    /// token, the user id, the hashed password and the reconnect flags. The Msg* calls and the
    /// reconnect path read these fields after a login has set them.
    /// </summary>
    public class LoginManager : Singleton<LoginManager>
    {
        /// <summary>
        /// Slots are base URL, account, hashed password, id card, real name and email, in that
        /// order; the first slot is filled with RegisterURL after the login host has been put into
        /// it.
        /// </summary>
        public const string T3_REGISTER_ACCOUNT = "{0}?cmd=register&account={1}&passwd={2}&idcard={3}&realname={4}&email={5}";
        public const string DEVICE_TYPE = "android";

        //快速注册
        public const string T3_QUICK_REGISTRE_ACCOUNT = "{0}?cmd=generatePassport&account={1}";
        /// <summary>
        /// The 17 slots are filled in the same order by LoginGameEx, LoginGameNew and
        /// SDKLoginFinished; {4} is the hashed password or empty, and {14} is the user id, which is
        /// empty unless a previous login on the same account set it.
        /// </summary>
        public const string T3_LOGIN_ADDRESS_NEW = "{0}?cv={1}&lv={2}&user={3}&pwd={4}&shardid={5}&chid={6}&adid={7}&md5key0={8}&md5key1={9}&device={10}&ct={11}&idfa={12}&gid={13}&uid={14}&modelversion={15}&ldid={16}";

        //登陆我的服务器（角色服务器）
        public const string T3_MYSERVER = "{0}?userId={1}&gameId={2}";

        /// <summary>
        /// Filled by MsgCreateChar; vpa, vpb and vpc take the VProperty64 values of the three
        /// visual property blocks of the summary.
        /// </summary>
        public const string T3_MSG_CREATE_CHAR = "{0}?uid={1}&gameid={2}&token={3}&char_name={4}&role={5}&camp_type={6}&vpa={7}&vpb={8}&vpc={9}&gw_id={10}";
        /// <summary>
        /// The undo slot gets 1 when a pending delete is rolled back and 0 for a normal delete.
        /// </summary>
        public const string T3_MSG_DELETE_CHAR = "{0}?uid={1}&gameid={2}&token={3}&roleid={4}&gw_id={5}&undo={6}";
        public const string T3_MSG_RANDOM_NAME = "{0}?uid={1}&gameid={2}&token={3}&sex={4}&count={5}&gw_id={6}";
        //进入游戏
        public const string T3_MSG_ENTER_GAME = "{0}?uid={1}&gameid={2}&token={3}&roleid={4}&md5key0={5}&md5key1={6}&gw_id={7}";

        //Login callback parameter
        public const string T3_JOINT_AUTHEN_PARAM = "&tk={0}&sv={1}";

        /// <summary>
        /// Fallback timeout in milliseconds, used whenever xyjClient.Setting.NetConfig is null; it
        /// is also passed as the second argument of the login-success event node.
        /// </summary>
        public const int RequestOutTime = 10000;
        private const int MaxAccountCount = 30;

        /// <summary>
        /// Set when the front-server link drops during play and cleared once any login path
        /// finishes or fails; it decides whether a later reconnect attempt or a login failure goes
        /// back to the login screen.
        /// </summary>
        private bool mReconnectInGame = false;

        private string mLoginHost;
        /// <summary>
        /// Shard id kept as a string because it goes straight into the login URL.
        /// </summary>
        private string mShradId = string.Empty; 

        //是否是通过快速注册帐号登陆的
        private bool mIsQuickLogin = false;
        public bool ISQuickLoginIn { get { return mIsQuickLogin; } }
        private bool mIsChangeServer = false;
        public SrvListSetting DomainSettings = new SrvListSetting();
        private AccountPrefs mAccountPrefs;

        private Common.LoginFrom mLoginFrom;
        public Common.LoginFrom LoginFromWindow { get { return mLoginFrom; } set { mLoginFrom = value; } }

        /// <summary>
        /// Last parsed login reply; BestCampFromSer and LoginError read it, and it is set to null
        /// only when parsing throws.
        /// </summary>
        private LoginResponse mLoginResponse;
        /// <summary>
        /// Built from the token in a successful login reply; MsgCreateChar, MsgDeleteChar and
        /// MsgEnterGame refuse to run while it is null.
        /// </summary>
        private T3Network.LoginCookie mLoginCookie;
        /// <summary>
        /// Front-server address, taken from the enter-game reply or passed to ReconnectRemoteShard.
        /// </summary>
        private string mFrontendAddr;
        private ushort mLoginShardId;
        /// <summary>
        /// Shared scratch buffer for every URL built here; each user sets Length to 0 first and
        /// calls ToString before reusing it, so two URL builds must not interleave.
        /// </summary>
        private StringBuilderEx mStrBuilder = new StringBuilderEx(512);

        /// <summary>
        /// Holds the login URL while the request is built and is then overwritten with the
        /// role-server URL after a successful login.
        /// </summary>
        private string mCheckUrl = string.Empty;

        /// <summary>
        /// Stays at the placeholder text until a login path sets it; LoginGameEx compares against
        /// it to decide whether to keep the cached user id.
        /// </summary>
        private string mUserAccount = "UnKnownUserAccount";
        public bool IsChangeServer { get { return mIsChangeServer; } set { mIsChangeServer = value; } }
        /// <summary>
        /// Sent back in the login URL and used as uid in every Msg* URL; it is cleared when the
        /// account changes and set from the login reply or the cookie.
        /// </summary>
        private string mUserId = "UnKnownUserId";
        /// <summary>
        /// Holds the MD5 form from EncodePassword, the stored form for non-local accounts, or empty
        /// after an SDK login.
        /// </summary>
        private string mPassword = "UnKnownPassword";

        public T3Network.LoginCookie LoginCookie { get { return mLoginCookie; } }
        public string FrontendAddr { get { return mFrontendAddr; } }
        public ushort LoginShardId { get { return mLoginShardId; } }
        public string UserAccount { get { return mUserAccount; } set { mUserAccount = value; } }
        public string UserId { get { return mUserId; } }
        public string Password { get { return mPassword; } }

        /// <summary>
        /// Login type passed to the platform SDK; it starts as COMMON and is reused by
        /// ChangeAccountSDKFromUser and by LoginLastUser.
        /// </summary>
        private string mLoginType = "COMMON";
        public string UserLoginType { get { return mLoginType; } set { mLoginType = value; } }
        /// <summary>
        /// One-shot completion callback: LoginOK and LoginError call it and then clear it, so it
        /// must be set again (StartLogin and the SDK entry points do this) before each login
        /// attempt.
        /// </summary>
        private LoginManager.VoidDelegate OnLoginEnd = null;
        public bool m_FromCharCreate = false;

        /// <summary>
        /// While false, a front-server disconnect only marks mReconnectInGame;
        /// SetReConnectServerActive(true) later acts on that mark.
        /// </summary>
        private bool m_IsActiveReConnectServer = true;
        public bool IsActiveReConnectServer { get { return m_IsActiveReConnectServer; } }
        /// <summary>
        /// While true, the disconnect event handler only shows the loading window and does nothing
        /// else.
        /// </summary>
        private bool m_IsServerDisconnect = false;
        public bool IsServerDisconnect { get { return m_IsServerDisconnect; } set { m_IsServerDisconnect = value; } }
        public delegate void VoidDelegate(CtlCode rltCode);

        public bool ReconnectInGame
        {
            get
            {
                return mReconnectInGame;
            }
            set
            {
                mReconnectInGame = value;
            }

        }
        /// <summary>
        /// Construction runs Init, so saved accounts are loaded and the event handlers are
        /// registered as soon as the singleton is created.
        /// </summary>
        public LoginManager()
        {
            Init();
        }

        /// <summary>
        /// Loads saved accounts and subscribes four client events; Free removes the same four, and
        /// the two lists have to be kept in step.
        /// </summary>
        public void Init()
        {
            mAccountPrefs = new AccountPrefs();
            mAccountPrefs.Load();
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEFSDisconnect, new ClientEventManager.VoidDelegate(OnFSDisconnectEvent));
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERegisterIDcard, new ClientEventManager.VoidDelegate(OnRegisterResponse));

            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.emEvent_Login_ConnectFsFailed, new ClientEventManager.VoidDelegate(OnConnectedServerFailed));
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GELoginRankChange, new ClientEventManager.VoidDelegate(RankValueChange));

        }

        /// <summary>
        /// Removes the handlers added in Init by passing new delegates built from the same methods.
        /// </summary>
        public void Free()
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFSDisconnect, new ClientEventManager.VoidDelegate(OnFSDisconnectEvent));
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERegisterIDcard, new ClientEventManager.VoidDelegate(OnRegisterResponse));

            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.emEvent_Login_ConnectFsFailed, new ClientEventManager.VoidDelegate(OnConnectedServerFailed));
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GELoginRankChange, new ClientEventManager.VoidDelegate(RankValueChange));
        }

        public AccountPrefs GetAccountPrefs()
        {
            return mAccountPrefs;
        }

        public void ClearAccount()
        {
            mAccountPrefs.ClearAccount();
        }

        /// <summary>
        /// Returns false without saving when info is null, the account is empty, or the password is
        /// empty while pwdNecessary is true; otherwise it stores the account and the encrypted
        /// password and raises GEFillAccount with the info as its only parameter.
        /// </summary>
        public bool FillAccountInfo(AccountInfo info, bool pwdNecessary = false)
        {
            if (info == null)
            {
                return false;
            }

            string account = info.GetAccount();
            string pwd = info.GetPwd();
            if (string.IsNullOrEmpty(account))
            {
                return false;
            }

            if (string.IsNullOrEmpty(pwd) && pwdNecessary)
            {
                return false;
            }

            // Saves the encrypted form from GetEncryptPwd, which LoginLastUser later decrypts with
            // DES.DecryptDES.
            PlayerPrefs.SetString("T3SS.USER", account);
            PlayerPrefs.SetString("T3SS.PWD", info.GetEncryptPwd());
            PlayerPrefs.Save();

            ClientEvent ev = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFillAccount);
            ev.AddParameter(info);
            return true;
        }
        /// <summary>
        /// Returns 0 until a login reply has been parsed; after that it returns the reply's
        /// best_camp value.
        /// </summary>
        public uint BestCampFromSer()
        {
            if (mLoginResponse == null)
            {
                return 0;
            }
            return mLoginResponse.best_camp;

        }

        /// <summary>
        /// Handles loss of the front-server link. The checks run in order: an explicit server
        /// disconnect stops here; a relogin already running inside a scene goes to its timeout
        /// handler; otherwise the reconnect is marked pending and, if reconnect is allowed, it
        /// starts at once or after the player confirms.
        /// </summary>
        void OnFSDisconnectEvent(ClientEvent eve)
        {
            if (GameUIManager.instance != null)
            {
                GameUIManager.instance.ShowLoadingWindow(LoadingWord.Connecting, false, 20);
            }
            // The loading window is shown before this check, so even an expected disconnect still
            // updates the loading UI.
            if (IsServerDisconnect)
            {
                return;
            }
            // A relogin already running in the scene is handed to its timeout path instead of
            // starting a second reconnect.
            if (ReturnLoginManagerEx.GetInstance().IsReLoginInScence)
            {
                ReturnLoginManagerEx.GetInstance().OnLoadingTimeOut(null);
                return;
            }
            // Set before the active check, so a disconnect that happens while reconnect is off is
            // kept for SetReConnectServerActive.
            mReconnectInGame = true;
            if (!m_IsActiveReConnectServer)
            {
                return;
            }
            //是否可以自动重新连接

            if (xyjClient.Setting != null && xyjClient.Setting.EnableReConnect)
            {
                // Automatic reconnect when the setting allows it; otherwise the confirm dialog
                // lets the player choose between reconnecting and going back to login.
                ReturnLoginManagerEx.GetInstance().EnterGameNotExit(0);
            }
            else
            {
                Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(
                    StringManagerParser.instance().GetStaticStringVal("Lose_link"),
                    OnReConnectServer, OnDisconnectServer, TConsumeFunction.None);
            }
           
        }
        /// <summary>
        /// Shows the lost-link dialog with both buttons wired to OnDisconnectServer, so the only
        /// way out is back to login, and removes the pending loading timeout.
        /// </summary>
        public void ShowDisconnectServerAffrimWindow()
        {
            if (GameUIManager.instance != null)
            {
                GameUIManager.instance.ShowLoadingWindow(LoadingWord.Connecting, false, 20);
            }
            Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(
                StringManagerParser.instance().GetStaticStringVal("Lose_link"),
                OnDisconnectServer, OnDisconnectServer, TConsumeFunction.None);
            ReturnLoginManagerEx.GetInstance().RemoveLoadingTimeOutEvent();

        }


        /// <summary>
        /// Clears the pending reconnect before asking to return to login, so a later login failure
        /// is not treated as an in-game reconnect.
        /// </summary>
        void OnDisconnectServer()
        {
            mReconnectInGame = false;
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
        }

        /// <summary>
        /// Checks the reconnect setting again at confirm time; when reconnect is off, it falls back
        /// to going back to login.
        /// </summary>
        void OnReConnectServer()
        {
            if (xyjClient.Setting != null && xyjClient.Setting.EnableReConnect)
            {
                ReturnLoginManagerEx.GetInstance().EnterGameNotExit(0);
            }
            else
            {
                OnDisconnectServer();
            }

        }

        /// <summary>
        /// Turning reconnect on acts on a disconnect that arrived while it was off: a relogin in
        /// the scene goes to its timeout path first, otherwise a pending mReconnectInGame starts
        /// the reconnect. Turning it off only stores the flag.
        /// </summary>
        public void SetReConnectServerActive(bool active)
        {
            m_IsActiveReConnectServer = active;
            if (active)
            {
                if (ReturnLoginManagerEx.GetInstance().IsReLoginInScence)
                {
                    ReturnLoginManagerEx.GetInstance().OnLoadingTimeOut(null);
                    return;
                }
                if (mReconnectInGame)
                {
                    OnReConnectServer();
                }
            }
        }

        /// <summary>
        /// Closes the loading panel if it is open, shows the network-closed message and returns to
        /// the login state.
        /// </summary>
        void OnConnectedServerFailed(ClientEvent eve)
        {
            if (GameUIManager.instance.IsPanelVisible("loading_panel"))
            {
                GameUIManager.instance.CloseWindowToRollback("loading_panel");
            }

            Singleton<MessageCodeMgr>.GetInstance().ShowMessage(MsgCode.Err_NetworkClosed);
            Return2LoginState();
        }

        /// <summary>
        /// Replaces any earlier callback; only one login completion handler exists at a time.
        /// </summary>
        public void SetLoginEndDelegate(LoginManager.VoidDelegate function)
        {
            OnLoginEnd = function;
        }
        public void RemoveLoginEndDelegate()
        {
            OnLoginEnd = null;
        }
        /// <summary>
        /// Default completion handler installed by StartLogin and the SDK entry points. Whatever
        /// the code is, the reconnect flag is cleared first, and each code then picks a
        /// destination: Undefine and LoginErr go back to login with a message, UpdateSrvList goes
        /// to the update state, and any unlisted code goes back to login without a message.
        /// </summary>
        public void LoginEnd(CtlCode code)
        {
            mReconnectInGame = false;
            switch (code)
            {
                case CtlCode.Undefine:
                    Return2LoginState();
                    Singleton<MessageCodeMgr>.GetInstance().ShowMessage(MsgCode.Err_ConnectGameServer);
                    break;
                // A successful login needs nothing more here; the flow has already moved on
                // through OnNewLoginResponse and MsgEnterGame.
                case CtlCode.LoginGame:
                {

                }
                    break;
                case CtlCode.UpdateSrvList:
                    Return2UpdateState();
                    break;
                case CtlCode.LoginErr:
                    Return2LoginState();
                    Singleton<MessageCodeMgr>.GetInstance().ShowMessage(MsgCode.Err_NetworkClosed);
                    break;
                default:
                    Return2LoginState();
                    break;
            }
        }

        //登录返回
        void OnQuickLoginResponse(string response)
        {
            // Reply to the quick-register request sent by QuickLogin. An empty reply shows a login
            // failure, an unparsable or incomplete reply goes to ResponseErrorReport, and
            // IsSuccess equal to 0 returns silently. On success the generated account, the
            // DES-encrypted password, the login address and the shard are saved, and
            // GEQUICKREGISTER is raised.
            GameUIManager.instance.ShowLoadingWindow(LoadingWord.Connecting, false, 20);
            if (Debug.isDebugBuild)
            {
                Debug.LogWarning("OnQuickLoginResponse================" + response);
            }

            if (string.IsNullOrEmpty(response))
            {
                ClientCommon.Log("respose is NULL");
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(MsgCode.Err_LoginFailed);
                return;
            }

            CGeneratePassportResult result = null;
            try
            {
                // Parse errors are swallowed here on purpose, so a null result falls through to
                // the error report below.
                result = JsonMapper.ToObject<CGeneratePassportResult>(response);
            }
            catch (System.Exception)
            {

            }

            // A missing UserName or Password is treated like a failed parse, even when IsSuccess
            // is set.
            if (result == null || string.IsNullOrEmpty(result.UserName) || string.IsNullOrEmpty(result.Password))
            {
                ResponseErrorReport(response);
                return;
            }

            if (result.IsSuccess == 0)
            {
                return;
            }

            // Without an active login address nothing is saved and no event is raised.
            string loginAddress = Singleton<ServiceManager>.GetInstance().ActiveLoginAddr;
            if (string.IsNullOrEmpty(loginAddress))
            {
                Debug.LogWarning("loginAddress == null");
                return;
            }

            //保存帐号密码
            PlayerPrefs.SetString("T3SS.QUICKUSER", result.UserName);
            // Saved encrypted under separate QUICK keys, so the quick account does not overwrite
            // the normal T3SS.USER and T3SS.PWD entries.
            string pwd = DES.EncryptDES(result.Password);
            PlayerPrefs.SetString("T3SS.QUICKPWD", pwd);
            PlayerPrefs.SetString("T3SS.ADDR", loginAddress);
            PlayerPrefs.SetInt("T3SS.SID", Singleton<ServiceManager>.GetInstance().ActiveShardID);
            PlayerPrefs.Save();
            // Other code is told about the new quick account only through this event; no login is
            // started from here.
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEQUICKREGISTER);
        }

        // 登陆成功回到选人界面
        void LoginCTL_CharSelect()
        {

        }

        /// <summary>
        /// Shared reply handler for account, SDK and QR logins. It checks the results in a fixed
        /// order: transport error, parse failure, queue position, key-input code, then success or
        /// failure by ret_code. The T3SS.USER.LAST key is written only after the queue and
        /// key-input checks, so a queued or key-input reply does not mark the device as known for
        /// this account.
        /// </summary>
        void OnNewLoginResponse(string response)
        {
            GameUIManager.instance.ShowLoadingWindow(LoadingWord.Connecting, false, 20);
            // The HTTP layer marks transport failures with "[error]" in the reply text; those
            // never reach the JSON parser.
            if (response.Contains("[error]"))
            {
                ResponseErrorReport(response);
                return;
            }
            // A parse failure closes the loading panel and reports LoginErr through the completion
            // callback.
            if (!ParseLoginJson(response))
            {
                GameUIManager.instance.CloseWindowToRollback("loading_panel");
                LoginError(CtlCode.LoginErr);
                return;
            }

            // Parsing can succeed and still leave the reply null, so both cases lead to the same
            // LoginErr handling.
            if (mLoginResponse == null)
            {
                GameUIManager.instance.CloseWindowToRollback("loading_panel");

                LoginError(CtlCode.LoginErr);
                return;
            }
            // The queue panel is looked up before the ret_code branches, because the queue branch
            // updates it and every other branch closes it.
            GameUIPanelBase panelBase = GameUIManager.instance.GetWindow("sever_queue_panel");
            CServerQuenePanel quenePanel = null; ;
            if (null != panelBase)
            {
                 quenePanel = panelBase as CServerQuenePanel;
            }

            //排队返回
            if (mLoginResponse.ret_code == 12035)
            {
                ulong ctl_code = mLoginResponse.ctl_code;
                // The top 16 bits of ctl_code hold the position and the low 32 bits hold the wait
                // time; for example, ctl_code 0x000200000000003C gives rank (2 + 1) = 3 and
                // waitTime 60.
                ulong rank = ((ctl_code >> 48) + 1);   // +1 最开始是从0 
                ulong waitTime = (ctl_code) & 0xFFFFFFFF;
                // A zero wait means the queue has cleared, so the login is sent again at once with
                // the saved account instead of showing the queue panel.
                if (waitTime == 0)
                {
                    RetryLogin();
                    return;
                }
                // The user id is kept so the retried login sends it back in the uid slot.
                mUserId = mLoginResponse.user_id.ToString();
                string sName = Singleton<ServiceManager>.GetInstance().ActiveSrvName;
                List<string> st = new List<string>(){sName,rank.ToString(),waitTime.ToString ()};
                
                // An open queue panel is refreshed in place; otherwise the panel is opened with
                // the server name, rank and wait time, in that order.
                if (null != quenePanel && quenePanel.gameObject.activeSelf)
                {
                    quenePanel.OnShow(st);
                    return;
                }

                GameUIManager.instance.ShowWindow("sever_queue_panel", true, st);

                return;;
            }

            // Any non-queue reply closes the queue panel if it exists, whether or not it is
            // visible.
            if (null != quenePanel)
            {
                GameUIManager.instance.CloseWindowToRollback("sever_queue_panel");
            }

            //点卡验证界面
            if (mLoginResponse.ret_code == -1413)
            {
                // This reply stops the login and opens the key input panel; MsgActiveGame later
                // handles what the player enters there.
                GameUIManager.instance.ShowWindow("key_input_panel", true, null);
                return;
            }

            // Records the account as the last one that got past the queue and key checks; the
            // login builders compare against this key to choose the short device string.
            PlayerPrefs.SetString("T3SS.USER.LAST", mUserAccount);
            PlayerPrefs.Save();

            // Only ret_code 1 counts as success, and ctl_code then tells whether to enter or to
            // refresh the server list.
            if (mLoginResponse.ret_code == 1)
            {
                ELoginControlCode code = (ELoginControlCode)mLoginResponse.ctl_code;
                switch (code)
                {
                    case ELoginControlCode.CTL_WEBEnter:
                        {
                            // The cookie, user id and character summaries are set before the
                            // role-server request, because later Msg* calls depend on all three.
                            mLoginCookie = new T3Network.LoginCookie(mLoginResponse.token);
                            mUserId = mLoginResponse.user_id.ToString();

                            BIManager.GetInstance().TrackLoginSuccess(mUserId, mUserAccount);

                            // Passing 0 as the role id leaves no new role to select in the
                            // summaries from the login reply.
                            Singleton<GameClient>.Instance.SerialLoginCharSummarysEX(mLoginResponse.char_summary, 0);
                            mStrBuilder.Length = 0;
                            // The login host fills LoginCfg.MyServerURL, and the result becomes
                            // the base of the role-server query; its reply goes to
                            // OnMyServerResponse.
                            mStrBuilder.AppendFormat(xyjClient.LoginCfg.MyServerURL, mLoginHost);
                            mCheckUrl = string.Format(
                         T3_MYSERVER,
                         mStrBuilder.ToString(),
                         mUserId,
                         (xyjClient.GetInstance().GetGameID()));

                            if (Debug.isDebugBuild)
                            {
                                ClientCommon.Log("mCheckUrl===========" + mCheckUrl);
                            }
                            // The configured HTTP login timeout is used when NetConfig exists;
                            // otherwise RequestOutTime is used. The same rule appears before every
                            // login-side request in this class.
                            int time = (xyjClient.Setting.NetConfig != null) ? (xyjClient.Setting.NetConfig.HttpLoginTimeout) : RequestOutTime;
                            HttpAccessorManager.GetInstance().StartRequestGet(mCheckUrl,OnMyServerResponse,time);

                            // When events is present, the first entry replaces the displayed
                            // account name and is saved under the T3.USER keys, and the second
                            // entry, if there is one, goes to the SDK with that name.
                            if (mLoginResponse.events != null && mLoginResponse.events.Count > 0)
                            {
                                // An empty first entry is only logged, and the second entry is
                                // still forwarded with that empty name.
                                string user = mLoginResponse.events[0];
                                if (!string.IsNullOrEmpty(user))
                                {
                                    Singleton<LoginManager>.GetInstance().UserAccount = user;
                                    PlayerPrefs.SetString("T3.USER.LAST", user);
                                    PlayerPrefs.SetString("T3.USER", user);
                                    PlayerPrefs.Save();
                                }
                                else
                                {
                                    Debug.Log("evets0:" + user);
                                }
                                string pswMd5 = string.Empty;
                                if (mLoginResponse.events.Count > 1)
                                {
                                    pswMd5 = mLoginResponse.events[1];
                                    PlatformManger.instance.SDKSetAuth(pswMd5,user);
                                }
                            }
                            // The loading window is opened again after the role-server request
                            // because the handler opened it with false at its start.
                            GameUIManager.instance.ShowLoadingWindow(LoadingWord.Connecting, true, 20);
                            PlatformManger.instance.EventNodeCollectionFunc(10002, RequestOutTime, "LoginSuccess");
                            break;
                        }

                    // The server list is out of date: the loading panel closes and UpdateSrvList
                    // is reported, which LoginEnd turns into a switch to the update state.
                    case ELoginControlCode.CTL_UpdateSrvList:
                        {
                            GameUIManager.instance.CloseWindowToRollback("loading_panel");
                            LoginError(CtlCode.UpdateSrvList);
                            break;
                        }

                    // Any other control code on a successful ret_code is treated as a login error.
                    default:
                        {
                            GameUIManager.instance.CloseWindowToRollback("loading_panel");
                            LoginError(CtlCode.LoginErr);
                            return;
                        }
                }

            }
            else
            {
                // Every non-1 ret_code first closes the loading panel.
                GameUIManager.instance.CloseWindowToRollback("loading_panel");
                // These two codes get special handling only in the login state; in any other state
                // they fall through to the generic error below.
                if (Singleton<GameStateManager>.GetInstance().GetCurrentStateType() == GameStateType.ELogin)
                {
                    if (mLoginResponse.ret_code == 12010 ||
                        mLoginResponse.ret_code == 15005)
                    {
                        // During an in-game reconnect these codes send the player back to login
                        // and clear the pending reconnect; outside a reconnect, the login tips
                        // page is fetched and shown.
                        if (mReconnectInGame)
                        {
                            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
                            mReconnectInGame = false;
                        }
                        else
                        {
                            // An empty tips address ends handling silently, without calling
                            // LoginError, so OnLoginEnd stays registered.
                            string address = Singleton<ServiceManager>.GetInstance().GetLoginTipsUrl();
                            if (string.IsNullOrEmpty(address))
                            {
                                return;
                            }
                            // The tips request uses a fixed 30000 ms timeout instead of the
                            // configured login timeout.
                            HttpAccessorManager.GetInstance().StartRequestGet(address, OnLoginTipsResponse, 30000, true);
                        }
                        return;
                    }
                }
                // The completion callback runs before the message, so LoginEnd's return-to-login
                // starts before the ret_code text is shown.
                LoginError(CtlCode.Undefine);
                Debug.LogWarning("mLoginResponse.ret_code====== " + mLoginResponse.ret_code);
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(mLoginResponse.ret_code.ToString());
            }
        }

        /// <summary>
        /// Shows the tips page text in the service bulletin panel under the TestNotice title; if
        /// the reply contains the localized login_error_code text, the panel is shown with an empty
        /// body instead.
        /// </summary>
        private void OnLoginTipsResponse(string response)
        {
            string tipstr = response;
            if (response.Contains(StringManagerParser.instance().GetStaticStringVal("login_error_code")))
            {
                tipstr = string.Empty;
            }
            List<string> info = new List<string>();
            info.Add(StringManagerParser.instance().GetStaticStringVal("TestNotice"));
            info.Add(tipstr);
            GameUIManager.instance.ShowWindow("service_bulletins_panel", true, info);
        }

        /// <summary>
        /// Queue update pushed as a client event. The two int parameters are read in order as rank
        /// and then wait time, and the server-name slot is left null, unlike the list built in
        /// OnNewLoginResponse.
        /// </summary>
        void RankValueChange(ClientEvent eve)
        {
            GameUIPanelBase panelBase = GameUIManager.instance.GetWindow("sever_queue_panel");
            CServerQuenePanel quenePanel = null; ;
            if (null != panelBase)
            {
                quenePanel = panelBase as CServerQuenePanel;
            }
            // If a parameter is missing, it keeps its initial value of 0.
            int rank = 0;
            eve.GetParameterInt32(ref rank);
            int waitTime = 0;
            eve.GetParameterInt32(ref waitTime);
            string name = null;
            List<string> st = new List<string>() { name, rank.ToString(), waitTime.ToString() };

            if (null != quenePanel && quenePanel.gameObject.activeSelf)
            {
                quenePanel.OnShow(st);
                return;
            }

            GameUIManager.instance.ShowWindow("sever_queue_panel", true, st);
        }

        /// <summary>
        /// Parses the role-server list started after a successful login; a failure is only logged,
        /// and the login flow goes on without the list.
        /// </summary>
        public void OnMyServerResponse(string response)
        {
            GameUIManager.instance.ShowLoadingWindow(LoadingWord.Connecting, false, 20);
            if (!ParseMyServerJson(response))
            {
                Debug.Log("OnMyServerResponse ParseMyServerJson false" + response);
                return;
            }
        }

        /// <summary>
        /// Registers an account against an explicit host, sending the MD5 password and empty id
        /// card, real name and email. Replies go to OnRegisterResult.
        /// </summary>
        public void OnRegisterResponse(string loginHost, string account, string passwd)
        {
            if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(passwd))
            {
                Debug.LogWarning("account or passwd is null");
                return;
            }

            // The server gets the same hashed form that a local-account login sends, so the new
            // account can log in through LoginGameEx.
            string pwd = EncodePassword(account, passwd);
            mStrBuilder.Length = 0;
            mStrBuilder.AppendFormat(xyjClient.LoginCfg.RegisterURL, loginHost);
            string checkUrl = string.Format(
                T3_REGISTER_ACCOUNT,
                mStrBuilder.ToString(),
                WWW.EscapeURL(account),
                WWW.EscapeURL(pwd),
                WWW.EscapeURL(string.Empty),
                WWW.EscapeURL(string.Empty),
                WWW.EscapeURL(string.Empty));


            int time = (xyjClient.Setting.NetConfig != null) ? (xyjClient.Setting.NetConfig.HttpCheckTimeout) : RequestOutTime;
            HttpAccessorManager.GetInstance().StartRequestGet(checkUrl, OnRegisterResult,time);
        }
        /// <summary>
        /// Registration triggered by GERegisterIDcard. The event must carry exactly four string
        /// parameters in the order account, password, real name, id card, and all of them must be
        /// non-empty; otherwise nothing is sent.
        /// </summary>
        public void OnRegisterResponse(ClientEvent eve)
        {
            if (eve.GetParametersCout() != 4)
            {
                return;
            }
            string account = string.Empty;
            string passWd = string.Empty;
            string realName = string.Empty;
            string idCard = string.Empty;
            eve.GetParameter<string>(ref account, 0);
            eve.GetParameter<string>(ref passWd, 1);
            eve.GetParameter<string>(ref realName, 2);
            eve.GetParameter<string>(ref idCard, 3);


            if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(passWd) || string.IsNullOrEmpty(realName) || string.IsNullOrEmpty(idCard))
            {
                Debug.LogWarning("account or passwd or realname or idcard is null");
                return;
            }

            string pwd = EncodePassword(account, passWd);
            mStrBuilder.Length = 0;
            mStrBuilder.AppendFormat(xyjClient.LoginCfg.RegisterURL, Singleton<ServiceManager>.GetInstance().ActiveLoginAddr);
            // Note the slot order: the id card fills the {3} slot before the real name, while the
            // event supplies real name before id card.
            string checkUrl = string.Format(
                T3_REGISTER_ACCOUNT,
                mStrBuilder.ToString(),
                WWW.EscapeURL(account),
                WWW.EscapeURL(pwd),
                WWW.EscapeURL(idCard),
                WWW.EscapeURL(realName),
                WWW.EscapeURL(string.Empty));
            int time = (xyjClient.Setting.NetConfig != null) ? (xyjClient.Setting.NetConfig.HttpCheckTimeout) : RequestOutTime;
            HttpAccessorManager.GetInstance().StartRequestGet(checkUrl, OnRegisterResult, time);
            GameUIManager.instance.ShowLoadingWindow(LoadingWord.Connecting, true, 20);
        }
        /// <summary>
        /// Repeats the login with the saved account that matches UserAccount on the active address
        /// and shard; StartLogin saves the details again and re-registers LoginEnd.
        /// </summary>
        public void RetryLogin()
        {
            string address = Singleton<ServiceManager>.GetInstance().ActiveLoginAddr;

            AccountInfo prefsInfo = Singleton<LoginManager>.GetInstance().GetAccountPrefs().GetAccountInfo(UserAccount);
            if (prefsInfo == null)
            {
                Debug.LogError("Update Account Info Failed");
                return;
            }
             Singleton<LoginManager>.GetInstance().StartLogin(prefsInfo, address, Singleton<ServiceManager>.GetInstance().ActiveShardID);
        }
      
        /// <summary>
        /// The register endpoint answers with plain text: exactly "1" means success, and any other
        /// text is shown as a message code.
        /// </summary>
        public void OnRegisterResult(string respose)
        {
            GameUIManager.instance.ShowLoadingWindow(LoadingWord.Connecting, false, 20);
            if (string.IsNullOrEmpty(respose))
            {
                Debug.LogWarning("respose is NULL");
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(MsgCode.Err_RegisterAccountFaild);
                return;
            }

            int result = 0;
            if (int.TryParse(respose, out result) && (result == 1))
            {
                Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GELogonSuccess);
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(MsgCode.Info_RegisterAccountSuccess);
                // A new account triggers GELogonSuccess and clears every cached server list, so
                // the lists are fetched again for the new account.
                Singleton<ServiceManager>.GetInstance().ClearAllServerList();
            }
            else
            {
                Debug.LogWarning("register account error: " + respose);
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(respose);
            }
        }

        /// <summary>
        /// Stores the parsed reply in mLoginResponse as a side effect; the caller reads the field,
        /// not a return value.
        /// </summary>
        private bool ParseLoginJson(string json)
        {
            try
            {
                mLoginResponse = JsonMapper.ToObject<LoginResponse>(json);
            }
            catch (System.Exception)
            {
                mLoginResponse = null;
                return false;
            }

            return true;
        }
        /// <summary>
        /// The reply nests the role list as a JSON string in RoleInfo, so it is parsed twice. A
        /// null outer object leaves MyServerList unchanged and still returns true.
        /// </summary>
        private bool ParseMyServerJson(string json)
        {
            try
            {
                MyServerResponse ms = JsonMapper.ToObject<MyServerResponse>(json);
                if (ms != null)
                {
                    Singleton<ServiceManager>.GetInstance().MyServerList = JsonMapper.ToObject<List<MyServerInfo>>(ms.RoleInfo);
                }
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Lower-cases only the account, joins it to the password with one space, and MD5-hashes
        /// the UTF-8 bytes. The result is 32 lower-case hex characters with the dashes from
        /// BitConverter removed; for example, account "ABC" and password "x" hash the text "abc x".
        /// </summary>
        public static string EncodePassword(string userAccount, string userPassword)
        {

            string acc = userAccount.ToLower();
            string res = acc + " " + userPassword;
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] hs = md5.ComputeHash(UnicodeEncoding.UTF8.GetBytes(res));
            string result = System.BitConverter.ToString(hs);
            result = result.ToLower();
            result = result.Replace("-", string.Empty);
            return result;
        }

        /// <summary>
        /// 使用info信息进行连接
        /// </summary>
        public bool LoginGameEx(AccountInfo info, string loginHost, string shardId)
        {
            // Builds and sends the login URL for a saved account; StartLogin is the usual caller.
            // It returns false only for a null info, and true once the request is sent, so the
            // outcome arrives later in OnNewLoginResponse.
            if (info == null)
            {
                return false;
            }
            // The quick-login flag is cleared here and in every other login path; nothing shown
            // ever sets it.
            mIsQuickLogin = false;
            mLoginHost = loginHost;
            mShradId = shardId;
            // The cached user id is kept only for a repeat login on the same account, so a queue
            // retry can send it in the uid slot.
            if (!mUserAccount.Equals(info.GetAccount()))
            {
                mUserId = string.Empty;
            }
            mUserAccount = info.GetAccount();



            string pass = info.GetPwd();
            // A local account keeps its clear-text password and is hashed here; any other
            // account's stored password is sent as it is.
            if (info.IsLocal())
            {
                pass = EncodePassword(info.GetAccount(), info.GetPwd());
            }
            mPassword = pass;

            string systemInfo = null;
            // A device that last passed login with this same account sends only the short device
            // type; any other login sends the URL-escaped full system description.
            if (PlayerPrefs.HasKey("T3SS.USER.LAST") && PlayerPrefs.GetString("T3SS.USER.LAST").Equals(mUserAccount))
            {
                systemInfo = DEVICE_TYPE;
            }
            else
            {
                systemInfo = WWW.EscapeURL(DeviceInfo.GetSystemInfo());
            }

            string adid = string.Empty;
            if (xyjClient.mADIDConfg != null)
            {
                adid = xyjClient.GetInstance().GetADID();
            }
            string user = WWW.EscapeURL(info.GetAccount());

            string encodedPassword = WWW.EscapeURL(pass);

            string encodedAdid = WWW.EscapeURL(adid);

            int controlInt = Singleton<ServiceManager>.GetInstance().ControlVersion;
            // Player Control Protocol Version Simple

            int systemUpdate = xyjClient.mResVersion.AppVersionInt;

            string chid = string.Empty;
            if (xyjClient.mADIDConfg != null)
            {
                chid = xyjClient.mADIDConfg.CHID;
            }

            // The two configured md5key values are sent as numbers in the md5key0 and md5key1
            // slots.
            ulong ulKey1 = Singleton<DBXMLManager>.GetInstance().md5key[0];
            ulong ulKey2 = Singleton<DBXMLManager>.GetInstance().md5key[1];

            string encodedModelVersion = WWW.EscapeURL(DeviceInfo.GetModelVersion());

            string ldid = PlatformManger.instance.LDID;

            mStrBuilder.Length = 0;
            mStrBuilder.AppendFormat(xyjClient.LoginCfg.LoginURL, loginHost);
            // The template's first slot is the LoginURL with the host filled in; ToString is
            // called before the builder is reset below.
            mCheckUrl = string.Format(
                 T3_LOGIN_ADDRESS_NEW,
                 mStrBuilder.ToString(),
                 systemUpdate,
                 controlInt,
                 user,
                 encodedPassword,
                 shardId,
                 chid,
                 encodedAdid,
                 ulKey1,
                 ulKey2,
                 systemInfo,
                 DEVICE_TYPE,
                 DeviceInfo.GetMacAddress(),
                 PlatformManger.instance.TrueGameId,
                 mUserId,
                 encodedModelVersion,
                 ldid);

            //加上联运的字符串

            mStrBuilder.Length = 0;
            // Plain account logins send token 0 and version lk, which appends "&tk=0&sv=lk"; SDK
            // logins put the SDK token and version here instead.
            mStrBuilder.AppendFormat(T3_JOINT_AUTHEN_PARAM, 0, "lk");

            mCheckUrl += mStrBuilder.ToString();
            if (Debug.isDebugBuild)
            {
                ClientCommon.Log("mCheckUrl===========" + mCheckUrl);
            }
            int time = (xyjClient.Setting.NetConfig != null) ? (xyjClient.Setting.NetConfig.HttpLoginTimeout) : RequestOutTime;
            // The reply always goes to OnNewLoginResponse, which reports through whatever
            // OnLoginEnd delegate is set at that time.
            HttpAccessorManager.GetInstance().StartRequestGet(mCheckUrl, OnNewLoginResponse,time);

            GameUIManager.instance.ShowLoadingWindow(LoadingWord.Connecting, true, 20);

            return true;
        }

        // 登陆游戏
        public void LoginGameNew(string userAccount, string userPassword, string loginHost, string sharId)
        {
            // Logs in with a clear-text account and password, as LoginLastUser does after
            // decrypting the saved password. An empty account, password or host returns without
            // doing anything, and the URL is otherwise built the same way as in LoginGameEx.
            if (string.IsNullOrEmpty(userAccount))
            {
                Debug.LogWarning("no UserAccoun");
                return;
            }

            if (string.IsNullOrEmpty(userPassword))
            {
                return;
            }

            if (string.IsNullOrEmpty(loginHost))
            {
                return;
            }
            mIsQuickLogin = false;
            mLoginHost = loginHost;
            mShradId = sharId;
            mUserAccount = userAccount;
            // Unlike LoginGameEx, this path always clears the cached user id, so the uid slot is
            // sent empty.
            mUserId = string.Empty;

            // The password is always hashed here, which means it must arrive in clear text.
            string pass = EncodePassword(userAccount, userPassword);
            mPassword = pass;

            string systemInfo = null;
            if (PlayerPrefs.HasKey("T3SS.USER.LAST") && PlayerPrefs.GetString("T3SS.USER.LAST").Equals(mUserAccount))
            {
                systemInfo = DEVICE_TYPE;
            }
            else
            {
                systemInfo = WWW.EscapeURL(DeviceInfo.GetSystemInfo());
            }

            string adid = string.Empty;
            if (xyjClient.mADIDConfg != null)
            {
                adid = xyjClient.GetInstance().GetADID();
            }
            string user = WWW.EscapeURL(userAccount);

            string encodedPassword = WWW.EscapeURL(pass);

            string encodedAdid = WWW.EscapeURL(adid);

            int controlInt = Singleton<ServiceManager>.GetInstance().ControlVersion;
            // Player Control Protocol Version Simple

            int systemUpdate = xyjClient.mResVersion.AppVersionInt;

            string chid = string.Empty;
            if (xyjClient.mADIDConfg != null)
            {
                chid = xyjClient.mADIDConfg.CHID;
            }
            ulong ulKey1 = Singleton<DBXMLManager>.GetInstance().md5key[0];
            ulong ulKey2 = Singleton<DBXMLManager>.GetInstance().md5key[1];

            string encodedModelVersion = WWW.EscapeURL(DeviceInfo.GetModelVersion());

            string ldid = PlatformManger.instance.LDID;

            mStrBuilder.Length = 0;
            mStrBuilder.AppendFormat(xyjClient.LoginCfg.LoginURL, loginHost);
            mCheckUrl = string.Format(
                 T3_LOGIN_ADDRESS_NEW,
                 mStrBuilder.ToString(),
                 systemUpdate,
                 controlInt,
                 user,
                 encodedPassword,
                 mShradId,
                 chid,
                 encodedAdid,
                 ulKey1,
                 ulKey2,
                 systemInfo,
                 DEVICE_TYPE,
                 DeviceInfo.GetMacAddress(),
                 PlatformManger.instance.TrueGameId,
                 mUserId,
                 encodedModelVersion,
                 ldid);

            //加上联运的字符串
            mStrBuilder.Length = 0;
            // Same fixed token and version as the account path in LoginGameEx.
            mStrBuilder.AppendFormat(T3_JOINT_AUTHEN_PARAM, 0, "lk");

            mCheckUrl += mStrBuilder.ToString();

            if (Debug.isDebugBuild)
            {
                ClientCommon.Log("mCheckUrl===========" + mCheckUrl);
            }
            int time = (xyjClient.Setting.NetConfig != null) ? (xyjClient.Setting.NetConfig.HttpLoginTimeout) : RequestOutTime;
            HttpAccessorManager.GetInstance().StartRequestGet(mCheckUrl, OnNewLoginResponse,time);

            GameUIManager.instance.ShowLoadingWindow(LoadingWord.Connecting, true, 20);
        }

        /// <summary>
        /// Entry point for a login chosen on the login window. It saves the account, the encrypted
        /// password, the address and the shard; optionally stops when the device reports no
        /// network; installs LoginEnd as the completion callback; then sends the login.
        /// </summary>
        public void StartLogin(AccountInfo info, string loginAddress, int shardID)
        {
            if (info == null)
            {
                return;
            }

            // These keys are set but not flushed with PlayerPrefs.Save here.
            PlayerPrefs.SetString("T3SS.USER", info.GetAccount());
            PlayerPrefs.SetString("T3SS.PWD", info.GetEncryptPwd());
            PlayerPrefs.SetString("T3SS.ADDR", loginAddress);
            PlayerPrefs.SetInt("T3SS.SID", shardID);

            mReconnectInGame = false;
            Singleton<GameStateManager>.GetInstance().SetUserAccount(info.GetAccount(), info.GetPwd());
            LoginFromWindow = LoginFrom.LoginWindow;
			// The offline check runs only when NetConfig exists and ReportSendError is on; in that
			// case a device network value of "None" shows the network-closed message and sends
			// nothing.
			if (xyjClient.Setting.NetConfig != null && xyjClient.Setting.NetConfig.ReportSendError && DeviceInfo.netWork == "None")
			{
				ClientCommon.Log("NetWork UnReachabel!!!");
				Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(MsgCode.Err_NetworkClosed);
				return;
			}
			
			// The callback has to be in place before the request goes out, or a failure reply
			// would find no OnLoginEnd to call.
			SetLoginEndDelegate(LoginEnd);
            LoginGameEx(info, loginAddress, shardID.ToString());
        }

        /// <summary>
        /// Asks the server to generate a quick account on the given address; the account slot is
        /// sent empty, and the reply is handled by OnQuickLoginResponse.
        /// </summary>
        public void QuickLogin(string loginAddress)
        {
            if (string.IsNullOrEmpty(loginAddress))
            {
                Debug.LogWarning("QuickLogin loginAddress == null");
                return;
            }
            mStrBuilder.Length = 0;
            mStrBuilder.AppendFormat(xyjClient.LoginCfg.QuickRegisterURL, loginAddress);
            string checkUrl = string.Format(
                T3_QUICK_REGISTRE_ACCOUNT,
                mStrBuilder.ToString(),
                string.Empty);

            if (Debug.isDebugBuild)
            {
                Debug.LogWarning("QuickLogin checkUrl================" + checkUrl);
            }
            int time = (xyjClient.Setting.NetConfig != null) ? (xyjClient.Setting.NetConfig.HttpLoginTimeout) : RequestOutTime;
            // 访问URL
            HttpAccessorManager.GetInstance().StartRequestGet(checkUrl, this.OnQuickLoginResponse, time);
            GameUIManager.instance.ShowLoadingWindow(LoadingWord.Connecting, true, 20);
        }

        // true, 不可继续为登录成功, false, 继续为登录成功流程
        public bool LoginLastUser(LoginFrom from, bool quickLoginGame = false)
        {
            // Returns false only when no active login address exists, after reporting Undefine.
            // Every other path returns true, even when the saved credentials are incomplete and no
            // request is sent.
            string address = Singleton<ServiceManager>.GetInstance().ActiveLoginAddr;
			if (string.IsNullOrEmpty(address))
			{
				Debug.LogWarning("loginAddress == null");
				LoginError(CtlCode.Undefine);
				return false;
			}
            // 调用SDK登录
            if (!xyjClient.mADIDConfg.LKUser)
            {
                // Without the LKUser setting, login goes through the platform SDK with the current
                // mLoginType, and replies arrive through SDKLoginFinished.
                Singleton<LoginManager>.GetInstance().LoginFromWindow = from;
                LoginUseSDK(mLoginType);
                return true;
            }

            // QuickLogin
            if (quickLoginGame)
            {
                // Quick login registers a new account instead of using saved credentials.
                Singleton<LoginManager>.GetInstance().QuickLogin(address);
                return true;
            }
            // Last User login
            string userName = PlayerPrefs.GetString("T3SS.USER");
            // The saved password is DES-encrypted and is decrypted before LoginGameNew hashes it.
            string password = PlayerPrefs.GetString("T3SS.PWD");
            string pwd = DES.DecryptDES(password);
            string loginAddr = PlayerPrefs.GetString("T3SS.ADDR");
            // PlayerPrefs.GetInt returns 0 for a missing key, so sid is at least "0" and its empty
            // check always passes.
            string sid = PlayerPrefs.GetInt("T3SS.SID").ToString();
            // Saved credentials are used only when user name, decrypted password and address are
            // all present; otherwise nothing is sent.
            if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(pwd) && !string.IsNullOrEmpty(loginAddr) && !string.IsNullOrEmpty(sid))
            {
                Singleton<LoginManager>.GetInstance().LoginFromWindow = from;
                Singleton<LoginManager>.GetInstance().LoginGameNew(userName, pwd, loginAddr, sid);
            }

            // This path does not install OnLoginEnd, so it relies on a callback set earlier.
            return true;
        }

        /// <summary>
        /// Reports success through the registered callback and then clears it; with no callback
        /// set, nothing happens.
        /// </summary>
        public void LoginOK()
        {
            if (OnLoginEnd != null)
            {
                OnLoginEnd(CtlCode.LoginGame);
                SetLoginEndDelegate(null);
            }
        }

        /// <summary>
        /// Clears the reconnect flag and reports the error once through the callback, which is then
        /// cleared. The one exception is a reply with ret_code -1402 while the login panel is
        /// visible: that raises GEOpenLoginUI and returns before calling the callback, so
        /// OnLoginEnd stays registered.
        /// </summary>
        void LoginError(CtlCode errCode)
        {
            mReconnectInGame = false;
            if (OnLoginEnd != null)
            {
                if (mLoginResponse != null)
                {
                    if (mLoginResponse.ret_code == -1402)
                    {
                        if (GameUIManager.instance.IsPanelVisible("login_panel") == true)
                        {
                            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEOpenLoginUI);
                            return;
                        }
                    }
                }


                // The errCode argument goes through unchanged; mLoginResponse only decides the
                // -1402 exception above.
                OnLoginEnd(errCode);
                SetLoginEndDelegate(null);
            }
        }

        /// <summary>
        /// Shows the loading window with false and asks ReturnLoginManagerEx to go back to login.
        /// </summary>
        public void Return2LoginState()
        {
            GameUIManager.instance.ShowLoadingWindow(LoadingWord.Connecting, false, 20);
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
        }
        /// <summary>
        /// Clears the new-player flag and any pending loading timeout, disconnects the network with
        /// code 106 and switches to the update state. The null check guards only the timeout
        /// removal.
        /// </summary>
        public void Return2UpdateState()
        {
            Singleton<GameClient>.GetInstance().mIsNewPlayer = false;
            GameUIManager.instance.ShowLoadingWindow(LoadingWord.Connecting, false, 20);
            if (ReturnLoginManagerEx.GetInstance() != null)
            {
                ReturnLoginManagerEx.GetInstance().RemoveLoadingTimeOutEvent();
            }

            // The disconnect happens before the state change, so the update state starts with no
            // server link.
            Singleton<GameClient>.GetInstance().GetNetManager().DisconnectServer(106);
            Singleton<GameStateManager>.GetInstance().SetActiveState(GameStateType.EGameUpdate);
        }

        // 重新连接远程服务器
        public void ReconnectRemoteShard(T3Network.LoginCookie cookie, string frontendAddr)
        {
            // Moves the session to another front server. A null cookie is ignored; otherwise the
            // current link is dropped, the new cookie and address are adopted, and the user id is
            // taken from the cookie before entering the game service in reconnect mode.
            if (cookie == null)
            {
                return;
            }

            // The old link is closed, with code 107, before the cookie is replaced.
            Singleton<GameClient>.GetInstance().GetNetManager().DisconnectServer(107);
            // With SaveTokenString set, the new cookie takes the old token string; the token is
            // written onto the cookie object that was passed in.
            if (xyjClient.Setting != null && xyjClient.Setting.SaveTokenString && mLoginCookie != null)
            {
                string token = mLoginCookie.TokenString;
                mLoginCookie = cookie;
                mLoginCookie.TokenString = token;
            }
            else
            {
                mLoginCookie = cookie;
            }
            mFrontendAddr = frontendAddr;
            // The user id always comes from the adopted cookie, so later Msg* URLs use it.
            mUserId = mLoginCookie.UserID.ToString();
            T3MemoryManager.GetInstance().ConnectedInScence(false);
            // The true argument marks this as a reconnect; MsgEnterGame's reply path passes false.
            Singleton<GameClient>.GetInstance().BeginEnterGameService(mFrontendAddr, true);
        }


        /// <summary>
        /// Reports an HTTP failure or a server message to the player. It returns false for a null
        /// response and for an "[error]" reply while a scene relogin is running in the load-scene
        /// or main-game state, and true once a message has been shown.
        /// </summary>
        public bool ResponseErrorReport(string response)
        {
            if (response == null)
            {
                return false;
            }
            if (response.Contains("[error]"))
            {
                GameStateType type = Singleton<GameStateManager>.GetInstance().GetCurrentStateType();
                // A scene relogin has its own timeout handling, so in those states the error is
                // left to it.
                if (type == GameStateType.ELoadScene || type == GameStateType.EMainGame)
                {
                    if (ReturnLoginManagerEx.GetInstance().IsReLoginInScence)
                    {
                        return false;
                    }
                }
                if (GameUIManager.instance.IsPanelVisible("loading_panel"))
                {
                    GameUIManager.instance.CloseWindowToRollback("loading_panel");
                }
                // A timeout shows a fixed message. Debug builds show the raw error text; release
                // builds show a generic no-response message.
                if (response.Contains("timeout"))
                {
                    Singleton<MessageCodeMgr>.GetInstance().ShowMessage(MsgCode.Err_HttpRequestTimeout);
                }
                else if (Debug.isDebugBuild)
                {
                    Singleton<MessageCodeMgr>.GetInstance().ShowMessage(response);
                }
                else
                {
                    Singleton<MessageCodeMgr>.GetInstance().ShowMessage(MsgCode.Err_HttpNoResponse);
                }
                // While character creation is open, every way of closing the message dialog is
                // rewired to go back to login.
                if (GameUIManager.instance.IsPanelVisible("char_create_panel") && Singleton<AffrimManager>.GetInstance() != null)
                {
                    Singleton<AffrimManager>.GetInstance().OnAffirmed = ReturnLoginManagerEx.GetInstance().RequestReturn2Login;
                    Singleton<AffrimManager>.GetInstance().OnCanceled = ReturnLoginManagerEx.GetInstance().RequestReturn2Login;
                    Singleton<AffrimManager>.GetInstance().OnClosed = ReturnLoginManagerEx.GetInstance().RequestReturn2Login;
                }
            }
            else
            {
                // Text without the error marker is treated as a message code and shown directly.
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(response);
            }

            Debug.LogWarning("[Http Error] " + response);
            // Every reported response is also logged, and true tells the caller a message was
            // shown.
            return true;
        }

        /// <summary>
        /// Completes a QR-code login with the uid, token and SDK version from QRCodeManager;
        /// unixTime is passed empty.
        /// </summary>
        public void ScanLoginFinish()
        {
            global::LoginOK loginData = QRCodeManager.instance.LoginData;
            if (loginData == null)
            {
                Debug.LogWarning("loginData === ");
                return;
            }
            SDKLoginFinished(loginData.uid, loginData.token, loginData.sdkVersion, string.Empty);
        }


        /// <summary>
        /// Handles a finished SDK or QR login. It saves the user, token, address and shard, then
        /// sends the login URL with an empty password and the SDK token and version in the
        /// joint-auth slots. Replies go to OnNewLoginResponse.
        /// </summary>
        void SDKLoginFinished(string userName, string token, string sdkVersion, string unixTime)
        {
            // An open loading panel means a login is already in progress, so a repeated SDK
            // callback is ignored.
            if (GameUIManager.instance.IsPanelVisible("loading_panel"))
            {
                return;
            }

            string address = Singleton<ServiceManager>.GetInstance().ActiveLoginAddr;

            if (string.IsNullOrEmpty(address))
            {
                Debug.LogWarning("loginAddress == null");
                return;
            }

            // The token is saved under T3SS.TOKEN, while T3SS.PWD is left unchanged.
            PlayerPrefs.SetString("T3SS.USER", userName);
            PlayerPrefs.SetString("T3SS.TOKEN", token);
            PlayerPrefs.SetString("T3SS.ADDR", address);
            PlayerPrefs.SetInt("T3SS.SID", Singleton<ServiceManager>.GetInstance().ActiveShardID);
            PlayerPrefs.Save();

            mIsQuickLogin = false;
            mUserAccount = userName;
            mUserId = string.Empty;
            mLoginHost = address;
            mShradId = Singleton<ServiceManager>.GetInstance().ActiveShardID.ToString();
            // SDK logins send no password; the server authenticates them by the tk parameter added
            // below.
            mPassword = string.Empty;

            string systemInfo = null;
            if (PlayerPrefs.HasKey("T3SS.USER.LAST") && PlayerPrefs.GetString("T3SS.USER.LAST").Equals(mUserAccount))
            {
                systemInfo = DEVICE_TYPE;
            }
            else
            {
                systemInfo = WWW.EscapeURL(DeviceInfo.GetSystemInfo());
            }

            string adid = string.Empty;
            if (xyjClient.mADIDConfg != null)
            {
                adid = xyjClient.GetInstance().GetADID();
            }
            string user = WWW.EscapeURL(userName);

            string encodedPassword = WWW.EscapeURL(mPassword);

            string encodedAdid = WWW.EscapeURL(adid);

            int controlInt = Singleton<ServiceManager>.GetInstance().ControlVersion;
            // Player Control Protocol Version Simple

            int systemUpdate = xyjClient.mResVersion.AppVersionInt;

            string chid = string.Empty;
            if (xyjClient.mADIDConfg != null)
            {
                chid = xyjClient.mADIDConfg.CHID;
            }
            ulong ulKey1 = Singleton<DBXMLManager>.GetInstance().md5key[0];
            ulong ulKey2 = Singleton<DBXMLManager>.GetInstance().md5key[1];

            string encodedModelVersion = WWW.EscapeURL(DeviceInfo.GetModelVersion());

            string ldid = PlatformManger.instance.LDID;

            mStrBuilder.Length = 0;
            mStrBuilder.AppendFormat(xyjClient.LoginCfg.LoginURL, mLoginHost);
            mCheckUrl = string.Format(
                 T3_LOGIN_ADDRESS_NEW,
                 mStrBuilder.ToString(),
                 systemUpdate,
                 controlInt,
                 user,
                 encodedPassword,
                 mShradId,
                 chid,
                 encodedAdid,
                 ulKey1,
                 ulKey2,
                 systemInfo,
                 DEVICE_TYPE,
                 DeviceInfo.GetMacAddress(),
                 PlatformManger.instance.TrueGameId,
                 mUserId,
                 encodedModelVersion,
                 ldid);

            // The token is URL-escaped here because the joint-auth template adds it to the query
            // as it is.
            string key = WWW.EscapeURL(token);
            //加上联运的字符串

            mStrBuilder.Length = 0;
            // For example, token "t" and version "2" append "&tk=t&sv=2".
            mStrBuilder.AppendFormat(T3_JOINT_AUTHEN_PARAM, key, sdkVersion);

            mCheckUrl += mStrBuilder.ToString();
            Debug.Log("SDKLoginFinished===========" + userName);
            int time = (xyjClient.Setting.NetConfig != null) ? (xyjClient.Setting.NetConfig.HttpLoginTimeout) : RequestOutTime;
            HttpAccessorManager.GetInstance().StartRequestGet(mCheckUrl, OnNewLoginResponse,time);

            GameUIManager.instance.ShowLoadingWindow(LoadingWord.Connecting, true, 20);
        }


        /// <summary>
        /// Starts an SDK login from the login window with the COMMON type, after resetting the
        /// reconnect flag and installing LoginEnd.
        /// </summary>
        public void LoginUseSDKFromUser()
        {
            mReconnectInGame = false;
            LoginFromWindow = LoginFrom.LoginWindow;
            SetLoginEndDelegate(LoginEnd);
            mLoginType = "COMMON";
            LoginUseSDK(mLoginType);
        }

        /// <summary>
        /// Same as LoginUseSDKFromUser but with a caller-supplied login type, which is kept for
        /// later SDK calls.
        /// </summary>
        public void LoginUseQQSDK(string loginType)
        {
            mReconnectInGame = false;
            LoginFromWindow = LoginFrom.LoginWindow;
            SetLoginEndDelegate(LoginEnd);
            mLoginType = loginType;
            LoginUseSDK(mLoginType);
        }

        /// <summary>
        /// Asks the SDK to switch account with the current login type and routes the SDK's
        /// login-finish and logout callbacks to this class.
        /// </summary>
        public void ChangeAccountSDKFromUser()
        {
            mReconnectInGame = false;
            LoginFromWindow = LoginFrom.LoginWindow;
            SetLoginEndDelegate(LoginEnd);

            // SDK切换账号
            PlatformManger.instance.SDKChangeAccount(mLoginType);
            PlatformManger.instance.SetLoginFinishDelegate(SDKLoginFinished);
            PlatformManger.instance.SetLogoutDelegate(SDKLogout);
        }
        /// <summary>
        /// Starts the SDK login and routes its callbacks; the delegates are set after SDKLogin is
        /// called, every time.
        /// </summary>
        void LoginUseSDK(string loginType)
        {
            PlatformManger.instance.SDKLogin(loginType);
            PlatformManger.instance.SetLoginFinishDelegate(SDKLoginFinished);
            PlatformManger.instance.SetLogoutDelegate(SDKLogout);
        }
        /// <summary>
        /// Handles an SDK logout. Before the player has entered character select it does nothing;
        /// in character select, scene loading or main game it asks to return to login.
        /// </summary>
        public void SDKLogout()
        {
            // The logout delegate is removed first, so one SDK logout is handled only once until a
            // login path registers it again.
            PlatformManger.instance.RemoveLogoutDelegate();
            GameStateType type = Singleton<GameStateManager>.GetInstance().GetCurrentStateType();
            switch (type)
            {
                case GameStateType.EGameUpdate:
                case GameStateType.EGameStart:
                case GameStateType.ELogin:
                    break;
                case GameStateType.EChrSelect:
                    ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
                    break;
                case GameStateType.ELoadScene:
                case GameStateType.EMainGame:
                    ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Logs out of the SDK and then routes its callbacks here again, so the next SDK login
        /// reaches SDKLoginFinished.
        /// </summary>
        public void LogoutUserSDK()
        {
            PlatformManger.instance.SDKLogout();
            PlatformManger.instance.SetLoginFinishDelegate(SDKLoginFinished);
            PlatformManger.instance.SetLogoutDelegate(SDKLogout);
        }
       


        /// <summary>
        /// JSON shape of the create and delete character replies; ret_code 1 means success, and
        /// char_summary is the refreshed character list.
        /// </summary>
        public class MsgCreateCharRet
        {
            public int ret_code;
            public uint new_role_id;
            public List<LoginCharSummary> char_summary;
        };

        /// <summary>
        /// JSON shape of the enter-game reply; fs_addr is the front-server address used to enter
        /// the game service.
        /// </summary>
        public class MsgEnterGameRet
        {
            public int ret_code;
            public uint ch_role_id;
            public string fs_addr;
        };

        // 角色创建
        public void MsgCreateChar(CharSummary charSumm)
        {

            // Requests character creation; without a cookie it shows the NoLogin message and sends
            // nothing. The user id, game id, escaped token and gateway id come from the current
            // session.
            if (LoginCookie == null)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage("NoLogin");
                return;
            }

            mStrBuilder.Length = 0;
            mStrBuilder.AppendFormat(xyjClient.LoginCfg.CreateCharURL, Singleton<ServiceManager>.Instance.ActiveLoginAddr);
            // The name and token are URL-escaped; role, camp type and the three 64-bit visual
            // values are formatted as numbers.
            string strSend = string.Format(T3_MSG_CREATE_CHAR,
                mStrBuilder.ToString(),
                mUserId,
                PlatformManger.instance.TrueGameId,
                WWW.EscapeURL(LoginCookie.TokenString),
                WWW.EscapeURL(charSumm.Name),
                charSumm.VisualPropB.Role,
                charSumm.VisualPropB.SSCampType,
                charSumm.VisualPropA.VProperty64,
                charSumm.VisualPropB.VProperty64,
                charSumm.VisualPropC.VProperty64,
                Singleton<ServiceManager>.Instance.ActiveGatewayID);

            int time = (xyjClient.Setting.NetConfig != null) ? (xyjClient.Setting.NetConfig.HttpLoginTimeout) : RequestOutTime;
            // When the request cannot be started, an empty message code is shown and no reply will
            // arrive.
            if (!HttpAccessorManager.GetInstance().StartRequestGet(strSend, OnMsgCreateCharResponse,time))
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(string.Empty);
            }
        }

        /// <summary>
        /// Handles the create-character reply. On success the character list is refreshed with the
        /// new role selected and the game is entered at once with that role.
        /// </summary>
        private void OnMsgCreateCharResponse(string response)
        {
            if (GameUIManager.instance.IsPanelVisible("loading_panel"))
            {
                GameUIManager.instance.CloseWindowToRollback("loading_panel");
            }

            MsgCreateCharRet retMsg = null;

            // The create button is re-enabled before any parsing, so every failure path below
            // leaves it usable; only success disables it again.
            ClientEvent ev = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GECreatePlayerBtnEnableChange);
            if (ev != null)
            {
                ev.AddParameter(true);
            }

            try
            {
                if (string.IsNullOrEmpty(response) || response.Contains("[error]"))
                {
                    ResponseErrorReport(response);
                    return;
                }

                // An empty or "[error]" reply is reported and the method returns; parse exceptions
                // are logged, and the button stays enabled.
                retMsg = JsonMapper.ToObject<MsgCreateCharRet>(response);
            }
            catch (System.Exception e)
            {
                DebugLog.LogException(e);
                return;
            }

            if (retMsg == null)
            {
                return;
            }
            // Server error codes are shown as message codes, and some of them also make confirming
            // the message return the player to login.
            if (retMsg.ret_code != 1)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(retMsg.ret_code.ToString());
                CheckNeedReturnException(retMsg.ret_code);
                return;
            }

            // On success a second event disables the button again, so creation cannot be repeated
            // while entering the game.
            ev = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GECreatePlayerBtnEnableChange);
            if (ev != null)
            {
                ev.AddParameter(false);
            }

            // The new role id makes the refreshed list select that role, and the same id is used
            // to enter the game.
            Singleton<GameClient>.Instance.SerialLoginCharSummarysEX(retMsg.char_summary, retMsg.new_role_id);
            MsgEnterGame(retMsg.new_role_id);
        }
        //激活游戏码，进入角色列表界面
        public void MsgActiveGame(string strActiveCode)
        {

            // Sends the activation code entered on the key input panel with the escaped account,
            // game id and gateway id; the code itself goes into the query as typed.
            string strSend = string.Format("http://activation.example/activate.php?userName={0}&gameId={1}&keyCode={2}&gatewayid={3}",
                WWW.EscapeURL(UserAccount),
                PlatformManger.instance.TrueGameId,
                strActiveCode,
                Singleton<ServiceManager>.Instance.ActiveGatewayID
                );

            int time = (xyjClient.Setting.NetConfig != null) ? (xyjClient.Setting.NetConfig.HttpLoginTimeout) : RequestOutTime;
            // When the request cannot be started, an empty message code is shown.
            if (!HttpAccessorManager.GetInstance().StartRequestGet(strSend, OnMsgActiveGameResponse,time))
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(string.Empty);
            }
        }

        /// <summary>
        /// The activation endpoint answers with plain text: an error marker is reported,
        /// non-numeric text is ignored, and any number other than 1 is shown as a message code.
        /// </summary>
        private void OnMsgActiveGameResponse(string response)
        {
            if (string.IsNullOrEmpty(response))
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(string.Empty);
                return;
            }

            if (response.Contains("[error]"))
            {
                ResponseErrorReport(response);
                return;
            }

            int ret_code = 0;
            // Non-numeric text is dropped silently, with no message.
            if (!int.TryParse(response, out ret_code))
            {
                return;
            }

            if (ret_code != 1)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(ret_code.ToString());
                return;
            }
            // On success the key panel closes and the player returns to login, where the next
            // login should get past the key check.
            GameUIManager.instance.CloseWindowToRollback("key_input_panel");

            Return2LoginState();

        }

        // 删除角色
        public void MsgDeleteChar(uint roleID, bool rollback = false)
        {
            // Deletes a character or, with rollback set, cancels a pending delete; without a
            // cookie it shows the NoLogin message.
            if (LoginCookie == null)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage("NoLogin");
                return;
            }
            mStrBuilder.Length = 0;
            mStrBuilder.AppendFormat(xyjClient.LoginCfg.DeleteCharURL, Singleton<ServiceManager>.Instance.ActiveLoginAddr);
            // The delete and the cancel use the same endpoint, and only the undo slot tells them
            // apart: 1 for rollback, 0 otherwise.
            string strSend = string.Format(T3_MSG_DELETE_CHAR,
                mStrBuilder.ToString(),
                mUserId,
                PlatformManger.instance.TrueGameId,
                WWW.EscapeURL(LoginCookie.TokenString),
                roleID,
                Singleton<ServiceManager>.Instance.ActiveGatewayID,
                ((rollback == true) ? 1 : 0)
                );
            int time = (xyjClient.Setting.NetConfig != null) ? (xyjClient.Setting.NetConfig.HttpLoginTimeout) : RequestOutTime;
            if (!HttpAccessorManager.GetInstance().StartRequestGet(strSend, OnMsgDeleteCharResponse,time))
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(string.Empty);
            }
        }

        /// <summary>
        /// The delete reply has the same shape as the create reply; on success the character list
        /// is refreshed from char_summary.
        /// </summary>
        private void OnMsgDeleteCharResponse(string response)
        {
            if (GameUIManager.instance.IsPanelVisible("loading_panel"))
            {
                GameUIManager.instance.CloseWindowToRollback("loading_panel");
            }
            MsgCreateCharRet retMsg = null;

            try
            {
                if (response.Contains("[error]"))
                {
                    ResponseErrorReport(response);
                    return;
                }
                // An "[error]" reply is reported before parsing, and exceptions are logged and end
                // handling.
                retMsg = JsonMapper.ToObject<MsgCreateCharRet>(response);
            }
            catch (System.Exception e)
            {
                DebugLog.LogException(e);
                return;
            }

            if (retMsg == null)
            {
                return;
            }

            if (retMsg.ret_code != 1)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(retMsg.ret_code.ToString());
                CheckNeedReturnException(retMsg.ret_code);
                return;
            }
            // new_role_id from this reply is passed as the role to select, whatever value the
            // server sends.
            Singleton<GameClient>.Instance.SerialLoginCharSummarysEX(retMsg.char_summary, retMsg.new_role_id);
        }

        // 取消删除操作, robllack
        public void MsgCancelDelete(uint roleId)
        {
            // Cancelling is the delete request with the undo flag set to 1.
            Singleton<LoginManager>.Instance.MsgDeleteChar(roleId, true);
        }

        /// <summary>
        /// For five create and delete error codes, the next confirmation in AffrimManager is set to
        /// return to login. Callers show the message first, so confirming that message is what
        /// sends the player back; other codes leave the callbacks unchanged.
        /// </summary>
        public void CheckNeedReturnException(int nMsgCode)
        {
            int LUA_ERRNO_DELETE_PLAYER_AUTH_FAILED = 12024;
            int LUA_ERRNO_DELETE_PLAYER_NEED_WAIT = 12025;
            int LUA_ERRNO_PLAYERNAME_REPEATED = 12021;
            int LUA_ERRNO_CREATE_PLAYAER_FAIL2 = 12040;
            int LUA_ERRNO_CREATE_PLAYAER_FAIL = 12041;
            if (nMsgCode == LUA_ERRNO_DELETE_PLAYER_AUTH_FAILED ||
                nMsgCode == LUA_ERRNO_DELETE_PLAYER_NEED_WAIT ||
                nMsgCode == LUA_ERRNO_PLAYERNAME_REPEATED ||
                nMsgCode == LUA_ERRNO_CREATE_PLAYAER_FAIL2 ||
                nMsgCode == LUA_ERRNO_CREATE_PLAYAER_FAIL)
            {
                if (Singleton<AffrimManager>.GetInstance() != null)
                {
                    // Only OnAffirmed is replaced; cancel and close keep whatever handlers they
                    // already have.
                    Singleton<AffrimManager>.GetInstance().OnAffirmed = () =>
                    {
                        ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
                    };
                }
            }
        }
        private void OnMsgCancelDeleteCharResponse(string response)
        {
            if (GameUIManager.instance.IsPanelVisible("loading_panel"))
            {
                GameUIManager.instance.CloseWindowToRollback("loading_panel");
            }
        }
        // 进入游戏
        public void MsgEnterGame(uint uRoleID)
        {
            // Requests entry with a role; without a cookie it shows the NoLogin message. The role
            // id is stored on GameClient before the request, so it is set even if entry fails.
            if (LoginCookie == null)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage("NoLogin");
                return;
            }
            Singleton<GameClient>.GetInstance().UserRoleId = uRoleID;
            if (GameUIManager.instance != null)
            {
                // A relogin inside a scene shows the Connecting text; a normal entry shows the
                // EnterGame text.
                if (ReturnLoginManagerEx.GetInstance().IsReLoginInScence)
                {
                    GameUIManager.instance.ShowLoadingWindow(LoadingWord.Connecting, true, 20);
                }
                else
                {
                    GameUIManager.instance.ShowLoadingWindow(LoadingWord.EnterGame, true, 20);
                }

            }
            mStrBuilder.Length = 0;
            mStrBuilder.AppendFormat(xyjClient.LoginCfg.EnterGameURL, Singleton<ServiceManager>.Instance.ActiveLoginAddr);
            ulong ulKey1 = Singleton<DBXMLManager>.GetInstance().md5key[0];
            ulong ulKey2 = Singleton<DBXMLManager>.GetInstance().md5key[1];
            // Sends the user id, game id, escaped token, role id, the two md5key values and the
            // gateway id; the reply goes to OnMsgEnterGameResponse.
            string strSend = string.Format(T3_MSG_ENTER_GAME, mStrBuilder.ToString(), mUserId, PlatformManger.instance.TrueGameId, WWW.EscapeURL(LoginCookie.TokenString), uRoleID, ulKey1, ulKey2, Singleton<ServiceManager>.Instance.ActiveGatewayID);
            int time = (xyjClient.Setting.NetConfig != null) ? (xyjClient.Setting.NetConfig.HttpLoginTimeout) : RequestOutTime;
            HttpAccessorManager.GetInstance().StartRequestGet(strSend, OnMsgEnterGameResponse,time);
        }

        /// <summary>
        /// Handles the enter-game reply. It stores the front-server address, starts the game
        /// service in non-reconnect mode and manages the loading window; during a scene relogin
        /// that window is left to ReturnLoginManagerEx.
        /// </summary>
        private void OnMsgEnterGameResponse(string response)
        {
            if (response == null)
            {
                return;
            }
            MsgEnterGameRet retMsg = null;
            try
            {
                if (response.Contains("[error]"))
                {
                    ResponseErrorReport(response);
                    return;
                }
                if (GameUIManager.instance.IsPanelVisible("loading_panel"))
                {
                    GameUIManager.instance.CloseWindowToRollback("loading_panel");
                }

                retMsg = JsonMapper.ToObject<MsgEnterGameRet>(response);
            }
            catch (System.Exception e)
            {
                DebugLog.LogException(e);
                return;
            }

            // A reply that parses to null while loading a scene or in the main game shows the
            // lost-link dialog, whose buttons both go back to login.
            if (retMsg == null)
            {
                GameStateType type = Singleton<GameStateManager>.GetInstance().GetCurrentStateType();
                if (type == GameStateType.ELoadScene || type == GameStateType.EMainGame)
                {
                    ShowDisconnectServerAffrimWindow();
                }

                return;
            }
            // An error code is shown, and some codes also make confirming it return to login.
            if (retMsg.ret_code != 1)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(retMsg.ret_code.ToString());
                CheckNeedReturnException(retMsg.ret_code);
                return;
            }

            // The address is stored before the service starts, so ReconnectRemoteShard and other
            // readers of FrontendAddr see the new server.
            mFrontendAddr = retMsg.fs_addr;
            GameUIManager.instance.ShowLoadingWindow(LoadingWord.EnterGame, true, 20);

            // Passing false marks a fresh entry rather than a reconnect; the return value decides
            // only whether the loading window is shown again at the end.
            bool Yes = Singleton<GameClient>.GetInstance().BeginEnterGameService(mFrontendAddr, false);
            GameUIManager.instance.CloseEscActionWindow();
            GameStateType current = Singleton<GameStateManager>.GetInstance().GetCurrentStateType();
            // During a scene relogin the method returns before showing the loading window a second
            // time.
            if (current == GameStateType.ELoadScene || current == GameStateType.EMainGame)
            {
                if (ReturnLoginManagerEx.GetInstance().IsReLoginInScence)
                {
                    return;
                }
            }
            // The loading window is opened again only when the service started and the ShowLoading
            // setting is on.
            if (Yes && xyjClient.Setting.ShowLoading)
            {
                GameUIManager.instance.ShowLoadingWindow(LoadingWord.EnterGame, true, 20);
            }
        }
    }
}
