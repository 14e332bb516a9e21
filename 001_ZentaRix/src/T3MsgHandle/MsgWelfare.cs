/*
 * Routes welfare traffic: sign-in rewards, kitchen energy meals and VIP energy, login gift
 * activities and the west region NPC. Static Send methods fill a request with an id or entity and
 * call SendToServer. Registered handlers decode each body, drop a null result, and for most
 * responses pass ret_code through ShowErrorMsgIfErrorCode before forwarding data to
 * WelfareManager. Code 1 is success; any other code stops the handler, and its popup is suppressed
 * when the code is listed in Setting.ShieldMessageCode. The west region NPC reply becomes a client
 * event.
 */
using System;
using ZentaRix;
using T3Network;
using FenteDex;
using static xyjClient;
using ProtoBuf;
using UnityEngine;
using Common;

namespace T3MsgHandle
{
    class MsgWelfare : MsgSuperFather
    {
        public MsgWelfare()
        {

        }

        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Sign_Config_Response, OnDataResolve);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Sign_NewerReward_Response, OnEightDaysResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Sign_DailyReward_Response, OnDailySignResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Sign_DailyRetroactive_Response, OnDailyResignResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Sign_DailyVipReward_Response, OnDailySignRegetResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Sign_onlineReward_Response, OnOnlineAwardResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.Msg_sign_PlayerInfo_Notice, OnNotify);

            // The kitchen info response and the meal response both end in OnRefreshKitchenData
            // with their status field, so the same view is refreshed whether data was requested or
            // a meal was taken.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_AddEnergyInfo_Response, KitchenDataResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_AddEnergy_Response, OnMealResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_VIPAddEnergy_Response, OnEnergyBuyResponse);

			// Login gift status arrives as a notice, while the reward reply answers
			// SendLoginGiftGetRewardRequest.
			AddDalrotecMessageHandler(EDalrotecMessageId.MSG_LoginGifts_Status_Notice, OnLoginGiftStatusNotice);
			AddDalrotecMessageHandler(EDalrotecMessageId.MSG_LoginGifts_GetReward_Response, OnLoginGiftGetRewardResponse);

            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_WestRegionNPCInfo_Response, OnWestRegionNpcInfoResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_WestRegionEnter_Response, OnWestRegionEnterResponse);
        }


       /// <summary>
       /// dayId is cast to uint unchecked, so a negative day would wrap to a large id.
       /// </summary>
       public  static void SendGetEightDaysAward(int dayId)
       {
           PBMsgNewerSignRewardRequest pbRequest = new PBMsgNewerSignRewardRequest();
           pbRequest.id = (uint)dayId;
           SendToServer(EDalrotecMessageId.MSG_Sign_NewerReward_Request, pbRequest);
       }

        public static void SendGetLevelUpAward(int level)
        {
            PBMsgLevelRewardRequest pbRequest = new PBMsgLevelRewardRequest();
            pbRequest.id = (uint)level;
            SendToServer(EDalrotecMessageId.MSG_Sign_LevelReward_Request, pbRequest);
        }

        public static void SendDailySign(int day)
        {
            PBMsgDailySignRewardRequest pbRequest = new PBMsgDailySignRewardRequest();
            pbRequest.id = (uint)day;
            SendToServer(EDalrotecMessageId.MSG_Sign_DailyReward_Request, pbRequest);
        }

        public static void SendDailyResign(int day)
        {
            PBMsgDailyRetroactiveRequest pbRequest = new PBMsgDailyRetroactiveRequest();
            // Unlike the other sign requests, the retroactive id takes the int day directly, with
            // no cast.
            pbRequest.id = day;
            SendToServer(EDalrotecMessageId.Msg_Sign_DailyRetroactive_Requrst, pbRequest);
        }

        public static void SendDailySignReget(int day)
        {
            PBMsgDailySignVipRewardRequest pbRequest = new PBMsgDailySignVipRewardRequest();
            pbRequest.id = (uint)day;
            SendToServer(EDalrotecMessageId.MSG_Sign_DailyVipReward_Request, pbRequest);
        }

        public static void SendGetOnlineAward(int time)
        {
            
        }

        public static void SendRequestKitchen()
        {
            // The empty request asks for the current kitchen state, which KitchenDataResponse
            // receives.
            PBMsgAddEnergyInfoRequest pbRequest = new PBMsgAddEnergyInfoRequest();
            SendToServer(EDalrotecMessageId.MSG_AddEnergyInfo_Request, pbRequest);
        }

        public static void SendOnMealClick()
        {
            // Taking a meal also sends an empty body; OnMealResponse applies the resulting status.
            PBMsgAddEnergyRequest pbRequest = new PBMsgAddEnergyRequest();
            SendToServer(EDalrotecMessageId.MSG_AddEnergy_Request, pbRequest);
        }

        public static void SendVipEnergyBuy()
        {
            // The VIP energy purchase likewise has an empty body and is answered in
            // OnEnergyBuyResponse.
            PBMsgVIPAddEnergyRequest pbRequest = new PBMsgVIPAddEnergyRequest();
            SendToServer(EDalrotecMessageId.MSG_VIPAddEnergy_Request, pbRequest);
        }

		/// <summary>
		/// Both the activity id and the day index go into one request, so it names the activity and
		/// the day to claim.
		/// </summary>
		public static void SendLoginGiftGetRewardRequest(uint activityId, uint day)
		{
			PBMsgGetLoginGiftsRequest pbRequest = new PBMsgGetLoginGiftsRequest();
			pbRequest.act_id = activityId;
			pbRequest.dayth = day;
			SendToServer(EDalrotecMessageId.MSG_LoginGifts_GetReward_Request, pbRequest);
		}

        public static void OnDataResolve(ref BitMemStream msg)
        {
            // The decoded config goes straight to WelfareManager, and this handler reads no
            // ret_code.
            PBSignBaseConfig response = msg.ReadPB<PBSignBaseConfig>();
            Singleton<WelfareManager>.GetInstance().CfgDataResolve(response);
        }

        public static void OnEightDaysResponse(ref BitMemStream msg)
        {
            PBMsgNewerSignRewardResponse response = msg.ReadPB<PBMsgNewerSignRewardResponse>();

            if (null == response)
            {
                return;
            }

            // A code other than 1 returns here, so WelfareManager sees only successful reward
            // responses. The daily, retroactive and VIP re-get handlers below follow the same
            // order: null check, code check, then refresh.
            if (MsgWelfare.ShowErrorMsgIfErrorCode(response.ret_code))
            {
                return;
            }

            Singleton<WelfareManager>.GetInstance().OnRefreshEightDays(response);
        }

        public static void OnDailySignResponse(ref BitMemStream msg)
        {
            PBMsgDailySignRewardResponse response = msg.ReadPB<PBMsgDailySignRewardResponse>();
            if (null == response)
            {
                return;
            }

            if (MsgWelfare.ShowErrorMsgIfErrorCode(response.ret_code))
            {
                return;
            }

            Singleton<WelfareManager>.GetInstance().RefreshSignInData(response);
        }

        public static void OnDailyResignResponse(ref BitMemStream msg)
        {
            PBMsgDailyRetroactiveResponse response = msg.ReadPB<PBMsgDailyRetroactiveResponse>();
            if(null == response)
            {
                return;
            }

            if(MsgWelfare.ShowErrorMsgIfErrorCode(response.ret_code))
            {
                return;
            }

            Singleton<WelfareManager>.GetInstance().RefreshReSignInData(response); 
        }

        public static void OnDailySignRegetResponse(ref BitMemStream msg)
        {
            PBMsgDailySignVipRewardResponse response = msg.ReadPB<PBMsgDailySignVipRewardResponse>();
            if(null == response)
            {
                return;
            }

            if(MsgWelfare.ShowErrorMsgIfErrorCode(response.ret_code))
            {
                return;
            }

            // VIP re-get results go to their own refresh method, separate from the first-time
            // daily sign result.
            Singleton<WelfareManager>.GetInstance().RefreshReGetSignInData(response);
        }

        public static void OnOnlineAwardResponse(ref BitMemStream msg)
        {
            
        }

        public static void OnNotify(ref BitMemStream msg)
        {
            // The sign notice carries no result code, so only a null decode is rejected before the
            // refresh.
            PBMsgSignInfo info = msg.ReadPB<PBMsgSignInfo>();
            if(null == info)
            {
                return;
            }
            Singleton<WelfareManager>.GetInstance().OnRefreshNotify(info);
        }

        public static void KitchenDataResponse(ref BitMemStream msg)
        {
            PBMsgAddEnergyInfoResponse response = msg.ReadPB<PBMsgAddEnergyInfoResponse>();
            if(null == response)
            {
                return;
            }

            // The info response carries no result code, so its status is applied directly.
            Singleton<WelfareManager>.GetInstance().OnRefreshKitchenData(response.status);
        }

        public static void OnMealResponse(ref BitMemStream msg)
        {
            PBMsgAddEnergyResponse response = msg.ReadPB<PBMsgAddEnergyResponse>();
            if(null == response)
            {
                return;
            }

            // The meal and purchase responses name the field retCode rather than ret_code, but the
            // same helper checks them.
            if (MsgWelfare.ShowErrorMsgIfErrorCode(response.retCode))
            {
                return;
            }


            Singleton<WelfareManager>.GetInstance().OnRefreshKitchenData(response.status);
        }

        public static void OnEnergyBuyResponse(ref BitMemStream msg)
        {
            PBMsgVIPAddEnergyResponse response = msg.ReadPB<PBMsgVIPAddEnergyResponse>();
            if (null == response)
            {
                return;
            }

            if (MsgWelfare.ShowErrorMsgIfErrorCode(response.retCode))
            {
                return;
            }
        }

		static public void OnLoginGiftStatusNotice(ref BitMemStream msg)
		{
			PBMsgLoginGiftsRewardStatusNotice response = msg.ReadPB<PBMsgLoginGiftsRewardStatusNotice>();
			if (null == response)
			{
				return;
			}

			// Only the status_info part of the notice is handed on.
			Singleton<WelfareManager>.GetInstance().LoginGiftNotice(response.status_info);
		}

		static public void OnLoginGiftGetRewardResponse(ref BitMemStream msg)
		{
			PBMsgGetLoginGiftsResponse response = msg.ReadPB<PBMsgGetLoginGiftsResponse>();
			if (null == response)
			{
				return;
			}

			if (MsgWelfare.ShowErrorMsgIfErrorCode(response.ret_code))
			{
				return;
			}

			// The success call passes no data from the response; WelfareManager is only told that
			// the draw succeeded.
			Singleton<WelfareManager>.GetInstance().ResponseLoginGiftDrawReward();
		}

        /// <summary>
        /// Sends the NPC entity id; the reply handler reads back npc_entity and npc_groupid.
        /// </summary>
        public static void SendWestRegionNpcInfo(ulong entityId)
        {
            PBWestRegionNPCInfoRequest pbRequest = new PBWestRegionNPCInfoRequest();
            pbRequest.npc_entity = entityId;
            SendToServer(EDalrotecMessageId.MSG_WestRegionNPCInfo_Request, pbRequest);
        }

        /// <summary>
        /// This is an instance method, unlike the static handlers above, so it is bound to the
        /// MsgWelfare instance that ran RegisterMessageHandler.
        /// </summary>
        private void OnWestRegionNpcInfoResponse(ref BitMemStream msg)
        {
            PBWestRegionNPCInfoResponse resp = msg.ReadPB<PBWestRegionNPCInfoResponse>();
            if (null == resp)
            {
                return;
            }
            if (ShowErrorMsgIfErrorCode(resp.ret_code))
            {
                return;
            }

            ClientEvent pEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEWestRegionNpcInfoResponse);
            if (null != pEvent)
            {
                // Parameters are appended entity first, then group id, so listeners of
                // GEWestRegionNpcInfoResponse must read them in that order.
                pEvent.AddParameter(resp.npc_entity);
                pEvent.AddParameter(resp.npc_groupid);
            }
            
        }

        public static void SendWestRegionEnter(ulong entityId)
        {
            PBWestRegionEnterRequest pbRequest = new PBWestRegionEnterRequest();
            pbRequest.npc_entity = entityId;
            SendToServer(EDalrotecMessageId.MSG_WestRegionEnter_Request, pbRequest);
        }

        private void OnWestRegionEnterResponse(ref BitMemStream msg)
        {
            PBWestRegionEnterResponse resp = msg.ReadPB<PBWestRegionEnterResponse>();
            if (null == resp)
            {
                return;
            }
            // The enter reply is checked only for a failure code, which is shown unless shielded.
            if (ShowErrorMsgIfErrorCode(resp.ret_code))
            {
                return;
            }
        }


        /// <summary>
        /// ShowErrorMsgIfErrorCode
        /// </summary>
        /// <param name="code"></param>
        static private bool ShowErrorMsgIfErrorCode(int code)
        {
            // Returns true for every code except 1, and callers return when it is true. For
            // example, code 7 with "7" listed in Setting.ShieldMessageCode shows nothing yet still
            // returns true; an unlisted code 7 shows its message and returns true.
            if (1 != code)
            {
                if (!IsInShieldMessageCode(code))
                {
                    MessageCodeMgr.Instance.ShowMessage(code.ToString());
                }
                
                return true;
            }
            return false;
        }

        static private bool IsInShieldMessageCode(int code)
        {
            // A null list means nothing is shielded; codes are compared by their text form through
            // Contains.
            if (null == Setting.ShieldMessageCode || !Setting.ShieldMessageCode.Contains(code.ToString()))
            {
                return false;
            }

            return true;
        }

    }
}
