using T3Network;
using ZentaRix;
using INVENTORY;
using FenteDex;
using Common;
using System.Collections.Generic;
using static xyjClient;


namespace T3MsgHandle
{
    public class MsgMount: MsgSuperFather
    {
        public MsgMount() : base()
        {
        }

        public override void RegisterMessageHandler()
        {
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_MountInfo_Response, new MsgHeaderDelegate(OnMountInfoResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_MountLevelUp_Response, new MsgHeaderDelegate(OnMountLevelUpResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_MountClassUp_Response, new MsgHeaderDelegate(OnMountAdvanceUpResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_MountRideOrRest_Response, new MsgHeaderDelegate(OnRideOrRestResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_MountFly_Response, new MsgHeaderDelegate(OnMountFlyResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_MountChangeShow_Response, new MsgHeaderDelegate(OnMountChangeShowResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_MountBuyFashion_Response, new MsgHeaderDelegate(OnBuyMountFashionResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_FashionChange_Notice, new MsgHeaderDelegate(OnMountFashionChangeResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_MountFashionExchange_Response, new MsgHeaderDelegate(OnExchangeMountFashionResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_RuneClassUp_Response, new MsgHeaderDelegate(OnRuneAdvanceResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_RuneEnchant_Response, new MsgHeaderDelegate(OnRuneBaptizeResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_RuneLvUpQueryResponse, new MsgHeaderDelegate(OnRuneUpgradeQueryResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_RuneLevelUp_Response, new MsgHeaderDelegate(OnRuneUpgradeResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_RuneEnchantSave_Response, new MsgHeaderDelegate(OnRuneBaptizeSaveResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_RuneOneKeyLvupResponse, new MsgHeaderDelegate(OnRuneOneKeyLvupResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_RuneMountResponse, new MsgHeaderDelegate(OnRuneEquipResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_RuneUnMountResponse, new MsgHeaderDelegate(OnRuneUnEquipResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_RuneOpenSlotResponse, new MsgHeaderDelegate(OnRuneOpenSlotResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_RuneLottery_Response, new MsgHeaderDelegate(OnRuneLotteryResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_GetLuckInfoResponse, new MsgHeaderDelegate(OnMsgMountTrainInfoReponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_UpgradeLuckResponse, new MsgHeaderDelegate(OnMsgMountTrainUpdateResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_LuckReloadCfgNotice, new MsgHeaderDelegate(OnMsgMountTrainInfoNotice));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_SoulStarUnMountResponse, new MsgHeaderDelegate(OnSoulStarUnEquipResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_SoulStarLevelUp_Response, new MsgHeaderDelegate(OnSoulStarLevelUpResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_SoulStarDecomposeResponse, new MsgHeaderDelegate(OnSoulStarDecomposeResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_SoulStarGiftDecomposeResponse, new MsgHeaderDelegate(OnSoulStarGiftDecomposeResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_SoulStarTranfromResponse, new MsgHeaderDelegate(OnSoulStarTranfromResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_SoulStarMountResponse, new MsgHeaderDelegate(OnSoulStarEquipResponse));
            base.AddDalrotecMessageHandler((EDalrotecMessageId)EDalrotecMessageId.MSG_SoulStarInfoNotice, new MsgHeaderDelegate(OnSoulStarInfoNotice));            
        } 

        //坐骑界面相关消息处理
        public static void SendMountInfoRequest()
        {
            PBMsgMountInfoRequest msgRequest = new PBMsgMountInfoRequest();
            MsgSuperFather.SendToServer<PBMsgMountInfoRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_MountInfo_Request, msgRequest);
        }

        public static void OnMountInfoResponse(ref BitMemStream msg)
        {
            PBMsgMountInfoResponse msgResponse = msg.ReadPB<PBMsgMountInfoResponse>();
            if (null == msgResponse)
            {
                return;
            }
            int nRet = msgResponse.ret_code;
            if (nRet == 0 || null == msgResponse.mount)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(nRet.ToString());
                return;
            }
            MountManager.GetInstance().InitMountInfo(msgResponse.mount, msgResponse.fashioncfg, msgResponse.activate_mount_slotid);
        }

        public static void SendMountLevelUpRequest(int mount_slotid, List<TInvLocation> list)
        {
            PBMsgMountLevelUpRequest msgRequest = new PBMsgMountLevelUpRequest();
            msgRequest.mount_slotid = mount_slotid;
            if (null != list && list.Count > 0)
            {
                PBMsgSlot itemMsg = null;
                for (int i = 0; i < list.Count; i++)
                {
                    itemMsg = new PBMsgSlot();
                    itemMsg.inv_type = (int)list[i].InvType;
                    itemMsg.slot = list[i].Slot;
                    msgRequest.item_slot.Add(itemMsg);
                }
            }
            MsgSuperFather.SendToServer<PBMsgMountLevelUpRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_MountLevelUp_Request, msgRequest);
        }

        public static void OnMountLevelUpResponse(ref BitMemStream msg)
        {
            PBMsgMountLevelUpResponse msgResponse = msg.ReadPB<PBMsgMountLevelUpResponse>();
            if (null == msgResponse)
            {
                return;
            }
            int nRet = msgResponse.ret_code;
            if (nRet == 4)
            {
                return;
            }
            if (nRet != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(nRet.ToString());
                return;
            }
            MountManager.GetInstance().RsponseMountLevelUp(msgResponse);
        }

        public static void SendMountAdvanceUpRequest(int mount_slotid)
        {
            PBMsgMountClassUpRequest msgRequest = new PBMsgMountClassUpRequest();
            msgRequest.mount_slotid = mount_slotid;
            MsgSuperFather.SendToServer<PBMsgMountClassUpRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_MountClassUp_Request, msgRequest);
        }

        public static void OnMountAdvanceUpResponse(ref BitMemStream msg)
        {
            PBMsgMountClassUpResponse msgResponse = msg.ReadPB<PBMsgMountClassUpResponse>();
            if (null == msgResponse)
            {
                return;
            }
            int nRet = msgResponse.ret_code;
            if (nRet != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(nRet.ToString());
                return;
            }
            MountManager.GetInstance().ResponseAdvanceMountSuccess(msgResponse);
        }

        public static void SendRideOrRestRequest(int mount_slotid, PBMsgMountOper status)
        {
            PBMsgMountRideOrRestRequest msgRequest = new PBMsgMountRideOrRestRequest();
            msgRequest.mount_slotid = mount_slotid;
            msgRequest.ride_or_rest = (int)status;
            MsgSuperFather.SendToServer<PBMsgMountRideOrRestRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_MountRideOrRest_Request, msgRequest);
        }

        public static void OnRideOrRestResponse(ref BitMemStream msg)
        {
            PBMsgMountRideOrRestResponse msgResponse = msg.ReadPB<PBMsgMountRideOrRestResponse>();
            if (null == msgResponse)
            {
                return;
            }
            int nRet = msgResponse.ret_code;
            if (nRet == 1)
            {
                MountManager.GetInstance().ResponseChangeRideOrRestInfo(msgResponse);
            }
            else if(nRet != 45010)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(nRet.ToString());
                return;
            }
        }

        public static void SendMountFlyRequest(PBMsgFlyType flyType)
        {
            PBMsgMountFlyRequest msgRequest = new PBMsgMountFlyRequest();
            msgRequest.fly_type = flyType;
            MsgSuperFather.SendToServer<PBMsgMountFlyRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_MountFly_Request, msgRequest);
        }

        public static void OnMountFlyResponse(ref BitMemStream msg)
        {
            PBMsgMountFlyResponse msgResponse = msg.ReadPB<PBMsgMountFlyResponse>();
            if (null == msgResponse)
            {
                return;
            }
            int nRet = msgResponse.ret_code;
            if (nRet == 1 || nRet == 45217)
            {
                return;
            }
            else
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(nRet.ToString());
            }            
        }

        //换坐骑显示
        public static void SendMountChangeShowRequest(int mount_slotid, int fashionIndex)
        {
            PBMsgMountChangeShowRequest request = new PBMsgMountChangeShowRequest();
            request.mount_slotid = (uint)mount_slotid;
            request.fashion_index = (uint)fashionIndex;
            MsgSuperFather.SendToServer<PBMsgMountChangeShowRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_MountChangeShow_Request, request);
        }

        /// <summary>
        /// 换坐骑展示响应
        /// </summary>
        /// <param name="msg"></param>
        public static void OnMountChangeShowResponse(ref BitMemStream msg)
        {
            PBMsgMountChangeShowResponse response = msg.ReadPB<PBMsgMountChangeShowResponse>();
            if (null == response)
            {
                return;
            }
            int nRet = response.ret_code;
            if (nRet != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(nRet.ToString());
                return;
            }
            MountManager.GetInstance().MountChangeShow((int)response.mount_slotid, response.fashion_index);
        }

        #region 12.05新增坐骑造型

        /// <summary>
        /// 发送购买坐骑造型请求
        /// </summary>
        /// <param name="mount_slotid"></param>
        /// <param name="fashionIndex"></param>
        public static void SendBuyMountFashionRequest(int mount_slotid, int fashionIndex,int buyIndex)
        {
            PBMsgMountBuyFashionRequest request = new PBMsgMountBuyFashionRequest();
            request.mount_slotid = (uint)mount_slotid;
            request.fashion_index = (uint)fashionIndex;
            request.buytime = (uint)buyIndex;
            MsgSuperFather.SendToServer(EDalrotecMessageId.MSG_MountBuyFashion_Request, request);
        }

        public static void OnBuyMountFashionResponse(ref T3Network.BitMemStream msg)
        {
            PBMsgMountBuyFashionResponse response = msg.ReadPB<PBMsgMountBuyFashionResponse>();
            if (null == response)
            {
                return;
            }

            var retCode = response.ret_code;
            if (retCode != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(retCode.ToString());
                return;
            }
            MountManager.GetInstance().ResponseBuyFashion(response);
        }


        public static void OnMountFashionChangeResponse(ref T3Network.BitMemStream msg)
        {
            PBMsgFashionChangeNotice notice = msg.ReadPB<PBMsgFashionChangeNotice>();            
            if (null == notice)
            {
                return;
            }
            MountManager.GetInstance().ResponseMountFashionInfoChange((int)notice.mount_slotid,notice.fashion_index,notice.mount_fashion,(int)notice.show_index);
        }

        //兑换皮肤碎片
        public static void SendExchangeMountFashionRequest(int mountId,int slotId)
        {
            PBMsgMountFashionExchangeRequest request = new PBMsgMountFashionExchangeRequest();
            request.fashion_idx = slotId;
            request.mount_slotidx = mountId;
            MsgSuperFather.SendToServer<PBMsgMountFashionExchangeRequest>(EDalrotecMessageId.MSG_MountFashionExchange_Request, request);
        }

        public static void OnExchangeMountFashionResponse(ref T3Network.BitMemStream msgs)
        {
            PBMsgMountFashionExchangeResponse response = msgs.ReadPB<PBMsgMountFashionExchangeResponse>();
            if(null == response)
            {
                return;
            }
            if(response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            MountManager.GetInstance().ResMountFashionExchange(response);
        }

        #endregion

        #region 符文相关消息

        //符文进阶消息请求
        public static void SendRuneAdvanceRequest(int mountSlotId, int runeIndex)
        {
            PBMsgRuneClassUpRequest request = new PBMsgRuneClassUpRequest();
            request.mount_slotid = mountSlotId;
            request.rune_slotid = (uint)runeIndex;
            MsgSuperFather.SendToServer<PBMsgRuneClassUpRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_RuneClassUp_Request, request);
        }

        //符文进阶消息响应
        public static void OnRuneAdvanceResponse(ref BitMemStream msg)
        {
            PBMsgRuneClassUpResponse response = msg.ReadPB<PBMsgRuneClassUpResponse>();
            if (null == response)
            {
                return;
            }
            if (response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            MountManager.GetInstance().ResponseRuneAdvance(response.mount_slotid, (int)response.rune_slotid, response.rune_item);
        }

        //符文升级消息查询请求
        public static void SendRuneUpgradeQueryRequest(int mount_slotid, uint rune_slotid, uint bag_type, List<uint> slot_list)
        {
            PBMsgRuneLevelUpQueryRequest request = new PBMsgRuneLevelUpQueryRequest();
            request.mount_slotid = mount_slotid;
            request.rune_index = rune_slotid;
            request.bag_type = bag_type;
            request.designer_index = slot_list;
            MsgSuperFather.SendToServer<PBMsgRuneLevelUpQueryRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_RuneLvUpQueryRequest, request);
        }

        //符文升级消息查询响应
        public static void OnRuneUpgradeQueryResponse(ref BitMemStream msg)
        {
            PBMsgRuneLevelUpQueryResponse response = msg.ReadPB<PBMsgRuneLevelUpQueryResponse>();
#if UNITY_STANDALONE_WIN
            ClientEvent clientEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.Instance.AddEvent(GameEventID.GEMountRuneUpgradeQuery);
#else
            ClientEvent clientEvent = FenteDex.ClientEventManager.Instance.AddEvent(GameEventID.GEMountRuneUpgradeQuery);
#endif
            if (null != clientEvent)
            {
                clientEvent.AddParameter(response);
            }
        }


        //符文升级
        public static void SendRuneUpgradeRequest(int mount_slotid, uint rune_slotid, uint bag_type, List<uint> slot_list)
        {
            PBMsgRuneLevelUpRequest request = new PBMsgRuneLevelUpRequest();
            request.mount_slotid = mount_slotid;
            request.rune_index = rune_slotid;
            request.bag_type = (int)bag_type;
            request.designer_index = slot_list;
            MsgSuperFather.SendToServer<PBMsgRuneLevelUpRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_RuneLevelUp_Request, request);
        }

        //符文升级响应
        public static void OnRuneUpgradeResponse(ref BitMemStream msg)
        {
            PBMsgRuneLevelUpResponse response = msg.ReadPB<PBMsgRuneLevelUpResponse>();
#if UNITY_STANDALONE_WIN
            ClientEvent clientEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.Instance.AddEvent(GameEventID.GEMountRuneUpgrade);
#else
            ClientEvent clientEvent = FenteDex.ClientEventManager.Instance.AddEvent(GameEventID.GEMountRuneUpgrade);
#endif
            if (null != clientEvent)
            {
                clientEvent.AddParameter(response);
            }
        }

        //符文洗练消息请求
        public static void SendRuneBaptizeRequest(int mountSlotId, uint runeIndex, bool isInherit)
        {
            PBMsgRuneEnchantRequest request = new PBMsgRuneEnchantRequest();
            request.is_lock = isInherit;
            request.mount_slotid = mountSlotId;
            request.rune_slotid = runeIndex;
            MsgSuperFather.SendToServer<PBMsgRuneEnchantRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_RuneEnchant_Request, request);
        }

        //符文洗练消息响应
        public static void OnRuneBaptizeResponse(ref BitMemStream msg)
        {
            PBMsgRuneEnchantResponse response = msg.ReadPB<PBMsgRuneEnchantResponse>();
            if (null == response)
            {
                return;
            }
            if (response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            MountManager.GetInstance().ResponseRuneBaptize(response.mount_slotid, (int)response.rune_slotid, response.rune_item);
        }

        //符文洗练保存消息请求
        public static void SendRuneBaptizeSaveRequest(uint runeIndex, int mountSlotId)
        {
            PBMsgRuneEnchantSaveRequest request = new PBMsgRuneEnchantSaveRequest();
            request.mount_slotid = mountSlotId;
            request.rune_slotid = runeIndex;
            MsgSuperFather.SendToServer<PBMsgRuneEnchantSaveRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_RuneEnchantSave_Request, request);
        }

        //符文洗练保存消息响应
        public static void OnRuneBaptizeSaveResponse(ref BitMemStream msg)
        {
            PBMsgRuneEnchantSaveResponse response = msg.ReadPB<PBMsgRuneEnchantSaveResponse>();
            if (null == response)
            {
                return;
            }
            if (response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            MountManager.GetInstance().ResponseRuneLevelUp(response.mount_slotid, (int)response.rune_slotid, response.rune_item);
        }

        //符文一键升级消息请求
        public static void SendRuneOneKeyLvupRequest(int mountSlotId)
        {
            PBMsgRuneOneKeyLevelUpRequest request = new PBMsgRuneOneKeyLevelUpRequest();
            request.mount_slotid = mountSlotId;
            MsgSuperFather.SendToServer<PBMsgRuneOneKeyLevelUpRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_RuneOneKeyLvUpRequest, request);
        }

        //符文一键升级消息响应
        public static void OnRuneOneKeyLvupResponse(ref BitMemStream msg)
        {
            PBMsgRuneOneKeyLevelUpResponse response = msg.ReadPB<PBMsgRuneOneKeyLevelUpResponse>();
            if (null == response)
            {
                return;
            }
            if (response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
#if UNITY_STANDALONE_WIN
                FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GERuneOneKeyComposeRes);
#else
                FenteDex.ClientEventManager.GetInstance().AddEvent(GameEventID.GERuneOneKeyComposeRes);
#endif
                return;
            }
            MountManager.GetInstance().m_SwallowedRuneSlotId = response.slot_id;
            MountManager.GetInstance().RuneItemExpChange(response.slot_id, response.exp);
#if UNITY_STANDALONE_WIN
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GERuneOneKeyComposeRes);
#else
            FenteDex.ClientEventManager.GetInstance().AddEvent(GameEventID.GERuneOneKeyComposeRes);
#endif
        }

        //符文装备消息请求
        public static void SendRuneEquipRequest(int bagSlot, int mountSlotId, int runeSlot)
        {
            PBMsgRuneMountRequest request = new PBMsgRuneMountRequest();
            request.bag_slot = bagSlot;
            request.mount_slotid = mountSlotId;
            request.rune_slot = runeSlot;
            MsgSuperFather.SendToServer<PBMsgRuneMountRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_RuneMountRequest, request);
        }

        //符文装备消息响应
        public static void OnRuneEquipResponse(ref BitMemStream msg)
        {
            PBMsgRuneMountResponse response = msg.ReadPB<PBMsgRuneMountResponse>();
            if (null == response)
            {
                return;
            }
            if (response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            MountManager.GetInstance().ResMountRuneEquipSlot(response);
#if UNITY_STANDALONE_WIN
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMRuneEquipOrUnEquip);
#else
            FenteDex.ClientEventManager.GetInstance().AddEvent(GameEventID.GEMRuneEquipOrUnEquip);
#endif
        }

        //符文卸载消息请求
        public static void SendRuneUnEquipRequest(int mountSlotId, int runeSlot)
        {
            PBMsgRuneUnMountRequest request = new PBMsgRuneUnMountRequest();
            request.mount_slotid = mountSlotId;
            request.rune_slotid = runeSlot;
            MsgSuperFather.SendToServer<PBMsgRuneUnMountRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_RuneUnMountRequest, request);
        }

        //符文卸载消息响应
        public static void OnRuneUnEquipResponse(ref BitMemStream msg)
        {
            PBMsgRuneUnMountResponse response = msg.ReadPB<PBMsgRuneUnMountResponse>();
            if (null == response)
            {
                return;
            }
            if (response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            MountManager.GetInstance().ResMountRuneUnEquipSlot(response);
#if UNITY_STANDALONE_WIN
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMRuneEquipOrUnEquip);
#else
            FenteDex.ClientEventManager.GetInstance().AddEvent(GameEventID.GEMRuneEquipOrUnEquip);
#endif
        }

        //符文开槽消息请求
        public static void SendRuneOpenSlotRequest(int mountSlotId)
        {
            PBMsgRuneOpenSlotRequest request = new PBMsgRuneOpenSlotRequest();
            request.mount_slotid = mountSlotId;
            MsgSuperFather.SendToServer<PBMsgRuneOpenSlotRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_RuneOpenSlotRequest, request);
        }

        //符文开槽消息响应
        public static void OnRuneOpenSlotResponse(ref BitMemStream msg)
        {
            PBMsgRuneOpenSlotResponse response = msg.ReadPB<PBMsgRuneOpenSlotResponse>();
            if (null == response)
            {
                return;
            }
            if (response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            MountManager.GetInstance().ResMountRuneOpenSlot(response);
#if UNITY_STANDALONE_WIN
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GERuneOpenSlotSuccess);
#else
            FenteDex.ClientEventManager.GetInstance().AddEvent(GameEventID.GERuneOpenSlotSuccess);
#endif
        }

        // --------------------- 符文抽奖 -----------------------------
        public static void SendRuneLotteryRequest(bool isTen)
        {
            PBMsgRuneLotteryRequest request = new PBMsgRuneLotteryRequest();
            request.is_ten = isTen;
            MsgSuperFather.SendToServer<PBMsgRuneLotteryRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_RuneLottery_Request, request);
        }

        public static void OnRuneLotteryResponse(ref BitMemStream msg)
        {
            PBMsgRuneLotteryResponse response = msg.ReadPB<PBMsgRuneLotteryResponse>();
            if (null == response)
            {
                return;
            }
            if (response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            MountManager.GetInstance().ResMountRuneLottery(response);
            ClientEvent clienEvent = ClientEventManager.GetInstance().AddEvent(GameEventID.GERuneLotterySuccess);
            if (null != clienEvent)
            {
                clienEvent.SetTimelock(xyjClient.Setting.RuneLotteryDelTime);
            }
        }
        #endregion

        #region 马印训练相关

        static PBMsgMoutAllLuckRequest s_PbMsgMountTrainInfo = null;

        //请求马印训练信息
        public static void SendGetMsgMountTrainInfoRequest()
        {
            if (s_PbMsgMountTrainInfo == null)
            {
                s_PbMsgMountTrainInfo = new PBMsgMoutAllLuckRequest();
            }
            MsgSuperFather.SendToServer<PBMsgMoutAllLuckRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_GetLuckInfoRequest, s_PbMsgMountTrainInfo);
        }

        //马印训练信息响应
        public static void OnMsgMountTrainInfoReponse(ref BitMemStream msg)
        {
            PBMsgMountAllLuckResponse response = msg.ReadPB<PBMsgMountAllLuckResponse>();
            if (null == response)
            {
                return;
            }
            if (response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            CMountTrainManager.GetInstance().GetMountTrainInfo(response.luck_info);
        }

        static PBMsgMountLuckUpdateRequest s_PbMsgMountTrainUpdate;

        //刷新马印训练请求
        public static void SendMountTrainUpdateRequest(PBELuckType luckType,string propName)
        {
            if (s_PbMsgMountTrainUpdate == null)
            {
                s_PbMsgMountTrainUpdate = new PBMsgMountLuckUpdateRequest();
            }
            s_PbMsgMountTrainUpdate.type = luckType;
            s_PbMsgMountTrainUpdate.sheet_id = propName;
            MsgSuperFather.SendToServer<PBMsgMountLuckUpdateRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_UpgradeLuckRequest, s_PbMsgMountTrainUpdate);
        }

        //刷新马印训练响应
        public static void OnMsgMountTrainUpdateResponse(ref BitMemStream msg)
        {
            PBMsgMountLuckUpdateResponse response = msg.ReadPB<PBMsgMountLuckUpdateResponse>();
            if (null == response)
            {
                return;
            }
            if (response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            CMountTrainManager.GetInstance().UpdateMountTrainInfo(response.luck_info);
        }

        //马印训练信息通知
        public static void OnMsgMountTrainInfoNotice(ref BitMemStream msg)
        {
            PBMsgLuckInfoListNotice response = msg.ReadPB<PBMsgLuckInfoListNotice>();
            CMountTrainManager.GetInstance().NoticeTrainInfoChange(response);
        }
        #endregion    

        #region 符文之魂消息

        //卸下符文之魂
        public static void SendUnEquipSoulStarRequest(int page, int index, int mountid)
        {
            PBMsgSoulStarUnEquipRequest request = new PBMsgSoulStarUnEquipRequest();
            request.cur_page = page;
            request.slot_id = index;
            request.mount_id = mountid;
            MsgSuperFather.SendToServer<PBMsgSoulStarUnEquipRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_SoulStarUnMountRequest, request);
        }
        static void OnSoulStarUnEquipResponse(ref BitMemStream msg)
        {
            if (msg == null) return;
            PBMsgSoulStarUnEquipResponse response = msg.ReadPB<PBMsgSoulStarUnEquipResponse>();
            if (response == null) return;

            if (response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            MountManager.GetInstance().ChangeMountScore(response.mount_slotid, response.battle_score);
        }

        //升级
        public static void SendUpgradeSoulStarRequest(int bagtype, int page, int index, int destLv, int mountid)
        {
            PBMsgSoulStarLevelUpRequest request = new PBMsgSoulStarLevelUpRequest();
            request.bag_type = bagtype;
            request.cur_page = page;
            request.slot_id = index;
            request.level_up = destLv;
            request.mount_slotid = mountid;
            MsgSuperFather.SendToServer<PBMsgSoulStarLevelUpRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_SoulStarLevelUp_Request, request);
        }
        static void OnSoulStarLevelUpResponse(ref BitMemStream msg)
        {
            if (msg == null) return;
            PBMsgSoulStarLevelUpResponse response = msg.ReadPB<PBMsgSoulStarLevelUpResponse>();
            if (response == null) return;

            if (response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            MountManager.GetInstance().RefreshUpGradeLevel(response.slot_item, response.left_chip_num);
            MountManager.GetInstance().ChangeMountScore(response.mount_id, response.battle_score);
        }

        //一键分解
        public static void SendSoulStarDecomposeRequest(int invtype, List<int> slots, int mountid)
        {
            PBMsgSoulStarDecomposeRequest request = new PBMsgSoulStarDecomposeRequest();
            request.bag_slot_id = slots;
            request.inv_type = invtype;
            request.mount_slotid = mountid;
            MsgSuperFather.SendToServer<PBMsgSoulStarDecomposeRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_SoulStarDecomposeRequest, request);
        }
        static void OnSoulStarDecomposeResponse(ref BitMemStream msg)
        {
            if (msg == null) return;
            PBMsgSoulStarDecomposeResponse response = msg.ReadPB<PBMsgSoulStarDecomposeResponse>();
            if (response == null) return;

            if (response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
        }

        //礼包批量分解
        public static void SendSoulStarGiftDecomposeRequest(int invtype, int slot, int mountid, int num)
        {
            PBMsgSoulStarGiftDecomposeRequest request = new PBMsgSoulStarGiftDecomposeRequest();
            request.inv_type = invtype;
            request.bag_slot_id = slot;
            request.mount_id = mountid;
            request.item_num = num;
            MsgSuperFather.SendToServer<PBMsgSoulStarGiftDecomposeRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_SoulStarGiftDecomposeRequest, request);
        }
        static void OnSoulStarGiftDecomposeResponse(ref BitMemStream msg)
        {
            if (msg == null) return;
            PBMsgSoulStarGiftDecomposeResponse response = msg.ReadPB<PBMsgSoulStarGiftDecomposeResponse>();
            if (response == null) return;

            if (response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
        }

        //交换
        public static void SendExchangeSoulStarClipRequest(int curDir, int nxtDir, int count, int mountid)
        {
            PBMsgSoulStarChipTransformRequest request = new PBMsgSoulStarChipTransformRequest();
            request.from_soul_star_type = curDir;
            request.to_soul_star_type = nxtDir;
            request.transform_num = count;
            request.mount_slotid = mountid;
            MsgSuperFather.SendToServer<PBMsgSoulStarChipTransformRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_SoulStarTranfromRequest, request);
        }
        static void OnSoulStarTranfromResponse(ref BitMemStream msg)
        {
            if (msg == null) return;
            PBMsgSoulStarChipTransformResponse response = msg.ReadPB<PBMsgSoulStarChipTransformResponse>();
            if (response == null) return;

            if (response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            MountManager.GetInstance().RefreshChipsNum();
        }

        //装备
        public static void SendEquipSoulStarRequest(int page, int index, int bagslot, int mountslot)
        {
            PBMsgSoulStarEquipRequest request = new PBMsgSoulStarEquipRequest();
            request.cur_page = page;
            request.slot_id = index;
            request.bag_slot_id = bagslot;
            request.mount_id = mountslot;
            MsgSuperFather.SendToServer<PBMsgSoulStarEquipRequest>((EDalrotecMessageId)EDalrotecMessageId.MSG_SoulStarMountRequest, request);
        }
        static void OnSoulStarEquipResponse(ref BitMemStream msg)
        {
            if (msg == null) return;
            PBMsgSoulStarEquipResponse response = msg.ReadPB<PBMsgSoulStarEquipResponse>();
            if (response == null) return;

            if (response.ret_code != 1)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            MountManager.GetInstance().ChangeMountScore(response.mount_slotid, response.battle_score);
        }

        //通知
        static void OnSoulStarInfoNotice(ref BitMemStream msg)
        {
            if (msg == null) return;
            PBMsgSoulStarInfoNotice notice = msg.ReadPB<PBMsgSoulStarInfoNotice>();
            if (notice == null) return;

            MountManager.GetInstance().RefreshSoulStarInfo(notice.soul_star_notice);
        }

        #endregion
    }
}
