/*
 * Links a game event, the game server and an HTTP lottery service. A GEUseILuckyLottery event
 * sends a use request carrying the event's slot index. RequestILucky takes the server's response
 * message and either opens a web page or sends a signed form. OnRequestILuckyData then parses the
 * JSON reply and reports success or failure to the server, using the stored slot index and the
 * reply's psId. QueryILucky2 fetches a result by psId and opens lottery_panel, which reads
 * ILuckyLotteryData. All callbacks share mILuckyResponseData and soltId, and each successfully
 * parsed reply replaces the stored one.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Common;
using UnityEngine;

namespace FenteDex
{
	public class ILucky99Manager : Singleton< ILucky99Manager >
	{
		#region ///< 构架

		public enum EILuckyAction
		{ 
			register = 0,           ///< 1. 玩家首次创建角色后在游戏服调用此接口进行用户注册 (type=S2S)
			login,					///< 玩家登陆
			levelUpgrade,			///< 玩家升级
			recharge,				///< 充值测试
			reward,					///< 进入游戏调用彩票接口
		};

		public enum EILuckyAccountService
		{ 
			Balance = 0,
			Recharge,
			sumAmount,
		};

		#endregion

		#region ///< 数据类

		/// <summary>
		/// LitJson's JsonMapper fills these fields from JSON keys by name, so renaming a field
		/// breaks the mapping; numeric values arrive as doubles.
		/// </summary>
		public class lotteryInfo
		{
			public string fuqian = string.Empty;                   ///< 返还的福券
			public string lotteryTime = string.Empty;              ///< 开奖期数
			public string lotteryTypeName = string.Empty;          ///< 开奖种类：双色球
			public string lotteryCode = string.Empty;              ///< 彩票序号
			public string winNumbers = string.Empty;               ///< 中奖号码
			public string lotteryNumbers = string.Empty;           ///< 自选号码
			public double isWinning = 0;                           ///< 是否中奖
			public double psId = 0;                                ///< 商户抽奖结果ID
			public double lotteryType = 0;                         ///< 游戏抽奖类型 0：双色球
			public double award = 0;                               ///< 1.当isClaim为false表示本期可领取的福券数 2.当isClaim为true表示本期已经领取的福券数量
			public double bonus_status = 0;
			public double chooseType = 0;                          ///< 玩家是否使用福秋机会
		};

		/// <summary>
		/// Has the same fields as lotteryInfo plus a nested list, and is filled from the reply's
		/// detail object.
		/// </summary>
		public class detailInfo
		{
			public string fuqian = string.Empty;
			public string lotteryTime = string.Empty;
			public string lotteryTypeName = string.Empty;
			public string lotteryCode = string.Empty;
			public string winNumbers = string.Empty;
			public string lotteryNumbers = string.Empty;
			public double isWinning = 0;
			public double psId = 0;
			public double lotteryType = 0;
			public double award = 0;
			public double bonus_status = 0;
			public double chooseType = 0;
			public List<ILucky99Manager.lotteryInfo> lotteryList = new List<ILucky99Manager.lotteryInfo>();
		}

		/// <summary>
		/// BODY对象
		/// </summary>
		public class ILuckyResponseData
		{
			/// <summary>
			/// Both callbacks that check it treat only 0 as success.
			/// </summary>
			public double retCode = 0;                 ///< 返回码0：成功, 1:参数有误, 2:活动已结束，3:可能重复请求, 4:账户状态异常
			public string retMessage = string.Empty;   ///< 返回消息
			public detailInfo detail = new detailInfo();   ///< 返回明细
			public string data = string.Empty;         ///< 返回的加密数据
		};

		public class ILuckyAccountResponseData
		{
			public string retCode = string.Empty;      ///< 返回码0.成功
			public string retMessage = string.Empty;   ///< 返回消息
			public detailInfo detail = new detailInfo(); ///< 返回明细
			public string data = string.Empty;         ///< 返回的加密数据
		};

		#endregion

		#region ///< 内部变量

		public const int HTTP_REQUEST_TIME_OUT = 10000;

		/// <summary>
		/// The placeholders, in order, are host, action, appId, appAccountId, appUserId, timestamp
		/// and sign.
		/// </summary>
		public const string ILUCKY_REQUEST_HTML_URL = "{0}/page?action={1}&appId={2}&appAccountId={3}&appUserId={4}&timestamp={5}&sign={6}";

		public const string ILUCKY_QUERY_URL = "{0}?appUserId={1}&act={2}&appId={3}";

		/// <summary>
		/// Holds the stored reply; the panel reads it through ILuckyLotteryData.
		/// </summary>
		public const string ILUCKY_QUERY2_URL = "{0}?psId={1}";

		private ILuckyResponseData mILuckyResponseData = null;
		public ILuckyResponseData ILuckyLotteryData
		{
			get { return mILuckyResponseData; }
		}

		/// <summary>
		/// Slot index from the last RequestILucky, reported back by OnRequestILuckyData; Clear sets
		/// it to 0.
		/// </summary>
		private uint soltId = 0;

		#endregion

		#region ///< 初始和释放

		/// <summary>
		/// 初始化
		/// </summary>
		public void Init()
		{
			// Clear removes this handler, so Init must run again after Clear for the event to be
			// handled.
			ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEUseILuckyLottery, OnUseILuckyLottery);
		}

		/// <summary>
		/// 清楚所有数据
		/// </summary>
		public void Clear()
		{
			ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEUseILuckyLottery, OnUseILuckyLottery);
			soltId = 0;
			mILuckyResponseData = null;
		}

		#endregion

		#region ///< 消息处理

		/// <summary>
		/// 使用彩票
		/// </summary>
		/// <param name="eve"></param>
		void OnUseILuckyLottery(ClientEvent eve)
		{
			// Needs at least one parameter. Parameter 0 is read as the slot index and cast to uint
			// for the server request.
			if (eve == null || eve.GetParametersCout() == 0)
			{
				return;
			}
			int tmpSlotIdx = 0;
			eve.GetParameterInt32(ref tmpSlotIdx, 0);
			T3MsgHandle.MsgItem.UseFuzhijiujiuRequest((uint)tmpSlotIdx);
		}

		#endregion

		#region ///< 功能函数

		/// <summary>
		/// The form fields use the same names as the query keys in ILUCKY_REQUEST_HTML_URL, so the
		/// page route and the form route send the same values.
		/// </summary>
		WWWForm GetSecurityForm( string action, string phoneNum, string appId, string userId, string timeStamp, string sign )
		{
			WWWForm form = new WWWForm();
			form.AddField("action", action);
			form.AddField("appAccountId", phoneNum);
			form.AddField("appId", appId);
			form.AddField("appUserId", userId);
			form.AddField("timestamp", timeStamp);
			form.AddField("sign", sign);
			return form;
		}

		string GetFormatILuckyWebURL( string host, string action, string appId, string timeStamp, string phoneNum, string userId, string sign )
		{
			// The method's parameter order differs from the placeholder order, and string.Format
			// places them by index: phoneNum goes to {3} (appAccountId), userId to {4} and
			// timeStamp to {5}.
			string url = string.Format(ILUCKY_REQUEST_HTML_URL, host, action, appId, phoneNum, userId, timeStamp, sign);
			return url;
		}

		/// <summary>
		/// 请求获取幸运福券
		/// </summary>
		/// <param name="response"></param>
		/// <param name="useHtml"></param>
		public void RequestILucky(ZentaRix.PBMsgUseFuzhijiujiuResponse response, bool useHtml = false)
		{
			if (response == null)
			{
				return;
			}
			// Stored so that the later HTTP callback can report against this slot.
			soltId = response.slotidx;
			string appId = response.appid;
			string action = response.action;
			string phoneNum = response.phoneNum;
			string userId = response.userid;
			string timeStamp = response.time;
			string sign = response.sign;
			string host = xyjClient.Setting.ILuckyAwardPassivityUrl;
			// In page mode the URL goes to the platform SDK and no callback runs here. Otherwise
			// the form is sent to the same host and OnRequestILuckyData handles the reply.
			if( useHtml )
			{
				string url = GetFormatILuckyWebURL( host, action, appId, timeStamp, phoneNum, userId, sign );
				PlatformManger.instance.SDKOpenURL( url, string.Empty );
			}
			else
			{
				// Uses the configured HttpCheckTimeout when NetConfig exists, else
				// HTTP_REQUEST_TIME_OUT.
				int timeOut = xyjClient.Setting.NetConfig != null ? xyjClient.Setting.NetConfig.HttpCheckTimeout : HTTP_REQUEST_TIME_OUT;
				WWWForm form = GetSecurityForm(action, phoneNum, appId, userId, timeStamp, sign);
				HttpAccessorManager.GetInstance().StartRequestGetEx(host, OnRequestILuckyData, timeOut, false, form);
			}
		}

        /// <summary>
        /// Request福券数据回调
        /// </summary>
        /// <param name="code"></param>
        /// <param name="wwwLoader"></param>
        void OnRequestILuckyData(int code, WWW wwwLoader)
        {
			// Only code 1 is handled as a received response. Any other code, a null loader or
			// empty text returns without touching the stored data.
			if (code != 1 || wwwLoader == null)
            {
                return;
            }

			string text = wwwLoader.text;
			if( string.IsNullOrEmpty(text) )
			{
				return;
			}
			// On a parse exception the error is logged, the previous mILuckyResponseData stays in
			// place and no report is sent.
			try
			{
				mILuckyResponseData = LitJson.JsonMapper.ToObject<ILuckyResponseData>(text);
			}
			catch( System.Exception ex )
			{
				Debug.LogError("OnDownloadILuckyData:" +ex.Message );
				return;
			}
			if( mILuckyResponseData == null )
			{
				return;
			}

			// Any non-zero retCode is reported as failure. detail.psId is a double and is
			// truncated to uint for the report; for example, 12345.0 becomes 12345.
			if( mILuckyResponseData.retCode != 0 )
			{
				T3MsgHandle.MsgItem.ReportFuzhijiujiuRequest(ZentaRix.PBReportFuzhiType.ReportFuzhiType_Failed, soltId, (uint)mILuckyResponseData.detail.psId );
			}
			else
			{
				T3MsgHandle.MsgItem.ReportFuzhijiujiuRequest(ZentaRix.PBReportFuzhiType.ReportFuzhiType_Success, soltId, (uint)mILuckyResponseData.detail.psId );
			}
        }

		/// <summary>
		/// Shares OnRequestILuckyData, so this reply is also reported to the server with whatever
		/// soltId is stored at the time.
		/// </summary>
		public void QueryILucky( string action, string userId, string appId )
		{
			if( xyjClient.Setting == null )
			{
				return;
			}
			string url = string.Format(ILUCKY_QUERY_URL, xyjClient.Setting.ILuckyAwardQueryUrl, userId, action, appId );
			int timeOut = xyjClient.Setting.NetConfig != null ? xyjClient.Setting.NetConfig.HttpCheckTimeout : HTTP_REQUEST_TIME_OUT;
			HttpAccessorManager.GetInstance().StartRequestGetEx(url, OnRequestILuckyData, timeOut, false );
		}

		public void QueryILucky2( string psId )
		{
			if( xyjClient.Setting == null )
			{
				return;
			}
			// psId is inserted into the URL exactly as passed in.
			string url = string.Format(ILUCKY_QUERY2_URL, xyjClient.Setting.ILuckyAwardQueryUrl2, psId );
			int timeOut = xyjClient.Setting.NetConfig != null ? xyjClient.Setting.NetConfig.HttpCheckTimeout : HTTP_REQUEST_TIME_OUT;
			HttpAccessorManager.GetInstance().StartRequestGetEx(url, OnQueryILuckyData, timeOut, false );
		}

		/// <summary>
		/// Parses like OnRequestILuckyData, but ignores retCode and sends no report; any parsed
		/// reply opens lottery_panel, which shows the new data.
		/// </summary>
		void OnQueryILuckyData(int code, WWW wwwLoader)
		{
			if (code != 1 || wwwLoader == null)
			{
				return;
			}

			string text = wwwLoader.text;
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			try
			{
				mILuckyResponseData = LitJson.JsonMapper.ToObject<ILuckyResponseData>(text);
			}
			catch (System.Exception ex)
			{
				Debug.LogError("OnDownloadILuckyData:" + ex.Message);
				return;
			}
			if (mILuckyResponseData == null)
			{
				return;
			}
			GameUIManager.instance.ShowWindow("lottery_panel", true );
		}


		/// <summary>
		/// Reopens lottery_panel without fetching anything, so the panel shows whatever reply is
		/// stored.
		/// </summary>
		public void SaveLotteryInfoSucceed()
		{
			GameUIManager.instance.ShowWindow("lottery_panel", true );
		}

		/// <summary>
		/// Opens the exchange URL with the selected character's role ID appended. Does nothing when
		/// no character is selected or Setting is null.
		/// </summary>
		public void ExchangeLotteryAward()
		{
			CharSummary summary = GameClient.GetInstance().GetSelectChar();
			if( summary != null )
			{
                if(xyjClient.Setting == null)
                {
                    return;
                }
				string username = summary.RoleID.ToString();
				string url = xyjClient.Setting.ILuckyExchangeAwardUrl + username;
				Application.OpenURL(url);
			}         
		}

        #endregion
    }
}
