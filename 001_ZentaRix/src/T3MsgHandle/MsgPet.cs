/*
 * Client-side message layer for pets, pet guards, pet equipment and magic pets, sitting between UI
 * code and the server. Each static Send method builds a request object, copies its arguments into
 * the fields, and hands it to SendToServer with the matching request id. RegisterMessageHandler
 * binds each incoming response or notice id to a handler, so replies reach this class only after
 * it has run. Most handlers read the message with ReadPB, drop null reads silently, and treat
 * ret_code 1 as the only success; other codes go to MessageCodeMgr, though a few handlers skip the
 * prompt. On success they update shared singletons such as PetManager, PetEquipManager and
 * MagicPetManager, then queue ClientEventManager events or close UI panels so views refresh from
 * that state.
 */
using System;
using UnityEngine;
using ZentaRix;
using FenteDex;
using T3Network;
using T3Sheets;
using T3StringManager;
using Common;

namespace T3MsgHandle
{
    /// <summary>
    /// 宠物消息处理器类
    /// </summary>  
    public class MsgPet : MsgSuperFather
    {
        public MsgPet()
        {
        }

        /// <summary>
        /// Instance method, so it can bind the private instance handlers further down as well as
        /// the static ones; each message id is tied to exactly one handler here. Handler names do
        /// not always mirror their ids, so look up the id before editing a handler: for example
        /// MSG_PetGrow_Response goes to OnPetGrowRequest and MSG_PetList_Notice goes to
        /// OnPetListResponse.
        /// </summary>
        public override void RegisterMessageHandler()
        {
            // Incoming pet position notice only; the matching outgoing position report from
            // SendPetPosUpdateReport has no response id bound in this method.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetPosClient_Notice, new MsgHeaderDelegate(OnPetClientPosNotice));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetAcitve_Response, new MsgHeaderDelegate(OnPetActiveResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetDeacitve_Response, new MsgHeaderDelegate(OnPetDeactiveResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetList_Notice, new MsgHeaderDelegate(OnPetListResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetDelete_Response, new MsgHeaderDelegate(OnPetDeleteResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetRelive_Response, new MsgHeaderDelegate(OnPetReliveResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetRename_Response, new MsgHeaderDelegate(OnPetRenameResponse));
            // The grow response is routed to a method whose name ends in Request; it still reads a
            // PBPetGrowResponse.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetGrow_Response, new MsgHeaderDelegate(OnPetGrowRequest));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetSkillLearn_Response, new MsgHeaderDelegate(OnPetSkillLearnResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetSkillForget_Response, new MsgHeaderDelegate(OnPetSkillForgetResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetEvolve_Response, new MsgHeaderDelegate(OnPetEvolveResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetDrug_Response, new MsgHeaderDelegate(OnPetDrugResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetRenascence_Response, new MsgHeaderDelegate(OnPetRenascenceResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetBuySlot_Response, new MsgHeaderDelegate(OnPetBuySlotResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetContainer_Response, new MsgHeaderDelegate(OnPetContainerResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetSkillReplace_Response, new MsgHeaderDelegate(OnPetSkillReplaceResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetNewRenascence_Response, new MsgHeaderDelegate(OnPetNewRenasceneResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetRenasceneReplace_Response, new MsgHeaderDelegate(OnPetRenascenceAckResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TakePetGuard_Response, new MsgHeaderDelegate(OnTakePetGuardResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TakeBackPetGuard_Response, new MsgHeaderDelegate(OnTakeBackPetGuardResponse));
            // Guard level upgrade replies land in OnEatPetResponse, and the battle score query
            // reply lands in OnSelectEatPetResponse, matching the SendEatPetRequest and
            // SendSelectEatPetRequest senders.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_UpLevelPetGuard_Response, new MsgHeaderDelegate(OnEatPetResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_QuaryGuardUpBattleScore_Response, new MsgHeaderDelegate(OnSelectEatPetResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetEquipUpLevel_Response, new MsgHeaderDelegate(OnPetEquipLevelUpResponse));
            // Transfer uses three steps, preview, ready and final, each with its own id and
            // handler; the legacy block below repeats the same three-step shape.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetTransPreview_Response, new MsgHeaderDelegate(OnPetTransPreviewResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetTransReady_Response, new MsgHeaderDelegate(OnPetTransReadyResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetTrans_Response, new MsgHeaderDelegate(OnPetTransResponse));

            // Legacy preview, ready and final replies; the final one is handled by
            // OnPBMsgPetLegacyResponse, which differs from the naming pattern of the other two.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetLegacyPreview_Response, new MsgHeaderDelegate(OnPetLegacyPreviewResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetLegacyReady_Response, new MsgHeaderDelegate(OnPetLegacyReadyResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetLegacy_Response, new MsgHeaderDelegate(OnPBMsgPetLegacyResponse));

            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetEquipReplace_Response, new MsgHeaderDelegate(OnPetEquipReplaceResponse));

            // Growth info and growth action replies are both handed on to PetManager, which
            // receives the whole response object.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetGrowthInfo_Response, new MsgHeaderDelegate(OnPetGrowthInfoResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PetGrowth_Response, new MsgHeaderDelegate(OnPetGrowthResponse));

