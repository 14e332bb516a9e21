/*
 * Sends fashion-related requests to the game server and routes the server's replies to the
 * client-side managers that hold fashion, wardrobe, potential and wing state.
 * RegisterMessageHandler binds each response or notice id to a handler in this class, and each
 * Send method builds a protobuf message and passes it to SendToServer with the matching request
 * id. A few older Send methods instead write a named header and raw fields into the shared
 * MsgClient.mOutMsg stream and call PushToServer. Most handlers decode with ReadPB, drop a null
 * result, and treat ret_code 1 as success; any other code is shown through MessageCodeMgr. On
 * success the response goes to FashionTransManager, FashionAdvanceManager, FashionColorManager or
 * CFashionWingManager. The class declares no fields of its own, so the state these replies change
 * is kept in those managers.
 */
using UnityEngine;
using T3Network;
using Common;
using System.Collections.Generic;
using ZentaRix;
using Models;
using GamePlay;
using FenteDex;


/// <summary>
/// 功能 : 服饰相关的服务器消息
/// </summary>
namespace T3MsgHandle
{
    /// <summary>
    /// Send methods and reply handlers for one feature area are grouped here; the inherited
    /// AddDalrotecMessageHandler is how replies reach the handlers below.
    /// </summary>
    public class MsgFashion : MsgSuperFather
    {
        /// <summary>
        /// Each pairing below ties a response or notice id to its handler, and the Send methods
        /// further down rely on their replies arriving through these bindings. The wing handlers
        /// are instance methods, so their registration is bound to the instance this method runs
        /// on.
        /// </summary>
        public override void RegisterMessageHandler()
        {
            // This handler and the next two do not inspect ret_code. The decoded response is
            // handed to its manager whether or not the server reports success.
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_FashionTrans_Response, onFashTransSuccess);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_FashionAdvance_Response, onReceiveAdvance);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_FashionAdvanceCost_Response, onReceiveCombineCost);

            //服饰染色
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Item_Dye_Response, OnItemDyeResponse);
            //服饰染色通用
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Item_Dye_Replace_Response, OnItemDyeReplaceResponse);
            //服饰清楚颜色
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Item_Dye_Clear_Response, OnItemDyeClearResponse);
            //升级
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_PotentialUpClass_Response, OnPotentialUpClassResponse);
            //通用
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_PotentialReplace_Response, OnPotentialReplaceResponse);
            //培养
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_PotentialFeed_Response, OnPotentialFeedResponse);
            //装备潜能物品信息
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_PotentialInfo_Notice, OnPotentialInfoNotice);
            //十次培养
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_PotentialTenFeed_Respoonse, OnPotentialTenFeedResponse);
            //调整潜能属性
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_PotentialAttrState_Response, OnAttrStateResponse);
            //十次替换
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_PotentialTenReplace_Response, OnPotentialTenReplaceResponse);

            //进入衣橱
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_WardrobeFashion_Response, OnWardrobeResponse);
            //衣橱挂起
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_WardrobeHungUP_Response, OnWardrobeHangUpResponse);
            //衣橱挂下
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_WardrobeHungDown_Response, OnWardrobeHangDownResponse);
            //衣橱幻化
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_WardrobeFashionApplyShape_Response, OnFashionShapeApplyResponse);
            //衣橱开启
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_WardrobeSlotUnlock_Response, OnWardrobeUnlockResponse);
            //衣橱还原
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_WardrobeShapeReset_Response, OnRestoreFashionShapeResponse);
            //衣橱变化
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_WardrobeChange_Notice, OnWardrobeChangeNotice);
            //衣橱装备切换
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_WardrobeEquip_Response, OnEquitWardrobeFashionResponse);

            //进入翅膀系统（界面打开时等相关信息）
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_WingTrainAllInfo_Response, OnWingTrainAllInfoResponse);
            //翅膀训练
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_WingTrainUpStar_Response, OnWingTrainTrainResponse);
            //翅膀进阶
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_WingTrainUpJie_Response, OnWingTrainUpgradeResponse);
            //选择某翅膀阶数的属性
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_WingTrainQueryWingPro_Response, OnSelectedStageWingInfoResponse);
            //消息推送
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_WingTrainInfoNotice, OnWingTrainInfoNotice);
        }

        public static void ImpulseReceiveAdvance(ref BitMemStream bms)
        {
        }

        public static void ImpulseReceiveCombineCost(ref BitMemStream bms)
        {
        }

        public static void ImpulseFashTransSuccess(ref BitMemStream bms)
        {
        }

        public static void ImpulseDebrisInfo(ref BitMemStream impulse)
        {
        }

        public static void ImpulseExchangeSuccess(ref BitMemStream impulse)
        {
        }

        public static void SendAdvance(int mainSlot, int viceSlot)
        {
            // Reset clears the shared outgoing stream so this message starts empty rather than
            // after the bytes of the previous send.
            MsgClient.mOutMsg.Reset();
            BitMemStream tBitMemStream = MsgClient.mOutMsg;

            // The header name is written first. If PushNameToStream returns false, nothing is
            // serialised or sent, and the caller gets no signal that the send was skipped.
            if(FenteDex.Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("FASHION:SEND_ADVANCE", ref tBitMemStream))
            {
                // The order of the Serial calls is the order on the wire. mainSlot must come
                // before viceSlot, because swapping them would make the receiver read each slot as
                // the other.
                tBitMemStream.Serial(ref mainSlot);
                tBitMemStream.Serial(ref viceSlot);

                PushToServer(tBitMemStream);
            }
        }

        /// <summary>
        /// Uses the same reset, header and two-field pattern as SendAdvance, with a different
        /// header name.
        /// </summary>
        public static void SendCombineCost(int mainSlot, int viceSlot)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream tBitMemStream = MsgClient.mOutMsg;

            if(FenteDex.Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("FASHION:CLIENT_COMBINE_COST", ref tBitMemStream))
            {
                tBitMemStream.Serial(ref mainSlot);
                tBitMemStream.Serial(ref viceSlot);

                PushToServer(tBitMemStream);
            }
        }

        /// <summary>
        /// The enum value is cast to int so it can be serialised as a plain integer field.
        /// </summary>
        public static void sendChangeCharAuth(TCharAuth tCharAuth, bool active)
        {
            int iCharAuth = (int)tCharAuth;
            MsgClient.mOutMsg.Reset();
            BitMemStream tBitMemStream = MsgClient.mOutMsg;
            // The bool becomes a numeric flag: active true gives bShow 1, and false gives 0.
            uint bShow = (uint)(active ? 1 : 0);

            if(FenteDex.Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("HIDEORSHOW:CLIENT_HIDE_SHOW", ref tBitMemStream))
            {
                // The show flag is written before the authority value, and the receiver must read
                // them in that order.
                tBitMemStream.Serial(ref bShow);
                tBitMemStream.Serial(ref iCharAuth);

                PushToServer(tBitMemStream);
            }
        }

        /// <summary>
        /// The slots are uint here, while SendAdvance passes int; the variable's type decides which
        /// Serial call is bound for each field.
        /// </summary>
        public static void sendFashionTrans(uint mainSlot, uint viceSlot)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream tBitMemStream = MsgClient.mOutMsg;

            if(FenteDex.Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("FASHION:FASHION_TRANS", ref tBitMemStream))
            {
                tBitMemStream.Serial(ref mainSlot);
                tBitMemStream.Serial(ref viceSlot);

                PushToServer(tBitMemStream);
            }
        }

        /// <summary>
        /// Writes one field, the sheet id, after the header name.
        /// </summary>
        public static void sendExchangeFashion(uint sheetId)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream tBitMemStream = MsgClient.mOutMsg;

            if(FenteDex.Singleton<GenericXmlMsgHeaderManager>.Instance.PushNameToStream("MAGIC_WEAPON:EXCHANGE_PET", ref tBitMemStream))
            {
                tBitMemStream.Serial(ref sheetId);

                PushToServer(tBitMemStream);
            }
        }

        /// <summary>
        /// On the protobuf path no header name is looked up. The request id passed to SendToServer
        /// identifies the message, and the two slot objects are stored in the message.
        /// </summary>
        public static void sendFashionTransRequest(PBMsgSlot mainSlot, PBMsgSlot viceSlot)
        {
            var msg = new PBMsgFashionTransRequest();
            msg.mainSlot = mainSlot;
            msg.viceSlot = viceSlot;

            SendToServer<PBMsgFashionTransRequest>(EDalrotecMessageId.MSG_FashionTrans_Request, msg);
        }

        /// <summary>
        /// bLegacy is sent as legacy_prop alongside the two slots.
        /// </summary>
        public static void sendFashionAdvanceRequest(PBMsgSlot mainSlot, PBMsgSlot viceSlot, bool bLegacy)
        {
            var msg = new PBMsgFashionAdvanceRequest();
            msg.mainSlot = mainSlot;
            msg.viceSlot = viceSlot;
            msg.legacy_prop = bLegacy;

            SendToServer<PBMsgFashionAdvanceRequest>(EDalrotecMessageId.MSG_FashionAdvance_Request, msg);
        }

        /// <summary>
        /// Only the main slot is sent for the cost query; the reply arrives at
        /// onReceiveCombineCost.
        /// </summary>
        public static void SendFashionAdvanceCost(PBMsgSlot mainSlot)
        {
            var msg = new PBMsgFashionAdvanceCostRequest();
            msg.mainSlot = mainSlot;

            SendToServer<PBMsgFashionAdvanceCostRequest>(EDalrotecMessageId.MSG_FashionAdvanceCost_Request, msg);
        }

        #region 合成

        //时装转换成功
        public static void onFashTransSuccess(ref BitMemStream msg)
        {
            // A null decode result ends the handler before the manager is called.
            PBMsgFashionTransResponse response = msg.ReadPB<PBMsgFashionTransResponse>();
            if(response == null)
                return;

            // No ret_code check is done here, so OnTransSuccess receives every decoded response.
            FashionTransManager.GetInstance().OnTransSuccess(response);
        }

        //时装进阶数据接收
        public static void onReceiveAdvance(ref BitMemStream msg)
        {
            PBMsgFashionAdvanceResponse response = msg.ReadPB<PBMsgFashionAdvanceResponse>();
            if(response == null)
                return;

            // Like the trans reply, the advance reply is forwarded without checking a result code.
            FashionAdvanceManager.GetInstance().onReceiveAdvance(response);
        }

        //灵羽花费数据接收
        public static void onReceiveCombineCost(ref BitMemStream msg)
        {
            PBMsgFashionAdvanceCostResponse response = msg.ReadPB<PBMsgFashionAdvanceCostResponse>();
            if(response == null)
                return;

            FashionAdvanceManager.GetInstance().onReceiveCombineCost(response);
        }

        #endregion

        #region 染色

        /// <summary>
        /// part_slot is a plain int, while the equipment and dye items are identified by slot
        /// messages.
        /// </summary>
        public static void SendItemDyeRequest(PBMsgSlot equip_slot, PBMsgSlot dye_slot, int part_slot)
        {
            var msg = new PBMsgDyeRequire();
            msg.equip_slot = equip_slot;
            msg.dye_slot = dye_slot;
            msg.part_slot = part_slot;
            SendToServer<PBMsgDyeRequire>(EDalrotecMessageId.MSG_Item_Dye_Request, msg);
        }

        //时装染色
        public static void OnItemDyeResponse(ref BitMemStream msg)
        {
            PBMsgDyeResponse response = msg.ReadPB<PBMsgDyeResponse>();
            if(response == null)
                return;
            // Only 1 counts as success. Any other code is turned into a string key for
            // MessageCodeMgr, and the color manager is not told. For example, ret_code 5 shows
            // message "5" and returns.
            if(response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            FashionColorManager.GetInstance().OnItemDyeResponse(response);
        }

        /// <summary>
        /// Carries the equipment slot and the part index but no dye slot.
        /// </summary>
        public static void SendItemDyeReplaceRequest(PBMsgSlot equip_slot, int part_slot)
        {
            var msg = new PBMsgDyeReplaceRequire();
            msg.equip_slot = equip_slot;
            msg.part_slot = part_slot;
            SendToServer<PBMsgDyeReplaceRequire>(EDalrotecMessageId.MSG_Item_Dye_Replace_Request, msg);
        }

        //时装染色通用
        public static void OnItemDyeReplaceResponse(ref BitMemStream msg)
        {
            PBMsgDyeReplaceResponse response = msg.ReadPB<PBMsgDyeReplaceResponse>();
            if(response == null)
                return;
            if(response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            FashionColorManager.GetInstance().OnItemDyeReplaceResponse(response);
        }

        /// <summary>
        /// Only the equipment slot is sent, so the request is not limited to one part.
        /// </summary>
        public static void SendItemDyeClearRequest(PBMsgSlot equip_slot)
        {
            var msg = new PBMsgClearDye();
            msg.equip_slot = equip_slot;
            SendToServer<PBMsgClearDye>(EDalrotecMessageId.MSG_Item_Dye_Clear_Request, msg);
        }

        //时装清除颜色
        public static void OnItemDyeClearResponse(ref BitMemStream msg)
        {
            PBMsgClearDyeResponse response = msg.ReadPB<PBMsgClearDyeResponse>();
            if(response == null)
                return;
            if(response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            FashionColorManager.GetInstance().OnItemDyeClearResponse(response);
        }

        #endregion

        #region 洗练

        /// <summary>
        /// The request has no fields, so the client does not name a target item in it.
        /// </summary>
        public static void SendPotentialUpClassRequest()
        {
            var msg = new PBMsgPotentialUpClassRequest();
            SendToServer<PBMsgPotentialUpClassRequest>(EDalrotecMessageId.MSG_PotentialUpClass_Request, msg);
        }

        //洗练升级
        public static void OnPotentialUpClassResponse(ref BitMemStream msg)
        {
            PBMsgPotentialUpClassResponse response = msg.ReadPB<PBMsgPotentialUpClassResponse>();
            if(response == null)
                return;
            if(response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            FashionAdvanceManager.GetInstance().PotentialUpClass(response);
        }

        public static void SendPotentialReplaceRequest()
        {
            var msg = new PBMsgPotentialReplaceRequest();
            SendToServer<PBMsgPotentialReplaceRequest>(EDalrotecMessageId.MSG_PotentialReplace_Request, msg);
        }

        //洗练保存(替换)
        public static void OnPotentialReplaceResponse(ref BitMemStream msg)
        {
            PBMsgPotentialReplaceResponse response = msg.ReadPB<PBMsgPotentialReplaceResponse>();
            if(response == null)
                return;
            if(response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            // On success this reply shows the fixed "POTENTIAL_SAVE" message and raises
            // GEPotentialChange instead of calling a manager. Listeners to that event are what
            // react to the saved result.
            MessageCodeMgr.GetInstance().ShowMessage("POTENTIAL_SAVE");

            ClientEventManager.GetInstance().AddEvent(GameEventID.GEPotentialChange);
        }

        //一次培养
        public static void SendPotentialFeedRequest()
        {
            var msg = new PBMsgPotentialFeedRequest();
            SendToServer<PBMsgPotentialFeedRequest>(EDalrotecMessageId.MSG_PotentialFeed_Request, msg);
        }

        public static void OnPotentialFeedResponse(ref BitMemStream msg)
        {
            PBMsgPotentialFeedResponse response = msg.ReadPB<PBMsgPotentialFeedResponse>();
            if(response == null)
                return;
            if(response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            // Single feed results go to PotentialFeed only after the success check above.
            FashionAdvanceManager.GetInstance().PotentialFeed(response);
        }

        /// <summary>
        /// Notices have no result code and are passed straight to InitFashionWeapon once decoded.
        /// </summary>
        public static void OnPotentialInfoNotice(ref BitMemStream msg)
        {
            PBMsgPotentialInfoNotice response = msg.ReadPB<PBMsgPotentialInfoNotice>();
            if(response == null)
                return;
            FashionAdvanceManager.GetInstance().InitFashionWeapon(response);
        }

        public static void SendPotentialTenFeedRequest()
        {
            var msg = new PBMsgPotentialTenFeedRequest();
            SendToServer<PBMsgPotentialTenFeedRequest>(EDalrotecMessageId.MSG_PotentialTenFeed_Request, msg);
        }

        //十次培养
        public static void OnPotentialTenFeedResponse(ref BitMemStream msg)
        {
            PBMsgPotentialTenFeedResponse response = msg.ReadPB<PBMsgPotentialTenFeedResponse>();
            if(response == null)
                return;
            if(response.ret_code != 1)
            {
                // This one failure code is the only one for which the response is still applied.
                // PotentialTenFeed runs first and the code's message is shown afterwards. For
                // example, ret_code 130612 leads to PotentialTenFeed(response) and then
                // ShowMessage("130612"). Any other non-1 code only shows the message.
                if(response.ret_code == 130612)
                {
                    FashionAdvanceManager.GetInstance().PotentialTenFeed(response);
                }
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            FashionAdvanceManager.GetInstance().PotentialTenFeed(response);
        }

        public static void SendAttrStateRequest(List<PBPotentialAttrState> mlist)
        {
            var msg = new PBMsgAttrStateRequest();
            msg.attrstate_list = new PBPotentialAttrList();
            // The wrapper list is always created, so a null mlist sends an empty attribute list
            // rather than leaving attrstate_list unset.
            if(mlist != null)
            {
                msg.attrstate_list.attrstate.AddRange(mlist);
            }
            SendToServer<PBMsgAttrStateRequest>(EDalrotecMessageId.MSG_PotentialAttrState_Request, msg);
        }

        //调整属性状态
        public static void OnAttrStateResponse(ref BitMemStream msg)
        {
            PBMsgAttrStateResponse response = msg.ReadPB<PBMsgAttrStateResponse>();
            if(response == null)
                return;
            if(response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            // Success replies go to PotentialmAttrstate; failures only show the code.
            FashionAdvanceManager.GetInstance().PotentialmAttrstate(response);
        }

        public static void SendPotentialTenReplaceRequest()
        {
            var msg = new PBMsgPotentialTenReplaceRequest();
            SendToServer<PBMsgPotentialTenReplaceRequest>(EDalrotecMessageId.MSG_PotentialTenReplace_Request, msg);
        }

        //十次保存(替换）
        public static void OnPotentialTenReplaceResponse(ref BitMemStream msg)
        {
            // On success this reply shows the same "POTENTIAL_SAVE" message as the single replace.
            PBMsgPotentialTenReplaceResponse response = msg.ReadPB<PBMsgPotentialTenReplaceResponse>();
            if(response == null)
                return;
            if(response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            MessageCodeMgr.GetInstance().ShowMessage("POTENTIAL_SAVE");
            // The temporary list is cleared only while mIsTenGrow is set. Otherwise the save
            // message appears and the manager's list is left as it was.
            if(FashionAdvanceManager.GetInstance().mIsTenGrow)
            {
                FashionAdvanceManager.GetInstance().ClearTemProList();
            }
        }

        #endregion

        #region 贝恩衣橱

        /// <summary>
        /// An empty request. The reply fills the manager through GetWardrobeInfo.
        /// </summary>
        public static void SendWardrobeRequest()
        {
            var msg = new PBMsgWardrobeRequest();

            SendToServer<PBMsgWardrobeRequest>(EDalrotecMessageId.MSG_WardrobeFashion_Request, msg);
        }

        public static void OnWardrobeResponse(ref BitMemStream msg)
        {
            PBMsgWardrobeResponse response = msg.ReadPB<PBMsgWardrobeResponse>();

            if(response == null)
                return;

            if(response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            // On success the full wardrobe reply goes to GetWardrobeInfo; a failure leaves the
            // manager's wardrobe data untouched.
            FashionAdvanceManager.GetInstance().GetWardrobeInfo(response);
        }

        /// <summary>
        /// 发送挂起服装请求
        /// </summary>
        public static void SendWardrobeHangUpRequest(PBMsgSlot srcSlot, PBMsgWardrobeSlot dstSlot)
        {
            // The source is an ordinary slot message, while the destination is a wardrobe slot.
            var msg = new PBMsgWardrobeHangUpRequest();
            msg.src_slot = srcSlot;
            msg.dst_slot = dstSlot;

            SendToServer<PBMsgWardrobeHangUpRequest>(EDalrotecMessageId.MSG_WardrobeHungUP_Request, msg);
        }

        /// <summary>
        /// 处理返回的挂起服装响应
        /// </summary>
        public static void OnWardrobeHangUpResponse(ref BitMemStream msg)
        {
            PBMsgWardrobeHangUpResponse response = msg.ReadPB<PBMsgWardrobeHangUpResponse>();

            if(response == null)
                return;

            if(response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            // Only a successful hang-up reaches WardrobeUp.
            FashionAdvanceManager.GetInstance().WardrobeUp(response);
        }

        /// <summary>
        /// 发送取消挂起服装请求
        /// </summary>
        public static void SendWardrobeHangDownRequest(PBMsgWardrobeSlot srcSlot)
        {
            // Only the wardrobe slot being emptied is sent.
            var msg = new PBMsgWardrobeHangDownRequest();
            msg.src_slot = srcSlot;

            SendToServer<PBMsgWardrobeHangDownRequest>(EDalrotecMessageId.MSG_WardrobeHungDown_Request, msg);
        }

        /// <summary>
        /// 处理返回的取消挂起服装响应
        /// </summary>
        public static void OnWardrobeHangDownResponse(ref BitMemStream msg)
        {
            PBMsgWardrobeHangDownResponse response = msg.ReadPB<PBMsgWardrobeHangDownResponse>();

            if(response == null)
                return;

            if(response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

           // Only a successful hang-down reaches WardrobeDown.
           FashionAdvanceManager.GetInstance().WardrobeDown(response);
        }


        /// <summary>
        /// 发送衣橱服装变形请求
        /// </summary>
        public static void SendFashionShapeApplyRequest(PBMsgWardrobeSlot shapeSlot)
        {
            // The wardrobe slot whose shape is applied is the only field.
            var msg = new PBMsgFashionShapeApplyRequest();
            msg.shape_slot = shapeSlot;

            SendToServer<PBMsgFashionShapeApplyRequest>(EDalrotecMessageId.MSG_WardrobeFashionApplyShape_Request, msg);
        }

        /// <summary>
        /// 处理返回的衣橱服饰变形响应
        /// </summary>
        public static void OnFashionShapeApplyResponse(ref BitMemStream msg)
        {
            PBMsgFashionShapeApplyResponse response = msg.ReadPB<PBMsgFashionShapeApplyResponse>();

            if(response == null)
                return;

            if(response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            // Only a successful apply reaches WardrobeApply.
            FashionAdvanceManager.GetInstance().WardrobeApply(response);
        }

        /// <summary>
        /// 发起开启衣橱服装栏请求
        /// </summary>
        public static void SendWardrobeUnlockRequest(PBMsgWardrobeSlot lockSlot)
        {
            // The locked wardrobe slot to open is the only field.
            var msg = new PBMsgWardrobeUnlockRequest();
            msg.lock_slot = lockSlot;

            SendToServer<PBMsgWardrobeUnlockRequest>(EDalrotecMessageId.MSG_WardrobeSlotUnlock_Request, msg);
        }

        /// <summary>
        /// 处理返回的开启服饰响应
        /// </summary>
        public static void OnWardrobeUnlockResponse(ref BitMemStream msg)
        {
            PBMsgWardrobeUnlockResponse response = msg.ReadPB<PBMsgWardrobeUnlockResponse>();

            if(response == null)
                return;

            if(response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            // Only a successful unlock reaches WardrobeUnlock.
            FashionAdvanceManager.GetInstance().WardrobeUnlock(response);
        }

        /// <summary>
        /// 发送还原服饰变形请求（衣橱）
        /// </summary>
        /// <param name="part">服饰类型</param>
        public static void SendRestoreFashionShapeRequest(PBFashionPart part)
        {
            // The reset is chosen by fashion part, not by slot.
            var msg = new PBMsgRestoreFashionShapeRequest();
            msg.part = part;

            SendToServer<PBMsgRestoreFashionShapeRequest>(EDalrotecMessageId.MSG_WardrobeShapeReset_Request, msg);
        }

        /// <summary>
        /// 处理返回的还原服饰变形响应
        /// </summary>
        public static void OnRestoreFashionShapeResponse(ref BitMemStream msg)
        {
            PBMsgRestoreFashionShapeResponse response = msg.ReadPB<PBMsgRestoreFashionShapeResponse>();

            if(response == null)
                return;

            if(response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            // Only a successful restore reaches WardrobeRestore.
            FashionAdvanceManager.GetInstance().WardrobeRestore(response);
        }

        /// <summary>
        /// This notice has no result code and is forwarded to RefreshWardrobeInfo whenever it
        /// decodes.
        /// </summary>
        public static void OnWardrobeChangeNotice(ref BitMemStream msg)
        {
            PBMsgWardrobeChangeNotice response = msg.ReadPB<PBMsgWardrobeChangeNotice>();
            if(response == null)
                return;
            FashionAdvanceManager.GetInstance().RefreshWardrobeInfo(response);
        }

        #endregion

        #region 贝恩装备切换
        /// <summary>
        /// 发送装备衣橱的服饰请求
        /// </summary>
        /// <param name="slot">衣橱服装栏</param>
        public static void SendEquitWardrobeFashionRequest(PBMsgWardrobeSlot slot)
        {
            // The chosen wardrobe slot is stored in equit_slot.
            var msg = new PBMsgEquitWardrobeFashionRequest();
            msg.equit_slot = slot;

            SendToServer<PBMsgEquitWardrobeFashionRequest>(EDalrotecMessageId.MSG_WardrobeEquip_Request, msg);
        }

        /// <summary>
        /// 处理请求装备衣橱服饰响应
        /// </summary>
        public static void OnEquitWardrobeFashionResponse(ref BitMemStream msg)
        {
            PBMsgEquitWardrobeFashionResponse response = msg.ReadPB<PBMsgEquitWardrobeFashionResponse>();
            if(response == null)
                return;
            if (response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            // Only a successful equip reply reaches WardrobeEquip.
            FashionAdvanceManager.GetInstance().WardrobeEquip(response);
        }
        #endregion

        #region 翅膀训练系统

        /// <summary>
        /// 发送当打开神翼系统界面时，请求翅膀系统的所有相关信息(属性&等级&阶数)
        /// </summary>
        public static void SendTrainingInfoRequest(PBMsgSlot slot)
        {
            // The slot identifies which item's wing data the reply describes.
            PBMsgWingTrainInfoRequest request = new PBMsgWingTrainInfoRequest();
            request.slot_info = slot;
            SendToServer<PBMsgWingTrainInfoRequest>(EDalrotecMessageId.MSG_WingTrainAllInfo_Request, request);
        }

        /// <summary>
        /// 初始化翅膀系统相关信息
        /// </summary>
        void OnWingTrainAllInfoResponse(ref BitMemStream msg)
        {
            // The stream is checked for null before ReadPB is called on it, unlike the static
            // handlers above.
            if(msg == null)
            {
                return;
            }
            PBMsgWingTrainInfoResponse response = msg.ReadPB<PBMsgWingTrainInfoResponse>();
            if(response == null)
            {
                return;
            }
            if(response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            // The false argument marks this as a plain info refresh; only the upgrade reply passes
            // true.
            CFashionWingManager.GetInstance().OnRequestTrainningInfo(response.wing_info, response.slot_info, false);
        }

        /// <summary>
        /// 发送“训练”请求
        /// </summary>
        public static void SendWingTrainRequest(PBMsgSlot slot)
        {
            // The train request carries only the slot.
            PBMsgWingTrainRequest request = new PBMsgWingTrainRequest();
            request.slot_info = slot;
            SendToServer<PBMsgWingTrainRequest>(EDalrotecMessageId.MSG_WingTrainUpStar_Request, request);
        }
        void OnWingTrainTrainResponse(ref BitMemStream msg)
        {
            if(msg == null)
            {
                return;
            }
            PBMsgWingTrainResponse response = msg.ReadPB<PBMsgWingTrainResponse>();
            if(response == null)
            {
                return;
            }
            if(response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            // A training reply feeds the same OnRequestTrainningInfo call as the full info reply,
            // with the same false flag, so both update the wing view the same way.
            CFashionWingManager.GetInstance().OnRequestTrainningInfo(response.wing_info, response.slot_info, false);
        }

        /// <summary>
        /// 发送“进阶”请求
        /// </summary>
        public static void SendWingUpgradeRequest(PBMsgSlot slot)
        {
            // The upgrade request also carries only the slot.
            PBMsgWingUpdateJieRequest request = new PBMsgWingUpdateJieRequest();
            request.slot_info = slot;
            SendToServer<PBMsgWingUpdateJieRequest>(EDalrotecMessageId.MSG_WingTrainUpJie_Request, request);
        }
        void OnWingTrainUpgradeResponse(ref BitMemStream msg)
        {
            if(msg == null)
            {
                return;
            }
            PBMsgWingUpdateJieResponse response = msg.ReadPB<PBMsgWingUpdateJieResponse>();
            if(response == null)
            {
                return;
            }
            if(response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            // true here is the only case that tells OnRequestTrainningInfo the data comes from a
            // stage upgrade.
            CFashionWingManager.GetInstance().OnRequestTrainningInfo(response.wing_info, response.slot_info, true);
        }
        #endregion

        /// <summary>
        /// 发送查询翅膀进阶属性
        /// </summary>
        public static void RequestSelectedStageWingInfo(int stage, PBMsgSlot slot)
        {
            // stage is sent as wing_jie together with the slot.
            PBMsgWingProRequest request = new PBMsgWingProRequest();
            request.slot_info = slot;
            request.wing_jie = stage;
            SendToServer<PBMsgWingProRequest>(EDalrotecMessageId.MSG_WingTrainQueryWingPro_Request, request);
        }
        void OnSelectedStageWingInfoResponse(ref BitMemStream msg)
        {
            if(msg == null)
            {
                return;
            }
            PBMsgWingProResponse response = msg.ReadPB<PBMsgWingProResponse>();
            if(response == null)
            {
                return;
            }
            if(response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            // The whole response goes to RefreshSelectedStageWingInfo instead of being split into
            // fields.
            CFashionWingManager.GetInstance().RefreshSelectedStageWingInfo(response);
        }

        /// <summary>
        /// Like the wardrobe notice, this one has no result code to check.
        /// </summary>
        void OnWingTrainInfoNotice(ref BitMemStream msg)
        {
            if(msg == null)
            {
                return;
            }
            PBWingTrainInfoNotice response = msg.ReadPB<PBWingTrainInfoNotice>();
            if(response == null)
            {
                return;
            }
            // Each decoded notice is forwarded to SetWingStageInfo.
            CFashionWingManager.GetInstance().SetWingStageInfo(response);
        }
    }
}
