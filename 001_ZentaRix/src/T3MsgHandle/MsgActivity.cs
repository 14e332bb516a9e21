/*
 * Routes activity-related server traffic between the client's network layer and its gameplay
 * managers. RegisterMessageHandler binds string message names and EDalrotecMessageId values to
 * handler methods. The static Send methods fill a request object and pass it to SendToServer under
 * the matching _Request or _Report id. Most handlers decode the body with ReadPB, return quietly
 * or log on a null result, and show any failing ret_code through MessageCodeMgr. Successful
 * payloads go to a singleton manager or are raised as a ClientEventManager event. The few
 * bit-stream senders share the MsgClient.mOutMsg buffer: they reset it, push the message name,
 * write fields in a fixed order, and call PushToServer only if the name was accepted.
 */
using FenteDex;
using Common;
using T3StringManager;
using T3Network;

using T3MsgHandle;

using UnityEngine;
using ZentaRix;


namespace T3MsgHandle
{
	/// <summary>
	/// Declares no fields. Each handler reads only its incoming stream and calls singleton
	/// managers, so declaring a handler static or as an instance method makes no difference to what
	/// it does.
	/// </summary>
	class MsgActivity : MsgSuperFather
	{
        /// <summary>
        /// Does no setup. Handlers are bound only when RegisterMessageHandler runs.
        /// </summary>
        public MsgActivity()
		{
            
        }