            //魔灵消息处理器
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MagicPet_Info_Response, new MsgHeaderDelegate(OnMagicPetInfoResponse));
            // Most magic pet responses below pass the server's returned magic pet record to
            // MagicPetManager.ActiveMagicPet, so that method is where these replies meet local
            // state.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MagicPet_Upgrade_Response, new MsgHeaderDelegate(OnMagicPetUpgradeResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MagicPet_StarUp_Response, new MsgHeaderDelegate(OnMagicPetStarUpResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MagicPet_ProTrain_Response, new MsgHeaderDelegate(OnMagicPetProTrainResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MagicPet_SkillSlotTrain_Response, new MsgHeaderDelegate(OnMagicPetSkillSlotTrainResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MagicPet_Battle_Response, new MsgHeaderDelegate(OnMagicPetBattleResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MagicPet_Rest_Response, new MsgHeaderDelegate(OnMagicPetRestResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MagicPet_JoinTeam_Response, new MsgHeaderDelegate(OnMagicPetJoinTeamResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MagicPet_ExitTeam_Response, new MsgHeaderDelegate(OnMagicPetExitTeamResponse));
            // Team slot change arrives as a notice rather than a response, so its handler has no
            // ret_code check and applies the data directly.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MagicPet_TeamSlot_Change_Notice, new MsgHeaderDelegate(OnMagicPetUnlockTeamSlotNotice));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MagicPet_Active_Response, new MsgHeaderDelegate(OnMagicPetActiveResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MagicPet_SlotEquiment_Response, new MsgHeaderDelegate(OnMagicPetSkillSlotEquipResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MagicPet_SlotRemoveEquiment_Response, new MsgHeaderDelegate(OnMagicPetSkillSlotReEquipResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MagicPet_Apply_Response, new MsgHeaderDelegate(OnMagicPetApplyResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MagicPet_UpOrBreak_Response, new MsgHeaderDelegate(OnMagicPetUpOrBreakResponse));
        }

        #region 宠物位置变更相关
        /// <summary>
        /// Fills a position report with the current cell (srcX, srcY), the next cell (destX,
        /// destY), a heading and a one-byte reason, then sends it; no reply is handled for it in
        /// this class.
        /// </summary>
        public static void SendPetPosUpdateReport(int srcX, int srcY, int destX, int destY, float org, byte cause)
        {
            PBPetPosUpdateReport data = new PBPetPosUpdateReport();
            data.pos_x = srcX;
            data.pos_y = srcY;
            data.pos_next_x = destX;
            data.pos_next_y = destY;
            data.head = org;
            data.reason = cause;

            SendToServer<PBPetPosUpdateReport>(EDalrotecMessageId.MSG_PetPosUpdate_Report, data);
        }

        /// <summary>
        /// Server-driven pet position update: the notice carries coordinates, heading and map, and
        /// is forwarded to GameClient as the pet's reference position.
        /// </summary>
        public static void OnPetClientPosNotice(ref BitMemStream msg)
        {
            PBPetClientPosNotice data = msg.ReadPB<PBPetClientPosNotice>();
            if (data == null)
            {
                return;
            }

            // map_id is narrowed to ushort; under the default unchecked conversion only the low 16
            // bits are kept, so a map id of 65537 would arrive as 1.
            Singleton<GameClient>.GetInstance().SetPetReferencePosition(
                data.x, data.y, data.z, data.heading, (ushort)data.map_id);
        }
        #endregion 宠物位置变更相关

        #region 宠物激活、去激活

        /// <summary>
        /// Asks the server to put the pet with this entity id into the active slot; the local
        /// active id is changed only when OnPetActiveResponse sees success.
        /// </summary>
        public static void SendPetActiveRequest(ulong entityId)
        {
            PBPetActiveRequest data = new PBPetActiveRequest();
            data.entity_id = entityId;

            SendToServer<PBPetActiveRequest>(EDalrotecMessageId.MSG_PetAcitve_Request, data);
        }

        /// <summary>
        /// Applies a successful activation: stores the new active id, re-sorts and clears
        /// PetManager state, queues two refresh events, and may raise a battle prompt flag.
        /// </summary>
        public static void OnPetActiveResponse(ref BitMemStream msg)
        {
            PBPetActiveResponse data = msg.ReadPB<PBPetActiveResponse>();
            if (data == null)
            {
                return;
            }

            uint ret = data.ret_code;

            // Unlike most handlers in this class, failure here goes through ShowServerMessageCode
            // and also passes code_param, so the prompt can include server-supplied parameters.
            if (ret != 1u)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowServerMessageCode(data.ret_code.ToString(), data.code_param);
                return;
            }

            // The new id is stored before SortedPetList runs, so the sort already sees the pet
            // that just became active; the refresh events are queued last, after PetManager has
            // finished changing.
            Singleton<PetManager>.GetInstance().m_PetActiveId = data.entity_id;
            Singleton<PetManager>.GetInstance().SortedPetList();
            Singleton<PetManager>.GetInstance().Clear();
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattlePetRefresh);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattlePetListRefresh);

            // An entity id of 0 leaves ShowOnBattlePromptFlag untouched; any other id sets it to
            // true.
            if (data.entity_id != 0)
            {
                Singleton<PetAIController>.GetInstance().ShowOnBattlePromptFlag = true;
            }
            
        }
        #endregion 宠物激活、去激活


        #region 宠物去激活
        /// <summary>
        /// Asks the server to take the given pet out of the active slot; local state is only reset
        /// by the response handler.
        /// </summary>
        public static void SendPetDeactiveRequest(ulong entityId)
        {
            PBPetDeactiveRequest data = new PBPetDeactiveRequest();
            data.entity_id = entityId;

            SendToServer<PBPetDeactiveRequest>(EDalrotecMessageId.MSG_PetDeacitve_Request, data);
        }
		
        public static void OnPetDeactiveResponse(ref BitMemStream msg)
        {
            PBPetDeactiveResponse data = msg.ReadPB<PBPetDeactiveResponse>();
            if (data == null)
            {
                return;
            }

            uint ret = data.ret_code;

            // The failure is shown and the handler returns, so the local state below is only
            // reset when the request succeeded.
            if (ret != 1u)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(ret.ToString());
                return;
            }

            // A reason value of 1 makes PetManager rebuild its battle pet data first; because this
            // runs before m_PetActiveId is reset, that call still sees the previously active id.
            if (data.reason == 1u)
            {
                Singleton<PetManager>.GetInstance().CreateBattlePetData();
            }

            // Resets the active id to 0, then re-sorts and queues the same two refresh events the
            // activation handler uses, so both paths leave the list views in step.
            Singleton<PetManager>.GetInstance().m_PetActiveId = 0;
            Singleton<PetManager>.GetInstance().SortedPetList();
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattlePetRefresh);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattlePetListRefresh);
        }
        #endregion

        #region 宠物信息推送
        /// <summary>
        /// Full pet list push from the server; there is no ret_code in this notice, so any non-null
        /// message is applied.
        /// </summary>
        public static void OnPetListResponse(ref BitMemStream msg)
        {
            PBPetListNotice data = msg.ReadPB<PBPetListNotice>();
            if (data == null)
            {
                return;
            }

            // PetManager takes in the list first, and only then is all pet equipment info
            // recomputed and the equipment tab red point event queued, so both read the updated
            // list.
            Singleton<PetManager>.GetInstance().OnPetListInfo(data);
            Singleton<PetEquipManager>.GetInstance().UpdateAllPetEquipInfo();
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPetEquipTabRedPointChange);
        }
        #endregion 宠物信息推送

        #region 释放宠物
        /// <summary>
        /// Requests release of the pet with this entity id; the pet's display name used in the
        /// success text is read from PetManager.mPetFreeName, not from this request.
        /// </summary>
        public static void SendPetDeleteRequest(ulong entityId)
        {
            PBPetDeleteRequest data = new PBPetDeleteRequest();
            data.entity_id = entityId;

            SendToServer<PBPetDeleteRequest>(EDalrotecMessageId.MSG_PetDelete_Request, data);
        }

        /// <summary>
        /// On success shows a text built from a static string and the stored pet name, then closes
        /// the release tip panel; on failure it shows the code and leaves the panel open.
        /// </summary>
        public static void OnPetDeleteResponse(ref BitMemStream msg)
        {
            PBPetDeleteResponse data = msg.ReadPB<PBPetDeleteResponse>();
            if (data == null)
            {
                return;
            }

            uint ret = data.ret_code;
            if (ret != 1u)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(ret.ToString());
                return;
            }
            if (ret == 1u)
            {
                // The static string PET_FREE_NULL is used as a format pattern with mPetFreeName as
                // its argument, so the name must be set in PetManager before the reply arrives for
                // the text to name the right pet.
                string notice = string.Format(StringManagerParser.instance().GetStaticStringVal("PET_FREE_NULL"), Singleton<PetManager>.GetInstance().mPetFreeName);
                Singleton<MessageCodeMgr>.GetInstance().ShowMsgText(notice);
            }
            // Reached only on success, since every failing code returns earlier.
            GameUIManager.instance.CloseWindowToRollback("pet_free_tip_panel");
        }

        #endregion 释放宠物

        #region 宠物复活
        /// <summary>
        /// The relive request has no fields; the server decides which pet it applies to.
        /// </summary>
        public static void SendPetReliveRequest()
        {
            PBPetReliveRequest data = new PBPetReliveRequest();

            SendToServer<PBPetReliveRequest>(EDalrotecMessageId.MSG_PetRelive_Request, data);
        }

        //宠物复活回包
        public static void OnPetReliveResponse(ref BitMemStream msg)
        {
            PBPetReliveResponse data = msg.ReadPB<PBPetReliveResponse>();
            if (data == null)
            {
                return;
            }

            // The failure branch shows the code but does not return, so execution continues to the
            // next line on both outcomes.
            uint ret = data.ret_code;
            if (ret != 1u)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(ret.ToString());
            }
            // m_IsResetLife is set to true whether ret_code was 1 or not, because the failure
            // branch above falls through.
            Singleton<PetManager>.GetInstance().m_IsResetLife = true;
        }
        #endregion

        #region 宠物重命名
        /// <summary>
        /// Sends the pet's entity id together with the new name string as given; no length or
        /// content check happens here.
        /// </summary>
        public static void SendPetRenameRequest(ulong entityId, string entityName)
        {
            PBPetRenameRequest data = new PBPetRenameRequest();
            data.entity_id = entityId;
            data.rename = entityName;

            SendToServer<PBPetRenameRequest>(EDalrotecMessageId.MSG_PetRename_Request, data);
        }

        public static void OnPetRenameResponse(ref BitMemStream msg)
        {
            PBPetRenameResponse data = msg.ReadPB<PBPetRenameResponse>();
            if (data == null)
            {
                return;
            }

            uint ret = data.ret_code;

            // On failure the rename panel stays open and the list is not refreshed, so the user
            // can try again.
            if (ret != 1u)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(ret.ToString());
                return;
            }

            // The rename panel is closed before the list refresh event is queued.
            GameUIManager.instance.CloseWindowToRollback("pet_rename_panel");
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattlePetListRefresh);
        }
        #endregion 宠物重命名

        #region 宠物战斗经验丹
        /// <summary>
        /// 发送培养发起请求
        /// </summary>
        /// <param name="entityId">宠物的唯一Id</param>
        /// <param name="sheetId">经验丹的Id</param>
        /// <param name="num">数量</param>
        public static void SendPetGrowRequest(ulong entityId, uint sheetId, uint num)
        {
            PBPetGrowRequest data = new PBPetGrowRequest();
            data.entity_id = entityId;
            data.item_id = sheetId;
            data.item_number = num;
            // The entity id, item id and item count go into the request unchanged; a count of 0 is
            // sent as is.
            SendToServer<PBPetGrowRequest>(EDalrotecMessageId.MSG_PetGrow_Request, data);
        }

        /// <summary>
        /// 宠物培养结果回包
        /// </summary>
        /// <param name="msg"></param>
        public static void OnPetGrowRequest(ref BitMemStream msg)
        {
            // Reports failure through the code string and success through the PetTrainSuccess
            // static text; no local pet data is changed in this handler.
            PBPetGrowResponse data = msg.ReadPB<PBPetGrowResponse>();
            if (data == null)
            {
                return;
            }

            uint ret = data.ret_code;

            if (ret != 1u)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(ret.ToString());
                return;
            }
            string content = StringManagerParser.instance().GetStaticStringVal("PetTrainSuccess");
            Singleton<MessageCodeMgr>.GetInstance().ShowMsgText(content);
        }
        #endregion

        #region 宠物学习技能
        /// <summary>
        /// Sends the pet's entity id and the id of the skill book to learn from.
        /// </summary>
        public static void SendPetSkillLearnRequest(ulong entityId, uint bookId)
        {
            PBPetSkillLearnRequest data = new PBPetSkillLearnRequest();
            data.entity_id = entityId;
            data.book_id = bookId;

            SendToServer<PBPetSkillLearnRequest>(EDalrotecMessageId.MSG_PetSkillLearn_Request, data);
        }

        public static void OnPetSkillLearnResponse(ref BitMemStream msg)
        {
            PBPetSkillLearnResponse data = msg.ReadPB<PBPetSkillLearnResponse>();
            if (data == null)
            {
                return;
            }

            uint ret = data.ret_code;


            // Besides the prompt, failure queues GERefreshSkillBookLose, which success never does.
            if (ret != 1u)
            {
                //增加错误返回提示
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(ret.ToString());
                Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshSkillBookLose);
                return;
            }

            // Success shows the learned_skill_suc prompt with the audio name that
            // AudioConfigManager maps to ExAudioType.InheritSkill; the forget handler below uses
            // the same audio type with a different string.
            Singleton<MessagePromptMgr>.GetInstance().AddMessagePromptByStaticString(
                "learned_skill_suc", "Achievement", null,
                Singleton<AudioConfigManager>.GetInstance().GetAudioNameByType(ExAudioType.InheritSkill)
                , EmMessagePopType.EmDonotAffectOthers, 0.8f);
        }
        #endregion 宠物学习技能

        #region 宠物遗忘技能
        /// <summary>
        /// The second argument is written into book_sheet_id and identifies the skill to forget on
        /// the given pet.
        /// </summary>
        public static void SendPetSkillForgetRequest(ulong entityId, uint book_sheet_id)
        {
            PBPetSkillForgetRequest data = new PBPetSkillForgetRequest();
            data.entity_id = entityId;
            data.book_sheet_id = book_sheet_id;
            SendToServer<PBPetSkillForgetRequest>(EDalrotecMessageId.MSG_PetSkillForget_Request, data);
        }

        public static void OnPetSkillForgetResponse(ref BitMemStream msg)
        {
            PBPetSkillForgetResponse data = msg.ReadPB<PBPetSkillForgetResponse>();
            if (data == null)
            {
                return;
            }

            uint ret = data.ret_code;

            // Failure queues GERefreshPetSkillNullLose along with the prompt; success shows
            // picked_skill_suc instead, using the same popup type and value as the learn handler.
            if (ret != 1u)
            {
                //增加错误返回提示
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(ret.ToString());
                Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshPetSkillNullLose);
                return;
            }
			
            Singleton<MessagePromptMgr>.GetInstance().AddMessagePromptByStaticString(
                "picked_skill_suc", "Achievement", null,
                Singleton<AudioConfigManager>.GetInstance().GetAudioNameByType(ExAudioType.InheritSkill)
                , EmMessagePopType.EmDonotAffectOthers, 0.8f);
        }
        #endregion

        #region 宠物进化
        /// <summary>
        /// Evolution request for one pet, identified only by its entity id.
        /// </summary>
        public static void SendPetEvolveRequest(ulong entityId)
        {
            PBPetEvolveRequest data = new PBPetEvolveRequest();
            data.entity_id = entityId;

            SendToServer<PBPetEvolveRequest>(EDalrotecMessageId.MSG_PetEvolve_Request, data);
        }

        /// <summary>
        /// Only failure produces any visible effect in this handler; on success it does nothing
        /// further.
        /// </summary>
        public static void OnPetEvolveResponse(ref BitMemStream msg)
        {
            PBPetEvolveResponse data = msg.ReadPB<PBPetEvolveResponse>();
            if (data == null)
            {
                return;
            }

            uint ret = data.ret_code;
            if (ret != 1u)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(ret.ToString());
            }
        }
        #endregion 宠物进化

        #region 宠物吞噬丹药
        /// <summary>
        /// Sends the pet, the item id and the item count; as with evolution, the handler only
        /// reacts to failure.
        /// </summary>
        public static void SendPetDrugRequest(ulong entityId, uint itemId, uint itemNum)
        {
            PBPetDrugRequest data = new PBPetDrugRequest();
            data.entity_id = entityId;
            data.item_id = itemId;
            data.item_number = itemNum;

            SendToServer<PBPetDrugRequest>(EDalrotecMessageId.MSG_PetDrug_Request, data);
        }

        /// <summary>
        /// A ret_code of 1 leaves this handler without any prompt or event.
        /// </summary>
        public static void OnPetDrugResponse(ref BitMemStream msg)
        {
            PBPetDrugResponse data = msg.ReadPB<PBPetDrugResponse>();
            if (data == null)
            {
                return;
            }

            uint ret = data.ret_code;
            if (ret != 1u)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(ret.ToString());
            }
        }
        #endregion 宠物吞噬丹药

        #region 宠物还技
        /// <summary>
        /// Sends only the pet's entity id; the success text comes from the petbackSuccess static
        /// string.
        /// </summary>
        public static void SendPetRenascenceRequest(ulong entityId)
        {
            PBPetRenascenceRequest data = new PBPetRenascenceRequest();
            data.entity_id = entityId;

            SendToServer<PBPetRenascenceRequest>(EDalrotecMessageId.MSG_PetRenascence_Request, data);
        }

        /// <summary>
        /// Failure shows the code and returns; success shows the static success text and changes no
        /// local state here.
        /// </summary>
        public static void OnPetRenascenceResponse(ref BitMemStream msg)
        {
            PBPetRenascenceResponse data = msg.ReadPB<PBPetRenascenceResponse>();
            if (data == null)
            {
                return;
            }

            uint ret = data.ret_code;
            if (ret != 1u)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(ret.ToString());
                return;
            }
            string content = StringManagerParser.instance().GetStaticStringVal("petbackSuccess");
            Singleton<MessageCodeMgr>.GetInstance().ShowMsgText(content);
        }
        #endregion

        #region 购买宠物栏
        /// <summary>
        /// The slot purchase request has no fields.
        /// </summary>
        public static void SendPetBuySlotRequest()
        {
            PBPetBuySlotRequest data = new PBPetBuySlotRequest();

            SendToServer<PBPetBuySlotRequest>(EDalrotecMessageId.MSG_PetBuySlot_Request, data);
        }

        /// <summary>
        /// On success stores the purchased slot count, recomputes the total slot count, refreshes
        /// the pet list and closes the confirmation panel.
        /// </summary>
        public static void OnPetBuySlotResponse(ref BitMemStream msg)
        {
            PBPetBuySlotResponse data = msg.ReadPB<PBPetBuySlotResponse>();

            if (data == null)
            {
                return;
            }

            uint ret = data.ret_code;
            if (ret != 1u)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(ret.ToString());
                return;
            }

            //购买成功以后服务端返回宠物位置
            Singleton<PetManager>.GetInstance().m_buySlot = data.buy_slot;
            // The total is the minimum slot count plus the purchased count, not an increment of
            // the old total: with m_MinSlot 5 and buy_slot 3, m_SumSlot becomes 8 however many
            // replies arrive.
            Singleton<PetManager>.GetInstance().m_SumSlot = Singleton<PetManager>.GetInstance().m_MinSlot + (Int32)data.buy_slot;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattlePetListRefresh);

            // The confirmation panel closes only on success; a failed purchase leaves it open
            // behind the message.
            GameUIManager.instance.CloseWindowToRollback("affirm_panel");
        }
        #endregion

        #region 请求宠物容器
        /// <summary>
        /// Container request carrying only the pet's entity id; the stash and unstash senders below
        /// reuse the same request type with different message ids.
        /// </summary>
        public static void SendPetContainerRequest(ulong entity_id)
        {
            PBPetContainerRequest data = new PBPetContainerRequest();
            data.entity_id = entity_id;
            SendToServer<PBPetContainerRequest>(EDalrotecMessageId.MSG_PetContainer_Request, data);
        }

        // Deposit a pet in storage and take it out again; both carry only the pet's entity id.
        public static void SendPetStashRequest(ulong entity_id)
        {
            PBPetContainerRequest data = new PBPetContainerRequest();
            data.entity_id = entity_id;
            SendToServer<PBPetContainerRequest>(EDalrotecMessageId.MSG_PetStash_Request, data);
        }

        public static void SendPetUnStashRequest(ulong entity_id)
        {
            PBPetContainerRequest data = new PBPetContainerRequest();
            data.entity_id = entity_id;
            SendToServer<PBPetContainerRequest>(EDalrotecMessageId.MSG_PetUnStash_Request, data);
        }

        /// <summary>
        /// Shared reply for container requests: failure shows the code, success has no local effect
        /// here.
        /// </summary>
        public static void OnPetContainerResponse(ref BitMemStream msg)
        {
            PBPetContainerResponse data = msg.ReadPB<PBPetContainerResponse>();

            if (data == null)
            {
                return;
            }

            if (data.ret_code != 1u)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }
        }
        #endregion

        //客户端通知服务端，宠物技能装备完成
        public static void SendPetSkillReplaceRequest(ulong entity_id)
        {
            // Sent with only the pet's entity id once the client has finished equipping skills;
            // the reply handler reacts only to failure.
            PBPetSkillRelpaceRequest data = new PBPetSkillRelpaceRequest();
            data.entity_id = entity_id;
            SendToServer<PBPetSkillRelpaceRequest>(EDalrotecMessageId.MSG_PetSkillReplace_Request, data);
        }

        public static void OnPetSkillReplaceResponse(ref BitMemStream msg)
        {
            PBPetSkillRelpaceResponse data = msg.ReadPB<PBPetSkillRelpaceResponse>();

            if (data == null)
            {
                return;
            }

            if (data.ret_code != 1u)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }
        }
        #region 新还技
        /// <summary>
        /// Sends the pet and a renascence type; the server's answer is handed to PetManager as a
        /// whole on success.
        /// </summary>
        public static void SendPetNewRenascenceRequest(ulong entityId, EPetRenascenceType type)
        {
            PBMsgPetNewRenascenceRequest data = new PBMsgPetNewRenascenceRequest();
            data.entity_id = entityId;
            data.renascence_type = type;
            SendToServer<PBMsgPetNewRenascenceRequest>(EDalrotecMessageId.MSG_PetNewRenascence_Request, data);
        }

        public static void OnPetNewRenasceneResponse(ref BitMemStream msg)
        {
            PBMsgPetNewRenasceneResponse data = msg.ReadPB<PBMsgPetNewRenasceneResponse>();
            if (data == null)
            {
                return;
            }
            // Any ret_code other than 1 ends the handler, but a code of 4 ends it without a
            // prompt, while every other failing code is shown.
            if (data.ret_code != 1)
            {
                if (data.ret_code != 4)
                {
                    MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                    manager.ShowMessage(data.ret_code.ToString());
                }
                return;
            }
            // Only a successful reply reaches PetManager.InitNewRenascenceData, so failed replies
            // leave the previous renascence data in place.
            Singleton<PetManager>.GetInstance().InitNewRenascenceData(data);
        }

        /// <summary>
        /// Follows the new renascence step and sends the chosen replace type for the same pet.
        /// </summary>
        public static void SendPetRenascenceAckRequest(ulong entityId, EPetRenascenceType type)
        {
            PBMsgPetRenascenceReplaceRequest data = new PBMsgPetRenascenceReplaceRequest();
            data.entity_id = entityId;
            data.replace_type = type;
            SendToServer<PBMsgPetRenascenceReplaceRequest>(EDalrotecMessageId.MSG_PetRenasceneReplace_Request, data);
        }

        public static void OnPetRenascenceAckResponse(ref BitMemStream msg)
        {
            PBMsgPetRenascenceReplaceResponse data = msg.ReadPB<PBMsgPetRenascenceReplaceResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }
            // Success only queues GEChangeNewRenascence; no PetManager state is set here.
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEChangeNewRenascence);
        }
        #endregion

        #region 增加员工
        /// <summary>
        /// Assigns a pet as a guard; the slot it lands in comes back in the reply rather than being
        /// chosen here.
        /// </summary>
        public static void SendGuardRequest(ulong entityid)
        {
            PBMsgTakePetGuardRequest data = new PBMsgTakePetGuardRequest();
            data.entity_id = entityid;
            SendToServer<PBMsgTakePetGuardRequest>(EDalrotecMessageId.MSG_TakePetGuard_Request, data);
        }
        #endregion

        #region 撤销员工
        /// <summary>
        /// Takes a pet back from guard duty by entity id.
        /// </summary>
        public static void SendCancelGuardRequest(ulong entityid)
        {
            PBMsgTakeBackPetGuardRequest data = new PBMsgTakeBackPetGuardRequest();
            data.entity_id = entityid;
            SendToServer<PBMsgTakeBackPetGuardRequest>(EDalrotecMessageId.MSG_TakeBackPetGuard_Request,data);
        }
        /// <summary>
        /// Private instance handler, bound in RegisterMessageHandler; on success stores the guard
        /// slot and pet in PetManager, then raises the guard and list refresh events.
        /// </summary>
        private void OnTakePetGuardResponse(ref BitMemStream msg)
        {
            PBMsgTakePetGuardResponse data = msg.ReadPB<PBMsgTakePetGuardResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }

            // Uses the slot and entity id from the server reply, so local guard state follows the
            // server's choice of slot.
            Singleton<PetManager>.GetInstance().SetGuardPet(data.guard_slot, data.entity_id);

            // AddEvent may hand back null; the slot and entity id are attached as event parameters
            // only when an event object was returned.
            ClientEvent guarEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuardPetRefresh);
            if (guarEvent != null)
            {
                guarEvent.AddParameter(data.guard_slot);
                guarEvent.AddParameter(data.entity_id);
            }
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattlePetListRefresh);
        }
        /// <summary>
        /// Same flow as taking a guard, but the guard refresh event is queued without parameters.
        /// </summary>
        private void OnTakeBackPetGuardResponse(ref BitMemStream msg)
        {
            PBMsgTakeBackPetGuardResponse data = msg.ReadPB<PBMsgTakeBackPetGuardResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }
            // The reply's slot and entity id are stored through SetGuardPet just as in the take
            // handler; what those values hold after a take-back is set by the server.
            Singleton<PetManager>.GetInstance().SetGuardPet(data.guard_slot, data.entity_id);

            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuardPetRefresh);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattlePetListRefresh);
        }
        #endregion

        #region 提升员工等级

        /// <summary>
        /// The id is written into eat_pet_id, the pet to be consumed for the guard level upgrade.
        /// </summary>
        public static void SendEatPetRequest(UInt64 id)
        {
            PBMsgPetGuardLevelUpgradeRequest data = new PBMsgPetGuardLevelUpgradeRequest();
            data.eat_pet_id = id;
            SendToServer<PBMsgPetGuardLevelUpgradeRequest>(EDalrotecMessageId.MSG_UpLevelPetGuard_Request, data);
        }
        /// <summary>
        /// Success queues GEPetEated and then GEGuardPetRefresh; no PetManager state is changed
        /// here, so listeners rely on other updates for new data.
        /// </summary>
        private void OnEatPetResponse(ref BitMemStream msg)
        {
            PBMsgPetGuardLevelUpgradeResponse data = msg.ReadPB<PBMsgPetGuardLevelUpgradeResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPetEated);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuardPetRefresh);
        }
        #endregion

        #region 查看吞噬属性

        /// <summary>
        /// Queries the battle score a guard upgrade would give for the pet with this id, before any
        /// pet is consumed.
        /// </summary>
        public static void SendSelectEatPetRequest(UInt64 id)
        {
            PBMsgQueryUpgradeGuardBattleScoreRequest data = new PBMsgQueryUpgradeGuardBattleScoreRequest();
            data.entity_id = id;
            SendToServer<PBMsgQueryUpgradeGuardBattleScoreRequest>(EDalrotecMessageId.MSG_QuaryGuardUpBattleScore_Request, data);
        }
        private void OnSelectEatPetResponse(ref BitMemStream msg)
        {
            PBMsgQueryUpgradeGuardBattleScoreResponse data = msg.ReadPB<PBMsgQueryUpgradeGuardBattleScoreResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }
            // The score is stored before GEPetSelectUpdateAttribute is queued, so listeners that
            // read it from PetManager see the new value.
            Singleton<PetManager>.GetInstance().SetPetGuardBattleScore(data.score);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPetSelectUpdateAttribute);
        }
        #endregion

        #region 装备升级
        /// <summary>
        /// Sends the pet id and the equipment slot id to upgrade.
        /// </summary>
        public static void SendPetEquipLevelUp(System.UInt64 petEntityId, System.UInt32 equipSlotId)
        {
            PBMsgPetEquipUpLevelRequest data = new PBMsgPetEquipUpLevelRequest();
            data.pet_id = petEntityId;
            data.slot = equipSlotId;
            SendToServer<PBMsgPetEquipUpLevelRequest>(EDalrotecMessageId.MSG_PetEquipUpLevel_Request, data);
        }

        private void OnPetEquipLevelUpResponse(ref BitMemStream msg)
        {
            PBMsgPetEquipUpLevelResponse data = msg.ReadPB<PBMsgPetEquipUpLevelResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }
            // All pet equipment info is recomputed before the success event, so handlers of
            // GEPetEquipLevelUpSuccess read up-to-date values.
            Singleton<PetEquipManager>.GetInstance().UpdateAllPetEquipInfo();
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPetEquipLevelUpSuccess);
        }
        #endregion

        #region 装备替换
        /// <summary>
        /// Moves equipment in one slot between two pets: dest_pet_id and src_pet_id come from the
        /// first two arguments in that order.
        /// </summary>
        public static void SendPetEquipReplaceRequest(System.UInt64 dest_pet_id, System.UInt64 src_pet_id, System.UInt32 slot)
        {
            PBPetEquipReplaceRequest data = new PBPetEquipReplaceRequest();
            data.dest_pet_id = dest_pet_id;
            data.src_pet_id = src_pet_id;
            data.slot = slot;
            SendToServer<PBPetEquipReplaceRequest>(EDalrotecMessageId.MSG_PetEquipReplace_Request, data);
        }

        private void OnPetEquipReplaceResponse(ref BitMemStream msg)
        {
            PBPetEquipReplaceResponse data = msg.ReadPB<PBPetEquipReplaceResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }
            // Same order as the level up handler: recompute every pet's equipment info, then queue
            // the replace success event.
            Singleton<PetEquipManager>.GetInstance().UpdateAllPetEquipInfo();
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPetEquipReplaceSuccess);
        }

        #endregion
        #region 宠物转世
        /// <summary>
        /// First transfer step: sends the source pet and the target pet sheet id; the reply is
        /// handed to PetManager.OnPetTransPreview.
        /// </summary>
        public static void SendPetTransPreviewRequest(ulong petId, uint sheetId)
        {
            PBMsgPetTransPreviewRequest data = new PBMsgPetTransPreviewRequest();
            data.src_pet_id = petId;
            data.dst_pet_sheet = sheetId;
            SendToServer<PBMsgPetTransPreviewRequest>(EDalrotecMessageId.MSG_PetTransPreview_Request, data);
        }

        public static void OnPetTransPreviewResponse(ref BitMemStream msg)
        {
            PBMsgPetTransPreviewResponse data = msg.ReadPB<PBMsgPetTransPreviewResponse>();
            if (data == null)
            {
                return;
            }
            // Failing codes return without any prompt in all three transfer handlers, unlike most
            // handlers in this class.
            if (data.ret_code != 1)
            {
                return;
            }
            Singleton<PetManager>.GetInstance().OnPetTransPreview(data);
        }

        /// <summary>
        /// Second transfer step, same arguments as the preview.
        /// </summary>
        public static void SendPetTransReadyRequest(ulong petId, uint sheetId)
        {
            PBMsgPetTransReadyRequest data = new PBMsgPetTransReadyRequest();
            data.src_pet_id = petId;
            data.dst_pet_sheet = sheetId;
            SendToServer<PBMsgPetTransReadyRequest>(EDalrotecMessageId.MSG_PetTransReady_Request, data);
        }

        public static void OnPetTransReadyResponse(ref BitMemStream msg)
        {
            PBMsgPetTransReadyResponse data = msg.ReadPB<PBMsgPetTransReadyResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                return;
            }
            Singleton<PetManager>.GetInstance().OnPetTransReady(data);
        }

        /// <summary>
        /// Final transfer step; success only queues GEPetOpSuccess, the same event the final legacy
        /// step uses.
        /// </summary>
        public static void SendPetTransRequest(ulong petId, uint sheetId)
        {
            PBMsgPetTransRequest data = new PBMsgPetTransRequest();
            data.src_pet_id = petId;
            data.dst_pet_sheet = sheetId;
            SendToServer<PBMsgPetTransRequest>(EDalrotecMessageId.MSG_PetTrans_Request, data);
        }

        public static void OnPetTransResponse(ref BitMemStream msg)
        {
            PBMsgPetTransResponse data = msg.ReadPB<PBMsgPetTransResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                return;
            }

            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPetOpSuccess);
        }
        #endregion 宠物转世

        #region 宠物传承
        /// <summary>
        /// The second argument is written into dst_pet_id despite its parameter name, so callers
        /// pass the target pet's id here; the same holds for the ready and final legacy senders.
        /// </summary>
        public static void SendPetLegacyPreviewRequest(ulong petId, ulong sheetId)
        {
            PBMsgPetLegacyPreviewRequest data = new PBMsgPetLegacyPreviewRequest();
            data.src_pet_id = petId;
            data.dst_pet_id = sheetId;
            SendToServer<PBMsgPetLegacyPreviewRequest>(EDalrotecMessageId.MSG_PetLegacyPreview_Request, data);
        }

        public static void OnPetLegacyPreviewResponse(ref BitMemStream msg)
        {
            PBMsgPetLegacyPreviewResponse data = msg.ReadPB<PBMsgPetLegacyPreviewResponse>();
            if (data == null)
            {
                return;
            }
            // Like the transfer handlers, the three legacy handlers return silently on any failing
            // code.
            if (data.ret_code != 1)
            {
                return;
            }
            Singleton<PetManager>.GetInstance().OnPetLegacyPreview(data);
        }

        public static void SendPetLegacyReadyRequest(ulong petId, ulong sheetId)
        {
            PBMsgPetLegacyReadyRequest data = new PBMsgPetLegacyReadyRequest();
            data.src_pet_id = petId;
            data.dst_pet_id = sheetId;
            SendToServer<PBMsgPetLegacyReadyRequest>(EDalrotecMessageId.MSG_PetLegacyReady_Request, data);
        }

        /// <summary>
        /// Success passes the whole reply to PetManager.OnPetLegacyReady.
        /// </summary>
        public static void OnPetLegacyReadyResponse(ref BitMemStream msg)
        {
            PBMsgPetLegacyReadyResponse data = msg.ReadPB<PBMsgPetLegacyReadyResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                return;
            }
            Singleton<PetManager>.GetInstance().OnPetLegacyReady(data);
        }

        public static void SendPetLegacyRequest(ulong petId, ulong sheetId)
        {
            PBMsgPetLegacyRequest data = new PBMsgPetLegacyRequest();
            data.src_pet_id = petId;
            data.dst_pet_id = sheetId;
            SendToServer<PBMsgPetLegacyRequest>(EDalrotecMessageId.MSG_PetLegacy_Request, data);
        }

        /// <summary>
        /// Success queues GEPetOpSuccess only; no local pet data is changed here.
        /// </summary>
        public static void OnPBMsgPetLegacyResponse(ref BitMemStream msg)
        {
            PBMsgPetLegacyResponse data = msg.ReadPB<PBMsgPetLegacyResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                return;
            }

            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPetOpSuccess);
        }
        #endregion 宠物传承

        #region 宠物成长
        /// <summary>
        /// Requests growth info for one pet; the reply is handed to PetManager in full.
        /// </summary>
        public static void SendPetGrowthInfoRequest(ulong entityId)
        {
            PBMsgPetGrowthInfoRequest data = new PBMsgPetGrowthInfoRequest();
            data.entity_id = entityId;

            SendToServer<PBMsgPetGrowthInfoRequest>(EDalrotecMessageId.MSG_PetGrowthInfo_Request, data);
        }
        private void OnPetGrowthInfoResponse(ref BitMemStream msg)
        {
            PBMsgPetGrowthInfoResponse data = msg.ReadPB<PBMsgPetGrowthInfoResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }

            Singleton<PetManager>.GetInstance().OnPetGrowthInfoResponse(data);
        }

        /// <summary>
        /// Sends the pet and the growth property type to raise.
        /// </summary>
        public static void SendPetGrowthRequest(ulong entityId, PetGrowthPropType type)
        {
            PBMsgPetGrowthRequest data = new PBMsgPetGrowthRequest();
            data.entity_id = entityId;
            data.prop_type = type;

            SendToServer<PBMsgPetGrowthRequest>(EDalrotecMessageId.MSG_PetGrowth_Request, data);
        }
        /// <summary>
        /// Failure shows the code; success passes the whole reply to
        /// PetManager.OnPetGrowthResponse.
        /// </summary>
        private void OnPetGrowthResponse(ref BitMemStream msg)
        {
            PBMsgPetGrowthResponse data = msg.ReadPB<PBMsgPetGrowthResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }

            Singleton<PetManager>.GetInstance().OnPetGrowthResponse(data);
        }
        #endregion 宠物成长

        #region 魔灵相关
        /// <summary>
        /// Requests all magic pet info; the request has no fields.
        /// </summary>
        public static void SendMagicPetInfoRequest()
        {
            PBMsgMagicPetInfoRequest data = new PBMsgMagicPetInfoRequest();
            SendToServer<PBMsgMagicPetInfoRequest>(EDalrotecMessageId.MSG_MagicPet_Info_Request, data);
        }
        public static void OnMagicPetInfoResponse(ref BitMemStream msg)
        {
            PBMsgMagicPetInfoResponse data = msg.ReadPB<PBMsgMagicPetInfoResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }

            // The full info reply goes to MagicPetManager.OnMagicPetInfo only after the ret_code
            // check passes.
            Singleton<MagicPetManager>.GetInstance().OnMagicPetInfo(data);
        }

        public static void SendMagicPetUpgradeRequest(int magicPetId)
        {
            PBMsgMagicPetUpgradeRequest data = new PBMsgMagicPetUpgradeRequest();
            data.magic_pet_id = magicPetId;
            SendToServer<PBMsgMagicPetUpgradeRequest>(EDalrotecMessageId.MSG_MagicPet_Upgrade_Request, data);
        }
        /// <summary>
        /// Success passes the returned magic pet record to ActiveMagicPet, which is how the
        /// upgraded data reaches local state.
        /// </summary>
        public static void OnMagicPetUpgradeResponse(ref BitMemStream msg)
        {
            PBMsgMagicPetUpgradeResponse data = msg.ReadPB<PBMsgMagicPetUpgradeResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }

            Singleton<MagicPetManager>.GetInstance().ActiveMagicPet(data.magic_pet);
        }

        public static void SendMagicPetStarUpRequest(int magicPetId)
        {
            PBMsgMagicPetStarUpRequest data = new PBMsgMagicPetStarUpRequest();
            data.magic_pet_id = magicPetId;
            SendToServer<PBMsgMagicPetStarUpRequest>(EDalrotecMessageId.MSG_MagicPet_StarUp_Request, data);
        }

        /// <summary>
        /// Success shows the MagicPetUpStarSussecc key through ShowMessage, the same call the
        /// failure path uses with a code string, and then applies the returned record.
        /// </summary>
        public static void OnMagicPetStarUpResponse(ref BitMemStream msg)
        {
            PBMsgMagicPetStarUpResponse data = msg.ReadPB<PBMsgMagicPetStarUpResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("MagicPetUpStarSussecc");
            Singleton<MagicPetManager>.GetInstance().ActiveMagicPet(data.magic_pet);
        }

        /// <summary>
        /// Sends the magic pet id and the property slot to train.
        /// </summary>
        public static void SendMagicPetProTrainRequest(int magicPetId, int slotId)
        {
            PBMsgMagicPetProTrainRequest data = new PBMsgMagicPetProTrainRequest();
            data.magic_pet_id = magicPetId;
            data.pro_slot_id = slotId;
            SendToServer<PBMsgMagicPetProTrainRequest>(EDalrotecMessageId.MSG_MagicPet_ProTrain_Request, data);
        }

        public static void OnMagicPetProTrainResponse(ref BitMemStream msg)
        {
            PBMsgMagicPetProTrainResponse data = msg.ReadPB<PBMsgMagicPetProTrainResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }
            Singleton<MagicPetManager>.GetInstance().ActiveMagicPet(data.magic_pet);
        }

        /// <summary>
        /// Sends the magic pet id and the skill slot to train; the reply is applied the same way as
        /// the property training reply.
        /// </summary>
        public static void SendMagicPetSkillSlotTrainRequest(int magicPetId, int slotId)
        {
            PBMsgMagicPetSkillSlotTrainRequest data = new PBMsgMagicPetSkillSlotTrainRequest();
            data.magic_pet_id = magicPetId;
            data.skill_slot_id = slotId;
            SendToServer<PBMsgMagicPetSkillSlotTrainRequest>(EDalrotecMessageId.MSG_MagicPet_SkillSlotTrain_Request, data);
        }

        public static void OnMagicPetSkillSlotTrainResponse(ref BitMemStream msg)
        {
            PBMsgMagicPetSkillSlotTrainResponse data = msg.ReadPB<PBMsgMagicPetSkillSlotTrainResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }
            Singleton<MagicPetManager>.GetInstance().ActiveMagicPet(data.magic_pet);
        }

        public static void SendMagicPetBattleRequest(int magicPetId)
        {
            PBMsgMagicPetBattleRequest data = new PBMsgMagicPetBattleRequest();
            data.magic_pet_id = magicPetId;
            SendToServer<PBMsgMagicPetBattleRequest>(EDalrotecMessageId.MSG_MagicPet_Battle_Request, data);
        }

        /// <summary>
        /// Success shows MagicPet_Up_Fight and stores the battle magic pet id the server returned,
        /// not the id that was sent.
        /// </summary>
        public static void OnMagicPetBattleResponse(ref BitMemStream msg)
        {
            PBMsgMagicPetBattleResponse data = msg.ReadPB<PBMsgMagicPetBattleResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("MagicPet_Up_Fight");
            Singleton<MagicPetManager>.GetInstance().SetBattleMagicPetId(data.battle_magic_pet_id);
        }

        public static void SendMagicPetRestRequest(int magicPetId)
        {
            PBMsgMagicPetRestRequest data = new PBMsgMagicPetRestRequest();
            data.magic_pet_id = magicPetId;
            SendToServer<PBMsgMagicPetRestRequest>(EDalrotecMessageId.MSG_MagicPet_Rest_Request, data);
        }

        /// <summary>
        /// Success shows MagicPet_Down_Reset and passes -1 in place of a pet id to
        /// SetBattleMagicPetId.
        /// </summary>
        public static void OnMagicPetRestResponse(ref BitMemStream msg)
        {
            PBMsgMagicPetRestResponse data = msg.ReadPB<PBMsgMagicPetRestResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }

            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("MagicPet_Down_Reset");
            Singleton<MagicPetManager>.GetInstance().SetBattleMagicPetId(-1);
        }

        /// <summary>
        /// Sends the magic pet and the team slot to place it in.
        /// </summary>
        public static void SendMagicPetJoinTeamRequest(int magicPetId, int slotId)
        {
            PBMsgMagicPetJoinTeamRequest data = new PBMsgMagicPetJoinTeamRequest();
            data.magic_pet_id = magicPetId;
            data.slot_id = slotId;
            SendToServer<PBMsgMagicPetJoinTeamRequest>(EDalrotecMessageId.MSG_MagicPet_JoinTeam_Request, data);
        }

        public static void OnMagicPetJoinTeamResponse(ref BitMemStream msg)
        {
            PBMsgMagicPetJoinTeamResponse data = msg.ReadPB<PBMsgMagicPetJoinTeamResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }
            // Success shows MagicPetUpBattleSussecc only; team state itself is updated through the
            // team slot change notice handler.
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("MagicPetUpBattleSussecc");
        }

        public static void SendMagicPetExitTeamRequest(int magicPetId)
        {
            PBMsgMagicPetExitTeamRequest data = new PBMsgMagicPetExitTeamRequest();
            data.magic_pet_id = magicPetId;
            SendToServer<PBMsgMagicPetExitTeamRequest>(EDalrotecMessageId.MSG_MagicPet_ExitTeam_Request, data);
        }

        /// <summary>
        /// Only failure shows anything in this handler.
        /// </summary>
        public static void OnMagicPetExitTeamResponse(ref BitMemStream msg)
        {
            PBMsgMagicPetExitTeamResponse data = msg.ReadPB<PBMsgMagicPetExitTeamResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }
        }

        /// <summary>
        /// Team slot notice with no ret_code: any non-null message is passed straight to
        /// MagicPetManager.SetMagicPetTeam.
        /// </summary>
        public static void OnMagicPetUnlockTeamSlotNotice(ref BitMemStream msg)
        {
            PBMsgMagicPetTeamSlotChangeNotice data = msg.ReadPB<PBMsgMagicPetTeamSlotChangeNotice>();
            if (data == null)
            {
                return;
            }
            Singleton<MagicPetManager>.GetInstance().SetMagicPetTeam(data);
        }

        public static void SendMagicPetActiveRequest(int magicPetId)
        {
            PBMsgMagicPetActiveRequest data = new PBMsgMagicPetActiveRequest();
            data.magic_pet_id = magicPetId;
            SendToServer<PBMsgMagicPetActiveRequest>(EDalrotecMessageId.MSG_MagicPet_Active_Request, data);
        }

        /// <summary>
        /// On success may show a named notice, then marks magic pets as unlocked and applies the
        /// returned record.
        /// </summary>
        public static void OnMagicPetActiveResponse(ref BitMemStream msg)
        {
            PBMsgMagicPetActiveResponse data = msg.ReadPB<PBMsgMagicPetActiveResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }
            // The named notice needs both a non-null magic_pet and a sheet found for its
            // sheet_name; if either is missing the notice is skipped and the rest still runs.
            if (data.magic_pet != null)
            {
                MagicPetSheet magicPetSheet =
                    Singleton<SheetManager>.GetInstance().GetMagicPetSheet(data.magic_pet.sheet_name);
                if (magicPetSheet != null)
                {
                    string notice = string.Format(StringManagerParser.instance().GetStaticStringVal("CallBackMagicPet"), magicPetSheet.GetName());
                    Singleton<MessageCodeMgr>.GetInstance().ShowMsgText(notice);
                }
            }
            // These two lines run after any successful reply, whether or not the notice above was
            // shown, and they pass data.magic_pet to ActiveMagicPet without a further check.
            Singleton<MagicPetManager>.GetInstance().IsUnLockMagicPet = true;
            Singleton<MagicPetManager>.GetInstance().ActiveMagicPet(data.magic_pet);
        }

        /// <summary>
        /// Sends the magic pet id, the skill to equip and the skill slot to put it in.
        /// </summary>
        public static void SendMagicPetSkillSlotEquipRequest(int magicPetId, int skillId, int slotId)
        {
            PBMsgMagicPetSkillSlotEquimentRequest data = new PBMsgMagicPetSkillSlotEquimentRequest();
            data.magic_pet_id = magicPetId;
            data.skill_id = skillId;
            data.skill_slot_id = slotId;
            SendToServer<PBMsgMagicPetSkillSlotEquimentRequest>(EDalrotecMessageId.MSG_MagicPet_SlotEquiment_Request, data);
        }

        public static void OnMagicPetSkillSlotEquipResponse(ref BitMemStream msg)
        {
            PBMsgMagicPetSkillSlotEquimentResponse data = msg.ReadPB<PBMsgMagicPetSkillSlotEquimentResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }
            Singleton<MagicPetManager>.GetInstance().ActiveMagicPet(data.magic_pet);
        }

        public static void SendMagicPetSkillSlotReEquipRequest(int magicPetId, int slotId)
        {
            PBMsgMagicPetSkillSlotRemoveEquimentRequest data = new PBMsgMagicPetSkillSlotRemoveEquimentRequest();
            data.magic_pet_id = magicPetId;
            data.skill_slot_id = slotId;
            SendToServer<PBMsgMagicPetSkillSlotRemoveEquimentRequest>(EDalrotecMessageId.MSG_MagicPet_SlotRemoveEquiment_Request, data);
        }

        /// <summary>
        /// Skill removal reply, applied the same way as the equip reply: the returned record goes
        /// to ActiveMagicPet.
        /// </summary>
        public static void OnMagicPetSkillSlotReEquipResponse(ref BitMemStream msg)
        {
            PBMsgMagicPetSkillSlotRemoveEquimentResponse data = msg.ReadPB<PBMsgMagicPetSkillSlotRemoveEquimentResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }
            Singleton<MagicPetManager>.GetInstance().ActiveMagicPet(data.magic_pet);
        }

        /// <summary>
        /// Team slot request with no fields; RegisterMessageHandler binds no response id for it,
        /// only the team slot change notice.
        /// </summary>
        public static void SendMagicPetTeamSlotRequest()
        {
            PBMsgMagicPetTeamSlotRequest data = new PBMsgMagicPetTeamSlotRequest();
            SendToServer<PBMsgMagicPetTeamSlotRequest>(EDalrotecMessageId.MSG_MagicPet_TeamSlot_Request, data);
        }

        /// <summary>
        /// Sends the magic pet id and the effect name string unchanged.
        /// </summary>
        public static void SendMagicPetSurfaceApplyRequest(int petID, string effectname)
        {
            PBMagicPetApplyRequest data = new PBMagicPetApplyRequest();
            data.magic_pet_id = petID;
            data.effect_name = effectname;
            SendToServer<PBMagicPetApplyRequest>(EDalrotecMessageId.MSG_MagicPet_Apply_Request, data);
        }

        public static void OnMagicPetApplyResponse(ref BitMemStream msg)
        {
            PBMagicPetApplyResponse data = msg.ReadPB<PBMagicPetApplyResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }
            Singleton<MagicPetManager>.GetInstance().OnMagicPetApplyResponse(data);
        }

        /// <summary>
        /// Packs flag, count, sheet name and magic pet id into one request; the meaning of each
        /// flag value is decided by the server.
        /// </summary>
        public static void SendMagicPetUpOrBreakRequest(int flag, uint count, string sheetname, int petID)
        {
            PBMagicPetUpOrBreakRequest data = new PBMagicPetUpOrBreakRequest();
            data.flag = flag;
            data.count = count;
            data.sheet_name = sheetname;
            data.magic_pet_id = petID;
            SendToServer<PBMagicPetUpOrBreakRequest>(EDalrotecMessageId.MSG_MagicPet_UpOrBreak_Request, data);
        }

        /// <summary>
        /// Failure shows the code; success passes the whole reply to
        /// MagicPetManager.OnMagicPetUpOrBreakResponse.
        /// </summary>
        public static void OnMagicPetUpOrBreakResponse(ref BitMemStream msg)
        {
            PBMagicPetUpOrBreakResponse data = msg.ReadPB<PBMagicPetUpOrBreakResponse>();
            if (data == null)
            {
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr manager = Singleton<MessageCodeMgr>.GetInstance();
                manager.ShowMessage(data.ret_code.ToString());
                return;
            }
            Singleton<MagicPetManager>.GetInstance().OnMagicPetUpOrBreakResponse(data);
        }

        #endregion 魔灵相关
    }
}
