/*
 * Builds and sends the client's gem requests (compose, transform, unlock, quick compose, inlay,
 * remove, quick-compose query and convert, viewing another player's gems, slot state, and gem
 * cutting) and handles the server's replies. Most requests are protobuf messages sent through
 * SendToServer with a matching request id; SendGemRemove and SendOBOtherGem instead write a named
 * header and fields into the shared MsgClient.mOutMsg stream and push it. RegisterMessageHandler
 * binds each response id to a static On...Response method. Those methods decode the stream with
 * ReadPB and treat ret_code 1 as success; any other code is shown through MessageCodeMgr.
 * Successful results either go to GemSlotManager or are raised as ClientEventManager events for
 * listeners.
 */
using System;
using System.Collections.Generic;
using Common;
using ZentaRix;
using T3Network;
using FenteDex;
using T3.Helper;

namespace T3MsgHandle
{
    /// <summary>
    /// 消息-宝石
    /// </summary>
    public class MsgGem : MsgSuperFather
    {
        public MsgGem()
        {

        }

        /// <summary>
        /// 注册消息
        /// </summary>
        public override void RegisterMessageHandler()
        {
            // Binds 13 response ids to the static handlers below, so a reply is only handled if
            // its id is registered here; adding a new response type needs a line here as well as
            // its handler.
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_GemState_Response,         OnGemStateResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_GemRemove_Response,        OnGemRemoveResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_GemTransform_Response,     OnGemTransformResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_GemUnlock_Response,        OnGemUnlockResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_GemQuickCompose_Response,  OnGemQuickComposeResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_GemEnchase_Response, OnGemEnchaseResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_GemComposeQuick_Query_Response, OnGemComposeQueryResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_GemComposeQuick_Compose_Response, OnGemComposeTransResponse);
            //宝石切割
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_GemCutting_Base_Response, OnBaseGemcuttingResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_GemCutting_Element_Response, OnElementGemcuttingResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_GemCutting_Base_Detail_Response, OnBaseCuttingDetailResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_GemCutting_Element_Detail_Response, OnElementCuttingDetailResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_GemCutting_Reset_Response, OnGemCuttingResetResponse);
        }

        /// <summary>
        /// 请求宝石合成
        /// </summary>
        /// <param name="sheetID">编号</param>
        /// <param name="count">数量</param>
        public static void SendGemCompose( uint sheetID, int count)
        {
            // The sheet id and count go to the server unchanged; nothing here checks that count is
            // positive.
            PBGemComposeRequest req = new PBGemComposeRequest();
            req.sheetid = sheetID;
            req.count = count;
            SendToServer<PBGemComposeRequest>(ZentaRix.EDalrotecMessageId.MSG_GemCompose_Request, req);
        }

        /// <summary>
        /// 请求宝石转换
        /// </summary>
        /// <param name="sheetID">转换宝石编号</param>
        /// <param name="targetID">转换得到宝石编号</param>
        /// <param name="count">数量</param>
        public static void SendGemTransform( string sheetID, string targetID ,int count)
        {
            // Unlike the other gem requests, transform identifies gems by string ids rather than
            // numeric sheet ids.
            PBGemTransformRequest req = new PBGemTransformRequest();
            req.count = count;
            req.targetId = targetID;
            req.sheetId = sheetID;
            SendToServer< PBGemTransformRequest>(ZentaRix.EDalrotecMessageId.MSG_GemTransform_Request, req);
        }

        /// <summary>
        /// 请求宝石解锁
        /// </summary>
        /// <param name="type">宝石类型</param>
        /// <param name="index">宝石位置</param>
        public static void SendGemUnlock(byte type, byte index)
        {
            // Type and index are bytes here, so callers must narrow wider slot values before
            // calling.
            PBGemUnlockRequest req = new PBGemUnlockRequest();
            req.gem_type = type;
            req.gem_index = index;
            SendToServer<PBGemUnlockRequest>(ZentaRix.EDalrotecMessageId.MSG_GemUnlock_Request, req);
        }

        /// <summary>
        /// 请求宝石快捷合成
        /// </summary>
        /// <param name="type">宝石类型</param>
        /// <param name="index">宝石位置</param>
        public static void SendGemQuickCompose(uint type, uint index)
        {
            // Quick compose takes uint type and index, where unlock, inlay and remove take bytes,
            // so the same slot may need different casts depending on the request.
            PBGemQuickComposeRequest req = new PBGemQuickComposeRequest();
            req.gem_index = index;
            req.gem_type = type;
            SendToServer<PBGemQuickComposeRequest>(ZentaRix.EDalrotecMessageId.MSG_GemQuickCompose_Request, req);
        }

        /// <summary>
        /// 请求宝石镶嵌
        /// </summary>
        /// <param name="type">宝石类型</param>
        /// <param name="index">宝石位置</param>
        /// <param name="sheetID">宝石sheet ID</param>
        public static void SendGemEnchase(byte type, byte index, uint sheetID)
        {
            // The request carries the target slot (type plus index) and the sheet id of the gem to
            // put in it.
            PBGemEnchaseRequest req = new PBGemEnchaseRequest();
            req.gem_type = type;
            req.gem_index = index;
            req.sheetId = sheetID;
            SendToServer<PBGemEnchaseRequest>(ZentaRix.EDalrotecMessageId.MSG_GemEnchase_Request, req);
        }

        /// <summary>
        /// 请求宝石移除
        /// </summary>
        /// <param name="type">宝石类型</param>
        /// <param name="index">宝石位置</param>
        public static void SendGemRemove(byte type, byte index)
        {
            // mOutMsg is one shared output buffer, so it is reset before each use to drop any
            // bytes left from the previous message.
            MsgClient.mOutMsg.Reset();
            T3Network.BitMemStream bitStrem = MsgClient.mOutMsg;
            // Writes the "GEM:REMOVE" header name first; if the header manager does not accept the
            // name, the method returns before anything is sent, including the protobuf request
            // below.
            if (!FenteDex.Singleton<T3Network.GenericXmlMsgHeaderManager>.Instance.PushNameToStream("GEM:REMOVE",
                        ref bitStrem))
            {
                return;
            }

            // Type is written before index, so the reader must consume the fields in the same
            // order.
            bitStrem.Serial(ref type);
            bitStrem.Serial(ref index);
            PushToServer(bitStrem, false);


            // After the stream message is pushed, the same type and index are also sent as a
            // protobuf remove request, whose reply is handled by OnGemRemoveResponse.
            PBGemRemoveRequest req = new PBGemRemoveRequest();
            req.gem_type = type;
            req.gem_index = index;
            SendToServer<PBGemRemoveRequest>(ZentaRix.EDalrotecMessageId.MSG_GemRemove_Request, req);
        }

        /// <summary>
        /// 宝石快速合成查询请求
        /// </summary>
        /// <param name="enchase_slot_index">被镶嵌若石的宝石槽位</param>
        /// <param name="select_slot_list">选择的宝石背包槽位列表</param>
        public static void SendGemComposeQueryRequest(int enchase_slot_type, int enchase_slot_index, System.Collections.Generic.List<int> select_slot_list)
        {
            // Describes the inlay slot plus a chosen set of bag slots; the matching bag_slot
            // overload instead describes a single bag slot.
            PBMsgGemComposeQuickRequest req = new PBMsgGemComposeQuickRequest();
            req.enchase_slot_type = enchase_slot_type;
            req.enchase_slot_index = enchase_slot_index;
            // Sets gem_slot_type to 1 for the slot-and-list form; the single-bag-slot overloads
            // use 2, and the convert request uses the same pairing.
            req.gem_slot_type = 1;
            // A null list is allowed and leaves bag_slot_list empty, so the request still goes out
            // with only the inlay slot set.
            if (null != select_slot_list)
            {
                req.bag_slot_list.AddRange(select_slot_list);
            }

            SendToServer<PBMsgGemComposeQuickRequest>(ZentaRix.EDalrotecMessageId.MSG_GemComposeQuick_Query_Request, req);
        }

        /// <summary>
        /// 宝石快速合成查询请求
        /// </summary>
        /// <param name="bag_slot">背包槽位</param>
        public static void SendGemComposeQueryRequest(int bag_slot)
        {
            // Fills only bag_slot and gem_slot_type 2; the inlay slot fields and bag_slot_list are
            // left at their defaults.
            PBMsgGemComposeQuickRequest req = new PBMsgGemComposeQuickRequest();
            req.bag_slot = bag_slot;
            req.gem_slot_type = 2;
            SendToServer<PBMsgGemComposeQuickRequest>(ZentaRix.EDalrotecMessageId.MSG_GemComposeQuick_Query_Request, req);
        }

        /// <summary>
        /// 宝石快速合成转换请求
        /// </summary>
        /// <param name="enchase_slot_index">被镶嵌若石的宝石槽位</param>
        /// <param name="select_slot_list">选择的宝石背包槽位列表</param>
        public static void SendGemComposeTransRequest(int enchase_slot_type, int enchase_slot_index, System.Collections.Generic.List<int> select_slot_list)
        {
            // Builds the same fields as the list form of SendGemComposeQueryRequest and differs
            // only in the request id, so the query and the convert see the same selection.
            PBMsgGemComposeQuickRequest req = new PBMsgGemComposeQuickRequest();
            req.enchase_slot_type = enchase_slot_type;
            req.enchase_slot_index = enchase_slot_index;
            req.gem_slot_type = 1;
            if(null != select_slot_list)
            {
                req.bag_slot_list.AddRange(select_slot_list);
            }
            
            SendToServer<PBMsgGemComposeQuickRequest>(ZentaRix.EDalrotecMessageId.MSG_GemComposeQuick_Compose_Request, req);
        }

        /// <summary>
        /// 宝石快速合成转换请求
        /// </summary>
        /// <param name="bag_slot">背包槽位</param>
        public static void SendGemComposeTransRequest(int bag_slot)
        {
            // Same single-slot form as the query overload, but sent with the compose (convert)
            // request id.
            PBMsgGemComposeQuickRequest req = new PBMsgGemComposeQuickRequest();
            req.bag_slot = bag_slot;
            req.gem_slot_type = 2;
            SendToServer<PBMsgGemComposeQuickRequest>(ZentaRix.EDalrotecMessageId.MSG_GemComposeQuick_Compose_Request, req);
        }

        /// <summary>
        /// 请求查看他人宝石镶嵌信息
        /// </summary>
        /// <param name="charId"></param>
        public static void SendOBOtherGem(UInt64 charId)
        {
            // Reuses the shared output buffer in the same way as SendGemRemove, so it is reset
            // first and nothing is sent if the "GEM:OBOTHER" header cannot be written.
            MsgClient.mOutMsg.Reset();
            T3Network.BitMemStream bitStrem = MsgClient.mOutMsg;
            if (!FenteDex.Singleton<T3Network.GenericXmlMsgHeaderManager>.Instance.PushNameToStream("GEM:OBOTHER",
                        ref bitStrem))
            {
                return;
            }

            // The character id is written as a full 64-bit value after the header.
            bitStrem.SerialUInt64(ref charId);
            PushToServer(bitStrem, false);
        }

        /// <summary>
        /// 请求宝石镶嵌信息
        /// </summary>
        /// <param name="userID"></param>
        public static void SendGemStateRequest(Int64 userID)
        {
            PBMsgGemStateRequest req = new PBMsgGemStateRequest();
            // The signed id is cast to UInt64 without a check, so in the default unchecked context
            // a negative id wraps, for example -1 becomes 18446744073709551615.
            req.player_id = (UInt64)userID;
            SendToServer<PBMsgGemStateRequest>(ZentaRix.EDalrotecMessageId.MSG_GemState_Request, req);
        }

        /// <summary>
        /// 请求宝石镶嵌信息返回
        /// </summary>
        /// <param name="msg"></param>
        public static void OnGemStateResponse(ref T3Network.BitMemStream msg)
        {
            // On success the decoded state is handed to GemSlotManager.Load, which takes over the
            // whole slot state.
            PBGemStateResponse rspCote = (PBGemStateResponse)msg.ReadPB<PBGemStateResponse>();
            if (rspCote != null)
            {
                int retCode = (int)rspCote.ret_code;
                // Any code other than 1 is shown as its decimal string, for example ret_code 5
                // calls ShowMessage("5"), and the slot state is not loaded.
                if(retCode != 1)
                {
                    MessageCodeMgr.Instance.ShowMessage(retCode.ToString());
                    return;
                }
            }
            GemSlotManager.Instance.Load(rspCote);
        }
        
        /// <summary>
        /// 请求宝石移除返回
        /// </summary>
        /// <param name="msg"></param>
        public static void OnGemRemoveResponse(ref T3Network.BitMemStream msg)
        {
            // A reply that fails to decode is ignored; no message is shown and the slots are left
            // as they are.
            PBGemRemoveResponse rspCote = msg.ReadPB<PBGemRemoveResponse>();
            if (rspCote == null)
            {
                return;
            }

            int retCode = (int)rspCote.ret_code;

            // Only on ret_code 1 is the returned slot state passed on, so the local slots change
            // only after the server confirms the removal.
            if (retCode == 1)
            {
                GemSlotManager.Instance.RemoveGemResponse(rspCote.state);
            }
            else
            {
                MessageCodeMgr.Instance.ShowMessage(retCode.ToString());
            }
        }

        /// <summary>
        /// 请求宝石快捷合成返回
        /// </summary>
        /// <param name="msg"></param>
        public static void OnGemQuickComposeResponse(ref T3Network.BitMemStream msg)
        {
            PBGemQuickComposeResponse rspCote = msg.ReadPB<PBGemQuickComposeResponse>();
            if (rspCote == null)
            {
                return;
            }

            int retCode = (int)rspCote.ret_code;

            if (retCode == 1)
            {
                // Quick compose returns a list of slot states rather than a single one, since one
                // compose can touch more than one slot.
                GemSlotManager.Instance.QuickComposeResponse(rspCote.statelist);
            }
            else
            {
                MessageCodeMgr.Instance.ShowMessage(retCode.ToString());
            }
        }

        /// <summary>
        /// 宝石转换返回
        /// </summary>
        /// <param name="msg"></param>
        public static void OnGemTransformResponse(ref T3Network.BitMemStream msg)
        {
            PBGemTransformResponse rspCote = msg.ReadPB<PBGemTransformResponse>();
            if (rspCote == null)
            {
                return;
            }
            int retCode = (int)rspCote.ret_code;

            if (retCode == 1)
            {
            }
            else
            {
                MessageCodeMgr.Instance.ShowMessage(retCode.ToString());
            }
        }

        /// <summary>
        /// 宝石解锁返回
        /// </summary>
        /// <param name="msg"></param>
        public static void OnGemUnlockResponse(ref T3Network.BitMemStream msg)
        {
            PBGemUnlockResponse rspCote = msg.ReadPB<PBGemUnlockResponse>();
            if (rspCote == null)
            {
                return;
            }

            int retCode = (int)rspCote.ret_code;

            if (retCode == 1)
            {
                // GemSlotManager.UnlockResponse takes index before type, the opposite order to
                // SendGemUnlock.
                GemSlotManager.Instance.UnlockResponse(rspCote.gem_index, rspCote.gem_type);
            }
            else
            {
                MessageCodeMgr.Instance.ShowMessage(retCode.ToString());
            }
        }

        /// <summary>
        /// 宝石镶嵌返回
        /// </summary>
        /// <param name="msg"></param>
        public static void OnGemEnchaseResponse(ref T3Network.BitMemStream msg)
        {
            PBGemEnchaseResponse rspCote = msg.ReadPB<PBGemEnchaseResponse>();
            if (rspCote == null)
            {
                return;
            }

            int retCode = (int)rspCote.ret_code;

            if (retCode == 1)
            {
                GemSlotManager.Instance.InlayGemResponse(rspCote.state);
            }
            else
            {
                MessageCodeMgr.Instance.ShowMessage(retCode.ToString());
            }
        }

        /// <summary>
        /// 宝石快速合成查询返回
        /// </summary>
        /// <param name="msg"></param>
        public static void OnGemComposeQueryResponse(ref T3Network.BitMemStream msg)
        {
            // Unlike the other handlers, this one checks ret_code nowhere; the decoded reply,
            // whatever its result, is raised as the emEvent_GemQuick_Query event for listeners to
            // read.
            if (msg == null)
            {
                return;
            }
            PBMsgGemComposeQuickQueryResponse rsp =  msg.ReadPB< PBMsgGemComposeQuickQueryResponse>();
            // The reply is attached as a parameter only if AddEvent returns an event object.
            ClientEvent evGet = FenteDex.Singleton<FenteDex.ClientEventManager>.Instance.AddEvent(Common.GameEventID.emEvent_GemQuick_Query);
            if(null != evGet)
            {
                evGet.AddParameter(rsp);
            }
        }

        /// <summary>
        /// 宝石快速合成转换返回
        /// </summary>
        /// <param name="msg"></param>
        public static void OnGemComposeTransResponse(ref T3Network.BitMemStream msg)
        {
            // Follows the same pattern as the query handler, raising emEvent_GemQuick_Compose with
            // the decoded reply attached.
            if (msg == null)
            {
                return;
            }
            PBMsgGemComposeQuickComposeResponse rsp = msg.ReadPB<PBMsgGemComposeQuickComposeResponse>();

            ClientEvent evGet = FenteDex.Singleton<FenteDex.ClientEventManager>.Instance.AddEvent(Common.GameEventID.emEvent_GemQuick_Compose);
            if (null != evGet)
            {
                evGet.AddParameter(rsp);
            }
        }

        #region 宝石切割

        /// <summary>
        /// 一阶宝石切割的请求
        /// </summary>
        /// <param name="mlist"></param>
        /// <param name="gemType"></param>
        public static void SendBaseGemcuttingRequest(List<PBGemcuttingStruct> mlist, int gemType)
        {
            // Copies every cutting entry from the caller's list into the request, together with
            // the gem type.
            PBMsgBaseGemcuttingRequest req = new PBMsgBaseGemcuttingRequest();
            req.request.AddRange(mlist);
            req.gem_type = gemType;
            SendToServer<PBMsgBaseGemcuttingRequest>(EDalrotecMessageId.MSG_GemCutting_Base_Request, req);
        }

        /// <summary>
        /// 一阶宝石切割的返回
        /// </summary>
        /// <param name="msg"></param>
        public static void OnBaseGemcuttingResponse(ref T3Network.BitMemStream msg)
        {
            PBMsgBaseGemcuttingResponse rspCote = msg.ReadPB<PBMsgBaseGemcuttingResponse>();
            if (rspCote == null)
            {
                return;
            }
            // On success this handler does nothing else; only a failure code leads to a shown
            // message.
            if (rspCote.ret_code != 1)
            {
                MessageCodeMgr.Instance.ShowMessage(rspCote.ret_code.ToString());
                return;
            }
        }

        /// <summary>
        /// 二阶宝石切割的请求
        /// </summary>
        /// <param name="mlist"></param>
        public static void SendElementGemcuttingRequest(List<PBGemcuttingStruct> mlist)
        {
            // Second-tier cutting sends only the list of cutting entries, with no gem type field.
            PBMsgElementGemcuttingRequest req = new PBMsgElementGemcuttingRequest();
            req.request.AddRange(mlist);
            SendToServer<PBMsgElementGemcuttingRequest>(EDalrotecMessageId.MSG_GemCutting_Element_Request, req);
        }

        /// <summary>
        /// 二阶宝石切割的返回
        /// </summary>
        /// <param name="msg"></param>
        public static void OnElementGemcuttingResponse(ref T3Network.BitMemStream msg)
        {
            PBMsgElementGemcuttingResponse rspCote = msg.ReadPB<PBMsgElementGemcuttingResponse>();
            if (rspCote == null)
            {
                return;
            }
            if (rspCote.ret_code != 1)
            {
                MessageCodeMgr.Instance.ShowMessage(rspCote.ret_code.ToString());
                return;
            }
        }

        /// <summary>
        /// 一阶宝石切割详情的请求
        /// </summary>
        public static void SendBaseCuttingDetailRequest()
        {
            // The detail request has no fields; its reply is handled by
            // OnBaseCuttingDetailResponse.
            PBMsgBaseCuttingDetailRequest req = new PBMsgBaseCuttingDetailRequest();
            SendToServer<PBMsgBaseCuttingDetailRequest>(EDalrotecMessageId.MSG_GemCutting_Base_Detail_Request, req);
        }

        /// <summary>
        /// 一阶宝石切割详情的返回
        /// </summary>
        public static void OnBaseCuttingDetailResponse(ref T3Network.BitMemStream msg)
        {
            PBMsgBaseCuttingDetailResponse rspCote = msg.ReadPB<PBMsgBaseCuttingDetailResponse>();
            if (rspCote == null)
            {
                return;
            }
            if (rspCote.ret_code != 1)
            {
                MessageCodeMgr.Instance.ShowMessage(rspCote.ret_code.ToString());
                return;
            }
            // The cutting details are stored in GemSlotManager only after ret_code 1.
            GemSlotManager.Instance.BaseGemCutting(rspCote.detail);
        }

        /// <summary>
        /// 二阶宝石切割详情的请求
        /// </summary>
        public static void SendElementCuttingDetailRequest()
        {
            // Also has no fields; its reply goes to OnElementCuttingDetailResponse.
            PBMsgElementCuttingDetailRequest req = new PBMsgElementCuttingDetailRequest();
            SendToServer<PBMsgElementCuttingDetailRequest>(EDalrotecMessageId.MSG_GemCutting_Element_Detail_Request, req);
        }

        /// <summary>
        /// 二阶宝石切割详情的返回
        /// </summary>
        public static void OnElementCuttingDetailResponse(ref T3Network.BitMemStream msg)
        {
            PBMsgElementCuttingDetailResponse rspCote = msg.ReadPB<PBMsgElementCuttingDetailResponse>();
            if (rspCote == null)
            {
                return;
            }
            if (rspCote.ret_code != 1)
            {
                MessageCodeMgr.Instance.ShowMessage(rspCote.ret_code.ToString());
                return;
            }
            // Second-tier details go to a separate GemSlotManager method from first-tier ones.
            GemSlotManager.Instance.ElementGemCutting(rspCote.detail);
        }

        /// <summary>
        /// 宝石切割重置的请求
        /// </summary>
        public static void SendGemCuttingReset(int gemType)
        {
            // Resets cutting for the one gem type given.
            PBMsgResetGemCuttingRequest req = new PBMsgResetGemCuttingRequest();
            req.gem_type = gemType;
            SendToServer<PBMsgResetGemCuttingRequest>(EDalrotecMessageId.MSG_GemCutting_Reset_Request, req);
        }

        /// <summary>
        /// 宝石切割重置的返回
        /// </summary>
        public static void OnGemCuttingResetResponse(ref T3Network.BitMemStream msg)
        {
            PBMsgResetGemCuttingResponse rspCote = msg.ReadPB<PBMsgResetGemCuttingResponse>();
            if (rspCote == null)
            {
                return;
            }
            if (rspCote.ret_code != 1)
            {
                MessageCodeMgr.Instance.ShowMessage(rspCote.ret_code.ToString());
                return;
            }
            // The reply's gem_type is cast to TGemType to get the attribute text, which fills the
            // single placeholder of the GEM_CUTTING_RESET_SUCCESS clause.
            string att = GemSlotManager.Instance.GetGemAttStr((TGemType)rspCote.gem_type);
            MessageCodeMgr.Instance.ShowClauseText("GEM_CUTTING_RESET_SUCCESS", new string[] { att });
            // The success event is raised after the message is shown, and only when ret_code is 1.
            FenteDex.Singleton<ClientEventManager>.Instance.AddEvent(GameEventID.GEGemCuttingResetSuccess);
        }

        #endregion

    }

}
