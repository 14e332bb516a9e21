/*
 * Redeems an activation code over HTTP and shows the outcome to the player. InitInfo captures the
 * account name, game id, active gateway id and the code. sendRequire then formats these values
 * into a GET request against the configured activation URL, and OnActivationResult turns the
 * numeric reply into a message key shown through MessageCodeMgr. InitInfo has to run first,
 * because sendRequire returns without sending anything when the code is empty.
 */
using System;
using System.Security.Cryptography;
using ProtoBuf;

using T3Sheets;
using Common;
using static xyjClient;
using UnityEngine;

namespace FenteDex
{
    class ActivationCodeManager : Singleton<ActivationCodeManager>
    {
        /// <summary>
        /// Fallback timeout passed to StartRequestGet when no NetConfig is loaded.
        /// </summary>
        const int RequestOutTime = 10000;
        /// <summary>
        /// Placeholder order: {0} is the base URL, {1} the user name, {2} the game id, {3} the
        /// gateway id and {4} the code. The three string values are URL-escaped when filled in, and
        /// the gateway id is written as a number.
        /// </summary>
        private string ActivationCodeURL = "{0}?userName={1}&gameId={2}&gatewayId={3}&keyCode={4}";
        private string userName = string.Empty;
        private string gameId = string.Empty;
        private long gatewayId;
        private string keyCode = string.Empty;

        /// <summary>
        /// Reused buffer for building the URL; it is emptied on each call instead of being
        /// reallocated.
        /// </summary>
        private System.Text.StringBuilderEx strURL = new System.Text.StringBuilderEx(1024);

        public ActivationCodeManager()
        { }

        /// <summary>
        /// Takes a snapshot of the login, platform and gateway values at call time; if any of them
        /// change later, InitInfo must be called again before the next request.
        /// </summary>
        public void InitInfo(string ActivityKey)
        {
            userName = Singleton<LoginManager>.GetInstance().UserAccount;
            gameId = PlatformManger.instance.TrueGameId;
            gatewayId = Singleton<ServiceManager>.GetInstance().ActiveGatewayID;
            keyCode = ActivityKey;
        }

        /// <summary>
        /// Returns an empty string when no code is set, and sendRequire treats that as nothing to
        /// send.
        /// </summary>
        private string CreateActivationRequestURL()
        {
            if (string.IsNullOrEmpty(keyCode)) return string.Empty;
            // Setting Length to 0 drops the previous URL, so text from an earlier request is not
            // carried into this one.
            strURL.Length = 0;
            string  baseUrl = Singleton<UserCommentManger>.GetInstance().GetUrl(UserCommentManger.ConfigType.ActivationCodeURL);
            strURL.AppendFormat(ActivationCodeURL, baseUrl, WWW.EscapeURL(userName), WWW.EscapeURL(gameId), gatewayId, WWW.EscapeURL(keyCode));
            return strURL.ToString();
        }

        public void sendRequire()
        {
            string url = CreateActivationRequestURL();
            if (string.IsNullOrEmpty(url)) return;
            
            // The configured HttpCheckTimeout takes precedence over RequestOutTime whenever
            // NetConfig exists.
            int outtime = Setting.NetConfig != null ? Setting.NetConfig.HttpCheckTimeout : RequestOutTime;

            // The reply text is handed to OnActivationResult as the callback.
            HttpAccessorManager.GetInstance().StartRequestGet(url, OnActivationResult, outtime, false, null);
        }

        /// <summary>
        /// Parses the whole reply as an integer and maps each known code to a message key, which in
        /// most cases is AC followed by the code. Several short codes, such as -104 or -111, share
        /// the key of a longer code, so both forms show the same text.
        /// </summary>
        private void OnActivationResult(string response)
        {
            try
            {
                Int32 resCode = System.Convert.ToInt32(response);

                switch (resCode)
                {
                    case 0:         // 表格ID错误
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC0");
                        break;
                    case 1:         // 激活码合法，已经发放到奖励中心
                        // On success the present list is requested before the message is shown.
                        T3MsgHandle.MsgPresent.SendGetPresentList();
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC1");
                        break;

                    case -104:          //新激活码不存在
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-100");
                        break;
                    case -106:         //转盘激活码，对应此次活动的转盘奖品已经被领取完毕 
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1553");
                        break;
                    case -107:           //激活码已经被此次充值的所有角色激活了
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1481");
                        break;
                    case -108:          //激活码已经被此次充值转盘活动此角色已经激活一次，本活动一个角色只能激活一次
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1482");
                        break;
                    case -109:          //激活码已经被此次充值的SPA活动此角色已经激活一次，本活动一个角色只能激活一次
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1505");
                        break;
                    case -110:          //此激活码仅用对应此次活动的当前或之前级别充值的角色
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1414");
                        break;
                    case -111:           //已经被激活了
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1261");
                        break;
                    case -112:          //已经使用过该次活动的激活码
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-10020");
                        break;
                    case -113:          //此激活码一个角色只能使用1次
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-10106");
                        break;
                    case -114:          //此激活码，在一个区服只能激活一次
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1406");
                        break;
                    case -100:          //新激活码不存在
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-100");
                        break;
                    case -1553:         //转盘激活码，对应此次活动的转盘奖品已经被领取完毕 
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1553");
                        break;
                    case -1481:           //激活码已经被此次充值的所有角色激活了
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1481");
                        break;
                    case -1482:          //激活码已经被此次充值转盘活动此角色已经激活一次，本活动一个角色只能激活一次
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1482");
                        break;
                    case -1505:          //激活码已经被此次充值的SPA活动此角色已经激活一次，本活动一个角色只能激活一次
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1505");
                        break;
                    case -1414:          //此激活码仅用对应此次活动的当前或之前级别充值的角色
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1414");
                        break;
                    case -1261:           //已经被激活了
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1261");
                        break;
                    case -10020:          //已经使用过该次活动的激活码
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-10020");
                        break;
                    case -10106:          //此激活码一个角色只能使用1次
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-10106");
                        break;
                    case -1406:          //此激活码，在一个区服只能激活一次
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1406");
                        break;
                    case -200:          //数据库返回值为空
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-200");
                        break;
                    case -1010:            //激活码不合法
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1010");
                        break;
                    case -1201:            // 激活码已领取
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1201");
                        break;
                    case -1464:
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1464");
                        break;
                    case -1465:
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1465");
                        break;
                    case -1466:
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1466");
                        break;
                    case -1468:
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1468");
                        break;
                    case -1483:
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1483");
                        break;
                    case -1485:
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1485");
                        break;
                    case -1554:
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-1554");
                        break;
                    case -2100:
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-2100");
                        break;
                    case -2103:
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-2103");
                        break;
                    case -11000:
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AC-11000");
                        break;
                    // An integer with no case here is passed through as the key itself; for
                    // example, a reply of -5 shows message key -5, without the AC prefix.
                    default:
                        Singleton<MessageCodeMgr>.GetInstance().ShowMessage(response);
                        break;
                }
            }
            catch (Exception ex)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage("ACTIMEOUT");
                UnityEngine.Debug.LogWarning("get response error:"+ex.ToString());
            }
        }
    }
}