		/// <summary>
		/// Each message name or id maps to one handler. String names use the bit-stream format,
		/// which is read field by field. EDalrotecMessageId ids carry protobuf bodies, which are
		/// read with ReadPB.
		/// </summary>
		public override void RegisterMessageHandler()
		{
            // Bit-stream handler. ImpulseTeamPVEOK reads a uint and then, depending on version, a
            // bool. The server must write those fields in that same order.
            AddMessageHandler("PVE:ASK_MATCH_SUCCESS", ImpulseTeamPVEOK);

			// The handler bound here has an empty body, so this message is accepted and its bytes
			// are never read.
			AddMessageHandler( "USER:FEST_RECEIVED", ImpulseReciveFest );
			// This handler and the next one pass the stream by ref to ClientEventExManager, which
			// performs the field reads itself.
			AddMessageHandler( "EVENTS:OPENED_EVENTS", ImpulseOpenedEvents );
			AddMessageHandler( "EVENTS:EVENT_INFO", ImpulseEventInfo );

			// Each response id below is answered by a handler in this class. The matching request
			// normally goes out from a static Send method that uses the paired _Request id.
			AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Callfriend_Response, OnCallFriendResponse);
			AddDalrotecMessageHandler(EDalrotecMessageId.MSG_ActivityTeamList_Response, OnTeamListResponse);
			AddDalrotecMessageHandler(EDalrotecMessageId.MSG_QuickBuildTeam_Response, OnQuickTeamResponse);
			// Reward claims are answered with the same PBEventLivenessInfoResponse type as the
			// info request at MSG_EventLivenessInfo_Response. Both handlers end in the same
			// ActivityManager call.
			AddDalrotecMessageHandler(EDalrotecMessageId.MSG_EventLivenessGetReward_Response, OnLivenessGetRewardResponse);

            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_EventJuBaoPenState_Response, OnTreausreBowlStatusResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_EventPurchaseJuBaoPen_Response, OnTreausreBowlPurchaseResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_EventGetJuBaoPenGift_Response, OnTreausreBowlGiftResponse);
            // On success, ResponseBuyEquipDungeonTimes raises GEActiveDungeonTimeChange carrying
            // the price, rather than calling a manager.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_DungeonListBuyEnterTimes_Response, ResponseBuyEquipDungeonTimes);


            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_EventLivenessInfo_Response, ResponseLivenessAwardInfoRequest);
			// Notice ids mark server pushes. Their handlers skip the ret_code check that the
			// response handlers perform.
			AddDalrotecMessageHandler(EDalrotecMessageId.MSG_ActivityEntry_Notice, ActivityEntryInfoNotice);
			AddDalrotecMessageHandler(EDalrotecMessageId.MSG_NewCharacter_Notice, NewServerNotice);
			AddDalrotecMessageHandler(EDalrotecMessageId.MSG_EventWisdomQuestOpen_Notice, QuestionOpenPopup);

			// Tower handlers behave differently from one another. The info response passes
			// tower_info to CClimbTowerManager. Award and reset responses only surface errors. The
			// end notice passes the win flag. The enter response stores the layer.
			AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TowerInfo_Response, ClimpTowerInfoNotice);
			AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TowerGetStageAward_Response, ClimpTowerGetStageAwardResponse);
			AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TowerReset_Response, ClimpTowerResetTimeResponse);
			AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TowerDungeonEnd_Notice, ClimpTowerDungeonEndResponse);
			AddDalrotecMessageHandler(EDalrotecMessageId.MSG_EnterTower_Response, ClimpTowerEnterResponse);

            // OnApplyTeamResponse raises GERefreshMatchTeam whether or not the server reports
            // success.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_ApplyTeam_Response, OnApplyTeamResponse);

            // The get response only shows errors. Offline-experience data reaches
            // COfflineExpManager through the notice registered on the next line.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_OfflineExp_Get_Response, OnOfflineExpResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_OfflineExp_Notice, OnOfflineExpNotice);

            // The same handler is bound to both the response and the notice id. A requested answer
            // and a server push therefore update ActivityManager in the same way.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_ActFireworksInfo_Response, OnSpringActResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_ActFireworksInfo_Notice, OnSpringActResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_GateActStatus_Notice, OnActStateTipNotice);

            // The three shop handlers check ret_code. Two of them also check that the nested
            // payload is present before they forward anything.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_ExchangeShop_Ex_Response, OnExchangeShopResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_ExchangeShop_Info_Response, OnExchangeShopInfoResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_ExchangeShop_List_Response, OnExchangeShopListResponse);

            // This id ends in _Response, but its handler works like a notice: it checks only for a
            // null decode, not ret_code.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Channel_QQ_Get_Reward_List_Response, OnQQGetRewardListNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Channel_QQ_Get_Reward_Response, OnQQGetRewardResponse);

            // The three newcomer-fund responses check ret_code. The two sync notices below are
            // passed straight to NewComerFoundationManager.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_NewRoleAct_GetState_Response, OnNewComerFoundationStatusResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_NewRoleAct_Buy_Response, OnNewComerFoundationPurchaseResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_NewRoleAct_GetReward_Response, OnNewComerFoundationGetGiftResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_NewRoleAct_SyncInfo_Notice, OnGetNewComerFoundationStatusNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_NewRoleAct_SyncActData_Notice, OnGetNewComerFoundationContentNotice);

            // The status response and the relive notice both store wild_status. After that, the
            // response refreshes the boss list, while the notice updates map info and the red
            // point.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_WildActStatus_Response, OnWildActStatusResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_WildActStatus_Notice, OnWildActStatusNotice);

            // Only switches the WildBoss state tip. No boss data is stored.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanWildState_Notice, OnWildBosStatusNotice);

            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_ChargeRegressInfo_Notice, OnChargeRegressInfoNotice);

            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_EventLotteryResponse, OnLotteryResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_EventLotteryGoodItemNotice, OnLotteryGoodItemResponse);

            // Each pet PvE and PvP handler below has the same shape: null check with log, ret_code
            // check, then a single CPetBattleManager call.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetPVEBattleInfo_Response, OnPetBattlePvEResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_GetBattlePetList_Response, OnPetBattleListResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SetPetBattleArray_Response, OnPetFormationResponse);

            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetPVPBattleInfo_Response, OnPetBattlePvPResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_FlushPetPvPMatchInfo_Response, OnPetPvPMatchInfoResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_BattleRecord_Response, OnPetPvPRecordResponse);

            // Only the info response and the enter-dungeon notice for couple PvP are bound here.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Couplepvp_ActInfo_Response, OnCouplePvPResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Couplepvp_EnterDungeon_Notice, OnCouplePvPEnterNotice);

            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_FestActivity_Notice, OnFestActivityNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_ClientBtnInfo_Notice, OnNpcBtnNoticeNotice);
            // The one-arm bandit handlers are instance methods. Unlike most handlers here, they
            // also return early when the stream itself is null.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_OnearmBandit_Bless_Response, OnOnearmBanditBlessResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_OnearmBandit_Reward_Response, OnOnearmBanditRewardResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_OnearmBandit_Record_Notice, OnOnearmBanditRecordNotice);

            // Guest binding info arrives only as a notice. SendIngoreBindVipPlayerReport is the
            // outgoing side.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_BindVip_Status_Notice, OnBindVipPlayerActNotice);
        }

        /// <summary>
        /// Checks the stream and then the decoded notice, returning silently on either null.
        /// Because this is a notice there is no ret_code to check, and charge_info is stored as
        /// received.
        /// </summary>
        void OnChargeRegressInfoNotice(ref BitMemStream msg)
        {
            if (null == msg)
            {
                return;
            }
            PBMsgChargeRegressNotice res = msg.ReadPB<PBMsgChargeRegressNotice>();
            if (null == res)
            {
                return;
            }
            ActivityManager.GetInstance().SetChargeRegressInfo(res.charge_info);
        }

        /// <summary>
        /// Sent under a _Report id. RegisterMessageHandler binds no reply id for it.
        /// </summary>
        public static void SendIgnoreChargeRegress(uint actid)
        {
            PBMsgIngoreChargeRegressReport reqMsg = new PBMsgIngoreChargeRegressReport();
            reqMsg.act_id = actid;
            SendToServer<PBMsgIngoreChargeRegressReport>(EDalrotecMessageId.MSG_IgnoreChargeRegress_Report, reqMsg);
        }

        /// <summary>
        /// The request body has no fields. The answer arrives at OnWildActStatusResponse.
        /// </summary>
        public static void SendWildActStatusRequest()
        {
            PBMsgWildActStatusRequest reqMsg = new PBMsgWildActStatusRequest();
            SendToServer<PBMsgWildActStatusRequest>(EDalrotecMessageId.MSG_WildActStatus_Request, reqMsg);
        }

        /// <summary>
        /// Performs no ret_code check: any decoded response is accepted. Status is stored before
        /// RefreshBossList is requested.
        /// </summary>
        void OnWildActStatusResponse(ref BitMemStream strm)
        {
            PBMsgWildActStatusResponse res = strm.ReadPB<PBMsgWildActStatusResponse>();
            if (null == res)
            {
                return;
            }
            ActivityManager.GetInstance().SetWildBossStatusData(res.wild_status);
            ActivityManager.GetInstance().RefreshBossList();
        }

        /// <summary>
        /// Decodes PBMsgWildBossReliveNotice even though the id is WildActStatus_Notice. Its
        /// wild_status field drives three ActivityManager steps in order: store, map flush, red
        /// point.
        /// </summary>
        void OnWildActStatusNotice(ref BitMemStream strm)
        {
            PBMsgWildBossReliveNotice notice = strm.ReadPB<PBMsgWildBossReliveNotice>();
            if (null == notice)
            {
                return;
            }
            ActivityManager.GetInstance().SetWildBossStatusData(notice.wild_status);
            ActivityManager.GetInstance().FlushMapInfo(notice.wild_status);
            ActivityManager.GetInstance().SetWildBossRedPoint();
        }

        void OnWildBosStatusNotice(ref BitMemStream strm)
        {
            PBMsgSpanWildBossStateNotice notice = strm.ReadPB<PBMsgSpanWildBossStateNotice>();
            if (notice == null)
            {
                return;
            }
            // Only eActivity_Open shows the tip, and any other status hides it.
            // StateTipStatus.Open is passed in both cases, so only the bool decides visibility.
            bool show = notice.status == PBEActivityStatus.eActivity_Open ? true : false;
            StateTipManager.GetInstance().ChangeState(show, StateTipType.WildBoss, StateTipStatus.Open);
        }

        /// <summary>
        /// PBEmpty carries no fields. The reply is handled by ResponseLivenessAwardInfoRequest.
        /// </summary>
        public static void SendLivenessAwardInfoRequest()
		{
			PBEmpty req = new PBEmpty();
			SendToServer<PBEmpty>(EDalrotecMessageId.MSG_EventLivenessInfo_Request, req);
		}

		public static void ResponseLivenessAwardInfoRequest(ref BitMemStream msg)
		{
			PBEventLivenessInfoResponse res = msg.ReadPB<PBEventLivenessInfoResponse>();
			if (res == null)
			{
				Debug.LogError("PBEventLivenessInfoResponse == null");
				return;
			}

			// A non-success code is passed to ShowMessage as its decimal text (a code of 12
			// becomes "12") and stops processing. ActivityManager is only updated on success.
			if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
			{
                Singleton<MessageCodeMgr>.Instance.ShowMessage(res.ret_code.ToString());
				return;
			}

			ActivityManager.GetInstance().ResponseLivenessAwardInfo(res);
		}

		/// <summary>
		/// Forwards the activity_entries list to ActivityManager. This handler has no null or
		/// ret_code check.
		/// </summary>
		public static void ActivityEntryInfoNotice(ref BitMemStream msg)
		{
			PBMsgActivityEntryInfoNotice res = msg.ReadPB<PBMsgActivityEntryInfoNotice>();
			ActivityManager.GetInstance().ActivityEntryInfoNotice(res.activity_entries);
		}

        /// <summary>
        /// is_show drives the NewServer tip directly. A null decode changes nothing.
        /// </summary>
        static void NewServerNotice(ref BitMemStream msg)
        {
            PBMsgNewCharacterNotice notice = msg.ReadPB<PBMsgNewCharacterNotice>();
            if (null != notice)
            {
                StateTipManager.GetInstance().ChangeState(notice.is_show, StateTipType.NewServer, StateTipStatus.Open);
            }
        }

        /// <summary>
        /// Prompts the player only in the main city, wild, or BianJing scene play types. In any
        /// other scene the notice is dropped without a prompt.
        /// </summary>
        public static void QuestionOpenPopup(ref BitMemStream msg)
        {
            PBMsgWisdomQuestOpenNotice notice = msg.ReadPB<PBMsgWisdomQuestOpenNotice>();
            if (null == notice)
            {
                return;
            }
            // The play type is looked up from the client's current MapID, so the decision follows
            // the map the player is on when the notice arrives.
            PBEScenePlayType curPlayType = CMapManager.GetInstance().GetScenePlayType(GameClient.GetInstance().MapID);
            if (curPlayType == PBEScenePlayType.eSPT_MainCity ||
                curPlayType == PBEScenePlayType.eSPT_Wild ||
                curPlayType == PBEScenePlayType.esPT_BianJing)
            {
                // If question_panel is already open, no confirmation is raised, which avoids
                // prompting a player who is already answering.
                if (GameUIManager.instance.IsPanelVisible("question_panel")) return;
                // The warning text and the OnAffirmed callback are set on AffrimManager before
                // affirm_panel is shown. Confirming opens question_panel through the lambda.
                AffrimManager.GetInstance().WarningWords = StringManagerParser.instance().GetStaticStringVal("QuestionActivityOpen");
                AffrimManager.GetInstance().OnAffirmed = () => 
                {
                    GameUIManager.instance.ShowWindow("question_panel");
                };
                GameUIManager.instance.ShowWindow("affirm_panel");
            }

        }

        /// <summary>
        /// index is sent unchanged as reward_id. The reply is decoded as a full liveness info
        /// response.
        /// </summary>
        public static void SendLivenessGetAward(int index)
        {
            PBEventLivenessGetRewardRequest req = new PBEventLivenessGetRewardRequest();
            req.reward_id = index;
            SendToServer<PBEventLivenessGetRewardRequest>(EDalrotecMessageId.MSG_EventLivenessGetReward_Request, req);
        }

        /// <summary>
        /// Reuses PBEventLivenessInfoResponse and ActivityManager.ResponseLivenessAwardInfo, so a
        /// successful claim refreshes liveness data through the same path as an info request.
        /// </summary>
        public static void OnLivenessGetRewardResponse(ref BitMemStream msg)
        {
            PBEventLivenessInfoResponse res = msg.ReadPB<PBEventLivenessInfoResponse>();
            if (res == null)
            {
                Debug.LogError("PBEventLivenessInfoResponse == null");
                return;
            }

            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.Instance.ShowMessage(res.ret_code.ToString());
                return;
            }

            ActivityManager.GetInstance().ResponseLivenessAwardInfo(res);

        }


        //发送爬塔副本信息请求
        public static void SendClimpTowerInfoRequest()
        {
            PBTowerInfoRequest req = new PBTowerInfoRequest();
            SendToServer<PBTowerInfoRequest>(EDalrotecMessageId.MSG_TowerInfo_Request, req);

        }
        //接收爬塔副本信息
        public void ClimpTowerInfoNotice(ref BitMemStream msg)
        {
            // No ret_code check. Any decoded response passes its tower_info to CClimbTowerManager.
            PBTowerInfoResponse res = msg.ReadPB<PBTowerInfoResponse>();
            if (res == null)
            {
                Debug.LogError("PBTowerInfoResponse == null");
                return;
            }

            CClimbTowerManager.GetInstance().ResponseClimbTowerInfo(res.tower_info);
        }

        //领取爬塔副本奖励
        public static void SendGetClimpTowerStageAward(PBETowerDifficulty difficulty, int layer)
        {
            // difficulty and layer together name the stage whose award is claimed.
            PBTowerGetStageAwardRequest req = new PBTowerGetStageAwardRequest();
            req.difficulty = difficulty;
            req.layer = layer;
            SendToServer<PBTowerGetStageAwardRequest>(EDalrotecMessageId.MSG_TowerGetStageAward_Request, req);
        }

        public void ClimpTowerGetStageAwardResponse(ref BitMemStream msg)
        {
            PBTowerGetStageAwardResponse res = msg.ReadPB<PBTowerGetStageAwardResponse>();
            if (res == null)
            {
                Debug.LogError("PBTowerResetResponse == null");
                return;
            }

            // Only failures are acted on. A successful award response changes no client state in
            // this handler.
            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.Instance.ShowMessage(res.ret_code.ToString());
                return;
            }
        }

        //重置爬塔副本
        public static void SendClimpTowerResetTime(PBETowerDifficulty difficulty)
        {
            // Only the difficulty is sent. The reset applies to that difficulty as a whole, not to
            // a layer.
            PBTowerResetRequest req = new PBTowerResetRequest();
            req.difficulty = difficulty;
            SendToServer<PBTowerResetRequest>(EDalrotecMessageId.MSG_TowerReset_Request, req);
        }

        public void ClimpTowerResetTimeResponse(ref BitMemStream msg)
        {
            PBTowerResetResponse res = msg.ReadPB<PBTowerResetResponse>();
            if (res == null)
            {
                Debug.LogError("PBTowerResetResponse == null");
                return;
            }

            // As with the award response, success leaves client state untouched here. Only a
            // failing code is shown.
            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.Instance.ShowMessage(res.ret_code.ToString());
                return;
            }
        }

        //进入爬塔副本
        public static void SendEnterClimbTower(PBETowerDifficulty difficulty, int layer, bool isAuto)
        {
            // isAuto is sent as auto_next. layer and difficulty select where the player enters.
            PBEnterTowerRequest req = new PBEnterTowerRequest();
            req.layer = layer;
            req.difficulty = difficulty;
            req.auto_next = isAuto;

            SendToServer<PBEnterTowerRequest>(EDalrotecMessageId.MSG_EnterTower_Request, req);

        }

        /// <summary>
        /// A notice, so no ret_code is checked. Only is_win is passed on, to
        /// CClimbTowerManager.TowerDungeonEndResponse.
        /// </summary>
        public static void ClimpTowerDungeonEndResponse(ref BitMemStream msg)
        {
            PBTowerDungeonEndNotice res = msg.ReadPB<PBTowerDungeonEndNotice>();
            if (res == null)
            {
                Debug.LogError("PBTowerResetResponse == null");
                return;
            }

            CClimbTowerManager.GetInstance().TowerDungeonEndResponse(res.is_win);
        }

        public static void ClimpTowerEnterResponse(ref BitMemStream msg)
        {
            PBEnterTowerResponse res = msg.ReadPB<PBEnterTowerResponse>();
            if (res == null)
            {
                Debug.LogError("PBTowerResetResponse == null");
                return;
            }

            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.Instance.ShowMessage(res.ret_code.ToString());
                return;
            }


            // On success the reply's layer is written straight into CClimbTowerManager's public
            // m_CurTowerLayer field, without a method call.
            CClimbTowerManager.GetInstance().m_CurTowerLayer = res.layer;

        }

        /// <summary>
        /// Builds the same PBApplyTeamRequire body as SendApplyTeamRequest. Only the message id
        /// differs: MSG_ForceApplyTeam_Request.
        /// </summary>
        public static void SendApplyTeamRequestEx(uint teamId)
        {
            PBApplyTeamRequire req = new PBApplyTeamRequire();
            req.team_Id = teamId;
            SendToServer<PBApplyTeamRequire>(EDalrotecMessageId.MSG_ForceApplyTeam_Request, req);
        }

        public static void SendApplyTeamRequest(uint teamId)
        {
            PBApplyTeamRequire req = new PBApplyTeamRequire();
            req.team_Id = teamId;
            SendToServer<PBApplyTeamRequire>(EDalrotecMessageId.MSG_ApplyTeam_Request, req);
        }

        /// <summary>
        /// sheetId selects what the team is built for. The reply arrives at OnQuickTeamResponse.
        /// </summary>
        public static void SendQuickTeamRequest(uint sheetId)
        {
            PBQuickBuildTeamRequire req = new PBQuickBuildTeamRequire();
            req.sheet_id = sheetId;
            SendToServer<PBQuickBuildTeamRequire>(EDalrotecMessageId.MSG_QuickBuildTeam_Request, req);
        }

        /// <summary>
        /// Performs no null or ret_code check. The decoded object, even a null one, is attached to
        /// the GEQuickTeam event. If AddEvent returns null, no parameter is added.
        /// </summary>
        public static void OnQuickTeamResponse(ref BitMemStream msg)
        {
            PBQuickBuildTeamResponse res = msg.ReadPB<PBQuickBuildTeamResponse>();
            ClientEvent evt = ClientEventManager.GetInstance().AddEvent(GameEventID.GEQuickTeam);
            if (null != evt) evt.AddParameter(res);
        }

        /// <summary>
        /// A failing code is shown, and GERefreshMatchTeam is still raised afterwards, so listeners
        /// refresh after both success and failure. A null decode raises nothing.
        /// </summary>
        public static void OnApplyTeamResponse(ref BitMemStream msg)
        {
            PBApplyTeamResponse res = msg.ReadPB<PBApplyTeamResponse>();
            if (res != null)
            {
                if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
                {
                    Singleton<MessageCodeMgr>.Instance.ShowMessage(res.ret_code.ToString());
                }

                //刷新状态
                ClientEventManager.GetInstance().AddEvent(GameEventID.GERefreshMatchTeam);
            }
        }

        /// <summary>
        /// sheetId is sent as sheet_id. The reply is handled by OnCallFriendResponse.
        /// </summary>
        public static void SendCallFriendRequest(uint sheetId)
        {
            PBCallFriendRequire req = new PBCallFriendRequire();
            req.sheet_id = sheetId;
            SendToServer<PBCallFriendRequire>(EDalrotecMessageId.MSG_Callfriend_Request, req);
        }

        public static void OnCallFriendResponse(ref BitMemStream msg)
        {
            PBCallFriendResponse res = msg.ReadPB<PBCallFriendResponse>();
            if (res == null)
            {
                return;
            }

            // This reply carries its code in result rather than ret_code. On success, the
            // localized "callfriendinfo" string is shown with ShowMsgText instead of a code
            // message.
            if (res.result != (int)PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.Instance.ShowMessage(res.result.ToString());
            }

            else
            {
                string ShowTips = StringManagerParser.instance().GetStaticStringVal("callfriendinfo");
                Singleton<MessageCodeMgr>.Instance.ShowMsgText(ShowTips);
            }
        }

        /// <summary>
        /// The request has no fields set. The reply handler never reads the reply body.
        /// </summary>
        public static void SendTeamListRequest()
        {
            PBActivityTeamListRequest req = new PBActivityTeamListRequest();
            SendToServer<PBActivityTeamListRequest>(EDalrotecMessageId.MSG_ActivityTeamList_Request, req);
        }

        /// <summary>
        /// The response body is not decoded. The handler only raises GETeamList.
        /// </summary>
        public static void OnTeamListResponse(ref BitMemStream msg)
        {
            ClientEventManager.GetInstance().AddEvent(GameEventID.GETeamList);
        }

        public static void ImpulseTeamPVEOK( ref BitMemStream impulse )
		{
			// Defaults matter: if the version gate below skips the read, isCanCel stays false.
			uint sheetID = 0;
			bool isCanCel = false;

			impulse.Serial( ref sheetID );
			
            // The cancel flag is read only when Impulse.gs.ver is at least Impulse.s2g_Ver. Below
            // that, the stream ends after sheetID, the tip's show flag is false, and
            // TeamPvEManager gets false.
            if (Impulse.gs.ver >= Impulse.s2g_Ver)
                impulse.Serial(ref isCanCel);

			Singleton<TeamPvEManager>.GetInstance().OnApplyTeamPvEOK(sheetID, isCanCel);
            // isCanCel is passed as the show flag of the MultiPveActivity tip in Matching state,
            // tagged with sheetID. For example, sheetID 7 with flag true shows the matching tip
            // for sheet 7.
            StateTipManager.GetInstance().ChangeState(isCanCel, StateTipType.MultiPveActivity, StateTipStatus.Matching, sheetID);
		}

		public static void ImpulseReciveFest( ref BitMemStream impulse )
		{
		}

		public static void ImpulseOpenedEvents( ref BitMemStream impulse )
		{
			Singleton<ClientEventExManager>.GetInstance().OnImpulseOpendEvents(ref impulse);
		}

		public static void ImpulseEventInfo( ref BitMemStream impulse )
		{
			Singleton<ClientEventExManager>.GetInstance().OnImpulseEventInfo(ref impulse);
		}

		/// <summary>
		/// Sends a name-only message with no payload. If the name is not found in
		/// GenericXmlMsgHeaderManager, nothing is sent and nothing is logged.
		/// </summary>
		public static void RequireFestInfo()
		{
			// MsgClient.mOutMsg is a shared outgoing stream. It is reset here before the header
			// name is pushed into it.
			BitMemStream impulse = MsgClient.mOutMsg;
			impulse.Reset();
			if( Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream( "USER:REQUIRE_FEST", ref impulse ) )
			{
				PushToServer( impulse );
			}
		}

		public static void SendCancleTeamPvE(uint sheetId)
		{
			BitMemStream impulse = MsgClient.mOutMsg;
			impulse.Reset();
			string handleName = "PVE:CANCLE_MATCH";
			// sheetId is written only after the name header is accepted. If the name is unknown,
			// the message is logged and not sent.
			if (Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("PVE:CANCLE_MATCH", ref impulse))
			{
				impulse.Serial(ref sheetId);
				PushToServer(impulse);
			}
			else
			{
				Debug.Log("Msg definition:" + handleName + " does not exist.");
			}
		}

		public static void SendJoinActivityRequest( uint sheetId, int state )
		{
			PBJoinActivity_Request req = new PBJoinActivity_Request();
			req.sheetId = sheetId;
			// state is cast from int to uint. A negative state wraps: -1 is sent as 4294967295.
			req.arg1 = (uint)state;
			SendToServer<PBJoinActivity_Request>(EDalrotecMessageId.MSG_EventJoinActivity_Request, req);
		}

		/// <summary>
		/// Carries no fields. This sender has no matching response handler bound in this class.
		/// </summary>
		public static void SendJoinBattleRequest()
		{
			PBBattlefieldMatchRequest req = new PBBattlefieldMatchRequest();
			SendToServer<PBBattlefieldMatchRequest>(EDalrotecMessageId.MSG_BtlMatch_Request, req);
		}

		/// <summary>
		/// Bit-stream sender. After the name header it writes a byte type, a uint sheetId, and a
		/// byte times, in that order. The receiver must read the same widths in the same order.
		/// </summary>
		public static void BugActivityTimes(byte type, uint sheetId, byte times)
		{
			MsgClient.mOutMsg.Reset();

			// This is the same shared stream that was just reset. Taking the local reference after
			// Reset still refers to the reset buffer.
			BitMemStream bitMemSerial = MsgClient.mOutMsg;
			if (Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("PVE:BUY_TIMES", ref bitMemSerial ))
			{
				bitMemSerial.Serial(ref type);
				bitMemSerial.Serial(ref sheetId);
				bitMemSerial.Serial(ref times);

				PushToServer(bitMemSerial);
			}
		}

        public static void RequestBuyEquipDungeonTimes(uint sheetId)
        {
            var req = new PBMsgDungeonListBuyEnterTimesRequest();
            req.sheet_id = sheetId;

            SendToServer<PBMsgDungeonListBuyEnterTimesRequest>(EDalrotecMessageId.MSG_DungeonListBuyEnterTimes_Request, req);
        }

        public static void ResponseBuyEquipDungeonTimes(ref BitMemStream impulse)
        {
            var res = impulse.ReadPB<PBMsgDungeonListBuyEnterTimesResponse>();
            if (res == null)
            {
                return;
            }
            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(res.ret_code.ToString());
                return;
            }else
            {

                // On success, only the price is published, as the GEActiveDungeonTimeChange
                // parameter. If AddEvent returns null, the event carries no price.
                var evt = ClientEventManager.GetInstance().AddEvent(GameEventID.GEActiveDungeonTimeChange);
                if (evt != null)
                    evt.AddParameter(res.price);
            }
        }


        /// <summary>
        /// id is sent as card_id under MSG_GiftCard_Reward_Request. No reply handling is shown in
        /// this class.
        /// </summary>
        public static void GetVipCardGift(int id)
        {
            PBMsgGiftCardRewardRequest req = new PBMsgGiftCardRewardRequest();
            req.card_id = id;
            SendToServer<PBMsgGiftCardRewardRequest>(EDalrotecMessageId.MSG_GiftCard_Reward_Request, req);
        }

        public static void OnSummonBossStatusResponse(ref BitMemStream impulse)
        {
            PBSummonBossStatusResponse res = impulse.ReadPB<PBSummonBossStatusResponse>();

            if (null == res)
            {
                Debug.LogError("PBDungeonState == null");
                return;
            }

            // After the null check, the whole response is forwarded to SummonBossManager without a
            // ret_code check.
            SummonBossManager.GetInstance().OnSummonBossStatusResponse(res);
        }
		#region 离线经验相关

		// 离线经验立即加载
		public static void OnOfflineExpNotice(ref BitMemStream msg)
		{
			PBMsgOffExpNotice res = msg.ReadPB<PBMsgOffExpNotice>();

			if (null == res)
			{
				Debug.LogError("PBMsgOffExpNotice == null");
				return;
			}
			
			// The notice, not the get response, hands offline-experience data to
			// COfflineExpManager.ResponseOffExpInfo.
			COfflineExpManager.GetInstance().ResponseOffExpInfo(res);
		}

		public static void SendOfflineExpRequest(PBOfflineExpType offlineType)
		{
            PBMsgOffExpGetRequest req = new PBMsgOffExpGetRequest();
			// offlineType selects which offline-experience claim is requested.
			req.type = offlineType;
            SendToServer<PBMsgOffExpGetRequest>(EDalrotecMessageId.MSG_OfflineExp_Get_Request, req);
		}

		public static void OnOfflineExpResponse(ref BitMemStream msg)
		{
			PBMsgOffExpResponse res = msg.ReadPB<PBMsgOffExpResponse>();

			if (null == res)
			{
				Debug.LogError("PBMsgOffExpResponse == null");
				return;
			}

			// Only a failing code is shown. On success this handler does nothing further.
			if (res.ret_code != (int)PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.Instance.ShowMessage(res.ret_code.ToString());
                return;
            }
		}

		#endregion
		#region 节日活动

		public static void OnFestActivityNotice(ref BitMemStream msg)
		{
			PBMsgFestActivityNotice res = msg.ReadPB<PBMsgFestActivityNotice>();

			if (null == res)
			{
				Debug.LogError("PBMsgFestActivityNotice == null");
				return;
			}

            // Only fest_activity_list is passed on. A null decode is logged and dropped.
            ActivityManager.GetInstance().FestActivityNotice(res.fest_activity_list);
		}

		#endregion


        #region 聚宝盆
        public static void SendTreausreBowlStatus(uint actId)
        {
            // actId is the only field. The reply comes back as PBJuBaoPenState_Response.
            PBJuBaoPenState_Request req = new PBJuBaoPenState_Request();
            req.activity_id = actId;
            SendToServer<PBJuBaoPenState_Request>(EDalrotecMessageId.MSG_EventJuBaoPenState_Request, req);
        }


        public static void OnTreausreBowlStatusResponse(ref BitMemStream msg)
        {
            PBJuBaoPenState_Response res = msg.ReadPB<PBJuBaoPenState_Response>();
            if (null == res)
            {
                return;
            }
            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(res.ret_code.ToString());
                return;
            }

            // On success, the full state response goes to TreasureBowlManager's info method.
            TreasureBowlManager.GetInstance().OnTreasureBowlInfoResponse(res);
        }

        public static void SendTreausreBowlPurchase(uint actId, int tokenId)
        {
            PBJuBaoPenPurchase_Request req = new PBJuBaoPenPurchase_Request();
            req.activity_id = actId;
            // tokenId is sent as jbp_token together with the activity id.
            req.jbp_token = tokenId;
            SendToServer<PBJuBaoPenPurchase_Request>(EDalrotecMessageId.MSG_EventPurchaseJuBaoPen_Request, req);
        }

        public static void OnTreausreBowlPurchaseResponse(ref BitMemStream msg)
        {
            // Purchase replies are decoded with the same PBJuBaoPenState_Response type as the
            // status reply. Only the manager method called afterwards differs.
            PBJuBaoPenState_Response res = msg.ReadPB<PBJuBaoPenState_Response>();
            if (null == res)
            {
                return;
            }
            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(res.ret_code.ToString());
                return;
            }

            TreasureBowlManager.GetInstance().OnPurchaseResponse(res);
        }

        public static void SendTreausreBowlGift(uint actId, int tokenId, uint dayIndex)
        {
            PBJuBaoPenGetGift_Request req = new PBJuBaoPenGetGift_Request();
            req.activity_id = actId;
            req.jbp_token = tokenId;
            // dayIndex is sent as jbp_day. Together with the token, it picks the day whose gift is
            // claimed.
            req.jbp_day = dayIndex;
            SendToServer<PBJuBaoPenGetGift_Request>(EDalrotecMessageId.MSG_EventGetJuBaoPenGift_Request, req);
        }

        public static void OnTreausreBowlGiftResponse(ref BitMemStream msg)
        {
            PBJuBaoPenState_Response res = msg.ReadPB<PBJuBaoPenState_Response>();
            if (null == res)
            {
                return;
            }
            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(res.ret_code.ToString());
                return;
            }

            // Same response type again; here it is routed to OnGetRewardResponse.
            TreasureBowlManager.GetInstance().OnGetRewardResponse(res);
        }
        #endregion

        #region 新手基金

        /// <summary>
        /// The newcomer-fund activity id is a ulong here, while other activities in this class send
        /// uint ids.
        /// </summary>
        public static void SendNewComerFoundationStatusRequest(ulong actId)
        {
            PBMsgGetStateRequest req = new PBMsgGetStateRequest();
            req.activityid = actId;
            SendToServer<PBMsgGetStateRequest>(EDalrotecMessageId.MSG_NewRoleAct_GetState_Request, req);
        }

        public static void OnNewComerFoundationStatusResponse(ref BitMemStream msg)
        {
            PBMsgGetStateResponse res = msg.ReadPB<PBMsgGetStateResponse>();
            if (null == res)
            {
                return;
            }
            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(res.ret_code.ToString());
                return;
            }

            NewComerFoundationManager.GetInstance().OnNewComerFoundationStatusResponse(res);
        }

        public static void SendNewComerFoundationPurchase(ulong actId, uint idx)
        {
            PBMsgNewRoleCornBuy_Request req = new PBMsgNewRoleCornBuy_Request();
            req.activity_id = actId;
            // idx is sent as corn_id. The gift request reuses that same corn_id to name the
            // purchased item.
            req.corn_id = idx;
            SendToServer<PBMsgNewRoleCornBuy_Request>(EDalrotecMessageId.MSG_NewRoleAct_Buy_Request, req);
        }

        public static void OnNewComerFoundationPurchaseResponse(ref BitMemStream msg)
        {
            PBMsgNewRoleCornBuy_Response res = msg.ReadPB<PBMsgNewRoleCornBuy_Response>();
            if (null == res)
            {
                return;
            }
            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(res.ret_code.ToString());
                return;
            }

            NewComerFoundationManager.GetInstance().OnNewComerFoundationPurchaseResponse(res);
        }

        public static void SendNewComerFoundationGift(ulong actId, uint corn_id, uint dayIndex)
        {
            PBMsgNewRoleGetReward_Request req = new PBMsgNewRoleGetReward_Request();
            req.activity_id = actId;
            req.corn_id = corn_id;
            // dayIndex is sent as dayth together with the activity id and corn_id.
            req.dayth = dayIndex;
            SendToServer<PBMsgNewRoleGetReward_Request>(EDalrotecMessageId.MSG_NewRoleAct_GetReward_Request, req);
        }

        public static void OnNewComerFoundationGetGiftResponse(ref BitMemStream msg)
        {
            PBMsgNewRoleGetReward_Response res = msg.ReadPB<PBMsgNewRoleGetReward_Response>();
            if (null == res)
            {
                return;
            }
            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(res.ret_code.ToString());
                return;
            }

            NewComerFoundationManager.GetInstance().OnGetRewardResponse(res);
        }

        public static void OnGetNewComerFoundationContentNotice(ref BitMemStream msg)
        {
            // Notice content goes to NewComerFoundationManager without a null check.
            PBNewRoleCornActAll content = msg.ReadPB<PBNewRoleCornActAll>();
            NewComerFoundationManager.GetInstance().OnGetNewComerFoundationContent(content);
        }

        public static void OnGetNewComerFoundationStatusNotice(ref BitMemStream msg)
        {
            // The sync notice is passed to the same manager method name as the status response,
            // but it carries a PBMsgNewRoleRoleDataNotice instead of a PBMsgGetStateResponse.
            PBMsgNewRoleRoleDataNotice content = msg.ReadPB<PBMsgNewRoleRoleDataNotice>();
            NewComerFoundationManager.GetInstance().OnGetNewComerFoundationStatusResponse(content);
        }

        #endregion

        #region 兑换商店

        /// <summary>
        /// quantity defaults to 1, so callers that omit it exchange a single unit of goods_id in
        /// shop_id.
        /// </summary>
        public static void SendExchangeShopRequest(int goods_id, int shop_id, int quantity = 1)
        {
            PBMsgExchangeShopExRequest req = new PBMsgExchangeShopExRequest();
            req.goods_id = goods_id;
            req.shop_id = shop_id;
            req.quantity = quantity;
            SendToServer<PBMsgExchangeShopExRequest>(EDalrotecMessageId.MSG_ExchangeShop_Ex_Request, req);
        }

        public static void OnExchangeShopResponse(ref BitMemStream msg)
        {
            PBMsgExchangeShopExResponse res = msg.ReadPB<PBMsgExchangeShopExResponse>();
            if (null == res)
            {
                return;
            }
            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(res.ret_code.ToString());
                return;
            }
            // Even after a successful code, nothing is updated unless both exchange_item and its
            // tmpl_item are present.
            if (null == res.exchange_item || null == res.exchange_item.tmpl_item)
            {
                return;
            }
            CClientEventFactory.GetInstance().UpdateExchangeGoodItem(res.exchange_item);
        }

        /// <summary>
        /// shop_id defaults to 1 when the caller gives none.
        /// </summary>
        public static void SendExchangeShopInfoRequest(int shop_id = 1)
        {
            PBMsgExchangeShopInfoRequest req = new PBMsgExchangeShopInfoRequest();
            req.shop_id = shop_id;
            SendToServer<PBMsgExchangeShopInfoRequest>(EDalrotecMessageId.MSG_ExchangeShop_Info_Request, req);
        }

        public static void OnExchangeShopInfoResponse(ref BitMemStream msg)
        {
            PBMsgExchangeShopInfoResponse res = msg.ReadPB<PBMsgExchangeShopInfoResponse>();
            if (null == res)
            {
                return;
            }
            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(res.ret_code.ToString());
                return;
            }
            // A successful reply without exchange_shop is ignored rather than forwarded.
            if (null == res.exchange_shop)
            {
                return;
            }
            CClientEventFactory.GetInstance().PlushExchangeShopInfo(res.exchange_shop);
        }

        public static void SendExchangeShopListRequest()
        {
            PBMsgExchangeShopListRequest req = new PBMsgExchangeShopListRequest();
            SendToServer<PBMsgExchangeShopListRequest>(EDalrotecMessageId.MSG_ExchangeShop_List_Request, req);
        }

        public static void OnExchangeShopListResponse(ref BitMemStream msg)
        {
            PBMsgExchangeShopListResponse res = msg.ReadPB<PBMsgExchangeShopListResponse>();
            if (null == res)
            {
                return;
            }
            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(res.ret_code.ToString());
                return;
            }
            // The whole list response is handed to ExchangeShopManager only after the code check
            // passes.
            ExchangeShopManager.GetInstance().DisposeExchangeShopListResponse(res);
        }

        #endregion

        #region 腾讯活动

        public static void OnQQGetRewardListNotice(ref BitMemStream msg)
        {
            PBMsgQQGetRewardListNotice res = msg.ReadPB<PBMsgQQGetRewardListNotice>();
            if (null == res)
            {
                return;
            }
            // The decoded list goes to TencentActManager without any code check.
            TencentActManager.GetInstance().DisposeQQGetRewardListResponse(res);
        }

        public static void SendQQGetRewardRequest()
        {
            // The request has no fields set. The reply is handled by OnQQGetRewardResponse.
            PBMsgQQGetRewardRequest req = new PBMsgQQGetRewardRequest();
            SendToServer<PBMsgQQGetRewardRequest>(EDalrotecMessageId.MSG_Channel_QQ_Get_Reward_Request, req);
        }

        public static void OnQQGetRewardResponse(ref BitMemStream msg)
        {
            PBMsgQQGetRewardResponse res = msg.ReadPB<PBMsgQQGetRewardResponse>();
            if (null == res)
            {
                return;
            }
            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(res.ret_code.ToString());
                return;
            }
            TencentActManager.GetInstance().DisposeQQGetRewardResponse(res);
        }

        #endregion

        #region 转转转

        public static void SendDrawLotteryResquest(uint actId, int lotteryType)
        {
            PBMsgDrawLotteryRequest req = new PBMsgDrawLotteryRequest();
            req.act_id = actId;
            // lotteryType is sent as type alongside act_id.
            req.type = lotteryType;
            SendToServer<PBMsgDrawLotteryRequest>(EDalrotecMessageId.MSG_EventLotteryRequest, req);
        }

        public static void OnLotteryResponse(ref BitMemStream msg)
        {
            PBMsgDrwaLotteryResponse res = msg.ReadPB<PBMsgDrwaLotteryResponse>();

            if (null == res)
            {
                Debug.LogError("PBMsgDrwaLotteryResponse == null");
                return;
            }
            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(res.ret_code.ToString());
                return;
            }

            // On success, the draw result goes to CLotteryManager.DrawLotteryResponse. Failures
            // stop before that call.
            CLotteryManager.GetInstance().DrawLotteryResponse(res);
        }

        public static void OnLotteryGoodItemResponse(ref BitMemStream msg)
        {
            PBMsgDrawLotteryGoodItemNotice res = msg.ReadPB<PBMsgDrawLotteryGoodItemNotice>();
            if (null == res)
            {
                Debug.LogError("PBMsgDrawLotteryGoodItemNotice == null");
                return;
            }
            // A notice, so no ret_code is checked. Any decoded notice goes to
            // LotteryGoodItemNotice.
            CLotteryManager.GetInstance().LotteryGoodItemNotice(res);
        }

        #endregion

        #region PET

        public static void SendPetBattlePvERequest()
        {
            PBMsgPetPVEBattleInfoRequest req = new PBMsgPetPVEBattleInfoRequest();
            // The request has no fields set. The reply is handled by OnPetBattlePvEResponse.
            SendToServer<PBMsgPetPVEBattleInfoRequest>(EDalrotecMessageId.MSG_PetPVEBattleInfo_Request, req);

        }

        public static void OnPetBattlePvEResponse(ref BitMemStream msg)
        {
            PBMsgPetPVEBattleInfoResponse res = msg.ReadPB<PBMsgPetPVEBattleInfoResponse>();
            if (null == res)
            {
                Debug.LogError("PBMsgPetPVEBattleInfoResponse == null");
                return;
            }

            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.Instance.ShowMessage(res.ret_code.ToString());
                return;
            }

            CPetBattleManager.GetInstance().OnPetBattlePvEResponse(res);
        }

        public static void SendPetBattleListRequest(PBPetArrayType type)
        {
            PBMsgGetBattlePetListRequest req = new PBMsgGetBattlePetListRequest();
            // type chooses which pet array's battle list the server returns.
            req.pet_array_type = type;
            SendToServer<PBMsgGetBattlePetListRequest>(EDalrotecMessageId.MSG_GetBattlePetList_Request, req);

        }

        public static void OnPetBattleListResponse(ref BitMemStream msg)
        {
            PBMsgGetBattlePetListResponse res = msg.ReadPB<PBMsgGetBattlePetListResponse>();
            if (null == res)
            {
                Debug.LogError("PBMsgGetBattlePetListResponse == null");
                return;
            }

            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.Instance.ShowMessage(res.ret_code.ToString());
                return;
            }

            CPetBattleManager.GetInstance().OnPetBattleListResponse(res);
        }

        public static void SendSetPetFormationRequest(int slot, ulong petID,PBPetArrayType type)
        {
            PBMsgSetPetBattleArrayRequest req = new PBMsgSetPetBattleArrayRequest();
            // slot is sent as index, and petID goes into that slot of the array selected by type.
            req.index = slot;
            req.pet_id = petID;
            req.pet_array_type = type;
            SendToServer<PBMsgSetPetBattleArrayRequest>(EDalrotecMessageId.MSG_SetPetBattleArray_Request, req);
        }

        public static void OnPetFormationResponse(ref BitMemStream msg)
        {
            PBMsgSetPetBattleArrayResponse res = msg.ReadPB<PBMsgSetPetBattleArrayResponse>();
            if (null == res)
            {
                Debug.LogError("PBMsgSetPetBattleArrayResponse == null");
                return;
            }

            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.Instance.ShowMessage(res.ret_code.ToString());
                return;
            }

            CPetBattleManager.GetInstance().OnPetFormationResponse(res);
        }

        #endregion

        #region Pet_PVP

        public static void SendPetBattlePvPRequest()
        {
            PBMsgPetPvPInfoRequest req = new PBMsgPetPvPInfoRequest();
            // Carries no fields. OnPetBattlePvPResponse handles the reply.
            SendToServer<PBMsgPetPvPInfoRequest>(EDalrotecMessageId.MSG_PetPVPBattleInfo_Request, req);

        }

        public static void OnPetBattlePvPResponse(ref BitMemStream msg)
        {
            PBMsgPetPvPInfoResponse res = msg.ReadPB<PBMsgPetPvPInfoResponse>();
            if (null == res)
            {
                Debug.LogError("PBMsgPetPvPInfoResponse == null");
                return;
            }

            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.Instance.ShowMessage(res.ret_code.ToString());
                return;
            }

            CPetBattleManager.GetInstance().OnPetBattlePvPResponse(res);
        }

        public static void SendPetPvPMatchInfoRequest()
        {
            PBMsgFlushPetPvPMatchInfoRequest req = new PBMsgFlushPetPvPMatchInfoRequest();
            // Carries no fields. The reply reaches OnPetPvPMatchInfoResponse.
            SendToServer<PBMsgFlushPetPvPMatchInfoRequest>(EDalrotecMessageId.MSG_FlushPetPvPMatchInfo_Request, req);

        }

        public static void OnPetPvPMatchInfoResponse(ref BitMemStream msg)
        {
            PBMsgFlushPetPvPMatchInfoResponse res = msg.ReadPB<PBMsgFlushPetPvPMatchInfoResponse>();
            if (null == res)
            {
                Debug.LogError("PBMsgFlushPetPvPMatchInfoResponse == null");
                return;
            }
            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.Instance.ShowMessage(res.ret_code.ToString());
                return;
            }
            CPetBattleManager.GetInstance().OnPetPvPMatchInfoResponse(res);
        }

        public static void SendPetPvPRecordRequest()
        {
            PBMsgBattleRecordRequest req = new PBMsgBattleRecordRequest();
            // Carries no fields. The reply is decoded by OnPetPvPRecordResponse.
            SendToServer<PBMsgBattleRecordRequest>(EDalrotecMessageId.MSG_BattleRecord_Request, req);

        }

        public static void OnPetPvPRecordResponse(ref BitMemStream msg)
        {
            PBMsgBattleRecordResponse res = msg.ReadPB<PBMsgBattleRecordResponse>();
            if (null == res)
            {
                Debug.LogError("PBMsgBattleRecordResponse == null");
                return;
            }

            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.Instance.ShowMessage(res.ret_code.ToString());
                return;
            }

            CPetBattleManager.GetInstance().OnPetPvPRecordResponse(res);
        }

        #endregion

        #region CouplePvP

        public static void SendCouplePvPRequest()
        {
            // Carries no fields. The reply reaches OnCouplePvPResponse.
            PBcouplePVPActInfoRequest req = new PBcouplePVPActInfoRequest();
            SendToServer<PBcouplePVPActInfoRequest>(EDalrotecMessageId.MSG_Couplepvp_ActInfo_Request, req);

        }

        public static void OnCouplePvPResponse(ref BitMemStream msg)
        {
            PBcouplePVPActInfoResponse res = msg.ReadPB<PBcouplePVPActInfoResponse>();
            if (null == res)
            {
                Debug.LogError("PBcouplePVPActInfoResponse == null");
                return;
            }
            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.Instance.ShowMessage(res.ret_code.ToString());
                return;
            }
            CCouplePvPManager.GetInstance().OnCouplePvPResponse(res);
        }

        public static void SendJoinCouplePvPRequest(int status)
        {
            PBcouplePVPApplyRequest req = new PBcouplePVPApplyRequest();
            // status is sent unchanged as apply_status.
            req.apply_status = status;
            SendToServer<PBcouplePVPApplyRequest>(EDalrotecMessageId.MSG_Couplepvp_Apply_Request, req);

        }

        public static void OnCouplePvPEnterNotice(ref BitMemStream msg)
        {
            PBcouplePVPEnterDungeonNotice res = msg.ReadPB<PBcouplePVPEnterDungeonNotice>();
            // The enter notice goes to CCouplePvPManager without a null check.
            CCouplePvPManager.GetInstance().OnCouplePvPEnterNotice(res);
        }

        public static void SendCouplePvPEnterRequest()
        {
            PBcouplePVPEnterDungeonRequest req = new PBcouplePVPEnterDungeonRequest();
            // This request has no fields. No response id for it is bound in
            // RegisterMessageHandler.
            SendToServer<PBcouplePVPEnterDungeonRequest>(EDalrotecMessageId.MSG_Couplepvp_EnterDungeon_Request, req);

        }

        #endregion

        #region SpringAct

        public static void SendSpringActRequest(uint id)
        {
            PBMsgActFireworksInfoRequest req = new PBMsgActFireworksInfoRequest();
            // id is sent as act_id. The reply may come back under the response id or the notice
            // id, and the same handler serves both.
            req.act_id = id;
            SendToServer<PBMsgActFireworksInfoRequest>(EDalrotecMessageId.MSG_ActFireworksInfo_Request, req);
        }

        public static void OnSpringActResponse(ref BitMemStream msg)
        {
            PBMsgActFireworksInfoResponse res = msg.ReadPB<PBMsgActFireworksInfoResponse>();
            // This handler and OnActStateTipNotice pass the decoded object to ActivityManager
            // without null or code checks.
            ActivityManager.GetInstance().OnSpringActResponse(res);
        }

        public static void OnActStateTipNotice(ref BitMemStream msg)
        {
            PBMsgGateActStatusNotice notice = msg.ReadPB<PBMsgGateActStatusNotice>();
            ActivityManager.GetInstance().OnActStateTipNotice(notice);
        }

        #endregion

        #region NpcBtn

        public static void OnNpcBtnNoticeNotice(ref BitMemStream msg)
        {
            PBMsgNpcBtnNotice res = msg.ReadPB<PBMsgNpcBtnNotice>();

            if (null == res)
            {
                Debug.LogError("PBMsgNpcBtnNotice == null");
                return;
            }
            // After the null check, the whole notice goes to NpcFunctionManager.
            NpcFunctionManager.GetInstance().OnNpcBtnNoticeNotice(res);
        }

        #endregion
        #region 一网与赌神

        public static void RequestBless(uint actId)
        {
            PBMsgOnearmBanditBlessRequest req = new PBMsgOnearmBanditBlessRequest();
            // actId is the only field. The reply is handled by OnOnearmBanditBlessResponse.
            req.act_id = actId;
            SendToServer<PBMsgOnearmBanditBlessRequest>(EDalrotecMessageId.MSG_OnearmBandit_Bless_Request, req);
        }

        void OnOnearmBanditBlessResponse(ref BitMemStream msg)
        {
            if (null == msg)
            {
                return;
            }
            PBMsgOnearmBanditBlessResponse res = msg.ReadPB<PBMsgOnearmBanditBlessResponse>();
            if (null == res)
            {
                return;
            }
            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.Instance.ShowMessage(res.ret_code.ToString());
                return;
            }
            // On success, item_index and multiple_index are passed to SetStopIndex.
            SlotMachineManager.GetInstance().SetStopIndex(res.item_index, res.multiple_index);
        }

        public static void RequestAward(uint actId)
        {
            PBMsgOnearmBanditRewardRequest req = new PBMsgOnearmBanditRewardRequest();
            req.act_id = actId;
            // actId is the only field. The reply is handled by OnOnearmBanditRewardResponse.
            SendToServer<PBMsgOnearmBanditRewardRequest>(EDalrotecMessageId.MSG_OnearmBandit_Reward_Request, req);
        }

        void OnOnearmBanditRewardResponse(ref BitMemStream msg)
        {
            if (null == msg)
            {
                return;
            }
            PBMsgOnearmBanditRewardResponse res = msg.ReadPB<PBMsgOnearmBanditRewardResponse>();
            if (null == res)
            {
                return;
            }
            if (res.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
            {
                Singleton<MessageCodeMgr>.Instance.ShowMessage(res.ret_code.ToString());
                return;
            }
            // A successful reward reply carries nothing that is read here. It only triggers
            // RefreshSlotMachine.
            SlotMachineManager.GetInstance().RefreshSlotMachine();
        }

        void OnOnearmBanditRecordNotice(ref BitMemStream msg)
        {
            if (null == msg)
            {
                return;
            }
            PBMsgOnearmBanditRecordNotice res = msg.ReadPB<PBMsgOnearmBanditRecordNotice>();
            if (null == res)
            {
                return;
            }

            // Only the data field of the record notice is passed to RefreshHistory.
            SlotMachineManager.GetInstance().RefreshHistory(res.data);
        }

        #endregion

        #region 绑定攻略玩家
        public static void OnBindVipPlayerActNotice(ref BitMemStream msg)
        {
            PBMsgBindVipPlayerActNotice res = msg.ReadPB<PBMsgBindVipPlayerActNotice>();
            if (null == res)
            {
                return;
            }

            // A notice with no code to check. act_info is stored in ActivityManager as received.
            ActivityManager.GetInstance().SetGuestBindInfo(res.act_info);
        }

        public static void SendIngoreBindVipPlayerReport(uint actId)
        {
            PBMsgIngoreBindVipPlayerReport req = new PBMsgIngoreBindVipPlayerReport();
            req.act_id = actId;
            // Sent under a _Report id, like SendIgnoreChargeRegress. No reply is handled in this
            // class.
            SendToServer<PBMsgIngoreBindVipPlayerReport>(EDalrotecMessageId.MSG_BindVip_Ignore_Report, req);
        }

        #endregion
    }
}
